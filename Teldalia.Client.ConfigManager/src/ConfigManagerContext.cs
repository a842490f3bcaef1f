/*
 * Starts the configuration manager client and then watches its connection and license state.
 * StartApplication can put a LoadingForm on its own STA thread, then on the calling thread loads
 * data, checks the license, checks whether the admin still uses the default password, and opens
 * the main form. Progress goes out through LoadingMessage, LoadingPercent and their change events
 * to the LoadingForm, which is given this context. Dialogs needed mid-startup are queued onto the
 * splash thread with BeginInvoke, and the startup thread blocks on continueEvent until they close.
 * Once running, keyed message boxes report connection loss, restoration, mirroring errors and
 * expired trial licenses, and ExitApplication detaches those handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common;
using Teldalia.Client.PresentationModel.LicenseModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using System.Threading;
using Teldalia.SharedResources;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Properties = Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager
{
    /// <summary>
    /// The INotifyLoadingStatus members below are what the LoadingForm created in
    /// StartUpSplashWindow receives, since this instance is passed to its constructor.
    /// </summary>
    public class ConfigManagerContext : ClientContextBase, IConfigManagerContext, INotifyLoadingStatus
    {
        #region Event

        /// <summary>
        /// Raised at the end of StartApplication whether or not startup succeeded, and again from
        /// StepFinish once the main form runs its queued call, so on a successful start subscribers
        /// can receive it twice.
        /// </summary>
        public event EventHandler LoadingFinish;

        /// <summary>
        /// Handlers run synchronously on whichever thread calls this: the startup thread, or the
        /// main form's thread when reached through StepFinish.
        /// </summary>
        protected void OnLoadingFinish()
        {
            if (LoadingFinish != null)
            {
                LoadingFinish(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Backing field for LoadingMessage; written only through the property so the change event
        /// fires only on a real change.
        /// </summary>
        private string loadingMessage;
        public event EventHandler LoadingMessageChanged;

        protected void OnLoadingMessageChanged()
        {
            if (LoadingMessageChanged != null)
            {
                LoadingMessageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Holds the values computed in SetLoadingStatus: 0, 33, 66 or 100.
        /// </summary>
        private int loadingPercent;
        public event EventHandler LoadingPercentChanged;

        protected void OnLoadingPercentChanged()
        {
            if (LoadingPercentChanged != null)
            {
                LoadingPercentChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Variable

        /// <summary>
        /// Assigned on the splash thread and read from the startup thread; stays null when
        /// HideLoadingWindow is set and is reset to null after the splash's message loop ends,
        /// which sends later dialogs down their direct-show branches.
        /// </summary>
        private LoadingForm splash;
        /// <summary>
        /// Starts unsignaled and resets after each wait, so the one instance serves every
        /// marshalled dialog: each WaitOne consumes exactly the Set made by its own queued
        /// delegate.
        /// </summary>
        private AutoResetEvent continueEvent = new AutoResetEvent(false);

        #endregion

        #region Constructor, Destructor

        public ConfigManagerContext(ClientApplicationBase app)
            : base(app)
        {
            // Every subscription made here is removed again in ExitApplication.
            DataModel.GetDataChangeByEntity<License>().DataChanged += ConfigManagerContext_DataChanged;
            
            Connection.DataConnectionLost          += Connection_DataConnectionLost;
            Connection.DataConnectionRestored      += Connection_DataConnectionRestored;
            Connection.MainDatabaseMirroringError  += Connection_MainDatabaseMirroringError;
            Connection.SubDatabaseMirroringError   += Connection_SubDatabaseMirroringError;

            // The default event subscription, called with false, is made only when the event
            // service reports a version of 1.0 or higher.
            if (Remoting.GetServiceVersion(Connection.EventService) >= 1.0)
            {
                Connection.DefaultSubscribeToEvents(false);
            }
        }

        #region HangleEvents

        /// <summary>
        /// The IsShowing check on the key keeps repeated loss events from stacking boxes, and the
        /// restored box is hidden first so the two never show together. The owner is the first main
        /// window, or null while none is registered, for example during startup.
        /// </summary>
        private void Connection_DataConnectionLost(object sender, EventArgs e)
        {
            if (CustomMessageBox.IsShowing("DB_CONNECTION_LOST") == false)
            {
                CustomMessageBox.Hide("DB_CONNECTION_RESTORED");
                CustomDialogResult result = CustomMessageBox.Show(new CustomMessageBoxOptions(
                    mainWindows.Count > 0 ? mainWindows[0] as IWin32Window : null,
                    Teldalia.Client.ConfigManager.Properties.Resources.DBConnectionLostWithBRANELOR,
                    false,
                    String.Empty,
                    Teldalia.Client.ConfigManager.Properties.Resources.ConnectionLost,
                    PageButtonsType.LogOff,
                    MessageBoxIcon.Error,
                    false, "DB_CONNECTION_LOST", 300,
                    CustomDialogResult.LogOff,
                    false));

                //logoff if user clicked log off
                if (result == CustomDialogResult.LogOff)
                {
                    LogOff();
                }
            }
        }

        /// <summary>
        /// Mirrors the loss handler: skipped while a restored box is already showing, and it closes
        /// any open loss box before showing its own.
        /// </summary>
        private void Connection_DataConnectionRestored(object sender, EventArgs e)
        {
            if (CustomMessageBox.IsShowing("DB_CONNECTION_RESTORED") == false)
            {
                CustomMessageBox.Hide("DB_CONNECTION_LOST");
                CustomMessageBox.Show(new CustomMessageBoxOptions(
                    mainWindows.Count > 0 ? mainWindows[0] as IWin32Window : null,
                    Teldalia.Client.ConfigManager.Properties.Resources.DBConnectionRestoredWithBRANELOR,
                    false,
                    String.Empty,
                    Teldalia.Client.ConfigManager.Properties.Resources.ConnectionRestored,
                    PageButtonsType.OK,
                    MessageBoxIcon.Information,
                    false,
                    "DB_CONNECTION_RESTORED", 
                    30,
                    CustomDialogResult.OK,
                    true));
            }
        }

        /// <summary>
        /// Both mirroring handlers share the key DB_DATABASE_MIRRORING_ERROR, so while either
        /// warning is showing, the other one is not shown.
        /// </summary>
        private void Connection_MainDatabaseMirroringError(object sender, EventArgs e)
        {
            if (CustomMessageBox.IsShowing("DB_DATABASE_MIRRORING_ERROR") == false)
            {
                CustomMessageBox.Show(new CustomMessageBoxOptions(
                                            mainWindows.Count > 0 ? mainWindows[0] as IWin32Window : null,
                                            Teldalia.Client.ConfigManager.Properties.Resources.MirroringMainDBConnectionLost,
                                            false,
                                            String.Empty,
                                            Teldalia.Client.ConfigManager.Properties.Resources.MirroringWarning,
                                            PageButtonsType.OK,
                                            MessageBoxIcon.Information,
                                            false,
                                            "DB_DATABASE_MIRRORING_ERROR",
                                            10,
                                            CustomDialogResult.OK,
                                            true));
            }
        }

        private void Connection_SubDatabaseMirroringError(object sender, EventArgs e)
        {
            if (CustomMessageBox.IsShowing("DB_DATABASE_MIRRORING_ERROR") == false)
            {
                CustomMessageBox.Show(new CustomMessageBoxOptions(
                                            mainWindows.Count > 0 ? mainWindows[0] as IWin32Window : null,
                                            Teldalia.Client.ConfigManager.Properties.Resources.MirroringSubDBConnectionLost,
                                            false,
                                            String.Empty,
                                            Teldalia.Client.ConfigManager.Properties.Resources.MirroringWarning,
                                            PageButtonsType.OK,
                                            MessageBoxIcon.Information,
                                            false,
                                            "DB_DATABASE_MIRRORING_ERROR",
                                            10,
                                            CustomDialogResult.OK,
                                            true));
            }
        }

        /// <summary>
        /// Only updates to License data are acted on. When the current capacity is a trial and the
        /// license is no longer in its trial period, a warning is shown and the application exits
        /// when it returns OK.
        /// </summary>
        private void ConfigManagerContext_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            if (e.DataChangeType != TypeOfDataChange.DataUpdated)
            {
                return;
            }

            //Display message for expired trial license
            if (DataModel.LicenseManager.CurrentCapacity.IsTrialLicense == true)
            {
                if (DataModel.LicenseManager.CurrentLicense.IsTrialPeriod == false)
                {
                    //Because this message is triggered by event datachanged of License
                    //then display this message only once. (if it is not showing)
                    if (CustomMessageBox.IsShowing("TRIAL_LICENSE_EXPIRED") == false)
                    {
                        CustomDialogResult result = CustomMessageBox.Show(new CustomMessageBoxOptions(
                                                              mainWindows[0] as IWin32Window,
                                                              Teldalia.Client.ConfigManager.Properties.Resources.ExpiredTrialLicense,
                                                              false,
                                                              String.Empty,
                                                              Teldalia.Client.ConfigManager.Properties.Resources.LicenseRestriction,
                                                              PageButtonsType.OK,
                                                              MessageBoxIcon.Warning,
                                                              false,
                                                              "TRIAL_LICENSE_EXPIRED",
                                                              300,
                                                              CustomDialogResult.OK,
                                                              false));
                        // Exiting through ExitApplication also detaches this handler, so no
                        // further license updates reach it.
                        if (result == CustomDialogResult.OK)
                        {
                            ExitApplication();
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Properties

        public string LoadingMessage
        {
            get { return loadingMessage; }
            protected set
            {
                // The equality guard means setting the same text twice raises
                // LoadingMessageChanged only once.
                if (loadingMessage == value)
                {
                    return;
                }

                loadingMessage = value;
                OnLoadingMessageChanged();
            }
        }

        public int LoadingPercent
        {
            get { return loadingPercent; }
            protected set
            {
                // Same guard as LoadingMessage: the percent event fires only when the value
                // actually changes.
                if (loadingPercent == value)
                {
                    return;
                }

                loadingPercent = value;
                OnLoadingPercentChanged();
            }
        }

        /// <summary>
        /// Monitor used to center both the splash and the main form: the client setting
        /// Login_StartUpMonitor when UseStartUpMonitor is on, otherwise 1.
        /// </summary>
        protected int StartUpMonitor
        {
            get
            {
                return Settings.Default.UseStartUpMonitor ?
                    ClientApplication.ClientSettings.Login_StartUpMonitor : 1;
            }
        }
         #endregion

        #region Enumerations

        /// <summary>
        /// Member order matters: SetLoadingStatus turns the ordinal straight into a percentage.
        /// </summary>
        private enum LoadingStep
        {
            LoadDataFromServer,
            CheckLicense,
            OpenMainForm,
            Finish
        }
        #endregion

        #region Functions

        /// <summary>
        /// Sets the localized message first and the percent second, so listeners on both events see
        /// the new step text by the time the percent changes.
        /// </summary>
        void SetLoadingStatus(LoadingStep step)
        {
            switch (step)
            {
                case LoadingStep.LoadDataFromServer:
                    LoadingMessage = Teldalia.Client.ConfigManager.Properties.Resources.LoadingStep_LoadDataFromServer;
                    break;
                case LoadingStep.CheckLicense:
                    LoadingMessage = Teldalia.Client.ConfigManager.Properties.Resources.LoadingStep_CheckLicense;
                    break;
                case LoadingStep.OpenMainForm:
                    LoadingMessage = Teldalia.Client.ConfigManager.Properties.Resources.LoadingStep_OpenMainWindow;
                    break;
                case LoadingStep.Finish:
                    LoadingMessage = Teldalia.Client.ConfigManager.Properties.Resources.LoadingStep_Finished;
                    break;
            }
            // Integer math on the ordinal: LoadDataFromServer gives 0, CheckLicense 100/3 = 33,
            // OpenMainForm 200/3 = 66, Finish 300/3 = 100. A fifth member would give 133 unless
            // the divisor changes too.
            LoadingPercent = ((int)step) * 100 / 3;
        }

        /// <summary>
        /// Runs as the body of the splash thread. The culture is set on this new thread before any
        /// localized resource is loaded, since a new thread does not take the startup thread's
        /// culture settings.
        /// </summary>
        private void StartUpSplashWindow()
        {
            //Fix lost culture
            Thread.CurrentThread.CurrentUICulture = GlobalProperties.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = GlobalProperties.CurrentCulture;

            SkinManager.SetSkin(ClientApplication.ClientSettings.General_SkinName);
            // splash is assigned here, before its handle exists; StartApplication polls
            // IsHandleCreated to know when the window is ready.
            splash = new LoadingForm(this);
            splash.SetCenterLocation(StartUpMonitor);
            splash.ShowStatusLabel = true;
            splash.ShowProgressBar = true;
            splash.Show(Teldalia.SharedResources.SharedResources.ResourceManager, "ConfigManagerSplashScreen_Top", "ConfigManagerSplashScreen_Bottom");
            // Blocks this thread in the splash's message loop until the form closes; queued
            // BeginInvoke calls from the startup thread run inside this loop.
            Application.Run(splash);
            splash = null;
        }

        /// <summary>
        /// Load reference data
        /// </summary>
        private bool StepLoadDataFromServer()
        {
            // Progress is reported before the load so the splash shows this step while
            // DataModel.Initialize runs; the method always returns true.
            SetLoadingStatus(LoadingStep.LoadDataFromServer);
         
            DataModel.Initialize(typeof(Teldalia.Client.PresentationModel.ConfigManager.ConfigManagerSettings));
            return true;
        }

        /// <summary>
        /// Runs after the license check and reports no step of its own, so the splash keeps the
        /// license message. It does nothing unless Config_ChangeDefaultPassword is on and the
        /// user's password equals TeldaliaEncryption.GetMd5Hash(string.Empty), and in develop mode
        /// the form is skipped. It returns true whatever the user does in the form.
        /// </summary>
        private bool StepCheckLoginInformation(PmodConfigManager model)
        {
            //Check Login for admin, if default Md5 then force the admin to change the password
            if (Connection.Data.SystemSettings.Config_ChangeDefaultPassword == false ||
                Connection.User.Password != TeldaliaEncryption.GetMd5Hash(string.Empty))
            {
                return true;
            }

            if(Utilities.IsDevelopMode() ==  false)
            {
                // Called off the splash thread: the form is queued onto the splash thread, so it
                // is modal to the splash, and this thread waits on continueEvent until the form
                // closes and the delegate signals. Without the wait, startup would go on to open
                // the main form while the dialog is still up.
                if (splash != null && splash.InvokeRequired)
                {
                    splash.BeginInvoke((VoidDelegate)delegate
                    {
                        ShowChangePasswordForm(model, splash);
                        continueEvent.Set();
                    });

                    continueEvent.WaitOne();
                }
                else
                {
                    // Reached when there is no splash, or when this already runs on its thread;
                    // the owner may then be null.
                    ShowChangePasswordForm(model, splash);
                }
            }

            return true;
        }

        /// <summary>
        /// Applies the client skin on the thread showing the form, then loads the model and current
        /// user into ChangePasswordForm and shows it modally, centered on the owner.
        /// </summary>
        private void ShowChangePasswordForm(PmodConfigManager model, IWin32Window owner)
        {
            SkinManager.SetSkin(ClientApplication.ClientSettings.General_SkinName);
            Forms.ChangePasswordForm frmNewAdminPassword = new Forms.ChangePasswordForm();
            frmNewAdminPassword.LoadData(model, Connection.User);
            frmNewAdminPassword.StartPosition = FormStartPosition.CenterParent;
            frmNewAdminPassword.ShowDialog(owner);
        }

        /// <summary>
        /// The license is checked twice: once to decide whether to offer registration, then again
        /// after the popup, since registering there can make it valid. Still invalid means a notice
        /// and a false result, which stops StartApplication before the login check and the main
        /// form.
        /// </summary>
        private bool StepCheckLicense(PmodConfigManager model)
        {
            SetLoadingStatus(LoadingStep.CheckLicense);
            
            if (DataModel.LicenseManager.HaveValidLicense == false)
            {
                if (splash != null && splash.InvokeRequired)
                {
                    splash.BeginInvoke((VoidDelegate)delegate
                    {
                        ShowLicenseForm(model, splash);
                        continueEvent.Set();
                    });

                    continueEvent.WaitOne();
                }
                else
                {
                    ShowLicenseForm(model, splash);
                }
            }

            //checking if still not valid again
            if (DataModel.LicenseManager.HaveValidLicense == false)
            {
                if (splash != null && splash.InvokeRequired)
                {
                    splash.BeginInvoke((VoidDelegate)delegate
                    {
                        ShowMessageForLicense(splash);
                        continueEvent.Set();
                    });

                    continueEvent.WaitOne();
                }
                else
                {
                    ShowMessageForLicense(splash);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a CustomMessageBox instance instead of using the static Show, so the icon,
        /// centering and switcher icon can be set; the options carry a null owner and an empty key,
        /// and the owner is passed to ShowDialog instead.
        /// </summary>
        private void ShowMessageForLicense(IWin32Window owner)
        {
            SkinManager.SetSkin(ClientApplication.ClientSettings.General_SkinName);
            CustomMessageBox message = new CustomMessageBox();
            message.Icon = Teldalia.SharedResources.SharedResources.ConfigManager;
            message.StartPosition = FormStartPosition.CenterParent;
            message.ShowIconInSwitchingWindow = true;
            message.LoadOptions(new CustomMessageBoxOptions(
                null,
                Teldalia.Client.ConfigManager.Properties.Resources.NotifyLicenseRegistration,
                false,  
                string.Empty,
                Teldalia.Client.ConfigManager.Properties.Resources.LicenseRestriction,
                PageButtonsType.OK,
                MessageBoxIcon.Error,
                false,
                string.Empty,
                0,
                CustomDialogResult.OK,
                false));

            message.ShowDialog(owner);
        }

        /// <summary>
        /// Hosts a PageLicensePopup inside a PopupForm, loaded with a new PmodLicensePopup on the
        /// model's connection and the server record, and shows it modally over the owner as a
        /// topmost window with a taskbar entry.
        /// </summary>
        private void ShowLicenseForm(PmodConfigManager model, IWin32Window owner)
        {
            SkinManager.SetSkin(ClientApplication.ClientSettings.General_SkinName);
            PopupForm popup = new PopupForm();
            PageLicensePopup pageLicensePopup = new PageLicensePopup();
            popup.TopMost = true;
            pageLicensePopup.LoadNewData(new PmodLicensePopup(model.Connection), Connection.BranelorServerRecord);
            popup.Text = Teldalia.Client.ConfigManager.Properties.Resources.LicenseRegistration;
            popup.LoadConfigPage(pageLicensePopup);

            popup.StartPosition = FormStartPosition.CenterParent;
            popup.Icon = Teldalia.SharedResources.SharedResources.License;
            popup.ShowIcon = true;
            popup.ShowInTaskbar = true;
            popup.ShowDialog(owner);
        }

        /// <summary>
        /// Creates and registers the main form on the startup thread and queues StepFinish through
        /// the form's BeginInvoke. StepFinish therefore runs only when that thread pumps messages,
        /// after StartApplication has returned and raised its own LoadingFinish.
        /// </summary>
        private bool StepOpenMainForm(PmodConfigManager model)
        {
            SetLoadingStatus(LoadingStep.OpenMainForm);
            ConfigManagerMainForm main = new ConfigManagerMainForm(model);
            main.SetCenterLocation(StartUpMonitor);
            AddMainWindow(main);
            main.BeginInvoke((VoidDelegate)StepFinish);
            return true;
        }

        private void StepFinish()
        {
            SetLoadingStatus(LoadingStep.Finish);
            // Copies the RefreshPreviewImages setting to the video manager at the very end of
            // startup, then raises LoadingFinish a second time.
            Connection.VideoManager.RefreshPreviewImages = Settings.Default.RefreshPreviewImages;
            OnLoadingFinish();
        }

        /// <summary>
        /// Handles a start request from another launch: brings the first main window forward if one
        /// exists and always reports true.
        /// </summary>
        protected override bool ClientInstance_StartRequested(List<string> cmdLineArgs)
        {
            //Activate first open window
            if (mainWindows.Count > 0)
            {
                mainWindows[0].ActivateWindow();
            }

            return true;
        }

        /// <summary>
        /// Removes exactly the handlers attached in the constructor before the base class exits.
        /// </summary>
        public override void ExitApplication()
        {
            DataModel.GetDataChangeByEntity<License>().DataChanged -= ConfigManagerContext_DataChanged;

            Connection.DataConnectionLost -= Connection_DataConnectionLost;
            Connection.DataConnectionRestored -= Connection_DataConnectionRestored;
            Connection.MainDatabaseMirroringError -= Connection_MainDatabaseMirroringError;
            Connection.SubDatabaseMirroringError -= Connection_SubDatabaseMirroringError;
            base.ExitApplication();
        }

        public override bool StartApplication(List<string> cmdLineArgs)
        {
            //Start up
            if (Settings.Default.HideLoadingWindow == false)
            {
                // The splash needs its own STA thread because Windows Forms windows require a
                // single-threaded apartment and Application.Run blocks its thread.
                Thread splashThread = new Thread(StartUpSplashWindow);
                splashThread.SetApartmentState(ApartmentState.STA);
                splashThread.Start();

                //Waiting for window open
                for (int i = 0; i < 500; i++)
                {
                    if (splash != null && splash.IsHandleCreated == true)
                    {
                        Thread.Sleep(100);
                        break;
                    }

                    Thread.Sleep(10);
                }
            }

            if (StepLoadDataFromServer() == false)
            {
                return false;
            }

            PmodConfigManager model = new PmodConfigManager(this);
            bool isStarted = false;
            // The && chain short-circuits in order license, login, main form, so a failed license
            // check skips both later steps.
            if (StepCheckLicense(model) == true &&
                StepCheckLoginInformation(model) == true &&
                StepOpenMainForm(model) == true)
            {
                isStarted = true;
            }

            // Raised whether or not startup succeeded, so listeners hear of the end in both cases;
            // isStarted carries the outcome.
            OnLoadingFinish();
            return isStarted;
        }

        #endregion
    }
}
