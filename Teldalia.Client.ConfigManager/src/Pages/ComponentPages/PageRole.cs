/*
 * Edits one role in the configuration manager: its name, description, member users and, when
 * shown, a password policy. The page wraps a PmodRole presentation model that is created on the
 * first LoadData or LoadNewData call. The model raises events for selection changes, edits,
 * validation errors, messages, and finished save or cancel. The page's handlers rebind the
 * controls, switch the Apply and Cancel buttons, and refresh the member check marks. Role fields
 * are bound two-way through roleBindingSource, while each membership checkbox change goes straight
 * to the model. Leaving the page with unsaved edits asks whether to save, and Dispose detaches the
 * handlers and disposes the model before the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Apply commits through EndNew when adding a role and through SaveChanges otherwise. In add
    /// mode, the page closes its popup form once the save or cancel finishes.
    /// </summary>
    public class PageRole : Teldalia.Client.ConfigManager.ConfigPageBase, IConfigPage
    {
        /// <summary>
        /// Stays null until Initialize runs from LoadData or LoadNewData. Validating and
        /// Uninitialize test for that null.
        /// </summary>
        private PmodRole pmodRole;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource roleBindingSource;
        private TextEdit txtDesc;
        private TextEdit txtRoleName;
        private CheckedListBoxControl lstUsers;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl lblMembers;
        private PageButtons pageButtons1;
        private TeldaliaTableLayoutPanel tableLayoutPanel1;
        private ConfigPagePanel panContainer;
        private PagePasswordPolicy pagePasswordPolicy1;

        public PageRole()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Reads the model's unsaved-changes flag on every call rather than caching it.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get
            {
                return PresentationModel.IsUnsavedChanges;
            }
        }

        protected PmodRole PresentationModel
        {
            get
            {
                return pmodRole;
            }
            set
            {
                pmodRole = value;
            }
        }
        #endregion

        #region Private Methods
        private void InitDataBindingSource()
        {
            // Rebinds the text boxes on each call to a new one-item list holding the model's
            // current SelectedRole, so a replaced role instance is picked up.
            SafeSetBindingListToBindingSource(roleBindingSource, new BindingList<Role>() { PresentationModel.SelectedRole });
            // The list shows all users. Check marks are set afterwards by RefreshUserList, because
            // membership is not part of the bound data.
            lstUsers.DataSource = PresentationModel.Users;
            RefreshUserList();
        }

        private void Initialize(PmodConfigManager model)
        {
            // Each handler attached here is detached in Uninitialize, so any event added here
            // needs a matching removal there.
            PresentationModel = new PmodRole(model);
            PresentationModel.SelectedObjectChanged +=
                                           new Client.Shared.EventHandlers.ObjectEventHandler(
                                                                   PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged +=
                                           new EventHandler(
                                                                   PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError +=
                                           new ValidationErrorHandler(
                                                                   PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished +=
                                           new EventHandler(
                                                                   PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished +=
                                           new EventHandler(
                                                                   PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised +=
                                           new
                                               Client.Shared.EventHandlers.MessageRaisedEventHandler(
                                               PresentationModel_MessageRaised);

            // Registers roleBindingSource with the base page under the Role type. Uninitialize
            // removes it again.
            AddBindingSourceInstance<Role>(roleBindingSource);
        }

        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                // Removing a newly constructed delegate matches the one added in Initialize,
                // because delegate equality compares target and method.
                PresentationModel.SelectedObjectChanged -=
                                               new Client.Shared.EventHandlers.ObjectEventHandler(
                                                                       PresentationModel_SelectedObjectChanged);
                PresentationModel.EditableDataChanged -=
                                               new EventHandler(
                                                                       PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -=
                                               new ValidationErrorHandler(
                                                                       PresentationModel_ValidationError);
                PresentationModel.SaveChangesFinished -=
                                               new EventHandler(
                                                                       PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -=
                                               new EventHandler(
                                                                       PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -=
                                               new
                                                   Client.Shared.EventHandlers.MessageRaisedEventHandler(
                                                   PresentationModel_MessageRaised);

                PresentationModel.Dispose();
            }

            RemoveBindingSourceInstance<Role>();
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Records the disposing flag on the base page before the model handlers are detached.
            ControlDisposing = disposing;

            Uninitialize();
        }

        /// <summary>
        /// Change the status of Apply/Cancel Button.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Model events may arrive on another thread. In that case the call is re-sent to the
            // UI thread with the same arguments, and the original call returns without touching
            // the buttons.
            if (InvokeRequired)
            {
                ChangeButtonCallback callback = ChangeButtonStatus;
                Invoke(callback, new object[] { enableApply, enableCancel });
                return;
            }

            pageButtons1.EnableButton(PageButton.Apply, enableApply);
            pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// Enable controls used to edit members.
        /// </summary>
        /// <param name="enable"></param>
        private void EnableControlsForMember(bool enable)
        {
            lblMembers.Enabled = enable;
            lstUsers.Enabled = enable;
        }

        private void RefreshUserList()
        {
            // ItemCheck is unhooked while check marks are loaded from the model, so syncing the
            // display does not call AddUserRole or DeleteUserRole. It is rehooked after EndUpdate.
            lstUsers.ItemCheck -= lstUsers_ItemCheck;
            lstUsers.BeginUpdate();
            // Walks the items until GetItem returns null, which marks the end. Each item's check
            // mark is the model's IsMember answer for that item as a User.
            for (int i = 0; lstUsers.GetItem(i) != null; i++)
            {
                lstUsers.SetItemChecked(i, PresentationModel.IsMember(lstUsers.GetItem(i) as User));
            }
            lstUsers.EndUpdate();
            lstUsers.ItemCheck += lstUsers_ItemCheck;
        }

        private void InitControlsRange()
        {
            // Both text boxes accept at most 80 characters.
            txtRoleName.Properties.MaxLength = 80;
            txtDesc.Properties.MaxLength = 80;
        }

        private void InitPageData()
        {
            InitControlsRange();
            InitDataBindingSource();
            // Account expiration is shown unless the system settings hide the account policy.
            pagePasswordPolicy1.ShowAccountExpiration = !PresentationModel.DataModel.SystemSettings.Config_HideAccountPolicy;
            // The policy panel is visible only when password rules are supported, settings do not
            // hide the password policy, and the role is not the administrator. For example, an
            // administrator role hides it even when support is on.
            pagePasswordPolicy1.Visible = PresentationModel.Capability.IsSupportPasswordRule
                                          && !PresentationModel.DataModel.SystemSettings.Config_HidePasswordPolicy
                                          && !PresentationModel.SelectedRole.IsAdministrator;
            // A new role starts with both buttons enabled, so it can be committed or abandoned
            // without any edit. An existing role starts with both disabled until
            // EditableDataChanged fires.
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
        /// This method will end editing and call AddNew or SaveChanges
        /// depending on whether we are adding a new item.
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
        /// This method will call CancelChanges or CancelNew
        /// depending on whether we are adding a new item.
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

            // Reloads the policy panel after the cancel, so it shows the rule the model now holds.
            InitPasswordRule();
        }

        private void InitPasswordRule()
        {
            // Without password-rule support, the panel is not reloaded; InitPageData keeps it
            // hidden in that case.
            if (pmodRole.Capability.IsSupportPasswordRule)
            {
                pagePasswordPolicy1.LoadData(PresentationModel.Capability, PresentationModel.SelectedPasswordRule);
            }
        }

        #endregion

        #region Public Methods
        public void LoadData(PmodConfigManager model, Role role)
        {
            // Only the first call uses the config model, to create the presentation model and wire
            // its events. Later calls ignore it.
            if (PresentationModel == null)
            {
                Initialize(model);
            }
            else if (PresentationModel.IsUnsavedChanges && PresentationModel.SelectedRole.ID == role.ID)
            {
                // Reloading the same role ID while it has unsaved changes is skipped, so the
                // pending edits remain. A different role ID reloads even when there are unsaved
                // changes.
                return;
            }
            PresentationModel.LoadData(role);

            InitPasswordRule();
        }

        public void LoadNewData(PmodConfigManager model)
        {
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            // Enters add mode. IsAddingNew then steers saving, cancelling, validation and closing
            // the popup.
            PresentationModel.AddNew();
            InitPasswordRule();
        }
        #endregion Public Methods

        #region Presentation Model Event Handing

        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }
            // Ends and resets editing on the registered binding sources before the outcome is
            // handled.
            EndEditBindingSources();
            ResetEditBindingSources();
            // After an add, the page gives the saved role to its popup form as the dialog value
            // with OK, then disposes itself. A host form that is not an IPopupForm gets no result,
            // but the page still disposes.
            if (PresentationModel.IsAddingNew)
            {
                IPopupForm popupForm = FindForm() as IPopupForm;
                if (popupForm != null)
                {
                    popupForm.DialogResult = DialogResult.OK;
                    popupForm.DialogValue = PresentationModel.SelectedRole;
                }
                Dispose();
            }
            else
            {
                // After editing an existing role, both buttons return to disabled and check marks
                // reload from the model. Focus then moves to the next tab stop after the buttons,
                // searching forward, into nested controls, and wrapping around.
                ChangeButtonStatus(false, false);
                RefreshUserList();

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

            // Bindings are rebuilt first, so the text boxes show the role the model holds after
            // the cancel. The handler stops there if the control is already being disposed.
            InitDataBindingSource();
            if (Disposing)
            {
                return;
            }
            // Cancelling an add closes the popup with Cancel and sets no dialog value.
            if (PresentationModel.IsAddingNew)
            {
                IPopupForm popupForm = FindForm() as IPopupForm;
                if (popupForm != null)
                {
                    popupForm.DialogResult = DialogResult.Cancel;
                }
                Dispose();
            }
            else
            {
                ChangeButtonStatus(false, false);
                RefreshUserList();

                Focus();
                SelectNextControl(pageButtons1, true, true, true, true);
            }
        }

        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any edit reported by the model enables both buttons. They are disabled again by a
            // finished save or cancel, or by InitPageData for an existing role.
            ChangeButtonStatus(true, true);
        }

        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message in the list is shown, with this page as owner.
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            InitPageData();
        }

        private void PresentationModel_ValidationError(System.Collections.Generic.List<ValidationError> errorList)
        {
            // Only the first validation error is shown, as an information box.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        #endregion

        /// <summary>
        /// Runs when focus leaves the page. It does nothing without a model or without unsaved
        /// changes.
        /// </summary>
        private void PageRole_Validating(object sender, CancelEventArgs e)
        {
            if (PresentationModel == null || PresentationModel.IsUnsavedChanges == false)
            {
                return;
            }
            // Defaults to No, so while adding a new role no question is asked and the switch
            // cancels the new role through CancelNew.
            CustomDialogResult messageBoxResult = CustomDialogResult.No;
            if (!PresentationModel.IsAddingNew)
            {
                messageBoxResult = CustomMessageBox.Show(Resources.ChangedPropertySaveIt,
                                                                Resources.MsgTitleSave,
                                                               MessageBoxButtons.YesNoCancel,
                                                               MessageBoxIcon.Question);
            }
            switch (messageBoxResult)
            {
                case CustomDialogResult.Yes:
                    // A failed IsSaveOK cancels validation, which keeps focus on the page with the
                    // edits intact.
                    if (!PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    SaveChanges();
                    break;
                case CustomDialogResult.No:
                    // No discards the edits. Cancel keeps focus here and leaves the edits in
                    // place.
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        #region Event Handling

        private void lstUsers_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // e.State is the new state of the box. The item's value is its UserID, the list's
            // ValueMember, cast to int and sent to the model as an added or removed membership.
            if (e.State == CheckState.Checked)
            {
                PresentationModel.AddUserRole((int)(lstUsers.GetItemValue(e.Index)));
            }
            else
            {
                PresentationModel.DeleteUserRole((int)lstUsers.GetItemValue(e.Index));
            }
        }

        private void lstUsers_GetItemEnabled(object sender, DevExpress.XtraEditors.Controls.GetItemEnabledEventArgs e)
        {
            // Indexes outside the model's Users list are left with their default enabled state.
            if (e.Index < 0 || e.Index >= PresentationModel.Users.Count)
            {
                //Do not process
                return;
            }
            // A row is enabled only when the model allows editing that user's membership. The row
            // index is used directly on PresentationModel.Users, the list's data source.
            e.Enabled = PresentationModel.IsEditableMembership(PresentationModel.Users[e.Index]);
        }

        /// <summary>
        /// Handle the ButtonClick event of the page buttons.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // Apply does nothing further when IsSaveOK returns false.
                    if (!PresentationModel.IsSaveOK())
                    {
                        return;
                    }
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches the model events and disposes the model first, then the designer
            // components, then the base control. This keeps model events from reaching controls
            // that are already torn down.
            BeforeDisposeComponents(disposing);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRole));
            this.txtDesc = new DevExpress.XtraEditors.TextEdit();
            this.roleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtRoleName = new DevExpress.XtraEditors.TextEdit();
            this.lstUsers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblMembers = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.pagePasswordPolicy1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PagePasswordPolicy();
            this.panContainer = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUsers)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDesc
            // 
            resources.ApplyResources(this.txtDesc, "txtDesc");
            this.txtDesc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.roleBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Properties.Appearance.Options.UseFont = true;
            this.txtDesc.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtDesc.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtDesc.Properties.AppearanceReadOnly.Options.UseFont = true;
            // 
            // roleBindingSource
            // 
            this.roleBindingSource.AllowNew = false;
            this.roleBindingSource.DataSource = typeof(Teldalia.Common.Entities.Role);
            // 
            // txtRoleName
            // 
            resources.ApplyResources(this.txtRoleName, "txtRoleName");
            this.txtRoleName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.roleBindingSource, "RoleName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Properties.Appearance.Options.UseFont = true;
            this.txtRoleName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtRoleName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtRoleName.Properties.AppearanceReadOnly.Options.UseFont = true;
            // 
            // lstUsers
            // 
            resources.ApplyResources(this.lstUsers, "lstUsers");
            this.lstUsers.Appearance.Options.UseFont = true;
            this.lstUsers.CheckOnClick = true;
            this.lstUsers.DisplayMember = "DisplayText";
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.ValueMember = "UserID";
            this.lstUsers.GetItemEnabled += new DevExpress.XtraEditors.Controls.GetItemEnabledEventHandler(this.lstUsers_GetItemEnabled);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lblMembers
            // 
            resources.ApplyResources(this.lblMembers, "lblMembers");
            this.lblMembers.Name = "lblMembers";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtRoleName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstUsers, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblMembers, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDesc, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pagePasswordPolicy1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pagePasswordPolicy1
            // 
            this.pagePasswordPolicy1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pagePasswordPolicy1, "pagePasswordPolicy1");
            this.tableLayoutPanel1.SetColumnSpan(this.pagePasswordPolicy1, 2);
            this.pagePasswordPolicy1.Name = "pagePasswordPolicy1";
            this.pagePasswordPolicy1.ShowAccountExpiration = true;
            this.pagePasswordPolicy1.ShowPasswordExpiration = true;
            // 
            // panContainer
            // 
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.tableLayoutPanel1);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.MaximumSize = new System.Drawing.Size(815, 800);
            this.panContainer.Name = "panContainer";
            // 
            // PageRole
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.MinimumSize = new System.Drawing.Size(796, 469);
            this.Name = "PageRole";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageRole_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUsers)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
