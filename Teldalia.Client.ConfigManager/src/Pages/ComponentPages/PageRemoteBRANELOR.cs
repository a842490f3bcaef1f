/*
 * Edits a remote storage server as two linked entities, a Server (site, host name or IP, port) and
 * its StorageServer (name, live and playback ports, login, password), through a PmodSSConnection
 * model. LoadData or LoadNewData creates the model on first use and subscribes to its events. Each
 * SelectedObjectChanged rebinds the controls, and from then on edits go straight into the bound
 * entities. Apply, Cancel and leaving the page with unsaved edits all go through SaveChanges or
 * CancelChanges, and the model's finished events then either close a popup or reset the buttons.
 * Dispose detaches every handler and disposes the model before the designer components are
 * released.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Text;
using DevExpress.Utils;

using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;
using System.ComponentModel;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// ControlDisposing and RecurrenceTabStop come from ConfigPageBase; this page sets the first
    /// and overrides the second.
    /// </summary>
    public class PageRemoteBRANELOR : ConfigPageBase
    {

        /// <summary>
        /// Null until Initialize runs on the first LoadData or LoadNewData. The button click and
        /// cboSite_ButtonClick use it without a null check, so they rely on a load having happened
        /// first.
        /// </summary>
        private PmodSSConnection pmodSSConnection;

        public PageRemoteBRANELOR()
        {
            InitializeComponent();
        }

        #region ConfigPageBase implementation

        /// <summary>
        /// The page keeps its tab stop only while the model holds unsaved changes.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return this.pmodSSConnection.IsUnsavedChanges;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Initialize assigns the model through this property, and the null checks in this page
        /// read it here.
        /// </summary>
        PmodSSConnection PresentationModel
        {
            get { return this.pmodSSConnection; }
            set { this.pmodSSConnection = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each binding source gets a one-item list holding the selected object, so the controls
        /// edit that instance directly.
        /// </summary>
        private void InitDataBindingSource()
        {
            // The designer sets each source's DataSource to the entity type and binds with
            // OnPropertyChanged, so every edit is written into the selected object at once.
            // Discarding edits therefore has to go through the model, not through the controls.
            SafeSetBindingListToBindingSource(this.serverBindingSource, new BindingList<Server>()
                                                                                   {
                                                                                       this.PresentationModel.
                                                                                           SelectedServer
                                                                                   });
            SafeSetBindingListToBindingSource(this.storageServerBindingSource, new BindingList<StorageServer>()
                                                                                   {
                                                                                       this.PresentationModel.
                                                                                           SelectedStorageServer
                                                                                   });
            // The lookup's ValueMember is SiteID and its DisplayMember is Name, so the bound
            // Server.SiteID is shown as the site's name.
            this.cboSite.Properties.DataSource = this.PresentationModel.CustomSites;
        }

        private void Initialize(PmodConfigManager model)
        {
            // One model per page for its whole lifetime; later loads reuse it, and Uninitialize
            // disposes it.
            this.PresentationModel = new PmodSSConnection(model);

            // Each subscription here has a matching removal in Uninitialize. Add or remove them in
            // both places together.
            this.PresentationModel.SelectedObjectChanged+=new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesFinished +=
                new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished +=
                new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);

            // Registered by entity type; Uninitialize removes them with the same type arguments.
            this.AddBindingSourceInstance<Server>(this.serverBindingSource);
            this.AddBindingSourceInstance<StorageServer>(this.storageServerBindingSource);

            // Syncs the enabled fields with the check box's current state, because CheckedChanged
            // has not fired yet.
            this.UseHostName(chkHostName.Checked);
        }

        /// <summary>
        /// Every handler added in Initialize is removed here before the model is disposed, so no
        /// callback can reach this page after disposal. It is safe to call when no model was ever
        /// created.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                // A fresh delegate removes the earlier one because C# delegates compare equal when
                // their target and method match.
                this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesFinished -=
                    new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -=
                    new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);

                // Disposed only after every handler is detached.
                this.PresentationModel.Dispose();
            }
            // These run whether or not a model exists, so the binding-source registrations are
            // always removed.
            this.RemoveBindingSourceInstance<Server>();
            this.RemoveBindingSourceInstance<StorageServer>();
        }

        /// <summary>
        /// ControlDisposing is set before Uninitialize, so handlers that fire while controls are
        /// torn down can see that disposal is under way.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// Can be called from model events on other threads, so it marshals back to the UI thread
        /// before touching the buttons.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (this.InvokeRequired)
            {
                // The delegate wraps this same method; Invoke blocks until the UI thread has run
                // it, and that second pass takes the else branch.
                ChangeButtonCallback callback = new ChangeButtonCallback(this.ChangeButtonStatus);
                this.Invoke(callback, new object[] { enableApply, enableCancel });
            }
            else
            {
                // Every caller in this page passes the same value for both buttons: true after an
                // edit or when a new entry is selected, false after a load of an existing server,
                // a save or a cancel.
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Host name and IP address are mutually exclusive: exactly one pair of label and field is
        /// enabled at a time.
        /// </summary>
        private void UseHostName(bool use)
        {
            // Only Enabled changes here; the field that is turned off keeps its bound value in the
            // entity.
            if (use)
            {
                lblHostName.Enabled = true;
                txtHostName.Enabled = true;

                lblServerIP.Enabled = false;
                txtServerIP.Enabled = false;
            }
            else
            {
                lblHostName.Enabled = false;
                txtHostName.Enabled = false;

                lblServerIP.Enabled = true;
                txtServerIP.Enabled = true;
            }
        }

        private void ClearErrors()
        {
            // Undoes what PresentationModel_ValidationError shows: the red error label and the
            // per-control marks.
            this.lblError.Visible = false;
            this.dxErrorProvider1.ClearErrors();
        }

        private void InitControlsRange()
        {
            // These values replace the ones set in InitializeComponent. The host name goes from 30
            // to 50 characters and the login from 30 to 20, and the password gains a 32-character
            // limit. They are reapplied on every selection change.
            this.txtName.Properties.MaxLength = 80;
            this.txtHostName.Properties.MaxLength = 50;
            this.txtRemoteLogin.Properties.MaxLength = 20;
            this.txtPassword.Properties.MaxLength = 32;
        }

        /// <summary>
        /// A new entry must be ended with EndNew, not SaveChanges. The same split applies to
        /// cancel.
        /// </summary>
        private void SaveChanges()
        {
            if (this.PresentationModel.IsAddingNew)
                this.PresentationModel.EndNew();
            else
                this.PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            if (this.PresentationModel.IsAddingNew)
                this.PresentationModel.CancelNew();
            else
                this.PresentationModel.CancelChanges();
        }

        #endregion

        /// <summary>
        /// The model is created lazily on the first load. After that, reloading the server that is
        /// already selected returns early, so edits in progress are not overwritten.
        /// </summary>
        public void LoadData(PmodConfigManager model, Server server)
        {
            // On the first call the model is created and the comparison is skipped, so that call
            // always loads. Loading server A and then A again returns at the second call, while
            // loading B after A goes on to LoadData(B).
            if (this.PresentationModel == null)
                this.Initialize(model);
            else if (this.PresentationModel.SelectedServer == server)
                return;

            // Controls are rebound only in PresentationModel_SelectedObjectChanged, not by this
            // call directly.
            this.PresentationModel.LoadData(server);
        }

        /// <summary>
        /// Unlike LoadData, this always calls AddNew, even when a model already exists.
        /// </summary>
        public void LoadNewData(PmodConfigManager model, TeldaliaNodeType nodeType)
        {
            if (this.PresentationModel == null)
                Initialize(model);
            // Pages loaded this way are the ones the save and cancel handlers treat as popups,
            // through their IsAddingNew branch.
            this.PresentationModel.AddNew(nodeType);
        }

        #region Presentation Model Event Handlers

        /// <summary>
        /// May be raised off the UI thread, so it re-enters itself through Invoke before touching
        /// controls. Binding edits are committed before the sources are reset, so the saved values
        /// are what the controls show afterwards.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Re-raising with the original sender and args makes the UI-thread pass the same
                // as a direct call.
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                this.EndEditBindingSources();
                this.ResetEditBindingSources();

                // When adding new, the page lives in a popup. It hands the saved server back as
                // the dialog value and then disposes itself. Its host must not use the page after
                // this point.
                if (this.PresentationModel.IsAddingNew)
                {
                    // A host that is not an IPopupForm gets no dialog result or value, but the
                    // page is still disposed.
                    IPopupForm form = this.FindForm() as IPopupForm;
                    if (form != null)
                    {
                        form.DialogResult = DialogResult.OK;
                        form.DialogValue = this.PresentationModel.SelectedServer;
                    }
                    // Nothing in this handler touches the page after this call.
                    this.Dispose();
                }
                else
                {
                    this.ClearErrors();
                    this.ChangeButtonStatus(false, false);
                    // Moves focus forward in tab order from pageButtons1, counting only tab stops,
                    // including nested controls and wrapping around.
                    this.Focus();
                    this.SelectNextControl(this.pageButtons1, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// Mirrors the save handler, except pending binding edits are cancelled rather than
        /// committed. For an existing server the error marks are cleared and the check box is
        /// re-read from the model, so the reverted host-name or IP choice is shown again.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();

                if (this.PresentationModel.IsAddingNew)
                {
                    IPopupForm form = this.FindForm() as IPopupForm;
                    if (form != null)
                    {
                        // Unlike the save handler, no DialogValue is set.
                        form.DialogResult = DialogResult.Cancel;
                    }
                    this.Dispose();
                }
                else
                {
                    this.ClearErrors();
                    // This fires CheckedChanged only if the value differs, and that handler then
                    // writes the same flag back to the model.
                    this.chkHostName.Checked = this.PresentationModel.IsUseHostName();
                    this.ChangeButtonStatus(false, false);
                    this.Focus();
                    this.SelectNextControl(this.pageButtons1, true, true, true, true);
                }
            }
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Both buttons are enabled without checking what changed. They are disabled again only
            // by the finished handlers or by selecting an existing server.
            this.ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// The message box is owned by this page.
        /// </summary>
        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown. An empty message list would throw here.
            e.Messages[0].ShowMessageBox(this);
        }

        void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            // Order matters here. The length limits are applied first, then the binding sources
            // get the new selected objects, then the host-name check box is synced from the model.
            // That last step fires chkHostName_CheckedChanged, which writes UseHostName back to
            // the model and toggles the fields.
            this.InitControlsRange();
            this.ClearErrors();
            this.InitDataBindingSource();
            // If the box already holds the model's value, no event fires. The fields still match,
            // because UseHostName was last applied from this same Checked value.
            chkHostName.Checked = this.PresentationModel.IsUseHostName();
            // A new entry starts with Apply available before any edit is made; an existing server
            // starts with both buttons off.
            if (this.PresentationModel.IsAddingNew)
                this.ChangeButtonStatus(true, true);
            else
                this.ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// PropertyName must match an EntityField member name exactly, or Enum.Parse throws. Fields
        /// with no matching control are skipped, but the error label is still shown whenever this
        /// runs, even if the list is empty.
        /// </summary>
        void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Marks from an earlier failed validation are cleared so only the current errors show.
            this.ClearErrors();
            foreach (ValidationError error in errorList)
            {
                EntityField field = (EntityField)Enum.Parse(typeof(EntityField), error.PropertyName);
                Control control = null;

                // For example, PropertyName "Server_Port" parses to EntityField.Server_Port and
                // marks spinServerPort. Server_ cases map to controls bound to
                // serverBindingSource, and StorageServer_ cases to storageServerBindingSource.
                switch (field)
                {
                    case EntityField.Server_SiteID:
                        control = this.cboSite;
                        break;
                    case EntityField.StorageServer_Name:
                        control = this.txtName;
                        break;
                    case EntityField.Server_HostName:
                        control = this.txtHostName;
                        break;
                    case EntityField.Server_IP:
                        control = this.txtServerIP;
                        break;
                    case EntityField.Server_Port:
                        control = this.spinServerPort;
                        break;
                    case EntityField.StorageServer_TCPLivePort:
                        control = this.spinTCPLivePort;
                        break;
                    case EntityField.StorageServer_TCPPlaybackPort:
                        control = this.spinTCPPlaybackPort;
                        break;
                    case EntityField.StorageServer_RemoteLogin:
                        control = this.txtRemoteLogin;
                        break;
                    case EntityField.StorageServer_RemotePassword:
                        control = this.txtPassword;
                        break;
                }
                if (control != null)
                {
                    // dxErrorProvider1's ContainerControl is this page, so the marks appear beside
                    // these controls.
                    this.dxErrorProvider1.SetError(control, error.ErrorMessage);
                }
            }
            this.lblError.Visible = true;
        }

        #endregion

        #region Windows Form Event Handlers

        /// <summary>
        /// Runs when focus leaves the page with unsaved edits. For an existing server the user
        /// picks Yes, No or Cancel. While adding new, no prompt is shown and result stays No, so
        /// leaving the page always discards the new entry through CancelNew. Setting e.Cancel keeps
        /// focus on the page.
        /// </summary>
        private void PageRemoteBRANELOR_Validating(object sender, CancelEventArgs e)
        {
            // Before the first load there is no model and nothing to save, so focus leaves freely.
            if (this.PresentationModel != null && this.PresentationModel.IsUnsavedChanges)
            {
                CustomDialogResult result = CustomDialogResult.No;
                if (!this.PresentationModel.IsAddingNew)
                {
                    result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt,
                                                   Properties.Resources.MsgTitleSave,
                                                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                // Yes saves, No discards, and Cancel keeps focus on the page with the edits still
                // pending.
                switch (result)
                {
                    case CustomDialogResult.Yes:
                        // If the model rejects the data, the save is not attempted and focus
                        // stays, so the error marks raised by ValidationError remain visible for
                        // the user to correct.
                        if (!this.PresentationModel.IsSaveOK())
                        {
                            e.Cancel = true;
                            return;
                        }
                        this.SaveChanges();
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

        /// <summary>
        /// Checking the box during disposal would write into a model that Uninitialize has already
        /// disposed, so changes are ignored once disposal has begun.
        /// </summary>
        private void chkHostName_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) return;

            // Before the first load there is no model to update, but the fields are still toggled.
            if (this.PresentationModel != null)
                this.PresentationModel.UseHostName = chkHostName.Checked;
            this.UseHostName(chkHostName.Checked);
        }

        /// <summary>
        /// Only the glyph button opens the site popup. The site of the current server is added to
        /// LockSites before the page is loaded. After OK, the site list is refreshed before the new
        /// site ID is selected, so the lookup can resolve that ID.
        /// </summary>
        private void cboSite_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Any other button kind is ignored here.
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                // A new popup form and site page are built for each click.
                PopupForm form = new PopupForm();

                Teldalia.Client.ConfigManager.Pages.PopupPages.PageSitePopup sitePage = new Teldalia.Client.ConfigManager.Pages.PopupPages.PageSitePopup();

                Site s = this.PresentationModel.GetSiteBySelectedServer();
                if (s != null)
                    sitePage.LockSites.Add(s);
                // InitConfigPage runs before LoadData, and LoadData is passed s even when it is
                // null.
                sitePage.InitConfigPage(this.PresentationModel.ConfigManager);
                sitePage.LoadData(s);

                form.Text = Teldalia.Client.ConfigManager.Properties.Resources.SiteInformation;
                form.LoadConfigPage(sitePage);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.PresentationModel.UpdateSites();
                    // If SelectedSite is null, the current site stays. Otherwise EditValue writes
                    // the ID into Server.SiteID through the OnPropertyChanged binding.
                    if (sitePage.SelectedSite != null)
                        cboSite.EditValue = sitePage.SelectedSite.ID;
                }
                // Disposed explicitly because a form shown with ShowDialog is not disposed when it
                // closes.
                form.Dispose();
            }
        }

        /// <summary>
        /// Apply saves only when IsSaveOK passes. Otherwise the validation errors stay on screen
        /// and nothing is saved.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, Teldalia.Client.Shared.Pages.ButtonEventArgs e)
        {
            // Only Apply and Cancel are handled, matching the CancelApply button set configured in
            // InitializeComponent.
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!this.PresentationModel.IsSaveOK())
                        return;
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }
        
        #endregion

        #region Component Designer Code

        /// <summary>
        /// Model cleanup runs before the designer components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.BeforeDisposeComponents(disposing);

            // components holds the two binding sources, the error provider and the IP control. The
            // other child controls are released by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, places them in three table panels and binds each editor's EditValue
        /// to an entity property with OnPropertyChanged updates. The three port spin editors accept
        /// whole numbers from 1 to 65535, and the password field masks input with '*'. Here it also
        /// wires pageButtons1.ButtonClick, chkHostName.CheckedChanged, cboSite.ButtonClick and the
        /// page's Validating event, which together carry every user action into the model.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRemoteBRANELOR));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.lblError = new DevExpress.XtraEditors.LabelControl();
            this.spinTCPLivePort = new DevExpress.XtraEditors.SpinEdit();
            this.storageServerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.spinTCPPlaybackPort = new DevExpress.XtraEditors.SpinEdit();
            this.spinServerPort = new DevExpress.XtraEditors.SpinEdit();
            this.serverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblServerIP = new DevExpress.XtraEditors.LabelControl();
            this.txtServerIP = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.txtHostName = new DevExpress.XtraEditors.TextEdit();
            this.lblHostName = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chkHostName = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboSite = new DevExpress.XtraEditors.LookUpEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemoteLogin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.spinTCPLivePort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageServerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTCPPlaybackPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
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
            // lblError
            // 
            this.lblError.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblError.Appearance.Options.UseFont = true;
            this.lblError.Appearance.Options.UseForeColor = true;
            this.lblError.Appearance.Options.UseTextOptions = true;
            this.lblError.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // spinTCPLivePort
            // 
            resources.ApplyResources(this.spinTCPLivePort, "spinTCPLivePort");
            this.spinTCPLivePort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "TCPLivePort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinTCPLivePort.Name = "spinTCPLivePort";
            this.spinTCPLivePort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinTCPLivePort.Properties.Appearance.Options.UseFont = true;
            this.spinTCPLivePort.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinTCPLivePort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinTCPLivePort.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinTCPLivePort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinTCPLivePort.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinTCPLivePort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinTCPLivePort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTCPLivePort.Properties.IsFloatValue = false;
            this.spinTCPLivePort.Properties.Mask.EditMask = resources.GetString("spinTCPLivePort.Properties.Mask.EditMask");
            this.spinTCPLivePort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinTCPLivePort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // storageServerBindingSource
            // 
            this.storageServerBindingSource.AllowNew = false;
            this.storageServerBindingSource.DataSource = typeof(Teldalia.Common.Entities.StorageServer);
            // 
            // spinTCPPlaybackPort
            // 
            resources.ApplyResources(this.spinTCPPlaybackPort, "spinTCPPlaybackPort");
            this.spinTCPPlaybackPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "TCPPlaybackPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinTCPPlaybackPort.Name = "spinTCPPlaybackPort";
            this.spinTCPPlaybackPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinTCPPlaybackPort.Properties.Appearance.Options.UseFont = true;
            this.spinTCPPlaybackPort.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinTCPPlaybackPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinTCPPlaybackPort.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinTCPPlaybackPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinTCPPlaybackPort.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinTCPPlaybackPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinTCPPlaybackPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTCPPlaybackPort.Properties.IsFloatValue = false;
            this.spinTCPPlaybackPort.Properties.Mask.EditMask = resources.GetString("spinTCPPlaybackPort.Properties.Mask.EditMask");
            this.spinTCPPlaybackPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinTCPPlaybackPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // spinServerPort
            // 
            resources.ApplyResources(this.spinServerPort, "spinServerPort");
            this.spinServerPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinServerPort.Name = "spinServerPort";
            this.spinServerPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinServerPort.Properties.Appearance.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinServerPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinServerPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinServerPort.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinServerPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinServerPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinServerPort.Properties.IsFloatValue = false;
            this.spinServerPort.Properties.Mask.EditMask = resources.GetString("spinServerPort.Properties.Mask.EditMask");
            this.spinServerPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinServerPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // serverBindingSource
            // 
            this.serverBindingSource.AllowNew = false;
            this.serverBindingSource.DataSource = typeof(Teldalia.Common.Entities.Server);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // lblServerIP
            // 
            resources.ApplyResources(this.lblServerIP, "lblServerIP");
            this.lblServerIP.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblServerIP.Appearance.Options.UseFont = true;
            this.lblServerIP.Name = "lblServerIP";
            // 
            // txtServerIP
            // 
            resources.ApplyResources(this.txtServerIP, "txtServerIP");
            this.txtServerIP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "IP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtServerIP.Properties.Appearance.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtServerIP.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtServerIP.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtServerIP.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtServerIP.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtServerIP.TabStop = false;
            // 
            // txtHostName
            // 
            resources.ApplyResources(this.txtHostName, "txtHostName");
            this.tableLayoutPanel2.SetColumnSpan(this.txtHostName, 4);
            this.txtHostName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "HostName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtHostName.Properties.Appearance.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtHostName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtHostName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtHostName.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtHostName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtHostName.Properties.MaxLength = 30;
            // 
            // lblHostName
            // 
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblHostName.Appearance.Options.UseFont = true;
            this.lblHostName.Appearance.Options.UseTextOptions = true;
            this.lblHostName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblHostName.Name = "lblHostName";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Name = "labelControl7";
            // 
            // chkHostName
            // 
            resources.ApplyResources(this.chkHostName, "chkHostName");
            this.tableLayoutPanel2.SetColumnSpan(this.chkHostName, 3);
            this.chkHostName.Name = "chkHostName";
            this.chkHostName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkHostName.Properties.Appearance.Options.UseFont = true;
            this.chkHostName.Properties.AutoWidth = true;
            this.chkHostName.Properties.Caption = resources.GetString("chkHostName.Properties.Caption");
            this.chkHostName.CheckedChanged += new System.EventHandler(this.chkHostName_CheckedChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Name = "labelControl5";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtName.Properties.Appearance.Options.UseFont = true;
            this.txtName.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtName.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtName.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtName.Properties.MaxLength = 80;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // cboSite
            // 
            resources.ApplyResources(this.cboSite, "cboSite");
            this.cboSite.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.serverBindingSource, "SiteID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSite.Name = "cboSite";
            this.cboSite.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSite.Properties.Appearance.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSite.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSite.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSite.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSite.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSite.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboSite.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboSite.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject1.Options.UseFont = true;
            this.cboSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons1"))), resources.GetString("cboSite.Properties.Buttons2"), ((int)(resources.GetObject("cboSite.Properties.Buttons3"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons4"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons5"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cboSite.Properties.Buttons7"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)), serializableAppearanceObject1)});
            this.cboSite.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name2", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cboSite.Properties.DisplayMember = "Name";
            this.cboSite.Properties.NullText = resources.GetString("cboSite.Properties.NullText");
            this.cboSite.Properties.ShowHeader = false;
            this.cboSite.Properties.ValueMember = "SiteID";
            this.cboSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboSite_ButtonClick);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // txtRemoteLogin
            // 
            resources.ApplyResources(this.txtRemoteLogin, "txtRemoteLogin");
            this.txtRemoteLogin.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "RemoteLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtRemoteLogin.Name = "txtRemoteLogin";
            this.txtRemoteLogin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtRemoteLogin.Properties.Appearance.Options.UseFont = true;
            this.txtRemoteLogin.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtRemoteLogin.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtRemoteLogin.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtRemoteLogin.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtRemoteLogin.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtRemoteLogin.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtRemoteLogin.Properties.MaxLength = 30;
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Name = "labelControl9";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.storageServerBindingSource, "RemotePassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtPassword.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtPassword.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtPassword.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtPassword.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtPassword.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtPassword.Properties.PasswordChar = '*';
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboSite, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.chkHostName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblHostName, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtHostName, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblServerIP, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtServerIP, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.spinTCPPlaybackPort, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.spinTCPLivePort, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl8, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.spinServerPort, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtRemoteLogin, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl9, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtPassword, 4, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // PageRemoteBRANELOR
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageRemoteBRANELOR";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageRemoteBRANELOR_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.spinTCPLivePort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageServerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTCPPlaybackPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owns the components created with it, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        /// <summary>
        /// Hidden by ClearErrors and shown whenever PresentationModel_ValidationError runs.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblError;
        private DevExpress.XtraEditors.SpinEdit spinTCPLivePort;
        private DevExpress.XtraEditors.SpinEdit spinTCPPlaybackPort;
        private DevExpress.XtraEditors.SpinEdit spinServerPort;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblServerIP;
        private Teldalia.Client.Shared.Controls.IPController txtServerIP;
        private DevExpress.XtraEditors.TextEdit txtHostName;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblHostName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Not data-bound. Its state is copied from the model on selection and cancel, and written
        /// back to the model in chkHostName_CheckedChanged.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkHostName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit cboSite;
        /// <summary>
        /// Feeds cboSite, txtHostName, txtServerIP and spinServerPort. storageServerBindingSource
        /// feeds txtName, both TCP port editors, txtRemoteLogin and txtPassword.
        /// </summary>
        private System.Windows.Forms.BindingSource serverBindingSource;
        private System.Windows.Forms.BindingSource storageServerBindingSource;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.TextEdit txtRemoteLogin;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;

        #endregion

    }
}
