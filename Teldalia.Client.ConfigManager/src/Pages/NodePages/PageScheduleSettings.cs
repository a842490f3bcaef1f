/*
 * Shows a tabbed editor for one Schedule. The selected tab's child page is loaded with data and
 * unloaded when the user leaves. InitConfigNodePage stores the config manager and group page,
 * drops the Interlocking tab for package-type systems and subscribes to their events. LoadData
 * then stores the schedule, sets the title and loads the current tab, and later tab switches
 * reload through SelectedTabPageLoadData. Navigation-group changes and group-page selection
 * changes unload the active child, and Dispose sets ControlDisposing first so these handlers stop
 * acting before tab pages are disposed and events detached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using System.Windows.Forms;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public class PageScheduleSettings : ConfigPageBase, IConfigNodePage
    {
        /// <summary>
        /// Positions of the tabs in designer order, used as indexes into tabPageAll. The PageLinked
        /// tab is hidden by the designer and has no branch in SelectedTabPageLoadData.
        /// </summary>
        enum TabPages
        {
            PageSchedule,
            PageLinked,
            PageInterlocking,
            CountOfPage
        }

        /// <summary>
        /// Every tab page in designer order, captured before InitConfigNodePage may remove the
        /// Interlocking tab, so index lookups and disposal still cover it.
        /// </summary>
        private List<DevExpress.XtraTab.XtraTabPage> tabPageAll = new List<DevExpress.XtraTab.XtraTabPage>();

        PmodConfigManager pmodConfigManager;
        
        private Schedule curSchedule;
        
        private IConfigGroupPage configGroupPage;
        
        private Control activedPage;

        TabPages activedPageType;

        /// <summary>
        /// Distances from this control's edges to the tab page client area, measured once in the
        /// constructor and added to a child's minimum size for scrolling.
        /// </summary>
        int gabTabLeft;
        int gabTabTop;
        int gabTabRight;
        int gabTabBottom;

        #region Constructor

        public PageScheduleSettings() : base()
        {
            this.InitializeComponent();

            foreach (DevExpress.XtraTab.XtraTabPage tp in this.tabSettings.TabPages)
            {
                this.tabPageAll.Add(tp);
            }

            // Page client bounds are converted through screen coordinates into this control's
            // client coordinates before the four gaps are taken.
            Rectangle r = this.RectangleToClient(this.tabSettings.RectangleToScreen(this.tabSettings.PageClientBounds));
            gabTabLeft = r.Left;
            gabTabTop = r.Top;
            gabTabRight = this.Width - r.Right;
            gabTabBottom = this.Height - r.Bottom;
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
        /// Unloads the previous child, then loads the schedule into the child on the selected tab.
        /// Selecting the Linked tab matches no case, so activedPage keeps its previous value.
        /// </summary>
        private void SelectedTabPageLoadData()
        {
            this.UnloadActivedPage();

            this.activedPageType = (TabPages)this.tabPageAll.IndexOf(this.tabSettings.SelectedTabPage);

            switch (this.activedPageType)
            {
                case TabPages.PageSchedule:
                    this.pageSchedule1.LoadData(this.pmodConfigManager, this.curSchedule, false);
                    this.activedPage = this.pageSchedule1;
                    break;
                case TabPages.PageInterlocking:
                    this.pageRelayScheduleSettings1.LoadData(this.pmodConfigManager, this.curSchedule);
                    this.activedPage = this.pageRelayScheduleSettings1;
                    break;
            }

            // Example: a minimum size of 640 x 0 with left and right gaps of 8 each gives a scroll
            // minimum of 656 x 0, since a zero dimension sets no minimum.
            xtraScrollableControl1.AutoScrollMinSize = new Size(this.activedPage.MinimumSize.Width > 0 ? this.activedPage.MinimumSize.Width + this.gabTabLeft + this.gabTabRight : 0, this.activedPage.MinimumSize.Height > 0 ? this.activedPage.MinimumSize.Height + this.gabTabTop + this.gabTabBottom : 0);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// ControlDisposing is raised before disposal so the handlers do nothing. Disposing from
        /// tabPageAll also covers the Interlocking tab if it was removed from the control.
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
        /// Detaches the handlers added in InitConfigNodePage; an equal delegate on the same method
        /// removes the subscription. The null checks cover disposal before initialization.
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
        /// Only children implementing IUnloadable release their data; activedPage itself is kept.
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
        /// Must be called once, before LoadData. RemoveAt uses the position in the tab control, so
        /// it relies on the Interlocking tab still being third there.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            this.pmodConfigManager = pmodConfMng;
            this.configGroupPage = groupPage;

            if (this.ConfigManager.DataModel.SystemSettings.General_IsPackageType)
            {
                this.tabSettings.TabPages.RemoveAt((int)TabPages.PageInterlocking);
            }

            this.ConfigManager.NavGroupSelected += new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            this.configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);

        }

        /// <summary>
        /// dataObject is expected to be a Schedule. Every exception is caught and logged, so the
        /// close after the block runs in all cases.
        /// </summary>
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {              
            Form formWait =  WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress
                , Resources.PleaseWaiting, Resources.LoadingStep_LoadDataFromServer);
           
            try
            {
                this.curSchedule = dataObject as Schedule;
                this.pageConfigTop.Title = curSchedule.DisplayText;
                this.SelectedTabPageLoadData();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            WaitingFormCreater.Close(formWait);           
        }
        #endregion

        #region Event
        /// <summary>
        /// Reloads synchronously on every tab switch, with no waiting form.
        /// </summary>
        private void tabSettings_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }

            this.SelectedTabPageLoadData();
        }

        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (ControlDisposing)
            {
                return;
            }

            // Data stays loaded while the Schedule group is selected; any other group unloads the
            // active page.
            if (newNavGroup != ConfigManagerNavGroup.Schedule)
            {
                this.UnloadActivedPage();
            }
        }

        /// <summary>
        /// A different object selected in the group page unloads the current child's data.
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
        /// Detaches events and disposes the tab pages before the designer components and the base
        /// control are disposed.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageScheduleSettings));
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabSchedule = new DevExpress.XtraTab.XtraTabPage();
            this.pageSchedule1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSchedule();
            this.tabLinked = new DevExpress.XtraTab.XtraTabPage();
            this.pageLinked = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageLinked();
            this.xtraTabPageInterlocking = new DevExpress.XtraTab.XtraTabPage();
            this.pageRelayScheduleSettings1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageInterlockingScheduleSettings();
            this.pageConfigTop = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabSchedule.SuspendLayout();
            this.tabLinked.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.xtraTabPageInterlocking.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabSchedule;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSchedule,
            this.tabLinked,
            this.xtraTabPageInterlocking});
            this.tabSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSettings_SelectedPageChanged);
            // 
            // tabSchedule
            // 
            this.tabSchedule.Appearance.Header.Options.UseFont = true;
            this.tabSchedule.Appearance.HeaderActive.Options.UseFont = true;
            this.tabSchedule.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabSchedule.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabSchedule.Appearance.PageClient.Options.UseFont = true;
            this.tabSchedule.Controls.Add(this.pageSchedule1);
            resources.ApplyResources(this.tabSchedule, "tabSchedule");
            this.tabSchedule.Name = "tabSchedule";
            // 
            // pageSchedule1
            // 
            this.pageSchedule1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSchedule1, "pageSchedule1");
            this.pageSchedule1.Name = "pageSchedule1";
            // 
            // tabLinked
            // 
            this.tabLinked.Appearance.Header.Options.UseFont = true;
            this.tabLinked.Appearance.HeaderActive.Options.UseFont = true;
            this.tabLinked.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabLinked.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabLinked.Appearance.PageClient.Options.UseFont = true;
            this.tabLinked.Controls.Add(this.pageLinked);
            resources.ApplyResources(this.tabLinked, "tabLinked");
            this.tabLinked.Name = "tabLinked";
            this.tabLinked.PageVisible = false;
            // 
            // pageLinked
            // 
            this.pageLinked.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageLinked, "pageLinked");
            this.pageLinked.Name = "pageLinked";
            // 
            // xtraTabPageInterlocking
            // 
            this.xtraTabPageInterlocking.AccessibleDescription = null;
            this.xtraTabPageInterlocking.AccessibleName = null;
            resources.ApplyResources(this.xtraTabPageInterlocking, "xtraTabPageInterlocking");
            this.xtraTabPageInterlocking.BackgroundImage = null;
            this.xtraTabPageInterlocking.Controls.Add(this.pageRelayScheduleSettings1);
            this.xtraTabPageInterlocking.Font = null;
            this.xtraTabPageInterlocking.Name = "xtraTabPageInterlocking";
            // 
            // pageRelayScheduleSettings1
            // 
            this.pageRelayScheduleSettings1.AccessibleDescription = null;
            this.pageRelayScheduleSettings1.AccessibleName = null;
            resources.ApplyResources(this.pageRelayScheduleSettings1, "pageRelayScheduleSettings1");
            this.pageRelayScheduleSettings1.Appearance.Options.UseFont = true;
            this.pageRelayScheduleSettings1.BackgroundImage = null;
            this.pageRelayScheduleSettings1.Name = "pageRelayScheduleSettings1";
            // 
            // pageConfigTop
            // 
            this.pageConfigTop.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigTop.Appearance.BackColor")));
            this.pageConfigTop.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageConfigTop.Appearance.Font")));
            this.pageConfigTop.Appearance.Options.UseBackColor = true;
            this.pageConfigTop.Appearance.Options.UseFont = true;
            this.pageConfigTop.Appearance.Options.UseTextOptions = true;
            this.pageConfigTop.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.pageConfigTop, "pageConfigTop");
            this.pageConfigTop.Name = "pageConfigTop";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop);
            this.xtraScrollableControl1.Controls.Add(this.tabSettings);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageScheduleSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageScheduleSettings";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabSchedule.ResumeLayout(false);
            this.tabLinked.ResumeLayout(false);
            this.xtraTabPageInterlocking.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabSchedule;
        private DevExpress.XtraTab.XtraTabPage tabLinked;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageLinked pageLinked;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSchedule pageSchedule1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInterlocking;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageInterlockingScheduleSettings pageRelayScheduleSettings1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        #endregion

        #region IConfigNodePage Members properties
        /// <summary>
        /// Explicit interface member that forwards to the control's Visible property.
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
