/*
 * Runs the server's lifecycle around one SimpleThreadPool created with a count of 1. StartServer
 * starts local services and a settings reload that re-queues itself after each run. A main-server
 * registration or a remote disconnect queues ConnectServiceProc, which connects the remote service
 * and watchdog adapters and then creates or restarts the interop, log watcher and health-check
 * components, plus RTSP, mobile and OpenAPI services when settings enable them. StopServer
 * disposes those components and disconnects both adapters. A remote restart request runs
 * StopServer(false), waits five seconds, then runs StartServer; Dispose stops the server and
 * disposes the adapters and the shared static managers.
 */
using System;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Properties;
using Teldalia.InteropServer.InteropService;
using Teldalia.InteropServer.HealthCheck;
using Teldalia.Common.Data;

namespace Teldalia.InteropServer
{
    /// <summary>
    /// Represents the context of server.
    /// </summary>
    public class ServerContext : IDisposable
    {
        #region Fields

        /// <summary>
        /// Created once per instance and reused across every reconnect and restart; only Dispose
        /// disposes them, while StopServer merely disconnects the two adapters.
        /// </summary>
        private LocalServiceManager localServiceManager = new LocalServiceManager();
        private RemoteServiceAdapter remoteServiceAdapter = new RemoteServiceAdapter();
        private RemoteWatchdogAdapter remoteWatchdogAdapter = new RemoteWatchdogAdapter();
        /// <summary>
        /// Built by ConnectServiceProc on first need. StopServer disposes and nulls them, so the
        /// next connection after a restart builds fresh instances.
        /// </summary>
        private InteropServiceManager interopService;
        private LogFileWatcher logFileWatcher;
        private HealthCheckManager healthCheckManager;
        private ServerHealthCheckManager serverHealthCheckManager;
        /// <summary>
        /// Settings refreshes, connection attempts and their retries are all queued to this pool.
        /// </summary>
        private SimpleThreadPool connectionThread =
            new SimpleThreadPool("ServiceConnectionThread", 1);
        /// <summary>
        /// Two keys made per instance: index 0 goes with connection attempts triggered by
        /// registration or disconnection, index 1 with retries after a failed attempt.
        /// </summary>
        private Guid[] workKeys;
        private bool isStarted;
        /// <summary>
        /// Cleared at the start of each connection attempt and set only after every step succeeds,
        /// so a failed attempt never lets a later call take the early return.
        /// </summary>
        private bool isServiceConnected;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ServerContext()
        {
            workKeys = new Guid[2];
            workKeys[0] = Guid.NewGuid();
            workKeys[1] = Guid.NewGuid();

            // The registration event's sender is passed straight to ConnectServiceProc, which
            // reads it as the ServerCaptainService.
            localServiceManager.CaptainService.MainServerRegistered += new EventHandler(CaptainService_MainServerRegistered);
            localServiceManager.MonitorProxy.ShutdownRequested += new EventHandler(MonitorProxy_ShutdownRequested);
            localServiceManager.MonitorProxy.QueryHealthData += new EventHandler<HealthDataEventArgs>(MonitorProxy_QueryHealthData);

            // A lost remote connection queues a new connection attempt.
            remoteServiceAdapter.Disconnected += new EventHandler(remoteServiceAdapter_Disconnected);
            remoteServiceAdapter.RestartServerEvent += new EventHandler(remoteServiceAdapter_RestartServerEvent);
        }

        #endregion Constructors

        #region Events

        public event EventHandler ServerStarted;
        protected void OnServerStarted()
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler temp = ServerStarted;
            if (temp != null)
            {
                temp(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised only when StopServer gets isExit true, which Dispose passes; a restart does not
        /// raise it.
        /// </summary>
        public event EventHandler ServerStopped;
        protected void OnServerStopped()
        {
            EventHandler temp = ServerStopped;
            if (temp != null)
            {
                temp(this, EventArgs.Empty);
            }
        }

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets the value indicating whether the server is started.
        /// </summary>
        public bool IsStarted
        {
            get { return isStarted; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Reloads local settings and applies the debug-log flag. It re-queues itself after the
        /// catch, so a failed load still keeps the 60 * 1000 cycle going.
        /// </summary>
        private void RefreshSettingProc(object obj)
        {
            try
            {
                LocalSettings.Default.Load();
                LogWriter.EnableDebugWrite = LocalSettings.Default.Logger_EnableDebugWrite;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("RefreshSettingProc. The error is {0}", ex);
            }

            connectionThread.QueueUserWorkItem(RefreshSettingProc, this, 60 * 1000);
        }

        /// <summary>
        /// Tears down and rebuilds every component that depends on the remote connection. On
        /// failure it queues itself again, so it loops until one pass completes.
        /// </summary>
        private void ConnectServiceProc(object obj)
        {
            ServerCaptainService captainService = obj as ServerCaptainService;

            // Skips the whole rebuild when already connected to the same port, security key and
            // host; a repeated registration with unchanged values does nothing. This return comes
            // before the try, so no end-of-connect log is written.
            if (isServiceConnected && remoteServiceAdapter.IsConnected &&
                captainService.MediaControlServer.Port == remoteServiceAdapter.Port &&
                captainService.SecurityKey == remoteServiceAdapter.SecurityKey &&
                NetUtilities.IsSameHost(captainService.MediaControlServer.RealIP, remoteServiceAdapter.Address))
            {
                return;
            }

            LogWriter.InfoWrite("Try connect remote services.");
            isServiceConnected = false;

            try
            {
                // Health checks are stopped before the adapter is disconnected and reconnected,
                // and started again below.
                if (healthCheckManager != null)
                {
                    healthCheckManager.Stop();
                }

                if (serverHealthCheckManager != null)
                {
                    serverHealthCheckManager.Stop();
                }

                remoteServiceAdapter.Disconnect(false);
                remoteServiceAdapter.Connect(captainService.ThisServer.ID,
                    captainService.MediaControlServer.RealIP, captainService.MediaControlServer.Port, captainService.SecurityKey);

                // The watchdog is reconnected only when the media control server address has
                // changed; it always uses the fixed port 8735.
                if (remoteWatchdogAdapter.IsConnected && remoteWatchdogAdapter.Address != captainService.MediaControlServer.RealIP)
                {
                    remoteWatchdogAdapter.Disconnect();
                }
                
                if (!remoteWatchdogAdapter.IsConnected)
                {
                    remoteWatchdogAdapter.Connect(captainService.MediaControlServer.RealIP, 8735);
                }

                // The first pass builds the manager around both adapters; later passes reuse it
                // and only call StartListener.
                if (interopService == null)
                {
                    interopService = new InteropServiceManager(remoteServiceAdapter, remoteWatchdogAdapter);
                }
                else
                {
                    interopService.StartListener();
                }

                if (logFileWatcher == null)
                {
                    logFileWatcher = new LogFileWatcher(this, remoteServiceAdapter);
                }
                
                // Created once, but started on every pass because the stop near the top of the try
                // ran first.
                if (healthCheckManager == null)
                {
                    healthCheckManager = new HealthCheckManager(remoteServiceAdapter);
                }
                healthCheckManager.Start();

                if (serverHealthCheckManager == null)
                {
                    serverHealthCheckManager = new ServerHealthCheckManager(remoteServiceAdapter, remoteWatchdogAdapter);
                }
                serverHealthCheckManager.Start();

                // A watcher that is not yet running is started; a running one is restarted only
                // when it reports it needs it.
                if (!logFileWatcher.IsStarted)
                {
                    logFileWatcher.Start();
                }
                else if (logFileWatcher.IsNeedRestart())
                {
                    logFileWatcher.Restart();
                }

                // These services run only when either setting is on. They are uninitialized first
                // so they bind to the freshly connected adapter.
                if (remoteServiceAdapter.DataStore.SystemSettings.General_UseSmartPolice ||
                    remoteServiceAdapter.DataStore.SystemSettings.InteropServer_SupportRtspServer)
                {
                    RTSPServerManager.Instance.UnInitialize();
                    MobileServiceManager.UnInitialize();

                    int connectionPort = 0;
                    // The RTSP port comes from this server's own settings entity, looked up by the
                    // adapter's ServerID; if none is found the port stays 0.
                    Server server = remoteServiceAdapter.DataStore.FindEntityByID<Server>(remoteServiceAdapter.ServerID);
                    if (server != null)
                    {
                        using (ServerSettingsManager settingsMgr = new ServerSettingsManager(remoteServiceAdapter.DataStore, server))
                        {
                            connectionPort = settingsMgr.InteropServer_RtspPort;
                        }
                    }
                    
                    RTSPServerManager.Instance.Initialize(remoteServiceAdapter, connectionPort);
                    MobileServiceManager.Initialize(remoteServiceAdapter);
                    OpenAPIServiceManager.Instance.Initialize(remoteServiceAdapter);
                }

                LogWriter.InfoWrite("Remote service connected.");
                isServiceConnected = true;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("ConnectServiceProc. The error is {0}", ex);
                connectionThread.QueueUserWorkItem(ConnectServiceProc,  obj, workKeys[1], 5000);
            }
            finally
            {
                LogWriter.DebugWrite("/////////////////////////////////////////////////////////////////////////////////////");
                LogWriter.DebugWrite("End connect remote services.");
                LogWriter.DebugWrite("/////////////////////////////////////////////////////////////////////////////////////");
            }
        }

        /// <summary>
        /// Does not connect by itself: connecting waits for the registration event raised through
        /// the local services. A second call while started does nothing.
        /// </summary>
        public void StartServer()
        {
            if (isStarted)
            {
                return;
            }
            isStarted = true;
            connectionThread.Start();
            localServiceManager.StartServices();
            connectionThread.QueueUserWorkItem(RefreshSettingProc, this, 60 * 1000);
            OnServerStarted();
        }

        /// <summary>
        /// isExit only decides whether ServerStopped is raised. A second call while stopped does
        /// nothing.
        /// </summary>
        public void StopServer(bool isExit)
        {
            if (!isStarted)
            {
                return;
            }
            isStarted = false;
            // The pool is stopped first, before the components its queued work uses are disposed.
            connectionThread.Stop();
            localServiceManager.StopServices();

            if (interopService != null)
            {
                interopService.Dispose();
                interopService = null;
            }

            if (logFileWatcher != null)
            {
                logFileWatcher.Stop();
                logFileWatcher.Dispose();
                logFileWatcher = null;
            }

            if (healthCheckManager != null)
            {
                healthCheckManager.Stop();
                healthCheckManager.Dispose();
                healthCheckManager = null;
            }

            if (serverHealthCheckManager != null)
            {
                serverHealthCheckManager.Stop();
                serverHealthCheckManager.Dispose();
                serverHealthCheckManager = null;
            }

            // Each static manager is checked first because it was initialized only when the
            // settings enabled it.
            if (RTSPServerManager.IsDefaultInitialized)
            {
                RTSPServerManager.Instance.UnInitialize();
            }

            if (MobileServiceManager.IsInitialized)
            {
                MobileServiceManager.UnInitialize();
            }

            // The adapters are disconnected but not disposed, so StartServer after a restart can
            // reuse them.
            remoteWatchdogAdapter.Disconnect();
            remoteServiceAdapter.Disconnect(true);
            if (isExit)
            {
                OnServerStopped();
            }
        }

        #endregion Methods

        #region Events Handler

        private void CaptainService_MainServerRegistered(object sender, EventArgs e)
        {
            connectionThread.QueueUserWorkItem(ConnectServiceProc, sender, workKeys[0]);
        }

        private void MonitorProxy_ShutdownRequested(object sender, EventArgs e)
        {
            // Dispose runs through BeginInvoke on a thread-pool thread, so the handler returns
            // without waiting for the whole shutdown.
            VoidDelegate dlg = delegate
            {
                Dispose();
            };
            dlg.BeginInvoke(null, null);
        }

        private void MonitorProxy_QueryHealthData(object sender, HealthDataEventArgs e)
        {
            // Read into a local because StopServer can null the field meanwhile; with no manager,
            // e.HealthData is left unchanged.
            HealthCheckManager manager = healthCheckManager;
            if (manager == null)
            {
                return;
            }

            e.HealthData = manager.GetHealthData();
        }

        private void remoteServiceAdapter_Disconnected(object sender, EventArgs e)
        {
            // Passes the local captain service, the same kind of object the registration path
            // passes as sender.
            connectionThread.QueueUserWorkItem(ConnectServiceProc, localServiceManager.CaptainService, workKeys[0]);
        }

        private void remoteServiceAdapter_RestartServerEvent(object sender, EventArgs e)
        {
            // Runs on the thread that raised the event and blocks it for the whole five-second
            // wait.
            StopServer(false);
            System.Threading.Thread.Sleep(5000); // Wait for LongRunningService releasing listener port
            StartServer();
        }

        #endregion Events Handler

        #region IDisposable Members

        /// <summary>
        /// StopServer(true) raises ServerStopped before local services, both adapters and the
        /// default RTSP and mobile managers are disposed.
        /// </summary>
        public void Dispose()
        {
            StopServer(true);
            localServiceManager.Dispose();

            remoteWatchdogAdapter.Dispose();
            remoteServiceAdapter.Dispose();

            RTSPServerManager.DisposeDefault();
            MobileServiceManager.DisposeDefault();
        }

        #endregion
    }
}
