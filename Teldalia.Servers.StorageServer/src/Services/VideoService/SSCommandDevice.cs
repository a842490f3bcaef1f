/*
 * Executes remote video commands against hardware: it picks a handler by command ID, checks the
 * request against the data store and sends the actual operation to the hardware subsystem that the
 * server proxy looks up. PTZ requests run inside one instance-wide lock. Within it, a camera-level
 * control session is checked, taken over when stale or orphaned, and persisted. Running tours and
 * object tracking are then interrupted before the parsed command reaches the hardware. Relay
 * output and source restart are simpler pass-throughs with parameter validation. The camera's PTZ
 * fields are the shared state, and they are read, cleared and saved back through the data store.
 */
using System;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Servers.StorageServer.Interfaces;
using System.Drawing;
using PTZCommand = Teldalia.Common.VideoSystem.Types.BasicTypes.PTZCommand;
using PTZFocusMode = Teldalia.Common.VideoSystem.Types.BasicTypes.PTZFocusMode;
using PTZMenuControlType = Teldalia.Common.VideoSystem.Types.BasicTypes.PTZMenuControlType;
using PTZTourType = Teldalia.Common.VideoSystem.Types.BasicTypes.PTZTourType;

namespace Teldalia.Servers.StorageServer.Services.VideoService
{
	/// <summary>
	/// Command executor for one storage server. It needs the server proxy to reach the hardware
	/// subsystem and connected hosts, and the data store for device checks, camera entities,
	/// licensing and PTZ session persistence.
	/// </summary>
	class SSCommandDevice
	{
		private SSCommandHandler _commandHandler;
		private ISSDataStore _dataStore;
		private ISSServerProxy _serverProxy;
		/// <summary>
		/// Instance-wide monitor around the whole PTZ session check and dispatch. Concurrent PTZ
		/// requests through this object run one at a time even when they target different cameras,
		/// so two hosts cannot both see a session as free and claim it.
		/// </summary>
		private object ptzLockObject = new object();

		public SSCommandDevice(SSCommandHandler commandHandler, ISSServerProxy serverProxy, ISSDataStore dataStore)
		{
			_commandHandler = commandHandler;
			_serverProxy = serverProxy;
			_dataStore = dataStore;
		}

		/// <summary>
		/// Dispatches on the numeric command code and returns the handler's result. Any code other
		/// than PTZ control, output control or source restart throws CommandNotSupported.
		/// </summary>
		public CommandResult ExecuteCommand(SSRemoteBRANELOR remoteBRANELOR, SSRemoteHost remoteHost, Int32 CommandID, IVideoParameters InputParameters)
		{
			switch (CommandID)
			{
				case (Int32)VideoCommandCode.ControlPTZ:
					return this.ControlPTZ(remoteBRANELOR, remoteHost, InputParameters);

				case (Int32)VideoCommandCode.ControlOutput:
					return this.ControlOutput(remoteBRANELOR, remoteHost, InputParameters);
				case (int)VideoCommandCode.RestartSrouce:
					{
						int sourceId = InputParameters.GetAsInteger("SourceID");
						int nCommand;
						// Command is optional here: any exception while reading it, such as the
						// key being absent, makes the restart use command 0.
						try
						{
							nCommand = InputParameters.GetAsInteger("Command");
						}
						catch (Exception ex)
						{
							nCommand = 0;
						}
						// The source ID is checked before the hardware is touched, so an ID that
						// is not a source device fails with InvalidParamter and never reaches
						// RestartSource.
						if (_dataStore.IsSourceDevice(sourceId) == false)
						{
							throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, 1, CommandID);
						}
						ISSHardwareSubSystem hss = _serverProxy.LookupSubSystem<ISSHardwareSubSystem>();
						// A false return from the hardware becomes a GeneralCommandFail exception.
						// Only a true return builds the success context below.
						if (hss.RestartSource(sourceId, nCommand) == false)
						{
							throw new VideoSystemException(VideoSystemExceptionCode.GeneralCommandFail, 1, CommandID);
						}
						CommandResult cresult = new CommandResult();
						cresult.Context = CommandContext.NewSucceedContext(1, CommandID);
						return cresult;
					}
				default:
					throw new VideoSystemException(VideoSystemExceptionCode.CommandNotSupported, 1, CommandID);
			}
		}

		/// <summary>
		/// Validates the camera and license, parses the command name, then holds ptzLockObject
		/// while it enforces the PTZ session and forwards the command to the hardware. Validation
		/// and permission failures propagate as exceptions. Non-VideoSystem errors raised during
		/// dispatch are logged and returned as an error context.
		/// </summary>
		private CommandResult ControlPTZ(SSRemoteBRANELOR remoteBRANELOR, SSRemoteHost remoteHost, IVideoParameters InputParameters)
		{
			CommandResult cresult = null;
			ISSHardwareSubSystem hwSubSys = _serverProxy.LookupSubSystem<ISSHardwareSubSystem>();

			int DeviceId = InputParameters.GetAsInteger("DeviceID");
			string strCommand = InputParameters.GetAsString("Command");

			// Two-stage lookup: an ID that is not a camera device fails with ParameterNotFound,
			// while a camera device without a Camera entity fails with InvalidParamter and a
			// message.
			if (_dataStore.IsCameraDevice(DeviceId) == false)
			{
				throw new VideoSystemException(VideoSystemExceptionCode.ParameterNotFound, 1, (Int32)VideoCommandCode.ControlPTZ);
			}
			Camera camera = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, DeviceId);
			if (camera == null)
			{
				throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, "ControlPTZ : Specific camera not found", 1, (Int32)VideoCommandCode.ControlPTZ);
			}
			// Disabled or unlicensed cameras are rejected before any session state is touched,
			// with a LicenseException rather than a VideoSystemException.
			if (_dataStore.LicenseManager.IsDeviceAvailable(camera) == false)
			{
				throw new LicenseException("Camera was disabled!");
			}

			PTZCommand ptzCommand;
			try
			{
				// Parsing ignores case, so "zoomin" and "ZOOMIN" both yield ZoomIn. A name that
				// matches no member, or a null string, is turned into InvalidParamter by the catch
				// below.
				ptzCommand = (PTZCommand)Enum.Parse(typeof(PTZCommand), strCommand, true);
			}
			catch
			{
				throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, 1, (Int32)VideoCommandCode.ControlPTZ);
			}

			#region Try lock PTZ
			lock (ptzLockObject)
			{
				// A request whose host has UserID 0 skips the session, permission and
				// tour/tracking handling and goes straight to dispatch.
				if (remoteHost.UserID != 0)
				{
                    // Lock and Unlock bypass the takeover and permission checks here and leave the
                    // session rules to the hardware subsystem's PTZLock and PTZUnlock.
                    if (ptzCommand != PTZCommand.Lock && ptzCommand != PTZCommand.Unlock)
					{
						// if active session error clear active session.
						if (camera.PtzActiveSessionID != "" && camera.PtzActiveSessionID != remoteHost.HostID)
						{
							// The camera is held by a different host. If that host is still
							// registered, the takeover rules below apply; otherwise the else
							// branch clears the stale session.
							SSRemoteHost activeHost = _serverProxy.FindRemoteHostByHostID(camera.PtzActiveSessionID);
							if (activeHost != null)
							{
								string strMessage = "";
								// A manual lock held by a connected host always denies, whatever
								// the time since its last activity.
								if (camera.PtzIsManualLock == true)
								{
									strMessage = string.Format("PTZ manual locked by another user : Device={0}-{1}, User={2}, IP={3}", camera.DeviceID, camera.Device.DeviceName, activeHost.UserName, activeHost.PeerIP);
									throw new VideoSystemException(VideoSystemExceptionCode.PermissionDenind, strMessage, 1, (Int32)VideoCommandCode.ControlPTZ);
								}
								// An automatic session is protected for 10 seconds after its last
								// activity. For example, activity 4 s ago denies the request,
								// while activity 12 s ago falls through to clearing the session.
								if ((DateTime.Now - camera.PtzLastActiveTime).TotalMilliseconds < 10000)
								{
									strMessage = string.Format("PTZ locked by another user : Device={0}-{1}, User={2}, IP={3}", camera.DeviceID, camera.Device.DeviceName, activeHost.UserName, activeHost.PeerIP);
									throw new VideoSystemException(VideoSystemExceptionCode.PermissionDenind, strMessage, 1, (Int32)VideoCommandCode.ControlPTZ);
								}
								strMessage = string.Format("PTZ locked user was unregsistered : Device={0}-{1}, User={2}, HostID={3}", camera.DeviceID, camera.Device.DeviceName, activeHost.UserName, camera.PtzActiveSessionID);
                                LogWriter.WriteLogEntry(strMessage, LogType.File);
								// Releasing means zeroing the user, dropping the manual flag and
								// emptying the session ID, then persisting them. PtzLastActiveTime
								// is left as is.
								camera.PtzUserID = 0;
								camera.PtzIsManualLock = false;
								camera.PtzActiveSessionID = string.Empty;
								_dataStore.UpdateCustomField(camera);
							}
							else
							{
								// The holding host is no longer registered, so the session is
								// released regardless of manual lock or age. The log names the
								// user from the User entity when it exists, or else shows the raw
								// PtzUserID.
								User activeUser = _dataStore.FindEntityByID<User>(camera.PtzUserID);
								if (activeUser != null)
								{
									string strMessage = string.Format("PTZ locked user was unregsistered : Device={0}-{1}, User={2}, HostID={3}", camera.DeviceID, camera.Device.DeviceName, activeUser.UserName, camera.PtzActiveSessionID);
                                    LogWriter.WriteLogEntry(strMessage, LogType.File);
								}
								else
								{
									string strMessage = string.Format("PTZ locked user was unregsistered : Device={0}-{1}, User={2}, HostID={3}", camera.DeviceID, camera.Device.DeviceName, camera.PtzUserID, camera.PtzActiveSessionID);
                                    LogWriter.WriteLogEntry(strMessage, LogType.File);
								}
								camera.PtzUserID = 0;
								camera.PtzIsManualLock = false;
								camera.PtzActiveSessionID = string.Empty;
								_dataStore.UpdateCustomField(camera);
							}
						}
						// The permission check comes after any stale session has been cleared. A
						// host without PTZ permission can therefore still release an orphaned
						// session before it is denied.
						if (!remoteHost.HasDevicePermission(PermissionsEnum.Device_PTZControl, camera.DeviceID))
						{
							throw new VideoSystemException(VideoSystemExceptionCode.PermissionDenind, "Can't lock the PTZ because do not have a control permission", 1, (Int32)VideoCommandCode.ControlPTZ);
						}
					}
					// except start and stop tour, all commands stop the tour; except start and stop object tracking, all commands stop object tracking
					if (ptzCommand != PTZCommand.StartTour && ptzCommand != PTZCommand.StopTour)
					{
						// Depending on IsAutoRestartTour, a running tour is paused, which leaves
						// it able to resume, or stopped outright.
						if (hwSubSys.IsTourStarted(camera.DeviceID))
						{
							if (_dataStore.IsAutoRestartTour) hwSubSys.PTZPauseTour(camera.DeviceID, remoteHost, "");
							else hwSubSys.PTZStopTour(camera.DeviceID, remoteHost, "");
						}
					}
					if (ptzCommand != PTZCommand.StartObjectTracking && ptzCommand != PTZCommand.StopObjectTracking)
					{
						if (camera.PtzIsStartObjectTracking)
						{
							// When IsAutoRestartTour is set, tracking is stopped with
							// AutoRestartTourTime as its argument; otherwise with 0, the same
							// value the explicit StopObjectTracking command uses.
							if (_dataStore.IsAutoRestartTour) hwSubSys.PTZStopObjectTracking(camera.DeviceID, _dataStore.AutoRestartTourTime);
							else hwSubSys.PTZStopObjectTracking(camera.DeviceID, 0);
						}
					}
				}
				#endregion

				#region Control PTZ
				// The hardware dispatch sits inside its own try. Exceptions raised by the session
				// checks above are outside it and propagate unchanged.
				try
				{
					switch (ptzCommand)
					{
						case PTZCommand.Lock:
							cresult = hwSubSys.PTZLock(camera.DeviceID, remoteHost, "");
							break;

						case PTZCommand.Unlock:
							cresult = hwSubSys.PTZUnlock(camera.DeviceID, remoteHost, "");
							break;

						case PTZCommand.Move:
							{
								// Degree is required, while Speed falls back to 0 when absent. The
								// raw DeviceId equals camera.DeviceID because the camera was found
								// by that field.
								int Degree = InputParameters.GetAsInteger("Degree");
								int Speed = 0;
								if (InputParameters.IsContainValue("Speed"))
								{
									Speed = InputParameters.GetAsInteger("Speed");
								}
								cresult = hwSubSys.PTZMove(DeviceId, Degree, Speed, remoteHost, "");
							}
							break;

						case PTZCommand.Stop:
							cresult = hwSubSys.PTZStop(DeviceId, remoteHost, "");
							break;

						case PTZCommand.GotoPreset:
							{
								int PresetNo = InputParameters.GetAsInteger("PresetNo");
								cresult = hwSubSys.PTZGotoPreset(DeviceId, PresetNo, remoteHost, "");
							}
							break;

						case PTZCommand.SetPreset:
							{
								int PresetNo = InputParameters.GetAsInteger("PresetNo");
								cresult = hwSubSys.PTZSetPreset(DeviceId, PresetNo, remoteHost, "");
							}
							break;

						case PTZCommand.ClearPreset:
							{
								int PresetNo = InputParameters.GetAsInteger("PresetNo");
								cresult = hwSubSys.PTZClearPreset(DeviceId, PresetNo, remoteHost, "");
							}
							break;

						case PTZCommand.ZoomIn:
							{
								int Speed = 0;
								if (InputParameters.IsContainValue("Speed"))
								{
									Speed = InputParameters.GetAsInteger("Speed");
								}
								cresult = hwSubSys.PTZZoomIn(DeviceId, Speed, remoteHost, "");
							}
							break;

						case PTZCommand.ZoomOut:
							{
								int Speed = 0;
								if (InputParameters.IsContainValue("Speed"))
								{
									Speed = InputParameters.GetAsInteger("Speed");
								}
								cresult = hwSubSys.PTZZoomOut(DeviceId, Speed, remoteHost, "");
							}
							break;

						case PTZCommand.FocusIn:
							cresult = hwSubSys.PTZFocusIn(DeviceId, remoteHost, "");
							break;

						case PTZCommand.FocusOut:
							cresult = hwSubSys.PTZFocusOut(DeviceId, remoteHost, "");
							break;

						case PTZCommand.IrisOpen:
							cresult = hwSubSys.PTZIrisOpen(DeviceId, remoteHost, "");
							break;

						case PTZCommand.IrisClose:
							cresult = hwSubSys.PTZIrisClose(DeviceId, remoteHost, "");
							break;

						case PTZCommand.WiperOn:
							cresult = hwSubSys.PTZWiperOn(DeviceId, remoteHost, "");
							break;

						case PTZCommand.WiperOff:
							cresult = hwSubSys.PTZWiperOff(DeviceId, remoteHost, "");
							break;

						case PTZCommand.LightOn:
							cresult = hwSubSys.PTZLightOn(DeviceId, remoteHost, "");
							break;

						case PTZCommand.LightOff:
							cresult = hwSubSys.PTZLightOff(DeviceId, remoteHost, "");
							break;

						case PTZCommand.AuxOn:
							{
								int AuxNo = InputParameters.GetAsInteger("AuxNo");
								cresult = hwSubSys.PTZAuxOn(DeviceId, AuxNo, remoteHost, "");
							}
							break;

						case PTZCommand.AuxOff:
							{
								int AuxNo = InputParameters.GetAsInteger("AuxNo");
								cresult = hwSubSys.PTZAuxOff(DeviceId, AuxNo, remoteHost, "");
							}
							break;

						case PTZCommand.AutoFocus:
							{
								// The integer mode is cast directly to PTZFocusMode with no range
								// check before it is passed on.
								PTZFocusMode FocusMode = (PTZFocusMode)InputParameters.GetAsInteger("Mode");
								cresult = hwSubSys.PTZAutoFocus(DeviceId, FocusMode, remoteHost, "");
							}
							break;

						case PTZCommand.Menu:
							{
								PTZMenuControlType ControlType = (PTZMenuControlType)InputParameters.GetAsInteger("MenuControlType");
								cresult = hwSubSys.PTZMenu(DeviceId, ControlType, remoteHost, "");
							}
							break;

						case PTZCommand.StartTour:
							{
								PTZTourType tourType = (PTZTourType)InputParameters.GetAsInteger("TourType");

                                // The protocol-level tour type is converted to the data-layer
                                // TourType before the hardware call, which also takes the tour
                                // number.
                                TourType dbType = BasicTypes.ConvertTourType(tourType);
								int tourNo = InputParameters.GetAsInteger("TourNo");
								cresult = hwSubSys.PTZStartTour(camera.DeviceID, dbType, tourNo, remoteHost, "");
							}
							break;

						case PTZCommand.StopTour:
							cresult = hwSubSys.PTZStopTour(camera.DeviceID, remoteHost, "");
							break;

						case PTZCommand.AbsoluteMove:
							{
								int moveType = InputParameters.GetAsInteger("AbsoluteMoveType");
								// Only move type 0 reaches the hardware. Any other value returns a
								// success context without contacting the camera.
								if (moveType == 0)
								{
									cresult = hwSubSys.PTZAbsoluteMove(camera.DeviceID, remoteHost, "");
								}
								else
								{
									cresult = new CommandResult();
									cresult.Context = CommandContext.NewSucceedContext(1, (Int32)VideoCommandCode.ControlPTZ);
								}
							}
							break;

						case PTZCommand.SetPosXY:
							{
								// Every position value here falls back to -1 when missing or
								// unreadable, and the values are forwarded unchanged, so
								// interpreting -1 is left to PTZAbsoluteMoveTo.
								int nMovePointX = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "MovePointX", -1);
								int nMovePointY = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "MovePointY", -1);
								int nZoomLevel = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "ZoomLevel", -1);
								int nFocusLevel = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "FocusLevel", -1);
								int nAbsMoveType = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "AbsMoveType", -1);

								cresult = hwSubSys.PTZAbsoluteMoveTo(camera.DeviceID, nMovePointX, nMovePointY, nZoomLevel, nFocusLevel, nAbsMoveType, remoteHost, "");
							}
							break;

						case PTZCommand.SetAbsZoom:
							{
								int nZoomLevel = InputParameters.GetAsInteger("ZoomLevel");
								cresult = hwSubSys.PTZAbsoluteZoomTo(camera.DeviceID, nZoomLevel, remoteHost, "");
							}
							break;

						case PTZCommand.GetPosXY:
							cresult = hwSubSys.PTZAbsoluteGetPos(camera.DeviceID, remoteHost, "");
							break;

						case PTZCommand.StartObjectTracking:
							cresult = hwSubSys.PTZStartObjectTracking(camera.DeviceID);
							break;

						case PTZCommand.StopObjectTracking:
							cresult = hwSubSys.PTZStopObjectTracking(camera.DeviceID, 0);
							break;

						case PTZCommand.InstantMove:
							{
								int displayWidth = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "DisplayWidth", -1);
								int displayHeight = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "DisplayHeight", -1);
								int firstPointX = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "FirstPointX", -1);
								int firstPointY = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "FirstPointY", -1);
								int lastPointX = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "LastPointX", -1);
								int lastPointY = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "LastPointY", -1);

								int renderWidth = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "RenderWidth", -1);
								int renderHeight = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "RenderHeight", -1);
								// The "ZoomIn" parameter, defaulting to false, is the flag passed
								// in InstantMove's direction position.
								bool bAllowDirection = Teldalia.Common.VideoSystem.Types.SafeParameter.AsBoolean(InputParameters, "ZoomIn", false);
								// The display size, drag start and end points and render size are
								// packed into Size and Point values. Missing components stay -1
								// inside them.
								cresult = hwSubSys.InstantMove(camera.DeviceID, new Size(displayWidth, displayHeight), new Point(firstPointX, firstPointY), new Point(lastPointX, lastPointY), new Size(renderWidth, renderHeight), bAllowDirection, remoteHost);
							}
							break;

						case PTZCommand.InstantZoom:
							{
								// A missing Delta is passed as -1.
								int delta = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "Delta", -1);

								cresult = hwSubSys.InstantZoom(camera.DeviceID, delta, remoteHost);
							}
							break;

						case PTZCommand.SetAreaZoomMove:
							{
								// All area-zoom values fall back to -1 when absent and are
								// forwarded in this exact positional order, so the parameter order
								// must match PTZAreaZoomMove.
								int nZoomType = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "ZoomType", -1);

								int nSPointX1 = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "SPointX1", -1);
								int nSPointY1 = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "SPointY1", -1);
								int nEPointX2 = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "EPointX2", -1);
								int nEPointY2 = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "EPointY2", -1);
								int nTileWidth = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "TileWidth", -1);
								int nTileHeight = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "TileHeight", -1);
								int nImageWidth = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "ImageWidth", -1);
								int nImageHeight = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "ImageHeight", -1);
								int nUseCorrectValue = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "UseCorrectValue", -1);
								int nObjectWidth = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "ObjectWidth", -1);
								int nObjectHeight = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "ObjectHeight", -1);
								int nCorrectPixelX = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "CorrectPixelX", -1);
								int nCorrectPixelY = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "CorrectPixelY", -1);
								int nPanPosition = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "PanPosition", -1);
								int nTiltPosition = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "TiltPosition", -1);
								int nZoomPosition = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "ZoomPosition", -1);
								int nObjectExpansion = Teldalia.Common.VideoSystem.Types.SafeParameter.AsInteger(InputParameters, "ObjectExpansion", -1);

								cresult = hwSubSys.PTZAreaZoomMove(camera.DeviceID, nZoomType, nSPointX1, nSPointY1,
											 nEPointX2, nEPointY2, nTileWidth, nTileHeight, nImageWidth, nImageHeight,
											 nUseCorrectValue, nObjectWidth, nObjectHeight, nCorrectPixelX, nCorrectPixelY,
											 nPanPosition, nTiltPosition, nZoomPosition, nObjectExpansion, remoteHost, "");
							}
							break;

						default:
							// Reached only for a parsed PTZCommand member that has no case above.
							// It is rethrown by the catch as a VideoSystemException.
							throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, 1, (Int32)VideoCommandCode.ControlPTZ);
					}

				}
				catch (Exception ex)
				{
					// VideoSystemExceptions propagate with their original code, because a bare
					// throw keeps the stack. Any other failure is logged with the command name and
					// converted to an error context instead of an exception.
					if (ex is VideoSystemException) throw;
					LogWriter.WriteLogEntry(string.Format("ControlPTZ(Command={0}) Exeption={1}", strCommand, ex.Message), ex);

					cresult = new CommandResult();
					cresult.Context = CommandContext.NewErrorContext(1, (Int32)VideoCommandCode.ControlPTZ);
				}

				#endregion
			}
			return cresult;
		}

		/// <summary>
		/// Switches a relay output by device ID without the camera, license, session or permission
		/// checks that PTZ applies. The state is compared case-insensitively, so "on" and "Off" are
		/// accepted.
		/// </summary>
		public CommandResult ControlOutput(SSRemoteBRANELOR remoteBRANELOR, SSRemoteHost remoteHost, IVideoParameters InputParameters)
		{
			CommandResult cresult;

			ISSHardwareSubSystem hwSubSys = _serverProxy.LookupSubSystem<ISSHardwareSubSystem>();

			string strState = InputParameters.GetAsString("State").ToUpperInvariant();
			int nDeviceID = InputParameters.GetAsInteger("DeviceID");

			if (strState == "ON")
			{
				cresult = hwSubSys.RelayOn(nDeviceID, remoteHost, "");
			}
			else if (strState == "OFF")
			{
				cresult = hwSubSys.RelayOff(nDeviceID, remoteHost, "");
			}
			else
			{
				// Any state other than ON or OFF, including an empty string, is rejected with
				// InvalidParamter before the hardware is called.
				throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, 1, (Int32)VideoCommandCode.ControlOutput);
			}
			return cresult;
		}

	}
}
