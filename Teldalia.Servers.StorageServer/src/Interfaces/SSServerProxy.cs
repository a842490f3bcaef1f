using System;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;

using Teldalia.Servers.StorageServer.SubSystems.Handlers;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Services;
using Teldalia.Servers.Common.General;

using Teldalia.Common.Watchdog;


namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Callback for enumerating subsystems; its bool result goes back to the enumerator for each
    /// one.
    /// </summary>
    public delegate bool SubSystemEnumHandler(ISSBaseSubSystem subSystem);

    /// <summary>
    /// Central server object that owns the subsystems, remote hosts, failover and command dispatch.
    /// </summary>
    public interface ISSServerProxy
    {
        /// <summary>
        /// Needs both the data store and the gateway link before the server is started.
        /// </summary>
        bool Initialize(ISSDataStore dataStore, ISSGatewayProxy gatewayProxy);
        void Uninitialize();

        bool WaitConnectFromGateway(StartupMode startupMode);
        bool StartServer();
        void StopServer();

        /// <summary>
        /// The reload flag chooses whether data is loaded again during synchronization.
        /// </summary>
        void SynchronizeWithGateway(bool reload);

        /// <summary>
        /// Failover is started and stopped per server identifier.
        /// </summary>
        bool StartFailover(int serverID);
        bool StopFailover(int serverID);
        void StopAllFailover();

        ProcessStatusInfo GetServiceStatus();

        void AddSubSystem(ISSBaseSubSystem subSystem);

        /// <summary>
        /// Looks a subsystem up by its type, so the registered types should be distinct.
        /// </summary>
        T LookupSubSystem<T>() where T : ISSBaseSubSystem;

        void EnumSubSystems(SubSystemEnumHandler handler);

        bool IsScheduleOn(int scheduleID, String timeZone);
        bool ProcessEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, String sourceDescription = "", DateTime? eventTime = null);
        
        bool ExecuteAction(ActionMessage actionMessage);

        SSRemoteHost RegisterRemoteHost(User user, String remoteHostID, String peerIP);
        void UnregisterRemoteHost(String remoteHostID);
        /// <summary>
        /// Marks a host as a ghost; KillGhostConnections then ends the connections of marked hosts.
        /// </summary>
        void SetGhostRemoteHost(String remoteHostID);
        void KillGhostConnections();

        /// <summary>
        /// Remote hosts can be looked up by an integer identifier or by a string host identifier.
        /// </summary>
        SSRemoteHost FindRemoteHostByRemoteID(int remoteHostID);
        SSRemoteHost FindRemoteHostByHostID(String remoteHostID);

        /// <summary>
        /// Takes both the requesting gateway and host; the output parameters come back through the
        /// ref argument.
        /// </summary>
        CommandContext ExecuteCommand(SSRemoteBRANELOR remoteBRANELOR, 
                                      SSRemoteHost remoteHost,
                                      int ServiceID, 
                                      int CommandID,
                                      IVideoParameters InputParameters, 
                                      ref IVideoParameters OutputParameters);

        IVideoAdapter GetVideoAdapter();

        ISSBackupSubSystem GetBackupSubSystem();

        SSRemoteBRANELOR RemoteBRANELOR
        {
            get;
        }
    }
}
