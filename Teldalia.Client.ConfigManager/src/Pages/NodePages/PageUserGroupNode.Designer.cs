namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    partial class PageUserGroupNode
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComponentPages.PageConfigTop pageConfigTop1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeUsers;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Shared.Controls.TipLabelControl tipLabelControl1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFullName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEmail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTelephone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMobile;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageUserGroupNode));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.treeUsers = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFullName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTelephone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeUsers)).BeginInit();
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
            this.groupControl1.Controls.Add(this.treeUsers);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // treeUsers
            // 
            this.treeUsers.AllowCopyByDragDrop = false;
            this.treeUsers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeUsers.CheckboxColumn = null;
            this.treeUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colUserName,
            this.colFullName,
            this.colDescription,
            this.colEmail,
            this.colTelephone,
            this.colMobile});
            resources.ApplyResources(this.treeUsers, "treeUsers");
            this.treeUsers.Name = "treeUsers";
            this.treeUsers.OptionsBehavior.DragNodes = true;
            this.treeUsers.OptionsBehavior.Editable = false;
            this.treeUsers.OptionsBehavior.ResizeNodes = false;
            this.treeUsers.OptionsMenu.EnableColumnMenu = false;
            this.treeUsers.OptionsMenu.EnableFooterMenu = false;
            this.treeUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeUsers.OptionsView.ShowFocusedFrame = false;
            this.treeUsers.OptionsView.ShowHorzLines = false;
            this.treeUsers.OptionsView.ShowIndicator = false;
            this.treeUsers.OptionsView.ShowRoot = false;
            this.treeUsers.OptionsView.ShowVertLines = false;
            this.treeUsers.PopupHandler = null;
            this.treeUsers.PopupMenu = null;
            this.treeUsers.ReadOnly = false;
            this.treeUsers.UseCustomCellDrawing = false;
            this.treeUsers.UseDefaultImage = true;
            this.treeUsers.UsePreFocus = false;
            this.treeUsers.UseToolTipData = true;
            this.treeUsers.VisibleConnectionType = default(Teldalia.Common.Client.ConnectionType);
            // 
            // colUserName
            // 
            this.colUserName.AppearanceCell.Options.UseFont = true;
            this.colUserName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colUserName.AppearanceHeader.Font")));
            this.colUserName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colUserName, "colUserName");
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.AllowEdit = false;
            this.colUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colFullName
            // 
            this.colFullName.AppearanceCell.Options.UseFont = true;
            this.colFullName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFullName.AppearanceHeader.Font")));
            this.colFullName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colFullName, "colFullName");
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.OptionsColumn.AllowMoveToCustomizationForm = false;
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
            // colEmail
            // 
            this.colEmail.AppearanceCell.Options.UseFont = true;
            this.colEmail.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colEmail.AppearanceHeader.Font")));
            this.colEmail.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colEmail, "colEmail");
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.OptionsColumn.AllowEdit = false;
            this.colEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colTelephone
            // 
            this.colTelephone.AppearanceCell.Options.UseFont = true;
            this.colTelephone.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colTelephone.AppearanceHeader.Font")));
            this.colTelephone.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colTelephone, "colTelephone");
            this.colTelephone.FieldName = "Telephone";
            this.colTelephone.Name = "colTelephone";
            this.colTelephone.OptionsColumn.AllowEdit = false;
            this.colTelephone.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colMobile
            // 
            this.colMobile.AppearanceCell.Options.UseFont = true;
            this.colMobile.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colMobile.AppearanceHeader.Font")));
            this.colMobile.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colMobile, "colMobile");
            this.colMobile.FieldName = "Mobile";
            this.colMobile.Name = "colMobile";
            this.colMobile.OptionsColumn.AllowEdit = false;
            this.colMobile.OptionsColumn.AllowMoveToCustomizationForm = false;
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
            // PageUserGroupNode
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageUserGroupNode";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
