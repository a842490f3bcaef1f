namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageScheduleAdvanced
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageScheduleAdvanced));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat7 = new System.Drawing.StringFormat();
            this.teldaliaGroupBox3 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.teldaliaGroupBox7 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpSpecificDates = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.chkAddSpecificDate = new DevExpress.XtraEditors.CheckButton();
            this.dteSpecificDate = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.butRemoveSpecificDate = new DevExpress.XtraEditors.SimpleButton();
            this.lstSpecificDates = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colSpecificDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.wpRecurrence = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaGroupBox4 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.layoutRecurrencePattern = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkDaily = new DevExpress.XtraEditors.CheckEdit();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkWeekly = new DevExpress.XtraEditors.CheckEdit();
            this.chkMonthly = new DevExpress.XtraEditors.CheckEdit();
            this.chkYearly = new DevExpress.XtraEditors.CheckEdit();
            this.wizard2 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpDaily = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.pageSchedulePatternDaily1 = new PageSchedulePatternDaily();
            this.wpYearly = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.pageSchedulePatternYearly1 = new PageSchedulePatternYearly();
            this.wpWeekly = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.pageSchedulePatternWeekly1 = new PageSchedulePatternWeekly();
            this.wpMonthly = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.pageSchedulePatternMonthly1 = new PageSchedulePatternMonthly();
            this.teldaliaGroupBox5 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.layoutRangeOfRecurrence = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel4 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dteStartRecurrence = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.scheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel5 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkNoEndDate = new DevExpress.XtraEditors.CheckEdit();
            this.chkEndAfterCount = new DevExpress.XtraEditors.CheckEdit();
            this.chkEndDate = new DevExpress.XtraEditors.CheckEdit();
            this.layoutOccurrence = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinEndCount = new DevExpress.XtraEditors.SpinEdit();
            this.layoutEndDate = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.dteEndRecurrence = new Teldalia.Client.Shared.Controls.CustomDateEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.chkRecurrence = new DevExpress.XtraEditors.CheckEdit();
            this.chkSpecificDates = new DevExpress.XtraEditors.CheckEdit();
            this.teldaliaGroupBox2 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.lstTimeCoverages = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colStartTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colEndTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.chkSunsetToSunrise = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.teldaliaGroupBox1 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.picEnabledColor = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.picDisabledColor = new System.Windows.Forms.PictureBox();
            this.picCustomColor = new System.Windows.Forms.PictureBox();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.scheduleView = new Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleViewControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.chkSunriseToSunset = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.teldaliaGroupBox6 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.tableLayoutPanel6 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lineControl2 = new Teldalia.Client.Shared.Controls.LineControl();
            this.chkSunriseSunset = new DevExpress.XtraEditors.CheckEdit();
            this.layoutSunriseOffset = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.spinSunriseOffset = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.layoutSunsetOffset = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.spinSunsetOffset = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel7 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.teldaliaGroupBox3.SuspendLayout();
            this.teldaliaGroupBox7.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wpSpecificDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteSpecificDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSpecificDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSpecificDates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.wpRecurrence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.teldaliaGroupBox4.SuspendLayout();
            this.layoutRecurrencePattern.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDaily.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWeekly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonthly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkYearly.Properties)).BeginInit();
            this.wizard2.SuspendLayout();
            this.wpDaily.SuspendLayout();
            this.wpYearly.SuspendLayout();
            this.wpWeekly.SuspendLayout();
            this.wpMonthly.SuspendLayout();
            this.teldaliaGroupBox5.SuspendLayout();
            this.layoutRangeOfRecurrence.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartRecurrence.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartRecurrence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEndAfterCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEndDate.Properties)).BeginInit();
            this.layoutOccurrence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEndCount.Properties)).BeginInit();
            this.layoutEndDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndRecurrence.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndRecurrence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecurrence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecificDates.Properties)).BeginInit();
            this.teldaliaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTimeCoverages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunsetToSunrise.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            this.teldaliaGroupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnabledColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisabledColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCustomColor)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunriseToSunset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            this.teldaliaGroupBox6.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunriseSunset.Properties)).BeginInit();
            this.layoutSunriseOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSunriseOffset.Properties)).BeginInit();
            this.layoutSunsetOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSunsetOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // teldaliaGroupBox3
            // 
            resources.ApplyResources(this.teldaliaGroupBox3, "teldaliaGroupBox3");
            this.teldaliaGroupBox3.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox3.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox3.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox3.BorderColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox3.BorderThickness = 1F;
            this.teldaliaGroupBox3.Controls.Add(this.teldaliaGroupBox7);
            this.teldaliaGroupBox3.Controls.Add(this.teldaliaGroupBox2);
            this.teldaliaGroupBox3.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox3.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox3.FixTopPositionOfBody = true;
            this.teldaliaGroupBox3.GroupImage = null;
            this.teldaliaGroupBox3.Name = "teldaliaGroupBox3";
            this.teldaliaGroupBox3.PaintGroupBox = true;
            this.teldaliaGroupBox3.RoundCorners = 5;
            this.teldaliaGroupBox3.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox3.ShadowControl = false;
            this.teldaliaGroupBox3.ShadowThickness = 3;
            this.teldaliaGroupBox3.ShowTitleGroupBox = true;
            this.teldaliaGroupBox3.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat1.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.teldaliaGroupBox3.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox3.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // teldaliaGroupBox7
            // 
            resources.ApplyResources(this.teldaliaGroupBox7, "teldaliaGroupBox7");
            this.teldaliaGroupBox7.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox7.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox7.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox7.BorderColor = System.Drawing.Color.LightGray;
            this.teldaliaGroupBox7.BorderThickness = 1F;
            this.teldaliaGroupBox7.Controls.Add(this.wizard1);
            this.teldaliaGroupBox7.Controls.Add(this.panelControl3);
            this.teldaliaGroupBox7.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox7.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox7.FixTopPositionOfBody = true;
            this.teldaliaGroupBox7.GroupImage = null;
            this.teldaliaGroupBox7.Name = "teldaliaGroupBox7";
            this.teldaliaGroupBox7.PaintGroupBox = false;
            this.teldaliaGroupBox7.RoundCorners = 5;
            this.teldaliaGroupBox7.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox7.ShadowControl = false;
            this.teldaliaGroupBox7.ShadowThickness = 3;
            this.teldaliaGroupBox7.ShowTitleGroupBox = true;
            this.teldaliaGroupBox7.ShowTitleGroupBoxBackground = false;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox7.TitleStringFormat = stringFormat2;
            this.teldaliaGroupBox7.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // wizard1
            // 
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.Controls.Add(this.wpSpecificDates);
            this.wizard1.Controls.Add(this.wpRecurrence);
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpSpecificDates,
            this.wpRecurrence});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            // 
            // wpSpecificDates
            // 
            this.wpSpecificDates.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.wpSpecificDates, "wpSpecificDates");
            this.wpSpecificDates.IsFinishPage = false;
            this.wpSpecificDates.Name = "wpSpecificDates";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.chkAddSpecificDate);
            this.panelControl2.Controls.Add(this.dteSpecificDate);
            this.panelControl2.Controls.Add(this.butRemoveSpecificDate);
            this.panelControl2.Controls.Add(this.lstSpecificDates);
            this.panelControl2.Controls.Add(this.labelControl11);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // chkAddSpecificDate
            // 
            resources.ApplyResources(this.chkAddSpecificDate, "chkAddSpecificDate");
            this.chkAddSpecificDate.Appearance.Options.UseFont = true;
            this.chkAddSpecificDate.Name = "chkAddSpecificDate";
            this.chkAddSpecificDate.CheckedChanged += new System.EventHandler(this.chkAddSpecificDate_CheckedChanged);
            // 
            // dteSpecificDate
            // 
            resources.ApplyResources(this.dteSpecificDate, "dteSpecificDate");
            this.dteSpecificDate.EditValue = null;
            this.dteSpecificDate.Name = "dteSpecificDate";
            this.dteSpecificDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dteSpecificDate.Properties.Appearance.Options.UseFont = true;
            this.dteSpecificDate.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteSpecificDate.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteSpecificDate.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteSpecificDate.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteSpecificDate.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteSpecificDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteSpecificDate.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteSpecificDate.Properties.AutoHeight = ((bool)(resources.GetObject("dteSpecificDate.Properties.AutoHeight")));
            this.dteSpecificDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteSpecificDate.Properties.Buttons"))))});
            this.dteSpecificDate.Properties.Mask.EditMask = null;
            this.dteSpecificDate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteSpecificDate.Properties.Mask.IgnoreMaskBlank")));
            this.dteSpecificDate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteSpecificDate.Properties.Mask.MaskType")));
            this.dteSpecificDate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteSpecificDate.Properties.Mask.SaveLiteral")));
            this.dteSpecificDate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteSpecificDate.Properties.Mask.ShowPlaceHolders")));
            this.dteSpecificDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dteSpecificDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dteSpecificDate.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dteSpecificDate.Properties.VistaTimeProperties.AutoHeight")));
            this.dteSpecificDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteSpecificDate.Properties.VistaTimeProperties.Mask.EditMask = null;
            this.dteSpecificDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteSpecificDate.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.dteSpecificDate.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteSpecificDate.Properties.VistaTimeProperties.Mask.MaskType")));
            this.dteSpecificDate.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteSpecificDate.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.dteSpecificDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteSpecificDate.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.dteSpecificDate.TabStop = false;
            // 
            // butRemoveSpecificDate
            // 
            resources.ApplyResources(this.butRemoveSpecificDate, "butRemoveSpecificDate");
            this.butRemoveSpecificDate.Appearance.Options.UseFont = true;
            this.butRemoveSpecificDate.Name = "butRemoveSpecificDate";
            this.butRemoveSpecificDate.Click += new System.EventHandler(this.butRemoveSpecificDate_Click);
            // 
            // lstSpecificDates
            // 
            this.lstSpecificDates.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstSpecificDates, "lstSpecificDates");
            this.lstSpecificDates.CheckboxColumn = null;
            this.lstSpecificDates.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSpecificDate});
            this.lstSpecificDates.Name = "lstSpecificDates";
            this.lstSpecificDates.OptionsBehavior.Editable = false;
            this.lstSpecificDates.OptionsBehavior.ResizeNodes = false;
            this.lstSpecificDates.OptionsMenu.EnableColumnMenu = false;
            this.lstSpecificDates.OptionsMenu.EnableFooterMenu = false;
            this.lstSpecificDates.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSpecificDates.OptionsView.ShowColumns = false;
            this.lstSpecificDates.OptionsView.ShowHorzLines = false;
            this.lstSpecificDates.OptionsView.ShowIndicator = false;
            this.lstSpecificDates.OptionsView.ShowRoot = false;
            this.lstSpecificDates.OptionsView.ShowVertLines = false;
            this.lstSpecificDates.PopupHandler = null;
            this.lstSpecificDates.ReadOnly = false;
            this.lstSpecificDates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.lstSpecificDates.UseCustomCellDrawing = false;
            this.lstSpecificDates.UseDefaultImage = false;
            this.lstSpecificDates.UsePreFocus = false;
            this.lstSpecificDates.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSpecificDates_FocusedNodeChanged);
            // 
            // colSpecificDate
            // 
            this.colSpecificDate.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colSpecificDate, "colSpecificDate");
            this.colSpecificDate.ColumnEdit = this.repositoryItemTextEdit1;
            this.colSpecificDate.FieldName = "SpecificDay";
            this.colSpecificDate.Format.FormatString = "D";
            this.colSpecificDate.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSpecificDate.Name = "colSpecificDate";
            this.colSpecificDate.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.EditMask = null;
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // wpRecurrence
            // 
            this.wpRecurrence.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.wpRecurrence, "wpRecurrence");
            this.wpRecurrence.IsFinishPage = false;
            this.wpRecurrence.Name = "wpRecurrence";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.teldaliaGroupBox4);
            this.panelControl1.Controls.Add(this.teldaliaGroupBox5);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // teldaliaGroupBox4
            // 
            resources.ApplyResources(this.teldaliaGroupBox4, "teldaliaGroupBox4");
            this.teldaliaGroupBox4.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox4.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox4.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox4.BorderColor = System.Drawing.Color.LightGray;
            this.teldaliaGroupBox4.BorderThickness = 1F;
            this.teldaliaGroupBox4.Controls.Add(this.layoutRecurrencePattern);
            this.teldaliaGroupBox4.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox4.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox4.FixTopPositionOfBody = true;
            this.teldaliaGroupBox4.GroupImage = null;
            this.teldaliaGroupBox4.Name = "teldaliaGroupBox4";
            this.teldaliaGroupBox4.PaintGroupBox = false;
            this.teldaliaGroupBox4.RoundCorners = 5;
            this.teldaliaGroupBox4.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox4.ShadowControl = false;
            this.teldaliaGroupBox4.ShadowThickness = 3;
            this.teldaliaGroupBox4.ShowTitleGroupBox = true;
            this.teldaliaGroupBox4.ShowTitleGroupBoxBackground = false;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat3.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.teldaliaGroupBox4.TitleStringFormat = stringFormat3;
            this.teldaliaGroupBox4.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // layoutRecurrencePattern
            // 
            resources.ApplyResources(this.layoutRecurrencePattern, "layoutRecurrencePattern");
            this.layoutRecurrencePattern.Controls.Add(this.lineControl1, 1, 0);
            this.layoutRecurrencePattern.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.layoutRecurrencePattern.Controls.Add(this.wizard2, 2, 0);
            this.layoutRecurrencePattern.Name = "layoutRecurrencePattern";
            // 
            // lineControl1
            // 
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            this.lineControl1.FitLineToArea = false;
            this.lineControl1.LineColor = System.Drawing.Color.LightGray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Vertical;
            this.lineControl1.LineWidth = 1;
            this.lineControl1.Name = "lineControl1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.chkDaily, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkWeekly, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.chkMonthly, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.chkYearly, 0, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // chkDaily
            // 
            resources.ApplyResources(this.chkDaily, "chkDaily");
            this.chkDaily.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsDaily", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.Properties.Appearance.Options.UseFont = true;
            this.chkDaily.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkDaily.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkDaily.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkDaily.Properties.AutoHeight = ((bool)(resources.GetObject("chkDaily.Properties.AutoHeight")));
            this.chkDaily.Properties.Caption = resources.GetString("chkDaily.Properties.Caption");
            this.chkDaily.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkDaily.Properties.RadioGroupIndex = 0;
            this.chkDaily.TabStop = false;
            this.chkDaily.CheckedChanged += new System.EventHandler(this.chkDaily_CheckedChanged);
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodSchedule);
            // 
            // chkWeekly
            // 
            resources.ApplyResources(this.chkWeekly, "chkWeekly");
            this.chkWeekly.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsWeekly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkWeekly.Name = "chkWeekly";
            this.chkWeekly.Properties.Appearance.Options.UseFont = true;
            this.chkWeekly.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkWeekly.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkWeekly.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkWeekly.Properties.AutoHeight = ((bool)(resources.GetObject("chkWeekly.Properties.AutoHeight")));
            this.chkWeekly.Properties.Caption = resources.GetString("chkWeekly.Properties.Caption");
            this.chkWeekly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkWeekly.Properties.RadioGroupIndex = 0;
            this.chkWeekly.TabStop = false;
            this.chkWeekly.CheckedChanged += new System.EventHandler(this.chkWeekly_CheckedChanged);
            // 
            // chkMonthly
            // 
            resources.ApplyResources(this.chkMonthly, "chkMonthly");
            this.chkMonthly.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsMonthly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkMonthly.Name = "chkMonthly";
            this.chkMonthly.Properties.Appearance.Options.UseFont = true;
            this.chkMonthly.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkMonthly.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkMonthly.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkMonthly.Properties.AutoHeight = ((bool)(resources.GetObject("chkMonthly.Properties.AutoHeight")));
            this.chkMonthly.Properties.Caption = resources.GetString("chkMonthly.Properties.Caption");
            this.chkMonthly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkMonthly.Properties.RadioGroupIndex = 0;
            this.chkMonthly.TabStop = false;
            this.chkMonthly.CheckedChanged += new System.EventHandler(this.chkMonthly_CheckedChanged);
            // 
            // chkYearly
            // 
            resources.ApplyResources(this.chkYearly, "chkYearly");
            this.chkYearly.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsYearly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkYearly.Name = "chkYearly";
            this.chkYearly.Properties.Appearance.Options.UseFont = true;
            this.chkYearly.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkYearly.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkYearly.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkYearly.Properties.AutoHeight = ((bool)(resources.GetObject("chkYearly.Properties.AutoHeight")));
            this.chkYearly.Properties.Caption = resources.GetString("chkYearly.Properties.Caption");
            this.chkYearly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkYearly.Properties.RadioGroupIndex = 0;
            this.chkYearly.TabStop = false;
            this.chkYearly.CheckedChanged += new System.EventHandler(this.chkYearly_CheckedChanged);
            // 
            // wizard2
            // 
            resources.ApplyResources(this.wizard2, "wizard2");
            this.wizard2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard2.Appearance.Font")));
            this.wizard2.Appearance.Options.UseFont = true;
            this.wizard2.Controls.Add(this.wpDaily);
            this.wizard2.Controls.Add(this.wpYearly);
            this.wizard2.Controls.Add(this.wpWeekly);
            this.wizard2.Controls.Add(this.wpMonthly);
            this.wizard2.Name = "wizard2";
            this.wizard2.PageIndex = 0;
            this.wizard2.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpDaily,
            this.wpWeekly,
            this.wpMonthly,
            this.wpYearly});
            this.wizard2.ShowButtons = false;
            this.wizard2.WizardData = null;
            // 
            // wpDaily
            // 
            this.wpDaily.Controls.Add(this.pageSchedulePatternDaily1);
            resources.ApplyResources(this.wpDaily, "wpDaily");
            this.wpDaily.IsFinishPage = false;
            this.wpDaily.Name = "wpDaily";
            // 
            // pageSchedulePatternDaily1
            // 
            this.pageSchedulePatternDaily1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSchedulePatternDaily1, "pageSchedulePatternDaily1");
            this.pageSchedulePatternDaily1.Name = "pageSchedulePatternDaily1";
            // 
            // wpYearly
            // 
            this.wpYearly.Controls.Add(this.pageSchedulePatternYearly1);
            resources.ApplyResources(this.wpYearly, "wpYearly");
            this.wpYearly.IsFinishPage = false;
            this.wpYearly.Name = "wpYearly";
            // 
            // pageSchedulePatternYearly1
            // 
            this.pageSchedulePatternYearly1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSchedulePatternYearly1, "pageSchedulePatternYearly1");
            this.pageSchedulePatternYearly1.Name = "pageSchedulePatternYearly1";
            // 
            // wpWeekly
            // 
            this.wpWeekly.Controls.Add(this.pageSchedulePatternWeekly1);
            resources.ApplyResources(this.wpWeekly, "wpWeekly");
            this.wpWeekly.IsFinishPage = false;
            this.wpWeekly.Name = "wpWeekly";
            // 
            // pageSchedulePatternWeekly1
            // 
            this.pageSchedulePatternWeekly1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSchedulePatternWeekly1, "pageSchedulePatternWeekly1");
            this.pageSchedulePatternWeekly1.Name = "pageSchedulePatternWeekly1";
            // 
            // wpMonthly
            // 
            this.wpMonthly.Controls.Add(this.pageSchedulePatternMonthly1);
            resources.ApplyResources(this.wpMonthly, "wpMonthly");
            this.wpMonthly.IsFinishPage = false;
            this.wpMonthly.Name = "wpMonthly";
            // 
            // pageSchedulePatternMonthly1
            // 
            this.pageSchedulePatternMonthly1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSchedulePatternMonthly1, "pageSchedulePatternMonthly1");
            this.pageSchedulePatternMonthly1.Name = "pageSchedulePatternMonthly1";
            // 
            // teldaliaGroupBox5
            // 
            resources.ApplyResources(this.teldaliaGroupBox5, "teldaliaGroupBox5");
            this.teldaliaGroupBox5.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox5.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox5.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox5.BorderColor = System.Drawing.Color.LightGray;
            this.teldaliaGroupBox5.BorderThickness = 1F;
            this.teldaliaGroupBox5.Controls.Add(this.layoutRangeOfRecurrence);
            this.teldaliaGroupBox5.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox5.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox5.FixTopPositionOfBody = true;
            this.teldaliaGroupBox5.GroupImage = null;
            this.teldaliaGroupBox5.Name = "teldaliaGroupBox5";
            this.teldaliaGroupBox5.PaintGroupBox = false;
            this.teldaliaGroupBox5.RoundCorners = 5;
            this.teldaliaGroupBox5.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox5.ShadowControl = false;
            this.teldaliaGroupBox5.ShadowThickness = 3;
            this.teldaliaGroupBox5.ShowTitleGroupBox = true;
            this.teldaliaGroupBox5.ShowTitleGroupBoxBackground = false;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat4.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.teldaliaGroupBox5.TitleStringFormat = stringFormat4;
            this.teldaliaGroupBox5.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // layoutRangeOfRecurrence
            // 
            resources.ApplyResources(this.layoutRangeOfRecurrence, "layoutRangeOfRecurrence");
            this.layoutRangeOfRecurrence.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.layoutRangeOfRecurrence.Controls.Add(this.tableLayoutPanel5, 2, 0);
            this.layoutRangeOfRecurrence.Name = "layoutRangeOfRecurrence";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.dteStartRecurrence, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // dteStartRecurrence
            // 
            resources.ApplyResources(this.dteStartRecurrence, "dteStartRecurrence");
            this.dteStartRecurrence.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "RecurrenceStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteStartRecurrence.EditValue = null;
            this.dteStartRecurrence.Name = "dteStartRecurrence";
            this.dteStartRecurrence.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dteStartRecurrence.Properties.Appearance.Options.UseFont = true;
            this.dteStartRecurrence.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteStartRecurrence.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteStartRecurrence.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteStartRecurrence.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteStartRecurrence.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteStartRecurrence.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteStartRecurrence.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteStartRecurrence.Properties.AutoHeight = ((bool)(resources.GetObject("dteStartRecurrence.Properties.AutoHeight")));
            this.dteStartRecurrence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteStartRecurrence.Properties.Buttons"))))});
            this.dteStartRecurrence.Properties.DisplayFormat.FormatString = "D";
            this.dteStartRecurrence.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteStartRecurrence.Properties.EditFormat.FormatString = "D";
            this.dteStartRecurrence.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteStartRecurrence.Properties.Mask.EditMask = resources.GetString("dteStartRecurrence.Properties.Mask.EditMask");
            this.dteStartRecurrence.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteStartRecurrence.Properties.Mask.IgnoreMaskBlank")));
            this.dteStartRecurrence.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteStartRecurrence.Properties.Mask.MaskType")));
            this.dteStartRecurrence.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteStartRecurrence.Properties.Mask.SaveLiteral")));
            this.dteStartRecurrence.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteStartRecurrence.Properties.Mask.ShowPlaceHolders")));
            this.dteStartRecurrence.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dteStartRecurrence.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dteStartRecurrence.Properties.VistaTimeProperties.AutoHeight")));
            this.dteStartRecurrence.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteStartRecurrence.Properties.VistaTimeProperties.Mask.EditMask = null;
            this.dteStartRecurrence.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteStartRecurrence.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.dteStartRecurrence.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteStartRecurrence.Properties.VistaTimeProperties.Mask.MaskType")));
            this.dteStartRecurrence.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteStartRecurrence.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.dteStartRecurrence.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteStartRecurrence.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            // 
            // scheduleBindingSource
            // 
            this.scheduleBindingSource.DataSource = typeof(Teldalia.Common.Entities.Schedule);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.chkNoEndDate, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.chkEndAfterCount, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.chkEndDate, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.layoutOccurrence, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.layoutEndDate, 1, 2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // chkNoEndDate
            // 
            resources.ApplyResources(this.chkNoEndDate, "chkNoEndDate");
            this.chkNoEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsNoEndDateRangeType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkNoEndDate.Name = "chkNoEndDate";
            this.chkNoEndDate.Properties.Appearance.Options.UseFont = true;
            this.chkNoEndDate.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkNoEndDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkNoEndDate.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkNoEndDate.Properties.AutoHeight = ((bool)(resources.GetObject("chkNoEndDate.Properties.AutoHeight")));
            this.chkNoEndDate.Properties.AutoWidth = true;
            this.chkNoEndDate.Properties.Caption = resources.GetString("chkNoEndDate.Properties.Caption");
            this.chkNoEndDate.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkNoEndDate.Properties.RadioGroupIndex = 0;
            this.chkNoEndDate.TabStop = false;
            this.chkNoEndDate.CheckedChanged += new System.EventHandler(this.chkNoEndDate_CheckedChanged);
            // 
            // chkEndAfterCount
            // 
            resources.ApplyResources(this.chkEndAfterCount, "chkEndAfterCount");
            this.chkEndAfterCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsCountRangeType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEndAfterCount.Name = "chkEndAfterCount";
            this.chkEndAfterCount.Properties.Appearance.Options.UseFont = true;
            this.chkEndAfterCount.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEndAfterCount.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEndAfterCount.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEndAfterCount.Properties.AutoHeight = ((bool)(resources.GetObject("chkEndAfterCount.Properties.AutoHeight")));
            this.chkEndAfterCount.Properties.AutoWidth = true;
            this.chkEndAfterCount.Properties.Caption = resources.GetString("chkEndAfterCount.Properties.Caption");
            this.chkEndAfterCount.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkEndAfterCount.Properties.RadioGroupIndex = 0;
            this.chkEndAfterCount.TabStop = false;
            this.chkEndAfterCount.CheckedChanged += new System.EventHandler(this.chkEndAfterCount_CheckedChanged);
            // 
            // chkEndDate
            // 
            resources.ApplyResources(this.chkEndDate, "chkEndDate");
            this.chkEndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsEndDateRangeType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEndDate.Name = "chkEndDate";
            this.chkEndDate.Properties.Appearance.Options.UseFont = true;
            this.chkEndDate.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEndDate.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEndDate.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEndDate.Properties.AutoHeight = ((bool)(resources.GetObject("chkEndDate.Properties.AutoHeight")));
            this.chkEndDate.Properties.AutoWidth = true;
            this.chkEndDate.Properties.Caption = resources.GetString("chkEndDate.Properties.Caption");
            this.chkEndDate.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkEndDate.Properties.RadioGroupIndex = 0;
            this.chkEndDate.TabStop = false;
            this.chkEndDate.CheckedChanged += new System.EventHandler(this.chkEndDate_CheckedChanged);
            // 
            // layoutOccurrence
            // 
            resources.ApplyResources(this.layoutOccurrence, "layoutOccurrence");
            this.layoutOccurrence.Controls.Add(this.labelControl6, 1, 0);
            this.layoutOccurrence.Controls.Add(this.spinEndCount, 0, 0);
            this.layoutOccurrence.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsCountRangeType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.layoutOccurrence.Name = "layoutOccurrence";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // spinEndCount
            // 
            this.spinEndCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "RecurrenceCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinEndCount, "spinEndCount");
            this.spinEndCount.Name = "spinEndCount";
            this.spinEndCount.Properties.Appearance.Options.UseFont = true;
            this.spinEndCount.Properties.AutoHeight = ((bool)(resources.GetObject("spinEndCount.Properties.AutoHeight")));
            this.spinEndCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEndCount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEndCount.Properties.Mask.EditMask = resources.GetString("spinEndCount.Properties.Mask.EditMask");
            this.spinEndCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEndCount.Properties.Mask.IgnoreMaskBlank")));
            this.spinEndCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEndCount.Properties.Mask.MaskType")));
            this.spinEndCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEndCount.Properties.Mask.SaveLiteral")));
            this.spinEndCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEndCount.Properties.Mask.ShowPlaceHolders")));
            this.spinEndCount.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEndCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // layoutEndDate
            // 
            resources.ApplyResources(this.layoutEndDate, "layoutEndDate");
            this.layoutEndDate.Controls.Add(this.dteEndRecurrence, 0, 0);
            this.layoutEndDate.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsEndDateRangeType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.layoutEndDate.Name = "layoutEndDate";
            // 
            // dteEndRecurrence
            // 
            resources.ApplyResources(this.dteEndRecurrence, "dteEndRecurrence");
            this.dteEndRecurrence.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "RecurrenceEndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dteEndRecurrence.EditValue = null;
            this.dteEndRecurrence.Name = "dteEndRecurrence";
            this.dteEndRecurrence.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dteEndRecurrence.Properties.Appearance.Options.UseFont = true;
            this.dteEndRecurrence.Properties.AppearanceDisabled.Options.UseFont = true;
            this.dteEndRecurrence.Properties.AppearanceDropDown.Options.UseFont = true;
            this.dteEndRecurrence.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.dteEndRecurrence.Properties.AppearanceDropDownHeaderHighlight.Options.UseFont = true;
            this.dteEndRecurrence.Properties.AppearanceDropDownHighlight.Options.UseFont = true;
            this.dteEndRecurrence.Properties.AppearanceFocused.Options.UseFont = true;
            this.dteEndRecurrence.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.dteEndRecurrence.Properties.AutoHeight = ((bool)(resources.GetObject("dteEndRecurrence.Properties.AutoHeight")));
            this.dteEndRecurrence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dteEndRecurrence.Properties.Buttons"))))});
            this.dteEndRecurrence.Properties.DisplayFormat.FormatString = "D";
            this.dteEndRecurrence.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEndRecurrence.Properties.EditFormat.FormatString = "D";
            this.dteEndRecurrence.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dteEndRecurrence.Properties.Mask.EditMask = resources.GetString("dteEndRecurrence.Properties.Mask.EditMask");
            this.dteEndRecurrence.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteEndRecurrence.Properties.Mask.IgnoreMaskBlank")));
            this.dteEndRecurrence.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteEndRecurrence.Properties.Mask.MaskType")));
            this.dteEndRecurrence.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteEndRecurrence.Properties.Mask.SaveLiteral")));
            this.dteEndRecurrence.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteEndRecurrence.Properties.Mask.ShowPlaceHolders")));
            this.dteEndRecurrence.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dteEndRecurrence.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dteEndRecurrence.Properties.VistaTimeProperties.AutoHeight")));
            this.dteEndRecurrence.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEndRecurrence.Properties.VistaTimeProperties.Mask.EditMask = null;
            this.dteEndRecurrence.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dteEndRecurrence.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.dteEndRecurrence.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dteEndRecurrence.Properties.VistaTimeProperties.Mask.MaskType")));
            this.dteEndRecurrence.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dteEndRecurrence.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.dteEndRecurrence.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dteEndRecurrence.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Appearance.Options.UseFont = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.chkRecurrence);
            this.panelControl3.Controls.Add(this.chkSpecificDates);
            this.panelControl3.Name = "panelControl3";
            // 
            // chkRecurrence
            // 
            this.chkRecurrence.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "UseRecurrence", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkRecurrence, "chkRecurrence");
            this.chkRecurrence.Name = "chkRecurrence";
            this.chkRecurrence.Properties.Appearance.Options.UseFont = true;
            this.chkRecurrence.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkRecurrence.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkRecurrence.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkRecurrence.Properties.AutoHeight = ((bool)(resources.GetObject("chkRecurrence.Properties.AutoHeight")));
            this.chkRecurrence.Properties.Caption = resources.GetString("chkRecurrence.Properties.Caption");
            this.chkRecurrence.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkRecurrence.Properties.RadioGroupIndex = 0;
            this.chkRecurrence.TabStop = false;
            this.chkRecurrence.CheckedChanged += new System.EventHandler(this.chkRecurrence_CheckedChanged);
            // 
            // chkSpecificDates
            // 
            this.chkSpecificDates.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "UseSpecificDates", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkSpecificDates, "chkSpecificDates");
            this.chkSpecificDates.Name = "chkSpecificDates";
            this.chkSpecificDates.Properties.Appearance.Options.UseFont = true;
            this.chkSpecificDates.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSpecificDates.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSpecificDates.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkSpecificDates.Properties.AutoHeight = ((bool)(resources.GetObject("chkSpecificDates.Properties.AutoHeight")));
            this.chkSpecificDates.Properties.Caption = resources.GetString("chkSpecificDates.Properties.Caption");
            this.chkSpecificDates.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSpecificDates.Properties.RadioGroupIndex = 0;
            this.chkSpecificDates.TabStop = false;
            this.chkSpecificDates.CheckedChanged += new System.EventHandler(this.chkSpecificDates_CheckedChanged);
            // 
            // teldaliaGroupBox2
            // 
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox2.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox2.BorderColor = System.Drawing.Color.LightGray;
            this.teldaliaGroupBox2.BorderThickness = 1F;
            this.teldaliaGroupBox2.Controls.Add(this.lstTimeCoverages);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl10);
            this.teldaliaGroupBox2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsTimeCoveragePeriodRange", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.teldaliaGroupBox2.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox2.FixTopPositionOfBody = true;
            this.teldaliaGroupBox2.GroupImage = null;
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            this.teldaliaGroupBox2.PaintGroupBox = false;
            this.teldaliaGroupBox2.RoundCorners = 5;
            this.teldaliaGroupBox2.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox2.ShadowControl = false;
            this.teldaliaGroupBox2.ShadowThickness = 3;
            this.teldaliaGroupBox2.ShowTitleGroupBox = true;
            this.teldaliaGroupBox2.ShowTitleGroupBoxBackground = false;
            stringFormat5.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = stringFormat5;
            this.teldaliaGroupBox2.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // lstTimeCoverages
            // 
            this.lstTimeCoverages.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstTimeCoverages, "lstTimeCoverages");
            this.lstTimeCoverages.CheckboxColumn = null;
            this.lstTimeCoverages.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colStartTime,
            this.colEndTime});
            this.lstTimeCoverages.Name = "lstTimeCoverages";
            this.lstTimeCoverages.OptionsMenu.EnableColumnMenu = false;
            this.lstTimeCoverages.OptionsMenu.EnableFooterMenu = false;
            this.lstTimeCoverages.OptionsView.ShowIndicator = false;
            this.lstTimeCoverages.OptionsView.ShowRoot = false;
            this.lstTimeCoverages.PopupHandler = null;
            this.lstTimeCoverages.ReadOnly = true;
            this.lstTimeCoverages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTimeEdit1});
            this.lstTimeCoverages.UseCustomCellDrawing = false;
            this.lstTimeCoverages.UseDefaultImage = false;
            this.lstTimeCoverages.UsePreFocus = false;
            this.lstTimeCoverages.EnabledChanged += new System.EventHandler(this.lstTimeCoverages_EnabledChanged);
            // 
            // colStartTime
            // 
            this.colStartTime.AppearanceCell.Options.UseFont = true;
            this.colStartTime.AppearanceCell.Options.UseTextOptions = true;
            this.colStartTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStartTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colStartTime.AppearanceHeader.Font")));
            this.colStartTime.AppearanceHeader.Options.UseFont = true;
            this.colStartTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colStartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colStartTime, "colStartTime");
            this.colStartTime.ColumnEdit = this.repositoryItemTimeEdit1;
            this.colStartTime.FieldName = "TimeFrom";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.OptionsColumn.AllowMove = false;
            this.colStartTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colStartTime.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemTimeEdit1.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemTimeEdit1.AppearanceDisabled.ForeColor")));
            this.repositoryItemTimeEdit1.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemTimeEdit1.AppearanceDisabled.Options.UseForeColor = true;
            this.repositoryItemTimeEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemTimeEdit1.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemTimeEdit1, "repositoryItemTimeEdit1");
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.DisplayFormat.FormatString = "t";
            this.repositoryItemTimeEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemTimeEdit1.EditFormat.FormatString = "t";
            this.repositoryItemTimeEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemTimeEdit1.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.repositoryItemTimeEdit1.Mask.EditMask = resources.GetString("repositoryItemTimeEdit1.Mask.EditMask");
            this.repositoryItemTimeEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTimeEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.SaveLiteral")));
            this.repositoryItemTimeEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // colEndTime
            // 
            this.colEndTime.AppearanceCell.Options.UseFont = true;
            this.colEndTime.AppearanceCell.Options.UseTextOptions = true;
            this.colEndTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEndTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colEndTime.AppearanceHeader.Font")));
            this.colEndTime.AppearanceHeader.Options.UseFont = true;
            this.colEndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colEndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colEndTime, "colEndTime");
            this.colEndTime.ColumnEdit = this.repositoryItemTimeEdit1;
            this.colEndTime.FieldName = "TimeTo";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.OptionsColumn.AllowMove = false;
            this.colEndTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colEndTime.OptionsColumn.AllowSort = false;
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // chkSunsetToSunrise
            // 
            this.chkSunsetToSunrise.CausesValidation = false;
            this.chkSunsetToSunrise.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "UseSunsetToSunrise", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkSunsetToSunrise, "chkSunsetToSunrise");
            this.chkSunsetToSunrise.Name = "chkSunsetToSunrise";
            this.chkSunsetToSunrise.Properties.Appearance.Options.UseFont = true;
            this.chkSunsetToSunrise.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSunsetToSunrise.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSunsetToSunrise.Properties.AutoHeight = ((bool)(resources.GetObject("chkSunsetToSunrise.Properties.AutoHeight")));
            this.chkSunsetToSunrise.Properties.AutoWidth = true;
            this.chkSunsetToSunrise.Properties.Caption = resources.GetString("chkSunsetToSunrise.Properties.Caption");
            this.chkSunsetToSunrise.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSunsetToSunrise.Properties.RadioGroupIndex = 0;
            this.chkSunsetToSunrise.TabStop = false;
            this.chkSunsetToSunrise.CheckedChanged += new System.EventHandler(this.chkSunsetToSunrise_CheckedChanged);
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.BackgroundImage = global::Teldalia.SharedResources.SharedResources.Etc_Moon;
            resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit2.Properties.Appearance.BackColor")));
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.NullText = resources.GetString("pictureEdit2.Properties.NullText");
            this.pictureEdit2.Properties.ShowMenu = false;
            // 
            // teldaliaGroupBox1
            // 
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox1.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox1.BorderColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox1.BorderThickness = 1F;
            this.teldaliaGroupBox1.Controls.Add(this.tableLayoutPanel1);
            this.teldaliaGroupBox1.Controls.Add(this.tableLayoutPanel2);
            this.teldaliaGroupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox1.FixTopPositionOfBody = true;
            this.teldaliaGroupBox1.GroupImage = null;
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            this.teldaliaGroupBox1.PaintGroupBox = true;
            this.teldaliaGroupBox1.RoundCorners = 5;
            this.teldaliaGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.ShadowControl = false;
            this.teldaliaGroupBox1.ShadowThickness = 3;
            this.teldaliaGroupBox1.ShowTitleGroupBox = true;
            this.teldaliaGroupBox1.ShowTitleGroupBoxBackground = false;
            stringFormat6.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat6.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat6.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.teldaliaGroupBox1.TitleStringFormat = stringFormat6;
            this.teldaliaGroupBox1.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.picEnabledColor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.picDisabledColor, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.picCustomColor, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // picEnabledColor
            // 
            this.picEnabledColor.BackColor = System.Drawing.Color.DodgerBlue;
            this.picEnabledColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picEnabledColor, "picEnabledColor");
            this.picEnabledColor.Name = "picEnabledColor";
            this.picEnabledColor.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // picDisabledColor
            // 
            this.picDisabledColor.BackColor = System.Drawing.Color.White;
            this.picDisabledColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picDisabledColor, "picDisabledColor");
            this.picDisabledColor.Name = "picDisabledColor";
            this.picDisabledColor.TabStop = false;
            // 
            // picCustomColor
            // 
            this.picCustomColor.BackColor = System.Drawing.Color.Gold;
            this.picCustomColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picCustomColor, "picCustomColor");
            this.picCustomColor.Name = "picCustomColor";
            this.picCustomColor.TabStop = false;
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.scheduleView, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureEdit1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // scheduleView
            // 
            resources.ApplyResources(this.scheduleView, "scheduleView");
            this.scheduleView.BackColor = System.Drawing.Color.Transparent;
            this.scheduleView.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.scheduleView.BorderSize = 1;
            this.scheduleView.ColHeaderHeight = 27;
            this.scheduleView.ColumnHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.scheduleView.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "IsTimeCoveragePeriodRange", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.scheduleView.FixedColHeader = false;
            this.scheduleView.FixedRowHeader = true;
            this.scheduleView.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.scheduleView.HourType = Teldalia.Client.Shared.Controls.ScheduleViewControl.HourType.Hour12;
            this.scheduleView.ImageForCustomTime = null;
            this.scheduleView.MouseLButtonType = Teldalia.Client.Shared.Controls.ScheduleViewControl.SelectionType.Selection;
            this.scheduleView.MouseMButtonType = Teldalia.Client.Shared.Controls.ScheduleViewControl.SelectionType.None;
            this.scheduleView.MouseRButtonType = Teldalia.Client.Shared.Controls.ScheduleViewControl.SelectionType.Unselection;
            this.scheduleView.Name = "scheduleView";
            this.scheduleView.NormalInnerCellBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.scheduleView.OutSpaceSize = 1;
            this.scheduleView.RowHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.scheduleView.RowHeaderWidth = 20;
            this.scheduleView.ScheduleViewType = Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleViewType.Weekly;
            this.scheduleView.SelectInnerCellBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(138)))), ((int)(((byte)(9)))));
            this.scheduleView.SelectInnerCellCustomColor = System.Drawing.Color.Gold;
            this.scheduleView.SelectionColor = System.Drawing.Color.Blue;
            this.scheduleView.ShowTimeGuidLine = false;
            this.scheduleView.TabStop = false;
            this.scheduleView.Texts.AM = resources.GetString("scheduleView.Texts.AM");
            this.scheduleView.Texts.Day = resources.GetString("scheduleView.Texts.Day");
            this.scheduleView.Texts.DayAfter = resources.GetString("scheduleView.Texts.DayAfter");
            this.scheduleView.Texts.Friday = resources.GetString("scheduleView.Texts.Friday");
            this.scheduleView.Texts.Monday = resources.GetString("scheduleView.Texts.Monday");
            this.scheduleView.Texts.PM = resources.GetString("scheduleView.Texts.PM");
            this.scheduleView.Texts.Saturday = resources.GetString("scheduleView.Texts.Saturday");
            this.scheduleView.Texts.Sunday = resources.GetString("scheduleView.Texts.Sunday");
            this.scheduleView.Texts.Thursday = resources.GetString("scheduleView.Texts.Thursday");
            this.scheduleView.Texts.Tuesday = resources.GetString("scheduleView.Texts.Tuesday");
            this.scheduleView.Texts.Wednesday = resources.GetString("scheduleView.Texts.Wednesday");
            this.scheduleView.TimeGuidLineColor = System.Drawing.Color.Green;
            this.scheduleView.TimeInterval = Teldalia.Client.Shared.Controls.ScheduleViewControl.TimeIntervals.Minutes15;
            this.scheduleView.UnselectionColor = System.Drawing.Color.Orange;
            this.scheduleView.ViewFont = new System.Drawing.Font("Tahoma", 8F);
            this.scheduleView.BeforeDrawColumnHeader += new System.EventHandler<Teldalia.Client.Shared.Controls.ScheduleViewControl.BeforeDrawViewEventArgs>(this.scheduleView_BeforeDrawColumnHeader);
            this.scheduleView.ScheduleItemChanged += new Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleItemChangedHandler(this.scheduleView_ScheduleItemChanged);
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.EditValue = global::Teldalia.SharedResources.SharedResources.TimeLine_Background;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // 
            // chkSunriseToSunset
            // 
            this.chkSunriseToSunset.CausesValidation = false;
            this.chkSunriseToSunset.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "UseSunriseToSunset", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkSunriseToSunset, "chkSunriseToSunset");
            this.chkSunriseToSunset.Name = "chkSunriseToSunset";
            this.chkSunriseToSunset.Properties.Appearance.Options.UseFont = true;
            this.chkSunriseToSunset.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSunriseToSunset.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSunriseToSunset.Properties.AutoHeight = ((bool)(resources.GetObject("chkSunriseToSunset.Properties.AutoHeight")));
            this.chkSunriseToSunset.Properties.AutoWidth = true;
            this.chkSunriseToSunset.Properties.Caption = resources.GetString("chkSunriseToSunset.Properties.Caption");
            this.chkSunriseToSunset.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSunriseToSunset.Properties.RadioGroupIndex = 0;
            this.chkSunriseToSunset.TabStop = false;
            this.chkSunriseToSunset.CheckedChanged += new System.EventHandler(this.chkSunriseToSunset_CheckedChanged);
            // 
            // pictureEdit3
            // 
            this.pictureEdit3.BackgroundImage = global::Teldalia.SharedResources.SharedResources.Etc_Sun;
            resources.ApplyResources(this.pictureEdit3, "pictureEdit3");
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit3.Properties.Appearance.BackColor")));
            this.pictureEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit3.Properties.NullText = resources.GetString("pictureEdit3.Properties.NullText");
            this.pictureEdit3.Properties.ShowMenu = false;
            // 
            // teldaliaGroupBox6
            // 
            this.teldaliaGroupBox6.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox6.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox6.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox6.BorderColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox6.BorderThickness = 1F;
            this.teldaliaGroupBox6.Controls.Add(this.tableLayoutPanel6);
            this.teldaliaGroupBox6.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox6.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox6.FixTopPositionOfBody = true;
            this.teldaliaGroupBox6.GroupImage = null;
            resources.ApplyResources(this.teldaliaGroupBox6, "teldaliaGroupBox6");
            this.teldaliaGroupBox6.Name = "teldaliaGroupBox6";
            this.teldaliaGroupBox6.PaintGroupBox = false;
            this.teldaliaGroupBox6.RoundCorners = 5;
            this.teldaliaGroupBox6.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox6.ShadowControl = false;
            this.teldaliaGroupBox6.ShadowThickness = 3;
            this.teldaliaGroupBox6.ShowTitleGroupBox = true;
            this.teldaliaGroupBox6.ShowTitleGroupBoxBackground = false;
            stringFormat7.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat7.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat7.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat7.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox6.TitleStringFormat = stringFormat7;
            this.teldaliaGroupBox6.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.lineControl2, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.chkSunriseSunset, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.layoutSunriseOffset, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.layoutSunsetOffset, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.panelControl4, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // lineControl2
            // 
            resources.ApplyResources(this.lineControl2, "lineControl2");
            this.lineControl2.BackColor = System.Drawing.Color.Transparent;
            this.lineControl2.FitLineToArea = false;
            this.lineControl2.LineColor = System.Drawing.Color.LightGray;
            this.lineControl2.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl2.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Vertical;
            this.lineControl2.LineWidth = 1;
            this.lineControl2.Name = "lineControl2";
            this.tableLayoutPanel6.SetRowSpan(this.lineControl2, 2);
            // 
            // chkSunriseSunset
            // 
            this.chkSunriseSunset.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableSunriseSunsetTimeCoverage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkSunriseSunset, "chkSunriseSunset");
            this.chkSunriseSunset.Name = "chkSunriseSunset";
            this.chkSunriseSunset.Properties.Appearance.Options.UseFont = true;
            this.chkSunriseSunset.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSunriseSunset.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSunriseSunset.Properties.AutoHeight = ((bool)(resources.GetObject("chkSunriseSunset.Properties.AutoHeight")));
            this.chkSunriseSunset.Properties.Caption = resources.GetString("chkSunriseSunset.Properties.Caption");
            // 
            // layoutSunriseOffset
            // 
            resources.ApplyResources(this.layoutSunriseOffset, "layoutSunriseOffset");
            this.layoutSunriseOffset.Controls.Add(this.labelControl12, 2, 0);
            this.layoutSunriseOffset.Controls.Add(this.spinSunriseOffset, 1, 0);
            this.layoutSunriseOffset.Controls.Add(this.labelControl9, 0, 0);
            this.layoutSunriseOffset.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableSunriseSunsetTimeCoverage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.layoutSunriseOffset.Name = "layoutSunriseOffset";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // spinSunriseOffset
            // 
            resources.ApplyResources(this.spinSunriseOffset, "spinSunriseOffset");
            this.spinSunriseOffset.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "SunriseOffset", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinSunriseOffset.Name = "spinSunriseOffset";
            this.spinSunriseOffset.Properties.Appearance.Options.UseFont = true;
            this.spinSunriseOffset.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinSunriseOffset.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinSunriseOffset.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinSunriseOffset.Properties.AutoHeight = ((bool)(resources.GetObject("spinSunriseOffset.Properties.AutoHeight")));
            this.spinSunriseOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSunriseOffset.Properties.Mask.EditMask = resources.GetString("spinSunriseOffset.Properties.Mask.EditMask");
            this.spinSunriseOffset.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinSunriseOffset.Properties.Mask.IgnoreMaskBlank")));
            this.spinSunriseOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinSunriseOffset.Properties.Mask.MaskType")));
            this.spinSunriseOffset.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinSunriseOffset.Properties.Mask.SaveLiteral")));
            this.spinSunriseOffset.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinSunriseOffset.Properties.Mask.ShowPlaceHolders")));
            this.spinSunriseOffset.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // layoutSunsetOffset
            // 
            resources.ApplyResources(this.layoutSunsetOffset, "layoutSunsetOffset");
            this.layoutSunsetOffset.Controls.Add(this.labelControl13, 2, 0);
            this.layoutSunsetOffset.Controls.Add(this.spinSunsetOffset, 1, 0);
            this.layoutSunsetOffset.Controls.Add(this.labelControl14, 0, 0);
            this.layoutSunsetOffset.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableSunriseSunsetTimeCoverage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.layoutSunsetOffset.Name = "layoutSunsetOffset";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // spinSunsetOffset
            // 
            resources.ApplyResources(this.spinSunsetOffset, "spinSunsetOffset");
            this.spinSunsetOffset.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "SunsetOffset", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinSunsetOffset.Name = "spinSunsetOffset";
            this.spinSunsetOffset.Properties.Appearance.Options.UseFont = true;
            this.spinSunsetOffset.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinSunsetOffset.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinSunsetOffset.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinSunsetOffset.Properties.AutoHeight = ((bool)(resources.GetObject("spinSunsetOffset.Properties.AutoHeight")));
            this.spinSunsetOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSunsetOffset.Properties.Mask.EditMask = resources.GetString("spinSunsetOffset.Properties.Mask.EditMask");
            this.spinSunsetOffset.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinSunsetOffset.Properties.Mask.IgnoreMaskBlank")));
            this.spinSunsetOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinSunsetOffset.Properties.Mask.MaskType")));
            this.spinSunsetOffset.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinSunsetOffset.Properties.Mask.SaveLiteral")));
            this.spinSunsetOffset.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinSunsetOffset.Properties.Mask.ShowPlaceHolders")));
            this.spinSunsetOffset.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // panelControl4
            // 
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Appearance.Options.UseFont = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.panelControl6);
            this.panelControl4.Controls.Add(this.panelControl5);
            this.panelControl4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableSunriseSunsetTimeCoverage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.panelControl4.Name = "panelControl4";
            this.tableLayoutPanel6.SetRowSpan(this.panelControl4, 2);
            // 
            // panelControl6
            // 
            this.panelControl6.Appearance.Options.UseFont = true;
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.pictureEdit3);
            this.panelControl6.Controls.Add(this.pictureEdit2);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // panelControl5
            // 
            this.panelControl5.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.chkSunriseToSunset);
            this.panelControl5.Controls.Add(this.chkSunsetToSunrise);
            this.panelControl5.Name = "panelControl5";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.teldaliaGroupBox1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.teldaliaGroupBox3, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.teldaliaGroupBox6, 0, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // PageScheduleAdvanced
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel7);
            this.Name = "PageScheduleAdvanced";
            resources.ApplyResources(this, "$this");
            this.teldaliaGroupBox3.ResumeLayout(false);
            this.teldaliaGroupBox7.ResumeLayout(false);
            this.wizard1.ResumeLayout(false);
            this.wpSpecificDates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteSpecificDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSpecificDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSpecificDates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.wpRecurrence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.teldaliaGroupBox4.ResumeLayout(false);
            this.layoutRecurrencePattern.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDaily.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWeekly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonthly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkYearly.Properties)).EndInit();
            this.wizard2.ResumeLayout(false);
            this.wpDaily.ResumeLayout(false);
            this.wpYearly.ResumeLayout(false);
            this.wpWeekly.ResumeLayout(false);
            this.wpMonthly.ResumeLayout(false);
            this.teldaliaGroupBox5.ResumeLayout(false);
            this.layoutRangeOfRecurrence.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartRecurrence.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartRecurrence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkNoEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEndAfterCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEndDate.Properties)).EndInit();
            this.layoutOccurrence.ResumeLayout(false);
            this.layoutOccurrence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEndCount.Properties)).EndInit();
            this.layoutEndDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dteEndRecurrence.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndRecurrence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkRecurrence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecificDates.Properties)).EndInit();
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTimeCoverages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunsetToSunrise.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnabledColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisabledColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCustomColor)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunriseToSunset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            this.teldaliaGroupBox6.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunriseSunset.Properties)).EndInit();
            this.layoutSunriseOffset.ResumeLayout(false);
            this.layoutSunriseOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSunriseOffset.Properties)).EndInit();
            this.layoutSunsetOffset.ResumeLayout(false);
            this.layoutSunsetOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSunsetOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox3;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox5;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutRangeOfRecurrence;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.CheckEdit chkNoEndDate;
        private DevExpress.XtraEditors.CheckEdit chkEndAfterCount;
        private DevExpress.XtraEditors.CheckEdit chkEndDate;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutOccurrence;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinEndCount;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutEndDate;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox4;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutRecurrencePattern;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        private PageSchedulePatternDaily pageSchedulePatternDaily1;
        private PageSchedulePatternWeekly pageSchedulePatternWeekly1;
        private PageSchedulePatternMonthly pageSchedulePatternMonthly1;
        private PageSchedulePatternYearly pageSchedulePatternYearly1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit chkDaily;
        private DevExpress.XtraEditors.CheckEdit chkWeekly;
        private DevExpress.XtraEditors.CheckEdit chkMonthly;
        private DevExpress.XtraEditors.CheckEdit chkYearly;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.ScheduleViewControl.ScheduleViewControl scheduleView;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox picEnabledColor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.PictureBox picDisabledColor;
        private System.Windows.Forms.PictureBox picCustomColor;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstTimeCoverages;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStartTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEndTime;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.BindingSource pmodBindingSource;
        private System.Windows.Forms.BindingSource scheduleBindingSource;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox6;
        private DevExpress.XtraEditors.CheckEdit chkSunriseSunset;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.CheckEdit chkSunriseToSunset;
        private DevExpress.XtraEditors.CheckEdit chkSunsetToSunrise;
        private Teldalia.Client.Shared.Controls.LineControl lineControl2;
        private DevExpress.XtraEditors.SpinEdit spinSunriseOffset;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutSunriseOffset;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutSunsetOffset;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SpinEdit spinSunsetOffset;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox7;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit chkSpecificDates;
        private DevExpress.XtraEditors.CheckEdit chkRecurrence;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSpecificDates;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton butRemoveSpecificDate;
        private DevExpress.XtraEditors.CheckButton chkAddSpecificDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSpecificDate;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel7;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dteStartRecurrence;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dteEndRecurrence;
        private Teldalia.Client.Shared.Controls.CustomDateEdit dteSpecificDate;
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpRecurrence;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpSpecificDates;
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard2;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpDaily;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpWeekly;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpYearly;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpMonthly;
    }
}
