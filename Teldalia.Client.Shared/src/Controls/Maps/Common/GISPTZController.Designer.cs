namespace Teldalia.Client.Shared.Controls.Maps.Common
    {
    partial class GISPTZController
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GISPTZController));
            this.ptzController1 = new Teldalia.Client.Shared.Controls.PTZControl.PTZController();
            this.SuspendLayout();
            // 
            // ptzController1
            // 
            this.ptzController1.AccessibleDescription = null;
            this.ptzController1.AccessibleName = null;
            resources.ApplyResources(this.ptzController1, "ptzController1");
            this.ptzController1.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.ptzController1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ptzController1.Appearance.Options.UseBackColor = true;
            this.ptzController1.Appearance.Options.UseFont = true;
            this.ptzController1.BackgroundImage = null;
            this.ptzController1.Name = "ptzController1";
            // 
            // GISPTZController
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ptzController1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.Icon = null;
            this.Name = "GISPTZController";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.GISPTZController_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
            }

        #endregion

        private Teldalia.Client.Shared.Controls.PTZControl.PTZController ptzController1;
        }
    }
