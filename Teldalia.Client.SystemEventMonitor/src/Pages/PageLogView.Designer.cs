namespace Teldalia.Client.SystemEventMonitor.Pages
{
  partial class PageLogView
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageLogView));
      this.teldaliaTreeList1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
      this.colLogTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colEventType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colRelatedDevice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colHostAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colHostType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colUserRealName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colLogContent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.pageFindFilter1 = new Teldalia.Client.Shared.Pages.PageFindFilter();
      this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
      this.lblSelectedItems = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
      this.teldaliaTableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // teldaliaTreeList1
      // 
      this.teldaliaTreeList1.AllowCopyByDragDrop = false;
      resources.ApplyResources(this.teldaliaTreeList1, "teldaliaTreeList1");
      this.teldaliaTreeList1.CheckboxColumn = null;
      this.teldaliaTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colLogTime,
            this.colEventType,
            this.colRelatedDevice,
            this.colHostAddress,
            this.colHostType,
            this.colUserName,
            this.colUserRealName,
            this.colLogContent});
      this.teldaliaTableLayoutPanel1.SetColumnSpan(this.teldaliaTreeList1, 2);
      this.teldaliaTreeList1.Name = "teldaliaTreeList1";
      this.teldaliaTreeList1.OptionsBehavior.AutoChangeParent = false;
      this.teldaliaTreeList1.OptionsBehavior.AutoNodeHeight = false;
      this.teldaliaTreeList1.OptionsBehavior.AutoSelectAllInEditor = false;
      this.teldaliaTreeList1.OptionsBehavior.CloseEditorOnLostFocus = false;
      this.teldaliaTreeList1.OptionsBehavior.Editable = false;
      this.teldaliaTreeList1.OptionsBehavior.ImmediateEditor = false;
      this.teldaliaTreeList1.OptionsBehavior.KeepSelectedOnClick = false;
      this.teldaliaTreeList1.OptionsMenu.EnableColumnMenu = false;
      this.teldaliaTreeList1.OptionsMenu.EnableFooterMenu = false;
      this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.teldaliaTreeList1.OptionsSelection.MultiSelect = true;
      this.teldaliaTreeList1.OptionsView.ShowFocusedFrame = false;
      this.teldaliaTreeList1.OptionsView.ShowIndicator = false;
      this.teldaliaTreeList1.OptionsView.ShowRoot = false;
      this.teldaliaTreeList1.PopupHandler = null;
      this.teldaliaTreeList1.PopupMenu = null;
      this.teldaliaTreeList1.ReadOnly = false;
      this.teldaliaTreeList1.UseCustomCellDrawing = false;
      this.teldaliaTreeList1.UseDefaultImage = false;
      this.teldaliaTreeList1.UsePreFocus = false;
      this.teldaliaTreeList1.UseToolTipData = true;
      this.teldaliaTreeList1.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
      this.teldaliaTreeList1.SelectionChanged += new System.EventHandler(this.teldaliaTreeList1_SelectionChanged);
      // 
      // colLogTime
      // 
      this.colLogTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colLogTime.AppearanceHeader.Font")));
      this.colLogTime.AppearanceHeader.Options.UseFont = true;
      this.colLogTime.AppearanceHeader.Options.UseTextOptions = true;
      this.colLogTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colLogTime, "colLogTime");
      this.colLogTime.FieldName = "EventLocalDateTime";
      this.colLogTime.Format.FormatString = "T";
      this.colLogTime.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colLogTime.Name = "colLogTime";
      this.colLogTime.OptionsColumn.FixedWidth = true;
      // 
      // colEventType
      // 
      this.colEventType.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colEventType.AppearanceHeader.Font")));
      this.colEventType.AppearanceHeader.Options.UseFont = true;
      this.colEventType.AppearanceHeader.Options.UseTextOptions = true;
      this.colEventType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colEventType, "colEventType");
      this.colEventType.FieldName = "EventTypeName";
      this.colEventType.Name = "colEventType";
      // 
      // colRelatedDevice
      // 
      this.colRelatedDevice.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRelatedDevice.AppearanceHeader.Font")));
      this.colRelatedDevice.AppearanceHeader.Options.UseFont = true;
      this.colRelatedDevice.AppearanceHeader.Options.UseTextOptions = true;
      this.colRelatedDevice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colRelatedDevice, "colRelatedDevice");
      this.colRelatedDevice.FieldName = "DeviceName";
      this.colRelatedDevice.Name = "colRelatedDevice";
      // 
      // colHostAddress
      // 
      this.colHostAddress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colHostAddress.AppearanceHeader.Font")));
      this.colHostAddress.AppearanceHeader.Options.UseFont = true;
      this.colHostAddress.AppearanceHeader.Options.UseTextOptions = true;
      this.colHostAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colHostAddress, "colHostAddress");
      this.colHostAddress.FieldName = "HostAddress";
      this.colHostAddress.Name = "colHostAddress";
      // 
      // colHostType
      // 
      this.colHostType.AppearanceCell.Options.UseTextOptions = true;
      this.colHostType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colHostType.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colHostType.AppearanceHeader.Font")));
      this.colHostType.AppearanceHeader.Options.UseFont = true;
      this.colHostType.AppearanceHeader.Options.UseTextOptions = true;
      this.colHostType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colHostType, "colHostType");
      this.colHostType.FieldName = "HostTypeName";
      this.colHostType.Name = "colHostType";
      // 
      // colUserName
      // 
      this.colUserName.AppearanceCell.Options.UseTextOptions = true;
      this.colUserName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colUserName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colUserName.AppearanceHeader.Font")));
      this.colUserName.AppearanceHeader.Options.UseFont = true;
      this.colUserName.AppearanceHeader.Options.UseTextOptions = true;
      this.colUserName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colUserName, "colUserName");
      this.colUserName.FieldName = "UserName";
      this.colUserName.Name = "colUserName";
      // 
      // colUserRealName
      // 
      this.colUserRealName.AppearanceCell.Options.UseTextOptions = true;
      this.colUserRealName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colUserRealName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colUserRealName.AppearanceHeader.Font")));
      this.colUserRealName.AppearanceHeader.Options.UseFont = true;
      this.colUserRealName.AppearanceHeader.Options.UseTextOptions = true;
      this.colUserRealName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colUserRealName, "colUserRealName");
      this.colUserRealName.FieldName = "UserFullName";
      this.colUserRealName.Name = "colUserRealName";
      // 
      // colLogContent
      // 
      this.colLogContent.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colLogContent.AppearanceHeader.Font")));
      this.colLogContent.AppearanceHeader.Options.UseFont = true;
      this.colLogContent.AppearanceHeader.Options.UseTextOptions = true;
      this.colLogContent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.colLogContent, "colLogContent");
      this.colLogContent.FieldName = "Description";
      this.colLogContent.Name = "colLogContent";
      // 
      // pageFindFilter1
      // 
      resources.ApplyResources(this.pageFindFilter1, "pageFindFilter1");
      this.pageFindFilter1.Name = "pageFindFilter1";
      this.pageFindFilter1.TreeList = null;
      this.pageFindFilter1.UseExtensionFilter = true;
      // 
      // teldaliaTableLayoutPanel1
      // 
      resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
      this.teldaliaTableLayoutPanel1.Controls.Add(this.pageFindFilter1, 0, 0);
      this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaTreeList1, 0, 1);
      this.teldaliaTableLayoutPanel1.Controls.Add(this.lblSelectedItems, 1, 0);
      this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
      // 
      // lblSelectedItems
      // 
      resources.ApplyResources(this.lblSelectedItems, "lblSelectedItems");
      this.lblSelectedItems.Name = "lblSelectedItems";
      // 
      // PageLogView
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.teldaliaTableLayoutPanel1);
      this.Name = "PageLogView";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
      this.teldaliaTableLayoutPanel1.ResumeLayout(false);
      this.teldaliaTableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      
        }
    #endregion

    private Shared.Controls.TeldaliaTreeList.TeldaliaTreeList teldaliaTreeList1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colLogTime;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colLogContent;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colEventType;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colRelatedDevice;
    private Shared.Pages.PageFindFilter pageFindFilter1;
    private Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colHostAddress;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colUserName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colHostType;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colUserRealName;
    private DevExpress.XtraEditors.LabelControl lblSelectedItems;
  }
}
