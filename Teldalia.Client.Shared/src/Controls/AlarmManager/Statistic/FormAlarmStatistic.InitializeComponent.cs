/*
 * Builds the statistics form's controls: a search filter row, a checkable device tree, and two
 * tabs of read-only lists with bar charts.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

#endregion

namespace Teldalia.Client.Shared.Controls.AlarmManager.Statistic
{
    public partial class FormAlarmStatistic : CustomXtraForm
    {
        /// <summary>
        /// Rows whose Total field equals true get their own font and color, and the chart panels
        /// start hidden because only Panel1 is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAlarmStatistic));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions2 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel4 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.splitContainerControlTraffic = new DevExpress.XtraEditors.SplitContainerControl();
            this.listTraffic = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colTrafficNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficCameraName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficFlowCongest = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficDelays = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficSlow = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficFlowSmooth = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficNoneInformation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficJaywalk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficStatistic = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTrafficIsTotal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelTrafficChart = new System.Windows.Forms.Panel();
            this.chartControlTraffic = new DevExpress.XtraCharts.ChartControl();
            this.splitContainerControlAlarm = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControlSelCol = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel3 = new TeldaliaTableLayoutPanel();
            this.lstAlarm = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMotionDetected = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAPresense = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAEntered = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAExited = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAAppear = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVADisappear = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAStopped = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVADwell = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVADirectionViolation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVASpeedViolation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVATailgating = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVACameraTamper = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVASmoke = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAFire = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVALineCounterA = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVALineCounterB = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVAFalling = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVACrashing = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVARemoved = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSensorAck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStatistic = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIsTotal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelAlarmChart = new System.Windows.Forms.Panel();
            this.chartControlAlarm = new DevExpress.XtraCharts.ChartControl();
            this.checkSearchTime = new DevExpress.XtraEditors.CheckEdit();
            this.checkSearchDate = new DevExpress.XtraEditors.CheckEdit();
            this.dateEditEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.dateEditStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.dateEditEndDate = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.dateEditStartDate = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.treeSystem = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colProximity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRelay = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecording = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAssignment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.radioGroupStatistic = new DevExpress.XtraEditors.RadioGroup();
            this.xtraTabControlStatistic = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageAlarm = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControlAlarm = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageTraffic = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControlTraffic = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageTrafficSub = new DevExpress.XtraTab.XtraTabPage();
            this.teldaliaPanel2 = new TeldaliaPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.teldaliaPanelTreeList = new TeldaliaPanel();
            this.treeListControllerEx1 = new TreeListControllerEx();
            this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelCol = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportFile = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.userSettingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlTraffic)).BeginInit();
            this.splitContainerControlTraffic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listTraffic)).BeginInit();
            this.panelTrafficChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlTraffic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlAlarm)).BeginInit();
            this.splitContainerControlAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSelCol)).BeginInit();
            this.panelControlSelCol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarm)).BeginInit();
            this.panelAlarmChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSearchTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSearchDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupStatistic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlStatistic)).BeginInit();
            this.xtraTabControlStatistic.SuspendLayout();
            this.xtraTabPageAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlAlarm)).BeginInit();
            this.xtraTabControlAlarm.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPageTraffic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlTraffic)).BeginInit();
            this.xtraTabControlTraffic.SuspendLayout();
            this.xtraTabPageTrafficSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaPanel2)).BeginInit();
            this.teldaliaPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaPanelTreeList)).BeginInit();
            this.teldaliaPanelTreeList.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userSettingBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlTraffic
            // 
            this.splitContainerControlTraffic.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("splitContainerControlTraffic.Appearance.BackColor")));
            this.splitContainerControlTraffic.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.splitContainerControlTraffic, "splitContainerControlTraffic");
            this.splitContainerControlTraffic.Horizontal = false;
            this.splitContainerControlTraffic.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlTraffic.Name = "splitContainerControlTraffic";
            // 
            // splitContainerControlTraffic.Panel1
            // 
            this.splitContainerControlTraffic.Panel1.Controls.Add(this.listTraffic);
            resources.ApplyResources(this.splitContainerControlTraffic.Panel1, "splitContainerControlTraffic.Panel1");
            // 
            // splitContainerControlTraffic.Panel2
            // 
            this.splitContainerControlTraffic.Panel2.Controls.Add(this.panelTrafficChart);
            resources.ApplyResources(this.splitContainerControlTraffic.Panel2, "splitContainerControlTraffic.Panel2");
            this.splitContainerControlTraffic.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControlTraffic.SplitterPosition = 322;
            // 
            // listTraffic
            // 
            this.listTraffic.AllowCopyByDragDrop = false;
            this.listTraffic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.listTraffic.CheckboxColumn = null;
            this.listTraffic.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colTrafficNo,
            this.colTrafficCameraName,
            this.colTrafficFlowCongest,
            this.colTrafficDelays,
            this.colTrafficSlow,
            this.colTrafficFlowSmooth,
            this.colTrafficNoneInformation,
            this.colTrafficJaywalk,
            this.colTrafficStatistic,
            this.colTrafficIsTotal});
            resources.ApplyResources(this.listTraffic, "listTraffic");
            styleFormatCondition1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colTrafficIsTotal;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.listTraffic.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.listTraffic.Name = "listTraffic";
            this.listTraffic.OptionsBehavior.PopulateServiceColumns = true;
            this.listTraffic.OptionsMenu.EnableColumnMenu = false;
            this.listTraffic.OptionsMenu.EnableFooterMenu = false;
            this.listTraffic.OptionsView.ShowButtons = false;
            this.listTraffic.OptionsView.ShowIndicator = false;
            this.listTraffic.OptionsView.ShowRoot = false;
            this.listTraffic.PopupHandler = null;
            this.listTraffic.PopupMenu = null;
            this.listTraffic.ReadOnly = true;
            this.listTraffic.UseCustomCellDrawing = false;
            this.listTraffic.UseDefaultImage = false;
            this.listTraffic.UsePreFocus = false;
            this.listTraffic.UseToolTipData = true;
            this.listTraffic.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            // 
            // colTrafficNo
            // 
            resources.ApplyResources(this.colTrafficNo, "colTrafficNo");
            this.colTrafficNo.FieldName = "NumberIndex";
            this.colTrafficNo.Name = "colTrafficNo";
            this.colTrafficNo.OptionsColumn.AllowEdit = false;
            this.colTrafficNo.OptionsColumn.AllowSort = false;
            this.colTrafficNo.OptionsColumn.FixedWidth = true;
            this.colTrafficNo.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficCameraName
            // 
            this.colTrafficCameraName.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficCameraName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficCameraName, "colTrafficCameraName");
            this.colTrafficCameraName.FieldName = "DeviceName";
            this.colTrafficCameraName.Name = "colTrafficCameraName";
            this.colTrafficCameraName.OptionsColumn.AllowEdit = false;
            this.colTrafficCameraName.OptionsColumn.AllowSort = false;
            this.colTrafficCameraName.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficFlowCongest
            // 
            this.colTrafficFlowCongest.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficFlowCongest.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficFlowCongest, "colTrafficFlowCongest");
            this.colTrafficFlowCongest.FieldName = "FlowCongest";
            this.colTrafficFlowCongest.Name = "colTrafficFlowCongest";
            this.colTrafficFlowCongest.OptionsColumn.AllowEdit = false;
            this.colTrafficFlowCongest.OptionsColumn.AllowSort = false;
            this.colTrafficFlowCongest.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficDelays
            // 
            this.colTrafficDelays.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficDelays.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficDelays, "colTrafficDelays");
            this.colTrafficDelays.FieldName = "Delays";
            this.colTrafficDelays.Name = "colTrafficDelays";
            this.colTrafficDelays.OptionsColumn.AllowEdit = false;
            this.colTrafficDelays.OptionsColumn.AllowSort = false;
            this.colTrafficDelays.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficSlow
            // 
            this.colTrafficSlow.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficSlow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficSlow, "colTrafficSlow");
            this.colTrafficSlow.FieldName = "Slow";
            this.colTrafficSlow.Name = "colTrafficSlow";
            this.colTrafficSlow.OptionsColumn.AllowEdit = false;
            this.colTrafficSlow.OptionsColumn.AllowSort = false;
            this.colTrafficSlow.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficFlowSmooth
            // 
            this.colTrafficFlowSmooth.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficFlowSmooth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficFlowSmooth, "colTrafficFlowSmooth");
            this.colTrafficFlowSmooth.FieldName = "FlowSmooth";
            this.colTrafficFlowSmooth.Name = "colTrafficFlowSmooth";
            this.colTrafficFlowSmooth.OptionsColumn.AllowEdit = false;
            this.colTrafficFlowSmooth.OptionsColumn.AllowSort = false;
            this.colTrafficFlowSmooth.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficNoneInformation
            // 
            this.colTrafficNoneInformation.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficNoneInformation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficNoneInformation, "colTrafficNoneInformation");
            this.colTrafficNoneInformation.FieldName = "NoneInformation";
            this.colTrafficNoneInformation.Name = "colTrafficNoneInformation";
            this.colTrafficNoneInformation.OptionsColumn.AllowEdit = false;
            this.colTrafficNoneInformation.OptionsColumn.AllowSort = false;
            this.colTrafficNoneInformation.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficJaywalk
            // 
            this.colTrafficJaywalk.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficJaywalk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficJaywalk, "colTrafficJaywalk");
            this.colTrafficJaywalk.FieldName = "Jaywalk";
            this.colTrafficJaywalk.Name = "colTrafficJaywalk";
            this.colTrafficJaywalk.OptionsColumn.AllowEdit = false;
            this.colTrafficJaywalk.OptionsColumn.AllowSort = false;
            this.colTrafficJaywalk.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficStatistic
            // 
            this.colTrafficStatistic.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrafficStatistic.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTrafficStatistic, "colTrafficStatistic");
            this.colTrafficStatistic.FieldName = "TrafficStatistic";
            this.colTrafficStatistic.Name = "colTrafficStatistic";
            this.colTrafficStatistic.OptionsColumn.AllowEdit = false;
            this.colTrafficStatistic.OptionsColumn.AllowSort = false;
            this.colTrafficStatistic.OptionsColumn.ReadOnly = true;
            // 
            // colTrafficIsTotal
            // 
            resources.ApplyResources(this.colTrafficIsTotal, "colTrafficIsTotal");
            this.colTrafficIsTotal.FieldName = "Total";
            this.colTrafficIsTotal.Name = "colTrafficIsTotal";
            this.colTrafficIsTotal.OptionsColumn.AllowSort = false;
            // 
            // panelTrafficChart
            // 
            this.panelTrafficChart.Controls.Add(this.chartControlTraffic);
            resources.ApplyResources(this.panelTrafficChart, "panelTrafficChart");
            this.panelTrafficChart.Name = "panelTrafficChart";
            // 
            // chartControlTraffic
            // 
            this.chartControlTraffic.AppearanceNameSerializable = "Dark Flat";
            xyDiagram1.AxisX.Label.Staggered = true;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Tickmarks.Visible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.EndText = resources.GetString("resource.EndText");
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControlTraffic.Diagram = xyDiagram1;
            resources.ApplyResources(this.chartControlTraffic, "chartControlTraffic");
            this.chartControlTraffic.Legend.Visible = false;
            this.chartControlTraffic.Name = "chartControlTraffic";
            this.chartControlTraffic.PaletteName = "Nature Colors";
            sideBySideBarSeriesLabel1.LineVisible = true;
            pointOptions1.ArgumentNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            sideBySideBarSeriesLabel1.PointOptions = pointOptions1;
            sideBySideBarSeriesLabel1.Shadow.Visible = true;
            series1.Label = sideBySideBarSeriesLabel1;
            resources.ApplyResources(series1, "series1");
            sideBySideBarSeriesView1.ColorEach = true;
            sideBySideBarSeriesView1.Shadow.Visible = true;
            series1.View = sideBySideBarSeriesView1;
            this.chartControlTraffic.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            sideBySideBarSeriesLabel2.LineVisible = true;
            this.chartControlTraffic.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            this.chartControlTraffic.SideBySideEqualBarWidth = true;
            // 
            // splitContainerControlAlarm
            // 
            this.splitContainerControlAlarm.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("splitContainerControlAlarm.Appearance.BackColor")));
            this.splitContainerControlAlarm.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.splitContainerControlAlarm, "splitContainerControlAlarm");
            this.splitContainerControlAlarm.Horizontal = false;
            this.splitContainerControlAlarm.Name = "splitContainerControlAlarm";
            // 
            // splitContainerControlAlarm.Panel1
            // 
            this.splitContainerControlAlarm.Panel1.Controls.Add(this.panelControlSelCol);
            this.splitContainerControlAlarm.Panel1.Controls.Add(this.lstAlarm);
            resources.ApplyResources(this.splitContainerControlAlarm.Panel1, "splitContainerControlAlarm.Panel1");
            // 
            // splitContainerControlAlarm.Panel2
            // 
            this.splitContainerControlAlarm.Panel2.Controls.Add(this.panelAlarmChart);
            resources.ApplyResources(this.splitContainerControlAlarm.Panel2, "splitContainerControlAlarm.Panel2");
            this.splitContainerControlAlarm.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControlAlarm.SplitterPosition = 322;
            // 
            // panelControlSelCol
            // 
            this.panelControlSelCol.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlSelCol.Controls.Add(this.teldaliaTableLayoutPanel3);
            resources.ApplyResources(this.panelControlSelCol, "panelControlSelCol");
            this.panelControlSelCol.Name = "panelControlSelCol";
            this.panelControlSelCol.VisibleChanged += new System.EventHandler(this.panelControlSelCol_VisibleChanged);
            this.panelControlSelCol.Validated += new System.EventHandler(this.panelControlSelCol_Validated);
            // 
            // teldaliaTableLayoutPanel3
            // 
            this.teldaliaTableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.teldaliaTableLayoutPanel3, "teldaliaTableLayoutPanel3");
            this.teldaliaTableLayoutPanel3.Name = "teldaliaTableLayoutPanel3";
            // 
            // lstAlarm
            // 
            this.lstAlarm.AllowCopyByDragDrop = false;
            this.lstAlarm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstAlarm.CheckboxColumn = null;
            this.lstAlarm.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNo,
            this.colDeviceName,
            this.colMotionDetected,
            this.colVAPresense,
            this.colVAEntered,
            this.colVAExited,
            this.colVAAppear,
            this.colVADisappear,
            this.colVAStopped,
            this.colVADwell,
            this.colVADirectionViolation,
            this.colVASpeedViolation,
            this.colVATailgating,
            this.colVACameraTamper,
            this.colVASmoke,
            this.colVAFire,
            this.colVALineCounterA,
            this.colVALineCounterB,
            this.colVAFalling,
            this.colVACrashing,
            this.colVARemoved,
            this.colSensorAck,
            this.colStatistic,
            this.colIsTotal});
            resources.ApplyResources(this.lstAlarm, "lstAlarm");
            styleFormatCondition2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            styleFormatCondition2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colIsTotal;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.lstAlarm.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition2});
            this.lstAlarm.Name = "lstAlarm";
            this.lstAlarm.OptionsBehavior.PopulateServiceColumns = true;
            this.lstAlarm.OptionsMenu.EnableColumnMenu = false;
            this.lstAlarm.OptionsMenu.EnableFooterMenu = false;
            this.lstAlarm.OptionsView.ShowButtons = false;
            this.lstAlarm.OptionsView.ShowIndicator = false;
            this.lstAlarm.OptionsView.ShowRoot = false;
            this.lstAlarm.PopupHandler = null;
            this.lstAlarm.PopupMenu = null;
            this.lstAlarm.ReadOnly = true;
            this.lstAlarm.UseCustomCellDrawing = false;
            this.lstAlarm.UseDefaultImage = false;
            this.lstAlarm.UsePreFocus = false;
            this.lstAlarm.UseToolTipData = true;
            this.lstAlarm.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            // 
            // colNo
            // 
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.FieldName = "NumberIndex";
            this.colNo.Name = "colNo";
            this.colNo.OptionsColumn.AllowEdit = false;
            this.colNo.OptionsColumn.AllowMove = false;
            this.colNo.OptionsColumn.AllowSort = false;
            this.colNo.OptionsColumn.FixedWidth = true;
            this.colNo.OptionsColumn.ReadOnly = true;
            // 
            // colDeviceName
            // 
            this.colDeviceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.FieldName = "deviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowEdit = false;
            this.colDeviceName.OptionsColumn.AllowMove = false;
            this.colDeviceName.OptionsColumn.AllowSort = false;
            this.colDeviceName.OptionsColumn.ReadOnly = true;
            // 
            // colMotionDetected
            // 
            this.colMotionDetected.AppearanceHeader.Options.UseTextOptions = true;
            this.colMotionDetected.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMotionDetected, "colMotionDetected");
            this.colMotionDetected.FieldName = "MotionDetected";
            this.colMotionDetected.Name = "colMotionDetected";
            this.colMotionDetected.OptionsColumn.AllowEdit = false;
            this.colMotionDetected.OptionsColumn.AllowMove = false;
            this.colMotionDetected.OptionsColumn.AllowSort = false;
            this.colMotionDetected.OptionsColumn.ReadOnly = true;
            // 
            // colVAPresense
            // 
            this.colVAPresense.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAPresense.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVAPresense, "colVAPresense");
            this.colVAPresense.FieldName = "Presense";
            this.colVAPresense.Name = "colVAPresense";
            this.colVAPresense.OptionsColumn.AllowEdit = false;
            this.colVAPresense.OptionsColumn.AllowMove = false;
            this.colVAPresense.OptionsColumn.AllowSort = false;
            this.colVAPresense.OptionsColumn.ReadOnly = true;
            // 
            // colVAEntered
            // 
            this.colVAEntered.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAEntered.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVAEntered, "colVAEntered");
            this.colVAEntered.FieldName = "VAEntered";
            this.colVAEntered.Name = "colVAEntered";
            this.colVAEntered.OptionsColumn.AllowEdit = false;
            this.colVAEntered.OptionsColumn.AllowMove = false;
            this.colVAEntered.OptionsColumn.AllowSort = false;
            this.colVAEntered.OptionsColumn.ReadOnly = true;
            // 
            // colVAExited
            // 
            this.colVAExited.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAExited.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVAExited, "colVAExited");
            this.colVAExited.FieldName = "VAExited";
            this.colVAExited.Name = "colVAExited";
            this.colVAExited.OptionsColumn.AllowEdit = false;
            this.colVAExited.OptionsColumn.AllowMove = false;
            this.colVAExited.OptionsColumn.AllowSort = false;
            this.colVAExited.OptionsColumn.ReadOnly = true;
            // 
            // colVAAppear
            // 
            this.colVAAppear.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAAppear.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVAAppear, "colVAAppear");
            this.colVAAppear.FieldName = "VAAppear";
            this.colVAAppear.Name = "colVAAppear";
            this.colVAAppear.OptionsColumn.AllowEdit = false;
            this.colVAAppear.OptionsColumn.AllowMove = false;
            this.colVAAppear.OptionsColumn.AllowSort = false;
            this.colVAAppear.OptionsColumn.ReadOnly = true;
            // 
            // colVADisappear
            // 
            this.colVADisappear.AppearanceHeader.Options.UseTextOptions = true;
            this.colVADisappear.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVADisappear, "colVADisappear");
            this.colVADisappear.FieldName = "VADisappear";
            this.colVADisappear.Name = "colVADisappear";
            this.colVADisappear.OptionsColumn.AllowEdit = false;
            this.colVADisappear.OptionsColumn.AllowMove = false;
            this.colVADisappear.OptionsColumn.AllowSort = false;
            this.colVADisappear.OptionsColumn.ReadOnly = true;
            // 
            // colVAStopped
            // 
            this.colVAStopped.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAStopped.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVAStopped, "colVAStopped");
            this.colVAStopped.FieldName = "VAStopped";
            this.colVAStopped.Name = "colVAStopped";
            this.colVAStopped.OptionsColumn.AllowEdit = false;
            this.colVAStopped.OptionsColumn.AllowMove = false;
            this.colVAStopped.OptionsColumn.AllowSort = false;
            this.colVAStopped.OptionsColumn.ReadOnly = true;
            // 
            // colVADwell
            // 
            this.colVADwell.AppearanceHeader.Options.UseTextOptions = true;
            this.colVADwell.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVADwell, "colVADwell");
            this.colVADwell.FieldName = "VADwell";
            this.colVADwell.Name = "colVADwell";
            this.colVADwell.OptionsColumn.AllowEdit = false;
            this.colVADwell.OptionsColumn.AllowMove = false;
            this.colVADwell.OptionsColumn.AllowSort = false;
            this.colVADwell.OptionsColumn.ReadOnly = true;
            // 
            // colVADirectionViolation
            // 
            this.colVADirectionViolation.AppearanceHeader.Options.UseTextOptions = true;
            this.colVADirectionViolation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVADirectionViolation, "colVADirectionViolation");
            this.colVADirectionViolation.FieldName = "VADirectionViolation";
            this.colVADirectionViolation.Name = "colVADirectionViolation";
            this.colVADirectionViolation.OptionsColumn.AllowEdit = false;
            this.colVADirectionViolation.OptionsColumn.AllowMove = false;
            this.colVADirectionViolation.OptionsColumn.AllowSort = false;
            this.colVADirectionViolation.OptionsColumn.ReadOnly = true;
            // 
            // colVASpeedViolation
            // 
            this.colVASpeedViolation.AppearanceHeader.Options.UseTextOptions = true;
            this.colVASpeedViolation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVASpeedViolation, "colVASpeedViolation");
            this.colVASpeedViolation.FieldName = "VASpeedViolation";
            this.colVASpeedViolation.Name = "colVASpeedViolation";
            this.colVASpeedViolation.OptionsColumn.AllowEdit = false;
            this.colVASpeedViolation.OptionsColumn.AllowMove = false;
            this.colVASpeedViolation.OptionsColumn.AllowSort = false;
            this.colVASpeedViolation.OptionsColumn.ReadOnly = true;
            // 
            // colVATailgating
            // 
            this.colVATailgating.AppearanceHeader.Options.UseTextOptions = true;
            this.colVATailgating.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVATailgating, "colVATailgating");
            this.colVATailgating.FieldName = "VATailgating";
            this.colVATailgating.Name = "colVATailgating";
            this.colVATailgating.OptionsColumn.AllowEdit = false;
            this.colVATailgating.OptionsColumn.AllowMove = false;
            this.colVATailgating.OptionsColumn.AllowSort = false;
            this.colVATailgating.OptionsColumn.ReadOnly = true;
            // 
            // colVACameraTamper
            // 
            this.colVACameraTamper.AppearanceHeader.Options.UseTextOptions = true;
            this.colVACameraTamper.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVACameraTamper, "colVACameraTamper");
            this.colVACameraTamper.FieldName = "VACameraTamper";
            this.colVACameraTamper.Name = "colVACameraTamper";
            this.colVACameraTamper.OptionsColumn.AllowEdit = false;
            this.colVACameraTamper.OptionsColumn.AllowMove = false;
            this.colVACameraTamper.OptionsColumn.AllowSort = false;
            this.colVACameraTamper.OptionsColumn.ReadOnly = true;
            // 
            // colVASmoke
            // 
            this.colVASmoke.AppearanceHeader.Options.UseTextOptions = true;
            this.colVASmoke.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVASmoke, "colVASmoke");
            this.colVASmoke.FieldName = "VASmoke";
            this.colVASmoke.Name = "colVASmoke";
            this.colVASmoke.OptionsColumn.AllowEdit = false;
            this.colVASmoke.OptionsColumn.AllowMove = false;
            this.colVASmoke.OptionsColumn.AllowSort = false;
            this.colVASmoke.OptionsColumn.ReadOnly = true;
            // 
            // colVAFire
            // 
            this.colVAFire.AppearanceHeader.Options.UseTextOptions = true;
            this.colVAFire.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVAFire, "colVAFire");
            this.colVAFire.FieldName = "VAFire";
            this.colVAFire.Name = "colVAFire";
            this.colVAFire.OptionsColumn.AllowEdit = false;
            this.colVAFire.OptionsColumn.AllowMove = false;
            this.colVAFire.OptionsColumn.AllowSort = false;
            this.colVAFire.OptionsColumn.ReadOnly = true;
            // 
            // colVALineCounterA
            // 
            resources.ApplyResources(this.colVALineCounterA, "colVALineCounterA");
            this.colVALineCounterA.FieldName = "VALineCounterA";
            this.colVALineCounterA.Name = "colVALineCounterA";
            this.colVALineCounterA.OptionsColumn.AllowEdit = false;
            this.colVALineCounterA.OptionsColumn.AllowMove = false;
            this.colVALineCounterA.OptionsColumn.AllowSort = false;
            this.colVALineCounterA.OptionsColumn.ReadOnly = true;
            // 
            // colVALineCounterB
            // 
            resources.ApplyResources(this.colVALineCounterB, "colVALineCounterB");
            this.colVALineCounterB.FieldName = "VALineCounterB";
            this.colVALineCounterB.Name = "colVALineCounterB";
            this.colVALineCounterB.OptionsColumn.AllowEdit = false;
            this.colVALineCounterB.OptionsColumn.AllowMove = false;
            this.colVALineCounterB.OptionsColumn.AllowSort = false;
            this.colVALineCounterB.OptionsColumn.ReadOnly = true;
            // 
            // colVAFalling
            // 
            resources.ApplyResources(this.colVAFalling, "colVAFalling");
            this.colVAFalling.FieldName = "VAFalling";
            this.colVAFalling.Name = "colVAFalling";
            this.colVAFalling.OptionsColumn.AllowEdit = false;
            this.colVAFalling.OptionsColumn.AllowMove = false;
            this.colVAFalling.OptionsColumn.AllowSort = false;
            this.colVAFalling.OptionsColumn.ReadOnly = true;
            // 
            // colVACrashing
            // 
            resources.ApplyResources(this.colVACrashing, "colVACrashing");
            this.colVACrashing.FieldName = "VACrashing";
            this.colVACrashing.Name = "colVACrashing";
            this.colVACrashing.OptionsColumn.AllowEdit = false;
            this.colVACrashing.OptionsColumn.AllowMove = false;
            this.colVACrashing.OptionsColumn.AllowSort = false;
            this.colVACrashing.OptionsColumn.ReadOnly = true;
            // 
            // colVARemoved
            // 
            resources.ApplyResources(this.colVARemoved, "colVARemoved");
            this.colVARemoved.FieldName = "VARemoved";
            this.colVARemoved.Name = "colVARemoved";
            this.colVARemoved.OptionsColumn.AllowEdit = false;
            this.colVARemoved.OptionsColumn.AllowMove = false;
            this.colVARemoved.OptionsColumn.AllowSort = false;
            this.colVARemoved.OptionsColumn.ReadOnly = true;
            // 
            // colSensorAck
            // 
            this.colSensorAck.AppearanceHeader.Options.UseTextOptions = true;
            this.colSensorAck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSensorAck, "colSensorAck");
            this.colSensorAck.FieldName = "SensorAck";
            this.colSensorAck.Name = "colSensorAck";
            this.colSensorAck.OptionsColumn.AllowEdit = false;
            this.colSensorAck.OptionsColumn.AllowMove = false;
            this.colSensorAck.OptionsColumn.AllowSort = false;
            this.colSensorAck.OptionsColumn.ReadOnly = true;
            // 
            // colStatistic
            // 
            this.colStatistic.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatistic.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colStatistic, "colStatistic");
            this.colStatistic.FieldName = "Statistic";
            this.colStatistic.Name = "colStatistic";
            this.colStatistic.OptionsColumn.AllowEdit = false;
            this.colStatistic.OptionsColumn.AllowMove = false;
            this.colStatistic.OptionsColumn.AllowSort = false;
            this.colStatistic.OptionsColumn.ReadOnly = true;
            // 
            // colIsTotal
            // 
            resources.ApplyResources(this.colIsTotal, "colIsTotal");
            this.colIsTotal.FieldName = "Total";
            this.colIsTotal.Name = "colIsTotal";
            this.colIsTotal.OptionsColumn.AllowEdit = false;
            this.colIsTotal.OptionsColumn.AllowMove = false;
            this.colIsTotal.OptionsColumn.AllowSort = false;
            this.colIsTotal.OptionsColumn.ReadOnly = true;
            // 
            // panelAlarmChart
            // 
            this.panelAlarmChart.Controls.Add(this.chartControlAlarm);
            resources.ApplyResources(this.panelAlarmChart, "panelAlarmChart");
            this.panelAlarmChart.Name = "panelAlarmChart";
            // 
            // chartControlAlarm
            // 
            this.chartControlAlarm.AppearanceNameSerializable = "Dark Flat";
            xyDiagram2.AxisX.Label.Staggered = true;
            xyDiagram2.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram2.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisX.Tickmarks.Visible = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Label.EndText = resources.GetString("resource.EndText1");
            xyDiagram2.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram2.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControlAlarm.Diagram = xyDiagram2;
            resources.ApplyResources(this.chartControlAlarm, "chartControlAlarm");
            this.chartControlAlarm.Legend.Visible = false;
            this.chartControlAlarm.Name = "chartControlAlarm";
            this.chartControlAlarm.PaletteName = "Nature Colors";
            sideBySideBarSeriesLabel3.LineVisible = true;
            pointOptions2.ArgumentNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
            sideBySideBarSeriesLabel3.PointOptions = pointOptions2;
            sideBySideBarSeriesLabel3.Shadow.Visible = true;
            series2.Label = sideBySideBarSeriesLabel3;
            resources.ApplyResources(series2, "series2");
            sideBySideBarSeriesView2.ColorEach = true;
            sideBySideBarSeriesView2.Shadow.Visible = true;
            series2.View = sideBySideBarSeriesView2;
            this.chartControlAlarm.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            sideBySideBarSeriesLabel4.LineVisible = true;
            this.chartControlAlarm.SeriesTemplate.Label = sideBySideBarSeriesLabel4;
            this.chartControlAlarm.SideBySideEqualBarWidth = true;
            // 
            // checkSearchTime
            // 
            resources.ApplyResources(this.checkSearchTime, "checkSearchTime");
            this.checkSearchTime.Name = "checkSearchTime";
            this.checkSearchTime.Properties.Caption = resources.GetString("checkSearchTime.Properties.Caption");
            this.checkSearchTime.Properties.LookAndFeel.SkinName = "McSkin";
            this.checkSearchTime.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkSearchTime.CheckedChanged += new System.EventHandler(this.checkSearchTime_CheckedChanged);
            // 
            // checkSearchDate
            // 
            resources.ApplyResources(this.checkSearchDate, "checkSearchDate");
            this.checkSearchDate.Name = "checkSearchDate";
            this.checkSearchDate.Properties.Caption = resources.GetString("checkSearchDate.Properties.Caption");
            this.checkSearchDate.Properties.LookAndFeel.SkinName = "McSkin";
            this.checkSearchDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.checkSearchDate.CheckedChanged += new System.EventHandler(this.checkSearchDate_CheckedChanged);
            // 
            // dateEditEndTime
            // 
            resources.ApplyResources(this.dateEditEndTime, "dateEditEndTime");
            this.dateEditEndTime.Name = "dateEditEndTime";
            this.dateEditEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dateEditStartTime
            // 
            resources.ApplyResources(this.dateEditStartTime, "dateEditStartTime");
            this.dateEditStartTime.Name = "dateEditStartTime";
            this.dateEditStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dateEditEndDate
            // 
            resources.ApplyResources(this.dateEditEndDate, "dateEditEndDate");
            this.dateEditEndDate.EditValue = null;
            this.dateEditEndDate.Name = "dateEditEndDate";
            this.dateEditEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditEndDate.Properties.Buttons"))))});
            this.dateEditEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dateEditStartDate
            // 
            resources.ApplyResources(this.dateEditStartDate, "dateEditStartDate");
            this.dateEditStartDate.EditValue = null;
            this.dateEditStartDate.Name = "dateEditStartDate";
            this.dateEditStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditStartDate.Properties.Buttons"))))});
            this.dateEditStartDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dateEditStartDate.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // treeSystem
            // 
            this.treeSystem.AllowCopyByDragDrop = false;
            this.treeSystem.CheckboxColumn = null;
            this.treeSystem.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText,
            this.colProximity,
            this.colRelay,
            this.colRecording,
            this.colAssignment});
            resources.ApplyResources(this.treeSystem, "treeSystem");
            this.treeSystem.Name = "treeSystem";
            this.treeSystem.OptionsBehavior.DragNodes = true;
            this.treeSystem.OptionsBehavior.Editable = false;
            this.treeSystem.OptionsBehavior.ShowToolTips = false;
            this.treeSystem.OptionsMenu.EnableColumnMenu = false;
            this.treeSystem.OptionsMenu.EnableFooterMenu = false;
            this.treeSystem.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeSystem.OptionsView.ShowColumns = false;
            this.treeSystem.OptionsView.ShowHorzLines = false;
            this.treeSystem.OptionsView.ShowIndicator = false;
            this.treeSystem.OptionsView.ShowVertLines = false;
            this.treeSystem.PopupHandler = null;
            this.treeSystem.PopupMenu = null;
            this.treeSystem.ReadOnly = false;
            this.treeSystem.ShowCheckBoxes = true;
            this.treeSystem.UseCustomCellDrawing = false;
            this.treeSystem.UseDefaultImage = true;
            this.treeSystem.UsePreFocus = false;
            this.treeSystem.UseToolTipData = true;
            this.treeSystem.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            // 
            // colDisplayText
            // 
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            // 
            // colProximity
            // 
            resources.ApplyResources(this.colProximity, "colProximity");
            this.colProximity.FieldName = "Proximity";
            this.colProximity.Name = "colProximity";
            this.colProximity.OptionsColumn.AllowFocus = false;
            this.colProximity.OptionsColumn.FixedWidth = true;
            // 
            // colRelay
            // 
            resources.ApplyResources(this.colRelay, "colRelay");
            this.colRelay.FieldName = "Relay";
            this.colRelay.Name = "colRelay";
            this.colRelay.OptionsColumn.AllowFocus = false;
            this.colRelay.OptionsColumn.FixedWidth = true;
            // 
            // colRecording
            // 
            resources.ApplyResources(this.colRecording, "colRecording");
            this.colRecording.FieldName = "Recording";
            this.colRecording.Name = "colRecording";
            this.colRecording.OptionsColumn.AllowFocus = false;
            this.colRecording.OptionsColumn.FixedWidth = true;
            // 
            // colAssignment
            // 
            resources.ApplyResources(this.colAssignment, "colAssignment");
            this.colAssignment.FieldName = "Assignment";
            this.colAssignment.Name = "colAssignment";
            this.colAssignment.OptionsColumn.AllowFocus = false;
            this.colAssignment.OptionsColumn.FixedWidth = true;
            // 
            // radioGroupStatistic
            // 
            resources.ApplyResources(this.radioGroupStatistic, "radioGroupStatistic");
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.radioGroupStatistic, 13);
            this.radioGroupStatistic.Name = "radioGroupStatistic";
            this.radioGroupStatistic.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroupStatistic.Properties.Appearance.BackColor")));
            this.radioGroupStatistic.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("radioGroupStatistic.Properties.Appearance.ForeColor")));
            this.radioGroupStatistic.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupStatistic.Properties.Appearance.Options.UseFont = true;
            this.radioGroupStatistic.Properties.Appearance.Options.UseForeColor = true;
            this.radioGroupStatistic.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupStatistic.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupStatistic.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupStatistic.Properties.Items1"))});
            this.radioGroupStatistic.SelectedIndexChanged += new System.EventHandler(this.radioGroupStatistic_SelectedIndexChanged);
            // 
            // xtraTabControlStatistic
            // 
            this.xtraTabControlStatistic.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabControlStatistic.Appearance.BackColor")));
            this.xtraTabControlStatistic.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraTabControlStatistic, "xtraTabControlStatistic");
            this.xtraTabControlStatistic.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtraTabControlStatistic.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControlStatistic.Name = "xtraTabControlStatistic";
            this.xtraTabControlStatistic.SelectedTabPage = this.xtraTabPageAlarm;
            this.xtraTabControlStatistic.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageAlarm,
            this.xtraTabPageTraffic});
            // 
            // xtraTabPageAlarm
            // 
            this.xtraTabPageAlarm.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPageAlarm.Appearance.PageClient.BackColor")));
            this.xtraTabPageAlarm.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPageAlarm.Controls.Add(this.xtraTabControlAlarm);
            resources.ApplyResources(this.xtraTabPageAlarm, "xtraTabPageAlarm");
            this.xtraTabPageAlarm.Name = "xtraTabPageAlarm";
            // 
            // xtraTabControlAlarm
            // 
            this.xtraTabControlAlarm.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabControlAlarm.Appearance.BackColor")));
            this.xtraTabControlAlarm.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraTabControlAlarm, "xtraTabControlAlarm");
            this.xtraTabControlAlarm.LookAndFeel.SkinName = "Coffee";
            this.xtraTabControlAlarm.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtraTabControlAlarm.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControlAlarm.Name = "xtraTabControlAlarm";
            this.xtraTabControlAlarm.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControlAlarm.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPage1.Appearance.PageClient.BackColor")));
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.splitContainerControlAlarm);
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // xtraTabPageTraffic
            // 
            this.xtraTabPageTraffic.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPageTraffic.Appearance.PageClient.BackColor")));
            this.xtraTabPageTraffic.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPageTraffic.Controls.Add(this.xtraTabControlTraffic);
            resources.ApplyResources(this.xtraTabPageTraffic, "xtraTabPageTraffic");
            this.xtraTabPageTraffic.Name = "xtraTabPageTraffic";
            // 
            // xtraTabControlTraffic
            // 
            this.xtraTabControlTraffic.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabControlTraffic.Appearance.BackColor")));
            this.xtraTabControlTraffic.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraTabControlTraffic, "xtraTabControlTraffic");
            this.xtraTabControlTraffic.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtraTabControlTraffic.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControlTraffic.Name = "xtraTabControlTraffic";
            this.xtraTabControlTraffic.SelectedTabPage = this.xtraTabPageTrafficSub;
            this.xtraTabControlTraffic.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageTrafficSub});
            // 
            // xtraTabPageTrafficSub
            // 
            this.xtraTabPageTrafficSub.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabPageTrafficSub.Appearance.PageClient.BackColor")));
            this.xtraTabPageTrafficSub.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPageTrafficSub.Controls.Add(this.splitContainerControlTraffic);
            resources.ApplyResources(this.xtraTabPageTrafficSub, "xtraTabPageTrafficSub");
            this.xtraTabPageTrafficSub.Name = "xtraTabPageTrafficSub";
            // 
            // teldaliaPanel2
            // 
            this.teldaliaPanel2.Controls.Add(this.panelControl1);
            this.teldaliaPanel2.Controls.Add(this.splitterControl1);
            this.teldaliaPanel2.Controls.Add(this.navBarControl1);
            resources.ApplyResources(this.teldaliaPanel2, "teldaliaPanel2");
            this.teldaliaPanel2.Name = "teldaliaPanel2";
            this.teldaliaPanel2.ShapeImage = null;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControlStatistic);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl1.OptionsNavPane.ShowSplitter = false;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
            this.navBarGroup1.GroupClientHeight = 207;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.teldaliaPanelTreeList);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // teldaliaPanelTreeList
            // 
            this.teldaliaPanelTreeList.Controls.Add(this.treeSystem);
            this.teldaliaPanelTreeList.Controls.Add(this.treeListControllerEx1);
            resources.ApplyResources(this.teldaliaPanelTreeList, "teldaliaPanelTreeList");
            this.teldaliaPanelTreeList.Name = "teldaliaPanelTreeList";
            this.teldaliaPanelTreeList.ShapeImage = null;
            // 
            // treeListControllerEx1
            // 
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.radioGroupStatistic, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl4, 8, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl3, 4, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl5, 9, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl2, 2, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.checkSearchDate, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.dateEditEndDate, 5, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.dateEditStartDate, 3, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.checkSearchTime, 7, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.dateEditStartTime, 10, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.dateEditEndTime, 12, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.btnSearch, 14, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.btnSelCol, 15, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.btnExportFile, 16, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl6, 11, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSelCol
            // 
            resources.ApplyResources(this.btnSelCol, "btnSelCol");
            this.btnSelCol.Name = "btnSelCol";
            this.btnSelCol.Click += new System.EventHandler(this.btnSelCol_Click);
            // 
            // btnExportFile
            // 
            resources.ApplyResources(this.btnExportFile, "btnExportFile");
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Click += new System.EventHandler(this.btnExportFile_Click);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Name = "labelControl6";
            // 
            // userSettingBindingSource
            // 
            this.userSettingBindingSource.DataSource = typeof(Teldalia.Common.Entities.UserSetting);
            // 
            // FormAlarmStatistic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.teldaliaPanel2);
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Name = "FormAlarmStatistic";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlTraffic)).EndInit();
            this.splitContainerControlTraffic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listTraffic)).EndInit();
            this.panelTrafficChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlTraffic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlAlarm)).EndInit();
            this.splitContainerControlAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSelCol)).EndInit();
            this.panelControlSelCol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarm)).EndInit();
            this.panelAlarmChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSearchTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSearchDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupStatistic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlStatistic)).EndInit();
            this.xtraTabControlStatistic.ResumeLayout(false);
            this.xtraTabPageAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlAlarm)).EndInit();
            this.xtraTabControlAlarm.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPageTraffic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlTraffic)).EndInit();
            this.xtraTabControlTraffic.ResumeLayout(false);
            this.xtraTabPageTrafficSub.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaPanel2)).EndInit();
            this.teldaliaPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaPanelTreeList)).EndInit();
            this.teldaliaPanelTreeList.ResumeLayout(false);
            this.teldaliaPanelTreeList.PerformLayout();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userSettingBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
