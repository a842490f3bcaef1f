/*
 * Keeps a registry of storage-server wrappers keyed by integer ID, and routes video commands
 * either to one of five command dispatchers chosen by service number or, for broadcasts, to every
 * registered server. LoadServers rebuilds the registry from a list of records, and
 * AddStorageServer and DeleteStorageServer change it one entry at a time. Several lookups search
 * it by storage-server ID, server ID, device, connection ID or remote host information. An
 * initialized flag gates StartAll and ControlService, so Initialize has to run before servers are
 * started or commands are accepted; Uninitialize clears the flag and stops every server. The
 * lookup and registry-changing methods catch and log exceptions, then return null or nothing
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using Belikov.GenuineChannels.TransportContext;

using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

using Teldalia.Servers.MediaControlServer.Services;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Servers.MediaControlServer.VideoSystem.Dispatcher;
using Teldalia.Servers.MediaControlServer.VideoSystem.Types;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Adapter
{
    /// <summary>
    /// Holds one BranelorVSStorageServer per storage server, plus the five command dispatchers that
    /// video commands are routed to. Every access to the server dictionary is done under a lock on
    /// the dictionary itself.
    /// </summary>
    class BranelorVSStorageServerManager
    {
        private BranelorServiceManager _serviceManager;
        private BranelorDataService _dataService;
        private BranelorEventService _eventService;
        private BranelorDataStore _dataStore;
        /// <summary>
        /// Wrapper whose host is the local machine, set by LoadServers. The ID lookups check it
        /// before scanning the dictionary, and DeleteStorageServer clears it when that wrapper is
        /// removed.
        /// </summary>
        private BranelorVSStorageServer _storageServerLocalHost = null;
        /// <summary>
        /// LoadServers keys entries by the record's ID, while AddStorageServer and
        /// DeleteStorageServer use StorageServerID as the key.
        /// </summary>
        private Dictionary<int, BranelorVSStorageServer> _SSRemotingConnections = new Dictionary<int,BranelorVSStorageServer>();

        /// <summary>
        /// One dispatcher per service number used by ControlService. Each is built with this
        /// manager and the service manager, so it can call back into the lookups here.
        /// </summary>
        private BranelorVSCommandDispCore _Core;
        private BranelorVSCommandDispDevice _Device;
        private BranelorVSCommandDispStreaming _Streaming;
        private BranelorVSCommandDispSystem _System;
        private BranelorVSCommandDispFileSystem _FileSystem;

        /// <summary>
        /// Set by Initialize and cleared by Uninitialize. While it is false, StartAll and
        /// ControlService only log and return.
        /// </summary>
        private bool _Initialized = false;

        public BranelorVSStorageServerManager(BranelorServiceManager serviceManager)
        {
            _serviceManager = serviceManager;
            _dataService = _serviceManager.DataService;
            _eventService = _serviceManager.EventService;
            _dataStore = _serviceManager.DataStore;

            _Core = new BranelorVSCommandDispCore(this, _serviceManager);
            _Device = new BranelorVSCommandDispDevice(this, _serviceManager);
            _Streaming = new BranelorVSCommandDispStreaming(this, _serviceManager);
            _System = new BranelorVSCommandDispSystem(this, _serviceManager);
            _FileSystem = new BranelorVSCommandDispFileSystem(this, _serviceManager);
        }

        /// <summary>
        /// Only sets the flag. Connecting the servers is left to StartAll, which refuses to run
        /// until this has been called.
        /// </summary>
        public void Initialize()
        {
            if (!_Initialized)
            {
                _Initialized = true;
            }
        }

        public void Uninitialize()
        {
            if (_Initialized)
            {
                // The flag is cleared before StopAll, so a second call does nothing and
                // ControlService refuses new commands from this point on.
                _Initialized = false;
                StopAll();
            }
            
        }

        /// <summary>
        /// load all servers
        /// </summary>
        public void LoadServers(BranelorDataStore dataStore, SortedBindingList<StorageServer> storageServers)
        {
            // Replaces the registry contents with one new wrapper per record; none of them is
            // started here. An exception ends the loop, and the wrappers added before it stay in
            // the registry.
            try
            {
                lock (_SSRemotingConnections)
                {
                    _SSRemotingConnections.Clear();
                    foreach (StorageServer ss in storageServers)
                    {
                        BranelorVSStorageServer branelorServer = new BranelorVSStorageServer(_serviceManager, ss);

                        // If several records are local, the last one in the list becomes the
                        // local-host reference.
                        if (ss.Server.IsLocalHost())
                        {
                            _storageServerLocalHost = branelorServer;
                        }
                        
                        LogWriter.WriteLogEntry(string.Format("LoadServer ServerName={0}, ServierID={1}, Host={2}, IP={3}", ss.Name, ss.StorageServerID, ss.Server.HostName, ss.Server.IP)); 

                        // Dictionary.Add throws on a repeated key; the catch below logs it, and
                        // the load stops at that record.
                        _SSRemotingConnections.Add( ss.ID, branelorServer);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Returns the new wrapper, or null if a server with that StorageServerID already exists or
        /// adding it fails. The branelorServer argument is not read. The new server is not started here.
        /// </summary>
        public BranelorVSStorageServer AddStorageServer( StorageServer storageServer, Server branelorServer)
        {
            try
            {
                // The lookup compares each record's StorageServerID and also checks the local-host
                // reference, so an ID already loaded by LoadServers is found as well.
                if (GetStorageServerByStorageServerID(storageServer.StorageServerID) == null)
                {
                    
                    BranelorVSStorageServer ss = new BranelorVSStorageServer(_serviceManager, storageServer);
                    lock (_SSRemotingConnections)
                    {
                        _SSRemotingConnections.Add(storageServer.StorageServerID, ss);
                    }
                    LogWriter.WriteLogEntry(string.Format("AddServer ServerName={0}, ServierID={1}, Host={2}, IP={3}", storageServer.Name, storageServer.StorageServerID, storageServer.Server.HostName, storageServer.Server.IP)); 
                    return ss;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null; 
        }

        
        /// <summary>
        /// Removes the wrapper under the lock, clears the local-host reference if it pointed at
        /// that wrapper, then stops the wrapper. An ID that is not found changes nothing.
        /// </summary>
        public void DeleteStorageServer(int storageServerID)
        {
            try
            {
                BranelorVSStorageServer ss = GetStorageServerByStorageServerID(storageServerID);
                if (ss != null)
                {
                    lock (_SSRemotingConnections)
                    {
                        if (_SSRemotingConnections.ContainsKey(storageServerID))
                        {
                            _SSRemotingConnections.Remove(storageServerID);
                        }

                        if (_storageServerLocalHost == ss)
                        {
                            _storageServerLocalHost = null;
                        }
                    }

                    // Stop runs after the lock is released, so other lookups are not held up while
                    // this server shuts down.
                    ss.Stop(true);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Callback for EnumStorageServers. It receives each server, its zero-based position, the
        /// total count and the caller's param; returning false ends the enumeration.
        /// </summary>
        public delegate bool EnumStorageServerHandler(BranelorVSStorageServer storageServer, int index, int count, object param);

        public int EnumStorageServers(EnumStorageServerHandler callback, object param)
        {
            // Servers are copied under the lock and the callbacks run on the copy. The lock is
            // therefore not held during callbacks, and changes to the registry in the meantime do
            // not disturb the loop.
            List<BranelorVSStorageServer> ssList = new List<BranelorVSStorageServer>();
          
            lock (_SSRemotingConnections)
            {
                foreach (BranelorVSStorageServer ss in _SSRemotingConnections.Values)
                {
                    ssList.Add(ss);
                }
            }
   
            // count is incremented before each callback, so the return value includes the server
            // whose callback returned false. With three servers and false on the second, the
            // method returns 2.
            int count = 0;
            foreach (BranelorVSStorageServer ss in ssList)
            {
                if (!callback(ss, count++, ssList.Count, param))
                {
                    break;
                }
            }

            return count;
        }

        /// <summary>
        /// Refused while uninitialized. Each wrapper is started while the lock is held, and an
        /// exception from one Start leaves the servers after it unstarted.
        /// </summary>
        public void StartAll()
        {
            if (!_Initialized)
            {
                LogWriter.WriteLogEntry("Cound not start StorageServer connection on Standby Mode");
                return;
            }

            try
            {
                lock (_SSRemotingConnections)
                {
                    foreach (BranelorVSStorageServer ss in _SSRemotingConnections.Values)
                    {
                        ss.Start();
                    }
                }

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Not gated by the flag, so Uninitialize can call it after clearing the flag. An exception
        /// from one Stop leaves the servers after it running.
        /// </summary>
        public void StopAll()
        {
            try
            {
                lock (_SSRemotingConnections)
                {
                    foreach (BranelorVSStorageServer ss in _SSRemotingConnections.Values)
                    {
                        ss.Stop(true);
                    }
                }
                
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }


        /// <summary>
        /// Resolves the device through the data store, then looks up its ConnectedStorageServerID.
        /// An unknown device, or a server that is not registered, gives null.
        /// </summary>
        public BranelorVSStorageServer GetStorageServerByDeviceID(int DeviceID)
        {
            
            try
            {
                Device device = _dataStore.FindEntityByID<Device>(DeviceID);
                if (device != null)
                {
                    return GetStorageServerByStorageServerID(device.ConnectedStorageServerID);
                }
       
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }


        /// <summary>
        /// Returns the first wrapper whose CompareConnectionID matches, or null when none does.
        /// </summary>
        public BranelorVSStorageServer GetStorageServerByConnectionID(string ConnectionID)
        {
            try
            {
                lock (_SSRemotingConnections)
                {
                    foreach (BranelorVSStorageServer ss in _SSRemotingConnections.Values)
                    {
                        if (ss.CompareConnectionID(ConnectionID))
                        {
                            return ss;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        /// <summary>
        /// Null host info gives null. Otherwise the URI and both host identifiers are read once,
        /// passed to each wrapper's CompareHostInformation, and the first match is returned.
        /// </summary>
        public BranelorVSStorageServer GetStorageServerByHostInfo(HostInformation hostInfo)
        {
            try
            {
                if (hostInfo == null)
                {
                    return null;
                }

                string strUri = hostInfo.Uri;
                int RemoteHostUniqueIdentifier = hostInfo.RemoteHostUniqueIdentifier;
                int LocalHostUniqueIdentifier = hostInfo.LocalHostUniqueIdentifier;

                
                lock (_SSRemotingConnections)
                {
                    foreach (BranelorVSStorageServer ss in _SSRemotingConnections.Values)
                    {
                        if (ss.CompareHostInformation(strUri, RemoteHostUniqueIdentifier, LocalHostUniqueIdentifier))
                        {
                            return ss;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        /// <summary>
        /// Matches on StorageServerRecord.StorageServerID rather than on the dictionary key, so it
        /// finds an entry whatever key it was stored under. The local-host reference is tried
        /// first.
        /// </summary>
        public BranelorVSStorageServer GetStorageServerByStorageServerID(int StorageServerID)
        {
            try
            {
                lock (_SSRemotingConnections)
                {
                    if (_storageServerLocalHost != null && _storageServerLocalHost.StorageServerRecord.StorageServerID == StorageServerID)
                    {
                        return _storageServerLocalHost;
                    }

                    foreach (BranelorVSStorageServer ss in _SSRemotingConnections.Values)
                    {
                        if (ss.StorageServerRecord.StorageServerID == StorageServerID)
                        {
                            return ss;
                        }

                        ss.StorageServerRecord.Server.IsLocalHost();
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        /// <summary>
        /// The same search as by storage-server ID, but on the record's ServerID. When several
        /// records share a ServerID, the local-host one is returned, or else the first in
        /// dictionary order.
        /// </summary>
        public BranelorVSStorageServer GetStorageServerByServerID(int ServerID)
        {
            try
            {
                lock (_SSRemotingConnections)
                {
                    if (_storageServerLocalHost != null && _storageServerLocalHost.StorageServerRecord.ServerID == ServerID)
                    {
                        return _storageServerLocalHost;
                    }

                    foreach (BranelorVSStorageServer ss in _SSRemotingConnections.Values)
                    {
                        if (ss.StorageServerRecord.ServerID == ServerID)
                        {
                            return ss;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        /// <summary>
        /// Copies the dictionary values under the lock.
        /// </summary>
        public List<BranelorVSStorageServer> GetStorageServerList()
        {
            List<BranelorVSStorageServer> ssList = new List<BranelorVSStorageServer>();
            lock (_SSRemotingConnections)
            {
                ssList.AddRange(_SSRemotingConnections.Values);
            }
            return ssList;
        }

        /// <summary>
        /// Holds the device IDs that GetStorageControlDevices groups under one server.
        /// </summary>
        public class StorageControlDevices
        {
            public List<int> DeviceList = new List<int>();

            /// <summary>
            /// Joins the IDs with commas and no trailing comma: [3, 7, 9] gives "3,7,9", a single
            /// item gives just that number, and an empty list gives an empty string.
            /// </summary>
            public string GetDeviceListText()
            {
                string Text = "";
                for (int i = 0; i < DeviceList.Count - 1; i++)
                {
                    Text += DeviceList[i].ToString() + ",";
                }

                if (DeviceList.Count > 0)
                {
                    Text += DeviceList[DeviceList.Count - 1];
                }

                return Text;
            }
        }

        /// <summary>
        /// Groups the IDs in a comma-separated string by the ServerID of each device's storage
        /// server. For "5,8,x", with devices 5 and 8 on a storage server whose ServerID is 2, the
        /// result maps 2 to [5, 8], and the "x" part is logged and skipped. Devices without a
        /// registered server are dropped. A null string throws at Split, outside the per-item
        /// catch.
        /// </summary>
        public Dictionary<int, StorageControlDevices> GetStorageControlDevices(string DeviceList)
        {
            
            string[] deviceArray = DeviceList.Split(new char[]{','});

            Dictionary<int, StorageControlDevices> _Result = new Dictionary<int, StorageControlDevices>();

            foreach (string strDevID in deviceArray)
            {
                try
                {
                    // Convert.ToInt32 accepts surrounding spaces, so "5, 8" works. An empty part,
                    // such as one from a trailing comma, throws FormatException and is logged. A
                    // repeated ID is added again.
                    int DeviceID = Convert.ToInt32(strDevID);
                    BranelorVSStorageServer branelorStorageServer = GetStorageServerByDeviceID(DeviceID);
                    if (branelorStorageServer != null)
                    {
                        StorageControlDevices scDevices;
                        // The grouping key is ServerID, not StorageServerID, so devices on
                        // different storage servers that share a ServerID end up in one group.
                        if (!_Result.ContainsKey(branelorStorageServer.StorageServerRecord.ServerID))
                        {
                            scDevices = new StorageControlDevices();
                            _Result.Add(branelorStorageServer.StorageServerRecord.ServerID, scDevices);

                        }
                        else
                        {
                            scDevices = _Result[branelorStorageServer.StorageServerRecord.ServerID];
                        }

                        scDevices.DeviceList.Add(DeviceID);

                    }
   
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }

            }

            return _Result;
        }

        /// <summary>
        /// Queues an unregister of the host on every server while the lock is held. Then the device
        /// and file-system dispatchers reset that host's PTZ lock, voice talk and instant record
        /// state. An exception at any step skips the steps after it.
        /// </summary>
        public void UninitializeRemoteHost(string hostID)
        {
            try
            {
                lock (_SSRemotingConnections)
                {
                    foreach (BranelorVSStorageServer ss in _SSRemotingConnections.Values)
                    {
                        ss.QueueUnregisterRemoteHost(hostID);
                    }
                }

                _Device.ResetPTZLockByHost(hostID);
                _Device.ResetVoiceTalkByHost(hostID);
                _FileSystem.ResetInstantRecordByHost(hostID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Resets the same three kinds of state, keyed by storage-server ID. It neither changes the
        /// registry nor stops the server.
        /// </summary>
        public void UninitializeStorageServer(int storageServerID)
        {
            try
            {
                _Device.ResetPTZLockByStorageServerID(storageServerID);
                _Device.ResetVoiceTalkByStorageServerID(storageServerID);
                _FileSystem.ResetInstantRecordByStorageServerID(storageServerID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Values captured once and posted unchanged to every server by the broadcast callback.
        /// </summary>
        private class BroadcastItem
        {
            public CommandContext BroadcastContext;
            public string HostID;

            public int ServiceID;
            public int Command;

            public IVideoParameters InputParameters;
            
            public ExecudeMode ExecuteMode;
            public int LifeTime;

        }

        /// <summary>
        /// Posts one command to every registered server under a single shared context. If there is
        /// no current remote host, or no servers are registered, the context comes back in Error
        /// state with ContextID 0. This method does not check the initialized flag.
        /// </summary>
        public CommandContext ControlBroadcastService(BranelorVSCommandQueue.CommandItem commandItem, ExecudeMode ExecuteMode)
        {
            BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetCurrentHost();

            BroadcastItem broadcastItem = new BroadcastItem();
            CommandContext context = CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);

            if (remoteHost == null)
            {
                context.ContextID = 0;
                context.State = CommandContext.ContextState.Error;
                return context;
            }

            broadcastItem.ServiceID = commandItem.ServiceID;
            broadcastItem.Command = commandItem.CommandID;
            broadcastItem.InputParameters = commandItem.InputParameters;
            broadcastItem.LifeTime = commandItem.LifeTime;
            broadcastItem.ExecuteMode = ExecuteMode;
            broadcastItem.HostID = remoteHost.HostID;
            broadcastItem.BroadcastContext = context;

            EnumStorageServerHandler callback = delegate(BranelorVSStorageServer storageServer, int index, int count, object param)
            {
             
                // The enumeration param is not read; the values come from broadcastItem through
                // the closure. Each post carries the shared context, its ContextID and the total
                // server count.
                storageServer.PostCommand(context, broadcastItem.HostID,
                    broadcastItem.ServiceID,
                    broadcastItem.Command,
                    broadcastItem.BroadcastContext.ContextID,
                    count,
                    broadcastItem.InputParameters,
                    null,
                    (int)broadcastItem.ExecuteMode,
                    broadcastItem.LifeTime);

                return true;
            };


            // The callback always returns true, so this equals the number of servers in the copy
            // taken by EnumStorageServers.
            int CountOfBroadcast = EnumStorageServers(callback, broadcastItem);
            context.CountOfBroadcast = CountOfBroadcast;

            if (CountOfBroadcast > 0)
            {
                context.State = CommandContext.ContextState.Broadcasting;
            }
            else
            {
                context.ContextID = 0;
                context.State = CommandContext.ContextState.Error;
            }


            return context;
        }

        /// <summary>
        /// While uninitialized, returns an error context. Otherwise it builds a command item tagged
        /// with the caller's host ID and hands it to the dispatcher for the service number: 0 core,
        /// 1 device, 2 streaming, 4 file system, 255 system. Any other number throws
        /// VideoSystemException instead of returning an error context. OutputParameters is passed
        /// into the command item, and this method never assigns it.
        /// </summary>
        public CommandContext ControlService(BranelorVSRemoteHost remoteHost, int ServiceID, int CommandID, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime)
        {
            if (!_Initialized)
            {
                LogWriter.WriteLogEntry(string.Format("Cound not execute video service on Standby Mode [Command={0}]", CoreService.GetCommandName(ServiceID, CommandID)));
                return CommandContext.NewErrorContext(ServiceID, CommandID);//error
            }

            BranelorVSCommandQueue.CommandItem commandItem = BranelorVSCommandQueue.CommandItem.NewCommand(ServiceID, CommandID, InputParameters, OutputParameters, LifeTime);
            commandItem.HostID = remoteHost.HostID;

            switch (ServiceID)
            {
                case 0:
                    return _Core.DispatchCommand(remoteHost, commandItem, (ExecudeMode)ExecuteMode);
                case 1:
                    return _Device.DispatchCommand(remoteHost, commandItem, (ExecudeMode)ExecuteMode);
                case 2:
                    return _Streaming.DispatchCommand(remoteHost, commandItem, (ExecudeMode)ExecuteMode);
                case 255:
                    return _System.DispatchCommand(remoteHost, commandItem, (ExecudeMode)ExecuteMode);
                case 4:
                    return _FileSystem.DispatchCommand(remoteHost, commandItem, (ExecudeMode)ExecuteMode);
                default:
                    throw new VideoSystemException(VideoSystemExceptionCode.InvalidCommandRequest, ServiceID, CommandID);
            }
        }
    }

}
