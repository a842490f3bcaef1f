/*
 * Exposes a device's network login ID and password as string properties, passing each read and
 * write to the inherited setting get and set calls under a setting name plus the NetworkDevice
 * key. A static helper scans every DevicePermissionSetting in a store and groups the
 * endpoint-login ones by device, sorting them into login ID and password by attribute name.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public class DevicePermissionSettingsManager : ServerSettingsManagerBase<DevicePermissionSetting>
	{
		#region Constructors

		/// <summary>
		/// Chains to the two-argument constructor with no related entity.
		/// </summary>
		public DevicePermissionSettingsManager(TeldaliaDataStore dataStore)
			: this(dataStore, null)
		{
		}

		public DevicePermissionSettingsManager(TeldaliaDataStore dataStore, TeldaliaBase relatedEntity)
			: base(dataStore, relatedEntity)
		{
		}

		#endregion

		public string NetworkDevice_LoginID
		{
			get { return GetSettingValue(NetDevicePermSettings.LoginID, DevicePermSettingKeys.NetworkDevice); }
			set { SetSettingValue(NetDevicePermSettings.LoginID, DevicePermSettingKeys.NetworkDevice, value); }
		}

		public string NetworkDevice_Password
		{
			get { return GetSettingValue(NetDevicePermSettings.Password, DevicePermSettingKeys.NetworkDevice); }
			set { SetSettingValue(NetDevicePermSettings.Password, DevicePermSettingKeys.NetworkDevice, value); }
		}


		/// <summary>
		/// This method returns device login settings in following structure..
		/// returns --> Key = Device, Value = Dictionary.. for dictionary, Key = NetDevicePermSettings e.g. LoginID, Password and Value = DevicePermissionSetting
		/// </summary>
		/// <param name="dataStore"></param>
		/// <returns></returns>
		public static Dictionary<Device, Dictionary<NetDevicePermSettings, DevicePermissionSetting>> GetDeviceLoginSettings(IDataService dataStore)
		{
			Dictionary<Device, Dictionary<NetDevicePermSettings, DevicePermissionSetting>> lDeviceLoginDetails = new Dictionary<Device, Dictionary<NetDevicePermSettings, DevicePermissionSetting>>();
			// Casts the IDataService argument to IDataStore, so a service that does not implement
			// it throws InvalidCastException.
			foreach (DevicePermissionSetting lSetting in ((IDataStore)dataStore).GetEntityList<DevicePermissionSetting>())
			{
				// Skips settings with no permission or device, or with any permission other than
				// endpoint login.
				if (lSetting.DevicePermission != null && lSetting.DevicePermission.Device != null && lSetting.DevicePermission.PermissionID == (int)PermissionsEnum.NetworkDevice_EndPointLogin)
				{
					// A device gets an inner dictionary on its first matching setting, so it can
					// end up with an empty map if neither attribute name matches.
					if (!lDeviceLoginDetails.ContainsKey(lSetting.DevicePermission.Device))
						lDeviceLoginDetails[lSetting.DevicePermission.Device] = new Dictionary<NetDevicePermSettings, DevicePermissionSetting>();
					// When two settings for one device share an attribute name, the later one in
					// list order wins.
					if (lSetting.Attribute == GetAttributeName(NetDevicePermSettings.LoginID, DevicePermSettingKeys.NetworkDevice))
						lDeviceLoginDetails[lSetting.DevicePermission.Device][NetDevicePermSettings.LoginID] = lSetting;
					if (lSetting.Attribute == GetAttributeName(NetDevicePermSettings.Password, DevicePermSettingKeys.NetworkDevice))
						lDeviceLoginDetails[lSetting.DevicePermission.Device][NetDevicePermSettings.Password] = lSetting;
				}
			}

			return lDeviceLoginDetails;
		}
	}
}
