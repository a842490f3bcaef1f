/*
 * Shows a fixed header panel titled for remote server management and nothing else. The two
 * interface methods accept their arguments and do nothing with them, so the page never changes
 * after InitializeComponent builds it.
 */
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
    /// PageRemoteGatewayGroupNode
    /// Used to show the header of the remote server's management group
    /// </summary>
    public partial class PageRemoteGatewayGroupNode : ConfigPageBase, IConfigNodePage
    {
        #region Properties

        /// <summary>
        /// The explicit interface member forwards to the control's own Visible property, so hiding
        /// the page through the interface hides the control itself.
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

        private System.ComponentModel.IContainer components;

        private PageConfigTop pageConfigTop1;
        #endregion

        #region Constructor

        /// <summary>
        /// PageRemoteGatewayGroupNode
        /// </summary>
        public PageRemoteGatewayGroupNode()
        {
            InitializeComponent();
        }

        #endregion

        #region IConfigNodePage Members

        /// <summary>
        /// The page keeps no reference to the config manager or the group page, so no events are
        /// subscribed and nothing needs unsubscribing in Dispose.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
        }

        /// <summary>
        /// Neither the node type nor the data object is read, so the page looks the same for any
        /// node.
        /// </summary>
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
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
        /// Designer components are disposed only on an explicit dispose, not on finalization, and
        /// always before the base control releases its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRemoteGatewayGroupNode));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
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
            this.pageConfigTop1.TabIndex = 1;
            this.pageConfigTop1.TabStop = false;
            this.pageConfigTop1.Title = "Remote Server\'s Management";
            // 
            // PageRemoteGatewayGroupNode
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pageConfigTop1);
            this.Name = "PageRemoteGatewayGroupNode";
            this.Size = new System.Drawing.Size(757, 688);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
