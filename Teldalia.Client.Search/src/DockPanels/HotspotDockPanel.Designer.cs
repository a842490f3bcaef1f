namespace Teldalia.Client.Search.DockPanels
{
    partial class HotspotDockPanel
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotspotDockPanel));
            this.hotspotControl1 = new Teldalia.Client.Shared.Controls.HotspotControl();
            this.SuspendLayout();
            // 
            // hotspotControl1
            // 
            this.hotspotControl1.ActiveTrackerColor = System.Drawing.Color.Yellow;
            this.hotspotControl1.AutoFocusZoomArea = false;
            this.hotspotControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hotspotControl1.InactiveTrackerColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.hotspotControl1, "hotspotControl1");
            this.hotspotControl1.Name = "hotspotControl1";
            // 
            // HotspotDockPanel
            // 
            this.Controls.Add(this.hotspotControl1);
            this.Name = "HotspotDockPanel";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion

        private Teldalia.Client.Shared.Controls.HotspotControl hotspotControl1;
    }
}
