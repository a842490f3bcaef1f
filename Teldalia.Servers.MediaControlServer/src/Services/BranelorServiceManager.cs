/*
 * Starts and stops the media control server's services. StartServices runs the whole startup. It
 * loads all entities from the configured database into a data store, checks the client code and
 * registers the remoting channels. It then publishes the basic services, may create a license and
 * starts a periodic license check and a worker pool. A gateway host next opens the failover
 * channel and starts the gateway-only services; any other host starts monitoring the gateway in
 * standby. Every service is built on the data store from InitializeData, so that method must run
 * first, and ShutdownService releases the timer, services, pool and logging.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

using System.Threading;
using System.Collections;
using System.Security.Principal;
using System.Runtime.Remoting;

using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Licenses;

using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.UnmanagedLibraries;

using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Servers.MediaControlServer.EventSystem;
using Teldalia.Servers.MediaControlServer.Properties;

///////////////////////////////////////////////////////////////////////////////

namespace Teldalia.Servers.MediaControlServer.Services
{
  public partial class BranelorServiceManager
  {
    #region Private Class Memebers

      /// <summary>
      /// Created in StartBasicServices and published as CaptainService.rem; on a standby host it is
      /// the object that monitors the gateway.
      /// </summary>
      private BranelorCaptainService branelorCaptain;

      /// <summary>
      /// Created in StartBasicServices; its LicenseManager is read by StartServices and by the
      /// ValidateLicense timer callback.
      /// </summary>
      private BranelorDataService dataService;

      /// <summary>
      /// This and the next two services are created only in StartGatewayServices, so they stay null
      /// on a host running in standby.
      /// </summary>
      private BranelorEventService eventService;

      private BranelorSecurityService securityService;

      private BranelorVideoService videoService;

      private BranelorMonitorProxy monitorProxy;

      /// <summary>
      /// Built on the data store and later given the event service through SetEventService.
      /// </summary>
      private BranelorActionHandler branelorActionHandler;

      /// <summary>
      /// Replaced on every InitializeData call, which disposes the previous store first.
      /// </summary>
      private BranelorDataStore branelorDataStore;

    /// <summary>
    /// Calls ValidateLicense every LICENSE_CHECK_PERIOD_MS, the first call coming after the same
    /// delay; ShutdownService disposes it.
    /// </summary>
    private Timer licenseTimer;

    
    private const int LICENSE_CHECK_PERIOD_MS = 10000; // 10 seconds
    
        /// <summary>
        /// Set true only after all gateway remote objects have been published.
        /// </summary>
        private bool isGatewayServicesStarted = false;

        /// <summary>
        /// Both channels are kept so a repeated StartServices call reuses them instead of
        /// registering them again.
        /// </summary>
        private IChannel clientChannel = null;

        private IChannel serverChannel = null;

        /// <summary>
        /// References returned when the gateway-only services are published.
        /// </summary>
        private ObjRef objrefEvent;

        private ObjRef objrefSecurity;

        private ObjRef objrefLiveStreaming;

        /// <summary>
        /// A pool with one worker, started at the end of StartServices and stopped in
        /// ShutdownService.
        /// </summary>
        private SimpleThreadPool workerPool = new SimpleThreadPool("ServerManagerWorker", 1);
#endregion

        #region Public Properties
        /// <summary>
        /// Is the current host acting as the Gateway.
        /// </summary>
        public bool IsGatewayServicesStarted
    {
      get { return isGatewayServicesStarted; }
      set { isGatewayServicesStarted = value; }
    }

    internal BranelorDataStore DataStore
    {
      get { return branelorDataStore; }
    }

    internal BranelorCaptainService CaptainService
    {
      get { return branelorCaptain; }
    }

    internal BranelorDataService DataService
    {
      get { return dataService; }
    }

    internal BranelorEventService EventService
    {
      get { return eventService; }
    }

    internal BranelorSecurityService SecurityService
    {
      get { return securityService; }
    }

    internal BranelorVideoService VideoService
    {
      get { return videoService; }
    }

    internal SimpleThreadPool WorkerPool
    {
      get { return workerPool; }
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// This will start up the BRANELOR as the Gateway BRANELOR
    /// </summary>
    internal void StartServices()
    {
      // The data store must exist before the client code check and the server record check below,
      // since both read it.
      InitializeData();

      VerifyClientCode();

      if (clientChannel == null)
      {
        clientChannel = Remoting.RegisterClientChannel();
      }

      if (branelorDataStore.BranelorServerRecord == null)
      {
        throw new Exception("No valid BRANELOR server record was found in the database for this machine.");
      }

      if (serverChannel == null)
      {
        // The server listens on port 8738 under the name "MediaControlServer" on the gateway and
        // "MediaControlServerFailover" on any other host.
        serverChannel = Remoting.RegisterServerChannel(8738, branelorDataStore.BranelorServerRecord.IsGatewayBRANELOR ? "MediaControlServer" : "MediaControlServerFailover");
      }

      StartBasicServices();

      // A license is created automatically only when none is current and the file
      // AutoCreateLicense.flg sits in the startup folder.
      if ((dataService.LicenseManager.CurrentLicense == null)
        && File.Exists(GlobalProperties.StartupFolder + "\\AutoCreateLicense.flg"))
      {
        SecurityLibrary.LoadExtensionLibrary = true;
        if (SecurityLibrary.Load())
        {
          // The new license is bound to the first system key of the server record.
          string systemKey = dataService.BranelorServerRecord.SystemKeys[0].SystemKey;
          string functionCode = SecurityLibrary.MakeLicenseFunctionCode( // software license
                new LicenseFunction(
                    LicenseLevelType.Full,  // LicenseLevel
                    1,                      // Support Stream Server Count
                    16,                     // Max Channel on one DS
                    1,                      // Max DS Count on one Gateway.
                    64,                     // Max Cameras
                    OEMCode.Teldalia));      // OEM

          string license = SecurityLibrary.MakeLicenseKey(functionCode, systemKey);
          dataService.RegisterLicense(dataService.BranelorServerRecord.ServerID, systemKey, license);
        }
        else
        {
          // If the library fails to load, the extension flag is cleared and no license is made.
          SecurityLibrary.LoadExtensionLibrary = false;
        }
      }

      // Custom license fields are refreshed once at startup whatever the license type; afterwards
      // only the timer refreshes them.
      dataService.UpdateLicenseCustomFields();

      licenseTimer = new Timer(new TimerCallback(ValidateLicense), null, LICENSE_CHECK_PERIOD_MS, LICENSE_CHECK_PERIOD_MS);

      workerPool.Start();

      // The gateway flag from the database decides whether this host serves clients or waits in
      // standby.
      if (branelorDataStore.BranelorServerRecord.IsGatewayBRANELOR)
      {
        // This will make it easy to register client for the Failover channel.
        RegisterFailoverChannel();

        StartGatewayServices();
      }
      else
      {
        LogWriter.WriteLogEntry("BRANELOR is not the Gateway. Starting in Standby Mode.");

        branelorCaptain.StartGatewayMonitoring();
      }
    }

    /// <summary>
    /// Opens a TCP channel on port 8798 with a binary server formatter at type filter level Low. It
    /// publishes BRANELORFailoverService as a singleton under its type name. Errors are only
    /// logged, so StartServices goes on to start the gateway services even if this channel could
    /// not be opened.
    /// </summary>
    private void RegisterFailoverChannel()
    {
      try
      {
        IClientChannelSinkProvider clientProv = null;

        BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
        serverProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;

        IDictionary Props = new Hashtable();
        Props["port"] = 8798;
        Props["typeFilterLevel"] = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;

        TcpChannel tcpChannel = new TcpChannel(Props, clientProv, serverProvider);

        ChannelServices.RegisterChannel(tcpChannel);

        RemotingConfiguration.RegisterWellKnownServiceType(typeof(BRANELORFailoverService),
            typeof(BRANELORFailoverService).Name, WellKnownObjectMode.Singleton);

      }
      catch (Exception e)
      {
        LogWriter.ErrorWrite(this.GetType(), "Failed to register the Failover channel: " + e.Message);
      }
    }


    /// <summary>
    /// Disposes the license timer first so no further checks are queued against the data service
    /// that is disposed below. Logging is stopped last so every earlier step can still write
    /// entries.
    /// </summary>
    internal void ShutdownService()
    {
      if (licenseTimer != null)
      {
        licenseTimer.Dispose();
        licenseTimer = null;
      }

      StopGatewayServices();

      if (dataService != null)
      {
        dataService.Dispose();
      }

      workerPool.Stop();

      LogWriter.WriteLogEntry("BRANELOR Service Shutting Down", LogType.Info);
      LogWriter.StopLoggingWithBackground();
    }

    /// <summary>
    /// Creates the data service and marks this host's server record as connected. It then creates
    /// the captain and monitor proxy and publishes all three under fixed URIs on the channels
    /// registered by StartServices. Throws before anything is published if the data service finds
    /// no server record.
    /// </summary>
    internal void StartBasicServices()
    {
      dataService = new BranelorDataService(this);

      if (dataService.BranelorServerRecord == null)
      {
        throw new Exception("No valid BRANELOR server record was found in the database for this machine.");
      }

      dataService.BranelorServerRecord.IsConnected = true;

      branelorCaptain = new BranelorCaptainService(this);

      monitorProxy = new BranelorMonitorProxy(this);

      // Static calls
      RemotingServices.Marshal(branelorCaptain, "CaptainService.rem");

      RemotingServices.Marshal(dataService, "DataService.rem");

      RemotingServices.Marshal(monitorProxy, "Watcher.rem");

      // Depends on the data store built by InitializeData.
      branelorActionHandler = new BranelorActionHandler(branelorDataStore);

      InitializeSecurity();
    }

    /// <summary>
    /// The event service needs the action handler in its constructor, and the handler receives the
    /// event service afterwards, so the two are linked in this order. The scheduler then starts on
    /// the store and event service. The services are published only after they are set up, and the
    /// flag is set only after that. Any exception is logged and swallowed, so
    /// IsGatewayServicesStarted stays false if a step before it failed.
    /// </summary>
    internal void StartGatewayServices()
    {
      try
      {
        securityService = new BranelorSecurityService(this);

        eventService = new BranelorEventService(this, branelorActionHandler);
        branelorActionHandler.SetEventService(eventService);
        Scheduler.Start(branelorDataStore, eventService);

        videoService = new BranelorVideoService(this);
        videoService.Initialize();

        DataService.RefreshFailoverDataStore(DataStore);

        // Remote Services - only available on Gateway
        objrefEvent = RemotingServices.Marshal(eventService, "BranelorEventService.rem");
        objrefSecurity = RemotingServices.Marshal(securityService, "SecurityService.rem");
        objrefLiveStreaming = RemotingServices.Marshal(videoService, "BRANELORVideoService.rem");

        IsGatewayServicesStarted = true;

        branelorCaptain.StartRegisterWithServers();

        LogWriter.WriteLogEntry("Successfully started Gateway services!");
      }
      catch (Exception e)
      {
        LogWriter.WriteLogEntry("Gateway services failed to start!!", e, LogType.Info);
      }
    }

    /// <summary>
    /// Builds a fresh data store from the connection settings and loads every entity. It throws if
    /// the adapter cannot be created or initialized, if the data service is null, if the database
    /// cannot be reached or if loading fails. It then adds system keys and prunes licenses on a
    /// gateway.
    /// </summary>
    internal void InitializeData()
    {
      IDbDataService dbDataService = null;
      if (branelorDataStore != null)
      {
        branelorDataStore.Dispose();
      }

      //-------------------------------------------------------------
      // Initialize sql adapter
      //-------------------------------------------------------------
      ISqlAdapter sqlAdapter = DbDataServiceFactory.GetDataAdapter(Settings.Default.DbProviderType, Settings.Default.TeldaliaConnectionString);

      if (sqlAdapter == null)
      {
        throw new InvalidOperationException("DbProvider intialize fail, becauseof can't get sql adapter.");
      }

      sqlAdapter.Initialize();

      if (sqlAdapter.IsInitialized == false)
      {
        throw new InvalidOperationException("DbProvider intialize fail, becauseof can't initialize sql adapter.");
      }

      dbDataService = DbDataServiceFactory.GetDataService(
        Settings.Default.DbProviderType,
        Settings.Default.TeldaliaConnectionString,
        Settings.Default.TransactionTimeoutSeconds,
        sqlAdapter);

      if (dbDataService == null)
      {
        throw new Exception("Invalid DB Provider Type. Please check DbProviderType property in MediaControlServer.exe.config.");
      }

      //--------------------------------------------------------------
      
      if (dbDataService.CanAccessDatabase() == false)
      {
        string message = "Unable to access data with the configured connection string.";

        LogWriter.ErrorWrite(this.GetType(), message);
        throw new DataAccessError(SeverityLevel.Error, LoggingLevel.Minimal, "MediaControlServer", message);
      }

      LogWriter.DebugWrite(this.GetType(), "================ DATASOURCE:{0}  DATABASE:{1}", dbDataService.DataSource, dbDataService.DatabaseName);

      dbDataService.InitializeDataService();

      branelorDataStore = new BranelorDataStore(dbDataService);

      // Load time is measured here but logged only when a debugger is attached.
      DateTime start = DateTime.Now;
      if (branelorDataStore.LoadAllEntityData(true, false) == false)
      {
        throw new Exception("Error raised when load all entities from database.");
      }

      if (Debugger.IsAttached)
      {
        LogWriter.DebugWrite(this.GetType(), "========  DATA LOAD TIME: {0} seconds", Math.Round(DateTime.Now.Subtract(start).TotalSeconds, 2));
      }


      // One system key is added for each network adapter except loopback ones, made from the
      // adapter's physical address bytes. The store is new on each call, so keys from earlier
      // calls do not pile up.
      if (branelorDataStore.BranelorServerRecord != null)
      {
        // Get and expose the system keys in the server entity
        NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
        foreach (NetworkInterface adapter in adapters)
        {
          // Ignore the loopback device.
          if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
          {
            branelorDataStore.BranelorServerRecord.SystemKeys.Add(
              new SystemKeyItem(SecurityLibrary.MakeSystemID(adapter.GetPhysicalAddress().GetAddressBytes()), adapter));
          }
        }
      }

      // Licenses are pruned only on a gateway host that has at least one license.
      if ((branelorDataStore.GetEntityList<License>().Count > 0) && (branelorDataStore.BranelorServerRecord != null) && branelorDataStore.BranelorServerRecord.IsGatewayBRANELOR)
      {
        Server branelorServer = branelorDataStore.BranelorServerRecord;
        SortedBindingList<License> licensees = new SortedBindingList<License>(branelorDataStore.GetEntityList<License>());

        foreach (License license in licensees)
        {
          // Only TRIUMi licenses are checked. One with invalid capacity is deleted through the
          // store. A valid non-bundle one is removed from the in-memory list when its SystemKey
          // matches none of this host's keys. For example, with local keys A and B, a non-bundle
          // license for key C is removed, while a bundle license is kept whatever its key.
          if (license.LicenseType == LicenseType.TRIUMi)
          {
            if (!((IPelneliaLicenseCapacity)(object)license.Capacity).IsValid)
            {
              branelorDataStore.DeleteEntity<License>(license.ID);
            }
            else if (!((IPelneliaLicenseCapacity)(object)license.Capacity).IsBundle)
            {
              if (branelorServer != null)
              {
                bool found = false;
                foreach (SystemKeyItem systemKey in branelorServer.SystemKeys)
                {
                  if (systemKey.SystemKey == license.SystemKey)
                  {
                    found = true;
                    break;
                  }
                }

                if (!found)
                {
                  branelorDataStore.GetEntityList<License>().Remove(license);
                }
              }
            }
          }
        }

        // Entities are updated against the licenses that remain after pruning.
        branelorDataStore.UpdateEntitiesByLicense();
      }

      branelorDataStore.ResolveServerAddresses();
    }

    /// <summary>
    /// Compares the client code in the application settings with the one stored in the database and
    /// throws on any mismatch. StartServices calls it before registering any channel, so a mismatch
    /// stops startup early.
    /// </summary>
    private void VerifyClientCode()
    {
      using (SystemSettingsManager systemSettingsManager = new SystemSettingsManager(branelorDataStore))
      {
        string thisClientCode = Settings.Default.ClientCode;

        if (thisClientCode != systemSettingsManager.ClientCode)
        {
          throw new Exception("The Client Code (" + systemSettingsManager.ClientCode + ") is not supported by this build of the BRANELOR.");
        }
      }
    }

    /// <summary>
    /// Timer callback that returns without doing anything unless a current license exists and is a
    /// trial. For example, with no license or a full license it returns; with a trial license it
    /// refreshes the custom license fields every period.
    /// </summary>
    void ValidateLicense(object obj)
    {
      if ((dataService.LicenseManager.CurrentLicense == null)
        || (dataService.LicenseManager.CurrentCapacity.IsTrialLicense == false))
      {
        return;
      }
      else // License is Valid and for Trial
      {
        dataService.UpdateLicenseCustomFields();
      }
    }

    /// <summary>
    /// Initializes the security mechanism used by this server
    /// </summary>
    private void InitializeSecurity()
    {
      // NOTE: No initialization needed for Transport Encryption.
    }
    #endregion
  }

}
