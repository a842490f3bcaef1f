/*
 * Exposes the storage server's video service over remoting. It forwards video control commands to
 * the server proxy on behalf of the current BRANELOR connection and keeps the list of remote hosts
 * registered under that connection. It also rebroadcasts hardware PTZ absolute moves to subscribed
 * receivers. Every method reads the BRANELOR fresh from _serverProxy.RemoteBRANELOR instead of
 * caching it, so a replacement takes effect on the next call. ControlService needs a BRANELOR with
 * a callback set through RegisterCallback, and the RemoteID it may look up comes from
 * RegisterRemoteHost. A global GenuineChannels event handler marks the BRANELOR's hosts as ghosts
 * and disconnects it when its connection breaks.
 */
using System;
using System.Collections.Generic;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Properties;
using Belikov.GenuineChannels.BroadcastEngine;
using Belikov.GenuineChannels.DotNetRemotingLayer;

namespace Teldalia.Servers.StorageServer.Services
{
    public class SSVideoService : MarshalByRefForever,
        Teldalia.Servers.Common.Interfaces.ISSVideoService,
        Teldalia.Common.VideoSystem.Interfaces.IVideoService,
        Teldalia.Common.VideoSystem.Interfaces.IVideoProxy,
        Teldalia.Common.VideoSystem.Interfaces.IVideoController,
        Teldalia.Common.Interfaces.IWatchableService,
        Teldalia.Common.Interfaces.IRemoteService,
        Teldalia.Servers.Common.Interfaces.ISupportEvents
    {
        /// <summary>
        /// Returned unchanged by GetVersion.
        /// </summary>
        private const double SERVICE_VERSION = 1.0;

        private Teldalia.Servers.StorageServer.Interfaces.ISSDataStore _dataStore;

        private Teldalia.Servers.StorageServer.Interfaces.ISSGatewayProxy _gatewayProxy;

        private Teldalia.Servers.StorageServer.Interfaces.ISSServerProxy _serverProxy;

        /// <summary>
        /// The dispatcher's TransparentProxy is cast to IPTZAbsoluteMoveReceiver, so one call fans
        /// out to every receiver added through SubscribeToEvents.
        /// </summary>
        private Dispatcher ptzAbsoluteMoveDispatcher = new Dispatcher(typeof(Teldalia.Servers.Common.Interfaces.IPTZAbsoluteMoveReceiver));

        public SSVideoService(
            Teldalia.Servers.StorageServer.Interfaces.ISSDataStore dataStore,
            Teldalia.Servers.StorageServer.Interfaces.ISSGatewayProxy gatewayProxy,
            Teldalia.Servers.StorageServer.Interfaces.ISSServerProxy serverProxy)
        {
            _dataStore = dataStore;
            _gatewayProxy = gatewayProxy;
            _serverProxy = serverProxy;

            // This subscribes to a static, process-wide event. The delegate keeps this instance
            // reachable for the life of the process, and every constructed instance adds its own
            // subscription.
            Belikov.GenuineChannels.DotNetRemotingLayer.GenuineGlobalEventProvider.GenuineChannelsGlobalEvent +=
                 new Belikov.GenuineChannels.DotNetRemotingLayer.GenuineChannelsGlobalEventHandler(
                    GenuineChannelsEventHandler);

            // Broadcasts run asynchronously, and results collected within 60 seconds are handed to
            // DispatchResult.
            ptzAbsoluteMoveDispatcher.ReceiveResultsTimeOut = TimeSpan.FromSeconds(60);
            ptzAbsoluteMoveDispatcher.BroadcastCallFinishedHandler = new BroadcastCallFinishedHandler(
                this.DispatchResult);
            ptzAbsoluteMoveDispatcher.CallIsAsync = true;
        }

        void _gatewayProxy_GatewayDisconnected(Belikov.GenuineChannels.TransportContext.HostInformation hostInformation)
        {
        }

        ~SSVideoService()
        {
        }

        private void DispatchResult(
            Dispatcher dispatcher, System.Runtime.Remoting.Messaging.IMessage message, ResultCollector resultCollector)
        {
        }

        #region IVideoService 멤버

        public void RegisterCallback(Teldalia.Common.VideoSystem.Interfaces.IVideoCallback Callback)
        {
            // Stores the callback on whichever BRANELOR is current. ControlService refuses to run
            // commands while this is null.
            _serverProxy.RemoteBRANELOR.VideoCallback = Callback;
        }

        public Teldalia.Common.VideoSystem.Types.CommandContext ControlService(
            int ProxyID,
            int ServiceID,
            int CommandID,
            Teldalia.Common.VideoSystem.Interfaces.IVideoParameters InputParameters,
            ref Teldalia.Common.VideoSystem.Interfaces.IVideoParameters OutputParameters,
            int ExecuteMode, int LifeTime)
        {
            try
            {
                if (!VerifySession()) return Teldalia.Common.VideoSystem.Types.CommandContext.NewErrorContext(ServiceID, CommandID);

                Teldalia.Servers.StorageServer.Interfaces.SSRemoteBRANELOR branelor = _serverProxy.RemoteBRANELOR;
                if (branelor != null)
                {
                    if (branelor.VideoCallback == null)
                    {
                        // Thrown here and caught by the handler below, which logs it and rethrows
                        // it, so the remote caller receives the exception.
                        throw new Teldalia.Common.Exceptions.VideoSystemException(
                            Teldalia.Common.Exceptions.VideoSystemExceptionCode.CallbackNotRegistered,
                            "VideoCallback was not registered!", ServiceID, CommandID);
                    }

                    Teldalia.Servers.StorageServer.Interfaces.SSRemoteHost remoteHost = null;

                    // "@RemoteID" is optional. When present it must match a registered host, or an
                    // exception is thrown. When absent, ExecuteCommand receives a null remote
                    // host.
                    if (InputParameters.IsContainValue("@RemoteID"))
                    {
                        int clientRemoteID = InputParameters.GetAsInteger("@RemoteID");
                        remoteHost = _serverProxy.FindRemoteHostByRemoteID(clientRemoteID);
                        if (remoteHost == null)
                        {
                            throw new Teldalia.Common.Exceptions.VideoSystemException(
                                Teldalia.Common.Exceptions.VideoSystemExceptionCode.RemoteHostNotRegistered,
                                "Remote Host was not registered!", ServiceID, CommandID);
                        }
                    }

                    Teldalia.Common.VideoSystem.Types.CommandContext resultContext =
                        _serverProxy.ExecuteCommand(branelor, remoteHost, ServiceID, CommandID, InputParameters, ref OutputParameters);



                    // Broadcasting needs all of these: a successful result, ServiceID 1, CommandID
                    // 402, a "Command" parameter naming AbsoluteMove, and AbsoluteMoveType equal
                    // to Hardware. Any other combination only returns the result.
                    if (resultContext.IsSucceed() &&
                        ServiceID == 1 &&
                        CommandID == 402)
                    {
                        int deviceID = InputParameters.GetAsInteger("DeviceID");
                        string cmdStr = InputParameters.GetAsString("Command");
                        Teldalia.Common.VideoSystem.Types.BasicTypes.PTZCommand? cmd =
                            null;
                        // The check avoids Enum.Parse throwing. A "Command" string that is not an
                        // exact PTZCommand name leaves cmd null, so nothing is broadcast.
                        if (Enum.IsDefined(typeof(Teldalia.Common.VideoSystem.Types.BasicTypes.PTZCommand), cmdStr))
                        {
                            cmd = (Teldalia.Common.VideoSystem.Types.BasicTypes.PTZCommand)Enum.Parse(
                                typeof(Teldalia.Common.VideoSystem.Types.BasicTypes.PTZCommand), cmdStr);
                        }
                        if (cmd != null && cmd.Value == Teldalia.Common.VideoSystem.Types.BasicTypes.PTZCommand.AbsoluteMove)
                        {
                            Teldalia.Common.VideoSystem.Types.BasicTypes.PTZAbsoluteMoveType moveType =
                                (Teldalia.Common.VideoSystem.Types.BasicTypes.PTZAbsoluteMoveType)
                                InputParameters.GetAsInteger("AbsoluteMoveType");
                            // Each subscriber receives the device ID, the base image width and
                            // height, and the target point. All of them are read from the same
                            // InputParameters that were passed to ExecuteCommand.
                            if (moveType == Teldalia.Common.VideoSystem.Types.BasicTypes.PTZAbsoluteMoveType.Hardware)
                            {
                                ((Teldalia.Servers.Common.Interfaces.IPTZAbsoluteMoveReceiver)ptzAbsoluteMoveDispatcher.TransparentProxy).OnPTZAbsoluteMove(
                                    new Teldalia.Servers.Common.Interfaces.PTZAbsoluteMoveEventArgs(
                                    deviceID,
                                    InputParameters.GetAsInteger("BaseImageWidth"),
                                    InputParameters.GetAsInteger("BaseImageHeight"),
                                    InputParameters.GetAsInteger("MovePointX"),
                                    InputParameters.GetAsInteger("MovePointY")));
                            }
                        }
                    }

                    // A failed command is logged by name but still returned to the caller as-is,
                    // not turned into an exception.
                    if (resultContext.IsFailed())
                    {
                        Global.WriteLog("ControlService Fail : Command={0}",
                            Teldalia.Common.VideoSystem.Services.CoreService.GetCommandName(ServiceID, CommandID));
                    }

                    return resultContext;
                }

                Global.WriteLog("Can not control service because BRANELOR is not valid.");
                // With no BRANELOR registered, the calling connection's resources are released
                // with an exception, which drops the caller. It also gets an error context back.
                HostInformation hostInfo = GenuineUtility.CurrentRemoteHost;
                hostInfo.ITransportContext.KnownHosts.ReleaseHostResources(hostInfo, new Exception("Can not control service because BRANELOR is not valid."));

                return Teldalia.Common.VideoSystem.Types.CommandContext.NewErrorContext(ServiceID, CommandID);
            }
            catch (Exception ex)
            {
                // Any exception, including the VideoSystemExceptions above, is logged with the
                // command name and then rethrown unchanged.
                Global.WriteLog(
                    string.Format("ControlService Exception : Command={0}",
                    Teldalia.Common.VideoSystem.Services.CoreService.GetCommandName(ServiceID, CommandID)), ex);
                throw;
            }
        }
        #endregion

        #region IRegisterVideoService 멤버

        public bool RegisterToken(Teldalia.Common.Net.SecurityToken token)
        {
            // Ghost connections are killed first, so stale sessions are cleared before the
            // BRANELOR's host information is refreshed.
            _serverProxy.KillGhostConnections();

            Teldalia.Servers.StorageServer.Interfaces.SSRemoteBRANELOR branelor = _serverProxy.RemoteBRANELOR;
            if (branelor != null)
            {
                // BRANELOR Information is updated
                branelor.UpdateHostInformation(Belikov.GenuineChannels.GenuineUtility.CurrentRemoteHost);
                Global.WriteLog(string.Format("ResisterToken Succeed : RemoteID={0}",
                    branelor.HostID));
            }
            // Returns true whether or not a BRANELOR exists.
            return true;
        }

        /// <summary>
        /// Registration is keyed by hostID. A host that is already known returns its existing
        /// RemoteID without being added again. A new host gets its user from the gateway using the
        /// token. The method returns 0 when no BRANELOR exists or when any exception is thrown and
        /// logged, so callers should treat 0 as failure.
        /// </summary>
        public int RegisterRemoteHost(string hostID, string peerIP, Teldalia.Common.Net.SecurityToken token)
        {
            try
            {
                if (!VerifySession()) return 0;

                Teldalia.Servers.StorageServer.Interfaces.SSRemoteBRANELOR branelor = _serverProxy.RemoteBRANELOR;
                if (branelor != null)
                {
                    Teldalia.Servers.StorageServer.Interfaces.SSRemoteHost remoteHost =
                        _serverProxy.FindRemoteHostByHostID(hostID);
                    if (remoteHost == null)
                    {
                        // get user information from gateway...
                        Teldalia.Common.Entities.User user =
                            _gatewayProxy.GetUser(token);
                        // add media host to the list..
                        remoteHost = _serverProxy.RegisterRemoteHost(user, hostID, peerIP);
                        // The new host is recorded both in the server proxy and in the BRANELOR's
                        // own list. UnregisterRemoteHost removes it from both.
                        branelor.AddRemoteHost(remoteHost);

                        Global.WriteLog("Remote host registered : IP={0},  HostID={1}",
                            peerIP, hostID);
                    }

                    return remoteHost.RemoteID;
                }
                else
                {
                    Global.DebugWrite("Could not register the remote host because the BRANELOR session is not registered.");
                }
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }

            return 0;
        }

        /// <summary>
        /// Same as the token overload, except the user is read from the data store. A userID above
        /// 0 that is not found returns 0 without registering anything. A userID of 0 or below
        /// registers the host with no user.
        /// </summary>
        public int RegisterRemoteHost(string hostID, string peerIP, int userID)
        {
            try
            {
                if (!VerifySession()) return 0;

                Teldalia.Servers.StorageServer.Interfaces.SSRemoteBRANELOR branelor = _serverProxy.RemoteBRANELOR;
                if (branelor != null)
                {
                    Teldalia.Servers.StorageServer.Interfaces.SSRemoteHost remoteHost =
                        _serverProxy.FindRemoteHostByHostID(hostID);
                    if (remoteHost == null)
                    {
                        Teldalia.Common.Entities.User user = null;
                        if (userID > 0)
                        {
                            user = _dataStore.FindEntityByID<Teldalia.Common.Entities.User>(userID);
                            if (user == null) return 0;

                            // add media host to the list..
                            remoteHost = _serverProxy.RegisterRemoteHost(user, hostID, peerIP);
                        }
                        else
                        {
                            remoteHost = _serverProxy.RegisterRemoteHost(null, hostID, peerIP);
                        }
                        branelor.AddRemoteHost(remoteHost);

                        Global.WriteLog("Remote host registered : IP={0},  HostID={1}",
                            peerIP, hostID);
                    }

                    return remoteHost.RemoteID;
                }
                else
                {
                    Global.DebugWrite("Could not register the remote host because the BRANELOR session is not registered.");
                }
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
            return 0;
        }

        /// <summary>
        /// Removes the host from the BRANELOR by RemoteID, then from the server proxy by hostID. An
        /// unknown hostID or a missing BRANELOR makes the call a no-op.
        /// </summary>
        public void UnregisterRemoteHost(string hostID)
        {
            if (!VerifySession()) return;

            Teldalia.Servers.StorageServer.Interfaces.SSRemoteBRANELOR branelor = _serverProxy.RemoteBRANELOR;
            if (branelor != null)
            {
                Teldalia.Servers.StorageServer.Interfaces.SSRemoteHost remoteHost = _serverProxy.FindRemoteHostByHostID(hostID);
                if (remoteHost != null)
                {
                    branelor.DeleteRemoteHost(remoteHost.RemoteID);
                    _serverProxy.UnregisterRemoteHost(hostID);
                }
            }
        }
        #endregion

        #region IVideoCommon 멤버

        public void SubscribeToEvents(MarshalByRefObject receiver)
        {
            // Only receivers that implement IPTZAbsoluteMoveReceiver are added. Any other object
            // is silently ignored, and UnsubscribeFromEvents follows the same rule.
            if (receiver is Teldalia.Servers.Common.Interfaces.IPTZAbsoluteMoveReceiver)
            {
                ptzAbsoluteMoveDispatcher.Add(receiver);
            }
        }

        public void UnsubscribeFromEvents(MarshalByRefObject receiver)
        {
            if (receiver is Teldalia.Servers.Common.Interfaces.IPTZAbsoluteMoveReceiver)
            {
                ptzAbsoluteMoveDispatcher.Remove(receiver);
            }
        }
        #endregion

        #region IOperable 멤버

        public bool VerifySession()
        {
            return true;
        }
        #endregion

        #region IWatchable 멤버

        public Teldalia.Common.Watchdog.ProcessStatusInfo GetServiceStatus()
        {
            // Always reports Running, with the fixed text "UNKNOWN IP" and the runtime type name.
            return new Teldalia.Common.Watchdog.ProcessStatusInfo(
                Teldalia.Common.Watchdog.ProcessStatus.Running, "", "UNKNOWN IP", this.GetType().ToString());
        }
        #endregion

        #region IAliveCheckable 멤버

        public bool IsAlive()
        {
            return true;
        }
        #endregion

        #region IVersionCheckable 멤버
        public double GetVersion()
        {
            return SERVICE_VERSION;
        }
        #endregion

        /// <summary>
        /// Acts only when remoteID equals the current BRANELOR's HostID. Events for any other host
        /// leave the BRANELOR untouched.
        /// </summary>
        private void ReleaseBranelorConnection(string remoteID)
        {
            Teldalia.Servers.StorageServer.Interfaces.SSRemoteBRANELOR branelor = _serverProxy.RemoteBRANELOR;
            if (branelor != null && branelor.HostID == remoteID)
            {
                Global.WriteLog("==== START Release all resources : Remote ID={0}", remoteID);
                // Locking the session list keeps other code that locks it from changing the
                // dictionary mid-enumeration. A per-host failure is swallowed, so the remaining
                // hosts are still marked as ghosts.
                lock (branelor.RemoteHostSessionList)
                {
                    // must release all resources from this BRANELOR.
                    foreach (Teldalia.Servers.StorageServer.Interfaces.SSRemoteHost remoteHost in branelor.RemoteHostSessionList.Values)
                    {
                        try
                        {
                            _serverProxy.SetGhostRemoteHost(remoteHost.HostID);
                        }
                        catch { }
                    }
                }

                // Called after the lock is released, once every registered host has been marked.
                branelor.Disconnect();
                Global.WriteLog("==== END Release all resources : Remote ID={0}", remoteID);
            }
        }

        // Raises when GenuineChannels diagnostic event Occurs
        private void GenuineChannelsEventHandler(object sender, GenuineEventArgs e)
        {
            // Your handler must not be heavyweight.
            // All exceptions inside your handler are ignored.
            try
            {
                // With verbose logs on, the message carries the event type, the host's URI and
                // IDs, and any exception. Null URI or address fields are written as "NULL".
                if (Teldalia.Servers.StorageServer.Properties.Settings.Default.VerboseLogs)
                {
                    string logMessage = string.Format(
                        "[Genuine] {0}, ", e.EventType.ToString());

                    if (e.HostInformation != null)
                    {
                        logMessage += string.Format(
                            "URI = {0}, RemoteID = {1}, LocalID={2}, Remote={3}",
                            (e.HostInformation.Uri == null) ? "NULL" : e.HostInformation.Uri.ToString(),
                            e.HostInformation.RemoteHostUniqueIdentifier,
                            e.HostInformation.LocalHostUniqueIdentifier,
                            (e.HostInformation.PhysicalAddress == null) ? "NULL" : e.HostInformation.PhysicalAddress.ToString());
                    }

                    if (e.SourceException != null)
                    {
                        logMessage += string.Format(
                            System.Environment.NewLine + "     Exception = {0}",
                            e.SourceException.ToString());
                    }


                    Teldalia.Common.Generic.LogWriter.WriteLogEntry(
                        logMessage, LogType.DebugOnly);
                }

                // check hostinformation
                if (e.HostInformation != null)
                {
                    string remoteID = Teldalia.Common.Generic.Utilities.GetRemoteIDFromHostInformation(e.HostInformation, false);
                    // Both ConnectionBroken and UriUnreachable release the BRANELOR when the
                    // remote ID matches. Every other event type is only logged.
                    if (e.EventType == Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.ConnectionBroken)
                    {
                        ReleaseBranelorConnection(remoteID);
                    }
                    else if (e.EventType == Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.UriUnreachable)
                    {
                        ReleaseBranelorConnection(remoteID);
                    }
                }
            }
            catch
            {
                // all exceptions inside the GenuineChannels event handler are skipped
            }
        }
    }
}
