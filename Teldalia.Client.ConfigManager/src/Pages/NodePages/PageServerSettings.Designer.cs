namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    partial class PageServerSettings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageServerSettings));
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageBRANELORConnection = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageSSConnection = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageISConnection = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageRecordingArchive = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageSSFailover = new DevExpress.XtraTab.XtraTabPage();
            this.tabDatabase = new DevExpress.XtraTab.XtraTabPage();
            this.tabBRANELORCompatibility = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageBRANELORFailover = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageLPRServer = new DevExpress.XtraTab.XtraTabPage();
            this.tabChannels = new DevExpress.XtraTab.XtraTabPage();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.AccessibleDescription = null;
            this.simpleButton1.AccessibleName = null;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.BackgroundImage = null;
            this.simpleButton1.Name = "simpleButton1";
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Font = null;
            this.tabControl.Images = null;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageBRANELORConnection;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageBRANELORConnection,
            this.tabPageSSConnection,
            this.tabPageISConnection,
            this.tabPageRecordingArchive,
            this.tabPageSSFailover,
            this.tabDatabase,
            this.tabBRANELORCompatibility,
            this.tabPageBRANELORFailover,
            this.tabPageLPRServer,
            this.tabChannels});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // tabPageBRANELORConnection
            // 
            this.tabPageBRANELORConnection.AccessibleDescription = null;
            this.tabPageBRANELORConnection.AccessibleName = null;
            this.tabPageBRANELORConnection.Appearance.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageBRANELORConnection.Appearance.Header.GradientMode")));
            this.tabPageBRANELORConnection.Appearance.Header.Image = null;
            this.tabPageBRANELORConnection.Appearance.Header.Options.UseFont = true;
            this.tabPageBRANELORConnection.Appearance.HeaderActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageBRANELORConnection.Appearance.HeaderActive.GradientMode")));
            this.tabPageBRANELORConnection.Appearance.HeaderActive.Image = null;
            this.tabPageBRANELORConnection.Appearance.HeaderActive.Options.UseFont = true;
            this.tabPageBRANELORConnection.Appearance.HeaderDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageBRANELORConnection.Appearance.HeaderDisabled.GradientMode")));
            this.tabPageBRANELORConnection.Appearance.HeaderDisabled.Image = null;
            this.tabPageBRANELORConnection.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabPageBRANELORConnection.Appearance.HeaderHotTracked.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageBRANELORConnection.Appearance.HeaderHotTracked.GradientMode")));
            this.tabPageBRANELORConnection.Appearance.HeaderHotTracked.Image = null;
            this.tabPageBRANELORConnection.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabPageBRANELORConnection.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageBRANELORConnection.Appearance.PageClient.GradientMode")));
            this.tabPageBRANELORConnection.Appearance.PageClient.Image = null;
            this.tabPageBRANELORConnection.Appearance.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabPageBRANELORConnection, "tabPageBRANELORConnection");
            this.tabPageBRANELORConnection.BackgroundImage = null;
            this.tabPageBRANELORConnection.Name = "tabPageBRANELORConnection";
            // 
            // tabPageSSConnection
            // 
            this.tabPageSSConnection.AccessibleDescription = null;
            this.tabPageSSConnection.AccessibleName = null;
            this.tabPageSSConnection.Appearance.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSConnection.Appearance.Header.GradientMode")));
            this.tabPageSSConnection.Appearance.Header.Image = null;
            this.tabPageSSConnection.Appearance.Header.Options.UseFont = true;
            this.tabPageSSConnection.Appearance.HeaderActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSConnection.Appearance.HeaderActive.GradientMode")));
            this.tabPageSSConnection.Appearance.HeaderActive.Image = null;
            this.tabPageSSConnection.Appearance.HeaderActive.Options.UseFont = true;
            this.tabPageSSConnection.Appearance.HeaderDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSConnection.Appearance.HeaderDisabled.GradientMode")));
            this.tabPageSSConnection.Appearance.HeaderDisabled.Image = null;
            this.tabPageSSConnection.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabPageSSConnection.Appearance.HeaderHotTracked.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSConnection.Appearance.HeaderHotTracked.GradientMode")));
            this.tabPageSSConnection.Appearance.HeaderHotTracked.Image = null;
            this.tabPageSSConnection.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabPageSSConnection.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSConnection.Appearance.PageClient.GradientMode")));
            this.tabPageSSConnection.Appearance.PageClient.Image = null;
            this.tabPageSSConnection.Appearance.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabPageSSConnection, "tabPageSSConnection");
            this.tabPageSSConnection.BackgroundImage = null;
            this.tabPageSSConnection.Name = "tabPageSSConnection";
            // 
            // tabPageISConnection
            // 
            this.tabPageISConnection.AccessibleDescription = null;
            this.tabPageISConnection.AccessibleName = null;
            resources.ApplyResources(this.tabPageISConnection, "tabPageISConnection");
            this.tabPageISConnection.BackgroundImage = null;
            this.tabPageISConnection.Font = null;
            this.tabPageISConnection.Name = "tabPageISConnection";
            // 
            // tabPageRecordingArchive
            // 
            this.tabPageRecordingArchive.AccessibleDescription = null;
            this.tabPageRecordingArchive.AccessibleName = null;
            this.tabPageRecordingArchive.Appearance.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageRecordingArchive.Appearance.Header.GradientMode")));
            this.tabPageRecordingArchive.Appearance.Header.Image = null;
            this.tabPageRecordingArchive.Appearance.Header.Options.UseFont = true;
            this.tabPageRecordingArchive.Appearance.HeaderActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageRecordingArchive.Appearance.HeaderActive.GradientMode")));
            this.tabPageRecordingArchive.Appearance.HeaderActive.Image = null;
            this.tabPageRecordingArchive.Appearance.HeaderActive.Options.UseFont = true;
            this.tabPageRecordingArchive.Appearance.HeaderDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageRecordingArchive.Appearance.HeaderDisabled.GradientMode")));
            this.tabPageRecordingArchive.Appearance.HeaderDisabled.Image = null;
            this.tabPageRecordingArchive.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabPageRecordingArchive.Appearance.HeaderHotTracked.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageRecordingArchive.Appearance.HeaderHotTracked.GradientMode")));
            this.tabPageRecordingArchive.Appearance.HeaderHotTracked.Image = null;
            this.tabPageRecordingArchive.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabPageRecordingArchive.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageRecordingArchive.Appearance.PageClient.GradientMode")));
            this.tabPageRecordingArchive.Appearance.PageClient.Image = null;
            this.tabPageRecordingArchive.Appearance.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabPageRecordingArchive, "tabPageRecordingArchive");
            this.tabPageRecordingArchive.BackgroundImage = null;
            this.tabPageRecordingArchive.Name = "tabPageRecordingArchive";
            // 
            // tabPageSSFailover
            // 
            this.tabPageSSFailover.AccessibleDescription = null;
            this.tabPageSSFailover.AccessibleName = null;
            this.tabPageSSFailover.Appearance.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSFailover.Appearance.Header.GradientMode")));
            this.tabPageSSFailover.Appearance.Header.Image = null;
            this.tabPageSSFailover.Appearance.Header.Options.UseFont = true;
            this.tabPageSSFailover.Appearance.HeaderActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSFailover.Appearance.HeaderActive.GradientMode")));
            this.tabPageSSFailover.Appearance.HeaderActive.Image = null;
            this.tabPageSSFailover.Appearance.HeaderActive.Options.UseFont = true;
            this.tabPageSSFailover.Appearance.HeaderDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSFailover.Appearance.HeaderDisabled.GradientMode")));
            this.tabPageSSFailover.Appearance.HeaderDisabled.Image = null;
            this.tabPageSSFailover.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabPageSSFailover.Appearance.HeaderHotTracked.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSFailover.Appearance.HeaderHotTracked.GradientMode")));
            this.tabPageSSFailover.Appearance.HeaderHotTracked.Image = null;
            this.tabPageSSFailover.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabPageSSFailover.Appearance.PageClient.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tabPageSSFailover.Appearance.PageClient.GradientMode")));
            this.tabPageSSFailover.Appearance.PageClient.Image = null;
            this.tabPageSSFailover.Appearance.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabPageSSFailover, "tabPageSSFailover");
            this.tabPageSSFailover.BackgroundImage = null;
            this.tabPageSSFailover.Name = "tabPageSSFailover";
            // 
            // tabDatabase
            // 
            this.tabDatabase.AccessibleDescription = null;
            this.tabDatabase.AccessibleName = null;
            resources.ApplyResources(this.tabDatabase, "tabDatabase");
            this.tabDatabase.BackgroundImage = null;
            this.tabDatabase.Font = null;
            this.tabDatabase.Name = "tabDatabase";
            // 
            // tabBRANELORCompatibility
            // 
            this.tabBRANELORCompatibility.AccessibleDescription = null;
            this.tabBRANELORCompatibility.AccessibleName = null;
            resources.ApplyResources(this.tabBRANELORCompatibility, "tabBRANELORCompatibility");
            this.tabBRANELORCompatibility.BackgroundImage = null;
            this.tabBRANELORCompatibility.Font = null;
            this.tabBRANELORCompatibility.Name = "tabBRANELORCompatibility";
            // 
            // tabPageBRANELORFailover
            // 
            this.tabPageBRANELORFailover.AccessibleDescription = null;
            this.tabPageBRANELORFailover.AccessibleName = null;
            resources.ApplyResources(this.tabPageBRANELORFailover, "tabPageBRANELORFailover");
            this.tabPageBRANELORFailover.BackgroundImage = null;
            this.tabPageBRANELORFailover.Font = null;
            this.tabPageBRANELORFailover.Name = "tabPageBRANELORFailover";
            // 
            // tabPageLPRServer
            // 
            this.tabPageLPRServer.AccessibleDescription = null;
            this.tabPageLPRServer.AccessibleName = null;
            resources.ApplyResources(this.tabPageLPRServer, "tabPageLPRServer");
            this.tabPageLPRServer.BackgroundImage = null;
            this.tabPageLPRServer.Font = null;
            this.tabPageLPRServer.Name = "tabPageLPRServer";
            // 
            // tabChannels
            // 
            this.tabChannels.AccessibleDescription = null;
            this.tabChannels.AccessibleName = null;
            resources.ApplyResources(this.tabChannels, "tabChannels");
            this.tabChannels.BackgroundImage = null;
            this.tabChannels.Font = null;
            this.tabChannels.Name = "tabChannels";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // pageConfigTop1
            // 
            this.pageConfigTop1.AccessibleDescription = null;
            this.pageConfigTop1.AccessibleName = null;
            resources.ApplyResources(this.pageConfigTop1, "pageConfigTop1");
            this.pageConfigTop1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigTop1.Appearance.BackColor")));
            this.pageConfigTop1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageConfigTop1.Appearance.Font")));
            this.pageConfigTop1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageConfigTop1.Appearance.GradientMode")));
            this.pageConfigTop1.Appearance.Image = null;
            this.pageConfigTop1.Appearance.Options.UseBackColor = true;
            this.pageConfigTop1.Appearance.Options.UseFont = true;
            this.pageConfigTop1.Appearance.Options.UseTextOptions = true;
            this.pageConfigTop1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.pageConfigTop1.Name = "pageConfigTop1";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.AccessibleDescription = null;
            this.xtraScrollableControl1.AccessibleName = null;
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.BackgroundImage = null;
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.tabControl);
            this.xtraScrollableControl1.Font = null;
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageServerSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageServerSettings.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageServerSettings";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageBRANELORConnection;
        private DevExpress.XtraTab.XtraTabPage tabPageSSConnection;
        private DevExpress.XtraTab.XtraTabPage tabPageRecordingArchive;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop1;
        private DevExpress.XtraTab.XtraTabPage tabPageSSFailover;
        private DevExpress.XtraTab.XtraTabPage tabBRANELORCompatibility;
        private DevExpress.XtraTab.XtraTabPage tabPageISConnection;
        private DevExpress.XtraTab.XtraTabPage tabPageBRANELORFailover;
        private DevExpress.XtraTab.XtraTabPage tabPageLPRServer;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraTab.XtraTabPage tabChannels;
        private DevExpress.XtraTab.XtraTabPage tabDatabase;
    }
}
