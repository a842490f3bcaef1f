/*
 * Keeps a Windows Forms application running while any main window is open, and ties those windows
 * to the server connection held by the client application. The constructor subscribes to the
 * connection's lost, established and remote log-off events, and for two application types it arms
 * an auto log-off setting; ExitApplication removes those subscriptions again. AddMainWindow and
 * RemoveMainWindow keep mainWindows matched to the open forms and raise MainWindowsUpdated on each
 * change. Closing the last window saves its screen, stops video services and ends the message
 * loop. LogOff flags a restart and closes every window, which runs that same removal path.
 */
namespace Teldalia.Client.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Belikov.GenuineChannels.DotNetRemotingLayer;
    using Common;
    using Common.Generic;
    using Forms;
    using Interfaces;
    using Teldalia.Client.Shared.HelperClass.Entities;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Common.Client;
    using Teldalia.Common.EventSystem;
    using Teldalia.Common.Security;
    using Teldalia.Client.Shared.Properties;

    public abstract class ClientContextBase : ApplicationContext, IClientContextBase
    {
        public event EventHandler MainWindowsUpdated;
        /// <summary>
        /// The application passed to the constructor; it supplies the connection, program
        /// arguments, settings and the restart flags that LogOff sets.
        /// </summary>
        protected ClientApplicationBase app;        
        protected IMCSConnecter branelorConnection;
        /// <summary>
        /// Left null unless the application type is RemoteClient or ClientSms.
        /// </summary>
        protected AutoLogOffSetting _autoLogOffSetting;
        /// <summary>
        /// Open main forms in the order they were added; the first entry's UI thread is used to
        /// marshal connection events. When the count drops to zero, the context shuts down.
        /// </summary>
        protected List<IMainForm> mainWindows = new List<IMainForm>();

        public ClientContextBase(ClientApplicationBase _app)
        {
            app = _app;

            // The connection may be null. Event subscription below is skipped in that case, and
            // DataModel then returns null.
            branelorConnection = app.Connection;

            if (branelorConnection != null)
            {
                branelorConnection.ConnectionLost += branelorConnection_ConnectionLost;
                branelorConnection.ConnectionEstablished += branelorConnection_ConnectionEstablished;
                branelorConnection.RequestRemoteLogOff += branelorConnection_RequestRemoteLogOff;
            }


            // Auto log-off is set up only for the monitoring and SMS clients. The handler is
            // attached only when the user's log-off type is not None.
            if (_app.ApplicationType == ClientApplicationType.RemoteClient || _app.ApplicationType == ClientApplicationType.ClientSms)
            {
                _autoLogOffSetting = new AutoLogOffSetting();

                // The log-off settings are copied from the user's settings held by the
                // connection's data service at construction time. Later changes to those user
                // settings are not picked up here.
                _autoLogOffSetting.LogOffType = branelorConnection.Data.UserSettings.LogOffType;
                _autoLogOffSetting.AlarmDay = branelorConnection.Data.UserSettings.AlarmDay;
                _autoLogOffSetting.AlarmHour = branelorConnection.Data.UserSettings.AlarmHour;
                _autoLogOffSetting.DayOfPeriod = branelorConnection.Data.UserSettings.DayOfPeriod;
                _autoLogOffSetting.HourOfPeriod = branelorConnection.Data.UserSettings.HourOfPeriod;

                if (_autoLogOffSetting.LogOffType != Teldalia.Common.Entities.AutoLogOffType.None)
                {
                    _autoLogOffSetting.Enable = true;
                    _autoLogOffSetting.AutoLogOffHandlerEvent += new AutoLogOffHandler(autoLogOffSetting_AutoLogOffHandlerEvent);
                }
            }

            // Start requests raised through Global are routed to the subclass's
            // ClientInstance_StartRequested.
            Global.AppStartRequested += ClientInstance_StartRequested;
        }

        public ClientApplicationBase ClientApplication
        {
            get { return app; }
        }

        public List<IMainForm> MainWindows
        {
            get { return mainWindows; }
        }

        public IMCSConnecter Connection
        {
            get
            {
                return branelorConnection;
            }

            set
            {
                branelorConnection = value;
            }
        }

        public AutoLogOffSetting AutoLogOffSetting
        {
            get
            {
                return _autoLogOffSetting;
            }

            set
            {
                _autoLogOffSetting = value;
            }
        }

        /// <summary>
        /// Returns null when there is no connection, rather than throwing.
        /// </summary>
        public IClientDataService DataModel
        {
            get
            {
                if (Connection == null)
                    return null;

                return Connection.Data;
            }
        }

        protected void OnMainWindowsUpdated()
        {
            // Copies the delegate to a local first, so a subscriber removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler handler = MainWindowsUpdated;

            if (handler == null)
                return;

            handler(this, EventArgs.Empty);
        }

        public void UpdateRibbonWindows()
        {
            OnMainWindowsUpdated();
        }

        /// <summary>
        /// Returns null if the file does not exist or Process.Start reports no new process.
        /// Otherwise it returns the started process after trying to bring it to the foreground.
        /// </summary>
        public Process ExecuteClient(string programPath)
        {
            if (!File.Exists(programPath))
                return null;

            bool _retVal = false;
            Process _process = new Process();

            _process.StartInfo.FileName = programPath;

            // Only the backup viewer is started without arguments. Every other program gets the
            // current user's name and password plus the server address and port, in a form that
            // ClientProgramArgs can parse.
            if (programPath != GlobalProperties.BackupViewerPath)
                _process.StartInfo.Arguments = ClientApplication.ProgramArguments.GetSessionArguments(branelorConnection.User);

            _retVal = _process.Start();

            if (!_retVal)
                return null;

            //Run Relayed Application on Top
            API.AllowSetForegroundWindow(_process.Id);
            API.SetForegroundWindow(_process.MainWindowHandle);

            return _process;
        }

        public abstract bool StartApplication(List<string> cmdLineArgs);

        protected abstract bool ClientInstance_StartRequested(List<string> cmdLineArgs);

        protected virtual void ShutdownContext()
        {
            ExitThread();
        }



        protected virtual void AddMainWindow(IMainForm mainForm)
        {
            // FormClosed is hooked only after the form is shown, so closing the form calls
            // RemoveMainWindow, which unhooks it again.
            mainWindows.Add(mainForm);
            ((Form)mainForm).Show();
            ((Form)mainForm).Activate();
        
            ((Form)mainForm).FormClosed += MainForm_FormClosed;
            OnMainWindowsUpdated();
        }

        protected virtual void RemoveMainWindow(IMainForm mainForm)
        {
            mainWindows.Remove(mainForm);
            ((Form)mainForm).FormClosed -= MainForm_FormClosed;

            // Only the last window to close decides the saved start-up monitor. This runs before
            // Dispose because the screen number is read from the still-live control.
            if (mainWindows.Count <= 0)
            {
                //Save Layout
                ClientApplication.ClientSettings.Login_StartUpMonitor = (mainForm as Control).GetScreenNumber();
                ClientApplication.ClientSettings.SaveChanges();
            }

            // The form's model is disposed together with the form when it implements IDisposable.
            if (mainForm.MainFormModel is IDisposable)
            {
                (mainForm.MainFormModel as IDisposable).Dispose();
            }

            mainForm.Dispose();

            mainForm = null;

            // Subscribers are notified only after the window has left mainWindows, so they see the
            // reduced list.
            OnMainWindowsUpdated();

            if (mainWindows.Count <= 0)
            {
                // Stop Video Service and Stream
                if (Connection != null && Connection.VideoManager != null)
                {
                    Connection.VideoManager.StopVideoServices();
                }

                ShutdownContext();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {            
            RemoveMainWindow(sender as IMainForm);
        }

        private void branelorConnection_ConnectionLost(object sender, GenuineEventArgs e)
        {
            if (mainWindows.Count <= 0)
                return;

            // Connection events can arrive off the UI thread. The handler re-invokes itself
            // synchronously on the first window's thread and returns, so the dialog code below
            // always runs on that thread.
            if (((Form)mainWindows[0]).InvokeRequired)
            {
                ((Form)mainWindows[0]).Invoke(new EventHandler<GenuineEventArgs>(branelorConnection_ConnectionLost), new object[] { sender, e });
                return;
            }

            // With a ghost connection the loss is ignored, and no dialog is shown.
            if (branelorConnection.UseGhostConnection)
                return;


            // The "BRANELOR_CONNECTION_LOST" key keeps repeated loss events from stacking several
            // copies of the same dialog. The exception text is attached only when the event
            // carries one.
            if (!CustomMessageBox.IsShowing("BRANELOR_CONNECTION_LOST"))
            {
                if (CustomMessageBox.Show(new CustomMessageBoxOptions((mainWindows[0] as IWin32Window), Resources.BranelorConnectionLoss,
                    e.SourceException != null, e.SourceException != null ? e.SourceException.ToString() : string.Empty,
                    Resources.ConnectionLossTitle, PageButtonsType.LogOff, System.Windows.Forms.MessageBoxIcon.Hand, false, "BRANELOR_CONNECTION_LOST", 120, CustomDialogResult.LogOff, false)) == CustomDialogResult.LogOff)
                {
                    LogOff();
                }
            }
        }

        void branelorConnection_ConnectionEstablished(object sender, GenuineEventArgs e)
        {
            if (mainWindows.Count <= 0)
                return;

            if (((Form)mainWindows[0]).InvokeRequired)
            {
                ((Form)mainWindows[0]).Invoke(new EventHandler<GenuineEventArgs>(branelorConnection_ConnectionEstablished), new object[] { sender, e });
                return;
            }
        }

        private void branelorConnection_RequestRemoteLogOff(object sender, RemoteLogOffArgs e)
        {
            // periodTimeout is handed to the dialog together with OK as its default result.
            int periodTimeout = 30;

            if (
                CustomMessageBox.Show(null, Resources.RequestRemoteLogOff,
                                        string.Format("{0}: {1}, {2}: {3}", Resources.RequestRemoteLogOffName, (e.RequestSession as ClientSession).User.UserName, Resources.RequestRemoteLogOffAddress, e.RequestSession.Address), Resources.LogOffExpireTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, periodTimeout, CustomDialogResult.OK
                ) == CustomDialogResult.OK)
            {
                LogOff();
            }
        }

        public virtual void ExitApplication()
        {
            if(branelorConnection != null)
            {
                branelorConnection.ConnectionLost -= branelorConnection_ConnectionLost;
                branelorConnection.ConnectionEstablished -= branelorConnection_ConnectionEstablished;
                branelorConnection.RequestRemoteLogOff -= branelorConnection_RequestRemoteLogOff;
            }

            // Closing a form raises FormClosed, which removes it from mainWindows. Iterating over
            // a copy avoids changing the list while it is being enumerated.
            List<IMainForm> listMainForm = new List<IMainForm>();

            listMainForm.AddRange(mainWindows);

            foreach(IMainForm mf in listMainForm)
            {
                // Forms owned by another thread are closed asynchronously through BeginInvoke.
                // Those on the current thread are closed directly.
                if((mf as Form).InvokeRequired)
                    (mf as Form).BeginInvoke(new VoidDelegate((mf as Form).Close));
                else
                    (mf as Form).Close();
            }
        }
          

        public virtual void LogOff()
        {
            LogOff(null);
        }

        /// <summary>
        /// Sets the restart flag and the connection to restart with before closing the windows. The
        /// restart connection becomes null when connecter is null or is not a BRANELORConnection.
        /// Closing the last window then shuts the context down.
        /// </summary>
        public virtual void LogOff(IMCSConnecter connecter)
        {
            app.IsRestartRequested = true;
            app.RestartConnection = connecter as BRANELORConnection;
            ExitApplication();
        }



        #region AutoLogOffSetting_AutoLogOffHandlerEvent

        /// <summary>
        /// Only DateSetting (log-off after a period) is handled. Yes postpones the log-off time; any other answer disables
        /// the timer, detaches the handler and logs off. Exceptions are logged, not rethrown.
        /// </summary>
        void autoLogOffSetting_AutoLogOffHandlerEvent(object sender, AutoLogOffHandlerArgs e)
        {
            try
            {
                if (e.AutoLogOffType == Teldalia.Common.Entities.AutoLogOffType.DateSetting)
                {
                    int periodTimeout = 120;
                    
                    // The body shows LogOffTime plus 120 seconds. For example, with LogOffTime at
                    // 14:00:00, it reads 14:02:00.
                    string msgBody = string.Format("{0}\r\n\r\n{1} {2}\r\n\r\n{3}",Resources.LogOffExpireInfo, Resources.LogOffExpireInfoTime, _autoLogOffSetting.LogOffTime.AddSeconds(periodTimeout), Resources.LogOffExpireInfoQuestion);

                    // The title instead uses the current time plus 130 seconds. No is the dialog's
                    // default result, so any answer other than Yes falls through to the log-off
                    // below.
                    if (
                        CustomMessageBox.Show(null, msgBody, Resources.LogOffExpireInfo + Resources.LogOffExpireInfoTime + " " + DateTime.Now.AddSeconds(periodTimeout + 10),Resources.LogOffExpireTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, periodTimeout, CustomDialogResult.No) == CustomDialogResult.Yes )
                    {
                        _autoLogOffSetting.UpdateLogOffTime();
                        return;
                    }

                    _autoLogOffSetting.Enable = false;
                    // Removing a fresh delegate instance still detaches the handler, because
                    // delegate equality compares target and method. The handler therefore stops
                    // receiving further events.
                    _autoLogOffSetting.AutoLogOffHandlerEvent -= new AutoLogOffHandler(autoLogOffSetting_AutoLogOffHandlerEvent);

                    LogOff();
                }               
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion
    }
}
