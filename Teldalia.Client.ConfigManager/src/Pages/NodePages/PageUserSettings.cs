/*
 * Shows and edits the settings of one user through a tab control whose tabs each hold a sub-page.
 * InitConfigNodePage must run first: it supplies the model and the group page and subscribes to
 * their events. LoadData then uses the user's administrator flag and the system settings and
 * capabilities to choose the visible tabs, stores the user and loads the selected sub-page.
 * Changing tabs reloads through the same path. Leaving the users navigation group, or picking
 * another object, unloads the active sub-page. Disposal sets ControlDisposing, disposes every tab
 * page and detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using DevExpress.XtraTab;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    /// <summary>
    /// Settings page for one user. Tabs are shown or hidden per user and system, and only the
    /// selected tab's sub-page is loaded; the previously loaded one is unloaded before another
    /// loads.
    /// </summary>
    public class PageUserSettings : ConfigPageBase, IConfigNodePage
    {
        /// <summary>
        /// Values are indexes into tabPageAll, so their order must match the order the designer
        /// adds the tab pages to tabSettings.
        /// </summary>
        enum TabPages : int
        {
            PageUser = 0,
            PageNotification,
            PageSystemPermission,
            PageSitePermission,
            PageDevicePermission,
            PageSecurity,
            PageWatchedDevice,
            PageLinked,
            PageMobile,
            /// <summary>
            /// CountOfPage equals 9, the number of members listed before it, which is also the
            /// number of tab pages the designer adds.
            /// </summary>
            CountOfPage,
        }

        #region Fields

        /// <summary>
        /// Null until InitConfigNodePage assigns it. LoadData and RearrangeTabPage read its
        /// settings without a null check.
        /// </summary>
        private PmodConfigManager pmodConfigManager = null;
        /// <summary>
        /// Assigned only in LoadData, so it stays null until the first load. Sub-page loaders
        /// receive whatever it holds at the time.
        /// </summary>
        private Teldalia.Common.Entities.User curUser = null;
        private IConfigGroupPage configGroupPage = null;
        /// <summary>
        /// Sub-page that was loaded last. It is used both to unload data and to size the scroll
        /// area. It is not cleared after unloading.
        /// </summary>
        private Control activedPage = null;
        /// <summary>
        /// Every tab page in designer order, kept even while removed from tabSettings so pages can
        /// be re-added and looked up by TabPages index.
        /// </summary>
        private List<XtraTabPage> tabPageAll = new List<XtraTabPage>();
        /// <summary>
        /// Set on every load from the selected tab's position in tabPageAll.
        /// </summary>
        TabPages activedPageType = TabPages.PageUser;
        /// <summary>
        /// The four margins are fixed in the constructor. They are never recomputed on resize.
        /// </summary>
        int gapTabLeft;
        int gabTabTop;
        int gapTabBottom;
        int gapTabRight;
        #endregion

        public PageUserSettings()
        {
            // InitializeComponent must run first so that tabSettings.TabPages already holds the
            // pages in AddRange order.
            InitializeComponent();

            // Designer order is user, notification, system permission, site permission, device
            // permission, security, watched devices, linked, mobile. This matches the TabPages
            // values 0 to 8.
            foreach (XtraTabPage xtp in tabSettings.TabPages)
            {
                tabPageAll.Add(xtp);
            }
            // Margins between this control's edges and the tab client area, measured once from the
            // designer layout and used to grow the scroll size around a sub-page's minimum size.
            Rectangle tabClientArea = RectangleToClient(tabSettings.RectangleToScreen(tabSettings.PageClientBounds));
            gapTabLeft = tabClientArea.Left;
            gabTabTop = tabClientArea.Top;
            // Right and bottom are taken as distances from this control's far edges, not as
            // coordinates.
            gapTabRight = Width - tabClientArea.Right;
            gapTabBottom = Height - tabClientArea.Bottom;
        }




        #region Functions

        /// <summary>
        /// Returns null before InitConfigNodePage. Uninitialize relies on this to skip detaching.
        /// </summary>
        protected PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }

        /// <summary>
        /// Load the data of selected tabPage with current user object.
        /// </summary>
        private void SelectedTabPageLoadData()
        {
            // The old sub-page is unloaded before the new one loads. Reselecting the same tab
            // therefore unloads it and then loads it again.
            UnloadActivedPage();

            // IndexOf works on tabPageAll, not on tabSettings.TabPages, so the index stays right
            // when earlier tabs are hidden.
            activedPageType = (TabPages)(tabPageAll.IndexOf(tabSettings.SelectedTabPage));
            // Example: selecting tabMobile gives index 8, which is PageMobile, so pageMobiles1
            // loads and becomes activedPage.
            switch (activedPageType)
            {
                case TabPages.PageUser:
                    pageUsers1.LoadData(pmodConfigManager, curUser);
                    activedPage = pageUsers1;
                    break;
                case TabPages.PageNotification:
                    pageProblemNotification1.LoadData(pmodConfigManager, curUser);
                    activedPage = pageProblemNotification1;
                    break;
                case TabPages.PageSystemPermission:
                    pagePermission1.LoadData(pmodConfigManager, curUser);
                    activedPage = pagePermission1;
                    break;
                case TabPages.PageSitePermission:
                    pageSitePermissions1.LoadData(pmodConfigManager, curUser);
                    activedPage = pageSitePermissions1;
                    break;
                case TabPages.PageDevicePermission:
                    pageDevicePermissions1.LoadData(pmodConfigManager, curUser);
                    activedPage = pageDevicePermissions1;
                    break;
                case TabPages.PageSecurity:
                    pageNetAddressFilters1.LoadData(pmodConfigManager, curUser);
                    activedPage = pageNetAddressFilters1;
                    break;
                case TabPages.PageMobile:
                    pageMobiles1.LoadData(pmodConfigManager, curUser);
                    activedPage = pageMobiles1;
                    break;
                // Watched-device and linked tabs have no loader, so activedPage keeps the previous
                // sub-page.
                default:
                    break;
            }
            // A zero minimum dimension turns scrolling off on that axis; otherwise the margins are
            // added. For pageUsers1 (742 x 704) with margins 5, 30, 5, 5 this gives 752 x 739.
            xtraScrollableControl1.AutoScrollMinSize = new System.Drawing.Size(activedPage.MinimumSize.Width > 0 ? (activedPage.MinimumSize.Width + gapTabLeft + gapTabRight) : 0
                , activedPage.MinimumSize.Height > 0 ? (activedPage.MinimumSize.Height + gabTabTop + gapTabBottom) : 0);
        }

        /// <summary>
        /// Rearrange the visible of the tabPage.
        /// </summary>
        private void RearrangeTabPage(Teldalia.Common.Entities.User user)
        {
            // Every page is re-added first so a tab hidden for the previous user can reappear for
            // this one.
            this.tabSettings.BeginInit();
            // Updates are suspended while pages are cleared and re-added, so the control is not
            // redrawn for each step.
            this.tabSettings.BeginUpdate();

            // Clear only detaches the pages from the control. tabPageAll still holds them, and
            // re-adding them in list order keeps the visible order equal to the enum order.
            this.tabSettings.TabPages.Clear();
            foreach (XtraTabPage tp in tabPageAll)
            {
                // This method only adds and removes pages. Pages that the designer set to
                // PageVisible = false are added here like the rest.
                tabSettings.TabPages.Add(tp);
            }

            // Administrators get no permission or address filter tabs.
            if (user.IsAdministrator)
            {
                tabSettings.TabPages.Remove(tabPageAll[(int)(TabPages.PageSystemPermission)]);
                tabSettings.TabPages.Remove(tabPageAll[(int)(TabPages.PageSitePermission)]);
                tabSettings.TabPages.Remove(tabPageAll[(int)(TabPages.PageDevicePermission)]);
                tabSettings.TabPages.Remove(tabPageAll[(int)(TabPages.PageSecurity)]);
            }

            // This setting hides the system permission tab for every user, administrator or not.
            if (pmodConfigManager.SystemSettings.Config_HideDefaultPermission)
            {
                tabSettings.TabPages.Remove(tabPageAll[(int)(TabPages.PageSystemPermission)]);
            }

            // The address filter tab needs both server support and the system setting switched on.
            if (!(pmodConfigManager.Capabilty.IsSupportNetworkAddressFilter && pmodConfigManager.SystemSettings.General_UseUserNetAddressFilter))
            {
                tabSettings.TabPages.Remove(tabPageAll[(int)(TabPages.PageSecurity)]);
            }

            // The mobile tab needs both the server capability and the data model's system setting.
            if (!pmodConfigManager.Capabilty.IsSupportSmartPolice ||
                !pmodConfigManager.DataModel.SystemSettings.General_UseSmartPolice)
            {
                tabSettings.TabPages.Remove(tabPageAll[(int)(TabPages.PageMobile)]);
            }

            // If the selected tab was just removed, fall back to the first remaining one; the user
            // tab is never removed here, so one always remains.
            if (!tabSettings.TabPages.Contains(tabSettings.SelectedTabPage))
            {
                // Index 0 is always tabUser here, because it is added first and none of the
                // conditions above remove it.
                tabSettings.SelectedTabPage = tabSettings.TabPages[0];
            }
            // Updates and initialization end in the reverse order from how they began.
            this.tabSettings.EndUpdate();
            this.tabSettings.EndInit();
        }
        #endregion

        #region Event handler

        /// <summary>
        /// Sets ControlDisposing first so event handlers fired while tab pages are disposed return
        /// early instead of loading data.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            if (disposing)
            {
                // Pages are disposed from tabPageAll. This also reaches the pages currently
                // removed from tabSettings and therefore not among its pages.
                foreach (XtraTabPage tabPage in tabPageAll)
                {
                    tabPage.Dispose();
                }
                // The list is emptied so that nothing indexes disposed pages afterwards.
                tabPageAll.Clear();
            }

            // Runs whether or not disposing is true, so the handlers are detached on both paths.
            Uninitialize();
        }

        private void Uninitialize()
        {
            // Both checks cover a page that is disposed without InitConfigNodePage ever having
            // run. Removing a handler through a new delegate works because delegates compare equal
            // by target and method.
            if (ConfigManager != null)
            {
                ConfigManager.NavGroupSelected -= new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            }
            if (configGroupPage != null)
            {
                configGroupPage.SelectedObjectChanged -= new EventHandler(configGroupPage_SelectedObjectChanged);
            }
        }

        /// <summary>
        /// Only sub-pages that implement IUnloadable release their data; others are left as they
        /// are.
        /// </summary>
        private void UnloadActivedPage()
        {
            // The sub-page is left assigned after unloading. A later unload call therefore calls
            // UnloadData on it again.
            if (activedPage != null && activedPage is Teldalia.Client.ConfigManager.IUnloadable)
            {
                ((Teldalia.Client.ConfigManager.IUnloadable)activedPage).UnloadData();
            }
        }

        #endregion

        #region IConfigNodePage Members

        /// <summary>
        /// Must be called before LoadData, which reads pmodConfigManager settings. Handlers added
        /// here are removed in Uninitialize when the page is disposed.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            pmodConfigManager = pmodConfMng;
            configGroupPage = groupPage;
            // ConfigManager returns the field set two lines above, so the assignments must come
            // before these subscriptions.
            ConfigManager.NavGroupSelected += new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
        }

        /// <summary>
        /// dataObject must be a User; any other object leaves theUser null and fails at
        /// RearrangeTabPage.
        /// </summary>
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            Teldalia.Common.Entities.User theUser = dataObject as Teldalia.Common.Entities.User;


            // The finally block closes the waiting form even if RearrangeTabPage or a sub-page
            // load throws. Unlike the tab-change handler, the exception still reaches the caller.
            Form waitingForm = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress, Teldalia.Client.ConfigManager.Properties.Resources.PleaseWaiting, Teldalia.Client.ConfigManager.Properties.Resources.LoadingStep_LoadDataFromServer, false, true);
            try
            {
                // Tabs are rearranged before curUser is set, so a selection change raised here still
                // loads data for the previous user; the full load follows below.
                RearrangeTabPage(theUser);

                curUser = theUser;
                // The header above the tabs shows the user's DisplayText. A null theUser has
                // already failed in RearrangeTabPage before reaching this line.
                pageConfigTop1.Title = curUser.DisplayText;

                // Called directly because rearranging can leave the same tab selected, in which
                // case no change event fires to load it.
                SelectedTabPageLoadData();
            }
            finally
            {
                WaitingFormCreater.Close(waitingForm);
            }
        }

        #endregion


        #region Event handler

        private void tabSettings_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Pages being disposed can raise selection changes. This guard stops them from loading
            // data.
            if (ControlDisposing)
            {
                return;
            }

            // Created with fewer arguments than the waiting form in LoadData.
            Form waitingForm = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress, Teldalia.Client.ConfigManager.Properties.Resources.PleaseWaiting, Teldalia.Client.ConfigManager.Properties.Resources.LoadingStep_LoadDataFromServer);
            // Errors while loading a tab are logged so the waiting form is still closed and the
            // tab change goes on.
            try
            {
                SelectedTabPageLoadData();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            // The catch swallows every exception, so this close is always reached.
            WaitingFormCreater.Close(waitingForm);
        }

        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (ControlDisposing)
            {
                return;
            }

            // Leaving the UsersAndGroups group unloads the open sub-page; returning does not reload it.
            if (newNavGroup != ConfigManagerNavGroup.UsersAndGroups)
            {
                // Only the data is released. activedPage and the selected tab stay as they were.
                UnloadActivedPage();
            }
        }

        /// <summary>
        /// Another object was picked in the group page, so the current sub-page's data no longer
        /// applies.
        /// </summary>
        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }
            // The data is released here, but nothing is reloaded until the next LoadData or tab
            // change.
            UnloadActivedPage();
        }

        #endregion

        #region Designer Code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabUser;
        private DevExpress.XtraTab.XtraTabPage tabSystemPermission;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop1;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageUser pageUsers1;
        private DevExpress.XtraTab.XtraTabPage tabLinked;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageLinkedChild pageLinkedChild;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSystemPermission pagePermission1;
        private DevExpress.XtraTab.XtraTabPage tabPageNotification;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageProblemNotification pageProblemNotification1;
        private DevExpress.XtraTab.XtraTabPage tabSitePermission;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSitePermissions pageSitePermissions1;
        private DevExpress.XtraTab.XtraTabPage tabDevicePermission;
        private DevExpress.XtraTab.XtraTabPage tabWatchedDevices;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDevicePermissions pageDevicePermissions1;
        private DevExpress.XtraTab.XtraTabPage tabSecurity;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageNetAddressFilters pageNetAddressFilters1;
        private DevExpress.XtraTab.XtraTabPage tabMobile;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageMobiles pageMobiles1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        /// <summary>
        /// BeforeDisposeComponents runs before components and the base are disposed, so
        /// ControlDisposing is already set when child controls are torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order below defines the contents of tabPageAll and so the meaning of each
        /// TabPages value. The MinimumSize of pageUsers1, 742 x 704, feeds the scroll size computed
        /// on load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageUserSettings));
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabUser = new DevExpress.XtraTab.XtraTabPage();
            this.pageUsers1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageUser();
            this.tabPageNotification = new DevExpress.XtraTab.XtraTabPage();
            this.pageProblemNotification1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageProblemNotification();
            this.tabSystemPermission = new DevExpress.XtraTab.XtraTabPage();
            this.pagePermission1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSystemPermission();
            this.tabSitePermission = new DevExpress.XtraTab.XtraTabPage();
            this.pageSitePermissions1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSitePermissions();
            this.tabDevicePermission = new DevExpress.XtraTab.XtraTabPage();
            this.pageDevicePermissions1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDevicePermissions();
            this.tabSecurity = new DevExpress.XtraTab.XtraTabPage();
            this.pageNetAddressFilters1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageNetAddressFilters();
            this.tabWatchedDevices = new DevExpress.XtraTab.XtraTabPage();
            this.tabLinked = new DevExpress.XtraTab.XtraTabPage();
            this.pageLinkedChild = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageLinkedChild();
            this.tabMobile = new DevExpress.XtraTab.XtraTabPage();
            this.pageMobiles1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageMobiles();
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabUser.SuspendLayout();
            this.tabPageNotification.SuspendLayout();
            this.tabSystemPermission.SuspendLayout();
            this.tabSitePermission.SuspendLayout();
            this.tabDevicePermission.SuspendLayout();
            this.tabSecurity.SuspendLayout();
            this.tabLinked.SuspendLayout();
            this.tabMobile.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tabSettings.AppearancePage.Header.Font")));
            this.tabSettings.AppearancePage.Header.Options.UseFont = true;
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabUser;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabUser,
            this.tabPageNotification,
            this.tabSystemPermission,
            this.tabSitePermission,
            this.tabDevicePermission,
            this.tabSecurity,
            this.tabWatchedDevices,
            this.tabLinked,
            this.tabMobile});
            this.tabSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSettings_SelectedPageChanged);
            // 
            // tabUser
            // 
            this.tabUser.Appearance.Header.Options.UseFont = true;
            this.tabUser.Appearance.HeaderActive.Options.UseFont = true;
            this.tabUser.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabUser.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabUser.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabUser.Appearance.PageClient.BackColor")));
            this.tabUser.Appearance.PageClient.Options.UseBackColor = true;
            this.tabUser.Appearance.PageClient.Options.UseFont = true;
            this.tabUser.Controls.Add(this.pageUsers1);
            resources.ApplyResources(this.tabUser, "tabUser");
            this.tabUser.Name = "tabUser";
            // 
            // pageUsers1
            // 
            this.pageUsers1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageUsers1, "pageUsers1");
            this.pageUsers1.MinimumSize = new System.Drawing.Size(742, 704);
            this.pageUsers1.Name = "pageUsers1";
            // 
            // tabPageNotification
            // 
            this.tabPageNotification.Controls.Add(this.pageProblemNotification1);
            resources.ApplyResources(this.tabPageNotification, "tabPageNotification");
            this.tabPageNotification.Name = "tabPageNotification";
            this.tabPageNotification.PageVisible = false;
            // 
            // pageProblemNotification1
            // 
            this.pageProblemNotification1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageProblemNotification1, "pageProblemNotification1");
            this.pageProblemNotification1.Name = "pageProblemNotification1";
            // 
            // tabSystemPermission
            // 
            this.tabSystemPermission.Appearance.Header.Options.UseFont = true;
            this.tabSystemPermission.Appearance.HeaderActive.Options.UseFont = true;
            this.tabSystemPermission.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabSystemPermission.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabSystemPermission.Appearance.PageClient.Options.UseFont = true;
            this.tabSystemPermission.Controls.Add(this.pagePermission1);
            resources.ApplyResources(this.tabSystemPermission, "tabSystemPermission");
            this.tabSystemPermission.Name = "tabSystemPermission";
            // 
            // pagePermission1
            // 
            this.pagePermission1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pagePermission1, "pagePermission1");
            this.pagePermission1.Name = "pagePermission1";
            // 
            // tabSitePermission
            // 
            this.tabSitePermission.Appearance.Header.Font = ((System.Drawing.Font)(resources.GetObject("tabSitePermission.Appearance.Header.Font")));
            this.tabSitePermission.Appearance.Header.Options.UseFont = true;
            this.tabSitePermission.Controls.Add(this.pageSitePermissions1);
            resources.ApplyResources(this.tabSitePermission, "tabSitePermission");
            this.tabSitePermission.Name = "tabSitePermission";
            // 
            // pageSitePermissions1
            // 
            this.pageSitePermissions1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSitePermissions1, "pageSitePermissions1");
            this.pageSitePermissions1.Name = "pageSitePermissions1";
            // 
            // tabDevicePermission
            // 
            this.tabDevicePermission.Controls.Add(this.pageDevicePermissions1);
            this.tabDevicePermission.Name = "tabDevicePermission";
            resources.ApplyResources(this.tabDevicePermission, "tabDevicePermission");
            // 
            // pageDevicePermissions1
            // 
            this.pageDevicePermissions1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageDevicePermissions1, "pageDevicePermissions1");
            this.pageDevicePermissions1.Name = "pageDevicePermissions1";
            // 
            // tabSecurity
            // 
            this.tabSecurity.Controls.Add(this.pageNetAddressFilters1);
            this.tabSecurity.Name = "tabSecurity";
            resources.ApplyResources(this.tabSecurity, "tabSecurity");
            // 
            // pageNetAddressFilters1
            // 
            this.pageNetAddressFilters1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageNetAddressFilters1, "pageNetAddressFilters1");
            this.pageNetAddressFilters1.Name = "pageNetAddressFilters1";
            // 
            // tabWatchedDevices
            // 
            this.tabWatchedDevices.Name = "tabWatchedDevices";
            this.tabWatchedDevices.PageVisible = false;
            resources.ApplyResources(this.tabWatchedDevices, "tabWatchedDevices");
            // 
            // tabLinked
            // 
            this.tabLinked.Appearance.Header.Options.UseFont = true;
            this.tabLinked.Appearance.HeaderActive.Options.UseFont = true;
            this.tabLinked.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabLinked.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabLinked.Appearance.PageClient.Options.UseFont = true;
            this.tabLinked.Controls.Add(this.pageLinkedChild);
            resources.ApplyResources(this.tabLinked, "tabLinked");
            this.tabLinked.Name = "tabLinked";
            this.tabLinked.PageVisible = false;
            // 
            // pageLinkedChild
            // 
            this.pageLinkedChild.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageLinkedChild, "pageLinkedChild");
            this.pageLinkedChild.Name = "pageLinkedChild";
            // 
            // tabMobile
            // 
            this.tabMobile.Controls.Add(this.pageMobiles1);
            this.tabMobile.Name = "tabMobile";
            resources.ApplyResources(this.tabMobile, "tabMobile");
            // 
            // pageMobiles1
            // 
            this.pageMobiles1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageMobiles1, "pageMobiles1");
            this.pageMobiles1.MaximumSize = new System.Drawing.Size(815, 800);
            this.pageMobiles1.Name = "pageMobiles1";
            // 
            // pageConfigTop1
            // 
            this.pageConfigTop1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigTop1.Appearance.BackColor")));
            this.pageConfigTop1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageConfigTop1.Appearance.Font")));
            this.pageConfigTop1.Appearance.Options.UseBackColor = true;
            this.pageConfigTop1.Appearance.Options.UseFont = true;
            this.pageConfigTop1.Appearance.Options.UseTextOptions = true;
            this.pageConfigTop1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.pageConfigTop1, "pageConfigTop1");
            this.pageConfigTop1.Name = "pageConfigTop1";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.tabSettings);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageUserSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageUserSettings";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabUser.ResumeLayout(false);
            this.tabPageNotification.ResumeLayout(false);
            this.tabSystemPermission.ResumeLayout(false);
            this.tabSitePermission.ResumeLayout(false);
            this.tabDevicePermission.ResumeLayout(false);
            this.tabSecurity.ResumeLayout(false);
            this.tabLinked.ResumeLayout(false);
            this.tabMobile.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Explicit interface member that reads and writes the control's own Visible property.
        /// </summary>
        bool IConfigNodePage.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }
    }
}
