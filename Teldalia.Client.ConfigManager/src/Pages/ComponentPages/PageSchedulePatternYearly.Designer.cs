namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageSchedulePatternYearly
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSchedulePatternYearly));
            this.scheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkSpecialDay = new DevExpress.XtraEditors.CheckEdit();
            this.chkSpecialWeekday = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboSpecialMonth = new DevExpress.XtraEditors.LookUpEdit();
            this.cboSpecialDay = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboSpecialMonth1 = new DevExpress.XtraEditors.LookUpEdit();
            this.cboWeekNumber = new DevExpress.XtraEditors.LookUpEdit();
            this.cboWeekday = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panDayOfWeek = new DevExpress.XtraEditors.PanelControl();
            this.panDay = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialWeekday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialMonth1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWeekNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWeekday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDayOfWeek)).BeginInit();
            this.panDayOfWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDay)).BeginInit();
            this.panDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // scheduleBindingSource
            // 
            this.scheduleBindingSource.DataSource = typeof(Teldalia.Common.Entities.Schedule);
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodSchedule);
            // 
            // chkSpecialDay
            // 
            resources.ApplyResources(this.chkSpecialDay, "chkSpecialDay");
            this.chkSpecialDay.BackgroundImage = null;
            this.chkSpecialDay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsDateCoverageTypeDayOfSpecialMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSpecialDay.Name = "chkSpecialDay";
            this.chkSpecialDay.Properties.AccessibleDescription = null;
            this.chkSpecialDay.Properties.AccessibleName = null;
            this.chkSpecialDay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSpecialDay.Properties.Appearance.Options.UseFont = true;
            this.chkSpecialDay.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSpecialDay.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSpecialDay.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSpecialDay.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSpecialDay.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSpecialDay.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkSpecialDay.Properties.AutoHeight = ((bool)(resources.GetObject("chkSpecialDay.Properties.AutoHeight")));
            this.chkSpecialDay.Properties.AutoWidth = true;
            this.chkSpecialDay.Properties.Caption = resources.GetString("chkSpecialDay.Properties.Caption");
            this.chkSpecialDay.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSpecialDay.Properties.RadioGroupIndex = 0;
            this.chkSpecialDay.TabStop = false;
            this.chkSpecialDay.CheckedChanged += new System.EventHandler(this.chkSpecialDay_CheckedChanged);
            // 
            // chkSpecialWeekday
            // 
            resources.ApplyResources(this.chkSpecialWeekday, "chkSpecialWeekday");
            this.chkSpecialWeekday.BackgroundImage = null;
            this.chkSpecialWeekday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsDateCoverageTypeSpecialWeekdayOfSpecialMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSpecialWeekday.Name = "chkSpecialWeekday";
            this.chkSpecialWeekday.Properties.AccessibleDescription = null;
            this.chkSpecialWeekday.Properties.AccessibleName = null;
            this.chkSpecialWeekday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSpecialWeekday.Properties.Appearance.Options.UseFont = true;
            this.chkSpecialWeekday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSpecialWeekday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSpecialWeekday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSpecialWeekday.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSpecialWeekday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSpecialWeekday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkSpecialWeekday.Properties.AutoHeight = ((bool)(resources.GetObject("chkSpecialWeekday.Properties.AutoHeight")));
            this.chkSpecialWeekday.Properties.AutoWidth = true;
            this.chkSpecialWeekday.Properties.Caption = resources.GetString("chkSpecialWeekday.Properties.Caption");
            this.chkSpecialWeekday.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSpecialWeekday.Properties.RadioGroupIndex = 0;
            this.chkSpecialWeekday.TabStop = false;
            this.chkSpecialWeekday.CheckedChanged += new System.EventHandler(this.chkSpecialWeekday_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // cboSpecialMonth
            // 
            resources.ApplyResources(this.cboSpecialMonth, "cboSpecialMonth");
            this.cboSpecialMonth.BackgroundImage = null;
            this.cboSpecialMonth.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "MonthNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSpecialMonth.EditValue = null;
            this.cboSpecialMonth.Name = "cboSpecialMonth";
            this.cboSpecialMonth.Properties.AccessibleDescription = null;
            this.cboSpecialMonth.Properties.AccessibleName = null;
            this.cboSpecialMonth.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth.Properties.Appearance.Options.UseFont = true;
            this.cboSpecialMonth.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSpecialMonth.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSpecialMonth.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSpecialMonth.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSpecialMonth.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboSpecialMonth.Properties.AutoHeight = ((bool)(resources.GetObject("cboSpecialMonth.Properties.AutoHeight")));
            this.cboSpecialMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSpecialMonth.Properties.Buttons"))))});
            this.cboSpecialMonth.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboSpecialMonth.Properties.DisplayMember = "DisplayText";
            this.cboSpecialMonth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cboSpecialMonth.Properties.Mask.AutoComplete")));
            this.cboSpecialMonth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cboSpecialMonth.Properties.Mask.BeepOnError")));
            this.cboSpecialMonth.Properties.Mask.EditMask = resources.GetString("cboSpecialMonth.Properties.Mask.EditMask");
            this.cboSpecialMonth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cboSpecialMonth.Properties.Mask.IgnoreMaskBlank")));
            this.cboSpecialMonth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cboSpecialMonth.Properties.Mask.MaskType")));
            this.cboSpecialMonth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cboSpecialMonth.Properties.Mask.PlaceHolder")));
            this.cboSpecialMonth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cboSpecialMonth.Properties.Mask.SaveLiteral")));
            this.cboSpecialMonth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cboSpecialMonth.Properties.Mask.ShowPlaceHolders")));
            this.cboSpecialMonth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cboSpecialMonth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.cboSpecialMonth.Properties.NullText = resources.GetString("cboSpecialMonth.Properties.NullText");
            this.cboSpecialMonth.Properties.ShowHeader = false;
            this.cboSpecialMonth.Properties.ValueMember = "Tag";
            // 
            // cboSpecialDay
            // 
            resources.ApplyResources(this.cboSpecialDay, "cboSpecialDay");
            this.cboSpecialDay.BackgroundImage = null;
            this.cboSpecialDay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "DayNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSpecialDay.EditValue = null;
            this.cboSpecialDay.Name = "cboSpecialDay";
            this.cboSpecialDay.Properties.AccessibleDescription = null;
            this.cboSpecialDay.Properties.AccessibleName = null;
            this.cboSpecialDay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialDay.Properties.Appearance.Options.UseFont = true;
            this.cboSpecialDay.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialDay.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSpecialDay.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialDay.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSpecialDay.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialDay.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSpecialDay.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialDay.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSpecialDay.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialDay.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboSpecialDay.Properties.AutoHeight = ((bool)(resources.GetObject("cboSpecialDay.Properties.AutoHeight")));
            this.cboSpecialDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSpecialDay.Properties.Buttons"))))});
            this.cboSpecialDay.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboSpecialDay.Properties.DisplayMember = "DisplayText";
            this.cboSpecialDay.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cboSpecialDay.Properties.Mask.AutoComplete")));
            this.cboSpecialDay.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cboSpecialDay.Properties.Mask.BeepOnError")));
            this.cboSpecialDay.Properties.Mask.EditMask = resources.GetString("cboSpecialDay.Properties.Mask.EditMask");
            this.cboSpecialDay.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cboSpecialDay.Properties.Mask.IgnoreMaskBlank")));
            this.cboSpecialDay.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cboSpecialDay.Properties.Mask.MaskType")));
            this.cboSpecialDay.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cboSpecialDay.Properties.Mask.PlaceHolder")));
            this.cboSpecialDay.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cboSpecialDay.Properties.Mask.SaveLiteral")));
            this.cboSpecialDay.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cboSpecialDay.Properties.Mask.ShowPlaceHolders")));
            this.cboSpecialDay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cboSpecialDay.Properties.Mask.UseMaskAsDisplayFormat")));
            this.cboSpecialDay.Properties.NullText = resources.GetString("cboSpecialDay.Properties.NullText");
            this.cboSpecialDay.Properties.ShowHeader = false;
            this.cboSpecialDay.Properties.ValueMember = "Tag";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // cboSpecialMonth1
            // 
            resources.ApplyResources(this.cboSpecialMonth1, "cboSpecialMonth1");
            this.cboSpecialMonth1.BackgroundImage = null;
            this.cboSpecialMonth1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "MonthNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSpecialMonth1.EditValue = null;
            this.cboSpecialMonth1.Name = "cboSpecialMonth1";
            this.cboSpecialMonth1.Properties.AccessibleDescription = null;
            this.cboSpecialMonth1.Properties.AccessibleName = null;
            this.cboSpecialMonth1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth1.Properties.Appearance.Options.UseFont = true;
            this.cboSpecialMonth1.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth1.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSpecialMonth1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSpecialMonth1.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth1.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSpecialMonth1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth1.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSpecialMonth1.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSpecialMonth1.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboSpecialMonth1.Properties.AutoHeight = ((bool)(resources.GetObject("cboSpecialMonth1.Properties.AutoHeight")));
            this.cboSpecialMonth1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSpecialMonth1.Properties.Buttons"))))});
            this.cboSpecialMonth1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboSpecialMonth1.Properties.DisplayMember = "DisplayText";
            this.cboSpecialMonth1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cboSpecialMonth1.Properties.Mask.AutoComplete")));
            this.cboSpecialMonth1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cboSpecialMonth1.Properties.Mask.BeepOnError")));
            this.cboSpecialMonth1.Properties.Mask.EditMask = resources.GetString("cboSpecialMonth1.Properties.Mask.EditMask");
            this.cboSpecialMonth1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cboSpecialMonth1.Properties.Mask.IgnoreMaskBlank")));
            this.cboSpecialMonth1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cboSpecialMonth1.Properties.Mask.MaskType")));
            this.cboSpecialMonth1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cboSpecialMonth1.Properties.Mask.PlaceHolder")));
            this.cboSpecialMonth1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cboSpecialMonth1.Properties.Mask.SaveLiteral")));
            this.cboSpecialMonth1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cboSpecialMonth1.Properties.Mask.ShowPlaceHolders")));
            this.cboSpecialMonth1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cboSpecialMonth1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.cboSpecialMonth1.Properties.NullText = resources.GetString("cboSpecialMonth1.Properties.NullText");
            this.cboSpecialMonth1.Properties.ShowHeader = false;
            this.cboSpecialMonth1.Properties.ValueMember = "Tag";
            // 
            // cboWeekNumber
            // 
            resources.ApplyResources(this.cboWeekNumber, "cboWeekNumber");
            this.cboWeekNumber.BackgroundImage = null;
            this.cboWeekNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "WeekNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboWeekNumber.EditValue = null;
            this.cboWeekNumber.Name = "cboWeekNumber";
            this.cboWeekNumber.Properties.AccessibleDescription = null;
            this.cboWeekNumber.Properties.AccessibleName = null;
            this.cboWeekNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekNumber.Properties.Appearance.Options.UseFont = true;
            this.cboWeekNumber.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekNumber.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboWeekNumber.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekNumber.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboWeekNumber.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekNumber.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboWeekNumber.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekNumber.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboWeekNumber.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboWeekNumber.Properties.AutoHeight = ((bool)(resources.GetObject("cboWeekNumber.Properties.AutoHeight")));
            this.cboWeekNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboWeekNumber.Properties.Buttons"))))});
            this.cboWeekNumber.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name2", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboWeekNumber.Properties.DisplayMember = "DisplayText";
            this.cboWeekNumber.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cboWeekNumber.Properties.Mask.AutoComplete")));
            this.cboWeekNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cboWeekNumber.Properties.Mask.BeepOnError")));
            this.cboWeekNumber.Properties.Mask.EditMask = resources.GetString("cboWeekNumber.Properties.Mask.EditMask");
            this.cboWeekNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cboWeekNumber.Properties.Mask.IgnoreMaskBlank")));
            this.cboWeekNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cboWeekNumber.Properties.Mask.MaskType")));
            this.cboWeekNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cboWeekNumber.Properties.Mask.PlaceHolder")));
            this.cboWeekNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cboWeekNumber.Properties.Mask.SaveLiteral")));
            this.cboWeekNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cboWeekNumber.Properties.Mask.ShowPlaceHolders")));
            this.cboWeekNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cboWeekNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.cboWeekNumber.Properties.NullText = resources.GetString("cboWeekNumber.Properties.NullText");
            this.cboWeekNumber.Properties.ShowHeader = false;
            this.cboWeekNumber.Properties.ValueMember = "Tag";
            // 
            // cboWeekday
            // 
            resources.ApplyResources(this.cboWeekday, "cboWeekday");
            this.cboWeekday.BackgroundImage = null;
            this.cboWeekday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "WeekdayForDateCoverage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboWeekday.EditValue = null;
            this.cboWeekday.Name = "cboWeekday";
            this.cboWeekday.Properties.AccessibleDescription = null;
            this.cboWeekday.Properties.AccessibleName = null;
            this.cboWeekday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekday.Properties.Appearance.Options.UseFont = true;
            this.cboWeekday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboWeekday.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekday.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboWeekday.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekday.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboWeekday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekday.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboWeekday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboWeekday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboWeekday.Properties.AutoHeight = ((bool)(resources.GetObject("cboWeekday.Properties.AutoHeight")));
            this.cboWeekday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboWeekday.Properties.Buttons"))))});
            this.cboWeekday.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name2", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboWeekday.Properties.DisplayMember = "DisplayText";
            this.cboWeekday.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cboWeekday.Properties.Mask.AutoComplete")));
            this.cboWeekday.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cboWeekday.Properties.Mask.BeepOnError")));
            this.cboWeekday.Properties.Mask.EditMask = resources.GetString("cboWeekday.Properties.Mask.EditMask");
            this.cboWeekday.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cboWeekday.Properties.Mask.IgnoreMaskBlank")));
            this.cboWeekday.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cboWeekday.Properties.Mask.MaskType")));
            this.cboWeekday.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cboWeekday.Properties.Mask.PlaceHolder")));
            this.cboWeekday.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cboWeekday.Properties.Mask.SaveLiteral")));
            this.cboWeekday.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cboWeekday.Properties.Mask.ShowPlaceHolders")));
            this.cboWeekday.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cboWeekday.Properties.Mask.UseMaskAsDisplayFormat")));
            this.cboWeekday.Properties.NullText = resources.GetString("cboWeekday.Properties.NullText");
            this.cboWeekday.Properties.ShowHeader = false;
            this.cboWeekday.Properties.ValueMember = "Tag";
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // panDayOfWeek
            // 
            this.panDayOfWeek.AccessibleDescription = null;
            this.panDayOfWeek.AccessibleName = null;
            resources.ApplyResources(this.panDayOfWeek, "panDayOfWeek");
            this.panDayOfWeek.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panDayOfWeek.Appearance.Options.UseFont = true;
            this.panDayOfWeek.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panDayOfWeek.Controls.Add(this.labelControl3);
            this.panDayOfWeek.Controls.Add(this.cboSpecialMonth1);
            this.panDayOfWeek.Controls.Add(this.cboWeekNumber);
            this.panDayOfWeek.Controls.Add(this.labelControl4);
            this.panDayOfWeek.Controls.Add(this.cboWeekday);
            this.panDayOfWeek.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsDateCoverageTypeSpecialWeekdayOfSpecialMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.panDayOfWeek.Name = "panDayOfWeek";
            // 
            // panDay
            // 
            this.panDay.AccessibleDescription = null;
            this.panDay.AccessibleName = null;
            resources.ApplyResources(this.panDay, "panDay");
            this.panDay.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panDay.Appearance.Options.UseFont = true;
            this.panDay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panDay.Controls.Add(this.labelControl1);
            this.panDay.Controls.Add(this.cboSpecialDay);
            this.panDay.Controls.Add(this.cboSpecialMonth);
            this.panDay.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsDateCoverageTypeDayOfSpecialMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.panDay.Name = "panDay";
            // 
            // PageSchedulePatternYearly
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panDay);
            this.Controls.Add(this.panDayOfWeek);
            this.Controls.Add(this.chkSpecialWeekday);
            this.Controls.Add(this.chkSpecialDay);
            this.Name = "PageSchedulePatternYearly";
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialWeekday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialMonth1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWeekNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWeekday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDayOfWeek)).EndInit();
            this.panDayOfWeek.ResumeLayout(false);
            this.panDayOfWeek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDay)).EndInit();
            this.panDay.ResumeLayout(false);
            this.panDay.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource scheduleBindingSource;
        private System.Windows.Forms.BindingSource pmodBindingSource;
        private DevExpress.XtraEditors.CheckEdit chkSpecialDay;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit cboWeekNumber;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit cboWeekday;
        private DevExpress.XtraEditors.CheckEdit chkSpecialWeekday;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit cboSpecialMonth;
        private DevExpress.XtraEditors.LookUpEdit cboSpecialDay;
        private DevExpress.XtraEditors.LookUpEdit cboSpecialMonth1;
        private DevExpress.XtraEditors.PanelControl panDayOfWeek;
        private DevExpress.XtraEditors.PanelControl panDay;

    }
}
