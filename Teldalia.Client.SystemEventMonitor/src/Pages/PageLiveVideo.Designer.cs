namespace Teldalia.Client.SystemEventMonitor.Pages
{
    partial class PageLiveVideo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private Client.Shared.Controls.DisplayControl.LiveView liveView1;
        private Client.Shared.Controls.PTZControl.PTZController ptzController1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.ptzController1 = new Teldalia.Client.Shared.Controls.PTZControl.PTZController();
            this.liveView1 = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = null;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Location = new System.Drawing.Point(0, 243);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 258;
            this.navBarControl1.OptionsNavPane.ShowExpandButton = false;
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl1.Size = new System.Drawing.Size(325, 395);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinExplorerBarViewInfoRegistrator();
            this.navBarControl1.CustomDrawGroupCaption += new DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventHandler(this.navBarControl1_CustomDrawGroupCaption);
            // 
            // ptzController1
            // 
            this.ptzController1.Appearance.Options.UseFont = true;
            this.ptzController1.AutoSize = true;
            this.ptzController1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ptzController1.Location = new System.Drawing.Point(3, 252);
            this.ptzController1.Name = "ptzController1";
            this.ptzController1.Size = new System.Drawing.Size(323, 195);
            this.ptzController1.TabIndex = 0;
            this.ptzController1.SizeChanged += new System.EventHandler(this.ptzController1_SizeChanged);
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = false;
            this.liveView1.AllowStretching = true;
            this.liveView1.BaseSize = 1;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView1.CurrentPage = 1;
            this.liveView1.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.LayoutString = "1;";
            this.liveView1.Location = new System.Drawing.Point(4, 3);
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.NoSignal;
            this.liveView1.PopupHandler = null;
            this.liveView1.PTZKeyMapEnabled = true;
            this.liveView1.SelectionColor = System.Drawing.Color.Transparent;
            this.liveView1.Size = new System.Drawing.Size(324, 243);
            this.liveView1.TabIndex = 0;
            this.liveView1.TileKeyMapEnabled = true;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.ptzController1);
            this.xtraScrollableControl1.Controls.Add(this.liveView1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(493, 751);
            this.xtraScrollableControl1.TabIndex = 2;
            // 
            // PageLiveVideo
            // 
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.navBarControl1);
            this.Name = "PageLiveVideo";
            this.Size = new System.Drawing.Size(493, 751);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
