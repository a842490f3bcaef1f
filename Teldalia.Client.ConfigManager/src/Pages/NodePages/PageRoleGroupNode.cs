/*
 * Lists the data model's roles in a read-only tree with a name and a description column, and opens
 * a role for editing when its node is double-clicked. InitConfigNodePage stores the config manager
 * and attaches the double-click handler. LoadData then rebinds the tree to the manager's role list
 * on each call. The double-click path reaches the command model through the stored manager, so
 * InitConfigNodePage must run before LoadData and before any double-click. The group page argument
 * is not kept, so this page does not react to selection changes in the group page.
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
using Teldalia.Client.PresentationModel.CommandModel;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    /// <summary>
    /// PageRoleGroupNode
    /// </summary>
    public partial class PageRoleGroupNode : ConfigPageBase, IConfigNodePage
    {
        #region Properties

        /// <summary>
        /// Forwards to the control's own Visible so the page host can show or hide this page
        /// through the interface.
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

        /// <summary>
        /// Throws a NullReferenceException if used before InitConfigNodePage has set the manager.
        /// </summary>
        private ConfigManagerCommands CommandModel
        {
            get
            {
                // Read on each access rather than cached, so it follows whatever command model the
                // manager holds at that moment.
                return pmodConfigManager.CommandModel;
            }
        }

        #endregion
        #region Variables

        /// <summary>
        /// Set only by InitConfigNodePage; LoadData and CommandModel dereference it without a null
        /// check.
        /// </summary>
        private PmodConfigManager pmodConfigManager;

        /// <summary>
        /// Unlike the other node pages, InitializeComponent here creates this container, so Dispose
        /// does release it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PageConfigTop pageConfigTop1;
        private GroupControl groupControl1;
        /// <summary>
        /// Columns bind to each role's Name and Description fields, and editing is turned off in
        /// the designer, so changes go through the edit command instead.
        /// </summary>
        private TeldaliaTreeList treeRoles;
        private PanelControl panelControl1;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        private TreeListColumn colRoleName;
        private TreeListColumn colDescription;
        private XtraScrollableControl xtraScrollableControl1;
        #endregion

        #region Constructor

        /// <summary>
        /// PageRoleGroupNode
        /// </summary>
        public PageRoleGroupNode()
        {
            InitializeComponent();
        }

        #endregion

        #region IConfigNodePage Members

        /// <summary>
        /// The double-click handler is attached on every call with no matching detach, so calling
        /// this twice makes one double-click run the edit command twice.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            // The groupPage argument is ignored, so the page does not respond to that page's
            // events.
            pmodConfigManager = pmodConfMng;
            treeRoles.TreeNodeDoubleClicked += treeRoles_TreeNodeDoubleClicked;
        }

        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            // The roles list is rebound on every load, so the tree shows the data model's current
            // roles each time the node is selected.
            treeRoles.DataSource = pmodConfigManager.DataModel.Roles;
            // Runs right after the new list is assigned, so the refresh works on the list that was
            // just bound.
            treeRoles.CustomRefreshDataSource(false);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Opens the clicked role in the editor through the shared command model instead of editing
        /// it inside this page.
        /// </summary>
        private void treeRoles_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            // The clicked node goes into the command arguments with this page as sender; the
            // command model decides which editor opens.
            CommandModel.ExecuteCommand(this, CommandEnum.EditEntity, new EditEntityCommandArgs(treeNode));
        }
        #endregion
        
        #region Public Methods
        #endregion
        
        #region Component Debug Event Handlers
        #endregion

        #region Event Handlers
        #endregion

        #region Dispose

        /// <summary>
        /// The double-click subscription is not removed here; the tree is a child of this control
        /// and is released along with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is non-null here because InitializeComponent always creates it, so it
            // is disposed whenever disposing is true.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRoleGroupNode));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.treeRoles = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colRoleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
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
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.AppearanceCaption.Font")));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.treeRoles);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // treeRoles
            // 
            this.treeRoles.AllowCopyByDragDrop = false;
            this.treeRoles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeRoles.CheckboxColumn = null;
            this.treeRoles.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colRoleName,
            this.colDescription});
            resources.ApplyResources(this.treeRoles, "treeRoles");
            this.treeRoles.Name = "treeRoles";
            this.treeRoles.OptionsBehavior.DragNodes = true;
            this.treeRoles.OptionsBehavior.Editable = false;
            this.treeRoles.OptionsBehavior.ResizeNodes = false;
            this.treeRoles.OptionsMenu.EnableColumnMenu = false;
            this.treeRoles.OptionsMenu.EnableFooterMenu = false;
            this.treeRoles.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeRoles.OptionsView.ShowFocusedFrame = false;
            this.treeRoles.OptionsView.ShowHorzLines = false;
            this.treeRoles.OptionsView.ShowIndicator = false;
            this.treeRoles.OptionsView.ShowRoot = false;
            this.treeRoles.OptionsView.ShowVertLines = false;
            this.treeRoles.PopupHandler = null;
            this.treeRoles.ReadOnly = false;
            this.treeRoles.UseCustomCellDrawing = false;
            this.treeRoles.UseDefaultImage = true;
            this.treeRoles.UsePreFocus = false;
            // 
            // colRoleName
            // 
            this.colRoleName.AppearanceCell.Options.UseFont = true;
            this.colRoleName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRoleName.AppearanceHeader.Font")));
            this.colRoleName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colRoleName, "colRoleName");
            this.colRoleName.FieldName = "Name";
            this.colRoleName.Name = "colRoleName";
            this.colRoleName.OptionsColumn.AllowEdit = false;
            this.colRoleName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDescription.AppearanceHeader.Font")));
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tipLabelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // tipLabelControl1
            // 
            this.tipLabelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.BackColor")));
            this.tipLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tipLabelControl1.Appearance.Font")));
            this.tipLabelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.ForeColor")));
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.Appearance.Options.UseForeColor = true;
            this.tipLabelControl1.AutoMultiLine = false;
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.groupControl1);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageRoleGroupNode
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageRoleGroupNode";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
