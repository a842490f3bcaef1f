/*
 * Edits the connection settings of one LPR server: host name or IP address, internal and external
 * ports, and site. LoadData or LoadNewData creates a PmodLPRServerConnection on first use,
 * subscribes to its events and registers the binding source. After that the model drives the page:
 * SelectedObjectChanged rebinds the controls, EditableDataChanged enables Apply and Cancel, and
 * the save and cancel finished handlers refresh the bindings. The Apply and Cancel buttons, and
 * the Validating prompt shown when focus leaves with unsaved edits, all go through SaveChanges or
 * CancelChanges, which pick the new-record or existing-record path. For a new record, finishing
 * sets the hosting popup's DialogResult and disposes the page; Dispose detaches every model
 * handler before the base disposal.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;

#endregion

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Connection settings of an LPR server.
    /// </summary>
    public class PageLPRServerConnection : ConfigPageBase
    {
        /// <summary>
        /// Stays null until Initialize runs from LoadData or LoadNewData; RecurrenceTabStop and the
        /// button and site handlers read it without a null check, so one of those loaders must be
        /// called first.
        /// </summary>
        private PmodLPRServerConnection pmodConnection;
        /// <summary>
        /// Filled by InitializeComponent and disposed in Dispose only after the model has been
        /// uninitialized.
        /// </summary>
        IContainer components = null;
        private ConfigPagePanel configPagePanel1;
        private PageButtons pageButtons1;
        private TeldaliaTableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit cboSite;
        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblServerIP;
        private IPController txtServerIP;
        private DevExpress.XtraEditors.CheckEdit chkHostName;
        private MultiLineLabel lblHostName;
        private DevExpress.XtraEditors.TextEdit txtHostName;
        private TeldaliaTableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lblServerPort;
        private DevExpress.XtraEditors.SpinEdit spinInternalPort;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinExternalPort;
        private BindingSource pmodBindingSource;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;

        public PageLPRServerConnection()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The page keeps the tab stop only while there are unsaved changes.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return pmodConnection.IsUnsavedChanges;
            }
        }

        /// <summary>
        /// The setter only swaps the reference; event subscriptions are attached in Initialize and
        /// detached in Uninitialize, not here.
        /// </summary>
        protected PmodLPRServerConnection PresentationModel
        {
            get { return pmodConnection; }
            set { pmodConnection = value; }
        }

        private void InitDataBindingSource()
        {
            // The binding source holds a one-item list containing the model, so every control
            // binds to the same object.
            SafeSetBindingListToBindingSource(this.pmodBindingSource, new BindingList<PmodLPRServerConnection> { this.PresentationModel });
            // The site lookup uses the model's CustomSites list; it is reassigned each time the
            // selected object changes.
            cboSite.Properties.DataSource = PresentationModel.CustomSites;
        }

        /// <summary>
        /// Runs at most once per page, from whichever loader is called first; both loaders check
        /// for a null model, so the handlers are never subscribed twice.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // Each page owns its own model, built on the shared config manager passed in by the
            // caller.
            PresentationModel = new PmodLPRServerConnection(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            // Registers the binding source so the base class can end, cancel and reset its edits
            // in the finish handlers.
            AddBindingSourceInstance<PmodLPRServerConnection>(pmodBindingSource);
        }

        /// <summary>
        /// Detaches every handler added in Initialize before disposing the model, so a disposed
        /// page no longer receives its events.
        /// </summary>
        private void Uninitialize()
        {
            // Null when the page is disposed before either loader ran.
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.Dispose();
            }
            // Sits outside the null check, so it also runs for a page that was never loaded.
            RemoveBindingSourceInstance<PmodLPRServerConnection>();
        }
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events may arrive on a worker thread, so the button update is marshalled to
            // the UI thread.
            if (InvokeRequired)
            {
                ChangeButtonCallback d = ChangeButtonStatus;
                // Invoke is synchronous, so the calling thread waits until both buttons have been
                // updated.
                Invoke(d, enableApply, enableCancel);
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void InitControlsRange()
        {
            // Host names are limited to 50 characters; the designer sets the same limit.
            txtHostName.Properties.MaxLength = 50;
        }

        /// <summary>
        /// A new record is committed with EndNew and an existing one with SaveChanges; both end in
        /// SaveChangesFinished.
        /// </summary>
        private void SaveChanges()
        {
            if (PresentationModel.IsAddingNew)
                PresentationModel.EndNew();
            else
                PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Cancelling a new record goes through CancelNew, which in turn leads to
        /// CancelChangesFinished closing the popup.
        /// </summary>
        private void CancelChanges()
        {
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
            }
            else
                PresentationModel.CancelChanges();
        }

        /// <summary>
        /// For example, while an existing server has unsaved edits and Apply is enabled, choosing
        /// another server calls this method, which returns early; the model keeps the first server.
        /// </summary>
        public void LoadData(PmodConfigManager model, Server server)
        {
            if (PresentationModel == null)
                Initialize(model);
            else
            {
                // Unsaved edits take priority over a newly selected server: the reload is skipped
                // and the current values stay on screen.
                if (PresentationModel.IsUnsavedChanges)
                    return;
            }
            // On the first call the model has just been created, so the unsaved-changes check is
            // skipped and the load always happens.
            PresentationModel.LoadData(server);
        }

        /// <summary>
        /// Creates the model on first use only; AddNew then starts a blank record through the same
        /// model.
        /// </summary>
        public void LoadNewData(PmodConfigManager model)
        {
            if (PresentationModel == null)
                Initialize(model);

            // AddNew is called on every call, including when the model already exists and is
            // reused.
            PresentationModel.AddNew();
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Raised by the model once EndNew or SaveChanges has completed.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Re-enters the same handler on the UI thread with the original arguments, then
                // returns so the body runs only once.
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            // Ending and resetting the bindings makes the controls reread the saved values before
            // the buttons are disabled below.
            EndEditBindingSources();
            ResetEditBindingSources();

            // For a new server the page belongs to a popup. Here it hands the saved server back
            // through DialogValue with an OK result, then disposes itself instead of staying open.
            if (PresentationModel.IsAddingNew)
            {
                // When the page is not inside an IPopupForm, the cast yields null and only Dispose
                // runs.
                var form = FindForm() as IPopupForm;
                if (form != null)
                {
                    form.DialogResult = DialogResult.OK;
                    form.DialogValue = PresentationModel.SelectedServer;
                }
                // Disposing the page also detaches the model events through Uninitialize when the
                // designer dispose path reaches it.
                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);
                Focus();
                // Apply and Cancel are now disabled, so focus moves forward in tab order past the
                // buttons, wrapping to the start of the page if needed.
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            // CancelEdit drops control values that have not reached the model yet, and the reset
            // then shows the values the model restored.
            CancelEditBindingSources();
            ResetEditBindingSources();

            // The handler can run after Dispose has already started, so the page must not close
            // its popup or move focus a second time; the binding sources are still cancelled and
            // reset above before returning.
            if (Disposing)
                return;

            // A cancelled new record sets DialogResult.Cancel and leaves DialogValue untouched.
            if (PresentationModel.IsAddingNew)
            {
                var form = FindForm() as IPopupForm;
                if (form != null)
                    form.DialogResult = DialogResult.Cancel;
                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);
                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        /// <summary>
        /// Any edit enables both buttons. They are disabled again only by a finished save or
        /// cancel, or by selecting an existing record.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Every selection reapplies the host-name limit and rebuilds the one-item binding list
        /// before setting the buttons.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            var server = (Server)selectedObject;
            InitControlsRange();
            
            InitDataBindingSource();
            // A new record starts with Apply and Cancel enabled so it can be saved or dropped at
            // once; an existing record starts with nothing to apply.
            if (!PresentationModel.IsAddingNew)
                ChangeButtonStatus(false, false);
            else
                ChangeButtonStatus(true, true);
        }

        private void PresentationModel_ValidationError(System.Collections.Generic.List<ValidationError> errorList)
        {
            // Only the first validation error is reported, so the operator fixes one problem at a
            // time.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Handles Validating, which fires when focus tries to leave the page. It does nothing when
        /// no model exists yet or there is nothing to save.
        /// </summary>
        private void PageISConnection_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;

            // Starts as No so that an unsaved new record is simply discarded without a prompt:
            // only an existing server gets the Yes/No/Cancel question.
            CustomDialogResult dialogResult = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
                dialogResult = CustomMessageBox.Show(Resources.ChangedPropertySaveIt, Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            // For an edited existing server: Yes with valid data saves, Yes with invalid data
            // keeps focus here, No reverts the edits, and Cancel keeps focus without changing
            // anything.
            switch (dialogResult)
            {
                case CustomDialogResult.Yes:
                    // Setting e.Cancel keeps focus on the page when the edits fail validation, so
                    // they are not lost by leaving it.
                    if (!PresentationModel.IsSaveOK())
                        e.Cancel = true;
                    else
                        SaveChanges();
                    break;

                case CustomDialogResult.No:
                    CancelChanges();
                    break;

                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Only the Glyph and Right buttons are handled; any other button kind falls through with
        /// no action.
        /// </summary>
        private void cboSite_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Glyph:
                    var popup = new PopupForm();
                    var pageSitePopup = new PopupPages.PageSitePopup();
                    // The current site is locked in the popup so it cannot be removed while this
                    // server refers to it.
                    Site site = PresentationModel.GetSiteBySelectedServer();
                    if (site != null)
                        pageSitePopup.LockSites.Add(site);
                    pageSitePopup.InitConfigPage(PresentationModel.ConfigManager);
                    pageSitePopup.LoadData(site);
                    popup.Text = Resources.SiteInformation;
                    popup.LoadConfigPage(pageSitePopup);

                    // The site list is refreshed whatever the dialog result, because the popup may
                    // have added or changed sites even when it was cancelled.
                    var dr = popup.ShowDialog();
                    // The lookup's DataSource is not reassigned here; only the model's site data
                    // is refreshed.
                    PresentationModel.UpdateSites();
                    // Only an OK result with a chosen site changes the selection; the binding then
                    // writes the new ID back to SiteID.
                    if (dr == DialogResult.OK && pageSitePopup.SelectedSite != null)
                        cboSite.EditValue = pageSitePopup.SelectedSite.ID;
                    // The popup is disposed only after its result and SelectedSite have been read.
                    popup.Dispose();
                    break;
                case ButtonPredefines.Right:
                    // Zero is the value this page uses to clear the site.
                    PresentationModel.SiteID = 0;
                    break;
            }
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                // Apply runs the same validity check as the Yes answer in the Validating prompt.
                case PageButton.Apply:
                    // Nothing is saved while validation fails; the model reports the reason
                    // through ValidationError.
                    if (!PresentationModel.IsSaveOK())
                        return;

                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;

                default:
                    break;
            }
        }

        #region " Dispose "
        /// <summary>
        /// The model is uninitialized before the components container and the base control are
        /// disposed, and this happens whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Binds every editor to pmodBindingSource. Both port spinners accept whole numbers from 1
        /// to 65535, and the internal one is read-only. The IP controls are enabled by UseIP and
        /// the host-name controls by UseHostName. The host-name text binding uses the default
        /// update mode, so its value reaches the model when the editor validates, not on each
        /// keystroke. The site lookup shows Name and stores SiteID. It also wires the site button,
        /// page button and Validating handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageLPRServerConnection));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.configPagePanel1 = new ConfigPagePanel();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblServerPort = new DevExpress.XtraEditors.LabelControl();
            this.spinInternalPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinExternalPort = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblServerIP = new DevExpress.XtraEditors.LabelControl();
            this.txtServerIP = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.lblHostName = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.txtHostName = new DevExpress.XtraEditors.TextEdit();
            this.chkHostName = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboSite = new DevExpress.XtraEditors.LookUpEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinInternalPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinExternalPort.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.AllowNew = false;
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodISConnection);
            // 
            // configPagePanel1
            // 
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.tableLayoutPanel3);
            this.configPagePanel1.Controls.Add(this.tableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.tableLayoutPanel2);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(800, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lblServerPort, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.spinInternalPort, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.spinExternalPort, 4, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblServerPort
            // 
            resources.ApplyResources(this.lblServerPort, "lblServerPort");
            this.lblServerPort.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblServerPort.Appearance.Options.UseFont = true;
            this.lblServerPort.Name = "lblServerPort";
            // 
            // spinInternalPort
            // 
            resources.ApplyResources(this.spinInternalPort, "spinInternalPort");
            this.spinInternalPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "InternalPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinInternalPort.Name = "spinInternalPort";
            this.spinInternalPort.Properties.Appearance.Options.UseFont = true;
            this.spinInternalPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinInternalPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinInternalPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinInternalPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinInternalPort.Properties.IsFloatValue = false;
            this.spinInternalPort.Properties.Mask.EditMask = resources.GetString("spinInternalPort.Properties.Mask.EditMask");
            this.spinInternalPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinInternalPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinInternalPort.Properties.ReadOnly = true;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // spinExternalPort
            // 
            resources.ApplyResources(this.spinExternalPort, "spinExternalPort");
            this.spinExternalPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExternalPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinExternalPort.Name = "spinExternalPort";
            this.spinExternalPort.Properties.Appearance.Options.UseFont = true;
            this.spinExternalPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinExternalPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinExternalPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinExternalPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinExternalPort.Properties.IsFloatValue = false;
            this.spinExternalPort.Properties.Mask.EditMask = resources.GetString("spinExternalPort.Properties.Mask.EditMask");
            this.spinExternalPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinExternalPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblServerIP, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtServerIP, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblHostName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtHostName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkHostName, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblServerIP
            // 
            resources.ApplyResources(this.lblServerIP, "lblServerIP");
            this.lblServerIP.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblServerIP.Appearance.Options.UseFont = true;
            this.lblServerIP.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "UseIP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblServerIP.Name = "lblServerIP";
            // 
            // txtServerIP
            // 
            resources.ApplyResources(this.txtServerIP, "txtServerIP");
            this.txtServerIP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtServerIP.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "UseIP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Properties.Appearance.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtServerIP.TabStop = false;
            // 
            // lblHostName
            // 
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblHostName.Appearance.Options.UseFont = true;
            this.lblHostName.Appearance.Options.UseTextOptions = true;
            this.lblHostName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblHostName.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "UseHostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblHostName.Name = "lblHostName";
            // 
            // txtHostName
            // 
            resources.ApplyResources(this.txtHostName, "txtHostName");
            this.txtHostName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "HostName", true));
            this.txtHostName.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "UseHostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtHostName.Properties.Appearance.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtHostName.Properties.MaxLength = 50;
            // 
            // chkHostName
            // 
            resources.ApplyResources(this.chkHostName, "chkHostName");
            this.tableLayoutPanel1.SetColumnSpan(this.chkHostName, 4);
            this.chkHostName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "UseHostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkHostName.Name = "chkHostName";
            this.chkHostName.Properties.Appearance.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkHostName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkHostName.Properties.AutoWidth = true;
            this.chkHostName.Properties.Caption = resources.GetString("chkHostName.Properties.Caption");
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboSite, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // cboSite
            // 
            resources.ApplyResources(this.cboSite, "cboSite");
            this.cboSite.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "SiteID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSite.Name = "cboSite";
            this.cboSite.Properties.Appearance.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSite.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSite.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject1.Options.UseFont = true;
            this.cboSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons2"))), resources.GetString("cboSite.Properties.Buttons3"), ((int)(resources.GetObject("cboSite.Properties.Buttons4"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons5"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons6"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons7"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cboSite.Properties.Buttons8"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1)});
            this.cboSite.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name8", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboSite.Properties.DisplayMember = "Name";
            this.cboSite.Properties.NullText = resources.GetString("cboSite.Properties.NullText");
            this.cboSite.Properties.ShowHeader = false;
            this.cboSite.Properties.ValueMember = "SiteID";
            this.cboSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboSite_ButtonClick);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageLPRServerConnection
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(750, 600);
            this.Name = "PageLPRServerConnection";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageISConnection_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinInternalPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinExternalPort.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
