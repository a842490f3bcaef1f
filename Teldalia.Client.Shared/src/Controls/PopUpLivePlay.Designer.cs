namespace Teldalia.Client.Shared.Controls
{
    partial class PopUpLivePlay
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopUpLivePlay));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.liveView = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.teldaliaGroupBox1 = new TeldaliaGroupBox();
            this.ptzControlSmall1 = new Teldalia.Client.Shared.Controls.PTZControl.PTZControlSmall();
            this.teldaliaGroupBox2 = new TeldaliaGroupBox();
            this.zoomSliderControlReSize = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.volumeSliderControl = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.labelControlCodec = new DevExpress.XtraEditors.LabelControl();
            this.btnVolume = new TeldaliaButton();
            this.zoomSliderControl = new Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl();
            this.labelControlQuality = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWatermarkKey = new DevExpress.XtraEditors.LabelControl();
            this.chkMoveZoomTracker = new TeldaliaButton();
            this.btnRole = new TeldaliaButton();
            this.linkLabelContol = new System.Windows.Forms.LinkLabel();
            this.zoomController1 = new Teldalia.Client.Shared.Controls.DisplayControl.ZoomController(this.components);
            this.screenPTZController1 = new Teldalia.Client.Shared.Controls.DisplayControl.ScreenPTZController(this.components);
            this.actualSizeController1 = new Teldalia.Client.Shared.Controls.DisplayControl.ActualSizeController(this.components);
            this.panelDisplay.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.teldaliaGroupBox1.SuspendLayout();
            this.teldaliaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDisplay
            // 
            this.panelDisplay.BackColor = System.Drawing.Color.Transparent;
            this.panelDisplay.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelDisplay, "panelDisplay");
            this.panelDisplay.Name = "panelDisplay";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.DimGray;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.linkLabelContol, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.liveView, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // liveView
            // 
            this.liveView.AllowDrag = true;
            this.liveView.AllowStretching = true;
            resources.ApplyResources(this.liveView, "liveView");
            this.liveView.BackColor = System.Drawing.Color.Silver;
            this.liveView.BaseSize = 1;
            this.liveView.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView.CombineMouseEvent = false;
            this.liveView.CurrentPage = 1;
            this.liveView.Cursor = System.Windows.Forms.Cursors.Default;
            this.liveView.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView.LayoutString = "1;";
            this.liveView.Name = "liveView";
            this.liveView.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView.PopupHandler = null;
            this.liveView.PTZKeyMapEnabled = true;
            this.liveView.TileKeyMapEnabled = true;
            this.liveView.Load += new System.EventHandler(this.liveView_Load);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.teldaliaGroupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.teldaliaGroupBox2, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // teldaliaGroupBox1
            // 
            this.teldaliaGroupBox1.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox1.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox1.BorderColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BorderThickness = 1F;
            this.teldaliaGroupBox1.Controls.Add(this.ptzControlSmall1);
            this.teldaliaGroupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.DisabledForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.FixTopPositionOfBody = false;
            this.teldaliaGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox1.GroupImage = null;
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            this.teldaliaGroupBox1.PaintGroupBox = true;
            this.teldaliaGroupBox1.RoundCorners = 5;
            this.teldaliaGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.ShadowControl = false;
            this.teldaliaGroupBox1.ShadowThickness = 3;
            this.teldaliaGroupBox1.ShowTitleGroupBox = false;
            this.teldaliaGroupBox1.ShowTitleGroupBoxBackground = true;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox1.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox1.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // ptzControlSmall1
            // 
            this.ptzControlSmall1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ptzControlSmall1, "ptzControlSmall1");
            this.ptzControlSmall1.Name = "ptzControlSmall1";
            this.ptzControlSmall1.PTZCommandFired += new Teldalia.Client.Shared.Interfaces.PTZCommandHandler(this.ptzControlSmall1_PTZCommandFired);
            // 
            // teldaliaGroupBox2
            // 
            this.teldaliaGroupBox2.BackgroundColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.teldaliaGroupBox2.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox2.BorderColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BorderThickness = 1F;
            this.teldaliaGroupBox2.Controls.Add(this.zoomSliderControlReSize);
            this.teldaliaGroupBox2.Controls.Add(this.volumeSliderControl);
            this.teldaliaGroupBox2.Controls.Add(this.labelControlCodec);
            this.teldaliaGroupBox2.Controls.Add(this.btnVolume);
            this.teldaliaGroupBox2.Controls.Add(this.zoomSliderControl);
            this.teldaliaGroupBox2.Controls.Add(this.labelControlQuality);
            this.teldaliaGroupBox2.Controls.Add(this.labelControlWatermarkKey);
            this.teldaliaGroupBox2.Controls.Add(this.chkMoveZoomTracker);
            this.teldaliaGroupBox2.Controls.Add(this.btnRole);
            this.teldaliaGroupBox2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.DisabledForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.FixTopPositionOfBody = false;
            this.teldaliaGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox2.GroupImage = null;
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            this.teldaliaGroupBox2.PaintGroupBox = true;
            this.teldaliaGroupBox2.RoundCorners = 5;
            this.teldaliaGroupBox2.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox2.ShadowControl = false;
            this.teldaliaGroupBox2.ShadowThickness = 3;
            this.teldaliaGroupBox2.ShowTitleGroupBox = false;
            this.teldaliaGroupBox2.ShowTitleGroupBoxBackground = true;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = stringFormat2;
            this.teldaliaGroupBox2.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // zoomSliderControlReSize
            // 
            resources.ApplyResources(this.zoomSliderControlReSize, "zoomSliderControlReSize");
            this.zoomSliderControlReSize.BackColor = System.Drawing.Color.Transparent;
            this.zoomSliderControlReSize.BarInnerColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.zoomSliderControlReSize.BarOuterColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.zoomSliderControlReSize.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.zoomSliderControlReSize.ElapseBaseValue = 0;
            this.zoomSliderControlReSize.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.zoomSliderControlReSize.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.zoomSliderControlReSize.LargeChange = ((uint)(5u));
            this.zoomSliderControlReSize.Name = "zoomSliderControlReSize";
            this.zoomSliderControlReSize.SmallChange = ((uint)(1u));
            this.zoomSliderControlReSize.ThumbInnerColor = System.Drawing.Color.Gainsboro;
            this.zoomSliderControlReSize.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.zoomSliderControlReSize.ThumbPenColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.zoomSliderControlReSize.ThumbRoundRectSize = new System.Drawing.Size(3, 3);
            this.zoomSliderControlReSize.ThumbSize = 5;
            this.zoomSliderControlReSize.Value = 100;
            this.zoomSliderControlReSize.ValueChanged += new System.EventHandler(this.zoomSliderControlReSize_ValueChanged);
            // 
            // volumeSliderControl
            // 
            resources.ApplyResources(this.volumeSliderControl, "volumeSliderControl");
            this.volumeSliderControl.BackColor = System.Drawing.Color.Transparent;
            this.volumeSliderControl.BarInnerColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.volumeSliderControl.BarOuterColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.volumeSliderControl.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.volumeSliderControl.ElapseBaseValue = 0;
            this.volumeSliderControl.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.volumeSliderControl.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.volumeSliderControl.LargeChange = ((uint)(5u));
            this.volumeSliderControl.Name = "volumeSliderControl";
            this.volumeSliderControl.SmallChange = ((uint)(1u));
            this.volumeSliderControl.ThumbInnerColor = System.Drawing.Color.Gainsboro;
            this.volumeSliderControl.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.volumeSliderControl.ThumbPenColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.volumeSliderControl.ThumbRoundRectSize = new System.Drawing.Size(3, 3);
            this.volumeSliderControl.ThumbSize = 5;
            this.volumeSliderControl.ValueChanged += new System.EventHandler(this.volumeSliderControl_ValueChanged);
            // 
            // labelControlCodec
            // 
            this.labelControlCodec.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlCodec.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControlCodec, "labelControlCodec");
            this.labelControlCodec.Name = "labelControlCodec";
            // 
            // btnVolume
            // 
            resources.ApplyResources(this.btnVolume, "btnVolume");
            this.btnVolume.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVolume.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnVolume.Appearance.Options.UseFont = true;
            this.btnVolume.Appearance.Options.UseForeColor = true;
            this.btnVolume.AutoSizeToImage = false;
            this.btnVolume.ButtonImage = Teldalia.SharedResources.SharedResources.Volume_Normal_icon;
            this.btnVolume.ButtonImage_Click = Teldalia.SharedResources.SharedResources.Volume_Normal_Red_icon;
            this.btnVolume.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.Volume_Disabled_icon;
            this.btnVolume.ButtonImage_Over = Teldalia.SharedResources.SharedResources.Volume_Pressed_icon;
            this.btnVolume.ButtonImage_Region = null;
            this.btnVolume.ButtonType = TeldaliaButtonTypeEnum.Check;
            this.btnVolume.Name = "btnVolume";
            this.btnVolume.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnVolume.Click += new System.EventHandler(this.btnVolume_Click);
            // 
            // zoomSliderControl
            // 
            resources.ApplyResources(this.zoomSliderControl, "zoomSliderControl");
            this.zoomSliderControl.BackColor = System.Drawing.Color.Transparent;
            this.zoomSliderControl.BarInnerColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.zoomSliderControl.BarOuterColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.zoomSliderControl.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.zoomSliderControl.ElapseBaseValue = 0;
            this.zoomSliderControl.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.zoomSliderControl.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.zoomSliderControl.LargeChange = ((uint)(5u));
            this.zoomSliderControl.Name = "zoomSliderControl";
            this.zoomSliderControl.SmallChange = ((uint)(1u));
            this.zoomSliderControl.ThumbInnerColor = System.Drawing.Color.Gainsboro;
            this.zoomSliderControl.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.zoomSliderControl.ThumbPenColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.zoomSliderControl.ThumbRoundRectSize = new System.Drawing.Size(3, 3);
            this.zoomSliderControl.ThumbSize = 5;
            this.zoomSliderControl.Value = 100;
            this.zoomSliderControl.ValueChanged += new System.EventHandler(this.zoomSliderControl_ValueChanged);
            // 
            // labelControlQuality
            // 
            this.labelControlQuality.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlQuality.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControlQuality, "labelControlQuality");
            this.labelControlQuality.Name = "labelControlQuality";
            // 
            // labelControlWatermarkKey
            // 
            this.labelControlWatermarkKey.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlWatermarkKey.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControlWatermarkKey, "labelControlWatermarkKey");
            this.labelControlWatermarkKey.Name = "labelControlWatermarkKey";
            // 
            // chkMoveZoomTracker
            // 
            resources.ApplyResources(this.chkMoveZoomTracker, "chkMoveZoomTracker");
            this.chkMoveZoomTracker.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMoveZoomTracker.Appearance.ForeColor = System.Drawing.Color.White;
            this.chkMoveZoomTracker.Appearance.Options.UseFont = true;
            this.chkMoveZoomTracker.Appearance.Options.UseForeColor = true;
            this.chkMoveZoomTracker.AutoSizeToImage = false;
            this.chkMoveZoomTracker.ButtonImage = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeDrag_Normal;
            this.chkMoveZoomTracker.ButtonImage_Click = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeDrag_Over;
            this.chkMoveZoomTracker.ButtonImage_Disabled = null;
            this.chkMoveZoomTracker.ButtonImage_Over = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeDrag_Over;
            this.chkMoveZoomTracker.ButtonImage_Region = null;
            this.chkMoveZoomTracker.ButtonType = TeldaliaButtonTypeEnum.Check;
            this.chkMoveZoomTracker.Name = "chkMoveZoomTracker";
            this.chkMoveZoomTracker.TextStyle = TeldaliaButtonTextStyle.Center;
            this.chkMoveZoomTracker.CheckedChanged += new System.EventHandler(this.chkMoveZoomTracker_CheckedChanged);
            // 
            // btnRole
            // 
            resources.ApplyResources(this.btnRole, "btnRole");
            this.btnRole.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRole.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnRole.Appearance.Options.UseFont = true;
            this.btnRole.Appearance.Options.UseForeColor = true;
            this.btnRole.AutoSizeToImage = false;
            this.btnRole.ButtonImage = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Normal;
            this.btnRole.ButtonImage_Click = null;
            this.btnRole.ButtonImage_Disabled = null;
            this.btnRole.ButtonImage_Over = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Over;
            this.btnRole.ButtonImage_Region = null;
            this.btnRole.Name = "btnRole";
            this.btnRole.TextStyle = TeldaliaButtonTextStyle.Center;
            this.btnRole.Click += new System.EventHandler(this.btnRole_Click);
            // 
            // linkLabelContol
            // 
            resources.ApplyResources(this.linkLabelContol, "linkLabelContol");
            this.linkLabelContol.LinkColor = System.Drawing.Color.White;
            this.linkLabelContol.Name = "linkLabelContol";
            this.linkLabelContol.TabStop = true;
            this.linkLabelContol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelContol_LinkClicked);
            // 
            // zoomController1
            // 
            this.zoomController1.ChangeZoomUseMouseWheel = false;
            this.zoomController1.DisplayControl = this.liveView;
            this.zoomController1.Enabled = true;
            this.zoomController1.LockZoom = false;
            this.zoomController1.TrackerLineColor = System.Drawing.Color.Yellow;
            this.zoomController1.UseAsTracker = false;
            this.zoomController1.ZoomPercent = 100;
            this.zoomController1.ZoomChanged += new Teldalia.Client.Shared.Controls.DisplayControl.ZoomControllerEventHandler(this.zoomController_ZoomChanged);
            // 
            // screenPTZController1
            // 
            this.screenPTZController1.DisplayControl = this.liveView;
            this.screenPTZController1.DotRadius = 4;
            this.screenPTZController1.EnabledTarget = false;
            this.screenPTZController1.ForegroundColor1 = System.Drawing.Color.CornflowerBlue;
            this.screenPTZController1.ForegroundColor2 = System.Drawing.Color.LightGray;
            this.screenPTZController1.UseControlShiftKey = true;
            // 
            // actualSizeController1
            // 
            this.actualSizeController1.DisplayControl = this.liveView;
            this.actualSizeController1.ResizeRateChanged += new System.EventHandler(this.actualSizeController1_ResizeRateChanged);
            // 
            // PopUpLivePlay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelDisplay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopUpLivePlay";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PopUpLivePlay_FormClosed);
            this.panelDisplay.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelDisplay;
        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveView;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl zoomSliderControl;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl volumeSliderControl;
        private TeldaliaButton btnRole;
        private TeldaliaButton chkMoveZoomTracker;
        private TeldaliaButton btnVolume;
        private Teldalia.Client.Shared.Controls.DisplayControl.ZoomController zoomController1;
        private Teldalia.Client.Shared.Controls.DisplayControl.ScreenPTZController screenPTZController1;
        private Teldalia.Client.Shared.Controls.PTZControl.PTZControlSmall ptzControlSmall1;
        private Teldalia.Client.Shared.Controls.TeldaliaSliderControl.TeldaliaSliderControl zoomSliderControlReSize;
        private Teldalia.Client.Shared.Controls.DisplayControl.ActualSizeController actualSizeController1;
        private TeldaliaGroupBox teldaliaGroupBox2;
        private DevExpress.XtraEditors.LabelControl labelControlCodec;
        private DevExpress.XtraEditors.LabelControl labelControlQuality;
        private DevExpress.XtraEditors.LabelControl labelControlWatermarkKey;
        private TeldaliaGroupBox teldaliaGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.LinkLabel linkLabelContol;
    }
}
