namespace Teldalia.Client.RemoteClient.ClientOptions
{
    partial class PageUserOption
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageUserOption));
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblLanguageChangeWarning = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.m_txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.m_txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.m_txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.m_txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.m_txtTel = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.m_txtUserID = new DevExpress.XtraEditors.TextEdit();
            this.m_txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.m_txtPassConfirm = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.teldaliaTableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpAutoLogin = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtUserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtPassConfirm.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.teldaliaTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAutoLogin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // userBindingSource
            // 
            this.userBindingSource.AllowNew = false;
            this.userBindingSource.DataSource = typeof(Teldalia.Common.Entities.User);
            // 
            // lblLanguageChangeWarning
            // 
            resources.ApplyResources(this.lblLanguageChangeWarning, "lblLanguageChangeWarning");
            this.lblLanguageChangeWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLanguageChangeWarning.Appearance.Font")));
            this.lblLanguageChangeWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblLanguageChangeWarning.Appearance.ForeColor")));
            this.lblLanguageChangeWarning.Name = "lblLanguageChangeWarning";
            // 
            // comboBoxLanguage
            // 
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.comboBoxLanguage, 2);
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLanguage.Properties.Buttons"))))});
            this.comboBoxLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label10.Appearance.Font")));
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label9.Appearance.Font")));
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label8.Appearance.Font")));
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Name = "label1";
            // 
            // m_txtLastName
            // 
            resources.ApplyResources(this.m_txtLastName, "m_txtLastName");
            this.m_txtLastName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "LastName", true));
            this.m_txtLastName.Name = "m_txtLastName";
            this.m_txtLastName.Properties.Appearance.Options.UseFont = true;
            this.m_txtLastName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_txtLastName.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_txtLastName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_txtLastName.Properties.MaxLength = 20;
            this.m_txtLastName.EditValueChanged += new System.EventHandler(this.m_txtLastName_EditValueChanged);
            // 
            // m_txtFirstName
            // 
            resources.ApplyResources(this.m_txtFirstName, "m_txtFirstName");
            this.m_txtFirstName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "FirstName", true));
            this.m_txtFirstName.Name = "m_txtFirstName";
            this.m_txtFirstName.Properties.Appearance.Options.UseFont = true;
            this.m_txtFirstName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_txtFirstName.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_txtFirstName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_txtFirstName.Properties.MaxLength = 20;
            this.m_txtFirstName.EditValueChanged += new System.EventHandler(this.m_txtFirstName_EditValueChanged);
            // 
            // m_txtEmail
            // 
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.m_txtEmail, 3);
            this.m_txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Email", true));
            resources.ApplyResources(this.m_txtEmail, "m_txtEmail");
            this.m_txtEmail.Name = "m_txtEmail";
            this.m_txtEmail.Properties.Appearance.Options.UseFont = true;
            this.m_txtEmail.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_txtEmail.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_txtEmail.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_txtEmail.Properties.MaxLength = 100;
            this.m_txtEmail.EditValueChanged += new System.EventHandler(this.m_txtEmail_EditValueChanged);
            // 
            // m_txtMobile
            // 
            resources.ApplyResources(this.m_txtMobile, "m_txtMobile");
            this.m_txtMobile.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Mobile", true));
            this.m_txtMobile.Name = "m_txtMobile";
            this.m_txtMobile.Properties.Appearance.Options.UseFont = true;
            this.m_txtMobile.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_txtMobile.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_txtMobile.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_txtMobile.Properties.MaxLength = 30;
            this.m_txtMobile.EditValueChanged += new System.EventHandler(this.m_txtMobile_EditValueChanged);
            // 
            // m_txtTel
            // 
            resources.ApplyResources(this.m_txtTel, "m_txtTel");
            this.m_txtTel.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Telephone", true));
            this.m_txtTel.Name = "m_txtTel";
            this.m_txtTel.Properties.Appearance.Options.UseFont = true;
            this.m_txtTel.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_txtTel.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_txtTel.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_txtTel.Properties.MaxLength = 30;
            this.m_txtTel.EditValueChanged += new System.EventHandler(this.txtTel_EditValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Name = "label4";
            // 
            // m_txtUserID
            // 
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.m_txtUserID, 3);
            this.m_txtUserID.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "UserName", true));
            resources.ApplyResources(this.m_txtUserID, "m_txtUserID");
            this.m_txtUserID.Name = "m_txtUserID";
            this.m_txtUserID.Properties.Appearance.Options.UseFont = true;
            this.m_txtUserID.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_txtUserID.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_txtUserID.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_txtUserID.Properties.MaxLength = 30;
            this.m_txtUserID.Properties.ReadOnly = true;
            // 
            // m_txtPassword
            // 
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.m_txtPassword, 3);
            this.m_txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Password", true));
            resources.ApplyResources(this.m_txtPassword, "m_txtPassword");
            this.m_txtPassword.Name = "m_txtPassword";
            this.m_txtPassword.Properties.Appearance.Options.UseFont = true;
            this.m_txtPassword.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_txtPassword.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_txtPassword.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_txtPassword.Properties.MaxLength = 32;
            this.m_txtPassword.Properties.PasswordChar = '*';
            this.m_txtPassword.EditValueChanged += new System.EventHandler(this.m_txtPassword_EditValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            this.label5.Name = "label5";
            // 
            // m_txtPassConfirm
            // 
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.m_txtPassConfirm, 3);
            this.m_txtPassConfirm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "ConfirmPassword", true));
            resources.ApplyResources(this.m_txtPassConfirm, "m_txtPassConfirm");
            this.m_txtPassConfirm.Name = "m_txtPassConfirm";
            this.m_txtPassConfirm.Properties.Appearance.Options.UseFont = true;
            this.m_txtPassConfirm.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_txtPassConfirm.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_txtPassConfirm.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_txtPassConfirm.Properties.MaxLength = 32;
            this.m_txtPassConfirm.Properties.PasswordChar = '*';
            this.m_txtPassConfirm.EditValueChanged += new System.EventHandler(this.m_txtPassConfirm_EditValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Name = "label3";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.comboBoxLanguage, 1, 6);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.m_txtUserID, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label10, 0, 6);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.m_txtMobile, 3, 5);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label9, 2, 5);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.m_txtPassword, 1, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label8, 0, 5);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.m_txtTel, 1, 5);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.m_txtPassConfirm, 1, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.m_txtLastName, 1, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label6, 2, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.m_txtFirstName, 3, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.label7, 0, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.m_txtEmail, 1, 4);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // teldaliaTableLayoutPanel2
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.groupControl1, 0, 1);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.teldaliaTableLayoutPanel3, 0, 0);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.teldaliaTableLayoutPanel1);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // teldaliaTableLayoutPanel3
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel3, "teldaliaTableLayoutPanel3");
            this.teldaliaTableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.lookUpAutoLogin, 1, 0);
            this.teldaliaTableLayoutPanel3.Name = "teldaliaTableLayoutPanel3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lookUpAutoLogin
            // 
            resources.ApplyResources(this.lookUpAutoLogin, "lookUpAutoLogin");
            this.lookUpAutoLogin.Name = "lookUpAutoLogin";
            this.lookUpAutoLogin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpAutoLogin.Properties.Buttons"))))});
            this.lookUpAutoLogin.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpAutoLogin.Properties.Columns"), resources.GetString("lookUpAutoLogin.Properties.Columns1"))});
            this.lookUpAutoLogin.Properties.DisplayMember = "DisplayText";
            this.lookUpAutoLogin.Properties.NullText = resources.GetString("lookUpAutoLogin.Properties.NullText");
            this.lookUpAutoLogin.Properties.ShowHeader = false;
            this.lookUpAutoLogin.Properties.ShowLines = false;
            this.lookUpAutoLogin.Properties.ValueMember = "Value";
            this.lookUpAutoLogin.EditValueChanged += new System.EventHandler(this.lookUpAutoLogin_EditValueChanged);
            this.lookUpAutoLogin.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.lookUpAutoLogin_CustomDisplayText);
            this.lookUpAutoLogin.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lookUpAutoLogin_EditValueChanging);
            // 
            // PageUserOption
            // 
            this.Controls.Add(this.teldaliaTableLayoutPanel2);
            this.Controls.Add(this.lblLanguageChangeWarning);
            this.Name = "PageUserOption";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtUserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtPassConfirm.Properties)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.teldaliaTableLayoutPanel3.ResumeLayout(false);
            this.teldaliaTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAutoLogin.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit m_txtUserID;
        private DevExpress.XtraEditors.TextEdit m_txtPassword;
        private DevExpress.XtraEditors.TextEdit m_txtPassConfirm;
        private DevExpress.XtraEditors.TextEdit m_txtLastName;
        private DevExpress.XtraEditors.TextEdit m_txtFirstName;
        private DevExpress.XtraEditors.TextEdit m_txtEmail;
        private DevExpress.XtraEditors.TextEdit m_txtMobile;
        private DevExpress.XtraEditors.TextEdit m_txtTel;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label9;
        private System.Windows.Forms.BindingSource userBindingSource;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxLanguage;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.LabelControl lblLanguageChangeWarning;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel3;
        private DevExpress.XtraEditors.LookUpEdit lookUpAutoLogin;
    }
}
