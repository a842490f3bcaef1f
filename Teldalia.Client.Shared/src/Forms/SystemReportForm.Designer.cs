namespace Teldalia.Client.Shared.Forms
{
    partial class SystemReportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemReportForm));
            this.memoEditReportBody = new DevExpress.XtraEditors.MemoEdit();
            this.txtReportPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.chkIncludeLogFiles = new DevExpress.XtraEditors.CheckEdit();
            this.lblNoSmtpSettings = new DevExpress.XtraEditors.LabelControl();
            this.lblCannotReachSmtpServer = new DevExpress.XtraEditors.LabelControl();
            this.webBrowserBody = new System.Windows.Forms.WebBrowser();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditReportBody.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeLogFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // memoEditReportBody
            // 
            resources.ApplyResources(this.memoEditReportBody, "memoEditReportBody");
            this.memoEditReportBody.Name = "memoEditReportBody";
            this.memoEditReportBody.Properties.ReadOnly = true;
            // 
            // txtReportPath
            // 
            resources.ApplyResources(this.txtReportPath, "txtReportPath");
            this.txtReportPath.Name = "txtReportPath";
            this.txtReportPath.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnEmail
            // 
            resources.ApplyResources(this.btnEmail, "btnEmail");
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // chkIncludeLogFiles
            // 
            resources.ApplyResources(this.chkIncludeLogFiles, "chkIncludeLogFiles");
            this.chkIncludeLogFiles.Name = "chkIncludeLogFiles";
            this.chkIncludeLogFiles.Properties.Caption = resources.GetString("chkIncludeLogFiles.Properties.Caption");
            // 
            // lblNoSmtpSettings
            // 
            resources.ApplyResources(this.lblNoSmtpSettings, "lblNoSmtpSettings");
            this.lblNoSmtpSettings.Name = "lblNoSmtpSettings";
            // 
            // lblCannotReachSmtpServer
            // 
            resources.ApplyResources(this.lblCannotReachSmtpServer, "lblCannotReachSmtpServer");
            this.lblCannotReachSmtpServer.Name = "lblCannotReachSmtpServer";
            // 
            // webBrowserBody
            // 
            this.webBrowserBody.AllowNavigation = false;
            this.webBrowserBody.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowserBody, "webBrowserBody");
            this.webBrowserBody.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserBody.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserBody.Name = "webBrowserBody";
            this.webBrowserBody.ScriptErrorsSuppressed = true;
            // 
            // xtraTabControl
            // 
            resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.memoEditReportBody);
            this.xtraTabPage1.Controls.Add(this.webBrowserBody);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // SystemReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.chkIncludeLogFiles);
            this.Controls.Add(this.lblCannotReachSmtpServer);
            this.Controls.Add(this.lblNoSmtpSettings);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtReportPath);
            this.Name = "SystemReportForm";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditReportBody.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeLogFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit memoEditReportBody;
        private DevExpress.XtraEditors.TextEdit txtReportPath;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnEmail;
        private DevExpress.XtraEditors.CheckEdit chkIncludeLogFiles;
        private DevExpress.XtraEditors.LabelControl lblNoSmtpSettings;
        private DevExpress.XtraEditors.LabelControl lblCannotReachSmtpServer;
        private System.Windows.Forms.WebBrowser webBrowserBody;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    }
}
