/*
 * Exposes a device model's health-check login name and password as read-only string properties.
 * Each one is looked up through the base class's GetSettingValue under the HealthCheck setting
 * key.
 */
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    public class DeviceModelSettingsManager : ServerSettingsManagerBase<DeviceModelSetting>
    {
        #region Constructors
        /// <summary>
        /// Passes a null related entity to the two-argument constructor.
        /// </summary>
        public DeviceModelSettingsManager(IDataService dataStore) : this(dataStore, null) { }
        public DeviceModelSettingsManager(IDataService dataStore, TeldaliaBase relatedEntity)
            : base(dataStore, relatedEntity)
        {
        }
        #endregion

        #region HealthCheck
        public string HealthCheck_LoginName
        {
            // Each read calls GetSettingValue again, and the property keeps no copy of its own.
            get { return GetSettingValue(HealthCheckSettingNames.LoginName, DeviceModelSettingKeys.HealthCheck); }
        }
        public string HealthCheck_LoginPassword
        {
            get { return GetSettingValue(HealthCheckSettingNames.LoginPassword, DeviceModelSettingKeys.HealthCheck); }
        }
        #endregion

    }
}
