/*
 * Drives the startup and lifetime of the system event monitor client. StartApplication can show a
 * splash LoadingForm on a thread-pool thread, then runs the loading steps in order. Each step
 * updates LoadingMessage and LoadingPercent, which raise the INotifyLoadingStatus events the
 * splash form is given. Loading server data fills the feature flags read by UseMasterPassword,
 * UseDeviceLogSearch and UseHostLogSearch. Opening the main form posts the last step to that
 * form's message queue, so LoadingFinish fires only once the UI thread pumps messages. Afterwards
 * the context opens extra main windows for undocked modules and answers connection-loss and
 * license events with tagged message boxes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.Generic;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Pages;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// Keys of dicFunctions; each names an optional feature whose availability is decided while
    /// loading server data.
    /// </summary>
    public enum ProgramFunctions
    {
        MasterPassword,
        DeviceLogSearch,
        HostLogSearch,
    }

    public class MainContext : ClientContextBase, IExportableClientContext, INotifyLoadingStatus
    {
        #region Constructors

        /// <summary>
        /// The handlers are attached and ghost connection use is switched on before
        /// ConnectToWatchdogService is called; ExitApplication detaches the same five handlers.
        /// </summary>
        public MainContext(ClientApplicationBase app)
            : base(app)
        {
            DataModel.GetDataChangeByEntity<License>().DataChanged += new EntityListChangeHandler(MainContext_DataChanged);
            Connection.DataConnectionLost += new EventHandler(Connection_DataConnectionLost);
            Connection.DataConnectionRestored += new EventHandler(Connection_DataConnectionRestored);

            // ghost connection
            Connection.UseGhostConnection = true;
            Connection.ConnectionGhost += new EventHandler(Connection_ConnectionGhost);
            Connection.ConnectionRestored += new EventHandler(Connection_ConnectionRestored);
            Connection.ConnectToWatchdogService(false);
        }

        #endregion

        #region Events

        public event EventHandler LoadingFinish;
        /// <summary>
        /// Called from StepFinish, which runs through the main form's BeginInvoke, so subscribers
        /// are called on that form's UI thread.
        /// </summary>
        protected void OnLoadingFinish()
        {
            if (LoadingFinish != null)
            {
                LoadingFinish(this, EventArgs.Empty);
            }
        }

        public event EventHandler LoadingMessageChanged;
        /// <summary>
        /// Handlers run synchronously on the thread that set LoadingMessage, which is the thread
        /// running StartApplication, not the thread-pool thread that runs the splash window's
        /// message loop.
        /// </summary>
        protected void OnLoadingMessageChanged()
        {
            if (LoadingMessageChanged != null)
            {
                LoadingMessageChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler LoadingPercentChanged;
        protected void OnLoadingPercentChanged()
        {
            if (LoadingPercentChanged != null)
            {
                LoadingPercentChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Declaration order matters: SetLoadingStatus turns a step's ordinal into a percentage, so
        /// Finish must stay last to reach 100.
        /// </summary>
        private enum LoadingStep
        {
            LoadProgramOptions,
            LoadDataFromServer,
            Initialize,
            OpenMainForm,
            Finialize,
            Finish,
        }


        SynchronizationContext syncContext = null;
        string loadingMessage = string.Empty;
        int loadingPercent = 0;

        #region Functions

        /// <summary>
        /// Filled in StepLoadDataFromServer; until then it is empty and every Use property below
        /// reports false.
        /// </summary>
        Dictionary<ProgramFunctions, bool> dicFunctions = new Dictionary<ProgramFunctions, bool>();

        #endregion

        #endregion

        #region Properties

        public string LoadingMessage
        {
            get { return this.loadingMessage; }
            protected set
            {
                // Setting an equal value raises no event, so repeating the same text causes no
                // extra notification.
                if (loadingMessage == value) return;
                this.loadingMessage = value;
                OnLoadingMessageChanged();
            }
        }

        public int LoadingPercent
        {
            get { return this.loadingPercent; }
            protected set
            {
                if (loadingPercent == value) return;
                this.loadingPercent = value;
                OnLoadingPercentChanged();
            }
        }

        /// <summary>
        /// Screen number used to place the splash window and the startup main form; when the
        /// UseStartUpMonitor setting is off it is 1 rather than the login setting.
        /// </summary>
        public int StartUpMonitor
        {
            get
            {
                if (Properties.Settings.Default.UseStartUpMonitor)
                    return ClientApplication.ClientSettings.Login_StartUpMonitor;
                else
                    return 1;
            }
        }

        #region Functions

        /// <summary>
        /// False until loading has stored a value for the key; the same holds for the two
        /// properties below.
        /// </summary>
        public bool UseMasterPassword
        {
            get { return (dicFunctions.ContainsKey(ProgramFunctions.MasterPassword) ? dicFunctions[ProgramFunctions.MasterPassword] : false); }
        }

        public bool UseDeviceLogSearch
        {
            get { return (dicFunctions.ContainsKey(ProgramFunctions.DeviceLogSearch) ? dicFunctions[ProgramFunctions.DeviceLogSearch] : false); }
        }

        public bool UseHostLogSearch
        {
            get { return (dicFunctions.ContainsKey(ProgramFunctions.HostLogSearch) ? dicFunctions[ProgramFunctions.HostLogSearch] : false); }
        }

        #endregion

        #endregion

        #region Functions

        #region Loading

        private void SetLoadingStatus(LoadingStep step)
        {
            switch (step)
            {
                case LoadingStep.LoadProgramOptions: LoadingMessage = Properties.Resources.LoadingStep_LoadProgramOptions; break;
                case LoadingStep.LoadDataFromServer: LoadingMessage = Properties.Resources.LoadingStep_LoadDataFromServer; break;
                case LoadingStep.Initialize: LoadingMessage = Properties.Resources.LoadingStep_Initialize; break;
                case LoadingStep.OpenMainForm: LoadingMessage = Properties.Resources.LoadingStep_OpenMainWindow; break;
                case LoadingStep.Finialize: LoadingMessage = Properties.Resources.LoadingStep_Finialize; break;
                case LoadingStep.Finish: LoadingMessage = Properties.Resources.LoadingStep_Finished; break;
            }
            // Integer arithmetic over five intervals: LoadProgramOptions (0) gives 0,
            // LoadDataFromServer (1) gives 100 / 5 = 20, Initialize 40, OpenMainForm 60, Finialize
            // 80 and Finish (5) gives 100.
            LoadingPercent = (int)step * 100 / (int)LoadingStep.Finish;
        }

        /// <summary>
        /// Only reports progress; it always returns true, so StartApplication never stops here.
        /// </summary>
        private bool StepLoadProgramOptions()
        {
            SetLoadingStatus(LoadingStep.LoadProgramOptions);
            return true;
        }

        private bool StepLoadDataFromServer()
        {
            SetLoadingStatus(LoadingStep.LoadDataFromServer);


            Connection.Data.Initialize();
            
            // HostLogSearch is always enabled and DeviceLogSearch starts disabled; the loop below
            // enables it only when some interop server has its log file watcher turned on.
            dicFunctions[ProgramFunctions.MasterPassword] = MasterPasswordMaker.IsAvailable;
            dicFunctions[ProgramFunctions.DeviceLogSearch] = false;
            dicFunctions[ProgramFunctions.HostLogSearch] = true;

            // Non-interop servers are skipped; the first interop server with the watcher enabled
            // ends the loop, and the using block disposes its settings manager even on that break.
            foreach (Server server in DataModel.GetEntityList<Server>())
            {
                if (server.ServerType != Teldalia.Common.Entities.ServerType.InteropServer)
                    continue;
                using (ServerSettingsManager ssm = new ServerSettingsManager(DataModel, server))
                {
                    // ●Log 설정중에 파일 감지 설정인지 확인
                    if (ssm.InteropServer_EnableLogFileWatcher)
                    {
                        dicFunctions[ProgramFunctions.DeviceLogSearch] = true;
                        break;
                    }
                }
            }

            return true;
        }

        private bool StepInitialize()
        {
            SetLoadingStatus(LoadingStep.Initialize);
            // Video services are started on every launch; ReadDSI(true) is called only for a
            // package-type system.
            Connection.VideoManager.StartVideoServices(0);
            if (Connection.Data.SystemSettings.General_IsPackageType)
                Connection.VideoManager.ReadDSI(true);
            return true; 
        }

        private bool StepOpenMainForm(ClientModuleType startModule)
        {
            SetLoadingStatus(LoadingStep.OpenMainForm);
            
            Form mainFrm = OpenNewMainForm(startModule);
            mainFrm.Activate();
            syncContext = SynchronizationContext.Current;
            // StepFinish is queued on the form's thread instead of called directly, so it runs
            // only when that thread next pumps messages; because StartApplication carries on
            // synchronously, Finialize (80%) is reported before Finish (100%).
            mainFrm.BeginInvoke(new VoidDelegate(StepFinish));
            
            return true; 
        }

        private void StepFinalize()
        {
            SetLoadingStatus(LoadingStep.Finialize);
        }

        private void StepFinish()
        {
            SetLoadingStatus(LoadingStep.Finish);
            LogWriter.WriteLogEntry("Program Started Successfully");
            OnLoadingFinish();
        }

        /// <summary>
        /// Runs on a thread-pool thread with its own culture, skin and message loop;
        /// Application.Run blocks that thread until the loading form closes.
        /// </summary>
        private void StartUpSplashWindow(object state)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = GlobalProperties.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = GlobalProperties.CurrentCulture;
            SkinManager.SetSkin(ClientApplication.ClientSettings.General_SkinName);
            LoadingForm loadingScreen = new LoadingForm(this);
            loadingScreen.SetCenterLocation(StartUpMonitor);
            loadingScreen.ShowStatusLabel = true;
            loadingScreen.ShowProgressBar = true;
            loadingScreen.TopMost = true;
            loadingScreen.Show(Client.SystemEventMonitorResources.LocalResources.ResourceManager, "SplashScreen_Top", "SplashScreen_Bottom");
            System.Windows.Forms.Application.Run(loadingScreen);
            loadingScreen = null;
        }
        #endregion

        protected override void ShutdownContext()
        {
            base.ShutdownContext();
        }

        /// <summary>
        /// Opens the startup window with a new presentation model of its own, placed on the startup
        /// monitor and maximized.
        /// </summary>
        private MainForm OpenNewMainForm(ClientModuleType clientType)
        {
            PmodSystemEventMonitor pmodSystemEventMonitor = new PmodSystemEventMonitor(this);
            // None as start module opens the device status page.
            MainForm frmMain = new MainForm(pmodSystemEventMonitor, (clientType == ClientModuleType.None) ? ClientModuleType.DeviceStatus : clientType);
            frmMain.SetCenterLocation(StartUpMonitor);
            frmMain.WindowState = FormWindowState.Maximized;
            AddMainWindow(frmMain);
            return frmMain;
        }

        /// <summary>
        /// Opens a further window for an undocked module: it starts with no module and appears on
        /// the screen of the currently active form, or centered when no form is active. It receives
        /// the module only after it is registered as a main window.
        /// </summary>
        private MainForm OpenNewMainForm(IClientModuleEx clientModule)
        {
            PmodSystemEventMonitor pmodSystemEventMonitor = new PmodSystemEventMonitor(this);
            MainForm frmMain = new MainForm(pmodSystemEventMonitor, ClientModuleType.None);
            Form activeForm = Form.ActiveForm;
            if (activeForm != null)
            {
                frmMain.SetCenterLocation(activeForm.GetScreenNumber());
            }
            else
            {
                frmMain.StartPosition = FormStartPosition.CenterScreen;
            }
            AddMainWindow(frmMain);

            pmodSystemEventMonitor.ImportClientModule(clientModule);
            return frmMain;
        }

        protected override void AddMainWindow(IMainForm mainForm)
        {
            base.AddMainWindow(mainForm);
        }

        protected override void RemoveMainWindow(IMainForm mainForm)
        {
            base.RemoveMainWindow(mainForm);
        }

        /// <summary>
        /// A second start request ignores its arguments and only brings the first main window
        /// forward, if there is one.
        /// </summary>
        protected override bool ClientInstance_StartRequested(List<string> cmdLineArgs)
        {
            if (mainWindows.Count > 0)
                mainWindows[0].ActivateWindow();

            return true;
        }

        /// <summary>
        /// Removing with new delegate instances works because delegates compare equal by target and
        /// method, so these undo the constructor's subscriptions before the base shutdown.
        /// </summary>
        public override void ExitApplication()
        {
            DataModel.GetDataChangeByEntity<License>().DataChanged -= new EntityListChangeHandler(MainContext_DataChanged);
            Connection.DataConnectionLost -= new EventHandler(Connection_DataConnectionLost);
            Connection.DataConnectionRestored -= new EventHandler(Connection_DataConnectionRestored);
            Connection.ConnectionGhost -= new EventHandler(Connection_ConnectionGhost);
            Connection.ConnectionRestored -= new EventHandler(Connection_ConnectionRestored);

            base.ExitApplication();
        }

        public override bool StartApplication(List<string> cmdLineArgs)
        {
            // When enabled, the splash runs on a separate thread with its own message loop, so it
            // keeps repainting while the steps below block this thread.
            if (!Properties.Settings.Default.HideLoadingWindow)
                ThreadPool.QueueUserWorkItem(new WaitCallback(StartUpSplashWindow));

            ClientProgramArgs externalProgramArgs = new ClientProgramArgs(cmdLineArgs);

            // Steps run strictly in this order and the first false result aborts startup; all
            // shown steps return true.
            if (!StepLoadProgramOptions()) return false;
            if (!StepLoadDataFromServer()) return false;
            if (!StepInitialize()) return false;
            if (!StepOpenMainForm(externalProgramArgs.StartModuleType)) return false;

            StepFinalize();

            return true;
        }

        /// <summary>
        /// Undocking opens a separate MainForm hosting the module, then activates it and brings it
        /// to the front.
        /// </summary>
        public void UndockClientModule(IClientModuleEx clientModule)
        {
            Form frm;
            frm = this.OpenNewMainForm(clientModule);
            ((MainForm)frm).ActivateWindow();
            frm.BringToFront();
        }

        public void ActivateModule(IClientModuleEx clientModule)
        {
            // The module must be a control hosted in a MainForm, or this cast throws.
            MainForm frm = (MainForm)((Control)clientModule).FindForm();
            frm.ActivateWindow();
        }

        /// <summary>
        /// Per-type limits come from application settings; any type not listed, including None,
        /// allows one module.
        /// </summary>
        public int GetMaxModuleCount(ClientModuleType type)
        {
            switch (type)
            {
                case ClientModuleType.DeviceStatus: return Properties.Settings.Default.DeviceStatusModules;
                case ClientModuleType.DeviceLogSearch: return Properties.Settings.Default.DeviceLogSearchModules;
                case ClientModuleType.HostStatus: return Properties.Settings.Default.HostStatusModules;
                case ClientModuleType.HostLogSearch: return Properties.Settings.Default.HostLogSearchModules;
                case ClientModuleType.HealthCheckSearch: return Properties.Settings.Default.HealthCheckSearchModules;
                case ClientModuleType.FailureSearch: return Properties.Settings.Default.FailureSearchModules;
                default: return 1;
            }
        }

        #region Connection

        void Connection_ConnectionGhost(object sender, EventArgs e)
        {

        }

        void Connection_ConnectionRestored(object sender, EventArgs e)
        {

        }

        void Connection_DataConnectionLost(object sender, EventArgs e)
        {
            // When branelorConnection reports ghost connection use, a lost data connection shows
            // no message box.
            if (branelorConnection.UseGhostConnection) return;

            // The tag lets only one lost-connection box show at a time, and any restored box is
            // hidden first so the two are not left open together.
            if (!CustomMessageBox.IsShowing("DB_CONNECTION_LOST"))
            {
                CustomMessageBox.Hide("DB_CONNECTION_RESTORED");

                // With no main window open the box has no owner; the arguments set a 60 second timeout that
                // falls back to LogOff.
                CustomDialogResult cdRet = CustomMessageBox.Show(new CustomMessageBoxOptions(mainWindows.Count > 0 ? mainWindows[0] as IWin32Window : null,
                    Teldalia.SharedResources.SharedResources.DBConnectionLostWithBRANELOR,
                    false,
                    string.Empty,
                    Teldalia.SharedResources.SharedResources.ConnectionLost,
                    PageButtonsType.LogOff,
                    MessageBoxIcon.Error,
                    false,
                    "DB_CONNECTION_LOST",
                    60,
                    CustomDialogResult.LogOff,
                    false));

                // LogOff runs on a LogOff result (the button or the timeout).
                if (cdRet == CustomDialogResult.LogOff)
                    LogOff();
            }
        }

        /// <summary>
        /// Mirrors the lost handler: it closes any lost-connection box and shows one restored
        /// notice that times out after 30 seconds; its result is not used.
        /// </summary>
        void Connection_DataConnectionRestored(object sender, EventArgs e)
        {
            if (!CustomMessageBox.IsShowing("DB_CONNECTION_RESTORED"))
            {
                CustomMessageBox.Hide("DB_CONNECTION_LOST");

                CustomMessageBox.Show(new CustomMessageBoxOptions(mainWindows.Count > 0 ? mainWindows[0] as IWin32Window : null,
                    Teldalia.SharedResources.SharedResources.DBConnectionRestoredWithBRANELOR,
                    false,
                    string.Empty,
                    Teldalia.SharedResources.SharedResources.ConnectionRestored,
                    PageButtonsType.OK,
                    MessageBoxIcon.Information,
                    false,
                    "DB_CONNECTION_RESTORED",
                    30,
                    CustomDialogResult.None,
                    true));
            }
        }

        void MainContext_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            // Only added License entries are considered; updates and removals never trigger the
            // check.
            if (e.DataChangeType != TypeOfDataChange.DataAdded) return;
            // Warns when the capacity is a trial license whose trial period has ended. The tag
            // prevents a second warning box, and an OK result, including the default after the 300
            // second timeout, exits the application.
            if (DataModel.LicenseManager.CurrentCapacity.IsTrialLicense && !DataModel.LicenseManager.CurrentLicense.IsTrialPeriod)
            {
                if (!CustomMessageBox.IsShowing("TRIAL_LICENSE_EXPIRED"))
                {
                    CustomDialogResult dlgRes = CustomMessageBox.Show(new CustomMessageBoxOptions(mainWindows[0] as IWin32Window,
                        Teldalia.SharedResources.SharedResources.ExpiredTrialLicense,
                        false,
                        string.Empty,
                        Teldalia.SharedResources.SharedResources.LicenseRestriction,
                        PageButtonsType.OK,
                        MessageBoxIcon.Warning,
                        false,
                        "TRIAL_LICENSE_EXPIRED",
                        300,
                        CustomDialogResult.OK,
                        false));
                    if (dlgRes == CustomDialogResult.OK)
                        ExitApplication();
                }
            }
        }

        #endregion

        #endregion
    }
}
