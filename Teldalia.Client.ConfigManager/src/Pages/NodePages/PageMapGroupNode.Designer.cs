namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    partial class PageMapGroupNode
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Pages.ComponentPages.PageConfigTop pageConfigTop1;
        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabWebMap;
        private Pages.ComponentPages.PageWebMapGeneral pageWebMapGeneral1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMapGroupNode));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.tabSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabWebMap = new DevExpress.XtraTab.XtraTabPage();
            this.pageWebMapGeneral1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageWebMapGeneral();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tabWebMap.SuspendLayout();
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
            this.tabSettings.MaximumSize = new System.Drawing.Size(751, 626);
            this.tabSettings.MinimumSize = new System.Drawing.Size(600, 550);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedTabPage = this.tabWebMap;
            this.tabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabWebMap});
            // 
            // tabWebMap
            // 
            this.tabWebMap.Controls.Add(this.pageWebMapGeneral1);
            this.tabWebMap.Name = "tabWebMap";
            resources.ApplyResources(this.tabWebMap, "tabWebMap");
            // 
            // pageWebMapGeneral1
            // 
            this.pageWebMapGeneral1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageWebMapGeneral1, "pageWebMapGeneral1");
            this.pageWebMapGeneral1.Name = "pageWebMapGeneral1";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.tabSettings);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageMapGroupNode
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageMapGroupNode";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabSettings)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabWebMap.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
