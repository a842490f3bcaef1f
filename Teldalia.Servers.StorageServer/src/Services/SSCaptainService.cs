/*
 * Exposes a remotely callable service that passes gateway registration and failover start/stop
 * requests to the proxies supplied at construction, and answers liveness and version queries.
 * Registration is bracketed by start and finish log lines. An exception thrown during registration
 * is logged rather than rethrown, so it does not reach the remote caller. The finalizer stops the
 * gateway proxy.
 */
using System;

using Teldalia.Common.Generic;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.Common.Interfaces;

namespace Teldalia.Servers.StorageServer.Services
{
	// @@Service definition
	public class SSCaptainService : MarshalByRefForever, ISSCaptainService
	{
		private const double SERVICE_VERSION = 1.0; // 1.0 -> initial version (1.0.0.16)
		private ISSDataStore _dataStore;
		private ISSGatewayProxy _gatewayProxy;
		private ISSServerProxy _serverProxy;

		public SSCaptainService(ISSDataStore dataStore, ISSGatewayProxy gatewayProxy,
			ISSServerProxy serverProxy)
		{
			this._dataStore = dataStore;
			this._gatewayProxy = gatewayProxy;
			this._serverProxy = serverProxy;
		}

		// @@Deconstructor
		~SSCaptainService()
		{
			this._gatewayProxy.Stop();
		}
		
		#region RemoteEventService Implementation
		public RemoteEventReporter GatewayEventReporter;
		#endregion

		#region ISSCaptainService Implementation
		public void RegisterGatewayBRANELOR(Server gatewayServerRecord, Server ssServer, string securityKey)
		{
			// A null gateway record returns silently, without writing the start or finish log
			// lines.
			if (gatewayServerRecord == null)
				return;

			Global.WriteLog("======= START Gateway register from (BRANELOR Server={0}:{1}) ========", gatewayServerRecord.ServerName, gatewayServerRecord.Address);

			try
			{
				// Any failure here is caught below, so the finish log line is still written after
				// a failed registration.
				this._gatewayProxy.RunGatewayRegistration(gatewayServerRecord, ssServer, securityKey);
			}
			catch (Exception e)
			{
				Global.WriteLog(string.Format("   Exception on Gateway registration (BRANELOR Server={0}:{1})", gatewayServerRecord.ServerName, gatewayServerRecord.Address), e);
			}

			Global.WriteLog("======= FINISH Gateway register from (BRANELOR Server={0}:{1}) ========", gatewayServerRecord.ServerName, gatewayServerRecord.Address);
		}

		public bool StartSSFailover(int serverID)
		{
			// The result is whatever the server proxy reports for that server ID.
			return this._serverProxy.StartFailover(serverID);
		}

		public bool StopSSFailover(int serverID)
		{
			return this._serverProxy.StopFailover(serverID);
		}
		#endregion

		#region IServerConnectionService Implementation

		public bool IsAlive()
		{
			// Returns true unconditionally; a caller learns the service is reachable simply
			// because the call completes.
			return true;
		}

		public double GetVersion()
		{
			return SERVICE_VERSION;
		}
		#endregion
	}
}
