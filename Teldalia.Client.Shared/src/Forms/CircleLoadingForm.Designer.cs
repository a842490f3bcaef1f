namespace Teldalia.Client.Shared.Forms
{
    partial class CircleLoadingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CircleLoadingForm));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.teldaliaGroupBox = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.loadingCircle1 = new Teldalia.Client.Shared.Controls.LoadingCircle(this.components);
            this.lblTitle = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.lblContents = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.teldaliaGroupBox.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teldaliaGroupBox
            // 
            resources.ApplyResources(this.teldaliaGroupBox, "teldaliaGroupBox");
            this.teldaliaGroupBox.BackgroundColor = System.Drawing.Color.Black;
            this.teldaliaGroupBox.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox.BorderColor = System.Drawing.Color.Lime;
            this.teldaliaGroupBox.BorderThickness = 1F;
            this.teldaliaGroupBox.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.teldaliaGroupBox.CustomGroupBoxColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox.DisabledForeColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox.FixTopPositionOfBody = false;
            this.teldaliaGroupBox.GroupImage = null;
            this.teldaliaGroupBox.Name = "teldaliaGroupBox";
            this.teldaliaGroupBox.PaintGroupBox = false;
            this.teldaliaGroupBox.RoundCorners = 5;
            this.teldaliaGroupBox.ShadowColor = System.Drawing.Color.Gainsboro;
            this.teldaliaGroupBox.ShadowControl = false;
            this.teldaliaGroupBox.ShadowThickness = 3;
            this.teldaliaGroupBox.ShowTitleGroupBox = false;
            this.teldaliaGroupBox.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox.TitleStringMargin = new System.Windows.Forms.Padding(0);
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.loadingCircle1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lblTitle, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lblContents, 1, 1);
            this.teldaliaTableLayoutPanel1.MinimumSize = new System.Drawing.Size(10, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Color = System.Drawing.Color.Lime;
            resources.ApplyResources(this.loadingCircle1, "loadingCircle1");
            this.loadingCircle1.InnerCircleRadius = 6;
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 9;
            this.loadingCircle1.OuterCircleRadius = 7;
            this.loadingCircle1.RotationSpeed = 100;
            this.teldaliaTableLayoutPanel1.SetRowSpan(this.loadingCircle1, 2);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.StylePreset = Teldalia.Client.Shared.Controls.LoadingCircle.StylePresets.Firefox;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblContents
            // 
            resources.ApplyResources(this.lblContents, "lblContents");
            this.lblContents.Appearance.ForeColor = System.Drawing.Color.Yellow;
            this.lblContents.Appearance.Options.UseForeColor = true;
            this.lblContents.Appearance.Options.UseTextOptions = true;
            this.lblContents.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblContents.Name = "lblContents";
            // 
            // CircleLoadingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.teldaliaGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CircleLoadingForm";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.CircleLoadingForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CircleLoadingForm_FormClosing);
            this.teldaliaGroupBox.ResumeLayout(false);
            this.teldaliaGroupBox.PerformLayout();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Teldalia.Client.Shared.Controls.LoadingCircle loadingCircle1;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblTitle;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblContents;
    }
}
