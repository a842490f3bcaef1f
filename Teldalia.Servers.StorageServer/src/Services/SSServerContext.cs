/*
 * Builds and wires the storage server's core objects: a local data store feeding a data service,
 * which backs the data store, plus a server proxy and a gateway proxy. InitializeSystem
 * initializes the server proxy once and subscribes to session-loss and gateway connect/disconnect
 * events, and FinalizeSystem removes those subscriptions and uninitializes. On gateway connection,
 * the data service is switched to the gateway's and the server proxy synchronizes, cleaning first
 * when the gateway changed. On disconnection, the data service is cleared and the store is saved
 * to its file cache.
 */
using System;

using Teldalia.Common.Generic;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.SubSystems;
using Teldalia.Servers.StorageServer.DataObjects;

namespace Teldalia.Servers.StorageServer.Services
{
	class SSServerContext
	{
		private SSServerProxy _serverProxy;
		private SSGatewayProxy _gatewayProxy;
		private SSDataStore _dataStore;
		
		private SSLocalDataStore _localDataService;
		private SSDataService _serverDataService;

		public SSServerContext()
		{
			// The construction order is required, because each of these objects takes the one
			// built just before it.
			this._localDataService = new SSLocalDataStore();
			this._serverDataService = new SSDataService(_localDataService);
			this._dataStore = new SSDataStore(_serverDataService);
			this._serverProxy = new SSServerProxy();
			this._gatewayProxy = new SSGatewayProxy(_dataStore);
		}

		public SSDataStore DataStore
		{
			get
			{
				return this._dataStore;
			}
		}
	
		#region Initialize and Finalize

		public bool InitializeSystem()
		{
			// A second call returns false without subscribing the handlers again, so events are
			// not handled twice.
			if (this._serverProxy.IsInitialized)
			{
				Global.WriteLog("Already Initialized system!");
				return false;
			}

			if (this._serverProxy.Initialize(_dataStore, _gatewayProxy))
			{
				this._serverDataService.SessionLost += new EventHandler(_serverDataService_SessionLost);

				this._gatewayProxy.GatewayConnected += new VoidDelegate(_gatewayProxy_GatewayConnected);
				this._gatewayProxy.GatewayDisconnected += new GatewayEventHandler(_gatewayProxy_GatewayDisconnected);

				Global.WriteLog("Initialize system success");
				return true;
			}

			Global.WriteLog("FAILED to initialize system");
			return false;
		}

		public void FinalizeSystem()
		{
			if (this._serverProxy.IsInitialized)
			{
				// Removal with a new delegate works because delegates compare equal by target and
				// method.
				this._serverDataService.SessionLost -= new EventHandler(_serverDataService_SessionLost);

				this._gatewayProxy.GatewayConnected -= new VoidDelegate(_gatewayProxy_GatewayConnected);
				this._gatewayProxy.GatewayDisconnected -= new GatewayEventHandler(_gatewayProxy_GatewayDisconnected);

				this._serverProxy.Uninitialize();
			}
		}
		
		public void WaitForStop()
		{
			this._serverProxy.WaitForStop();
		}

		public void ResetInteractiveMode()
		{
			this._serverProxy.ResetInteractiveMode();
		}

		#endregion

		#region Start/Stop Storage Server
		public bool StartStorageServer()
		{
			return this._serverProxy.StartServer();
		}

		public void StopStorageServer()
		{
			this._serverProxy.StopServer();
		}
		#endregion



		private void _serverDataService_SessionLost(object sender, EventArgs e)
		{
			// Reconnection is attempted only while a gateway is connected; otherwise a lost
			// session is ignored.
			if(this._gatewayProxy.IsGatewayConnected)
			{
				this._gatewayProxy.RunReconnectGateway();
			}
		}

		private void _gatewayProxy_GatewayConnected()
		{
			bool needClean = false;

			this._serverDataService.DataService = this._gatewayProxy.DataService;
			
			// A different gateway forces a clean sync; for example, a stored ID of 3 and a remote
			// ID of 5 set needClean and store 5.
			if (this._dataStore.GatewayServerID != this._gatewayProxy.RemoteServer.ServerID)
			{
				needClean = true;
				this._dataStore.GatewayServerID = this._gatewayProxy.RemoteServer.ServerID;
			}
			else
			{
				Teldalia.Common.Entities.Server gatewayServerRecord = 
					this._dataStore.FindEntityByID<Teldalia.Common.Entities.Server>(_dataStore.GatewayServerID);

				// With the same ID, a clean sync is still needed if the record is missing, is not
				// a MediaControlServer, or its address has changed.
				needClean = 
					gatewayServerRecord == null 
					|| gatewayServerRecord.ServerType != Teldalia.Common.Entities.ServerType.MediaControlServer
					|| gatewayServerRecord.Address != this._gatewayProxy.RemoteServer.Address;
			}

			this._serverProxy.SynchronizeWithGateway(needClean);

		}

		private void _gatewayProxy_GatewayDisconnected(Belikov.GenuineChannels.TransportContext.HostInformation hostInformation)
		{
			// Clearing the gateway data service detaches the data layer before the current store
			// contents are saved to the file cache.
			this._serverDataService.DataService = null;
			this._dataStore.SaveToFileCache();
			
		}
	}
}
