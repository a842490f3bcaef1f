namespace Teldalia.Client.RemoteClient.Guides
{
    partial class PageExecuteConfigManager
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageExecuteConfigManager));
            this.infoPage1 = new Teldalia.Client.Shared.Controls.Wizard.InfoPage();
            this.SuspendLayout();
            // 
            // infoPage1
            // 
            this.infoPage1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("infoPage1.Appearance.BackColor")));
            this.infoPage1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.infoPage1, "infoPage1");
            this.infoPage1.Image = global::Teldalia.SharedResources.SharedResources.Wizard_BG_left;
            this.infoPage1.ImageTile = global::Teldalia.SharedResources.SharedResources.Wizard_BG_left_tile;
            this.infoPage1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.infoPage1.LookAndFeel.UseWindowsXPTheme = true;
            this.infoPage1.Name = "infoPage1";
            // 
            // PageExecuteConfigManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.infoPage1);
            this.Name = "PageExecuteConfigManager";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private Client.Shared.Controls.Wizard.InfoPage infoPage1;
    }
}
