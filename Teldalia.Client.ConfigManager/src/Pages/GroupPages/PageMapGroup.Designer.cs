namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    partial class PageMapGroup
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
            this.lstMap = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cboViewType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lstMap)).BeginInit();
            this.SuspendLayout();
            // 
            // colDisplayText
            // 
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.Visible = true;
            this.colDisplayText.VisibleIndex = 0;
            // 
            // lstMap
            // 
            this.lstMap.AllowCopyByDragDrop = false;
            this.lstMap.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstMap.CheckboxColumn = null;
            this.lstMap.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            this.lstMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMap.Name = "lstMap";
            this.lstMap.OptionsBehavior.Editable = false;
            this.lstMap.OptionsMenu.EnableColumnMenu = false;
            this.lstMap.OptionsMenu.EnableFooterMenu = false;
            this.lstMap.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstMap.OptionsView.ShowColumns = false;
            this.lstMap.OptionsView.ShowHorzLines = false;
            this.lstMap.OptionsView.ShowIndicator = false;
            this.lstMap.OptionsView.ShowVertLines = false;
            this.lstMap.PopupHandler = null;
            this.lstMap.ReadOnly = false;
            this.lstMap.UseDefaultImage = true;
            this.lstMap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstMap_KeyDown);
            // 
            // cboViewType
            // 
            this.cboViewType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViewType.Name = "cboViewType";
            // 
            // PageMapGroup
            // 
            this.Controls.Add(this.lstMap);
            this.Controls.Add(this.cboViewType);
            this.Name = "PageMapGroup";
            this.Size = new System.Drawing.Size(220, 480);
            ((System.ComponentModel.ISupportInitialize)(this.lstMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstMap;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraEditors.ComboBoxEdit cboViewType;
    }
}
