#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;

using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;

#endregion


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// The page for all system default permissions.
    /// </summary>
    public partial class PageDefSystemPermissions : ConfigPageBase
    {
        #region Constructors

        public PageDefSystemPermissions()
        {
            InitializeComponent();
        }

        #endregion


        #region Protected Properties

        protected override bool RecurrenceTabStop {
            get { return PresentationModel.IsUnsavedChanges; }
        }

        protected PmodDefSystemPermissions PresentationModel
        {
            get { return pmodDefPermisssion; }
            set { pmodDefPermisssion = value; }
        }

        #endregion


        #region Private Methods

        private void InitDataBinding()
        {
            RefreshPermissionList();
        }


        private void RefreshPermissionList()
        {
            // Detach the checkbox and focus handlers while rebinding, so that loading the data
            // source does not raise EditValueChanged and enable Save and Cancel as if the user had
            // edited something.
            chkAllowPrivilege.EditValueChanged -= chkAllowPrivilege_EditValueChanged;
            lstPermissions.FocusedNodeChanged -= lstPermissions_FocusedNodeChanged;

            lstPermissions.DataSource = PresentationModel.DefSystemPermissions;
            //because we cannot create bind column object and assign it to bind object's columns collection, we have to make a extra call to the function
            lstPermissions.CustomRefreshDataSource(false);

            // Reattach only after CustomRefreshDataSource has finished, so later user clicks on
            // the checkbox are tracked again.
            lstPermissions.FocusedNodeChanged += lstPermissions_FocusedNodeChanged;
            chkAllowPrivilege.EditValueChanged += chkAllowPrivilege_EditValueChanged;
            
            // A freshly bound list matches the model, so there is nothing to save or cancel until
            // an edit arrives.
            pageButtons1.EnableButton(PageButton.Apply, false);
            pageButtons1.EnableButton(PageButton.Cancel, false);
        }        


        /// <summary>
        /// Let subcriber subcribe to corresponding events.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodDefSystemPermissions(model);
            
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.DefaultSystemPermissionsChanged += PresentationModel_DefSystemPermissionsChanged;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
        }


        /// <summary>
        /// Let subcriber unsubcribe from corresponding events, invoked in Dispose method.
        /// </summary>
        private void Uninitialize()
        {
            // Dispose can run before LoadData ever created the model, so there may be nothing to
            // unsubscribe.
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.DefaultSystemPermissionsChanged -= PresentationModel_DefSystemPermissionsChanged;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.Dispose();
            }
        }        
        

        /// <summary>
        /// When page is disposing, need to call this method to do extra work to free resources.
        /// </summary>
        /// <param name="disposing"></param>
        private void BeforeDisposeComponents(Boolean disposing)
        {
            // Set the flag before tearing down, so checkbox events raised during disposal are
            // ignored by chkAllowPrivilege_EditValueChanged.
            ControlDisposing = disposing;
            Uninitialize();
        }


        private void ChangeButtonStatus(Boolean enableApply, Boolean enableCancel)
        {
            // The model may report changes from a worker thread. Button state must be set on the
            // UI thread, so the call is marshalled back through Invoke with the same arguments.
            if (InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }


        private void SaveChanges()
        {
            PresentationModel.SaveChanges();
        }


        private void CancelChanges()
        {
            PresentationModel.CancelChanges();
        }


        public void LoadData(PmodConfigManager model)
        {
            // The model is created and subscribed only on the first call; later calls reuse it and
            // just reload its data.
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            PresentationModel.LoadData();
        }

        #endregion


        #region Event Handlers subcribed from PmodConfigManager

        /// <summary>
        /// Raise by Presentation Model when save has been finished.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Raised by the model, possibly off the UI thread; re-enter on the UI thread before
            // touching binding sources.
            if (InvokeRequired)
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
            else
            {
                // Commit pending edits first, then reset, so the bound controls show the saved
                // values rather than stale edit buffers.
                this.EndEditBindingSources();
                this.ResetEditBindingSources();

                ChangeButtonStatus(false, false);
            }
        }


        /// <summary>
        /// Raise by Presentation Model when cancel has been finished.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
            else
            {
                // Discard pending edits before resetting, the reverse of the save path, so
                // rejected values are not written back.
                this.CancelEditBindingSources();
                this.ResetEditBindingSources();

                ChangeButtonStatus(false, false);
            }
        }


        /// <summary>
        /// Raised by Presentation Model when default system privileges' value has been changed.
        /// </summary>
        private void PresentationModel_DefSystemPermissionsChanged(object sender, EventArgs e)
        {
            // Rebinding while the control is being torn down would touch disposed controls, so the
            // refresh is skipped.
            if (Disposing)
            {
                return;
            }
           
            RefreshPermissionList();
        }


        /// <summary>
        /// Raised by Presentation Model when some event happened, and the message should be showed to user.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown; the model is expected to raise this event with at
            // least one message.
            e.Messages[0].ShowMessageBox(this);
        }


        /// <summary>
        /// Raised by Presentation Model when selected object changed.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(Object selObj)
        {
            InitDataBinding();

            // When a new item is being added, it counts as unsaved from the start, so Save and
            // Cancel are enabled immediately.
            if (!PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }


        /// <summary>
        /// eventhandler function when the Presentation Model detected the field has been changed. Usually open the Apply and Cancel button of the page.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }


        /// <summary>
        /// When some error occur, the presentaion model will raise this event to send the error info to show to user.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown to the user.
            CustomMessageBox.Show(errorList[0].ErrorMessage, ConfigManager.Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion        


        #region Event Handlers subcribed from Control or Window

        private void PageDefSystemPermission_Validating(object sender, CancelEventArgs e)
        {
            // With no model loaded yet, or nothing changed, leaving the page needs no prompt.
            if ( (null == PresentationModel) || ( false == PresentationModel.IsUnsavedChanges ) )
            {
                return;
            }

            // Defaults to No, so while adding new there is no prompt and the pending changes are
            // cancelled on leaving.
            CustomDialogResult r = CustomDialogResult.No;
            
            if (false == PresentationModel.IsAddingNew)
            {
                r = CustomMessageBox.Show(ConfigManager.Properties.Resources.ChangedPropertySaveIt, ConfigManager.Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (r)
            {
                case CustomDialogResult.Yes:
                    // If the values do not pass validation, leaving is blocked so the user can
                    // correct them.
                    if (false == PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        SaveChanges();
                    }
                    
                    break;


                case CustomDialogResult.No:
                    // Choosing No discards the edits and lets focus leave the page.
                    CancelChanges();                

                    break;

                case CustomDialogResult.Cancel:
                    // Choosing Cancel keeps focus on the page with the edits still pending.
                    e.Cancel = true;
                    break;

            }
        }


        private void lstPermissions_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            
        }


        /// <summary>
        /// When user change the check box, need tell the page for "Save" operation. Without this
        /// eventhandler, the "Save" button can only get state when some field has been changed.
        /// </summary>
        private void chkAllowPrivilege_EditValueChanged(object sender, EventArgs e)
        {
            // ControlDisposing is set in BeforeDisposeComponents; edits raised during teardown
            // must not re-enable the buttons.
            if (ControlDisposing)
            {
                return;
            }
            ChangeButtonStatus(true, true);
        }
        

        /// <summary>
        /// When user click  "All Allow" button, Allow all the check box.
        /// </summary>
        private void butAllAllow_Click(object sender, EventArgs e)
        {
            // Every permission is set to allowed in the model; the list is refreshed through
            // DefaultSystemPermissionsChanged.
            PresentationModel.AllowAllPermissions(true);            
        }
        

        /// <summary>
        /// When user click "All Deny" button, then remove all the check box.
        /// </summary>
        private void butAllDeny_Click(object sender, EventArgs e)
        {
            PresentationModel.AllowAllPermissions(false);       
        }


        /// <summary>
        /// Users have clicked a button.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:

                    //detect if the value is valid before save.
                    if (!PresentationModel.IsSaveOK())
                    {
                        // Invalid values are not saved, and Save and Cancel stay enabled so the
                        // user can fix or discard them.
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
    }
}
