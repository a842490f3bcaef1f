/*
 * Shows a tabbed editor for one Role. Only the selected tab's child page is loaded with data, and
 * that data is dropped again when the user moves away. The host calls InitConfigNodePage once to
 * hand over the config manager and group page and to subscribe to their events. It then calls
 * LoadData for each role, which decides which tabs the role may see, stores the role and loads the
 * current tab. Later tab switches reload through SelectedTabPageLoadData, while navigation-group
 * changes and group-page selection changes unload the active child. Dispose sets ControlDisposing
 * first so these handlers stop acting, then disposes every tab page and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using System.Windows.Forms;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Client;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public class PageRoleSettings : ConfigPageBase, IConfigNodePage
    {
        /// <summary>
        /// Positions of the tabs in the designer's order. Each value is an index into tabPageAll,
        /// not into the visible TabPages, so it stays valid after tabs are hidden.
        /// </summary>
        enum TabPages
        {
            PageRole,
            PageSystemPermission,
            PageSitePermissions,
            PageDevicePermissions,
            CountOfPage
        }

        /// <summary>
        /// Every tab page in designer order, captured in the constructor before any are removed.
        /// RearrangeTabPage rebuilds the visible set from it, and SelectedTabPageLoadData maps the
        /// selected page back to a TabPages value by its index here.
        /// </summary>
        private List<DevExpress.XtraTab.XtraTabPage> tabPageAll = new List<DevExpress.XtraTab.XtraTabPage>();

        PmodConfigManager pmodConfigManager;
        
        private Role curRole;
        
        private IConfigGroupPage configGroupPage;
        
        /// <summary>
        /// Child page that last received LoadData; UnloadActivedPage tells it to release its data.
        /// It is not cleared after unloading.
        /// </summary>
        private Control activedPage;

        TabPages activedPageType;

        /// <summary>
        /// Distances from this control's edges to the tab control's page client area, measured once
        /// after layout. They are added to a child page's minimum size to get the scrollable area's
        /// minimum.
        /// </summary>
        int gapTabLeft;
        int gabTabTop;
        int gapTabBottom;
        int gapTabRight;

        #region Constructor

        public PageRoleSettings() : base()
        {
            this.InitializeComponent();

            foreach (DevExpress.XtraTab.XtraTabPage tp in this.tabSettings.TabPages)
            {
                this.tabPageAll.Add(tp);
            }

            // PageClientBounds is in the tab control's own coordinates, so it goes to screen and
            // back into this control's client coordinates. Example: bounds from (8, 60) to (592,
            // 390) in a 600 x 400 control give gaps of left 8, top 60, right 8 and bottom 10.
            Rectangle r = this.RectangleToClient(this.tabSettings.RectangleToScreen(this.tabSettings.PageClientBounds));
            gapTabLeft = r.Left;
            gabTabTop = r.Top;
            gapTabRight = this.Width - r.Right;
            gapTabBottom = this.Height - r.Bottom;
        }
        
        #endregion

        #region Properties

        protected PmodConfigManager ConfigManager
        {
            get { return this.pmodConfigManager; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Unloads the previous child first, then loads the current role into the child on the
        /// selected tab and makes that child the active page.
        /// </summary>
        private void SelectedTabPageLoadData()
        {
            this.UnloadActivedPage();

            // IndexOf searches the full list, so the Site Permissions page maps to 2 even when the
            // System Permission tab before it is hidden.
            this.activedPageType = (TabPages)this.tabPageAll.IndexOf(this.tabSettings.SelectedTabPage);

            switch (this.activedPageType)
            {
                case TabPages.PageRole:
                    this.pageRole1.LoadData(this.pmodConfigManager, this.curRole);
                    this.activedPage = this.pageRole1;
                    break;
                case TabPages.PageSystemPermission:
                    this.pagePermission1.LoadData(this.pmodConfigManager, this.curRole);
                    this.activedPage = this.pagePermission1;
                    break;
                case TabPages.PageSitePermissions:
                    this.pageSitePermissions1.LoadData(this.pmodConfigManager, this.curRole);
                    this.activedPage = this.pageSitePermissions1;
                    break;
                case TabPages.PageDevicePermissions:
                    this.pageDevicePerssions1.LoadData(this.pmodConfigManager, this.curRole);
                    this.activedPage = this.pageDevicePerssions1;
                    break;
            }

            // A positive minimum size plus the gaps becomes the scroll minimum; a zero dimension
            // sets zero there, so no scroll minimum applies in that direction. Example: minimum
            // width 500 with left and right gaps of 8 gives 516.
            xtraScrollableControl1.AutoScrollMinSize = new Size(this.activedPage.MinimumSize.Width > 0 ? this.activedPage.MinimumSize.Width + this.gapTabLeft + this.gapTabRight : 0, this.activedPage.MinimumSize.Height > 0 ? this.activedPage.MinimumSize.Height + this.gabTabTop + this.gapTabBottom : 0);
        }


        /// <summary>
        /// Restores all tabs in designer order, then removes those the role or settings hide.
        /// Administrator roles keep only the Role tab, and the hide-default-permission setting
        /// drops the System Permission tab.
        /// </summary>
        private void RearrangeTabPage(Role role)
        {
            // The update brackets are opened here and closed in reverse order at the end, so the
            // tab control applies the whole rebuild at once.
            this.tabSettings.BeginInit();
            this.tabSettings.BeginUpdate();

            this.tabSettings.TabPages.Clear();
            foreach (DevExpress.XtraTab.XtraTabPage tp in this.tabPageAll)
            {
                this.tabSettings.TabPages.Add(tp);
            }

            if (role.Administrator)
            {
                tabSettings.TabPages.Remove(this.tabPageAll[(int)TabPages.PageSystemPermission]);
                tabSettings.TabPages.Remove(this.tabPageAll[(int)TabPages.PageSitePermissions]);
                tabSettings.TabPages.Remove(this.tabPageAll[(int)TabPages.PageDevicePermissions]);
            }

            if (this.pmodConfigManager.SystemSettings.Config_HideDefaultPermission)
            {
                tabSettings.TabPages.Remove(this.tabPageAll[(int)TabPages.PageSystemPermission]);
            }

            // If the previously selected tab was removed, selection falls back to the first tab.
            // That is always the Role tab, since it is never removed.
            if (!this.tabSettings.TabPages.Contains(this.tabSettings.SelectedTabPage))
            {
                this.tabSettings.SelectedTabPage = this.tabSettings.TabPages[0];
            }

            this.tabSettings.EndUpdate();
            this.tabSettings.EndInit();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// ControlDisposing is set before anything is disposed, so the event handlers, which check
        /// it, do nothing while tear-down runs. Pages come from tabPageAll, so tabs removed from
        /// the control, which are no longer its children, are still disposed. Unsubscribing happens
        /// whether or not disposing is true.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            if (disposing)
            {
                foreach (DevExpress.XtraTab.XtraTabPage tp in this.tabPageAll)
                {
                    tp.Dispose();
                }

                this.tabPageAll.Clear();
            }

            this.Uninitialize();
        }

        /// <summary>
        /// Removes the handlers added in InitConfigNodePage. A fresh delegate on the same target
        /// and method compares equal, so it removes the subscribed one. The null checks cover
        /// disposal before InitConfigNodePage ran.
        /// </summary>
        private void Uninitialize()
        {
            if (this.ConfigManager != null)
            {
                this.ConfigManager.NavGroupSelected -= new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            }

            if (this.configGroupPage != null)
            {
                this.configGroupPage.SelectedObjectChanged -= new EventHandler(configGroupPage_SelectedObjectChanged);
            }
        }

        /// <summary>
        /// Only child pages implementing IUnloadable are asked to drop their data; others are left
        /// as they are.
        /// </summary>
        private void UnloadActivedPage()
        {
            if (this.activedPage != null && this.activedPage is IUnloadable)
            {
                (this.activedPage as IUnloadable).UnloadData();
            }
        }
        #endregion


        #region IConfigNodePage Interface Membersss

        /// <summary>
        /// Must run before LoadData, which reads SystemSettings through the manager stored here.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            this.pmodConfigManager = pmodConfMng;
            this.configGroupPage = groupPage;

            this.ConfigManager.NavGroupSelected += new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            this.configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
        }

        /// <summary>
        /// dataObject is expected to be a Role. Tabs are rearranged for it before it becomes
        /// curRole, and the waiting form is closed in finally even if loading throws.
        /// </summary>
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            Role curRole = dataObject as Role;

            Form formWait = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress
                , Resources.PleaseWaiting, Resources.LoadingStep_LoadDataFromServer, false, true);
            
            try
            {
                this.RearrangeTabPage(curRole);

                this.curRole = curRole;
                this.pageConfigTop1.Title = this.curRole.DisplayText;
                this.SelectedTabPageLoadData();
            }
            finally
            {
                WaitingFormCreater.Close(formWait);
            }
        }

        #endregion

        #region Event
        /// <summary>
        /// Shows a waiting form around the reload. Failures are logged rather than rethrown, so a
        /// bad load does not escape the tab event and the form is still closed.
        /// </summary>
        private void tabSettings_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }

            Form wf = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress,
                    Resources.PleaseWaiting, Resources.LoadingStep_LoadDataFromServer);
            try
            {
                SelectedTabPageLoadData();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            WaitingFormCreater.Close(wf);
            
        }

        /// <summary>
        /// Leaving the UsersAndGroups navigation group unloads the active child; staying in it
        /// keeps the data loaded.
        /// </summary>
        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (ControlDisposing)
            {
                return;
            }

            if (newNavGroup != ConfigManagerNavGroup.UsersAndGroups)
            {
                this.UnloadActivedPage();
            }
        }

        /// <summary>
        /// Selecting another object in the group page unloads the current child's data.
        /// </summary>
        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }

            this.UnloadActivedPage();
        }
        #endregion

        /// <summary>
        /// BeforeDisposeComponents runs first, so handlers are muted and events detached before the
        /// designer components and the base control are disposed.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRoleSettings));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabRole = new DevExpress.XtraTab.XtraTabPage();
            this.pageRole1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageRole();
            this.tabSystemPermissions = new DevExpress.XtraTab.XtraTabPage();
            this.pagePermission1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSystemPermission();
            this.tabSitePermissions = new DevExpress.XtraTab.XtraTabPage();
            this.pageSitePermissions1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSitePermissions();
            this.tabDevicePermissions = new DevExpress.XtraTab.XtraTabPage();
            this.pageDevicePerssions1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDevicePermissions();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabRole.SuspendLayout();
            this.tabSystemPermissions.SuspendLayout();
            this.tabSitePermissions.SuspendLayout();
            this.tabDevicePermissions.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageConfigTop1
            // 
            this.pageConfigTop1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigTop1.Appearance.BackColor")));
            this.pageConfigTop1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageConfigTop1.Appearance.Font")));
            this.pageConfigTop1.Appearance.Options.UseBackColor = true;
            this.pageConfigTop1.Appearance.Options.UseFont = true;
            this.pageConfigTop1.Appearance.Options.UseTextOptions = true;
            this.pageConfigTop1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.pageConfigTop1, "pageConfigTop1");
            this.pageConfigTop1.Name = "pageConfigTop1";
            // 
            // tabSettings
            // 
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tabSettings.AppearancePage.Header.Font")));
            this.tabSettings.AppearancePage.Header.Options.UseFont = true;
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabRole;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabRole,
            this.tabSystemPermissions,
            this.tabSitePermissions,
            this.tabDevicePermissions});
            this.tabSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSettings_SelectedPageChanged);
            // 
            // tabRole
            // 
            this.tabRole.Appearance.Header.Options.UseFont = true;
            this.tabRole.Appearance.HeaderActive.Options.UseFont = true;
            this.tabRole.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabRole.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabRole.Appearance.PageClient.Options.UseFont = true;
            this.tabRole.Controls.Add(this.pageRole1);
            resources.ApplyResources(this.tabRole, "tabRole");
            this.tabRole.Name = "tabRole";
            // 
            // pageRole1
            // 
            this.pageRole1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageRole1, "pageRole1");
            this.pageRole1.Name = "pageRole1";
            // 
            // tabSystemPermissions
            // 
            this.tabSystemPermissions.Appearance.Header.Options.UseFont = true;
            this.tabSystemPermissions.Appearance.HeaderActive.Options.UseFont = true;
            this.tabSystemPermissions.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabSystemPermissions.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabSystemPermissions.Appearance.PageClient.Options.UseFont = true;
            this.tabSystemPermissions.Controls.Add(this.pagePermission1);
            resources.ApplyResources(this.tabSystemPermissions, "tabSystemPermissions");
            this.tabSystemPermissions.Name = "tabSystemPermissions";
            // 
            // pagePermission1
            // 
            this.pagePermission1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pagePermission1, "pagePermission1");
            this.pagePermission1.Name = "pagePermission1";
            // 
            // tabSitePermissions
            // 
            this.tabSitePermissions.Controls.Add(this.pageSitePermissions1);
            this.tabSitePermissions.Name = "tabSitePermissions";
            resources.ApplyResources(this.tabSitePermissions, "tabSitePermissions");
            // 
            // pageSitePermissions1
            // 
            this.pageSitePermissions1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSitePermissions1, "pageSitePermissions1");
            this.pageSitePermissions1.Name = "pageSitePermissions1";
            // 
            // tabDevicePermissions
            // 
            this.tabDevicePermissions.Controls.Add(this.pageDevicePerssions1);
            this.tabDevicePermissions.Name = "tabDevicePermissions";
            resources.ApplyResources(this.tabDevicePermissions, "tabDevicePermissions");
            // 
            // pageDevicePerssions1
            // 
            this.pageDevicePerssions1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageDevicePerssions1, "pageDevicePerssions1");
            this.pageDevicePerssions1.Name = "pageDevicePerssions1";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.tabSettings);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageRoleSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageRoleSettings";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabRole.ResumeLayout(false);
            this.tabSystemPermissions.ResumeLayout(false);
            this.tabSitePermissions.ResumeLayout(false);
            this.tabDevicePermissions.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop1;
        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabRole;
        private DevExpress.XtraTab.XtraTabPage tabSystemPermissions;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageRole pageRole1;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSystemPermission pagePermission1;
        private DevExpress.XtraTab.XtraTabPage tabSitePermissions;
        private DevExpress.XtraTab.XtraTabPage tabDevicePermissions;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSitePermissions pageSitePermissions1;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDevicePermissions pageDevicePerssions1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        #endregion

        #region IConfigNodePage Members properties
        /// <summary>
        /// Explicit interface member that forwards to the control's own Visible property.
        /// </summary>
        bool IConfigNodePage.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }
        #endregion

    }
}
