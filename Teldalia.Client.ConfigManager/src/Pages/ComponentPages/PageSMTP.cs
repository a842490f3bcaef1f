/*
 * Edits one SmtpInfo record (host, port, SSL, optional login and from address) through a PmodSMTP
 * presentation model. The first LoadData creates the model and subscribes to its events, and from
 * then on the model drives the page. SelectedObjectChanged rebinds the controls,
 * EditableDataChanged enables the buttons, and the save and cancel finished events commit or
 * revert the binding sources. The Apply and Cancel buttons, and the Validating prompt, send work
 * back to the model's SaveChanges or CancelChanges. Dispose calls BeforeDisposeComponents, which
 * removes the handlers and disposes the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Common.Net;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageSMTP : ConfigPageBase, IConfigPage
    {
        #region Variables Declaration

        /// <summary>
        /// Stays null until the first LoadData creates it, so Uninitialize and PageSMTP_Validating
        /// check for null before using it.
        /// </summary>
        private PmodSMTP pmodSMTP = null;        

        #endregion Variables Declaration

        #region Constructors and Destructor

        public PageSMTP()
        {
            InitializeComponent();
        }

        #endregion Constructors and Destructor
        #region Properties

        /// <summary>
        /// Reads PresentationModel directly, so LoadData must have run before the base class asks
        /// for this value.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return PresentationModel.IsUnsavedChanges;
            }
        }

        protected PmodSMTP PresentationModel
        {
            get
            {
                return pmodSMTP;
            }
            set
            {
                pmodSMTP = value;
            }
        }

        #endregion Properties
        #region Methods

        /// <summary>
        /// Each subscription here has a matching unsubscribe in Uninitialize. The binding source is
        /// registered with the base class under the SmtpInfo type, and RemoveBindingSourceInstance
        /// undoes that.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodSMTP(model);
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);

            AddBindingSourceInstance<SmtpInfo>(settingsBindingSource);
        }

        /// <summary>
        /// Removing the handlers works even with new delegate instances, because delegate equality
        /// compares target and method. It happens before the model is disposed, so the model keeps
        /// no references to this page's handlers.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);

                PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<SmtpInfo>();
        }

        /// <summary>
        /// Runs first inside the designer Dispose. It sets ControlDisposing so that
        /// chkLogin_CheckedChanged stops touching panLogin while the controls are being torn down.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// Wraps the model's single SelectedSmtpInfo in a one-item BindingList. The designer
        /// bindings for Host, Port, Login, Password, FromAddress, UseLogin and EnableSSL then bind
        /// to that record.
        /// </summary>
        private void InitDataBindingSource()
        {
            SafeSetBindingListToBindingSource(settingsBindingSource, new BindingList<SmtpInfo>() { PresentationModel.SelectedSmtpInfo });
        }

        /// <summary>
        /// When called from a non-UI thread, it re-invokes itself through Invoke. The re-invoked
        /// call then takes the else branch on the UI thread.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(callback, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        /// <summary>
        /// The login name and password fields in panLogin are usable only while the login box is
        /// checked.
        /// </summary>
        private void EnableLoginControls()
        {
            panLogin.Enabled = chkLogin.Checked;
        }

        /// <summary>
        /// Repeats the designer limits: 50 characters for the host, 30 for the login, 20 for the
        /// password and 100 for the address.
        /// </summary>
        private void InitControlsRange()
        {
            txtSMTPServer.Properties.MaxLength = 50;
            txtLoginName.Properties.MaxLength = 30;
            txtPassword.Properties.MaxLength = 20;
            txtReplyAddress.Properties.MaxLength = 100;
        }

        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }

        #endregion Methods
        #region Interface Implementation

        #region IConfigPage Members

        /// <summary>
        /// The first call builds the model and subscribes the handlers. Later calls reuse the model
        /// and only reload its data, so handlers are never subscribed twice.
        /// </summary>
        public void LoadData(PmodConfigManager model)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.LoadData();
        }
        #endregion IConfigPage Members

        #endregion Interface Implementation

        #region Events

        /// <summary>
        /// After a save, pending control edits are committed and the sources are reset. Both
        /// buttons are then disabled because nothing is left unsaved.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
            }
            else
            {
                this.EndEditBindingSources();
                this.ResetEditBindingSources();

                ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// Discards pending edits instead of committing them. If the cancel completes while the
        /// page is disposing, the button update is skipped.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
            }
            else
            {
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();

                if (Disposing)
                {
                    return;
                }

                ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// Only the first message in the list is shown.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// EnableLoginControls runs after the rebinding, so panLogin follows the new record's
        /// UseLogin value. Both buttons start disabled.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            InitControlsRange();
            InitDataBindingSource();
            EnableLoginControls();
            
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// Any edit to the bound record enables both Apply and Cancel.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Only the first error in the list is shown to the user.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void chkLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing)
            {
                return;
            }

            EnableLoginControls();
        }

        /// <summary>
        /// If IsSaveOK fails, the handler returns without saving. The buttons stay enabled and the
        /// changes remain pending.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                    {
                        return;
                    }

                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Runs only when there are unsaved changes. While the model is adding a new record, no
        /// prompt appears and result stays No, so the changes are cancelled. Answering Yes saves
        /// only if IsSaveOK passes; otherwise e.Cancel is set and focus stays on the page.
        /// Answering Cancel also sets e.Cancel.
        /// </summary>
        private void PageSMTP_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            CustomDialogResult result = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel,
                                                   MessageBoxIcon.Question);
            }
            switch (result)
            {
                case CustomDialogResult.Yes:
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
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

        #endregion Events
    }
}
