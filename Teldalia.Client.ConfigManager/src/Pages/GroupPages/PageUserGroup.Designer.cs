namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    partial class PageUserGroup
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.lstUserRole = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lstUserRole)).BeginInit();
            this.SuspendLayout();
            // 
            // colDisplayText
            // 
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.Visible = true;
            this.colDisplayText.VisibleIndex = 0;
            // 
            // lstUserRole
            // 
            this.lstUserRole.AllowCopyByDragDrop = false;
            this.lstUserRole.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstUserRole.CheckboxColumn = null;
            this.lstUserRole.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            this.lstUserRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstUserRole.Name = "lstUserRole";
            this.lstUserRole.OptionsBehavior.Editable = false;
            this.lstUserRole.OptionsMenu.EnableColumnMenu = false;
            this.lstUserRole.OptionsMenu.EnableFooterMenu = false;
            this.lstUserRole.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstUserRole.OptionsView.ShowColumns = false;
            this.lstUserRole.OptionsView.ShowHorzLines = false;
            this.lstUserRole.OptionsView.ShowIndicator = false;
            this.lstUserRole.OptionsView.ShowVertLines = false;
            this.lstUserRole.PopupHandler = null;
            this.lstUserRole.ReadOnly = false;
            this.lstUserRole.UseDefaultImage = true;
            this.lstUserRole.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstUserRole_KeyDown);
            // 
            // PageUserGroup
            // 
            this.Controls.Add(this.lstUserRole);
            this.Name = "PageUserGroup";
            this.Size = new System.Drawing.Size(220, 480);
            ((System.ComponentModel.ISupportInitialize)(this.lstUserRole)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstUserRole;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
    }
}
