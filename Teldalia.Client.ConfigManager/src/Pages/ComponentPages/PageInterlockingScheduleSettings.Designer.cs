namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	partial class PageInterlockingScheduleSettings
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageInterlockingScheduleSettings));
			DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
			DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
			DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
			DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition4 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
			this.colRadarInterval = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRadarCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
			this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
			this.treeListController1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController();
			this.tabControlAssociated = new DevExpress.XtraTab.XtraTabControl();
			this.tabGISRadar = new DevExpress.XtraTab.XtraTabPage();
			this.lstAutoRadar = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colRadarName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRadarRadius = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colAutoRadarEdit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colAutoRadarDel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tabRelaySchedule = new DevExpress.XtraTab.XtraTabPage();
			this.lstRelay = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colOrgSystemDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colOrgSystemProximityCameras = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colOrgSystemRecording = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colOrgSystemID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colOrgSystemDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colOrgSystemCameraCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colOrgSystemDeviceModel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colOrgSystemAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colOrgSystemDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tabRecognition = new DevExpress.XtraTab.XtraTabPage();
			this.lstRecognitionDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.columnDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colRecognitionEdit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lookUpAssociatedViews = new DevExpress.XtraEditors.LookUpEdit();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlAssociated)).BeginInit();
			this.tabControlAssociated.SuspendLayout();
			this.tabGISRadar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstAutoRadar)).BeginInit();
			this.tabRelaySchedule.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstRelay)).BeginInit();
			this.tabRecognition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstRecognitionDevices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpAssociatedViews.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// colRadarInterval
			// 
			this.colRadarInterval.AppearanceCell.Options.UseTextOptions = true;
			this.colRadarInterval.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRadarInterval.AppearanceHeader.Options.UseTextOptions = true;
			this.colRadarInterval.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colRadarInterval, "colRadarInterval");
			this.colRadarInterval.FieldName = "Interval";
			this.colRadarInterval.Name = "colRadarInterval";
			// 
			// colRadarCount
			// 
			this.colRadarCount.AppearanceCell.Options.UseTextOptions = true;
			this.colRadarCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRadarCount.AppearanceHeader.Options.UseTextOptions = true;
			this.colRadarCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colRadarCount, "colRadarCount");
			this.colRadarCount.FieldName = "RadarRotationCount";
			this.colRadarCount.Name = "colRadarCount";
			// 
			// pageButtons1
			// 
			this.pageButtons1.Appearance.Options.UseFont = true;
			this.pageButtons1.AutoSizeToText = false;
			this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			resources.ApplyResources(this.pageButtons1, "pageButtons1");
			this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
			this.pageButtons1.ShowHorzBar = true;
			this.pageButtons1.UseKeyStroke = true;
			this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.treeListController1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tabControlAssociated, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lookUpAssociatedViews, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// treeListController1
			// 
			this.treeListController1.AllowCustomGrouping = false;
			this.treeListController1.AllowNodeTypeSelection = false;
			resources.ApplyResources(this.treeListController1, "treeListController1");
			this.treeListController1.Name = "treeListController1";
			// 
			// tabControlAssociated
			// 
			resources.ApplyResources(this.tabControlAssociated, "tabControlAssociated");
			this.tabControlAssociated.Name = "tabControlAssociated";
			this.tabControlAssociated.SelectedTabPage = this.tabGISRadar;
			this.tabControlAssociated.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabRelaySchedule,
            this.tabGISRadar,
            this.tabRecognition});
			// 
			// tabGISRadar
			// 
			this.tabGISRadar.Controls.Add(this.lstAutoRadar);
			this.tabGISRadar.Name = "tabGISRadar";
			resources.ApplyResources(this.tabGISRadar, "tabGISRadar");
			// 
			// lstAutoRadar
			// 
			this.lstAutoRadar.AllowCopyByDragDrop = false;
			this.lstAutoRadar.CheckboxColumn = null;
			this.lstAutoRadar.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colRadarName,
            this.colRadarRadius,
            this.colRadarInterval,
            this.colRadarCount,
            this.colAutoRadarEdit,
            this.colAutoRadarDel});
			resources.ApplyResources(this.lstAutoRadar, "lstAutoRadar");
			styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
			styleFormatCondition1.Appearance.Options.UseForeColor = true;
			styleFormatCondition1.Column = this.colRadarInterval;
			styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition1.Value1 = 0;
			styleFormatCondition2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
			styleFormatCondition2.Appearance.Options.UseForeColor = true;
			styleFormatCondition2.Column = this.colRadarCount;
			styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition2.Value1 = 0;
			styleFormatCondition3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor2")));
			styleFormatCondition3.Appearance.Options.UseForeColor = true;
			styleFormatCondition3.Column = this.colRadarInterval;
			styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotEqual;
			styleFormatCondition3.Value1 = 0;
			styleFormatCondition4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor3")));
			styleFormatCondition4.Appearance.Options.UseForeColor = true;
			styleFormatCondition4.Column = this.colRadarCount;
			styleFormatCondition4.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotEqual;
			styleFormatCondition4.Value1 = 0;
			this.lstAutoRadar.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2,
            styleFormatCondition3,
            styleFormatCondition4});
			this.lstAutoRadar.Name = "lstAutoRadar";
			this.lstAutoRadar.OptionsBehavior.Editable = false;
			this.lstAutoRadar.OptionsBehavior.PopulateServiceColumns = true;
			this.lstAutoRadar.OptionsMenu.EnableColumnMenu = false;
			this.lstAutoRadar.OptionsMenu.EnableFooterMenu = false;
			this.lstAutoRadar.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstAutoRadar.OptionsView.ShowHorzLines = false;
			this.lstAutoRadar.OptionsView.ShowIndicator = false;
			this.lstAutoRadar.OptionsView.ShowRoot = false;
			this.lstAutoRadar.OptionsView.ShowVertLines = false;			
			this.lstAutoRadar.PopupHandler = null;
			this.lstAutoRadar.PopupMenu = null;
			this.lstAutoRadar.ReadOnly = false;
			this.lstAutoRadar.ShowCheckBoxes = true;
			this.lstAutoRadar.UseCustomCellDrawing = false;
			this.lstAutoRadar.UseDefaultImage = false;
			this.lstAutoRadar.UsePreFocus = false;
			this.lstAutoRadar.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
			// 
			// colRadarName
			// 
			resources.ApplyResources(this.colRadarName, "colRadarName");
			this.colRadarName.FieldName = "SequenceGroupName";
			this.colRadarName.Name = "colRadarName";			
			// 
			// colRadarRadius
			// 
			this.colRadarRadius.AppearanceCell.Options.UseTextOptions = true;
			this.colRadarRadius.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colRadarRadius.AppearanceHeader.Options.UseTextOptions = true;
			this.colRadarRadius.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colRadarRadius, "colRadarRadius");
			this.colRadarRadius.FieldName = "Radius";
			this.colRadarRadius.Name = "colRadarRadius";
			this.colRadarRadius.OptionsColumn.AllowEdit = false;
			this.colRadarRadius.OptionsColumn.AllowMove = false;
			this.colRadarRadius.OptionsColumn.AllowSort = false;
			this.colRadarRadius.OptionsColumn.ReadOnly = true;
			// 
			// colAutoRadarEdit
			// 
			resources.ApplyResources(this.colAutoRadarEdit, "colAutoRadarEdit");
			this.colAutoRadarEdit.FieldName = "Edit";
			this.colAutoRadarEdit.Name = "colAutoRadarEdit";
			this.colAutoRadarEdit.OptionsColumn.AllowEdit = false;
			this.colAutoRadarEdit.OptionsColumn.AllowMove = false;
			this.colAutoRadarEdit.OptionsColumn.AllowSize = false;
			this.colAutoRadarEdit.OptionsColumn.AllowSort = false;
			this.colAutoRadarEdit.OptionsColumn.FixedWidth = true;
			this.colAutoRadarEdit.OptionsColumn.ReadOnly = true;
			this.colAutoRadarEdit.Tag = "Edit";
			// 
			// colAutoRadarDel
			// 
			resources.ApplyResources(this.colAutoRadarDel, "colAutoRadarDel");
			this.colAutoRadarDel.FieldName = "del";
			this.colAutoRadarDel.Name = "colAutoRadarDel";
			this.colAutoRadarDel.OptionsColumn.AllowEdit = false;
			this.colAutoRadarDel.OptionsColumn.AllowMove = false;
			this.colAutoRadarDel.OptionsColumn.AllowSize = false;
			this.colAutoRadarDel.OptionsColumn.AllowSort = false;
			this.colAutoRadarDel.OptionsColumn.FixedWidth = true;
			this.colAutoRadarDel.OptionsColumn.ReadOnly = true;
			this.colAutoRadarDel.Tag = "Del";
			// 
			// tabRelaySchedule
			// 
			this.tabRelaySchedule.Controls.Add(this.lstRelay);
			this.tabRelaySchedule.Name = "tabRelaySchedule";
			resources.ApplyResources(this.tabRelaySchedule, "tabRelaySchedule");
			// 
			// lstRelay
			// 
			this.lstRelay.AllowCopyByDragDrop = false;
			this.lstRelay.CheckboxColumn = null;
			this.lstRelay.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colOrgSystemDisplayText,
            this.colOrgSystemProximityCameras,
            this.colOrgSystemRecording,
            this.colOrgSystemID,
            this.colOrgSystemDeviceCode,
            this.colOrgSystemCameraCode,
            this.colOrgSystemDeviceModel,
            this.colOrgSystemAddress,
            this.colOrgSystemDescription});
			resources.ApplyResources(this.lstRelay, "lstRelay");
			this.lstRelay.Name = "lstRelay";
			this.lstRelay.OptionsBehavior.DragNodes = true;
			this.lstRelay.OptionsBehavior.Editable = false;
			this.lstRelay.OptionsBehavior.ResizeNodes = false;
			this.lstRelay.OptionsBehavior.ShowToolTips = false;
			this.lstRelay.OptionsMenu.EnableFooterMenu = false;
			this.lstRelay.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstRelay.OptionsSelection.MultiSelect = true;
			this.lstRelay.OptionsView.ShowHorzLines = false;
			this.lstRelay.OptionsView.ShowIndicator = false;
			this.lstRelay.OptionsView.ShowVertLines = false;			
			this.lstRelay.PopupHandler = null;
			this.lstRelay.PopupMenu = null;
			this.lstRelay.ReadOnly = false;
			this.lstRelay.ShowCheckBoxes = true;
			this.lstRelay.UseCustomCellDrawing = false;
			this.lstRelay.UseDefaultImage = true;
			this.lstRelay.UsePreFocus = true;
			this.lstRelay.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
			// 
			// colOrgSystemDisplayText
			// 
			resources.ApplyResources(this.colOrgSystemDisplayText, "colOrgSystemDisplayText");
			this.colOrgSystemDisplayText.FieldName = "DisplayText";
			this.colOrgSystemDisplayText.Name = "colOrgSystemDisplayText";			
			// 
			// colOrgSystemProximityCameras
			// 
			this.colOrgSystemProximityCameras.FieldName = "VirtualProximityCameras";
			resources.ApplyResources(this.colOrgSystemProximityCameras, "colOrgSystemProximityCameras");
			this.colOrgSystemProximityCameras.Name = "colOrgSystemProximityCameras";
			this.colOrgSystemProximityCameras.OptionsColumn.AllowFocus = false;
			this.colOrgSystemProximityCameras.OptionsColumn.AllowMove = false;
			this.colOrgSystemProximityCameras.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colOrgSystemProximityCameras.OptionsColumn.AllowSize = false;
			this.colOrgSystemProximityCameras.OptionsColumn.AllowSort = false;
			this.colOrgSystemProximityCameras.OptionsColumn.FixedWidth = true;
			this.colOrgSystemProximityCameras.Tag = "Virtual";
			// 
			// colOrgSystemRecording
			// 
			this.colOrgSystemRecording.FieldName = "VirtualRecording";
			resources.ApplyResources(this.colOrgSystemRecording, "colOrgSystemRecording");
			this.colOrgSystemRecording.Name = "colOrgSystemRecording";
			this.colOrgSystemRecording.OptionsColumn.AllowFocus = false;
			this.colOrgSystemRecording.OptionsColumn.AllowMove = false;
			this.colOrgSystemRecording.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colOrgSystemRecording.OptionsColumn.AllowSize = false;
			this.colOrgSystemRecording.OptionsColumn.AllowSort = false;
			this.colOrgSystemRecording.OptionsColumn.FixedWidth = true;
			this.colOrgSystemRecording.Tag = "Virtual";
			// 
			// colOrgSystemID
			// 
			resources.ApplyResources(this.colOrgSystemID, "colOrgSystemID");
			this.colOrgSystemID.FieldName = "ID";
			this.colOrgSystemID.Name = "colOrgSystemID";
			// 
			// colOrgSystemDeviceCode
			// 
			resources.ApplyResources(this.colOrgSystemDeviceCode, "colOrgSystemDeviceCode");
			this.colOrgSystemDeviceCode.FieldName = "DeviceCode";
			this.colOrgSystemDeviceCode.Name = "colOrgSystemDeviceCode";
			// 
			// colOrgSystemCameraCode
			// 
			resources.ApplyResources(this.colOrgSystemCameraCode, "colOrgSystemCameraCode");
			this.colOrgSystemCameraCode.FieldName = "CameraCode";
			this.colOrgSystemCameraCode.Name = "colOrgSystemCameraCode";
			// 
			// colOrgSystemDeviceModel
			// 
			resources.ApplyResources(this.colOrgSystemDeviceModel, "colOrgSystemDeviceModel");
			this.colOrgSystemDeviceModel.FieldName = "DeviceModelName";
			this.colOrgSystemDeviceModel.Name = "colOrgSystemDeviceModel";
			// 
			// colOrgSystemAddress
			// 
			resources.ApplyResources(this.colOrgSystemAddress, "colOrgSystemAddress");
			this.colOrgSystemAddress.FieldName = "Address";
			this.colOrgSystemAddress.Name = "colOrgSystemAddress";
			// 
			// colOrgSystemDescription
			// 
			resources.ApplyResources(this.colOrgSystemDescription, "colOrgSystemDescription");
			this.colOrgSystemDescription.FieldName = "Description";
			this.colOrgSystemDescription.Name = "colOrgSystemDescription";
			// 
			// tabRecognition
			// 
			this.tabRecognition.Controls.Add(this.lstRecognitionDevices);
			this.tabRecognition.Name = "tabRecognition";
			resources.ApplyResources(this.tabRecognition, "tabRecognition");
			// 
			// lstRecognitionDevices
			// 
			this.lstRecognitionDevices.AllowCopyByDragDrop = false;
			this.lstRecognitionDevices.CheckboxColumn = null;
			this.lstRecognitionDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnDeviceName,
            this.colRecognitionEdit});
			resources.ApplyResources(this.lstRecognitionDevices, "lstRecognitionDevices");
			this.lstRecognitionDevices.Name = "lstRecognitionDevices";
			this.lstRecognitionDevices.OptionsBehavior.Editable = false;
			this.lstRecognitionDevices.OptionsBehavior.PopulateServiceColumns = true;
			this.lstRecognitionDevices.OptionsMenu.EnableColumnMenu = false;
			this.lstRecognitionDevices.OptionsMenu.EnableFooterMenu = false;
			this.lstRecognitionDevices.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstRecognitionDevices.OptionsView.ShowHorzLines = false;
			this.lstRecognitionDevices.OptionsView.ShowIndicator = false;
			this.lstRecognitionDevices.OptionsView.ShowRoot = false;
			this.lstRecognitionDevices.OptionsView.ShowVertLines = false;			
			this.lstRecognitionDevices.PopupHandler = null;
			this.lstRecognitionDevices.PopupMenu = null;
			this.lstRecognitionDevices.ReadOnly = false;
			this.lstRecognitionDevices.ShowCheckBoxes = true;
			this.lstRecognitionDevices.UseCustomCellDrawing = false;
			this.lstRecognitionDevices.UseDefaultImage = true;
			this.lstRecognitionDevices.UsePreFocus = false;
			this.lstRecognitionDevices.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
			// 
			// columnDeviceName
			// 
			resources.ApplyResources(this.columnDeviceName, "columnDeviceName");
			this.columnDeviceName.FieldName = "DeviceName";
			this.columnDeviceName.Name = "columnDeviceName";
			// 
			// colRecognitionEdit
			// 
			resources.ApplyResources(this.colRecognitionEdit, "colRecognitionEdit");
			this.colRecognitionEdit.Name = "colRecognitionEdit";
			this.colRecognitionEdit.OptionsColumn.FixedWidth = true;
			// 
			// lookUpAssociatedViews
			// 
			resources.ApplyResources(this.lookUpAssociatedViews, "lookUpAssociatedViews");
			this.lookUpAssociatedViews.Name = "lookUpAssociatedViews";
			this.lookUpAssociatedViews.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lookUpAssociatedViews.Properties.Appearance.BackColor")));
			this.lookUpAssociatedViews.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lookUpAssociatedViews.Properties.Appearance.Font")));
			this.lookUpAssociatedViews.Properties.Appearance.Options.UseBackColor = true;
			this.lookUpAssociatedViews.Properties.Appearance.Options.UseFont = true;
			this.lookUpAssociatedViews.Properties.AppearanceDisabled.Options.UseFont = true;
			this.lookUpAssociatedViews.Properties.AppearanceDropDown.Options.UseFont = true;
			this.lookUpAssociatedViews.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.lookUpAssociatedViews.Properties.AppearanceFocused.Options.UseFont = true;
			this.lookUpAssociatedViews.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.lookUpAssociatedViews.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpAssociatedViews.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpAssociatedViews.Properties.Buttons"))))});
			this.lookUpAssociatedViews.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpAssociatedViews.Properties.Columns"), resources.GetString("lookUpAssociatedViews.Properties.Columns1"))});
			this.lookUpAssociatedViews.Properties.DisplayMember = "DisplayText";
			this.lookUpAssociatedViews.Properties.NullText = resources.GetString("lookUpAssociatedViews.Properties.NullText");
			this.lookUpAssociatedViews.Properties.ShowHeader = false;
			this.lookUpAssociatedViews.Properties.ValueMember = "Tag";
			// 
			// PageInterlockingScheduleSettings
			// 
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel3);
			this.Controls.Add(this.pageButtons1);
			this.Name = "PageInterlockingScheduleSettings";
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlAssociated)).EndInit();
			this.tabControlAssociated.ResumeLayout(false);
			this.tabGISRadar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstAutoRadar)).EndInit();
			this.tabRelaySchedule.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstRelay)).EndInit();
			this.tabRecognition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstRecognitionDevices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpAssociatedViews.Properties)).EndInit();
			this.ResumeLayout(false);

		}


		#endregion

		private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;		
		private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3; 
		private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
		private Shared.Controls.TeldaliaTreeList.TreeListController treeListController1;
		private DevExpress.XtraTab.XtraTabControl tabControlAssociated;
		private DevExpress.XtraTab.XtraTabPage tabGISRadar;
		private DevExpress.XtraTab.XtraTabPage tabRelaySchedule;
		private DevExpress.XtraTab.XtraTabPage tabRecognition;
		private DevExpress.XtraEditors.LookUpEdit lookUpAssociatedViews;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstRelay;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemDisplayText;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemProximityCameras;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemRecording;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemDeviceCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemCameraCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemDeviceModel;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemAddress;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemDescription;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAutoRadar;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colRadarName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colRadarRadius;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colRadarInterval;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colRadarCount;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colAutoRadarEdit;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colAutoRadarDel;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstRecognitionDevices;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnDeviceName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colRecognitionEdit;
	}
}
