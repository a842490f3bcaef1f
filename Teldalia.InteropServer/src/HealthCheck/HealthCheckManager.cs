/*
 * Keeps one health checker and one setup checker for each IP device that is assigned to this
 * server, and records what they report. On start it loads library specs from a folder, builds
 * checkers from the data store's devices and starts a thread pool. Recurring work items run on
 * that pool: they connect devices, mirror connection state into device records, poll status into
 * health-check rows and start log exports, and each re-queues itself while isStarted is true. The
 * checker dictionaries and the spec list are shared across these workers and each is locked on
 * itself. Device and server-setting change events add or remove checkers and update settings at
 * run time. Remote commands trigger password changes and reconnects.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Data;
using Teldalia.Common.Watchdog;

using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.EventSystem;
using Teldalia.InteropServer.InteropService;

namespace Teldalia.InteropServer.HealthCheck
{
    /// <summary>
    /// This service detects the health of networked end-point devices.
    /// </summary>
    public partial class HealthCheckManager : IDisposable
    {
        #region Constant(Private)

        private const string ChangeTaskFileName = "ChangePasswords.dat";
        private const string BackupChangeTaskFileName = "ChangePasswords_old.dat";

        #endregion
        #region Fields(Private)

        /// <summary>
        /// Set true by StartCore and false first thing in StopCore. Every recurring procedure
        /// breaks out of its sweep and stops re-queuing itself once this is false.
        /// </summary>
        private bool isStarted;
        private RemoteServiceAdapter remoteAdapter;
        /// <summary>
        /// Built from a whole number of seconds in the application settings and passed to
        /// UpdateFailures both when health data is logged and when it is read by GetHealthData.
        /// </summary>
        private TimeSpan failureThreshold = new TimeSpan(0, 0, Properties.Settings.Default.HealthThresholdSec);
        /// <summary>
        /// Maps a device ID to its health checker, so a device has at most one. The dictionary
        /// object itself is used as the lock by every method that touches it.
        /// </summary>
        private Dictionary<int, IHealthChecker> dicHealthCheckers = new Dictionary<int, IHealthChecker>();
        /// <summary>
        /// Maps a device ID to its setup checker, which serves password changes and log exports.
        /// Like dicHealthCheckers, it is its own lock.
        /// </summary>
        private Dictionary<int, IHealthCheckSetup> dicSetupCheckers = new Dictionary<int, IHealthCheckSetup>();
        /// <summary>
        /// Held by LoadDevices while it walks the device list.
        /// </summary>
        private object objLock = new object();
        private bool isDisposed;
        /// <summary>
        /// Copied from the server record in StartCore. Devices whose InteropServerID differs are
        /// skipped when checkers are created and lose their checkers on update.
        /// </summary>
        private int curServerID;
        /// <summary>
        /// Worker count is twice the processor count, so a 4-core machine gets 8 workers.
        /// Per-device connection items are queued under the name "DeviceConnection_{id}".
        /// OnConnectToDevice treats a false result from a named queue call as a worker that is
        /// already running.
        /// </summary>
        private SimpleThreadPool threadPool = new SimpleThreadPool("HealthCheckWorker", Environment.ProcessorCount * 2);
        /// <summary>
        /// When true, devices without a spec library can still get a DSIHealthChecker, provided
        /// their model has both DSI IDs above zero.
        /// </summary>
        private bool useDSI;
        private bool useFailureManagement;
        /// <summary>
        /// Filled by LoadHealthCheckSpecs in directory enumeration order and searched first-match
        /// by GetHealthCheckSpec. The list is its own lock.
        /// </summary>
        private List<HealthCheckSpec> lstHealthCheckSpecs = new List<HealthCheckSpec>();

        /// <summary>
        /// Measured in seconds and read through TimeSpan.FromSeconds each time it is compared. A
        /// settings change therefore takes effect on the next sweep without a restart. The default
        /// of 600 is ten minutes.
        /// </summary>
        private int pollingInterval = 600;
        /// <summary>
        /// When true, a device's IsHealthCheckConnected flag is written back to the data store as
        /// checkers connect, disconnect or are removed.
        /// </summary>
        private bool updateConnectionStatus = true;
        private bool useLogManagement;
        /// <summary>
        /// Used as minutes between log exports per device in UpdateLogsProc, and also as the
        /// divisor that caps how many exports one sweep starts.
        /// </summary>
        private int logUploadInterval = 60;

        /// <summary>
        /// Serializes OnLogReceived only when the SQL adapter reports it is not thread-safe.
        /// </summary>
        private object lockAddLog = new object();
        /// <summary>
        /// Serializes AddHealthCheckLog under the same condition as lockAddLog.
        /// </summary>
        private object lockAddHealthCheck = new object();

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HealthCheckManager"/> class.
        /// </summary>
        /// <param name="adapter">The adapter of remote service.</param>
        public HealthCheckManager(RemoteServiceAdapter adapter)
        {
            remoteAdapter = adapter;
            // Re-subscribes the change handlers whenever the adapter swaps its data store, because
            // DataStore is read through the adapter on every access.
            remoteAdapter.DataStoreChanged += new EventHandler(remoteAdapter_DataStoreChanged);

            this.DataStore.GetDataChangeByEntity<Device>().DataChanged += new EntityListChangeHandler(Devices_DataChanged);
            this.DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged += new EntityListChangeHandler(ServerSettings_DataChanged);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the data store of the server.
        /// </summary>
        protected ServerDataStore DataStore
        {
            get { return remoteAdapter.DataStore; }
        }

        /// <summary>
        /// Gets the data service of database.
        /// </summary>
        protected IDbDataService DbDataService
        {
            get { return remoteAdapter.DbDataService; }
        }

        /// <summary>
        /// Gets a value indicating whether this service is started.
        /// </summary>
        public bool IsStarted
        {
            get { return isStarted; }
        }

        #endregion
        #region Methods(Private)

        #region Health Check and setup spec.

        /// <summary>
        /// Returns the DLL name of the device's matching spec. An empty string is the value callers
        /// test to mean "no library for this model".
        /// </summary>
        private string GetHealthCheckFile(Device device)
        {
            HealthCheckSpec spec = this.GetHealthCheckSpec(device);
            if (spec == null)
            {
                return string.Empty;
            }

            return spec.FileName;
        }

        /// <summary>
        /// Returns the first spec whose Contains accepts the device model's DSI type and model IDs,
        /// or null if none does. When specs overlap, the earlier file in the list wins.
        /// </summary>
        private HealthCheckSpec GetHealthCheckSpec(Device device)
        {
            lock (lstHealthCheckSpecs)
            {
                HealthCheckSpec spec = null;
                foreach (HealthCheckSpec item in lstHealthCheckSpecs)
                {
                    if (item.Contains(device.NetworkDeviceModel.DSIDeviceTypeID, device.NetworkDeviceModel.DSIDeviceModelID))
                    {
                        spec = item;
                        break;
                    }
                }

                return spec;
            }
        }

        /// <summary>
        /// Rebuilds the spec list from the health-check library folder. A ".spec" file
        /// (case-insensitive extension) is kept only if a DLL with the same base name sits beside
        /// it. For example, "Cam.spec" is loaded only when "Cam.dll" exists, and its FileName
        /// becomes "Cam.dll". The list is cleared first, so a missing folder leaves it empty.
        /// </summary>
        private void LoadHealthCheckSpecs()
        {
            lock (lstHealthCheckSpecs)
            {
                lstHealthCheckSpecs.Clear();

                if (!Directory.Exists(GlobalProperties.HealthCheckLibFolder))
                {
                    return;
                }

                try
                {
                    DirectoryInfo di = new DirectoryInfo(GlobalProperties.HealthCheckLibFolder);
                    foreach (FileInfo fi in di.GetFiles())
                    {
                        if (string.Compare(fi.Extension, ".spec", true) == 0)
                        {
                            string dllName = string.Format("{0}.dll", Path.GetFileNameWithoutExtension(fi.Name));
                            if (File.Exists(Path.Combine(fi.DirectoryName, dllName)))
                            {
                                HealthCheckSpec item = null;

                                try
                                {
                                    // Opened with FileShare.ReadWrite so the spec can still be
                                    // read while another process has it open for writing.
                                    using (FileStream fs = File.Open(fi.FullName,
                                        FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                    using (StreamReader sr = new StreamReader(fs))
                                    {
                                        // A spec that fails to deserialize or throws is skipped on
                                        // its own, and the remaining files still load.
                                        if (!Utilities.DeserializeXml(sr.ReadToEnd(), out item))
                                        {
                                            continue;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    continue;
                                }

                                // FileName is set from the paired DLL rather than from the spec
                                // contents. AddHealthChecker and AddSetupChecker combine it with
                                // the library folder to build the load path.
                                item.FileName = dllName;

                                lstHealthCheckSpecs.Add(item);
                            }
                        }
                    }
                }
                catch (Exception)
                { }
            }
        }

        #endregion
        #region Add, Remove, FindHealthChecker

        /// <summary>
        /// Creates both checkers for every IP device assigned to this server. It runs after
        /// LoadHealthCheckSpecs in StartCore, because which checker a device gets depends on the
        /// spec list.
        /// </summary>
        private void LoadDevices()
        {
            //
            // Create health checker for each device.
            //
            lock (objLock)
            {
                foreach (Device device in this.DataStore.GetEntityList<Device>())
                {
                    if (!device.IsIPDevice)
                    {
                        continue;
                    }

                    if (device.InteropServerID != curServerID)
                    {
                        continue;
                    }

                    AddHealthChecker(device);
                    AddSetupChecker(device);
                }
            }
        }

        /// <summary>
        /// Returns the existing checker if the device already has one, so repeated calls create
        /// nothing new. It returns null when device health checks are disabled system-wide, or when
        /// no spec library matches and the DSI path does not apply. A spec library takes precedence
        /// over DSI.
        /// </summary>
        private IHealthChecker AddHealthChecker(Device device)
        {
            using (SystemSettingsManager settingsManager = new SystemSettingsManager(DataStore))
            {
                if (!settingsManager.HealthCheck_UseDeviceHealthCheck)
                {
                    return null;
                }

                lock (dicHealthCheckers)
                {
                    if (dicHealthCheckers.ContainsKey(device.ID))
                    {
                        return dicHealthCheckers[device.ID];
                    }

                    string healthCheckFile = this.GetHealthCheckFile(device);

                    IHealthChecker checker = null;
                    if (!string.IsNullOrEmpty(healthCheckFile))
                    {
                        checker = new HealthChecker(device,
                            Path.Combine(GlobalProperties.HealthCheckLibFolder, healthCheckFile));
                    }
                    else if (this.useDSI && device.NetworkDeviceModel.DSIDeviceTypeID > 0
                        && device.NetworkDeviceModel.DSIDeviceModelID > 0)
                    {
                        checker = new DSIHealthChecker(this.DataStore, this.remoteAdapter.VideoManager, device, this.pollingInterval);
                    }
                    else
                    {
                        return null;
                    }

                    // The message handler is attached before the checker becomes visible in the
                    // dictionary to the worker procedures.
                    checker.MessageRaised += new EventHandler<HealthCheckEventArgs>(checker_MessageRaised);
                    dicHealthCheckers.Add(device.ID, checker);
                    LogWriter.InfoWrite("HealthChecker added. the device is {0} ({1}).", device.DeviceName, device.ID);
                    return checker;
                }
            }
        }

        /// <summary>
        /// Disposes and unregisters the device's checker. If status updates are enabled, it then
        /// clears the device's connected flag. That write is skipped for devices that are missing,
        /// attached to a storage server, or already marked disconnected. A clone is modified and
        /// passed to UpdateCustomField, so the stored instance is not edited in place.
        /// </summary>
        private void RemoveHealthChecker(int deviceID)
        {
            lock (dicHealthCheckers)
            {
                if (dicHealthCheckers.ContainsKey(deviceID))
                {
                    IHealthChecker checker = dicHealthCheckers[deviceID];
                    checker.MessageRaised -= new EventHandler<HealthCheckEventArgs>(checker_MessageRaised);
                    checker.Dispose();
                    dicHealthCheckers.Remove(deviceID);

                    LogWriter.InfoWrite("HealthChecker removed. the device id is {0}.", deviceID);
                }
            }

            // This data-store write happens after the dictionary lock is released, so other
            // checker lookups are not blocked by it.
            if (this.updateConnectionStatus)
            {
                Device device = this.DataStore.FindEntityByID<Device>(deviceID);
                if (device == null)
                {
                    return;
                }

                if (device.StorageServerID > 0)
                {
                    return;
                }

                if (!device.IsHealthCheckConnected)
                {
                    return;
                }

                device = device.Clone();
                device.IsHealthCheckConnected = false;
                this.DataStore.UpdateCustomField(device);
            }
        }

        private IHealthChecker GetHealthChecker(int deviceID)
        {
            lock (dicHealthCheckers)
            {
                if (!dicHealthCheckers.ContainsKey(deviceID))
                {
                    return null;
                }
                return dicHealthCheckers[deviceID];
            }
        }

        /// <summary>
        /// Disposes every health checker and collects clones of devices that still show as
        /// connected. The clones are written in one UpdateCustomField call after the lock is
        /// released. A "continue" inside the loop skips only the status part, because the checker
        /// has already been disposed by then.
        /// </summary>
        private void ClearHealthCheckers()
        {
            SortedBindingList<Device> lstChanged = new SortedBindingList<Device>();
            lock (dicHealthCheckers)
            {
                foreach (IHealthChecker checker in dicHealthCheckers.Values)
                {
                    checker.MessageRaised -= new EventHandler<HealthCheckEventArgs>(checker_MessageRaised);
                    checker.Dispose();

                    if (this.updateConnectionStatus)
                    {
                        Device device = this.DataStore.FindEntityByID<Device>(checker.DeviceID);
                        if (device == null)
                        {
                            continue;
                        }

                        if (device.StorageServerID > 0)
                        {
                            continue;
                        }

                        if (!device.IsHealthCheckConnected)
                        {
                            continue;
                        }

                        device = device.Clone();
                        device.IsHealthCheckConnected = false;

                        lstChanged.Add(device);
                    }
                }

                dicHealthCheckers.Clear();
            }

            if (lstChanged.Count > 0)
            {
                this.DataStore.UpdateCustomField(lstChanged);
            }
        }

        /// <summary>
        /// Creates a setup checker only when a spec library matches the device. Unlike
        /// AddHealthChecker, it has no DSI fallback and is not gated on the device health-check
        /// setting. An existing entry is returned unchanged.
        /// </summary>
        private IHealthCheckSetup AddSetupChecker(Device device)
        {
            using (SystemSettingsManager settingsManager = new SystemSettingsManager(DataStore))
            {
                lock (dicSetupCheckers)
                {
                    if (dicSetupCheckers.ContainsKey(device.ID))
                    {
                        return dicSetupCheckers[device.ID];
                    }

                    string healthCheckFile = this.GetHealthCheckFile(device);

                    IHealthCheckSetup checker = null;
                    if (!string.IsNullOrEmpty(healthCheckFile))
                    {
                        checker = new HealthCheckSetup(device,
                            Path.Combine(GlobalProperties.HealthCheckLibFolder, healthCheckFile));
                    }
                    else
                    {
                        return null;
                    }

                    checker.MessageRaised += new EventHandler<HealthCheckEventArgs>(setupChecker_MessageRaised);
                    dicSetupCheckers.Add(device.ID, checker);
                    LogWriter.InfoWrite(GetType(), "SetupChecker added. the device is {0} ({1}).", device.DeviceName, device.ID);
                    return checker;
                }
            }
        }

        /// <summary>
        /// Does nothing when the device has no setup checker, so it can be called after
        /// RemoveHealthChecker whether or not a setup checker exists.
        /// </summary>
        private void RemoveSetupChecker(int deviceID)
        {
            lock (dicSetupCheckers)
            {
                if (!dicSetupCheckers.ContainsKey(deviceID))
                {
                    return;
                }

                IHealthCheckSetup checker = dicSetupCheckers[deviceID];
                checker.MessageRaised -= new EventHandler<HealthCheckEventArgs>(setupChecker_MessageRaised);

                checker.Dispose();
                dicSetupCheckers.Remove(deviceID);
                LogWriter.InfoWrite(GetType(), "SetupChecker removed. the device id is {0}.", deviceID);
            }
        }

        private IHealthCheckSetup GetSetupChecker(int deviceID)
        {
            lock (dicSetupCheckers)
            {
                if (!dicSetupCheckers.ContainsKey(deviceID))
                {
                    return null;
                }
                return dicSetupCheckers[deviceID];
            }
        }

        /// <summary>
        /// Detaches the handler from each setup checker before disposing it, so a disposed checker
        /// cannot reach setupChecker_MessageRaised.
        /// </summary>
        private void ClearSetupCheckers()
        {
            lock (dicSetupCheckers)
            {
                foreach (IHealthCheckSetup checker in dicSetupCheckers.Values)
                {
                    checker.MessageRaised -= new EventHandler<HealthCheckEventArgs>(setupChecker_MessageRaised);
                    checker.Dispose();
                }

                dicSetupCheckers.Clear();
            }
        }

        #endregion
        #region Add - Logs

        /// <summary>
        /// Writes one health-check record for a checker inside a single transaction. The
        /// transaction holds the HealthCheck row, the status rows when the checker refreshed its
        /// status, and new Failure rows when failure management is on. Callers are worker threads,
        /// so when the SQL adapter is not thread-safe, lockAddHealthCheck serializes them. The
        /// finally block re-evaluates the same condition to decide whether to exit the monitor.
        /// </summary>
        private void AddHealthCheckLog(IHealthChecker checker)
        {
            HealthCheckData data = checker.GetHealthData() as HealthCheckData;

            if (this.DbDataService != null && !this.DbDataService.SqlAdapter.IsThreadSafe)
            { Monitor.Enter(this.lockAddHealthCheck); }
            
            try
            {
                // The second argument tells UpdateFailures whether the checker keeps a live
                // (Direct) connection, as opposed to the connect-per-poll Indirect method.
                data.UpdateFailures(this.failureThreshold, checker.CheckMethod == HealthCheckMethod.Direct);

                using (TransactionTask task = new TransactionTask(DataStore))
                {
                    // The returned ID of the new HealthCheck row becomes the parent ID of every
                    // status row added below in the same transaction.
                    int localID = AddHealthCheckData(data, task.ID);

                    if (checker.StatusUpdated)
                    {
                        AddStatusData<SignalStatus>(localID, data.SignalStatuses, task.ID);
                        AddStatusData<RecordingStatus>(localID, data.RecordingStatuses, task.ID);
                        AddStatusData<StorageStatus>(localID, data.StorageStatuses, task.ID);
                    }

                    if (this.useFailureManagement)
                    {
                        // Failure rows are considered when the data shows no connection failures,
                        // or when a connection status change time has been recorded. A row is
                        // added only for devices with no existing Failure entity, so a device
                        // never gets a second one here.
                        if (!data.HasConnectionFailures || data.ConnectionStatusChangedTime != DateTime.MinValue)
                        {
                            Failure failure;
                            foreach (int deviceID in data.GetFailureDevices())
                            {
                                Failure entity = this.DataStore.FindEntity<Failure>(
                                    Utilities.GetPropertyNameFromEntityField(EntityField.Failure_DeviceID), deviceID);
                                if (entity == null)
                                {
                                    failure = new Failure();
                                    failure.DeviceID = deviceID;
                                    failure.DateTimeAdded = data.CheckEndTime;
                                    task.AddEntity(failure);
                                }
                            }
                        }
                    }

                    task.Commit();
                }
            }
            finally
            {
                if (this.DbDataService != null && !this.DbDataService.SqlAdapter.IsThreadSafe)
                { Monitor.Exit(this.lockAddHealthCheck); }
            }
        }
       
        /// <summary>
        /// Copies the gathered data into a HealthCheck entity and adds it under the given
        /// transaction. Record start and end times equal to DateTime.MinValue mean "not reported"
        /// and leave the entity's fields unset.
        /// </summary>
        private int AddHealthCheckData(HealthCheckData data, int transID)
        {
            Teldalia.Common.Entities.HealthCheck hc = new Teldalia.Common.Entities.HealthCheck();
            hc.DeviceID = data.DeviceID;
            hc.FirmwareVersion = data.Firmware;
            hc.ConnectionFailures = data.ConnectionFailures;
            hc.RecordingFailures = data.RecordFailures;
            hc.StorageFailures = data.DiskBadFailures;
            hc.VideoSignalFailures = data.VideoLossFailures;
            hc.SmartFailures = data.TemperatureFailures;
            if (data.RecordStartTime != DateTime.MinValue)
            {
                hc.RecordedStartTime = data.RecordStartTime;
            }
            if (data.RecordEndTime != DateTime.MinValue)
            {
                hc.RecordedEndTime = data.RecordEndTime;
            }
            hc.CheckStartTime = data.CheckStartTime;
            hc.CheckEndTime = data.CheckEndTime;

            return DataStore.AddEntity<Teldalia.Common.Entities.HealthCheck>(hc, transID);
        }

        /// <summary>
        /// Adds the status rows of one health check under the HealthCheck row they belong to.
        /// </summary>
        private void AddStatusData<T>(int healthCheckID, List<T> statuses, int transID)
            where T : TeldaliaBase, IHealthCheckStatus
        {
            // A null list adds nothing. Each status is modified in place by setting its
            // HealthCheckID before it is queued in the transaction.
            if (statuses == null)
            {
                return;
            }

            foreach (T status in statuses)
            {
                status.HealthCheckID = healthCheckID;
                DataStore.AddEntity<T>(status, transID);
            }
        }

        #endregion

        /// <summary>
        /// Recurring connection sweep over all health checkers, with the dictionary locked for the
        /// whole pass. An Indirect checker is skipped until a full polling interval has passed
        /// since its last connect request. A Direct checker stuck in Waiting for at least
        /// HealthReconnectWaitSec is treated as Disconnected. Disconnected devices get a connection
        /// work item. Connected devices are re-queued only when their address, port or credentials
        /// no longer match the device record.
        /// </summary>
        private void ConnectDevicesProc(object objState)
        {
            DateTime curTime = DateTime.UtcNow;

            lock (dicHealthCheckers)
            {
                foreach (int deviceID in dicHealthCheckers.Keys)
                {
                    if (!isStarted)
                    {
                        break;
                    }

                    IHealthChecker checker =
                        dicHealthCheckers[deviceID];

                    HCConnectionStatus connStatus = checker.ConnectionStatus;
                    if (checker.CheckMethod == HealthCheckMethod.Indirect)
                    {
                        // Example: with pollingInterval 600 and a request at 10:00:00, nothing is
                        // queued until 10:10:00, after which the checker falls through to its
                        // current connection status.
                        if (checker.ConnectRequestedTime + TimeSpan.FromSeconds(this.pollingInterval) >= DateTime.UtcNow)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (connStatus == HCConnectionStatus.Waiting)
                        {
                            if (curTime - checker.ConnectRequestedTime >=
                                TimeSpan.FromSeconds(Properties.Settings.Default.HealthReconnectWaitSec))
                            {
                                connStatus = HCConnectionStatus.Disconnected;
                            }
                        }
                    }

                    if (connStatus == HCConnectionStatus.Disconnected)
                    {
                        threadPool.QueueUserWorkItem(new WaitCallback(ConnectDeviceProc),
                            DataStore.FindEntityByID<Device>(deviceID), string.Format("DeviceConnection_{0}", deviceID), 0);
                    }
                    else if (connStatus == HCConnectionStatus.Connected)
                    {
                        Device device = this.DataStore.FindEntityByID<Device>(deviceID);
                        if (device == null)
                        {
                            continue;
                        }

                        HealthCheckSpec spec = this.GetHealthCheckSpec(device);

                        // The port is resolved the same way ConnectDeviceProc resolves it when
                        // connecting, so an unchanged device compares equal and is left alone.
                        if (String.Equals(device.Address, checker.Address)
                            && GetHealthCheckPort(spec, device) == checker.Port
                            && String.Equals(device.HealthCheckLoginName, checker.LoginName)
                            && String.Equals(device.HealthCheckPassword, checker.Password))
                        {
                            continue;
                        }
                        
                        threadPool.QueueUserWorkItem(new WaitCallback(ConnectDeviceProc),
                            DataStore.FindEntityByID<Device>(deviceID), string.Format("DeviceConnection_{0}", deviceID), 0);
                    }
                }
            }

            // Re-queues itself after HealthReconnectPeriodMSec. Once Stop clears isStarted, the
            // chain ends after the current pass.
            if (isStarted)
            {
                threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.ConnectDevicesProc), this,
                    Properties.Settings.Default.HealthReconnectPeriodMSec);
            }
        }

        /// <summary>
        /// Port priority is the spec's port if above zero, then the device's HealthCheckPort if
        /// above zero, then the device's main port. For example, spec 0, HealthCheckPort 0 and Port
        /// 80 give 80, while spec 0 and HealthCheckPort 8000 give 8000.
        /// </summary>
        private int GetHealthCheckPort(HealthCheckSpec spec, Device device)
        {
            if (spec != null && spec.Port > 0)
            {
                return spec.Port;
            }

            if (device.HealthCheckPort <= 0)
            {
                return device.Port;
            }

            return device.HealthCheckPort;
        }

        /// <summary>
        /// Setup-port priority is the spec's SetupPort if above zero, then the device's SetupPort
        /// if above zero. Otherwise a model that does not support a setup port uses the device's
        /// main port, and one that does uses the model's default setup port.
        /// </summary>
        private int GetHealthCheckSetupPort(HealthCheckSpec spec, Device device)
        {
            if (spec != null && spec.SetupPort > 0)
            {
                return spec.SetupPort;
            }

            if (device.SetupPort <= 0)
            {
                if (!device.IsSupportSetupPort)
                {
                    return device.Port;
                }

                return device.NetworkDeviceModel.DefaultSetupPort;
            }

            return device.SetupPort;
        }

        /// <summary>
        /// Worker for one device connection, queued by ConnectDevicesProc or OnConnectToDevice with
        /// the device record as state. The checker is fetched under the lock, and the lock is
        /// released before any network call. The checker is always disconnected first, so a
        /// reconnect picks up changed address, port or credentials. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void ConnectDeviceProc(object objState)
        {
            Device device = objState as Device;
            IHealthChecker checker = null;
            if (device == null)
            {
                LogWriter.ErrorWrite(this.GetType(), "The device is null.");
                return;
            }
            
            lock (dicHealthCheckers)
            {
                if (!dicHealthCheckers.ContainsKey(device.ID))
                {
                    LogWriter.InfoWrite("Can't connect to '{0}' device because can't find checker.",
                        device.DeviceName);
                    return;
                }
                checker = dicHealthCheckers[device.ID];
            }

            if (!isStarted)
            {
                LogWriter.InfoWrite(this.GetType(), "Connection thread is stopped.");
                return;
            }

            if (checker == null)
            {
                LogWriter.ErrorWrite(this.GetType(), "Not found health checker({0}).", device.DeviceName);
                return;
            }

            try
            {
                if (checker.CheckMethod == HealthCheckMethod.Direct)
                {
                    LogWriter.InfoWrite(this.GetType(), "'{0}' connection routine started.",
                        device.DeviceName);
                }

                // For Indirect checkers this is what turns each poll into a fresh connection.
                checker.Disconnect();

                HealthCheckSpec spec = this.GetHealthCheckSpec(device);
                
                bool isConnected = checker.Connect(device.Address,
                    this.GetHealthCheckPort(spec, device),
                    device.HealthCheckLoginName, device.HealthCheckPassword);

                // An Indirect checker is polled in one shot: connect, record the connected flag,
                // refresh status, disconnect, then write the health-check log. A Direct checker
                // stays connected and is polled later by UpdateStatusProc.
                if (checker.CheckMethod == HealthCheckMethod.Indirect)
                {
                    if (this.updateConnectionStatus && device.StorageServerID <= 0
                        && device.IsHealthCheckConnected != checker.IsConnected)
                    {
                        Device updatedDevice = device.Clone();
                        updatedDevice.IsHealthCheckConnected = checker.IsConnected;
                        this.DataStore.UpdateCustomField(updatedDevice);
                    }

                    checker.UpdateStatus();

                    if (isConnected)
                    {
                        checker.Disconnect();
                    }

                    AddHealthCheckLog(checker);
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when connect to '{0}' device. the error is {1}.",
                    device.DeviceName, ex);
            }
        }

        /// <summary>
        /// Recurring procedure that mirrors each Direct checker's IsConnected into its device
        /// record. Changed devices are gathered under the dictionary lock and written as one batch
        /// afterwards. Storage-server devices and Indirect checkers are skipped here; Indirect ones
        /// update their own flag in ConnectDeviceProc.
        /// </summary>
        private void UpdateConnectionStatusProc(object objState)
        {
            try
            {
                SortedBindingList<Device> devices = new SortedBindingList<Device>();
                lock (dicHealthCheckers)
                {
                    foreach (int deviceID in dicHealthCheckers.Keys)
                    {
                        if (!isStarted)
                        {
                            break;
                        }

                        Device device = this.DataStore.FindEntityByID<Device>(deviceID);
                        if (device == null)
                        {
                            continue;
                        }

                        if (device.StorageServerID > 0)
                        {
                            continue;
                        }

                        if (dicHealthCheckers[deviceID].CheckMethod == HealthCheckMethod.Indirect)
                        {
                            continue;
                        }

                        if (device.IsHealthCheckConnected != dicHealthCheckers[deviceID].IsConnected)
                        {
                            device = device.Clone();
                            device.IsHealthCheckConnected = dicHealthCheckers[deviceID].IsConnected;
                            devices.Add(device);

                            LogWriter.InfoWrite("The connection status of '{0}' changed. ({1})",
                                device.DeviceName, device.IsHealthCheckConnected);
                        }
                    }
                }
                // If Stop ran during the sweep, the collected batch is dropped instead of written.
                if (!isStarted)
                {
                    return;
                }

                if (devices.Count > 0)
                {
                    this.DataStore.UpdateCustomField(devices);
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when update connection status to server. the error is {0}", ex);
            }

            if (isStarted)
            {
                threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.UpdateConnectionStatusProc), objState,
                    Properties.Settings.Default.HealthUpdateConnStatusPeriodMSec);
            }
        }

        /// <summary>
        /// Recurring status poll that runs about once a second. The dictionary is copied under the
        /// lock, so the slow device calls that follow do not block checker add or remove.
        /// </summary>
        private void UpdateStatusProc(object objState)
        {
            try
            {
                Dictionary<int, IHealthChecker> dicCheckers = null;
                lock (dicHealthCheckers)
                {
                    dicCheckers = new Dictionary<int, IHealthChecker>(dicHealthCheckers);
                }

                DateTime dtCurrent = DateTime.UtcNow;
                foreach (int deviceID in dicCheckers.Keys)
                {
                    if (!isStarted)
                    {
                        break;
                    }

                    if (dicCheckers[deviceID].CheckMethod == HealthCheckMethod.Indirect)
                    {
                        continue;
                    }

                    if (!dicCheckers[deviceID].IsConnected)
                    {
                        continue;
                    }

                    // A connected Direct checker is polled when it has never updated or the
                    // interval has elapsed. For example, with pollingInterval 600 and a last
                    // update at 10:00:00, the next poll happens on the first pass at or after
                    // 10:10:00.
                    if (dicCheckers[deviceID].StatusUpdatedTime == DateTime.MinValue
                        || dtCurrent - dicCheckers[deviceID].StatusUpdatedTime >= TimeSpan.FromSeconds(this.pollingInterval))
                    {
                        dicCheckers[deviceID].UpdateStatus();

                        this.AddHealthCheckLog(dicCheckers[deviceID]);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when update record status. the error is {0}", ex);
            }

            if (isStarted)
            {
                threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.UpdateStatusProc), objState, 1000);
            }
        }

        /// <summary>
        /// Recurring procedure that starts log-export sessions on setup checkers, once a minute
        /// under the name "UpdateLogs". If log management is off on entry, the return inside the
        /// try also skips the re-queue, which ends the chain. ServerSettings_DataChanged restarts
        /// it when the setting is turned on.
        /// </summary>
        private void UpdateLogsProc(object objState)
        {
            try
            {
                if (!this.useLogManagement)
                {
                    return;
                }

                Dictionary<int, IHealthChecker> dicCheckers = null;
                lock (dicHealthCheckers)
                {
                    dicCheckers = new Dictionary<int, IHealthChecker>(dicHealthCheckers);
                }

                int limitCount = this.logUploadInterval;
                // Caps the sessions started per sweep. For example, 130 checkers with an interval
                // of 60 give 130/60 = 2, plus 1, so at most 3 devices start an export this pass.
                int remainCount = (dicCheckers.Count / limitCount) + 1;

                DateTime dtCurrent = DateTime.UtcNow;
                foreach (int deviceID in dicCheckers.Keys)
                {
                    if (!isStarted)
                    {
                        break;
                    }

                    Device device = this.DataStore.FindEntityByID<Device>(deviceID);
                    if (device == null)
                    {
                        continue;
                    }

                    // A device is skipped until logUploadInterval minutes have passed since its
                    // last log file. For example, with 60 minutes and a last file at 09:30, a
                    // sweep at 10:15 skips it and one at 10:30 or later does not.
                    if (device.LastLogFileTime + TimeSpan.FromMinutes(limitCount) > dtCurrent)
                    {
                        continue;
                    }

                    if (dicCheckers[deviceID].CheckMethod == HealthCheckMethod.Indirect)
                    {
                        continue;
                    }

                    if (!dicCheckers[deviceID].IsConnected)
                    {
                        continue;
                    }

                    if (!dicCheckers[deviceID].SupportLogExport)
                    {
                        continue;
                    }

                    string healthCheckFile = this.GetHealthCheckFile(device);
                    if (string.IsNullOrEmpty(healthCheckFile))
                    {
                        LogWriter.ErrorWrite(GetType(),
                            "Can't find library for HealthCheck. the device id is {0}, model name is {1}",
                            device.ID, device.DeviceModelName);
                        continue;
                    }

                    IHealthCheckSetup setupChecker = null;
                    lock (dicSetupCheckers)
                    {
                        if (!dicSetupCheckers.ContainsKey(deviceID))
                        {
                            continue;
                        }

                        setupChecker = dicSetupCheckers[deviceID];
                        // A setup session that is already connected is busy with a password change
                        // or an earlier export, so this device waits for a later sweep.
                        if (setupChecker.IsConnected)
                        {
                            continue;
                        }
                    }

                    LogWriter.InfoWrite(GetType(), "Try connect setup for export log. the device is {0}", deviceID);

                    HealthCheckSpec spec = this.GetHealthCheckSpec(device);

                    // SyncMode is set to false for this connect. The export itself starts when the
                    // Connected message arrives in setupChecker_MessageRaised with the "ExportLog"
                    // purpose, which queues OnDoExportLog.
                    setupChecker.SyncMode = false;
                    setupChecker.Connect(device.Address,
                        this.GetHealthCheckSetupPort(spec, device),
                        device.HealthCheckLoginName, device.HealthCheckPassword, "ExportLog");

                    remainCount--;
                    if (remainCount <= 0)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when update logs. the error is {0}", ex);
            }

            if (isStarted && this.useLogManagement)
            {
                threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.UpdateLogsProc),
                    objState, "UpdateLogs", 60000);
            }
        }
        /// <summary>
        /// Handles the password-change command and returns a status string for the client. The
        /// possible values are "InvalidParameter", "SDKNotFound", "SessionAlreadyUsed",
        /// "ConnectionFail", the checker's own non-empty result, "Exception" or "OK". The setup
        /// session is opened with the credentials supplied in the request rather than the device's
        /// stored ones, and in synchronous mode.
        /// </summary>
        private string OnChangeDevicePassword(ChangePasswordParam param)
        {
            try
            {
                if (param == null)
                {
                    LogWriter.ErrorWrite("Have not parameter for change user password of device.");
                    return "InvalidParameter";
                }

                LogWriter.InfoWrite("Try change user password of device. The device id is {0}", param.DeviceID);

                Device device = this.DataStore.FindEntityByID<Device>(param.DeviceID);
                if (device == null)
                {
                    LogWriter.ErrorWrite("Can't change password because of did not found device ({0})",
                        param.DeviceID);
                    return "InvalidParameter";
                }

                string healthCheckFile = this.GetHealthCheckFile(device);
                if (string.IsNullOrEmpty(healthCheckFile))
                {
                    LogWriter.ErrorWrite("Can't find library for HealthCheck. the device id is {0}, model name is {1}",
                        device.ID, device.DeviceModelName);
                    return "SDKNotFound";
                }

                IHealthCheckSetup setupChecker = null;
                lock (dicSetupCheckers)
                {
                    if (!dicSetupCheckers.ContainsKey(device.ID))
                    {
                        return "InvalidParameter";
                    }

                    setupChecker = dicSetupCheckers[device.ID];
                    // Refused when the device's setup session is already connected, for example
                    // during a log export, rather than sharing it.
                    if (setupChecker.IsConnected)
                    {
                        return "SessionAlreadyUsed";
                    }
                }

                HealthCheckSpec spec = this.GetHealthCheckSpec(device);

                setupChecker.SyncMode = true;
                // The port is chosen in the same order as GetHealthCheckSetupPort.
                if (!setupChecker.Connect(device.Address,
                    this.GetHealthCheckSetupPort(spec, device),
                    param.LoginUser, param.LoginPassword, "ChangePassword"))
                {
                    LogWriter.ErrorWrite("Can't connect to device.({0}, {1}, {2})",
                        device.Address, this.GetHealthCheckSetupPort(spec, device),
                        param.LoginUser);
                    return "ConnectionFail";
                }

                string result;
                try
                {
                    // The finally block disconnects the session even when ChangePassword throws,
                    // so the setup checker is free for later exports or changes.
                    result = setupChecker.ChangePassword(param.UserName, param.NewPassword);
                }
                finally
                {
                    setupChecker.Disconnect();
                }
                // An empty result from the checker means success. Any other text is passed back to
                // the client unchanged as the failure status.
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }

                LogWriter.InfoWrite("Successfully changed user password of device.");
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when change password of device. the error is {0}", ex);
                return "Exception";
            }

            return "OK";
        }

        /// <summary>
        /// Handles the reconnect command by queuing ConnectDeviceProc immediately under the same
        /// per-device name that ConnectDevicesProc uses. It returns false for a null parameter, an
        /// unknown device, a refused queue call or an exception.
        /// </summary>
        private bool OnConnectToDevice(GenericParam<int> param)
        {
            bool result = false;
            try
            {
                if (param == null)
                {
                    LogWriter.ErrorWrite("Have not parameter for connect to device.");
                    return false;
                }

                LogWriter.InfoWrite("The client request to '{0}' device reconnect.", param.Value);

                Device device = this.DataStore.FindEntityByID<Device>(param.Value);
                if (device == null)
                {
                    LogWriter.ErrorWrite("Can't connect to device because of did not found device ({0})", param.Value);
                    return false;
                }

                result = threadPool.QueueUserWorkItem(new WaitCallback(this.ConnectDeviceProc), device,
                    string.Format("DeviceConnection_{0}", param.Value), 0);

                if (!result)
                {
                    LogWriter.ErrorWrite("Can't connect to device ({0}) because of already running connection worker.", param.Value);
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when connect to device. the error is {0}", ex);
                return false;
            }

            return result;
        }

        /// <summary>
        /// Starts the core.
        /// </summary>
        protected void StartCore()
        {
            // Does nothing when already started or disposed, or when this adapter's server record
            // is missing. In that last case isStarted stays false.
            if (isStarted || isDisposed)
            {
                return;
            }

            Server server = this.DataStore.FindEntityByID<Server>(remoteAdapter.ServerID);
            if (server == null)
            {
                return;
            }

            using (ServerSettingsManager serverSettings = new ServerSettingsManager(DataStore, server))
            using (SystemSettingsManager settingsManager = new SystemSettingsManager(DataStore))
            {
                // isStarted must be true before any worker is queued, because every recurring
                // procedure exits early or stops re-queuing when it is false.
                this.curServerID = server.ID;
                this.isStarted = true;

                this.useDSI = settingsManager.HealthCheck_UseDSI;
                this.useFailureManagement = settingsManager.HealthCheck_UseFailureManagement;

                this.updateConnectionStatus = settingsManager.InteropServer_UpdateConnectionStatus;
                this.pollingInterval = serverSettings.InteropServer_HealthCheckPollingInterval;
                this.useLogManagement = serverSettings.InteropServer_EnableLogFileWatcher;
                // Unlike the other values here, the log upload interval comes from the
                // application's own settings, not from the server or system settings.
                this.logUploadInterval = Teldalia.InteropServer.Properties.Settings.Default.LogUploadInterval;

                //
                // Create health checkers.
                //
                this.LoadHealthCheckSpecs();
                this.LoadDevices();

                // The pool is started before the recurring procedures are queued on it.
                threadPool.Start();

                // The connection, connection-status and status-poll chains start only when device
                // health checks are enabled. The log chain depends only on log management.
                if (settingsManager.HealthCheck_UseDeviceHealthCheck)
                {
                    threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
                        this.ConnectDevicesProc));
                    threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
                        this.UpdateConnectionStatusProc), this,
                        Properties.Settings.Default.HealthUpdateConnStatusPeriodMSec);
                    threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
                        this.UpdateStatusProc), this, 1000);
                }

                if (this.useLogManagement)
                {
                    threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
                        this.UpdateLogsProc), this, "UpdateLogs", 1000);
                }

                // Removing the handler before adding it keeps a single subscription if StartCore
                // succeeds again after a Stop.
                this.remoteAdapter.CommandHandler.ExecuteCommand -= new CommandMessageHandler(CommandHandler_ExecuteCommand);
                this.remoteAdapter.CommandHandler.ExecuteCommand += new CommandMessageHandler(CommandHandler_ExecuteCommand);
            }

            LogWriter.InfoWrite("HealthCheck service started.");
        }

        /// <summary>
        /// Stops the core.
        /// </summary>
        protected void StopCore()
        {
            // Clearing the flag first lets running sweeps break out and keeps them from
            // re-queuing. Checkers are disposed next, and then the pool is stopped. There is no
            // started check, so calling Stop on a stopped instance still clears and stops.
            this.isStarted = false;

            ClearHealthCheckers();
            ClearSetupCheckers();

            this.threadPool.Stop();
            this.remoteAdapter.CommandHandler.ExecuteCommand -= new CommandMessageHandler(CommandHandler_ExecuteCommand);

            LogWriter.InfoWrite("HealthCheck service stopped.");
        }

        /// <summary>
        /// Runs on the pool once an "ExportLog" setup session has connected, and computes the time
        /// window to export. The start is one second after the last log file time. A device with no
        /// log file yet starts at its UTC added time truncated to the minute. The end is now minus
        /// five minutes, truncated to the minute. If ExportLog returns true, the session stays open
        /// until the LogReceived message disconnects it.
        /// </summary>
        private void OnDoExportLog(object objState)
        {
            IHealthCheckSetup setupChecker = objState as IHealthCheckSetup;

            Device device = this.DataStore.FindEntityByID<Device>(setupChecker.DeviceID);
            if (device == null)
            {
                return;
            }

            DateTime startTime = device.LastLogFileTime;
            // Example: at 10:17:42 UTC this gives 10:12:42, and the truncation below makes it
            // 10:12:00. A last log file time of 10:05:00 then gives a start of 10:05:01.
            DateTime endTime = DateTime.UtcNow - TimeSpan.FromMinutes(5);
            if (startTime == DateTime.MinValue)
            {
                // Subtracting the seconds and milliseconds truncates to the minute. For example,
                // an added time of 08:30:27.450 becomes 08:30:00 after UTC conversion.
                startTime = device.DateTimeAdded.ToUniversalTime()
                    - TimeSpan.FromSeconds(device.DateTimeAdded.Second)
                    - TimeSpan.FromMilliseconds(device.DateTimeAdded.Millisecond);
            }
            else
            {
                startTime = startTime + TimeSpan.FromSeconds(1);
            }
            
            endTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, endTime.Hour,
                endTime.Minute, 0, 0, DateTimeKind.Utc);
            
            // An empty or inverted window closes the session without exporting. This happens when
            // the last export ended within the last few minutes.
            if (startTime >= endTime)
            {
                setupChecker.Disconnect();
                return;
            }

            LogWriter.DebugWrite(this.GetType(), "Try export log ({0} ~ {1}) for {2} device.",
                startTime.ToString("o"), endTime.ToString("o"), setupChecker.DeviceID);

            if (setupChecker.ExportLog(startTime, endTime))
            {
                return;
            }

            setupChecker.Disconnect();
        }
        #endregion
        #region Methods(Public)

        /// <summary>
        /// Start service.
        /// </summary>
        public void Start()
        {
            StartCore();
        }

        /// <summary>
        /// Stop service.
        /// </summary>
        public void Stop()
        {
            StopCore();
        }

        /// <summary>
        /// Restart watch service.
        /// </summary>
        public void Restart()
        {
            // Start returns at once after Dispose, so Restart on a disposed instance leaves it
            // stopped.
            Stop();
            Start();
        }

        /// <summary>
        /// Gets value which is tell need restart.
        /// </summary>
        /// <returns>Returns true if need to restart.</returns>
        public bool IsNeedRestart()
        {
            // Returns true for every call, whatever the current state.
            return true;
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
            // isDisposed is set before Stop, so any later Start call returns immediately. Errors
            // while unsubscribing from the data store are ignored.
            isDisposed = true;
            Stop();

            remoteAdapter.DataStoreChanged -= new EventHandler(remoteAdapter_DataStoreChanged);

            if (this.DataStore != null)
            {
                try
                {
                    this.DataStore.GetDataChangeByEntity<Device>().DataChanged -= new EntityListChangeHandler(Devices_DataChanged);
                    this.DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged -= new EntityListChangeHandler(ServerSettings_DataChanged);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Gets the data about health checkers.
        /// </summary>
        /// <returns>Returns the data about health checkers.</returns>
        public IHealthData GetHealthData()
        {
            // Builds a snapshot of every checker's health data, updating failure counts with the
            // threshold, while the dictionary lock is held.
            HealthCheckDatas healthDatas = new HealthCheckDatas();
            lock (dicHealthCheckers)
            {
                foreach (IHealthChecker checker in dicHealthCheckers.Values)
                {
                    HealthCheckData healthData = checker.GetHealthData() as HealthCheckData;
                    healthData.UpdateFailures(failureThreshold);

                    healthDatas.Add(healthData);
                }
            }
            
            return healthDatas;
        }
        #endregion
        #region Event handler

        /// <summary>
        /// Attaches the device and server-setting change handlers to the data store that the
        /// adapter now exposes.
        /// </summary>
        private void remoteAdapter_DataStoreChanged(object sender, EventArgs e)
        {
            this.DataStore.GetDataChangeByEntity<Device>().DataChanged +=
                new EntityListChangeHandler(Devices_DataChanged);
            this.DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged +=
                new EntityListChangeHandler(ServerSettings_DataChanged);
        }

        /// <summary>
        /// Reacts only to added or updated server settings for this server. A change to the log
        /// file watcher flag sets useLogManagement and, when it is turned on, starts UpdateLogsProc
        /// after one second. A change to the polling interval replaces pollingInterval, which the
        /// recurring procedures read on their next comparison.
        /// </summary>
        private void ServerSettings_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            switch (e.DataChangeType)
            {
                case TypeOfDataChange.DataAdded:
                case TypeOfDataChange.DataUpdated:
                    break;
                default:
                    return;
            }

            string attrName = ServerSettingsManager.GetAttributeName(
                InteropServerSettingNames.EnableLogFileWatcher, ServerSettingKeys.InteropServer);

            string attrPolicingInterval = ServerSettingsManager.GetAttributeName(
                 InteropServerSettingNames.HealthCheckPollingInterval, ServerSettingKeys.InteropServer);

            // Change events arrive in two shapes: full entities in ChangedEntities, or IDs in
            // UpdateChanges that are looked up in the data store. Both branches apply the same
            // rules.
            if (e.ChangedEntities != null)
            {
                foreach (TeldaliaBase entity in e.ChangedEntities)
                {
                    ServerSetting setting = entity as ServerSetting;
                    if (setting.ServerID == remoteAdapter.ServerID)
                    {
                        if(setting.Attribute == attrName)
                        {
                            this.useLogManagement = SettingConverter.ToBool(setting.Value);
                            if (this.useLogManagement)
                            {
                                threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
                                    this.UpdateLogsProc), this, "UpdateLogs", 1000);
                            }
                        }
                        else if (setting.Attribute == attrPolicingInterval)
                        {
                            this.pollingInterval = SettingConverter.ToInt(setting.Value);
                        }
                    }
                }
            }
            else if (e.UpdateChanges != null)
            {
                foreach (int id in e.UpdateChanges.Keys)
                {
                    ServerSetting setting = this.DataStore.FindEntityByID<ServerSetting>(id);
                    if (setting.ServerID == remoteAdapter.ServerID)
                    {
                        if (setting.Attribute == attrName)
                        {
                            this.useLogManagement = SettingConverter.ToBool(setting.Value);
                            if (this.useLogManagement)
                            {
                                threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
                                     this.UpdateLogsProc), this, "UpdateLogs", 1000);
                            }
                        }
                        else if (setting.Attribute == attrPolicingInterval)
                        {
                            this.pollingInterval = SettingConverter.ToInt(setting.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the checker dictionaries in step with device changes while started. An added IP
        /// device assigned to this server gets both checkers. An updated device that has moved to
        /// another server loses both, and one that now belongs here and has no health checker gets
        /// them. A deleted device loses both.
        /// </summary>
        private void Devices_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            if (!isStarted)
            {
                return;
            }

            if (entityType.Name != "Device")
            {
                return;
            }

            switch (e.DataChangeType)
            {
                case TypeOfDataChange.DataAdded:
                    if (e.ChangedEntities == null)
                    {
                        return;
                    }

                    foreach (Device device in e.ChangedEntities)
                    {
                        if (!device.IsIPDevice)
                        {
                            continue;
                        }

                        if (device.InteropServerID != curServerID)
                        {
                            continue;
                        }

                        AddHealthChecker(device);
                        AddSetupChecker(device);
                    }
                    break;
                case TypeOfDataChange.DataUpdated:
                    if (e.ChangedEntities != null)
                    {
                        foreach (Device device in e.ChangedEntities)
                        {
                            if (!device.IsIPDevice)
                            {
                                continue;
                            }

                            if (device.InteropServerID != curServerID)
                            {
                                if (GetHealthChecker(device.ID) != null)
                                {
                                    RemoveHealthChecker(device.ID);
                                    RemoveSetupChecker(device.ID);
                                }
                            }
                            else
                            {
                                // An existing checker is kept on update. Changed address, port or
                                // credentials are picked up by the comparison in
                                // ConnectDevicesProc, which reconnects.
                                if (GetHealthChecker(device.ID) == null)
                                {
                                    AddHealthChecker(device);
                                    AddSetupChecker(device);
                                }
                            }
                        }
                    }
                    else if (e.UpdateChanges != null)
                    {
                        foreach (int id in e.UpdateChanges.Keys)
                        {
                            Device device = this.DataStore.FindEntityByID<Device>(id);
                            if (device == null || !device.IsIPDevice)
                            {
                                continue;
                            }

                            if (device.InteropServerID != curServerID)
                            {
                                if (GetHealthChecker(device.ID) != null)
                                {
                                    RemoveHealthChecker(device.ID);
                                    RemoveSetupChecker(device.ID);
                                }
                            }
                            else
                            {
                                if (GetHealthChecker(device.ID) == null)
                                {
                                    AddHealthChecker(device);
                                    AddSetupChecker(device);
                                }
                            }
                        }
                    }
                    break;
                // Deleted events carry only IDs. The records are gone, so removal is keyed on the
                // ID alone.
                case TypeOfDataChange.DataDeleted:
                    foreach (int entityID in e.DeletedEntities)
                    {
                        if (GetHealthChecker(entityID) != null)
                        {
                            RemoveHealthChecker(entityID);
                            RemoveSetupChecker(entityID);
                        }
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Stores the logs delivered to a setup session in one transaction: an EndPointFile row,
        /// then one EndPointLog per path from GetLastLogs. The parser type is chosen from the first
        /// path and reused for the rest. After the commit, the device's LastLogFileTime is set to
        /// logTime, which OnDoExportLog uses as the next window start. It returns 0 on success, -1
        /// when no parser can be created and -100 on an exception.
        /// </summary>
        private int OnLogReceived(IHealthCheckSetup checker, DateTime logTime, Device device)
        {
            if (!this.DbDataService.SqlAdapter.IsThreadSafe)
            {
                Monitor.Enter(this.lockAddLog);
            }

            try
            {
                ILogFileParser logParser = null;
                using (TransactionTask task = new TransactionTask(DbDataService))
                {
                    EndPointFile file = new EndPointFile();
                    file.DeviceID = device.ID;
                    file.ServerID = remoteAdapter.ServerID;
                    file.FileDateTime = logTime;
                    task.AddEntity(file);

                    foreach (string logPath in checker.GetLastLogs())
                    {
                        if (logParser == null)
                        {
                            logParser = LogFileParserCreater.Create(logPath);
                            if (logParser == null)
                            {
                                LogWriter.ErrorWrite("Can't create file parser.");
                                // Returning here leaves the transaction uncommitted and
                                // LastLogFileTime unchanged. The finally block still releases
                                // lockAddLog.
                                return -1;
                            }
                        }

                        logParser.Parse(logPath);

                        EndPointLog log = new EndPointLog();
                        log.DeviceID = device.ID;
                        log.EndPointFileID = file.ID;
                        // The event time from the parser is converted to UTC, while LogDateTime
                        // records when the row was stored.
                        log.EventDateTime = logParser.LogDateTime.ToUniversalTime();
                        log.Description = logParser.LogContent;
                        log.LogDateTime = DateTime.UtcNow;
                        task.AddEntity(log);
                    }
                    task.Commit();
                }
                
                this.DataStore.UpdateCustomField<Device>(device.ID, DeviceCustomField.LastLogFileTime, logTime);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised while insert log for '{0}' device. the error is {1}",
                  checker.DeviceID, ex);
                return -100;
            }
            finally
            {
                if (!this.DbDataService.SqlAdapter.IsThreadSafe)
                {
                    Monitor.Exit(this.lockAddLog);
                }
            }

            return 0;
        }

        /// <summary>
        /// Handles messages from health checkers by logging them. It takes no other action.
        /// </summary>
        private void checker_MessageRaised(object sender, HealthCheckEventArgs e)
        {
            IHealthChecker checker = sender as IHealthChecker;
            Device device = this.DataStore.FindEntityByID<Device>(checker.DeviceID);
            if (device == null)
            {
                return;
            }

            LogWriter.InfoWrite(GetType(), "The '{0}' status of '{1}' device changed.",
                e.Message, device.DeviceName);

            switch (e.Message)
            {
                case HealthCheckMessage.Connected:
                    LogWriter.InfoWrite(GetType(), "The '{0}' device is {1}support export log.",
                        device.DeviceName, checker.SupportLogExport ? string.Empty : "not ");
                    break;
                case HealthCheckMessage.Disconnected:
                    // The disconnect reason is logged only while the device record still shows the
                    // device as connected, which is the first disconnect since the last status
                    // write.
                    if (device.IsHealthCheckConnected)
                    {
                        LogWriter.InfoWrite("The reason is {0} for disconnection of '{1}' device.",
                            Convert.ToInt32(e.Param), device.DeviceName);
                    }
                    break;
            }
        }

        /// <summary>
        /// Drives setup sessions from their messages. A Connected message for an "ExportLog"
        /// session queues OnDoExportLog on the pool. Password-change sessions need nothing here,
        /// because OnChangeDevicePassword runs them synchronously. A LogReceived message stores the
        /// logs, then disconnects the session when its parameter converts to true.
        /// </summary>
        private void setupChecker_MessageRaised(object sender, HealthCheckEventArgs e)
        {
            IHealthCheckSetup checker = sender as IHealthCheckSetup;
            Device device = this.DataStore.FindEntityByID<Device>(checker.DeviceID);
            if (device == null)
            {
                return;
            }

            switch (e.Message)
            {
                case HealthCheckMessage.Connected:
                    LogWriter.DebugWrite(GetType(), "The setup session of '{0}' was connected.", checker.DeviceID);

                    switch (checker.CheckPurpose)
                    {
                        case "ExportLog":
                            {
                                threadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.OnDoExportLog), checker);
                                break;
                            }
                    }
                    break;
                case HealthCheckMessage.Disconnected:
                    LogWriter.DebugWrite(GetType(), "The setup session of '{0}' was disconnected.", checker.DeviceID);
                    break;
                case HealthCheckMessage.LogReceived:
                    {
                        LogWriter.DebugWrite(GetType(), "{0} Device Log Received.", checker.DeviceID);
                        this.OnLogReceived(checker, checker.LastLogTime, device);

                        if (Convert.ToBoolean(e.Param))
                        {
                            checker.Disconnect();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Dispatches remote commands. A command string that does not exactly match an
        /// InteropServerCommand name is ignored, because Enum.IsDefined compares names
        /// case-sensitively. Each handled result is wrapped in a GenericResult and set on the
        /// message. Defined commands without a case here leave Result untouched.
        /// </summary>
        private void CommandHandler_ExecuteCommand(object sender, string sessionID, RemoteCommandMessage message)
        {
            if (!Enum.IsDefined(typeof(InteropServerCommand), message.Command))
            {
                return;
            }

            switch ((InteropServerCommand)Enum.Parse(typeof(InteropServerCommand), message.Command))
            {
                case InteropServerCommand.ChangeDevicePassword:

                    GenericResult<string> validateResult = new GenericResult<string>(
                        OnChangeDevicePassword(message.Param as ChangePasswordParam));

                    message.Result = validateResult;
                    break;

                case InteropServerCommand.ConnectToDevice:
                    GenericResult<bool> result = new GenericResult<bool>(
                        OnConnectToDevice(message.Param as GenericParam<int>));

                    message.Result = result;
                    break;
            }
        }

        #endregion
    }
}
