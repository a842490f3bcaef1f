using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Setting names are enum member names from ToString, so renaming a
    /// MetadataDeviceModelSettingNames member strands values already stored under the old name.
    /// </summary>
    public class MetadataDeviceModelSettingsManager: ServerSettingsManagerBase<MetadataDeviceModelSetting>
    {
        private Metadata.TrackingModelSetting trackingModelSetting;
        public MetadataDeviceModelSettingsManager(TeldaliaDataStore dataStore)
            : this(dataStore, null)
        {

        }
        /// <summary>
        /// The one-argument constructor chains here with null, so the tracking setting object is
        /// always created.
        /// </summary>
        public MetadataDeviceModelSettingsManager(TeldaliaDataStore dataStore, TeldaliaBase relatedEntity)
            : base(dataStore, relatedEntity)
        {
            trackingModelSetting = new Metadata.TrackingModelSetting(this);
        }
        public Metadata.TrackingModelSetting TrackingModelSetting
        {
            get { return trackingModelSetting; }
        }

        #region Key null/empty

        /// <summary>
        /// Overloads with no entity argument pass null, not the entity given at construction, so
        /// they read and write the unscoped value.
        /// </summary>
        public string GetSettingValue(MetadataDeviceModelSettingNames setting)
        {
            return GetSettingValue(setting.ToString(), string.Empty, null);
        }

        public string GetSettingValue(MetadataDeviceModelSettingNames setting, TeldaliaBase relatedEntity)
        {
            return GetSettingValue(setting.ToString(), string.Empty, relatedEntity);
        }
        #endregion

        #region with key
        public string GetSettingValue(MetadataDeviceModelSettingNames setting, string key)
        {
            return GetSettingValue(setting.ToString(), key, null);
        }

        #endregion

        #region Key null/empty

        /// <summary>
        /// Keyless overloads store under string.Empty as key, the same entry the keyless
        /// GetSettingValue reads.
        /// </summary>
        public void SetSettingValue(MetadataDeviceModelSettingNames setting, string value)
        {
            SetSettingValue(setting.ToString(), string.Empty, value, null);
        }

        public void SetSettingValue(MetadataDeviceModelSettingNames setting, string value, TeldaliaBase relatedEntity)
        {
            SetSettingValue(setting.ToString(), string.Empty, value, relatedEntity);
        }
        #endregion

        #region with key
        /// <summary>
        /// add a home created object key with
        /// e.g. if we want to record some setting for the storagemedia,
        /// we can save the key 'type of media' with our type index, like 0 for NasDisk, 10 for Library: to identify tsm device
        ///  20 for Tsm3590, 21 for tsm3592 and etc
        ///  then a MetadataSetting for same media type can be retrieved with our index in our application logic
        /// </summary>
        public void SetSettingValue(MetadataDeviceModelSettingNames setting, string key, string value)
        {
            SetSettingValue(setting, key, value, null);
        }

        public void SetSettingValue(MetadataDeviceModelSettingNames setting, string key, string value, TeldaliaBase relatedEntity)
        {
            SetSettingValue(setting.ToString(), key, value, relatedEntity);
        }

        #endregion


        /// <summary>
        /// Unlike the get/set overloads here, this fills the object using the related entity given
        /// at construction.
        /// </summary>
        public T CreateSettingInstance<T>() where T: class, new ()
        {
            T setting = new T();
            LoadSettingsToObject(setting, RelatedEntity);
            return setting;
        }

    }
}
