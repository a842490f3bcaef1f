namespace Teldalia.Client.Search.DockPanels
{
    partial class MetadataDockPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MetadataDockPanel
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "MetadataDockPanel";
            this.Size = new System.Drawing.Size(282, 467);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
