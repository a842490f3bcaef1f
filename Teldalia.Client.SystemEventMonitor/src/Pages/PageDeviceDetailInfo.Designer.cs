namespace Teldalia.Client.SystemEventMonitor.Pages
{
	partial class PageDeviceDetailInfo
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDeviceDetailInfo));
			this.navBarControl2 = new DevExpress.XtraNavBar.NavBarControl();
			this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
			this.teldaliaTreeList1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colFirstMargin = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colLastMargin = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.navBarGroupStatus = new DevExpress.XtraNavBar.NavBarGroup();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl2)).BeginInit();
			this.navBarControl2.SuspendLayout();
			this.navBarGroupControlContainer3.SuspendLayout();
			this.xtraScrollableControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			this.SuspendLayout();
			// 
			// navBarControl2
			// 
			this.navBarControl2.ActiveGroup = this.navBarGroup3;
			this.navBarControl2.ContentButtonHint = null;
			this.navBarControl2.Controls.Add(this.navBarGroupControlContainer3);
			this.navBarControl2.Controls.Add(this.navBarGroupControlContainer1);
			resources.ApplyResources(this.navBarControl2, "navBarControl2");
			this.navBarControl2.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup3,
            this.navBarGroupStatus});
			this.navBarControl2.LookAndFeel.SkinName = "Black";
			this.navBarControl2.Name = "navBarControl2";
			this.navBarControl2.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
			this.navBarControl2.View = new DevExpress.XtraNavBar.ViewInfo.SkinExplorerBarViewInfoRegistrator();
			// 
			// navBarGroup3
			// 
			resources.ApplyResources(this.navBarGroup3, "navBarGroup3");
			this.navBarGroup3.ControlContainer = this.navBarGroupControlContainer3;
			this.navBarGroup3.Expanded = true;
			this.navBarGroup3.GroupClientHeight = 327;
			this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup3.Name = "navBarGroup3";
			this.navBarGroup3.CalcGroupClientHeight += new DevExpress.XtraNavBar.NavBarCalcGroupClientHeightEventHandler(this.navBarGroup3_CalcGroupClientHeight);
			// 
			// navBarGroupControlContainer3
			// 
			resources.ApplyResources(this.navBarGroupControlContainer3, "navBarGroupControlContainer3");
			this.navBarGroupControlContainer3.Controls.Add(this.xtraScrollableControl1);
			this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
			// 
			// xtraScrollableControl1
			// 
			resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
			this.xtraScrollableControl1.Controls.Add(this.teldaliaTreeList1);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			// 
			// teldaliaTreeList1
			// 
			resources.ApplyResources(this.teldaliaTreeList1, "teldaliaTreeList1");
			this.teldaliaTreeList1.AllowCopyByDragDrop = false;
			this.teldaliaTreeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.teldaliaTreeList1.CheckboxColumn = null;
			this.teldaliaTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFirstMargin,
            this.colName,
            this.colValue,
            this.colLastMargin});
			this.teldaliaTreeList1.Name = "teldaliaTreeList1";
			this.teldaliaTreeList1.OptionsBehavior.Editable = false;
			this.teldaliaTreeList1.OptionsMenu.EnableColumnMenu = false;
			this.teldaliaTreeList1.OptionsMenu.EnableFooterMenu = false;
			this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.teldaliaTreeList1.OptionsView.ShowButtons = false;
			this.teldaliaTreeList1.OptionsView.ShowFocusedFrame = false;
			this.teldaliaTreeList1.OptionsView.ShowHorzLines = false;
			this.teldaliaTreeList1.OptionsView.ShowIndicator = false;
			this.teldaliaTreeList1.OptionsView.ShowRoot = false;
			this.teldaliaTreeList1.OptionsView.ShowVertLines = false;
			this.teldaliaTreeList1.PopupHandler = null;
			this.teldaliaTreeList1.ReadOnly = false;
			this.teldaliaTreeList1.UseCustomCellDrawing = false;
			this.teldaliaTreeList1.UseDefaultImage = false;
			this.teldaliaTreeList1.UsePreFocus = false;
			// 
			// colFirstMargin
			// 
			resources.ApplyResources(this.colFirstMargin, "colFirstMargin");
			this.colFirstMargin.Name = "colFirstMargin";
			this.colFirstMargin.OptionsColumn.AllowEdit = false;
			this.colFirstMargin.OptionsColumn.AllowFocus = false;
			this.colFirstMargin.OptionsColumn.AllowMove = false;
			this.colFirstMargin.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colFirstMargin.OptionsColumn.AllowSize = false;
			this.colFirstMargin.OptionsColumn.AllowSort = false;
			this.colFirstMargin.OptionsColumn.FixedWidth = true;
			// 
			// colName
			// 
			this.colName.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colName.AppearanceCell.Font")));
			this.colName.AppearanceCell.Options.UseFont = true;
			resources.ApplyResources(this.colName, "colName");
			this.colName.FieldName = "DisplayText";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.FixedWidth = true;
			// 
			// colValue
			// 
			resources.ApplyResources(this.colValue, "colValue");
			this.colValue.FieldName = "Tag";
			this.colValue.Name = "colValue";
			// 
			// colLastMargin
			// 
			resources.ApplyResources(this.colLastMargin, "colLastMargin");
			this.colLastMargin.Name = "colLastMargin";
			this.colLastMargin.OptionsColumn.AllowEdit = false;
			this.colLastMargin.OptionsColumn.AllowFocus = false;
			this.colLastMargin.OptionsColumn.AllowMove = false;
			this.colLastMargin.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colLastMargin.OptionsColumn.AllowSize = false;
			this.colLastMargin.OptionsColumn.AllowSort = false;
			this.colLastMargin.OptionsColumn.FixedWidth = true;
			// 
			// navBarGroupControlContainer1
			// 
			resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
			this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			// 
			// navBarGroupStatus
			// 
			resources.ApplyResources(this.navBarGroupStatus, "navBarGroupStatus");
			this.navBarGroupStatus.ControlContainer = this.navBarGroupControlContainer1;
			this.navBarGroupStatus.Expanded = true;
			this.navBarGroupStatus.GroupClientHeight = 233;
			this.navBarGroupStatus.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroupStatus.Name = "navBarGroupStatus";
			this.navBarGroupStatus.CalcGroupClientHeight += new DevExpress.XtraNavBar.NavBarCalcGroupClientHeightEventHandler(this.navBarGroupStatus_CalcGroupClientHeight);
			// 
			// lblName
			// 
			this.lblName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblName.Appearance.Font")));
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.lblName);
			resources.ApplyResources(this.panelControl3, "panelControl3");
			this.panelControl3.Name = "panelControl3";
			// 
			// PageDeviceDetailInfo
			// 
			this.Controls.Add(this.navBarControl2);
			this.Controls.Add(this.panelControl3);
			this.Name = "PageDeviceDetailInfo";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.navBarControl2)).EndInit();
			this.navBarControl2.ResumeLayout(false);
			this.navBarGroupControlContainer3.ResumeLayout(false);
			this.xtraScrollableControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			this.panelControl3.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraNavBar.NavBarControl navBarControl2;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList teldaliaTreeList1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
		private DevExpress.XtraEditors.LabelControl lblName;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroupStatus;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colFirstMargin;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colLastMargin;
	}
}
