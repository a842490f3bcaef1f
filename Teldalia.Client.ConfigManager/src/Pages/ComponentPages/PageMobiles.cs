/*
 * Edits the mobile settings of one SmartPolice entity: register key, project key and mobile name.
 * LoadData creates a PmodMobile model on its first call, subscribes to its events and registers
 * the binding source, then has the model load the given user. Each SelectedObjectChanged rebinds
 * the three text boxes to the selected SmartPolice and sets the Apply/Cancel buttons. Apply passes
 * the model's IsSaveOK and a local register-key uniqueness check before saving or ending a new
 * entry, and Cancel reverts. The save and cancel completion handlers commit or revert the binding
 * sources, and when adding new they return a dialog result to a hosting popup and dispose the
 * page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageMobiles : ConfigPageBase
    {

        #region Private membervariables ----------------------------------

        /// <summary>
        /// Null until the first LoadData call, which is why Uninitialize and PageMobiles_Validating
        /// test it for null.
        /// </summary>
        private PmodMobile _pmodMobile;

        #endregion


        #region Constructors & Init & Term -------------------------------

        public PageMobiles()
        {
            this.InitializeComponent();
        }

        #endregion


        #region Properties -----------------------------------------------

        protected PmodMobile PresentationModel
        {
            get { return _pmodMobile; }
            set { _pmodMobile = value; }
        }

        #endregion
        #region Private methods ------------------------------------------

        private void InitDataBindingSource()
        {
            // Wraps the selected SmartPolice in a one-item BindingList, so the text boxes bound to
            // smartPoliceBindingSource show and edit that one entity.
            SafeSetBindingListToBindingSource(this.smartPoliceBindingSource, new System.ComponentModel.BindingList<SmartPolice>() { this.PresentationModel.SelectedSmartPolice });
        }

        /// <summary>
        /// Runs only once, from LoadData. The handlers subscribed here must match the list that
        /// Uninitialize removes, or the disposed model keeps references to this page.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            //PresentationModel의 생성
            PresentationModel = new PmodMobile(model);
            
            //PresentationModel Event를 연결
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;

            //BindingSource Table Connection
            AddBindingSourceInstance<SmartPolice>(this.smartPoliceBindingSource);
        }

        /// <summary>
        /// Detaches the same six handlers that Initialize attached, then disposes the model. The
        /// binding-source registration is removed even when no model was ever created.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                //PresentationModel event Disconnection
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;

                PresentationModel.Dispose();
            }

            //Release connected tables
            RemoveBindingSourceInstance<SmartPolice>();
        }

        //Save Changes
        private void SaveChanges()
        {
            // A new entry is completed with EndNew, and an existing one is saved with SaveChanges.
            // This choice depends on IsAddingNew, which the finished handlers read again later.
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
            }
            else
            {
                PresentationModel.SaveChanges();
            }
        }

        //Cancel Changes
        private void CancelChanges()
        {
            // This mirrors SaveChanges: a new entry is dropped with CancelNew, and edits to an
            // existing one are reverted with CancelChanges.
            if (PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
            }
            else
            {
                PresentationModel.CancelChanges();
            }
        }

        //Button state (enable/disable)
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // When called off the thread that owns the control, the method re-invokes itself
            // through Invoke, so the button state is always changed on the UI thread.
            if (this.InvokeRequired)
            {               
                Invoke(new ChangeButtonCallback(ChangeButtonStatus), enableApply, enableCancel);
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        //Event to be issued whenever something on the screen changes
        private void EditValueChanged(object sender, EventArgs e)
        {
            // Wired to all three text boxes, so any edit enables both Apply and Cancel.
            ChangeButtonStatus(true, true);
        }

        private bool IsSaveOk()
        {
            // Scans every SmartPolice in the data model and skips the entry whose UserID matches
            // the selected user. It fails on the first other entry whose MobileRegisterKey equals
            // the text box exactly. For example, if another user holds "A1" and the box holds
            // "A1", the message is shown and false is returned, while "a1" passes because == is
            // case-sensitive.
            IEnumerable<SmartPolice> smartPolices = this.PresentationModel.DataModel.GetEntityList<SmartPolice>();
            foreach (SmartPolice smartPolice in smartPolices)
            {
                if (PresentationModel.SelectedUser.UserID == smartPolice.UserID)
                {
                    continue;
                }

                if (txtRegisterKey.Text == smartPolice.MobileRegisterKey)
                {
                    CustomMessageBox.Show(Properties.Resources.ExistMobileRegisterKey);
                    return false;
                }
            }

            return true;
        }

        //Free components at the time of Dispose
        private void BeforeDisposeComponents(bool disposing)
        {
            // The flag is set before Uninitialize so that base-class code can see the dispose is
            // in progress.
            this.ControlDisposing = disposing;
            Uninitialize();
        }

        #endregion

        #region Public methods -------------------------------------------

        public void LoadData(PmodConfigManager model, User user)
        {
            // Later calls reuse the existing model and only reload it for the new user.
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }

            this.PresentationModel.LoadData(user);
        }
        #endregion


        #region Event handling methods of PresentationModel --------------

        //A event to handle when selected item are changed 
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            //Binding BindingSource
            InitDataBindingSource();

            //Adding New
            if (PresentationModel.IsAddingNew == true)
            {
                // A new entry can be applied or discarded at once, so both buttons start enabled.
                // A freshly loaded existing entry starts with both buttons disabled.
                ChangeButtonStatus(true, true);
            }
            else
            {
                ChangeButtonStatus(false, false);
            }
        }

        //A event to Raised whenever something on the screen changes
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        //Particular type of error occur
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first error is shown, so the list must not be empty: index 0 on an empty
            // list throws.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //Save completed
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // The handler is re-invoked on the UI thread before it touches any binding sources or
            // controls.
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
            }
            else
            {
                // Pending edits are committed into the entity, and then the binding sources are
                // reset.
                this.EndEditBindingSources();
                this.ResetEditBindingSources();

                // 새로 추기할 경우, 모델창으로 돌아간다.
                if (PresentationModel.IsAddingNew == true)
                {

                    // When the page is hosted in a popup form, the popup gets OK and the saved
                    // user as its dialog value. The page disposes itself either way.
                    Client.Shared.Interfaces.IPopupForm popup = FindForm() as Client.Shared.Interfaces.IPopupForm;
                    if (popup != null)
                    {
                        popup.DialogResult = DialogResult.OK;
                        popup.DialogValue = PresentationModel.SelectedUser;
                    }

                    Dispose();
                }

                    // 화면의 수정일 경우, 화면을 유지한다.
                else
                {
                    // For an existing entry the page stays open with clean buttons. Focus moves to
                    // the next tab stop after pageButtons1, searching forward into nested controls
                    // and wrapping around.
                    ChangeButtonStatus(false, false);

                    this.Focus();
                    this.SelectNextControl(this.pageButtons1, true, true, true, true);
                }
            }
        }

        //Cancel completed
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
            }
            else
            {
                // This is the counterpart of the save path: edits are cancelled instead of
                // committed.
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();

                // 새로 추기할 경우, 모델창으로 돌아간다.
                if (PresentationModel.IsAddingNew == true)
                {
                    Client.Shared.Interfaces.IPopupForm popup = this.FindForm() as Client.Shared.Interfaces.IPopupForm;
                    if (popup != null)
                    {
                        // Only DialogResult.Cancel is set; no DialogValue is passed back.
                        popup.DialogResult = DialogResult.Cancel;
                    }

                    Dispose();
                }

                    // 화면의 수정일 경우, 화면을 유지한다.
                else
                {
                    ChangeButtonStatus(false, false);

                    this.Focus();
                    this.SelectNextControl(this.pageButtons1, true, true, true, true);
                }
            }
        }

        private void PresentationModel_MessageRaised(object sender, Client.Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            // Only the first message is shown, using this page as the owner.
            e.Messages[0].ShowMessageBox(this);
        }

        #endregion

        #region Event handling methods of Controls -----------------------

        //A PageButton Event
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Apply runs the model's check first and the local register-key check second. Either
            // failure returns without saving. Button types other than Apply and Cancel are
            // ignored.
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        return;
                    }
                    if (IsSaveOk() == false)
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

        #endregion

        private void PageMobiles_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // There is nothing to ask when the model was never created or has no unsaved changes.
            if (this.PresentationModel == null || this.PresentationModel.IsUnsavedChanges == false)
            {
                return;
            }

            // The default is No. When adding new, no prompt appears, so leaving the page falls
            // through to CancelChanges and discards the new entry.
            CustomDialogResult result = CustomDialogResult.No;

            //Message display if saved Changed new Item
            if (PresentationModel.IsAddingNew == false)
            {
                result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt,
                                               Properties.Resources.MsgTitleSave,
                                               MessageBoxButtons.YesNoCancel,
                                               MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // Leaving the page with Yes runs the model's IsSaveOK and the
                    // register-key uniqueness check, as Apply does.
                    if (PresentationModel.IsSaveOK() == false)
                    {
                        // Setting e.Cancel stops the focus change, so the user stays on the page
                        // to correct the input.
                        e.Cancel = true;
                        return;
                    }
                    if (IsSaveOk() == false)
                    {
                        e.Cancel = true;
                        return;
                    }
                    SaveChanges();
                    break;
                case CustomDialogResult.No:
                    CancelChanges();
                    break;

                // Choosing Cancel in the dialog keeps the user on the page with the edits intact.
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        #region Dispose method for Components ----------------------------

        protected override void Dispose(bool disposing)
        {
            // Runs first, so the model's events are detached and the model is disposed before the
            // designer components and the base control. The self-dispose in the finished handlers
            // also takes this path with disposing true.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
