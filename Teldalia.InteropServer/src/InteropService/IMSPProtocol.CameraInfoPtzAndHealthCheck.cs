using System;

using Teldalia.Common.Data;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Services;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;
using Teldalia.InteropServer.InteropService.OpenAPI;

using Exception = System.Exception;
using Errors = Teldalia.Common.VideoSystem.Types.Errors;

namespace Teldalia.InteropServer.InteropService
{
	public partial class IMSPProtocol : IServerProtocol
	{
		#region Methods for NCameraInfo

		
		/// <summary>
		/// Returns camera details for one channel. It returns true only when an OK response was
		/// sent; each failure sends its own error code and returns false.
		/// </summary>
		protected bool OnNCameraInfo(IDataStore dataStore, IMSPCommand command)
		{
			IMSPNCameraInfo cameraInfo = null;

			int	channelNum	= 0;

			try
			{
				// If login user is not Publicly accessible, This method can not be executed.
				if (!this.IsLoggedIn)
				{
					OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				
					return false;
				}
	
				// Converts byte data to a XML String.
				if (!Utilities.DeserializeXml<IMSPNCameraInfo>(command.DecodingContent(), out cameraInfo))
				{
					OnDataSend(command, IMSPErrorCode.InvalidContent, false);

					return false;
				}

				if (cameraInfo == null || cameraInfo.ChannelNo < 0)
				{
					OnDataSend(command, IMSPErrorCode.InvalidContent, false);

					return false;
				}

				// Clients send a zero-based channel number, while server channels are numbered
				// from one. For example, client channel 0 looks up server channel 1.
				// OnHealthCheckData applies the reverse shift.
				channelNum = cameraInfo.ChannelNo + 1;

				ServerChannel	serverChannel = GetServerChannelByChannelNo(this.RemoteAdapter.ServerID, channelNum);

				if (this.ServerChannels.Count > 0 && serverChannel != null)
				{
					// A channel that exists but whose device is deleted, disabled or not a camera
					// is reported as unassigned, and no name or capabilities are filled in.
					if (serverChannel.Device.IsDeleted || !serverChannel.Device.Enabled || !serverChannel.Device.IsCamera)
					{
						cameraInfo.Assigned = false;
					}
					else
					{
						cameraInfo.Assigned = true;

						cameraInfo.CameraName = serverChannel.Device.DeviceName;

						cameraInfo.SupportPTZ = serverChannel.Device.NetworkDeviceModel.SupportsPTZ;

						// Dual stream means the model offers more than one stream. For example, a
						// MaxStreamCount of 2 sets it true and 1 sets it false.
						if (serverChannel.Device.NetworkDeviceModel.MaxStreamCount > 1)
						{
							cameraInfo.SupportDualStream = true;
						}
						else
						{
							cameraInfo.SupportDualStream = false;
						}
					}
				}
				else
				{
					cameraInfo.Assigned = false;
				}

				// Convert types to string.
				string strData = string.Empty;

				// The request object is sent back with its fields filled in, so the client's
				// ChannelNo is echoed unchanged.
				strData = this.MakeContents<IMSPNCameraInfo>(cameraInfo, command.ContentEncodingTypeEnum);

				// An empty serialization is treated as a failure rather than sending an OK with no
				// body.
				if (string.IsNullOrEmpty(strData))
				{
					OnDataSend(command, IMSPErrorCode.ResponseContentError, false);
					
					return false;
				}

				OnDataSend(command, IMSPErrorCode.OK, strData);
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry("Error raise, When executes OnCameraInfo.   Exception : " + ex);
				OnDataSend(command, IMSPErrorCode.InternalServerError, false);

				return false;
			}

			return true;
		}
		#endregion Methods for NCameraInfo

		#region Methods for NPTZCommand

		/// <summary>
		/// Runs one pan/tilt/zoom or related command on a channel's device. Login, the CameraPTZ
		/// permission and the channel are checked first; each case then checks model support, and
		/// some check a permission or a stored number, before calling the device.
		/// </summary>
		protected bool OnNPTZCommand(IDataStore dataStore, IMSPCommand command)
		{
			IMSPNPTZCommand ptzCmd = null;
			int	channelNum	= 0;

			try
			{
				// If login user is not Publicly accessible, This method can not be executed.
				if (!this.IsLoggedIn)
				{
					OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				
					return false;
				}
				if (this.loginUser != null && !this.loginUser.HasSystemPermission(PermissionsEnum.Device_PTZControl))
				{
					OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
				
					return false;
				}
				// Converts byte data to a XML String.
				if (!Utilities.DeserializeXml<IMSPNPTZCommand>(command.DecodingContent(), out ptzCmd))
				{
					OnDataSend(command, IMSPErrorCode.InvalidContent, false);

					return false;
				}

				if (ptzCmd.ChannelNo < 0)
				{
					OnDataSend(command, IMSPErrorCode.InvalidContent, false);

					return false;
				}

				channelNum = ptzCmd.ChannelNo + 1;

				ServerChannel	serverChannel = GetServerChannelByChannelNo(this.RemoteAdapter.ServerID, channelNum);

				if (this.ServerChannels.Count <= 0 || serverChannel == null)
				{
					OnDataSend(command, IMSPErrorCode.ChannelNotFound, false);

					return false;
				}

				// A device ID of zero or less cannot be addressed, so every command type is
				// refused before the switch.
				if (serverChannel.Device.DeviceID <= 0)
				{
					OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
					
					return false;
				}

				// Command types with no case here fall out of the switch and still receive OK.
				switch ((IMSPNPTZCommandType)ptzCmd.CommandType)
				{
					case IMSPNPTZCommandType.NPTZType_PanTiltMove: //Pan, Tilt Move.
					{
						// Parameter setting Command, speed.
						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Pan/Tilt Camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltMove(
							0, serverChannel.DeviceID, ptzCmd.Command, ptzCmd.Speed);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_PanTiltStop: //Pan, Tilt Stop.
					{
						// Parameter setting Command, speed.
						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Stop a pan/tilt camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltStop(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_PanTiltZoomIn: //Zoom In.
					{
						// Parameter setting Command, speed.
						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Zoom in / Zoom out a camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltZoomIn(
							0, serverChannel.DeviceID, ptzCmd.Speed);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_PanTiltZoomOut: //Zoom Out.
					{
						// Parameter setting Command, speed.
						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Zoom in / Zoom out a camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltZoomOut(
							0, serverChannel.DeviceID, ptzCmd.Speed);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_PanTiltFocusIn: //Focus In.
 					{
						// Parameter setting Command, speed.
						// Focus In / Focus Out a camera.
						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Pan/Tilt Camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltFocusIn(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_PanTiltFocusOut: //Focus Out.
					{
						// Parameter setting Command, speed.
						// Focus In / Focus Out a camera.
						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Pan/Tilt Camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltFocusOut(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_TourStart: //Start Tour.
					{
						// Parameter setting Command, speed.
						// Start Tour a camera.
						// If camera doesn't support PTZ, this command is failed.
						if (serverChannel.Device.NetworkDeviceModel.MaxPresetTourCount <= 0 &&
							serverChannel.Device.NetworkDeviceModel.MaxPatternTourCount <= 0 &&
							serverChannel.Device.NetworkDeviceModel.MaxSwingCount <= 0 &&
							serverChannel.Device.NetworkDeviceModel.MaxOtherTourCount <= 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						if (serverChannel.Device.Camera.Tours.Count == 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedNumberIsNotSet, false);
	
							return false;
						}

						// The tour is looked up by its number to get its TourType, which the
						// device call needs. An unknown number is reported as not set instead of
						// being sent to the device.
						Tour tour = serverChannel.Device.Camera.Tours.Find(EntityField.Tour_TourNumber, ptzCmd.Command);

						if (tour == null)
						{
							OnDataSend(command, IMSPErrorCode.RequestedNumberIsNotSet, false);
	
							return false;
						}
						// Pan/Tilt Camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltStartTour(
							0, serverChannel.DeviceID, tour.TourType, ptzCmd.Command);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_TourStop: //Stop Tour.
					{
						// Parameter setting Command, speed.
						// Stop Tour a camera.
						// If camera doesn't support PTZ, this command is failed.
						if (serverChannel.Device.NetworkDeviceModel.MaxPresetTourCount <= 0 &&
							serverChannel.Device.NetworkDeviceModel.MaxPatternTourCount <= 0 &&
							serverChannel.Device.NetworkDeviceModel.MaxSwingCount <= 0 &&
							serverChannel.Device.NetworkDeviceModel.MaxOtherTourCount <= 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Stop needs at least one tour configured on the camera but ignores the
						// number in Command, because it stops whatever tour is running.
						if (serverChannel.Device.Camera.Tours.Count == 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedNumberIsNotSet, false);
	
							return false;
						}

						// Pan/Tilt Camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltStopTour(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_IRISOpen:
					{

						// Parameter setting Command, speed.
						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Pan/Tilt Camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltIrisOpen(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}
					
					case IMSPNPTZCommandType.NPTZType_IRISClose:
					{
						// Parameter setting Command, speed.
						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Pan/Tilt Camera.
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltIrisClose(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_PresetSet: //Pan/Tilt Set Preset.
					{
						// Parameter setting Command, speed.
						// Set a preset for pan and tile camera
						if (!this.loginUser.HasSystemPermission(PermissionsEnum.System_ModifyPresets))
						{
							OnDataSend(command, IMSPErrorCode.PermissionDenied, false);
				
							return false;
						}

						// Preset commands depend on MaxPresetCount rather than SupportsPTZ.
						if (serverChannel.Device.NetworkDeviceModel.MaxPresetCount <= 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltSetPreset(
							0, serverChannel.DeviceID, ptzCmd.Command);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						// The preset is recorded locally only after the device accepted it. If the
						// number is already recorded, the old entry is removed first, so each
						// preset number keeps a single stored item.
						if (!this.IsSetNumber(serverChannel.Device, ptzCmd.Command, CameraItemType.Preset))
						{
							SaveCameraItem(serverChannel.Device.Camera.CameraID, CameraItemType.Preset, ptzCmd.Command);
						}
						else
						{
							RemoveCameraItem(serverChannel.Device, CameraItemType.Preset, ptzCmd.Command);

							SaveCameraItem(serverChannel.Device.Camera.CameraID, CameraItemType.Preset, ptzCmd.Command);
						}

						break;
					}
					case IMSPNPTZCommandType.NPTZType_PresetGo: //Pan/Tilt Go Preset.
					{
						// Parameter setting Command, speed.
						// Go to a preset for pan and tile camera
						if (serverChannel.Device.NetworkDeviceModel.MaxPresetCount <= 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Go-to only works for preset numbers recorded on this server through
						// IsSetNumber. A preset that exists on the device but was never saved here
						// is refused with RequestedNumberIsNotSet.
						if (!this.IsSetNumber(serverChannel.Device, ptzCmd.Command, CameraItemType.Preset))
						{
							OnDataSend(command, IMSPErrorCode.RequestedNumberIsNotSet, false);
	
							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltGotoPreset(
							0, serverChannel.DeviceID, ptzCmd.Command);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_PresetClear: //Pan/Tilt Clear Perset.
					{
						// Parameter setting Command, speed.
						// Clear a preset for pan and tile camera
						if (!this.loginUser.HasSystemPermission(PermissionsEnum.System_ModifyPresets))
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						if (serverChannel.Device.NetworkDeviceModel.MaxPresetCount <= 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						if (!this.IsSetNumber(serverChannel.Device, ptzCmd.Command, CameraItemType.Preset))
						{
							OnDataSend(command, IMSPErrorCode.RequestedNumberIsNotSet, false);

							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltClearPreset(
							0, serverChannel.DeviceID, ptzCmd.Command);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						// The local preset entry is removed only after the device cleared it. If
						// the device call fails, the stored preset stays.
						this.RemoveCameraItem(serverChannel.Device, CameraItemType.Preset, ptzCmd.Command);

						break;
					}

					case IMSPNPTZCommandType.NPTZType_CameraLockOn: //Pan/Tilt Camera Lock On.
					{
						// Parameter setting Command, speed.
						// Pan/Tilt Lock ON a camera
						if (!LoginUser.HasSystemPermission(PermissionsEnum.Device_PTZExclusiveLock))
						{
							OnDataSend(command, IMSPErrorCode.PermissionDenied, false);
				
							return false;
						}

						// If camera doesn't support PTZ, this command is failed.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltLock(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_CameraLockOff: //Pan/Tilt Camera Unlock.
					{
						// Parameter setting Command, speed.
						// Lock OFF a camera
						if (!LoginUser.HasSystemPermission(PermissionsEnum.Device_PTZExclusiveLock))
						{
							OnDataSend(command, IMSPErrorCode.PermissionDenied, false);
				
							return false;
						}
						
						if (!serverChannel.Device.NetworkDeviceModel.SupportsPTZ)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltUnlock(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_AuxOn: //Pan/Tilt Auxiliary On.
					{
						// Parameter setting Command, speed.
						// Aux ON/OFF in Pan/Tilt camera.
						if (serverChannel.Device.NetworkDeviceModel.MaxAuxiliaryCount <= 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						// Aux numbers must be recorded as camera items, not merely within
						// MaxAuxiliaryCount.
						if (!this.IsSetNumber(serverChannel.Device, ptzCmd.Command, CameraItemType.Auxiliary))
						{
							OnDataSend(command, IMSPErrorCode.RequestedNumberIsNotSet, false);

							return false;
						}
						
						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltAuxOn(
							0, serverChannel.DeviceID, ptzCmd.Command);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_AuxOff: 
					{
						// Parameter setting Command, speed.
						// Aux ON/OFF in Pan/Tilt camera.
						if (serverChannel.Device.NetworkDeviceModel.MaxAuxiliaryCount <= 0)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						if (!this.IsSetNumber(serverChannel.Device, ptzCmd.Command, CameraItemType.Auxiliary))
						{
							OnDataSend(command, IMSPErrorCode.RequestedNumberIsNotSet, false);

							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltAuxOff(
							0, serverChannel.DeviceID, ptzCmd.Command);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}
					
					case IMSPNPTZCommandType.NPTZType_WiperOn:
					{
						// Parameter setting Command, speed.
						// Wiper ON/OFF in Pan/Tilt camera.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsWiper)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltWiperOn(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_WiperOff:
					{
						// Parameter setting Command, speed.
						// Wiper ON/OFF in Pan/Tilt camera.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsWiper)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltWiperOff(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_LightOn:
					{
						// Parameter setting Command, speed.
						// Light ON/OFF in Pan/Tilt camera.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsLight)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltLightOn(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}

					case IMSPNPTZCommandType.NPTZType_LightOff:
					{
						// Parameter setting Command, speed.
						// Light ON/OFF in Pan/Tilt camera.
						if (!serverChannel.Device.NetworkDeviceModel.SupportsLight)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandIsNotAvailable, false);
				
							return false;
						}

						CommandResult commandResult = this.remoteAdapter.VideoManager.RemoteDeviceService.PanTiltLightOff(
							0, serverChannel.DeviceID);

						// If command returns error, Returns error message.
						if (commandResult.ErrorCode != Errors.Code.ERR_SUCCESS && commandResult.ErrorCode != Errors.Code.ERR_INFORMATION)
						{
							OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
				
							return false;
						}

						break;
					}
				}

				//Send the result.
				OnDataSend(command, IMSPErrorCode.OK, false);
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry("Error raise, When executes OnNPTZCommand.  Exception : " + ex);
				// An exception in this handler is reported as RequestDataNotFound, not
				// InternalServerError as in the other handlers.
				OnDataSend(command, IMSPErrorCode.RequestDataNotFound, false);

				return false;
			}

			return true;
		}
		#endregion Methods for NPTZCommand
	
	
		#region Methods for NHealthCheckData

		/// <summary>
		/// Reports storage health for the first connected storage server, with a recording mode for
		/// each channel that has a matching server channel.
		/// </summary>
		protected bool OnHealthCheckData(IDataStore dataStore, IMSPCommand command)
		{
			try
			{
				if (!this.IsLoggedIn)
				{
					OnDataSend(command, IMSPErrorCode.Unauthorized, true);
				
					return false;
				}

				IMSPNHealthCheckData healthCheckdata = new IMSPNHealthCheckData();

				IWatchdogMonitor watchdogMonitor = this.WatchdogAdapter.WatchdogMonitor;
				// The watchdog must exist before it is asked for the storage service, and that
				// service must be running before any health data is requested.
				if (watchdogMonitor == null)
				{
					OnDataSend(command, IMSPErrorCode.WatchDogIsNotAvailable, false);
				
					return false;
				}

				WatchedProcess	storageService = this.WatchdogAdapter.WatchdogMonitor.WatchedMachine.FindProcess(
					WatchableServiceType.StorageService);

				if (storageService == null || storageService.CurrentStatus != ProcessStatus.Running)
				{
					OnDataSend(command, IMSPErrorCode.StorageSeverIsNotAvailable, false);
				
					return false;
				}				

				// Retrieves all severs
				SortedBindingList<Server> servers = this.DataStore.GetEntityList<Server>();

				foreach (Server server in servers)
				{
					// Only connected servers of the storage type are queried; all other servers
					// are skipped.
					if (server.IsConnected && server.ServerType == ServerType.StorageServer)
					{
						IHealthData healthData = watchdogMonitor.GetHealthData(
							WatchableServiceType.StorageService, string.Empty, server.IP);

						if (healthData == null)
						{
							OnDataSend(command, IMSPErrorCode.HealthCheckIsDisabled, false);
				
							return false;
						}

						// Health data that is not RecordingStatistics is handled the same way as
						// missing data.
						RecordingStatistics	stat = healthData as RecordingStatistics;

						if (stat == null)
						{
							OnDataSend(command, IMSPErrorCode.HealthCheckIsDisabled, false);
				
							return false;
						}

						healthCheckdata.HealthCheckData = new HealthCheckData();
						healthCheckdata.HealthCheckData.TotalDiskWritingBPS  = stat.TotalDiskWritingBPS;
						healthCheckdata.HealthCheckData.ForecastRecordingHours = stat.ForecastRecordingHours;
						healthCheckdata.HealthCheckData.TotalDiskSpace       = stat.TotalDiskSpace;
						healthCheckdata.HealthCheckData.FreeDiskSpace        = stat.FreeDiskSpace;
						healthCheckdata.HealthCheckData.RecordedSpace        = stat.RecordedSpace;
						// CurrentTime is taken from UTC, so it does not depend on the server's
						// time zone.
						healthCheckdata.HealthCheckData.CurrentTime          = OpenAPIServiceManager.Instance.DateTimetoUint(DateTime.UtcNow);

						foreach (RecordingDeviceStatistics rds in stat.Devices)
						{
							ServerChannel	serverChannel = GetServerChannelByDeviceID(server.ServerID, rds.DeviceID);

							// Recorded devices with no server channel on this server are left out
							// of the channel list.
							if (serverChannel == null)
							{
								continue;
							}

							Channel	channelData = new Channel(rds);
							// Server channel numbers are one-based and the client expects
							// zero-based ones, so channel 1 is reported as 0. This mirrors the +1
							// in OnNCameraInfo and OnNPTZCommand.
							channelData.ChannelNo = serverChannel.ChannelNo - 1;

							RecordingSchedule	recordingSchedule = this.DataStore.FindEntity<RecordingSchedule>(
								"CameraID", serverChannel.Device.Camera.CameraID);

							// Checks run in a fixed order: no schedule means no recording,
							// continuous wins over the no-recording flag, and motion wins over
							// sensor. A schedule that matches none of these is reported as
							// SaveMode_NONE.
							if (recordingSchedule == null)
							{
								channelData.RecordSaveMode = eRecordSaveMode.SaveMode_NORECORDING;
							}
							else if (recordingSchedule.IsContinuousRecord)
							{
								channelData.RecordSaveMode = eRecordSaveMode.SaveMode_CONTINUOUS;
							}
							else if (recordingSchedule.IsNoRecording)
							{
								channelData.RecordSaveMode = eRecordSaveMode.SaveMode_NORECORDING;
							}
							else if (recordingSchedule.HasMotionInput)
							{
								channelData.RecordSaveMode = eRecordSaveMode.SaveMode_MOTION;
							}
							else if (recordingSchedule.HasSensorInput)
							{
								channelData.RecordSaveMode = eRecordSaveMode.SaveMode_SENSOR;
							}
							else
							{
								channelData.RecordSaveMode = eRecordSaveMode.SaveMode_NONE;
							}

							healthCheckdata.HealthCheckData.Channels.Add(channelData);
						}

						// The threshold reported by the storage statistics is passed on unchanged
						// as SettingValue.
						healthCheckdata.HealthCheckData.SettingValue = stat.Threshold;

						string	strData = string.Empty;

						strData = this.MakeContents<IMSPNHealthCheckData>(healthCheckdata, command.ContentEncodingTypeEnum);

						if (string.IsNullOrEmpty(strData))
						{	
							OnDataSend(command, IMSPErrorCode.ResponseContentError, false);
				
							return false;
						}

						OnDataSend(command, IMSPErrorCode.OK, strData);

						break;
					}
				}

				// No connected storage server was found, so nothing has been sent yet.
				if (healthCheckdata.HealthCheckData == null)
				{
					OnDataSend(command, IMSPErrorCode.StorageSeverIsNotAvailable, false);

					return false;
				}
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry("Error raise, When executes OnHealthCheckData.  Exception : " + ex);
				OnDataSend(command, IMSPErrorCode.InternalServerError, false);

				return false;
			}

			return true;
		}
		#endregion Methods for NHealthCheckData
	}
}
