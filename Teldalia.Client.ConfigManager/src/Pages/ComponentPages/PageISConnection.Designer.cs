namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageISConnection
    {
        #region Public methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to true, dispose managed resources; otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageISConnection));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.configPagePanel1 = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tblLayoutFileWatcher = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.txtFtpPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.chkUseLogWatcher = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.spinFtpPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpUploadPath = new DevExpress.XtraEditors.TextEdit();
            this.txtFileStorePath = new DevExpress.XtraEditors.TextEdit();
            this.spinPeriod = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.chkUseRetentionPeriod = new DevExpress.XtraEditors.CheckEdit();
            this.tblLayoutFailureServer = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkSupportFailureServer = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtFailureUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.spinFailureInterval = new DevExpress.XtraEditors.SpinEdit();
            this.tblHealthCheck = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.spinHealthCheckPeriod = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinInternalPort = new DevExpress.XtraEditors.SpinEdit();
            this.lblServerPort = new DevExpress.XtraEditors.LabelControl();
            this.lblServerIP = new DevExpress.XtraEditors.LabelControl();
            this.txtServerIP = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.lblHostName = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.txtHostName = new DevExpress.XtraEditors.TextEdit();
            this.chkHostName = new DevExpress.XtraEditors.CheckEdit();
            this.spinExternalPort = new DevExpress.XtraEditors.SpinEdit();
            this.chkEnableRtsp = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.spinRtspPort = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboSite = new DevExpress.XtraEditors.LookUpEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.tblLayoutFileWatcher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseLogWatcher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUploadPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileStorePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseRetentionPeriod.Properties)).BeginInit();
            this.tblLayoutFailureServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupportFailureServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFailureUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFailureInterval.Properties)).BeginInit();
            this.tblHealthCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinHealthCheckPeriod.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinInternalPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinExternalPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableRtsp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRtspPort.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.AllowNew = false;
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodISConnection);
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.tableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.tableLayoutPanel2);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(800, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.tblLayoutFileWatcher, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.tblLayoutFailureServer, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.tblHealthCheck, 0, 2);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // tblLayoutFileWatcher
            // 
            resources.ApplyResources(this.tblLayoutFileWatcher, "tblLayoutFileWatcher");
            this.tblLayoutFileWatcher.Controls.Add(this.txtFtpPassword, 4, 2);
            this.tblLayoutFileWatcher.Controls.Add(this.labelControl6, 0, 1);
            this.tblLayoutFileWatcher.Controls.Add(this.chkUseLogWatcher, 0, 0);
            this.tblLayoutFileWatcher.Controls.Add(this.labelControl7, 0, 2);
            this.tblLayoutFileWatcher.Controls.Add(this.spinFtpPort, 1, 1);
            this.tblLayoutFileWatcher.Controls.Add(this.labelControl8, 3, 2);
            this.tblLayoutFileWatcher.Controls.Add(this.txtFtpUser, 1, 2);
            this.tblLayoutFileWatcher.Controls.Add(this.labelControl5, 0, 3);
            this.tblLayoutFileWatcher.Controls.Add(this.labelControl9, 0, 4);
            this.tblLayoutFileWatcher.Controls.Add(this.txtFtpUploadPath, 1, 3);
            this.tblLayoutFileWatcher.Controls.Add(this.txtFileStorePath, 1, 4);
            this.tblLayoutFileWatcher.Controls.Add(this.spinPeriod, 4, 5);
            this.tblLayoutFileWatcher.Controls.Add(this.labelControl10, 3, 5);
            this.tblLayoutFileWatcher.Controls.Add(this.chkUseRetentionPeriod, 0, 5);
            this.tblLayoutFileWatcher.Name = "tblLayoutFileWatcher";
            // 
            // txtFtpPassword
            // 
            resources.ApplyResources(this.txtFtpPassword, "txtFtpPassword");
            this.txtFtpPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "FtpPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFtpPassword.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFtpPassword.Name = "txtFtpPassword";
            this.txtFtpPassword.Properties.Appearance.Options.UseFont = true;
            this.txtFtpPassword.Properties.MaxLength = 64;
            this.txtFtpPassword.Properties.PasswordChar = '*';
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl6.Name = "labelControl6";
            // 
            // chkUseLogWatcher
            // 
            resources.ApplyResources(this.chkUseLogWatcher, "chkUseLogWatcher");
            this.tblLayoutFileWatcher.SetColumnSpan(this.chkUseLogWatcher, 4);
            this.chkUseLogWatcher.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseLogWatcher.Name = "chkUseLogWatcher";
            this.chkUseLogWatcher.Properties.Appearance.Options.UseFont = true;
            this.chkUseLogWatcher.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkUseLogWatcher.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkUseLogWatcher.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkUseLogWatcher.Properties.AutoWidth = true;
            this.chkUseLogWatcher.Properties.Caption = resources.GetString("chkUseLogWatcher.Properties.Caption");
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl7.Name = "labelControl7";
            // 
            // spinFtpPort
            // 
            resources.ApplyResources(this.spinFtpPort, "spinFtpPort");
            this.spinFtpPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "FtpPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinFtpPort.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinFtpPort.Name = "spinFtpPort";
            this.spinFtpPort.Properties.Appearance.Options.UseFont = true;
            this.spinFtpPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinFtpPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinFtpPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinFtpPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinFtpPort.Properties.IsFloatValue = false;
            this.spinFtpPort.Properties.Mask.EditMask = resources.GetString("spinFtpPort.Properties.Mask.EditMask");
            this.spinFtpPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinFtpPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl8.Name = "labelControl8";
            // 
            // txtFtpUser
            // 
            resources.ApplyResources(this.txtFtpUser, "txtFtpUser");
            this.txtFtpUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "FtpUser", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFtpUser.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFtpUser.Name = "txtFtpUser";
            this.txtFtpUser.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtFtpUser.Properties.Appearance.Options.UseFont = true;
            this.txtFtpUser.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtFtpUser.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtFtpUser.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtFtpUser.Properties.MaxLength = 50;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl9.Name = "labelControl9";
            // 
            // txtFtpUploadPath
            // 
            resources.ApplyResources(this.txtFtpUploadPath, "txtFtpUploadPath");
            this.tblLayoutFileWatcher.SetColumnSpan(this.txtFtpUploadPath, 4);
            this.txtFtpUploadPath.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "FtpUploadPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFtpUploadPath.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFtpUploadPath.Name = "txtFtpUploadPath";
            this.txtFtpUploadPath.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtFtpUploadPath.Properties.Appearance.Options.UseFont = true;
            this.txtFtpUploadPath.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtFtpUploadPath.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtFtpUploadPath.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtFtpUploadPath.Properties.MaxLength = 50;
            // 
            // txtFileStorePath
            // 
            resources.ApplyResources(this.txtFileStorePath, "txtFileStorePath");
            this.tblLayoutFileWatcher.SetColumnSpan(this.txtFileStorePath, 4);
            this.txtFileStorePath.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "FileStorePath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFileStorePath.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFileStorePath.Name = "txtFileStorePath";
            this.txtFileStorePath.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtFileStorePath.Properties.Appearance.Options.UseFont = true;
            this.txtFileStorePath.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtFileStorePath.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtFileStorePath.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtFileStorePath.Properties.MaxLength = 50;
            // 
            // spinPeriod
            // 
            resources.ApplyResources(this.spinPeriod, "spinPeriod");
            this.spinPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "FileRetentionPeriod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsRetentionPeriodEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinPeriod.Name = "spinPeriod";
            this.spinPeriod.Properties.Appearance.Options.UseFont = true;
            this.spinPeriod.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinPeriod.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinPeriod.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPeriod.Properties.IsFloatValue = false;
            this.spinPeriod.Properties.Mask.EditMask = resources.GetString("spinPeriod.Properties.Mask.EditMask");
            this.spinPeriod.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsRetentionPeriodEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl10.Name = "labelControl10";
            // 
            // chkUseRetentionPeriod
            // 
            resources.ApplyResources(this.chkUseRetentionPeriod, "chkUseRetentionPeriod");
            this.chkUseRetentionPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "UseRetentionPeriod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseRetentionPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableLogFileWatcher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseRetentionPeriod.Name = "chkUseRetentionPeriod";
            this.chkUseRetentionPeriod.Properties.Appearance.Options.UseFont = true;
            this.chkUseRetentionPeriod.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkUseRetentionPeriod.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkUseRetentionPeriod.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkUseRetentionPeriod.Properties.AutoWidth = true;
            this.chkUseRetentionPeriod.Properties.Caption = resources.GetString("chkUseRetentionPeriod.Properties.Caption");
            // 
            // tblLayoutFailureServer
            // 
            resources.ApplyResources(this.tblLayoutFailureServer, "tblLayoutFailureServer");
            this.tblLayoutFailureServer.Controls.Add(this.chkSupportFailureServer, 0, 0);
            this.tblLayoutFailureServer.Controls.Add(this.labelControl11, 0, 1);
            this.tblLayoutFailureServer.Controls.Add(this.txtFailureUrl, 1, 1);
            this.tblLayoutFailureServer.Controls.Add(this.labelControl12, 0, 2);
            this.tblLayoutFailureServer.Controls.Add(this.spinFailureInterval, 1, 2);
            this.tblLayoutFailureServer.Name = "tblLayoutFailureServer";
            // 
            // chkSupportFailureServer
            // 
            resources.ApplyResources(this.chkSupportFailureServer, "chkSupportFailureServer");
            this.tblLayoutFailureServer.SetColumnSpan(this.chkSupportFailureServer, 2);
            this.chkSupportFailureServer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "SupportFailureServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSupportFailureServer.Name = "chkSupportFailureServer";
            this.chkSupportFailureServer.Properties.Appearance.Options.UseFont = true;
            this.chkSupportFailureServer.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSupportFailureServer.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSupportFailureServer.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkSupportFailureServer.Properties.AutoWidth = true;
            this.chkSupportFailureServer.Properties.Caption = resources.GetString("chkSupportFailureServer.Properties.Caption");
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "SupportFailureServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl11.Name = "labelControl11";
            // 
            // txtFailureUrl
            // 
            resources.ApplyResources(this.txtFailureUrl, "txtFailureUrl");
            this.txtFailureUrl.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "FailureReportUrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFailureUrl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "SupportFailureServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFailureUrl.Name = "txtFailureUrl";
            this.txtFailureUrl.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtFailureUrl.Properties.Appearance.Options.UseFont = true;
            this.txtFailureUrl.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtFailureUrl.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtFailureUrl.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtFailureUrl.Properties.MaxLength = 50;
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "SupportFailureServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl12.Name = "labelControl12";
            // 
            // spinFailureInterval
            // 
            resources.ApplyResources(this.spinFailureInterval, "spinFailureInterval");
            this.spinFailureInterval.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "FailureRefreshInterval", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinFailureInterval.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "SupportFailureServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinFailureInterval.Name = "spinFailureInterval";
            this.spinFailureInterval.Properties.Appearance.Options.UseFont = true;
            this.spinFailureInterval.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinFailureInterval.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinFailureInterval.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinFailureInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinFailureInterval.Properties.IsFloatValue = false;
            this.spinFailureInterval.Properties.Mask.EditMask = resources.GetString("spinFailureInterval.Properties.Mask.EditMask");
            this.spinFailureInterval.Properties.MaxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinFailureInterval.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // tblHealthCheck
            // 
            resources.ApplyResources(this.tblHealthCheck, "tblHealthCheck");
            this.tblHealthCheck.Controls.Add(this.labelControl13, 0, 0);
            this.tblHealthCheck.Controls.Add(this.spinHealthCheckPeriod, 1, 0);
            this.tblHealthCheck.Name = "tblHealthCheck";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // spinHealthCheckPeriod
            // 
            resources.ApplyResources(this.spinHealthCheckPeriod, "spinHealthCheckPeriod");
            this.spinHealthCheckPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "HealthCheckInterval", true));
            this.spinHealthCheckPeriod.Name = "spinHealthCheckPeriod";
            this.spinHealthCheckPeriod.Properties.Appearance.Options.UseFont = true;
            this.spinHealthCheckPeriod.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinHealthCheckPeriod.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinHealthCheckPeriod.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinHealthCheckPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinHealthCheckPeriod.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinHealthCheckPeriod.Properties.IsFloatValue = false;
            this.spinHealthCheckPeriod.Properties.Mask.EditMask = resources.GetString("spinHealthCheckPeriod.Properties.Mask.EditMask");
            this.spinHealthCheckPeriod.Properties.MaxValue = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            this.spinHealthCheckPeriod.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.spinInternalPort, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblServerPort, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblServerIP, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtServerIP, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblHostName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtHostName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkHostName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.spinExternalPort, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkEnableRtsp, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl14, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.spinRtspPort, 4, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Name = "labelControl2";
            // 
            // spinInternalPort
            // 
            resources.ApplyResources(this.spinInternalPort, "spinInternalPort");
            this.spinInternalPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "InternalPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinInternalPort.Name = "spinInternalPort";
            this.spinInternalPort.Properties.Appearance.Options.UseFont = true;
            this.spinInternalPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinInternalPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinInternalPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinInternalPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinInternalPort.Properties.IsFloatValue = false;
            this.spinInternalPort.Properties.Mask.EditMask = resources.GetString("spinInternalPort.Properties.Mask.EditMask");
            this.spinInternalPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinInternalPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinInternalPort.Properties.ReadOnly = true;
            // 
            // lblServerPort
            // 
            resources.ApplyResources(this.lblServerPort, "lblServerPort");
            this.lblServerPort.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblServerPort.Appearance.Font")));
            this.lblServerPort.Name = "lblServerPort";
            // 
            // lblServerIP
            // 
            resources.ApplyResources(this.lblServerIP, "lblServerIP");
            this.lblServerIP.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblServerIP.Appearance.Font")));
            this.lblServerIP.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "UseIP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblServerIP.Name = "lblServerIP";
            // 
            // txtServerIP
            // 
            resources.ApplyResources(this.txtServerIP, "txtServerIP");
            this.txtServerIP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtServerIP.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "UseIP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Properties.Appearance.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtServerIP.TabStop = false;
            // 
            // lblHostName
            // 
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblHostName.Appearance.Font")));
            this.lblHostName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblHostName.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "UseHostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblHostName.Name = "lblHostName";
            // 
            // txtHostName
            // 
            resources.ApplyResources(this.txtHostName, "txtHostName");
            this.txtHostName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "HostName", true));
            this.txtHostName.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "UseHostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtHostName.Properties.Appearance.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtHostName.Properties.MaxLength = 50;
            // 
            // chkHostName
            // 
            resources.ApplyResources(this.chkHostName, "chkHostName");
            this.tableLayoutPanel1.SetColumnSpan(this.chkHostName, 4);
            this.chkHostName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "UseHostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkHostName.Name = "chkHostName";
            this.chkHostName.Properties.Appearance.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkHostName.Properties.AutoWidth = true;
            this.chkHostName.Properties.Caption = resources.GetString("chkHostName.Properties.Caption");
            // 
            // spinExternalPort
            // 
            resources.ApplyResources(this.spinExternalPort, "spinExternalPort");
            this.spinExternalPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExternalPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinExternalPort.Name = "spinExternalPort";
            this.spinExternalPort.Properties.Appearance.Options.UseFont = true;
            this.spinExternalPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinExternalPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinExternalPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinExternalPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinExternalPort.Properties.IsFloatValue = false;
            this.spinExternalPort.Properties.Mask.EditMask = resources.GetString("spinExternalPort.Properties.Mask.EditMask");
            this.spinExternalPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinExternalPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkEnableRtsp
            // 
            resources.ApplyResources(this.chkEnableRtsp, "chkEnableRtsp");
            this.tableLayoutPanel1.SetColumnSpan(this.chkEnableRtsp, 2);
            this.chkEnableRtsp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableRtspServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEnableRtsp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.pmodBindingSource, "SupportRtspServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEnableRtsp.Name = "chkEnableRtsp";
            this.chkEnableRtsp.Properties.Caption = resources.GetString("chkEnableRtsp.Properties.Caption");
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableRtspServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl14.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.pmodBindingSource, "SupportRtspServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl14.Name = "labelControl14";
            // 
            // spinRtspPort
            // 
            resources.ApplyResources(this.spinRtspPort, "spinRtspPort");
            this.spinRtspPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "RtspPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRtspPort.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableRtspServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRtspPort.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.pmodBindingSource, "SupportRtspServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinRtspPort.Name = "spinRtspPort";
            this.spinRtspPort.Properties.Appearance.Options.UseFont = true;
            this.spinRtspPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinRtspPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinRtspPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinRtspPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRtspPort.Properties.IsFloatValue = false;
            this.spinRtspPort.Properties.Mask.EditMask = resources.GetString("spinRtspPort.Properties.Mask.EditMask");
            this.spinRtspPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinRtspPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboSite, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cboSite
            // 
            resources.ApplyResources(this.cboSite, "cboSite");
            this.cboSite.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "SiteID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSite.Name = "cboSite";
            this.cboSite.Properties.Appearance.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSite.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSite.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseFont = true;
            this.cboSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons2"))), resources.GetString("cboSite.Properties.Buttons3"), ((int)(resources.GetObject("cboSite.Properties.Buttons4"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons5"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons6"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons7"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cboSite.Properties.Buttons8"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("cboSite.Properties.Buttons9"), null, null, ((bool)(resources.GetObject("cboSite.Properties.Buttons10"))))});
            this.cboSite.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboSite.Properties.Columns"), resources.GetString("cboSite.Properties.Columns1"))});
            this.cboSite.Properties.DisplayMember = "Name";
            this.cboSite.Properties.NullText = resources.GetString("cboSite.Properties.NullText");
            this.cboSite.Properties.ShowHeader = false;
            this.cboSite.Properties.ValueMember = "SiteID";
            this.cboSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboSite_ButtonClick);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageISConnection
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(750, 600);
            this.Name = "PageISConnection";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageISConnection_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.tblLayoutFileWatcher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseLogWatcher.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUploadPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileStorePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseRetentionPeriod.Properties)).EndInit();
            this.tblLayoutFailureServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSupportFailureServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFailureUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFailureInterval.Properties)).EndInit();
            this.tblHealthCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinHealthCheckPeriod.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinInternalPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinExternalPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableRtsp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRtspPort.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Public methods

        #region Private variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bind layout panel.
        /// </summary>
        private ConfigPagePanel configPagePanel1;

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;

        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit cboSite;

        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblServerIP;
        private Teldalia.Client.Shared.Controls.IPController txtServerIP;
        private DevExpress.XtraEditors.CheckEdit chkHostName;
        private DevExpress.XtraEditors.TextEdit txtHostName;
        private DevExpress.XtraEditors.LabelControl lblServerPort;
        private DevExpress.XtraEditors.SpinEdit spinInternalPort;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinExternalPort;

        /// <summary>
        /// Bind server page's PM.
        /// </summary>
        private System.Windows.Forms.BindingSource pmodBindingSource;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblHostName;

        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tblLayoutFileWatcher;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit chkUseLogWatcher;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit spinFtpPort;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtFtpUser;
        private DevExpress.XtraEditors.TextEdit txtFtpPassword;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtFtpUploadPath;
        private DevExpress.XtraEditors.TextEdit txtFileStorePath;
        private DevExpress.XtraEditors.SpinEdit spinPeriod;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit chkUseRetentionPeriod;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tblLayoutFailureServer;
        private DevExpress.XtraEditors.CheckEdit chkSupportFailureServer;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtFailureUrl;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit spinFailureInterval;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tblHealthCheck;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SpinEdit spinHealthCheckPeriod;

        #endregion Private variables
        private DevExpress.XtraEditors.CheckEdit chkEnableRtsp;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SpinEdit spinRtspPort;
    }
}
