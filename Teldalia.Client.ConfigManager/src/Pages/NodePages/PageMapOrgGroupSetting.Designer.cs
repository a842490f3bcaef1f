namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    partial class PageMapOrgGroupSetting
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Pages.ComponentPages.PageMapOrgGroup pageNewOrgGroup;

        private Pages.ComponentPages.PageConfigTop pageConfigTop1;

        private System.Windows.Forms.BindingSource orgGroupBindingSource;

        private DevExpress.XtraTab.XtraTabPage tabPermission;
        private DevExpress.XtraTab.XtraTabPage tabPageGeneral;
        private Pages.ComponentPages.PageMapOrgGroup pageOrgGroup;
        private DevExpress.XtraTab.XtraTabControl tabControl;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMapOrgGroupSetting));
            this.pageNewOrgGroup = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageMapOrgGroup();
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.orgGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabPermission = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.pageOrgGroup = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageMapOrgGroup();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.orgGroupBindingSource)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageNewOrgGroup
            // 
            this.pageNewOrgGroup.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageNewOrgGroup.Appearance.Font")));
            this.pageNewOrgGroup.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageNewOrgGroup, "pageNewOrgGroup");
            this.pageNewOrgGroup.Name = "pageNewOrgGroup";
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
            // orgGroupBindingSource
            // 
            this.orgGroupBindingSource.DataSource = typeof(Teldalia.Common.Entities.CustomGroup);
            // 
            // tabPermission
            // 
            this.tabPermission.Appearance.Header.Options.UseFont = true;
            this.tabPermission.Appearance.HeaderActive.Options.UseFont = true;
            this.tabPermission.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabPermission.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabPermission.Appearance.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabPermission, "tabPermission");
            this.tabPermission.Name = "tabPermission";
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Appearance.Header.Options.UseFont = true;
            this.tabPageGeneral.Appearance.HeaderActive.Options.UseFont = true;
            this.tabPageGeneral.Appearance.HeaderDisabled.Options.UseFont = true;
            this.tabPageGeneral.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.tabPageGeneral.Appearance.PageClient.Options.UseFont = true;
            this.tabPageGeneral.Controls.Add(this.pageOrgGroup);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            // 
            // pageOrgGroup
            // 
            this.pageOrgGroup.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageOrgGroup.Appearance.Font")));
            this.pageOrgGroup.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageOrgGroup, "pageOrgGroup");
            this.pageOrgGroup.Name = "pageOrgGroup";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.MaximumSize = new System.Drawing.Size(751, 626);
            this.tabControl.MinimumSize = new System.Drawing.Size(751, 550);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageGeneral;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGeneral,
            this.tabPermission});
            // 
            // PageMapOrgGroupSetting
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pageConfigTop1);
            this.Name = "PageMapOrgGroupSetting";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.orgGroupBindingSource)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
