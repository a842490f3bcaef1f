/*
 * Runs a storage server process: it starts a native video core through a COM adapter, loads
 * hardware modules and three subsystems, then brings network-facing services up in stages on a
 * background thread. Each stage is recorded as a bit in a success mask or a failure mask, and
 * later stages start only once their prerequisite bits are set, so the loop can retry each pass
 * until everything is running. Data-store change notifications are queued, then applied on one
 * worker thread that forwards them to the subsystems and marks the cached data for saving. Remote
 * client sessions are kept in a locked dictionary; disconnected ones become ghosts and are removed
 * after five minutes. Health and status reports are built from the same stage masks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ServiceProcess;
using System.ComponentModel;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net;
using System.Drawing;
using System.Runtime.Remoting;

using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Watchdog;

using Teldalia.Servers.Common.General;
using Teldalia.Servers.Common.Security;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Properties;
using Teldalia.Servers.StorageServer.Services;
using Teldalia.Servers.StorageServer.SubSystems.Handlers;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Services.VideoService;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    using StorageServer = Teldalia.Common.Entities.StorageServer;

    /// <summary>
    /// Central object of the storage server. It owns the subsystems, the remoted service objects
    /// and the stage masks, and it relays core callbacks and data-store events to every subsystem.
    /// Initialize must run before StartServer, and StartServer before any stage-dependent call.
    /// Three threads read or write its state: the background start loop, the local status monitor
    /// and the data-change worker. The remote-host dictionary, the relay ID list and the change
    /// queue are locked; the stage masks are not.
    /// </summary>
    public class SSServerProxy : ISSServerProxy,
        Teldalia.Servers.Common.Interfaces.ISSMonitorProxy,
        Teldalia.Servers.Common.Interfaces.IMonitorProxy,
        Teldalia.Common.Interfaces.IWatchableService,
        Teldalia.Common.Interfaces.IRemoteService
    {
        /// <summary>
        /// One queued data-store change, created by EnqueueEntityChanges and consumed by
        /// ProcessDataChanged. Entity is null for deletions reported only by ID. ChangeSet is set
        /// only for updates.
        /// </summary>
        private class EntityChange : IDisposable
        {
            public TypeOfDataChange ChangeType;
            public EntityType EntityType;
            public int EntityID;
            public TeldaliaBase Entity;
            public EntityChanges ChangeSet;

            /// <summary>
            /// ChangeSet.Clear is called without a null check, so only an update change, which
            /// carries a ChangeSet, can be disposed without a NullReferenceException.
            /// </summary>
            public void Dispose()
            {
                Entity = null;
                ChangeSet.Clear();
                ChangeSet = null;
            }
        }
        
        /// <summary>
        /// Bits for the start-up stages, kept in two masks: _successStandBySystems for stages that
        /// are running and _failStandBySystems for stages whose last attempt failed. The value 0x04
        /// is not assigned.
        /// </summary>
        [Flags]
        private enum StandByKinds : ushort
        {
            None = 0x00,
            InitializeSystem = 0x01,
            LocalSystem = 0x02,
            RegisterChannels = 0x08,
            Captain = 0x10,
            LocalServices = 0x20,
            SyncronizedData = 0x40,
            DataUpdated = 0x80,
            ServerServices = 0x100,
            StreamServer = 0x200,
        }

        private const double SERVICE_VERSION = 1.0;

        private const StandByKinds StandBy_Remoting = StandByKinds.InitializeSystem | StandByKinds.RegisterChannels;
        private const StandByKinds StandBy_RemotingServer = StandByKinds.InitializeSystem |StandByKinds.LocalSystem | StandByKinds.RegisterChannels;
        private const StandByKinds StandBy_LocalSystem = StandByKinds.InitializeSystem;
        private const StandByKinds StandBy_RegisterChannels = StandByKinds.InitializeSystem;
        private const StandByKinds StandBy_LocalServices = StandByKinds.InitializeSystem | StandByKinds.RegisterChannels;
        private const StandByKinds StandBy_Captain = StandByKinds.InitializeSystem | StandByKinds.RegisterChannels;
        private const StandByKinds StandBy_SyncronizeData = StandByKinds.InitializeSystem | StandByKinds.RegisterChannels | StandByKinds.Captain;
        private const StandByKinds StandBy_ServerServices = StandByKinds.InitializeSystem | StandByKinds.LocalSystem | StandByKinds.RegisterChannels | StandByKinds.Captain | StandByKinds.SyncronizedData;
        private const StandByKinds StandBy_StreamServer = StandByKinds.InitializeSystem | StandByKinds.LocalSystem | StandByKinds.RegisterChannels | StandByKinds.Captain | StandByKinds.SyncronizedData | StandByKinds.ServerServices;
        /// <summary>
        /// Mask used to decide that background start-up is complete: every stage bit except
        /// SyncronizedData and DataUpdated. The check at the end of a pass compares the whole mask,
        /// so one stage that is not running keeps the server marked as still starting.
        /// </summary>
        private const StandByKinds StandBy_AllStarted = StandByKinds.InitializeSystem | StandByKinds.LocalSystem | StandByKinds.RegisterChannels | StandByKinds.Captain | StandByKinds.LocalServices | StandByKinds.ServerServices | StandByKinds.StreamServer;

        private bool _initialized = false;
        private int _securityToken = 0;
        /// <summary>
        /// Set by StartLocalSystems only after devices are loaded and the file system is
        /// initialized. EnableLocalSystems does nothing while it is false.
        /// </summary>
        private bool _isStartLocalSystem = false;           // VideoCore
        /// <summary>
        /// True while the scheduler, event service and hardware sources are running.
        /// EnableLocalSystems switches them only when the requested state differs from this value,
        /// so repeated calls with the same value do nothing.
        /// </summary>
        private bool _isEnableLocalSystem = false;           // VideoCore
        private bool _isStartServerService = false;         // .NET Remoting
        private bool _isStartStreamingServer = false;       // StreamingServer
        private bool _isStartLocalService = false;          // .NET Remoting
        private bool _isReloadData = false;

        ISSDataStore _dataStore;
        ISSRecordingSubSystem _recordingSubSystem = null;
        ISSHardwareSubSystem _hardwareSubSystem = null;
        ISSBackupSubSystem _backupSubSystem = null;
        SSHealthCheck _healthCheck = null;
        ISSGatewayProxy _gatewayProxy = null;

        SSCommandHandler _commandHandler;
        SSPreviewImageHandler _previewImageHandler;
        /// <summary>
        /// Wakes the background start loop at once. Without a signal the loop still runs a pass
        /// every 10 seconds.
        /// </summary>
        AutoResetEvent _standByEvent = new AutoResetEvent(false);
        AutoResetEvent _standByWakeUpEvent = new AutoResetEvent(false);
        /// <summary>
        /// Both bits start set. InitializeSystem is the base prerequisite of every stage and is
        /// satisfied because StartServer refuses to run before Initialize succeeds. DataUpdated
        /// starts set so the first pass does not rewrite the data cache; ProcessDataChanged clears
        /// it to ask for a cache save.
        /// </summary>
        StandByKinds _successStandBySystems = StandByKinds.InitializeSystem | StandByKinds.DataUpdated;
        /// <summary>
        /// A stage's bit stays here until SetStandBy or ResetStandBy clears it. GetServiceStatus
        /// reads this mask to report ERROR rather than WARNING for a stage that has not started.
        /// </summary>
        StandByKinds _failStandBySystems = StandByKinds.None;

        SSRemoteBRANELOR _remoteBRANELOR;
        SSCaptainService _captainService;
        SSMonitorProxy _monitorProxy;
        SSVideoService _videoService;
        SSEventService _eventService;
        SSActionHandler _actionHandler;

        /// <summary>
        /// Remoting references returned by RemotingServices.Marshal for each published object. The
        /// Stop methods set them back to null when the objects are disconnected.
        /// </summary>
        ObjRef _objRefCaptain;
        ObjRef _objRefMonitorProxy;
        ObjRef _objRefVideoService;
        ObjRef _objRefActionHandler;
        ObjRef _objRefEventService;

        /// <summary>
        /// Filled by Initialize in the order hardware, recording, backup. That order is used for
        /// initialization, teardown and every event dispatch through EnumSubSystems.
        /// </summary>
        List<ISSBaseSubSystem> _subSystems = new List<ISSBaseSubSystem>();

        /// <summary>
        /// External subscribers get core events and async results before the subsystems; see
        /// Instance_OnFireEvent and Instance_OnResult.
        /// </summary>
        public event VideoAdapterBase.OnFiredEventHandler CoreOnEvent;
        public event VideoAdapterBase.OnAsyncResultHandler CoreOnResult;


        /// <summary>
        /// Port and address the core TCP server was last started with. StartStreamingServer
        /// restarts the TCP server only when the stored record differs from them. A port of 0 means
        /// no TCP server has been started.
        /// </summary>
        int _liveStreamingPort = 0;
        string _liveStreamingAddress = "";

        /// <summary>
        /// Runs CheckLocalServerStatus for the life of the process. StopService aborts it.
        /// </summary>
        private Thread checkLocalServerThread = null;
        /// <summary>
        /// Created by LogSystemInformations and filled in again by LogDSIFileInformation.
        /// CheckLocalServerStatus serializes it into the storage server record once the gateway is
        /// connected.
        /// </summary>
        private ServerLocalInformation _storageServerInfo = null;
        /// <summary>
        /// Set once the local information has been written to the data store, so it is sent only
        /// once per process.
        /// </summary>
        private bool _isUpdateLocalInfo = false;
        /// <summary>
        /// Set by ProcessEntityAdded or ProcessEntityUpdate when a health-check interval setting
        /// changes. ProcessDataChanged clears it and restarts the health check after the change has
        /// been handled.
        /// </summary>
        private bool _restartHealthCheck = false;

        public SSRemoteBRANELOR RemoteBRANELOR
        {
            get { return _remoteBRANELOR; }
        }

        public bool IsInitialized
        {
            get { return _initialized; }
        }

        public SSServerProxy()
        {
        }

        /// <summary>
        /// Runs on the finalizer thread. Local systems are stopped first so the health check and
        /// local services are shut down before Uninitialize stops the core service.
        /// </summary>
        ~SSServerProxy()
        {
            StopLocalSystems();
            Uninitialize();
        }
        
        #region Startup and Shutdown System

        /// <summary>
        /// Wires event sources, creates the subsystems and handlers, starts the video core and its
        /// five services, loads hardware modules, then initializes each subsystem in list order. It
        /// returns true only when every step succeeds. On any failure, or when already initialized,
        /// it returns false and _initialized stays false, so StartServer refuses to start.
        /// </summary>
        public bool Initialize(ISSDataStore dataStore, ISSGatewayProxy gatewayProxy)
        {
            if (!_initialized)
            {
                try
                {
                    // These three system-event handlers only write log lines.
                    Microsoft.Win32.SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
                    Microsoft.Win32.SystemEvents.SessionEnded += new SessionEndedEventHandler(SystemEvents_SessionEnded);
                    Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);

                    // Must run before LogDSIInformations, because it creates _storageServerInfo,
                    // which LogDSIFileInformation writes into.
                    LogSystemInformations();

                    _gatewayProxy = gatewayProxy;
                    _dataStore = dataStore;
                    // DataChanged is only queued for the worker thread. ServerDataChanging and
                    // ServerDataChanged are dispatched to the subsystems straight away on the
                    // thread that raises them.
                    _dataStore.DataChanged += new EntityListChangeHandler(_dataStore_DataChanged);
                    _dataStore.ServerDataChanging += new StorageServerDataChangeHandler(_dataStore_ServerDataChanging);
                    _dataStore.ServerDataChanged += new StorageServerDataChangeHandler(_dataStore_ServerDataChanged);

                    Scheduler.ScheduledEventFired += new EventHandler<ScheduleEventArgs>(Scheduler_ScheduledEventFired);

                    // The remote gateway wrapper is created with the data store and exposed
                    // through the RemoteBRANELOR property.
                    _remoteBRANELOR = new SSRemoteBRANELOR(dataStore);

                    _hardwareSubSystem = new SSHardwareSubSystem();
                    _recordingSubSystem = new SSRecordingSubSystem();
                    _backupSubSystem = new SSBackupSubSystem();
                    _healthCheck = new SSHealthCheck();

                    // The health checker is kept out of the list, so it gets no subsystem
                    // initialization or event dispatch.
                    _subSystems.Add(_hardwareSubSystem);
                    _subSystems.Add(_recordingSubSystem);
                    _subSystems.Add(_backupSubSystem);

                    _commandHandler = new SSCommandHandler(this, _gatewayProxy, _dataStore);
                    _previewImageHandler = new SSPreviewImageHandler(_dataStore);

                    // The status monitor starts early and loops forever. It reads _dataStore and
                    // _gatewayProxy, which are assigned above, and it is a background thread, so
                    // it does not keep the process alive.
                    checkLocalServerThread = new Thread(new ThreadStart(CheckLocalServerStatus));
                    checkLocalServerThread.IsBackground = true;
                    checkLocalServerThread.Start();

                    // Handlers are attached before the core is started. Callbacks themselves are
                    // switched on later, by the two EnableCallback calls after the sub-services
                    // have started.
                    VideoAdapterCOM.Instance.OnFireEvent += new VideoAdapterCOM.OnFiredEventHandler(Instance_OnFireEvent);
                    VideoAdapterCOM.Instance.OnResult += new VideoAdapterCOM.OnAsyncResultHandler(Instance_OnResult);
                    VideoCore.SetAdapter(VideoAdapterCOM.Instance);
                    VideoCore.Core.StartService(null);
                    VideoCore.Core.EnableLibraryDebug(Settings.Default.IsDebugLibrary);
                    // Keeps the token returned by the local logon.
                    _securityToken = VideoCore.Core.LogonToLocalSystem();
                    VideoCore.SetLifeTime(0);

                    try
                    {
                        // Each optional diagnostic sits in its own try block, so a failure only
                        // writes a log line and start-up continues. The memory monitor runs only
                        // when the frequency setting is above zero. Its file name carries the
                        // current day as yyyyMMdd, for example StorageServer-MemoryProfiler-
                        // followed by eight digits and .txt.
                        if (Settings.Default.CoreMemoryMonitorFreq > 0)
                        {
                            string memoryProfilePath = LogWriter.CurrentLogFolder + "StorageServer-MemoryProfiler-" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                            VideoCore.Core.EnableMemoryMonitor(Settings.Default.CoreMemoryMonitorFreq, memoryProfilePath);
                        }
                    }
                    catch (Exception e)
                    {
                        Global.WriteLog("Cannot install memory profiler", e);
                    }

                    try
                    {
                        if (Settings.Default.CoreEnableExceptionTracking)
                        {
                            string exceptionTrackingPath = LogWriter.CurrentLogFolder + "StorageServer-ExceptionTracking-" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                            VideoCore.Core.EnableExceptionTracking(exceptionTrackingPath);
                        }
                    }
                    catch (Exception e)
                    {
                        Global.WriteLog("Cannot install exception tracker", e);
                    }

                    // A failure to enable file-system logging is ignored without a log entry.
                    try
                    {
                        if (Settings.Default.CoreEnableFileSystemLog)
                        {
                            EnableLogging(CoreService.LogType.FileSystem, true);
                        }
                    }
                    catch
                    {
                    }

                    // The core service itself started earlier; the four sub-services start in the
                    // order device, streaming, server, file system, and each success is logged.
                    Global.WriteLog("Started Core Service");
                    VideoCore.Device.StartService();
                    Global.WriteLog("Started Device Service");
                    VideoCore.Streaming.StartService();
                    Global.WriteLog("Started Streaming Service");
                    VideoCore.Server.StartService();
                    Global.WriteLog("Started Server Service");
                    VideoCore.FileSystem.StartService();
                    Global.WriteLog("Started FileSystem Service");

                    VideoCore.Core.EnableCallback(CallbackType.FireEvent, true);
                    VideoCore.Core.EnableCallback(CallbackType.AsyncResult, true);

                    Global.WriteLog("StorageServerPath=" + GlobalProperties.StorageServerPath);

                    // Hardware module folder under the start folder. Path.Combine with a trailing
                    // backslash gives a directory path ending in a separator.
                    string DSIDirectory = Path.Combine(Global.StartFolder, "DSI\\");

                    LogProcessInformations();
                    LogDSIInformations(DSIDirectory);

                    Global.WriteLog("Start loading hardware modules on \"" + DSIDirectory + "\"");
                    // Loads the hardware modules from the DSI folder. This must happen before the
                    // subsystems initialize, because the hardware subsystem works with the devices
                    // these modules provide.
                    VideoCore.Device.ReadDSIFiles(DSIDirectory, true);
                    Global.WriteLog("Finished loading hardware modules");

                    // Created once here and reused. EnableLocalSystems starts and stops it with
                    // the scheduler, and StartServerServices publishes this same instance over
                    // remoting.
                    _eventService = new SSEventService(_dataStore, _gatewayProxy, this);

                    // Stops at the first subsystem that fails. Earlier subsystems stay
                    // initialized, and Initialize returns false.
                    foreach (ISSBaseSubSystem subSystem in _subSystems)
                    {
                        if (!subSystem.Initialize(this, _dataStore))
                        {
                            Global.WriteLog("Cannot start Sub System - {0}", subSystem.GetType().Name);
                            return false;
                        }
                    }

                    _initialized = true;
                    return true;
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry("Exception Initializing Server", e);
                }
            }

            return false;
        }

        private void InitializeWindowsFirewall()
        {
        }

        /// <summary>
        /// Lists every module loaded in the current process, grouped by upper-cased directory.
        /// SortedDictionary sorts the folders by key, so the log is ordered by folder name. An
        /// error reading one module skips only that module's line.
        /// </summary>
        private void LogProcessInformations()
        {
            Global.WriteLog("".PadRight(90, '='));
            LogWriter.WriteEmptyLine();
            Global.WriteLog("Process Module Information");
            Global.WriteLog("".PadRight(90, '='));
            Global.WriteLog("  Filename                      Version                        Size  Created");
            Global.WriteLog("".PadRight(90, '='));

            SortedDictionary<string, List<ProcessModule>> ModuleGroup = new SortedDictionary<string, List<ProcessModule>>();

            foreach (ProcessModule m in Process.GetCurrentProcess().Modules)
            {
                FileInfo f = new FileInfo(m.FileName);
                string folder = f.DirectoryName.ToUpper();

                if (!ModuleGroup.ContainsKey(folder))
                {
                    ModuleGroup.Add(folder, new List<ProcessModule>());
                }

                ModuleGroup[folder].Add(m);
            }


            foreach (string folder in ModuleGroup.Keys)
            {
                Global.WriteLog("PATH : " + folder);
                Global.WriteLog("".PadRight(90, '-'));

                foreach (ProcessModule m in ModuleGroup[folder])
                {
                    try
                    {
                        FileInfo f = new FileInfo(m.FileName);
                        FileVersionInfo v = m.FileVersionInfo;

                        string version;
                        // Modules without version resources have a null FileVersion and get an
                        // empty version. Otherwise the four numeric parts are joined, for example
                        // 6.1.7601.0.
                        if (v.FileVersion == null)
                        {
                            version = "";
                        }
                        else
                        {
                            version = v.FileMajorPart + "." + v.FileMinorPart + "." + v.FileBuildPart + "." + v.FilePrivatePart;
                        }
                        // Columns: name left-aligned in 30, version left-aligned in 20, file size
                        // right-aligned in 15 with group separators, timestamp left-aligned in 30,
                        // and module memory size right-aligned in 10.
                        Global.WriteLog(string.Format("  {0,-30}{1,-20}{2,15:N0}  {3,-30}{4,10:N0}", 
                            f.Name, version, f.Length, f.LastWriteTime.ToShortDateString() + " " + f.LastWriteTime.ToShortTimeString(), m.ModuleMemorySize));
                    }
                    catch
                    {
                    }    
                }

                Global.WriteLog("".PadRight(90, '-'));
            }
        }

        /// <summary>
        /// Logs one file's name, version, size and last-write time, and stores the same values in
        /// _storageServerInfo. Any error, such as an unreadable file, is swallowed, so the file is
        /// left out of both the log and the stored information.
        /// </summary>
        private void LogDSIFileInformation(string filename)
        {
            try
            {
                FileInfo f = new FileInfo(filename);
                FileVersionInfo v = FileVersionInfo.GetVersionInfo(filename);

                string version;
                if (v.FileVersion == null)
                {
                    version = "";
                }
                else
                {
                    version = v.FileMajorPart + "." + v.FileMinorPart + "." + v.FileBuildPart + "." + v.FilePrivatePart;
                }
                Global.WriteLog(string.Format("  {0,-30}{1,-20}{2,15:N0}  {3}", f.Name, version, f.Length,
                    f.LastWriteTime.ToShortDateString() + " " + f.LastWriteTime.ToShortTimeString()));
                // Stores the DSI details so they travel with the server information that
                // CheckLocalServerStatus sends to the data store.
                _storageServerInfo.SetDSIInfo(f.Name, version, f.Length, f.LastWriteTime.ToShortDateString() + " " + f.LastWriteTime.ToShortTimeString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs the two helper binaries from the startup folder, if present, then every *.DSI file
        /// in the given folder.
        /// </summary>
        private void LogDSIInformations(string DSIDirectory)
        {
            Global.WriteLog("DSI File Version Information");
            Global.WriteLog("".PadRight(90, '='));
            Global.WriteLog("  Filename                      Version                        Size  Created");
            Global.WriteLog("".PadRight(90, '='));
            string DPLProxyFile = Path.Combine(GlobalProperties.StartupFolder, "DPLProxy.dll");
            if (File.Exists(DPLProxyFile))
            {
                LogDSIFileInformation(DPLProxyFile);
            }

            string DPLStubFile = Path.Combine(GlobalProperties.StartupFolder, "DPLStub.exe");
            if (File.Exists(DPLStubFile))
            {
                LogDSIFileInformation(DPLStubFile);
            }

            // Directory.GetFiles throws when the folder does not exist. That exception is not
            // caught here, so it reaches the outer catch in Initialize, which then returns false.
            foreach (string filename in Directory.GetFiles(DSIDirectory, "*.DSI"))
            {
                LogDSIFileInformation(filename);
            }
        }

        /// <summary>
        /// Logs host details and copies the host-level values into a new ServerLocalInformation.
        /// Network adapter details are only logged. An exception stops the remaining logging, and
        /// the fields not yet assigned keep their defaults.
        /// </summary>
        private void LogSystemInformations()
        {
            try
            {
                // Created first so the object exists even if a later lookup throws.
                _storageServerInfo = new ServerLocalInformation();

                Global.WriteLog("".PadRight(90, '='));
                Global.WriteLog("SYSTEM INFORMATION");
                Global.WriteLog("".PadRight(90, '='));


                Global.WriteLog(string.Format("  OS Version : {0}", Environment.OSVersion.VersionString));
                _storageServerInfo.OSVersion = Environment.OSVersion.VersionString;

                Global.WriteLog(string.Format("  Processor Count : {0}", Environment.ProcessorCount));
                _storageServerInfo.ProcessorCount = Environment.ProcessorCount;

                // The processor name is read from the registry entry for CPU 0, once for the log
                // and once for the stored field. If the value is absent, ToString throws and the
                // catch below ends the method.
                Global.WriteLog(string.Format("  Processor : {0}", Registry.LocalMachine.CreateSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\" + "0").GetValue("ProcessorNameString").ToString()));
                _storageServerInfo.Processor = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\" + "0").GetValue("ProcessorNameString").ToString();

                Global.WriteLog(string.Format("  Machine Name : {0}", Environment.MachineName));
                _storageServerInfo.MachineName = Environment.MachineName;

                Global.WriteLog(string.Format("  User Name : {0}", Environment.UserName));
                _storageServerInfo.MachineUserName = Environment.UserName;

                Global.WriteLog(string.Format("  Framework Version : {0}", Environment.Version.ToString()));
                _storageServerInfo.FrameworkVersion = Environment.Version.ToString();

                Global.WriteLog(string.Format("  Current Directory : {0}", Environment.CurrentDirectory));
                _storageServerInfo.CurrentDirectory = Environment.CurrentDirectory;

                Global.WriteLog(string.Format("  Working Memory Set : {0}", Environment.WorkingSet));
                _storageServerInfo.WorkingSet = Environment.WorkingSet;

                // For each adapter: name, description, speed, type and physical address, then
                // every unicast address with its IPv4 mask when one is present, the DNS servers
                // and the gateways.
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in interfaces)
                {
                    Global.WriteLog("".PadRight(90, '-'));
                    Global.WriteLog(string.Format("{0}", adapter.Name));
                    Global.WriteLog("".PadRight(90, '-'));
                    Global.WriteLog(string.Format("  Description : {0}", adapter.Description));

                    Global.WriteLog(string.Format("  Speed : {0}", adapter.Speed) );
                    Global.WriteLog(string.Format("  I/F Type : {0}", adapter.NetworkInterfaceType) );
                    Global.WriteLog(string.Format("  Physical Address : {0}", adapter.GetPhysicalAddress().ToString()));

                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    foreach (UnicastIPAddressInformation address in properties.UnicastAddresses)
                    {
                        Global.WriteLog(string.Format("  IP Address : {0}", address.Address.ToString()));

                        if (address.IPv4Mask != null)
                        {
                            Global.WriteLog(string.Format("  Subnet Mask : {0}", address.IPv4Mask.ToString()) );
                        }
                    }

                    foreach (IPAddress a in properties.DnsAddresses)
                    {
                        Global.WriteLog(string.Format("  DNS : {0}", a.ToString()) );
                    }

                    foreach (GatewayIPAddressInformation gateway in properties.GatewayAddresses)
                    {
                        Global.WriteLog(string.Format("  Gateway : {0}", gateway.Address.ToString()) );
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure above is written to the file log only, and Initialize continues.
                LogWriter.WriteLogEntry(e, LogType.File);
            }
        }

        private void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            Global.WriteLog("System Time Changed");
        }

        void SystemEvents_SessionEnded(object sender, SessionEndedEventArgs e)
        {
            LogWriter.WriteLogEntry("SYSTEM EVENT : Windows Session Ended : " + e.Reason);
        }

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            Global.WriteLog("Power Mode Changed : " + e.Mode);
        }

        /// <summary>
        /// Runs only while initialized, and clears the flag first so EnqueueEntityChanges drops any
        /// data changes that arrive during teardown. It detaches the event handlers, stops preview
        /// refresh, uninitializes the subsystems in list order, stops the core and releases the COM
        /// adapter. An exception ends the teardown at that point and is only logged.
        /// </summary>
        public void Uninitialize()
        {
            if (_initialized)
            {
                _initialized = false;
                try
                {
                    // Removing a new delegate instance works because delegates are equal when they
                    // share target and method.
                    _dataStore.DataChanged -= new EntityListChangeHandler(_dataStore_DataChanged);
                    _dataStore.ServerDataChanging -= new StorageServerDataChangeHandler(_dataStore_ServerDataChanging);
                    _dataStore.ServerDataChanged -= new StorageServerDataChangeHandler(_dataStore_ServerDataChanged);

                    Scheduler.ScheduledEventFired -= new EventHandler<ScheduleEventArgs>(Scheduler_ScheduledEventFired);

                    VideoAdapterCOM.Instance.OnFireEvent -= new VideoAdapterCOM.OnFiredEventHandler(Instance_OnFireEvent);
                    VideoAdapterCOM.Instance.OnResult -= new VideoAdapterCOM.OnAsyncResultHandler(Instance_OnResult);
                    // Stopped before the subsystems and the core are shut down.
                    _previewImageHandler.StopRefreshTimerForPreview();

                    Global.WriteLog("Uninitialize Sub Systems");
                    foreach (ISSBaseSubSystem subSystem in _subSystems)
                    {
                        subSystem.Uninitialize();
                    }

                    // Clearing the subsystem list here means a later EnumSubSystems call reaches
                    // no subsystem.
                    _dataStore = null;
                    _commandHandler = null;
                    _subSystems.Clear();

                    Global.WriteLog("Core system now stopping...");
                    VideoCore.Core.StopService();
                    Global.WriteLog("Core system has stopped.");

                    // Released after the core service has stopped.
                    VideoAdapterCOM.Instance.DisposeComObject();
                }
                catch (Exception e)
                {
                    Global.WriteLog("Storage Server Uninitialize Exception", e);
                }
            }
        }

        /// <summary>
        /// Requires a successful Initialize. Cached data is loaded from the file cache first, so
        /// the server can start with its last known configuration before the gateway is reachable.
        /// A LoadAllData failure is only logged, and the background start still runs; the method
        /// returns true in both cases.
        /// </summary>
        public bool StartServer()
        {
            if (!_initialized)
            {
                Global.WriteLog("Storage Server was not initialized");
                return false;
            }

            if (_dataStore.LoadFromFileCache())
            {
                if (!_dataStore.LoadAllData())
                {
                    Global.WriteLog("Failed to load data from local data cache");
                }
            }

            StartServerWithBackground();

            return true;
        }

        /// <summary>
        /// The background thread is aborted first so it cannot start a stage while the stages are
        /// being stopped. The stages are then stopped in the order captain, local services, server
        /// services, streaming, local systems.
        /// </summary>
        public void StopServer()
        {
            StopServerWithBackground();
            StopCaptainService();
            StopLocalServices();
            StopServerServices();
            StopStreamingServer();
            StopLocalSystems();
        }

        /// <summary>
        /// Resolves the Server record and passes its StorageServer ID, not the Server ID, to the
        /// hardware subsystem to start standby sources for that server. Returns false when the
        /// server is unknown or has no storage server.
        /// </summary>
        public bool StartFailover(int serverID)
        {
            Server server = _dataStore.FindEntityByID<Server>(serverID);
            if (server != null && server.StorageServer != null)
            {
                Global.WriteLog("Start Failover : Target Server ID={0}, Name={1}, IP={2}", 
                    server.ID, server.ServerName, server.Address);

                _hardwareSubSystem.StartStandbySources(server.StorageServer.ID);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same lookup as StartFailover. The standby sources are stopped before the log line is
        /// written.
        /// </summary>
        public bool StopFailover(int serverID)
        {
            Server server = _dataStore.FindEntityByID<Server>(serverID);
            if (server != null && server.StorageServer != null)
            {
                _hardwareSubSystem.StopStandbySources(server.StorageServer.ID);
                Global.WriteLog("Stop Failover : Target Server ID={0}, Name={1}, IP={2}", 
                    server.ID, server.ServerName, server.Address);

                return true;
            }

            return false;
        }

        public void StopAllFailover()
        {
            _hardwareSubSystem.StopAllStandbySources();
        }

        #endregion

        #region Background Task

        /// <summary>
        /// True when any bit of the argument is set in the success mask. Callers pass a single
        /// stage, so this reads as "stage is running".
        /// </summary>
        private bool IsStandBy(StandByKinds standByKind)
        {
            return ((_successStandBySystems & standByKind) != 0);
        }

        /// <summary>
        /// True when any bit of the argument is set in the failure mask.
        /// </summary>
        private bool IsFailStandBy(StandByKinds standByKind)
        {
            return ((_failStandBySystems & standByKind) != 0);
        }

        /// <summary>
        /// Requires every bit of the argument. Example: with the initial success mask
        /// InitializeSystem|DataUpdated (0x81), asking for InitializeSystem|RegisterChannels (0x09)
        /// gives 0x81 &amp; 0x09 = 0x01, which is not 0x09, so the answer is false until channels
        /// are registered.
        /// </summary>
        private bool CanBeStart(StandByKinds beforeStandByKinds)
        {
            return ((_successStandBySystems & beforeStandByKinds) == beforeStandByKinds);
        }

        /// <summary>
        /// Marks a stage as running and clears its failure bit, so status reports drop the ERROR
        /// line.
        /// </summary>
        private void SetStandBy(StandByKinds standByKind)
        {
            _successStandBySystems |= standByKind;
            _failStandBySystems &= ~standByKind;
        }

        /// <summary>
        /// Clears both bits, so the stage counts as not yet attempted: the loop tries it again on
        /// its next pass, and status reports show a WARNING rather than an ERROR.
        /// </summary>
        private void ResetStandBy(StandByKinds standByKind)
        {
            _successStandBySystems &= ~standByKind;
            _failStandBySystems &= ~standByKind;
        }

        /// <summary>
        /// Sets only the failure bit. The loop calls this only for a stage whose success bit is
        /// clear, so the masks never mark one stage both running and failed.
        /// </summary>
        private void SetFailStandBy(StandByKinds standByKind)
        {
            _failStandBySystems |= standByKind;
        }
        
        /// <summary>
        /// True only when this server has a record and the license manager accepts it. The loop
        /// checks it three times per pass, so a license change can take effect part-way through a
        /// pass.
        /// </summary>
        private bool IsServerEnabled()
        {
            Server server = _dataStore.GetCurrentServer();
            if (server != null && _dataStore.LicenseManager.IsServerAvailable(server))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts the loop thread when none is alive, then signals the event so a pass runs at
        /// once. The thread is not marked as a background thread, so it keeps the process alive
        /// until StopServerWithBackground aborts it.
        /// </summary>
        private void StartServerWithBackground()
        {
            if (_standByThread == null || !_standByThread.IsAlive)
            {
                _standByThread = new Thread(new ThreadStart(StartServerWithBackgroundThread));
                _standByThread.Start();
            }
            // Also wakes a loop that is already running, so repeated calls force an early pass.
            _standByEvent.Set();
        }

        /// <summary>
        /// Thread.Abort raises ThreadAbortException in the loop. Join waits until its finally block
        /// has logged the stop.
        /// </summary>
        private void StopServerWithBackground()
        {
            if (_standByThread != null && _standByThread.IsAlive)
            {
                _standByThread.Abort();
                _standByThread.Join();
            }
        }
        /// <summary>
        /// Set once every stage in StandBy_AllStarted is running; it stops the completion check
        /// after the first success.
        /// </summary>
        private bool _isCompleteServerStart;
        /// <summary>
        /// Remoting channels are registered only once per process. These flags let RegisterChannels
        /// be retried without registering twice.
        /// </summary>
        private bool _isRegisterClientChannel;
        private bool _isRegisterServerChannel;
        private Thread _standByThread = null;

        /// <summary>
        /// Each pass walks the stages in dependency order: channels, local services, local system,
        /// captain, data sync, cache save, server services, streaming. A stage is started only when
        /// it is not yet running and its prerequisite bits are set. Failures of channels, captain
        /// or server services end the pass with continue, so later stages wait for the next pass.
        /// Failures of the other stages only set their failure bit.
        /// </summary>
        private void StartServerWithBackgroundThread()
        {
            Global.WriteLog("===============================================================================");
            Global.WriteLog("Begin starting server in the background.");
            Global.WriteLog("===============================================================================");
            try
            {
                // Reset at the start of each run so the completion banner is logged again after
                // the loop is restarted.
                _isCompleteServerStart = false;

                while (true)
                {
                    // The wait result is ignored: a signal or the 10-second timeout both lead to a
                    // pass. Failed stages are therefore retried about every 10 seconds.
                    _standByEvent.WaitOne(TimeSpan.FromSeconds(10), false);

                    try
                    {
                        // Channel registration comes first because every remoted service below
                        // needs the server channel.
                        if (!IsStandBy(StandByKinds.RegisterChannels) && CanBeStart(StandByKinds.InitializeSystem))
                        {
                            if (!RegisterChannels())
                            {
                                Global.WriteLog(string.Format("FAILED to register server channel. Please check if port#{0} is used by another process", 8734));
                                SetFailStandBy(StandByKinds.RegisterChannels);
                                continue;
                            }

                            Global.WriteLog("Register server channel succeeded!");
                            SetStandBy(StandByKinds.RegisterChannels);
                        }

                        // The local monitor service needs only registered channels, so it can be
                        // published before the server is licensed or has data.
                        if (!IsStandBy(StandByKinds.LocalServices) && CanBeStart(StandByKinds.InitializeSystem | StandByKinds.RegisterChannels))
                        {
                            if (!StartLocalServices())
                            {
                                Global.WriteLog("FAILED to start Local Services");
                                SetFailStandBy(StandByKinds.LocalServices);
                            }
                            else
                            {
                                Global.WriteLog("Starting local services success!");
                                SetStandBy(StandByKinds.LocalServices);
                            }
                        }

                        // A licensed server with loaded data starts its local system once; on
                        // later passes EnableLocalSystems(true) turns it back on if it was
                        // switched off. An unlicensed server only switches it off: the LocalSystem
                        // bit stays set and nothing is unloaded, so licensing it again resumes it.
                        if (IsServerEnabled())
                        {
                            if (!IsStandBy(StandByKinds.LocalSystem))
                            {
                                if (_dataStore.IsDataLoaded() && CanBeStart(StandByKinds.InitializeSystem))
                                {
                                    if (!StartLocalSystems())
                                    {
                                        Global.WriteLog("FAILED to start Local System");
                                        SetFailStandBy(StandByKinds.LocalSystem);
                                    }
                                    else
                                    {
                                        Global.WriteLog("Start Local System Success!");
                                        SetStandBy(StandByKinds.LocalSystem);
                                    }
                                }
                            }
                            else
                            {
                                // EnableLocalSystems does nothing when the local system is already
                                // enabled.
                                EnableLocalSystems(true);
                            }
                        }
                        else
                        {
                            if (IsStandBy(StandByKinds.LocalSystem) && _isEnableLocalSystem)
                            {
                                EnableLocalSystems(false);
                                Global.WriteLog("Local System stopped because server is disabled");
                            }
                        }

                        // The captain service is started even while the server is unlicensed; data
                        // sync below needs it.
                        if (!IsStandBy(StandByKinds.Captain) && CanBeStart(StandByKinds.InitializeSystem | StandByKinds.RegisterChannels))
                        {
                            if (!StartCaptainService())
                            {
                                Global.WriteLog("FAILED to start Captain Service");
                                SetFailStandBy(StandByKinds.Captain);
                                continue;
                            }

                            Global.WriteLog("Start Captain service success");
                            SetStandBy(StandByKinds.Captain);
                        }

                        // Sync waits for a gateway connection. With data loaded and the local
                        // system running, only a filtered refresh is done; otherwise everything is
                        // loaded again. If data is loaded afterwards, the stage succeeds and the
                        // file cache is rewritten. If not, the stage is marked failed and the file
                        // cache is reloaded, so the server keeps running on its last saved data.
                        if (!IsStandBy(StandByKinds.SyncronizedData) && _gatewayProxy.IsGatewayConnected &&
                            CanBeStart(StandByKinds.InitializeSystem | StandByKinds.RegisterChannels | StandByKinds.Captain))
                        {
                            if (_dataStore.IsDataLoaded() && IsStandBy((StandByKinds.LocalSystem)))
                            {
                                SynchronizeDataWithGateway();
                            }
                            else
                            {
                                _dataStore.LoadAllData();
                            }

                            if (_dataStore.IsDataLoaded())
                            {
                                SetStandBy(StandByKinds.SyncronizedData);
                                _dataStore.SaveToFileCache();
                            }
                            else
                            {
                                SetFailStandBy(StandByKinds.SyncronizedData);
                                _dataStore.LoadFromFileCache();
                            }

                            Global.WriteLog("Successfully synchronized data with gateway server");
                        }

                        // ProcessDataChanged clears DataUpdated after applying changes. Here the
                        // bit is set again and the cache is saved, so any batch of changes causes
                        // at most one cache write per pass.
                        if (!IsStandBy(StandByKinds.DataUpdated))
                        {
                            SetStandBy(StandByKinds.DataUpdated);
                            _dataStore.SaveToFileCache();
                        }

                        // Server services need every earlier stage including data sync. When the
                        // server becomes unlicensed the bit is reset before stopping, so the
                        // services are started again once the license returns.
                        if (IsServerEnabled())
                        {
                            if (!IsStandBy(StandByKinds.ServerServices) && CanBeStart(
                                StandByKinds.InitializeSystem | 
                                StandByKinds.LocalSystem | 
                                StandByKinds.RegisterChannels | 
                                StandByKinds.Captain | 
                                StandByKinds.SyncronizedData))
                            {
                                if (!StartServerServices())
                                {
                                    Global.WriteLog("FAILED to start Server services");
                                    SetFailStandBy(StandByKinds.ServerServices);
                                    continue;
                                }

                                SetStandBy(StandByKinds.ServerServices);
                                Global.WriteLog("Start Server services succeeded");
                            }
                        }
                        else
                        {
                            if (IsStandBy(StandByKinds.ServerServices))
                            {
                                ResetStandBy(StandByKinds.ServerServices);
                                StopServerServices();
                                Global.WriteLog("Server service stopped because server is disabled");
                            }
                        }

                        // Streaming is the last stage and needs the server services. Preview
                        // refresh starts only when streaming has started.
                        if (IsServerEnabled())
                        {
                            if (!IsStandBy(StandByKinds.StreamServer) && CanBeStart(
                                StandByKinds.InitializeSystem | 
                                StandByKinds.LocalSystem | 
                                StandByKinds.RegisterChannels | 
                                StandByKinds.Captain | 
                                StandByKinds.SyncronizedData |
                                StandByKinds.ServerServices))
                            {
                                if (!StartStreamingServer())
                                {
                                    Global.WriteLog(string.Format("FAILED to start the streaming server. Please check if port#{0} is used by another process", 8734));
                                    SetFailStandBy(StandByKinds.StreamServer);
                                }
                                else
                                {
                                    SetStandBy(StandByKinds.StreamServer);
                                    Global.WriteLog("Start streaming server success.");
                                    _previewImageHandler.StartRefreshTimerForPreview();
                                }
                            }
                        }
                        else
                        {
                            if (IsStandBy(StandByKinds.StreamServer))
                            {
                                ResetStandBy(StandByKinds.StreamServer);
                                StopStreamingServer();
                                Global.WriteLog("Streaming server stopped because server is disabled");
                            }
                        }

                        // Once the server has fully started, the banner is logged and the check is
                        // skipped on later passes.
                        if (!_isCompleteServerStart)
                        {
                            _isCompleteServerStart = ((_successStandBySystems & StandBy_AllStarted) == StandBy_AllStarted);
                            if (_isCompleteServerStart)
                            {
                                Global.WriteLog("===============================================================================");
                                Global.WriteLog("Completed starting server in the background.");
                                Global.WriteLog("===============================================================================");
                            }
                        }
                    }
                    catch (Exception fatalException)
                    {
                        // Exceptions in a pass are logged and the loop continues with the next
                        // pass. A ThreadAbortException is not logged; the runtime raises it again
                        // at the end of this catch, which ends the loop and runs the finally
                        // block.
                        if (!(fatalException is ThreadAbortException))
                        {
                            Global.WriteLog("Standby exception", fatalException);
                        }
                    }
                }
            }
            finally
            {
                Global.WriteLog("===============================================================================");
                Global.WriteLog("Stop server in the background.");
                Global.WriteLog("===============================================================================");
            }
        }

        private void RestartLocalSystem()
        {
        }

        /// <summary>
        /// Refreshes the data store from the gateway. The predicate handed to RefreshChanges
        /// returns true for devices, cameras, relays and storage servers that belong to another
        /// storage server, and for every other entity type. For entities that belong here it
        /// returns false, and when the remote copy differs only in custom fields, those fields are
        /// copied into the local entity and saved, so local edits to these fields reach the data
        /// store.
        /// </summary>
        private void SynchronizeDataWithGateway()
        {
            Global.WriteLog("Start synchronize data with Gateway");
            StorageServer thisServer = _dataStore.GetCurrentStorageServer();

            if (_isReloadData)
            {
                _isReloadData = false;
                RestartLocalSystem();
            }

            SortedBindingList<Device> reportDeviceEntities = new SortedBindingList<Device>();
            SortedBindingList<Camera> reportCameraEntities = new SortedBindingList<Camera>();
            SortedBindingList<Relay> reportRelayEntities = new SortedBindingList<Relay>();

            // Storage server IDs whose devices this server also treats as local because of
            // failover rows. The predicate below uses them to decide whether a device, camera or
            // relay counts as remote.
            List<int> failoverSStoCurrentSS = new List<int>();
            // Only failover rows that point at this storage server are considered.
            SortedBindingList<SSFailover> failoverEntities = _dataStore.GetEntityList<SSFailover>().Filter(EntityField.SSFailover_StorageServerID, thisServer.StorageServerID);
            foreach (SSFailover failover in failoverEntities)
            {
                if (failover.Device != null && failover.Device.StorageServerID == thisServer.StorageServerID)
                {
                    if (failover.Device.IsIPDevice && !failoverSStoCurrentSS.Contains(failover.Device.StorageServerID))
                    {
                        failoverSStoCurrentSS.Add(failover.Device.StorageServerID);
                    }
                }
                else if (failover.StorageServer != null && failover.StorageServerID == thisServer.StorageServerID)
                {
                    if (!failoverSStoCurrentSS.Contains(failover.StorageServerID))
                    {
                        failoverSStoCurrentSS.Add(failover.StorageServerID);
                    }
                }
            }

            // RefreshChanges is given a predicate that decides per remote entity. Local
            // custom-field changes are collected into the three report lists during the refresh
            // and saved in batches afterwards.
            _dataStore.RefreshChanges(delegate(TeldaliaBase remoteEntity)
            {
                if (thisServer == null)
                {
                    return false;
                }

                switch (remoteEntity.EntityType)
                {
                    case EntityType.Device:
                        Device device = (Device) remoteEntity;
                        // A device is remote when it belongs to another storage server that is not
                        // in the failover list. Example: this server has ID 3, a device has ID 5
                        // and the list is empty, so the device is remote and the predicate returns
                        // true.
                        bool isRemoteDevice = device.StorageServerID != thisServer.StorageServerID && !failoverSStoCurrentSS.Contains(device.StorageServerID);
                        if (!isRemoteDevice)
                        {
                            TeldaliaBase entity = _dataStore.FindEntityByID<Device>(remoteEntity.ID);
                            if (entity != null)
                            {
                                // GetChangedFields compares the remote copy with the local entity;
                                // only changes in custom fields lead to a copy and a later save.
                                EntityChanges ec = remoteEntity.GetChangedFields(entity, true);
                                if (ec.IsCustomFieldChange)
                                {
                                    remoteEntity.CopyCustomFields(entity);
                                    reportDeviceEntities.Add((Device) entity);
                                }
                            }
                        }

                        return isRemoteDevice;
                    case EntityType.Camera:
                        Camera camera = (Camera) remoteEntity;
                        camera.DataStore = _dataStore;
                        // && binds tighter than ||, so a camera without a device always counts as
                        // remote. Setting DataStore first lets camera.Device be looked up.
                        bool isRemoteCamera = camera.Device == null || camera.Device.StorageServerID != thisServer.StorageServerID && !failoverSStoCurrentSS.Contains(camera.Device.StorageServerID);
                        if (!isRemoteCamera)
                        {
                            TeldaliaBase entity = _dataStore.FindEntityByID<Camera>(remoteEntity.ID);
                            if (entity != null)
                            {
                                EntityChanges ec = remoteEntity.GetChangedFields(entity, true);
                                if (ec.IsCustomFieldChange)
                                {
                                    remoteEntity.CopyCustomFields(entity);
                                    reportCameraEntities.Add((Camera) entity);
                                }
                            }
                        }

                        return isRemoteCamera;
                    case EntityType.Relay:
                        Relay relay = (Relay) remoteEntity;
                        relay.DataStore = _dataStore;
                        // Same rule as for cameras: a relay without a device counts as remote.
                        bool isRemoteRelay = relay.Device == null || relay.Device.StorageServerID != thisServer.StorageServerID && !failoverSStoCurrentSS.Contains(relay.Device.StorageServerID);
                        if (!isRemoteRelay)
                        {
                            TeldaliaBase entity = _dataStore.FindEntityByID<Relay>(remoteEntity.ID);
                            if (entity != null)
                            {
                                EntityChanges ec = remoteEntity.GetChangedFields(entity, true);
                                if (ec.IsCustomFieldChange)
                                {
                                    remoteEntity.CopyCustomFields(entity);
                                    reportRelayEntities.Add((Relay) entity);
                                }
                            }
                        }

                        return isRemoteRelay;
                    case EntityType.StorageServer:
                        StorageServer server = (StorageServer) remoteEntity;
                        server.DataStore = _dataStore;
                        // Only this server's own storage server record is compared. Its custom
                        // fields are saved at once instead of being batched.
                        bool isOtherServer = server.StorageServerID != thisServer.StorageServerID;
                        if (!isOtherServer)
                        {
                            TeldaliaBase entity = _dataStore.FindEntityByID<StorageServer>(remoteEntity.ID);
                            if (entity != null)
                            {
                                EntityChanges ec = remoteEntity.GetChangedFields(entity, true);
                                if (ec.IsCustomFieldChange)
                                {
                                    remoteEntity.CopyCustomFields(entity);
                                    _dataStore.UpdateCustomField(remoteEntity);
                                }
                            }
                        }

                        return isOtherServer;
                    default:
                        // Entities of every other type get true from the predicate.
                        return true;
                }
            });

            // Each batch is written only when it has entries.
            if (reportDeviceEntities.Count > 0)
            {
                _dataStore.UpdateCustomField(reportDeviceEntities);
            }

            if (reportCameraEntities.Count > 0)
            {
                _dataStore.UpdateCustomField(reportCameraEntities);
            }

            if (reportRelayEntities.Count > 0)
            {
                _dataStore.UpdateCustomField(reportRelayEntities);
            }

            // Shared files are refreshed last, after the entity data has been refreshed.
            _dataStore.RemoveUnusedSharedFiles();
            _dataStore.LoadSharedFiles();

            Global.WriteLog("Finish synchronize data with Gateway");
        }

        /// <summary>
        /// Clears the sync stage and wakes the loop, so the next pass syncs again if the gateway is
        /// connected. The services that are already running are left running.
        /// </summary>
        public void SynchronizeWithGateway(bool reload)
        {
            ResetStandBy(StandByKinds.SyncronizedData);
            _standByEvent.Set();
        }

        #endregion

        #region IServerBackGround Methods

        /// <summary>
        /// Registers the client channel and the server channel on port 8734, each at most once per
        /// process, then tries to add firewall exceptions for the server executable and the stub
        /// application. The result depends only on the server channel: it is true when the channel
        /// is registered now or was registered before. A firewall failure is only logged.
        /// </summary>
        private bool RegisterChannels()
        {
            bool serverChannelRegistered = false;

            try
            {
                if (!_isRegisterClientChannel)
                {
                    Remoting.RegisterClientChannel();
                    _isRegisterClientChannel = true;
                }
            }
            catch (Exception e)
            {
                Global.WriteLog("FAILED to Register Client Channels!", e);
            }

            try
            {
                if (!_isRegisterServerChannel)
                {
                    Remoting.RegisterServerChannel(8734, "StorageServer");
                    _isRegisterServerChannel = true;
                }
                // Reached both when the channel was registered now and when it was registered on
                // an earlier call.
                serverChannelRegistered = true;
            }
            catch (Exception e)
            {
                Global.WriteLog("FAILED to Register Server Channels!", e);
            }

            try
            {
                Firewall.AuthorizeApplication(string.Format("{0} Storage Server", "Pivot Pro"), GlobalProperties.StorageServerPath);
                string DPLStubPath = Path.Combine(GlobalProperties.StartupFolder, "DPLStub.exe");
                if (File.Exists(DPLStubPath))
                {
                    Firewall.AuthorizeApplication(string.Format("{0} Storage Server DPLStub Application", "Pivot Pro"), DPLStubPath);
                }
            }
            catch (Exception fe)
            {
                Global.WriteLog(string.Format("FAILED to Add Remoting Port exception to Windows Firmwall : Exception={0}", fe.Message));
            }

            return serverChannelRegistered;
        }

        private void RegisterServiceNames()
        {
        }

        /// <summary>
        /// Loads this server's devices and standby devices, initializes the recording file system,
        /// starts the health check when configured and enables the local system. It returns false
        /// when already started, when there is no storage server record, when the file system
        /// fails, or on an exception; the last two paths also stop the health check.
        /// </summary>
        private bool StartLocalSystems()
        {
            if (_isStartLocalSystem)
            {
                Global.WriteLog("Local system already started");
                return false;
            }


            try
            {
                // With no record for this server there are no devices to load. StopLocalSystems
                // stops the health check and returns false.
                StorageServer thisServer = _dataStore.GetCurrentStorageServer();
                if (thisServer == null)
                {
                    StopLocalSystems();
                    return false;
                }

                // Devices are loaded before the file system is initialized. A file-system failure
                // returns without unloading them.
                _hardwareSubSystem.InitializeUDPAnalyticsEngine();
                _hardwareSubSystem.LoadDevices(thisServer);
                _hardwareSubSystem.LoadStandbyDevices(thisServer);

                if (!_recordingSubSystem.InitializeFileSystem())
                {
                    Global.WriteLog("FAILED to initialize file system");
                    return false;
                }

                // Must be set before EnableLocalSystems below, because that method does nothing
                // until the local system counts as started.
                _isStartLocalSystem = true;

                using (ServerSettingsManager serverSettings = new ServerSettingsManager(_dataStore, thisServer.Server))
                {
                    // The health check runs only when enabled and its interval is above zero. The
                    // using block disposes the settings manager afterwards.
                    if (serverSettings.StorageServer_IsHealthCheckEnabled && serverSettings.StorageServer_HealthCheckInterval > 0)
                    {
                        _healthCheck.StartHealthCheck(_dataStore, serverSettings.StorageServer_HealthCheckInterval);
                    }
                }

                EnableLocalSystems(true);

                return true;
            }
            catch (Exception e)
            {
                Global.WriteLog("Cannot start the Local System. Error=" + e.Message, e);
                StopLocalSystems();
            }

            return false;
        }

        /// <summary>
        /// Stops the health check on every call, even when the local system was never started. The
        /// rest runs only after a successful StartLocalSystems.
        /// </summary>
        private void StopLocalSystems()
        {
            _healthCheck.StopHealthCheck();
            if (!_isStartLocalSystem)
            {
                Global.WriteLog("Cannot stop the Local system because it is not started.");
                return;
            }

            _isStartLocalSystem = false;
            EnableLocalSystems(false);
            Global.WriteLog("Stop event service");
        }

        /// <summary>
        /// Enabling starts the scheduler, then the event service, then all hardware sources.
        /// Disabling reverses the order: sources, event service, scheduler. Nothing happens unless
        /// the local system has started and the requested state differs from the current one.
        /// </summary>
        private void EnableLocalSystems(bool isEnable)
        {
            if (_isStartLocalSystem && isEnable != _isEnableLocalSystem)
            {
                _isEnableLocalSystem = isEnable;
                if (isEnable)
                {
                    Scheduler.Start(_dataStore, _eventService);
                    Global.WriteLog("Scheduler started");

                    _eventService.Start();
                    Global.WriteLog("Event service started");

                    _hardwareSubSystem.StartAllSources(false);
                    Global.WriteLog("Local system enabled");
                }
                else
                {
                    _hardwareSubSystem.StopAllSources(false);
                    _eventService.Stop();
                    Global.WriteLog("Event service stopped");

                    Scheduler.Stop();
                    Global.WriteLog("Stop scheduler");

                    Global.WriteLog("Local system disabled");
                }
            }
        }
        
        /// <summary>
        /// Stops the current health check and starts it again with the present settings. Setting
        /// the interval to 0 or disabling the check leaves it stopped.
        /// </summary>
        private void RestartHealthCheck()
        {
            using (ServerSettingsManager serverSettings = new ServerSettingsManager(_dataStore, 
                _dataStore.GetCurrentStorageServer().Server))
            {
                _healthCheck.StopHealthCheck();

                if (serverSettings.StorageServer_IsHealthCheckEnabled && serverSettings.StorageServer_HealthCheckInterval > 0)
                {
                    _healthCheck.StartHealthCheck(_dataStore, serverSettings.StorageServer_HealthCheckInterval);
                }
            }
        }

        /// <summary>
        /// Publishes the monitor proxy under "Watcher.rem". Returns true once published, and false
        /// when already started or when Marshal throws.
        /// </summary>
        private bool StartLocalServices()
        {
            if (!_isStartLocalService)
            {
                try
                {
                    _monitorProxy = new SSMonitorProxy(this);
                    // The ObjRef is kept so the publication can be dropped in StopLocalServices.
                    _objRefMonitorProxy = RemotingServices.Marshal(_monitorProxy, "Watcher.rem");

                    _isStartLocalService = true;
                    return true;
                }
                catch (Exception e)
                {
                    Global.WriteLog("Cannot start local services! ", e);
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the flag before disconnecting, so a failure during disconnect still leaves the
        /// service marked as stopped.
        /// </summary>
        private void StopLocalServices()
        {
            if (_isStartLocalService)
            {
                try
                {
                    _isStartLocalService = false;

                    if (_monitorProxy != null)
                    {
                        RemotingServices.Disconnect(_monitorProxy);
                    }
                    _monitorProxy = null;
                    _objRefMonitorProxy = null;
                }
                catch (Exception e)
                {
                    Global.WriteLog("Cannot stop local service!", e);
                }
            }
        }

        /// <summary>
        /// Creates a new captain service on each call and publishes it under "CaptainService.rem".
        /// There is no started flag; the loop calls this only while the Captain bit is clear.
        /// </summary>
        private bool StartCaptainService()
        {
            try
            {
                _captainService = new SSCaptainService(_dataStore, _gatewayProxy, this);
                _objRefCaptain = RemotingServices.Marshal(_captainService, "CaptainService.rem");
                return true;
            }
            catch (Exception e)
            {
                Global.WriteLog("Start Captain Service Exception : " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Disconnects the published captain object, if any, and drops both references.
        /// </summary>
        private void StopCaptainService()
        {
            if (_captainService != null)
            {
                RemotingServices.Disconnect(_captainService);
                _captainService = null;
            }
            _objRefCaptain = null;
        }

        /// <summary>
        /// Form mode waits in 5-second steps until the gateway connects, logging the elapsed
        /// milliseconds: after three misses the log shows [15000]. Service mode waits a single 30
        /// seconds. Any other mode returns false without waiting. The result is logged and
        /// returned.
        /// </summary>
        public bool WaitConnectFromGateway(StartupMode startupMode)
        {
            bool connectionEstablished = false;
            switch (startupMode)
            {
                case StartupMode.Form:
                    Global.WriteLog("Begin wait for connect from Gateway...");
                    int loopCount = 0;
                    for (; ; )
                    {
                        // The assignment stores the wait result, and the same value decides
                        // whether to leave the loop.
                        if (connectionEstablished = _gatewayProxy.WaitConnectFromGateway(5000))
                        {
                            Global.WriteLog("End wait for connect from Gateway...");
                            break;
                        }
                        loopCount++;

                        Global.WriteLog("Wait connect from Gateway...[{0}]", loopCount * 5000);
                    }

                    break;
                case StartupMode.Service:
                    Global.WriteLog("Begin wait for connect from Gateway...");
                    connectionEstablished = _gatewayProxy.WaitConnectFromGateway(30000);                    
                    Global.WriteLog("End wait for connect from Gateway...");
                    break;
            }


            Global.WriteLog("The connection to the Gateway BRANELOR {0}", connectionEstablished == true ? "succeeded" : "FAILED");
            return connectionEstablished;
        }

        /// <summary>
        /// Builds a text report for the watchdog. The status becomes Error only for threads hung
        /// longer than 60 seconds or for a failed local system; every other issue adds a WARNING or
        /// ERROR line but leaves the status OK. Any line in problems switches the report heading to
        /// the warning form. If building the report throws, an Error status with the exception
        /// message is returned instead.
        /// </summary>
        public ProcessStatusInfo GetServiceStatus()
        {
            ProcessStatusInfo statusInfo;
            ProcessStatus status = ProcessStatus.OK;

            StringBuilder report = new StringBuilder();
            StringBuilder problems = new StringBuilder();

            string serverName = Process.GetCurrentProcess().ProcessName;

            try
            {
                // Threads stuck longer than 60 seconds count as hung; their recorded contexts are
                // listed in the report.
                int hangCount = HangMonitor.GetHangThreadCount(TimeSpan.FromSeconds(60));

                if (hangCount > 0)
                {
                    status = ProcessStatus.Error;

                    List<string> contexts = HangMonitor.GetHangContexts(TimeSpan.FromSeconds(60));

                    problems.AppendLine("==============================================================");
                    problems.AppendLine(" [WARNING]");
                    problems.AppendLine("   The Storage Server is waiting for an operation which might not complete.");
                    problems.AppendLine("   If this problem continues for a long time, you will need to restart the StorageServer service.");
                    problems.AppendLine(" ");
                    foreach(string context in contexts)
                    {
                        problems.AppendLine("  " + context);
                    }
                    problems.AppendLine("==============================================================");
                    Global.WriteLog("WatchDog Monitor GetServiceStatus Error\n{0}" + problems.ToString());
                }

                // A server without a record and an unlicensed server are both warnings only.
                Server server = _dataStore.GetCurrentServer();
                if (server == null)
                {
                    problems.AppendLine("  - WARNING : An entry for this Storage Server was not found in the database.");
                }
                else if (!_dataStore.LicenseManager.IsServerAvailable(server))
                {
                    problems.AppendLine("  - WARNING : The Storage Server is disabled. You may need to register a license for the Storage Server on the BRANELOR.");
                }

                // A failed local system is the one stage failure that sets the Error status.
                // Before its first attempt it is only a warning.
                if (!IsStandBy(StandByKinds.LocalSystem))
                {
                    if (IsFailStandBy(StandByKinds.LocalSystem))
                    {
                        status = ProcessStatus.Error;

                        string message = "  - ERROR : Failed to start the Local system. You may need to restart the Storage Server service.";
                        problems.AppendLine(message);
                        Global.WriteLog("WatchDog Monitor GetServiceStatus Error\n - {0}", message);
                    }
                    else
                    {
                        problems.AppendLine("  - WARNING : Local system has not been initialized yet. Will not start recording until connected to a Gateway BRANELOR.");
                    }
                }
                else if (!_isEnableLocalSystem)
                {
                    problems.AppendLine("  - WARNING : Local system was started but disabled. You may need to register a license for the Storage Server on the BRANELOR.");
                }

                // A missing gateway connection is reported as a warning; local operation continues
                // without it.
                if (!_gatewayProxy.IsGatewayConnected)
                {
                    problems.AppendLine("  - WARNING : The connection to the Gateway BRANELOR has not been established.");
                }

                // Sync, server services and streaming follow the same pattern: a failed last
                // attempt is reported as an ERROR line, a stage not yet attempted as a WARNING
                // line.
                if (!IsStandBy(StandByKinds.SyncronizedData))
                {
                    if (IsFailStandBy(StandByKinds.SyncronizedData))
                    {
                        problems.AppendLine("  - ERROR :  Failed to synchronize data with Gateway BRANELOR. The SS will run with cached data that might differ from the Gateway.");
                    }
                    else
                    {
                        problems.AppendLine("  - WARNING : Data not synchronized with the Gateway BRANELOR. May still be waiting to connect to the Gateway.");
                    }
                }

                if (!IsStandBy(StandByKinds.ServerServices))
                {
                    if (IsFailStandBy(StandByKinds.ServerServices))
                    {
                        problems.AppendLine("  - ERROR : Failed to start the server services.  A remote user will be unable to connect to this server. You may need to restart the Storage Server service.");
                    }
                    else
                    {
                        problems.AppendLine("  - WARNING : Server services have not been initialized yet. A remote user will be unable to connect to this server.");
                    }
                }


                if (!IsStandBy(StandByKinds.StreamServer))
                {
                    if (IsFailStandBy(StandByKinds.StreamServer))
                    {
                        problems.AppendLine("  - ERROR :  Failed to start the streaming server. Please check if the streaming port is in use by another process.");
                    }
                    else
                    {
                        problems.AppendLine("  - WARNING : Streaming server has been initialized yet. Cannot send live stream to a remote user.");
                    }
                }


                // Any line in problems changes the heading to a warning, even if status is still OK.
                if (problems.Length > 0)
                {
                    report.AppendLine("[Server status warning or error!]");
                    report.AppendLine(problems.ToString());
                    statusInfo = new ProcessStatusInfo(status, report.ToString(), NetUtilities.GetFirstIPv4AddressString(string.Empty), serverName);
                }
                else
                {
                    report.AppendLine("Server status OK!");
                    statusInfo = new ProcessStatusInfo(status, report.ToString(), NetUtilities.GetFirstIPv4AddressString(string.Empty), serverName);
                }
            }
            catch (Exception e)
            {
                // On the exception path only, an empty or loopback address is replaced by "UNKNOWN
                // IP" before the error status is built.
                LogWriter.WriteLogEntry("  SSMonitorProxy.GetServiceStatus", "", e, LogType.File, false, false);
                string ip = NetUtilities.GetFirstIPv4AddressString(string.Empty);
                if (string.IsNullOrEmpty(ip) || NetUtilities.IsLoopback(ip))
                {
                    ip = "UNKNOWN IP";
                }
                statusInfo = new ProcessStatusInfo(ProcessStatus.Error, e.Message, ip, serverName);
            }

            return statusInfo;
        }

        /// <summary>
        /// Creates the video service and action handler and publishes them together with the event
        /// service created in Initialize. The flag is set only after all three Marshal calls
        /// succeed. Returns false when already started or on an exception.
        /// </summary>
        private bool StartServerServices()
        {
            if (!_isStartServerService)
            {
                try
                {
                    _videoService = new SSVideoService(_dataStore, _gatewayProxy, this);
                    _actionHandler = new SSActionHandler(_gatewayProxy, this);

                    _objRefVideoService = RemotingServices.Marshal(_videoService, "SSVideoService.rem");
                    // Published with the interface type, so remote clients get a proxy typed as
                    // IRemoteActionHandler.
                    _objRefActionHandler = RemotingServices.Marshal(_actionHandler, "SSActionHandler.rem", typeof(IRemoteActionHandler));
                    // The event service instance is reused, so stopping and starting the server
                    // services publishes the same object again.
                    _objRefEventService = RemotingServices.Marshal(_eventService, "SSEventService.rem", typeof(IRemoteEventService));
                    _isStartServerService = true;
                    return true;

                }
                catch (Exception e)
                {
                    Global.WriteLog("Cannot start server services! Error message : " + e.Message, e);
                }
            }
            return false;
        }

        /// <summary>
        /// Each object is disconnected inside its own try block, so a failure on one still lets the
        /// others be disconnected. The event service reference is kept because the scheduler and
        /// event handling still use it.
        /// </summary>
        private void StopServerServices()
        {
            if (_isStartServerService)
            {
                _isStartServerService = false;

                try
                {
                    _objRefVideoService = null;
                    if (_videoService != null)
                    {
                        RemotingServices.Disconnect(_videoService);
                    }
                    _videoService = null;
                }
                catch (Exception e)
                {
                    Global.WriteLog("", e);
                }

                try
                {
                    _objRefActionHandler = null;
                    if (_actionHandler != null)
                    {
                        RemotingServices.Disconnect(_actionHandler);
                    }
                    _actionHandler = null;
                }
                catch (Exception e)
                {
                    Global.WriteLog("", e);
                }

                try
                {
                    _objRefEventService = null;
                    if (_eventService != null)
                    {
                        RemotingServices.Disconnect(_eventService);
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                }
            }
        }
        /// <summary>
        /// IDs of relay settings that were pushed into the core. The list is locked because the
        /// background loop and the data-change worker both change it.
        /// </summary>
        private List<int> _relayServerIDs = new List<int>();
        
        /// <summary>
        /// Starts the core TCP server on the stored live port, using the streaming address when one
        /// is set and the server address otherwise, then pushes every relay setting into the core.
        /// The TCP server is restarted only when the port or address differs from the one used last
        /// time; otherwise only the flag is set. Returns false when already started, when there is
        /// no storage server record, or when starting throws.
        /// </summary>
        private bool StartStreamingServer()
        {
            if (!_isStartStreamingServer)
            {
                StorageServer storageServer = _dataStore.GetCurrentStorageServer();
                if (storageServer != null)
                {
                    int tcpLivePort = storageServer.TCPLivePort;
                    
                    try
                    {
                        // Example: the last start used port 0 with address "", and the record now
                        // holds port 9000 with no streaming address, so the ports differ and the
                        // TCP server is stopped and started again on the server address.
                        if (_liveStreamingPort != tcpLivePort || _liveStreamingAddress != storageServer.StreamingAddress)
                        {
                            string address = storageServer.Server.Address;
                            if (!string.IsNullOrEmpty(storageServer.StreamingAddress))
                            {
                                address = storageServer.StreamingAddress;
                            }

                            VideoCore.Server.StopTCPServer();

                            VideoCore.Server.StartTCPServer(address, tcpLivePort);

                            // Relay errors are caught separately, so a bad relay entry is only
                            // logged and the TCP server still counts as started.
                            try
                            {
                                foreach (StreamingRelayServer relayServer in storageServer.StreamingRelayServers)
                                {
                                    VideoCore.Server.AddStreamingRelaySetting(relayServer.StreamingRelayServerID, 
                                        relayServer.RelayServerLocalAdress, relayServer.RelayServerPublicAddress, 
                                        relayServer.RelayServerPort);
                                    lock (_relayServerIDs)
                                    {
                                        if (!_relayServerIDs.Contains(relayServer.StreamingRelayServerID))
                                        {
                                            _relayServerIDs.Add(relayServer.StreamingRelayServerID);
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                LogWriter.WriteLogEntry(e);
                            }
                            // Stored only after a restart, so the next call compares against the
                            // settings now in use.
                            _liveStreamingPort = tcpLivePort;
                            _liveStreamingAddress = storageServer.StreamingAddress;
                        }

                        _isStartStreamingServer = true;
                        return true;
                    }
                    catch (Exception e)
                    {
                        Global.WriteLog("Can't start streaming server", e);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Stops the TCP server only when one was started, then clears the stored port and address.
        /// Because of this the next StartStreamingServer always restarts it.
        /// </summary>
        private void StopStreamingServer()
        {
            if (_isStartStreamingServer)
            {
                _isStartStreamingServer = false;

                try
                {
                    if (_liveStreamingPort != 0)
                    {
                        VideoCore.Server.StopTCPServer();
                        _liveStreamingAddress = "";
                        _liveStreamingPort = 0;
                    }
                }
                catch (Exception e)
                {
                    Global.WriteLog("Can't stop streaming server", e);
                }
            }
        }

        #endregion

        #region SubSystem Members

        /// <summary>
        /// Appends to the dispatch list. This class does not initialize the added subsystem; the
        /// data-change dispatchers skip any subsystem whose IsInitialized returns false.
        /// </summary>
        public void AddSubSystem(ISSBaseSubSystem subSystem)
        {
            _subSystems.Add(subSystem);
        }

        /// <summary>
        /// Returns the first subsystem whose type implements an interface with T's simple name, or
        /// default(T), which is null, when none does. The match is by name only, so two interfaces
        /// with the same name in different namespaces both match.
        /// </summary>
        public T LookupSubSystem<T>() where T : ISSBaseSubSystem
        {
            string interfaceName = typeof(T).Name;
            foreach (ISSBaseSubSystem subSystem in _subSystems)
            {
                if (subSystem.GetType().GetInterface(interfaceName) != null)
                {
                    return (T)subSystem;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Calls the handler for each subsystem in list order and stops early when it returns
        /// false. Every handler in this class returns true, so all subsystems are visited.
        /// </summary>
        public void EnumSubSystems(SubSystemEnumHandler handler)
        {
            foreach (ISSBaseSubSystem subSystem in _subSystems)
            {
                if (!handler(subSystem))
                {
                    break;
                }
            }
        }

        #endregion

        #region EventSevrive & Scheduler

        /// <summary>
        /// Returns false while the scheduler is not running.
        /// </summary>
        public bool IsScheduleOn(int scheduleID, string timeZone)
        {
            if (Scheduler.IsRunning)
            {
                return Scheduler.IsScheduleOn(scheduleID, timeZone);
            }
            return false;
        }

        /// <summary>
        /// Returns false until Initialize has created the event service. Timer events also refresh
        /// the preview image of the source first. Each message gets a validation key derived from
        /// its message ID before it is reported.
        /// </summary>
        public bool ProcessEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, DateTime? eventTime)
        {
            if (_eventService != null)
            {
                switch (eventType)
                {
                    case EventTypeEnum.Timer:
                        _previewImageHandler.RefreshPreviewImage(sourceID);
                        break;
                }

                EventMessage e = new EventMessage(eventType, eventSource, sourceID, sourceDescription, "", eventTime);
                e.ValidationKey = Utilities.GetValidationKey(e.MessageID);

                _eventService.ReportEvent(e);
                return true;
            }
            return false;
        }

        void fileDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Plays the downloaded shared file unless the download was cancelled. SoundPlayer.Play
        /// plays asynchronously, so the call returns at once.
        /// </summary>
        void fileDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }

            SharedFile sharedFile = e.Result as SharedFile;

            System.Media.SoundPlayer player = new System.Media.SoundPlayer(sharedFile.LocalPath);
            player.Play();
        }

        /// <summary>
        /// Handles the two sound actions locally, then offers the action to every subsystem, and
        /// returns true when the local code or any subsystem counted it as executed. An unknown
        /// action type, or an unknown device for a device sound, returns false before the
        /// subsystems are asked. Any other exception is written to the debug log and the method
        /// returns false.
        /// </summary>
        public bool ExecuteAction(ActionMessage actionMessage)
        {
            bool isExecuted = false;
            ActionItem actionItem = actionMessage.ActionItem;

            ActionType actionType = _dataStore.FindEntityByID<ActionType>(actionItem.ActionTypeID);
            if (actionType == null)
            {
                return false;
            }

            // The action type's group ID is cast to the group enum and passed to each subsystem.
            ActionGroupEnum actionGroup = (ActionGroupEnum)actionType.ActionGroupID;
            int executeCount = 0;
            try
            {
                switch (actionItem.ActionTypeEnum)
                {
                    // The sound is played only when the action targets this server and the shared
                    // file exists, is not marked invalid, and is present on disk. A playback
                    // exception marks the file invalid.
                    case ActionTypeEnum.PlaySoundtoServer:
                        if (actionItem.ServerID > 0 && actionItem.ServerID == _dataStore.GetCurrentServer().ID)
                        {
                            SharedFile sound = _dataStore.GetEntityList<SharedFile>().FindByID(actionItem.SharedFileID);
                            if (sound != null && !sound.IsInvalid && File.Exists(sound.LocalPath))
                            {
                                try
                                {
                                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(sound.LocalPath);
                                    player.Play();
                                }
                                catch(Exception e)
                                {
                                    LogWriter.WriteLogEntry(e);
                                    _dataStore.InvalidateSharedFile(sound);
                                }
                                
                                // Counted even when playback threw, because the increment follows
                                // the try/catch.
                                executeCount++;
                            }
                        }
                        break;

                    case ActionTypeEnum.PlaySoundtoDevice:
                        if (actionItem.DeviceID > 0)
                        {
                            Device device = _dataStore.FindEntityByID<Device>(actionItem.DeviceID);
                            if (device == null)
                            {
                                // Returns before any subsystem is offered the action.
                                return false;
                            }

                            if (_dataStore.IsActiveDevice(device))
                            {
                                SharedFile sound = _dataStore.GetEntityList<SharedFile>().FindByID(actionItem.SharedFileID);
                                if (sound != null && !sound.IsInvalid && File.Exists(sound.LocalPath))
                                {
                                    try
                                    {
                                        _hardwareSubSystem.PlaySoundToDevice(actionItem.DeviceID, sound.LocalPath);                                        
                                    }
                                    catch (Exception e)
                                    {
                                        LogWriter.WriteLogEntry(e);
                                        _dataStore.InvalidateSharedFile(sound);
                                    }
                                }
                            }
                        }
                        break;
                }

                EnumSubSystems(delegate(ISSBaseSubSystem subSystem)
                {
                    if (subSystem.OnExecuteAction(actionMessage, actionGroup))
                    {
                        executeCount++;
                    }

                    return true;
                });
                // Local handling and subsystem handling add to the same counter.
                return executeCount > 0;
            }
            catch (Exception e)
            {
                Global.DebugWrite("Action Execute Exception", e);
            }
            return isExecuted;
        }

        #endregion

        #region Video Service Members

        /// <summary>
        /// Forwards to the command handler created in Initialize; calling before Initialize throws
        /// NullReferenceException.
        /// </summary>
        public CommandContext ExecuteCommand(SSRemoteBRANELOR remoteBRANELOR,
            SSRemoteHost remoteHost,
            int ServiceID,
            int CommandID,
            IVideoParameters InputParameters,
            ref IVideoParameters OutputParameters)
        {
            return _commandHandler.ExecuteCommand(remoteBRANELOR, remoteHost, ServiceID, CommandID, InputParameters, ref OutputParameters);
        }

        /// <summary>
        /// Always returns the single COM adapter instance the core was set up with.
        /// </summary>
        public IVideoAdapter GetVideoAdapter()
        {
            return VideoAdapterCOM.Instance;
        }

        #endregion

        public ISSBackupSubSystem GetBackupSubSystem()
        {
            return _backupSubSystem;
        }

        #region Remote Session

        /// <summary>
        /// Registered remote clients keyed by host ID. Every access locks the dictionary itself,
        /// and the Monitor lock is re-entrant, which lets KillGhostConnections call
        /// UnregisterRemoteHost while holding it.
        /// </summary>
        private Dictionary<string, SSRemoteHost> remoteHostList = new Dictionary<string, SSRemoteHost>();
        /// <summary>
        /// Source of the numeric remote IDs assigned in RegisterRemoteHost.
        /// </summary>
        private Teldalia.Common.Generic.RandomProportional randObj = new Teldalia.Common.Generic.RandomProportional();

        private int SessionCount
        {
            get
            {
                return _remoteHostCount;
            }
        }

        /// <summary>
        /// Returns the host ID unchanged. Every dictionary access goes through it, so the key
        /// scheme is defined in one place.
        /// </summary>
        private string MakeRemoteKey(string hostID)
        {
            return hostID;
        }

        /// <summary>
        /// Kept equal to the dictionary's entry count: increased on each insert and decreased on
        /// each removal, both inside the lock.
        /// </summary>
        private int _remoteHostCount = 0;

        /// <summary>
        /// A known host ID revives the existing entry, clearing its ghost mark and keeping its
        /// remote ID and sessions. A new host gets a random non-zero remote ID that no other host
        /// holds, and the user is linked to this data store if it has none.
        /// </summary>
        public SSRemoteHost RegisterRemoteHost(User user, string remoteHostID, string peerIP)
        {
            lock (remoteHostList)
            {
                SSRemoteHost remotehost = null;

                string hostID = MakeRemoteKey(remoteHostID);

                if (remoteHostList.ContainsKey(hostID))
                {
                    remotehost = remoteHostList[hostID];
                    remotehost.IsGhost = false;
                }
                else
                {
                    // Draws again until the ID is non-zero and unused. FindRemoteHostByRemoteID
                    // takes the same lock again, which the re-entrant Monitor allows.
                    int randomRemoteID = randObj.Next();
                    while (randomRemoteID == 0 || FindRemoteHostByRemoteID(randomRemoteID) != null)
                    {
                        randomRemoteID = randObj.Next();
                    }

                    _remoteHostCount++;

                    if (user != null && user.DataStore == null)
                    {
                        user.DataStore = _dataStore;
                    }
                    remotehost = new SSRemoteHost(user, randomRemoteID, remoteHostID, peerIP);

                    remoteHostList.Add(hostID, remotehost);
                }

                return remotehost;
            }
        }

        /// <summary>
        /// For a registered host: releases its PTZ locks, stops talk and manual recording, detaches
        /// every stream session from the core, then removes the entry. An unknown ID does nothing.
        /// </summary>
        public void UnregisterRemoteHost(string remoteHostID)
        {
            lock (remoteHostList)
            {
                string hostID = MakeRemoteKey(remoteHostID);

                if (remoteHostList.ContainsKey(hostID))
                {
                    SSRemoteHost remoteHost = remoteHostList[hostID];

                    _hardwareSubSystem.PTZUnlockByHost(remoteHostID);
                    _hardwareSubSystem.StopTalkByRemoteID(remoteHost.HostID);

                    _recordingSubSystem.StopManualRecording(remoteHost.HostID);

                    // The callback returns true after each detach, so every session is visited.
                    remoteHost.EnumRemoteStreamSessions(
                        delegate(Interfaces.SSRemoteSession remoteStreamSession, Object param)
                        {
                            VideoCore.Server.DetachSession(remoteStreamSession.ServerSessionID);
                            return true;
                        }, remoteHost
                    );

                    remoteHostList.Remove(hostID);
                    _remoteHostCount--;

                    Global.DebugWrite("Remote Host unregistered : HostID={0}, IP={1}", remoteHostID, remoteHost.PeerIP);
                }
            }
        }

        private List<string> ghostHostList = new List<string>();

        /// <summary>
        /// Every 10 seconds, finds ghost hosts whose ghost time is more than 300 seconds old and
        /// unregisters them. Example: a host that has been a ghost for 305 seconds is removed on
        /// the next scan. Removal runs after the ghost list lock is released, so
        /// UnregisterRemoteHost takes only the dictionary lock.
        /// </summary>
        private void GhostKiller()
        {
            try
            {
                List<string> killHostList = new List<string>();

                while (true)
                {
                    killHostList.Clear();
                    // A listed host that was revived is skipped, because IsGhost is false again.
                    lock (ghostHostList)
                    {
                        foreach (string hostID in ghostHostList)
                        {
                            lock (remoteHostList)
                            {
                                string key = MakeRemoteKey(hostID);

                                if (remoteHostList.ContainsKey(key))
                                {
                                    SSRemoteHost remoteHost = remoteHostList[key];

                                    if (remoteHost.IsGhost)
                                    {
                                        if ((DateTime.Now - remoteHost.GhostTime).TotalSeconds > 300)
                                        {
                                            killHostList.Add(hostID);
                                            Global.WriteLog("Ghost is dead!  : HostID={0}, IP={1}", hostID, remoteHost.PeerIP);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    foreach (string hostID in killHostList)
                    {
                        UnregisterRemoteHost(hostID);
                    }

                    // Scan interval of 10 seconds, so a ghost lives between 300 and about 310
                    // seconds plus scan time.
                    Thread.Sleep(10000);
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
        }

        Thread ghostAliveCheckThread = null;

        /// <summary>
        /// Starts the ghost scan thread only when none is alive. It is a background thread and does
        /// not keep the process alive.
        /// </summary>
        public void StartGhostAliveCheck()
        {
            if (ghostAliveCheckThread == null || !ghostAliveCheckThread.IsAlive)
            {
                ghostAliveCheckThread = new Thread(new ThreadStart(GhostKiller));
                ghostAliveCheckThread.IsBackground = true;
                ghostAliveCheckThread.Start();
            }
        }

        /// <summary>
        /// Marks a registered host as a ghost and releases its PTZ locks, talk and manual recording
        /// at once. Its stream sessions and dictionary entry stay, so a reconnect through
        /// RegisterRemoteHost within the grace period revives it.
        /// </summary>
        public void SetGhostRemoteHost(string remoteHostID)
        {
            lock (remoteHostList)
            {
                string hostID = MakeRemoteKey(remoteHostID);

                if (remoteHostList.ContainsKey(hostID))
                {
                    SSRemoteHost remoteHost = remoteHostList[hostID];
                    remoteHost.IsGhost = true;

                    lock (ghostHostList)
                    {
                        // Queued for GhostKiller, which removes the host once its ghost time
                        // passes 300 seconds.
                        ghostHostList.Add(remoteHostID);
                    }

                    _hardwareSubSystem.PTZUnlockByHost(remoteHostID);
                    _hardwareSubSystem.StopTalkByRemoteID(remoteHost.HostID);

                    _recordingSubSystem.StopManualRecording(remoteHost.HostID);

                    Global.WriteLog("Remote Host ghost : HostID={0}, IP={1}", remoteHostID, remoteHost.PeerIP);
                }
            }
        }


        /// <summary>
        /// Unregisters every ghost host at once, without waiting for the 300-second grace period.
        /// </summary>
        public void KillGhostConnections()
        {
            lock (remoteHostList)
            {
                List<string> deleteList = new List<string>();
                foreach (string remoteHostID in remoteHostList.Keys)
                {
                    string hostID = MakeRemoteKey(remoteHostID);
                    SSRemoteHost remoteHost = remoteHostList[hostID];
                    if (remoteHost.IsGhost)
                    {
                        deleteList.Add(remoteHostID);
                    }
                }

                // Removal is done after enumeration because changing a Dictionary while
                // enumerating its keys throws InvalidOperationException.
                foreach (string remoteHostID in deleteList)
                {
                    UnregisterRemoteHost(remoteHostID);
                }
            }
        }

        /// <summary>
        /// Linear scan over all hosts; returns null when no host has that remote ID.
        /// </summary>
        public SSRemoteHost FindRemoteHostByRemoteID(int remoteID)
        {
            lock (remoteHostList)
            {
                foreach (SSRemoteHost r in remoteHostList.Values)
                {
                    if (r.RemoteID == remoteID)
                    {
                        return r;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns null for an unknown host ID.
        /// </summary>
        public SSRemoteHost FindRemoteHostByHostID(string hostID)
        {
            lock (remoteHostList)
            {
                SSRemoteHost sessionInfo = null;
                string key = MakeRemoteKey(hostID);

                if (remoteHostList.ContainsKey(key))
                {
                    sessionInfo = remoteHostList[key];
                }

                return sessionInfo;
            }
        }
        #endregion


        #region Data Store Member

        /// <summary>
        /// When the live port or streaming address changed, streaming is stopped and started again;
        /// stopping clears the stored port, so the TCP server is rebuilt with the new settings. The
        /// return value is always false.
        /// </summary>
        private bool UpdateStorageServerSetting(StorageServer storageServer)
        {
            if (storageServer.TCPLivePortChanged() || storageServer.StreamingAddressChanged())
            {
                StopStreamingServer();
                StartStreamingServer();
            }
            return false;
        }

        private bool UpdateServerSetting(Server server)
        {
            return true;
        }

        #endregion


        #region Event Handle

        /// <summary>
        /// Loops forever on its own thread. When the gateway is connected, it writes the collected
        /// local information into this server's record once. Every pass, it saves the watchdog
        /// status for the local server. More than two minutes after the last resource check, it
        /// logs summed resource figures for all DPLStub processes and this process.
        /// </summary>
        private void CheckLocalServerStatus()
        {
            DateTime lastTime = DateTime.MinValue;

            while (true)
            {
                #region Local Server Check
                try
                {
                    Server server = _dataStore.GetCurrentServer();
                    // Runs until the first successful update; _isUpdateLocalInfo then stays true
                    // for the rest of the process.
                    if (server != null && !_isUpdateLocalInfo && _storageServerInfo != null && _gatewayProxy.IsGatewayConnected)
                    {
                        _storageServerInfo.ServerName = string.Format("{0} ({1})", server.StorageServer.Name, server.Address);
                        _storageServerInfo.ServerVision = "1.5.0.34566";
                        // The server information is stored as XML in a custom field and saved
                        // through UpdateCustomField.
                        server.StorageServer.StorageServerInfo = _storageServerInfo.SerializeXml;
                        _dataStore.UpdateCustomField(server.StorageServer);
                        _isUpdateLocalInfo = true;
                        LogWriter.WriteLogEntry("Update Storage Server Local Information", LogType.File);
                    }

                    ProcessStatusInfo ret = GetServiceStatus();
                    LocalServerProcessStatus.SaveChanges(ret.Status, ServerType.StorageServer, 
                        Settings.Default.CheckLocalServerInterval, ret.StatusMessage);

                    int dplCount = 0;
                    Process currentProc = Process.GetCurrentProcess();

                    // lastTime starts at DateTime.MinValue, so the first pass always logs; after
                    // that at most once per two minutes.
                    if ((DateTime.Now - lastTime).TotalMinutes > 2)
                    {
                        lastTime = DateTime.Now;

                        // Figures are summed over every process with that name. A process that
                        // exits mid-read only loses its own figures, through the inner catch.
                        Process[] procs = Process.GetProcessesByName("DPLStub");
                        dplCount = procs.Length;

                        int dplHandleCount = 0;
                        int dplThreadCount = 0;
                        long dplMemorySize = 0;
                        long dplWorkingSet = 0;
                        long dplPagedMemorySize = 0;
                        long dplVirtualMemorySize = 0;

                        foreach (Process proc in procs)
                        {
                            try
                            {
                                dplHandleCount += proc.HandleCount;
                                dplThreadCount += proc.Threads.Count;
                                dplMemorySize += proc.PrivateMemorySize64;
                                dplWorkingSet += proc.WorkingSet64;
                                dplPagedMemorySize += proc.PeakPagedMemorySize64;
                                dplVirtualMemorySize += proc.VirtualMemorySize64;
                            }
                            catch (Exception e)
                            {
                                LogWriter.WriteLogEntry(e);
                            }
                        }

                        LogWriter.WriteLogEntry(
                            string.Format("\r\n[#] DPL HEALTH CHECK :  DPLCount={0}, HandleCount={1}, ThreadCount={2}, MemorySize={3}, WorkingSet={4},  PagedMemorySize={5}, VirtualMemorySize={6}",
                            dplCount, dplHandleCount, dplThreadCount, dplMemorySize, dplWorkingSet, dplPagedMemorySize, dplVirtualMemorySize));

                        // GC.GetTotalMemory(true) forces a full collection before measuring, once
                        // per two-minute check.
                        LogWriter.WriteLogEntry(
                            string.Format("[#] SS HEALTH CHECK :  Started Time={0}, HandleCount={1}, ThreadCount={2}, GC Memory={3}, MemorySize={4}, WorkingSet={5},  PagedMemorySize={6}, VirtualMemorySize={7}, PagedSystemMemorySize={8}, PeakPagedMemorySize={9}, PeakVirtualMemorySize={10}\r\n",
                            Process.GetCurrentProcess().StartTime,
                            currentProc.HandleCount,
                            currentProc.Threads.Count,
                            GC.GetTotalMemory(true),
                            currentProc.PrivateMemorySize64,
                            currentProc.WorkingSet64,
                            currentProc.PagedMemorySize64,
                            currentProc.VirtualMemorySize64,
                            currentProc.PagedSystemMemorySize64,
                            currentProc.PeakPagedMemorySize64,
                            currentProc.PeakVirtualMemorySize64),
                            LogType.File);
                    }
                }
                catch (Exception e)
                {
                    // StopService aborts this thread; the abort is not logged, and the runtime
                    // raises it again after the catch, which ends the loop.
                    if (!(e is ThreadAbortException))
                    {
                        LogWriter.WriteLogEntry(e, LogType.File);
                    }
                }

                #endregion
                // The setting is in seconds and is converted to milliseconds; for example, 30
                // gives 30000. The same value is passed to SaveChanges above.
                Thread.Sleep(Settings.Default.CheckLocalServerInterval * 1000);
            }
        }

        /// <summary>
        /// Created on the first data change by _dataStore_DataChanged and never replaced.
        /// </summary>
        Thread entityChangeExecuteThread = null;
        /// <summary>
        /// AutoResetEvent merges several Set calls into one wake-up. The worker drains the whole
        /// queue each time, so no change is lost.
        /// </summary>
        AutoResetEvent entityChangeExecuteEvent = new AutoResetEvent(false);
        /// <summary>
        /// Pending changes. Each access locks the queue itself.
        /// </summary>
        Queue<EntityChange> entityListChangeEventList = new Queue<EntityChange>();

        /// <summary>
        /// Moves every pending change into a local queue under the lock, then processes them
        /// outside it, so the data store can keep enqueuing while changes are applied. Changes are
        /// handled in arrival order.
        /// </summary>
        private void EntityListChangeHandlerThread()
        {
            Queue<EntityChange> changedEventArgList = new Queue<EntityChange>();

            while (true)
            {
                if (entityChangeExecuteEvent.WaitOne())
                {
                    lock (entityListChangeEventList)
                    {
                        foreach (EntityChange evtArgs in entityListChangeEventList)
                        {
                            changedEventArgList.Enqueue(evtArgs);
                        }

                        // Cleared inside the same lock as the copy, so a change arriving during
                        // the copy stays queued for the next wake-up.
                        entityListChangeEventList.Clear();
                    }

                    if (changedEventArgList.Count > 0)
                    {
                        ProcessDataChanged(changedEventArgList);
                        changedEventArgList.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Applies each change in order, first with its own handling and then by dispatching to
        /// every initialized subsystem; each change runs in its own try block. The three dispatch
        /// delegates are created once per batch but read the captured evtArgs variable, which is
        /// reassigned on every iteration, so each call sees the current change.
        /// </summary>
        private void ProcessDataChanged(Queue<EntityChange> changedEventList)
        {
            // Once set, the flag stays true for the rest of the batch, so DataUpdated is reset
            // after every later change too; resetting an already cleared bit changes nothing.
            bool resetStandBySystem = false;

            SubSystemEnumHandler deviceAddingHandler = null;
            SubSystemEnumHandler deviceUpdatedHandler = null;
            SubSystemEnumHandler deviceDeletedHandler = null;

            EntityChange evtArgs = null;
            foreach (EntityChange change in changedEventList)
            {
                evtArgs = change;
                try
                {
                    switch (evtArgs.ChangeType)
                    {
                        case TypeOfDataChange.DataAdded:
                            if (evtArgs.Entity != null)
                            {
                                resetStandBySystem = true;
                                ProcessEntityAdded(evtArgs.Entity);

                                if (deviceAddingHandler == null)
                                {
                                    // Created on the first addition in the batch and reused; it
                                    // reads evtArgs at call time, not when it was created.
                                    deviceAddingHandler = delegate(ISSBaseSubSystem subSystem)
                                    {
                                        if (subSystem.IsInitialized())
                                        {
                                            subSystem.OnDataAdded(evtArgs.Entity);
                                        }
                                        return true;
                                    };
                                }
                                EnumSubSystems(deviceAddingHandler);
                            }
                            break;
                        case TypeOfDataChange.DataUpdated:
                            try
                            {
                                // Updates that change only custom fields, and updates to sensors
                                // and relays, skip the local handling and do not ask for a cache
                                // save. Subsystems still receive every update.
                                if (!evtArgs.ChangeSet.IsCustomFieldChangeOnly)
                                {
                                    if (evtArgs.EntityType != EntityType.Sensor && evtArgs.EntityType != EntityType.Relay)
                                    {
                                        resetStandBySystem = true;
                                        ProcessEntityUpdate(evtArgs.Entity, evtArgs.ChangeSet);
                                    }
                                }

                                if (deviceUpdatedHandler == null)
                                {
                                    deviceUpdatedHandler = delegate(ISSBaseSubSystem subSystem)
                                    {
                                        if (subSystem.IsInitialized())
                                        {
                                            subSystem.OnDataUpdated(evtArgs.Entity, evtArgs.ChangeSet);
                                        }
                                        return true;
                                    };
                                }
                                EnumSubSystems(deviceUpdatedHandler);
                            }
                            finally
                            {
                                // Change flags are reset even when a subsystem throws, so the next
                                // comparison starts from the applied state.
                                evtArgs.Entity.ResetChangeFlags();
                            }

                            break;
                        case TypeOfDataChange.DataDeleted:
                            // Deletions always ask for a cache save, even when Entity is null.
                            resetStandBySystem = true;
                            ProcessEntityDeleted(evtArgs.EntityType, evtArgs.EntityID);
                            if (deviceDeletedHandler == null)
                            {
                                deviceDeletedHandler = delegate(ISSBaseSubSystem subSystem)
                                {
                                    if (subSystem.IsInitialized())
                                    {
                                        subSystem.OnDataDeleted(evtArgs.EntityType, evtArgs.EntityID);
                                    }
                                    return true;
                                };
                            }
                            EnumSubSystems(deviceDeletedHandler);
                            break;
                    }

                    // Clearing DataUpdated makes the background loop save the data cache on its
                    // next pass.
                    if (resetStandBySystem)
                    {
                        ResetStandBy(StandByKinds.DataUpdated);
                    }

                    // The health check restart waits until the change that set the flag has been
                    // fully applied.
                    if (_restartHealthCheck)
                    {
                        _restartHealthCheck = false;
                        RestartHealthCheck();
                    }
                }
                catch (Exception e)
                {
                    Global.WriteLog("ProcessDataChanged Exception ", e);
                }
            }
        }

        /// <summary>
        /// Handles two added entity types. A relay server that belongs to this storage server is
        /// pushed into the core, and its ID is recorded only when the core accepts it. An added
        /// health-check interval setting for this server, under either the storage server key or
        /// the general key, flags a health check restart.
        /// </summary>
        private void ProcessEntityAdded(TeldaliaBase entity)
        {
            switch (entity.EntityType)
            {
                case EntityType.StreamingRelayServer:
                    try
                    {
                        StreamingRelayServer relayServer = (StreamingRelayServer)entity;
                        // Relay servers of other storage servers are ignored.
                        if (relayServer.StorageServerID == _dataStore.GetCurrentStorageServer().StorageServerID)
                        {
                            CommandResult ret = VideoCore.Server.AddStreamingRelaySetting(relayServer.StreamingRelayServerID,
                                relayServer.RelayServerLocalAdress, relayServer.RelayServerPublicAddress, relayServer.RelayServerPort);
                            if (ret.Context.IsSucceed())
                            {
                                lock (_relayServerIDs)
                                {
                                    if (!_relayServerIDs.Contains(relayServer.StreamingRelayServerID))
                                    {
                                        _relayServerIDs.Add(relayServer.StreamingRelayServerID);
                                    }
                                }
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        LogWriter.WriteLogEntry(e);
                    }
                    break;
                case EntityType.ServerSetting:
                    ServerSetting setting = entity as ServerSetting;
                    if (setting.ServerID != _dataStore.GetCurrentStorageServer().ServerID)
                    {
                        return;
                    }

                    // Only the health-check interval attribute counts. Every other setting returns
                    // here without a restart.
                    if (setting.Attribute != ServerSettingsManagerBase<ServerSetting>.GetAttributeName(StorageServerSettingNames.HealthCheckInterval, ServerSettingKeys.StorageServer) &&
                        setting.Attribute != ServerSettingsManagerBase<ServerSetting>.GetAttributeName(StorageServerSettingNames.HealthCheckInterval, ServerSettingKeys.General))
                    {
                        return;
                    }

                    _restartHealthCheck = true;
                    break;
            }
        }

        /// <summary>
        /// Only relay IDs recorded when they were pushed into the core are removed from it, so a
        /// deletion of a relay this server never added does nothing.
        /// </summary>
        private void ProcessEntityDeleted(EntityType entityType, int entityID)
        {
            switch (entityType)
            {
                case EntityType.StreamingRelayServer:
                    try
                    {
                        lock (_relayServerIDs)
                        {
                            if (_relayServerIDs.Contains(entityID))
                            {
                                _relayServerIDs.Remove(entityID);
                                VideoCore.Server.DeleteStreamingRelaySetting(entityID);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogWriter.WriteLogEntry(e);
                    }
                    break;
            }
        }

        /// <summary>
        /// A change to this server's storage server record may restart streaming. A change to its
        /// server record that touches Enabled asks for a data save; one that touches IP or HostName
        /// reloads the devices and starts the sources again. When this server has no record, the
        /// devices are loaded with null. Health-check interval settings are handled as in
        /// ProcessEntityAdded.
        /// </summary>
        private void ProcessEntityUpdate(TeldaliaBase entity, EntityChanges entityChanges)
        {
            if (entity == null)
            {
                return;
            }

            switch (entity.EntityType)
            {
                case EntityType.StorageServer:
                    StorageServer localStorageServer = _dataStore.GetCurrentStorageServer();
                    if (localStorageServer != null && localStorageServer.StorageServerID == entity.ID)
                    {
                        Global.DebugWrite("StorageServer Updated: StorageServerID={0}", entity.ID);
                        UpdateStorageServerSetting(localStorageServer);
                    }
                    break;
                case EntityType.Server:
                    {
                        Server server = _dataStore.GetCurrentServer();
                        if (server != null)
                        {
                            if (server.ServerID == entity.ID)
                            {
                                Global.DebugWrite("Server Updated: ServerID={0}", entity.ID);

                                // An Enabled change is checked first, so an update that changes
                                // both Enabled and the address takes this branch only.
                                if (entityChanges.ContainsKey("Enabled"))
                                {
                                    ResetStandBy(StandByKinds.DataUpdated);
                                    _standByWakeUpEvent.Set();
                                }
                                else if (entityChanges.ContainsKey("IP")
                                        || entityChanges.ContainsKey("HostName"))
                                {
                                    // The devices are reloaded from this server's storage server
                                    // record, then all sources are started.
                                    _hardwareSubSystem.LoadDevices(server.StorageServer);
                                    _hardwareSubSystem.LoadStandbyDevices(server.StorageServer);
                                    _hardwareSubSystem.StartAllSources(false);
                                    _standByWakeUpEvent.Set();
                                }

                                UpdateServerSetting(server);
                            }
                        }
                        else
                        {
                            // Without a record for this server, the hardware subsystem is given
                            // null in place of a storage server.
                            _hardwareSubSystem.LoadDevices(null);
                            _standByWakeUpEvent.Set();
                        }
                    }
                    break;
                case EntityType.ServerSetting:
                    ServerSetting setting = entity as ServerSetting;
                    if (setting.ServerID != _dataStore.GetCurrentStorageServer().ServerID)
                    {
                        return;
                    }

                    if (setting.Attribute != ServerSettingsManagerBase<ServerSetting>.GetAttributeName(StorageServerSettingNames.HealthCheckInterval, ServerSettingKeys.StorageServer) &&
                        setting.Attribute != ServerSettingsManagerBase<ServerSetting>.GetAttributeName(StorageServerSettingNames.HealthCheckInterval, ServerSettingKeys.General))
                    {
                        return;
                    }

                    _restartHealthCheck = true;
                    break;
            }
        }

        /// <summary>
        /// Turns one data-store event into queued EntityChange items, one per entity. Added items
        /// carry the entity and get this data store attached. Updated items look up the current
        /// entity by type and ID, which can give null, and carry its ChangeSet. Deleted items carry
        /// the entities when the event lists them, otherwise only their IDs. Events are dropped
        /// while the server is not initialized.
        /// </summary>
        private void EnqueueEntityChanges(EntityListChangedEventArgs eventArg)
        {
            // Checked before locking, so events that arrive after Uninitialize cleared the flag
            // are never queued.
            if (!_initialized)
            {
                return;
            }
            lock (entityListChangeEventList)
            {
                switch (eventArg.DataChangeType)
                {
                    case TypeOfDataChange.DataAdded:
                        if (eventArg.ChangedEntities == null)
                        {
                            return;
                        }

                        foreach (TeldaliaBase entity in eventArg.ChangedEntities)
                        {
                            // Lets the entity resolve related entities from this data store when
                            // the worker handles it.
                            entity.DataStore = _dataStore;

                            EntityChange change = new EntityChange();
                            change.ChangeType = eventArg.DataChangeType;
                            change.EntityID = entity.ID;
                            change.EntityType = eventArg.EntityType;
                            change.Entity = entity;

                            entityListChangeEventList.Enqueue(change);
                        }
                        break;

                    case TypeOfDataChange.DataUpdated:
                        if (eventArg.UpdateChanges == null)
                        {
                            return;
                        }

                        // One item per updated ID; the ChangeSet comes from the event, so it
                        // matches the fields this update changed.
                        foreach (int id in eventArg.UpdateChanges.Keys)
                        {
                            EntityChanges entityChanges = eventArg.UpdateChanges[id];

                            EntityChange change = new EntityChange();
                            change.ChangeType = eventArg.DataChangeType;
                            change.EntityID = id;
                            change.EntityType = eventArg.EntityType;
                            change.Entity = _dataStore.FindEntityByType(eventArg.EntityType, id);
                            change.ChangeSet = entityChanges;

                            entityListChangeEventList.Enqueue(change);
                        }

                        break;
                    case TypeOfDataChange.DataDeleted:
                        // A deletion event without DeletedEntities is ignored, even when it lists
                        // ChangedEntities.
                        if (eventArg.DeletedEntities == null)
                        {
                            return;
                        }

                        // When the deleted entities are still supplied, they are queued with the
                        // entity so handlers can read their fields.
                        if (eventArg.ChangedEntities != null)
                        {
                            foreach (TeldaliaBase entity in eventArg.ChangedEntities)
                            {
                                EntityChange change = new EntityChange();
                                change.ChangeType = eventArg.DataChangeType;
                                change.EntityID = entity.ID;
                                change.EntityType = eventArg.EntityType;
                                change.Entity = entity;
                                change.ChangeSet = null;

                                entityListChangeEventList.Enqueue(change);
                            }
                        }
                        else
                        {
                            foreach (int entityID in eventArg.DeletedEntities)
                            {
                                EntityChange change = new EntityChange();
                                change.ChangeType = eventArg.DataChangeType;
                                change.EntityID = entityID;
                                change.EntityType = eventArg.EntityType;
                                change.Entity = null;
                                change.ChangeSet = null;

                                entityListChangeEventList.Enqueue(change);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Queues the sub-changes of a transaction first, in their order, then the event itself.
        /// The worker thread is started on the first change, then woken. The transaction loop runs
        /// under the queue lock, which the worker also takes to drain, so a transaction's
        /// sub-changes are never split across two drains.
        /// </summary>
        private void _dataStore_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // The Monitor lock is re-entrant, so EnqueueEntityChanges can take the same lock again
            // inside this one.
            if (e.TransactionChanges != null)
            {
                lock (entityListChangeEventList)
                {
                    foreach (EntityListChangedEventArgs subItem in e.TransactionChanges)
                    {
                        EnqueueEntityChanges(subItem);
                    }
                }
            }

            // The outer event is queued after its sub-changes, so handlers see the transaction's
            // parts before its summary.
            EnqueueEntityChanges(e);

            lock (entityListChangeEventList)
            {
                // Checked under the lock, so two change events arriving at once start only one
                // worker.
                if (entityChangeExecuteThread == null)
                {
                    entityChangeExecuteThread = new Thread(new ThreadStart(EntityListChangeHandlerThread));
                    entityChangeExecuteThread.IsBackground = true;
                    entityChangeExecuteThread.Start();
                }
            }
            entityChangeExecuteEvent.Set();
        }

        /// <summary>
        /// Runs on the thread that raises the event, before the change is applied, and tells each
        /// initialized subsystem.
        /// </summary>
        private void _dataStore_ServerDataChanging(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData)
        {
            EnumSubSystems(delegate(ISSBaseSubSystem subSystem)
            {
                if (subSystem.IsInitialized())
                {
                    subSystem.OnServerDataChanging(typeOfChange, oldData, newData);
                }

                return true;
            });
        }

        /// <summary>
        /// For an added or updated Audio or Camera entity, the device's streaming is set to
        /// "TcpUnicast" with an empty address and port 0 before the subsystems are told. Deletions
        /// go straight to the subsystems. Like the changing event, this runs on the raising thread
        /// instead of the queue.
        /// </summary>
        private void _dataStore_ServerDataChanged(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData)
        {
            switch (typeOfChange)
            {
                case TypeOfDataChange.DataAdded:
                    switch(newData.EntityType)
                    {
                        case EntityType.Audio:
                            VideoCore.Server.SetStreaming(((Audio)newData).DeviceID, "TcpUnicast", "", 0);                            
                            break;
                        case EntityType.Camera:
                            VideoCore.Server.SetStreaming(((Camera)newData).DeviceID, "TcpUnicast", "", 0);                            
                            break;                            
                    }                    
                    break;

                case TypeOfDataChange.DataUpdated:
                    switch (newData.EntityType)
                    {
                        case EntityType.Audio:
                            VideoCore.Server.SetStreaming(((Audio)newData).DeviceID, "TcpUnicast", "", 0);
                            break;
                        case EntityType.Camera:
                            VideoCore.Server.SetStreaming(((Camera)newData).DeviceID, "TcpUnicast", "", 0);
                            break;
                    }                    
                    break;
            }

            // Every initialized subsystem is told, after the streaming setting above.
            EnumSubSystems(delegate(ISSBaseSubSystem subSystem)
            {
                if (subSystem.IsInitialized())
                {
                    subSystem.OnServerDataChanged(typeOfChange, oldData, newData);
                }

                return true;
            });
        }

        /// <summary>
        /// Linear search; returns the first entry with a matching register key, or null.
        /// </summary>
        private SmartPolice FindSmartPolice(string mobileRegisterKey)
        {
            foreach (SmartPolice smartPolice in _dataStore.GetEntityList<SmartPolice>())
            {
                if (smartPolice.MobileRegisterKey == mobileRegisterKey)
                {
                    return smartPolice;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search; returns the first entry for the user, or null.
        /// </summary>
        private SmartPolice FindSmartPolice(int userID)
        {
            foreach (SmartPolice smartPolice in _dataStore.GetEntityList<SmartPolice>())
            {
                if (smartPolice.UserID == userID)
                {
                    return smartPolice;
                }
            }
            return null;
        }

        /// <summary>
        /// Passes a fired schedule to every subsystem, including ones not yet initialized, with a
        /// flag for a rise rather than a fall and the event's time zone. A schedule ID with no
        /// matching record is ignored.
        /// </summary>
        private void Scheduler_ScheduledEventFired(object sender, ScheduleEventArgs e)
        {
            SubSystemEnumHandler scheduleChangedHandle = null;

            Schedule schedule = _dataStore.FindEntityByID<Schedule>(e.ScheduleID);
            if (schedule != null)
            {
                if (scheduleChangedHandle == null)
                {
                    scheduleChangedHandle = delegate(ISSBaseSubSystem subSystem)
                    {
                        // The two event types are different enums, so both are compared as int.
                        subSystem.OnScheduleChanged(schedule, (int)e.EventType == (int)EventTypeEnum.ScheduleRise, e.TimeZoneID);
                        return true;
                    };
                }
                EnumSubSystems(scheduleChangedHandle);
            }
        }

        #endregion

        /// <summary>
        /// A core event goes first to external subscribers, then to every subsystem, then to the
        /// command handler. The command handler is skipped once Uninitialize has cleared it.
        /// </summary>
        private void Instance_OnFireEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            if (CoreOnEvent != null)
            {
                CoreOnEvent(ProxyID, ServiceID, EventID, InputParameters, OutputParameters);
            }

            EnumSubSystems(delegate(ISSBaseSubSystem subSystem) 
            { 
                subSystem.OnCoreEvent(ServiceID, EventID, InputParameters, OutputParameters); 
                return true; 
            });

            if (_commandHandler == null)
            {
                return;
            }

            _commandHandler.HandleOnEvent(ProxyID, ServiceID, EventID, InputParameters, ref OutputParameters);
        }

        /// <summary>
        /// A core result first updates any stored PTZ position, then goes to the command handler,
        /// then to external subscribers, then to every subsystem.
        /// </summary>
        private void Instance_OnResult(CommandItem command, IVideoParameters resultParameters)
        {
            Global.DebugWrite("OnResult {0}", CoreService.GetCommandName(command.ServiceID, command.CommandID));
            // Runs before the handlers, so they already see the camera's new absolute position.
            SetAbsolutionPotion(command, resultParameters);

            _commandHandler.HandleOnResult(command, resultParameters);

            if (CoreOnResult != null)
            {
                CoreOnResult(command, resultParameters);
            }

            EnumSubSystems(delegate(ISSBaseSubSystem subSystem) 
            { 
                subSystem.OnCoreResult(command, resultParameters);
                return true; 
            });
        }

        /// <summary>
        /// Blocks the calling thread until ResetInteractiveMode is called. A new event is created
        /// on each call.
        /// </summary>
        public void WaitForStop()
        {
            resetMainThread = new ManualResetEvent(false);
            resetMainThread.WaitOne();
        }

        /// <summary>
        /// Releases a thread blocked in WaitForStop. Does nothing when WaitForStop has not created
        /// the event yet.
        /// </summary>
        public void ResetInteractiveMode()
        {
            if (resetMainThread != null)
            {
                resetMainThread.Set();
            }
        }

        /// <summary>
        /// Ends the status monitor thread and releases WaitForStop. The background start loop and
        /// the services are stopped by StopServer, not here.
        /// </summary>
        public void StopService()
        {
            if (checkLocalServerThread != null)
            {
                checkLocalServerThread.Abort();
            }
            ResetInteractiveMode();
        }

        /// <summary>
        /// Assigned by WaitForStop and signalled by ResetInteractiveMode.
        /// </summary>
        ManualResetEvent resetMainThread = null;

        /// <summary>
        /// Returns health data only while the health check runs. The as cast gives null when the
        /// data does not implement IHealthData.
        /// </summary>
        public IHealthData GetHealthData(string category)
        {
            if (_healthCheck.IsStarted)
            {
                return _healthCheck.Data as IHealthData;
            }

            return null;
        }

        /// <summary>
        /// Liveness probe for remote callers: if the call returns, the process is reachable.
        /// </summary>
        public bool IsAlive()
        {
            return true;
        }

        /// <summary>
        /// Reports the constant service version, 1.0.
        /// </summary>
        public double GetVersion()
        {
            return SERVICE_VERSION;
        }

        /// <summary>
        /// Only the file-system log type has a file path, named with the current day as yyyyMMdd.
        /// Any other type returns without doing anything. Errors are ignored without a log entry.
        /// </summary>
        public void EnableLogging(CoreService.LogType logType, bool enable)
        {
            try
            {
                string logPath = "";

                switch (logType)
                {
                    case CoreService.LogType.FileSystem:
                        logPath = LogWriter.CurrentLogFolder + "FileSystemLog-" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                        break;
                    default:
                        return;
                }

                VideoCore.Core.EnableDebugLog(CoreService.LogType.FileSystem, enable, logPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// For a device-service pan/tilt command whose Command parameter parses, ignoring case, to
        /// GetPosXY, it copies the returned absolute pan, tilt, zoom and focus into the device's
        /// camera. A missing value becomes -1. Parse errors and lookup errors are only logged.
        /// </summary>
        private void SetAbsolutionPotion(CommandItem command, IVideoParameters resultParameters)
        {
            try
            {
                if (command.ServiceID == CoreServiceDevice.ServiceID)
                {
                    if (command.CommandID == (int)CoreServiceDevice.CommandIDs.ControlPanTilt)
                    {
                        int deviceID = command.InputParameters.GetAsInteger("DeviceID");
                        string cmd = command.InputParameters.GetAsString("Command");
                        // Enum.Parse throws for a command name that is not in PTZCommand; the
                        // catch below logs that and leaves the camera position unchanged.
                        PTZCommand c = (PTZCommand)Enum.Parse(typeof(PTZCommand), cmd, true);
                        if (c == PTZCommand.GetPosXY)
                        {
                            sAbsCurrentPositionInfo position = new sAbsCurrentPositionInfo();
                            position.nPan = resultParameters.AsInteger("AbsoluteX", -1);
                            position.nTilt = resultParameters.AsInteger("AbsoluteY", -1);
                            position.nZoom = resultParameters.AsInteger("AbsoluteZ", -1);
                            position.nFocus = resultParameters.AsInteger("AbsoluteF", -1);

                            // The position is stored only when the device exists and has a camera.
                            Device device = _dataStore.FindEntityByID<Device>(deviceID);
                            if (device != null && device.Camera != null)
                            {
                                device.Camera.AbsolutionPosition = position;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
        }

    }
}
