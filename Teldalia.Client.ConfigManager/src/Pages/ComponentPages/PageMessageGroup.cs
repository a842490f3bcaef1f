/*
 * Edits one message send group: its description through a bound text box, and its user and role
 * members through a check tree list. LoadData or LoadNewData creates the presentation model on
 * first use and subscribes to its events. The model's SelectedObjectChanged then rebinds the page
 * and sets the Apply and Cancel buttons, and any edit enables them. Apply, Cancel or leaving the
 * page go through SaveChanges or CancelChanges, which choose the new-item or existing-item model
 * call by IsAddingNew. When the model reports save or cancel finished, the bindings are reset, and
 * a new group closes its popup by disposing the page.
 */
#region System namespaces

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

#region Common library namespaces

using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;

#endregion

#region Shared namespaces

using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

#endregion

#region Presentation model namespaces

using Teldalia.Client.PresentationModel.ConfigManager;

#endregion

#region Properties

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageMessageGroup : ConfigPageBase
    {
        #region Private Members

        /// <summary>
        /// Stays null until the first LoadData or LoadNewData call; SelectedMessageGroup and the
        /// Validating handler check for that null.
        /// </summary>
        private PmodMessageGroup pmodMessageGroup;

        #endregion

        #region Constructor/Destructor/Dispose

        /// <summary>
        /// Initializes a new instance of the PageMessageGroup class.
        /// </summary>
        public PageMessageGroup()
        {
            InitializeComponent();
        }

        #endregion Constructor/Destructor/Dispose

        #region Public Properties

        public MessageSendGroup SelectedMessageGroup
        {
            // Returns null before the page is initialized, so callers can query it at any time
            // without an exception.
            get { return (this.PresentationModel == null) ? null : this.PresentationModel.SelectedMessageGroup; }
        }

        #endregion Public Properties


        #region Protected Properties Implementation

        public PmodMessageGroup PresentationModel
        {
            get { return pmodMessageGroup; }
            protected set { pmodMessageGroup = value; }
        }

        #endregion Protected Properties Implementation

        #region Initialization

        /// <summary>
        /// Wraps the model's selected group in a one-element BindingList, so txtDescription's
        /// binding on "Description" edits that same object. PresentationModel must already be set.
        /// </summary>
        private void InitDataBindingSource()
        {
            SafeSetBindingListToBindingSource(msgGroupBindingSource,
                                              new BindingList<MessageSendGroup>()
                                                  {
                                                      this.PresentationModel.SelectedMessageGroup
                                                  });
        }

        /// <summary>
        /// Called on ViewsChanged; the tree is re-pointed at the model's current Views before it is
        /// refreshed.
        /// </summary>
        private void RefreshUserRoleList()
        {
            lstUserRoles.DataSource = this.PresentationModel.Views;
            lstUserRoles.CustomRefreshDataSource(false);
        }

        /// <summary>
        /// Runs once per page, because both callers check PresentationModel for null first. The
        /// binding source is registered with the base page under MessageSendGroup, and Uninitialize
        /// removes it again.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            this.PresentationModel = new PmodMessageGroup(model);
            this.PresentationModel.SelectedObjectChanged +=
                new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.ViewsChanged += PresentationModel_ViewsChanged;
            this.PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            this.AddBindingSourceInstance<MessageSendGroup>(msgGroupBindingSource);
        }

        /// <summary>
        /// Detaches every handler before the model is disposed, so no model event reaches a page
        /// that is being torn down. Removing with a new delegate works because delegates compare
        /// equal by target and method. The binding source is removed even if the model was never
        /// created.
        /// </summary>
        private void Uninitialize()
        {
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedObjectChanged -=
                    new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -=
                    new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.ViewsChanged -= PresentationModel_ViewsChanged;
                this.PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                this.PresentationModel.Dispose();
            }
            this.RemoveBindingSourceInstance<MessageSendGroup>();
        }

        /// <summary>
        /// Called from Dispose before the designer components are disposed. It sets
        /// ControlDisposing so that check changes raised during teardown are ignored by
        /// itemCheckEdit_CheckedChanged.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            base.ControlDisposing = disposing;
            Uninitialize();
        }

        /// <summary>
        /// Model events may arrive off the UI thread. In that case the method re-invokes itself on
        /// the control's thread and returns, so the buttons are only touched on the UI thread.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            if (this.InvokeRequired)
            {
                ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(callback, new object[] {enableApply, enableCancel});
                return;
            }

            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);

        }

        private void InitControlsRange()
        {
            // Limits the description to 100 characters.
            txtDescription.Properties.MaxLength = 100;
        }

        /// <summary>
        /// Runs on every SelectedObjectChanged. An existing group starts unchanged, so Apply and
        /// Cancel are disabled. A new group enables both at once, so it can be saved or abandoned
        /// without any edit.
        /// </summary>
        private void InitPageData()
        {
            this.InitControlsRange();
            this.InitDataBindingSource();

            if (!this.PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }

        #endregion

        #region Change and Save Control

        /// <summary>
        /// A new group is committed with EndNew; an existing one is committed with SaveChanges.
        /// Either path ends in SaveChangesFinished.
        /// </summary>
        private void SaveChanges()
        {
            if (this.PresentationModel.IsAddingNew)
            {
                PresentationModel.EndNew();
            }
            else
            {
                PresentationModel.SaveChanges();
            }
        }

        /// <summary>
        /// Mirrors SaveChanges: CancelNew drops a group that is being added, and CancelChanges
        /// reverts an existing one.
        /// </summary>
        private void CancelChanges()
        {
            if (this.PresentationModel.IsAddingNew)
            {
                PresentationModel.CancelNew();
            }
            else
            {
                PresentationModel.CancelChanges();
            }
        }

        #endregion

        #region Public Event Methods

        /// <summary>
        /// The model argument is only used on the first call; after that the existing presentation
        /// model is reused and only msgGroup changes.
        /// </summary>
        public void LoadData(PmodConfigManager model, MessageSendGroup msgGroup)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }
            this.PresentationModel.LoadData(msgGroup);
        }

        /// <summary>
        /// Like LoadData, but asks the model to create a new group, which puts it into IsAddingNew
        /// mode.
        /// </summary>
        public void LoadNewData(PmodConfigManager model)
        {
            if (this.PresentationModel == null)
            {
                this.Initialize(model);
            }
            PresentationModel.AddNew();
        }

        #endregion

        #region Presentation Model Event Handle

        private void PresentationModel_ViewsChanged(object sender, EventArgs e)
        {
            // Skips the tree refresh while the control is being disposed.
            if (Disposing)
                return;

            this.RefreshUserRoleList();
        }
        /// <summary>
        /// Commits, then resets the bindings. For a new group, the hosting popup, if any, gets OK
        /// and the saved group as its value, and the page disposes itself. For an existing group,
        /// the buttons return to disabled until the next edit.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] {sender, e});
                return;
            }

            EndEditBindingSources();
            this.ResetEditBindingSources();

            if (PresentationModel.IsAddingNew)
            {
                IPopupForm popup = FindForm() as IPopupForm;
                if (popup != null)
                {
                    popup.DialogResult = DialogResult.OK;
                    popup.DialogValue = PresentationModel.SelectedMessageGroup;
                }
                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] {sender, e});
                return;
            }

            CancelEditBindingSources();
            this.ResetEditBindingSources();

            // If the page is already disposing, it stops after resetting the bindings, so no popup
            // result is set and Dispose is not called a second time.
            if (Disposing)
                return;

            if (PresentationModel.IsAddingNew)
            {
                IPopupForm popup = FindForm() as IPopupForm;
                if (popup != null)
                {
                    popup.DialogResult = DialogResult.Cancel;
                }
                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);
            }
        }

        /// <summary>
        /// Shows only the first message, so Messages must hold at least one entry.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selObj)
        {
            this.InitPageData();
        }

        /// <summary>
        /// Any edit reported by the model enables both Apply and Cancel.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_ValidationError(System.Collections.Generic.List<ValidationError> errorList)
        {
            // Only the first error is shown, so errorList must not be empty.
            CustomMessageBox.Show(errorList[0].ErrorMessage,
                                                         Properties.Resources.MsgTitleInformation,
                                                         MessageBoxButtons.OK,
                                                         MessageBoxIcon.Information);
        }

        #endregion

        #region Control Event Handlers

        /// <summary>
        /// Prompts only when the model exists and has unsaved changes. For a new group no question
        /// is asked: dlgRes stays No and the new group is cancelled. For an existing group, Yes
        /// saves only if IsSaveOK passes, otherwise e.Cancel keeps the page. No reverts the
        /// changes, and Cancel keeps the page open.
        /// </summary>
        private void PageMessageGroup_Validating(object sender, CancelEventArgs e)
        {
            if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges)
                return;

            CustomDialogResult dlgRes = CustomDialogResult.No;

            if (!PresentationModel.IsAddingNew)
            {
                dlgRes = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt,
                                               Properties.Resources.MsgTitleSave,
                                               MessageBoxButtons.YesNoCancel,
                                               MessageBoxIcon.Question);
            }

            switch (dlgRes)
            {
                case Teldalia.Client.Shared.Forms.CustomDialogResult.Yes:
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    this.SaveChanges();
                    break;

                case Teldalia.Client.Shared.Forms.CustomDialogResult.No:
                    this.CancelChanges();
                    break;

                case Teldalia.Client.Shared.Forms.CustomDialogResult.Cancel:
                    e.Cancel = true;
                    return;
            }
        }

        /// <summary>
        /// Ignores changes during disposal, while the page is hidden, or when no node is focused.
        /// The code treats Check as the state before the click: false adds the user or role by its
        /// ID, and true removes it. Node types other than User and Role change nothing.
        /// </summary>
        private void itemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {

            if (ControlDisposing)
                return;

            if (!Visible)
                return;

            if (lstUserRoles.FocusedNode == null)
                return;

            PmodMessageGroup.ListCheckItem checkItem = (PmodMessageGroup.ListCheckItem)lstUserRoles.FocusedTeldaliaTreeNode;

            switch (checkItem.GetNodeType())
            {
                case TeldaliaNodeType.User:
                    if (!checkItem.Check)
                    {
                        this.PresentationModel.AddUserToMessageGroup(checkItem.ID);
                    }
                    else
                    {
                        this.PresentationModel.DelUserFromMessageGroup(checkItem.ID);
                    }
                    break;

                case TeldaliaNodeType.Role:
                    if (!checkItem.Check)
                    {
                        this.PresentationModel.AddRoleToMessageGroup(checkItem.ID);
                    }
                    else
                    {
                        this.PresentationModel.DelRoleFromMessageGroup(checkItem.ID);
                    }
                    break;
            }


        }

        #endregion

        #region Page Buttons Action

        /// <summary>
        /// Apply saves only when IsSaveOK passes; otherwise the click does nothing and the buttons
        /// stay enabled. Cancel always reverts through CancelChanges.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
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

        #endregion

    }
}

#endregion
