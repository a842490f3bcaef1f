namespace Teldalia.Client.SystemEventMonitor.Pages
{
	partial class PageAssetHistoryDetailInfo
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAssetHistoryDetailInfo));
			this.treeSub = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colDevice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDeviceChangeType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDeviceChangeDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.treeSub)).BeginInit();
			this.SuspendLayout();
			// 
			// treeSub
			// 
			this.treeSub.AllowCopyByDragDrop = false;
			this.treeSub.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.treeSub.CheckboxColumn = null;
			this.treeSub.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colDevice,
			this.colDeviceChangeType,
			this.colDeviceChangeDate,
			this.colDescription});
			resources.ApplyResources(this.treeSub, "treeSub");
			this.treeSub.Name = "treeSub";
			this.treeSub.OptionsBehavior.AutoChangeParent = false;
			this.treeSub.OptionsBehavior.AutoNodeHeight = false;
			this.treeSub.OptionsBehavior.AutoPopulateColumns = false;
			this.treeSub.OptionsBehavior.AutoSelectAllInEditor = false;
			this.treeSub.OptionsBehavior.Editable = false;
			this.treeSub.OptionsBehavior.ExpandNodeOnDrag = false;
			this.treeSub.OptionsBehavior.ImmediateEditor = false;
			this.treeSub.OptionsBehavior.PopulateServiceColumns = true;
			this.treeSub.OptionsMenu.EnableColumnMenu = false;
			this.treeSub.OptionsMenu.EnableFooterMenu = false;
			this.treeSub.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeSub.OptionsSelection.MultiSelect = true;
			this.treeSub.OptionsView.EnableAppearanceEvenRow = true;
			this.treeSub.OptionsView.EnableAppearanceOddRow = true;
			this.treeSub.OptionsView.ShowIndicator = false;
			this.treeSub.OptionsView.ShowRoot = false;
			this.treeSub.PopupHandler = null;
			this.treeSub.PopupMenu = null;
			this.treeSub.ReadOnly = false;
			this.treeSub.UseCustomCellDrawing = false;
			this.treeSub.UseDefaultImage = false;
			this.treeSub.UsePreFocus = false;
			this.treeSub.UseToolTipData = true;
			this.treeSub.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
			// 
			// colDevice
			// 
			this.colDevice.AppearanceCell.Options.UseImage = true;
			this.colDevice.AppearanceCell.Options.UseTextOptions = true;
			this.colDevice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colDevice.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDevice.AppearanceHeader.Font")));
			this.colDevice.AppearanceHeader.Options.UseFont = true;
			this.colDevice.AppearanceHeader.Options.UseTextOptions = true;
			this.colDevice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colDevice, "colDevice");
			this.colDevice.FieldName = "DeviceModelName";
			this.colDevice.Name = "colDevice";
			// 
			// colDeviceChangeType
			// 
			this.colDeviceChangeType.AppearanceCell.Options.UseImage = true;
			this.colDeviceChangeType.AppearanceCell.Options.UseTextOptions = true;
			this.colDeviceChangeType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colDeviceChangeType.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceChangeType.AppearanceHeader.Font")));
			this.colDeviceChangeType.AppearanceHeader.Options.UseFont = true;
			this.colDeviceChangeType.AppearanceHeader.Options.UseTextOptions = true;
			this.colDeviceChangeType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colDeviceChangeType, "colDeviceChangeType");
			this.colDeviceChangeType.FieldName = "AssetChangeTypeText";
			this.colDeviceChangeType.Name = "colDeviceChangeType";
			// 
			// colDeviceChangeDate
			// 
			this.colDeviceChangeDate.AppearanceCell.Options.UseImage = true;
			this.colDeviceChangeDate.AppearanceCell.Options.UseTextOptions = true;
			this.colDeviceChangeDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colDeviceChangeDate.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceChangeDate.AppearanceHeader.Font")));
			this.colDeviceChangeDate.AppearanceHeader.Options.UseFont = true;
			this.colDeviceChangeDate.AppearanceHeader.Options.UseTextOptions = true;
			this.colDeviceChangeDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colDeviceChangeDate, "colDeviceChangeDate");
			this.colDeviceChangeDate.FieldName = "AssetChangeDateText";
			this.colDeviceChangeDate.Name = "colDeviceChangeDate";
			// 
			// colDescription
			// 
			this.colDescription.AppearanceCell.Options.UseImage = true;
			this.colDescription.AppearanceCell.Options.UseTextOptions = true;
			this.colDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDescription.AppearanceHeader.Font")));
			this.colDescription.AppearanceHeader.Options.UseFont = true;
			this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
			this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colDescription, "colDescription");
			this.colDescription.FieldName = "Description";
			this.colDescription.Name = "colDescription";
			// 
			// PageAssetHistoryDetailInfo
			// 
			this.Controls.Add(this.treeSub);
			this.Name = "PageAssetHistoryDetailInfo";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.treeSub)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeSub;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDevice;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceChangeType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceChangeDate;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
	}
}
