namespace Teldalia.Client.Shared.Controls
{
    partial class HotspotControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotspotControl));
            this.timerFocusCheck = new System.Windows.Forms.Timer(this.components);
            this.timerZoom = new System.Windows.Forms.Timer(this.components);
            this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.panView = new DevExpress.XtraEditors.PanelControl();
            this.searchView = new Teldalia.Client.Shared.Controls.DisplayControl.SearchView();
            this.liveView = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.layoutControls = new TeldaliaTableLayoutPanel();
            this.btnStop = new TeldaliaButton();
            this.btnZoomOut = new TeldaliaButton();
            this.btnReset = new TeldaliaButton();
            this.btnZoomIn = new TeldaliaButton();
            this.zoomController1 = new Teldalia.Client.Shared.Controls.DisplayControl.ZoomController(this.components);
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panView)).BeginInit();
            this.panView.SuspendLayout();
            this.layoutControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerFocusCheck
            // 
            this.timerFocusCheck.Interval = 500;
            this.timerFocusCheck.Tick += new System.EventHandler(this.timerFocusCheck_Tick);
            // 
            // timerZoom
            // 
            this.timerZoom.Tick += new System.EventHandler(this.timerZoom_Tick);
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panView, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.layoutControls, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // panView
            // 
            this.panView.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panView.Appearance.BackColor")));
            this.panView.Appearance.Options.UseBackColor = true;
            this.panView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panView.Controls.Add(this.searchView);
            this.panView.Controls.Add(this.liveView);
            resources.ApplyResources(this.panView, "panView");
            this.panView.Name = "panView";
            // 
            // searchView
            // 
            this.searchView.AllowDrag = true;
            this.searchView.AllowStretching = true;
            this.searchView.BaseSize = 1;
            this.searchView.CurrentPage = 1;
            this.searchView.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.searchView, "searchView");
            this.searchView.EnableRender = true;
            this.searchView.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.searchView.LayoutString = "1;";
            this.searchView.LoadingBackgroundImage = VideoManagerBackgroundImage.Loading;
            this.searchView.Name = "searchView";
            this.searchView.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.searchView.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.searchView.PopupHandler = null;
            this.searchView.SelectionColor = System.Drawing.Color.Transparent;
            this.searchView.TileKeyMapEnabled = true;
            this.searchView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DisplayControl_MouseUp);
            // 
            // liveView
            // 
            this.liveView.AllowDrag = true;
            this.liveView.AllowStretching = true;
            this.liveView.BaseSize = 1;
            this.liveView.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView.CurrentPage = 1;
            this.liveView.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.liveView, "liveView");
            this.liveView.EnableRender = true;
            this.liveView.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView.LayoutString = "1;";
            this.liveView.LoadingBackgroundImage = VideoManagerBackgroundImage.Loading;
            this.liveView.Name = "liveView";
            this.liveView.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.liveView.PopupHandler = null;
            this.liveView.PTZKeyMapEnabled = true;
            this.liveView.SelectionColor = System.Drawing.Color.Transparent;
            this.liveView.TileKeyMapEnabled = true;
            this.liveView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DisplayControl_MouseUp);
            // 
            // layoutControls
            // 
            resources.ApplyResources(this.layoutControls, "layoutControls");
            this.layoutControls.Controls.Add(this.btnStop, 3, 0);
            this.layoutControls.Controls.Add(this.btnZoomOut, 0, 0);
            this.layoutControls.Controls.Add(this.btnReset, 2, 0);
            this.layoutControls.Controls.Add(this.btnZoomIn, 1, 0);
            this.layoutControls.Name = "layoutControls";
            // 
            // btnStop
            // 
            this.btnStop.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnStop.Appearance.Font")));
            this.btnStop.Appearance.Options.UseFont = true;
            this.btnStop.ButtonImage = null;
            this.btnStop.ButtonImage_Click = null;
            this.btnStop.ButtonImage_Disabled = null;
            this.btnStop.ButtonImage_Over = null;
            this.btnStop.ButtonImage_Region = null;
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnZoomOut.Appearance.Font")));
            this.btnZoomOut.Appearance.Options.UseFont = true;
            this.btnZoomOut.ButtonImage = null;
            this.btnZoomOut.ButtonImage_Click = null;
            this.btnZoomOut.ButtonImage_Disabled = null;
            this.btnZoomOut.ButtonImage_Over = null;
            this.btnZoomOut.ButtonImage_Region = null;
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomOut_MouseDown);
            this.btnZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoomOut_MouseUp);
            // 
            // btnReset
            // 
            this.btnReset.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnReset.Appearance.Font")));
            this.btnReset.Appearance.Options.UseFont = true;
            this.btnReset.ButtonImage = null;
            this.btnReset.ButtonImage_Click = null;
            this.btnReset.ButtonImage_Disabled = null;
            this.btnReset.ButtonImage_Over = null;
            this.btnReset.ButtonImage_Region = null;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnZoomIn.Appearance.Font")));
            this.btnZoomIn.Appearance.Options.UseFont = true;
            this.btnZoomIn.ButtonImage = null;
            this.btnZoomIn.ButtonImage_Click = null;
            this.btnZoomIn.ButtonImage_Disabled = null;
            this.btnZoomIn.ButtonImage_Over = null;
            this.btnZoomIn.ButtonImage_Region = null;
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomIn_MouseDown);
            this.btnZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoomIn_MouseUp);
            // 
            // zoomController1
            // 
            this.zoomController1.ChangeZoomUseMouseWheel = false;
            this.zoomController1.DisplayControl = this.liveView;
            this.zoomController1.Enabled = true;
            this.zoomController1.LockZoom = false;
            this.zoomController1.TrackerLineColor = System.Drawing.Color.Yellow;
            this.zoomController1.UseAsTracker = true;
            this.zoomController1.ZoomPercent = 100;
            // 
            // HotspotControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Name = "HotspotControl";
            resources.ApplyResources(this, "$this");
            this.Click += new System.EventHandler(this.HotspotControl_Click);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panView)).EndInit();
            this.panView.ResumeLayout(false);
            this.layoutControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TeldaliaButton btnZoomIn;
        private TeldaliaButton btnZoomOut;
        private TeldaliaButton btnReset;
        private TeldaliaButton btnStop;
        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveView;
        private Teldalia.Client.Shared.Controls.DisplayControl.SearchView searchView;
        private Teldalia.Client.Shared.Controls.DisplayControl.ZoomController zoomController1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panView;
        private TeldaliaTableLayoutPanel layoutControls;
        private System.Windows.Forms.Timer timerFocusCheck;
        private System.Windows.Forms.Timer timerZoom;
    }
}
