/*
 * Edits one schedule through a PmodSchedule presentation model. Setting the model hooks its
 * events, and replacing or disposing the page unhooks and disposes it. Two binding sources expose
 * the model and its selected schedule to the controls. LoadData and LoadNewData create the model
 * on first use, then load an existing schedule or add a new one, and SelectedObjectChanged rebinds
 * the controls, shows the standard or advanced pattern sub-page and sets the buttons. Apply,
 * Cancel and the Validating prompt all go through SaveChanges or CancelChanges, and the finished
 * events reset the buttons, or for a new schedule hand a result to the hosting popup and dispose
 * the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages {
    public class PageSchedule : ConfigPageBase {
        /// <summary>
        /// Backing field for PresentationModel; it stays null until the property is set, either
        /// directly or by the first LoadData or LoadNewData call.
        /// </summary>
        PmodSchedule pmodSchedule;

        #region Constructors

        public PageSchedule() {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Once a model exists, the tab stop follows IsUnsavedChanges; before that the base value
        /// is used.
        /// </summary>
        protected override bool RecurrenceTabStop { get { return PresentationModel == null ? base.RecurrenceTabStop : PresentationModel.IsUnsavedChanges; } }
        
        /// <summary>
        /// Browsable(false) and Hidden keep the designer from showing or serializing this property.
        /// </summary>
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public PmodSchedule PresentationModel {
            get { return pmodSchedule; }
            set {
                // Uninitialize also disposes the outgoing model, so a replaced model must not be
                // used again.
                if (pmodSchedule != null)
                    Uninitialize();

                pmodSchedule = value;
                // Initialize runs even when value is null; it then skips the event hooks and only
                // registers the binding source instances.
                Initialize();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each binding source gets a fresh one-item list, so the controls show the model's current
        /// SelectedSchedule object. It is called on selection change and after a cancel.
        /// </summary>
        void InitDataBindingSource() {
            SafeSetBindingListToBindingSource(pmodBindingSource, new BindingList<PmodSchedule> { PresentationModel });
            SafeSetBindingListToBindingSource(scheduleBindingSource, new BindingList<Schedule> { PresentationModel.SelectedSchedule });
        }
        #region Model

        /// <summary>
        /// Goes through the property so that its setter wires the model's events.
        /// </summary>
        void Initialize(PmodConfigManager model) {
            PresentationModel = new PmodSchedule(model);
        }
        #endregion
        #region Page
        /// <summary>
        /// Hooks the six model events; Uninitialize detaches exactly the same six.
        /// </summary>
        void Initialize() {
            if (PresentationModel != null) {
                PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError += PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            }

            AddBindingSourceInstance<PmodSchedule>(pmodBindingSource);
            AddBindingSourceInstance<Schedule>(scheduleBindingSource);
        }

        /// <summary>
        /// Called from the property setter before a replacement and from Dispose; it also disposes
        /// the model.
        /// </summary>
        void Uninitialize() {
            if (PresentationModel != null) {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;

                PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<PmodSchedule>();
            RemoveBindingSourceInstance<Schedule>();
        }

        /// <summary>
        /// NOTE!! Dispose 될때  components 가 Dispose가 되기 전에 꼭 Teldalia.Client.Shared.ControlDisposed.True로 호출해줘야 한다.
        /// 그렇지 않으면 디자인 모드일 경우 Exception 발생
        /// </summary>
        void BeforeDisposeComponents(bool disposing) {
            // ControlDisposing is set before Uninitialize so the check-box handlers ignore
            // CheckedChanged raised during teardown.
            ControlDisposing = disposing;
            Uninitialize();
        }

        void InitControlsRange() {
            // Same limit as the designer sets; it is reapplied on every selection change.
            txtScheduleName.Properties.MaxLength = 40;
        }

        /// <summary>
        /// PageIndex 1 is wpAdvanced and 0 is wpStandard, following their order in wizard1.Pages.
        /// Only the sub-page being shown is handed the model.
        /// </summary>
        void LoadPatternPage() {
            if (PresentationModel.SelectedSchedule.IsAdvanced) {
                wizard1.PageIndex = 1;
                pageScheduleAdvanced1.LoadData(PresentationModel);
            }
            else {
                wizard1.PageIndex = 0;
                pageScheduleStandard1.LoadData(PresentationModel);
            }
        }

        /// <summary>
        /// ButtonsClick에서 Delegate를 사용하지 않음. Do not use BeginInvoke
        /// </summary>
        void ChangeButtonStatus(bool enableApply, bool enableCancel) {
            if (InvokeRequired) {
                ChangeButtonCallback d = ChangeButtonStatus;
                Invoke(d, new object[] { enableApply, enableCancel });
            }
            else {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
                // Save as template is enabled only while Apply is disabled. For example, an edit
                // calls (true, true) and disables it; after a save, (false, false) enables it
                // again.
                butSaveAsTemplate.Enabled = !enableApply;
            }
        }

        void SaveChanges() {
            // A schedule still being added is committed with EndNew; an existing one uses
            // SaveChanges. CancelChanges follows the same split.
            if (PresentationModel.IsAddingNew)
                PresentationModel.EndNew();
            else
                PresentationModel.SaveChanges();
        }

        void CancelChanges() {
            if (PresentationModel.IsAddingNew)
                PresentationModel.CancelNew();
            else
                PresentationModel.CancelChanges();
        }

        #endregion

        public void LoadData(PmodConfigManager model, Schedule schedule) {
            LoadData(model, schedule, true);
        }

        public void LoadData(PmodConfigManager model, Schedule schedule, bool useScheduleSwitch) {

            // The first call creates the model. A later call for the schedule already selected,
            // while it has unsaved changes, returns early and keeps the edits. For example,
            // editing ID 7 and loading 7 again is ignored, but loading 8 proceeds.
            if (PresentationModel == null)
                Initialize(model);
            else
                if (PresentationModel.IsUnsavedChanges && PresentationModel.SelectedSchedule.ID == schedule.ID)
                    return;
            // tableLayoutPanel1 holds the standard/advanced check boxes, so hiding it removes the
            // user's choice of setup type.
            tableLayoutPanel1.Visible = useScheduleSwitch;
            PresentationModel.Load(schedule);
        }

        public void LoadNewData(PmodConfigManager model, TeldaliaNodeType nodeType) {

            // No template, switch shown, standard setup.
            LoadNewData(model, nodeType, null, true, false);
        }

        public void LoadNewData(PmodConfigManager model, TeldaliaNodeType nodeType,  Schedule templateSchedule) {
            LoadNewData(model, nodeType,templateSchedule , true, false);    
        }

        public void LoadNewData(PmodConfigManager model, TeldaliaNodeType nodeType ,Schedule templateSchedule , bool useScheduleSwitch , bool isAdvancedSchedule)
        {
            if (PresentationModel == null)
                Initialize(model);

            tableLayoutPanel1.Visible = useScheduleSwitch;
            // When the switch is shown, AddNewArgs always receives false; only a hidden switch
            // passes isAdvancedSchedule through. ChangeScheduleSetup then applies
            // isAdvancedSchedule in both cases. For example, (true, true) gives args false, then
            // ChangeScheduleSetup(true).
            PresentationModel.AddNew(new PmodSchedule.AddNewArgs(nodeType, templateSchedule, useScheduleSwitch ? false : isAdvancedSchedule));
            PresentationModel.ChangeScheduleSetup(isAdvancedSchedule);
        }

        #region EventHandler (Presentation Model)

        void PresentationModel_SaveChangesFinished(object sender, EventArgs e) {
            // Re-posted to the UI thread with BeginInvoke, so the caller does not wait.
            if (InvokeRequired)
                BeginInvoke(new EventHandler(PresentationModel_SaveChangesFinished), new[] { sender, e });
            else {
                EndEditBindingSources();
                ResetEditBindingSources();

                // For a new schedule, the hosting popup gets OK and the saved schedule as
                // DialogValue. The page then disposes itself, which also unhooks and disposes the
                // model.
                if (PresentationModel.IsAddingNew) {
                    var w = FindForm() as IPopupForm;
                    if (w != null) {
                        w.DialogResult = DialogResult.OK;
                        w.DialogValue = PresentationModel.SelectedSchedule;
                    }
                    Dispose();
                }
                else {
                    // For an existing schedule, both buttons are disabled and focus moves to the
                    // control after pageButtons1.
                    ChangeButtonStatus(false, false);
                    Focus();
                    SelectNextControl(pageButtons1, true, true, true, true);
                }
            }
        }

        void PresentationModel_CancelChangesFinished(object sender, EventArgs e) {
            if (InvokeRequired)
                BeginInvoke(new EventHandler(PresentationModel_CancelChangesFinished), new[] { sender, e });
            else {
                // Rebinding makes the controls show the restored values.
                InitDataBindingSource();

                // A cancelled new schedule gives the popup Cancel and no DialogValue before the
                // page disposes itself.
                if (PresentationModel.IsAddingNew) {
                    var w = FindForm() as IPopupForm;
                    if (w != null)
                        w.DialogResult = DialogResult.Cancel;

                    Dispose();
                }
                else {
                    ChangeButtonStatus(false, false);
                    Focus();
                    SelectNextControl(pageButtons1, true, true, true, true);
                }
            }
        }

        void PresentationModel_EditableDataChanged(object sender, EventArgs e) {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Rebuilds the page for the newly selected schedule: labels, input limit, bindings,
        /// pattern sub-page, enabled state and buttons.
        /// </summary>
        void PresentationModel_SelectedObjectChanged(object selectedObject) {
            // Master and template schedules use different name labels. For any other type, both
            // labels keep their current visibility.
            switch (PresentationModel.SelectedSchedule.ScheduleType) {
                case ScheduleType.Schedule:
                    lblTScheduleName.Visible = false;
                    lblScheduleName.Visible = true;
                    break;

                case ScheduleType.Template:
                    lblScheduleName.Visible = false;
                    lblTScheduleName.Visible = true;
                    break;
            }

            InitControlsRange();
            InitDataBindingSource();
            LoadPatternPage();

            // A default schedule disables the whole page.
            Enabled = !PresentationModel.SelectedSchedule.IsDefault;

            // A new schedule starts with Apply and Cancel enabled, so it can be committed or
            // dropped without any edit.
            if (PresentationModel.IsAddingNew)
                ChangeButtonStatus(true, true);
            else
                ChangeButtonStatus(false, false);
        }

        void PresentationModel_ValidationError(List<ValidationError> errorList) {
            // Only the first error in the list is shown.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e) {
            // Only the first message is shown, owned by this page.
            e.Messages[0].ShowMessageBox(this);
        }

        #endregion

        void PageSchedule_Validating(object sender, CancelEventArgs e) {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;

            // A schedule still being added gets no prompt; result stays No, so leaving the page
            // cancels it.
            CustomDialogResult result = CustomDialogResult.No;

            if (!PresentationModel.IsAddingNew)
                result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            switch (result) {
                case CustomDialogResult.Yes:
                    // If the model rejects the save, validation is cancelled so the user stays on
                    // the page.
                    if (!PresentationModel.IsSaveOK()) {
                        e.Cancel = true;
                        return;
                    }
                    SaveChanges(); break;

                case CustomDialogResult.No: CancelChanges(); break;
                case CustomDialogResult.Cancel: e.Cancel = true; return;
            }
        }

        void pageButtons1_ButtonClick(object sender, ButtonEventArgs e) {
            switch (e.ClickedButtonType) {
                case PageButton.Apply:
                    // A failed IsSaveOK check leaves the edits and the button state untouched.
                    if (!PresentationModel.IsSaveOK()) return;
                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        void butSaveAsTemplate_Click(object sender, EventArgs e) {
            // A modal PageScheduleName popup asks for the template name. Cancel discards the form;
            // otherwise DialogValue is read as a string and passed to SaveAsTemplateSchedule. The
            // form is disposed on both paths.
            PopupForm f = new PopupForm();
            PageScheduleName SchedulePage = new PageScheduleName();

            string schName = "";

            SchedulePage.LoadData(TeldaliaNodeType.TemplateSchedule);

            f.Text = Properties.Resources.TitleEnterScheduleName;
            f.LoadConfigPage(SchedulePage);

            if (f.ShowDialog() == DialogResult.Cancel) {
                f.Dispose();
                return;
            }

            schName = f.DialogValue as string;
            PresentationModel.SaveAsTemplateSchedule(schName);
            f.Dispose();
        }

        /// <summary>
        /// Both check boxes share RadioGroupIndex 0, so checking one unchecks the other. Only the
        /// handler whose box became checked acts, so each switch applies a single setup change.
        /// </summary>
        void chkStandard_CheckedChanged(object sender, EventArgs e) {
            if (ControlDisposing)
                return;

            if (chkStandard.Checked) {
                PresentationModel.ChangeScheduleSetup(false);
                LoadPatternPage();
            }
        }

        void chkAdvanced_CheckedChanged(object sender, EventArgs e) {
            if (ControlDisposing)
                return;

            if (chkAdvanced.Checked) {
                PresentationModel.ChangeScheduleSetup(true);
                LoadPatternPage();
            }
        }
        #endregion

        protected override void Dispose(bool disposing) {
            // Runs first, so the model is released and ControlDisposing is set before components
            // are disposed.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSchedule));
            this.lblScheduleName = new DevExpress.XtraEditors.LabelControl();
            this.txtScheduleName = new DevExpress.XtraEditors.TextEdit();
            this.scheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.pageScheduleStandard1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageScheduleStandard();
            this.pageScheduleAdvanced1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageScheduleAdvanced();
            this.chkStandard = new DevExpress.XtraEditors.CheckEdit();
            this.chkAdvanced = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblTScheduleName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butSaveAsTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.configPagePanel1 = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpStandard = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.wpAdvanced = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            ((System.ComponentModel.ISupportInitialize)(this.txtScheduleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStandard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdvanced.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wpStandard.SuspendLayout();
            this.wpAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblScheduleName
            // 
            resources.ApplyResources(this.lblScheduleName, "lblScheduleName");
            this.lblScheduleName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblScheduleName.Appearance.Font")));
            this.lblScheduleName.Name = "lblScheduleName";
            // 
            // txtScheduleName
            // 
            resources.ApplyResources(this.txtScheduleName, "txtScheduleName");
            this.txtScheduleName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.scheduleBindingSource, "ScheduleName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtScheduleName.Name = "txtScheduleName";
            this.txtScheduleName.Properties.Appearance.Options.UseFont = true;
            this.txtScheduleName.Properties.MaxLength = 40;
            // 
            // scheduleBindingSource
            // 
            this.scheduleBindingSource.DataSource = typeof(Teldalia.Common.Entities.Schedule);
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodSchedule);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // pageScheduleStandard1
            // 
            this.pageScheduleStandard1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageScheduleStandard1, "pageScheduleStandard1");
            this.pageScheduleStandard1.Name = "pageScheduleStandard1";
            this.pageScheduleStandard1.TabStop = false;
            // 
            // pageScheduleAdvanced1
            // 
            this.pageScheduleAdvanced1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageScheduleAdvanced1, "pageScheduleAdvanced1");
            this.pageScheduleAdvanced1.Name = "pageScheduleAdvanced1";
            // 
            // chkStandard
            // 
            resources.ApplyResources(this.chkStandard, "chkStandard");
            this.chkStandard.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsStandardSetup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkStandard.Name = "chkStandard";
            this.chkStandard.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkStandard.Properties.Appearance.Font")));
            this.chkStandard.Properties.Appearance.Options.UseFont = true;
            this.chkStandard.Properties.AutoWidth = true;
            this.chkStandard.Properties.Caption = resources.GetString("chkStandard.Properties.Caption");
            this.chkStandard.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.Radio1 | DevExpress.XtraEditors.Controls.CheckStyles.Radio2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio4)));
            this.chkStandard.Properties.RadioGroupIndex = 0;
            this.chkStandard.CheckedChanged += new System.EventHandler(this.chkStandard_CheckedChanged);
            // 
            // chkAdvanced
            // 
            resources.ApplyResources(this.chkAdvanced, "chkAdvanced");
            this.chkAdvanced.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IsAdvancedSetup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkAdvanced.Name = "chkAdvanced";
            this.chkAdvanced.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkAdvanced.Properties.Appearance.Font")));
            this.chkAdvanced.Properties.Appearance.Options.UseFont = true;
            this.chkAdvanced.Properties.AutoWidth = true;
            this.chkAdvanced.Properties.Caption = resources.GetString("chkAdvanced.Properties.Caption");
            this.chkAdvanced.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.Radio1 | DevExpress.XtraEditors.Controls.CheckStyles.Radio2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio4)));
            this.chkAdvanced.Properties.RadioGroupIndex = 0;
            this.chkAdvanced.TabStop = false;
            this.chkAdvanced.CheckedChanged += new System.EventHandler(this.chkAdvanced_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblTScheduleName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblScheduleName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtScheduleName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelControl1, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblTScheduleName
            // 
            resources.ApplyResources(this.lblTScheduleName, "lblTScheduleName");
            this.lblTScheduleName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTScheduleName.Appearance.Font")));
            this.lblTScheduleName.Name = "lblTScheduleName";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tableLayoutPanel1);
            this.panelControl1.Name = "panelControl1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chkAdvanced, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkStandard, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // butSaveAsTemplate
            // 
            resources.ApplyResources(this.butSaveAsTemplate, "butSaveAsTemplate");
            this.butSaveAsTemplate.Appearance.Options.UseFont = true;
            this.butSaveAsTemplate.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.pmodBindingSource, "CanMakeTemplateSchedule", true));
            this.butSaveAsTemplate.Name = "butSaveAsTemplate";
            this.butSaveAsTemplate.Click += new System.EventHandler(this.butSaveAsTemplate_Click);
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.wizard1);
            this.configPagePanel1.Controls.Add(this.butSaveAsTemplate);
            this.configPagePanel1.Controls.Add(this.tableLayoutPanel2);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(1024, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // wizard1
            // 
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.AutoFocus = false;
            this.wizard1.Controls.Add(this.wpStandard);
            this.wizard1.Controls.Add(this.wpAdvanced);
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpStandard,
            this.wpAdvanced});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            // 
            // wpStandard
            // 
            this.wpStandard.Controls.Add(this.pageScheduleStandard1);
            resources.ApplyResources(this.wpStandard, "wpStandard");
            this.wpStandard.IsFinishPage = false;
            this.wpStandard.Name = "wpStandard";
            // 
            // wpAdvanced
            // 
            this.wpAdvanced.Controls.Add(this.pageScheduleAdvanced1);
            resources.ApplyResources(this.wpAdvanced, "wpAdvanced");
            this.wpAdvanced.IsFinishPage = false;
            this.wpAdvanced.Name = "wpAdvanced";
            // 
            // PageSchedule
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(1023, 686);
            this.Name = "PageSchedule";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageSchedule_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.txtScheduleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStandard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdvanced.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.wizard1.ResumeLayout(false);
            this.wpStandard.ResumeLayout(false);
            this.wpAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblScheduleName;
        private DevExpress.XtraEditors.TextEdit txtScheduleName;        
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.CheckEdit chkStandard;
        private DevExpress.XtraEditors.CheckEdit chkAdvanced;
        private PageScheduleStandard pageScheduleStandard1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Feeds the IsStandardSetup, IsAdvancedSetup and CanMakeTemplateSchedule bindings.
        /// </summary>
        private System.Windows.Forms.BindingSource pmodBindingSource;
        /// <summary>
        /// Feeds the ScheduleName binding of txtScheduleName.
        /// </summary>
        private System.Windows.Forms.BindingSource scheduleBindingSource;
        private DevExpress.XtraEditors.SimpleButton butSaveAsTemplate;
        private PageScheduleAdvanced pageScheduleAdvanced1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblTScheduleName;
        private ConfigPagePanel configPagePanel1;
        /// <summary>
        /// Its buttons are hidden, so pages change only through PageIndex in LoadPatternPage.
        /// </summary>
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpAdvanced;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpStandard;
    }
}
