#region namespace

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.ConfigManager.Pages.PopupPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;

#endregion namespace

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// PageISConnection
    /// </summary>
    public partial class PageISConnection : ConfigPageBase
    {
        #region Private variables

        /// <summary>
        /// Connect server page's PM
        /// </summary>
        private PmodISConnection pmodConnection;

        #endregion Private variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PageISConnection"/> class.
        /// </summary>
        public PageISConnection()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Public properties

        /// <summary>
        /// Gets a value indicating whether the TabStop can be recurrence.
        /// </summary>
        /// <value>true, if can be recurrence; otherwise false.</value>
        protected override bool RecurrenceTabStop
        {
            get
            {
                // Reports whether the tab stop can recur, which holds only while the model has
                // unsaved changes.
                return pmodConnection.IsUnsavedChanges;
            }
        }

        /// <summary>
        /// Gets or sets the PresentationModel of server page.
        /// </summary>
        protected PmodISConnection PresentationModel
        {
            get
            {
                return pmodConnection;
            }
            set
            {
                pmodConnection = value;
            }
        }

        #endregion Public properties

        #region Private methods

        /// <summary>
        /// Initializes the binding list of site page's BindingSource
        /// </summary>
        private void InitDataBindingSource()
        {
            // The binding source holds a one-item list containing this page's model, so every
            // designer binding points at that single object.
            SafeSetBindingListToBindingSource(
                this.pmodBindingSource,
                new BindingList<PmodISConnection> { this.PresentationModel });

            // The site lookup is refilled from the model on each rebind, so sites added through
            // the popup appear in the list.
            cboSite.Properties.DataSource = this.PresentationModel.CustomSites;
        }

        /// <summary>
        /// Initializes the site page.
        /// </summary>
        /// <param name="model">The parent PM.</param>
        private void Initialize(PmodConfigManager model)
        {
            // Runs once per page instance. Every handler hooked here has a matching unhook in
            // Uninitialize, so the two lists must change together.
            this.PresentationModel = new PmodISConnection(model);

            this.PresentationModel.SelectedObjectChanged +=
                this.PresentationModel_SelectedObjectChanged;

            this.PresentationModel.EditableDataChanged +=
                this.PresentationModel_EditableDataChanged;

            this.PresentationModel.ValidationError +=
                this.PresentationModel_ValidationError;

            this.PresentationModel.SaveChangesFinished +=
                this.PresentationModel_SaveChangesFinished;

            this.PresentationModel.CancelChangesFinished +=
                this.PresentationModel_CancelChangesFinished;

            this.PresentationModel.MessageRaised +=
                this.PresentationModel_MessageRaised;

            // Registers the binding source with the base page so EndEditBindingSources and
            // ResetEditBindingSources act on it. RemoveBindingSourceInstance undoes this.
            this.AddBindingSourceInstance<PmodISConnection>(this.pmodBindingSource);
        }

        /// <summary>
        /// Uninitialize and release page memery.
        /// </summary>
        private void Uninitialize()
        {
            // Null means LoadData or LoadNewData was never called, so there are no handlers to
            // unhook.
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -=
                    this.PresentationModel_SelectedObjectChanged;

                this.PresentationModel.EditableDataChanged -=
                    this.PresentationModel_EditableDataChanged;

                this.PresentationModel.ValidationError -=
                    this.PresentationModel_ValidationError;

                this.PresentationModel.SaveChangesFinished -=
                    this.PresentationModel_SaveChangesFinished;

                this.PresentationModel.CancelChangesFinished -=
                    this.PresentationModel_CancelChangesFinished;

                this.PresentationModel.MessageRaised -=
                    this.PresentationModel_MessageRaised;

                // The model is disposed only after all its handlers are unhooked, so it raises
                // nothing into this page while being torn down.
                this.PresentationModel.Dispose();
            }

            // Called even when no model exists.
            this.RemoveBindingSourceInstance<PmodISConnection>();
        }

        /// <summary>
        /// Before dispose all components in this form.
        /// To prevent access exception.
        /// </summary>
        /// <param name="disposing">
        /// Specify disposing value comes from Dispose(bool disposing).
        /// </param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // The flag is set before Uninitialize so the base class sees the disposing state
            // during teardown.
            this.ControlDisposing = disposing;

            this.Uninitialize();
        }

        /// <summary>
        /// Change Apply and Cancel button's status.
        /// </summary>
        /// <param name="enableApply">if set to <c>true</c>.</param>
        /// <param name="enableCancel">if set to <c>true</c>.</param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events can arrive off the UI thread, so the call is sent back to the control's
            // thread before the buttons are touched.
            if (this.InvokeRequired)
            {
                ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(callback, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// Initialise the range of the control.
        /// </summary>
        private void InitControlsRange()
        {
            // These limits are applied on every selection change and replace the MaxLength values
            // set in the designer. For example, the FTP user field goes from 50 to 255.
            this.txtHostName.Properties.MaxLength = 50;
            this.txtFtpUploadPath.Properties.MaxLength = 255;
            this.txtFileStorePath.Properties.MaxLength = 255;
            this.txtFtpUser.Properties.MaxLength = 255;
            this.txtFtpPassword.Properties.MaxLength = 255;
            this.txtFailureUrl.Properties.MaxLength = 255;
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        private void SaveChanges()
        {
            // A new server is committed with EndNew. An existing one is committed with
            // SaveChanges.
            if (this.PresentationModel.IsAddingNew)
            {
                this.PresentationModel.EndNew();
            }
            else
            {
                this.PresentationModel.SaveChanges();
            }
        }

        /// <summary>
        /// Cancels the changes.
        /// </summary>
        private void CancelChanges()
        {
            // A new server is dropped with CancelNew. Edits to an existing one are reverted with
            // CancelChanges.
            if (this.PresentationModel.IsAddingNew)
            {
                this.PresentationModel.CancelNew();
            }
            else
            {
                this.PresentationModel.CancelChanges();
            }
        }

        #endregion Private methods

        #region Public methods

        /// <summary>
        /// Loads the server's data to the UI controls.
        /// </summary>
        /// <param name="model">The parent PM.</param>
        /// <param name="server">The server.</param>
        public void LoadData(PmodConfigManager model, Server server)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }
            else
            {
                // Reloading the same server while it has unsaved changes is skipped so the pending
                // edits are kept. A different server ID loads over them. The server argument must
                // not be null once the model exists.
                if (this.PresentationModel.IsUnsavedChanges &&
                    this.PresentationModel.SelectedServer.ID == server.ID)
                {
                    return;
                }
            }

            // The controls are filled through SelectedObjectChanged, which this load raises, not
            // directly here.
            this.PresentationModel.LoadData(server);
        }

        /// <summary>
        /// Loads the new data.
        /// </summary>
        /// <param name="model">The parent PM.</param>
        public void LoadNewData(PmodConfigManager model)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }

            // Each call starts a fresh new server. Leaving the page with it unsaved cancels it
            // without asking; see PageISConnection_Validating.
            this.PresentationModel.AddNew();
        }

        #endregion Public methods

        #region Event handlers

        /// <summary>
        /// Handles the MessageRaised event of the PresentationModel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MessageRaisedEventArgs"/> instance containing the event data.</param>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown, so the list must hold at least one entry.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Handles the SaveChangesFinished event of the PresentationModel_.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Save may finish on another thread. The handler calls itself back through Invoke so
            // the UI work runs on the control's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesFinished),
                    new object[] { sender, e });
            }
            else
            {
                // Pending edits are ended and the bindings reset before the page is disposed or
                // its buttons are reset.
                this.EndEditBindingSources();
                this.ResetEditBindingSources();

                // A new server is saved from inside a popup. The page hands the saved server back
                // as the dialog value with an OK result, then disposes itself.
                if (this.PresentationModel.IsAddingNew)
                {
                    IPopupForm form = this.FindForm() as IPopupForm;

                    if (form != null)
                    {
                        form.DialogResult = DialogResult.OK;
                        form.DialogValue = this.PresentationModel.SelectedServer;
                    }

                    this.Dispose();
                }
                else
                {
                    // For an existing server, both buttons are disabled until the next edit, and
                    // focus moves into the first editable control.
                    this.ChangeButtonStatus(false, false);
                    this.Focus();
                    this.SelectNextControl(pageButtons1, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// Handles the CancelChangesFinished event of the PresentationModel_.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_CancelChangesFinished),
                    new object[] { sender, e });
            }
            else
            {
                // Rebinding happens before the disposing check so the reverted values are pushed
                // back to the controls.
                InitDataBindingSource();

                // If the page is already being disposed, it does not touch focus or the popup.
                if (this.Disposing)
                {
                    return;
                }

                // Cancelling a new server closes the popup with a Cancel result and no dialog
                // value.
                if (this.PresentationModel.IsAddingNew)
                {
                    IPopupForm form = this.FindForm() as IPopupForm;

                    if (form != null)
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }

                    this.Dispose();
                }
                else
                {
                    this.ChangeButtonStatus(false, false);
                    this.Focus();
                    this.SelectNextControl(pageButtons1, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// Presentation model's the editable data changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any edit enables both Apply and Cancel.
            this.ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// When selected server changed.
        /// </summary>
        /// <param name="selectedObject">The selected server.</param>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Server selected = (Server)selectedObject;

            // Ranges are set before rebinding so the limits are in place when the values are
            // shown.
            this.InitControlsRange();
            this.InitDataBindingSource();

            // The file watcher section stays visible if this server already uses it, even when the
            // system setting is off. Hiding it would leave an active setting with no way to edit
            // it.
            tblLayoutFileWatcher.Visible = this.PresentationModel.EnableLogFileWatcher ||
                this.PresentationModel.SystemSettings.InteropServer_UseLogFileWatcher;
            tblLayoutFailureServer.Visible =
                this.PresentationModel.SystemSettings.InteropServer_SupportFailureServer;
            // Health check is shown only when both system settings are on.
            tblHealthCheck.Visible = this.PresentationModel.SystemSettings.HealthCheck_UseDeviceHealthCheck &&
                                     this.PresentationModel.SystemSettings.HealthCheck_UseDSI;

            // A new server starts with Apply enabled so it can be saved without any edit. A loaded
            // server starts with both buttons off.
            if (!this.PresentationModel.IsAddingNew)
            {
                this.ChangeButtonStatus(false, false);
            }
            else
            {
                this.ChangeButtonStatus(true, true);
            }
        }

        /// <summary>
        /// When validation error.
        /// </summary>
        /// <param name="errorList">The error lists.</param>
        private void PresentationModel_ValidationError(System.Collections.Generic.List<ValidationError> errorList)
        {
            // Only the first validation error is shown, so the list must not be empty.
            CustomMessageBox.Show(
                errorList[0].ErrorMessage,
                Properties.Resources.MsgTitleInformation,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Page validating.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="CancelEventArgs" />
        /// that contains the event data.</param>
        private void PageISConnection_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the page needs no action when there is no model or nothing to save.
            if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            // The default is No, so a new unsaved server is cancelled on leave without a prompt.
            // Only existing servers get the Yes/No/Cancel question.
            CustomDialogResult result = CustomDialogResult.No;

            if (!this.PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(
                    Properties.Resources.ChangedPropertySaveIt,
                    Properties.Resources.MsgTitleSave,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // If the check fails, leaving is cancelled so the user stays on the page with
                    // the invalid values.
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

                // Cancel keeps the user on the page with the edits intact.
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Add or delete the site of the connect server.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance
        /// containing the event data.
        /// </param>
        private void cboSite_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Ellipsis:
                    PopupForm popupForm = new PopupForm();
                    PageSitePopup page = new PageSitePopup();

                    // The server's current site is locked in the popup, and the popup opens on
                    // that site. Both steps are skipped when no site is assigned.
                    Site site = this.PresentationModel.GetSiteBySelectedServer();

                    if (site != null)
                    {
                        page.LockSites.Add(site);
                    }

                    page.InitConfigPage(this.PresentationModel.ConfigManager);
                    page.LoadData(site);
                    popupForm.Text = Properties.Resources.SiteInformation;
                    popupForm.LoadConfigPage(page);
                    DialogResult result = popupForm.ShowDialog();
                    // Sites are refreshed whatever the dialog result, because the popup may have
                    // changed the site list even when closed with Cancel.
                    this.PresentationModel.UpdateSites();

                    if (result == DialogResult.OK)
                    {
                        // The popup's selection is applied only on OK and only when a site was
                        // chosen.
                        if (page.SelectedSite != null)
                        {
                            cboSite.EditValue = page.SelectedSite.ID;
                        }
                    }

                    popupForm.Dispose();
                    break;

                case ButtonPredefines.Glyph:
                    break;
                case ButtonPredefines.Close:

                    // Zero clears the assignment. It is set on the model, and the lookup follows
                    // through the binding.
                    this.PresentationModel.SiteID = 0;
                    break;
            }
        }

        /// <summary>
        /// Page buttons click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Teldalia.Client.Shared.Pages.ButtonEventArgs" />
        /// instance containing the event data.</param>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // If the check fails, nothing is saved and the buttons stay as they are.
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        return;
                    }

                    this.SaveChanges();
                    break;

                case PageButton.Cancel:
                    this.CancelChanges();
                    break;
            }
        }

        #endregion Event handlers
    }
}
