/*
 * Initialize stores the proxy and data store and starts one TCP export server, and Uninitialize
 * stops it so a later Initialize can start it again. Each incoming connection gets its own
 * ExportServerProtocol, built from the allowed-GUID list this class holds. The remaining subsystem
 * callbacks have empty bodies, and OnExecuteAction reports every action as not handled.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.VideoSystem.Interfaces;

using Teldalia.Common.Entities;
using Teldalia.Servers.StorageServer.Interfaces;


using Teldalia.Common.Generic;
using Teldalia.Common.Protocols.Export;
using Teldalia.Common.EventSystem;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Data;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    /// <summary>
    /// Hosts the export server used for backups; most subsystem callbacks take no action here.
    /// </summary>
    class SSBackupSubSystem : ISSBackupSubSystem
    {
        private ISSDataStore _dataStore;
        private ISSServerProxy _serverProxy;
        private IVideoAdapter _videoAdapter;

        /// <summary>
        /// One server instance lives as long as this object and is stopped and restarted across
        /// Initialize and Uninitialize cycles.
        /// </summary>
        private Teldalia.Common.Generic.SyncTCPServer exportServer = new Teldalia.Common.Generic.SyncTCPServer();
        private bool _isStarted;
        /// <summary>
        /// This same list instance is passed to every protocol created in
        /// exportServer_BeforeCreateProtocol.
        /// </summary>
        private List<Guid> allowedGuids = new List<Guid>();
        public SSBackupSubSystem()
        {
            // The handler is attached once, in the constructor, so repeated Initialize and
            // Uninitialize cycles never attach it twice.
            exportServer.BeforeCreateProtocol += new BeforeCreateProtocolEventHandler(exportServer_BeforeCreateProtocol);
        }

        bool ISSBaseSubSystem.Initialize(ISSServerProxy serverProxy, ISSDataStore dataStore)
        {
            // Initialize works only once until Uninitialize; later calls return false and leave the running export
            // server as it is.
            if (!_isStarted)
            {
                _serverProxy = serverProxy;
                _dataStore = dataStore;
                // serverProxy must not be null, because the adapter is fetched from it before the
                // server starts.
                _videoAdapter = _serverProxy.GetVideoAdapter();                
                
                // The export server listens on TCP port 8736.
                exportServer.Start(8736, typeof(ExportServerProtocol));
                
                // The flag is set only after Start returns, so if Start throws, _isStarted stays
                // false and a later Initialize call can try again.
                _isStarted = true;
                return true;
            }
            return false;
        }

        void ISSBaseSubSystem.Uninitialize()
        {
            exportServer.Stop();
            // Clearing the flag lets the next Initialize call replace the proxy and data store and
            // start the same server object again.
            _isStarted = false;
        }

        /// <summary>
        /// Always reports initialized, whether or not Initialize has run.
        /// </summary>
        bool ISSBaseSubSystem.IsInitialized()
        {
            return true;
        }

        void ISSBaseSubSystem.OnCoreEvent(int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
        }

        void ISSBaseSubSystem.OnCoreResult(CommandItem command, IVideoParameters ResultParameters)
        {
        }

        void ISSBaseSubSystem.OnServerDataChanging(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData)
        {
        }

        void ISSBaseSubSystem.OnServerDataChanged(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData)
        {
        }

        void ISSBaseSubSystem.OnDataAdded(TeldaliaBase entity)
        {
        }

        void ISSBaseSubSystem.OnDataUpdated(TeldaliaBase entity, EntityChanges fieldChanges)
        {
            
        }

        void ISSBaseSubSystem.OnDataDeleted(EntityType entityType, int deletedEntityID)
        {
        }

        bool ISSBaseSubSystem.OnExecuteAction(ActionMessage actionMessage, ActionGroupEnum actionGroup)
        {
            // Returning false reports that this subsystem took no action for the message.
            return false;
        }


        void ISSBaseSubSystem.OnScheduleChanged(Schedule schedule, bool IsRise, string timeZone)
        {
        }

        public void AddAllowedClientGuid(Guid guid)
        {
            lock (allowedGuids)
            {
            }
        }

        private void exportServer_BeforeCreateProtocol(object sender, BeforeCreateProtocolEventArgs e)
        {
            // Each new connection gets a protocol built with the shared allowed-GUID list.
            ExportServerProtocol protocol = new ExportServerProtocol(this.allowedGuids);
            // Assigning NewProtocol hands the server the protocol to use for this connection.
            e.NewProtocol = protocol;
        }
    }
}
