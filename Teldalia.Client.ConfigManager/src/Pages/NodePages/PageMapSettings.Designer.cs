namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    partial class PageMapSettings
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Pages.ComponentPages.PageConfigTop pageConfigTop1;
        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabImageMap;
        private DevExpress.XtraTab.XtraTabPage tabCADMap;
        private ComponentPages.PageImageMap pageImageMap1;
        private DevExpress.XtraTab.XtraTabPage tabNaverMap;
        private ComponentPages.PageNaverMap pageNaverMap1;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMapSettings));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabImageMap = new DevExpress.XtraTab.XtraTabPage();
            this.pageImageMap1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageImageMap();
            this.tabCADMap = new DevExpress.XtraTab.XtraTabPage();
            this.tabNaverMap = new DevExpress.XtraTab.XtraTabPage();
            this.pageNaverMap1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageNaverMap();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabImageMap.SuspendLayout();
            this.tabNaverMap.SuspendLayout();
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
            this.tabSettings.Appearance.Options.UseFont = true;
            this.tabSettings.AppearancePage.Header.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabSettings.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabSettings.AppearancePage.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabSettings, "tabSettings");
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabImageMap;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabImageMap,
            this.tabCADMap,
            this.tabNaverMap});
            this.tabSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabSettings_SelectedPageChanged);
            // 
            // tabImageMap
            // 
            this.tabImageMap.Appearance.Header.Options.UseFont = true;
            this.tabImageMap.Appearance.HeaderActive.Options.UseFont = true;
            this.tabImageMap.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabImageMap.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabImageMap.Appearance.PageClient.Options.UseFont = true;
            this.tabImageMap.Controls.Add(this.pageImageMap1);
            this.tabImageMap.Name = "tabImageMap";
            resources.ApplyResources(this.tabImageMap, "tabImageMap");
            // 
            // pageImageMap1
            // 
            this.pageImageMap1.AllowDrop = true;
            this.pageImageMap1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageImageMap1, "pageImageMap1");
            this.pageImageMap1.Name = "pageImageMap1";
            // 
            // tabCADMap
            // 
            this.tabCADMap.Appearance.Header.Options.UseFont = true;
            this.tabCADMap.Appearance.HeaderActive.Options.UseFont = true;
            this.tabCADMap.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabCADMap.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabCADMap.Appearance.PageClient.Options.UseFont = true;
            this.tabCADMap.Name = "tabCADMap";
            resources.ApplyResources(this.tabCADMap, "tabCADMap");
            // 
            // tabNaverMap
            // 
            this.tabNaverMap.Controls.Add(this.pageNaverMap1);
            this.tabNaverMap.Name = "tabNaverMap";
            resources.ApplyResources(this.tabNaverMap, "tabNaverMap");
            // 
            // pageNaverMap1
            // 
            this.pageNaverMap1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageNaverMap1, "pageNaverMap1");
            this.pageNaverMap1.Name = "pageNaverMap1";
            // 
            // PageMapSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.pageConfigTop1);
            this.Name = "PageMapSettings";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabImageMap.ResumeLayout(false);
            this.tabNaverMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
