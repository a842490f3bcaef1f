namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageVideoVCA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageVideoVCA));
            this.tabVCASettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabZoneAndRule = new DevExpress.XtraTab.XtraTabPage();
            this.tabCalibration = new DevExpress.XtraTab.XtraTabPage();
            this.tabAdvanced = new DevExpress.XtraTab.XtraTabPage();
            this.tabClassification = new DevExpress.XtraTab.XtraTabPage();
            this.tabTamper = new DevExpress.XtraTab.XtraTabPage();
            this.tabSceneChange = new DevExpress.XtraTab.XtraTabPage();
            this.tabVideoTracking = new DevExpress.XtraTab.XtraTabPage();
            this.pageVideoTracking1 = new PageVideoTracking();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.cameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vaSettingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ptzKeyController1 = new Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabVCASettings)).BeginInit();
            this.tabVCASettings.SuspendLayout();
            this.tabVideoTracking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vaSettingBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabVCASettings
            // 
            this.tabVCASettings.Appearance.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.Header.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabVCASettings, "tabVCASettings");
            this.tabVCASettings.MinimumSize = new System.Drawing.Size(890, 552);
            this.tabVCASettings.Name = "tabVCASettings";
            this.tabVCASettings.SelectedTabPage = this.tabZoneAndRule;
            this.tabVCASettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabZoneAndRule,
            this.tabCalibration,
            this.tabAdvanced,
            this.tabClassification,
            this.tabTamper,
            this.tabSceneChange,
            this.tabVideoTracking});
            this.tabVCASettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabVCASettings_SelectedPageChanged);
            this.tabVCASettings.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabVCASettings_SelectedPageChanging);
            this.tabVCASettings.SizeChanged += new System.EventHandler(this.tabVCASettings_SizeChanged);
            // 
            // tabZoneAndRule
            // 
            resources.ApplyResources(this.tabZoneAndRule, "tabZoneAndRule");
            this.tabZoneAndRule.Name = "tabZoneAndRule";
            // 
            // tabCalibration
            // 
            resources.ApplyResources(this.tabCalibration, "tabCalibration");
            this.tabCalibration.Name = "tabCalibration";
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Name = "tabAdvanced";
            resources.ApplyResources(this.tabAdvanced, "tabAdvanced");
            // 
            // tabClassification
            // 
            this.tabClassification.Name = "tabClassification";
            resources.ApplyResources(this.tabClassification, "tabClassification");
            // 
            // tabTamper
            // 
            this.tabTamper.Name = "tabTamper";
            resources.ApplyResources(this.tabTamper, "tabTamper");
            // 
            // tabSceneChange
            // 
            this.tabSceneChange.Name = "tabSceneChange";
            resources.ApplyResources(this.tabSceneChange, "tabSceneChange");
            // 
            // tabVideoTracking
            // 
            this.tabVideoTracking.Controls.Add(this.pageVideoTracking1);
            this.tabVideoTracking.Name = "tabVideoTracking";
            resources.ApplyResources(this.tabVideoTracking, "tabVideoTracking");
            // 
            // pageVideoTracking1
            // 
            this.pageVideoTracking1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageVideoTracking1, "pageVideoTracking1");
            this.pageVideoTracking1.Name = "pageVideoTracking1";
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlMessage.Appearance.Font")));
            this.labelControlMessage.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlMessage.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControlMessage, "labelControlMessage");
            this.labelControlMessage.Name = "labelControlMessage";
            // 
            // cameraBindingSource
            // 
            this.cameraBindingSource.AllowNew = false;
            this.cameraBindingSource.DataSource = typeof(Teldalia.Common.Entities.Camera);
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.AllowNew = false;
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodVideo);
            // 
            // vaSettingBindingSource
            // 
            this.vaSettingBindingSource.AllowNew = false;
            this.vaSettingBindingSource.DataSource = typeof(Teldalia.Common.Entities.VideoAnalysisSetting);
            // 
            // ptzKeyController1
            // 
            this.ptzKeyController1.Enabled = true;
            this.ptzKeyController1.EnableKey = default(Teldalia.Client.Shared.Controls.KeyMaps.EnableKeys);
            this.ptzKeyController1.TargetControl = null;
            // 
            // PageVideoVCA
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabVCASettings);
            this.Controls.Add(this.labelControlMessage);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(896, 0);
            this.Name = "PageVideoVCA";
            ((System.ComponentModel.ISupportInitialize)(this.tabVCASettings)).EndInit();
            this.tabVCASettings.ResumeLayout(false);
            this.tabVideoTracking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vaSettingBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource cameraBindingSource;
        private System.Windows.Forms.BindingSource vaSettingBindingSource;
        private System.Windows.Forms.BindingSource pmodBindingSource;
        private DevExpress.XtraTab.XtraTabControl tabVCASettings;
        private DevExpress.XtraTab.XtraTabPage tabZoneAndRule;
        private DevExpress.XtraTab.XtraTabPage tabCalibration;
        private DevExpress.XtraTab.XtraTabPage tabAdvanced;
        private DevExpress.XtraTab.XtraTabPage tabClassification;
        private DevExpress.XtraTab.XtraTabPage tabTamper;
        private DevExpress.XtraTab.XtraTabPage tabVideoTracking;
        private Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController ptzKeyController1;
        private PageVideoTracking pageVideoTracking1;
        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private DevExpress.XtraTab.XtraTabPage tabSceneChange;
    }
}
