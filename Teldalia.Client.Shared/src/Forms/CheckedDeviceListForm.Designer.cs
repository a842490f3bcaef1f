namespace Teldalia.Client.Shared.Forms
{
    partial class CheckedDeviceListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckedDeviceListForm));
            this.teldaliaTreeList1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.treeListController1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController();
            this.panelControl1 = new System.Windows.Forms.Panel();
            this.cboViewType = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboViewType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaTreeList1
            // 
            this.teldaliaTreeList1.AllowCopyByDragDrop = false;
            this.teldaliaTreeList1.CheckboxColumn = null;
            resources.ApplyResources(this.teldaliaTreeList1, "teldaliaTreeList1");
            this.teldaliaTreeList1.Name = "teldaliaTreeList1";
            this.teldaliaTreeList1.OptionsBehavior.Editable = false;
            this.teldaliaTreeList1.OptionsMenu.EnableColumnMenu = false;
            this.teldaliaTreeList1.OptionsMenu.EnableFooterMenu = false;
            this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.teldaliaTreeList1.OptionsView.ShowColumns = false;
            this.teldaliaTreeList1.OptionsView.ShowHorzLines = false;
            this.teldaliaTreeList1.OptionsView.ShowIndicator = false;
            this.teldaliaTreeList1.OptionsView.ShowVertLines = false;
            this.teldaliaTreeList1.PopupHandler = null;
            this.teldaliaTreeList1.PopupMenu = null;
            this.teldaliaTreeList1.ReadOnly = false;
            this.teldaliaTreeList1.UseCustomCellDrawing = false;
            this.teldaliaTreeList1.UseDefaultImage = true;
            this.teldaliaTreeList1.UsePreFocus = false;
            this.teldaliaTreeList1.UseToolTipData = true;
            this.teldaliaTreeList1.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.teldaliaTreeList1.CheckedChanged += new System.EventHandler(this.teldaliaTreeList1_CheckedChanged);
            this.teldaliaTreeList1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.teldaliaTreeList1_MouseDoubleClick);
            this.teldaliaTreeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.teldaliaTreeList1_FocusedNodeChanged);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // treeListController1
            // 
            this.treeListController1.AllowCustomGrouping = false;
            this.treeListController1.AllowNodeTypeSelection = false;
            resources.ApplyResources(this.treeListController1, "treeListController1");
            this.treeListController1.Name = "treeListController1";
            // 
            // panelControl1
            // 
            this.panelControl1.BackColor = System.Drawing.Color.White;
            this.panelControl1.Controls.Add(this.cboViewType);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // cboViewType
            // 
            resources.ApplyResources(this.cboViewType, "cboViewType");
            this.cboViewType.Name = "cboViewType";
            this.cboViewType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboViewType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cboViewType.Properties.Appearance.BackColor")));
            this.cboViewType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cboViewType.Properties.Appearance.Font")));
            this.cboViewType.Properties.Appearance.Options.UseBackColor = true;
            this.cboViewType.Properties.Appearance.Options.UseFont = true;
            this.cboViewType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cboViewType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboViewType.Properties.Buttons"))))});
            this.cboViewType.Properties.NullText = resources.GetString("cboViewType.Properties.NullText");
            this.cboViewType.Properties.ShowHeader = false;
            // 
            // CheckedDeviceListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.teldaliaTreeList1);
            this.Controls.Add(this.treeListController1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pageButtons1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "CheckedDeviceListForm";
            this.Load += new System.EventHandler(this.CheckedDeviceListForm_Load);
            this.Shown += new System.EventHandler(this.CheckedDeviceListForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboViewType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList teldaliaTreeList1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController treeListController1;
        private System.Windows.Forms.Panel panelControl1;
        private DevExpress.XtraEditors.LookUpEdit cboViewType;
    }
}
