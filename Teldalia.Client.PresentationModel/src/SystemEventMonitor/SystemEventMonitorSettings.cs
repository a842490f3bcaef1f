/*
 * Exposes typed per-user and application-wide settings for the system event monitor screens on top
 * of UserSettingsManager, passing the application type's name to the base. Each property pairs a
 * category enum with a setting enum and goes through one of four helpers. Boolean values are read
 * back through SettingConverter.ToBool, and strings are returned as stored. The user-level and
 * application-level helpers differ only in the extra null argument they pass to the base class's
 * local-setting methods.
 */
using System;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    public class SystemEventMonitorSettings : UserSettingsManager
    {
        /// <summary>
        /// The base receives appType only as its name string, so two instances for the same user
        /// but different application types pass different names.
        /// </summary>
        public SystemEventMonitorSettings(ClientApplicationType appType, User user, TeldaliaDataStore dataStore)
            : base(appType.ToString(), user, dataStore)
        {
        }

        #region Device Status History

        public bool DeviceStatusHistory_ServerListShowed
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.DeviceStatusHistory, UserDeviceStatusSettings.ServerListShowed)); }
            set { SetUserSettingValue(ClientUserSettingCategory.DeviceStatusHistory, UserDeviceStatusSettings.ServerListShowed, value); }
        }

        public string DeviceStatusHistory_TreeListLayout
        {
            get { return GetUserSettingValue(ClientUserSettingCategory.DeviceStatusHistory, UserDeviceStatusSettings.TreeListLayout); }
            set { SetUserSettingValue(ClientUserSettingCategory.DeviceStatusHistory, UserDeviceStatusSettings.TreeListLayout, value); }
        }

        public bool DeviceStatusHistory_DetailInfoShowed
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.DeviceStatusHistory, UserDeviceStatusSettings.DetailInfoShowed)); }
            set { SetUserSettingValue(ClientUserSettingCategory.DeviceStatusHistory, UserDeviceStatusSettings.DetailInfoShowed, value); }
        }

        public bool DeviceStatusHistory_FailuresExpanded
        {
            // This is the only getter that passes a second argument, true, to ToBool, so its
            // conversion is called differently from the sibling flags.
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.DeviceStatusHistory, UserDeviceStatusSettings.FailuresExpanded), true); }
            set { SetUserSettingValue(ClientUserSettingCategory.DeviceStatusHistory, UserDeviceStatusSettings.FailuresExpanded, value); }
        }

        #endregion

        #region Asset History

        /// <summary>
        /// Both DetailInfoShowed keys produce the same setting string, so only the
        /// AssetHistotysHistory category keeps this one apart from the device-status flag.
        /// </summary>
        public bool AssetHistorysHistory_DetainInfoShowed
        {
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.AssetHistotysHistory, UserAssetHistorySettings.DetailInfoShowed)); }
            set { SetUserSettingValue(ClientUserSettingCategory.AssetHistotysHistory, UserAssetHistorySettings.DetailInfoShowed, value); }
        }

        #endregion

        #region Host Status

        public string HostStatusHistory_TreeListLayout
        {
            get { return GetUserSettingValue(ClientUserSettingCategory.HostStatusHistory, UserHostStatusSettings.TreeListLayout); }
            set { SetUserSettingValue(ClientUserSettingCategory.HostStatusHistory, UserHostStatusSettings.TreeListLayout, value); }
        }

        #endregion

        #region General

        /// <summary>
        /// General settings go through the application-level helpers, not the per-user ones.
        /// </summary>
        public bool General_HealthCheckUsed
        {
            get { return SettingConverter.ToBool(GetAppSettingValue(ClientAppSettingCategory.General, ClientAppGeneralSettings.HealthCheckUsed)); }
            set { SetAppSettingValue(ClientAppSettingCategory.General, ClientAppGeneralSettings.HealthCheckUsed, value); }
        }

        public string General_CMSApplicationPath
        {
            get { return GetAppSettingValue(ClientAppSettingCategory.General, ClientAppGeneralSettings.CMSApplicationPath); }
            set { SetAppSettingValue(ClientAppSettingCategory.General, ClientAppGeneralSettings.CMSApplicationPath, value); }
        }

        #endregion

        #region Common

        /// <summary>
        /// Round-trips the category through Enum.Parse to get its own enum value, and
        /// Convert.ToInt32 then yields its number. A category whose value is 2 is passed as 2,
        /// together with the setting's name and the category's name as strings. A null category
        /// throws NullReferenceException at GetType.
        /// </summary>
        public string GetUserSettingValue(Enum category, Enum setting)
        {
            return GetLocalSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString());
        }

        /// <summary>
        /// Uses the same key derivation as GetUserSettingValue, so a value written here is read
        /// back there with the same category and setting.
        /// </summary>
        public void SetUserSettingValue(Enum category, Enum setting, object value)
        {
            SetLocalSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), value);
        }

        /// <summary>
        /// Uses the same key derivation as the user helper; the trailing null argument is what
        /// selects the application-level lookup in the base class.
        /// </summary>
        public string GetAppSettingValue(Enum category, Enum setting)
        {
            return GetLocalSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), null);
        }

        /// <summary>
        /// Mirrors GetAppSettingValue, passing the same trailing null so the read and write target
        /// the same application-level entry.
        /// </summary>
        public void SetAppSettingValue(Enum category, Enum setting, object value)
        {
            SetLocalSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), value, null);
        }

        #endregion

    }
}
