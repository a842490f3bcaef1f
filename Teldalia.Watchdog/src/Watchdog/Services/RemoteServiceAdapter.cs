using System;

using Belikov.GenuineChannels;
using Belikov.GenuineChannels.TransportContext;
using Belikov.GenuineChannels.DotNetRemotingLayer;

using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Watchdog.DataObjects;
using Teldalia.Watchdog.Properties;
using Teldalia.Servers.Common.Interfaces;

namespace Teldalia.Watchdog.Services
{
	/// <summary> It represents adapter that provides a services to connect to remote services. </summary>
	public class RemoteServiceAdapter : IDisposable
	{
		#region Fields
		/// <summary>
		/// Guards connect and disconnect, so isConnected and the service references change
		/// together.
		/// </summary>
		private object objLock = new object();
		private ClientTcpChannel channel;
		private ISecurityService securityService;
		private IBranelorDataService dataService;
		private RemoteDataServiceAdapter dataServiceAdapter;
		private WatchdogDataStore dataStore;
		private HostInformation hostInformation;
		private bool isConnected = false;
		private string serverAddress;
		private int serverPort;
		private int thisServerID;
		private int connectTimeoutSec = 5;
		private bool isGatewayServer;
		public event EventHandler Disconnected;
		public event EventHandler DataStoreChanged;
		#endregion Fields

		#region Constructor

		/// <summary> Initializes a new instance of a <see cref="RemoteServiceAdapter"/> class. </summary>
		public RemoteServiceAdapter()
		{
			this.channel = new ClientTcpChannel();
		}
		#endregion Constructor

		#region Properties

		/// <summary> Retrieves timeout to request target service. </summary>
		public int ConnectTimeoutSec
		{
			get { return connectTimeoutSec; }
			set { connectTimeoutSec = value; }
		}

		/// <summary> Security interface that provides a services to process user authentication. </summary>
		public ISecurityService SecurityService { get { return this.securityService; } }

		/// <summary> Store of data </summary>
        public WatchdogDataStore DataStore { get { return this.dataStore; } }

		/// <summary> IP address or name </summary>
		public string Address { get { return this.serverAddress; } set { if ( IsConnected ) return; else this.serverAddress = value; } }

		/// <summary> Service port </summary>
		public int Port { get { return this.serverPort; } set { if ( IsConnected ) return; else this.serverPort = value; } }

		/// <summary> Id of a Server where Watchdog runs. </summary>
		public int ServerID { get { return this.thisServerID; } set { if ( IsConnected ) return; else this.thisServerID = value; } }

		/// <summary> Whether service connected or not. </summary>
		public bool IsConnected { get { return this.isConnected; } }

		/// <summary> Whether this server is gateway or not. </summary>
		public bool IsGatewayServer { get { return this.isGatewayServer; } }
		#endregion // Properties

		#region Others

		/// <summary> Create instance of a remote service. </summary>
		/// <typeparam name="T"> Inteface type that provide a listed methods as service. </typeparam>
		/// <param name="serviceName"> Name of target service (infact, it takes pass to a service). </param>
		protected T ConnectService<T> ( string serviceName ) where T : IRemoteService
		{
			string objectUri = Teldalia.Common.Generic.Remoting.GetUri
				( this.channel.Channel.UrlPrefix
				, this.Address
				, this.Port
				, serviceName );

			// Returns whatever ActivateRemotedService gives back, with the configured timeout in
			// seconds.
			return Common.Generic.Remoting.ActivateRemotedService<T>(objectUri, null, this.connectTimeoutSec);
		}

		/// <summary> Disconnect all remoting interface. </summary>
		protected void DisconnectCore ( bool disposeDataStore )
		{
			lock ( this.objLock )
			{
				// Repeated calls are harmless, because the teardown runs only while connected.
				if ( this.isConnected == false )
					return;

				/// Un-register global event
				GenuineGlobalEventProvider.GenuineChannelsGlobalEvent -= new GenuineChannelsGlobalEventHandler(this.GenuineGlobalEventProvider_GenuineChannelsGlobalEvent);

				/// Dispose crrent data store
				if ( disposeDataStore && this.dataStore != null )
				{
					this.dataStore.Dispose ( );
					this.dataStore = null;
				}

				/// Dispoes data service adapter
				if ( this.dataServiceAdapter != null )
				{
					this.dataServiceAdapter.Disconnect ( );
					this.dataServiceAdapter = null;
				}

				/// Dispose from host (release host resources)
				try
				{
					// Frees channel resources held for the security service host, so a later
					// connect builds a fresh connection. Errors here are ignored.
					if ( ( this.channel != null ) && ( this.securityService != null ) )
					{
						this.channel.ReleaseHostResources
							( (MarshalByRefObject)this.securityService
							, new Exception ( "Fail disconnect service." )
							);
					}
				}
				catch { }

				this.securityService = null;
				this.dataService = null;
				this.isConnected = false;
				LogWriter.InfoWrite(GetType(), "Remote service disconnected.");
			}
		}

		/// <summary> Connect to a remote services. </summary>
		public void Connect ( string address, int port )
		{
			if ( this.isConnected )
				return;

			this.Address = address;
			this.Port = port;

			this.Connect ( );
		}

		/// <summary> Connect to a remote services. </summary>
		public void Connect ( )
		{
			bool bChanged = false;
			// Does nothing until both an address and a positive port are set.
			if ( string.IsNullOrEmpty ( this.Address ) || this.Port <= 0 )
				return;

			lock ( this.objLock )
			{
				if ( this.isConnected )
					return;

				try
				{
					/// Register global event
					GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += new GenuineChannelsGlobalEventHandler(GenuineGlobalEventProvider_GenuineChannelsGlobalEvent);

					this.securityService = this.ConnectService<ISecurityService > ( "SecurityService.rem" );
					string passwd = TeldaliaEncryption.GetMd5Hash(Settings.Default.SystemLoginPassword);
					if ( !this.securityService.LoginApplication( Teldalia.Common.Client.ClientApplicationType.Watchdog, passwd ) )
						throw new Exception ( "Login failed" );

					this.dataService = this.ConnectService < IBranelorDataService > ( "DataService.rem" );
					// A missing server record gives a non-gateway server with ID 0.
					this.isGatewayServer = this.dataService.BranelorServerRecord != null ? this.dataService.BranelorServerRecord.IsGatewayBRANELOR : false;
					this.thisServerID = this.dataService.BranelorServerRecord != null ? this.dataService.BranelorServerRecord.ID : 0;
					this.dataServiceAdapter = new RemoteDataServiceAdapter(this.dataService);
					WatchdogDataStore store = new WatchdogDataStore(this.dataServiceAdapter, this.dataService);

					// This host information is used to match global channel events to this server.
					this.hostInformation = GenuineUtility.FetchHostInformationFromMbr((MarshalByRefObject)this.securityService);
					this.isConnected = true;

					/// Change default store to new one
					if ( this.dataStore != null )
					{
						this.dataStore.Dispose ( );
						bChanged = true;
					}
					this.dataStore = store;

					LogWriter.InfoWrite(GetType(), "Remote services connected.");
				}
				catch ( Exception x )
				{
					// Disconnect returns early while isConnected is false, so it is set first to let
					// a failed setup remove the event subscription and any created services.
					this.isConnected = true;
					this.Disconnect(false);
					// Rethrowing with throw x resets the stack trace to this line.
					throw x;
				}
			}

			if ( bChanged )
			{
				LogWriter.InfoWrite(GetType(), "DataStore changed.");
				this.OnDataStoreChanged();
			}
		}
		
		/// <summary> Disconnect from a remote services. </summary>
		/// <param name="disposeDataStore"> Whether to dispose data store or not.
		/// Usually, you should keep it as false. If store been disposed, all updated information will gone. </param>
		public void Disconnect ( bool disposeDataStore )
		{
			this.DisconnectCore ( disposeDataStore );
		}
		#endregion // Others

		#region IDisposable Members

		/// <summary> Disconnect from a remote services and release resources. </summary>
		public void Dispose()
		{
			// The Monitor lock is reentrant, so the nested lock in DisconnectCore does not
			// deadlock.
			lock ( this.objLock )
			{
				/// Re-initialize store
				this.Disconnect ( true );

				if ( this.channel != null )
				{
					this.channel.Dispose ( );
					this.channel = null;
				}
			}
		}
		#endregion IDisposable Members

		#region Event Methods

		protected void OnDisconnected()
		{
			if ( this.Disconnected == null )
				return;

			this.Disconnected ( this, EventArgs.Empty );
		}

		protected void OnDataStoreChanged()
		{
			if ( this.DataStoreChanged == null )
				return;

			this.DataStoreChanged ( this, EventArgs.Empty );
		}
		#endregion // Event Methods

		#region For disconnection

		private void GenuineGlobalEventProvider_GenuineChannelsGlobalEvent(object sender, GenuineEventArgs e)
		{
			if (!isConnected)
				return;

			switch ( e.EventType )
			{
				case GenuineEventType.ConnectionBroken:
				// Both a broken connection and a reestablished one for this host force a full
				// disconnect, so callers reconnect through the Disconnected event.
				case GenuineEventType.ConnectionAndProtocolReadyForUse:
					if ( e.HostInformation != null )
					{
						if ( this.hostInformation == null )
							return;

						// Ignores events from other hosts that share the global channel event.
						if ( e.HostInformation.Uri != this.hostInformation.Uri )
							return;

						/// Now, we want lose connection with host manually,
						/// because MBR can't do well to rebuild connection.
						this.DisconnectCore ( false );
						this.OnDisconnected ( );
					}
					break;
			}
		}
		#endregion For disconnection
	}
}
