namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageUser
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource userBindingSource;
        private DevExpress.XtraEditors.LookUpEdit cboLanguage;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.TextEdit txtPassConfirm;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtDesc;
        private DevExpress.XtraEditors.CheckedListBoxControl lstRoles;
        private DevExpress.XtraEditors.CheckEdit chkActiveDirectory;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblMemberOf;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private ConfigPagePanel panContainer;
        private PagePasswordPolicy pagePasswordPolicy1;

        private DevExpress.XtraEditors.LabelControl lblExpirationMessage;
        private DevExpress.XtraEditors.ImageEdit imageEdit;
        private DevExpress.XtraEditors.LabelControl lblUserImage;
        private DevExpress.XtraEditors.SimpleButton btnImage;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerLogOff;
        private DevExpress.XtraEditors.LabelControl labelControlLogOff;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlLogOff;
        private PageAutoLogOffPolicy pageAutoLogOffPolicy1;
        private DevExpress.XtraEditors.PopupContainerEdit popupEditUserGroup;
        private DevExpress.XtraEditors.LabelControl labelControlUserGroup;
        private DevExpress.XtraEditors.PopupContainerControl popupControlCustomGroup;
        private PageTreeView pageTreeView;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.Utils.ToolTipController toolTipController2;

        #region Component Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageUser));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.cboLanguage = new DevExpress.XtraEditors.LookUpEdit();
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.txtPassConfirm = new DevExpress.XtraEditors.TextEdit();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtDesc = new DevExpress.XtraEditors.TextEdit();
            this.lstRoles = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.chkActiveDirectory = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblMemberOf = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControlUserGroup = new DevExpress.XtraEditors.LabelControl();
            this.popupEditUserGroup = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupControlCustomGroup = new DevExpress.XtraEditors.PopupContainerControl();
            this.pageTreeView = new PageTreeView();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControlLogOff = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerLogOff = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControlLogOff = new DevExpress.XtraEditors.PopupContainerControl();
            this.pageAutoLogOffPolicy1 = new PageAutoLogOffPolicy();
            this.pagePasswordPolicy1 = new PagePasswordPolicy();
            this.lblExpirationMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblUserImage = new DevExpress.XtraEditors.LabelControl();
            this.imageEdit = new DevExpress.XtraEditors.ImageEdit();
            this.btnImage = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.panContainer = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.toolTipController2 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cboLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActiveDirectory.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditUserGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlCustomGroup)).BeginInit();
            this.popupControlCustomGroup.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerLogOff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlLogOff)).BeginInit();
            this.popupContainerControlLogOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboLanguage
            // 
            resources.ApplyResources(this.cboLanguage, "cboLanguage");
            this.cboLanguage.BackgroundImage = null;
            this.cboLanguage.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "LanguageID", true));
            this.cboLanguage.EditValue = null;
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Properties.AccessibleDescription = null;
            this.cboLanguage.Properties.AccessibleName = null;
            this.cboLanguage.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboLanguage.Properties.Appearance.GradientMode")));
            this.cboLanguage.Properties.Appearance.Image = null;
            this.cboLanguage.Properties.Appearance.Options.UseFont = true;
            this.cboLanguage.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboLanguage.Properties.AppearanceDisabled.GradientMode")));
            this.cboLanguage.Properties.AppearanceDisabled.Image = null;
            this.cboLanguage.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboLanguage.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboLanguage.Properties.AppearanceDropDown.GradientMode")));
            this.cboLanguage.Properties.AppearanceDropDown.Image = null;
            this.cboLanguage.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboLanguage.Properties.AppearanceDropDownHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboLanguage.Properties.AppearanceDropDownHeader.GradientMode")));
            this.cboLanguage.Properties.AppearanceDropDownHeader.Image = null;
            this.cboLanguage.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboLanguage.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboLanguage.Properties.AppearanceFocused.GradientMode")));
            this.cboLanguage.Properties.AppearanceFocused.Image = null;
            this.cboLanguage.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboLanguage.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cboLanguage.Properties.AppearanceReadOnly.GradientMode")));
            this.cboLanguage.Properties.AppearanceReadOnly.Image = null;
            this.cboLanguage.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboLanguage.Properties.AutoHeight = ((bool)(resources.GetObject("cboLanguage.Properties.AutoHeight")));
            this.cboLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboLanguage.Properties.Buttons"))))});
            this.cboLanguage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboLanguage.Properties.Columns"), resources.GetString("cboLanguage.Properties.Columns1"))});
            this.cboLanguage.Properties.DisplayMember = "LanguageName";
            this.cboLanguage.Properties.NullText = resources.GetString("cboLanguage.Properties.NullText");
            this.cboLanguage.Properties.NullValuePrompt = resources.GetString("cboLanguage.Properties.NullValuePrompt");
            this.cboLanguage.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboLanguage.Properties.NullValuePromptShowForEmptyValue")));
            this.cboLanguage.Properties.PopupSizeable = false;
            this.cboLanguage.Properties.ShowFooter = false;
            this.cboLanguage.Properties.ShowHeader = false;
            this.cboLanguage.Properties.ValueMember = "LanguageID";
            this.cboLanguage.EditValueChanged += new System.EventHandler(this.PresentationModel_EditableDataChanged);
            // 
            // userBindingSource
            // 
            this.userBindingSource.AllowNew = false;
            this.userBindingSource.DataSource = typeof(Teldalia.Common.Entities.User);
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.BackgroundImage = null;
            this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Email", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.AccessibleDescription = null;
            this.txtEmail.Properties.AccessibleName = null;
            this.txtEmail.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtEmail.Properties.Appearance.GradientMode")));
            this.txtEmail.Properties.Appearance.Image = null;
            this.txtEmail.Properties.Appearance.Options.UseFont = true;
            this.txtEmail.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtEmail.Properties.AppearanceDisabled.GradientMode")));
            this.txtEmail.Properties.AppearanceDisabled.Image = null;
            this.txtEmail.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtEmail.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtEmail.Properties.AppearanceFocused.GradientMode")));
            this.txtEmail.Properties.AppearanceFocused.Image = null;
            this.txtEmail.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtEmail.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtEmail.Properties.AppearanceReadOnly.GradientMode")));
            this.txtEmail.Properties.AppearanceReadOnly.Image = null;
            this.txtEmail.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtEmail.Properties.AutoHeight = ((bool)(resources.GetObject("txtEmail.Properties.AutoHeight")));
            this.txtEmail.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtEmail.Properties.Mask.AutoComplete")));
            this.txtEmail.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtEmail.Properties.Mask.BeepOnError")));
            this.txtEmail.Properties.Mask.EditMask = resources.GetString("txtEmail.Properties.Mask.EditMask");
            this.txtEmail.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtEmail.Properties.Mask.IgnoreMaskBlank")));
            this.txtEmail.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtEmail.Properties.Mask.MaskType")));
            this.txtEmail.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtEmail.Properties.Mask.PlaceHolder")));
            this.txtEmail.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtEmail.Properties.Mask.SaveLiteral")));
            this.txtEmail.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtEmail.Properties.Mask.ShowPlaceHolders")));
            this.txtEmail.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtEmail.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtEmail.Properties.MaxLength = 100;
            this.txtEmail.Properties.NullValuePrompt = resources.GetString("txtEmail.Properties.NullValuePrompt");
            this.txtEmail.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtEmail.Properties.NullValuePromptShowForEmptyValue")));
            this.txtEmail.EditValueChanged += new System.EventHandler(this.txtEmail_EditValueChanged);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.BackgroundImage = null;
            this.txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.AccessibleDescription = null;
            this.txtPassword.Properties.AccessibleName = null;
            this.txtPassword.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassword.Properties.Appearance.GradientMode")));
            this.txtPassword.Properties.Appearance.Image = null;
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPassword.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPassword.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassword.Properties.AppearanceDisabled.GradientMode")));
            this.txtPassword.Properties.AppearanceDisabled.Image = null;
            this.txtPassword.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtPassword.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtPassword.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPassword.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassword.Properties.AppearanceFocused.GradientMode")));
            this.txtPassword.Properties.AppearanceFocused.Image = null;
            this.txtPassword.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtPassword.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassword.Properties.AppearanceReadOnly.GradientMode")));
            this.txtPassword.Properties.AppearanceReadOnly.Image = null;
            this.txtPassword.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtPassword.Properties.AutoHeight")));
            this.txtPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPassword.Properties.Mask.AutoComplete")));
            this.txtPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPassword.Properties.Mask.BeepOnError")));
            this.txtPassword.Properties.Mask.EditMask = resources.GetString("txtPassword.Properties.Mask.EditMask");
            this.txtPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassword.Properties.Mask.MaskType")));
            this.txtPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPassword.Properties.Mask.PlaceHolder")));
            this.txtPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPassword.Properties.Mask.SaveLiteral")));
            this.txtPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPassword.Properties.MaxLength = 32;
            this.txtPassword.Properties.NullValuePrompt = resources.GetString("txtPassword.Properties.NullValuePrompt");
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.EditValueChanged += new System.EventHandler(this.txtPassword_EditValueChanged);
            this.txtPassword.Leave += new System.EventHandler(this.txtPassword_Leave);
            // 
            // txtTel
            // 
            resources.ApplyResources(this.txtTel, "txtTel");
            this.txtTel.BackgroundImage = null;
            this.txtTel.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Telephone", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTel.Name = "txtTel";
            this.txtTel.Properties.AccessibleDescription = null;
            this.txtTel.Properties.AccessibleName = null;
            this.txtTel.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtTel.Properties.Appearance.GradientMode")));
            this.txtTel.Properties.Appearance.Image = null;
            this.txtTel.Properties.Appearance.Options.UseFont = true;
            this.txtTel.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtTel.Properties.AppearanceDisabled.GradientMode")));
            this.txtTel.Properties.AppearanceDisabled.Image = null;
            this.txtTel.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtTel.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtTel.Properties.AppearanceFocused.GradientMode")));
            this.txtTel.Properties.AppearanceFocused.Image = null;
            this.txtTel.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtTel.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtTel.Properties.AppearanceReadOnly.GradientMode")));
            this.txtTel.Properties.AppearanceReadOnly.Image = null;
            this.txtTel.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtTel.Properties.AutoHeight = ((bool)(resources.GetObject("txtTel.Properties.AutoHeight")));
            this.txtTel.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtTel.Properties.Mask.AutoComplete")));
            this.txtTel.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtTel.Properties.Mask.BeepOnError")));
            this.txtTel.Properties.Mask.EditMask = resources.GetString("txtTel.Properties.Mask.EditMask");
            this.txtTel.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtTel.Properties.Mask.IgnoreMaskBlank")));
            this.txtTel.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtTel.Properties.Mask.MaskType")));
            this.txtTel.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtTel.Properties.Mask.PlaceHolder")));
            this.txtTel.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtTel.Properties.Mask.SaveLiteral")));
            this.txtTel.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtTel.Properties.Mask.ShowPlaceHolders")));
            this.txtTel.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTel.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTel.Properties.MaxLength = 30;
            this.txtTel.Properties.NullValuePrompt = resources.GetString("txtTel.Properties.NullValuePrompt");
            this.txtTel.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtTel.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtMobile
            // 
            resources.ApplyResources(this.txtMobile, "txtMobile");
            this.txtMobile.BackgroundImage = null;
            this.txtMobile.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Mobile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.AccessibleDescription = null;
            this.txtMobile.Properties.AccessibleName = null;
            this.txtMobile.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtMobile.Properties.Appearance.GradientMode")));
            this.txtMobile.Properties.Appearance.Image = null;
            this.txtMobile.Properties.Appearance.Options.UseFont = true;
            this.txtMobile.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtMobile.Properties.AppearanceDisabled.GradientMode")));
            this.txtMobile.Properties.AppearanceDisabled.Image = null;
            this.txtMobile.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtMobile.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtMobile.Properties.AppearanceFocused.GradientMode")));
            this.txtMobile.Properties.AppearanceFocused.Image = null;
            this.txtMobile.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtMobile.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtMobile.Properties.AppearanceReadOnly.GradientMode")));
            this.txtMobile.Properties.AppearanceReadOnly.Image = null;
            this.txtMobile.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtMobile.Properties.AutoHeight = ((bool)(resources.GetObject("txtMobile.Properties.AutoHeight")));
            this.txtMobile.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMobile.Properties.Mask.AutoComplete")));
            this.txtMobile.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMobile.Properties.Mask.BeepOnError")));
            this.txtMobile.Properties.Mask.EditMask = resources.GetString("txtMobile.Properties.Mask.EditMask");
            this.txtMobile.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMobile.Properties.Mask.IgnoreMaskBlank")));
            this.txtMobile.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMobile.Properties.Mask.MaskType")));
            this.txtMobile.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMobile.Properties.Mask.PlaceHolder")));
            this.txtMobile.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMobile.Properties.Mask.SaveLiteral")));
            this.txtMobile.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMobile.Properties.Mask.ShowPlaceHolders")));
            this.txtMobile.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMobile.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMobile.Properties.MaxLength = 30;
            this.txtMobile.Properties.NullValuePrompt = resources.GetString("txtMobile.Properties.NullValuePrompt");
            this.txtMobile.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtMobile.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtLastName
            // 
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.BackgroundImage = null;
            this.txtLastName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "LastName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.AccessibleDescription = null;
            this.txtLastName.Properties.AccessibleName = null;
            this.txtLastName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtLastName.Properties.Appearance.GradientMode")));
            this.txtLastName.Properties.Appearance.Image = null;
            this.txtLastName.Properties.Appearance.Options.UseFont = true;
            this.txtLastName.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtLastName.Properties.AppearanceDisabled.GradientMode")));
            this.txtLastName.Properties.AppearanceDisabled.Image = null;
            this.txtLastName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtLastName.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtLastName.Properties.AppearanceFocused.GradientMode")));
            this.txtLastName.Properties.AppearanceFocused.Image = null;
            this.txtLastName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtLastName.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtLastName.Properties.AppearanceReadOnly.GradientMode")));
            this.txtLastName.Properties.AppearanceReadOnly.Image = null;
            this.txtLastName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtLastName.Properties.AutoHeight = ((bool)(resources.GetObject("txtLastName.Properties.AutoHeight")));
            this.txtLastName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtLastName.Properties.Mask.AutoComplete")));
            this.txtLastName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtLastName.Properties.Mask.BeepOnError")));
            this.txtLastName.Properties.Mask.EditMask = resources.GetString("txtLastName.Properties.Mask.EditMask");
            this.txtLastName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtLastName.Properties.Mask.IgnoreMaskBlank")));
            this.txtLastName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtLastName.Properties.Mask.MaskType")));
            this.txtLastName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtLastName.Properties.Mask.PlaceHolder")));
            this.txtLastName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtLastName.Properties.Mask.SaveLiteral")));
            this.txtLastName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtLastName.Properties.Mask.ShowPlaceHolders")));
            this.txtLastName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtLastName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtLastName.Properties.MaxLength = 20;
            this.txtLastName.Properties.NullValuePrompt = resources.GetString("txtLastName.Properties.NullValuePrompt");
            this.txtLastName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtLastName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtFirstName
            // 
            resources.ApplyResources(this.txtFirstName, "txtFirstName");
            this.txtFirstName.BackgroundImage = null;
            this.txtFirstName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "FirstName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFirstName.EditValue = null;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.AccessibleDescription = null;
            this.txtFirstName.Properties.AccessibleName = null;
            this.txtFirstName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFirstName.Properties.Appearance.GradientMode")));
            this.txtFirstName.Properties.Appearance.Image = null;
            this.txtFirstName.Properties.Appearance.Options.UseFont = true;
            this.txtFirstName.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFirstName.Properties.AppearanceDisabled.GradientMode")));
            this.txtFirstName.Properties.AppearanceDisabled.Image = null;
            this.txtFirstName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtFirstName.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFirstName.Properties.AppearanceFocused.GradientMode")));
            this.txtFirstName.Properties.AppearanceFocused.Image = null;
            this.txtFirstName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtFirstName.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFirstName.Properties.AppearanceReadOnly.GradientMode")));
            this.txtFirstName.Properties.AppearanceReadOnly.Image = null;
            this.txtFirstName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtFirstName.Properties.AutoHeight = ((bool)(resources.GetObject("txtFirstName.Properties.AutoHeight")));
            this.txtFirstName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFirstName.Properties.Mask.AutoComplete")));
            this.txtFirstName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFirstName.Properties.Mask.BeepOnError")));
            this.txtFirstName.Properties.Mask.EditMask = resources.GetString("txtFirstName.Properties.Mask.EditMask");
            this.txtFirstName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFirstName.Properties.Mask.IgnoreMaskBlank")));
            this.txtFirstName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFirstName.Properties.Mask.MaskType")));
            this.txtFirstName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFirstName.Properties.Mask.PlaceHolder")));
            this.txtFirstName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFirstName.Properties.Mask.SaveLiteral")));
            this.txtFirstName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFirstName.Properties.Mask.ShowPlaceHolders")));
            this.txtFirstName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFirstName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFirstName.Properties.MaxLength = 20;
            this.txtFirstName.Properties.NullValuePrompt = resources.GetString("txtFirstName.Properties.NullValuePrompt");
            this.txtFirstName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFirstName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtPassConfirm
            // 
            resources.ApplyResources(this.txtPassConfirm, "txtPassConfirm");
            this.txtPassConfirm.BackgroundImage = null;
            this.txtPassConfirm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "ConfirmPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPassConfirm.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.userBindingSource, "IsChangedPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPassConfirm.EditValue = null;
            this.txtPassConfirm.Name = "txtPassConfirm";
            this.txtPassConfirm.Properties.AccessibleDescription = null;
            this.txtPassConfirm.Properties.AccessibleName = null;
            this.txtPassConfirm.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassConfirm.Properties.Appearance.GradientMode")));
            this.txtPassConfirm.Properties.Appearance.Image = null;
            this.txtPassConfirm.Properties.Appearance.Options.UseFont = true;
            this.txtPassConfirm.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPassConfirm.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPassConfirm.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassConfirm.Properties.AppearanceDisabled.GradientMode")));
            this.txtPassConfirm.Properties.AppearanceDisabled.Image = null;
            this.txtPassConfirm.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtPassConfirm.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtPassConfirm.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPassConfirm.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassConfirm.Properties.AppearanceFocused.GradientMode")));
            this.txtPassConfirm.Properties.AppearanceFocused.Image = null;
            this.txtPassConfirm.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtPassConfirm.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtPassConfirm.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPassConfirm.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassConfirm.Properties.AppearanceReadOnly.GradientMode")));
            this.txtPassConfirm.Properties.AppearanceReadOnly.Image = null;
            this.txtPassConfirm.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtPassConfirm.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtPassConfirm.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.txtPassConfirm.Properties.AutoHeight = ((bool)(resources.GetObject("txtPassConfirm.Properties.AutoHeight")));
            this.txtPassConfirm.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPassConfirm.Properties.Mask.AutoComplete")));
            this.txtPassConfirm.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPassConfirm.Properties.Mask.BeepOnError")));
            this.txtPassConfirm.Properties.Mask.EditMask = resources.GetString("txtPassConfirm.Properties.Mask.EditMask");
            this.txtPassConfirm.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPassConfirm.Properties.Mask.IgnoreMaskBlank")));
            this.txtPassConfirm.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassConfirm.Properties.Mask.MaskType")));
            this.txtPassConfirm.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPassConfirm.Properties.Mask.PlaceHolder")));
            this.txtPassConfirm.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPassConfirm.Properties.Mask.SaveLiteral")));
            this.txtPassConfirm.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPassConfirm.Properties.Mask.ShowPlaceHolders")));
            this.txtPassConfirm.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPassConfirm.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPassConfirm.Properties.MaxLength = 32;
            this.txtPassConfirm.Properties.NullValuePrompt = resources.GetString("txtPassConfirm.Properties.NullValuePrompt");
            this.txtPassConfirm.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPassConfirm.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPassConfirm.Properties.PasswordChar = '*';
            this.txtPassConfirm.EditValueChanged += new System.EventHandler(this.txtPassConfirm_EditValueChanged);
            this.txtPassConfirm.Leave += new System.EventHandler(this.txtPassConfirm_Leave);
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.BackgroundImage = null;
            this.txtUserName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "UserName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Properties.AccessibleDescription = null;
            this.txtUserName.Properties.AccessibleName = null;
            this.txtUserName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtUserName.Properties.Appearance.GradientMode")));
            this.txtUserName.Properties.Appearance.Image = null;
            this.txtUserName.Properties.Appearance.Options.UseFont = true;
            this.txtUserName.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtUserName.Properties.AppearanceDisabled.GradientMode")));
            this.txtUserName.Properties.AppearanceDisabled.Image = null;
            this.txtUserName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtUserName.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtUserName.Properties.AppearanceFocused.GradientMode")));
            this.txtUserName.Properties.AppearanceFocused.Image = null;
            this.txtUserName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtUserName.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtUserName.Properties.AppearanceReadOnly.GradientMode")));
            this.txtUserName.Properties.AppearanceReadOnly.Image = null;
            this.txtUserName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtUserName.Properties.AutoHeight = ((bool)(resources.GetObject("txtUserName.Properties.AutoHeight")));
            this.txtUserName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtUserName.Properties.Mask.AutoComplete")));
            this.txtUserName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtUserName.Properties.Mask.BeepOnError")));
            this.txtUserName.Properties.Mask.EditMask = resources.GetString("txtUserName.Properties.Mask.EditMask");
            this.txtUserName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtUserName.Properties.Mask.IgnoreMaskBlank")));
            this.txtUserName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtUserName.Properties.Mask.MaskType")));
            this.txtUserName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtUserName.Properties.Mask.PlaceHolder")));
            this.txtUserName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtUserName.Properties.Mask.SaveLiteral")));
            this.txtUserName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtUserName.Properties.Mask.ShowPlaceHolders")));
            this.txtUserName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtUserName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtUserName.Properties.MaxLength = 30;
            this.txtUserName.Properties.NullValuePrompt = resources.GetString("txtUserName.Properties.NullValuePrompt");
            this.txtUserName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtUserName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtDesc
            // 
            resources.ApplyResources(this.txtDesc, "txtDesc");
            this.txtDesc.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.txtDesc, 4);
            this.txtDesc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDesc.EditValue = null;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Properties.AccessibleDescription = null;
            this.txtDesc.Properties.AccessibleName = null;
            this.txtDesc.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtDesc.Properties.Appearance.GradientMode")));
            this.txtDesc.Properties.Appearance.Image = null;
            this.txtDesc.Properties.Appearance.Options.UseFont = true;
            this.txtDesc.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtDesc.Properties.AppearanceDisabled.GradientMode")));
            this.txtDesc.Properties.AppearanceDisabled.Image = null;
            this.txtDesc.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtDesc.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtDesc.Properties.AppearanceFocused.GradientMode")));
            this.txtDesc.Properties.AppearanceFocused.Image = null;
            this.txtDesc.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtDesc.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtDesc.Properties.AppearanceReadOnly.GradientMode")));
            this.txtDesc.Properties.AppearanceReadOnly.Image = null;
            this.txtDesc.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDesc.Properties.AutoHeight = ((bool)(resources.GetObject("txtDesc.Properties.AutoHeight")));
            this.txtDesc.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDesc.Properties.Mask.AutoComplete")));
            this.txtDesc.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDesc.Properties.Mask.BeepOnError")));
            this.txtDesc.Properties.Mask.EditMask = resources.GetString("txtDesc.Properties.Mask.EditMask");
            this.txtDesc.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDesc.Properties.Mask.IgnoreMaskBlank")));
            this.txtDesc.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDesc.Properties.Mask.MaskType")));
            this.txtDesc.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDesc.Properties.Mask.PlaceHolder")));
            this.txtDesc.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDesc.Properties.Mask.SaveLiteral")));
            this.txtDesc.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDesc.Properties.Mask.ShowPlaceHolders")));
            this.txtDesc.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDesc.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDesc.Properties.MaxLength = 100;
            this.txtDesc.Properties.NullValuePrompt = resources.GetString("txtDesc.Properties.NullValuePrompt");
            this.txtDesc.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDesc.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // lstRoles
            // 
            this.lstRoles.AccessibleDescription = null;
            this.lstRoles.AccessibleName = null;
            resources.ApplyResources(this.lstRoles, "lstRoles");
            this.lstRoles.BackgroundImage = null;
            this.lstRoles.DisplayMember = "DisplayText";
            this.lstRoles.Name = "lstRoles";
            this.lstRoles.ValueMember = "RoleID";
            this.lstRoles.GetItemEnabled += new DevExpress.XtraEditors.Controls.GetItemEnabledEventHandler(this.lstRoles_GetItemEnabled);
            // 
            // chkActiveDirectory
            // 
            resources.ApplyResources(this.chkActiveDirectory, "chkActiveDirectory");
            this.chkActiveDirectory.BackgroundImage = null;
            this.chkActiveDirectory.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "ActiveDirectoryLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkActiveDirectory.Name = "chkActiveDirectory";
            this.chkActiveDirectory.Properties.AccessibleDescription = null;
            this.chkActiveDirectory.Properties.AccessibleName = null;
            this.chkActiveDirectory.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkActiveDirectory.Properties.Appearance.GradientMode")));
            this.chkActiveDirectory.Properties.Appearance.Image = null;
            this.chkActiveDirectory.Properties.Appearance.Options.UseFont = true;
            this.chkActiveDirectory.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkActiveDirectory.Properties.AppearanceDisabled.GradientMode")));
            this.chkActiveDirectory.Properties.AppearanceDisabled.Image = null;
            this.chkActiveDirectory.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkActiveDirectory.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkActiveDirectory.Properties.AppearanceFocused.GradientMode")));
            this.chkActiveDirectory.Properties.AppearanceFocused.Image = null;
            this.chkActiveDirectory.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkActiveDirectory.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkActiveDirectory.Properties.AppearanceReadOnly.GradientMode")));
            this.chkActiveDirectory.Properties.AppearanceReadOnly.Image = null;
            this.chkActiveDirectory.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkActiveDirectory.Properties.AutoHeight = ((bool)(resources.GetObject("chkActiveDirectory.Properties.AutoHeight")));
            this.chkActiveDirectory.Properties.AutoWidth = true;
            this.chkActiveDirectory.Properties.Caption = resources.GetString("chkActiveDirectory.Properties.Caption");
            this.chkActiveDirectory.Properties.DisplayValueChecked = resources.GetString("chkActiveDirectory.Properties.DisplayValueChecked");
            this.chkActiveDirectory.Properties.DisplayValueGrayed = resources.GetString("chkActiveDirectory.Properties.DisplayValueGrayed");
            this.chkActiveDirectory.Properties.DisplayValueUnchecked = resources.GetString("chkActiveDirectory.Properties.DisplayValueUnchecked");
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = null;
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = null;
            this.labelControl1.Appearance.Image = null;
            this.labelControl1.Appearance.PressedImage = null;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = null;
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = null;
            this.labelControl2.Appearance.Image = null;
            this.labelControl2.Appearance.PressedImage = null;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = null;
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = null;
            this.labelControl3.Appearance.Image = null;
            this.labelControl3.Appearance.PressedImage = null;
            this.labelControl3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.userBindingSource, "IsChangedPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // lblMemberOf
            // 
            this.lblMemberOf.AccessibleDescription = null;
            this.lblMemberOf.AccessibleName = null;
            resources.ApplyResources(this.lblMemberOf, "lblMemberOf");
            this.lblMemberOf.Name = "lblMemberOf";
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            this.toolTipController2.SetAllowHtmlText(this.pageButtons1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pageButtons1.AllowHtmlText"))));
            this.toolTipController1.SetAllowHtmlText(this.pageButtons1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pageButtons1.AllowHtmlText1"))));
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageButtons1.Appearance.GradientMode")));
            this.pageButtons1.Appearance.Image = null;
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.toolTipController1.SetTitle(this.pageButtons1, resources.GetString("pageButtons1.Title"));
            this.toolTipController2.SetTitle(this.pageButtons1, resources.GetString("pageButtons1.Title1"));
            this.toolTipController1.SetToolTip(this.pageButtons1, resources.GetString("pageButtons1.ToolTip"));
            this.toolTipController2.SetToolTip(this.pageButtons1, resources.GetString("pageButtons1.ToolTip1"));
            this.toolTipController2.SetToolTipIconType(this.pageButtons1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pageButtons1.ToolTipIconType"))));
            this.toolTipController1.SetToolTipIconType(this.pageButtons1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pageButtons1.ToolTipIconType1"))));
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            this.toolTipController2.SetAllowHtmlText(this.tableLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel1.AllowHtmlText"))));
            this.toolTipController1.SetAllowHtmlText(this.tableLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel1.AllowHtmlText1"))));
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.labelControlUserGroup, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtUserName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPassConfirm, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDesc, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkActiveDirectory, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.popupEditUserGroup, 1, 3);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.MaximumSize = new System.Drawing.Size(729, 107);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTipController1.SetTitle(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Title"));
            this.toolTipController2.SetTitle(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Title1"));
            this.toolTipController2.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            this.toolTipController1.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip1"));
            this.toolTipController1.SetToolTipIconType(this.tableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel1.ToolTipIconType"))));
            this.toolTipController2.SetToolTipIconType(this.tableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel1.ToolTipIconType1"))));
            // 
            // labelControlUserGroup
            // 
            this.labelControlUserGroup.AccessibleDescription = null;
            this.labelControlUserGroup.AccessibleName = null;
            resources.ApplyResources(this.labelControlUserGroup, "labelControlUserGroup");
            this.labelControlUserGroup.Name = "labelControlUserGroup";
            // 
            // popupEditUserGroup
            // 
            resources.ApplyResources(this.popupEditUserGroup, "popupEditUserGroup");
            this.popupEditUserGroup.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.popupEditUserGroup, 4);
            this.popupEditUserGroup.EditValue = null;
            this.popupEditUserGroup.Name = "popupEditUserGroup";
            this.popupEditUserGroup.Properties.AccessibleDescription = null;
            this.popupEditUserGroup.Properties.AccessibleName = null;
            this.popupEditUserGroup.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditUserGroup.Properties.Appearance.GradientMode")));
            this.popupEditUserGroup.Properties.Appearance.Image = null;
            this.popupEditUserGroup.Properties.Appearance.Options.UseFont = true;
            this.popupEditUserGroup.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditUserGroup.Properties.AppearanceDisabled.GradientMode")));
            this.popupEditUserGroup.Properties.AppearanceDisabled.Image = null;
            this.popupEditUserGroup.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupEditUserGroup.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditUserGroup.Properties.AppearanceDropDown.GradientMode")));
            this.popupEditUserGroup.Properties.AppearanceDropDown.Image = null;
            this.popupEditUserGroup.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupEditUserGroup.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditUserGroup.Properties.AppearanceFocused.GradientMode")));
            this.popupEditUserGroup.Properties.AppearanceFocused.Image = null;
            this.popupEditUserGroup.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupEditUserGroup.Properties.AutoHeight = ((bool)(resources.GetObject("popupEditUserGroup.Properties.AutoHeight")));
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Image = null;
            serializableAppearanceObject1.Options.UseFont = true;
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            serializableAppearanceObject2.Image = null;
            serializableAppearanceObject2.Options.UseFont = true;
            this.popupEditUserGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditUserGroup.Properties.Buttons"))), resources.GetString("popupEditUserGroup.Properties.Buttons1"), ((int)(resources.GetObject("popupEditUserGroup.Properties.Buttons2"))), ((bool)(resources.GetObject("popupEditUserGroup.Properties.Buttons3"))), ((bool)(resources.GetObject("popupEditUserGroup.Properties.Buttons4"))), ((bool)(resources.GetObject("popupEditUserGroup.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupEditUserGroup.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("popupEditUserGroup.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("popupEditUserGroup.Properties.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditUserGroup.Properties.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditUserGroup.Properties.Buttons10"))), resources.GetString("popupEditUserGroup.Properties.Buttons11"), ((int)(resources.GetObject("popupEditUserGroup.Properties.Buttons12"))), ((bool)(resources.GetObject("popupEditUserGroup.Properties.Buttons13"))), ((bool)(resources.GetObject("popupEditUserGroup.Properties.Buttons14"))), ((bool)(resources.GetObject("popupEditUserGroup.Properties.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupEditUserGroup.Properties.Buttons16"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("popupEditUserGroup.Properties.Buttons17"), null, null, ((bool)(resources.GetObject("popupEditUserGroup.Properties.Buttons18"))))});
            this.popupEditUserGroup.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupEditUserGroup.Properties.Mask.AutoComplete")));
            this.popupEditUserGroup.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupEditUserGroup.Properties.Mask.BeepOnError")));
            this.popupEditUserGroup.Properties.Mask.EditMask = resources.GetString("popupEditUserGroup.Properties.Mask.EditMask");
            this.popupEditUserGroup.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupEditUserGroup.Properties.Mask.IgnoreMaskBlank")));
            this.popupEditUserGroup.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupEditUserGroup.Properties.Mask.MaskType")));
            this.popupEditUserGroup.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupEditUserGroup.Properties.Mask.PlaceHolder")));
            this.popupEditUserGroup.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupEditUserGroup.Properties.Mask.SaveLiteral")));
            this.popupEditUserGroup.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupEditUserGroup.Properties.Mask.ShowPlaceHolders")));
            this.popupEditUserGroup.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupEditUserGroup.Properties.Mask.UseMaskAsDisplayFormat")));
            this.popupEditUserGroup.Properties.NullValuePrompt = resources.GetString("popupEditUserGroup.Properties.NullValuePrompt");
            this.popupEditUserGroup.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("popupEditUserGroup.Properties.NullValuePromptShowForEmptyValue")));
            this.popupEditUserGroup.Properties.PopupControl = this.popupControlCustomGroup;
            this.popupEditUserGroup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupEditUserGroup_ButtonClick);
            this.popupEditUserGroup.EditValueChanged += new System.EventHandler(this.popupEditUserGroup_EditValueChanged);
            this.popupEditUserGroup.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupEditUserGroup_QueryResultValue);
            this.popupEditUserGroup.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupEditUserGroup_QueryPopUp);
            // 
            // popupControlCustomGroup
            // 
            this.popupControlCustomGroup.AccessibleDescription = null;
            this.popupControlCustomGroup.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.popupControlCustomGroup, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("popupControlCustomGroup.AllowHtmlText"))));
            this.toolTipController2.SetAllowHtmlText(this.popupControlCustomGroup, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("popupControlCustomGroup.AllowHtmlText1"))));
            resources.ApplyResources(this.popupControlCustomGroup, "popupControlCustomGroup");
            this.popupControlCustomGroup.Controls.Add(this.pageTreeView);
            this.popupControlCustomGroup.Name = "popupControlCustomGroup";
            this.toolTipController2.SetTitle(this.popupControlCustomGroup, resources.GetString("popupControlCustomGroup.Title"));
            this.toolTipController1.SetTitle(this.popupControlCustomGroup, resources.GetString("popupControlCustomGroup.Title1"));
            this.toolTipController1.SetToolTip(this.popupControlCustomGroup, resources.GetString("popupControlCustomGroup.ToolTip"));
            this.toolTipController2.SetToolTip(this.popupControlCustomGroup, resources.GetString("popupControlCustomGroup.ToolTip1"));
            this.toolTipController1.SetToolTipIconType(this.popupControlCustomGroup, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupControlCustomGroup.ToolTipIconType"))));
            this.toolTipController2.SetToolTipIconType(this.popupControlCustomGroup, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupControlCustomGroup.ToolTipIconType1"))));
            // 
            // pageTreeView
            // 
            this.pageTreeView.AccessibleDescription = null;
            this.pageTreeView.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.pageTreeView, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pageTreeView.AllowHtmlText"))));
            this.toolTipController2.SetAllowHtmlText(this.pageTreeView, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pageTreeView.AllowHtmlText1"))));
            resources.ApplyResources(this.pageTreeView, "pageTreeView");
            this.pageTreeView.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageTreeView.Appearance.GradientMode")));
            this.pageTreeView.Appearance.Image = null;
            this.pageTreeView.Appearance.Options.UseFont = true;
            this.pageTreeView.BackgroundImage = null;
            this.pageTreeView.Name = "pageTreeView";
            this.toolTipController2.SetTitle(this.pageTreeView, resources.GetString("pageTreeView.Title"));
            this.toolTipController1.SetTitle(this.pageTreeView, resources.GetString("pageTreeView.Title1"));
            this.toolTipController1.SetToolTip(this.pageTreeView, resources.GetString("pageTreeView.ToolTip"));
            this.toolTipController2.SetToolTip(this.pageTreeView, resources.GetString("pageTreeView.ToolTip1"));
            this.toolTipController1.SetToolTipIconType(this.pageTreeView, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pageTreeView.ToolTipIconType"))));
            this.toolTipController2.SetToolTipIconType(this.pageTreeView, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pageTreeView.ToolTipIconType1"))));
            this.pageTreeView.UseDefaultSettings = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            this.toolTipController2.SetAllowHtmlText(this.tableLayoutPanel2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel2.AllowHtmlText"))));
            this.toolTipController1.SetAllowHtmlText(this.tableLayoutPanel2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel2.AllowHtmlText1"))));
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.labelControlLogOff, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.popupContainerLogOff, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.pagePasswordPolicy1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblExpirationMessage, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lstRoles, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.lblMemberOf, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.lblUserImage, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.imageEdit, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.btnImage, 4, 8);
            this.tableLayoutPanel2.Controls.Add(this.labelControl10, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.cboLanguage, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelControl8, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtTel, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelControl9, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.txtMobile, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.txtEmail, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtLastName, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtFirstName, 4, 3);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.MaximumSize = new System.Drawing.Size(729, 1000);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.toolTipController2.SetTitle(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.Title"));
            this.toolTipController1.SetTitle(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.Title1"));
            this.toolTipController1.SetToolTip(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.ToolTip"));
            this.toolTipController2.SetToolTip(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.ToolTip1"));
            this.toolTipController1.SetToolTipIconType(this.tableLayoutPanel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel2.ToolTipIconType"))));
            this.toolTipController2.SetToolTipIconType(this.tableLayoutPanel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel2.ToolTipIconType1"))));
            // 
            // labelControlLogOff
            // 
            this.labelControlLogOff.AccessibleDescription = null;
            this.labelControlLogOff.AccessibleName = null;
            resources.ApplyResources(this.labelControlLogOff, "labelControlLogOff");
            this.labelControlLogOff.Name = "labelControlLogOff";
            // 
            // popupContainerLogOff
            // 
            resources.ApplyResources(this.popupContainerLogOff, "popupContainerLogOff");
            this.popupContainerLogOff.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.popupContainerLogOff, 4);
            this.popupContainerLogOff.Name = "popupContainerLogOff";
            this.popupContainerLogOff.Properties.AccessibleDescription = null;
            this.popupContainerLogOff.Properties.AccessibleName = null;
            this.popupContainerLogOff.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerLogOff.Properties.Appearance.Font")));
            this.popupContainerLogOff.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupContainerLogOff.Properties.Appearance.GradientMode")));
            this.popupContainerLogOff.Properties.Appearance.Image = null;
            this.popupContainerLogOff.Properties.Appearance.Options.UseFont = true;
            this.popupContainerLogOff.Properties.AutoHeight = ((bool)(resources.GetObject("popupContainerLogOff.Properties.AutoHeight")));
            this.popupContainerLogOff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerLogOff.Properties.Buttons"))))});
            this.popupContainerLogOff.Properties.CloseOnOuterMouseClick = false;
            this.popupContainerLogOff.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupContainerLogOff.Properties.Mask.AutoComplete")));
            this.popupContainerLogOff.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupContainerLogOff.Properties.Mask.BeepOnError")));
            this.popupContainerLogOff.Properties.Mask.EditMask = resources.GetString("popupContainerLogOff.Properties.Mask.EditMask");
            this.popupContainerLogOff.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupContainerLogOff.Properties.Mask.IgnoreMaskBlank")));
            this.popupContainerLogOff.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupContainerLogOff.Properties.Mask.MaskType")));
            this.popupContainerLogOff.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupContainerLogOff.Properties.Mask.PlaceHolder")));
            this.popupContainerLogOff.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupContainerLogOff.Properties.Mask.SaveLiteral")));
            this.popupContainerLogOff.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupContainerLogOff.Properties.Mask.ShowPlaceHolders")));
            this.popupContainerLogOff.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupContainerLogOff.Properties.Mask.UseMaskAsDisplayFormat")));
            this.popupContainerLogOff.Properties.NullValuePrompt = resources.GetString("popupContainerLogOff.Properties.NullValuePrompt");
            this.popupContainerLogOff.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("popupContainerLogOff.Properties.NullValuePromptShowForEmptyValue")));
            this.popupContainerLogOff.Properties.PopupControl = this.popupContainerControlLogOff;
            this.popupContainerLogOff.Properties.ValidateOnEnterKey = true;
            // 
            // popupContainerControlLogOff
            // 
            this.popupContainerControlLogOff.AccessibleDescription = null;
            this.popupContainerControlLogOff.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.popupContainerControlLogOff, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("popupContainerControlLogOff.AllowHtmlText"))));
            this.toolTipController2.SetAllowHtmlText(this.popupContainerControlLogOff, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("popupContainerControlLogOff.AllowHtmlText1"))));
            resources.ApplyResources(this.popupContainerControlLogOff, "popupContainerControlLogOff");
            this.popupContainerControlLogOff.Controls.Add(this.pageAutoLogOffPolicy1);
            this.popupContainerControlLogOff.Name = "popupContainerControlLogOff";
            this.toolTipController2.SetTitle(this.popupContainerControlLogOff, resources.GetString("popupContainerControlLogOff.Title"));
            this.toolTipController1.SetTitle(this.popupContainerControlLogOff, resources.GetString("popupContainerControlLogOff.Title1"));
            this.toolTipController1.SetToolTip(this.popupContainerControlLogOff, resources.GetString("popupContainerControlLogOff.ToolTip"));
            this.toolTipController2.SetToolTip(this.popupContainerControlLogOff, resources.GetString("popupContainerControlLogOff.ToolTip1"));
            this.toolTipController1.SetToolTipIconType(this.popupContainerControlLogOff, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupContainerControlLogOff.ToolTipIconType"))));
            this.toolTipController2.SetToolTipIconType(this.popupContainerControlLogOff, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupContainerControlLogOff.ToolTipIconType1"))));
            // 
            // pageAutoLogOffPolicy1
            // 
            this.pageAutoLogOffPolicy1.AccessibleDescription = null;
            this.pageAutoLogOffPolicy1.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.pageAutoLogOffPolicy1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pageAutoLogOffPolicy1.AllowHtmlText"))));
            this.toolTipController2.SetAllowHtmlText(this.pageAutoLogOffPolicy1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pageAutoLogOffPolicy1.AllowHtmlText1"))));
            resources.ApplyResources(this.pageAutoLogOffPolicy1, "pageAutoLogOffPolicy1");
            this.pageAutoLogOffPolicy1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageAutoLogOffPolicy1.Appearance.GradientMode")));
            this.pageAutoLogOffPolicy1.Appearance.Image = null;
            this.pageAutoLogOffPolicy1.Appearance.Options.UseFont = true;
            this.pageAutoLogOffPolicy1.BackgroundImage = null;
            this.pageAutoLogOffPolicy1.Name = "pageAutoLogOffPolicy1";
            this.toolTipController1.SetTitle(this.pageAutoLogOffPolicy1, resources.GetString("pageAutoLogOffPolicy1.Title"));
            this.toolTipController2.SetTitle(this.pageAutoLogOffPolicy1, resources.GetString("pageAutoLogOffPolicy1.Title1"));
            this.toolTipController1.SetToolTip(this.pageAutoLogOffPolicy1, resources.GetString("pageAutoLogOffPolicy1.ToolTip"));
            this.toolTipController2.SetToolTip(this.pageAutoLogOffPolicy1, resources.GetString("pageAutoLogOffPolicy1.ToolTip1"));
            this.toolTipController2.SetToolTipIconType(this.pageAutoLogOffPolicy1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pageAutoLogOffPolicy1.ToolTipIconType"))));
            this.toolTipController1.SetToolTipIconType(this.pageAutoLogOffPolicy1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pageAutoLogOffPolicy1.ToolTipIconType1"))));
            // 
            // pagePasswordPolicy1
            // 
            this.pagePasswordPolicy1.AccessibleDescription = null;
            this.pagePasswordPolicy1.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.pagePasswordPolicy1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pagePasswordPolicy1.AllowHtmlText"))));
            this.toolTipController2.SetAllowHtmlText(this.pagePasswordPolicy1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pagePasswordPolicy1.AllowHtmlText1"))));
            resources.ApplyResources(this.pagePasswordPolicy1, "pagePasswordPolicy1");
            this.pagePasswordPolicy1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pagePasswordPolicy1.Appearance.GradientMode")));
            this.pagePasswordPolicy1.Appearance.Image = null;
            this.pagePasswordPolicy1.Appearance.Options.UseFont = true;
            this.pagePasswordPolicy1.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.pagePasswordPolicy1, 5);
            this.pagePasswordPolicy1.Name = "pagePasswordPolicy1";
            this.pagePasswordPolicy1.ShowAccountExpiration = true;
            this.pagePasswordPolicy1.ShowPasswordExpiration = true;
            this.toolTipController1.SetTitle(this.pagePasswordPolicy1, resources.GetString("pagePasswordPolicy1.Title"));
            this.toolTipController2.SetTitle(this.pagePasswordPolicy1, resources.GetString("pagePasswordPolicy1.Title1"));
            this.toolTipController1.SetToolTip(this.pagePasswordPolicy1, resources.GetString("pagePasswordPolicy1.ToolTip"));
            this.toolTipController2.SetToolTip(this.pagePasswordPolicy1, resources.GetString("pagePasswordPolicy1.ToolTip1"));
            this.toolTipController2.SetToolTipIconType(this.pagePasswordPolicy1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pagePasswordPolicy1.ToolTipIconType"))));
            this.toolTipController1.SetToolTipIconType(this.pagePasswordPolicy1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pagePasswordPolicy1.ToolTipIconType1"))));
            // 
            // lblExpirationMessage
            // 
            this.lblExpirationMessage.AccessibleDescription = null;
            this.lblExpirationMessage.AccessibleName = null;
            resources.ApplyResources(this.lblExpirationMessage, "lblExpirationMessage");
            this.lblExpirationMessage.Appearance.DisabledImage = null;
            this.lblExpirationMessage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblExpirationMessage.Appearance.Font")));
            this.lblExpirationMessage.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblExpirationMessage.Appearance.ForeColor")));
            this.lblExpirationMessage.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblExpirationMessage.Appearance.GradientMode")));
            this.lblExpirationMessage.Appearance.HoverImage = null;
            this.lblExpirationMessage.Appearance.Image = null;
            this.lblExpirationMessage.Appearance.PressedImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.lblExpirationMessage, 4);
            this.lblExpirationMessage.Name = "lblExpirationMessage";
            // 
            // lblUserImage
            // 
            this.lblUserImage.AccessibleDescription = null;
            this.lblUserImage.AccessibleName = null;
            resources.ApplyResources(this.lblUserImage, "lblUserImage");
            this.lblUserImage.Name = "lblUserImage";
            // 
            // imageEdit
            // 
            resources.ApplyResources(this.imageEdit, "imageEdit");
            this.imageEdit.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.imageEdit, 3);
            this.imageEdit.EditValue = null;
            this.imageEdit.Name = "imageEdit";
            this.imageEdit.Properties.AccessibleDescription = null;
            this.imageEdit.Properties.AccessibleName = null;
            this.imageEdit.Properties.AutoHeight = ((bool)(resources.GetObject("imageEdit.Properties.AutoHeight")));
            this.imageEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageEdit.Properties.Buttons"))))});
            this.imageEdit.Properties.NullValuePrompt = resources.GetString("imageEdit.Properties.NullValuePrompt");
            this.imageEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.imageEdit.Properties.ShowMenu = false;
            this.imageEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // btnImage
            // 
            this.btnImage.AccessibleDescription = null;
            this.btnImage.AccessibleName = null;
            resources.ApplyResources(this.btnImage, "btnImage");
            this.btnImage.BackgroundImage = null;
            this.btnImage.Name = "btnImage";
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // panContainer
            // 
            this.panContainer.AccessibleDescription = null;
            this.panContainer.AccessibleName = null;
            this.toolTipController2.SetAllowHtmlText(this.panContainer, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panContainer.AllowHtmlText"))));
            this.toolTipController1.SetAllowHtmlText(this.panContainer, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panContainer.AllowHtmlText1"))));
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.popupControlCustomGroup);
            this.panContainer.Controls.Add(this.tableLayoutPanel2);
            this.panContainer.Controls.Add(this.tableLayoutPanel1);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.MaximumSize = new System.Drawing.Size(815, 800);
            this.panContainer.Name = "panContainer";
            this.toolTipController1.SetTitle(this.panContainer, resources.GetString("panContainer.Title"));
            this.toolTipController2.SetTitle(this.panContainer, resources.GetString("panContainer.Title1"));
            this.toolTipController1.SetToolTip(this.panContainer, resources.GetString("panContainer.ToolTip"));
            this.toolTipController2.SetToolTip(this.panContainer, resources.GetString("panContainer.ToolTip1"));
            this.toolTipController1.SetToolTipIconType(this.panContainer, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panContainer.ToolTipIconType"))));
            this.toolTipController2.SetToolTipIconType(this.panContainer, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panContainer.ToolTipIconType1"))));
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController2.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // PageUser
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.toolTipController2.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText1"))));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageUser.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.popupContainerControlLogOff);
            this.Controls.Add(this.panContainer);
            this.MinimumSize = new System.Drawing.Size(742, 704);
            this.Name = "PageUser";
            this.toolTipController2.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController1.SetTitle(this, resources.GetString("$this.Title1"));
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController2.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.toolTipController2.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType1"))));
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageUser_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.cboLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActiveDirectory.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditUserGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlCustomGroup)).EndInit();
            this.popupControlCustomGroup.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerLogOff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlLogOff)).EndInit();
            this.popupContainerControlLogOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
