using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Stored names come from enum member ToString, so renaming a MetadataSettingNames member loses
    /// access to values saved under the old name.
    /// </summary>
    public class MetadataSettingsManager: ServerSettingsManagerBase<MetadataSetting>
    {
        private Metadata.TrackingMemberSetting trackingMemberSetting;
        public MetadataSettingsManager(TeldaliaDataStore dataStore)
            : this(dataStore, null)
        {

        }
        public MetadataSettingsManager(TeldaliaDataStore dataStore, TeldaliaBase relatedEntity)
            : base(dataStore, relatedEntity)
        {
            trackingMemberSetting = new Metadata.TrackingMemberSetting(this);
        }
        public Metadata.TrackingMemberSetting TrackingMemberSetting
        {
            get { return trackingMemberSetting; }
        }

        #region Key null/empty

        /// <summary>
        /// Overloads with no entity argument default to the entity given at construction, which is
        /// null after the one-argument constructor.
        /// </summary>
        public string GetSettingValue(MetadataSettingNames setting)
        {
            return GetSettingValue(setting.ToString(), string.Empty, RelatedEntity);
        }

        public string GetSettingValue(MetadataSettingNames setting, TeldaliaBase relatedEntity)
        {
            return GetSettingValue(setting.ToString(), string.Empty, relatedEntity);
        }
        #endregion

        #region with key
        public string GetSettingValue(MetadataSettingNames setting, string key)
        {
            return GetSettingValue(setting.ToString(), key, RelatedEntity);
        }
        #endregion

        #region Key null/empty

        /// <summary>
        /// Keyless values use string.Empty as key; calling the keyed overload with an empty key
        /// addresses the same entry.
        /// </summary>
        public void SetSettingValue(MetadataSettingNames setting, string value)
        {
            SetSettingValue(setting.ToString(), string.Empty, value, RelatedEntity);
        }

        public void SetSettingValue(MetadataSettingNames setting, string value, TeldaliaBase relatedEntity)
        {
            SetSettingValue(setting.ToString(), string.Empty,  value, relatedEntity);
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
        public void SetSettingValue(MetadataSettingNames setting, string key, string value)
        {
            SetSettingValue(setting, key, value, RelatedEntity);
        }

        public void SetSettingValue(MetadataSettingNames setting, string key, string value, TeldaliaBase relatedEntity)
        {
            SetSettingValue(setting.ToString(), key, value, relatedEntity);
        }

        #endregion

        #region Removed setting

        /// <summary>
        /// Removal passes only the name, or name and key, and never an entity.
        /// </summary>
        public void RemoveSetting(MetadataSettingNames setting)
        {
            RemoveSetting(setting.ToString());
        }

        public void RemoveSetting(MetadataSettingNames setting, string key)
        {
            RemoveSetting(setting.ToString(), key);
        }
        #endregion

        /// <summary>
        /// Filled without passing the related entity, unlike the device-model manager's version.
        /// </summary>
        public T CreateSettingInstance<T>() where T : class, new()
        {
            T setting = new T();
            LoadSettingsToObject(setting);
            return setting;
        }

    }
}
