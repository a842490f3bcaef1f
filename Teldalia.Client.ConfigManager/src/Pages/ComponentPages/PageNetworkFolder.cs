/*
 * Edits one NetworkDrive entity through a PmodNetworkFolder presentation model that is created on
 * the first LoadData or LoadNewData call and torn down from Dispose. The designer binds the path,
 * login, password and description editors to networkFolderBindingSource, and InitDataBindingSource
 * points that source at the model's selected drive, so typing updates the entity directly.
 * Presentation model events then drive the page: edits enable Apply/Cancel, save or cancel
 * completion either closes a hosting popup or disables the buttons, and a connection test result
 * is shown in grpConnectionTest. The test is asynchronous: butTest_Click locks the controls and
 * starts the spinner, and the completion event unlocks them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using ConfigManagerProp = Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageNetworkFolder : ConfigPageBase
    {
        /// <summary>
        /// Cast to Environment.SpecialFolder and written into the folder dialog's private
        /// rootFolder field, so the browser opens at that shell location.
        /// </summary>
        private const int CsidlNetwork = 0x12;

        /// <summary>
        /// Backing field for PresentationModel; stays null until Initialize runs, which LoadData,
        /// LoadNewData and Validating all check for.
        /// </summary>
        private PmodNetworkFolder pmodNetworkFolder;

        /// <summary>
        /// Hides the base class member with `new`, so callers typed as PageNetworkFolder get the
        /// PmodNetworkFolder instance.
        /// </summary>
        public new PmodNetworkFolder PresentationModel
        {
            get { return pmodNetworkFolder; }
            protected set { pmodNetworkFolder = value; }
        }

        public PageNetworkFolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports true while the model holds unsaved edits.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        /// <summary>
        /// Wraps the single selected drive in a one-item BindingList so the designer bindings,
        /// which update on every property change, edit that object itself.
        /// </summary>
        private void InitDataBindingSource()
        {
            this.SafeSetBindingListToBindingSource(networkFolderBindingSource,
                                              new BindingList<NetworkDrive>
                                                  { PresentationModel.SelectedNetworkDrive });
        }

        /// <summary>
        /// Creates the model and subscribes seven handlers; the same seven are removed in
        /// Uninitialize. It also registers the binding source with the page's binding helpers.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodNetworkFolder(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;

            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            PresentationModel.NetFolderConnectionTestCompleted += PresentationModel_NetFolderConnectionTestCompleted;

            this.AddBindingSourceInstance<NetworkDrive>(networkFolderBindingSource);
        }

        /// <summary>
        /// Unsubscribes before disposing the model so no event reaches a page that is going away;
        /// the binding source registration is removed even when no model was ever created.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;

                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.NetFolderConnectionTestCompleted -= PresentationModel_NetFolderConnectionTestCompleted;

                PresentationModel.Dispose();
            }

            this.RemoveBindingSourceInstance<NetworkDrive>();
        }

        /// <summary>
        /// Runs first in Dispose, ahead of the designer components being disposed, so the model is
        /// released while the controls still exist.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            // Indicate to the pmod that it is being disposed before preforming real Dispose
            ControlDisposing = disposing;
            Uninitialize();
        }

        #region Control Initialize Methods
        /// <summary>
        /// Model events may arrive off the UI thread, so the call re-enters itself through Invoke
        /// before touching the buttons.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                var value = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(value, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.GetButton(PageButton.Apply).Enabled = enableApply;
                pageButtons1.GetButton(PageButton.Cancel).Enabled = enableCancel;
            }
        }

        /// <summary>
        /// When hosted directly in a PopupForm (exact type, not a subclass) it toggles every
        /// top-level control of that form, so the popup's own controls are locked too; otherwise
        /// only this page's controls change.
        /// </summary>
        private void EnableControls(bool enable)
        {
            if (ParentForm != null && ParentForm.GetType() == typeof(PopupForm))
            {
                foreach (Control control in ParentForm.Controls)
                {
                    control.Enabled = enable;
                }
            }
            else
            {
                foreach (Control control in Controls)
                {
                    control.Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Edit cotrols range
        /// </summary>
        private void InitControlsRange()
        {
            // Re-applied each time the selected object changes; the password limit of 64 here
            // replaces the 20 set in the designer.
            txtNetworkPath.Properties.MaxLength = 255;
            txtLoginID.Properties.MaxLength = 30;
            txtLoginPassword.Properties.MaxLength = 64;
            txtDescription.Properties.MaxLength = 100;
        }
        #endregion
        
        #region Save Method
        /// <summary>
        /// A new entity is committed with EndNew and an existing one with SaveChanges; the two
        /// paths are exclusive.
        /// </summary>
        private void SaveChanges()
        {
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
                return;
            }

            PresentationModel.SaveChanges();
        }
        #endregion

        #region Cancel Method
        /// <summary>
        /// Mirrors SaveChanges: a pending new entity is discarded with CancelNew, otherwise edits
        /// are rolled back.
        /// </summary>
        private void CancelChanges()
        {
            if(PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
            }
            else
            {
                PresentationModel.CancelChanges();
            }
        }
        #endregion

        #region Data Binging
        /// <summary>
        /// Loads data for existing entity
        /// This method should be used when displaying
        /// already existing entity in the page
        /// </summary>
        /// <param name="model">Model data object</param>
        /// <param name="networkDrive">NetworkDrive object holding data for existing entity</param>
        public void LoadData(PmodConfigManager model, NetworkDrive networkDrive)
        {
            // The first load creates the model; later loads reuse it and only replace the shown
            // drive.
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.LoadData(networkDrive);
        }

        /// <summary>
        /// Loads data for new entity
        /// This method should be used when displaying
        /// page for creating new entity
        /// </summary>
        /// <param name="model">Model data object</param>
        public void LoadNewData(PmodConfigManager model,Server server)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            // Starts a new entity for the given server; SelectedObjectChanged then enables both
            // buttons.
            PresentationModel.AddNew(server);
        }
        #endregion

        #region PresentationModel Events
        /// <summary>
        /// Binding edits are ended before the reset so pending editor values are not lost. For a
        /// new entity the hosting popup receives OK and the saved drive, then the page disposes
        /// itself; for an existing one both buttons are disabled.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            EndEditBindingSources();
            ResetEditBindingSources();

            if (PresentationModel.IsAddingNew)
            {
                var pop = FindForm() as Shared.Interfaces.IPopupForm;
                if (pop != null)
                {
                    pop.DialogResult = DialogResult.OK;
                    pop.DialogValue = PresentationModel.SelectedNetworkDrive;
                }
                Dispose();
            }
            else
            {
                this.ChangeButtonStatus(false, false);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            CancelEditBindingSources();
            ResetEditBindingSources();

            // If the cancel finished during disposal, it stops after clearing the binding state
            // and does not touch the popup or the buttons.
            if (Disposing)
            {
                return;
            }

            if (PresentationModel.IsAddingNew)
            {
                var pop = FindForm() as Shared.Interfaces.IPopupForm;
                if (pop != null)
                    pop.DialogResult = DialogResult.Cancel;

                Dispose();
            }
            else
            {
                this.ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// Only the first message of the list is shown.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            // Reads the editor text before rebinding; txtNetworkPath_TextChanged recomputes this
            // when the rebinding changes the text.
            grpConnectionTest.Enabled = PresentationModel.IsUncPath(txtNetworkPath.Text);

            this.InitControlsRange();
            this.InitDataBindingSource();

            // An existing drive starts with both buttons disabled until an edit arrives; a new one
            // starts with both enabled so it can be applied or dropped at once.
            if (!PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            this.ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Only the first validation error is shown.
        /// </summary>
        private void PresentationModel_ValidationError(System.Collections.Generic.List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage, ConfigManagerProp.Resources.MsgTitleInformation,
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Undoes what butTest_Click set up: controls re-enabled and spinner stopped. A failure
        /// shows the trimmed message with the code in brackets, so message "Failed " with code 7
        /// reads "Failed (7)".
        /// </summary>
        private void PresentationModel_NetFolderConnectionTestCompleted(object sender, NetFolderTestEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<NetFolderTestEventArgs>(PresentationModel_NetFolderConnectionTestCompleted), sender, e);
                return;
            }

            this.EnableControls(true);

            loadingCircle1.Active = false;
            loadingCircle1.Visible = false;

            if (e.IsSuccess)
            {
                lblTestResult.ForeColor = System.Drawing.Color.Green;
                lblTestResult.Text = ConfigManagerProp.Resources.Success;
                lblTestResult.Visible = true;
            }
            else
            {
                lblTestResult.ForeColor = System.Drawing.Color.Red;
                lblTestResult.Text = string.Format("{0} ({1})", e.ErrorMessage.Trim(), e.ErrorCode);
                lblTestResult.Visible = true;
            }
        }
        #endregion

        #region Controls Events
        /// <summary>
        /// The dialog root is set by reflection on a private field; if that field is not found, the
        /// dialog is disposed without being shown. A chosen path goes into EditValue, which updates
        /// NetworkPath through the binding and raises TextChanged.
        /// </summary>
        private void txtNetworkPath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.Description = ConfigManagerProp.Resources.MsgSelectNetworkFolder;
            folderBrowserDialog.ShowNewFolderButton = false;

            var rootFolder = folderBrowserDialog.GetType().GetField("rootFolder",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (rootFolder != null)
            {
                rootFolder.SetValue(folderBrowserDialog, (Environment.SpecialFolder)CsidlNetwork);
            }
            else
            {
                folderBrowserDialog.Dispose();
                return;
            }

            var result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtNetworkPath.EditValue = folderBrowserDialog.SelectedPath;
            }

            folderBrowserDialog.Dispose();
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Cancel:
                    CancelChanges();
                    break;
                // Saving happens only after IsSaveOK passes; otherwise the click does nothing
                // more.
                case PageButton.Apply:
                    if (!PresentationModel.IsSaveOK())
                        return;

                    SaveChanges();
                    break;
            }
        }

        /// <summary>
        /// Nothing is asked when there is no model or no unsaved change, and focus may leave
        /// freely.
        /// </summary>
        private void PageNetworkFolder_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            CustomDialogResult confirmResult = CustomDialogResult.No;
            // A new entity gets no prompt: confirmResult stays No, so leaving the page discards it
            // through CancelChanges.
            if (!PresentationModel.IsAddingNew)
            {
                confirmResult = CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt,
                                                      Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave,
                                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }     

            switch (confirmResult)
            {
                // Do Apply
                case CustomDialogResult.Yes:
                    // Setting e.Cancel keeps focus on the page while the data is invalid, so the
                    // user can correct it.
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }

                    SaveChanges();
                    break;
                // Do Cancel
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                // Cancel in the prompt keeps focus here and leaves the edits as they are.
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        private void butTest_Click(object sender, EventArgs e)
        {
            // An empty login or password is passed as null; rdoOnServer picks where the test runs,
            // and rdoOnClient is the other choice in the same radio group.
            try
            {
                PresentationModel.TestConnection(txtNetworkPath.Text,
                                                 string.IsNullOrEmpty(txtLoginID.Text) ? null : txtLoginID.Text,
                                                 string.IsNullOrEmpty(txtLoginPassword.Text) ? null : txtLoginPassword.Text,
                                                 rdoOnServer.Checked);
            }
            catch(Exception ex)
            {
                // If starting the test throws, it is logged and reported, and the controls stay
                // enabled because the lock-out below is never reached.
                LogWriter.WriteLogEntry(ex);
                CustomMessageBox.Show(this, ConfigManagerProp.Resources.MsgCanntTestNetFolder, ex.ToString(),
                                            ConfigManagerProp.Resources.NetworkFolder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Locks the page and shows the spinner until NetFolderConnectionTestCompleted arrives;
            // the previous result is hidden meanwhile.
            EnableControls(false);
            loadingCircle1.Visible = true;
            loadingCircle1.Active = true;
            lblTestResult.Visible = false;
        }

        private void txtNetworkPath_TextChanged(object sender, EventArgs e)
        {
            // Any path change hides the now stale result and re-checks whether the test group may
            // be used.
            lblTestResult.Visible = false;
            grpConnectionTest.Enabled = PresentationModel.IsUncPath(txtNetworkPath.Text);
        }
        #endregion
    }
}
