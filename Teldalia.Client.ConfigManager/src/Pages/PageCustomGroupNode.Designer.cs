namespace Teldalia.Client.ConfigManager.Pages
{
    partial class PageCustomGroupNode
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
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.SuspendLayout();
            // 
            // pageConfigTop1
            // 
            this.pageConfigTop1.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.pageConfigTop1.Appearance.Options.UseFont = true;
            this.pageConfigTop1.Appearance.Options.UseTextOptions = true;
            this.pageConfigTop1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.pageConfigTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageConfigTop1.Location = new System.Drawing.Point(0, 0);
            this.pageConfigTop1.Name = "pageConfigTop1";
            this.pageConfigTop1.Size = new System.Drawing.Size(757, 53);
            this.pageConfigTop1.TabIndex = 0;
            this.pageConfigTop1.Title = "Custom Goup Information";
            // 
            // PageCustomGroupNode
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pageConfigTop1);
            this.Name = "PageCustomGroupNode";
            this.Size = new System.Drawing.Size(757, 688);
            this.ResumeLayout(false);
        }

        #endregion

        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop1;
    }
}
