namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    partial class FormAutoRadarSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoRadarSetting));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition4 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.lstSetting = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLatitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLogtitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colInterval = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRotationCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeleteSetting = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.checkEditInterval = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditRotationCount = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditRadarCount = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxRadius = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxName = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditInterval = new DevExpress.XtraEditors.SpinEdit();
            this.lstAutoRadarList = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRadius = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUseInterval = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colUseRadarCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStartTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEndTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstSchedules = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colScheduleID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colScheduleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelSchedule = new System.Windows.Forms.Panel();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotationCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadarCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAutoRadarList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedules)).BeginInit();
            this.panelSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstSetting
            // 
            this.lstSetting.AllowCopyByDragDrop = false;
            this.lstSetting.CheckboxColumn = null;
            this.lstSetting.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCount,
            this.colLatitude,
            this.colLogtitude,
            this.colDeleteSetting});
            resources.ApplyResources(this.lstSetting, "lstSetting");
            this.lstSetting.Name = "lstSetting";
            this.lstSetting.OptionsMenu.EnableColumnMenu = false;
            this.lstSetting.OptionsMenu.EnableFooterMenu = false;
            this.lstSetting.OptionsView.ShowIndicator = false;
            this.lstSetting.OptionsView.ShowRoot = false;
            this.lstSetting.PopupHandler = null;
            this.lstSetting.ReadOnly = true;
            this.lstSetting.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.lstSetting.UseCustomCellDrawing = false;
            this.lstSetting.UseDefaultImage = false;
            this.lstSetting.UsePreFocus = false;
            this.lstSetting.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSetting_KeyDown);
            // 
            // colCount
            // 
            resources.ApplyResources(this.colCount, "colCount");
            this.colCount.FieldName = "Count";
            this.colCount.Name = "colCount";
            this.colCount.OptionsColumn.AllowEdit = false;
            this.colCount.OptionsColumn.AllowMove = false;
            this.colCount.OptionsColumn.AllowSort = false;
            this.colCount.OptionsColumn.ReadOnly = true;
            // 
            // colLatitude
            // 
            resources.ApplyResources(this.colLatitude, "colLatitude");
            this.colLatitude.FieldName = "Latitude";
            this.colLatitude.Name = "colLatitude";
            this.colLatitude.OptionsColumn.AllowEdit = false;
            this.colLatitude.OptionsColumn.AllowMove = false;
            this.colLatitude.OptionsColumn.AllowSort = false;
            this.colLatitude.OptionsColumn.ReadOnly = true;
            // 
            // colLogtitude
            // 
            resources.ApplyResources(this.colLogtitude, "colLogtitude");
            this.colLogtitude.FieldName = "Logtitude";
            this.colLogtitude.Name = "colLogtitude";
            this.colLogtitude.OptionsColumn.AllowEdit = false;
            this.colLogtitude.OptionsColumn.AllowMove = false;
            this.colLogtitude.OptionsColumn.AllowSize = false;
            this.colLogtitude.OptionsColumn.AllowSort = false;
            this.colLogtitude.OptionsColumn.ReadOnly = true;
            // 
            // colInterval
            // 
            resources.ApplyResources(this.colInterval, "colInterval");
            this.colInterval.FieldName = "Logtitude";
            this.colInterval.Name = "colInterval";
            this.colInterval.OptionsColumn.AllowEdit = false;
            this.colInterval.OptionsColumn.AllowMove = false;
            this.colInterval.OptionsColumn.AllowSort = false;
            this.colInterval.OptionsColumn.ReadOnly = true;
            // 
            // colRotationCount
            // 
            resources.ApplyResources(this.colRotationCount, "colRotationCount");
            this.colRotationCount.FieldName = "RadarRotationCount";
            this.colRotationCount.Name = "colRotationCount";
            this.colRotationCount.OptionsColumn.AllowEdit = false;
            this.colRotationCount.OptionsColumn.AllowMove = false;
            this.colRotationCount.OptionsColumn.AllowSort = false;
            this.colRotationCount.OptionsColumn.ReadOnly = true;
            // 
            // colDeleteSetting
            // 
            this.colDeleteSetting.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colDeleteSetting.Name = "colDeleteSetting";
            this.colDeleteSetting.OptionsColumn.AllowMove = false;
            this.colDeleteSetting.OptionsColumn.AllowSize = false;
            this.colDeleteSetting.OptionsColumn.AllowSort = false;
            this.colDeleteSetting.OptionsColumn.FixedWidth = true;
            resources.ApplyResources(this.colDeleteSetting, "colDeleteSetting");
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.checkEditInterval);
            this.panelBottom.Controls.Add(this.checkEditRotationCount);
            this.panelBottom.Controls.Add(this.spinEditRadarCount);
            this.panelBottom.Controls.Add(this.comboBoxRadius);
            this.panelBottom.Controls.Add(this.label2);
            this.panelBottom.Controls.Add(this.textBoxName);
            this.panelBottom.Controls.Add(this.label1);
            this.panelBottom.Controls.Add(this.labelControl1);
            this.panelBottom.Controls.Add(this.spinEditInterval);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // checkEditInterval
            // 
            resources.ApplyResources(this.checkEditInterval, "checkEditInterval");
            this.checkEditInterval.Name = "checkEditInterval";
            this.checkEditInterval.Properties.Caption = resources.GetString("checkEditInterval.Properties.Caption");
            this.checkEditInterval.CheckedChanged += new System.EventHandler(this.checkEditInterval_CheckedChanged);
            // 
            // checkEditRotationCount
            // 
            resources.ApplyResources(this.checkEditRotationCount, "checkEditRotationCount");
            this.checkEditRotationCount.Name = "checkEditRotationCount";
            this.checkEditRotationCount.Properties.Caption = resources.GetString("checkEditRotationCount.Properties.Caption");
            this.checkEditRotationCount.CheckedChanged += new System.EventHandler(this.checkEditRotationCount_CheckedChanged);
            // 
            // spinEditRadarCount
            // 
            resources.ApplyResources(this.spinEditRadarCount, "spinEditRadarCount");
            this.spinEditRadarCount.Name = "spinEditRadarCount";
            this.spinEditRadarCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRadarCount.Properties.IsFloatValue = false;
            this.spinEditRadarCount.Properties.Mask.EditMask = resources.GetString("spinEditRadarCount.Properties.Mask.EditMask");
            this.spinEditRadarCount.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditRadarCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxRadius
            // 
            resources.ApplyResources(this.comboBoxRadius, "comboBoxRadius");
            this.comboBoxRadius.Name = "comboBoxRadius";
            this.comboBoxRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxRadius.Properties.Buttons"))))});
            this.comboBoxRadius.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spinEditInterval
            // 
            resources.ApplyResources(this.spinEditInterval, "spinEditInterval");
            this.spinEditInterval.Name = "spinEditInterval";
            this.spinEditInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditInterval.Properties.IsFloatValue = false;
            this.spinEditInterval.Properties.Mask.EditMask = resources.GetString("spinEditInterval.Properties.Mask.EditMask");
            this.spinEditInterval.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEditInterval.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lstAutoRadarList
            // 
            this.lstAutoRadarList.AllowCopyByDragDrop = false;
            this.lstAutoRadarList.CheckboxColumn = null;
            this.lstAutoRadarList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colRadius,
            this.colInterval,
            this.colRotationCount,
            this.colUseInterval,
            this.colUseRadarCount,
            this.colStartTime,
            this.colEndTime});
            resources.ApplyResources(this.lstAutoRadarList, "lstAutoRadarList");
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.Column = this.colInterval;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = 0;
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
            styleFormatCondition2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.Column = this.colRotationCount;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = 0;
            styleFormatCondition3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
            styleFormatCondition3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor2")));
            styleFormatCondition3.Appearance.Options.UseBackColor = true;
            styleFormatCondition3.Appearance.Options.UseForeColor = true;
            styleFormatCondition3.Column = this.colInterval;
            styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotEqual;
            styleFormatCondition3.Value1 = 0;
            styleFormatCondition4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor3")));
            styleFormatCondition4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor3")));
            styleFormatCondition4.Appearance.Options.UseBackColor = true;
            styleFormatCondition4.Appearance.Options.UseForeColor = true;
            styleFormatCondition4.Column = this.colRotationCount;
            styleFormatCondition4.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotEqual;
            styleFormatCondition4.Value1 = 0;
            this.lstAutoRadarList.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2,
            styleFormatCondition3,
            styleFormatCondition4});
            this.lstAutoRadarList.Name = "lstAutoRadarList";
            this.lstAutoRadarList.OptionsView.ShowIndicator = false;
            this.lstAutoRadarList.OptionsView.ShowRoot = false;
            this.lstAutoRadarList.PopupHandler = null;
            this.lstAutoRadarList.ReadOnly = true;
            this.lstAutoRadarList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.lstAutoRadarList.UseCustomCellDrawing = false;
            this.lstAutoRadarList.UseDefaultImage = false;
            this.lstAutoRadarList.UsePreFocus = false;
            this.lstAutoRadarList.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstAutoRadarList.DoubleClick += new System.EventHandler(this.lstAutoRadarList_DoubleClick);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Count";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSort = false;
            this.colName.OptionsColumn.ReadOnly = true;
            // 
            // colRadius
            // 
            resources.ApplyResources(this.colRadius, "colRadius");
            this.colRadius.FieldName = "Radius";
            this.colRadius.Name = "colRadius";
            this.colRadius.OptionsColumn.AllowEdit = false;
            this.colRadius.OptionsColumn.AllowMove = false;
            this.colRadius.OptionsColumn.AllowSort = false;
            this.colRadius.OptionsColumn.ReadOnly = true;
            // 
            // colUseInterval
            // 
            this.colUseInterval.AppearanceHeader.Options.UseTextOptions = true;
            this.colUseInterval.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUseInterval, "colUseInterval");
            this.colUseInterval.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colUseInterval.FieldName = "Interval";
            this.colUseInterval.Name = "colUseInterval";
            this.colUseInterval.OptionsColumn.AllowEdit = false;
            this.colUseInterval.OptionsColumn.AllowMove = false;
            this.colUseInterval.OptionsColumn.AllowSort = false;
            this.colUseInterval.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colUseRadarCount
            // 
            this.colUseRadarCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colUseRadarCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUseRadarCount, "colUseRadarCount");
            this.colUseRadarCount.FieldName = "RadarCount";
            this.colUseRadarCount.Name = "colUseRadarCount";
            this.colUseRadarCount.OptionsColumn.AllowEdit = false;
            this.colUseRadarCount.OptionsColumn.AllowMove = false;
            this.colUseRadarCount.OptionsColumn.AllowSort = false;
            this.colUseRadarCount.OptionsColumn.ReadOnly = true;
            // 
            // colStartTime
            // 
            resources.ApplyResources(this.colStartTime, "colStartTime");
            this.colStartTime.FieldName = "StartTime";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.OptionsColumn.AllowEdit = false;
            this.colStartTime.OptionsColumn.AllowMove = false;
            this.colStartTime.OptionsColumn.AllowSort = false;
            this.colStartTime.OptionsColumn.ReadOnly = true;
            // 
            // colEndTime
            // 
            resources.ApplyResources(this.colEndTime, "colEndTime");
            this.colEndTime.FieldName = "End Time";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.OptionsColumn.AllowEdit = false;
            this.colEndTime.OptionsColumn.AllowMove = false;
            this.colEndTime.OptionsColumn.AllowSort = false;
            this.colEndTime.OptionsColumn.ReadOnly = true;
            // 
            // lstSchedules
            // 
            this.lstSchedules.AllowCopyByDragDrop = false;
            this.lstSchedules.CheckboxColumn = null;
            this.lstSchedules.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colScheduleID,
            this.colScheduleName});
            resources.ApplyResources(this.lstSchedules, "lstSchedules");
            this.lstSchedules.Name = "lstSchedules";
            this.lstSchedules.OptionsBehavior.Editable = false;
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
            this.lstSchedules.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstSchedules.CheckedChanged += new System.EventHandler(this.lstSchedules_CheckedChanged);
            // 
            // colScheduleID
            // 
            resources.ApplyResources(this.colScheduleID, "colScheduleID");
            this.colScheduleID.FieldName = "ScheduleID";
            this.colScheduleID.Name = "colScheduleID";
            // 
            // colScheduleName
            // 
            resources.ApplyResources(this.colScheduleName, "colScheduleName");
            this.colScheduleName.FieldName = "ScheduleName";
            this.colScheduleName.Name = "colScheduleName";
            this.colScheduleName.OptionsColumn.AllowEdit = false;
            this.colScheduleName.OptionsColumn.AllowMove = false;
            this.colScheduleName.OptionsColumn.AllowSort = false;
            this.colScheduleName.OptionsColumn.ReadOnly = true;
            // 
            // panelSchedule
            // 
            this.panelSchedule.Controls.Add(this.lstSchedules);
            resources.ApplyResources(this.panelSchedule, "panelSchedule");
            this.panelSchedule.Name = "panelSchedule";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.btnClose);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormAutoRadarSetting
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lstSetting);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelSchedule);
            this.Controls.Add(this.lstAutoRadarList);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutoRadarSetting";
            ((System.ComponentModel.ISupportInitialize)(this.lstSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotationCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadarCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAutoRadarList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedules)).EndInit();
            this.panelSchedule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSetting;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLatitude;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLogtitude;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditInterval;
        private DevExpress.XtraEditors.TextEdit textBoxName;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxRadius;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAutoRadarList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRadius;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colInterval;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStartTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEndTime;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSchedules;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colScheduleID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colScheduleName;
        private System.Windows.Forms.Panel panelSchedule;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRotationCount;
        private DevExpress.XtraEditors.CheckEdit checkEditRotationCount;
        private DevExpress.XtraEditors.SpinEdit spinEditRadarCount;
        private DevExpress.XtraEditors.CheckEdit checkEditInterval;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUseInterval;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUseRadarCount;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeleteSetting;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
    }
}
