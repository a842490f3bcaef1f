namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageAutoLogOffPolicy
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAutoLogOffPolicy));
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.grpValidDate = new DevExpress.XtraEditors.GroupControl();
            this.spValidHour = new DevExpress.XtraEditors.SpinEdit();
            this.logOffBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spValidDay = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.grpExpireDate = new DevExpress.XtraEditors.GroupControl();
            this.dteEndTime = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.panMessage = new DevExpress.XtraEditors.PanelControl();
            this.pnInfoDisplay = new DevExpress.XtraEditors.PanelControl();
            this.spDisplayHour = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.spDisplayDay = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.chkInfoDisplay = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupType = new DevExpress.XtraEditors.RadioGroup();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpValidDate)).BeginInit();
            this.grpValidDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spValidHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logOffBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spValidDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExpireDate)).BeginInit();
            this.grpExpireDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panMessage)).BeginInit();
            this.panMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnInfoDisplay)).BeginInit();
            this.pnInfoDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDisplayHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDisplayDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInfoDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.grpValidDate, 2, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.grpExpireDate, 2, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panMessage, 0, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.radioGroupType, 0, 0);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.MaximumSize = new System.Drawing.Size(729, 190);
            this.teldaliaTableLayoutPanel1.MinimumSize = new System.Drawing.Size(636, 146);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // grpValidDate
            // 
            this.grpValidDate.AccessibleDescription = null;
            this.grpValidDate.AccessibleName = null;
            resources.ApplyResources(this.grpValidDate, "grpValidDate");
            this.grpValidDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.grpValidDate, 2);
            this.grpValidDate.Controls.Add(this.spValidHour);
            this.grpValidDate.Controls.Add(this.labelControl1);
            this.grpValidDate.Controls.Add(this.spValidDay);
            this.grpValidDate.Controls.Add(this.labelControl13);
            this.grpValidDate.Controls.Add(this.labelControl12);
            this.grpValidDate.Name = "grpValidDate";
            this.grpValidDate.ShowCaption = false;
            // 
            // spValidHour
            // 
            resources.ApplyResources(this.spValidHour, "spValidHour");
            this.spValidHour.BackgroundImage = null;
            this.spValidHour.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.logOffBindingSource, "HourOfPeriod", true));
            this.spValidHour.Name = "spValidHour";
            this.spValidHour.Properties.AccessibleDescription = null;
            this.spValidHour.Properties.AccessibleName = null;
            this.spValidHour.Properties.AutoHeight = ((bool)(resources.GetObject("spValidHour.Properties.AutoHeight")));
            this.spValidHour.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spValidHour.Properties.IsFloatValue = false;
            this.spValidHour.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spValidHour.Properties.Mask.AutoComplete")));
            this.spValidHour.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spValidHour.Properties.Mask.BeepOnError")));
            this.spValidHour.Properties.Mask.EditMask = resources.GetString("spValidHour.Properties.Mask.EditMask");
            this.spValidHour.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spValidHour.Properties.Mask.IgnoreMaskBlank")));
            this.spValidHour.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spValidHour.Properties.Mask.MaskType")));
            this.spValidHour.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spValidHour.Properties.Mask.PlaceHolder")));
            this.spValidHour.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spValidHour.Properties.Mask.SaveLiteral")));
            this.spValidHour.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spValidHour.Properties.Mask.ShowPlaceHolders")));
            this.spValidHour.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spValidHour.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spValidHour.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spValidHour.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spValidHour_EditValueChanging);
            // 
            // logOffBindingSource
            // 
            this.logOffBindingSource.AllowNew = false;
            this.logOffBindingSource.DataSource = typeof(Teldalia.Client.Shared.HelperClass.Entities.AutoLogOffSetting);
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spValidDay
            // 
            resources.ApplyResources(this.spValidDay, "spValidDay");
            this.spValidDay.BackgroundImage = null;
            this.spValidDay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.logOffBindingSource, "DayOfPeriod", true));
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
            this.dteEndTime.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.logOffBindingSource, "DateTimeOfPeriod", true));
            this.dteEndTime.EditValue = null;
            this.dteEndTime.Name = "dteEndTime";
            this.dteEndTime.Properties.AccessibleDescription = null;
            this.dteEndTime.Properties.AccessibleName = null;
            this.dteEndTime.Properties.Appearance.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteEndTime.Properties.AppearanceFocused.Options.UseFont = true;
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
            this.spDisplayHour.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.logOffBindingSource, "AlarmHour", true));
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
            this.spDisplayHour.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spDisplayHour_EditValueChanging);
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
            this.spDisplayDay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.logOffBindingSource, "AlarmDay", true));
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
            this.spDisplayDay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spDisplayDay_EditValueChanging);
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
            this.chkInfoDisplay.Name = "chkInfoDisplay";
            this.chkInfoDisplay.Properties.AccessibleDescription = null;
            this.chkInfoDisplay.Properties.AccessibleName = null;
            this.chkInfoDisplay.Properties.AutoHeight = ((bool)(resources.GetObject("chkInfoDisplay.Properties.AutoHeight")));
            this.chkInfoDisplay.Properties.Caption = resources.GetString("chkInfoDisplay.Properties.Caption");
            this.chkInfoDisplay.CheckedChanged += new System.EventHandler(this.chkInfoDisplay_CheckedChanged);
            // 
            // radioGroupType
            // 
            resources.ApplyResources(this.radioGroupType, "radioGroupType");
            this.radioGroupType.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.radioGroupType, 2);
            this.radioGroupType.EditValue = null;
            this.radioGroupType.Name = "radioGroupType";
            this.radioGroupType.Properties.AccessibleDescription = null;
            this.radioGroupType.Properties.AccessibleName = null;
            this.radioGroupType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupType.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupType.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupType.Properties.Items2"))});
            this.teldaliaTableLayoutPanel1.SetRowSpan(this.radioGroupType, 3);
            this.radioGroupType.SelectedIndexChanged += new System.EventHandler(this.radioGroupType_SelectedIndexChanged);
            // 
            // PageAutoLogOffPolicy
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Name = "PageAutoLogOffPolicy";
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpValidDate)).EndInit();
            this.grpValidDate.ResumeLayout(false);
            this.grpValidDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spValidHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logOffBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spValidDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpExpireDate)).EndInit();
            this.grpExpireDate.ResumeLayout(false);
            this.grpExpireDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panMessage)).EndInit();
            this.panMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnInfoDisplay)).EndInit();
            this.pnInfoDisplay.ResumeLayout(false);
            this.pnInfoDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDisplayHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDisplayDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInfoDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupType.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panMessage;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl grpValidDate;
        private DevExpress.XtraEditors.SpinEdit spValidDay;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl grpExpireDate;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dteEndTime;
        private System.Windows.Forms.BindingSource logOffBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.PanelControl pnInfoDisplay;
        private DevExpress.XtraEditors.SpinEdit spDisplayHour;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SpinEdit spDisplayDay;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.CheckEdit chkInfoDisplay;
        private DevExpress.XtraEditors.RadioGroup radioGroupType;
        private DevExpress.XtraEditors.SpinEdit spValidHour;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
