namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    partial class PageDeviceSettings
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDeviceSettings));
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageConnection = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageChildConn = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageInterlockingDevice = new DevExpress.XtraTab.XtraTabPage();
            this.tabPagePTZ = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageVideo = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageProximityCameras = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageAssociatedAudios = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageRecording = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageNetwork = new DevExpress.XtraTab.XtraTabPage();
            this.tabPermission = new DevExpress.XtraTab.XtraTabPage();
            this.tabMembers = new DevExpress.XtraTab.XtraTabPage();
            this.tabLayout = new DevExpress.XtraTab.XtraTabPage();
            this.tabBasePoints = new DevExpress.XtraTab.XtraTabPage();
            this.tabEdgePoints = new DevExpress.XtraTab.XtraTabPage();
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
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Appearance.Options.UseFont = true;
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControl.AppearancePage.PageClient.Options.UseFont = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageConnection;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageConnection,
            this.tabPageChildConn,
            this.xtraTabPageInterlockingDevice,
            this.tabPagePTZ,
            this.tabPageVideo,
            this.tabPageProximityCameras,
            this.tabPageAssociatedAudios,
            this.tabPageRecording,
            this.tabPageNetwork,
            this.tabPermission,
            this.tabMembers,
            this.tabLayout,
            this.tabBasePoints,
            this.tabEdgePoints});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            // 
            // tabPageConnection
            // 
            resources.ApplyResources(this.tabPageConnection, "tabPageConnection");
            this.tabPageConnection.Name = "tabPageConnection";
            // 
            // tabPageChildConn
            // 
            resources.ApplyResources(this.tabPageChildConn, "tabPageChildConn");
            this.tabPageChildConn.Name = "tabPageChildConn";
            // 
            // xtraTabPageInterlockingDevice
            // 
            this.xtraTabPageInterlockingDevice.Name = "xtraTabPageInterlockingDevice";
            resources.ApplyResources(this.xtraTabPageInterlockingDevice, "xtraTabPageInterlockingDevice");
            // 
            // tabPagePTZ
            // 
            resources.ApplyResources(this.tabPagePTZ, "tabPagePTZ");
            this.tabPagePTZ.Name = "tabPagePTZ";
            // 
            // tabPageVideo
            // 
            resources.ApplyResources(this.tabPageVideo, "tabPageVideo");
            this.tabPageVideo.Name = "tabPageVideo";
            // 
            // tabPageProximityCameras
            // 
            resources.ApplyResources(this.tabPageProximityCameras, "tabPageProximityCameras");
            this.tabPageProximityCameras.Name = "tabPageProximityCameras";
            // 
            // tabPageAssociatedAudios
            // 
            resources.ApplyResources(this.tabPageAssociatedAudios, "tabPageAssociatedAudios");
            this.tabPageAssociatedAudios.Name = "tabPageAssociatedAudios";
            // 
            // tabPageRecording
            // 
            resources.ApplyResources(this.tabPageRecording, "tabPageRecording");
            this.tabPageRecording.Name = "tabPageRecording";
            // 
            // tabPageNetwork
            // 
            resources.ApplyResources(this.tabPageNetwork, "tabPageNetwork");
            this.tabPageNetwork.Name = "tabPageNetwork";
            // 
            // tabPermission
            // 
            resources.ApplyResources(this.tabPermission, "tabPermission");
            this.tabPermission.Name = "tabPermission";
            this.tabPermission.PageVisible = false;
            // 
            // tabMembers
            // 
            this.tabMembers.Name = "tabMembers";
            resources.ApplyResources(this.tabMembers, "tabMembers");
            // 
            // tabLayout
            // 
            this.tabLayout.Name = "tabLayout";
            resources.ApplyResources(this.tabLayout, "tabLayout");
            // 
            // tabBasePoints
            // 
            this.tabBasePoints.Name = "tabBasePoints";
            resources.ApplyResources(this.tabBasePoints, "tabBasePoints");
            // 
            // tabEdgePoints
            // 
            this.tabEdgePoints.Name = "tabEdgePoints";
            resources.ApplyResources(this.tabEdgePoints, "tabEdgePoints");
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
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
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.tabControl);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageDeviceSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageDeviceSettings";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageConnection;
        private DevExpress.XtraTab.XtraTabPage tabPageChildConn;
        private DevExpress.XtraTab.XtraTabPage tabPagePTZ;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraTab.XtraTabPage tabPageVideo;
        private DevExpress.XtraTab.XtraTabPage tabPageRecording;
        private DevExpress.XtraTab.XtraTabPage tabPageNetwork;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop1;
        private DevExpress.XtraTab.XtraTabPage tabPermission;
        private DevExpress.XtraTab.XtraTabPage tabPageProximityCameras;
        private DevExpress.XtraTab.XtraTabPage tabPageAssociatedAudios;
        private DevExpress.XtraTab.XtraTabPage tabMembers;
        private DevExpress.XtraTab.XtraTabPage tabLayout;
        private DevExpress.XtraTab.XtraTabPage tabBasePoints;
        private DevExpress.XtraTab.XtraTabPage tabEdgePoints;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInterlockingDevice;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
    }
}
