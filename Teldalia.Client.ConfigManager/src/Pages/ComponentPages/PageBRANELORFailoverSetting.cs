/*
 * Provides a settings page for the failover options of one Server: the failover check duration,
 * set on a trackbar limited to 1–60, and the failover start-on choice, picked from a lookup list.
 * LoadData creates the presentation model on its first call and asks it to load a server. The
 * model's SelectedObjectChanged event then rebinds the binding source to a one-item list, and both
 * controls write their edits straight back to that Server through two-way bindings. Edits enable
 * Apply and Cancel, and the buttons or the Validating prompt send the edits to the model. The
 * model's finish events then commit or drop the binding edits and disable the buttons again, and
 * disposal unhooks every model event and disposes the model.
 */
namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Teldalia.Client.PresentationModel.ConfigManager;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Controls;
    using Teldalia.Client.Shared.EventHandlers;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Common.Entities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps one presentation model from the first LoadData until disposal; the button handler does
    /// not check it for null, so LoadData must have run before Apply or Cancel is clicked.
    /// </summary>
    public class PageBRANELORFailoverSetting : ConfigPageBase, IConfigPage, IComponent, IDisposable
    {
        /// <summary>
        /// Backing field for PresentationModel; it stays null until the first LoadData call.
        /// </summary>
        private PmodBRANELORFailoverSetting pmodBRANELORFailover;
        /// <summary>
        /// Owns serverBindingSource, which is created with this container, and is disposed in
        /// Dispose only when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Both editors bind to this source, so replacing its list in InitDataBindingSource rebinds
        /// the trackbar and the lookup together.
        /// </summary>
        private BindingSource serverBindingSource;
        private ConfigPagePanel configPagePanel1;
        private PageButtons pageButtons1;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        /// <summary>
        /// Shows the DisplayText of each item in FailoverStartOnTypes and writes the chosen item's
        /// Tag into Server.FailoverStartOn as soon as it changes.
        /// </summary>
        private LookUpEdit cboFailoverStartOn;
        /// <summary>
        /// Bound twice to FailoverCheckDuration: Tag receives the value for display, while
        /// CurrentValue also writes back on every change.
        /// </summary>
        private TeldaliaTrackBar trkBarFaultDuration;
        private LabelControl labelControl4;
        private TeldaliaGroupBox teldaliaGroupBox2;
        private HelpTipIcon helpTipIcon1;

        public PageBRANELORFailoverSetting()
        {
            // Only the controls and bindings are built here; the presentation model does not exist
            // until LoadData runs.
            this.InitializeComponent();
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Disposal runs Uninitialize, which unhooks the model events and disposes the model,
            // so late events cannot reach a disposed page.
            base.ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// This can be called from a non-UI thread; it re-invokes itself on the UI thread, with the
        /// same arguments, before it changes the buttons.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (base.InvokeRequired)
            {
                ChangeButtonCallback method = new ChangeButtonCallback(this.ChangeButtonStatus);
                // Control.Invoke blocks the calling thread until the UI thread has run the call.
                base.Invoke(method, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void CancelChanges()
        {
            // The page's follow-up work for a cancel is done in the CancelChangesFinished handler,
            // not here.
            this.PresentationModel.CancelChanges();
        }

        protected override void Dispose(bool disposing)
        {
            // The model is released before the components container and the base control are
            // disposed, while the controls still exist.
            this.BeforeDisposeComponents(disposing);
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitDataBindingSource()
        {
            // A new BindingList holding only SelectedServer replaces the previous list, so the
            // source always contains exactly one item.
            base.SafeSetBindingListToBindingSource(this.serverBindingSource, new BindingList<Server> { this.PresentationModel.SelectedServer });
            // Because ValueMember is Tag, the value written into FailoverStartOn is the Tag of the
            // chosen item, not its text.
            this.cboFailoverStartOn.Properties.DataSource = this.PresentationModel.FailoverStartOnTypes;
        }

        /// <summary>
        /// The BeginInit and SuspendLayout calls at the top are paired with the EndInit and
        /// ResumeLayout calls at the bottom, so the settings made between them take effect
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageBRANELORFailoverSetting));
            StringFormat format = new StringFormat();
            this.serverBindingSource = new BindingSource(this.components);
            this.teldaliaGroupBox2 = new TeldaliaGroupBox();
            this.helpTipIcon1 = new HelpTipIcon();
            this.trkBarFaultDuration = new TeldaliaTrackBar();
            this.labelControl4 = new LabelControl();
            this.cboFailoverStartOn = new LookUpEdit();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.pageButtons1 = new PageButtons();
            this.configPagePanel1 = new ConfigPagePanel();
            ((System.ComponentModel.ISupportInitialize)this.serverBindingSource).BeginInit();
            this.teldaliaGroupBox2.SuspendLayout();
            this.cboFailoverStartOn.Properties.BeginInit();
            this.configPagePanel1.BeginInit();
            this.configPagePanel1.SuspendLayout();
            base.SuspendLayout();
            this.serverBindingSource.DataSource = typeof(Server);
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.BackgroundColor = Color.Transparent;
            this.teldaliaGroupBox2.BackgroundGradientColor = Color.White;
            this.teldaliaGroupBox2.BackgroundGradientMode = TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.teldaliaGroupBox2.BorderColor = Color.Gray;
            this.teldaliaGroupBox2.BorderThickness = 1f;
            this.teldaliaGroupBox2.Controls.Add(this.helpTipIcon1);
            this.teldaliaGroupBox2.Controls.Add(this.trkBarFaultDuration);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl4);
            this.teldaliaGroupBox2.Controls.Add(this.cboFailoverStartOn);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl3);
            this.teldaliaGroupBox2.Controls.Add(this.labelControl2);
            this.teldaliaGroupBox2.CustomGroupBoxColor = Color.White;
            this.teldaliaGroupBox2.DisabledForeColor = Color.Gray;
            this.teldaliaGroupBox2.FixTopPositionOfBody = true;
            this.teldaliaGroupBox2.GroupImage = null;
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            this.teldaliaGroupBox2.PaintGroupBox = false;
            this.teldaliaGroupBox2.RoundCorners = 5;
            this.teldaliaGroupBox2.ShadowColor = Color.DarkGray;
            this.teldaliaGroupBox2.ShadowControl = false;
            this.teldaliaGroupBox2.ShadowThickness = 3;
            this.teldaliaGroupBox2.ShowTitleGroupBox = true;
            this.teldaliaGroupBox2.ShowTitleGroupBoxBackground = false;
            format.Alignment = StringAlignment.Near;
            format.HotkeyPrefix = HotkeyPrefix.None;
            format.LineAlignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Character;
            this.teldaliaGroupBox2.TitleStringFormat = format;
            this.teldaliaGroupBox2.TitleStringMargin = new Padding(5);
            resources.ApplyResources(this.helpTipIcon1, "helpTipIcon1");
            this.helpTipIcon1.MaximumSize = new Size(0x20, 0x20);
            this.helpTipIcon1.Name = "helpTipIcon1";
            this.trkBarFaultDuration.Appearance.Options.UseFont = true;
            this.trkBarFaultDuration.CurrentValue = 10M;
            this.trkBarFaultDuration.DataBindings.Add(new Binding("Tag", this.serverBindingSource, "FailoverCheckDuration", true));
            this.trkBarFaultDuration.DataBindings.Add(new Binding("CurrentValue", this.serverBindingSource, "FailoverCheckDuration", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.trkBarFaultDuration, "trkBarFaultDuration");
            this.trkBarFaultDuration.Maximum = 60;
            this.trkBarFaultDuration.Minimum = 1;
            this.trkBarFaultDuration.Name = "trkBarFaultDuration";
            this.trkBarFaultDuration.VisibleNameLabel = false;
            this.trkBarFaultDuration.VisibleRangeLabel = false;
            this.trkBarFaultDuration.VisibleUnitLabel = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.cboFailoverStartOn.DataBindings.Add(new Binding("EditValue", this.serverBindingSource, "FailoverStartOn", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.cboFailoverStartOn, "cboFailoverStartOn");
            this.cboFailoverStartOn.Name = "cboFailoverStartOn";
            this.cboFailoverStartOn.Properties.Appearance.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboFailoverStartOn.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cboFailoverStartOn.Properties.Buttons")) });
            this.cboFailoverStartOn.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("cboFailoverStartOn.Properties.Columns"), resources.GetString("cboFailoverStartOn.Properties.Columns1")) });
            this.cboFailoverStartOn.Properties.DisplayMember = "DisplayText";
            this.cboFailoverStartOn.Properties.NullText = resources.GetString("cboFailoverStartOn.Properties.NullText");
            this.cboFailoverStartOn.Properties.ShowHeader = false;
            this.cboFailoverStartOn.Properties.ValueMember = "Tag";
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.teldaliaGroupBox2);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new Size(800, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            base.Appearance.Options.UseFont = true;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new Size(810, 0x2ae);
            base.Name = "PageBRANELORFailoverSetting";
            resources.ApplyResources(this, "$this");
            this.Validating += new CancelEventHandler(this.PageBRANELORFailoverSetting_Validating);
            ((System.ComponentModel.ISupportInitialize)this.serverBindingSource).EndInit();
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            this.cboFailoverStartOn.Properties.EndInit();
            this.configPagePanel1.EndInit();
            this.configPagePanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public void LoadData(PmodConfigManager model, Server server)
        {
            // Only the first call creates the presentation model and subscribes its events; later
            // calls reuse it, so handlers are never attached twice.
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }
            else if (this.PresentationModel.IsUnsavedChanges)
            {
                // While edits are pending, a new load is ignored, so the edits and the bound
                // server are kept; for example, choosing another server while IsUnsavedChanges is
                // true leaves the page on the old one.
                return;
            }
            // The controls are not rebound here; that happens in the SelectedObjectChanged
            // handler.
            this.PresentationModel.LoadData(server);
        }

        private void Initialize(PmodConfigManager model)
        {
            // The page-specific model is built around the shared PmodConfigManager that LoadData
            // passes in.
            this.PresentationModel = new PmodBRANELORFailoverSetting(model);
            this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(this.PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(this.PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesFinished += new EventHandler(this.PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(this.PresentationModel_CancelChangesFinished);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
            // The binding source is registered under PmodSSFailover, the same type argument that
            // Uninitialize uses to remove it; the two calls must keep the same type.
            base.AddBindingSourceInstance<PmodSSFailover>(this.serverBindingSource);
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                // Apply and OK behave alike: they save only when IsSaveOK passes, and otherwise
                // leave the edits pending.
                case PageButton.Apply:
                case PageButton.OK:
                    if (this.PresentationModel.IsSaveOK())
                    {
                        this.SaveChanges();
                    }
                    break;

                case PageButton.Cancel:
                    // Cancel needs no check and always asks the model to revert.
                    this.CancelChanges();
                    break;
            }
        }

        private void PageBRANELORFailoverSetting_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the page with pending edits asks whether to save; Yes saves only if IsSaveOK
            // passes and otherwise keeps focus here, No discards, and Cancel keeps focus here.
            if ((this.PresentationModel != null) && this.PresentationModel.IsUnsavedChanges)
            {
                // No is the default, so a record being added goes straight to the No branch.
                CustomDialogResult result = CustomDialogResult.No;
                // A record still being added skips the prompt, and result stays No, so its edits
                // are discarded rather than saved.
                if (!this.PresentationModel.IsAddingNew)
                {
                    result = CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                // The switch has no other case, so any other dialog result leaves the edits
                // pending and lets focus leave the page.
                switch (result)
                {
                    case CustomDialogResult.Yes:
                        if (this.PresentationModel.IsSaveOK())
                        {
                            this.SaveChanges();
                        }
                        else
                        {
                            // Setting Cancel keeps focus on the page while the input fails
                            // validation, so the user can correct it instead of losing it.
                            e.Cancel = true;
                        }
                        break;

                    case CustomDialogResult.No:
                        this.CancelChanges();
                        break;

                    case CustomDialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            // The save and cancel completion events may arrive on a worker thread, so the handler
            // re-posts itself to the UI thread before it touches bindings or controls.
            if (base.InvokeRequired)
            {
                EventHandler method = new EventHandler(this.PresentationModel_CancelChangesFinished);
                base.Invoke(method, new object[] { sender, e });
            }
            else
            {
                // Pending edits are dropped in the bound controls before the reset, so the
                // controls show the reverted values.
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();
                // During disposal, the cancel triggered by Validating must not refocus or
                // re-enable controls that are being torn down.
                if (!base.Disposing)
                {
                    // Both buttons are disabled because nothing is pending once the revert is
                    // done.
                    this.ChangeButtonStatus(false, false);
                    base.Focus();
                    // Focus moves off the Apply/Cancel bar to the next control, because both
                    // buttons have just been disabled.
                    base.SelectNextControl(this.pageButtons1, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// This handler can run on any thread, because ChangeButtonStatus moves the button change
        /// to the UI thread itself.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any edit enables both Apply and Cancel; they are disabled again only after a save, a
            // cancel or a new selection.
            this.ChangeButtonStatus(true, true);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown; any further messages in the list are ignored.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// This mirrors the cancel handler, with the same hop to the UI thread when the event
        /// arrives on another thread.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (base.InvokeRequired)
            {
                EventHandler method = new EventHandler(this.PresentationModel_SaveChangesFinished);
                base.Invoke(method, new object[] { sender, e });
            }
            else
            {
                // Edits are committed before the reset, so the bound server keeps the saved
                // values.
                this.EndEditBindingSources();
                this.ResetEditBindingSources();
                // After a successful save nothing is pending, so Apply and Cancel are both
                // disabled.
                this.ChangeButtonStatus(false, false);
                base.Focus();
                base.SelectNextControl(this.pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// The selectedObject argument is not read; the server is taken from
        /// PresentationModel.SelectedServer instead.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            // The binding list holds only the selected server, so the controls always edit that
            // single object.
            this.InitDataBindingSource();
            // A newly selected object has no edits yet, so Apply and Cancel start out disabled.
            this.ChangeButtonStatus(false, false);
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown; the user sees the rest one at a time on
            // later save attempts.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void SaveChanges()
        {
            // The page's follow-up work for a save is done in the SaveChangesFinished handler.
            this.PresentationModel.SaveChanges();
        }

        private void Uninitialize()
        {
            // If LoadData never ran there is no model, so there are no events to unhook and no
            // registration to remove.
            if (this.PresentationModel != null)
            {
                // The binding source registration is removed before the events are detached and
                // the model is disposed.
                base.RemoveBindingSourceInstance<PmodSSFailover>();
                this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(this.PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new EventHandler(this.PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(this.PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(this.PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(this.PresentationModel_CancelChangesFinished);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(this.PresentationModel_MessageRaised);
                // The model is disposed only after every handler is detached, so it can no longer
                // call into this page.
                this.PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// A private wrapper over pmodBRANELORFailover; the handlers above all read the model
        /// through it.
        /// </summary>
        private PmodBRANELORFailoverSetting PresentationModel
        {
            get => 
                this.pmodBRANELORFailover;
            set => 
                this.pmodBRANELORFailover = value;
        }
    }
}
