/*
 * A settings page for the failover setup of one server: two storage-server choices for the
 * selected node, a read-only grid of device failover pairs, a failover start-on choice and a check
 * duration from 1 to 60. The first LoadData call builds a PmodSSFailover and subscribes to its
 * events, and every allowed call asks it to load a server. The model's SelectedObjectChanged then
 * binds the designer's binding sources, grid and lookups to its collections. The Apply and Cancel
 * buttons, and leaving the page with pending edits, go through the model's SaveChanges or
 * CancelChanges, whose finished events reset the bindings and disable both buttons. Disposal
 * unsubscribes from the model and disposes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageSSFailover : ConfigPageBase
    {
        //Declare PresentationModel here
        private PmodSSFailover pmodSSFailover;

        public PageSSFailover()
        {
            InitializeComponent();
            // Set after InitializeComponent, because helpTipIcon1 only exists once the designer
            // code has run.
            helpTipIcon1.TipTitle = Properties.Resources.FaultTypeTitle;
            helpTipIcon1.TipContents = Properties.Resources.FaultTypeTooltip;
        }

        /// <summary>
        /// Follows the model's unsaved-changes flag, so it depends on PresentationModel having been
        /// created by LoadData.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        private PmodSSFailover PresentationModel
        {
            get { return pmodSSFailover; }
            set { pmodSSFailover = value; }
        }

        /// <summary>
        /// Each selected object is wrapped in a one-item BindingList so the designer bindings
        /// (FirstSSID and SecondSSID on failoverBindingSource, FailoverCheckDuration and
        /// FailoverStartOn on serverBindingSource) edit that object directly. Both storage-server
        /// combos and the grid's lookup editor share FailoverServers as their item list.
        /// </summary>
        private void InitDataBindingSource()
        {
            //Server bindingsource
            SafeSetBindingListToBindingSource(failoverBindingSource, new BindingList<NodeFailover>() { PresentationModel.SelectedSSNodeFailover });
            SafeSetBindingListToBindingSource(serverBindingSource, new BindingList<Server>() { PresentationModel.SelectedServer });

            lstDeviceNodeFailovers.DataSource = PresentationModel.DeviceNodeFailovers;
            lstDeviceNodeFailovers.CustomRefreshDataSource(false);
            this.repLookUpEditFailoverSS.DataSource = PresentationModel.FailoverServers;
            this.repLookUpEditFailoverSS.EditValueChanged += new EventHandler(repLookUpEditFailoverSS_EditValueChanged);
            this.cboFirstSSFailover.Properties.DataSource = PresentationModel.FailoverServers;
            this.cboSecondSSFailover.Properties.DataSource = PresentationModel.FailoverServers;

            cboFailoverStartOn.Properties.DataSource = PresentationModel.FailoverStartOnTypes;
        }

        /// <summary>
        /// Every handler is attached before the model's first LoadData, so the events raised by
        /// that first load already reach this page.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodSSFailover(model);
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);

            PresentationModel.FailoverServersReloaded += new EventHandler(PresentationModel_FailoverServersReloaded);
            PresentationModel.DeviceNodeFailoversReloaded += new EventHandler(PresentationModel_DeviceNodeFailoversReloaded);
            PresentationModel.SSNodeFailoversReloaded += new EventHandler(PresentationModel_SSNodeFailoversReloaded);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);

            //Add instance of presentation model into RA bindingsource collection
            AddBindingSourceInstance<PmodSSFailover>(serverBindingSource);
        }

        /// <summary>
        /// The null check covers a page disposed before LoadData ever ran, when no model exists.
        /// The handlers removed here match those added in Initialize.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                RemoveBindingSourceInstance<PmodSSFailover>();

                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;

                PresentationModel.FailoverServersReloaded -= new EventHandler(PresentationModel_FailoverServersReloaded);
                PresentationModel.DeviceNodeFailoversReloaded -= new EventHandler(PresentationModel_DeviceNodeFailoversReloaded);
                PresentationModel.SSNodeFailoversReloaded -= new EventHandler(PresentationModel_SSNodeFailoversReloaded);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);

                PresentationModel.Dispose();
            }
        }

        /// <summary>
        /// Called from the designer's Dispose before the components are disposed, so the model is
        /// detached while the bound controls still exist.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// When called from a thread other than the UI thread, the call is re-sent through Invoke
        /// so the buttons are only changed on the thread that owns them.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (InvokeRequired)
            {
                ChangeButtonCallback cb = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(cb, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void SaveChanges()
        {
            // Save changes
            PresentationModel.SaveChanges();
        }

        private void CancelChanges()
        {
            // Undo changes
            PresentationModel.CancelChanges();
        }

        /// <summary>
        /// Public method for child form loading data into grid and display form based on differnt models.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="server"></param>
        public void LoadData(PmodConfigManager model, Server server)
        {
            // The first call creates the model. Later calls return early while edits are pending.
            // For example, after a change to server A, LoadData for server B leaves A's values on
            // screen until they are saved or cancelled.
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            else if (PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            PresentationModel.LoadData(server);                        
        }

        #region Events fired from Presentation Model

        /// <summary>
        /// Runs on the UI thread. Pending binding edits are committed before the reset, and both
        /// buttons are disabled because nothing is left unsaved.
        /// </summary>
        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            EndEditBindingSources();
            ResetEditBindingSources();
            ChangeButtonStatus(false, false);

            // Set focus on pageButtons1, then set tabstop by moving forward 1 from pageButtons1
            // This will keep tabstop on the same level when control is disposing/being disposed
            Focus();
            // The arguments mean forward, tab-stop controls only, nested controls included, and
            // wrap around at the end.
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }
            // Pending binding edits are discarded rather than committed, so the controls show the
            // model's restored values.
            CancelEditBindingSources();
            ResetEditBindingSources();

            // Don't focus/change tabstop when control is disposing/being disposed
            if (Disposing)
            {
                // During disposal only the binding state is reset. The buttons and focus are left
                // alone.
                return;
            }

            ChangeButtonStatus(false, false);

            // Set focus on pageButtons1, then set tabstop by moving forward 1 from pageButtons1
            // This will keep tabstop on the same level when control is disposing/being disposed
            Focus();
            SelectNextControl(pageButtons1, true, true, true, true);
        }

        void PresentationModel_SSNodeFailoversReloaded(object sender, EventArgs e)
        {
            // The selected node's failover object is rebound so both combos show the reloaded
            // values.
            SafeSetBindingListToBindingSource(failoverBindingSource, new BindingList<NodeFailover>() { PresentationModel.SelectedSSNodeFailover });
        }

        void PresentationModel_DeviceNodeFailoversReloaded(object sender, EventArgs e)
        {
            // Don't do anything when control is disposing/being disposed
            if (Disposing)
            {
                return;
            }
            // Skipped during disposal. Otherwise the grid is pointed at the new collection and
            // refreshed.
            lstDeviceNodeFailovers.DataSource = PresentationModel.DeviceNodeFailovers;
            lstDeviceNodeFailovers.CustomRefreshDataSource(true);
        }

        void PresentationModel_FailoverServersReloaded(object sender, EventArgs e)
        {
        }

        void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any edit in the model enables both Apply and Cancel until a save, cancel or new
            // selection disables them again.
            ChangeButtonStatus(true, true);
        }

        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message in the list is shown.
            e.Messages[0].ShowMessageBox(this);
        }
        #endregion

        void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitDataBindingSource();
            // A newly selected object has no edits yet, so both buttons start disabled.
            ChangeButtonStatus(false, false);
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first error is shown, as an information box.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        #region Events fired from Controls on the page

        void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                // If IsSaveOK fails, nothing is saved and the buttons stay enabled, so the user
                // can correct the data and try again. Other button types fall through without
                // action.
                case PageButton.Apply:
                    // Validate data before saving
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
        /// Runs when focus leaves the page. Without a model or pending edits there is nothing to
        /// ask about.
        /// </summary>
        void PageSSFailover_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            CustomDialogResult result = CustomDialogResult.No;
            // When the model is adding a new item, no prompt appears and the result stays No, so
            // the pending changes are cancelled.
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // Validate data before saving
                    if (!PresentationModel.IsSaveOK())
                    {
                        // A failed check sets e.Cancel, which keeps focus on the page so the
                        // invalid values can be corrected.
                        e.Cancel = true;
                    }
                    else
                    {
                        SaveChanges();
                    }
                    break;
                case CustomDialogResult.No:
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    // Cancel keeps focus here and leaves the edits pending.
                    e.Cancel = true;
                    break;
            }
        }
        #endregion

        private void repLookUpEditFailoverSS_EditValueChanged(object sender, EventArgs e)
        {
            // An edit made through the grid's lookup editor enables Apply and Cancel in the same
            // way as an edit reported by the model.
            ChangeButtonStatus(true, true);
        }
    }
}
