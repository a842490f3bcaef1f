/*
 * Hosts the storage server either as a Windows service or as an interactive application. OnStart
 * launches a background worker that runs StartService, which starts background logging, hooks the
 * unhandled-exception handler, and then initializes and starts the shared SSServerContext. The
 * worker then blocks until the context signals stop, and shuts it down. If startup fails, the
 * worker asks the service controller to stop this service. Interactive mode runs the same startup
 * on the caller's thread and always ends in StopService.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Services;

namespace Teldalia.Servers.StorageServer
{
    public class StorageServer : ServiceBase
    {
        /// <summary>
        /// StopService reads this flag to choose between shutting down directly and going through
        /// ServiceBase.Stop. The constructor resets it to false, so it must be set after the
        /// instance is built.
        /// </summary>
        public static bool RunInteractive = false;

        // Worker thread object.
        private Thread WorkerThread = null;

        // Service Context
        private SSServerContext _serverContext;

        private System.ComponentModel.IContainer components;

        public StorageServer()
        {
            RunInteractive = false;
            CanStop = true;
            CanPauseAndContinue = false;
            _serverContext = new SSServerContext();

            InitializeComponent();
        }



        protected override void OnStart(string[] args)
        {
            Global.WriteLog("Starting Storage Server Service");

            // A worker left from an earlier start is aborted and joined before being replaced, so
            // only one worker runs at a time.
            if (WorkerThread != null)
            {
                WorkerThread.Abort();
                WorkerThread.Join();
            }
            WorkerThread = new Thread(ServiceWorkerThread);
            // As a background thread, the worker does not keep the process alive on its own.
            WorkerThread.IsBackground = true;
            WorkerThread.Start();

            base.OnStart(args);

            Global.WriteLog("Started Storage Server Service");
        }

        protected override void OnStop()
        {
            Global.WriteLog("Stopping Storage Server Service");

            if (WorkerThread != null)
            {
                WorkerThread.Abort();
                WorkerThread.Join();
            }

            // The aborted worker never reaches the ShutdownService call that follows its wait, so
            // OnStop performs the shutdown itself.
            ShutdownService();

            base.OnStop();

            Global.WriteLog("Stopped Storage Server Service");
        }

        private void StopWindowsService()
        {
            // Reissues Stop once per second and refreshes the status until the controller reports
            // Stopped. The service is looked up by the ServiceName set in InitializeComponent.
            using (ServiceController serviceController = new System.ServiceProcess.ServiceController(this.ServiceName))
            {
                while (serviceController.Status != System.ServiceProcess.ServiceControllerStatus.Stopped)
                {
                    Global.DebugWrite("################################################# [ Try service stop process...] #########################################");
                    serviceController.Stop();
                    Thread.Sleep(1000);
                    serviceController.Refresh();
                }
            }

            Global.WriteLog("STORAGE SERVER SERVICE STOPPED");
        }

        private void ServiceWorkerThread()
        {
            if (this.StartService())
            {
                Global.WriteLog("SS started by windows service - main thread idling");
                // Blocks until the context signals stop, then tears the server down on this same
                // thread.
                _serverContext.WaitForStop();
                ShutdownService();
            }
            else
            {
                StopWindowsService();
            }
        }


        public void StartAsApplicationAndWait()
        {
            try
            {
                if (this.StartService())
                {
                    Global.WriteLog("SS started in Interactive Mode - main thread idling");
                    _serverContext.WaitForStop();
                }
            }
            finally
            {
                // Runs whether startup succeeded, returned false, or threw.
                StopService();
            }
        }

        /// <summary>
        /// Returns true only when InitializeSystem and StartStorageServer both succeed. Either one
        /// returning false yields false. An exception is logged, background logging is stopped, and
        /// false is returned.
        /// </summary>
        public bool StartService()
        {
            bool bRet = false;

            try
            {

                Teldalia.Common.Generic.LogWriter.StartLoggingWithBackground();

                // The header is padded with '=' to 50 characters.
                Global.WriteLog(("Starting Storage Server (ver " + Teldalia.Common.Generic.GlobalProperties.Version + ")").PadRight(50, '='));

                // configure
                if (Servers.StorageServer.Properties.Settings.Default.GenuineChannelsLogs)
                {
                    Teldalia.Common.Generic.LogWriter.EnableGenuineChannelLogs();
                }

                // Routes any unhandled exception in the AppDomain to the log handler below.
                System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                Global.WriteLog("Starting Services");
                if (_serverContext.InitializeSystem())
                {
                    // Start Server Context..
                    if (_serverContext.StartStorageServer())
                    {
                        return true;
                    }

                    Global.WriteLog("Can't start Server Context");
                }
                else
                {
                    Global.WriteLog("Can't initialize");
                }
            }
            catch (Exception ex)
            {
                Global.WriteLog("Can't start Storage Server : Exception = {0}", ex.Message);
                Teldalia.Common.Generic.LogWriter.StopLoggingWithBackground();
            }
            return bRet;
        }

        public void StopService()
        {
            // In interactive mode the context is shut down directly. Otherwise Stop goes through
            // the service controller, which leads to OnStop. In both cases, background logging is
            // stopped afterwards.
            if (RunInteractive)
            {
                this.ShutdownService();
                _serverContext.ResetInteractiveMode();
            }
            else
            {
                this.Stop();
            }

            Teldalia.Common.Generic.LogWriter.StopLoggingWithBackground();
        }

        private void ShutdownService()
        {
            Global.WriteLog("Trying to stop the service...");
            // The server is stopped before the system is finalized.
            _serverContext.StopStorageServer();
            _serverContext.FinalizeSystem();
            Global.WriteLog("SS Terminated");
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            // Logs whether the runtime is terminating along with the exception.
            Teldalia.Common.Generic.LogWriter.WriteLogEntry(string.Format("IsTerminating={0}", e.IsTerminating), ex);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ServiceName = "Teldalia Storage Server";
        }

        #endregion
    }
}
