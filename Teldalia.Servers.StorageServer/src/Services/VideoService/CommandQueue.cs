/*
 * Routes control commands from connected remote hosts to one of four executors chosen by service
 * ID, and forwards session events and asynchronous command results back to those hosts.
 * SSCommandHandler.ExecuteCommand runs a command and copies its result parameters to the caller.
 * When a command's context comes back Pending, the handler stores it in pendingCommandQueue, and
 * HandleOnResult later pops it by context ID and sends the final result through the server proxy's
 * RemoteBRANELOR. HandleOnEvent forwards some session events after translating their session ID
 * into an internal session ID and host ID, and only logs server connection events under a static
 * lock. SSCommandStreaming maps each remote session ID to the server's own session ID before the
 * command reaches the video adapter.
 */
using System;
using System.Threading;

using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.Exceptions;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Servers.StorageServer;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Interfaces;

using static Teldalia.Common.VideoSystem.Events.EventOfServer;
using static Teldalia.Common.VideoSystem.Events.EventOfStreaming;

namespace Teldalia.Servers.StorageServer.Services.VideoService
{
	/// <summary>
	/// Central dispatcher: the proxy and data store passed in here are shared by every executor
	/// built in the constructor.
	/// </summary>
	public class SSCommandHandler
	{
		private ISSServerProxy _serverProxy;
		private ISSGatewayProxy _gatewayProxy;
		private ISSDataStore _dataStore;
		private ISSRecordingSubSystem _recordingSubSystem;
        private ISSBackupSubSystem _backupSubSystem;

        private SSCommandDevice _commandDevice;
        private SSCommandStreaming _commandStreaming;
        private SSCommandRecording _commandRecording;
        private SSCommandSystem _commandSystem;

		private IVideoAdapter _videoAdapter;
        private CoreServiceServer _serverService = new CoreServiceServer();

		/// <summary>
		/// Holds commands whose execution returned a Pending context, until HandleOnResult removes
		/// the matching entry when the result arrives; popping is done under a lock on this queue.
		/// </summary>
		private SSCommandQueue pendingCommandQueue = new SSCommandQueue();
		private SSCommandQueue dispatchCommandQueue = new SSCommandQueue();

		public SSCommandHandler(ISSServerProxy serverProxy, ISSGatewayProxy gatewayProxy, ISSDataStore dataStore)
		{
			_serverProxy = serverProxy;
			_gatewayProxy = gatewayProxy;
			_dataStore = dataStore;

			_recordingSubSystem = serverProxy.LookupSubSystem<ISSRecordingSubSystem>();

			_videoAdapter = serverProxy.GetVideoAdapter();

            _backupSubSystem = serverProxy.GetBackupSubSystem();

            // Points the core server service at the same video adapter taken from the server
            // proxy.
            _serverService.teldaliaCore = _videoAdapter;

			// Every executor receives this handler plus the same proxy and data store;
			// ExecuteCommand picks one by ServiceID.
			_commandDevice = new SSCommandDevice(this, serverProxy, dataStore);
            _commandStreaming = new SSCommandStreaming(this, serverProxy, dataStore);
            _commandRecording = new SSCommandRecording(this, serverProxy, dataStore);
            _commandSystem = new SSCommandSystem(this, serverProxy, dataStore);

		}

		/// <summary>
		/// The event callback is triggered if any event occured.
		/// </summary>
		/// <remarks>
		///		<para>Check the EventID to realize what has happened.</para>
		/// </remarks>
		public void HandleOnEvent(
			// proxy information
			int ProxyID, 
			// event
            int ServiceID, int EventID,
			// parameters
			IVideoParameters InputParameters, ref IVideoParameters OutputParameters)
		{
            // Only opened, closed and data-received session events are forwarded to the remote
            // side; TCP receiver events are only logged.
            bool needSendEvent = false;

            switch (ServiceID)
            {
			    case (int)CoreService.EventService.SESSION_EVENT:
                    switch (EventID)
                    {
                        case SessionOpened.EVENT_ID:
                            // Set on the parameters before the event object is built, so the value
                            // also travels with the forwarded parameters.
                            InputParameters.SetValue("StorageServerID", 1);
							SessionOpened evtSessionOpened = new SessionOpened(InputParameters);
							// The event's SessionID is split into an internal session ID and a
							// host ID; if the session ID comes back as -1 or the host ID is empty,
							// the parameters are forwarded with their original SessionID.
							int internalSessionID = SSRemoteSession.ConvertToSessionID(evtSessionOpened.SessionID);
							string remoteHostID = SSRemoteSession.ConvertToHostID(evtSessionOpened.SessionID);
							if (internalSessionID != -1 && remoteHostID != "")
							{
								InputParameters.SetValue("@RemoteID", remoteHostID);
								InputParameters.SetValue("SessionID", internalSessionID);
							}
							needSendEvent = true;
                            break;

                        case SessionClosed.EVENT_ID:
                            // Same translation as for an opened session, but without adding
                            // StorageServerID.
                            SessionClosed evtSessionClosed = new SessionClosed(InputParameters);
							int closedSessionID = SSRemoteSession.ConvertToSessionID(evtSessionClosed.SessionID);
							string closedHostID = SSRemoteSession.ConvertToHostID(evtSessionClosed.SessionID);
							if (closedSessionID != -1 && closedHostID != "")
							{
								InputParameters.SetValue("@RemoteID", closedHostID);
								InputParameters.SetValue("SessionID", closedSessionID);
							}
							needSendEvent = true;
                            break;

						// Forwarded with its parameters unchanged.
						case SessionDataReceived.EVENT_ID:
							needSendEvent = true;
							break;

						// Logged only; needSendEvent stays false, so this event is not forwarded.
						case TcpReceiverStarted.EVENT_ID:
							TcpReceiverStarted evtTcpReceiverStarted = new TcpReceiverStarted(InputParameters);
							Global.WriteLog(string.Format("TCP Receiver Started IP Address={0}, StreamGUID={1}", evtTcpReceiverStarted.ServerIP, evtTcpReceiverStarted.StreamGUID));
							break;

						case TcpReceiverStopped.EVENT_ID:
							TcpReceiverStopped evtTcpReceiverStopped = new TcpReceiverStopped(InputParameters);
							Global.WriteLog(string.Format("TCP Receiver Stopped IP Address={0}, StreamID={1}", evtTcpReceiverStopped.ServerIP, evtTcpReceiverStopped.StreamID));
							break;


                    }

                    // Any other event ID under the session service also leaves the flag false, so
                    // nothing is sent for it.
                    if (needSendEvent)
					{
						SSRemoteBRANELOR remoteBRANELOR = _serverProxy.RemoteBRANELOR;
						remoteBRANELOR.SendEvent(ServiceID, EventID, InputParameters);
					}
                    break;

			    // The boolean returned for unknown event IDs is ignored here; service IDs other
			    // than these two are dropped silently.
			    case (int)CoreService.EventService.SERVER_EVENT:
					// it's a connection event
					ProcessUserConnectionEvent(EventID, InputParameters, OutputParameters);
                    break;
            }
		}

		/// <summary>
		/// Completes an asynchronous command: only results whose context ID is above zero are
		/// matched against the pending queue; others are ignored.
		/// </summary>
		public void HandleOnResult(CommandItem command, IVideoParameters resultParameters)
		{
            if (command.Context.ContextID > 0)
            {
                try
                {
                    SSCommandItem pendingCommand;
                    lock (pendingCommandQueue)
                    {
                        pendingCommand = pendingCommandQueue.Pop(command.Context.ContextID);
                    }
                    // One pop plus up to five retries: retry-- > 0 is true for 5, 4, 3, 2, 1 and
                    // false at 0, so the wait is about 50 ms in total, covering a result that
                    // arrives before ExecuteCommand has pushed its entry.
                    int retry = 5;
                    while (pendingCommand == null && retry-- > 0)
                    {
                        // Sleep(0) gives up the rest of the time slice before the 10 ms pause.
                        Thread.Sleep(0);
                        Thread.Sleep(10);
                        lock (pendingCommandQueue)
                        {
                            pendingCommand = pendingCommandQueue.Pop(command.Context.ContextID);
                        }
                    }
                    if (pendingCommand != null)
                    {
                        // Copies the final state from the result's context onto the stored
                        // context, so the result sent to the remote carries that state.
                        pendingCommand.Context.State = command.Context.State;
                        _serverProxy.RemoteBRANELOR.SendCommandResult(pendingCommand, resultParameters);
                    }
                    else
                    {

                        // After all retries the result is dropped; only this console line records
                        // it.
                        Console.WriteLine("[Async Context Result ERROR] Can't found pending command!!!!");
                    }

                }catch (Exception e)
                {
                    // Exceptions are logged and not rethrown, so the code delivering the result
                    // never sees them.
                    Global.WriteLog("OnResult Exception: Message={0}", e.Message, e);
                }
            }
                
		}


		/// <summary>
		/// Logs server connection events and returns true for the six known event IDs, false for
		/// any other; the static lock serializes this across all handler instances.
		/// </summary>
		private bool ProcessUserConnectionEvent(int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
		{
			lock (lockObj)
			{
				switch (EventID)
				{
					case SessionDetected.EVENT_ID:
						SessionDetected evtSessionDetected = SessionDetected.Convert(InputParameters);
						Global.DebugWrite(string.Format("[Streaming Server] Session Detected : Session Count={0}, IP={1}, Port={2}",
							evtSessionDetected.SessionCount, evtSessionDetected.PeerIP, evtSessionDetected.PeerPort));
						break;

					case SessionStatup.EVENT_ID:
						// Converted but not logged.
						SessionStatup evtSessionStatup = SessionStatup.Convert(InputParameters);
						break;

					case SessionDenind.EVENT_ID:
						SessionDenind evtSessionDenind = SessionDenind.Convert(InputParameters);
						Global.DebugWrite("[Streaming Server] Session Denind : IP={0}, Port={1}",
							evtSessionDenind.PeerIP, evtSessionDenind.PeerPort);
						break;

					case SessionConnected.EVENT_ID:
						SessionConnected evtSessionConnected = SessionConnected.Convert(InputParameters);
						Global.DebugWrite("[Streaming Server] Session Connected :  Session Count={0}, IP={1}, Port={2}, SessionID={3}, SessionType={4}, SessionGUID={5}",
							evtSessionConnected.SessionCount, evtSessionConnected.PeerIP, evtSessionConnected.PeerPort, evtSessionConnected.SessionID, evtSessionConnected.SessionType, evtSessionConnected.SessionGUID.ToString());
						break;

					case SessionDisconnected.EVENT_ID:
						SessionDisconnected evtSessionDisconnected = SessionDisconnected.Convert(InputParameters);
						Global.DebugWrite("[Streaming Server] Session Disconnected :  Session Count={0}, IP={1}, Port={2}, SessionID={3}, SessionType={4}, SessionGUID={5}",
							evtSessionDisconnected.SessionCount, evtSessionDisconnected.PeerIP, evtSessionDisconnected.PeerPort, evtSessionDisconnected.SessionID, evtSessionDisconnected.SessionType, evtSessionDisconnected.SessionGUID.ToString());
						break;

					case SessionGreeting.EVENT_ID:
						SessionGreeting evtSessionGreeting = SessionGreeting.Convert(InputParameters);
						Global.DebugWrite("[Streaming Server] Session Greeting :  Session Count={0}, IP={1}, Port={2}, SessionID={3}, SessionType={4}, SessionGUID={5}",
							evtSessionGreeting.SessionCount, evtSessionGreeting.PeerIP, evtSessionGreeting.PeerPort, evtSessionGreeting.SessionID, evtSessionGreeting.SessionType, evtSessionGreeting.SessionGUID.ToString());
						break;

					default:
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Runs one command for a remote host and returns its context; with a null remoteHost
		/// nothing runs and the initial error context is returned.
		/// </summary>
		public CommandContext ExecuteCommand(SSRemoteBRANELOR remoteBRANELOR, SSRemoteHost remoteHost, int ServiceID, int CommandID,
			IVideoParameters InputParameters, ref IVideoParameters OutputParameters)
		{
		    CommandResult ret = new CommandResult();
			// Starts as an error context, so a CONTROL_EVENT command other than UpdateTCDNotifier
			// returns an error.
			ret.Context = CommandContext.NewErrorContext(ServiceID, CommandID);
		    if (remoteHost != null)
		    {
			    try
                {
				    switch (ServiceID)
				    {
					    case (int)CoreService.Services.CONTROL_DEVICE:
						    ret = _commandDevice.ExecuteCommand(remoteBRANELOR, remoteHost, CommandID, InputParameters);
						    break;
				
						case (int) CoreService.Services.CONTROL_STREAMING:
							ret = _commandStreaming.ExecuteCommand(remoteBRANELOR, remoteHost, CommandID, InputParameters);
						    break;

					    case (int)CoreService.Services.CONTROL_RECORDING:
                            ret = _commandRecording.ExecuteCommand(remoteBRANELOR, remoteHost, CommandID, InputParameters);
						    break;

                        case (int)CoreService.Services.CONTROL_SYSTEM:
                            ret = _commandSystem.ExecuteCommand(remoteBRANELOR, remoteHost, CommandID, InputParameters);
                            break;
					    case (int)CoreService.Services.CONTROL_EVENT:
						    switch (CommandID)
						    {
							    // Turns forwarding of one event on or off for this remote.
							    // Returning here still runs the finally block but skips the
							    // pending queue and logging below.
							    case (int) CoreService.ControlEventCommands.UpdateTCDNotifier:
								    int srvID = InputParameters.GetAsInteger("ServiceID");
								    int evtID = InputParameters.GetAsInteger("EventID");
								    bool enableOnOff = InputParameters.GetAsBoolean("OnOff");
								    remoteBRANELOR.EnableEvent(srvID, evtID, enableOnOff);
								    return CommandContext.NewSucceedContext(ServiceID, CommandID);
						    }
						    break;

					    default:
						    // An unknown service throws; the finally block still runs before the
						    // exception leaves.
						    throw new VideoSystemException(VideoSystemExceptionCode.GeneralCommandFail, ServiceID, CommandID);
				    }
                }
			    finally
                {
				    // Runs on every exit from the switch, including a throw from an executor, and
				    // copies only when both the result and output parameter sets exist.
				    if (ret.ResultParameters != null && OutputParameters != null)
					    OutputParameters.Assign(ret.ResultParameters);
                }

                // Pending entries keep the remote's ID, the caller's @ContextID (0 when absent)
                // and a clone of the context, so HandleOnResult can find and answer them later.
                if (ret.Context.State == CommandContext.ContextState.Pending)
                {
                    SSCommandItem pendingCommand = SSCommandQueue.NewCommand();
                    pendingCommand.RemoteSessionID = remoteHost.RemoteID;
                    pendingCommand.ContextID = SafeParameter.AsInteger(InputParameters, "@ContextID", 0);
                    pendingCommand.Context = ret.Context.Clone();
                    pendingCommandQueue.Push(pendingCommand);
                }else
                {
                    // Commands listed below go to debug output instead of the main log; all other
                    // completed commands are logged.
                    bool isLog = true;
                    switch (ServiceID)
                    {
                        case (int)CoreService.Services.CONTROL_DEVICE:
                            switch(CommandID)
                            {
								case (int)CoreService.DeviceControlCommands.GetDevicePreviewList:
									 isLog = false;
								    break;
								
							}
							break;
                        case (int)CoreService.Services.CONTROL_STREAMING:
                            switch (CommandID)
                            {
                                case (int)CoreService.StreamingCommands.AddChannelToDisplay:
                                case (int)CoreService.StreamingCommands.AddChannel:
                                case (int)CoreService.StreamingCommands.UpdateDisplayFlags:
                                case (int)CoreService.StreamingCommands.LoadFirstFrame:
                                    isLog = false;
                                    break;
                            }
                            break;
                    }

                    // Combines the command name with the host's peer IP, user name and host ID.
                    string logMessage = string.Format("ControlService.{0} : IP={1}, User={2}, RemoteID={3}",
                        CoreService.GetCommandName(ServiceID, CommandID), remoteHost.PeerIP, remoteHost.UserName, remoteHost.HostID);
                    if( isLog )
                    {
                        Global.WriteLog( logMessage );
                    }else
                    {
                        Global.DebugWrite(logMessage);
                    }
                }
			}

		    return ret.Context;
		}

		private static readonly object lockObj = new object();
    }

	/// <summary>
	/// Executes manual recording start and stop commands through the recording subsystem.
	/// </summary>
	class SSCommandRecording
	{
		private SSCommandHandler _commandHandler;
		private ISSServerProxy _serverProxy;
		private ISSDataStore _dataStore;

		public SSCommandRecording(SSCommandHandler commandHandler, ISSServerProxy serverProxy, ISSDataStore dataStore)
		    : base()
		{
			_commandHandler = commandHandler;
			_serverProxy = serverProxy;
			_dataStore = dataStore;
		}


        public CommandResult ExecuteCommand(SSRemoteBRANELOR remoteBRANELOR, SSRemoteHost remoteHost, int CommandID, IVideoParameters InputParameters)
		{
            bool needException = false;
			// The subsystem is looked up from the proxy on every call.
			ISSRecordingSubSystem recordingSubSystem = _serverProxy.LookupSubSystem<ISSRecordingSubSystem>();
			CommandResult ret = new CommandResult();
            ret.ResultParameters = new VideoParametersNET();

			switch (CommandID)
			{
				case (int)CoreService.RecordingCommands.StartManualRecording:
					{
						int deviceID = InputParameters.GetAsInteger("DeviceID");
						int fileLifeTime = InputParameters.GetAsInteger("ManualRecordingTime");
						int recordFPS = InputParameters.GetAsInteger("RecordFPS");
						
						// If no device has this ID, nothing is started and needException stays
						// false, so the method still returns a success context.
						Device device = _dataStore.FindEntityByID<Device>(deviceID);
						if (device != null)
						{
                            if (_dataStore.LicenseManager.IsDeviceAvailable(device))
                            {
                                // A false return from the subsystem becomes a GeneralCommandFail
                                // exception after the switch.
                                needException = !recordingSubSystem.StartManualRecording(deviceID, fileLifeTime, recordFPS, remoteHost);
                            }else
                            {
                                // A device that the license manager does not report as available
                                // is refused with a license exception.
                                throw new LicenseException("Camera was diabled!");
                            }

						}
					}
					break;
				case (int) CoreService.RecordingCommands.StopManualRecording:
					{
						int deviceID = InputParameters.GetAsInteger("DeviceID");
						needException = !recordingSubSystem.StopManualRecording(deviceID, remoteHost);
					}
					break;

                default:
                    // Any other recording command is rejected as not supported.
                    throw new VideoSystemException(VideoSystemExceptionCode.CommandNotSupported, (int)CoreService.Services.CONTROL_DEVICE, CommandID);
           
			}

		    // Reached only by the two supported commands; a failed start or stop call is reported
		    // as an exception, not as an error context.
		    if (needException)
		        throw new VideoSystemException(VideoSystemExceptionCode.GeneralCommandFail, (int)CoreService.Services.CONTROL_DEVICE, CommandID);

		    ret.Context = CommandContext.NewSucceedContext((int)CoreService.Services.CONTROL_RECORDING, CommandID);
			return ret;
		}

	}

	/// <summary>
	/// Executes streaming commands: creates and deletes the host's sessions, returns preview
	/// images, checks device and license rules, then hands the rest to the video adapter.
	/// </summary>
	class SSCommandStreaming
	{
		private SSCommandHandler _commandHandler;
		private ISSServerProxy _serverProxy;
		private ISSDataStore _dataStore;

		public SSCommandStreaming(SSCommandHandler commandHandler, ISSServerProxy serverProxy, ISSDataStore dataStore)
		{
			_commandHandler = commandHandler;
			_serverProxy = serverProxy;
			_dataStore = dataStore;
		}

        public CommandResult ExecuteCommand(SSRemoteBRANELOR remoteBRANELOR, SSRemoteHost remoteHost, int CommandID, IVideoParameters InputParameters)
		{
			// The SessionID in the input is the remote host's own session number; it is replaced
			// by the server session ID further down.
			int remoteSessionID = InputParameters.GetAsInteger("SessionID");
			SSRemoteSession session = null;
			CommandResult ret = new CommandResult();
			ret.Context = CommandContext.NewErrorContext((int) CoreService.Services.CONTROL_STREAMING, CommandID);
            ret.ResultParameters = new VideoParametersNET();

		    // Stays true for every command that needs its remote session ID translated before
		    // execution.
		    bool needLookupSession = true;

			switch (CommandID)
			{
				case (int) CoreService.StreamingCommands.CreateSession:
					{
                        // Without SessionType, the break leaves the switch with lookup disabled,
                        // and the second switch does not list CreateSession, so the command ends
                        // in CommandNotSupported.
                        if (!InputParameters.IsContainValue("SessionType"))
                        {
                            needLookupSession = false;
                            break;
                        }

                        Teldalia.Common.VideoSystem.Types.BasicTypes.SessionType sessionType = (Teldalia.Common.VideoSystem.Types.BasicTypes.SessionType)InputParameters.GetAsInteger("SessionType");
                        // LoadFirstFrame defaults to true when absent.
                        bool loadFirstFrame = SafeParameter.AsBoolean(InputParameters, "LoadFirstFrame", true);

						// Registers the session under the remote's ID and attaches the new server
						// session to the video core with the peer's IP; IPAddress.Parse throws if
						// PeerIP is not a valid address.
						session = remoteHost.CreateSession(remoteSessionID, sessionType, remoteHost.HostID);

                        VideoCore.Server.AttachRemoteSession(session.ServerSessionID, sessionType, System.Net.IPAddress.Parse(remoteHost.PeerIP), loadFirstFrame);

                        ret.ResultParameters.SetValue("StreamSessionID", session.ServerSessionID);
						ret.Context = CommandContext.NewSucceedContext((int) CoreService.Services.CONTROL_STREAMING, CommandID);
						Global.DebugWrite("ControlService.CreateSession : IP={0}, Internal SessionID={1}, Remote SessionID={2}, SessionType={3}",
							remoteHost.HostID, session.ServerSessionID, remoteSessionID, sessionType);

						return ret;
					}

				// Removes the host's mapping and detaches the server session; an unknown session
				// falls through to the second switch, which rejects DeleteSession as not
				// supported.
				case (int) CoreService.StreamingCommands.DeleteSession:
                    session = remoteHost.FindSession(remoteSessionID);
					if (session != null)
					{
						remoteHost.DeleteSession(remoteSessionID);
                        VideoCore.Server.DetachSession(session.ServerSessionID);
						Global.DebugWrite("ControlService.DeleteSession :  IP={0}, Internal SessionID={1}, Remote SessionID={2}",
							remoteHost.HostID, session.ServerSessionID, remoteSessionID);
						ret.Context = CommandContext.NewSucceedContext((int) CoreService.Services.CONTROL_STREAMING, CommandID);

						return ret;
					}

					needLookupSession = false;
					break;

                // When no preview image exists, the initial error context is returned with empty
                // result parameters.
                case (int)CoreService.StreamingCommands.GetDevicePreviewImage:
                    {
                        int deviceID = InputParameters.GetAsInteger("DeviceID");
                        if (!_dataStore.ExistPreviewImage(deviceID))
                            return ret;

                        ret.ResultParameters.SetValue("DeviceID", deviceID);
                        System.Drawing.Bitmap bitmap = _dataStore.GetPreviewImage( deviceID );
                        // The bitmap's type converter turns the image into a byte array, which is
                        // returned under PreviewImage.
                        ret.ResultParameters.SetValue("PreviewImage", System.ComponentModel.TypeDescriptor.GetConverter(bitmap.GetType()).ConvertTo(bitmap, typeof(byte[])));
                        ret.Context = CommandContext.NewSucceedContext((int)CoreService.Services.CONTROL_STREAMING, CommandID);
                        return ret;
                    }
			}

			// Every other command gets SessionID overwritten in the caller's InputParameters with
			// the server session ID; an unknown session returns an error context without throwing.
			if (needLookupSession)
			{
				session = remoteHost.FindSession(remoteSessionID);
				if (session != null)
				{
					InputParameters.SetValue("SessionID", session.ServerSessionID);
				}
				else
				{
	                Global.DebugWrite("Can't find session :  IP={0},  Remote SessionID={1}, Command={2}", remoteHost.HostID, remoteSessionID, CoreService.GetCommandName((int)CoreService.Services.CONTROL_STREAMING, CommandID));
	                ret.Context = CommandContext.NewErrorContext((int)CoreService.Services.CONTROL_STREAMING, CommandID);
	                return ret;
				}
			}


            #region Check has any error.
            // Validates the device for commands that need it and rejects commands not listed here.
            bool needHandleError = false;
			switch (CommandID)
			{
				case (int) CoreService.StreamingCommands.AddAudioChannelToDisplay:
				case (int) CoreService.StreamingCommands.AddAudioChannel:
                    {
                        int audioDeviceID = InputParameters.GetAsInteger("DeviceID");
                        // Audio channel commands fail unless the device is an audio device.
                        needHandleError = !_dataStore.IsAudioDevice(audioDeviceID);
                    }
                    break;

                case (int)CoreService.StreamingCommands.AddChannel:
                case (int)CoreService.StreamingCommands.AddChannelToDisplay:
                    {
                        int deviceID = InputParameters.GetAsInteger("DeviceID");
                        // Channel commands need a camera device that also exists as a Device
                        // entity; a missing entity is treated as an error.
                        needHandleError = !_dataStore.IsCameraDevice(deviceID);
                        if (!needHandleError)
                        {
                            // Get the device object to check the license.
                            Device device = _dataStore.FindEntityByID<Device>(deviceID);
                            if (device != null)
                            {
                                // Check the product cameras license availble.
                                if( !_dataStore.LicenseManager.IsDeviceAvailable(device)
                                    && ( session == null || session.SessionType == Teldalia.Common.VideoSystem.Types.BasicTypes.SessionType.Playback )
                                    && CommandID == (int)CoreService.StreamingCommands.AddChannelToDisplay )
                                {
                                    throw new LicenseException("Camera was disabled");
                                }
                            }else
                            {
                                needHandleError = true;
                            }

                        }
                    }
                    break;

				case (int) CoreService.StreamingCommands.GetDeviceVideoFlags:
                    {
                        int deviceID = InputParameters.GetAsInteger("DeviceID");
                        needHandleError = !_dataStore.IsCameraDevice(deviceID);
                    }
                    break;

				// Talk listener commands go to the hardware subsystem and return its result
				// directly, bypassing the video adapter; SessionID here already holds the server
				// session ID.
				case (int) CoreService.StreamingCommands.StartTalkListener:
                    {
                        int sessionID = InputParameters.GetAsInteger("SessionID");
                        int deviceID = InputParameters.GetAsInteger("DeviceID");
                        return _serverProxy.LookupSubSystem<ISSHardwareSubSystem>().StartTalkListener(sessionID, deviceID, remoteHost);
                    }

				case (int) CoreService.StreamingCommands.StopTalkListener:
                    {
                        int sessionID = InputParameters.GetAsInteger("SessionID");
                        int deviceID = InputParameters.GetAsInteger("DeviceID");
                        return _serverProxy.LookupSubSystem<ISSHardwareSubSystem>().StopTalkListener(sessionID, deviceID, remoteHost);
                    }

				// These commands need no extra check and go straight to the adapter.
				case (int) CoreService.StreamingCommands.DeleteChannelToDisplay:
				case (int) CoreService.StreamingCommands.DeleteAudioChannelToDisplay:
				case (int) CoreService.StreamingCommands.UpdateDisplayFlags:
				case (int) CoreService.StreamingCommands.StartPlayback:
				case (int) CoreService.StreamingCommands.StopPlayback:
				case (int) CoreService.StreamingCommands.PausePlayback:
				case (int) CoreService.StreamingCommands.ResumePlayback:
				case (int) CoreService.StreamingCommands.SetPlaybackSpeed:
				case (int) CoreService.StreamingCommands.SeekPlayback:
				case (int) CoreService.StreamingCommands.LoadNextFrame:
				case (int) CoreService.StreamingCommands.LoadPreviousFrame:
				case (int) CoreService.StreamingCommands.LoadFirstFrame:
				case (int) CoreService.StreamingCommands.LoadLastFrame:
				case (int) CoreService.StreamingCommands.LoadFrameAtTime:
					break;

				default:
					// Anything not listed is rejected, including CreateSession and DeleteSession
					// when they fall through from the first switch.
					throw new VideoSystemException(VideoSystemExceptionCode.CommandNotSupported, (int) CoreService.Services.CONTROL_STREAMING, CommandID);
					
			}

			if (needHandleError)
				throw new VideoSystemException(VideoSystemExceptionCode.GeneralCommandFail, (int) CoreService.Services.CONTROL_STREAMING, CommandID);
			#endregion


			// Forwards the command to the shared adapter instance; ResultParameters is passed by
			// reference, so the adapter may replace it, and its returned context becomes the
			// result.
			ret.Context = ((VideoAdapterBase) VideoAdapterCOM.Instance).ControlService(0, (int) CoreService.Services.CONTROL_STREAMING, CommandID,
			                                                                         InputParameters, ref ret.ResultParameters, 0, 0);

			return ret;
		}
	}
}
