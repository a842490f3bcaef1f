namespace Teldalia.Client.ConfigManager.Pages.ComponentPages {
    partial class PageSchedulePatternMonthly {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource pmodBindingSource;

        #region 구성 요소 디자이너에서 생성한 코드

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource scheduleBindingSource;
        private DevExpress.XtraEditors.LookUpEdit cboWeekNumber;
        private DevExpress.XtraEditors.LookUpEdit cboDay;
        private DevExpress.XtraEditors.LookUpEdit cboWeekday;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkSpecialDay;
        private DevExpress.XtraEditors.CheckEdit chkSpecialWeekday;
        private DevExpress.XtraEditors.PanelControl panDayOfWeek;
        private DevExpress.XtraEditors.PanelControl panDay;

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSchedulePatternMonthly));
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboDay = new DevExpress.XtraEditors.LookUpEdit();
            this.scheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboWeekNumber = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboWeekday = new DevExpress.XtraEditors.LookUpEdit();
            this.chkSpecialDay = new DevExpress.XtraEditors.CheckEdit();
            this.chkSpecialWeekday = new DevExpress.XtraEditors.CheckEdit();
            this.panDayOfWeek = new DevExpress.XtraEditors.PanelControl();
            this.panDay = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWeekNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWeekday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialWeekday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDayOfWeek)).BeginInit();
            this.panDayOfWeek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDay)).BeginInit();
            this.panDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodSchedule);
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
            // cboDay
            // 
            resources.ApplyResources(this.cboDay, "cboDay");
            this.cboDay.BackgroundImage = null;
            this.cboDay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "DayNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboDay.EditValue = null;
            this.cboDay.Name = "cboDay";
            this.cboDay.Properties.AccessibleDescription = null;
            this.cboDay.Properties.AccessibleName = null;
            this.cboDay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDay.Properties.Appearance.Options.UseFont = true;
            this.cboDay.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDay.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboDay.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDay.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboDay.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDay.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboDay.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDay.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboDay.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDay.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboDay.Properties.AutoHeight = ((bool)(resources.GetObject("cboDay.Properties.AutoHeight")));
            this.cboDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboDay.Properties.Buttons"))))});
            this.cboDay.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboDay.Properties.DisplayMember = "DisplayText";
            this.cboDay.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cboDay.Properties.Mask.AutoComplete")));
            this.cboDay.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cboDay.Properties.Mask.BeepOnError")));
            this.cboDay.Properties.Mask.EditMask = resources.GetString("cboDay.Properties.Mask.EditMask");
            this.cboDay.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cboDay.Properties.Mask.IgnoreMaskBlank")));
            this.cboDay.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cboDay.Properties.Mask.MaskType")));
            this.cboDay.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cboDay.Properties.Mask.PlaceHolder")));
            this.cboDay.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cboDay.Properties.Mask.SaveLiteral")));
            this.cboDay.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cboDay.Properties.Mask.ShowPlaceHolders")));
            this.cboDay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cboDay.Properties.Mask.UseMaskAsDisplayFormat")));
            this.cboDay.Properties.NullText = resources.GetString("cboDay.Properties.NullText");
            this.cboDay.Properties.ShowHeader = false;
            this.cboDay.Properties.ValueMember = "Tag";
            // 
            // scheduleBindingSource
            // 
            this.scheduleBindingSource.DataSource = typeof(Teldalia.Common.Entities.Schedule);
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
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
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Name = "labelControl4";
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
            // chkSpecialDay
            // 
            resources.ApplyResources(this.chkSpecialDay, "chkSpecialDay");
            this.chkSpecialDay.BackgroundImage = null;
            this.chkSpecialDay.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsDateCoverageTypeDayOfMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            this.chkSpecialDay.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkSpecialDay.Properties.RadioGroupIndex = 0;
            this.chkSpecialDay.TabStop = false;
            this.chkSpecialDay.CheckedChanged += new System.EventHandler(this.chkSpecialDay_CheckedChanged);
            // 
            // chkSpecialWeekday
            // 
            resources.ApplyResources(this.chkSpecialWeekday, "chkSpecialWeekday");
            this.chkSpecialWeekday.BackgroundImage = null;
            this.chkSpecialWeekday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsDateCoverageTypeSpecialWeekdayOfMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            this.chkSpecialWeekday.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkSpecialWeekday.Properties.RadioGroupIndex = 0;
            this.chkSpecialWeekday.TabStop = false;
            this.chkSpecialWeekday.CheckedChanged += new System.EventHandler(this.chkSpecialWeekday_CheckedChanged);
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
            this.panDayOfWeek.Controls.Add(this.cboWeekNumber);
            this.panDayOfWeek.Controls.Add(this.cboWeekday);
            this.panDayOfWeek.Controls.Add(this.labelControl4);
            this.panDayOfWeek.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsDateCoverageTypeSpecialWeekdayOfMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            this.panDay.Controls.Add(this.cboDay);
            this.panDay.Controls.Add(this.labelControl2);
            this.panDay.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsDateCoverageTypeDayOfMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.panDay.Name = "panDay";
            // 
            // PageSchedulePatternMonthly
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
            this.Controls.Add(this.chkSpecialDay);
            this.Controls.Add(this.chkSpecialWeekday);
            this.Name = "PageSchedulePatternMonthly";
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWeekNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWeekday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecialWeekday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panDayOfWeek)).EndInit();
            this.panDayOfWeek.ResumeLayout(false);
            this.panDayOfWeek.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDay)).EndInit();
            this.panDay.ResumeLayout(false);
            this.panDay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
