namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageLinked
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lstLinked = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colRelatedEntityDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colActionGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colActionTypeName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colActionDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lstLinked)).BeginInit();
            this.SuspendLayout();
            // 
            // lstLinked
            // 
            this.lstLinked.AllowCopyByDragDrop = false;
            this.lstLinked.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLinked.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colRelatedEntityDisplayText,
            this.colActionGroupName,
            this.colActionTypeName,
            this.colActionDescription,
            this.colDescription});
            this.lstLinked.Location = new System.Drawing.Point(0, 0);
            this.lstLinked.Name = "lstLinked";
            this.lstLinked.OptionsBehavior.Editable = false;
            this.lstLinked.OptionsBehavior.ResizeNodes = false;
            this.lstLinked.OptionsMenu.EnableColumnMenu = false;
            this.lstLinked.OptionsMenu.EnableFooterMenu = false;
            this.lstLinked.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstLinked.OptionsView.ShowFocusedFrame = false;
            this.lstLinked.OptionsView.ShowIndicator = false;
            this.lstLinked.OptionsView.ShowRoot = false;
            this.lstLinked.PopupHandler = null;
            this.lstLinked.ReadOnly = false;
            this.lstLinked.Size = new System.Drawing.Size(742, 595);
            this.lstLinked.TabIndex = 0;
            this.lstLinked.UseDefaultImage = true;
            this.lstLinked.UseDefaultSettings = false;
            this.lstLinked.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.lstLinked_TreeNodeDoubleClicked);
            // 
            // colRelatedEntityDisplayText
            // 
            this.colRelatedEntityDisplayText.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colRelatedEntityDisplayText.AppearanceCell.Options.UseFont = true;
            this.colRelatedEntityDisplayText.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colRelatedEntityDisplayText.AppearanceHeader.Options.UseFont = true;
            this.colRelatedEntityDisplayText.Caption = "Related Entity Name";
            this.colRelatedEntityDisplayText.FieldName = "DisplayText";
            this.colRelatedEntityDisplayText.Name = "colRelatedEntityDisplayText";
            this.colRelatedEntityDisplayText.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colRelatedEntityDisplayText.Visible = true;
            this.colRelatedEntityDisplayText.VisibleIndex = 0;
            this.colRelatedEntityDisplayText.Width = 122;
            // 
            // colActionGroupName
            // 
            this.colActionGroupName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colActionGroupName.AppearanceCell.Options.UseFont = true;
            this.colActionGroupName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colActionGroupName.AppearanceHeader.Options.UseFont = true;
            this.colActionGroupName.Caption = "Action Group";
            this.colActionGroupName.FieldName = "ActionGroupName";
            this.colActionGroupName.Name = "colActionGroupName";
            this.colActionGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colActionGroupName.Visible = true;
            this.colActionGroupName.VisibleIndex = 1;
            this.colActionGroupName.Width = 110;
            // 
            // colActionTypeName
            // 
            this.colActionTypeName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colActionTypeName.AppearanceCell.Options.UseFont = true;
            this.colActionTypeName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colActionTypeName.AppearanceHeader.Options.UseFont = true;
            this.colActionTypeName.Caption = "Action Type";
            this.colActionTypeName.FieldName = "ActionTypeName";
            this.colActionTypeName.Name = "colActionTypeName";
            this.colActionTypeName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colActionTypeName.Visible = true;
            this.colActionTypeName.VisibleIndex = 2;
            this.colActionTypeName.Width = 133;
            // 
            // colActionDescription
            // 
            this.colActionDescription.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colActionDescription.AppearanceCell.Options.UseFont = true;
            this.colActionDescription.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colActionDescription.AppearanceHeader.Options.UseFont = true;
            this.colActionDescription.Caption = "Action Description";
            this.colActionDescription.FieldName = "ActionDescription";
            this.colActionDescription.Name = "colActionDescription";
            this.colActionDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colActionDescription.Visible = true;
            this.colActionDescription.VisibleIndex = 3;
            this.colActionDescription.Width = 135;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.Caption = "Etc";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 137;
            // 
            // PageLinked
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lstLinked);
            this.Name = "PageLinked";
            this.Size = new System.Drawing.Size(742, 595);
            ((System.ComponentModel.ISupportInitialize)(this.lstLinked)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstLinked;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colActionTypeName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colActionDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRelatedEntityDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colActionGroupName;
    }
}
