/*
 * Lets the user pick a custom group in the left tree and tick, in the right list, the alarm
 * categories linked to it; each tick or untick is turned into an add or remove of an AlarmOrgGroup
 * link through the presentation model. LoadData must run first: on its first call it creates the
 * presentation model and subscribes to its events, and on every call it reloads and rebinds both
 * trees. Apply and Cancel go through the model, whose finished events rebind the trees and disable
 * both buttons. Leaving the page with unsaved changes triggers a prompt, and disposal unsubscribes
 * from and disposes the model.
 */
using DevExpress.XtraTreeList;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageAlarmOrgGroupSettings : ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Stays null until the first LoadData, which is why Validating and Uninitialize check it
        /// for null.
        /// </summary>
        protected PmodAlarmOrgGroupSetting PresentationModel { get; set; }

        #region Constructor
        public PageAlarmOrgGroupSettings()
        {
            InitializeComponent();
        }
        #endregion

        #region Private method
        private void InitDataBindingSource()
        {
        }
        /// <summary>
        /// Runs after every load, save and cancel so the trees always show the model's current
        /// collections.
        /// </summary>
        private void InitializeTreeData()
        {
            lstAlarmGroup.UseDefaultSettings = false;
            lstAlarmGroup.TreeData = PresentationModel.CustomUserGroupView;
            // Removing before adding keeps exactly one subscription across repeated calls; without
            // it each reload would add another handler and one focus change would run the check
            // recalculation several times.
            lstAlarmGroup.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(TreeList_FocusedNodeChanged);
            lstAlarmGroup.FocusedNodeChanged += new FocusedNodeChangedEventHandler(TreeList_FocusedNodeChanged);
            lstAlarmCategory.DataSource = PresentationModel.CustomAlarmCategories;
            // Brings the previously chosen group back into focus after the tree has been rebound.
            if (PresentationModel.SelectedCustomGroup != null) {
                lstAlarmGroup.FocusNodeByData(PresentationModel.SelectedCustomGroup);
            }
        }
        /// <summary>
        /// Called only once per page instance, from LoadData; each handler added here is removed in
        /// Uninitialize.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            PresentationModel = new PmodAlarmOrgGroupSetting(model);
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
        }
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Off the UI thread the method calls itself again through Invoke, so the buttons are
            // always changed on the thread that owns them.
            if (InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(d, new object[] { enableApply, enableCancel });
            }
            else
            {
                pageButtons1.EnableButton(PageButton.Apply, enableApply);
                pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }
        private void SaveChanges() {
            PresentationModel.SaveChanges();
        }
        private void CancelChanges() {
            PresentationModel.CancelChanges();
        }
        /// <summary>
        /// Requires SelectedCustomGroup to be non-null, since its CustomGroupID is read without a
        /// check; the checkbox handler calls this only in its branch where a group is selected.
        /// </summary>
        private void AddNewAlarmOrgGroup(AlarmCategory category) {
            AlarmOrgGroup alarmOrgGroup = new AlarmOrgGroup();
            alarmOrgGroup.AlarmCategory = category;
            alarmOrgGroup.CustomGroup = PresentationModel.SelectedCustomGroup;
            
            PresentationModel.AddNewAlarmOrgGroup(PresentationModel.SelectedCustomGroup.CustomGroupID, alarmOrgGroup);
        }
        /// <summary>
        /// Removal with new delegate instances works because delegates compare equal by target and
        /// method; the null check covers a page disposed before LoadData ever ran.
        /// </summary>
        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                PresentationModel.Dispose();
            }
        }

        #endregion

        #region Protected Method

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from and disposes the presentation model before the designer components
            // are released.
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;
            Uninitialize();
        }

        #endregion

        #region Public method

        public void LoadData(PmodConfigManager model)
        {
            if (PresentationModel == null)
            {
                // Only do the first time.
                this.Initialize(model);
            }
            // Repeat loading any time user selected tree item is changed.
            PresentationModel.Load();

            // Runs after Load so the trees bind to the freshly loaded collections.
            this.InitializeTreeData();

            // Right after a load nothing is pending, so both Apply and Cancel start disabled.
            this.ChangeButtonStatus(false, false);
        }

        #endregion

        #region events
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // Re-enters this same handler on the UI thread, so the else branch always runs on
                // that thread.
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
            }
            else
            {
                // Differs from the cancel path below only in ending, rather than cancelling, the
                // binding-source edits before they are reset and the trees rebound.
                this.EndEditBindingSources();
                this.ResetEditBindingSources();
                InitializeTreeData();
                ChangeButtonStatus(false, false);
            }
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
            }
            else
            {
                CancelEditBindingSources();
                ResetEditBindingSources();
                InitializeTreeData();
                ChangeButtonStatus(false, false);
            }
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any edit reported by the model enables both buttons; they are disabled again once a
            // save or cancel finishes.
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {           
            // Only the first message is shown, so the list must hold at least one entry.
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Shows just the first error even when several are reported.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation,
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region Button event

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // If validation fails nothing is saved and the changes stay pending with the
                    // buttons still enabled.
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

        #endregion

        /// <summary>
        /// With no model or no unsaved changes, leaving is allowed silently; otherwise the user's
        /// choice decides whether to save, discard or stay on the page.
        /// </summary>
        private void PageAlarmOrgGroupSettings_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || !PresentationModel.IsUnsavedChanges)
            {
                return;
            }

            CustomDialogResult result = CustomDialogResult.No;
            // While a new item is being added no prompt appears; result stays No, so the pending
            // changes are cancelled.
            if (!PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt, Properties.Resources.MsgTitleSave,
                                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            switch (result)
            {
                case CustomDialogResult.Yes:
                    if (!PresentationModel.IsSaveOK())
                    {
                        // Setting Cancel keeps focus on the page when the save fails validation.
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
                    return;
            } 
        }

        /// <summary>
        /// Recomputes the category check marks for the newly focused group: every mark is cleared,
        /// then each category whose ID matches a link of the group is set. For example, links to
        /// category IDs 3 and 7 over categories 1, 3 and 7 leave 3 and 7 checked and 1 unchecked.
        /// </summary>
        private void TreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            if (lstAlarmGroup.FocusedNode == null || !(lstAlarmGroup.FocusedDataRecord is CustomGroup)) {
                return;
            }
            
            this.PresentationModel.SelectedCustomGroup = lstAlarmGroup.FocusedDataRecord as CustomGroup;
            if (this.PresentationModel.SelectedCustomGroup == null) {
                return;
            }
            foreach (AlarmCategory category in this.PresentationModel.CustomAlarmCategories) {
                category.Checked = false;
            }
            // Nested scan costs links times categories comparisons and tolerates duplicate links,
            // which just set the same mark again.
            foreach (AlarmOrgGroup aOG in this.PresentationModel.SelectedCustomGroup.AlarmOrgGroups) {                
                for (int i = 0; i < this.PresentationModel.CustomAlarmCategories.Count; i++) {
                    if (aOG.AlarmCategoryID == this.PresentationModel.CustomAlarmCategories[i].AlarmCategoryID) {
                        this.PresentationModel.CustomAlarmCategories[i].Checked = true;
                    }
                }                
            }
            lstAlarmCategory.RefreshDataSource();
        }

        /// <summary>
        /// Mirrors one checkbox toggle into the selected group's links.
        /// </summary>
        private void checkAlarmAllowLog_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chkEdit = sender as DevExpress.XtraEditors.CheckEdit;
            AlarmCategory category = lstAlarmCategory.FocusedDataRecord as AlarmCategory;
           
            // With no group selected the category is set back to its state before the click, so
            // nothing changes.
            if (this.PresentationModel.SelectedCustomGroup == null) {
                category.Checked = !chkEdit.Checked;
            }
            else {
                category.Checked = chkEdit.Checked;
                
                // An empty link list skips the lookup and goes straight to adding.
                if (this.PresentationModel.SelectedCustomGroup.AlarmOrgGroups.Count == 0) {
                    AddNewAlarmOrgGroup(category);
                }
                else {
                    AlarmOrgGroup alarmOrgGroup = PresentationModel.FindAlarmOrgGroup(category.ID);
                    if (alarmOrgGroup == null)
                    {
                        AddNewAlarmOrgGroup(category);
                    }
                    else
                    {
                        // A found link is removed only when the box was cleared; ticking a
                        // category that already has a link changes nothing.
                        if (chkEdit.Checked == false) {
                            PresentationModel.RemoveAlarmOrgGroup(this.PresentationModel.SelectedCustomGroup.CustomGroupID, alarmOrgGroup);
                        }
                    }
                }
            }
            // Redraws the list so it shows the Checked value just written.
            lstAlarmCategory.RefreshDataSource();
        }
    }
}
