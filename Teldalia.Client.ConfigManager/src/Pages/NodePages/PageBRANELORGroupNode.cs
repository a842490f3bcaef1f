/*
 * Shows a header and one tab that holds a failover sub-page, all inside a scrollable container
 * whose layout, fonts and colours come from the resource file. InitConfigNodePage stores the
 * config manager, and LoadData passes that manager and the selected object on to the failover
 * page. The manager is therefore only present for loads made after InitConfigNodePage; an earlier
 * LoadData hands the failover page a null manager. The page keeps no state of its own beyond the
 * two stored references.
 */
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

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    /// <summary>
    /// PageBRANELORGroupNode
    /// Used to show the information that is relative to the local MC Server Node
    /// </summary>
    public partial class PageBRANELORGroupNode : ConfigPageBase, IConfigNodePage
    {
        #region Properties

        /// <summary>
        /// Explicit implementation so the page host can show or hide this page through the
        /// interface; it simply forwards to the control's own Visible.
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
        #region Variables

        /// <summary>
        /// Null until InitConfigNodePage runs; LoadData passes it to the failover page without
        /// checking it.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        private IConfigGroupPage configGroupPage;

        /// <summary>
        /// InitializeComponent in this class never assigns it, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Header bar styled from the resource file; it receives no data from this page.
        /// </summary>
        private PageConfigTop pageConfigTop1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        /// <summary>
        /// The only child that receives data, placed on the single tab page that the designer also
        /// selects.
        /// </summary>
        private PageBRANELORFailover pageBRANELORFailover1;
        /// <summary>
        /// Holds both the header and the tab control so the page can scroll when the control is
        /// smaller than its content.
        /// </summary>
        private XtraScrollableControl xtraScrollableControl1;
        #endregion

        #region Constructor

        /// <summary>
        /// PageBRANELORGroupNode
        /// </summary>
        public PageBRANELORGroupNode()
        {
            // Every control field above stays null until this call returns, so nothing may touch
            // them earlier.
            InitializeComponent();
        }

        #endregion

        #region IConfigNodePage Members

        /// <summary>
        /// Only stores the manager and group page; this page subscribes to no events, so there is
        /// nothing to detach on dispose.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            pmodConfigManager = pmodConfMng;
            configGroupPage = groupPage;
        }

        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            // A data object that is not a ServerGroupNode reaches the failover page as null, and
            // the node type is ignored.
            pageBRANELORFailover1.LoadData(pmodConfigManager, dataObject as ServerGroupNode);
        }

        #endregion

        #region Private Methods
        #endregion
        
        #region Public Methods
        #endregion
        
        #region Component Debug Event Handlers
        #endregion

        #region Event Handlers
        #endregion

        #region Dispose

        /// <summary>
        /// Only the designer container is disposed here; child controls are released by the base
        /// class through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, as from a finalizer, only the base class runs.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageBRANELORGroupNode));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.pageBRANELORFailover1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageBRANELORFailover();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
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
            this.pageConfigTop1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.pageConfigTop1, "pageConfigTop1");
            this.pageConfigTop1.Name = "pageConfigTop1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Appearance.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.PageClient.Options.UseFont = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.pageBRANELORFailover1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // pageBRANELORFailover1
            // 
            this.pageBRANELORFailover1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageBRANELORFailover1, "pageBRANELORFailover1");
            this.pageBRANELORFailover1.Name = "pageBRANELORFailover1";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.xtraTabControl1);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageBRANELORGroupNode
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageBRANELORGroupNode";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
