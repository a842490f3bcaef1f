namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PagePasswordPolicy
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkInfoDisplay;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.GroupControl grpValidDate;
        private DevExpress.XtraEditors.SpinEdit spValidDay;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl grpExpireDate;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.PanelControl pnInfoDisplay;
        private DevExpress.XtraEditors.SpinEdit spDisplayHour;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SpinEdit spDisplayDay;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private System.Windows.Forms.BindingSource passwordRuleBindingSource;
        private DevExpress.XtraEditors.PanelControl panMessage;
        private DevExpress.XtraEditors.CheckEdit chkNotUse;
        private DevExpress.XtraEditors.CheckEdit chkValidDate;
        private DevExpress.XtraEditors.CheckEdit chkExpireDate;
        private Shared.Controls.CustomDateEdit dteEndTime;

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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagePasswordPolicy));
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkExpireDate = new DevExpress.XtraEditors.CheckEdit();
            this.chkValidDate = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.chkNotUse = new DevExpress.XtraEditors.CheckEdit();
            this.grpValidDate = new DevExpress.XtraEditors.GroupControl();
            this.spValidDay = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.grpExpireDate = new DevExpress.XtraEditors.GroupControl();
            this.dteEndTime = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.passwordRuleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.panMessage = new DevExpress.XtraEditors.PanelControl();
            this.pnInfoDisplay = new DevExpress.XtraEditors.PanelControl();
            this.spDisplayHour = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.spDisplayDay = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.chkInfoDisplay = new DevExpress.XtraEditors.CheckEdit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkExpireDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotUse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpValidDate)).BeginInit();
            this.grpValidDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spValidDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExpireDate)).BeginInit();
            this.grpExpireDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordRuleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panMessage)).BeginInit();
            this.panMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnInfoDisplay)).BeginInit();
            this.pnInfoDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDisplayHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDisplayDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInfoDisplay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkExpireDate, 1, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkValidDate, 1, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl11, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkNotUse, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.grpValidDate, 3, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.grpExpireDate, 3, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panMessage, 1, 3);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.MaximumSize = new System.Drawing.Size(729, 190);
            this.teldaliaTableLayoutPanel1.MinimumSize = new System.Drawing.Size(636, 146);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // chkExpireDate
            // 
            resources.ApplyResources(this.chkExpireDate, "chkExpireDate");
            this.chkExpireDate.BackgroundImage = null;
            this.chkExpireDate.Name = "chkExpireDate";
            this.chkExpireDate.Properties.AccessibleDescription = null;
            this.chkExpireDate.Properties.AccessibleName = null;
            this.chkExpireDate.Properties.AutoHeight = ((bool)(resources.GetObject("chkExpireDate.Properties.AutoHeight")));
            this.chkExpireDate.Properties.Caption = resources.GetString("chkExpireDate.Properties.Caption");
            this.chkExpireDate.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkExpireDate.Properties.DisplayValueChecked = resources.GetString("chkExpireDate.Properties.DisplayValueChecked");
            this.chkExpireDate.Properties.DisplayValueGrayed = resources.GetString("chkExpireDate.Properties.DisplayValueGrayed");
            this.chkExpireDate.Properties.DisplayValueUnchecked = resources.GetString("chkExpireDate.Properties.DisplayValueUnchecked");
            this.chkExpireDate.Properties.RadioGroupIndex = 0;
            this.chkExpireDate.TabStop = false;
            this.chkExpireDate.CheckedChanged += new System.EventHandler(this.chkExpireDate_CheckedChanged);
            // 
            // chkValidDate
            // 
            resources.ApplyResources(this.chkValidDate, "chkValidDate");
            this.chkValidDate.BackgroundImage = null;
            this.chkValidDate.Name = "chkValidDate";
            this.chkValidDate.Properties.AccessibleDescription = null;
            this.chkValidDate.Properties.AccessibleName = null;
            this.chkValidDate.Properties.AutoHeight = ((bool)(resources.GetObject("chkValidDate.Properties.AutoHeight")));
            this.chkValidDate.Properties.Caption = resources.GetString("chkValidDate.Properties.Caption");
            this.chkValidDate.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkValidDate.Properties.DisplayValueChecked = resources.GetString("chkValidDate.Properties.DisplayValueChecked");
            this.chkValidDate.Properties.DisplayValueGrayed = resources.GetString("chkValidDate.Properties.DisplayValueGrayed");
            this.chkValidDate.Properties.DisplayValueUnchecked = resources.GetString("chkValidDate.Properties.DisplayValueUnchecked");
            this.chkValidDate.Properties.RadioGroupIndex = 0;
            this.chkValidDate.TabStop = false;
            this.chkValidDate.CheckedChanged += new System.EventHandler(this.chkValidDate_CheckedChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.AccessibleDescription = null;
            this.labelControl11.AccessibleName = null;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.DisabledImage = null;
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl11.Appearance.GradientMode")));
            this.labelControl11.Appearance.HoverImage = null;
            this.labelControl11.Appearance.Image = null;
            this.labelControl11.Appearance.PressedImage = null;
            this.labelControl11.Name = "labelControl11";
            // 
            // chkNotUse
            // 
            resources.ApplyResources(this.chkNotUse, "chkNotUse");
            this.chkNotUse.BackgroundImage = null;
            this.chkNotUse.Name = "chkNotUse";
            this.chkNotUse.Properties.AccessibleDescription = null;
            this.chkNotUse.Properties.AccessibleName = null;
            this.chkNotUse.Properties.AutoHeight = ((bool)(resources.GetObject("chkNotUse.Properties.AutoHeight")));
            this.chkNotUse.Properties.Caption = resources.GetString("chkNotUse.Properties.Caption");
            this.chkNotUse.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkNotUse.Properties.DisplayValueChecked = resources.GetString("chkNotUse.Properties.DisplayValueChecked");
            this.chkNotUse.Properties.DisplayValueGrayed = resources.GetString("chkNotUse.Properties.DisplayValueGrayed");
            this.chkNotUse.Properties.DisplayValueUnchecked = resources.GetString("chkNotUse.Properties.DisplayValueUnchecked");
            this.chkNotUse.Properties.RadioGroupIndex = 0;
            this.chkNotUse.CheckedChanged += new System.EventHandler(this.chkNotUse_CheckedChanged);
            // 
            // grpValidDate
            // 
            this.grpValidDate.AccessibleDescription = null;
            this.grpValidDate.AccessibleName = null;
            resources.ApplyResources(this.grpValidDate, "grpValidDate");
            this.grpValidDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.grpValidDate, 2);
            this.grpValidDate.Controls.Add(this.spValidDay);
            this.grpValidDate.Controls.Add(this.labelControl13);
            this.grpValidDate.Controls.Add(this.labelControl12);
            this.grpValidDate.Name = "grpValidDate";
            this.grpValidDate.ShowCaption = false;
            // 
            // spValidDay
            // 
            resources.ApplyResources(this.spValidDay, "spValidDay");
            this.spValidDay.BackgroundImage = null;
            this.spValidDay.Name = "spValidDay";
            this.spValidDay.Properties.AccessibleDescription = null;
            this.spValidDay.Properties.AccessibleName = null;
            this.spValidDay.Properties.AutoHeight = ((bool)(resources.GetObject("spValidDay.Properties.AutoHeight")));
            this.spValidDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spValidDay.Properties.IsFloatValue = false;
            this.spValidDay.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spValidDay.Properties.Mask.AutoComplete")));
            this.spValidDay.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spValidDay.Properties.Mask.BeepOnError")));
            this.spValidDay.Properties.Mask.EditMask = resources.GetString("spValidDay.Properties.Mask.EditMask");
            this.spValidDay.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spValidDay.Properties.Mask.IgnoreMaskBlank")));
            this.spValidDay.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spValidDay.Properties.Mask.MaskType")));
            this.spValidDay.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spValidDay.Properties.Mask.PlaceHolder")));
            this.spValidDay.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spValidDay.Properties.Mask.SaveLiteral")));
            this.spValidDay.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spValidDay.Properties.Mask.ShowPlaceHolders")));
            this.spValidDay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spValidDay.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spValidDay.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spValidDay.Properties.NullValuePrompt = resources.GetString("spValidDay.Properties.NullValuePrompt");
            this.spValidDay.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spValidDay.Properties.NullValuePromptShowForEmptyValue")));
            this.spValidDay.EditValueChanged += new System.EventHandler(this.spValidDay_EditValueChanged);
            this.spValidDay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spValidDay_EditValueChanging);
            // 
            // labelControl13
            // 
            this.labelControl13.AccessibleDescription = null;
            this.labelControl13.AccessibleName = null;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl12
            // 
            this.labelControl12.AccessibleDescription = null;
            this.labelControl12.AccessibleName = null;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // grpExpireDate
            // 
            this.grpExpireDate.AccessibleDescription = null;
            this.grpExpireDate.AccessibleName = null;
            resources.ApplyResources(this.grpExpireDate, "grpExpireDate");
            this.grpExpireDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.grpExpireDate, 2);
            this.grpExpireDate.Controls.Add(this.dteEndTime);
            this.grpExpireDate.Controls.Add(this.labelControl14);
            this.grpExpireDate.Name = "grpExpireDate";
            this.grpExpireDate.ShowCaption = false;
            // 
            // dteEndTime
            // 
            resources.ApplyResources(this.dteEndTime, "dteEndTime");
            this.dteEndTime.BackgroundImage = null;
            this.dteEndTime.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.passwordRuleBindingSource, "LocalExpirationDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteEndTime.EditValue = null;
            this.dteEndTime.Name = "dteEndTime";
            this.dteEndTime.Properties.AccessibleDescription = null;
            this.dteEndTime.Properties.AccessibleName = null;
            this.dteEndTime.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dteEndTime.Properties.Appearance.GradientMode")));
            this.dteEndTime.Properties.Appearance.Image = null;
            this.dteEndTime.Properties.Appearance.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dteEndTime.Properties.AppearanceDisabled.GradientMode")));
            this.dteEndTime.Properties.AppearanceDisabled.Image = null;
            this.dteEndTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dteEndTime.Properties.AppearanceDropDown.GradientMode")));
            this.dteEndTime.Properties.AppearanceDropDown.Image = null;
            this.dteEndTime.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dteEndTime.Properties.AppearanceDropDownHeader.GradientMode")));
            this.dteEndTime.Properties.AppearanceDropDownHeader.Image = null;
            this.dteEndTime.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHeaderHighlight.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dteEndTime.Properties.AppearanceDropDownHeaderHighlight.GradientMode")));
            this.dteEndTime.Properties.AppearanceDropDownHeaderHighlight.Image = null;
            this.dteEndTime.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHighlight.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dteEndTime.Properties.AppearanceDropDownHighlight.GradientMode")));
            this.dteEndTime.Properties.AppearanceDropDownHighlight.Image = null;
            this.dteEndTime.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dteEndTime.Properties.AppearanceFocused.GradientMode")));
            this.dteEndTime.Properties.AppearanceFocused.Image = null;
            this.dteEndTime.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dteEndTime.Properties.AppearanceReadOnly.GradientMode")));
            this.dteEndTime.Properties.AppearanceReadOnly.Image = null;
            this.dteEndTime.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteEndTime.Properties.AutoHeight = ((bool)(resources.GetObject("dteEndTime.Properties.AutoHeight")));
            this.dteEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteEndTime.Properties.Buttons"))))});
            this.dteEndTime.Properties.DisplayFormat.FormatString = "G";
            this.dteEndTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEndTime.Properties.EditFormat.FormatString = "G";
            this.dteEndTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEndTime.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dteEndTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dteEndTime.Properties.Mask.AutoComplete")));
            this.dteEndTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dteEndTime.Properties.Mask.BeepOnError")));
            this.dteEndTime.Properties.Mask.EditMask = resources.GetString("dteEndTime.Properties.Mask.EditMask");
            this.dteEndTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteEndTime.Properties.Mask.IgnoreMaskBlank")));
            this.dteEndTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteEndTime.Properties.Mask.MaskType")));
            this.dteEndTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dteEndTime.Properties.Mask.PlaceHolder")));
            this.dteEndTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteEndTime.Properties.Mask.SaveLiteral")));
            this.dteEndTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteEndTime.Properties.Mask.ShowPlaceHolders")));
            this.dteEndTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dteEndTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dteEndTime.Properties.NullValuePrompt = resources.GetString("dteEndTime.Properties.NullValuePrompt");
            this.dteEndTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dteEndTime.Properties.NullValuePromptShowForEmptyValue")));
            this.dteEndTime.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dteEndTime.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dteEndTime.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.dteEndTime.Properties.VistaTimeProperties.AccessibleName = null;
            this.dteEndTime.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.AutoHeight")));
            this.dteEndTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEndTime.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.dteEndTime.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.dteEndTime.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dteEndTime.Properties.VistaTimeProperties.Mask.EditMask");
            this.dteEndTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.dteEndTime.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.Mask.MaskType")));
            this.dteEndTime.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.dteEndTime.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.dteEndTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.dteEndTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.dteEndTime.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dteEndTime.Properties.VistaTimeProperties.NullValuePrompt");
            this.dteEndTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dteEndTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            this.dteEndTime.EditValueChanged += new System.EventHandler(this.dteEndTime_EditValueChanged);
            // 
            // passwordRuleBindingSource
            // 
            this.passwordRuleBindingSource.AllowNew = false;
            this.passwordRuleBindingSource.DataSource = typeof(Teldalia.Common.Entities.PasswordRule);
            // 
            // labelControl14
            // 
            this.labelControl14.AccessibleDescription = null;
            this.labelControl14.AccessibleName = null;
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // panMessage
            // 
            this.panMessage.AccessibleDescription = null;
            this.panMessage.AccessibleName = null;
            resources.ApplyResources(this.panMessage, "panMessage");
            this.panMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.panMessage, 4);
            this.panMessage.Controls.Add(this.pnInfoDisplay);
            this.panMessage.Controls.Add(this.chkInfoDisplay);
            this.panMessage.Name = "panMessage";
            // 
            // pnInfoDisplay
            // 
            this.pnInfoDisplay.AccessibleDescription = null;
            this.pnInfoDisplay.AccessibleName = null;
            resources.ApplyResources(this.pnInfoDisplay, "pnInfoDisplay");
            this.pnInfoDisplay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnInfoDisplay.Controls.Add(this.spDisplayHour);
            this.pnInfoDisplay.Controls.Add(this.labelControl16);
            this.pnInfoDisplay.Controls.Add(this.spDisplayDay);
            this.pnInfoDisplay.Controls.Add(this.labelControl15);
            this.pnInfoDisplay.Name = "pnInfoDisplay";
            // 
            // spDisplayHour
            // 
            resources.ApplyResources(this.spDisplayHour, "spDisplayHour");
            this.spDisplayHour.BackgroundImage = null;
            this.spDisplayHour.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.passwordRuleBindingSource, "ExpirationMessageInterval", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spDisplayHour.Name = "spDisplayHour";
            this.spDisplayHour.Properties.AccessibleDescription = null;
            this.spDisplayHour.Properties.AccessibleName = null;
            this.spDisplayHour.Properties.AutoHeight = ((bool)(resources.GetObject("spDisplayHour.Properties.AutoHeight")));
            this.spDisplayHour.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spDisplayHour.Properties.IsFloatValue = false;
            this.spDisplayHour.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spDisplayHour.Properties.Mask.AutoComplete")));
            this.spDisplayHour.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spDisplayHour.Properties.Mask.BeepOnError")));
            this.spDisplayHour.Properties.Mask.EditMask = resources.GetString("spDisplayHour.Properties.Mask.EditMask");
            this.spDisplayHour.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spDisplayHour.Properties.Mask.IgnoreMaskBlank")));
            this.spDisplayHour.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spDisplayHour.Properties.Mask.MaskType")));
            this.spDisplayHour.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spDisplayHour.Properties.Mask.PlaceHolder")));
            this.spDisplayHour.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spDisplayHour.Properties.Mask.SaveLiteral")));
            this.spDisplayHour.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spDisplayHour.Properties.Mask.ShowPlaceHolders")));
            this.spDisplayHour.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spDisplayHour.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spDisplayHour.Properties.MaxValue = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.spDisplayHour.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spDisplayHour.Properties.NullValuePrompt = resources.GetString("spDisplayHour.Properties.NullValuePrompt");
            this.spDisplayHour.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spDisplayHour.Properties.NullValuePromptShowForEmptyValue")));
            this.spDisplayHour.EditValueChanged += new System.EventHandler(this.spDisplayHour_EditValueChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.AccessibleDescription = null;
            this.labelControl16.AccessibleName = null;
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // spDisplayDay
            // 
            resources.ApplyResources(this.spDisplayDay, "spDisplayDay");
            this.spDisplayDay.BackgroundImage = null;
            this.spDisplayDay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.passwordRuleBindingSource, "ExpirationMessageDay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spDisplayDay.Name = "spDisplayDay";
            this.spDisplayDay.Properties.AccessibleDescription = null;
            this.spDisplayDay.Properties.AccessibleName = null;
            this.spDisplayDay.Properties.AutoHeight = ((bool)(resources.GetObject("spDisplayDay.Properties.AutoHeight")));
            this.spDisplayDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spDisplayDay.Properties.IsFloatValue = false;
            this.spDisplayDay.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spDisplayDay.Properties.Mask.AutoComplete")));
            this.spDisplayDay.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spDisplayDay.Properties.Mask.BeepOnError")));
            this.spDisplayDay.Properties.Mask.EditMask = resources.GetString("spDisplayDay.Properties.Mask.EditMask");
            this.spDisplayDay.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spDisplayDay.Properties.Mask.IgnoreMaskBlank")));
            this.spDisplayDay.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spDisplayDay.Properties.Mask.MaskType")));
            this.spDisplayDay.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spDisplayDay.Properties.Mask.PlaceHolder")));
            this.spDisplayDay.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spDisplayDay.Properties.Mask.SaveLiteral")));
            this.spDisplayDay.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spDisplayDay.Properties.Mask.ShowPlaceHolders")));
            this.spDisplayDay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spDisplayDay.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spDisplayDay.Properties.MaxValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spDisplayDay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spDisplayDay.Properties.NullValuePrompt = resources.GetString("spDisplayDay.Properties.NullValuePrompt");
            this.spDisplayDay.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spDisplayDay.Properties.NullValuePromptShowForEmptyValue")));
            this.spDisplayDay.EditValueChanged += new System.EventHandler(this.spDisplayDay_EditValueChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.AccessibleDescription = null;
            this.labelControl15.AccessibleName = null;
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // chkInfoDisplay
            // 
            resources.ApplyResources(this.chkInfoDisplay, "chkInfoDisplay");
            this.chkInfoDisplay.BackgroundImage = null;
            this.chkInfoDisplay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.passwordRuleBindingSource, "ShowExpirationMessage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkInfoDisplay.Name = "chkInfoDisplay";
            this.chkInfoDisplay.Properties.AccessibleDescription = null;
            this.chkInfoDisplay.Properties.AccessibleName = null;
            this.chkInfoDisplay.Properties.AutoHeight = ((bool)(resources.GetObject("chkInfoDisplay.Properties.AutoHeight")));
            this.chkInfoDisplay.Properties.Caption = resources.GetString("chkInfoDisplay.Properties.Caption");
            this.chkInfoDisplay.Properties.DisplayValueChecked = resources.GetString("chkInfoDisplay.Properties.DisplayValueChecked");
            this.chkInfoDisplay.Properties.DisplayValueGrayed = resources.GetString("chkInfoDisplay.Properties.DisplayValueGrayed");
            this.chkInfoDisplay.Properties.DisplayValueUnchecked = resources.GetString("chkInfoDisplay.Properties.DisplayValueUnchecked");
            this.chkInfoDisplay.CheckedChanged += new System.EventHandler(this.chkInfoDisplay_CheckedChanged);
            // 
            // PagePasswordPolicy
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PagePasswordPolicy.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Name = "PagePasswordPolicy";
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkExpireDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValidDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotUse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpValidDate)).EndInit();
            this.grpValidDate.ResumeLayout(false);
            this.grpValidDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spValidDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExpireDate)).EndInit();
            this.grpExpireDate.ResumeLayout(false);
            this.grpExpireDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordRuleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panMessage)).EndInit();
            this.panMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnInfoDisplay)).EndInit();
            this.pnInfoDisplay.ResumeLayout(false);
            this.pnInfoDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDisplayHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDisplayDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInfoDisplay.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
