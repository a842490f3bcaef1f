namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageSMTP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSMTP));
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSMTPServer = new DevExpress.XtraEditors.TextEdit();
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtLoginName = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtReplyAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkLogin = new DevExpress.XtraEditors.CheckEdit();
            this.panLogin = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkSSL = new DevExpress.XtraEditors.CheckEdit();
            this.configPagePanel1 = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplyAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLogin)).BeginInit();
            this.panLogin.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSSL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // txtSMTPServer
            // 
            resources.ApplyResources(this.txtSMTPServer, "txtSMTPServer");
            this.txtSMTPServer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "Host", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Properties.Appearance.Options.UseFont = true;
            this.txtSMTPServer.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtSMTPServer.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtSMTPServer.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtSMTPServer.Properties.MaxLength = 50;
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataSource = typeof(Teldalia.Common.Net.SmtpInfo);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Name = "labelControl2";
            // 
            // spinPort
            // 
            resources.ApplyResources(this.spinPort, "spinPort");
            this.spinPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinPort.Name = "spinPort";
            this.spinPort.Properties.Appearance.Options.UseFont = true;
            this.spinPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPort.Properties.IsFloatValue = false;
            this.spinPort.Properties.Mask.EditMask = resources.GetString("spinPort.Properties.Mask.EditMask");
            this.spinPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtLoginName
            // 
            resources.ApplyResources(this.txtLoginName, "txtLoginName");
            this.txtLoginName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "Login", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Properties.Appearance.Options.UseFont = true;
            this.txtLoginName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtLoginName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtLoginName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtLoginName.Properties.MaxLength = 30;
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.MaxLength = 20;
            this.txtPassword.Properties.PasswordChar = '*';
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // txtReplyAddress
            // 
            resources.ApplyResources(this.txtReplyAddress, "txtReplyAddress");
            this.txtReplyAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "FromAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtReplyAddress.Name = "txtReplyAddress";
            this.txtReplyAddress.Properties.Appearance.Options.UseFont = true;
            this.txtReplyAddress.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtReplyAddress.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtReplyAddress.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtReplyAddress.Properties.MaxLength = 100;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Name = "labelControl5";
            // 
            // chkLogin
            // 
            resources.ApplyResources(this.chkLogin, "chkLogin");
            this.chkLogin.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "UseLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLogin.Name = "chkLogin";
            this.chkLogin.Properties.Appearance.Options.UseFont = true;
            this.chkLogin.Properties.Caption = resources.GetString("chkLogin.Properties.Caption");
            this.chkLogin.CheckedChanged += new System.EventHandler(this.chkLogin_CheckedChanged);
            // 
            // panLogin
            // 
            resources.ApplyResources(this.panLogin, "panLogin");
            this.panLogin.Controls.Add(this.tableLayoutPanel1);
            this.panLogin.Name = "panLogin";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtLoginName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panLogin, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtReplyAddress, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkLogin, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtSMTPServer, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.spinPort, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkSSL, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // chkSSL
            // 
            resources.ApplyResources(this.chkSSL, "chkSSL");
            this.chkSSL.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.settingsBindingSource, "EnableSSL", true));
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Properties.Appearance.Options.UseFont = true;
            this.chkSSL.Properties.Caption = resources.GetString("chkSSL.Properties.Caption");
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.Controls.Add(this.tableLayoutPanel2);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(800, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // PageSMTP
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(753, 582);
            this.Name = "PageSMTP";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageSMTP_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplyAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLogin)).EndInit();
            this.panLogin.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSSL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtSMTPServer;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinPort;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtLoginName;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtReplyAddress;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkLogin;
        private DevExpress.XtraEditors.PanelControl panLogin;
        private System.Windows.Forms.BindingSource settingsBindingSource;
        private Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit chkSSL;
        private ConfigPagePanel configPagePanel1;
    }
}
