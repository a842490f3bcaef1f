/*
 * Shows one remote server's settings as a tab control, where each tab hosts a child page. LoadData
 * stores the server, rebuilds the tab strip when the node type changes, and loads the selected
 * tab's child page. Whichever child page was loaded last is unloaded when the tab changes, when a
 * different object is selected in the group page, or when the navigation group moves away from
 * SystemOrganization. InitConfigNodePage must run first, since it subscribes to those two events.
 * Dispose sets ControlDisposing before anything else, so the handlers ignore events raised during
 * teardown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.Data.SqlClient;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.TreeNodes.GroupNodes;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.PresentationModel.CommandModel;
using DevExpress.XtraTab;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    /// <summary>
    /// PageRemoteServerSettings
    /// Used to show the settings of a remote server
    /// </summary>
    public partial class PageRemoteServerSettings : ConfigPageBase, IConfigNodePage
    {
        #region Properties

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

        /// <summary>
        /// This is null until InitConfigNodePage runs, which is why Uninitialize checks it.
        /// </summary>
        protected PmodConfigManager ConfigManager
        {
            get
            {
                return pmodConfigManager;
            }
        }
        #endregion
        #region Variables

        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// Holds the designer's tab pages in their designer order. A page's index in this list is
        /// cast to the TabPages enum, so the two must stay in the same order.
        /// </summary>
        private List<XtraTabPage> tabPageAll = new List<XtraTabPage>();
        /// <summary>
        /// Starts at the default value of TeldaliaNodeType, so a first LoadData with that same
        /// value skips RearrangeTabPage.
        /// </summary>
        private TeldaliaNodeType curNodeType;
        private Server curServer;

        private IConfigGroupPage configGroupPage;
        /// <summary>
        /// Holds the child control loaded last. It is unloaded before a new one is loaded, so only
        /// one child holds data at a time.
        /// </summary>
        private System.Windows.Forms.Control activedPage;
        private TabPages activedPageType = TabPages.Connection;

        private System.ComponentModel.IContainer components;

        private PageConfigTop pageConfigTop1;
        private XtraTabControl tabSettings;
        private XtraTabPage xtraTabPage1;
        private PageRemoteBRANELOR pageRemoteBRANELOR1;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PageRemoteServerSettings()
        {
            InitializeComponent();

            // The pages are copied here so they can be re-added after RearrangeTabPage clears the
            // tab control, and so their indexes stay stable.
            foreach (XtraTabPage item in tabSettings.TabPages)
            {
                tabPageAll.Add(item);
            }
        }

        #region Private Methods

        private void SelectedTabPageLoadData()
        {
            UnloadActivedPage();

            // With the single designer page, xtraTabPage1 is at index 0, which gives Connection.
            // If the selected page is not in the list, IndexOf returns -1, no case matches, and
            // activedPage keeps the control that was just unloaded.
            activedPageType = (TabPages)tabPageAll.IndexOf(tabSettings.SelectedTabPage);
            switch (activedPageType)
            {
                case TabPages.Connection:
                    pageRemoteBRANELOR1.LoadData(pmodConfigManager, curServer);
                    activedPage = pageRemoteBRANELOR1;
                    break;
            }
        }

        private void RearrangeTabPage(TeldaliaNodeType nodeType)
        {
            // The handler is detached while the pages are cleared and re-added. Otherwise the
            // selection changes made during the rebuild would load data, and
            // SelectedTabPageLoadData would then run twice.
            tabSettings.SelectedPageChanged -= tabSettings_SelectedPageChanged;

            tabSettings.TabPages.Clear();
            foreach (XtraTabPage tabPage in tabPageAll)
            {
                tabSettings.TabPages.Add(tabPage);
            }

            tabSettings.SelectedPageChanged += tabSettings_SelectedPageChanged;
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // This is set first so that handlers fired while the tab pages are disposed return
            // early.
            this.ControlDisposing = disposing;
            if (disposing)
            {
                foreach (XtraTabPage tabPage in tabPageAll)
                {
                    tabPage.Dispose();
                }
                tabPageAll.Clear();
            }
            // This runs even when disposing is false, so the event subscriptions are removed in
            // both cases.
            Uninitialize();
        }

        private void Uninitialize()
        {
            // Both fields are null if InitConfigNodePage was never called, and then there is
            // nothing to detach.
            if (ConfigManager != null)
            {
                ConfigManager.NavGroupSelected -= ConfigManager_NavGroupSelected;
            }
            if (configGroupPage != null)
            {
                configGroupPage.SelectedObjectChanged -= configGroupPage_SelectedObjectChanged;
            }
        }

        private void UnloadActivedPage()
        {
            // Child controls that do not implement IUnloadable are left as they are.
            if (activedPage != null && 
                activedPage is IUnloadable)
            {
                ((IUnloadable)activedPage).UnloadData();
            }
        }
        #endregion

        #region Public Methods


        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            pmodConfigManager = pmodConfMng;
            configGroupPage = groupPage;

            ConfigManager.NavGroupSelected += ConfigManager_NavGroupSelected;
            configGroupPage.SelectedObjectChanged += configGroupPage_SelectedObjectChanged;
        }

        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            // A data object that is not a Server becomes null, and that null is passed on to the
            // child page.
            curServer = dataObject as Server;
            if (curNodeType != nodeType)
            {
                RearrangeTabPage(nodeType);
                curNodeType = nodeType;
            }
            // This runs on every call, so the selected tab is reloaded even when the node type has
            // not changed.
            SelectedTabPageLoadData();
        }
        #endregion
        #region Component Debug Event Handlers
        #endregion

        #region Event Handlers
        private void tabSettings_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // This check stops a load from starting while the control and its tab pages are being
            // disposed.
            if (ControlDisposing)
            {
                return;
            }

            SelectedTabPageLoadData();
        }

        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (ControlDisposing)
            {
                return;
            }

            // Switching to another navigation group unloads the current page; selecting SystemOrganization
            // keeps its data.
            if (newNavGroup != ConfigManagerNavGroup.SystemOrganization)
            {
                UnloadActivedPage();
            }
        }

        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }

            // When a different object is selected in the group page, the loaded child page is
            // unloaded. The new data only arrives with the next LoadData call.
            UnloadActivedPage();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRemoteServerSettings));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.pageRemoteBRANELOR1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageRemoteBRANELOR();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageConfigTop1
            // 
            this.pageConfigTop1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(70)))), ((int)(((byte)(61)))));
            this.pageConfigTop1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pageConfigTop1.Appearance.Options.UseBackColor = true;
            this.pageConfigTop1.Appearance.Options.UseFont = true;
            this.pageConfigTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageConfigTop1.Location = new System.Drawing.Point(0, 0);
            this.pageConfigTop1.Name = "pageConfigTop1";
            this.pageConfigTop1.Size = new System.Drawing.Size(757, 53);
            this.pageConfigTop1.TabIndex = 50;
            this.pageConfigTop1.TabStop = false;
            this.pageConfigTop1.Title = "Remote Server Information";
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabSettings.Appearance.Options.UseFont = true;
            this.tabSettings.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabSettings.AppearancePage.Header.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabSettings.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabSettings.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabSettings.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabSettings.AppearancePage.PageClient.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabSettings.AppearancePage.PageClient.Options.UseFont = true;
            this.tabSettings.Location = new System.Drawing.Point(3, 59);
            this.tabSettings.MaximumSize = new System.Drawing.Size(751, 626);
            this.tabSettings.MinimumSize = new System.Drawing.Size(600, 550);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.xtraTabPage1;
            this.tabSettings.Size = new System.Drawing.Size(751, 626);
            this.tabSettings.TabIndex = 51;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            this.tabSettings.Text = "xtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.pageRemoteBRANELOR1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(742, 594);
            this.xtraTabPage1.Text = "Connection";
            // 
            // pageRemoteBRANELOR1
            // 
            this.pageRemoteBRANELOR1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageRemoteBRANELOR1.Appearance.Options.UseFont = true;
            this.pageRemoteBRANELOR1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageRemoteBRANELOR1.Location = new System.Drawing.Point(0, 0);
            this.pageRemoteBRANELOR1.Name = "pageRemoteBRANELOR1";
            this.pageRemoteBRANELOR1.Size = new System.Drawing.Size(742, 594);
            this.pageRemoteBRANELOR1.TabIndex = 0;
            // 
            // PageRemoteServerSettings
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.pageConfigTop1);
            this.Name = "PageRemoteServerSettings";
            this.Size = new System.Drawing.Size(757, 688);
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Each value must equal its page's index in tabPageAll. Adding a tab needs both a new
        /// value here and a case in SelectedTabPageLoadData.
        /// </summary>
        private enum TabPages
        {
            Connection
        }
    }
}
