namespace Teldalia.Client.ConfigManager
{
    partial class CopyScheduleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyScheduleForm));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.teldaliaGroupBox1 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.chkSmartAlarmTriggerCopy = new DevExpress.XtraEditors.CheckEdit();
            this.chkSmartSensorCopy = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeListControllerEx1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
            this.chkAlarmSettings = new DevExpress.XtraEditors.CheckEdit();
            this.optionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkEventRecording = new DevExpress.XtraEditors.CheckEdit();
            this.chkContinuousRecording = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lstSchedules = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colScheduleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkAppend = new DevExpress.XtraEditors.CheckEdit();
            this.chkOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.teldaliaGroupBox2 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lstCustomGroups = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAllUncheck = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllCheck = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.treeListControllerEx2 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lookUpCameraLists = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butCopySchedules = new DevExpress.XtraEditors.SimpleButton();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmartAlarmTriggerCopy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmartSensorCopy.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlarmSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEventRecording.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContinuousRecording.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).BeginInit();
            this.teldaliaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCustomGroups)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCameraLists.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaGroupBox1
            // 
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox1.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox1.BorderColor = System.Drawing.Color.LightGray;
            this.teldaliaGroupBox1.BorderThickness = 1F;
            this.teldaliaGroupBox1.Controls.Add(this.lineControl1);
            this.teldaliaGroupBox1.Controls.Add(this.chkSmartAlarmTriggerCopy);
            this.teldaliaGroupBox1.Controls.Add(this.chkSmartSensorCopy);
            this.teldaliaGroupBox1.Controls.Add(this.panel1);
            this.teldaliaGroupBox1.Controls.Add(this.chkAppend);
            this.teldaliaGroupBox1.Controls.Add(this.chkOverwrite);
            this.teldaliaGroupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox1.FixTopPositionOfBody = true;
            this.teldaliaGroupBox1.GroupImage = null;
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            this.teldaliaGroupBox1.PaintGroupBox = false;
            this.teldaliaGroupBox1.RoundCorners = 5;
            this.teldaliaGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.ShadowControl = false;
            this.teldaliaGroupBox1.ShadowThickness = 3;
            this.teldaliaGroupBox1.ShowTitleGroupBox = true;
            this.teldaliaGroupBox1.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox1.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox1.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // lineControl1
            // 
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            this.lineControl1.FitLineToArea = false;
            this.lineControl1.LineColor = System.Drawing.Color.Gray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Horizontal;
            this.lineControl1.LineWidth = 1;
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.Name = "lineControl1";
            // 
            // chkSmartAlarmTriggerCopy
            // 
            resources.ApplyResources(this.chkSmartAlarmTriggerCopy, "chkSmartAlarmTriggerCopy");
            this.chkSmartAlarmTriggerCopy.Name = "chkSmartAlarmTriggerCopy";
            this.chkSmartAlarmTriggerCopy.Properties.Caption = resources.GetString("chkSmartAlarmTriggerCopy.Properties.Caption");
            this.chkSmartAlarmTriggerCopy.TabStop = false;
            // 
            // chkSmartSensorCopy
            // 
            resources.ApplyResources(this.chkSmartSensorCopy, "chkSmartSensorCopy");
            this.chkSmartSensorCopy.Name = "chkSmartSensorCopy";
            this.chkSmartSensorCopy.Properties.Caption = resources.GetString("chkSmartSensorCopy.Properties.Caption");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeListControllerEx1);
            this.panel1.Controls.Add(this.chkAlarmSettings);
            this.panel1.Controls.Add(this.chkEventRecording);
            this.panel1.Controls.Add(this.chkContinuousRecording);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.lstSchedules);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // treeListControllerEx1
            // 
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // chkAlarmSettings
            // 
            this.chkAlarmSettings.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "IncludeAlarmSettings", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkAlarmSettings.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.optionBindingSource, "IsAppendMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkAlarmSettings, "chkAlarmSettings");
            this.chkAlarmSettings.Name = "chkAlarmSettings";
            this.chkAlarmSettings.Properties.Appearance.Options.UseFont = true;
            this.chkAlarmSettings.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkAlarmSettings.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkAlarmSettings.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkAlarmSettings.Properties.Caption = resources.GetString("chkAlarmSettings.Properties.Caption");
            // 
            // optionBindingSource
            // 
            this.optionBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.CopyScheduleOption);
            // 
            // chkEventRecording
            // 
            this.chkEventRecording.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "IncludeEventRecordingSettings", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEventRecording.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.optionBindingSource, "IsAppendMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkEventRecording, "chkEventRecording");
            this.chkEventRecording.Name = "chkEventRecording";
            this.chkEventRecording.Properties.Appearance.Options.UseFont = true;
            this.chkEventRecording.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEventRecording.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEventRecording.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEventRecording.Properties.Caption = resources.GetString("chkEventRecording.Properties.Caption");
            // 
            // chkContinuousRecording
            // 
            this.chkContinuousRecording.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "IncludeContinuousRecordingSettings", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkContinuousRecording.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.optionBindingSource, "IsAppendMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkContinuousRecording, "chkContinuousRecording");
            this.chkContinuousRecording.Name = "chkContinuousRecording";
            this.chkContinuousRecording.Properties.Appearance.Options.UseFont = true;
            this.chkContinuousRecording.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkContinuousRecording.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkContinuousRecording.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkContinuousRecording.Properties.Caption = resources.GetString("chkContinuousRecording.Properties.Caption");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.optionBindingSource, "IsAppendMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lstSchedules
            // 
            this.lstSchedules.AllowCopyByDragDrop = false;
            this.lstSchedules.CheckboxColumn = null;
            this.lstSchedules.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colScheduleName});
            this.lstSchedules.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.optionBindingSource, "IsAppendMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lstSchedules, "lstSchedules");
            this.lstSchedules.Name = "lstSchedules";
            this.lstSchedules.OptionsBehavior.Editable = false;
            this.lstSchedules.OptionsBehavior.ResizeNodes = false;
            this.lstSchedules.OptionsMenu.EnableColumnMenu = false;
            this.lstSchedules.OptionsMenu.EnableFooterMenu = false;
            this.lstSchedules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSchedules.OptionsView.ShowHorzLines = false;
            this.lstSchedules.OptionsView.ShowIndicator = false;
            this.lstSchedules.OptionsView.ShowRoot = false;
            this.lstSchedules.OptionsView.ShowVertLines = false;
            this.lstSchedules.PopupHandler = null;
            this.lstSchedules.ReadOnly = false;
            this.lstSchedules.ShowCheckBoxes = true;
            this.lstSchedules.UseCustomCellDrawing = false;
            this.lstSchedules.UseDefaultImage = false;
            this.lstSchedules.UsePreFocus = false;
            this.lstSchedules.CheckedChanged += new System.EventHandler(this.lstSchedules_CheckedChanged);
            // 
            // colScheduleName
            // 
            this.colScheduleName.AppearanceCell.Options.UseFont = true;
            this.colScheduleName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colScheduleName.AppearanceHeader.Font")));
            this.colScheduleName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colScheduleName, "colScheduleName");
            this.colScheduleName.FieldName = "ScheduleName";
            this.colScheduleName.Name = "colScheduleName";
            // 
            // chkAppend
            // 
            this.chkAppend.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "IsAppendMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkAppend, "chkAppend");
            this.chkAppend.Name = "chkAppend";
            this.chkAppend.Properties.Appearance.Options.UseFont = true;
            this.chkAppend.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkAppend.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkAppend.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkAppend.Properties.Caption = resources.GetString("chkAppend.Properties.Caption");
            this.chkAppend.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkAppend.Properties.RadioGroupIndex = 0;
            this.chkAppend.TabStop = false;
            this.chkAppend.CheckedChanged += new System.EventHandler(this.chkAppend_CheckedChanged);
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.optionBindingSource, "IsOverwriteMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkOverwrite, "chkOverwrite");
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Properties.Appearance.Options.UseFont = true;
            this.chkOverwrite.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkOverwrite.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkOverwrite.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkOverwrite.Properties.Caption = resources.GetString("chkOverwrite.Properties.Caption");
            this.chkOverwrite.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkOverwrite.Properties.RadioGroupIndex = 0;
            this.chkOverwrite.CheckedChanged += new System.EventHandler(this.chkOverwrite_CheckedChanged);
            // 
            // teldaliaGroupBox2
            // 
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox2.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox2.BorderColor = System.Drawing.Color.LightGray;
            this.teldaliaGroupBox2.BorderThickness = 1F;
            this.teldaliaGroupBox2.Controls.Add(this.panelControl1);
            this.teldaliaGroupBox2.CustomGroupBoxColor = System.Drawing.Color.White;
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
            stringFormat2.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = stringFormat2;
            this.teldaliaGroupBox2.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panel2);
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Name = "panelControl1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lstCustomGroups);
            this.panel2.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.panel2.Controls.Add(this.treeListControllerEx2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lstCustomGroups
            // 
            this.lstCustomGroups.AllowCopyByDragDrop = false;
            this.lstCustomGroups.CheckboxColumn = null;
            this.lstCustomGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.lstCustomGroups, "lstCustomGroups");
            this.lstCustomGroups.Name = "lstCustomGroups";
            this.lstCustomGroups.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstCustomGroups.OptionsBehavior.Editable = false;
            this.lstCustomGroups.OptionsMenu.EnableColumnMenu = false;
            this.lstCustomGroups.OptionsMenu.EnableFooterMenu = false;
            this.lstCustomGroups.OptionsMenu.ShowAutoFilterRowItem = false;
            this.lstCustomGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstCustomGroups.OptionsSelection.MultiSelect = true;
            this.lstCustomGroups.OptionsView.ShowColumns = false;
            this.lstCustomGroups.OptionsView.ShowHorzLines = false;
            this.lstCustomGroups.OptionsView.ShowIndicator = false;
            this.lstCustomGroups.OptionsView.ShowVertLines = false;
            this.lstCustomGroups.PopupHandler = null;
            this.lstCustomGroups.ReadOnly = false;
            this.lstCustomGroups.ShowCheckBoxes = true;
            this.lstCustomGroups.UseCustomCellDrawing = false;
            this.lstCustomGroups.UseDefaultImage = true;
            this.lstCustomGroups.UsePreFocus = false;
            this.lstCustomGroups.CheckedChanged += new System.EventHandler(this.lstCustomGroups_CheckedChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllUncheck, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllCheck, 0, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // butAllUncheck
            // 
            this.butAllUncheck.ButtonImage = Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            this.butAllUncheck.ButtonImage_Click = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Click;
            this.butAllUncheck.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Disable;
            this.butAllUncheck.ButtonImage_Over = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Over;
            this.butAllUncheck.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllUncheck, "butAllUncheck");
            this.butAllUncheck.Name = "butAllUncheck";
            this.butAllUncheck.Click += new System.EventHandler(this.butAllUncheck_Click);
            // 
            // butAllCheck
            // 
            this.butAllCheck.ButtonImage = Teldalia.SharedResources.SharedResources.TreeList_Checked;
            this.butAllCheck.ButtonImage_Click = Teldalia.SharedResources.SharedResources.TreeList_Checked_Click;
            this.butAllCheck.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.TreeList_Checked_Disable;
            this.butAllCheck.ButtonImage_Over = Teldalia.SharedResources.SharedResources.TreeList_Checked_Over;
            this.butAllCheck.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllCheck, "butAllCheck");
            this.butAllCheck.Name = "butAllCheck";
            this.butAllCheck.Click += new System.EventHandler(this.butAllCheck_Click);
            // 
            // treeListControllerEx2
            // 
            resources.ApplyResources(this.treeListControllerEx2, "treeListControllerEx2");
            this.treeListControllerEx2.Name = "treeListControllerEx2";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.Options.UseFont = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lookUpCameraLists);
            this.panelControl2.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // lookUpCameraLists
            // 
            resources.ApplyResources(this.lookUpCameraLists, "lookUpCameraLists");
            this.lookUpCameraLists.Name = "lookUpCameraLists";
            this.lookUpCameraLists.Properties.Appearance.Options.UseFont = true;
            this.lookUpCameraLists.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpCameraLists.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpCameraLists.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpCameraLists.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpCameraLists.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpCameraLists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpCameraLists.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpCameraLists.Properties.Buttons1"))), resources.GetString("lookUpCameraLists.Properties.Buttons2"), ((int)(resources.GetObject("lookUpCameraLists.Properties.Buttons3"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons4"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons5"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lookUpCameraLists.Properties.Buttons7"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("lookUpCameraLists.Properties.Buttons8"), null, null, ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpCameraLists.Properties.Buttons10"))), resources.GetString("lookUpCameraLists.Properties.Buttons11"), ((int)(resources.GetObject("lookUpCameraLists.Properties.Buttons12"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons13"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons14"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lookUpCameraLists.Properties.Buttons16"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("lookUpCameraLists.Properties.Buttons17"), null, null, ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons18")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpCameraLists.Properties.Buttons19"))), resources.GetString("lookUpCameraLists.Properties.Buttons20"), ((int)(resources.GetObject("lookUpCameraLists.Properties.Buttons21"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons22"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons23"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons24"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lookUpCameraLists.Properties.Buttons25"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("lookUpCameraLists.Properties.Buttons26"), null, null, ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons27")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpCameraLists.Properties.Buttons28"))), resources.GetString("lookUpCameraLists.Properties.Buttons29"), ((int)(resources.GetObject("lookUpCameraLists.Properties.Buttons30"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons31"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons32"))), ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons33"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lookUpCameraLists.Properties.Buttons34"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("lookUpCameraLists.Properties.Buttons35"), null, null, ((bool)(resources.GetObject("lookUpCameraLists.Properties.Buttons36"))))});
            this.lookUpCameraLists.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpCameraLists.Properties.Columns"), resources.GetString("lookUpCameraLists.Properties.Columns1"))});
            this.lookUpCameraLists.Properties.DisplayMember = "Description";
            this.lookUpCameraLists.Properties.NullText = resources.GetString("lookUpCameraLists.Properties.NullText");
            this.lookUpCameraLists.Properties.ShowHeader = false;
            this.lookUpCameraLists.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpCameraLists_ButtonClick);
            this.lookUpCameraLists.EditValueChanged += new System.EventHandler(this.lookUpCameraLists_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Appearance.Options.UseFont = true;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butCopySchedules
            // 
            resources.ApplyResources(this.butCopySchedules, "butCopySchedules");
            this.butCopySchedules.Appearance.Options.UseFont = true;
            this.butCopySchedules.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butCopySchedules.Name = "butCopySchedules";
            this.butCopySchedules.Click += new System.EventHandler(this.butCopySchedules_Click);
            // 
            // CopyScheduleForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.butCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.butCopySchedules);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.teldaliaGroupBox2);
            this.Controls.Add(this.teldaliaGroupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyScheduleForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.teldaliaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSmartAlarmTriggerCopy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSmartSensorCopy.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlarmSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEventRecording.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkContinuousRecording.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAppend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverwrite.Properties)).EndInit();
            this.teldaliaGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCustomGroups)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCameraLists.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox1;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSchedules;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colScheduleName;
        private DevExpress.XtraEditors.CheckEdit chkAppend;
        private DevExpress.XtraEditors.CheckEdit chkOverwrite;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraEditors.SimpleButton butCopySchedules;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LookUpEdit lookUpCameraLists;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource optionBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstCustomGroups;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkAlarmSettings;
        private DevExpress.XtraEditors.CheckEdit chkEventRecording;
        private DevExpress.XtraEditors.CheckEdit chkContinuousRecording;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkSmartSensorCopy;
        private DevExpress.XtraEditors.CheckEdit chkSmartAlarmTriggerCopy;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllUncheck;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllCheck;
        private DevExpress.XtraEditors.PanelControl panelControl3;
    }
}
