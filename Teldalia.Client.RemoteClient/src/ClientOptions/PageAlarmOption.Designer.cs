namespace Teldalia.Client.RemoteClient.ClientOptions
{
    partial class PageAlarmOption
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
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAlarmOption));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.m_groupBoxAlarmSources = new DevExpress.XtraEditors.GroupControl();
            this.m_radioGroupChooseAlarm = new DevExpress.XtraEditors.RadioGroup();
            this.bindingSourceUserSetting = new System.Windows.Forms.BindingSource(this.components);
            this.m_checkIgnoreNonAlarm = new DevExpress.XtraEditors.CheckEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.panelAlarmFilter = new System.Windows.Forms.Panel();
            this.m_groupBoxActions = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditWave = new DevExpress.XtraEditors.ButtonEdit();
            this.tableLayoutAutoCloseMessage = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.m_comboAutoClose = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEditFilterShow = new DevExpress.XtraEditors.PopupContainerEdit();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.m_checkAlarmPopupFilterEnable = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkWave = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkCpuWarning = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkLiveBlink = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkTopMost = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkPopupTaskBar = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkBeep = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkTaskBarBlink = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_groupBoxAlarmSources)).BeginInit();
            this.m_groupBoxAlarmSources.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radioGroupChooseAlarm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkIgnoreNonAlarm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_groupBoxActions)).BeginInit();
            this.m_groupBoxActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditWave.Properties)).BeginInit();
            this.tableLayoutAutoCloseMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboAutoClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditFilterShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkAlarmPopupFilterEnable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkWave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkCpuWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkLiveBlink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkTopMost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkPopupTaskBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkBeep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkTaskBarBlink.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxAlarmSources
            // 
            resources.ApplyResources(this.m_groupBoxAlarmSources, "m_groupBoxAlarmSources");
            this.m_groupBoxAlarmSources.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("m_groupBoxAlarmSources.AppearanceCaption.Font")));
            this.m_groupBoxAlarmSources.AppearanceCaption.Options.UseFont = true;
            this.m_groupBoxAlarmSources.Controls.Add(this.m_radioGroupChooseAlarm);
            this.m_groupBoxAlarmSources.Controls.Add(this.m_checkIgnoreNonAlarm);
            this.m_groupBoxAlarmSources.Name = "m_groupBoxAlarmSources";
            // 
            // m_radioGroupChooseAlarm
            // 
            this.m_radioGroupChooseAlarm.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.bindingSourceUserSetting, "AllPermittedDeviceOption", true));
            resources.ApplyResources(this.m_radioGroupChooseAlarm, "m_radioGroupChooseAlarm");
            this.m_radioGroupChooseAlarm.Name = "m_radioGroupChooseAlarm";
            this.m_radioGroupChooseAlarm.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("m_radioGroupChooseAlarm.Properties.Appearance.BackColor")));
            this.m_radioGroupChooseAlarm.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_radioGroupChooseAlarm.Properties.Appearance.Font")));
            this.m_radioGroupChooseAlarm.Properties.Appearance.Options.UseBackColor = true;
            this.m_radioGroupChooseAlarm.Properties.Appearance.Options.UseFont = true;
            this.m_radioGroupChooseAlarm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_radioGroupChooseAlarm.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("m_radioGroupChooseAlarm.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("m_radioGroupChooseAlarm.Properties.Items1"))});
            this.m_radioGroupChooseAlarm.SelectedIndexChanged += new System.EventHandler(this.m_radioGroupChooseAlarm_SelectedIndexChanged);
            this.m_radioGroupChooseAlarm.Click += new System.EventHandler(this.m_radioGroupChooseAlarm_Click);
            // 
            // bindingSourceUserSetting
            // 
            this.bindingSourceUserSetting.AllowNew = false;
            this.bindingSourceUserSetting.DataSource = typeof(Teldalia.Common.Data.UserSettingsManager);
            // 
            // m_checkIgnoreNonAlarm
            // 
            this.m_checkIgnoreNonAlarm.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "NonAlarmEventOption", true));
            resources.ApplyResources(this.m_checkIgnoreNonAlarm, "m_checkIgnoreNonAlarm");
            this.m_checkIgnoreNonAlarm.Name = "m_checkIgnoreNonAlarm";
            this.m_checkIgnoreNonAlarm.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkIgnoreNonAlarm.Properties.Appearance.Font")));
            this.m_checkIgnoreNonAlarm.Properties.Appearance.Options.UseFont = true;
            this.m_checkIgnoreNonAlarm.Properties.Caption = resources.GetString("m_checkIgnoreNonAlarm.Properties.Caption");
            this.m_checkIgnoreNonAlarm.CheckedChanged += new System.EventHandler(this.m_checkDeviceAlarm_CheckedChanged);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.panelAlarmFilter);
            resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // panelAlarmFilter
            // 
            this.panelAlarmFilter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelAlarmFilter, "panelAlarmFilter");
            this.panelAlarmFilter.Name = "panelAlarmFilter";
            // 
            // m_groupBoxActions
            // 
            resources.ApplyResources(this.m_groupBoxActions, "m_groupBoxActions");
            this.m_groupBoxActions.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("m_groupBoxActions.AppearanceCaption.Font")));
            this.m_groupBoxActions.AppearanceCaption.Options.UseFont = true;
            this.m_groupBoxActions.Controls.Add(this.labelControl3);
            this.m_groupBoxActions.Controls.Add(this.btnEditWave);
            this.m_groupBoxActions.Controls.Add(this.tableLayoutAutoCloseMessage);
            this.m_groupBoxActions.Controls.Add(this.popupContainerEditFilterShow);
            this.m_groupBoxActions.Controls.Add(this.spinEdit1);
            this.m_groupBoxActions.Controls.Add(this.m_checkAlarmPopupFilterEnable);
            this.m_groupBoxActions.Controls.Add(this.m_checkWave);
            this.m_groupBoxActions.Controls.Add(this.m_checkCpuWarning);
            this.m_groupBoxActions.Controls.Add(this.m_checkLiveBlink);
            this.m_groupBoxActions.Controls.Add(this.m_checkTopMost);
            this.m_groupBoxActions.Controls.Add(this.m_checkPopupTaskBar);
            this.m_groupBoxActions.Controls.Add(this.m_checkBeep);
            this.m_groupBoxActions.Controls.Add(this.m_checkTaskBarBlink);
            this.m_groupBoxActions.Name = "m_groupBoxActions";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // btnEditWave
            // 
            resources.ApplyResources(this.btnEditWave, "btnEditWave");
            this.btnEditWave.Name = "btnEditWave";
            this.btnEditWave.Properties.Appearance.Options.UseFont = true;
            this.btnEditWave.Properties.AppearanceDisabled.Options.UseFont = true;
            this.btnEditWave.Properties.AppearanceFocused.Options.UseFont = true;
            this.btnEditWave.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseFont = true;
            this.btnEditWave.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("btnEditWave.Properties.Buttons"))), resources.GetString("btnEditWave.Properties.Buttons1"), ((int)(resources.GetObject("btnEditWave.Properties.Buttons2"))), ((bool)(resources.GetObject("btnEditWave.Properties.Buttons3"))), ((bool)(resources.GetObject("btnEditWave.Properties.Buttons4"))), ((bool)(resources.GetObject("btnEditWave.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("btnEditWave.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)), serializableAppearanceObject1, resources.GetString("btnEditWave.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("btnEditWave.Properties.Buttons8"))))});
            this.btnEditWave.Properties.ReadOnly = true;
            this.btnEditWave.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEditWave_ButtonClick);
            // 
            // tableLayoutAutoCloseMessage
            // 
            resources.ApplyResources(this.tableLayoutAutoCloseMessage, "tableLayoutAutoCloseMessage");
            this.tableLayoutAutoCloseMessage.Controls.Add(this.m_comboAutoClose, 1, 0);
            this.tableLayoutAutoCloseMessage.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutAutoCloseMessage.Controls.Add(this.labelControl2, 2, 0);
            this.tableLayoutAutoCloseMessage.Name = "tableLayoutAutoCloseMessage";
            // 
            // m_comboAutoClose
            // 
            resources.ApplyResources(this.m_comboAutoClose, "m_comboAutoClose");
            this.m_comboAutoClose.Name = "m_comboAutoClose";
            this.m_comboAutoClose.Properties.Appearance.Options.UseFont = true;
            this.m_comboAutoClose.Properties.AppearanceDisabled.Options.UseFont = true;
            this.m_comboAutoClose.Properties.AppearanceDropDown.Options.UseFont = true;
            this.m_comboAutoClose.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.m_comboAutoClose.Properties.AppearanceFocused.Options.UseFont = true;
            this.m_comboAutoClose.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.m_comboAutoClose.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_comboAutoClose.Properties.Buttons"))))});
            this.m_comboAutoClose.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_comboAutoClose.Properties.Columns"), resources.GetString("m_comboAutoClose.Properties.Columns1"))});
            this.m_comboAutoClose.Properties.DisplayMember = "DisplayText";
            this.m_comboAutoClose.Properties.NullText = resources.GetString("m_comboAutoClose.Properties.NullText");
            this.m_comboAutoClose.Properties.ShowHeader = false;
            this.m_comboAutoClose.Properties.ValueMember = "Tag";
            this.m_comboAutoClose.EditValueChanged += new System.EventHandler(this.m_comboAutoClose_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // popupContainerEditFilterShow
            // 
            resources.ApplyResources(this.popupContainerEditFilterShow, "popupContainerEditFilterShow");
            this.popupContainerEditFilterShow.Name = "popupContainerEditFilterShow";
            this.popupContainerEditFilterShow.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerEditFilterShow.Properties.Appearance.Font")));
            this.popupContainerEditFilterShow.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEditFilterShow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEditFilterShow.Properties.Buttons"))))});
            this.popupContainerEditFilterShow.Properties.CloseOnLostFocus = false;
            this.popupContainerEditFilterShow.Properties.CloseOnOuterMouseClick = false;
            this.popupContainerEditFilterShow.Properties.PopupControl = this.popupContainerControl1;
            // 
            // spinEdit1
            // 
            this.spinEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "CpuThreshold", true));
            resources.ApplyResources(this.spinEdit1, "spinEdit1");
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Appearance.Options.UseFont = true;
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.IsFloatValue = false;
            this.spinEdit1.Properties.Mask.EditMask = resources.GetString("spinEdit1.Properties.Mask.EditMask");
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_checkAlarmPopupFilterEnable
            // 
            this.m_checkAlarmPopupFilterEnable.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "PopupAlarmFilterEnableOption", true));
            resources.ApplyResources(this.m_checkAlarmPopupFilterEnable, "m_checkAlarmPopupFilterEnable");
            this.m_checkAlarmPopupFilterEnable.Name = "m_checkAlarmPopupFilterEnable";
            this.m_checkAlarmPopupFilterEnable.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkAlarmPopupFilterEnable.Properties.Appearance.Font")));
            this.m_checkAlarmPopupFilterEnable.Properties.Appearance.Options.UseFont = true;
            this.m_checkAlarmPopupFilterEnable.Properties.Caption = resources.GetString("m_checkAlarmPopupFilterEnable.Properties.Caption");
            this.m_checkAlarmPopupFilterEnable.CheckedChanged += new System.EventHandler(this.m_checkAlarmPopupFilterEnable_CheckedChanged);
            // 
            // m_checkWave
            // 
            this.m_checkWave.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "PlayWaveOption", true));
            resources.ApplyResources(this.m_checkWave, "m_checkWave");
            this.m_checkWave.Name = "m_checkWave";
            this.m_checkWave.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkWave.Properties.Appearance.Font")));
            this.m_checkWave.Properties.Appearance.Options.UseFont = true;
            this.m_checkWave.Properties.Caption = resources.GetString("m_checkWave.Properties.Caption");
            this.m_checkWave.CheckedChanged += new System.EventHandler(this.m_checkWave_CheckedChanged);
            // 
            // m_checkCpuWarning
            // 
            this.m_checkCpuWarning.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "ShowCPUWarning", true));
            resources.ApplyResources(this.m_checkCpuWarning, "m_checkCpuWarning");
            this.m_checkCpuWarning.Name = "m_checkCpuWarning";
            this.m_checkCpuWarning.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkCpuWarning.Properties.Appearance.Font")));
            this.m_checkCpuWarning.Properties.Appearance.Options.UseFont = true;
            this.m_checkCpuWarning.Properties.Caption = resources.GetString("m_checkCpuWarning.Properties.Caption");
            this.m_checkCpuWarning.CheckedChanged += new System.EventHandler(this.m_checkCpuWarning_CheckedChanged);
            // 
            // m_checkLiveBlink
            // 
            this.m_checkLiveBlink.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "LiveBlinkOption", true));
            resources.ApplyResources(this.m_checkLiveBlink, "m_checkLiveBlink");
            this.m_checkLiveBlink.Name = "m_checkLiveBlink";
            this.m_checkLiveBlink.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkLiveBlink.Properties.Appearance.Font")));
            this.m_checkLiveBlink.Properties.Appearance.Options.UseFont = true;
            this.m_checkLiveBlink.Properties.Caption = resources.GetString("m_checkLiveBlink.Properties.Caption");
            this.m_checkLiveBlink.CheckedChanged += new System.EventHandler(this.m_checkLiveBlink_CheckedChanged);
            // 
            // m_checkTopMost
            // 
            this.m_checkTopMost.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "TopMostOption", true));
            resources.ApplyResources(this.m_checkTopMost, "m_checkTopMost");
            this.m_checkTopMost.Name = "m_checkTopMost";
            this.m_checkTopMost.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkTopMost.Properties.Appearance.Font")));
            this.m_checkTopMost.Properties.Appearance.Options.UseFont = true;
            this.m_checkTopMost.Properties.Caption = resources.GetString("m_checkTopMost.Properties.Caption");
            this.m_checkTopMost.CheckedChanged += new System.EventHandler(this.m_checkTopMost_CheckedChanged);
            // 
            // m_checkPopupTaskBar
            // 
            this.m_checkPopupTaskBar.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "TaskbarAlarmOption", true));
            resources.ApplyResources(this.m_checkPopupTaskBar, "m_checkPopupTaskBar");
            this.m_checkPopupTaskBar.Name = "m_checkPopupTaskBar";
            this.m_checkPopupTaskBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkPopupTaskBar.Properties.Appearance.Font")));
            this.m_checkPopupTaskBar.Properties.Appearance.Options.UseFont = true;
            this.m_checkPopupTaskBar.Properties.Caption = resources.GetString("m_checkPopupTaskBar.Properties.Caption");
            this.m_checkPopupTaskBar.CheckedChanged += new System.EventHandler(this.m_checkPopupTaskBar_CheckedChanged);
            // 
            // m_checkBeep
            // 
            this.m_checkBeep.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "PlayBeepOption", true));
            resources.ApplyResources(this.m_checkBeep, "m_checkBeep");
            this.m_checkBeep.Name = "m_checkBeep";
            this.m_checkBeep.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkBeep.Properties.Appearance.Font")));
            this.m_checkBeep.Properties.Appearance.Options.UseFont = true;
            this.m_checkBeep.Properties.Caption = resources.GetString("m_checkBeep.Properties.Caption");
            this.m_checkBeep.CheckedChanged += new System.EventHandler(this.m_checkBeep_CheckedChanged);
            // 
            // m_checkTaskBarBlink
            // 
            this.m_checkTaskBarBlink.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "TaskbarBlinkOption", true));
            resources.ApplyResources(this.m_checkTaskBarBlink, "m_checkTaskBarBlink");
            this.m_checkTaskBarBlink.Name = "m_checkTaskBarBlink";
            this.m_checkTaskBarBlink.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_checkTaskBarBlink.Properties.Appearance.Font")));
            this.m_checkTaskBarBlink.Properties.Appearance.Options.UseFont = true;
            this.m_checkTaskBarBlink.Properties.Caption = resources.GetString("m_checkTaskBarBlink.Properties.Caption");
            this.m_checkTaskBarBlink.CheckedChanged += new System.EventHandler(this.m_checkTaskBarBlink_CheckedChanged);
            // 
            // PageAlarmOption
            // 
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.m_groupBoxAlarmSources);
            this.Controls.Add(this.m_groupBoxActions);
            this.Name = "PageAlarmOption";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.m_groupBoxAlarmSources)).EndInit();
            this.m_groupBoxAlarmSources.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_radioGroupChooseAlarm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkIgnoreNonAlarm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_groupBoxActions)).EndInit();
            this.m_groupBoxActions.ResumeLayout(false);
            this.m_groupBoxActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditWave.Properties)).EndInit();
            this.tableLayoutAutoCloseMessage.ResumeLayout(false);
            this.tableLayoutAutoCloseMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_comboAutoClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditFilterShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkAlarmPopupFilterEnable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkWave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkCpuWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkLiveBlink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkTopMost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkPopupTaskBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkBeep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkTaskBarBlink.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit m_checkTaskBarBlink;
        private DevExpress.XtraEditors.CheckEdit m_checkTopMost;
        private DevExpress.XtraEditors.CheckEdit m_checkBeep;
        private DevExpress.XtraEditors.CheckEdit m_checkPopupTaskBar;
        private DevExpress.XtraEditors.GroupControl m_groupBoxActions;
        private DevExpress.XtraEditors.CheckEdit m_checkIgnoreNonAlarm;
        private DevExpress.XtraEditors.RadioGroup m_radioGroupChooseAlarm;
        private DevExpress.XtraEditors.GroupControl m_groupBoxAlarmSources;
        private System.Windows.Forms.BindingSource bindingSourceUserSetting;
        private DevExpress.XtraEditors.CheckEdit m_checkLiveBlink;
        private DevExpress.XtraEditors.CheckEdit m_checkCpuWarning;
        private DevExpress.XtraEditors.CheckEdit m_checkWave;
        private DevExpress.XtraEditors.ButtonEdit btnEditWave;
        private DevExpress.XtraEditors.LookUpEdit m_comboAutoClose;
        private DevExpress.XtraEditors.CheckEdit m_checkAlarmPopupFilterEnable;
        private System.Windows.Forms.Panel panelAlarmFilter;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditFilterShow;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutAutoCloseMessage;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
