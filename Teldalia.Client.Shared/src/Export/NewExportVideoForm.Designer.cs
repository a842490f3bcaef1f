namespace Teldalia.Client.Shared.Export
{
    partial class NewExportVideoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewExportVideoForm));
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("UsedSpace", new object[] { ((object)(80)) }, 0);
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("FreeSpace", new object[] { ((object)(20)) }, 1);
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fileBrowser1 = new Teldalia.Client.Shared.Controls.TeldaliaFileBrowser.FileBrowser();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.panSpaceInfo = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chartSpaceUsage = new DevExpress.XtraCharts.ChartControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.layoutDriveInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotalSpace = new DevExpress.XtraEditors.LabelControl();
            this.lineControl2 = new Teldalia.Client.Shared.Controls.LineControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.drawShapeControl2 = new Teldalia.Client.Shared.Controls.DrawShapeControl();
            this.lblFreeSpace = new DevExpress.XtraEditors.LabelControl();
            this.lblDriveName = new DevExpress.XtraEditors.LabelControl();
            this.lblUsedSpace = new DevExpress.XtraEditors.LabelControl();
            this.drawShapeControl1 = new Teldalia.Client.Shared.Controls.DrawShapeControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.panelOptions = new DevExpress.XtraEditors.PanelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkExeFormat = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.chkTeldaliaArchiveFormat = new DevExpress.XtraEditors.CheckEdit();
            this.chkAviFormat = new DevExpress.XtraEditors.CheckEdit();
            this.grpExportOwner = new DevExpress.XtraEditors.GroupControl();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.teExportOwner = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.grpExportRange = new DevExpress.XtraEditors.GroupControl();
            this.layoutExportRange = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.dteStartTime = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.chkSpecificTime = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dteEndTime = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.chkElapsedTime = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinElapsedTime = new DevExpress.XtraEditors.SpinEdit();
            this.lookUpElapsedTimeType = new DevExpress.XtraEditors.LookUpEdit();
            this.grpSchedule = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.layoutSchedule = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkUseSchedule = new DevExpress.XtraEditors.CheckEdit();
            this.dteScheduleTime = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barItemNewFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barItemRemoveFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSpaceInfo)).BeginInit();
            this.panSpaceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpaceUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.layoutDriveInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            this.teldaliaTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExeFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTeldaliaArchiveFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAviFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExportOwner)).BeginInit();
            this.grpExportOwner.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teExportOwner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExportRange)).BeginInit();
            this.grpExportRange.SuspendLayout();
            this.layoutExportRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecificTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElapsedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElapsedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpElapsedTimeType.Properties)).BeginInit();
            this.grpSchedule.SuspendLayout();
            this.layoutSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteScheduleTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteScheduleTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.panSpaceInfo);
            this.splitContainerControl1.Panel1.MinSize = 165;
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.panelOptions);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl7);
            this.splitContainerControl1.Panel2.MinSize = 495;
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 203;
            // 
            // groupControl2
            // 
            this.groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl2.Controls.Add(this.fileBrowser1);
            this.groupControl2.Controls.Add(this.standaloneBarDockControl1);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            // 
            // fileBrowser1
            // 
            resources.ApplyResources(this.fileBrowser1, "fileBrowser1");
            this.fileBrowser1.HideCanNotWritableFolder = true;
            this.fileBrowser1.Name = "fileBrowser1";
            this.fileBrowser1.ShowFiles = false;
            this.fileBrowser1.StartUpDirectory = "D:\\Documents and Settings\\user\\Desktop";
            this.fileBrowser1.SelectedItemChanged += new System.EventHandler(this.fileBrowser1_SelectedItemChanged);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl9);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // panSpaceInfo
            // 
            this.panSpaceInfo.Appearance.Options.UseFont = true;
            this.panSpaceInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panSpaceInfo.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.panSpaceInfo, "panSpaceInfo");
            this.panSpaceInfo.Name = "panSpaceInfo";
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.AppearanceCaption.Font")));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.chartSpaceUsage);
            this.groupControl1.Controls.Add(this.panelControl3);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // chartSpaceUsage
            // 
            this.chartSpaceUsage.BackColor = System.Drawing.Color.Transparent;
            this.chartSpaceUsage.BorderOptions.Visible = false;
            resources.ApplyResources(this.chartSpaceUsage, "chartSpaceUsage");
            this.chartSpaceUsage.Name = "chartSpaceUsage";
            pieSeriesLabel1.LineVisible = true;
            series1.Label = pieSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2});
            series1.ShowInLegend = false;
            pieSeriesView1.Rotation = 180;
            pieSeriesView1.RuntimeExploding = false;
            series1.View = pieSeriesView1;
            this.chartSpaceUsage.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            pieSeriesLabel2.LineVisible = true;
            this.chartSpaceUsage.SeriesTemplate.Label = pieSeriesLabel2;
            pieSeriesView2.RuntimeExploding = false;
            this.chartSpaceUsage.SeriesTemplate.View = pieSeriesView2;
            this.chartSpaceUsage.TabStop = false;
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.Options.UseFont = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.layoutDriveInfo);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // layoutDriveInfo
            // 
            resources.ApplyResources(this.layoutDriveInfo, "layoutDriveInfo");
            this.layoutDriveInfo.Controls.Add(this.lblTotalSpace, 2, 4);
            this.layoutDriveInfo.Controls.Add(this.lineControl2, 0, 3);
            this.layoutDriveInfo.Controls.Add(this.labelControl1, 1, 0);
            this.layoutDriveInfo.Controls.Add(this.drawShapeControl2, 0, 2);
            this.layoutDriveInfo.Controls.Add(this.lblFreeSpace, 2, 2);
            this.layoutDriveInfo.Controls.Add(this.lblDriveName, 2, 0);
            this.layoutDriveInfo.Controls.Add(this.lblUsedSpace, 2, 1);
            this.layoutDriveInfo.Controls.Add(this.drawShapeControl1, 0, 1);
            this.layoutDriveInfo.Controls.Add(this.labelControl10, 1, 1);
            this.layoutDriveInfo.Controls.Add(this.labelControl11, 1, 2);
            this.layoutDriveInfo.Controls.Add(this.labelControl14, 1, 4);
            this.layoutDriveInfo.Name = "layoutDriveInfo";
            // 
            // lblTotalSpace
            // 
            resources.ApplyResources(this.lblTotalSpace, "lblTotalSpace");
            this.lblTotalSpace.Name = "lblTotalSpace";
            // 
            // lineControl2
            // 
            resources.ApplyResources(this.lineControl2, "lineControl2");
            this.lineControl2.BackColor = System.Drawing.Color.Transparent;
            this.layoutDriveInfo.SetColumnSpan(this.lineControl2, 3);
            this.lineControl2.FitLineToArea = false;
            this.lineControl2.LineColor = System.Drawing.Color.Gray;
            this.lineControl2.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl2.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Horizontal;
            this.lineControl2.LineWidth = 1;
            this.lineControl2.Name = "lineControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // drawShapeControl2
            // 
            resources.ApplyResources(this.drawShapeControl2, "drawShapeControl2");
            this.drawShapeControl2.Name = "drawShapeControl2";
            this.drawShapeControl2.ShapeInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
            this.drawShapeControl2.ShapeOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
            // 
            // lblFreeSpace
            // 
            resources.ApplyResources(this.lblFreeSpace, "lblFreeSpace");
            this.lblFreeSpace.Name = "lblFreeSpace";
            // 
            // lblDriveName
            // 
            resources.ApplyResources(this.lblDriveName, "lblDriveName");
            this.lblDriveName.Name = "lblDriveName";
            // 
            // lblUsedSpace
            // 
            resources.ApplyResources(this.lblUsedSpace, "lblUsedSpace");
            this.lblUsedSpace.Name = "lblUsedSpace";
            // 
            // drawShapeControl1
            // 
            resources.ApplyResources(this.drawShapeControl1, "drawShapeControl1");
            this.drawShapeControl1.Name = "drawShapeControl1";
            this.drawShapeControl1.ShapeInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.drawShapeControl1.ShapeOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // panelOptions
            // 
            this.panelOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelOptions, "panelOptions");
            this.panelOptions.Name = "panelOptions";
            // 
            // panelControl7
            // 
            this.panelControl7.Appearance.Options.UseFont = true;
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.teldaliaTableLayoutPanel3);
            this.panelControl7.Controls.Add(this.grpExportOwner);
            this.panelControl7.Controls.Add(this.grpExportRange);
            this.panelControl7.Controls.Add(this.grpSchedule);
            resources.ApplyResources(this.panelControl7, "panelControl7");
            this.panelControl7.Name = "panelControl7";
            // 
            // teldaliaTableLayoutPanel3
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel3, "teldaliaTableLayoutPanel3");
            this.teldaliaTableLayoutPanel3.Controls.Add(this.chkExeFormat, 3, 0);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.labelControl17, 0, 0);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.chkTeldaliaArchiveFormat, 2, 0);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.chkAviFormat, 1, 0);
            this.teldaliaTableLayoutPanel3.Name = "teldaliaTableLayoutPanel3";
            // 
            // chkExeFormat
            // 
            resources.ApplyResources(this.chkExeFormat, "chkExeFormat");
            this.chkExeFormat.Name = "chkExeFormat";
            this.chkExeFormat.Properties.Appearance.Options.UseFont = true;
            this.chkExeFormat.Properties.Caption = resources.GetString("chkExeFormat.Properties.Caption");
            this.chkExeFormat.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkExeFormat.Properties.RadioGroupIndex = 0;
            this.chkExeFormat.TabStop = false;
            this.chkExeFormat.CheckedChanged += new System.EventHandler(this.chkTeldaliaExeFormat_CheckedChanged);
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl17.Appearance.Font")));
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // chkTeldaliaArchiveFormat
            // 
            resources.ApplyResources(this.chkTeldaliaArchiveFormat, "chkTeldaliaArchiveFormat");
            this.chkTeldaliaArchiveFormat.Name = "chkTeldaliaArchiveFormat";
            this.chkTeldaliaArchiveFormat.Properties.Appearance.Options.UseFont = true;
            this.chkTeldaliaArchiveFormat.Properties.Caption = resources.GetString("chkTeldaliaArchiveFormat.Properties.Caption");
            this.chkTeldaliaArchiveFormat.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkTeldaliaArchiveFormat.Properties.RadioGroupIndex = 0;
            this.chkTeldaliaArchiveFormat.CheckedChanged += new System.EventHandler(this.chkTeldaliaArchiveFormat_CheckedChanged);
            // 
            // chkAviFormat
            // 
            resources.ApplyResources(this.chkAviFormat, "chkAviFormat");
            this.chkAviFormat.Name = "chkAviFormat";
            this.chkAviFormat.Properties.Appearance.Options.UseFont = true;
            this.chkAviFormat.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkAviFormat.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkAviFormat.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkAviFormat.Properties.Caption = resources.GetString("chkAviFormat.Properties.Caption");
            this.chkAviFormat.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkAviFormat.Properties.RadioGroupIndex = 0;
            this.chkAviFormat.TabStop = false;
            this.chkAviFormat.CheckedChanged += new System.EventHandler(this.chkAviFormat_CheckedChanged);
            // 
            // grpExportOwner
            // 
            resources.ApplyResources(this.grpExportOwner, "grpExportOwner");
            this.grpExportOwner.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpExportOwner.AppearanceCaption.Font")));
            this.grpExportOwner.AppearanceCaption.Options.UseFont = true;
            this.grpExportOwner.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.grpExportOwner.Name = "grpExportOwner";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teExportOwner, 2, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl4, 1, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // teExportOwner
            // 
            resources.ApplyResources(this.teExportOwner, "teExportOwner");
            this.teExportOwner.Name = "teExportOwner";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // grpExportRange
            // 
            resources.ApplyResources(this.grpExportRange, "grpExportRange");
            this.grpExportRange.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpExportRange.AppearanceCaption.Font")));
            this.grpExportRange.AppearanceCaption.Options.UseFont = true;
            this.grpExportRange.Controls.Add(this.layoutExportRange);
            this.grpExportRange.Name = "grpExportRange";
            // 
            // layoutExportRange
            // 
            resources.ApplyResources(this.layoutExportRange, "layoutExportRange");
            this.layoutExportRange.Controls.Add(this.dteStartTime, 2, 1);
            this.layoutExportRange.Controls.Add(this.chkSpecificTime, 2, 2);
            this.layoutExportRange.Controls.Add(this.labelControl2, 1, 1);
            this.layoutExportRange.Controls.Add(this.dteEndTime, 3, 2);
            this.layoutExportRange.Controls.Add(this.chkElapsedTime, 2, 3);
            this.layoutExportRange.Controls.Add(this.labelControl3, 1, 2);
            this.layoutExportRange.Controls.Add(this.spinElapsedTime, 3, 3);
            this.layoutExportRange.Controls.Add(this.lookUpElapsedTimeType, 4, 3);
            this.layoutExportRange.Name = "layoutExportRange";
            // 
            // dteStartTime
            // 
            resources.ApplyResources(this.dteStartTime, "dteStartTime");
            this.layoutExportRange.SetColumnSpan(this.dteStartTime, 3);
            this.dteStartTime.EditValue = null;
            this.dteStartTime.Name = "dteStartTime";
            this.dteStartTime.Properties.Appearance.Options.UseFont = true;
            this.dteStartTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteStartTime.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteStartTime.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteStartTime.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteStartTime.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteStartTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteStartTime.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteStartTime.Properties.Buttons"))))});
            this.dteStartTime.Properties.DisplayFormat.FormatString = "G";
            this.dteStartTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteStartTime.Properties.EditFormat.FormatString = "G";
            this.dteStartTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteStartTime.Properties.Mask.EditMask = resources.GetString("dteStartTime.Properties.Mask.EditMask");
            this.dteStartTime.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dteStartTime.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dteStartTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteStartTime.Validating += new System.ComponentModel.CancelEventHandler(this.dteStartTime_Validating);
            this.dteStartTime.EditValueChanged += new System.EventHandler(this.dteStartTime_EditValueChanged);
            // 
            // chkSpecificTime
            // 
            resources.ApplyResources(this.chkSpecificTime, "chkSpecificTime");
            this.chkSpecificTime.Name = "chkSpecificTime";
            this.chkSpecificTime.Properties.Appearance.Options.UseFont = true;
            this.chkSpecificTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSpecificTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSpecificTime.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkSpecificTime.Properties.Caption = resources.GetString("chkSpecificTime.Properties.Caption");
            this.chkSpecificTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSpecificTime.Properties.RadioGroupIndex = 1;
            this.chkSpecificTime.CheckedChanged += new System.EventHandler(this.chkSpecificTime_CheckedChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // dteEndTime
            // 
            resources.ApplyResources(this.dteEndTime, "dteEndTime");
            this.layoutExportRange.SetColumnSpan(this.dteEndTime, 2);
            this.dteEndTime.EditValue = null;
            this.dteEndTime.Name = "dteEndTime";
            this.dteEndTime.Properties.Appearance.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteEndTime.Properties.Buttons"))))});
            this.dteEndTime.Properties.DisplayFormat.FormatString = "G";
            this.dteEndTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEndTime.Properties.EditFormat.FormatString = "G";
            this.dteEndTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEndTime.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dteEndTime.Properties.Mask.EditMask = resources.GetString("dteEndTime.Properties.Mask.EditMask");
            this.dteEndTime.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dteEndTime.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dteEndTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEndTime.Validating += new System.ComponentModel.CancelEventHandler(this.dteEndTime_Validating);
            this.dteEndTime.EditValueChanged += new System.EventHandler(this.dteEndTime_EditValueChanged);
            // 
            // chkElapsedTime
            // 
            resources.ApplyResources(this.chkElapsedTime, "chkElapsedTime");
            this.chkElapsedTime.Name = "chkElapsedTime";
            this.chkElapsedTime.Properties.Appearance.Options.UseFont = true;
            this.chkElapsedTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkElapsedTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkElapsedTime.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkElapsedTime.Properties.Caption = resources.GetString("chkElapsedTime.Properties.Caption");
            this.chkElapsedTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkElapsedTime.Properties.RadioGroupIndex = 1;
            this.chkElapsedTime.TabStop = false;
            this.chkElapsedTime.CheckedChanged += new System.EventHandler(this.chkElapsedTime_CheckedChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spinElapsedTime
            // 
            resources.ApplyResources(this.spinElapsedTime, "spinElapsedTime");
            this.spinElapsedTime.Name = "spinElapsedTime";
            this.spinElapsedTime.Properties.Appearance.Options.UseFont = true;
            this.spinElapsedTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinElapsedTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinElapsedTime.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinElapsedTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinElapsedTime.Properties.IsFloatValue = false;
            this.spinElapsedTime.Properties.Mask.EditMask = resources.GetString("spinElapsedTime.Properties.Mask.EditMask");
            this.spinElapsedTime.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spinElapsedTime.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinElapsedTime.EditValueChanged += new System.EventHandler(this.spinElapsedTime_EditValueChanged);
            // 
            // lookUpElapsedTimeType
            // 
            resources.ApplyResources(this.lookUpElapsedTimeType, "lookUpElapsedTimeType");
            this.lookUpElapsedTimeType.Name = "lookUpElapsedTimeType";
            this.lookUpElapsedTimeType.Properties.Appearance.Options.UseFont = true;
            this.lookUpElapsedTimeType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpElapsedTimeType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpElapsedTimeType.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpElapsedTimeType.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpElapsedTimeType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpElapsedTimeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpElapsedTimeType.Properties.Buttons"))))});
            this.lookUpElapsedTimeType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpElapsedTimeType.Properties.Columns"), resources.GetString("lookUpElapsedTimeType.Properties.Columns1"))});
            this.lookUpElapsedTimeType.Properties.DisplayMember = "DisplayText";
            this.lookUpElapsedTimeType.Properties.NullText = resources.GetString("lookUpElapsedTimeType.Properties.NullText");
            this.lookUpElapsedTimeType.Properties.ShowHeader = false;
            this.lookUpElapsedTimeType.Properties.ValueMember = "Tag";
            this.lookUpElapsedTimeType.EditValueChanged += new System.EventHandler(this.lookUpElapsedTimeType_EditValueChanged);
            // 
            // grpSchedule
            // 
            resources.ApplyResources(this.grpSchedule, "grpSchedule");
            this.grpSchedule.BackgroundColor = System.Drawing.Color.Transparent;
            this.grpSchedule.BackgroundGradientColor = System.Drawing.Color.White;
            this.grpSchedule.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.grpSchedule.BorderColor = System.Drawing.Color.Black;
            this.grpSchedule.BorderThickness = 1F;
            this.grpSchedule.Controls.Add(this.layoutSchedule);
            this.grpSchedule.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grpSchedule.DisabledForeColor = System.Drawing.Color.Gray;
            this.grpSchedule.FixTopPositionOfBody = true;
            this.grpSchedule.GroupImage = null;
            this.grpSchedule.Name = "grpSchedule";
            this.grpSchedule.PaintGroupBox = false;
            this.grpSchedule.RoundCorners = 5;
            this.grpSchedule.ShadowColor = System.Drawing.Color.DarkGray;
            this.grpSchedule.ShadowControl = false;
            this.grpSchedule.ShadowThickness = 3;
            this.grpSchedule.ShowTitleGroupBox = true;
            this.grpSchedule.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.grpSchedule.TitleStringFormat = stringFormat1;
            this.grpSchedule.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // layoutSchedule
            // 
            resources.ApplyResources(this.layoutSchedule, "layoutSchedule");
            this.layoutSchedule.Controls.Add(this.chkUseSchedule, 1, 1);
            this.layoutSchedule.Controls.Add(this.dteScheduleTime, 2, 1);
            this.layoutSchedule.Name = "layoutSchedule";
            // 
            // chkUseSchedule
            // 
            resources.ApplyResources(this.chkUseSchedule, "chkUseSchedule");
            this.chkUseSchedule.Name = "chkUseSchedule";
            this.chkUseSchedule.Properties.Appearance.Options.UseFont = true;
            this.chkUseSchedule.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkUseSchedule.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkUseSchedule.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkUseSchedule.Properties.Caption = resources.GetString("chkUseSchedule.Properties.Caption");
            this.chkUseSchedule.CheckedChanged += new System.EventHandler(this.chkUseSchedule_CheckedChanged);
            // 
            // dteScheduleTime
            // 
            resources.ApplyResources(this.dteScheduleTime, "dteScheduleTime");
            this.dteScheduleTime.EditValue = null;
            this.dteScheduleTime.Name = "dteScheduleTime";
            this.dteScheduleTime.Properties.Appearance.Options.UseFont = true;
            this.dteScheduleTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteScheduleTime.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteScheduleTime.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteScheduleTime.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteScheduleTime.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteScheduleTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteScheduleTime.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteScheduleTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteScheduleTime.Properties.Buttons"))))});
            this.dteScheduleTime.Properties.DisplayFormat.FormatString = "G";
            this.dteScheduleTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteScheduleTime.Properties.EditFormat.FormatString = "G";
            this.dteScheduleTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteScheduleTime.Properties.Mask.EditMask = resources.GetString("dteScheduleTime.Properties.Mask.EditMask");
            this.dteScheduleTime.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dteScheduleTime.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dteScheduleTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteScheduleTime.EditValueChanged += new System.EventHandler(this.dteScheduleTime_EditValueChanged);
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
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barItemNewFolder,
            this.barItemRemoveFolder,
            this.barItemRefresh});
            this.barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(40, 219);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemNewFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemRemoveFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemRefresh)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barItemNewFolder
            // 
            resources.ApplyResources(this.barItemNewFolder, "barItemNewFolder");
            this.barItemNewFolder.Id = 0;
            this.barItemNewFolder.ImageIndex = 1;
            this.barItemNewFolder.Name = "barItemNewFolder";
            this.barItemNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemNewFolder_ItemClick);
            // 
            // barItemRemoveFolder
            // 
            resources.ApplyResources(this.barItemRemoveFolder, "barItemRemoveFolder");
            this.barItemRemoveFolder.Id = 1;
            this.barItemRemoveFolder.ImageIndex = 0;
            this.barItemRemoveFolder.Name = "barItemRemoveFolder";
            this.barItemRemoveFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRemoveFolder_ItemClick);
            // 
            // barItemRefresh
            // 
            resources.ApplyResources(this.barItemRefresh, "barItemRefresh");
            this.barItemRefresh.Id = 2;
            this.barItemRefresh.ImageIndex = 2;
            this.barItemRefresh.Name = "barItemRefresh";
            this.barItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRefresh_ItemClick);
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
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // NewExportVideoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewExportVideoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSpaceInfo)).EndInit();
            this.panSpaceInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpaceUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.layoutDriveInfo.ResumeLayout(false);
            this.layoutDriveInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            this.teldaliaTableLayoutPanel3.ResumeLayout(false);
            this.teldaliaTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExeFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTeldaliaArchiveFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAviFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExportOwner)).EndInit();
            this.grpExportOwner.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teExportOwner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExportRange)).EndInit();
            this.grpExportRange.ResumeLayout(false);
            this.layoutExportRange.ResumeLayout(false);
            this.layoutExportRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecificTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkElapsedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElapsedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpElapsedTimeType.Properties)).EndInit();
            this.grpSchedule.ResumeLayout(false);
            this.layoutSchedule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkUseSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteScheduleTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteScheduleTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.PanelControl panSpaceInfo;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraCharts.ChartControl chartSpaceUsage;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.TableLayoutPanel layoutDriveInfo;
        private DevExpress.XtraEditors.LabelControl lblTotalSpace;
        private Teldalia.Client.Shared.Controls.LineControl lineControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Teldalia.Client.Shared.Controls.DrawShapeControl drawShapeControl2;
        private DevExpress.XtraEditors.LabelControl lblFreeSpace;
        private DevExpress.XtraEditors.LabelControl lblDriveName;
        private DevExpress.XtraEditors.LabelControl lblUsedSpace;
        private Teldalia.Client.Shared.Controls.DrawShapeControl drawShapeControl1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private Teldalia.Client.Shared.Controls.TeldaliaFileBrowser.FileBrowser fileBrowser1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.CheckEdit chkSpecificTime;
        private DevExpress.XtraEditors.CheckEdit chkElapsedTime;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinElapsedTime;
        private DevExpress.XtraEditors.LookUpEdit lookUpElapsedTimeType;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox grpSchedule;
        private DevExpress.XtraEditors.CheckEdit chkUseSchedule;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutExportRange;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutSchedule;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barItemRemoveFolder;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barItemNewFolder;
        private DevExpress.XtraBars.BarButtonItem barItemRefresh;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dteEndTime;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dteStartTime;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dteScheduleTime;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit teExportOwner;
        private DevExpress.XtraEditors.GroupControl grpExportRange;
        private DevExpress.XtraEditors.GroupControl grpExportOwner;
        private DevExpress.XtraEditors.PanelControl panelOptions;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit chkExeFormat;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CheckEdit chkTeldaliaArchiveFormat;
        private DevExpress.XtraEditors.CheckEdit chkAviFormat;
    }
}
