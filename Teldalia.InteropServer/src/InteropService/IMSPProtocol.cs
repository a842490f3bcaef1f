/*
 * Handles one group of IMSP protocol requests for a client session: login, preset moves, user
 * updates, and queries for IP devices, cameras, camera status, map markers and servers. Each
 * request handler follows the same sequence. It rejects the request unless the session is logged
 * in, decodes the command body as XML, filters data-store entities through a UserPermissionManager
 * built for loginUser, serialises the result with MakeContents and replies once through
 * OnDataSend. OnLogin must succeed before the other handlers will answer, because it sets
 * loginUser, CurrentHost and the default event subscription. Child sessions read their event
 * settings from parentSession instead of their own fields.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Teldalia.Common;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.Client;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Streams;
using Teldalia.InteropServer.Data;
namespace Teldalia.InteropServer.InteropService
{
	public partial class IMSPProtocol: IServerProtocol
	{
		private IMSPChildSessionType currentSessionType;
		/// <summary>
		/// Default event subscription that OnLogin builds; child sessions read the parent's copy
		/// through RequestEvents.
		/// </summary>
		private IMSPRequestEvents requestEvents;
		private IMSPConentEncodingType eventEncodingType;
		private IMSPFieldType eventFieldType;
		private RemoteServiceAdapter remoteAdapter;
		private RemoteWatchdogAdapter watchdogAdapter;
		/// <summary>
		/// Null until OnLogin succeeds; OnLogin also clears it at the start of every login attempt.
		/// </summary>
		private User loginUser;
		private IPEndPoint endPoint;
		private DateTime lastCommandTime;
		private bool dependOnServerSession;
		private bool dispatching;
		private Guid sessionID;
		private int streamSessionID;
		/// <summary>
		/// When set, the Event* properties below return this session's values instead of the local
		/// fields.
		/// </summary>
		private IServerProtocol parentSession;
		private int prevSessionID;
		private bool isForwarded;

		/// <summary>
		/// Win32 call that fills a TIME_ZONE_INFORMATION-style structure for the machine's current
		/// time zone.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetTimeZoneInformation")]
		private static extern uint GetTimeZoneInformation(out TimeZoneInformation lpTimeZoneInformation);

		/// <summary>
		/// Moves the PTZ of one permitted device to a numbered preset, then replies OK with an
		/// empty body; any check that fails sends its error code and returns false.
		/// </summary>
		protected bool OnPresetMove(IDataStore dataStore, IMSPCommand command)
		{
			string content = string.Empty;

			if (!IsLoggedIn)
			{
				//Unauthorize
				OnDataSend(command, IMSPErrorCode.Unauthorized, true);	
				return false;
			}

			IMSPPresetInfo presetInfo = null;
			if (!Utilities.DeserializeXml(command.DecodingContent(), out presetInfo))
			{
				//Invalid content
				OnDataSend(command, IMSPErrorCode.InvalidContent, true);	
				return false;
			}

			UserPermissionManager pManager = new UserPermissionManager(loginUser, dataStore);
			Device device = dataStore.FindEntityByID<Device>(presetInfo.DeviceID);
			if (device == null)
			{
				ErrorWrite(command, "Can't find device ({0})", presetInfo.DeviceID);
				//Invalid content
				OnDataSend(command, IMSPErrorCode.InvalidContent, true);	
				return false;
			}
		
			// The device must be permitted for the logged-in user; an unknown device ID is
			// reported as InvalidContent rather than PermissionDenied.
			if (!pManager.IsDevicePermitted(device, true))
			{
				//Permission denied
				OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
				return false;
			}

			VideoDeviceService.PanTiltGotoPreset(0, device.ID, presetInfo.Number);

			//Replay success
			OnDataSend(command, IMSPErrorCode.OK, content);

			return true;
		}

		/// <summary>
		/// Returns true when the device passes every filter in filterInfo: all custom group items
		/// must equal the device's group, and at least one model pattern must match.
		/// </summary>
		protected bool IsDeviceMatched(IMSPDeviceFilterInfo filterInfo, Device device)
		{	
			// Each custom group value must parse as an integer and equal device.CustomGroupID.
			// With items "3" and "3", only group 3 passes. With an empty list, any group passes.
			foreach(IMSPDeviceFilterItem filterItem in filterInfo.CustomGroupFilters)
			{
				if (Convert.ToInt32(filterItem.Value) != device.CustomGroupID)
					return false;
			}

			// Model filters are regular expressions and any single match is enough. Regex.IsMatch
			// is unanchored, so the pattern "IPC" also matches the model name "XIPC-200". An empty
			// list puts no limit on the model.
			if (filterInfo.DeviceModelFilters.Count > 0)
			{
				bool bMatched = false;
			
				foreach(IMSPDeviceFilterItem filterItem in filterInfo.DeviceModelFilters)
				{
                    if (System.Text.RegularExpressions.Regex.IsMatch(device.DeviceModelName, filterItem.Value))
                    {
                        bMatched = true;
                        break;
                    }
				}

				return bMatched;
			}

			return true;
		}
		/// <summary>
		/// Get all as IP Device
		/// Only need to read diretly from data store.
		/// </summary>
		protected bool OnGetIPDevices(IDataStore dataStore, IMSPCommand command)
		{
			// Lists the permitted IP devices attached to an interop server. Non-administrators
			// also get the endpoint login name and password from the device permission settings.
			string content = string.Empty;
	
			if (!IsLoggedIn)
			{
				//Unauthorize
				OnDataSend(command, IMSPErrorCode.Unauthorized, true);	
				return false;
			}

            IMSPDeviceFilterInfo filterInfo = null;
			// The body is optional: with no content, filterInfo stays null and every permitted IP
			// device is returned.
			if (command.ContentLength > 0 && !Utilities.DeserializeXml<IMSPDeviceFilterInfo>(command.DecodingContent(), out filterInfo))
			{
				//Invalid content
				OnDataSend(command, IMSPErrorCode.InvalidContent, true);	
				return false;
			}

			UserPermissionManager pManager = new UserPermissionManager(loginUser, dataStore);
			IMSPIPDevices ipDevices = new IMSPIPDevices();
			// Indexes the returned devices by DeviceID, so the credential passes below only touch
			// devices already in the reply.
			Dictionary<int, IMSPDevice>  ipDeviceDic = new Dictionary<int, IMSPDevice>();
			
			foreach (Device device in dataStore.GetEntityList<Device>())
			{
				if ((device.InteropServerID > 0) && device.IsIPDevice)
				{
					if (pManager.IsDevicePermitted(device, true))
					{
						if (filterInfo == null || !filterInfo.HasFilterInfo || IsDeviceMatched(filterInfo, device))
						{
							IMSPDevice interopDevice = new IMSPDevice(device);	
							ipDevices.Devices.Add(interopDevice);
							ipDeviceDic[interopDevice.DeviceID] = interopDevice;
						}
					}
				}
			}
			
			// Credentials are resolved in two passes. Role settings are applied first, and the
			// user's own settings are applied second so that they overwrite them.
			if (!loginUser.IsAdministrator)
			{
				SortedBindingList<DevicePermissionSetting> permissionSettings = dataStore.GetEntityList<DevicePermissionSetting>();
                SortedBindingList<DevicePermissionSetting> userSettingsList = new SortedBindingList<DevicePermissionSetting>();

                DevicePermission tempDp;
                //Find the role settings.
                foreach (DevicePermissionSetting item in permissionSettings)
				{
					tempDp = dataStore.FindEntityByID<DevicePermission>(item.DevicePermissionID);
                    if (tempDp == null)
                        continue;
					// Only EndPointLogin permissions for devices already in the reply are
					// relevant; other settings are skipped.
					if (tempDp.PermissionID != (int)PermissionsEnum.NetworkDevice_EndPointLogin || !ipDeviceDic.ContainsKey(tempDp.DeviceID))
						continue;

                    // A role setting counts only if the user belongs to that role. When several
                    // roles match, the last setting in list order wins for each field.
                    if (tempDp.RoleID > 0)
                    {
                        if (loginUser.UserRoles.Find(EntityField.UserRole_RoleID, tempDp.RoleID) == null)
                        {
                            continue;
                        }

                        // A setting whose attribute is the LoginID name fills LoginName; any other
                        // attribute of this permission is taken as the password.
                        if (item.Attribute == DevicePermissionSettingsManager.GetAttributeName(NetDevicePermSettings.LoginID, DevicePermSettingKeys.NetworkDevice))
                        {
                            ipDeviceDic[tempDp.DeviceID].LoginName = item.Value;
                        }
                        else
                        {
                            ipDeviceDic[tempDp.DeviceID].Password = item.Value;
                        }
                    }
                    else if(tempDp.UserID > 0 )
                    {
                        // User-level settings are set aside and applied after all role settings.
                        userSettingsList.Add(item);
                    }
                }

                //Process the User settings which override the role settings
                foreach (DevicePermissionSetting item in userSettingsList)
                {
                    tempDp = dataStore.FindEntityByID<DevicePermission>(item.DevicePermissionID);
                    if (tempDp == null)
                        continue;
                    if (tempDp.UserID <= 0)
                        continue;
                    if (tempDp.PermissionID != (int)PermissionsEnum.NetworkDevice_EndPointLogin || !ipDeviceDic.ContainsKey(tempDp.DeviceID))
                        continue;

                    // Only the logged-in user's own settings are applied; settings that belong to
                    // other users are ignored.
                    if (loginUser.ID != tempDp.UserID)
                        continue;
                    if (item.Attribute == DevicePermissionSettingsManager.GetAttributeName(NetDevicePermSettings.LoginID, DevicePermSettingKeys.NetworkDevice))
                    {
                        ipDeviceDic[tempDp.DeviceID].LoginName = item.Value;
                    }
                    else
                    {
                        ipDeviceDic[tempDp.DeviceID].Password = item.Value;
                    }
                }
			}			

			// A serialisation that yields an empty string is reported as ResponseContentError
			// instead of OK.
			content = this.MakeContents<IMSPIPDevices>(ipDevices, command.ContentEncodingTypeEnum);
			if (String.IsNullOrEmpty(content))
			{
				OnDataSend(command, IMSPErrorCode.ResponseContentError);
				return false;
			}

			InfoWrite(command, "IP Device Count : {0}", ipDevices.Devices.Count);
			OnDataSend(command, IMSPErrorCode.OK, content);

			return true;
		}
	

		/// <summary>
		/// Looks up the IP device with the requested network address and fills in its endpoint
		/// credentials from a permission setting for the caller, either their own or one of their
		/// roles'.
		/// </summary>
		protected bool OnGetIPDevice(IDataStore dataStore, IMSPCommand command)
		{
			string content = string.Empty;

			if (!IsLoggedIn)
			{
				//Unauthorize
				OnDataSend(command, IMSPErrorCode.Unauthorized, true);	
				return false;
			}

            IMSPTargetDevice targetDevice = null;
			if (!Utilities.DeserializeXml<IMSPTargetDevice>(command.DecodingContent(), out targetDevice))
			{
				//Invalid content
				OnDataSend(command, IMSPErrorCode.InvalidContent, true);	
				return false;
			}

			IMSPDevice ipDevice = null;

			using (DevicePermissionSettingsManager settingsManager = new DevicePermissionSettingsManager(dataStore as TeldaliaDataStore))
			{
				UserPermissionManager pManager = new UserPermissionManager(loginUser, dataStore);

                // Several devices can share an address. The loop stops at the first permitted
                // device that has a login ID, or that lacks the EndPointLogin right. Otherwise
                // ipDevice holds the last permitted device it checked.
                foreach (Device device in dataStore.GetEntityList<Device>().Filter(EntityField.Device_NetAddress, targetDevice.Address))
				{
					if ((device.InteropServerID > 0) && device.IsIPDevice)
					{
						if (pManager.IsDevicePermitted(device, true))
						{
							ipDevice = new IMSPDevice(device);

							// Without the EndPointLogin right, the device is returned with no
							// credentials filled in.
							if (!dataStore.PermissionManager.IsAllowed(loginUser, PermissionsEnum.NetworkDevice_EndPointLogin, device.ID))
							{
								break;
							}

							SortedBindingList<DevicePermission> permissions = dataStore.GetEntityList<DevicePermission>().Filter(EntityField.DevicePermission_DeviceID, device.ID).Filter(EntityField.DevicePermission_PermissionID, (int)PermissionsEnum.NetworkDevice_EndPointLogin);
							// The caller's own settings, else those of one of his roles (as in OnGetIPDevices).
							DevicePermission permission = permissions.Find(EntityField.DevicePermission_UserID, loginUser.ID);
							// A user-level permission is used if one exists. Otherwise the first
							// role in UserRoles order that has a permission is used, because later
							// roles are checked only while permission is still null.
							foreach (UserRole userRole in loginUser.UserRoles)
							{
								if (permission == null)
									permission = permissions.Find(EntityField.DevicePermission_RoleID, userRole.RoleID);
							}

							if (permission != null)
							{
								settingsManager.RelatedEntity = permission;
								// An empty login ID leaves this device without credentials and
								// lets the loop go on to the next device at the same address.
								if (!String.IsNullOrEmpty(settingsManager.NetworkDevice_LoginID))
								{
									ipDevice.LoginName = settingsManager.NetworkDevice_LoginID;
									ipDevice.Password = settingsManager.NetworkDevice_Password;
									break;
								}
							}
						}
					}
				}
			}
			
			content = this.MakeContents<IMSPDevice>(ipDevice, command.ContentEncodingTypeEnum);
			if (String.IsNullOrEmpty(content))
			{
				OnDataSend(command, IMSPErrorCode.ResponseContentError);
				return false;
			}

			OnDataSend(command, IMSPErrorCode.OK, content);

			return true;
		}

		/// <summary>
		/// Returns every Server entity. Unlike the device queries, it applies no per-device
		/// permission filter; being logged in is enough.
		/// </summary>
		protected bool OnGetServers(IDataStore dataStore, IMSPCommand command)
		{
			string content = string.Empty;

			if (!IsLoggedIn)
			{
				//Unauthorize
				OnDataSend(command, IMSPErrorCode.Unauthorized, true);	
				return false;
			}
			
			IMSPServers servers = new IMSPServers();

			foreach (Server server in dataStore.GetEntityList<Server>())
			{
				servers.Servers.Add(new IMSPServer(server));
			}

			content = this.MakeContents<IMSPServers>(servers, command.ContentEncodingTypeEnum);
			if (String.IsNullOrEmpty(content))
			{
				OnDataSend(command, IMSPErrorCode.ResponseContentError);
				return false;
			}

			OnDataSend(command, IMSPErrorCode.OK, content);

			return true;
		}

		/// <summary>
		/// Lists the permitted cameras whose own device, or whose parent device for non-IP cameras,
		/// belongs to an interop server. An optional target narrows the list to one parent device.
		/// </summary>
		protected bool OnGetCameras(IDataStore dataStore, IMSPCommand command)
		{
			string content = string.Empty;

			if (!IsLoggedIn)
			{
				//Unauthorize
				OnDataSend(command, IMSPErrorCode.Unauthorized, true);	
				return false;
			}

            IMSPTargetDevice targetDevice = null;
			if (command.ContentLength > 0 && !Utilities.DeserializeXml<IMSPTargetDevice>(command.DecodingContent(), out targetDevice))
			{
				//Invalid content
				OnDataSend(command, IMSPErrorCode.InvalidContent, true);	
				return false;
			}

			IMSPCameras cameras = new IMSPCameras();

			using (DevicePermissionSettingsManager settingsManager = new DevicePermissionSettingsManager(dataStore as TeldaliaDataStore))
			{
				UserPermissionManager pManager = new UserPermissionManager(loginUser, dataStore);

				foreach (Camera camera in dataStore.GetEntityList<Camera>())
				{
					if (camera.Device == null)
					{
						continue;
					}

                    if (camera.Device.IsIPDevice)
                    {
                        // An IP camera must be attached to an interop server itself.
                        if (camera.Device.InteropServerID <= 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // A non-IP camera counts only through a parent device that is attached to
                        // an interop server; without a parent it is skipped.
                        if(camera.Device.ParentDevice == null)
                            continue;

                        if(camera.Device.ParentDevice.InteropServerID <= 0)
                            continue;
                    }

                    if (targetDevice != null)
                    {
                        // The target is compared with the parent ID when there is one. A request
                        // for device 12 therefore returns every camera whose ParentDeviceID is 12,
                        // as well as device 12 itself if it is a camera without a parent.
                        if (targetDevice.DeviceID != (camera.Device.ParentDeviceID > 0 ? camera.Device.ParentDeviceID : camera.Device.ID))
                            continue;
                    }

                    {
                        if (pManager.IsDevicePermitted(camera.Device, true))
                        {
                            IMSPCamera interopCamera = new IMSPCamera(camera.Device);
                            cameras.Cameras.Add(interopCamera);
                        }
                    }
				}
			}			

			content = this.MakeContents<IMSPCameras>(cameras, command.ContentEncodingTypeEnum);
			if (String.IsNullOrEmpty(content))
			{
				OnDataSend(command, IMSPErrorCode.ResponseContentError);
				return false;
			}

			OnDataSend(command, IMSPErrorCode.OK, content);

			return true;

		}

		/// <summary>
		/// Returns the status of one permitted camera on an interop server, picked by DeviceID.
		/// </summary>
		protected bool OnGetCameraStatus(IDataStore dataStore, IMSPCommand command)
		{
			string content = string.Empty;

			if (!IsLoggedIn)
			{
				//Unauthorize
				OnDataSend(command, IMSPErrorCode.Unauthorized, true);	
				return false;
			}

            IMSPTargetDevice targetDevice = null;

			if (!Utilities.DeserializeXml<IMSPTargetDevice>(command.DecodingContent(), out targetDevice))
			{
				//Invalid content
				OnDataSend(command, IMSPErrorCode.InvalidContent, true);	
				return false;
			}

			IMSPCameraStatus cameraStatus = null;

			using (DevicePermissionSettingsManager settingsManager = new DevicePermissionSettingsManager(dataStore as TeldaliaDataStore))
			{
				UserPermissionManager pManager = new UserPermissionManager(loginUser, dataStore);
			
				foreach (Device device in dataStore.GetEntityList<Device>())
				{
					if((device.InteropServerID > 0) && device.IsCamera)
					{
						if (pManager.IsDevicePermitted(device, true) && (targetDevice.DeviceID == device.ID))
						{
							cameraStatus = new IMSPCameraStatus(device);
							break;
						}
					}
				}
			}			
			// When no matching permitted camera is found, the reply is still OK but with an empty
			// body.
			if (cameraStatus != null)
			{
				content = this.MakeContents<IMSPCameraStatus>(cameraStatus, command.ContentEncodingTypeEnum);
				if (String.IsNullOrEmpty(content))
				{
					OnDataSend(command, IMSPErrorCode.ResponseContentError);
					return false;
				}	
			}

			OnDataSend(command, IMSPErrorCode.OK, content);

			return true;
		}

		/// <summary>
		/// Lists the GIS markers whose device exists and is permitted for the user; each entry
		/// carries the device's name.
		/// </summary>
		protected bool OnGetMarkers(IDataStore dataStore, IMSPCommand command)
		{
			string content = string.Empty;

			if (!IsLoggedIn)
			{
				//Unauthorize
				OnDataSend(command, IMSPErrorCode.Unauthorized, true);	
				return false;
			}

			UserPermissionManager pManager = new UserPermissionManager(loginUser, dataStore);
			IMSMarkers markers = new IMSMarkers();
			
			foreach (Marker marker in dataStore.GetEntityList<Marker>())
			{
				if (marker.IsGISMaker)
				{
					Device device = dataStore.FindEntityByID<Device>(marker.DeviceID);

					if (device != null && pManager.IsDevicePermitted(device, true))
					{
						IMSPMarker interopMarker = new IMSPMarker(marker, device.DeviceName);	
						markers.Markers.Add(interopMarker);
					}
				}
			}

			content = this.MakeContents<IMSMarkers>(markers, command.ContentEncodingTypeEnum);
			if (String.IsNullOrEmpty(content))
			{
				OnDataSend(command, IMSPErrorCode.ResponseContentError);
				return false;
			}

			OnDataSend(command, IMSPErrorCode.OK, content);

			return true;
		}

		/// <summary>
		/// Updates a user record from the IMSP body: the caller can update themselves, and only an
		/// administrator can update someone else.
		/// </summary>
		protected bool OnUpdateUser(IDataStore dataStore, IMSPCommand command)
		{
			if (!IsLoggedIn)
			{
				//Unauthorize
				OnDataSend(command, IMSPErrorCode.Unauthorized, true);	
				return false;
			}

			IMSPUser info = null;
			if (!Utilities.DeserializeXml<IMSPUser>(command.DecodingContent(), out info))
			{
				//Invalid content
				OnDataSend(command, IMSPErrorCode.InvalidContent, true);	
				return false;
			}

			// A UserID of zero or less means the caller, so that case skips the administrator
			// check.
			if (info.UserID > 0 && info.UserID != loginUser.ID)
			{
				//Only administrator can do it
				if (!loginUser.IsAdministrator)
				{
					//Permission denied
					OnDataSend(command, IMSPErrorCode.PermissionDenied, true);	
					return false;
				}
			}

			if (info.UserID <= 0)
			{
				info.UserID = loginUser.ID;
			}

			// An empty password keeps the stored one. It is read from the target user, or from
			// loginUser if that ID is not found, so the update never writes an empty password.
			if (String.IsNullOrEmpty(info.Password))
			{
				info.Password = (dataStore.FindEntityByID<User>(info.UserID) ?? loginUser).Password;
			}

			try
			{
				// Any exception raised during the update becomes InternalServerError, and the
				// error is logged.
				UpdateIMSPDataToEntity<IMSPUser, User>(dataStore, info.UserID, info);
			}
			catch (Exception error)
			{
				ErrorWrite(command, "Error raised when update user information. the error is {0}", error);
				OnDataSend(command, IMSPErrorCode.InternalServerError);
				return false;
			}
			
			//Replay success
			OnDataSend(command, IMSPErrorCode.OK);

			return true;
		}

		/// <summary>
		/// Resolves through parentSession recursively, so every child session reports the settings
		/// of the root session.
		/// </summary>
		protected IMSPRequestEvents RequestEvents
		{
			get
			{
				if (parentSession != null)
				{
					return (parentSession as IMSPProtocol).RequestEvents;
				}

				return requestEvents;
			}
		}

		protected IMSPConentEncodingType EventEncodingType
		{
			get
			{
				if (parentSession != null)
				{
					return (parentSession as IMSPProtocol).EventEncodingType;
				}
				
				return eventEncodingType;
			}
		}

		protected IMSPFieldType EventFieldType
		{
			get
			{
				if (parentSession != null)
				{
					return (parentSession as IMSPProtocol).EventFieldType;
				}
				
				return eventFieldType;
			}
		}

		/// <summary>
		/// Detaches this session's event handler from RemoteAdapter. Removing a newly created
		/// delegate works because delegates compare equal when they share a target and method.
		/// </summary>
		protected void StopGeneral()
		{
			if (RemoteAdapter != null)
				RemoteAdapter.EventFired -= new EventHandler<EventFiredArgs>(RemoteAdapter_EventFired);
		}

		/// <summary>
		/// Authenticates the session and records its host. On success it also sets up default event
		/// subscriptions and replies with session info; every failure replies with an error and
		/// returns false.
		/// </summary>
		protected bool OnLogin(IDataStore dataStore, IMSPCommand command)
		{
			// Cleared first, so a failed attempt does not leave the user from an earlier login in
			// place.
			loginUser = null;
			IMSPLoginInfo loginInfo = null;

			if (!Utilities.DeserializeXml<IMSPLoginInfo>(command.DecodingContent(), out loginInfo))
			{
				//Invalid content
				OnDataSend(command, IMSPErrorCode.InvalidContent, true);	
				return false;
			}

			User user = null;
			if (String.IsNullOrEmpty(loginInfo.Name))
			{
				ErrorWrite(command, "login name is missed.", command.Content);
				//Wrong account
				OnDataSend(command, IMSPErrorCode.AuthorizeFail, true);
				return false;
			}

			// The reserved name is checked against the SystemLoginHash setting. On a match, an
			// in-memory user is built and given the Administrators role; it is not loaded from the
			// store.
			if (loginInfo.Name == "SystemUser")
			{
				using (SystemSettingsManager settingsManager = new SystemSettingsManager(dataStore as TeldaliaDataStore))
				{
					if (settingsManager.SystemLoginHash != loginInfo.Password)
					{
						ErrorWrite(command, "Authorize failed for SystemUser");
						//Wrong account
						OnDataSend(command, IMSPErrorCode.AuthorizeFail, true);
						return false;
					}

					user = User.CreateSystemUser(loginInfo.Password);
					Role systemRole = dataStore.GetEntityList<Role>().Find(EntityField.Role_RoleName, "Administrators");
					UserRole userRole = new UserRole();
					userRole.User = user;
					userRole.Role = systemRole;
					user.UserRoles = new SortedBindingList<UserRole>();
					user.UserRoles.Add(userRole);
				}
			}
			else
			{
				user = dataStore.FindEntity<User>(Utilities.GetPropertyNameFromEntityField(EntityField.User_UserName), loginInfo.Name);
				if (user == null)
				{
					ErrorWrite(command, "The '{0}' user not found.", loginInfo.Name);
					//No Such User
					OnDataSend(command, IMSPErrorCode.AuthorizeFail, true);
					return false;
				}

				// Stored passwords are compared as the MD5 hash of the supplied password.
				if (TeldaliaEncryption.GetMd5Hash(loginInfo.Password) != user.Password)
				{
					ErrorWrite(command, "The '{0}' user password is incorrect.", loginInfo.Name);
					//Wrong Password
					OnDataSend(command, IMSPErrorCode.InvalidPassword, true);
					return false;
				}

				//Check IP address filter
				if (!user.IsAdministrator && !user.IsNetAddressFilterAllowed(endPoint.Address))
				{
					InfoWrite(command, "The host is filtered.");
					//Host filtered
					OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
					return false;
				}
			}

			string netAddress = NetUtilities.IsLocalAddress(endPoint.Address.ToString()) ? "127.0.0.1" : endPoint.Address.ToString();

			SortedBindingList<Host> netResult = dataStore.GetEntityList<Host>().Filter(EntityField.Host_NetAddress, netAddress);
			Host host = null;

            // The system user, and host types whose first character is '@', get a temporary Host
            // that is never added to the store.
            if (user.IsSystemUser || (!String.IsNullOrEmpty(loginInfo.HostType) && loginInfo.HostType.IndexOf('@') == 0))
			{
				host = new Host();
				host.NetAddress = netAddress;
			}
			else
            {
                if (String.IsNullOrEmpty(loginInfo.HostType))
                {
                    ErrorWrite(command, "The host type is missed");
                    //Wrong account
                    OnDataSend(command, IMSPErrorCode.AuthorizeFail, true);
                    return false;
                }

                HostType foundHostType = dataStore.GetEntityList<HostType>().Find(EntityField.HostType_Name, loginInfo.HostType);
				if (foundHostType == null)
				{
					ErrorWrite(command, "The '{0}' host is unknown.", loginInfo.HostType);
					//Wrong Messge
					OnDataSend(command, IMSPErrorCode.AuthorizeFail, true);
					return false;
				}
			
				// Any other host type must exist. An existing Host for this address and type is
				// cloned and reset; otherwise a new Host is added to the store.
				host = netResult.Find(EntityField.Host_HostTypeID, foundHostType.ID);
				if (host == null)
				{
					host = new Host();
					host.NetAddress = netAddress;
					host.HostTypeID = foundHostType.ID;
					dataStore.AddEntity<Host>(host);
				}
				else
				{
					host = host.Clone();
					host.Reset();
				}
            
            }

			loginUser = user;
			CurrentHost = host;
			CurrentHost.UserID = loginUser.ID;
			CurrentHost.ServerID = remoteAdapter.ServerID;
            CurrentHost.IsConnected = true;
			// Host persistence, the login event and the endpoint log are skipped for the system
			// user, for '@' host types, and when SmartPolice mode is on. HostType is known to be
			// non-empty here for non-system users.
			if (!user.IsSystemUser && loginInfo.HostType.IndexOf('@') != 0 &&
				!remoteAdapter.DataStore.SystemSettings.General_UseSmartPolice)
			{
				// The host is written back only when its fields changed.
				if (CurrentHost.HasChanged())
				{
					dataStore.UpdateEntity<Host>(CurrentHost);
				}

				(dataStore as ServerDataStore)?.UpdateCustomField(CurrentHost);

				ReportEvent(EventTypeEnum.UserLoggedIn);
				EndPointLog login = new EndPointLog();
				login.EventTypeID = (int)EventTypeEnum.UserLoggedIn;
				login.HostID = CurrentHost.ID;
				login.UserID = loginUser.ID;
				login.EventDateTime = DateTime.UtcNow;
				login.LogDateTime = DateTime.UtcNow;
				login.Description = loginUser.UserName;
				this.DbDataService.AddEntity<EndPointLog>(login);
			}

            // The default subscription covers six event requests and asks for a child session. The
            // disk-failure and network-attack requests set only a category, with no event type.
            if (this.RemoteAdapter.DataStore.SystemSettings.InteropServer_SupportRtspServer || this.LoginUser.HasSystemPermission(PermissionsEnum.Video_RealtimePlayback))
			{
				requestEvents = new IMSPRequestEvents();

				requestEvents.UseChildSession = true;

				var eventConnectLost = new IMSPRequestEvent();
				eventConnectLost.Category = EventGroupEnum.NetworkDevice.ToString();
				eventConnectLost.EventType = EventTypeEnum.DeviceConnectionLoss.ToString();

				var eventDiskFailed = new IMSPRequestEvent();
				eventDiskFailed.Category = EventGroupEnum.Recording.ToString();

				var eventNetworkAttack = new IMSPRequestEvent();
				eventNetworkAttack.Category = EventGroupEnum.User.ToString();

				var eventMessageChange = new IMSPRequestEvent();
				eventMessageChange.Category = EventGroupEnum.System.ToString();
				eventMessageChange.EventType = EventTypeEnum.Event_Message_Change.ToString();

				var eventRecordChange = new IMSPRequestEvent();
				eventRecordChange.Category = EventGroupEnum.NetworkDevice.ToString();
				eventRecordChange.EventType = EventTypeEnum.Event_Control_Start.ToString();

				var eventRecordStop = new IMSPRequestEvent();
				eventRecordStop.Category = EventGroupEnum.NetworkDevice.ToString();
				eventRecordStop.EventType = EventTypeEnum.Event_Control_Stop.ToString();

				requestEvents.Events.Add(eventConnectLost);
				requestEvents.Events.Add(eventDiskFailed);
				requestEvents.Events.Add(eventNetworkAttack);
				requestEvents.Events.Add(eventMessageChange);
				requestEvents.Events.Add(eventRecordChange);
				requestEvents.Events.Add(eventRecordStop);
			}

			// A password expiration of DateTime.MaxValue is sent as an empty string; any other
			// date is sent in yyyyMMddHHmmss format.
			IMSPSessionInfo sessionInfo = new IMSPSessionInfo(sessionID.ToString(), user.IsPasswordExpired, user.PasswordExpirationDate == DateTime.MaxValue ? string.Empty : user.PasswordExpirationDate.ToString("yyyyMMddHHmmss"));

			string content = this.MakeContents<IMSPSessionInfo>(sessionInfo, command.ContentEncodingTypeEnum);
			
			if (String.IsNullOrEmpty(content))
			{
				OnDataSend(command, IMSPErrorCode.ResponseContentError);
				return false;
			}

			// In SmartPolice mode, a SmartPolice client must have a registered record for the user
			// and a matching mobile key. These checks run after loginUser and CurrentHost are
			// already set.
			if (RemoteAdapter.DataStore.SystemSettings.General_UseSmartPolice)
			{
				if (loginInfo.HostType == ClientApplicationType.SmartPolice.ToString())
				{
					var currSmartPolice = FindSmartPolice(loginUser.ID);
					if (currSmartPolice == null)
					{
						ErrorWrite(command, "Can't find smart police ({0})", loginUser.ID);

						//Wrong Messge
						OnDataSend(command, IMSPErrorCode.Unauthorized);
						return false;
					}

					if (currSmartPolice.MobileRegisterKey != loginInfo.MobileRegisterKey)
					{
						ErrorWrite(command, "The mobile key is incorrect ({0})", loginInfo.MobileRegisterKey);

						//Wrong Messge
						OnDataSend(command, IMSPErrorCode.Unauthorized);
						return false;
					}

					MobileServiceManager.SetLoginStatusChange(this.SessionID, loginUser, true);
                }
			}

			//Replay success
			OnDataSend(command, IMSPErrorCode.OK, content);

			return true;
		}
	}
}
