/*
 * Hosts the server either as a Windows service or, when RunInteractive is set, as a blocking
 * in-process run. StartService sets up logging, settings, the unhandled-exception hook and a
 * firewall exception, creates the service manager, and then starts it through StartCore. In
 * interactive mode StartCore runs on the calling thread, which then waits on resetMainThread until
 * StopService signals it. In service mode the start runs on the one-thread startThread pool and is
 * requeued after a configured delay each time it fails, so OnStart returns without waiting.
 * StopService stops that pool first, then shuts down the service manager and releases any waiting
 * thread.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Security;
using Teldalia.Servers.MediaControlServer.Services;

namespace Teldalia.Servers.MediaControlServer
{
    public class MediaControlServer : ServiceBase
    {
        private BranelorServiceManager serviceManager;
        private ManualResetEvent resetMainThread;
        bool runInteractive;
        private IContainer components;
        /// <summary>
        /// Carries the asynchronous start and its retries. It is started at the top of
        /// StartService, before any work is queued, and stopped first in StopService.
        /// </summary>
        private SimpleThreadPool startThread = new SimpleThreadPool("StartThread", 1);
        
        public MediaControlServer()
        {
            this.runInteractive = false;
            InitializeComponent();
        }

        public bool RunInteractive
        {
            get { return this.runInteractive; }
            set { this.runInteractive = value; }
        }

        protected override void OnStart(string[] args)
        {
            StartService();
            base.OnStart(args);
        }

        protected override void OnStop()
        {
            StopService();
            base.OnStop();
        }

        /// <summary>
        /// Reports failure as false instead of throwing, so callers can retry or stop. The watchdog
        /// is notified only after StartServices succeeds.
        /// </summary>
        protected bool StartCore()
        {
            try
            {
                serviceManager.StartServices();
                NotifyWatchdogMonitor();

                LogWriter.WriteLogEntry("BRANELOR Started Successfully",false);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Error starting BRANELOR", ex);
                return false;
            }
            return true;
        }

        protected void StartThreadProc(Object objState)
        {
            if (StartCore() == false) 
            {
                // Requeues itself after StartPeriodMSec milliseconds, so a failing start is
                // retried again and again, with no attempt limit in this code.
                startThread.QueueUserWorkItem(new WaitCallback(StartThreadProc), this, 
                    Properties.Settings.Default.StartPeriodMSec);
            }
         }

        #region Service Operations
        public void StartService()
        {
            // Start start thread.
            startThread.Start();

            // Init Log
            LogWriter.StartLoggingWithBackground();
            LogWriter.WriteEmptyLine();
            LogWriter.WriteLogEntry(("Starting Media Control Server (ver " + GlobalProperties.Version + ")").PadRight(50, '='),false);

            // Set properties
            if (Convert.ToString(Properties.Settings.Default.SavedFilePath) != string.Empty)
            {
                // An empty SavedFilePath setting leaves the existing global path unchanged.
                GlobalProperties.BRANELORSavedFilePath = Convert.ToString(Properties.Settings.Default.SavedFilePath);
            }

            // Enable main loop log if there is a flag
            if (Properties.Settings.Default.GenuineChannelsLogs == true)
            {
                LogWriter.EnableGenuineChannelLogs();
            }

            // Set Unhandled exception
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            
            // Authorize M/C Ctrl Server in Windows Firewall exceptions
            Firewall.AuthorizeApplication(string.Format("{0} Media Control Server",
                "Pivot Pro"), GlobalProperties.MediaControlServerPath);

            // Create Service Manager
            serviceManager = new BranelorServiceManager();

            // Log Execution model
            if (runInteractive)
            {
                LogWriter.WriteLogEntry("Starting BRANELOR as synchronous.", false);
                // This call blocks. A successful start parks the thread on a new ManualResetEvent
                // that only StopService sets, while a failed start shuts down at once.
                if (StartCore())
                {
                    resetMainThread = new ManualResetEvent(false);
                    resetMainThread.WaitOne();
                }
                else
                    StopService();
            }
            else
            {
                LogWriter.WriteLogEntry("Starting BRANELOR as asynchronous.", false);
                startThread.QueueUserWorkItem(new WaitCallback(StartThreadProc), this);
            }
        }

        /// <summary>
        /// Logs the exception and whether the runtime is terminating; it does not stop the process
        /// from ending.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            LogWriter.WriteLogEntry(string.Format("IsTerminating={0}", e.IsTerminating), ex);
        }

        public void StopService()
        {
            startThread.Stop();

            // serviceManager is still null if StopService runs before StartService has created it.
            if (serviceManager != null)
            {
                serviceManager.ShutdownService();
            }
            
            // Releases the interactive thread blocked in StartService; the event stays null in
            // service mode.
            if (resetMainThread != null)
                resetMainThread.Set();

            LogWriter.StopLoggingWithBackground();
        }
        #endregion


        #region Watchdog Notification and Communications

        /// <summary>
        /// Tells a watchdog, reached over remoting on the local machine, that the server has
        /// started; any failure is swallowed so it cannot fail the start.
        /// </summary>
        private void NotifyWatchdogMonitor()
        {
            try
            {
                IWatchdogMonitor watchdog = Remoting.ActivateRemotedService<IWatchdogMonitor>(
                    "localhost", 8735, "WatchdogMonitor.rem");
                watchdog.NotifyBranelorStartup();
            }
            catch // Just ignore if the watchdog can not be reached.
            {
    
            }
        }
        #endregion



        #region Service Component Overhead Watchdog
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";

        }
        #endregion
    }
}
