namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageDefSystemPermissions
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDefSystemPermissions));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colPrivilege = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkAllowPrivilege = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.lstPermissions = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAllDeny = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllAllow = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowPrivilege)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colPrivilege
            // 
            this.colPrivilege.AppearanceCell.Options.UseFont = true;
            this.colPrivilege.AppearanceCell.Options.UseTextOptions = true;
            this.colPrivilege.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrivilege.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPrivilege.AppearanceHeader.Font")));
            this.colPrivilege.AppearanceHeader.Options.UseFont = true;
            this.colPrivilege.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrivilege.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPrivilege, "colPrivilege");
            this.colPrivilege.ColumnEdit = this.chkAllowPrivilege;
            this.colPrivilege.FieldName = "IsAllow";
            this.colPrivilege.Name = "colPrivilege";
            this.colPrivilege.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // chkAllowPrivilege
            // 
            resources.ApplyResources(this.chkAllowPrivilege, "chkAllowPrivilege");
            this.chkAllowPrivilege.Name = "chkAllowPrivilege";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // lstPermissions
            // 
            this.lstPermissions.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstPermissions, "lstPermissions");
            this.lstPermissions.CheckboxColumn = null;
            this.lstPermissions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colID,
            this.colPrivilege,
            this.colName,
            this.colDescription});
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colPrivilege;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = false;
            styleFormatCondition2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colPrivilege;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.lstPermissions.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.lstPermissions.Name = "lstPermissions";
            this.lstPermissions.OptionsBehavior.ResizeNodes = false;
            this.lstPermissions.OptionsMenu.EnableColumnMenu = false;
            this.lstPermissions.OptionsMenu.EnableFooterMenu = false;
            this.lstPermissions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstPermissions.OptionsView.ShowFocusedFrame = false;
            this.lstPermissions.OptionsView.ShowIndicator = false;
            this.lstPermissions.OptionsView.ShowRoot = false;
            this.lstPermissions.PopupHandler = null;
            this.lstPermissions.ReadOnly = true;
            this.lstPermissions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkAllowPrivilege});
            this.lstPermissions.UseCustomCellDrawing = false;
            this.lstPermissions.UseDefaultImage = false;
            this.lstPermissions.UsePreFocus = false;
            // 
            // colID
            // 
            this.colID.AppearanceCell.Options.UseFont = true;
            this.colID.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colID.AppearanceHeader.Font")));
            this.colID.AppearanceHeader.Options.UseFont = true;
            this.colID.AppearanceHeader.Options.UseTextOptions = true;
            this.colID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseFont = true;
            this.colName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colName.AppearanceHeader.Font")));
            this.colName.AppearanceHeader.Options.UseFont = true;
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "DisplayName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDescription.AppearanceHeader.Font")));
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllDeny, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllAllow, 0, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // butAllDeny
            // 
            this.butAllDeny.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            this.butAllDeny.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Click;
            this.butAllDeny.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Disable;
            this.butAllDeny.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Over;
            this.butAllDeny.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllDeny, "butAllDeny");
            this.butAllDeny.Name = "butAllDeny";
            this.butAllDeny.Click += new System.EventHandler(this.butAllDeny_Click);
            // 
            // butAllAllow
            // 
            this.butAllAllow.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Checked;
            this.butAllAllow.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Click;
            this.butAllAllow.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Disable;
            this.butAllAllow.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Over;
            this.butAllAllow.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllAllow, "butAllAllow");
            this.butAllAllow.Name = "butAllAllow";
            this.butAllAllow.Click += new System.EventHandler(this.butAllAllow_Click);
            // 
            // PageDefSystemPermissions
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.lstPermissions);
            this.Name = "PageDefSystemPermissions";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageDefSystemPermission_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowPrivilege)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private Teldalia.Client.PresentationModel.ConfigManager.PmodDefSystemPermissions pmodDefPermisssion;
        private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstPermissions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrivilege;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAllowPrivilege;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllDeny;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllAllow;
    }
}
