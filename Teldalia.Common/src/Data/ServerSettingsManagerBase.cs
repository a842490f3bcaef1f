/*
 * Keeps the settings of type T that belong to one related entity, reading and writing them through
 * an IDataService. A SyncBindingList bound to the store's entity list holds the settings, and
 * dicSettingIndex maps each attribute name, built as "key.settingName" or just settingName, to its
 * setting; LoadRelatedSettings rebuilds that index whenever the list is reloaded or the related
 * entity changes. With UseTransaction off, each add, update and delete goes to the store at once;
 * with it on, changes collect in the list until SaveChanges writes them in a TransactionTask. The
 * public name and Enum overloads turn names into strings with ToString and end in the protected
 * overrides, which keep the index current.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data
{
    public abstract class ServerSettingsManagerBase<T> : SingleSettingsManagerBase<TeldaliaBase> where T : TeldaliaBase, ISetting
    {
        #region Member Variables

        protected IDataService data;
        /// <summary>
        /// Change tracking on this list records the added items that CheckRelatedEntityID walks,
        /// and its IsListChanged answers HasChanged.
        /// </summary>
        protected SyncBindingList<T> _settings = new SyncBindingList<T>();
        protected bool useTransaction;

        /// <summary>
        /// Holds only settings whose RelatedEntityID matches RelatedEntity, or all settings when
        /// RelatedEntity is null, in which case a later setting with the same attribute replaces an
        /// earlier one. It is also the lock object used around index updates.
        /// </summary>
        protected Dictionary<string, T> dicSettingIndex = new Dictionary<string, T>();
        /// <summary>
        /// Related entities seen with an ID of zero or less while in transaction mode, keyed by
        /// that ID so CheckRelatedEntityID can find them before saving; cleared after each
        /// committed save.
        /// </summary>
        protected Dictionary<int, TeldaliaBase> dicAddedRelatedEntities = new Dictionary<int, TeldaliaBase>();
        #endregion

        #region Constructors

        /// <summary>
        /// The target list must be set before LoadRelatedSettings, which indexes _settings; change
        /// tracking and notifications are switched on only after that first load, and the
        /// ListChanged handler is attached last.
        /// </summary>
        protected ServerSettingsManagerBase(IDataService dataStore, TeldaliaBase relatedEntity)
            : base(relatedEntity)
        {
            this.data = dataStore;
            this._settings.TargetList = data.GetEntityList<T>();
            LoadRelatedSettings();
            this._settings.EnableListChangeTracking(true);
            this._settings.EnableChangeNotification(true);
            this._settings.ListChanged += new System.ComponentModel.ListChangedEventHandler(settings_ListChanged);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The index holds only the related entity's settings, so it is rebuilt when the related
        /// entity changes.
        /// </summary>
        public override TeldaliaBase RelatedEntity
        {
            get { return base.RelatedEntity; }
            set
            {
                base.RelatedEntity = value;
                LoadRelatedSettings();
            }
        }

        public IDataService DataStore
        {
            get { return this.data; }
        }

        public SortedBindingList<T> Settings
        {
            get { return this._settings; }
        }

        /// <summary>
        /// Turning transaction mode off turns list synchronization on, reloads the list and
        /// rebuilds the index under the lock, then attaches BaseList_ListChanged, removing it first
        /// so repeated toggles never leave two subscriptions. Turning it on only switches
        /// synchronization off and does not reload the list.
        /// </summary>
        public bool UseTransaction
        {
            get { return useTransaction; }
            set
            {
                if (this.useTransaction == value)
                    return;

                this.useTransaction = value;
                this._settings.UseSynchronization = !value;
                if (this._settings.UseSynchronization)
                {
                    lock (dicSettingIndex)
                    {
                        this._settings.Reload();
                        LoadRelatedSettings();
                    }
                    this._settings.TargetList.ListChanged -= new System.ComponentModel.ListChangedEventHandler(BaseList_ListChanged);
                    this._settings.TargetList.ListChanged += new System.ComponentModel.ListChangedEventHandler(BaseList_ListChanged);
                }
            }
        }

        #endregion
        #region Set Methods

        /// <summary>
        /// GetSetting returns null when no setting exists yet; that result goes on to the base
        /// class's five-argument SetSettingValue together with the name, key and value.
        /// </summary>
        public virtual void SetSettingValue(string settingName, string value)
        {
            this.SetSettingValue(GetSetting(settingName, string.Empty, RelatedEntity), settingName, string.Empty, value, RelatedEntity);
        }

        public virtual void SetSettingValue(string settingName, string key, string value)
        {
            this.SetSettingValue(GetSetting(settingName, key, RelatedEntity), settingName, key, value, RelatedEntity);
        }

        public virtual void SetSettingValue(Enum setting, string value)
        {
            this.SetSettingValue(setting.ToString(), value);
        }
        public virtual void SetSettingValue(Enum setting, Enum key, string value)
        {
            this.SetSettingValue(setting.ToString(), key.ToString(), value);
        }

        /// <summary>
        /// Keys longer than 50 characters keep only their first 50, e.g. a 60-character key loses
        /// its last 10; the other overloads pass keys on as given.
        /// </summary>
        public virtual void SetSettingValue(ISetting setting, string settingName, string key, string value)
        {
            if (key.Length > 50)
                key = key.Substring(0, 50);
            this.SetSettingValue(setting, settingName, key, value, RelatedEntity);
        }
        #endregion
        #region Get Methods

        /// <summary>
        /// An empty key means the attribute is just the setting name.
        /// </summary>
        public virtual string GetSettingValue(string settingName)
        {
            return this.GetSettingValue(settingName, string.Empty, RelatedEntity);
        }

        public virtual string GetSettingValue(string settingName, string key)
        {
            return this.GetSettingValue(settingName, key, RelatedEntity);
        }

        public virtual string GetSettingValue(Enum setting)
        {
            return this.GetSettingValue(setting.ToString());
        }

        public virtual string GetSettingValue(Enum setting, Enum key)
        {
            return this.GetSettingValue(setting.ToString(), key.ToString());
        }

        public virtual string GetSettingValue(int category, string settingName)
        {
            return GetSettingValue(category, settingName, string.Empty, RelatedEntity);
        }

        public virtual string GetSettingValue(int category, string settingName, string key)
        {
            return GetSettingValue(category, settingName, key, RelatedEntity);
        }
        #endregion
        #region Delete Methods

        public virtual void RemoveSetting(string settingName)
        {
            RemoveSetting(GetSetting(settingName, string.Empty, RelatedEntity), RelatedEntity);
        }
        public virtual void RemoveSetting(Enum settingName)
        {
            this.RemoveSetting(settingName.ToString());
        }

        public virtual void RemoveSetting(string settingName, string key)
        {
            RemoveSetting(GetSetting(settingName, key, RelatedEntity), RelatedEntity);
        }

        public virtual void RemoveSetting(Enum settingName, Enum key)
        {
            this.RemoveSetting(settingName.ToString(), key.ToString());
        }

        public virtual void RemoveSetting(int category, string settingName, string key)
        {
            RemoveSetting(GetSetting(category, settingName, key, RelatedEntity), RelatedEntity);
        }

        /// <summary>
        /// Removes one setting per name of the enum type, e.g. names A and B with key K remove
        /// "K.A" and "K.B"; names with no indexed setting resolve to null and RemoveSetting skips
        /// them.
        /// </summary>
        public virtual void RemoveSettings(Type settingType, Enum key)
        {
            string[] settingList = Enum.GetNames(settingType);

            foreach (string item in settingList)
            {
                RemoveSetting(item, key.ToString());
            }
        }

        /// <summary>
        /// Filters on the property named after the entity type plus "ID", e.g. an EntityType of
        /// Device filters on DeviceID, so it searches the whole list rather than the index and
        /// reaches an entity that is not RelatedEntity.
        /// </summary>
        public virtual void RemoveSettings(TeldaliaBase relatedEntity)
        {
            SortedBindingList<T> list = this._settings;
            list = this._settings.Filter(string.Format("{0}ID", relatedEntity.EntityType.ToString()), relatedEntity.ID);

            ISetting s;
            foreach (T setting in list)
            {
                s = setting;
                RemoveSetting(s, relatedEntity);
            }
        }

        /// <summary>
        /// Does nothing when no related entity is set.
        /// </summary>
        public virtual void RemoveSettings()
        {
            if (RelatedEntity == null)
                return;

            this.RemoveSettings(RelatedEntity);
        }

        #endregion

        #region Member Functions

        /// <summary>
        /// The cast to IRelatedSetting runs only when RelatedEntity is set, because the null check
        /// short-circuits. Apart from the constructor and the RelatedEntity setter, every caller
        /// runs this right after a reload, so the index matches the reloaded list.
        /// </summary>
        void LoadRelatedSettings()
        {
            lock (dicSettingIndex)
            {
                dicSettingIndex.Clear();
                foreach (T item in _settings)
                {
                    if (RelatedEntity == null || ((IRelatedSetting)item).RelatedEntityID == RelatedEntity.ID)
                        dicSettingIndex[item.Attribute] = item;
                }
            }
        }

        /// <summary>
        /// Settings added for an entity that had no store ID yet carry its temporary ID of zero or
        /// less; this reads that entity's ID again, so if it has since been given one, e.g. -3 now
        /// 42, the setting takes 42 before it is saved.
        /// </summary>
        void CheckRelatedEntityID()
        {
            TeldaliaBase tempEntity;

            IRelatedSetting tempSetting;
            foreach (T item in _settings.GetAddedItems())
            {
                if ((tempSetting = item as IRelatedSetting) != null && tempSetting.RelatedEntityID <= 0
                    && dicAddedRelatedEntities.ContainsKey(tempSetting.RelatedEntityID))
                {
                    tempEntity = dicAddedRelatedEntities[tempSetting.RelatedEntityID];
                    tempSetting.RelatedEntityID = tempEntity.ID;
                }
            }
        }

        /// <summary>
        /// The attribute name is built the same way GetAttributeName builds it, so GetSetting finds
        /// the new setting through the index at once in either mode. A related entity with an ID of
        /// zero or less is recorded only in transaction mode, where CheckRelatedEntityID can update
        /// the setting's ID before the save.
        /// </summary>
        protected override void AddSettingValue(int category, string settingName, string key, SettingValueType valueType, string value, TeldaliaBase relatedEntity)
        {
            string name = (key == "") ? settingName : key + "." + settingName;

            T info = Activator.CreateInstance<T>();
            info.Attribute = name;
            info.Value = value;

            if (relatedEntity != null)
            {
                ((IRelatedSetting)info).RelatedEntityID = relatedEntity.ID;

                if (relatedEntity.ID <= 0 && useTransaction && !dicAddedRelatedEntities.ContainsKey(relatedEntity.ID))
                    dicAddedRelatedEntities.Add(relatedEntity.ID, relatedEntity);
            }

            if (useTransaction)
                _settings.Add(info);
            else
                data.AddEntity<T>(info);


            lock (dicSettingIndex)
            {
                dicSettingIndex[info.Attribute] = info;
            }
        }

        /// <summary>
        /// Expects the setting to exist: a missing one leaves info null and the assignment throws.
        /// In transaction mode only the in-memory value changes, and it reaches the store with the
        /// next save.
        /// </summary>
        protected override void UpdateSettingValue(int category, string name, string key, string value, TeldaliaBase relatedEntity)
        {
            ISetting info = GetSetting(category, name, key, relatedEntity);
            info.Value = value;

            if (!useTransaction)
            {
                data.UpdateEntity<T>((T)info);
                _settings.ClearChangeTrackingLists();
            }
        }

        /// <summary>
        /// E.g. settingName Port and key COM1 give "COM1.Port"; an empty key gives "Port", while a
        /// null key fails the comparison and gives ".Port".
        /// </summary>
        public static string GetAttributeName(string settingName, string key)
        {
            if (key == "")
                return settingName;

            return key + "." + settingName;
        }

        /// <summary>
        /// Unlike the string form, this always adds the key prefix.
        /// </summary>
        public static string GetAttributeName(Enum settingName, Enum key)
        {
            return key.ToString() + "." + settingName.ToString();
        }

        /// <summary>
        /// The category plays no part in the lookup. For a DeviceSettingsManager with a related
        /// entity, the indexed entry is returned only when its DeviceID equals that entity's ID;
        /// otherwise the result is null.
        /// </summary>
        protected override ISetting GetSetting(int category, string settingName, string key, TeldaliaBase relatedEntity)
        {
            string indexKey = GetAttributeName(settingName, key);

            if (!dicSettingIndex.ContainsKey(indexKey))
                return null;

            ISetting tempSetting;
            if (this is DeviceSettingsManager && relatedEntity != null)
            {
                foreach (string driver in dicSettingIndex.Keys)
                {
                    if (driver == indexKey && (dicSettingIndex[indexKey] as DeviceSetting).DeviceID == relatedEntity.ID)
                    {
                        tempSetting = dicSettingIndex[driver];
                        return tempSetting;
                    }
                }
                return null;
            }

            return dicSettingIndex[indexKey];
        }

        /// <summary>
        /// A null setting is ignored. In either mode the index entry with the setting's attribute
        /// is dropped, so later lookups by that name return null.
        /// </summary>
        protected override void RemoveSetting(ISetting setting, TeldaliaBase relatedEntity)
        {
            if (setting == null)
                return;

            if (useTransaction)
            {
                _settings.Remove(setting as T);
            }
            else
                data.DeleteEntity<T>(setting.ID, false);


            lock (dicSettingIndex)
            {
                if (dicSettingIndex.ContainsKey(setting.Attribute))
                    dicSettingIndex.Remove(setting.Attribute);
            }
        }

        #endregion

        public override void Dispose()
        {
            _settings.ListChanged -= new System.ComponentModel.ListChangedEventHandler(settings_ListChanged);
            _settings.Dispose();
            dicSettingIndex.Clear();
            base.Dispose();
        }

        public void SaveObjectToSettings(object objectToSave)
        {
            SaveObjectToSettings(objectToSave, this.RelatedEntity);
            // The change-tracking lists are cleared once the base class has written the object's
            // values.
            _settings.ClearChangeTrackingLists();
        }

        public void LoadSettingsToObject(object objectToLoad)
        {
            LoadSettingsToObject(objectToLoad, this.RelatedEntity);
        }

        /// <summary>
        /// Reloads the list and rebuilds the index; CancelChanges does the same.
        /// </summary>
        public void BeginChanges()
        {
            _settings.Reload();
            this.LoadRelatedSettings();
        }

        /// <summary>
        /// The caller owns this transaction and its commit; the close handler is removed before
        /// being added so repeated saves keep a single subscription, and the reload waits until
        /// that handler sees a commit.
        /// </summary>
        public void SaveChanges(TransactionTask transaction)
        {
            CheckRelatedEntityID();

            transaction.TransactionClosed -= new System.EventHandler(transaction_TransactionClosed);
            transaction.TransactionClosed += new System.EventHandler(transaction_TransactionClosed);
            transaction.SaveEntityList<T>(_settings);
            _settings.ClearChangeTrackingLists();
        }

        /// <summary>
        /// Opens and commits its own transaction; if the commit throws, the using block disposes
        /// the transaction and the reload below is skipped.
        /// </summary>
        public void SaveChanges()
        {
            CheckRelatedEntityID();

            using (TransactionTask transaction = new TransactionTask(data))
            {
                transaction.SaveEntityList<T>(_settings);
                transaction.Commit();
            }

            // After a commit the list is reloaded, which picks up the IDs assigned by the store,
            // and the index is rebuilt to match it.
            _settings.Reload();
            dicAddedRelatedEntities.Clear();
            this.LoadRelatedSettings();
        }

        public void CancelChanges()
        {
            _settings.Reload();
            this.LoadRelatedSettings();
        }

        public bool HasChanged()
        {
            return _settings.IsListChanged;
        }

        /// <summary>
        /// Turns an item-property change into a property change notification named after that
        /// property, then relays every list change.
        /// </summary>
        void settings_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged && e.PropertyDescriptor != null)
                OnPropertyChanged(e.PropertyDescriptor.Name);
            OnListChanged(e);
        }

        /// <summary>
        /// Keeps the index in step with changes to the underlying list while synchronization is on;
        /// changes to other entities' settings are ignored, and only additions and deletions touch
        /// the index.
        /// </summary>
        void BaseList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            SortedBindingList<T> list = sender as SortedBindingList<T>;

            if (this.RelatedEntity != null
              && ((IRelatedSetting)list.LastEditedItem).RelatedEntityID != RelatedEntity.ID)
                return;

            lock (dicSettingIndex)
            {
                switch (e.ListChangedType)
                {
                    case System.ComponentModel.ListChangedType.ItemAdded:
                        dicSettingIndex[list.LastEditedItem.Attribute] = list.LastEditedItem;
                        break;
                    case System.ComponentModel.ListChangedType.ItemDeleted:
                        if (dicSettingIndex.ContainsKey(list.LastEditedItem.Attribute))
                            dicSettingIndex.Remove(list.LastEditedItem.Attribute);
                        break;
                }
            }
        }

        /// <summary>
        /// Reloads only after a commit, so any other close type leaves the list and the recorded
        /// related entities as they were.
        /// </summary>
        void transaction_TransactionClosed(object sender, EventArgs e)
        {
            TransactionTask trans = sender as TransactionTask;

            if (trans == null)
                return;

            if (trans.CloseType != TransactionCloseType.Committed)
                return;

            _settings.Reload();
            dicAddedRelatedEntities.Clear();

            this.LoadRelatedSettings();
        }


    }

}
