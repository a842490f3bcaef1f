/*
 * Edits one web map setting kept in SystemSettings and holds it as the only item of a tracked list
 * for the view. LoadData stores the node type, creates a setting instance from SystemSettings and
 * passes it to Load. Load refuses to run until a node type other than Undefined is set, and then
 * refills the list. SaveChanges writes the object back to SystemSettings and clears its change
 * flags, while CancelChanges drops the pending settings changes and reloads the object from
 * SystemSettings. List changes reach OnEditableDataChanged only while the selected setting reports
 * a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodWebMapGeneral : PmodPageBase, IEditableItem
    {
        TeldaliaNodeType selectedNodeType;
        /// <summary>
        /// Holds the one setting placed by MakeWebMapSettings; it is cleared and refilled on each
        /// Load rather than replaced.
        /// </summary>
        SortedBindingList<IWebMapSetting> webMapSettings = new SortedBindingList<IWebMapSetting>();

        public PmodWebMapGeneral(PmodConfigManager model) : base(model)
        { }

        #region Properties

        public IWebMapSetting SelectedWebMapSetting
        {
            get
            {
                return (IWebMapSetting)base.SelectedEntity;
            }
            set
            {
                base.SelectedEntity = value;
            }
        }

        /// <summary>
        /// 선택된 Map Node
        /// </summary>
        public TeldaliaNodeType SelectedNodeType
        {
            get
            {
                return selectedNodeType;
            }
            set
            {
                selectedNodeType = value;
            }
        }


        public SortedBindingList<IWebMapSetting> WebMapSettings
        {
            get
            {
                return webMapSettings;
            }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                if ((this.SelectedWebMapSetting != null) && (this.SelectedWebMapSetting as ITrackChanges).HasChanged())
                {
                    return true;
                }

                return false;
            }
        }

        public SystemSettingsManager SystemSettings
        {
            get
            {
                return DataModel.SystemSettings;
            }
        }
        #endregion


        #region EventHandler Property
        public event System.EventHandler SaveChangesFinished;

        void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
            {
                return;
            }

            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event System.EventHandler CancelChangesFinished;
        void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
            {
                return;
            }

            CancelChangesFinished(this, EventArgs.Empty);
        }
        #endregion

        protected override void InitPmod()
        { }

        /// <summary>
        /// Tracking and the handler are switched off while the list is cleared and refilled, so the
        /// swap is not recorded or reported as an edit. The -= removes a handler equal to the one
        /// added below, so each call leaves exactly one subscription.
        /// </summary>
        void MakeWebMapSettings(IWebMapSetting mapSetting)
        {
            webMapSettings.EnableChangeNotification(false); // NotifyPropertyChange 등록
            webMapSettings.EnableListChangeTracking(false);  // 리스트 변경에 따른 속도 저하를 막기 위해 false로 적용함.
            webMapSettings.ListChanged -= new ListChangedEventHandler(WebMapSettings_ListChanged);

            webMapSettings.Clear();
            webMapSettings.Add(mapSetting);

            webMapSettings.EnableChangeNotification(true);
            webMapSettings.EnableListChangeTracking(true);
            webMapSettings.ListChanged += new ListChangedEventHandler(WebMapSettings_ListChanged);
        }

        #region IEditableItem implements
        public void SaveChanges()
        {
            // Resetting the change flags after the write makes IsUnsavedChanges false, and
            // clearing the list's tracking drops what was recorded before the save.
            SystemSettings.SaveObjectToSettings(SelectedWebMapSetting);
            SelectedWebMapSetting.ResetChangeFlags();
            WebMapSettings.ClearChangeTrackingLists();

            OnSaveChangesFinished();
        }

        public void CancelChanges()
        {
            // Pending changes in SystemSettings are dropped first, so LoadSettingsToObject then
            // copies the stored values over the edited object.
            SystemSettings.CancelChanges();
            SystemSettings.LoadSettingsToObject(SelectedWebMapSetting);

            WebMapSettings.ClearChangeTrackingLists();
            OnCancelChangesFinished();
        }

        public bool IsInitialized()
        {
            if (SelectedNodeType == TeldaliaNodeType.Undefined)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Throws unless objEntity is an IWebMapSetting and SelectedNodeType is set; LoadData sets
        /// the node type before calling in.
        /// </summary>
        public void Load(object objEntity)
        {
            IWebMapSetting mapSetting = objEntity as IWebMapSetting;
            if (mapSetting == null)
            {
                throw new Exception("Not selected WebMapSetting");
            }

            if (!IsInitialized())
            {
                throw new Exception("Not initialized presentation model");
            }

            isAddingNew = false;
            MakeWebMapSettings(mapSetting);


            this.SelectedWebMapSetting = (IWebMapSetting)objEntity;

        }

        public void LoadData(TeldaliaNodeType nodeType)
        {
            SelectedNodeType = nodeType;

            IWebMapSetting newMapSetting = null;

            // Each of the five handled node types creates a YahooMapSetting instance. Any other
            // type leaves newMapSetting null, so Load throws.
            switch (nodeType)
            {
                case TeldaliaNodeType.YahooMap:
                    newMapSetting = SystemSettings.CreateSettingInstance<Teldalia.Client.Shared.HelperClass.Entities.YahooMapSetting>();
                    break;
                case TeldaliaNodeType.GoogleMapNode:
                    newMapSetting = SystemSettings.CreateSettingInstance<Teldalia.Client.Shared.HelperClass.Entities.YahooMapSetting>();
                    break;
                case TeldaliaNodeType.AtlasMapNode:
                    newMapSetting = SystemSettings.CreateSettingInstance<Teldalia.Client.Shared.HelperClass.Entities.YahooMapSetting>();
                    break;
                case TeldaliaNodeType.BingMapNode:
                    newMapSetting = SystemSettings.CreateSettingInstance<Teldalia.Client.Shared.HelperClass.Entities.YahooMapSetting>();
                    break;
                case TeldaliaNodeType.OceanMapNode:
                    newMapSetting = SystemSettings.CreateSettingInstance<Teldalia.Client.Shared.HelperClass.Entities.YahooMapSetting>();
                    break;
            }

            Load(newMapSetting);
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errorList = new List<ValidationError>();

            // Both values are trimmed in place before the checks, so whitespace alone fails: a
            // MapAddress of "   " becomes empty and adds the MsgEmptyMapAddress error. The trimmed
            // values stay on the setting.
            SelectedWebMapSetting.MapAddress = SelectedWebMapSetting.MapAddress.Trim();
            SelectedWebMapSetting.MapKey = SelectedWebMapSetting.MapKey.Trim();

            if (string.IsNullOrEmpty(SelectedWebMapSetting.MapAddress))
            {
                errorList.Add(new ValidationError("MapAddress", Teldalia.Client.PresentationModel.Properties.Resources.MsgEmptyMapAddress));
            }

            if (string.IsNullOrEmpty(SelectedWebMapSetting.MapKey))
            {
                errorList.Add(new ValidationError("MapKey", Teldalia.Client.PresentationModel.Properties.Resources.MsgEmptyMapKey));
            }



            // All errors are collected first, so an empty address and an empty key are reported
            // together in one OnValidationError call.
            if (errorList.Count > 0)
            {
                OnValidationError(errorList);
                return false;
            }

            return true;
        }

        #endregion

        #region IDisposable Members
        public override void Dispose()
        {
        }
        #endregion

        void WebMapSettings_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Nothing is reported while the selected setting has no change.
            if (IsUnsavedChanges == false)
            {
                return;
            }

            OnEditableDataChanged();
        }
    }
}
