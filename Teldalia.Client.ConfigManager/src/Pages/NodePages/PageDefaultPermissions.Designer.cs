namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    partial class PageDefaultPermissions
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDefaultPermissions));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.SystemTab = new DevExpress.XtraTab.XtraTabPage();
            this.pageDefSystemPermissions1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDefSystemPermissions();
            this.DeviceTab = new DevExpress.XtraTab.XtraTabPage();
            this.pageDefDevicePermissions1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDefDevicePermissions();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.SystemTab.SuspendLayout();
            this.DeviceTab.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageConfigTop1
            // 
            this.pageConfigTop1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigTop1.Appearance.BackColor")));
            this.pageConfigTop1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageConfigTop1.Appearance.Font")));
            this.pageConfigTop1.Appearance.Options.UseBackColor = true;
            this.pageConfigTop1.Appearance.Options.UseFont = true;
            this.pageConfigTop1.Appearance.Options.UseTextOptions = true;
            this.pageConfigTop1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.pageConfigTop1, "pageConfigTop1");
            this.pageConfigTop1.Name = "pageConfigTop1";
            // 
            // tabSettings
            // 
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.Appearance.Options.UseFont = true;
            this.tabSettings.AppearancePage.Header.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabSettings.AppearancePage.PageClient.Options.UseFont = true;
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.SystemTab;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.SystemTab,
            this.DeviceTab});
            this.tabSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSettings_SelectedPageChanged);
            // 
            // SystemTab
            // 
            this.SystemTab.Controls.Add(this.pageDefSystemPermissions1);
            this.SystemTab.Name = "SystemTab";
            resources.ApplyResources(this.SystemTab, "SystemTab");
            // 
            // pageDefSystemPermissions1
            // 
            this.pageDefSystemPermissions1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageDefSystemPermissions1, "pageDefSystemPermissions1");
            this.pageDefSystemPermissions1.Name = "pageDefSystemPermissions1";
            // 
            // DeviceTab
            // 
            this.DeviceTab.Controls.Add(this.pageDefDevicePermissions1);
            this.DeviceTab.Name = "DeviceTab";
            resources.ApplyResources(this.DeviceTab, "DeviceTab");
            // 
            // pageDefDevicePermissions1
            // 
            this.pageDefDevicePermissions1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageDefDevicePermissions1, "pageDefDevicePermissions1");
            this.pageDefDevicePermissions1.Name = "pageDefDevicePermissions1";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.tabSettings);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageDefaultPermissions
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageDefaultPermissions";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.SystemTab.ResumeLayout(false);
            this.DeviceTab.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage SystemTab;
        private DevExpress.XtraTab.XtraTabPage DeviceTab;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop1;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDefSystemPermissions pageDefSystemPermissions1;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDefDevicePermissions pageDefDevicePermissions1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
    }
}
