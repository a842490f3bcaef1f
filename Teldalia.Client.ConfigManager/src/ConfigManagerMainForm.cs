/*
 * Runs the configuration manager's main window, a ribbon form with a navigation bar whose groups
 * each open a settings page, on top of the PmodConfigManager presentation model passed to the
 * constructor. The constructor starts the video services, optionally turns on memory and exception
 * logging, pushes the OSD settings and subscribes to the model's nav-group, command and licence
 * events; BeforeDisposeComponents removes those subscriptions during Dispose.
 * navBarMain_ActiveGroupChanged and OnShown write the chosen group into the model's
 * SelectedNavGroup, and the model's NavGroupSelected event drives
 * PresentationModel_NavGroupSelected, which gets a cached page from GetGroupPage and loads it
 * once. The title follows the licence's trial state, F1 and remote logoff requests arrive as
 * commands, and the application menu's icon and item visibility change as it opens and closes.
 */
using System;


using System.Collections.Generic;






using System.Windows.Forms;




using System.Drawing;


using Teldalia.Common.Entities;




using Teldalia.Client.Shared;


using Teldalia.Client.Shared.Forms;


using Teldalia.Client.Shared.Interfaces;


using Teldalia.Common.Data;


using Teldalia.Common.Data.Licenses;


using Teldalia.Common.Generic;


using Teldalia.Common.Client;


using Teldalia.Client.PresentationModel.ConfigManager;


using Teldalia.Client.Shared.Controls;


using Teldalia.Client.Shared.Controls.ResourceProvider;


using Teldalia.Client.Shared.Generic;

using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.IPFinder;

namespace Teldalia.Client.ConfigManager
{
    /// <summary>
    /// Besides its inherited members, only MainFormModel and ActivateWindow are public; everything
    /// else responds to designer events or to events of the presentation model.
    /// </summary>
    public class ConfigManagerMainForm : CustomRibbonForm, IMainForm
    {
        /// <summary>
        /// Backing field for PresentationModel; the Devices, DeviceModels and similar pass-through
        /// properties read this field directly instead of going through the property.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// Backing field for the pModDeviceGroup property, whose name differs from this one only in
        /// letter case; the constructor assigns it once.
        /// </summary>
        private PmodDeviceGroup pmodDeviceGroup;

        List<DeviceTypeEnum> allowedDeviceTypes = new List<DeviceTypeEnum>();

        List<NetworkDeviceInformation> selectedDevice = new List<NetworkDeviceInformation>();
        /// <summary>
        /// Page cache for GetGroupPage, keyed by nav group; an entry is added the first time a
        /// group's page is requested and stays for the life of the form.
        /// </summary>
        Dictionary<ConfigManagerNavGroup, IConfigGroupPage> dicGroupPages = new Dictionary<ConfigManagerNavGroup, IConfigGroupPage>();
        /// <summary>
        /// Searched by CheckExist, which compares only device names.
        /// </summary>
        List<NetworkDeviceInformation> foundDevices = new List<NetworkDeviceInformation>();

        /// <summary>
        /// Order matters here: PresentationModel is assigned before anything that reads it
        /// (CommandModel, Connection, the model's events), and video services start before the DSI
        /// read, the monitors and LoadOSDInfo, which all use Connection.VideoManager.
        /// </summary>
        public ConfigManagerMainForm(PmodConfigManager model)
        {
            // Must run first, since the lines below set properties on ribbon, the navBarMain
            // groups and panelConnectionError, which InitializeComponent creates.
            this.InitializeComponent();

            // 다국어 변화에 적용되지 않도록 본 시스템 만의 XtraLocalizer를 만들어 사용
            DevExpress.XtraTreeList.Localization.TreeListLocalizer.Active = new DevTreeListLocalizer();

            // The window icon comes from the shared resource assembly, which also supplies the
            // ribbon's application icons.
            this.Icon = Teldalia.SharedResources.SharedResources.ConfigManager;

            this.PresentationModel = model;
            // Each subscription made here on a model object is undone in BeforeDisposeComponents.
            this.PresentationModel.NavGroupSelected += new NavGroupSelectedHandler(PresentationModel_NavGroupSelected);
            // CommandModel reads PresentationModel.CommandModel, so this line depends on the
            // assignment two lines above.
            this.CommandModel.CommandExecuted += new CommandEventHandler(CommandModel_CommandExecuted);

            // When the form closes, ConfigManagerMainForm_FormClosed disposes the presentation
            // model.
            this.FormClosed += new FormClosedEventHandler(ConfigManagerMainForm_FormClosed);

            // Already false in InitializeComponent; ribbon_ShowCustomizationMenu complements it by
            // hiding the right-click customization menu.
            ribbon.ShowToolbarCustomizeItem = false;
            // Licence list changes raised by the data model reach
            // ConfigManagerMainForm_DataChanged, which keeps the trial text in the title current
            // after construction.
            this.PresentationModel.DataModel.GetDataChangeByEntity<License>().DataChanged += new EntityListChangeHandler(ConfigManagerMainForm_DataChanged);

            #region API콜은 동시에 하나만 해야 한다. 시간이 다소 걸리는 부분이 있기 때문에...
            // The decoding thread count comes from application settings. This is the first
            // video-manager call; ReadDSI, both monitors and LoadOSDInfo below all go through the
            // same Connection.VideoManager.
            Connection.VideoManager.StartVideoServices(Properties.Settings.Default.MultiThreadDecodingCount);

            // The DSI update runs only for package-type systems.
            if (PresentationModel.SystemSettings.General_IsPackageType)
            {
                // 현재 PC의 AP와 연관된 Integrated Receiver의 DSI파일을 DB에 업데이트한다.
                Connection.VideoManager.ReadDSI(true);
            }
            #endregion

            // Memory profiler
            string currentLogPath;
            // A frequency of zero or less leaves core memory monitoring off. Any positive value
            // turns it on with one log file per day, named with the yyyyMMdd date.
            if (Properties.Settings.Default.CoreMemoryMonitorFreq > 0)
            {
                // The path is fixed here, at construction, from the current date: log folder F
                // gives F + "ConfigManager-MemoryProfiler-" + the yyyyMMdd date + ".txt", with no
                // separator added between folder and name.
                currentLogPath = LogWriter.CurrentLogFolder + "ConfigManager-MemoryProfiler-" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                // The configured frequency is passed on unchanged; the positive check above is the
                // only test applied to it.
                Connection.VideoManager.EnableCoreMemoryMonitor(Properties.Settings.Default.CoreMemoryMonitorFreq, currentLogPath);
            }

            // Exception tracking
            if (Properties.Settings.Default.CoreEnableExceptionTracking)
            {
                // Exception tracking writes to its own daily file, named like the memory log but
                // with ExceptionTracking in place of MemoryProfiler; currentLogPath is reused for
                // it.
                currentLogPath = LogWriter.CurrentLogFolder + "ConfigManager-ExceptionTracking-" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                Connection.VideoManager.EnableCoreExceptionTracking(currentLogPath);
            }

            // The device group model is built with the nav group selected at construction time,
            // which is before OnShown sets SystemOrganization.
            pModDeviceGroup = new PmodDeviceGroup(model, PresentationModel.SelectedNavGroup);

            // OSD settings are pushed after video services have started, because they go through
            // the same video manager.
            LoadOSDInfo();            
            // Sets the initial title from the current licence. Later licence additions and
            // deletions refresh it from the DataChanged handler.
            UpdateFormTitle();

            // Every move of this form becomes a FormWindowStateMoved command through
            // ConfigManagerMainForm_Move.
            this.Move += new EventHandler(ConfigManagerMainForm_Move);

            // The connection error panel is given the same connection object the rest of the form
            // uses.
            this.panelConnectionError.LoadData(model.Connection);

            // 공통 컨트롤에 대한 비허용 사항 처리
            // 스케줄 설정 Side 메뉴
            this.navBarGroupSchedule.Visible = !PresentationModel.SystemSettings.Config_HideScheduleSetting;
            // 시스템 설정 Side 메뉴
            this.navBarGroupSystemSettings.Visible = !PresentationModel.SystemSettings.Config_HideSystemSetting;
            // Map 설정 side 메뉴
            this.navBarGroupMapSettings.Visible = PresentationModel.SystemSettings.General_UseImageMap;
        }

        /// <summary>
        /// Forms owned by this one reposition themselves through this command whenever the main
        /// form moves.
        /// </summary>
        void ConfigManagerMainForm_Move(object sender, EventArgs e)
        {
            // 소유하는 폼 위치가 변경되었으면 자신이 소유한 폼들이 위치 변경에 영향을 받도록 실행하도록 커멘드를 보낸다.
            CommandModel.ExecuteCommand(this, CommandEnum.FormWindowStateMoved, null);
        }

        #region EventHandler
        /// <summary>
        /// Runs on whichever thread raised the licence change; only the UI-thread branch touches
        /// the title.
        /// </summary>
        void ConfigManagerMainForm_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            // Only licences being added or removed can change the trial state shown in the title,
            // so other change types are ignored.
            if (e.DataChangeType == TypeOfDataChange.DataAdded || e.DataChangeType == TypeOfDataChange.DataDeleted)
            {
                if (this.InvokeRequired)
                {
                    // License changes can arrive off the UI thread. BeginInvoke re-enters this
                    // handler on the UI thread without blocking the notifier.
                    this.BeginInvoke(new EntityListChangeHandler(ConfigManagerMainForm_DataChanged), sender, entityType, e);
                }
                else
                {
                    // A queued call can run after the form has closed, so the title is not touched
                    // once the form is disposed.
                    if (IsDisposed) return;

                    UpdateFormTitle();
                }
            }
        }

        void NodeDisplayEvent(object sender, DevExpress.XtraTreeList.GetNodeDisplayValueEventArgs e)
        {
        }

        #endregion EventHandler
        /// <summary>
        /// Backed by pmodConfigManager. CommandModel, Connection and MainFormModel all read through
        /// this property, so they throw a NullReferenceException until it is set.
        /// </summary>
        protected PmodConfigManager PresentationModel
        {
            get
            {
                return pmodConfigManager;
            }
            set
            {
                pmodConfigManager = value;
            }
        }

        /// <summary>
        /// Returns the presentation model typed as object, so callers must cast it to reach
        /// PmodConfigManager members.
        /// </summary>
        public object MainFormModel
        {
            get 
            {
                return this.PresentationModel;
            }
        }

        /// <summary>
        /// Not cached: each access reads PresentationModel.CommandModel, so the subscription in the
        /// constructor and the removal in BeforeDisposeComponents act on whatever command model the
        /// presentation model returns at that moment.
        /// </summary>
        protected ConfigManagerCommands CommandModel
        {
            get
            {
                return this.PresentationModel.CommandModel;
            }
        }

        /// <summary>
        /// Also read through the presentation model on each access; VideoManager, UserSettings,
        /// User and BranelorServerRecord are all reached through it.
        /// </summary>
        protected BRANELORConnection Connection
        {
            get
            {
                return this.PresentationModel.Connection;
            }
        }

        private PmodDeviceGroup pModDeviceGroup
        {
            get { return pmodDeviceGroup; }
            set { pmodDeviceGroup = value; }
        }

        protected SortedBindingList<Device> Devices
        {
            get
            {
                return pmodConfigManager.DataModel.Devices;
            }
        }

        protected SortedBindingList<NetworkDeviceModel> NetworkDeviceModels
        {
            get
            {
                return pmodConfigManager.DataModel.NetworkDeviceModels;
            }
        }

        protected SortedBindingList<DeviceModel> DeviceModels
        {
            get
            {
                return pmodConfigManager.DataModel.DeviceModels;
            }
        }

        protected SortedBindingList<Manufacturer> Manufacturers
        {
            get
            {
                return pmodConfigManager.DataModel.Manufacturers;
            }
        }

        #region HISTORY

        /// <summary>
        /// The navigation bar width is the only value this form records in UserSettings.
        /// </summary>
        private void SaveHistories()
        {
            // 이력 저장
            this.PresentationModel.UserSettings.MainLayout_NavBarWidth = this.navBarMain.Width;
        }

        /// <summary>
        /// 이력복구
        /// </summary>
        private void RestoreHistories()
        {
            // 이력 복구

            if (this.PresentationModel.UserSettings.MainLayout_NavBarWidth > 0)
                this.navBarMain.Width = this.PresentationModel.UserSettings.MainLayout_NavBarWidth;
        }
        #endregion HISTORY

        /// <summary>
        /// This runs before the designer components are disposed, so navBarMain.Width can still be
        /// read for saving. The model handlers are removed so the model, which can outlive the
        /// form, holds no reference back to it.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            // With a null model nothing can be saved or unsubscribed, so the whole block is
            // skipped.
            if (PresentationModel != null)
            {
                SaveHistories();

                // Each removal undoes one of the three model subscriptions made in the
                // constructor. The Move and FormClosed handlers sit on this form itself and are
                // not removed.
                PresentationModel.NavGroupSelected -= PresentationModel_NavGroupSelected;
                PresentationModel.DataModel.GetDataChangeByEntity<License>().DataChanged -= ConfigManagerMainForm_DataChanged;
                this.CommandModel.CommandExecuted -= CommandModel_CommandExecuted;
            }
        }

        /// <summary>
        /// Called from the constructor and, on the UI thread, from the licence change handler; it
        /// only reads the licence manager and writes Text.
        /// </summary>
        private void UpdateFormTitle()
        {
            // Trial licences show "<ConfigManager> - <remaining days text>" in the title. Any
            // other licence shows only the application name.
            if (PresentationModel.DataModel.LicenseManager.CurrentCapacity.IsTrialLicense)
            {
                // The remaining days are first formatted into the TrialRemainingDays resource, and
                // that result becomes the second part of the title.
                Text = string.Format("{0} - {1}", Properties.Resources.ConfigManager
                    , string.Format(Properties.Resources.TrialRemainingDays, PresentationModel.DataModel.LicenseManager.CurrentLicense.RemainingTrialDays));
            }
            else
            {
                Text = Properties.Resources.ConfigManager;
            }
        }

        /// <summary>
        /// Builds a new About dialog on each click and disposes it once it closes.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            // Closes the application menu first, so it does not stay open behind the modal dialog.
            appMenuMain.HidePopup();
            // 우측상단의."MCS정보"메뉴를 우클릭하면 보여지는 메뉴중 'About'에
            AboutForm aboutForm = new AboutForm();

            // 제품 버전 정보가 출력되고,
            aboutForm.LoadData(GlobalProperties.ConfigManagerPath, Properties.Resources.AboutForm_Description);
            // [About]창이 "Config Manager만" 화면의 가운데에 출력되도록 수정
            aboutForm.StartPosition = FormStartPosition.CenterScreen;
            aboutForm.Text = Properties.Resources.AboutForm_Title;
            // ShowDialog with this form as owner blocks until the dialog closes. A form shown
            // modally is not disposed when it closes, so Dispose follows explicitly.
            aboutForm.ShowDialog(this);
            aboutForm.Dispose();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Config pages are initialised before base.OnLoad, so anything reacting to the Load
            // event already sees them.
            configManagerPages1.InitConfigPage(this.PresentationModel);

            base.OnLoad(e);

            // Restoring the saved nav bar width is posted to run after loading finishes, so the
            // stored width is applied once the initial layout has settled.
            BeginInvoke(new MethodInvoker(() =>
            {
                // The check happens when the posted delegate runs, not when it is posted.
                if (this.PresentationModel != null)
                {
                    // RestoreHistories applies the saved width only when it is above zero, so a
                    // missing or zero setting keeps the designer width.
                    RestoreHistories();
                }
            }));
        }

        protected override void OnShown(EventArgs e)
        {
            // The base call raises Shown before the first group is selected below.
            base.OnShown(e);

            // The designer already makes this group active, so assigning it again may not raise
            // ActiveGroupChanged. SelectedNavGroup is therefore set explicitly so the Device page
            // gets created and loaded on first show.
            navBarMain.ActiveGroup = navBarGroupSystemOrganization;
            this.PresentationModel.SelectedNavGroup = ConfigManagerNavGroup.SystemOrganization;

            // The status bar caption takes the form "<CurrentUser text> <server IP> / <user
            // name>"; it is set once here and not updated later.
            iCurrentUser.Caption = string.Format("{0} {1} / {2}", Properties.Resources.CurrentUser, this.PresentationModel.Connection.BranelorServerRecord.RealIP,
                            this.PresentationModel.Connection.User.UserName);
        }

        /// <summary>
        /// Each call casts VideoManager to IDisplayHandler. The OSD colour is looked up with
        /// Color.FromName, which gives a colour with all ARGB parts zero when the stored option is
        /// not a known colour name. The OSD language follows GlobalProperties.CurrentCulture.
        /// </summary>
        private void LoadOSDInfo()
        {
            #region API콜은 동시에 하나만 해야 한다. 시간이 다소 걸리는 부분이 있기 때문에...
            (Connection.VideoManager as IDisplayHandler).SetOSDVisible(Common.VideoSystem.Types.BasicTypes.OSDDisplayKind.None, Connection.UserSettings.CurrentOSDKind, Color.FromName(Connection.UserSettings.OSDFontColorOption));
            (Connection.VideoManager as IDisplayHandler).SetOSDFont(-1, PresentationModel.DataModel.UserSettings.DefaultFont);
            (Connection.VideoManager as IDisplayHandler).SetOSDLanguage(GlobalProperties.CurrentCulture);
            #endregion
        }

        /// <summary>
        /// F1 키를 누르면 도움말 커맨드를 실행한다.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Only WM_KEYDOWN is inspected. Key presses that arrive as WM_SYSKEYDOWN, such as those
        /// made with Alt held, pass through without the help command.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (msg.Msg)
            {
                case WM_KEYDOWN:
                      
                    // keyData carries modifier flags, so only a plain F1 matches; Ctrl+F1 arrives
                    // as Keys.F1 | Keys.Control and misses this case.
                    switch (keyData)
                    {
                        case Keys.F1:
                            // F1 is reported as a help command, but the key still goes on to
                            // base.ProcessCmdKey, so other handling is not suppressed.
                            this.CommandModel.ExecuteCommand(this, CommandEnum.ShowHelp, null);
                            break;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// This creates one page per nav group on first request and caches it. Each page is docked
        /// into the control container of its own nav group. Device is container 2, User 3, System
        /// 4, Schedule 5 and MapSettings 6, which matches the ControlContainer assignments in
        /// InitializeComponent.
        /// </summary>
        private IConfigGroupPage GetGroupPage(ConfigManagerNavGroup groupType)
        {
            // A cache hit returns before any control is created or added to a container.
            if (dicGroupPages.ContainsKey(groupType))
            {
                // 이미 Page가 만들어졌으면 해당 Page를 반환
                return dicGroupPages[groupType];
            }

            // Stays null for a group that has no case below.
            UserControl targetPage = null;
            switch (groupType)
            {
                case ConfigManagerNavGroup.SystemOrganization:

                    targetPage = new Pages.GroupPages.PageDeviceGroup();
                    // Adding the page to the group's container puts it in navBarMain's control
                    // tree before it is docked.
                    this.navBarGroupControlContainer2.Controls.Add(targetPage);
                    // Only the device page accepts drag-and-drop.
                    targetPage.AllowDrop = true;

                    break;

                case ConfigManagerNavGroup.UsersAndGroups:

                    targetPage = new Pages.GroupPages.PageUserGroup();
                    this.navBarGroupControlContainer3.Controls.Add(targetPage);
                    break;

                case ConfigManagerNavGroup.Schedule:

                    targetPage = new Pages.GroupPages.PageScheduleGroup();
                    this.navBarGroupControlContainer5.Controls.Add(targetPage);
                    break;

                case ConfigManagerNavGroup.MapSettings:

                    targetPage = new Pages.GroupPages.PageMapGroup();
                    this.navBarGroupControlContainer6.Controls.Add(targetPage);
                    break;

                case ConfigManagerNavGroup.SystemSettings:

                    targetPage = new Pages.GroupPages.PageSystemGroup();
                    this.navBarGroupControlContainer4.Controls.Add(targetPage);
                    break;
            }

            // Fill docking takes effect once the page is already in its container, so it covers
            // that container's whole client area.
            targetPage.Dock = DockStyle.Fill;

            // The cache key is the group type, so a second call for the same group returns the
            // first page and never adds a duplicate key.
            dicGroupPages.Add(groupType, targetPage as IConfigGroupPage);

            // The as-cast result is both cached and returned, so a page type that does not
            // implement IConfigGroupPage comes back as null; PresentationModel_NavGroupSelected
            // checks for null before loading.
            return targetPage as IConfigGroupPage;
        }

        #region public method\
        /// <summary>
        /// Callable from any thread. The off-thread path re-enters on the UI thread, so
        /// Global.ActivateWindow always runs there.
        /// </summary>
        public void ActivateWindow()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the window has been activated on the UI
                // thread.
                this.Invoke(new MethodInvoker(() => this.ActivateWindow()));
            }
            else
            {
                Global.ActivateWindow(this);
            }
        }
        #endregion public method

        #region EventHandler

        #region PresentationModel/CommandModel
        /// <summary>
        /// 메뉴 버튼이 클릭되었을 경우 해당 화면을 제어한다.
        /// </summary>
        /// <param name="newNavGroup"></param>
        private void PresentationModel_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            this.SuspendLayout();

            // This shows the container of whichever group is currently active before its page is
            // fetched or loaded. It runs between SuspendLayout and ResumeLayout so page creation
            // does not cause repeated relayouts.
            navBarMain.ActiveGroup.ControlContainer.Show();

            IConfigGroupPage targetGroupPage = GetGroupPage(newNavGroup);

            // Pages are cached by GetGroupPage, and IsInitialized guards LoadData. A page is
            // loaded only on its first selection; switching back to it reuses the loaded state.
            if (targetGroupPage != null && !targetGroupPage.IsInitialized)
            {// Group Page가 초기화되지 않았으면 초기화
                // The group panel comes from configManagerPages1, which InitConfigPage set up in
                // OnLoad; the first selection happens later, in OnShown.
                targetGroupPage.LoadData(this.PresentationModel, this.configManagerPages1.GetGroupPanel(newNavGroup), newNavGroup);
            }

            // ResumeLayout with no argument runs the pending layout now, once, for every change
            // made since SuspendLayout.
            this.ResumeLayout();
        }

        /// <summary>
        /// 특정 커맨드가 실행되었을 경우의 이벤트 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CommandModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            // Only ShowHelp and RequestLogoff are handled here; any other command passes through
            // with its Result untouched.
            switch (e.Command)
            {
                case CommandEnum.ShowHelp:

                    // Setting Result to true marks the help command as handled by this form.
                    e.Result = true;
                    // Runs on the thread that raised the command; the ShowHelp raised from
                    // ProcessCmdKey comes from the UI thread.
                    HelpForm.Show(GlobalProperties.GetHelpFilePath(ClientApplicationType.ConfigManager));
                    break;

                case CommandEnum.RequestLogoff:
                    // The handler is re-entered with Invoke, not BeginInvoke, because the caller
                    // reads e.Result after ExecuteCommand returns. The answer must be set before
                    // this call unwinds.
                    if (this.InvokeRequired)
                    {
                        // The same CommandEventArgs object is passed, so the Result written on the
                        // UI thread is the one the original caller reads.
                        this.Invoke(new CommandEventHandler(this.CommandModel_CommandExecuted), sender, e);
                    }
                    else
                    {
                        // The prompt's default result is Yes, so a logoff request is accepted when
                        // the dialog closes without an explicit No.
                        e.Result = (CustomMessageBox.Show(this, "The another user is request to logoff, Do you want logoff?", string.Empty, "Request Logoff"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, 10, CustomDialogResult.Yes) == CustomDialogResult.Yes);
                    }
                    break;
            }
        }

        /// <summary>
        /// For example, the Schedule group is third in Groups.AddRange, so activating it gives
        /// index 2 and SelectedNavGroup becomes the enum member whose value is 2.
        /// </summary>
        private void navBarMain_ActiveGroupChanged(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            // ActiveGroup is already assigned inside InitializeComponent, before the handle
            // exists, and this event can also fire during teardown. Both cases are ignored so the
            // model is not asked to load pages at those times. OnShown sets SelectedNavGroup
            // itself to cover the first selection.
            if (this.Disposing || !this.IsHandleCreated)
                return;

            // The group's position in navBarMain.Groups is cast straight to ConfigManagerNavGroup,
            // so the order in Groups.AddRange must match the enum order. Reordering or inserting
            // groups changes which page opens. Hidden groups still count in IndexOf, so hiding a
            // group keeps the indexes stable.
            this.PresentationModel.SelectedNavGroup = (ConfigManagerNavGroup)this.navBarMain.Groups.IndexOf(this.navBarMain.ActiveGroup);
        }

        void ConfigManagerMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The presentation model is disposed when the form closes. Dispose later still guards
            // against a null model before unsubscribing.
            this.PresentationModel.Dispose();
        }
        #endregion PresentationModel/CommandModel

        #region ControlEvent
        /// <summary>
        /// The application-menu item handlers below only forward to the presentation model;
        /// appMenuMain_Popup decides whether each item is offered.
        /// </summary>
        private void iLogOff_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.PresentationModel.LogOff();
        }
        private void iExitApplication_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.PresentationModel.ExitApplication();
        }
        private void iRemoteClient_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.PresentationModel.RunRemoteClient();
        }

        private void iAdminTool_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.PresentationModel.RunAdminTool();
        }
        private void iSystemEventMonitor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.PresentationModel.RunSystemEventMonitor();
        }

        /// <summary>
        /// The dialog receives the option object and nothing is read back from it afterwards, so
        /// SaveOption stores whatever the dialog left in that same object.
        /// </summary>
        private void iScreenRecording_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Options are saved and recording starts only when the dialog returns OK. Cancelling
            // leaves the stored options unchanged.
            ScreenRecorderOption option = ScreenRecorderLauncher.LoadOption();
            ScreenRecorderOptionFrom frmOption = new ScreenRecorderOptionFrom();
            frmOption.LoadData(this, option);
            if (frmOption.ShowDialog() != DialogResult.OK)
                return;

            ScreenRecorderLauncher.SaveOption(option);
            ScreenRecorderLauncher.Start();
        }

        /// <summary>
        /// The application icon has three states: ApplicationIcon when idle, ApplicationIcon_Hover
        /// while the pointer is over the button, and ApplicationIcon_Click while the button is
        /// pressed or the menu is open.
        /// </summary>
        private void ribbon_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the application button switches to the clicked icon. Move and leave
            // events keep that icon while the menu is open, and CloseUp resets it.
            if (ribbon.CalcHitInfo(new Point(e.X, e.Y)).HitTest == DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.ApplicationButton)
                this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon_Click;
        }

        private void ribbon_MouseMove(object sender, MouseEventArgs e)
        {
            // While the menu is open the clicked icon stays, even if the mouse moves off the
            // button.
            if (appMenuMain.Opened)
            {
                this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon_Click;
                return;
            }

            // Hit-testing uses the event's client coordinates, so a pointer anywhere on the ribbon
            // other than the application button restores the idle icon.
            if (ribbon.CalcHitInfo(new Point(e.X, e.Y)).HitTest == DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.ApplicationButton)
                this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon_Hover;
            else
                this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon;
        }

        private void ribbon_MouseLeave(object sender, EventArgs e)
        {
            if (appMenuMain.Opened)
            {
                this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon_Click;
                return;
            }
            // With the menu closed, leaving the ribbon always restores the idle icon.
            this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon;
        }

        private void appMenuMain_CloseUp(object sender, EventArgs e)
        {
            // Closing the menu restores the idle icon even while the pointer is still over the
            // button; the next mouse move sets the hover icon again.
            this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon;
        }

        private void appMenuMain_Popup(object sender, EventArgs e)
        {
            // Setting the clicked icon here as well covers menu openings that did not start with a
            // mouse press on the button.
            this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon_Click;
            // Visibility is re-evaluated every time the menu opens, so changes to permissions or
            // settings take effect without a restart.
            iRemoteClient.Visibility = this.PresentationModel.CanExecuteRemoteClient() ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // The admin tool entry is always hidden, whatever the model reports.
            iAdminTool.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            iSystemEventMonitor.Visibility = this.PresentationModel.CanExecuteSystemEventMonitor() ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // Log off depends on a system setting, not on a permission check from the model.
            iLogOff.Visibility = this.PresentationModel.SystemSettings.General_UseLogOff ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        private void ribbon_ShowCustomizationMenu(object sender, DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventArgs e)
        {
            // Suppresses the ribbon's right-click customization menu. Together with
            // ShowToolbarCustomizeItem being false, this keeps users from altering the ribbon.
            e.ShowCustomizationMenu = false;
        }

        /// <summary>
        /// Devices are compared by DeviceName only, and the first name match counts as existing.
        /// Two devices with the same name are treated as one.
        /// </summary>
        bool CheckExist(NetworkDeviceInformation inputDevice)
        {
            // Linear scan over foundDevices that stops at the first match.
            foreach (NetworkDeviceInformation device in foundDevices)
            {
                // String == compares ordinally and is case-sensitive, so "Cam1" and "cam1" count
                // as different devices, while two null names count as equal.
                if (device.DeviceName == inputDevice.DeviceName)
                    return true;
            }

            return false;
        }
        #endregion ControlEvent
        #endregion EventHandler

        /// <summary>
        /// BeforeDisposeComponents runs on every Dispose call, whether disposing is true or false,
        /// and before components and the base form are torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed and history is saved before any components are disposed.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                // components owns the items created with it in InitializeComponent: the
                // application menu, the popup container, both image collections and both resource
                // providers.
                components.Dispose();
            }
            // The base call disposes the child controls, including any cached group pages added to
            // the nav bar containers.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenuMain;
        private DevExpress.XtraBars.BarButtonItem iLogOff;
        private DevExpress.XtraBars.BarButtonItem iExitApplication;
        private DevExpress.XtraBars.BarButtonItem iRemoteClient;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraBars.BarStaticItem iCurrentUser;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupSystemOrganization;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupUsersAndGroups;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupSchedule;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupSystemSettings;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarControl navBarMain;
        private ConfigManagerPages configManagerPages1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupMapSettings;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraBars.PopupControlContainer popupAppMenuButtons;
        private DevExpress.XtraEditors.SimpleButton btnAbout;
        /// <summary>
        /// resourceProvider1 is tied to imageCollection1, which serves large images, and
        /// resourceProvider2 to imageCollection2, which serves small images; both list the same
        /// thirteen icons in the same order.
        /// </summary>
        private ResourceProvider resourceProvider1;
        private ResourceProvider resourceProvider2;
        private PageBRANELORConnectionError panelConnectionError;
        private DevExpress.XtraBars.BarButtonItem iAdminTool;
        /// <summary>
        /// Caps device name input at 40 characters. The login name editor below allows 20 and the
        /// password editor 64, shown as asterisks.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditDeviceName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditLoginName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditPassword;
        private DevExpress.XtraBars.BarButtonItem iSystemEventMonitor;
        private DevExpress.XtraBars.BarButtonItem iScreenRecording;

        /// <summary>
        /// Ribbon item ImageIndex values match positions in the ResourceImages lists: Exit is 0,
        /// LogOff 1, RemoteClient 2, AdminTool 9, SystemEventMonitor 11 and ExportVideo 12. The
        /// ribbon's MaxItemId of 8 is one above the highest item Id, 7, which belongs to
        /// iScreenRecording.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigManagerMainForm));
            ResourceImageItem resourceImageItem1 = new ResourceImageItem();
            ResourceImageItem resourceImageItem2 = new ResourceImageItem();
            ResourceImageItem resourceImageItem3 = new ResourceImageItem();
            ResourceImageItem resourceImageItem4 = new ResourceImageItem();
            ResourceImageItem resourceImageItem5 = new ResourceImageItem();
            ResourceImageItem resourceImageItem6 = new ResourceImageItem();
            ResourceImageItem resourceImageItem7 = new ResourceImageItem();
            ResourceImageItem resourceImageItem8 = new ResourceImageItem();
            ResourceImageItem resourceImageItem9 = new ResourceImageItem();
            ResourceImageItem resourceImageItem10 = new ResourceImageItem();
            ResourceImageItem resourceImageItem11 = new ResourceImageItem();
            ResourceImageItem resourceImageItem12 = new ResourceImageItem();
            ResourceImageItem resourceImageItem13 = new ResourceImageItem();
            ResourceImageItem resourceImageItem14 = new ResourceImageItem();
            ResourceImageItem resourceImageItem15 = new ResourceImageItem();
            ResourceImageItem resourceImageItem16 = new ResourceImageItem();
            ResourceImageItem resourceImageItem17 = new ResourceImageItem();
            ResourceImageItem resourceImageItem18 = new ResourceImageItem();
            ResourceImageItem resourceImageItem19 = new ResourceImageItem();
            ResourceImageItem resourceImageItem20 = new ResourceImageItem();
            ResourceImageItem resourceImageItem21 = new ResourceImageItem();
            ResourceImageItem resourceImageItem22 = new ResourceImageItem();
            ResourceImageItem resourceImageItem23 = new ResourceImageItem();
            ResourceImageItem resourceImageItem24 = new ResourceImageItem();
            ResourceImageItem resourceImageItem25 = new ResourceImageItem();
            ResourceImageItem resourceImageItem26 = new ResourceImageItem();
            this.repItemTextEditDeviceName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repItemTextEditLoginName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repItemTextEditPassword = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenuMain = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.popupAppMenuButtons = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnAbout = new DevExpress.XtraEditors.SimpleButton();
            this.iRemoteClient = new DevExpress.XtraBars.BarButtonItem();
            this.iSystemEventMonitor = new DevExpress.XtraBars.BarButtonItem();
            this.iAdminTool = new DevExpress.XtraBars.BarButtonItem();
            this.iScreenRecording = new DevExpress.XtraBars.BarButtonItem();
            this.iLogOff = new DevExpress.XtraBars.BarButtonItem();
            this.iExitApplication = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.iCurrentUser = new DevExpress.XtraBars.BarStaticItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.configManagerPages1 = new ConfigManagerPages();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroupSystemOrganization = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupUsersAndGroups = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupSchedule = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupSystemSettings = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarMain = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupMapSettings = new DevExpress.XtraNavBar.NavBarGroup();
            this.resourceProvider1 = new ResourceProvider(this.components);
            this.resourceProvider2 = new ResourceProvider(this.components);
            this.panelConnectionError = new PageBRANELORConnectionError();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditLoginName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenuMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAppMenuButtons)).BeginInit();
            this.popupAppMenuButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarMain)).BeginInit();
            this.navBarMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // repItemTextEditDeviceName
            // 
            resources.ApplyResources(this.repItemTextEditDeviceName, "repItemTextEditDeviceName");
            this.repItemTextEditDeviceName.Mask.EditMask = null;
            this.repItemTextEditDeviceName.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repItemTextEditDeviceName.Mask.IgnoreMaskBlank")));
            this.repItemTextEditDeviceName.Mask.SaveLiteral = ((bool)(resources.GetObject("repItemTextEditDeviceName.Mask.SaveLiteral")));
            this.repItemTextEditDeviceName.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repItemTextEditDeviceName.Mask.ShowPlaceHolders")));
            this.repItemTextEditDeviceName.MaxLength = 40;
            this.repItemTextEditDeviceName.Name = "repItemTextEditDeviceName";
            // 
            // repItemTextEditLoginName
            // 
            this.repItemTextEditLoginName.Appearance.Options.UseFont = true;
            this.repItemTextEditLoginName.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditLoginName.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditLoginName.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditLoginName, "repItemTextEditLoginName");
            this.repItemTextEditLoginName.Mask.EditMask = null;
            this.repItemTextEditLoginName.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repItemTextEditLoginName.Mask.IgnoreMaskBlank")));
            this.repItemTextEditLoginName.Mask.SaveLiteral = ((bool)(resources.GetObject("repItemTextEditLoginName.Mask.SaveLiteral")));
            this.repItemTextEditLoginName.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repItemTextEditLoginName.Mask.ShowPlaceHolders")));
            this.repItemTextEditLoginName.MaxLength = 20;
            this.repItemTextEditLoginName.Name = "repItemTextEditLoginName";
            // 
            // repItemTextEditPassword
            // 
            this.repItemTextEditPassword.Appearance.Options.UseFont = true;
            this.repItemTextEditPassword.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditPassword.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditPassword.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditPassword, "repItemTextEditPassword");
            this.repItemTextEditPassword.Mask.EditMask = null;
            this.repItemTextEditPassword.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repItemTextEditPassword.Mask.IgnoreMaskBlank")));
            this.repItemTextEditPassword.Mask.SaveLiteral = ((bool)(resources.GetObject("repItemTextEditPassword.Mask.SaveLiteral")));
            this.repItemTextEditPassword.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repItemTextEditPassword.Mask.ShowPlaceHolders")));
            this.repItemTextEditPassword.MaxLength = 64;
            this.repItemTextEditPassword.Name = "repItemTextEditPassword";
            this.repItemTextEditPassword.PasswordChar = '*';
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.appMenuMain;
            this.ribbon.ApplicationButtonKeyTip = "M";
            this.ribbon.ApplicationIcon = Teldalia.SharedResources.SharedResources.ApplicationIcon;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.imageCollection2;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.iLogOff,
            this.iExitApplication,
            this.iRemoteClient,
            this.iCurrentUser,
            this.iAdminTool,
            this.iSystemEventMonitor,
            this.iScreenRecording});
            this.ribbon.LargeImages = this.imageCollection1;
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.MaxItemId = 8;
            this.ribbon.Name = "ribbon";
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbon_ShowCustomizationMenu);
            this.ribbon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbon_MouseDown);
            this.ribbon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ribbon_MouseMove);
            this.ribbon.MouseLeave += new System.EventHandler(this.ribbon_MouseLeave);
            // 
            // appMenuMain
            // 
            this.appMenuMain.BottomPaneControlContainer = this.popupAppMenuButtons;
            this.appMenuMain.ItemLinks.Add(this.iRemoteClient, "R");
            this.appMenuMain.ItemLinks.Add(this.iSystemEventMonitor);
            this.appMenuMain.ItemLinks.Add(this.iAdminTool);
            this.appMenuMain.ItemLinks.Add(this.iScreenRecording, true);
            this.appMenuMain.ItemLinks.Add(this.iLogOff, true, "L");
            this.appMenuMain.ItemLinks.Add(this.iExitApplication, "X");
            this.appMenuMain.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.SmallImagesText;
            this.appMenuMain.Name = "appMenuMain";
            this.appMenuMain.Ribbon = this.ribbon;
            this.appMenuMain.CloseUp += new System.EventHandler(this.appMenuMain_CloseUp);
            this.appMenuMain.Popup += new System.EventHandler(this.appMenuMain_Popup);
            // 
            // popupAppMenuButtons
            // 
            this.popupAppMenuButtons.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupAppMenuButtons.Appearance.BackColor")));
            this.popupAppMenuButtons.Appearance.Options.UseBackColor = true;
            this.popupAppMenuButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupAppMenuButtons.Controls.Add(this.btnAbout);
            resources.ApplyResources(this.popupAppMenuButtons, "popupAppMenuButtons");
            this.popupAppMenuButtons.Name = "popupAppMenuButtons";
            // 
            // btnAbout
            // 
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // iRemoteClient
            // 
            resources.ApplyResources(this.iRemoteClient, "iRemoteClient");
            this.iRemoteClient.Id = 2;
            this.iRemoteClient.ImageIndex = 2;
            this.iRemoteClient.LargeImageIndex = 2;
            this.iRemoteClient.Name = "iRemoteClient";
            this.iRemoteClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRemoteClient_ItemClick);
            // 
            // iSystemEventMonitor
            // 
            resources.ApplyResources(this.iSystemEventMonitor, "iSystemEventMonitor");
            this.iSystemEventMonitor.Id = 6;
            this.iSystemEventMonitor.ImageIndex = 11;
            this.iSystemEventMonitor.LargeImageIndex = 11;
            this.iSystemEventMonitor.Name = "iSystemEventMonitor";
            this.iSystemEventMonitor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSystemEventMonitor_ItemClick);
            // 
            // iAdminTool
            // 
            resources.ApplyResources(this.iAdminTool, "iAdminTool");
            this.iAdminTool.Id = 5;
            this.iAdminTool.ImageIndex = 9;
            this.iAdminTool.LargeImageIndex = 9;
            this.iAdminTool.Name = "iAdminTool";
            this.iAdminTool.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iAdminTool.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAdminTool_ItemClick);
            // 
            // iScreenRecording
            // 
            resources.ApplyResources(this.iScreenRecording, "iScreenRecording");
            this.iScreenRecording.Id = 7;
            this.iScreenRecording.ImageIndex = 12;
            this.iScreenRecording.LargeImageIndex = 12;
            this.iScreenRecording.Name = "iScreenRecording";
            this.iScreenRecording.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iScreenRecording.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iScreenRecording_ItemClick);
            // 
            // iLogOff
            // 
            resources.ApplyResources(this.iLogOff, "iLogOff");
            this.iLogOff.Id = 0;
            this.iLogOff.ImageIndex = 1;
            this.iLogOff.LargeImageIndex = 1;
            this.iLogOff.Name = "iLogOff";
            this.iLogOff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLogOff_ItemClick);
            // 
            // iExitApplication
            // 
            resources.ApplyResources(this.iExitApplication, "iExitApplication");
            this.iExitApplication.Id = 1;
            this.iExitApplication.ImageIndex = 0;
            this.iExitApplication.LargeImageIndex = 0;
            this.iExitApplication.Name = "iExitApplication";
            this.iExitApplication.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExitApplication_ItemClick);
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // iCurrentUser
            // 
            resources.ApplyResources(this.iCurrentUser, "iCurrentUser");
            this.iCurrentUser.Id = 3;
            this.iCurrentUser.Name = "iCurrentUser";
            this.iCurrentUser.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.iCurrentUser);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.popupAppMenuButtons);
            this.panel1.Controls.Add(this.configManagerPages1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // configManagerPages1
            // 
            this.configManagerPages1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.configManagerPages1, "configManagerPages1");
            this.configManagerPages1.Name = "configManagerPages1";
            // 
            // navBarItem1
            // 
            resources.ApplyResources(this.navBarItem1, "navBarItem1");
            this.navBarItem1.Name = "navBarItem1";
            // 
            // navBarGroupSystemOrganization
            // 
            resources.ApplyResources(this.navBarGroupSystemOrganization, "navBarGroupSystemOrganization");
            this.navBarGroupSystemOrganization.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroupSystemOrganization.Expanded = true;
            this.navBarGroupSystemOrganization.GroupClientHeight = 80;
            this.navBarGroupSystemOrganization.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupSystemOrganization.Name = "navBarGroupSystemOrganization";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
            // 
            // navBarGroupUsersAndGroups
            // 
            resources.ApplyResources(this.navBarGroupUsersAndGroups, "navBarGroupUsersAndGroups");
            this.navBarGroupUsersAndGroups.ControlContainer = this.navBarGroupControlContainer3;
            this.navBarGroupUsersAndGroups.GroupClientHeight = 476;
            this.navBarGroupUsersAndGroups.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupUsersAndGroups.Name = "navBarGroupUsersAndGroups";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            resources.ApplyResources(this.navBarGroupControlContainer3, "navBarGroupControlContainer3");
            // 
            // navBarGroupSchedule
            // 
            resources.ApplyResources(this.navBarGroupSchedule, "navBarGroupSchedule");
            this.navBarGroupSchedule.ControlContainer = this.navBarGroupControlContainer5;
            this.navBarGroupSchedule.GroupClientHeight = 80;
            this.navBarGroupSchedule.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupSchedule.Name = "navBarGroupSchedule";
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            resources.ApplyResources(this.navBarGroupControlContainer5, "navBarGroupControlContainer5");
            // 
            // navBarGroupSystemSettings
            // 
            resources.ApplyResources(this.navBarGroupSystemSettings, "navBarGroupSystemSettings");
            this.navBarGroupSystemSettings.ControlContainer = this.navBarGroupControlContainer4;
            this.navBarGroupSystemSettings.GroupClientHeight = 20;
            this.navBarGroupSystemSettings.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupSystemSettings.Name = "navBarGroupSystemSettings";
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            resources.ApplyResources(this.navBarGroupControlContainer4, "navBarGroupControlContainer4");
            // 
            // navBarMain
            // 
            this.navBarMain.ActiveGroup = this.navBarGroupSystemOrganization;
            this.navBarMain.ContentButtonHint = null;
            this.navBarMain.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarMain.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarMain.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarMain.Controls.Add(this.navBarGroupControlContainer5);
            this.navBarMain.Controls.Add(this.navBarGroupControlContainer6);
            resources.ApplyResources(this.navBarMain, "navBarMain");
            this.navBarMain.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupSystemOrganization,
            this.navBarGroupUsersAndGroups,
            this.navBarGroupSchedule,
            this.navBarGroupSystemSettings,
            this.navBarGroupMapSettings});
            this.navBarMain.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItem1});
            this.navBarMain.LargeImages = this.imageCollection1;
            this.navBarMain.Name = "navBarMain";
            this.navBarMain.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarMain.SmallImages = this.imageCollection2;
            this.navBarMain.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.navBarMain.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarMain_ActiveGroupChanged);
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            resources.ApplyResources(this.navBarGroupControlContainer6, "navBarGroupControlContainer6");
            // 
            // navBarGroupMapSettings
            // 
            resources.ApplyResources(this.navBarGroupMapSettings, "navBarGroupMapSettings");
            this.navBarGroupMapSettings.ControlContainer = this.navBarGroupControlContainer6;
            this.navBarGroupMapSettings.GroupClientHeight = 80;
            this.navBarGroupMapSettings.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupMapSettings.Name = "navBarGroupMapSettings";
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = Teldalia.SharedResources.SharedResources.Exit;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = Teldalia.SharedResources.SharedResources.LogOff;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = Teldalia.SharedResources.SharedResources.RemoteClient;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = Teldalia.SharedResources.SharedResources.Media_Control_Server;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem5.Icon = Teldalia.SharedResources.SharedResources.User_group;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = Teldalia.SharedResources.SharedResources.Schedule;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem7.Icon = Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem8.Icon = Teldalia.SharedResources.SharedResources.MapViewer;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem9.Icon = Teldalia.SharedResources.SharedResources.IntegratedControl;
            resourceImageItem9.Image = null;
            resourceImageItem9.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem10.Icon = Teldalia.SharedResources.SharedResources.AdminTool;
            resourceImageItem10.Image = null;
            resourceImageItem10.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem11.Icon = Teldalia.SharedResources.SharedResources.Refresh;
            resourceImageItem11.Image = null;
            resourceImageItem11.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem12.Icon = Teldalia.SharedResources.SharedResources.SystemEventMonitor;
            resourceImageItem12.Image = null;
            resourceImageItem12.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem13.Icon = Teldalia.SharedResources.SharedResources.ExportVideo;
            resourceImageItem13.Image = null;
            resourceImageItem13.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem8);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem9);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem10);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem11);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem12);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem13);
            // 
            // resourceProvider2
            // 
            this.resourceProvider2.ImageCollection = this.imageCollection2;
            this.resourceProvider2.ImageList = null;
            resourceImageItem14.Icon = Teldalia.SharedResources.SharedResources.Exit;
            resourceImageItem14.Image = null;
            resourceImageItem14.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem15.Icon = Teldalia.SharedResources.SharedResources.LogOff;
            resourceImageItem15.Image = null;
            resourceImageItem15.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem16.Icon = Teldalia.SharedResources.SharedResources.RemoteClient;
            resourceImageItem16.Image = null;
            resourceImageItem16.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem17.Icon = Teldalia.SharedResources.SharedResources.Media_Control_Server;
            resourceImageItem17.Image = null;
            resourceImageItem17.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem18.Icon = Teldalia.SharedResources.SharedResources.User_group;
            resourceImageItem18.Image = null;
            resourceImageItem18.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem19.Icon = Teldalia.SharedResources.SharedResources.Schedule;
            resourceImageItem19.Image = null;
            resourceImageItem19.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem20.Icon = Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem20.Image = null;
            resourceImageItem20.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem21.Icon = Teldalia.SharedResources.SharedResources.MapViewer;
            resourceImageItem21.Image = null;
            resourceImageItem21.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem22.Icon = Teldalia.SharedResources.SharedResources.IntegratedControl;
            resourceImageItem22.Image = null;
            resourceImageItem22.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem23.Icon = Teldalia.SharedResources.SharedResources.AdminTool;
            resourceImageItem23.Image = null;
            resourceImageItem23.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem24.Icon = Teldalia.SharedResources.SharedResources.Refresh;
            resourceImageItem24.Image = null;
            resourceImageItem24.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem25.Icon = Teldalia.SharedResources.SharedResources.SystemEventMonitor;
            resourceImageItem25.Image = null;
            resourceImageItem25.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem26.Icon = Teldalia.SharedResources.SharedResources.ExportVideo;
            resourceImageItem26.Image = null;
            resourceImageItem26.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem14);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem15);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem16);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem17);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem18);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem19);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem20);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem21);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem22);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem23);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem24);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem25);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem26);
            // 
            // panelConnectionError
            // 
            this.panelConnectionError.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.panelConnectionError, "panelConnectionError");
            this.panelConnectionError.Name = "panelConnectionError";
            // 
            // ConfigManagerMainForm
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.navBarMain);
            this.Controls.Add(this.panelConnectionError);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "ConfigManagerMainForm";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditLoginName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenuMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAppMenuButtons)).EndInit();
            this.popupAppMenuButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarMain)).EndInit();
            this.navBarMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
