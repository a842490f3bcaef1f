namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageRecording
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRecording));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.colContinuous = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemCheckEditContinuous = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.butCopyRecordingSchedulesTo = new DevExpress.XtraEditors.SimpleButton();
            this.tabControlEvents = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageEventInputs = new DevExpress.XtraTab.XtraTabPage();
            this.pageRecordingAlarmTriggers1 = new PageRecordingAlarmTriggers();
            this.tabPageAlarm = new DevExpress.XtraTab.XtraTabPage();
            this.pageRecordingAlarm1 = new PageRecordingAlarm();
            this.tagPageOptions = new DevExpress.XtraTab.XtraTabPage();
            this.pageRecordingCamera = new PageRecordingCamera();
            this.gridRecordingSchedules = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colScheduleName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colConserveSpaceContinuous = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemCheckEditConserveSpaceContinuous = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colMJpegIPS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemSpinEditIPS = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMotion = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemCheckEditMotion = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colSensor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemCheckEditSensor = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colMetadata = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemCheckEditMetadata = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colOtherCameras = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemCheckEditOtherCameras = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colConserveSpaceEvent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemCheckEditConserveSpaceEvent = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colPreRecord = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemSpinEditPreRecord = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colPostRecord = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemSpinEditPostRecord = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRaiseAlarm = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repItemCheckEditRaiseAlarm = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colHasAnyEventInputs = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCanRaiseAlarm = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUseableFrameRateMJPEG = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUseableConserveSpaceEvent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repItemCheckEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repItemSpinEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lstSchedules = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.helpTipIcon1 = new Teldalia.Client.Shared.Controls.HelpTipIcon();
            this.panContainer = new ConfigPagePanel();
            this.butMoveDownPriority = new DevExpress.XtraEditors.SimpleButton();
            this.butMoveUpPriority = new DevExpress.XtraEditors.SimpleButton();
            this.butAddRecordingSchedule = new DevExpress.XtraEditors.SimpleButton();
            this.butRemoveRecordingSchedule = new DevExpress.XtraEditors.SimpleButton();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditContinuous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEvents)).BeginInit();
            this.tabControlEvents.SuspendLayout();
            this.tabPageEventInputs.SuspendLayout();
            this.tabPageAlarm.SuspendLayout();
            this.tagPageOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRecordingSchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditConserveSpaceContinuous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditIPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditMotion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditSensor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditMetadata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditOtherCameras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditConserveSpaceEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditPreRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditPostRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditRaiseAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.popupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // colContinuous
            // 
            this.colContinuous.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colContinuous, "colContinuous");
            this.colContinuous.ColumnEdit = this.repItemCheckEditContinuous;
            this.colContinuous.FieldName = "IsContinuousRecord";
            this.colContinuous.Name = "colContinuous";
            this.colContinuous.OptionsColumn.AllowMove = false;
            // 
            // repItemCheckEditContinuous
            // 
            this.repItemCheckEditContinuous.Appearance.Options.UseFont = true;
            this.repItemCheckEditContinuous.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditContinuous.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditContinuous.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemCheckEditContinuous, "repItemCheckEditContinuous");
            this.repItemCheckEditContinuous.Name = "repItemCheckEditContinuous";
            this.repItemCheckEditContinuous.CheckedChanged += new System.EventHandler(this.repItemCheckEditContinuous_CheckedChanged);
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceDropDownHeader.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemLookUpEdit1.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"))});
            this.repositoryItemLookUpEdit1.DisplayMember = "DisplayText";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ShowHeader = false;
            this.repositoryItemLookUpEdit1.ValueMember = "Tag";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.Appearance.Options.UseFont = true;
            this.repositoryItemLookUpEdit2.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemLookUpEdit2.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemLookUpEdit2.AppearanceDropDownHeader.Options.UseFont = true;
            this.repositoryItemLookUpEdit2.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemLookUpEdit2.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemLookUpEdit2, "repositoryItemLookUpEdit2");
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit2.Buttons"))))});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit2.Columns"), resources.GetString("repositoryItemLookUpEdit2.Columns1"))});
            this.repositoryItemLookUpEdit2.DisplayMember = "DisplayText";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.ShowHeader = false;
            this.repositoryItemLookUpEdit2.ValueMember = "Tag";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemSpinEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemSpinEdit1.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit1.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemSpinEdit1.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit1.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit1.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemSpinEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit1.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.Appearance.Options.UseFont = true;
            this.repositoryItemSpinEdit2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit2.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemSpinEdit2.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit2.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit2.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemSpinEdit2.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit2.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit2.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemSpinEdit2.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit2.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.repositoryItemSpinEdit2, "repositoryItemSpinEdit2");
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.Mask.EditMask = resources.GetString("repositoryItemSpinEdit2.Mask.EditMask");
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // repositoryItemButtonEdit2
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit2.Buttons"))))});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            // butCopyRecordingSchedulesTo
            // 
            resources.ApplyResources(this.butCopyRecordingSchedulesTo, "butCopyRecordingSchedulesTo");
            this.butCopyRecordingSchedulesTo.Appearance.Options.UseFont = true;
            this.butCopyRecordingSchedulesTo.Name = "butCopyRecordingSchedulesTo";
            this.butCopyRecordingSchedulesTo.Click += new System.EventHandler(this.butCopyRecordingSchedulesTo_Click);
            // 
            // tabControlEvents
            // 
            resources.ApplyResources(this.tabControlEvents, "tabControlEvents");
            this.tabControlEvents.Appearance.Options.UseFont = true;
            this.tabControlEvents.AppearancePage.Header.Options.UseFont = true;
            this.tabControlEvents.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControlEvents.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControlEvents.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControlEvents.AppearancePage.PageClient.Options.UseFont = true;
            this.tabControlEvents.Name = "tabControlEvents";
            this.tabControlEvents.SelectedTabPage = this.tabPageEventInputs;
            this.tabControlEvents.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageEventInputs,
            this.tabPageAlarm,
            this.tagPageOptions});
            // 
            // tabPageEventInputs
            // 
            this.tabPageEventInputs.Controls.Add(this.pageRecordingAlarmTriggers1);
            this.tabPageEventInputs.Name = "tabPageEventInputs";
            resources.ApplyResources(this.tabPageEventInputs, "tabPageEventInputs");
            // 
            // pageRecordingAlarmTriggers1
            // 
            this.pageRecordingAlarmTriggers1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageRecordingAlarmTriggers1, "pageRecordingAlarmTriggers1");
            this.pageRecordingAlarmTriggers1.Name = "pageRecordingAlarmTriggers1";
            // 
            // tabPageAlarm
            // 
            this.tabPageAlarm.Controls.Add(this.pageRecordingAlarm1);
            this.tabPageAlarm.Name = "tabPageAlarm";
            resources.ApplyResources(this.tabPageAlarm, "tabPageAlarm");
            // 
            // pageRecordingAlarm1
            // 
            this.pageRecordingAlarm1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageRecordingAlarm1, "pageRecordingAlarm1");
            this.pageRecordingAlarm1.Name = "pageRecordingAlarm1";
            // 
            // tagPageOptions
            // 
            this.tagPageOptions.Controls.Add(this.pageRecordingCamera);
            this.tagPageOptions.Name = "tagPageOptions";
            resources.ApplyResources(this.tagPageOptions, "tagPageOptions");
            // 
            // pageRecordingCamera
            // 
            this.pageRecordingCamera.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageRecordingCamera, "pageRecordingCamera");
            this.pageRecordingCamera.Name = "pageRecordingCamera";
            // 
            // gridRecordingSchedules
            // 
            resources.ApplyResources(this.gridRecordingSchedules, "gridRecordingSchedules");
            this.gridRecordingSchedules.MainView = this.bandedGridView1;
            this.gridRecordingSchedules.Name = "gridRecordingSchedules";
            this.gridRecordingSchedules.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemCheckEditContinuous,
            this.repItemCheckEditConserveSpaceContinuous,
            this.repItemCheckEditMotion,
            this.repItemCheckEditSensor,
            this.repItemCheckEditOtherCameras,
            this.repItemCheckEditConserveSpaceEvent,
            this.repItemSpinEditPreRecord,
            this.repItemSpinEditPostRecord,
            this.repItemCheckEditRaiseAlarm,
            this.repItemSpinEditIPS,
            this.repItemCheckEditDisabled,
            this.repItemSpinEditDisabled,
            this.repItemCheckEditMetadata});
            this.gridRecordingSchedules.ToolTipController = this.toolTipController1;
            this.gridRecordingSchedules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("bandedGridView1.Appearance.HeaderPanel.Font")));
            this.bandedGridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.bandedGridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.bandedGridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandedGridView1.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("bandedGridView1.Appearance.SelectedRow.BackColor")));
            this.bandedGridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand4,
            this.gridBand3});
            this.bandedGridView1.ColumnPanelRowHeight = 34;
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colScheduleName,
            this.colContinuous,
            this.colConserveSpaceContinuous,
            this.colMJpegIPS,
            this.colMotion,
            this.colSensor,
            this.colMetadata,
            this.colOtherCameras,
            this.colConserveSpaceEvent,
            this.colPreRecord,
            this.colPostRecord,
            this.colRaiseAlarm,
            this.colHasAnyEventInputs,
            this.colCanRaiseAlarm,
            this.colUseableFrameRateMJPEG,
            this.colUseableConserveSpaceEvent});
            this.bandedGridView1.GridControl = this.gridRecordingSchedules;
            this.bandedGridView1.Images = this.imageCollection1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsBehavior.AutoPopulateColumns = false;
            this.bandedGridView1.OptionsCustomization.AllowColumnMoving = false;
            this.bandedGridView1.OptionsCustomization.AllowFilter = false;
            this.bandedGridView1.OptionsCustomization.AllowGroup = false;
            this.bandedGridView1.OptionsCustomization.AllowSort = false;
            this.bandedGridView1.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView1.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bandedGridView1.OptionsView.ShowDetailButtons = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridView1_FocusedRowChanged);
            this.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
            this.bandedGridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.bandedGridView1_ShowingEditor);
            this.bandedGridView1.CustomDrawBandHeader += new DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventHandler(this.bandedGridView1_CustomDrawBandHeader);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.BackColor = ((System.Drawing.Color)(resources.GetObject("gridBand1.AppearanceHeader.BackColor")));
            this.gridBand1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBand1.AppearanceHeader.Font")));
            this.gridBand1.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridBand1.AppearanceHeader.ForeColor")));
            this.gridBand1.AppearanceHeader.Options.UseBackColor = true;
            this.gridBand1.AppearanceHeader.Options.UseFont = true;
            this.gridBand1.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.colScheduleName);
            this.gridBand1.OptionsBand.AllowMove = false;
            // 
            // colScheduleName
            // 
            this.colScheduleName.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colScheduleName, "colScheduleName");
            this.colScheduleName.FieldName = "DisplayText";
            this.colScheduleName.Name = "colScheduleName";
            this.colScheduleName.OptionsColumn.AllowEdit = false;
            this.colScheduleName.OptionsColumn.AllowMove = false;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.BackColor = ((System.Drawing.Color)(resources.GetObject("gridBand2.AppearanceHeader.BackColor")));
            this.gridBand2.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBand2.AppearanceHeader.Font")));
            this.gridBand2.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridBand2.AppearanceHeader.ForeColor")));
            this.gridBand2.AppearanceHeader.Options.UseBackColor = true;
            this.gridBand2.AppearanceHeader.Options.UseFont = true;
            this.gridBand2.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridBand2, "gridBand2");
            this.gridBand2.Columns.Add(this.colContinuous);
            this.gridBand2.Columns.Add(this.colConserveSpaceContinuous);
            this.gridBand2.Columns.Add(this.colMJpegIPS);
            this.gridBand2.OptionsBand.AllowMove = false;
            // 
            // colConserveSpaceContinuous
            // 
            this.colConserveSpaceContinuous.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colConserveSpaceContinuous, "colConserveSpaceContinuous");
            this.colConserveSpaceContinuous.ColumnEdit = this.repItemCheckEditConserveSpaceContinuous;
            this.colConserveSpaceContinuous.FieldName = "ConserveSpaceContinuous";
            this.colConserveSpaceContinuous.Name = "colConserveSpaceContinuous";
            // 
            // repItemCheckEditConserveSpaceContinuous
            // 
            this.repItemCheckEditConserveSpaceContinuous.Appearance.Options.UseFont = true;
            this.repItemCheckEditConserveSpaceContinuous.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditConserveSpaceContinuous.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditConserveSpaceContinuous.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemCheckEditConserveSpaceContinuous, "repItemCheckEditConserveSpaceContinuous");
            this.repItemCheckEditConserveSpaceContinuous.Name = "repItemCheckEditConserveSpaceContinuous";
            this.repItemCheckEditConserveSpaceContinuous.CheckedChanged += new System.EventHandler(this.repItemCheckEditConserveSpaceContinuous_CheckedChanged);
            // 
            // colMJpegIPS
            // 
            this.colMJpegIPS.AppearanceCell.Options.UseFont = true;
            this.colMJpegIPS.AppearanceCell.Options.UseTextOptions = true;
            this.colMJpegIPS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMJpegIPS, "colMJpegIPS");
            this.colMJpegIPS.ColumnEdit = this.repItemSpinEditIPS;
            this.colMJpegIPS.FieldName = "FrameRateMJPEG";
            this.colMJpegIPS.Name = "colMJpegIPS";
            // 
            // repItemSpinEditIPS
            // 
            this.repItemSpinEditIPS.Appearance.Options.UseFont = true;
            this.repItemSpinEditIPS.Appearance.Options.UseTextOptions = true;
            this.repItemSpinEditIPS.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditIPS.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditIPS.AppearanceDisabled.Options.UseTextOptions = true;
            this.repItemSpinEditIPS.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditIPS.AppearanceFocused.Options.UseFont = true;
            this.repItemSpinEditIPS.AppearanceFocused.Options.UseTextOptions = true;
            this.repItemSpinEditIPS.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditIPS.AppearanceReadOnly.Options.UseFont = true;
            this.repItemSpinEditIPS.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repItemSpinEditIPS.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.repItemSpinEditIPS, "repItemSpinEditIPS");
            this.repItemSpinEditIPS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditIPS.IsFloatValue = false;
            this.repItemSpinEditIPS.Mask.EditMask = resources.GetString("repItemSpinEditIPS.Mask.EditMask");
            this.repItemSpinEditIPS.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.repItemSpinEditIPS.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repItemSpinEditIPS.Name = "repItemSpinEditIPS";
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.BackColor = ((System.Drawing.Color)(resources.GetObject("gridBand4.AppearanceHeader.BackColor")));
            this.gridBand4.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBand4.AppearanceHeader.Font")));
            this.gridBand4.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridBand4.AppearanceHeader.ForeColor")));
            this.gridBand4.AppearanceHeader.Options.UseBackColor = true;
            this.gridBand4.AppearanceHeader.Options.UseFont = true;
            this.gridBand4.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridBand4, "gridBand4");
            this.gridBand4.Columns.Add(this.colMotion);
            this.gridBand4.Columns.Add(this.colSensor);
            this.gridBand4.Columns.Add(this.colMetadata);
            this.gridBand4.Columns.Add(this.colOtherCameras);
            this.gridBand4.Columns.Add(this.colConserveSpaceEvent);
            this.gridBand4.Columns.Add(this.colPreRecord);
            this.gridBand4.Columns.Add(this.colPostRecord);
            this.gridBand4.OptionsBand.AllowMove = false;
            // 
            // colMotion
            // 
            this.colMotion.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colMotion, "colMotion");
            this.colMotion.ColumnEdit = this.repItemCheckEditMotion;
            this.colMotion.FieldName = "HasMotionInput";
            this.colMotion.Name = "colMotion";
            // 
            // repItemCheckEditMotion
            // 
            this.repItemCheckEditMotion.Appearance.Options.UseFont = true;
            this.repItemCheckEditMotion.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditMotion.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditMotion.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemCheckEditMotion, "repItemCheckEditMotion");
            this.repItemCheckEditMotion.Name = "repItemCheckEditMotion";
            this.repItemCheckEditMotion.CheckedChanged += new System.EventHandler(this.repItemCheckEditMotion_CheckedChanged);
            // 
            // colSensor
            // 
            this.colSensor.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colSensor, "colSensor");
            this.colSensor.ColumnEdit = this.repItemCheckEditSensor;
            this.colSensor.FieldName = "HasSensorInput";
            this.colSensor.Name = "colSensor";
            // 
            // repItemCheckEditSensor
            // 
            this.repItemCheckEditSensor.Appearance.Options.UseFont = true;
            this.repItemCheckEditSensor.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditSensor.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditSensor.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemCheckEditSensor, "repItemCheckEditSensor");
            this.repItemCheckEditSensor.Name = "repItemCheckEditSensor";
            this.repItemCheckEditSensor.CheckedChanged += new System.EventHandler(this.repItemCheckEditSensor_CheckedChanged);
            // 
            // colMetadata
            // 
            this.colMetadata.AppearanceCell.Options.UseFont = true;
            this.colMetadata.ColumnEdit = this.repItemCheckEditMetadata;
            this.colMetadata.FieldName = "HasMetadataInput";
            this.colMetadata.Name = "colMetadata";
            // 
            // repItemCheckEditMetadata
            // 
            this.repItemCheckEditMetadata.Appearance.Options.UseFont = true;
            this.repItemCheckEditMetadata.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditMetadata.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditMetadata.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemCheckEditMetadata, "repItemCheckEditMetadata");
            this.repItemCheckEditMetadata.Name = "repItemCheckEditMetadata";
            this.repItemCheckEditMetadata.CheckedChanged += new System.EventHandler(this.repItemCheckEditMetadata_CheckedChanged);
            // 
            // colOtherCameras
            // 
            this.colOtherCameras.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colOtherCameras, "colOtherCameras");
            this.colOtherCameras.ColumnEdit = this.repItemCheckEditOtherCameras;
            this.colOtherCameras.FieldName = "HasOtherCameraInput";
            this.colOtherCameras.Name = "colOtherCameras";
            // 
            // repItemCheckEditOtherCameras
            // 
            this.repItemCheckEditOtherCameras.Appearance.Options.UseFont = true;
            this.repItemCheckEditOtherCameras.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditOtherCameras.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditOtherCameras.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemCheckEditOtherCameras, "repItemCheckEditOtherCameras");
            this.repItemCheckEditOtherCameras.Name = "repItemCheckEditOtherCameras";
            this.repItemCheckEditOtherCameras.CheckedChanged += new System.EventHandler(this.repItemCheckEditOtherCameras_CheckedChanged);
            // 
            // colConserveSpaceEvent
            // 
            this.colConserveSpaceEvent.AppearanceCell.Options.UseFont = true;
            this.colConserveSpaceEvent.ColumnEdit = this.repItemCheckEditConserveSpaceEvent;
            this.colConserveSpaceEvent.FieldName = "ConserveSpaceEvent";
            this.colConserveSpaceEvent.Name = "colConserveSpaceEvent";
            resources.ApplyResources(this.colConserveSpaceEvent, "colConserveSpaceEvent");
            // 
            // repItemCheckEditConserveSpaceEvent
            // 
            this.repItemCheckEditConserveSpaceEvent.Appearance.Options.UseFont = true;
            this.repItemCheckEditConserveSpaceEvent.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditConserveSpaceEvent.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditConserveSpaceEvent.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemCheckEditConserveSpaceEvent, "repItemCheckEditConserveSpaceEvent");
            this.repItemCheckEditConserveSpaceEvent.Name = "repItemCheckEditConserveSpaceEvent";
            this.repItemCheckEditConserveSpaceEvent.CheckedChanged += new System.EventHandler(this.repItemCheckEditConserveSpaceEvent_CheckedChanged);
            // 
            // colPreRecord
            // 
            this.colPreRecord.AppearanceCell.Options.UseFont = true;
            this.colPreRecord.AppearanceCell.Options.UseTextOptions = true;
            this.colPreRecord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPreRecord, "colPreRecord");
            this.colPreRecord.ColumnEdit = this.repItemSpinEditPreRecord;
            this.colPreRecord.FieldName = "PreRecord";
            this.colPreRecord.Name = "colPreRecord";
            // 
            // repItemSpinEditPreRecord
            // 
            this.repItemSpinEditPreRecord.Appearance.Options.UseFont = true;
            this.repItemSpinEditPreRecord.Appearance.Options.UseTextOptions = true;
            this.repItemSpinEditPreRecord.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditPreRecord.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditPreRecord.AppearanceDisabled.Options.UseTextOptions = true;
            this.repItemSpinEditPreRecord.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditPreRecord.AppearanceFocused.Options.UseFont = true;
            this.repItemSpinEditPreRecord.AppearanceFocused.Options.UseTextOptions = true;
            this.repItemSpinEditPreRecord.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditPreRecord.AppearanceReadOnly.Options.UseFont = true;
            this.repItemSpinEditPreRecord.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repItemSpinEditPreRecord.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.repItemSpinEditPreRecord, "repItemSpinEditPreRecord");
            this.repItemSpinEditPreRecord.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditPreRecord.IsFloatValue = false;
            this.repItemSpinEditPreRecord.Mask.EditMask = resources.GetString("repItemSpinEditPreRecord.Mask.EditMask");
            this.repItemSpinEditPreRecord.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.repItemSpinEditPreRecord.Name = "repItemSpinEditPreRecord";
            // 
            // colPostRecord
            // 
            this.colPostRecord.AppearanceCell.Options.UseFont = true;
            this.colPostRecord.AppearanceCell.Options.UseTextOptions = true;
            this.colPostRecord.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPostRecord, "colPostRecord");
            this.colPostRecord.ColumnEdit = this.repItemSpinEditPostRecord;
            this.colPostRecord.FieldName = "PostRecord";
            this.colPostRecord.Name = "colPostRecord";
            // 
            // repItemSpinEditPostRecord
            // 
            this.repItemSpinEditPostRecord.Appearance.Options.UseFont = true;
            this.repItemSpinEditPostRecord.Appearance.Options.UseTextOptions = true;
            this.repItemSpinEditPostRecord.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditPostRecord.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditPostRecord.AppearanceDisabled.Options.UseTextOptions = true;
            this.repItemSpinEditPostRecord.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditPostRecord.AppearanceFocused.Options.UseFont = true;
            this.repItemSpinEditPostRecord.AppearanceFocused.Options.UseTextOptions = true;
            this.repItemSpinEditPostRecord.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemSpinEditPostRecord.AppearanceReadOnly.Options.UseFont = true;
            this.repItemSpinEditPostRecord.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repItemSpinEditPostRecord.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.repItemSpinEditPostRecord, "repItemSpinEditPostRecord");
            this.repItemSpinEditPostRecord.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditPostRecord.IsFloatValue = false;
            this.repItemSpinEditPostRecord.Mask.EditMask = resources.GetString("repItemSpinEditPostRecord.Mask.EditMask");
            this.repItemSpinEditPostRecord.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.repItemSpinEditPostRecord.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repItemSpinEditPostRecord.Name = "repItemSpinEditPostRecord";
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.BackColor = ((System.Drawing.Color)(resources.GetObject("gridBand3.AppearanceHeader.BackColor")));
            this.gridBand3.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridBand3.AppearanceHeader.Font")));
            this.gridBand3.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridBand3.AppearanceHeader.ForeColor")));
            this.gridBand3.AppearanceHeader.Options.UseBackColor = true;
            this.gridBand3.AppearanceHeader.Options.UseFont = true;
            this.gridBand3.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridBand3, "gridBand3");
            this.gridBand3.Columns.Add(this.colRaiseAlarm);
            this.gridBand3.OptionsBand.AllowMove = false;
            // 
            // colRaiseAlarm
            // 
            this.colRaiseAlarm.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colRaiseAlarm, "colRaiseAlarm");
            this.colRaiseAlarm.ColumnEdit = this.repItemCheckEditRaiseAlarm;
            this.colRaiseAlarm.FieldName = "RaiseAlarm";
            this.colRaiseAlarm.Name = "colRaiseAlarm";
            // 
            // repItemCheckEditRaiseAlarm
            // 
            this.repItemCheckEditRaiseAlarm.Appearance.Options.UseFont = true;
            this.repItemCheckEditRaiseAlarm.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditRaiseAlarm.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditRaiseAlarm.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemCheckEditRaiseAlarm, "repItemCheckEditRaiseAlarm");
            this.repItemCheckEditRaiseAlarm.Name = "repItemCheckEditRaiseAlarm";
            this.repItemCheckEditRaiseAlarm.CheckedChanged += new System.EventHandler(this.repItemCheckEditRaiseAlarm_CheckedChanged);
            // 
            // colHasAnyEventInputs
            // 
            resources.ApplyResources(this.colHasAnyEventInputs, "colHasAnyEventInputs");
            this.colHasAnyEventInputs.FieldName = "HasAnyEventInputs";
            this.colHasAnyEventInputs.Name = "colHasAnyEventInputs";
            // 
            // colCanRaiseAlarm
            // 
            resources.ApplyResources(this.colCanRaiseAlarm, "colCanRaiseAlarm");
            this.colCanRaiseAlarm.FieldName = "CanRaiseAlarm";
            this.colCanRaiseAlarm.Name = "colCanRaiseAlarm";
            // 
            // colUseableFrameRateMJPEG
            // 
            resources.ApplyResources(this.colUseableFrameRateMJPEG, "colUseableFrameRateMJPEG");
            this.colUseableFrameRateMJPEG.FieldName = "UseableFrameRateMJPEG";
            this.colUseableFrameRateMJPEG.Name = "colUseableFrameRateMJPEG";
            // 
            // colUseableConserveSpaceEvent
            // 
            resources.ApplyResources(this.colUseableConserveSpaceEvent, "colUseableConserveSpaceEvent");
            this.colUseableConserveSpaceEvent.FieldName = "UseableConserveSpaceEvent";
            this.colUseableConserveSpaceEvent.Name = "colUseableConserveSpaceEvent";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // repItemCheckEditDisabled
            // 
            this.repItemCheckEditDisabled.Appearance.Options.UseFont = true;
            this.repItemCheckEditDisabled.AppearanceDisabled.Options.UseFont = true;
            this.repItemCheckEditDisabled.AppearanceFocused.Options.UseFont = true;
            this.repItemCheckEditDisabled.AppearanceReadOnly.Options.UseFont = true;
            this.repItemCheckEditDisabled.LookAndFeel.UseWindowsXPTheme = true;
            this.repItemCheckEditDisabled.Name = "repItemCheckEditDisabled";
            // 
            // repItemSpinEditDisabled
            // 
            this.repItemSpinEditDisabled.Appearance.Options.UseFont = true;
            this.repItemSpinEditDisabled.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("repItemSpinEditDisabled.AppearanceDisabled.ForeColor")));
            this.repItemSpinEditDisabled.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditDisabled.AppearanceDisabled.Options.UseForeColor = true;
            this.repItemSpinEditDisabled.AppearanceFocused.Options.UseFont = true;
            this.repItemSpinEditDisabled.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemSpinEditDisabled, "repItemSpinEditDisabled");
            this.repItemSpinEditDisabled.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditDisabled.Name = "repItemSpinEditDisabled";
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Controls.Add(this.lstSchedules);
            resources.ApplyResources(this.popupControlContainer1, "popupControlContainer1");
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            // 
            // lstSchedules
            // 
            this.lstSchedules.AllowCopyByDragDrop = false;
            this.lstSchedules.CheckboxColumn = null;
            this.lstSchedules.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.lstSchedules, "lstSchedules");
            this.lstSchedules.Name = "lstSchedules";
            this.lstSchedules.OptionsBehavior.DragNodes = true;
            this.lstSchedules.OptionsBehavior.Editable = false;
            this.lstSchedules.OptionsBehavior.ResizeNodes = false;
            this.lstSchedules.OptionsMenu.EnableColumnMenu = false;
            this.lstSchedules.OptionsMenu.EnableFooterMenu = false;
            this.lstSchedules.OptionsView.ShowColumns = false;
            this.lstSchedules.OptionsView.ShowHorzLines = false;
            this.lstSchedules.OptionsView.ShowIndicator = false;
            this.lstSchedules.OptionsView.ShowRoot = false;
            this.lstSchedules.OptionsView.ShowVertLines = false;
            this.lstSchedules.PopupHandler = null;
            this.lstSchedules.ReadOnly = false;
            this.lstSchedules.UseCustomCellDrawing = false;
            this.lstSchedules.UseDefaultImage = true;
            this.lstSchedules.UsePreFocus = false;
            this.lstSchedules.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.lstSchedules_TreeNodeDoubleClicked);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // helpTipIcon1
            // 
            resources.ApplyResources(this.helpTipIcon1, "helpTipIcon1");
            this.helpTipIcon1.MaximumSize = new System.Drawing.Size(32, 32);
            this.helpTipIcon1.Name = "helpTipIcon1";
            // 
            // panContainer
            // 
            this.panContainer.Controls.Add(this.butCopyRecordingSchedulesTo);
            this.panContainer.Controls.Add(this.helpTipIcon1);
            this.panContainer.Controls.Add(this.tabControlEvents);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.Controls.Add(this.popupControlContainer1);
            this.panContainer.Controls.Add(this.gridRecordingSchedules);
            this.panContainer.Controls.Add(this.butMoveDownPriority);
            this.panContainer.Controls.Add(this.butMoveUpPriority);
            this.panContainer.Controls.Add(this.butAddRecordingSchedule);
            this.panContainer.Controls.Add(this.butRemoveRecordingSchedule);
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.MaximumSize = new System.Drawing.Size(1000, 800);
            this.panContainer.MinimumSize = new System.Drawing.Size(640, 500);
            this.panContainer.Name = "panContainer";
            // 
            // butMoveDownPriority
            // 
            this.butMoveDownPriority.Appearance.Options.UseFont = true;
            this.butMoveDownPriority.Image = Teldalia.SharedResources.SharedResources.Etc_DownArrow;
            resources.ApplyResources(this.butMoveDownPriority, "butMoveDownPriority");
            this.butMoveDownPriority.Name = "butMoveDownPriority";
            this.butMoveDownPriority.Click += new System.EventHandler(this.butMoveDownPriority_Click);
            // 
            // butMoveUpPriority
            // 
            this.butMoveUpPriority.Appearance.Options.UseFont = true;
            this.butMoveUpPriority.Image = Teldalia.SharedResources.SharedResources.Etc_UpArrow;
            resources.ApplyResources(this.butMoveUpPriority, "butMoveUpPriority");
            this.butMoveUpPriority.Name = "butMoveUpPriority";
            this.butMoveUpPriority.Click += new System.EventHandler(this.butMoveUpPriority_Click);
            // 
            // butAddRecordingSchedule
            // 
            this.butAddRecordingSchedule.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.butAddRecordingSchedule, "butAddRecordingSchedule");
            this.butAddRecordingSchedule.Name = "butAddRecordingSchedule";
            this.butAddRecordingSchedule.Click += new System.EventHandler(this.butAddRecordingSchedule_Click);
            // 
            // butRemoveRecordingSchedule
            // 
            this.butRemoveRecordingSchedule.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.butRemoveRecordingSchedule, "butRemoveRecordingSchedule");
            this.butRemoveRecordingSchedule.Name = "butRemoveRecordingSchedule";
            this.butRemoveRecordingSchedule.Click += new System.EventHandler(this.butRemoveRecordingSchedule_Click);
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = Teldalia.SharedResources.SharedResources.Etc_Warning;
            resourceImageItem1.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            // 
            // PageRecording
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panContainer);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(971, 711);
            this.Name = "PageRecording";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageRecording_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditContinuous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEvents)).EndInit();
            this.tabControlEvents.ResumeLayout(false);
            this.tabPageEventInputs.ResumeLayout(false);
            this.tabPageAlarm.ResumeLayout(false);
            this.tagPageOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRecordingSchedules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditConserveSpaceContinuous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditIPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditMotion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditSensor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditMetadata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditOtherCameras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditConserveSpaceEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditPreRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditPostRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditRaiseAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.popupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.SimpleButton butCopyRecordingSchedulesTo;
        private DevExpress.XtraEditors.SimpleButton butMoveDownPriority;
        private DevExpress.XtraEditors.SimpleButton butMoveUpPriority;
        private DevExpress.XtraEditors.SimpleButton butRemoveRecordingSchedule;
        private DevExpress.XtraEditors.SimpleButton butAddRecordingSchedule;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSchedules;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private PageRecordingAlarm pageRecordingAlarm1;
        private PageRecordingAlarmTriggers pageRecordingAlarmTriggers1;
        private DevExpress.XtraGrid.GridControl gridRecordingSchedules;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScheduleName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContinuous;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditContinuous;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colConserveSpaceContinuous;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditConserveSpaceContinuous;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMJpegIPS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMotion;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditMotion;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSensor;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditSensor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOtherCameras;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditOtherCameras;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colConserveSpaceEvent;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditConserveSpaceEvent;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPreRecord;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditPreRecord;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostRecord;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditPostRecord;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRaiseAlarm;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditRaiseAlarm;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditIPS;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraTab.XtraTabControl tabControlEvents;
        private DevExpress.XtraTab.XtraTabPage tabPageEventInputs;
        private DevExpress.XtraTab.XtraTabPage tabPageAlarm;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHasAnyEventInputs;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCanRaiseAlarm;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUseableFrameRateMJPEG;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUseableConserveSpaceEvent;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private Teldalia.Client.Shared.Controls.HelpTipIcon helpTipIcon1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditDisabled;
        private ConfigPagePanel panContainer;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditDisabled;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMetadata;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditMetadata;
        private DevExpress.XtraTab.XtraTabPage tagPageOptions;
        private PageRecordingCamera pageRecordingCamera;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
    }
}
