namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	partial class PageSWTours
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSWTours));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
			this.panNavigator = new DevExpress.XtraEditors.PanelControl();
			this.chkVisibleOnController = new DevExpress.XtraEditors.CheckEdit();
			this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.controlNavigator1 = new DevExpress.XtraEditors.ControlNavigator();
			this.lstTours = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repItemSpinEditNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repItemTextEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colCameraControls = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.panPresets = new DevExpress.XtraEditors.PanelControl();
			this.butMoveUp = new DevExpress.XtraEditors.SimpleButton();
			this.butRemovePreset = new DevExpress.XtraEditors.SimpleButton();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.butAddPreset = new DevExpress.XtraEditors.SimpleButton();
			this.butMoveDown = new DevExpress.XtraEditors.SimpleButton();
			this.lstSelectedPresets = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.colPresetName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDwellTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.lstPresets = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.teldaliaTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panNavigator)).BeginInit();
			this.panNavigator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkVisibleOnController.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstTours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemTextEditName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panPresets)).BeginInit();
			this.panPresets.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstSelectedPresets)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstPresets)).BeginInit();
			this.SuspendLayout();
			// 
			// teldaliaTableLayoutPanel1
			// 
			resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
			this.teldaliaTableLayoutPanel1.Controls.Add(this.panNavigator, 0, 0);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lstTours, 0, 1);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.panPresets, 0, 2);
			this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
			// 
			// panNavigator
			// 
			resources.ApplyResources(this.panNavigator, "panNavigator");
			this.panNavigator.Appearance.Options.UseFont = true;
			this.panNavigator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panNavigator.Controls.Add(this.chkVisibleOnController);
			this.panNavigator.Controls.Add(this.controlNavigator1);
			this.panNavigator.Name = "panNavigator";
			// 
			// chkVisibleOnController
			// 
			this.chkVisibleOnController.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableTour", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.chkVisibleOnController, "chkVisibleOnController");
			this.chkVisibleOnController.Name = "chkVisibleOnController";
			this.chkVisibleOnController.Properties.Appearance.Options.UseFont = true;
			this.chkVisibleOnController.Properties.AppearanceDisabled.Options.UseFont = true;
			this.chkVisibleOnController.Properties.AppearanceFocused.Options.UseFont = true;
			this.chkVisibleOnController.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.chkVisibleOnController.Properties.Caption = resources.GetString("chkVisibleOnController.Properties.Caption");
			// 
			// pmodBindingSource
			// 
			this.pmodBindingSource.AllowNew = false;
			this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodTours);
			// 
			// controlNavigator1
			// 
			resources.ApplyResources(this.controlNavigator1, "controlNavigator1");
			this.controlNavigator1.Name = "controlNavigator1";
			this.controlNavigator1.NavigatableControl = this.lstTours;
			this.controlNavigator1.ShowToolTips = true;
			this.controlNavigator1.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.controlNavigator1_ButtonClick);
			// 
			// lstTours
			// 
			this.lstTours.AllowCopyByDragDrop = false;
			resources.ApplyResources(this.lstTours, "lstTours");
			this.lstTours.CheckboxColumn = null;
			this.lstTours.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNumber,
            this.colName,
            this.colCameraControls});
			this.lstTours.Name = "lstTours";
			this.lstTours.OptionsBehavior.AutoFocusNewNode = true;
			this.lstTours.OptionsBehavior.ImmediateEditor = false;
			this.lstTours.OptionsMenu.EnableColumnMenu = false;
			this.lstTours.OptionsMenu.EnableFooterMenu = false;
			this.lstTours.OptionsSelection.MultiSelect = true;
			this.lstTours.OptionsView.ShowIndicator = false;
			this.lstTours.OptionsView.ShowRoot = false;
			this.lstTours.PopupHandler = null;
			this.lstTours.ReadOnly = true;
			this.lstTours.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repItemTextEditName,
            this.repItemSpinEditNo});
			this.lstTours.UseCustomCellDrawing = false;
			this.lstTours.UseDefaultImage = false;
			this.lstTours.UsePreFocus = false;
			this.lstTours.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTours_MouseUp);
			this.lstTours.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstTours_FocusedNodeChanged);
			this.lstTours.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstTours_BeforeFocusNode);
			this.lstTours.HiddenEditor += new System.EventHandler(this.lstTours_HiddenEditor);
			// 
			// colNumber
			// 
			this.colNumber.AppearanceCell.Options.UseFont = true;
			this.colNumber.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.colNumber.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colNumber, "colNumber");
			this.colNumber.ColumnEdit = this.repItemSpinEditNo;
			this.colNumber.FieldName = "TourNumber";
			this.colNumber.Name = "colNumber";
			this.colNumber.OptionsColumn.AllowMove = false;
			this.colNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colNumber.OptionsColumn.AllowSize = false;
			this.colNumber.OptionsColumn.FixedWidth = true;
			this.colNumber.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// repItemSpinEditNo
			// 
			this.repItemSpinEditNo.Appearance.Options.UseFont = true;
			this.repItemSpinEditNo.AppearanceDisabled.Options.UseFont = true;
			this.repItemSpinEditNo.AppearanceFocused.Options.UseFont = true;
			this.repItemSpinEditNo.AppearanceReadOnly.Options.UseFont = true;
			resources.ApplyResources(this.repItemSpinEditNo, "repItemSpinEditNo");
			this.repItemSpinEditNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repItemSpinEditNo.IsFloatValue = false;
			this.repItemSpinEditNo.Mask.EditMask = resources.GetString("repItemSpinEditNo.Mask.EditMask");
			this.repItemSpinEditNo.MaxLength = 5;
			this.repItemSpinEditNo.MaxValue = new decimal(new int[] {
            60000,
            0,
            0,
            0});
			this.repItemSpinEditNo.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.repItemSpinEditNo.Name = "repItemSpinEditNo";
			// 
			// colName
			// 
			this.colName.AppearanceCell.Options.UseFont = true;
			this.colName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.colName.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colName, "colName");
			this.colName.ColumnEdit = this.repItemTextEditName;
			this.colName.FieldName = "TourName";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowMove = false;
			this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colName.OptionsColumn.AllowSize = false;
			// 
			// repItemTextEditName
			// 
			this.repItemTextEditName.Appearance.Options.UseFont = true;
			this.repItemTextEditName.AppearanceDisabled.Options.UseFont = true;
			this.repItemTextEditName.AppearanceFocused.Options.UseFont = true;
			this.repItemTextEditName.AppearanceReadOnly.Options.UseFont = true;
			resources.ApplyResources(this.repItemTextEditName, "repItemTextEditName");
			this.repItemTextEditName.MaxLength = 100;
			this.repItemTextEditName.Name = "repItemTextEditName";
			// 
			// colCameraControls
			// 
			this.colCameraControls.AppearanceCell.Options.UseFont = true;
			this.colCameraControls.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.colCameraControls.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colCameraControls, "colCameraControls");
			this.colCameraControls.ColumnEdit = this.repositoryItemButtonEdit1;
			this.colCameraControls.FieldName = "Camera Controls";
			this.colCameraControls.Name = "colCameraControls";
			this.colCameraControls.OptionsColumn.AllowMove = false;
			this.colCameraControls.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colCameraControls.OptionsColumn.AllowSize = false;
			this.colCameraControls.OptionsColumn.AllowSort = false;
			this.colCameraControls.OptionsColumn.FixedWidth = true;
			this.colCameraControls.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// repositoryItemButtonEdit1
			// 
			this.repositoryItemButtonEdit1.Appearance.Options.UseFont = true;
			this.repositoryItemButtonEdit1.AppearanceDisabled.Options.UseFont = true;
			this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
			this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseFont = true;
			resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
			serializableAppearanceObject1.Options.UseFont = true;
			serializableAppearanceObject2.Options.UseFont = true;
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons7"), resources.GetString("repositoryItemButtonEdit1.Buttons8")),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons9"))), resources.GetString("repositoryItemButtonEdit1.Buttons10"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons11"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons12"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons13"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons15"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryItemButtonEdit1.Buttons16"), resources.GetString("repositoryItemButtonEdit1.Buttons17"))});
			this.repositoryItemButtonEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
			// 
			// panPresets
			// 
			this.panPresets.Appearance.Options.UseFont = true;
			this.panPresets.Controls.Add(this.butMoveUp);
			this.panPresets.Controls.Add(this.butRemovePreset);
			this.panPresets.Controls.Add(this.butAddPreset);
			this.panPresets.Controls.Add(this.butMoveDown);
			this.panPresets.Controls.Add(this.lstSelectedPresets);
			this.panPresets.Controls.Add(this.lstPresets);
			this.panPresets.Controls.Add(this.labelControl3);
			this.panPresets.Controls.Add(this.labelControl2);
			this.panPresets.Controls.Add(this.labelControl1);
			resources.ApplyResources(this.panPresets, "panPresets");
			this.panPresets.Name = "panPresets";
			// 
			// butMoveUp
			// 
			this.butMoveUp.Appearance.Options.UseFont = true;
			this.butMoveUp.Image = global::Teldalia.SharedResources.SharedResources.Etc_UpArrow;
			resources.ApplyResources(this.butMoveUp, "butMoveUp");
			this.butMoveUp.Name = "butMoveUp";
			this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_Click);
			// 
			// butRemovePreset
			// 
			this.butRemovePreset.Appearance.Options.UseFont = true;
			this.butRemovePreset.ImageIndex = 0;
			this.butRemovePreset.ImageList = this.imageCollection1;
			resources.ApplyResources(this.butRemovePreset, "butRemovePreset");
			this.butRemovePreset.Name = "butRemovePreset";
			this.butRemovePreset.Click += new System.EventHandler(this.butRemovePreset_Click);
			// 
			// imageCollection1
			// 
			resources.ApplyResources(this.imageCollection1, "imageCollection1");
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			// 
			// butAddPreset
			// 
			this.butAddPreset.Appearance.Options.UseFont = true;
			this.butAddPreset.ImageIndex = 1;
			this.butAddPreset.ImageList = this.imageCollection1;
			this.butAddPreset.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			resources.ApplyResources(this.butAddPreset, "butAddPreset");
			this.butAddPreset.Name = "butAddPreset";
			this.butAddPreset.Click += new System.EventHandler(this.butAddPreset_Click);
			// 
			// butMoveDown
			// 
			this.butMoveDown.Appearance.Options.UseFont = true;
			this.butMoveDown.Image = global::Teldalia.SharedResources.SharedResources.Etc_DownArrow;
			resources.ApplyResources(this.butMoveDown, "butMoveDown");
			this.butMoveDown.Name = "butMoveDown";
			this.butMoveDown.Click += new System.EventHandler(this.butMoveDown_Click);
			// 
			// lstSelectedPresets
			// 
			this.lstSelectedPresets.AllowCopyByDragDrop = false;
			this.lstSelectedPresets.CheckboxColumn = null;
			this.lstSelectedPresets.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPresetName,
            this.colDwellTime});
			resources.ApplyResources(this.lstSelectedPresets, "lstSelectedPresets");
			this.lstSelectedPresets.Name = "lstSelectedPresets";
			this.lstSelectedPresets.OptionsMenu.EnableColumnMenu = false;
			this.lstSelectedPresets.OptionsMenu.EnableFooterMenu = false;
			this.lstSelectedPresets.OptionsView.ShowIndicator = false;
			this.lstSelectedPresets.OptionsView.ShowRoot = false;
			this.lstSelectedPresets.PopupHandler = null;
			this.lstSelectedPresets.ReadOnly = true;
			this.lstSelectedPresets.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
			this.lstSelectedPresets.ShowCheckBoxes = true;
			this.lstSelectedPresets.UseCustomCellDrawing = false;
			this.lstSelectedPresets.UseDefaultImage = false;
			this.lstSelectedPresets.UsePreFocus = false;
			this.lstSelectedPresets.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSelectedPresets_FocusedNodeChanged);
			// 
			// colPresetName
			// 
			this.colPresetName.AppearanceCell.Options.UseFont = true;
			this.colPresetName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.colPresetName.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colPresetName, "colPresetName");
			this.colPresetName.FieldName = "DisplayText";
			this.colPresetName.Name = "colPresetName";
			this.colPresetName.OptionsColumn.AllowEdit = false;
			this.colPresetName.OptionsColumn.AllowMove = false;
			this.colPresetName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colPresetName.OptionsColumn.AllowSort = false;
			this.colPresetName.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// colDwellTime
			// 
			this.colDwellTime.AppearanceCell.Options.UseFont = true;
			this.colDwellTime.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.colDwellTime.AppearanceHeader.Options.UseFont = true;
			resources.ApplyResources(this.colDwellTime, "colDwellTime");
			this.colDwellTime.ColumnEdit = this.repositoryItemSpinEdit1;
			this.colDwellTime.FieldName = "DwellTime";
			this.colDwellTime.Name = "colDwellTime";
			this.colDwellTime.OptionsColumn.AllowMove = false;
			this.colDwellTime.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colDwellTime.OptionsColumn.AllowSort = false;
			this.colDwellTime.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// repositoryItemSpinEdit1
			// 
			resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit1.IsFloatValue = false;
			this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
			this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			this.repositoryItemSpinEdit1.ValueChanged += new System.EventHandler(this.repositoryItemSpinEdit1_ValueChanged);
			// 
			// lstPresets
			// 
			this.lstPresets.AllowCopyByDragDrop = false;
			this.lstPresets.CheckboxColumn = null;
			this.lstPresets.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
			resources.ApplyResources(this.lstPresets, "lstPresets");
			this.lstPresets.Name = "lstPresets";
			this.lstPresets.OptionsBehavior.Editable = false;
			this.lstPresets.OptionsMenu.EnableColumnMenu = false;
			this.lstPresets.OptionsMenu.EnableFooterMenu = false;
			this.lstPresets.OptionsView.ShowColumns = false;
			this.lstPresets.OptionsView.ShowIndicator = false;
			this.lstPresets.OptionsView.ShowRoot = false;
			this.lstPresets.OptionsView.ShowVertLines = false;
			this.lstPresets.PopupHandler = null;
			this.lstPresets.ReadOnly = false;
			this.lstPresets.ShowCheckBoxes = true;
			this.lstPresets.UseCustomCellDrawing = false;
			this.lstPresets.UseDefaultImage = false;
			this.lstPresets.UsePreFocus = false;
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.AppearanceCell.Options.UseFont = true;
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			this.treeListColumn1.FieldName = "DisplayText";
			this.treeListColumn1.Name = "treeListColumn1";
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// pageButtons1
			// 
			this.pageButtons1.Appearance.Options.UseFont = true;
			this.pageButtons1.AutoSizeToText = false;
			this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			resources.ApplyResources(this.pageButtons1, "pageButtons1");
			this.pageButtons1.Name = "pageButtons1";
			this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
			this.pageButtons1.ShowHorzBar = true;
			this.pageButtons1.UseKeyStroke = true;
			this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
			// 
			// PageSWTours
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pageButtons1);
			this.Controls.Add(this.teldaliaTableLayoutPanel1);
			this.Name = "PageSWTours";
			resources.ApplyResources(this, "$this");
			this.Validating += new System.ComponentModel.CancelEventHandler(this.PageSWTours_Validating);
			this.teldaliaTableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panNavigator)).EndInit();
			this.panNavigator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkVisibleOnController.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstTours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemTextEditName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panPresets)).EndInit();
			this.panPresets.ResumeLayout(false);
			this.panPresets.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstSelectedPresets)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstPresets)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
		private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
		private DevExpress.XtraEditors.PanelControl panNavigator;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstTours;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colCameraControls;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraEditors.ControlNavigator controlNavigator1;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraEditors.CheckEdit chkVisibleOnController;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditName;
		private DevExpress.XtraEditors.PanelControl panPresets;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSelectedPresets;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstPresets;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton butMoveUp;
		private DevExpress.XtraEditors.SimpleButton butRemovePreset;
		private DevExpress.XtraEditors.SimpleButton butAddPreset;
		private DevExpress.XtraEditors.SimpleButton butMoveDown;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPresetName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDwellTime;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditNo;
		private System.Windows.Forms.BindingSource pmodBindingSource;
	}
}
