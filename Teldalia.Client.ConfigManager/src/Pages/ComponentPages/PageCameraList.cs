using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageCameraList : ConfigPageBase
    {
        private PmodCameraList pmodCameraList;
        private bool closeAfterSave;

        public PageCameraList()
        {
            InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// Load data to be displayed in all controls by the given Camera List.
        /// </summary>
        /// <param name="model">The config managers presentation model.</param>
        /// <param name="cameraList">The camera list.</param>
        /// <param name="devices">Devices</param>
        public void LoadData(PmodConfigManager model, CameraList cameraList,
            List<Device> devices, bool close)
        {
            // The presentation model and its event subscriptions are created once on the first
            // load; later loads reuse them and only swap the data.
            if (PresentationModel == null)
                Initialize(model);

            // When true, a successful save or a cancel closes the hosting popup just as it does
            // for a new list.
            closeAfterSave = close;

            // Update the presentation model layer
            PresentationModel.LoadData(cameraList, devices);
        }

        /// <summary>
        /// Load data to be displayed as a new Camera List.
        /// </summary>
        /// <param name="model">The config managers presentation model.</param>
        /// <param name="devices">Devices</param>
        public void LoadNewData(PmodConfigManager model, List<Device> devices)
        {
            if (PresentationModel == null)
                Initialize(model);


            // Update the presentation model layer
            PresentationModel.AddNew(devices);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Recurrence page as default in tab stop control.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        /// <summary>
        /// Presentation model layer object.
        /// </summary>
        protected PmodCameraList PresentationModel 
        { 
            get { return pmodCameraList; }
            set { pmodCameraList = value; }
        }

        #endregion

        #region Private Methods

        private void InitDataBindingSource()
        {
            // The binding source is given a one-item list holding the selected camera list, so the
            // name editor always binds to that single object.
            var dataSource = new BindingList<CameraList> { PresentationModel.SelectedCameraList };

            SafeSetBindingListToBindingSource(cameraListBindingSource, dataSource);
        }

        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodCameraList(model);
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;

            // Registers the binding source with the base page so its end, cancel and reset edit
            // helpers cover it.
            AddBindingSourceInstance<CameraList>(cameraListBindingSource);
        }

        /// <summary>
        /// Unsubscribes every handler added in Initialize before disposing the model, so a later
        /// model event cannot reach a disposed page. Safe to call when no model was ever created.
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

                PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<CameraList>();
        }

        /// <summary>
        /// Invoke all events before disposing the controls.
        /// </summary>
        /// <param name="disposing">If must be disposed the controls.</param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // The flag is set before Uninitialize so the base page already sees the dispose state
            // while the model is being torn down.
            ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// Change Enable property in the buttons.
        /// </summary>
        /// <param name="enableApply">Is Enable Apply button?</param>
        /// <param name="enableCancel">Is Enable Cancel button?</param>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events can arrive off the UI thread; the call is marshalled because the
            // buttons may only be touched on the thread that created them.
            if (InvokeRequired)
            {
                var d = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(d, new object[] {enableApply, enableCancel});
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void SaveChanges()
        {
            // Save the new or the changed camera list
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
            }
            else
            {
                PresentationModel.SaveChanges();
            }
        }

        private void CancelChanges()
        {
            if (PresentationModel.IsAddingNew)
                PresentationModel.CancelNew();             // Dismiss new camera list
            else
                PresentationModel.CancelChanges();         // Undo selected camera list
        }

        #endregion

        #region Events

        /// <summary>
        /// Occured when all data associated to selected Camera List has finished to save.
        /// </summary>
        /// <param name="sender">Object instance.</param>
        /// <param name="e">Event with arguments.</param>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Re-entered on the UI thread because the handler changes bindings, focus and may
            // dispose the page.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // Bindings are ended and reset before any close or refocus, so the saved values are
            // committed to the bound CameraList and the editors show the stored state.
            EndEditBindingSources();
            ResetEditBindingSources();

            // In the case of the new camera list the dialog must be closed
            if (closeAfterSave || PresentationModel.IsAddingNew)
            {
                var popupForm = FindForm() as IPopupForm;
                if (popupForm != null)
                {
                    popupForm.DialogResult = DialogResult.OK;
                    popupForm.DialogValue = PresentationModel.SelectedCameraList;
                }

                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);

                // After a save that keeps the page open, focus moves to the next control after the
                // buttons, and both buttons are disabled until the data changes again.
                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            CancelEditBindingSources();
            ResetEditBindingSources();

            // Runs after the binding sources are cancelled and reset, so the edits are rolled back
            // even when the page is already being torn down; only the close-or-refocus step is
            // skipped.
            if (Disposing)
                return;

            // In the case of the new camera list the dialog must be closed
            if (closeAfterSave || PresentationModel.IsAddingNew)
            {
                var popupForm = FindForm() as IPopupForm;
                if (popupForm != null)
                    popupForm.DialogResult = DialogResult.Cancel;

                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);

                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown; the list is assumed to hold at least one entry.
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// Occured when the data of a new Camera List is selected to be displayed in the screen.
        /// </summary>
        /// <param name="selectedObject">Selected object.</param>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitDataBindingSource();

            // In the case of the new Camera List the Cancel button must be shown
            // to be used to close the dialog
            if (closeAfterSave || PresentationModel.IsAddingNew)
                ChangeButtonStatus(true, true);
            else
                ChangeButtonStatus(false, false);
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown; the list is assumed to hold at least one
            // entry.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void PageCameraList_Validating(object sender, CancelEventArgs e)
        {
            // Validating can fire before LoadData or LoadNewData has created the presentation
            // model, so a null model simply lets focus leave.
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
                return;

            // Asks the user if the unsaved changes can be saved or canceled.
            CustomDialogResult dialogResult = CustomDialogResult.No;
            // For a new camera list no question is asked: the result stays No, so leaving the page
            // drops the unsaved new list through CancelChanges.
            if (!PresentationModel.IsAddingNew)
            {
                dialogResult = CustomMessageBox.Show(Resources.ChangedPropertySaveIt,
                    Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (dialogResult)
            {
                case CustomDialogResult.Yes:
                    // Validate the data before trying to saving it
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

                // Cancel in the prompt keeps focus on the page and leaves the changes neither
                // saved nor undone.
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // An Apply that fails validation does nothing more; the buttons stay enabled
                    // and the edits remain.
                    if (!PresentationModel.IsSaveOK())
                        return;

                    SaveChanges();
                    break;

                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        #endregion

        #region Dispose Methods

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The model is unhooked and disposed before the designer components and the base
            // control are released.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
    }
}
