namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageTrackingOption
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            this.configPagePanel1 = new ConfigPagePanel();
            this.txtCurrentPoint = new DevExpress.XtraEditors.TextEdit();
            this.butGetCurrentPoint = new DevExpress.XtraEditors.SimpleButton();
            this.tabControlOption = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageEdgePoint = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaGroupBox1 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.spinAdjustLeftBottomY = new DevExpress.XtraEditors.SpinEdit();
            this.spinAdjustRightBottomY = new DevExpress.XtraEditors.SpinEdit();
            this.spinAdjustRightTopY = new DevExpress.XtraEditors.SpinEdit();
            this.spinAdjustLeftTopY = new DevExpress.XtraEditors.SpinEdit();
            this.spinBaseLeftBottomY = new DevExpress.XtraEditors.SpinEdit();
            this.spinBaseRightBottomY = new DevExpress.XtraEditors.SpinEdit();
            this.spinBaseRightTopY = new DevExpress.XtraEditors.SpinEdit();
            this.spinBaseLeftTopY = new DevExpress.XtraEditors.SpinEdit();
            this.spinAdjustLeftBottomX = new DevExpress.XtraEditors.SpinEdit();
            this.spinAdjustRightBottomX = new DevExpress.XtraEditors.SpinEdit();
            this.spinAdjustRightTopX = new DevExpress.XtraEditors.SpinEdit();
            this.spinAdjustLeftTopX = new DevExpress.XtraEditors.SpinEdit();
            this.spinBaseLeftBottomX = new DevExpress.XtraEditors.SpinEdit();
            this.spinBaseRightBottomX = new DevExpress.XtraEditors.SpinEdit();
            this.spinBaseRightTopX = new DevExpress.XtraEditors.SpinEdit();
            this.spinBaseLeftTopX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaGroupBox2 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.trkBarZoomStep = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.trkBarDelay = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.chkAutoMode = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tabPageBasePoint = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.grpBasePoint = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.spinPointZ = new DevExpress.XtraEditors.SpinEdit();
            this.spinPointY = new DevExpress.XtraEditors.SpinEdit();
            this.spinPointX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ptzController1 = new Teldalia.Client.Shared.Controls.PTZControl.PTZController();
            this.lookUpStaticCameras = new DevExpress.XtraEditors.LookUpEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.liveViewTracking = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.liveViewStatic = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.lblTrackingCamera = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlOption)).BeginInit();
            this.tabControlOption.SuspendLayout();
            this.tabPageEdgePoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustLeftBottomY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustRightBottomY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustRightTopY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustLeftTopY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseLeftBottomY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseRightBottomY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseRightTopY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseLeftTopY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustLeftBottomX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustRightBottomX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustRightTopX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustLeftTopX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseLeftBottomX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseRightBottomX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseRightTopX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseLeftTopX.Properties)).BeginInit();
            this.teldaliaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoMode.Properties)).BeginInit();
            this.tabPageBasePoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.grpBasePoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPointZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPointY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPointX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpStaticCameras.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // configPagePanel1
            // 
            this.configPagePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.configPagePanel1.Controls.Add(this.txtCurrentPoint);
            this.configPagePanel1.Controls.Add(this.butGetCurrentPoint);
            this.configPagePanel1.Controls.Add(this.tabControlOption);
            this.configPagePanel1.Controls.Add(this.ptzController1);
            this.configPagePanel1.Controls.Add(this.lookUpStaticCameras);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.Controls.Add(this.lblDescription);
            this.configPagePanel1.Controls.Add(this.liveViewTracking);
            this.configPagePanel1.Controls.Add(this.liveViewStatic);
            this.configPagePanel1.Controls.Add(this.lblTrackingCamera);
            this.configPagePanel1.Controls.Add(this.labelControl3);
            this.configPagePanel1.Controls.Add(this.labelControl1);
            this.configPagePanel1.Location = new System.Drawing.Point(0, 0);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(838, 634);
            this.configPagePanel1.MinimumSize = new System.Drawing.Size(760, 634);
            this.configPagePanel1.Name = "configPagePanel1";
            this.configPagePanel1.Size = new System.Drawing.Size(780, 634);
            this.configPagePanel1.TabIndex = 0;
            // 
            // txtCurrentPoint
            // 
            this.txtCurrentPoint.EditValue = "";
            this.txtCurrentPoint.Location = new System.Drawing.Point(495, 508);
            this.txtCurrentPoint.Name = "txtCurrentPoint";
            this.txtCurrentPoint.Properties.Appearance.Options.UseFont = true;
            this.txtCurrentPoint.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtCurrentPoint.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtCurrentPoint.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCurrentPoint.Properties.ReadOnly = true;
            this.txtCurrentPoint.Size = new System.Drawing.Size(177, 21);
            this.txtCurrentPoint.TabIndex = 14;
            // 
            // butGetCurrentPoint
            // 
            this.butGetCurrentPoint.Appearance.Options.UseFont = true;
            this.butGetCurrentPoint.Location = new System.Drawing.Point(349, 506);
            this.butGetCurrentPoint.Name = "butGetCurrentPoint";
            this.butGetCurrentPoint.Size = new System.Drawing.Size(140, 23);
            this.butGetCurrentPoint.TabIndex = 2;
            this.butGetCurrentPoint.Text = "Get Current Position";
            // 
            // tabControlOption
            // 
            this.tabControlOption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControlOption.Location = new System.Drawing.Point(21, 308);
            this.tabControlOption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabControlOption.LookAndFeel.UseWindowsXPTheme = true;
            this.tabControlOption.Name = "tabControlOption";
            this.tabControlOption.PaintStyleName = "Flat";
            this.tabControlOption.SelectedTabPage = this.tabPageEdgePoint;
            this.tabControlOption.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabControlOption.Size = new System.Drawing.Size(327, 281);
            this.tabControlOption.TabIndex = 13;
            this.tabControlOption.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageBasePoint,
            this.tabPageEdgePoint});
            this.tabControlOption.Text = "xtraTabControl1";
            // 
            // tabPageEdgePoint
            // 
            this.tabPageEdgePoint.Controls.Add(this.panelControl2);
            this.tabPageEdgePoint.Name = "tabPageEdgePoint";
            this.tabPageEdgePoint.Size = new System.Drawing.Size(322, 281);
            this.tabPageEdgePoint.Text = "EdgePoint";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.teldaliaGroupBox1);
            this.panelControl2.Controls.Add(this.teldaliaGroupBox2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(322, 281);
            this.panelControl2.TabIndex = 0;
            // 
            // teldaliaGroupBox1
            // 
            this.teldaliaGroupBox1.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox1.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox1.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox1.BorderThickness = 1F;
            this.teldaliaGroupBox1.Controls.Add(this.spinAdjustLeftBottomY);
            this.teldaliaGroupBox1.Controls.Add(this.spinAdjustRightBottomY);
            this.teldaliaGroupBox1.Controls.Add(this.spinAdjustRightTopY);
            this.teldaliaGroupBox1.Controls.Add(this.spinAdjustLeftTopY);
            this.teldaliaGroupBox1.Controls.Add(this.spinBaseLeftBottomY);
            this.teldaliaGroupBox1.Controls.Add(this.spinBaseRightBottomY);
            this.teldaliaGroupBox1.Controls.Add(this.spinBaseRightTopY);
            this.teldaliaGroupBox1.Controls.Add(this.spinBaseLeftTopY);
            this.teldaliaGroupBox1.Controls.Add(this.spinAdjustLeftBottomX);
            this.teldaliaGroupBox1.Controls.Add(this.spinAdjustRightBottomX);
            this.teldaliaGroupBox1.Controls.Add(this.spinAdjustRightTopX);
            this.teldaliaGroupBox1.Controls.Add(this.spinAdjustLeftTopX);
            this.teldaliaGroupBox1.Controls.Add(this.spinBaseLeftBottomX);
            this.teldaliaGroupBox1.Controls.Add(this.spinBaseRightBottomX);
            this.teldaliaGroupBox1.Controls.Add(this.spinBaseRightTopX);
            this.teldaliaGroupBox1.Controls.Add(this.spinBaseLeftTopX);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl14);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl8);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl7);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl12);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl11);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl9);
            this.teldaliaGroupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teldaliaGroupBox1.FixTopPositionOfBody = true;
            this.teldaliaGroupBox1.GroupImage = null;
            this.teldaliaGroupBox1.GroupTitle = "Edge Point for Static Camera";
            this.teldaliaGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            this.teldaliaGroupBox1.PaintGroupBox = false;
            this.teldaliaGroupBox1.RoundCorners = 5;
            this.teldaliaGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.ShadowControl = false;
            this.teldaliaGroupBox1.ShadowThickness = 3;
            this.teldaliaGroupBox1.ShowTitleGroupBox = true;
            this.teldaliaGroupBox1.ShowTitleGroupBoxBackground = false;
            this.teldaliaGroupBox1.Size = new System.Drawing.Size(322, 161);
            this.teldaliaGroupBox1.TabIndex = 11;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox1.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox1.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // spinAdjustLeftBottomY
            // 
            this.spinAdjustLeftBottomY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAdjustLeftBottomY.Location = new System.Drawing.Point(264, 121);
            this.spinAdjustLeftBottomY.Name = "spinAdjustLeftBottomY";
            this.spinAdjustLeftBottomY.Properties.Appearance.Options.UseFont = true;
            this.spinAdjustLeftBottomY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinAdjustLeftBottomY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinAdjustLeftBottomY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinAdjustLeftBottomY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinAdjustLeftBottomY.Properties.IsFloatValue = false;
            this.spinAdjustLeftBottomY.Properties.Mask.EditMask = "D00";
            this.spinAdjustLeftBottomY.Size = new System.Drawing.Size(50, 21);
            this.spinAdjustLeftBottomY.TabIndex = 1;
            this.spinAdjustLeftBottomY.Tag = "18";
            this.spinAdjustLeftBottomY.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinAdjustRightBottomY
            // 
            this.spinAdjustRightBottomY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAdjustRightBottomY.Location = new System.Drawing.Point(264, 94);
            this.spinAdjustRightBottomY.Name = "spinAdjustRightBottomY";
            this.spinAdjustRightBottomY.Properties.Appearance.Options.UseFont = true;
            this.spinAdjustRightBottomY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinAdjustRightBottomY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinAdjustRightBottomY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinAdjustRightBottomY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinAdjustRightBottomY.Properties.IsFloatValue = false;
            this.spinAdjustRightBottomY.Properties.Mask.EditMask = "D00";
            this.spinAdjustRightBottomY.Size = new System.Drawing.Size(50, 21);
            this.spinAdjustRightBottomY.TabIndex = 1;
            this.spinAdjustRightBottomY.Tag = "16";
            this.spinAdjustRightBottomY.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinAdjustRightTopY
            // 
            this.spinAdjustRightTopY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAdjustRightTopY.Location = new System.Drawing.Point(264, 67);
            this.spinAdjustRightTopY.Name = "spinAdjustRightTopY";
            this.spinAdjustRightTopY.Properties.Appearance.Options.UseFont = true;
            this.spinAdjustRightTopY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinAdjustRightTopY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinAdjustRightTopY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinAdjustRightTopY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinAdjustRightTopY.Properties.IsFloatValue = false;
            this.spinAdjustRightTopY.Properties.Mask.EditMask = "D00";
            this.spinAdjustRightTopY.Size = new System.Drawing.Size(50, 21);
            this.spinAdjustRightTopY.TabIndex = 1;
            this.spinAdjustRightTopY.Tag = "14";
            this.spinAdjustRightTopY.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinAdjustLeftTopY
            // 
            this.spinAdjustLeftTopY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAdjustLeftTopY.Location = new System.Drawing.Point(264, 40);
            this.spinAdjustLeftTopY.Name = "spinAdjustLeftTopY";
            this.spinAdjustLeftTopY.Properties.Appearance.Options.UseFont = true;
            this.spinAdjustLeftTopY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinAdjustLeftTopY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinAdjustLeftTopY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinAdjustLeftTopY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinAdjustLeftTopY.Properties.IsFloatValue = false;
            this.spinAdjustLeftTopY.Properties.Mask.EditMask = "D00";
            this.spinAdjustLeftTopY.Size = new System.Drawing.Size(50, 21);
            this.spinAdjustLeftTopY.TabIndex = 1;
            this.spinAdjustLeftTopY.Tag = "12";
            this.spinAdjustLeftTopY.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinBaseLeftBottomY
            // 
            this.spinBaseLeftBottomY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseLeftBottomY.Location = new System.Drawing.Point(155, 121);
            this.spinBaseLeftBottomY.Name = "spinBaseLeftBottomY";
            this.spinBaseLeftBottomY.Properties.Appearance.Options.UseFont = true;
            this.spinBaseLeftBottomY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinBaseLeftBottomY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinBaseLeftBottomY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinBaseLeftBottomY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBaseLeftBottomY.Properties.IsFloatValue = false;
            this.spinBaseLeftBottomY.Properties.Mask.EditMask = "D00";
            this.spinBaseLeftBottomY.Size = new System.Drawing.Size(50, 21);
            this.spinBaseLeftBottomY.TabIndex = 1;
            this.spinBaseLeftBottomY.Tag = "8";
            this.spinBaseLeftBottomY.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinBaseRightBottomY
            // 
            this.spinBaseRightBottomY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseRightBottomY.Location = new System.Drawing.Point(155, 94);
            this.spinBaseRightBottomY.Name = "spinBaseRightBottomY";
            this.spinBaseRightBottomY.Properties.Appearance.Options.UseFont = true;
            this.spinBaseRightBottomY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinBaseRightBottomY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinBaseRightBottomY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinBaseRightBottomY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBaseRightBottomY.Properties.IsFloatValue = false;
            this.spinBaseRightBottomY.Properties.Mask.EditMask = "D00";
            this.spinBaseRightBottomY.Size = new System.Drawing.Size(50, 21);
            this.spinBaseRightBottomY.TabIndex = 1;
            this.spinBaseRightBottomY.Tag = "6";
            this.spinBaseRightBottomY.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinBaseRightTopY
            // 
            this.spinBaseRightTopY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseRightTopY.Location = new System.Drawing.Point(155, 67);
            this.spinBaseRightTopY.Name = "spinBaseRightTopY";
            this.spinBaseRightTopY.Properties.Appearance.Options.UseFont = true;
            this.spinBaseRightTopY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinBaseRightTopY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinBaseRightTopY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinBaseRightTopY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBaseRightTopY.Properties.IsFloatValue = false;
            this.spinBaseRightTopY.Properties.Mask.EditMask = "D00";
            this.spinBaseRightTopY.Size = new System.Drawing.Size(50, 21);
            this.spinBaseRightTopY.TabIndex = 1;
            this.spinBaseRightTopY.Tag = "4";
            this.spinBaseRightTopY.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinBaseLeftTopY
            // 
            this.spinBaseLeftTopY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseLeftTopY.Location = new System.Drawing.Point(155, 40);
            this.spinBaseLeftTopY.Name = "spinBaseLeftTopY";
            this.spinBaseLeftTopY.Properties.Appearance.Options.UseFont = true;
            this.spinBaseLeftTopY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinBaseLeftTopY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinBaseLeftTopY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinBaseLeftTopY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBaseLeftTopY.Properties.IsFloatValue = false;
            this.spinBaseLeftTopY.Properties.Mask.EditMask = "D00";
            this.spinBaseLeftTopY.Size = new System.Drawing.Size(50, 21);
            this.spinBaseLeftTopY.TabIndex = 1;
            this.spinBaseLeftTopY.Tag = "2";
            this.spinBaseLeftTopY.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinAdjustLeftBottomX
            // 
            this.spinAdjustLeftBottomX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAdjustLeftBottomX.Location = new System.Drawing.Point(211, 121);
            this.spinAdjustLeftBottomX.Name = "spinAdjustLeftBottomX";
            this.spinAdjustLeftBottomX.Properties.Appearance.Options.UseFont = true;
            this.spinAdjustLeftBottomX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinAdjustLeftBottomX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinAdjustLeftBottomX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinAdjustLeftBottomX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinAdjustLeftBottomX.Properties.IsFloatValue = false;
            this.spinAdjustLeftBottomX.Properties.Mask.EditMask = "D00";
            this.spinAdjustLeftBottomX.Size = new System.Drawing.Size(50, 21);
            this.spinAdjustLeftBottomX.TabIndex = 1;
            this.spinAdjustLeftBottomX.Tag = "17";
            this.spinAdjustLeftBottomX.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinAdjustRightBottomX
            // 
            this.spinAdjustRightBottomX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAdjustRightBottomX.Location = new System.Drawing.Point(211, 94);
            this.spinAdjustRightBottomX.Name = "spinAdjustRightBottomX";
            this.spinAdjustRightBottomX.Properties.Appearance.Options.UseFont = true;
            this.spinAdjustRightBottomX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinAdjustRightBottomX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinAdjustRightBottomX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinAdjustRightBottomX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinAdjustRightBottomX.Properties.IsFloatValue = false;
            this.spinAdjustRightBottomX.Properties.Mask.EditMask = "D00";
            this.spinAdjustRightBottomX.Size = new System.Drawing.Size(50, 21);
            this.spinAdjustRightBottomX.TabIndex = 1;
            this.spinAdjustRightBottomX.Tag = "15";
            this.spinAdjustRightBottomX.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinAdjustRightTopX
            // 
            this.spinAdjustRightTopX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAdjustRightTopX.Location = new System.Drawing.Point(211, 67);
            this.spinAdjustRightTopX.Name = "spinAdjustRightTopX";
            this.spinAdjustRightTopX.Properties.Appearance.Options.UseFont = true;
            this.spinAdjustRightTopX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinAdjustRightTopX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinAdjustRightTopX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinAdjustRightTopX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinAdjustRightTopX.Properties.IsFloatValue = false;
            this.spinAdjustRightTopX.Properties.Mask.EditMask = "D00";
            this.spinAdjustRightTopX.Size = new System.Drawing.Size(50, 21);
            this.spinAdjustRightTopX.TabIndex = 1;
            this.spinAdjustRightTopX.Tag = "13";
            this.spinAdjustRightTopX.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinAdjustLeftTopX
            // 
            this.spinAdjustLeftTopX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinAdjustLeftTopX.Location = new System.Drawing.Point(211, 40);
            this.spinAdjustLeftTopX.Name = "spinAdjustLeftTopX";
            this.spinAdjustLeftTopX.Properties.Appearance.Options.UseFont = true;
            this.spinAdjustLeftTopX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinAdjustLeftTopX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinAdjustLeftTopX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinAdjustLeftTopX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinAdjustLeftTopX.Properties.IsFloatValue = false;
            this.spinAdjustLeftTopX.Properties.Mask.EditMask = "D00";
            this.spinAdjustLeftTopX.Size = new System.Drawing.Size(50, 21);
            this.spinAdjustLeftTopX.TabIndex = 1;
            this.spinAdjustLeftTopX.Tag = "11";
            this.spinAdjustLeftTopX.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinBaseLeftBottomX
            // 
            this.spinBaseLeftBottomX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseLeftBottomX.Location = new System.Drawing.Point(102, 121);
            this.spinBaseLeftBottomX.Name = "spinBaseLeftBottomX";
            this.spinBaseLeftBottomX.Properties.Appearance.Options.UseFont = true;
            this.spinBaseLeftBottomX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinBaseLeftBottomX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinBaseLeftBottomX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinBaseLeftBottomX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBaseLeftBottomX.Properties.IsFloatValue = false;
            this.spinBaseLeftBottomX.Properties.Mask.EditMask = "D00";
            this.spinBaseLeftBottomX.Size = new System.Drawing.Size(50, 21);
            this.spinBaseLeftBottomX.TabIndex = 1;
            this.spinBaseLeftBottomX.Tag = "7";
            this.spinBaseLeftBottomX.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinBaseRightBottomX
            // 
            this.spinBaseRightBottomX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseRightBottomX.Location = new System.Drawing.Point(102, 94);
            this.spinBaseRightBottomX.Name = "spinBaseRightBottomX";
            this.spinBaseRightBottomX.Properties.Appearance.Options.UseFont = true;
            this.spinBaseRightBottomX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinBaseRightBottomX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinBaseRightBottomX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinBaseRightBottomX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBaseRightBottomX.Properties.IsFloatValue = false;
            this.spinBaseRightBottomX.Properties.Mask.EditMask = "D00";
            this.spinBaseRightBottomX.Size = new System.Drawing.Size(50, 21);
            this.spinBaseRightBottomX.TabIndex = 1;
            this.spinBaseRightBottomX.Tag = "5";
            this.spinBaseRightBottomX.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinBaseRightTopX
            // 
            this.spinBaseRightTopX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseRightTopX.Location = new System.Drawing.Point(102, 67);
            this.spinBaseRightTopX.Name = "spinBaseRightTopX";
            this.spinBaseRightTopX.Properties.Appearance.Options.UseFont = true;
            this.spinBaseRightTopX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinBaseRightTopX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinBaseRightTopX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinBaseRightTopX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBaseRightTopX.Properties.IsFloatValue = false;
            this.spinBaseRightTopX.Properties.Mask.EditMask = "D00";
            this.spinBaseRightTopX.Size = new System.Drawing.Size(50, 21);
            this.spinBaseRightTopX.TabIndex = 1;
            this.spinBaseRightTopX.Tag = "3";
            this.spinBaseRightTopX.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // spinBaseLeftTopX
            // 
            this.spinBaseLeftTopX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinBaseLeftTopX.Location = new System.Drawing.Point(102, 40);
            this.spinBaseLeftTopX.Name = "spinBaseLeftTopX";
            this.spinBaseLeftTopX.Properties.Appearance.Options.UseFont = true;
            this.spinBaseLeftTopX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinBaseLeftTopX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinBaseLeftTopX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinBaseLeftTopX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBaseLeftTopX.Properties.IsFloatValue = false;
            this.spinBaseLeftTopX.Properties.Mask.EditMask = "D00";
            this.spinBaseLeftTopX.Size = new System.Drawing.Size(50, 21);
            this.spinBaseLeftTopX.TabIndex = 1;
            this.spinBaseLeftTopX.Tag = "1";
            this.spinBaseLeftTopX.EditValueChanged += new System.EventHandler(this.EdgePoint_EditValueChanged);
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Location = new System.Drawing.Point(17, 124);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(75, 14);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "LeftBottom : ";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(17, 97);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(81, 14);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "RightBottom : ";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(17, 70);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(62, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "RightTop : ";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(249, 20);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(35, 14);
            this.labelControl12.TabIndex = 0;
            this.labelControl12.Text = "Adjust";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Location = new System.Drawing.Point(140, 20);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(25, 14);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "Base";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(17, 43);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(56, 14);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "LeftTop : ";
            // 
            // teldaliaGroupBox2
            // 
            this.teldaliaGroupBox2.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox2.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox2.BorderColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox2.BorderThickness = 1F;
            this.teldaliaGroupBox2.Controls.Add(this.trkBarZoomStep);
            this.teldaliaGroupBox2.Controls.Add(this.trkBarDelay);
            this.teldaliaGroupBox2.Controls.Add(this.chkAutoMode);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl13);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl10);
            this.teldaliaGroupBox2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.teldaliaGroupBox2.FixTopPositionOfBody = true;
            this.teldaliaGroupBox2.GroupImage = null;
            this.teldaliaGroupBox2.GroupTitle = "Etc Options";
            this.teldaliaGroupBox2.Location = new System.Drawing.Point(0, 161);
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            this.teldaliaGroupBox2.PaintGroupBox = false;
            this.teldaliaGroupBox2.RoundCorners = 5;
            this.teldaliaGroupBox2.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox2.ShadowControl = false;
            this.teldaliaGroupBox2.ShadowThickness = 3;
            this.teldaliaGroupBox2.ShowTitleGroupBox = true;
            this.teldaliaGroupBox2.ShowTitleGroupBoxBackground = false;
            this.teldaliaGroupBox2.Size = new System.Drawing.Size(322, 120);
            this.teldaliaGroupBox2.TabIndex = 12;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = stringFormat2;
            this.teldaliaGroupBox2.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // trkBarZoomStep
            // 
            this.trkBarZoomStep.Appearance.Options.UseFont = true;
            this.trkBarZoomStep.CurrentValue = 0;
            this.trkBarZoomStep.Location = new System.Drawing.Point(102, 78);
            this.trkBarZoomStep.Maximum = 10;
            this.trkBarZoomStep.Minimum = 0;
            this.trkBarZoomStep.Name = "trkBarZoomStep";
            this.trkBarZoomStep.NameText = "Zoom Step";
            this.trkBarZoomStep.Size = new System.Drawing.Size(212, 26);
            this.trkBarZoomStep.TabIndex = 15;
            this.trkBarZoomStep.UnitText = "(step)";
            this.trkBarZoomStep.VisibleNameLabel = false;
            this.trkBarZoomStep.VisibleRangeLabel = false;
            this.trkBarZoomStep.VisibleUnitLabel = true;
            this.trkBarZoomStep.CurrentValueChanged += new System.EventHandler(this.trkBarZoomStep_CurrentValueChanged);
            // 
            // trkBarDelay
            // 
            this.trkBarDelay.Appearance.Options.UseFont = true;
            this.trkBarDelay.CurrentValue = 0;
            this.trkBarDelay.Location = new System.Drawing.Point(102, 46);
            this.trkBarDelay.Maximum = 10;
            this.trkBarDelay.Minimum = 0;
            this.trkBarDelay.Name = "trkBarDelay";
            this.trkBarDelay.NameText = "Zoom Step";
            this.trkBarDelay.Size = new System.Drawing.Size(212, 26);
            this.trkBarDelay.TabIndex = 15;
            this.trkBarDelay.UnitText = "(ms)  ";
            this.trkBarDelay.VisibleNameLabel = false;
            this.trkBarDelay.VisibleRangeLabel = false;
            this.trkBarDelay.VisibleUnitLabel = true;
            this.trkBarDelay.CurrentValueChanged += new System.EventHandler(this.trkBarDelay_CurrentValueChanged);
            // 
            // chkAutoMode
            // 
            this.chkAutoMode.Location = new System.Drawing.Point(15, 22);
            this.chkAutoMode.Name = "chkAutoMode";
            this.chkAutoMode.Properties.Appearance.Options.UseFont = true;
            this.chkAutoMode.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkAutoMode.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkAutoMode.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkAutoMode.Properties.Caption = "Use Auto Tracking";
            this.chkAutoMode.Size = new System.Drawing.Size(135, 19);
            this.chkAutoMode.TabIndex = 2;
            this.chkAutoMode.CheckedChanged += new System.EventHandler(this.chkAutoMode_CheckedChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Location = new System.Drawing.Point(17, 85);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(73, 14);
            this.labelControl13.TabIndex = 0;
            this.labelControl13.Text = "Zoom Step : ";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(17, 52);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(41, 14);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "Delay : ";
            // 
            // tabPageBasePoint
            // 
            this.tabPageBasePoint.Controls.Add(this.panelControl1);
            this.tabPageBasePoint.Name = "tabPageBasePoint";
            this.tabPageBasePoint.Size = new System.Drawing.Size(322, 281);
            this.tabPageBasePoint.Text = "BasePoint";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.grpBasePoint);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(322, 281);
            this.panelControl1.TabIndex = 0;
            // 
            // grpBasePoint
            // 
            this.grpBasePoint.BackgroundColor = System.Drawing.Color.Transparent;
            this.grpBasePoint.BackgroundGradientColor = System.Drawing.Color.White;
            this.grpBasePoint.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.grpBasePoint.BorderColor = System.Drawing.Color.Black;
            this.grpBasePoint.BorderThickness = 1F;
            this.grpBasePoint.Controls.Add(this.spinPointZ);
            this.grpBasePoint.Controls.Add(this.spinPointY);
            this.grpBasePoint.Controls.Add(this.spinPointX);
            this.grpBasePoint.Controls.Add(this.labelControl6);
            this.grpBasePoint.Controls.Add(this.labelControl5);
            this.grpBasePoint.Controls.Add(this.labelControl2);
            this.grpBasePoint.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grpBasePoint.DisabledForeColor = System.Drawing.Color.Gray;
            this.grpBasePoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBasePoint.FixTopPositionOfBody = true;
            this.grpBasePoint.GroupImage = null;
            this.grpBasePoint.GroupTitle = "Base Point for Static Camera";
            this.grpBasePoint.Location = new System.Drawing.Point(0, 0);
            this.grpBasePoint.Name = "grpBasePoint";
            this.grpBasePoint.PaintGroupBox = false;
            this.grpBasePoint.RoundCorners = 5;
            this.grpBasePoint.ShadowColor = System.Drawing.Color.DarkGray;
            this.grpBasePoint.ShadowControl = false;
            this.grpBasePoint.ShadowThickness = 3;
            this.grpBasePoint.ShowTitleGroupBox = true;
            this.grpBasePoint.ShowTitleGroupBoxBackground = false;
            this.grpBasePoint.Size = new System.Drawing.Size(322, 221);
            this.grpBasePoint.TabIndex = 10;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.grpBasePoint.TitleStringFormat = stringFormat3;
            this.grpBasePoint.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // spinPointZ
            // 
            this.spinPointZ.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPointZ.Location = new System.Drawing.Point(123, 118);
            this.spinPointZ.Name = "spinPointZ";
            this.spinPointZ.Properties.Appearance.Options.UseFont = true;
            this.spinPointZ.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinPointZ.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinPointZ.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinPointZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPointZ.Properties.IsFloatValue = false;
            this.spinPointZ.Properties.Mask.EditMask = "D00";
            this.spinPointZ.Size = new System.Drawing.Size(100, 21);
            this.spinPointZ.TabIndex = 1;
            this.spinPointZ.EditValueChanged += new System.EventHandler(this.spinPointZ_EditValueChanged);
            // 
            // spinPointY
            // 
            this.spinPointY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPointY.Location = new System.Drawing.Point(123, 91);
            this.spinPointY.Name = "spinPointY";
            this.spinPointY.Properties.Appearance.Options.UseFont = true;
            this.spinPointY.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinPointY.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinPointY.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinPointY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPointY.Properties.IsFloatValue = false;
            this.spinPointY.Properties.Mask.EditMask = "D00";
            this.spinPointY.Size = new System.Drawing.Size(100, 21);
            this.spinPointY.TabIndex = 1;
            this.spinPointY.EditValueChanged += new System.EventHandler(this.spinPointY_EditValueChanged);
            // 
            // spinPointX
            // 
            this.spinPointX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPointX.Location = new System.Drawing.Point(123, 64);
            this.spinPointX.Name = "spinPointX";
            this.spinPointX.Properties.Appearance.Options.UseFont = true;
            this.spinPointX.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinPointX.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinPointX.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinPointX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPointX.Properties.IsFloatValue = false;
            this.spinPointX.Properties.Mask.EditMask = "D00";
            this.spinPointX.Size = new System.Drawing.Size(100, 21);
            this.spinPointX.TabIndex = 1;
            this.spinPointX.EditValueChanged += new System.EventHandler(this.spinPointX_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(83, 121);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(19, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Z : ";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(83, 94);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(20, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Y : ";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(83, 66);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(19, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "X : ";
            // 
            // ptzController1
            // 
            this.ptzController1.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.ptzController1.Appearance.Options.UseBackColor = true;
            this.ptzController1.Appearance.Options.UseFont = true;
            this.ptzController1.AutoHideAuxGroup = false;
            this.ptzController1.AutoHideMenuGroup = false;
            this.ptzController1.AutoHidePresetGroup = false;
            this.ptzController1.AutoHideTourGroup = false;
            this.ptzController1.AutoSize = true;
            this.ptzController1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ptzController1.Location = new System.Drawing.Point(349, 319);
            this.ptzController1.Name = "ptzController1";
            this.ptzController1.ShowAuxGroup = false;
            this.ptzController1.ShowMenuGroup = false;
            this.ptzController1.ShowPresetGroup = false;
            this.ptzController1.ShowTourGroup = false;
            this.ptzController1.Size = new System.Drawing.Size(323, 181);
            this.ptzController1.TabIndex = 12;
            // 
            // lookUpStaticCameras
            // 
            this.lookUpStaticCameras.Location = new System.Drawing.Point(181, 37);
            this.lookUpStaticCameras.Name = "lookUpStaticCameras";
            this.lookUpStaticCameras.Properties.Appearance.Options.UseFont = true;
            this.lookUpStaticCameras.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpStaticCameras.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpStaticCameras.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpStaticCameras.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpStaticCameras.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpStaticCameras.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpStaticCameras.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name2", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpStaticCameras.Properties.DisplayMember = "DisplayText";
            this.lookUpStaticCameras.Properties.NullText = " ";
            this.lookUpStaticCameras.Properties.ShowHeader = false;
            this.lookUpStaticCameras.Properties.ValueMember = "Tag";
            this.lookUpStaticCameras.Size = new System.Drawing.Size(162, 21);
            this.lookUpStaticCameras.TabIndex = 11;
            this.lookUpStaticCameras.EditValueChanged += new System.EventHandler(this.lookUpStaticCameras_EditValueChanged);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageButtons1.Location = new System.Drawing.Point(2, 595);
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.Size = new System.Drawing.Size(776, 37);
            this.pageButtons1.TabIndex = 9;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.Location = new System.Drawing.Point(21, 11);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(553, 14);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "Please match center point of static camera and tracking camera use by controller of tracking camera.";
            // 
            // liveViewTracking
            // 
            this.liveViewTracking.AllowDrag = false;
            this.liveViewTracking.BackColor = System.Drawing.Color.Gainsboro;
            this.liveViewTracking.BaseSize = 1;
            this.liveViewTracking.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveViewTracking.CurrentPage = 1;
            this.liveViewTracking.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveViewTracking.IsLocked = false;
            this.liveViewTracking.LayoutString = "1;";
            this.liveViewTracking.Location = new System.Drawing.Point(349, 60);
            this.liveViewTracking.MaximumChannel = 128;
            this.liveViewTracking.Name = "liveViewTracking";
            this.liveViewTracking.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveViewTracking.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveViewTracking.PopupHandler = null;
            this.liveViewTracking.SelectedTile = null;
            this.liveViewTracking.Size = new System.Drawing.Size(322, 242);
            this.liveViewTracking.TabIndex = 7;
            // 
            // liveViewStatic
            // 
            this.liveViewStatic.AllowDrag = false;
            this.liveViewStatic.BackColor = System.Drawing.Color.Gainsboro;
            this.liveViewStatic.BaseSize = 1;
            this.liveViewStatic.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveViewStatic.CurrentPage = 1;
            this.liveViewStatic.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveViewStatic.IsLocked = false;
            this.liveViewStatic.LayoutString = "1;";
            this.liveViewStatic.Location = new System.Drawing.Point(21, 60);
            this.liveViewStatic.MaximumChannel = 128;
            this.liveViewStatic.Name = "liveViewStatic";
            this.liveViewStatic.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveViewStatic.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveViewStatic.PopupHandler = null;
            this.liveViewStatic.SelectedTile = null;
            this.liveViewStatic.SelectionColor = System.Drawing.Color.Transparent;
            this.liveViewStatic.Size = new System.Drawing.Size(322, 242);
            this.liveViewStatic.TabIndex = 7;
            // 
            // lblTrackingCamera
            // 
            this.lblTrackingCamera.Appearance.Options.UseFont = true;
            this.lblTrackingCamera.Appearance.Options.UseTextOptions = true;
            this.lblTrackingCamera.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTrackingCamera.AutoEllipsis = true;
            this.lblTrackingCamera.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTrackingCamera.Location = new System.Drawing.Point(462, 38);
            this.lblTrackingCamera.Name = "lblTrackingCamera";
            this.lblTrackingCamera.Size = new System.Drawing.Size(209, 18);
            this.lblTrackingCamera.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(349, 40);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(90, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Tracking Camera";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(21, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Static Camera";
            // 
            // PageTrackingOption
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.configPagePanel1);
            this.Name = "PageTrackingOption";
            this.Size = new System.Drawing.Size(796, 637);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageTrackingBasePoint_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.configPagePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlOption)).EndInit();
            this.tabControlOption.ResumeLayout(false);
            this.tabPageEdgePoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustLeftBottomY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustRightBottomY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustRightTopY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustLeftTopY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseLeftBottomY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseRightBottomY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseRightTopY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseLeftTopY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustLeftBottomX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustRightBottomX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustRightTopX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinAdjustLeftTopX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseLeftBottomX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseRightBottomX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseRightTopX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBaseLeftTopX.Properties)).EndInit();
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoMode.Properties)).EndInit();
            this.tabPageBasePoint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.grpBasePoint.ResumeLayout(false);
            this.grpBasePoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPointZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPointY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPointX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpStaticCameras.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private ConfigPagePanel configPagePanel1;
        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveViewTracking;
        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveViewStatic;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox grpBasePoint;
        private Teldalia.Client.Shared.Controls.PTZControl.PTZController ptzController1;
        private DevExpress.XtraEditors.LookUpEdit lookUpStaticCameras;
        private DevExpress.XtraEditors.LabelControl lblTrackingCamera;
        private DevExpress.XtraEditors.SpinEdit spinPointZ;
        private DevExpress.XtraEditors.SpinEdit spinPointY;
        private DevExpress.XtraEditors.SpinEdit spinPointX;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton butGetCurrentPoint;
        private DevExpress.XtraTab.XtraTabControl tabControlOption;
        private DevExpress.XtraTab.XtraTabPage tabPageBasePoint;
        private DevExpress.XtraTab.XtraTabPage tabPageEdgePoint;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox1;
        private DevExpress.XtraEditors.SpinEdit spinBaseLeftTopX;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit spinAdjustLeftBottomY;
        private DevExpress.XtraEditors.SpinEdit spinAdjustRightBottomY;
        private DevExpress.XtraEditors.SpinEdit spinAdjustRightTopY;
        private DevExpress.XtraEditors.SpinEdit spinAdjustLeftTopY;
        private DevExpress.XtraEditors.SpinEdit spinBaseLeftBottomY;
        private DevExpress.XtraEditors.SpinEdit spinBaseRightBottomY;
        private DevExpress.XtraEditors.SpinEdit spinBaseRightTopY;
        private DevExpress.XtraEditors.SpinEdit spinBaseLeftTopY;
        private DevExpress.XtraEditors.SpinEdit spinAdjustLeftBottomX;
        private DevExpress.XtraEditors.SpinEdit spinAdjustRightBottomX;
        private DevExpress.XtraEditors.SpinEdit spinAdjustRightTopX;
        private DevExpress.XtraEditors.SpinEdit spinAdjustLeftTopX;
        private DevExpress.XtraEditors.SpinEdit spinBaseLeftBottomX;
        private DevExpress.XtraEditors.SpinEdit spinBaseRightBottomX;
        private DevExpress.XtraEditors.SpinEdit spinBaseRightTopX;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtCurrentPoint;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox2;
        private DevExpress.XtraEditors.CheckEdit chkAutoMode;
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarDelay;
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarZoomStep;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
    }
}
