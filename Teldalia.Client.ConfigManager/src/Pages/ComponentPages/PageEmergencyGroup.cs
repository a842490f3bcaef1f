/*
 * Edits one emergency group: its description is bound to a text box and its hosts are listed with
 * check boxes, while a PmodEmergencyGroup presentation model does all loading, assigning, saving
 * and cancelling. The first LoadData or LoadNewData call creates the model and subscribes to its
 * events. SelectedObjectChanged then fills the binding source and sets the Apply and Cancel
 * buttons, and ViewsChanged rebinds the host list. Apply, Cancel and leaving the page with unsaved
 * changes go through SaveChanges or CancelChanges, which choose the new-item or edit path from
 * IsAddingNew. Dispose calls BeforeDisposeComponents first, which unsubscribes and disposes the
 * model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	public partial class PageEmergencyGroup : ConfigPageBase, IConfigPage
	{
        #region Fields

        /// <summary>
        /// Null until the first LoadData or LoadNewData call; most handlers below dereference it
        /// without a check.
        /// </summary>
        private PresentationModel.ConfigManager.PmodEmergencyGroup pmodEmergencyGroup;

        #endregion Fields

        #region Constructions

        public PageEmergencyGroup()
        {
            InitializeComponent();
        }

        #endregion Constructions

        #region Properties

        /// <summary>
        /// Returns null while no data has been loaded yet.
        /// </summary>
        public EmergencyGroup SelectedEmergencyGroup
        {
            get
            {
                if (PresentationModel == null)
                {
                    return null;
                }
                return PresentationModel.SelectedEmergencyGroup;
            }
        }

        protected PresentationModel.ConfigManager.PmodEmergencyGroup PresentationModel
        {
            get { return pmodEmergencyGroup; }
            set { pmodEmergencyGroup = value; }
        }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Wraps the single selected group in a one-element list so the binding source has a list
        /// to bind to; txtDescription is bound to its Description with OnPropertyChanged, so edits
        /// reach the entity as they are typed.
        /// </summary>
        private void InitDataBindingSource()
        {
            List<EmergencyGroup> groupList = new List<EmergencyGroup>();
            groupList.Add(PresentationModel.SelectedEmergencyGroup);

            SafeSetBindingListToBindingSource(emrGroupBindingSource, new BindingList<EmergencyGroup>(groupList));
        }

        /// <summary>
        /// Called on every ViewsChanged, so the tree list always shows the model's current Views
        /// collection.
        /// </summary>
        private void RefreshHostList()
        {
            lstHosts.DataSource = PresentationModel.Views;
            lstHosts.CustomRefreshDataSource(false);
        }

        /// <summary>
        /// Runs once per page, because both load methods only call it while PresentationModel is
        /// null. Every subscription made here must be undone in Uninitialize, or the model keeps
        /// references to a disposed page.
        /// </summary>
        private void Initialize(PresentationModel.ConfigManager.PmodConfigManager model)
        {
            PresentationModel = new PresentationModel.ConfigManager.PmodEmergencyGroup(model);
            PresentationModel.SelectedObjectChanged +=
                PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged +=
                PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError +=
                PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished +=
                PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished +=
                PresentationModel_CancelChangesFinished;
            PresentationModel.ViewsChanged += PresentationModel_ViewsChanged;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;

            // Registers the binding source with the base class, so the EndEdit, CancelEdit and
            // Reset calls in the finish handlers also cover it.
            AddBindingSourceInstance<EmergencyGroup>(emrGroupBindingSource);
        }

        /// <summary>
        /// Also safe when nothing was ever loaded: the null check skips the model, and the binding
        /// source registration is removed either way.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -=
                    PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -=
                    PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -=
                    PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -=
                    PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -=
                    PresentationModel_CancelChangesFinished;
                PresentationModel.ViewsChanged -= PresentationModel_ViewsChanged;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<EmergencyGroup>();
        }

        /// <summary>
        /// Runs from Dispose before the designer components are released. ControlDisposing is set
        /// first so the check-box handler ignores events raised during teardown.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Model events can arrive off the UI thread. In that case the call is re-run on the UI
        /// thread through Invoke, because the buttons may only be changed there.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback d = ChangeButtonStatus;
                Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void InitControlsRange()
        {
            txtDescription.Properties.MaxLength = 100;
        }

        /// <summary>
        /// For a new item, both buttons are enabled at once, so it can be applied or cancelled
        /// without any edit. For an existing item, both stay disabled until EditableDataChanged
        /// reports an edit.
        /// </summary>
        private void InitPageData()
        {
            InitControlsRange();
            InitDataBindingSource();

            if (PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(true, true);
            }
            else
            {
                ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// The model reports the outcome through SaveChangesFinished, which resets the page state.
        /// </summary>
        private void SaveChanges()
        {
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
            }
            else
            {
                PresentationModel.SaveChanges();
            }
        }

        /// <summary>
        /// The model reports the outcome through CancelChangesFinished.
        /// </summary>
        private void CancelChanges()
        {
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
            }
            else
            {
                PresentationModel.CancelChanges();
            }
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// A model passed on later calls is ignored, because the model created on the first call is
        /// reused.
        /// </summary>
        public void LoadData(PresentationModel.ConfigManager.PmodConfigManager model, EmergencyGroup emergencyGroup)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            PresentationModel.LoadData(emergencyGroup);
        }

        public void LoadNewData(PresentationModel.ConfigManager.PmodConfigManager model)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            PresentationModel.AddNew();
        }

        #endregion Public Methods

        #region Event Handlers

        /// <summary>
        /// For a new item, the saved group is handed back to the popup form as DialogValue with OK,
        /// and the page disposes itself. For an existing item, the buttons are disabled again until
        /// the next edit.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender,
            EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new[] { sender, e });
            }
            else
            {
                EndEditBindingSources();
                ResetEditBindingSources();

                if (PresentationModel.IsAddingNew)
                {
                    IPopupForm i = FindForm() as IPopupForm;

                    if (i != null)
                    {
                        i.DialogResult = DialogResult.OK;
                        i.DialogValue = PresentationModel.SelectedEmergencyGroup;
                    }

                    Dispose();
                }
                else
                {
                    ChangeButtonStatus(false, false);
                }
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender,
            EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new[] { sender, e });
            }
            else
            {
                CancelEditBindingSources();
                ResetEditBindingSources();

                // If the control is already being torn down, stop here, so Dispose is not called
                // again and no buttons are touched.
                if (Disposing)
                {
                    return;
                }

                if (PresentationModel.IsAddingNew)
                {
                    IPopupForm i = FindForm() as IPopupForm;

                    if (i != null)
                    {
                        i.DialogResult = DialogResult.Cancel;
                    }

                    Dispose();
                }
                else
                {
                    ChangeButtonStatus(false, false);
                }
            }
        }

        private void PresentationModel_ViewsChanged(object sender,
            EventArgs e)
        {
            RefreshHostList();
        }

        private void PresentationModel_MessageRaised(object sender, 
            MessageRaisedEventArgs e)
        {
            // Only the first message in the list is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        void PresentationModel_SelectedObjectChanged(object selObj)
        {
            InitPageData();
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown, as an information box.
            CustomMessageBox.Show(errorList[0].ErrorMessage, 
                Resources.MsgTitleInformation,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion Event Handlers

        /// <summary>
        /// For an existing item with unsaved changes, the user chooses Yes to save, No to discard,
        /// or Cancel to stay. A new item gets no prompt: dialogResult stays No, so leaving the page
        /// calls CancelNew. Setting e.Cancel keeps focus on the page.
        /// </summary>
        private void PageEmergencyGroup_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            CustomDialogResult dialogResult = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
            {
                dialogResult = CustomMessageBox.Show(Resources.ChangedPropertySaveIt,
                    Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (dialogResult)
            {
                case CustomDialogResult.Yes:
                    // A failed IsSaveOK blocks leaving the page, so unsaved changes can't slip
                    // away.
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

        /// <summary>
        /// Ignored while the page is being disposed or is hidden, so teardown and off-screen
        /// refreshes can't change assignments.
        /// </summary>
        private void itemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlDisposing || !Visible)
            {
                return;
            }

            if (lstHosts.FocusedNode == null)
            {
                return;
            }

            // The cast assumes every record in the list is a ListCheckItem from the model's Views.
            var item = (PresentationModel.ConfigManager.PmodEmergencyGroup.ListCheckItem)lstHosts.GetDataRecordByNode(lstHosts.FocusedNode);

            // Check still holds the value from before the click. An unchecked record therefore
            // means the user just ticked it, and the host is assigned; a checked record means it
            // is unassigned.
            if (!item.Check)
            {
                // Add the host to the item.
                PresentationModel.AssignHostToGroup(item.EmergencyAgent);
            }
            else
            {
                // Remove the host from the item.
                PresentationModel.UnassignHostFromGroup(item.EmergencyAgent);
            }
        }

        private void lstHosts_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (!ControlDisposing && Visible)
            {
            }
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // Nothing is saved, and the buttons stay enabled, while IsSaveOK fails.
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
    }
}
