/*
 * Extends the shared data store for the server side. Remote entity data is loaded while the store
 * is constructed. A settings manager is created on first access over this same store. Custom-field
 * changes reach storage only when the underlying data service is a remote adapter. The generic
 * update finds an entity by ID, sets one property on it by reflection, and then passes the entity
 * to the single-entity update.
 */
using System;


using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using System.Reflection;

namespace Teldalia.InteropServer.Data
{
    /// <summary>
    /// Server-side data store that adds single-field updates on top of TeldaliaDataStore; remote
    /// entity data is loaded as soon as it is constructed.
    /// </summary>
    public class ServerDataStore : TeldaliaDataStore
    {
        SystemSettingsManager systemSettings;

        public ServerDataStore(IDataService dataService)
            : base(dataService)
        {
            // Runs inside the constructor, so entity data is already loaded before any caller can
            // reach the store.
            LoadRemoteEntityData();
        }

        #region Properties
        public SystemSettingsManager SystemSettings {
            get
            {
                if (systemSettings == null)
                {
                    // Created once on first access and reused afterwards; the manager is given
                    // this store.
                    systemSettings = new SystemSettingsManager(this);
                }
                return systemSettings;
            }
        }
        #endregion

        public void UpdateCustomField(TeldaliaBase entity)
        {
            // Any other kind of data service throws NotImplementedException, so every custom-field
            // update needs a remote adapter behind this store.
            if (ds is IRemoteDataServiceAdapter)
                (ds as IRemoteDataServiceAdapter).UpdateCustomField(entity);
            else
                throw new NotImplementedException();
        }

        public void UpdateCustomField<T>(int id, System.Enum customField, object value) where T:TeldaliaBase
        {
            T entity = FindEntityByID<T>(id);

            Type type = typeof(T);
            // The property is matched by the enum member's name, so a member named Foo of any enum
            // sets property Foo on T; no match throws before anything is sent to the service.
            PropertyInfo info = type.GetProperty(customField.ToString());
            if (info == null)
            {
                throw new InvalidOperationException("Can't find custom field.");
            }
            info.SetValue(entity, value, null);

            UpdateCustomField(entity);
        }

        public void UpdateCustomField(ISortedBindingList entityList)
        {
            if (ds is IRemoteDataServiceAdapter)
                (ds as IRemoteDataServiceAdapter).UpdateCustomField(entityList);
            else
                throw new NotImplementedException();
        }

        public bool IsListLoaded<T>() where T:TeldaliaBase
        {
            // True once a list for T has been stored under its type as the key.
            return this.ContainsKey(typeof(T)); 
        }
    }
}
