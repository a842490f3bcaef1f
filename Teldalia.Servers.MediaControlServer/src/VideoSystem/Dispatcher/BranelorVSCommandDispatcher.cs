/*
 * Holds the shared routing that dispatcher subclasses use to forward a queued command to one or
 * more storage servers. Each helper reads a routing key from the command's input parameters
 * (DeviceID, DeviceList, SourceID, StorageServerID or TargetStorageServerID). It resolves that key
 * to a server through the storage server manager or the data store, then posts the command there
 * or broadcasts it. RedirectCommand tries these keys in a fixed order chosen by a bit-flag mode,
 * and a null result means "key absent, try the next". Single-server helpers record the chosen
 * server in CurrentStorageServerID, and the first time a SessionID is seen they also record it in
 * a session map that RedirectCommandToLastStorageServerOfSession reads back.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Entities;

using Teldalia.Servers.MediaControlServer.Data;

using Teldalia.Servers.MediaControlServer.Services;

using Teldalia.Servers.MediaControlServer.VideoSystem.Adapter;
using Teldalia.Servers.MediaControlServer.VideoSystem.Types;


namespace Teldalia.Servers.MediaControlServer.VideoSystem.Dispatcher
{
    /// <summary>
    /// Subclasses override DispatchCommand and pick one protected helper per command ID; the fields
    /// below are set only by the two-argument constructor.
    /// </summary>
    internal class BranelorVSCommandDispatcher
    {
        protected BranelorServiceManager _serviceManager;
        protected BranelorVSStorageServerManager _storageServerManager;
        protected BranelorDataStore _dataStore;
        /// <summary>
        /// Overwritten by each single-server redirect through this instance, so it holds the server
        /// ID of the most recent such redirect rather than one tied to a given command.
        /// </summary>
        protected int CurrentStorageServerID;

        /// <summary>
        /// Maps a SessionID to the first storage server ID recorded for it; the code here only adds
        /// entries, and every access locks the dictionary itself.
        /// </summary>
        protected Dictionary<int, int> sessionCurrentStorageServerID = new Dictionary<int, int>();

        #region constructor

        /// <summary>
        /// Creates a new instance of <see cref="BranelorVSCommandDispatcher"/> class.
        /// </summary>
        public BranelorVSCommandDispatcher()
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="BranelorVSCommandDispatcher"/> class.
        /// </summary>
        public BranelorVSCommandDispatcher(BranelorVSStorageServerManager storageServerManager, BranelorServiceManager serviceManager)
        {
            _serviceManager = serviceManager;
            // DataStore is read from the service manager, so the manager must not be null; the
            // parameterless constructor leaves all three references null.
            _dataStore = _serviceManager.DataStore;

            _storageServerManager = storageServerManager;
            
        }

        #endregion

        #region Dispatch Method

        public virtual CommandContext DispatchCommand(
            BranelorVSRemoteHost remoteHost,
            BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            // The base class handles no commands; each dispatcher subclass supplies its own switch
            // on CommandID.
            throw new NotSupportedException();
        }

        #endregion

        #region Protected Method
        protected void UpdateSessionSS(IVideoParameters inputParameters, int storageServerID)
        {
            // Commands without a SessionID leave the session map unchanged.
            if (inputParameters.IsContainValue("SessionID"))
            {
                int sessionID = inputParameters.GetAsInteger("SessionID");
                lock (sessionCurrentStorageServerID)
                {
                    // First write wins: if session 12 was first routed to server 3, a later call
                    // with server 5 still leaves 12 mapped to 3, so later session lookups keep
                    // returning server 3.
                    if (!sessionCurrentStorageServerID.ContainsKey(sessionID))
                    {
                        sessionCurrentStorageServerID[sessionID] = storageServerID;
                    }
                }
            }
           
        }
        protected BranelorVSStorageServer CurrentSessionSS(IVideoParameters inputParameters)
        {
            BranelorVSStorageServer ss;

            if (inputParameters.IsContainValue("SessionID"))
            {
                int sessionID = inputParameters.GetAsInteger("SessionID");
                lock (sessionCurrentStorageServerID)
                {
                    // Returns null both when there is no SessionID and when the session has no
                    // recorded server, and the caller's null check treats the two alike.
                    if (sessionCurrentStorageServerID.ContainsKey(sessionID))
                    {
                        ss = _storageServerManager.GetStorageServerByStorageServerID(sessionCurrentStorageServerID[sessionID]);
                        return ss;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sends the command to the server remembered for its session. It throws
        /// CanNotFoundDeviceConnectionFromStorageServers when no live server is found.
        /// </summary>
        protected CommandContext RedirectCommandToLastStorageServerOfSession(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            BranelorVSStorageServer ss = CurrentSessionSS(commandItem.InputParameters);
            if (ss != null)
            {
                return ss.PostCommand(null, commandItem, ExecuteMode);
            }
            else
                throw new VideoSystemException(VideoSystemExceptionCode.CanNotFoundDeviceConnectionFromStorageServers, commandItem.ServiceID, commandItem.CommandID);
        }

        /// <summary>
        /// Dispatch the command according to deviceList string text.
        /// </summary>
        protected CommandContext RedirectCommandByDeviceList(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode, List<int> deviceList)
        {
            // A null or empty list is not an error; the command is broadcast to all servers
            // instead.
            if (deviceList != null && deviceList.Count > 0)
            {
                // One pending context is shared by every server posted to, so the caller gets a
                // single context for the whole fan-out.
                CommandContext context = CommandContext.NewPendingContext(commandItem.ServiceID, commandItem.CommandID);

                List<int> ssList = new List<int>();

                // Example: devices 3 and 5 connected to server 1 and device 7 connected to server
                // 2 post the command to server 1 once and then to server 2 once. Device IDs
                // unknown to the data store are skipped silently.
                foreach (int deviceID in deviceList)
                {
                    Device device = _dataStore.FindEntityByID<Device>(deviceID);
                    if (device != null)
                    {
                        int ssID = device.ConnectedStorageServerID;
                        // The server ID is recorded before the manager lookup, so a server the
                        // manager cannot find is skipped once and not retried for later devices on
                        // it.
                        if (!ssList.Contains(ssID))
                        {
                            ssList.Add(ssID);

                            BranelorVSStorageServer ss = _storageServerManager.GetStorageServerByStorageServerID(ssID);
                            if (ss != null)
                                ss.PostCommand(context, commandItem, ExecuteMode);

                        }
                    }
                }
                // The context is returned even if no server was posted to, for example when every
                // device ID is unknown.
                return context;
            }
            else
                return RedirectCommandToAllServers(commandItem, ExecuteMode);
        }

        protected CommandContext RedirectCommandByDeviceList(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode, Boolean exceptionOnNoDeviceList, string deviceList)
        {

            // Splits on commas and semicolons and drops empty pieces, so "3;5,,7" gives 3, 5 and
            // 7, while an empty string gives an empty list that leads to a broadcast.
            string[] deviceIDListString = deviceList.Split(new char[] { ',', ';' },StringSplitOptions.RemoveEmptyEntries);
            List<int> deviceIDList = new List<int>();
            try
            {
                foreach(string deviceIDString in deviceIDListString)
                {
                    // Convert.ToInt32 throws on text such as "x" or on a value outside the int
                    // range; any such failure is logged and reported as InvalidParamter for
                    // DeviceList.
                    deviceIDList.Add(Convert.ToInt32(deviceIDString));
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, "DeviceList", commandItem.ServiceID, commandItem.CommandID);
            }
            return RedirectCommandByDeviceList(commandItem, ExecuteMode, deviceIDList);
        }

        protected CommandContext RedirectCommandByDeviceList(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode, Boolean exceptionOnNoDeviceList)
        {
            if(commandItem.InputParameters.IsContainValue("DeviceList"))
            {
                return RedirectCommandByDeviceList(commandItem, ExecuteMode, exceptionOnNoDeviceList, commandItem.InputParameters.GetAsString("DeviceList"));
            }

            // With the flag false, the null return tells RedirectCommand that no DeviceList was
            // given.
            if (exceptionOnNoDeviceList==true)
                throw new VideoSystemException(VideoSystemExceptionCode.ParameterNotFound,"StorageServerID", commandItem.ServiceID, commandItem.CommandID);
            else
                return null;
        }

        protected CommandContext RedirectCommandByDeviceList(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            // The short overload makes DeviceList mandatory.
            return RedirectCommandByDeviceList(commandItem, ExecuteMode, true);
        }

        protected CommandContext RedirectCommandByDeviceID(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode, Boolean exceptionOnNoDeviceID)
        {
            if (commandItem.InputParameters.IsContainValue("DeviceID"))
            {
                int deviceID = commandItem.InputParameters.GetAsInteger("DeviceID");
                // The server is found by device through the manager, not from the device record in
                // the data store.
                BranelorVSStorageServer ss = _storageServerManager.GetStorageServerByDeviceID(deviceID);

                // A present DeviceID with no server throws even when exceptionOnNoDeviceID is
                // false, so RedirectCommand does not fall through to later modes in that case.
                if (ss != null)
                {
                    CurrentStorageServerID = ss.StorageServerRecord.StorageServerID;
                    UpdateSessionSS(commandItem.InputParameters, CurrentStorageServerID);
                    CommandContext context = ss.PostCommand(null, commandItem, ExecuteMode);
                    // The chosen server ID is stamped on the returned context after posting.
                    context.StorageServerID = CurrentStorageServerID;
                    return context;
                }
                else
                    throw new VideoSystemException(VideoSystemExceptionCode.CanNotFoundDeviceConnectionFromStorageServers, commandItem.ServiceID, commandItem.CommandID);
            }
            else
            {
                // This path returns null, so RedirectCommand goes on to the StorageServer or
                // broadcast modes.
                if (exceptionOnNoDeviceID)
                {
                    throw new VideoSystemException(VideoSystemExceptionCode.ParameterNotFound, "DeviceID", commandItem.ServiceID, commandItem.CommandID);
                }else
                {
                    return null;
                }
            }
        }

        protected CommandContext RedirectCommandByDeviceID(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            return RedirectCommandByDeviceID(commandItem, ExecuteMode, true);
        }

        protected CommandContext RedirectCommandByTargetStorageServer(
            BranelorVSCommandQueue.CommandItem commandItem,
            BasicTypes.ExecudeMode ExecuteMode, ref int targetStorageServerID, ref int deviceID)
        {
            // TargetStorageServerID defaults to 0 when absent, and 0 means use the device's
            // connected server. DeviceID is read without a default, and both values go back to the
            // caller through the ref parameters.
            targetStorageServerID = SafeParameter.AsInteger(commandItem.InputParameters, "TargetStorageServerID", 0);
            deviceID = commandItem.InputParameters.GetAsInteger("DeviceID");

            if (targetStorageServerID == 0)
            {
                // An unknown DeviceID combined with no target server is rejected here.
                Device device = _dataStore.FindEntityByID<Device>(deviceID);
                if (device == null)
                    throw new VideoSystemException(VideoSystemExceptionCode.CanNotFoundDeviceConnectionFromStorageServers, commandItem.ServiceID, commandItem.CommandID);
                // Example: with no TargetStorageServerID and device 9 connected to server 4, the
                // command is routed to server 4.
                targetStorageServerID = device.ConnectedStorageServerID;
            }

            BranelorVSStorageServer ss = _storageServerManager.GetStorageServerByStorageServerID(targetStorageServerID);

            if (ss != null)
            {
                CurrentStorageServerID = targetStorageServerID;
                UpdateSessionSS(commandItem.InputParameters, CurrentStorageServerID);
                CommandContext context = ss.PostCommand(null, commandItem, ExecuteMode);
                context.StorageServerID = CurrentStorageServerID;

                return context;
            }
            else
            {
                // When the server is not live, an unknown device throws, while a known device
                // yields an error context instead of an exception.
                Device device = _dataStore.FindEntityByID<Device>(deviceID);
                if (device == null)
                    throw new VideoSystemException(VideoSystemExceptionCode.CanNotFoundDeviceConnectionFromStorageServers, commandItem.ServiceID, commandItem.CommandID);
                else
                    return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
            }
 
        }

        /// <summary>
        /// RedirectCommandBySourceID
        /// </summary>
        protected CommandContext RedirectCommandBySourceID(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode, Boolean exceptionOnNoSourceID)
        {
            if (commandItem.InputParameters.IsContainValue("SourceID"))
            {
                // SourceID is treated as a device ID and routed exactly as in the DeviceID helper.
                int deviceID = commandItem.InputParameters.GetAsInteger("SourceID");
                BranelorVSStorageServer ss = _storageServerManager.GetStorageServerByDeviceID(deviceID);

                if (ss != null)
                {
                    CurrentStorageServerID = ss.StorageServerRecord.StorageServerID;
                    UpdateSessionSS(commandItem.InputParameters, CurrentStorageServerID);
                    CommandContext context = ss.PostCommand(null, commandItem, ExecuteMode);
                    context.StorageServerID = CurrentStorageServerID;
                    return context;
                }
                else
                {
                    // Unlike the DeviceID helper, a known device without a live server yields an
                    // error context rather than an exception.
                    Device device = _dataStore.FindEntityByID<Device>(deviceID);
                    if (device == null)
                        throw new VideoSystemException(VideoSystemExceptionCode.CanNotFoundDeviceConnectionFromStorageServers, commandItem.ServiceID, commandItem.CommandID);
                }
            }
            else
            {
                if (exceptionOnNoSourceID)
                    throw new VideoSystemException(VideoSystemExceptionCode.ParameterNotFound, "SourceID", commandItem.ServiceID, commandItem.CommandID);
            }
            // Also reached when SourceID is missing and exceptions are off, so this helper returns
            // an error context and never null.
            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
        }
        protected CommandContext RedirectCommandBySourceID(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            return RedirectCommandBySourceID(commandItem, ExecuteMode, true);
        }

        /// <summary>
        /// RedirectCommandByStorageServerID
        /// </summary>
        protected CommandContext RedirectCommandByStorageServerID(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode, Boolean exceptionOnNoStorageServerID)
        {
            if (commandItem.InputParameters.IsContainValue("StorageServerID"))
            {
                // CurrentStorageServerID takes the requested ID before the server is confirmed, so
                // it keeps that ID even when the lookup fails and the call throws.
                CurrentStorageServerID = commandItem.InputParameters.GetAsInteger("StorageServerID");
                BranelorVSStorageServer ss = _storageServerManager.GetStorageServerByStorageServerID(CurrentStorageServerID);

                if (ss != null)
                {
                    UpdateSessionSS(commandItem.InputParameters, CurrentStorageServerID);
                    // Unlike the DeviceID and target helpers, this path does not set
                    // StorageServerID on the returned context.
                    return ss.PostCommand(null, commandItem, ExecuteMode);
                }
                else
                    throw new VideoSystemException(VideoSystemExceptionCode.CanNotFoundDeviceConnectionFromStorageServers, commandItem.ServiceID, commandItem.CommandID);
            }
            else
            {
                if (exceptionOnNoStorageServerID)
                    throw new VideoSystemException(VideoSystemExceptionCode.ParameterNotFound, "StorageServerID", commandItem.ServiceID, commandItem.CommandID);
            }
            // Reached only without a StorageServerID; null lets RedirectCommand go on to broadcast.
            return null;
        }

        /// <summary>
        /// redirect command to specific storage server.
        /// </summary>
        protected CommandContext RedirectCommandBySpecificStorageServerID(BranelorVSCommandQueue.CommandItem commandItem, int storageServerID, BasicTypes.ExecudeMode ExecuteMode)
        {
            CurrentStorageServerID = storageServerID;
            BranelorVSStorageServer ss = _storageServerManager.GetStorageServerByStorageServerID(CurrentStorageServerID);

            if (ss != null)
            {
                UpdateSessionSS(commandItem.InputParameters, CurrentStorageServerID);
                return ss.PostCommand(null, commandItem, ExecuteMode);
            }
            // A server the manager cannot find yields an error context, not an exception.
            return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
        }

        protected CommandContext RedirectCommandByStorageServerID(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            return RedirectCommandByStorageServerID(commandItem, ExecuteMode, true);
        }


        /// <summary>
        /// RedirectCommandToAllServers
        /// </summary>
        protected CommandContext RedirectCommandToAllServers(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            // The broadcast is delegated to the manager, which builds the returned context.
            return _storageServerManager.ControlBroadcastService(commandItem, ExecuteMode);           
        }

        protected CommandContext RedirectCommandToConnectedServersForSession(BranelorVSRemoteSessions.SessionInfoForRemote streamSession, BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            // Makes the same broadcast call as RedirectCommandToAllServers.
            return _storageServerManager.ControlBroadcastService(commandItem, ExecuteMode);            
        }

        /// <summary>
        /// These values are bit flags, so combinations are bitwise ORs. AllExceptBroadcating
        /// includes StorageServer and does not include Broadcating.
        /// </summary>
        protected enum RedirectDeviceMode
        {
            Device = 1,
            DeviceList = 2,
            StorageServer = 4,
            Broadcating = 8,
            DeviceOrList = Device | DeviceList,
            DeviceOrListOrBroadcating = Device | DeviceList | Broadcating,
            All = Device | DeviceList | StorageServer | Broadcating,
            AllExceptBroadcating = Device | DeviceList | StorageServer
        }

        protected CommandContext RedirectCommand(BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode, RedirectDeviceMode redirectMode)
        {
            // Each flag is tested on its own, so the order of attempts below stays fixed however
            // the mode value was combined.
            Boolean redirectDevice = ((redirectMode & RedirectDeviceMode.Device) != 0);
            Boolean redirectDevicelist = ((redirectMode & RedirectDeviceMode.DeviceList) != 0);
            Boolean redirectStorageServer = ((redirectMode & RedirectDeviceMode.StorageServer) != 0);
            Boolean redirectBroadcating = ((redirectMode & RedirectDeviceMode.Broadcating) != 0);

            CommandContext context = null;
            // DeviceList is tried first, then DeviceID, then StorageServerID, then broadcast, and
            // the first helper returning non-null ends the search. Example: with
            // AllExceptBroadcating and only StorageServerID=4 present, the list and device helpers
            // return null and the command goes to server 4.
            if (redirectDevicelist)
            {
                // A DeviceList that parses to no IDs is broadcast inside the list helper even when
                // Broadcating is not set in the mode.
                context = RedirectCommandByDeviceList(commandItem, ExecuteMode, false);
                if (context != null)
                    return context;
            }

            if (redirectDevice)
            {
                // A helper can still throw here rather than move on, for example for a present
                // DeviceID whose server cannot be found or for a malformed DeviceList.
                context = RedirectCommandByDeviceID(commandItem, ExecuteMode, false);
                if (context != null)
                    return context;
            }
            if (redirectStorageServer)
            {
                context = RedirectCommandByStorageServerID(commandItem, ExecuteMode, false);
                if (context != null)
                    return context;
            }
            if (redirectBroadcating)
                return RedirectCommandToAllServers(commandItem, ExecuteMode);

            // Reached only when none of the enabled keys was present and broadcasting is not
            // enabled.
            throw new VideoSystemException(VideoSystemExceptionCode.ParameterNotFound, commandItem.ServiceID, commandItem.CommandID);
        }

        #endregion


    }
}
