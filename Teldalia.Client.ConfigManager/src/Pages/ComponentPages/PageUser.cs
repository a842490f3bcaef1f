/*
 * Drives a user-editing page: a single User object is bound to the designer's editors through
 * userBindingSource, while a PmodUser presentation model holds the user, its roles, its password
 * rule, its log-off setting and its custom group. LoadData or LoadNewData creates the model on
 * first use, subscribes to its events, and then asks it to load an existing user or start a new
 * one. The model's events drive the page: the page refills itself when the selected object
 * changes, enables Apply and Cancel when data is edited, and resets or closes when a save or
 * cancel finishes. Apply, Cancel and the Validating prompt choose between the new-user and
 * existing-user paths. The user's picture is taken from the first shared file, loaded from disk
 * when present or downloaded first.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.ConfigManager.Pages.PopupPages;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

#endregion Using

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageUser : ConfigPageBase
    {
        #region Field

        private const String MailPattern = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

        #endregion Field

        #region Constructors

        public PageUser()
        {
            InitializeComponent();
            // The roles list spans four columns, set here in code after the designer has placed it
            // at column 1, row 9.
            tableLayoutPanel2.SetColumnSpan(this.lstRoles, 4);
            // Clears whatever text the resources gave the label, so nothing shows until
            // UpdateExpirationControls sets a message.
            this.lblExpirationMessage.Text = String.Empty;
        }

        #endregion Constructors

        #region Properties

        protected override Boolean RecurrenceTabStop
        {
            get
            {
                // Reads the model, so this is only usable after LoadData or LoadNewData has run
                // Initialize.
                return this.PresentationModel.IsUnsavedChanges;
            }
        }

        /// <summary>
        /// Stays null until the first LoadData or LoadNewData call; Initialize creates it and
        /// Uninitialize disposes it.
        /// </summary>
        protected PmodUser PresentationModel { get; set; }

        private Boolean UseUserGroup
        {
            get
            {
                // The user-group controls are used only when the capability supports alarm org
                // groups and the system setting General_UseSmartPolice is true; any other
                // combination hides them.
                if (PresentationModel.Capability.IsSupportAlarmOrgGroup &&
                    PresentationModel.Capability.IsSupportAlarmOrgGroup &&
                    PresentationModel.DataModel.SystemSettings.General_UseSmartPolice == true)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion Properties

        #region Methods, Private

        private void InitDataBindingSource()
        {
            // Wraps the model's selected user in a one-element list, so every designer binding on
            // userBindingSource edits that one object directly.
            this.SafeSetBindingListToBindingSource(userBindingSource,
                new BindingList<User> { this.PresentationModel.SelectedUser, });
            cboLanguage.Properties.DataSource = this.PresentationModel.Languages;
            lstRoles.DataSource = this.PresentationModel.Roles;
            // Role check marks come from the model's membership data, not from the binding, so
            // they are set explicitly after the list gets its data source.
            RefreshRoleList();
        }

        private void Initialize(PmodConfigManager model)
        {
             // Runs only once per page, from LoadData or LoadNewData while PresentationModel is
             // null; all later loads reuse this model and these subscriptions.
             PresentationModel = new PmodUser(model);
            PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            // Registers the binding source with the base page so the base can later end, cancel
            // and reset edits on it, as the save and cancel handlers do.
            AddBindingSourceInstance<User>(userBindingSource);

            // Visibility is fixed at initialization, because UseUserGroup reads capability and
            // system settings and not per-user data.
            labelControlUserGroup.Visible = UseUserGroup;
            popupEditUserGroup.Visible = UseUserGroup;
        }

        private void Uninitialize()
        {
            if (PresentationModel != null)
            {
                // Removing with a new delegate instance works because delegate equality compares
                // target and method, so each line undoes the matching subscription in Initialize.
                PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                // Detaches the download handler before the model is disposed, while SelectedUser
                // can still be read.
                DetachDownloadComplete();
                PresentationModel.Dispose();
            }
            RemoveBindingSourceInstance<User>();
        }

        private void BeforeDisposeComponents(Boolean disposing)
        {
            // Sets the flag first, so lstRoles_GetItemEnabled and
            // popupEditUserGroup_EditValueChanged return early while controls are being torn down.
            this.ControlDisposing = disposing;
            Uninitialize();
        }

        private void ChangeButtonStatus(Boolean enableApply, Boolean enableCancel)
        {
            // Model events can arrive off the UI thread, so the call re-enters itself on the
            // control's thread through Invoke before touching the buttons.
            if (InvokeRequired)
            {
                ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
                this.Invoke(callback, enableApply, enableCancel);
            }
            else
            {
                this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
                this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
            }
        }

        private void EnableControlsForMember(Boolean enable)
        {
            this.lblMemberOf.Enabled = enable;
            lstRoles.Enabled = enable;
        }

        private void RefreshRoleList()
        {
            // Unhooks ItemCheck so that setting check marks from the model does not call
            // AddUserRole or DeleteUserRole back on the model. The designer does not wire
            // ItemCheck, so the first call to this method is what attaches it, and the -= first
            // keeps it attached only once.
            lstRoles.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(lstRoles_ItemCheck);
            lstRoles.BeginUpdate();
            // Walks the list until GetItem returns null, which marks the end of the items, so no
            // count is needed.
            for (Int32 index = 0; lstRoles.GetItem(index) != null; index++)
            {
                lstRoles.SetItemChecked(index,
                    this.PresentationModel.IsMemberOf(lstRoles.GetItem(index) as Role));
            }
            lstRoles.EndUpdate();
            lstRoles.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(lstRoles_ItemCheck);
        }
        private void InitControlsRange()
        {
            // These limits equal the designer's MaxLength values and are applied again on every
            // InitPageData.
            this.txtUserName.Properties.MaxLength = 30;
            this.txtPassword.Properties.MaxLength = 32;
            this.txtPassConfirm.Properties.MaxLength = 32;
            this.txtDesc.Properties.MaxLength = 100;
            this.txtLastName.Properties.MaxLength = 20;
            this.txtFirstName.Properties.MaxLength = 20;
            this.txtEmail.Properties.MaxLength = 100;
            this.txtTel.Properties.MaxLength = 30;
            this.txtMobile.Properties.MaxLength = 30;
        }
        private void InitPageData()
        {
            this.InitControlsRange();
            // Limits are set before binding, so values loaded through the binding meet the same
            // limits.
            this.InitDataBindingSource();
            // Account expiration is shown unless the system setting Config_HideAccountPolicy is
            // set.
            pagePasswordPolicy1.ShowAccountExpiration = !this.PresentationModel.DataModel.SystemSettings.Config_HideAccountPolicy;
            pagePasswordPolicy1.Visible = this.PresentationModel.UsePasswordPolicy;
            
            // An existing user starts with Apply and Cancel disabled until something is edited; a
            // new user starts with both enabled so the new record can be saved or dropped at once.
            if (!this.PresentationModel.IsAddingNew)
            {
                ChangeButtonStatus(false, false);
            }
            else
            {
                ChangeButtonStatus(true, true);
            }
        }

        private void SaveChanges()
        {
            // A new user is committed with EndNew and an existing one with SaveChanges. The page's
            // follow-up runs in PresentationModel_SaveChangesFinished when the model raises
            // SaveChangesFinished.
            if (this.PresentationModel.IsAddingNew)
            {
                this.PresentationModel.EndNew();
            }
            else
            {
                this.PresentationModel.SaveChanges();
            }
        }

        private void CancelChanges()
        {
            // Mirrors SaveChanges: CancelNew drops a new user and CancelChanges reverts an
            // existing one. The follow-up runs in PresentationModel_CancelChangesFinished.
            if (this.PresentationModel.IsAddingNew)
            {
                this.PresentationModel.CancelNew();
            }
            else
            {
                this.PresentationModel.CancelChanges();
            }
        }

        #endregion Methods, Private

        #region Methods, Public

        public void LoadData(PmodConfigManager model, User user)
        {
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }
            else if (PresentationModel.IsUnsavedChanges && this.PresentationModel.SelectedUser.ID == user.ID)
            {
                // 편집 중인 데이터이면 표시하지 않는다. 
                return;
            }

            // Unhooks the previous user's download handler before the model switches SelectedUser;
            // afterwards the old user's shared file could no longer be reached to unhook it.
            DetachDownloadComplete();
            this.PresentationModel.LoadData(user);
            InitPasswordRule();
            // Only existing users get an image load; LoadNewData does not call DownLoadFile.
            DownLoadFile();
        }

        public void LoadNewData(PmodConfigManager model)
        {
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }
            DetachDownloadComplete();
            this.PresentationModel.AddNew();
            InitPasswordRule();
        }

        private void InitPasswordRule()
        {
            // Without password-rule support the policy sub-page is never loaded and the expiration
            // message is not updated here.
            if (!PresentationModel.Capability.IsSupportPasswordRule)
            {
                return;
            }
            pagePasswordPolicy1.LoadData(this.PresentationModel.Capability, this.PresentationModel.SelectedPasswordRule);
            UpdateExpirationControls();
        }

        private void LoadLogOffSetting()
        {
            // 자동 로그온 해제 설정 로드
            if (PresentationModel.DataModel.SystemSettings.General_UseAutoLogOff)
            {
                // Loaded only when the system uses auto log-off; otherwise the sub-page keeps
                // whatever it had and the controls are hidden in
                // PresentationModel_SelectedObjectChanged.
                pageAutoLogOffPolicy1.LoadData(PresentationModel.ConfigManager.Connection, this.PresentationModel.LogOffSetting);
                UpdateLogOffDisplay();
            }
        }

        private void UpdateLogOffDisplay()
        {
            if (PresentationModel.DataModel.SystemSettings.General_UseAutoLogOff)
            {
                // A missing setting leaves the editor text unchanged. The switch covers three
                // types, and any other LogOffType also leaves the text unchanged.
                if (this.PresentationModel.LogOffSetting == null) return;
                switch (this.PresentationModel.LogOffSetting.LogOffType)
                {
                    case AutoLogOffType.None:
                        popupContainerLogOff.Text = Properties.Resources.AutoLogOffNotUse;
                        break;
                    case AutoLogOffType.DateSetting:
                        popupContainerLogOff.Text = Properties.Resources.AutoLogOffValidDate;                        
                        break;
                    case AutoLogOffType.DateTimeSetting:
                        popupContainerLogOff.Text = Properties.Resources.AutoLogOffExpireDate;
                        break;
                }                
            }
        }

        private void DownLoadFile()
        {
            // Only the first shared file is used as the user image. With no user or no files, the
            // current image is disposed and cleared, so the editor never shows the previous user's
            // picture.
            if (this.PresentationModel.SelectedUser == null || this.PresentationModel.SelectedUser.SharedFiles.Count == 0)
            {
                if(imageEdit.Image != null)
                {
                    imageEdit.Image.Dispose();
                    imageEdit.Image = null;
                }
                return;
            }
                
            if (File.Exists(this.PresentationModel.SelectedUser.SharedFiles[0].LocalPath))
            {
                // The new image is assigned before the old one is disposed, so the editor never
                // holds a disposed image. Image.FromFile keeps the file locked until that image is
                // disposed.
                System.Drawing.Image oldImage = imageEdit.Image;
                imageEdit.Image = System.Drawing.Image.FromFile(this.PresentationModel.SelectedUser.SharedFiles[0].LocalPath);
                if (oldImage != null) oldImage.Dispose();
                this.PresentationModel.ImageFullPathName = this.PresentationModel.SelectedUser.SharedFiles[0].LocalPath;
            }
            else
            {
                // The file is not on disk yet, so a download is requested and the handler is
                // attached; detaching first keeps exactly one subscription on that file.
                this.PresentationModel.DataModel.DownloadSharedFile(this.PresentationModel.SelectedUser.SharedFiles[0]);
                DetachDownloadComplete();
                this.PresentationModel.SelectedUser.SharedFiles[0].DownloadComplete += new EventHandler<FileDownloadEventArgs>(PageUser_DownloadComplete);
            }
        }

        private void DetachDownloadComplete()
        {
            // Does nothing when there is no user or no shared file, matching the only cases in
            // which DownLoadFile subscribes.
            if (this.PresentationModel.SelectedUser != null && this.PresentationModel.SelectedUser.SharedFiles.Count > 0)
            {
                this.PresentationModel.SelectedUser.SharedFiles[0].DownloadComplete -= new EventHandler<FileDownloadEventArgs>(PageUser_DownloadComplete);
            }
        }

        private void UpdateExpirationControls()
        {
            DateTime now = DateTime.UtcNow;

            // Cleared first, so every early return below leaves the label empty.
            lblExpirationMessage.Text = String.Empty;

            if (!PresentationModel.Capability.IsSupportPasswordRule) return;
            // Administrators never get an expiration message.
            if (this.PresentationModel.IsAdministrator) return;

            if (this.PresentationModel.SelectedPasswordRule != null &&
                this.PresentationModel.SelectedPasswordRule.ExpirationMethodEnum != ExpirationMethodType.NotUse)
            {
                // While edits are unsaved no message is computed, because the stored password data
                // may be about to change.
                if (this.PresentationModel.IsUnsavedChanges) return;
                // The computed expiration date is compared with UtcNow; for example, an expiration
                // one day in the past yields the expired message.
                if (User.CalcPasswordExpirationDate(
                    this.PresentationModel.SelectedUser, this.PresentationModel.SelectedPasswordRule) < now)
                {
                    lblExpirationMessage.Text = Properties.Resources.MsgPasswordExpired;
                }
            }
            else
            {
                // With no direct rule, or one set to NotUse, each custom role's own password rule
                // is checked. The first role whose expiration date is before now names that role
                // in the message, and the loop stops; roles with no rule are skipped.
                foreach (UserRole userRole in this.PresentationModel.CustomUserRoles)
                {
                    if (userRole.Role == null || 
                        userRole.Role.PasswordRule == null ||
                        User.CalcPasswordExpirationDate(
                            this.PresentationModel.SelectedUser, userRole.Role.PasswordRule) >= now) continue;

                    lblExpirationMessage.Text = String.Format(Properties.Resources.MsgPasswordExpiredAccordingToRole, userRole.Role.Name);
                    break;
                }
            }
        }
        /// <summary>
        /// Shows the selected user's group by name, or clears the editor when the model finds none;
        /// it does nothing when user groups are not in use.
        /// </summary>
        private void UpdateCustomGroupData()
        {
            if (UseUserGroup == false)
            {
                return;
            }

            // 변경된 결과 표시
            CustomGroup selectedCustomGroup = this.PresentationModel.GetCustomGroupBySelectedUser();
            if (selectedCustomGroup == null)
            {
                this.popupEditUserGroup.EditValue = null;
            }
            else
            {
                this.popupEditUserGroup.EditValue = selectedCustomGroup.Name;
            }
        }
        #endregion Methods, Public

        #region Event Handler, PresentationModel

        private void PresentationModel_SaveChangesFinished(Object sender, EventArgs e)
        {
            // Re-enters on the UI thread, since the bindings and controls below must not be
            // touched from another thread.
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
            }
            else
            {
                // Pending edits are committed to the bound User and the binding is reset, so the
                // editors show the saved values.
                EndEditBindingSources();
                ResetEditBindingSources();
                LoadLogOffSetting();

                // A newly added user is handed back to the hosting popup form as its result with
                // DialogResult.OK, and the page disposes itself; nothing below runs for it.
                if (this.PresentationModel.IsAddingNew)
                {
                    IPopupForm popupForm = this.FindForm() as IPopupForm;
                    if (popupForm != null)
                    {
                        popupForm.DialogResult = DialogResult.OK;
                        popupForm.DialogValue = this.PresentationModel.SelectedUser;
                    }
                    this.Dispose();
                }
                else
                {
                    ChangeButtonStatus(false, false);
                    RefreshRoleList();
                    InitPasswordRule();
                    this.Focus();
                    // Moves focus to the next tab stop after the button bar, wrapping around, so
                    // focus leaves the now-disabled buttons.
                    this.SelectNextControl(pageButtons1, true, true, true, true);
                }
            }
        }

        private void PresentationModel_CancelChangesFinished(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
            }
            else
            {
                // Pending editor values are discarded instead of committed, then the editors are
                // reset to the model's restored data.
                CancelEditBindingSources();
                ResetEditBindingSources();
                LoadLogOffSetting();
                UpdateCustomGroupData();                

                if (this.PresentationModel.IsAddingNew)
                {
                    IPopupForm popupForm = this.FindForm() as IPopupForm;
                    if (popupForm != null)
                    {
                        popupForm.DialogResult = DialogResult.Cancel;
                    }
                    // Returns after Dispose, so DownLoadFile below never runs on a disposed page.
                    this.Dispose();
                    return;
                }
                else
                {
                    ChangeButtonStatus(false, false);
                    RefreshRoleList();
                    InitPasswordRule();
                    this.Focus();
                    this.SelectNextControl(pageButtons1, true, true, true, true);
                }

                // The image is reloaded because a cancel may have replaced a newly picked picture
                // with the stored one.
                DownLoadFile();
            }
        }

        private void PresentationModel_EditableDataChanged(Object sender, EventArgs e)
        {
            // Any edit enables Apply and Cancel. The designer also wires
            // cboLanguage.EditValueChanged here, so a language change has the same effect.
            ChangeButtonStatus(true, true);
            pagePasswordPolicy1.Visible = this.PresentationModel.UsePasswordPolicy;
            UpdateExpirationControls();
            UpdateLogOffDisplay();
        }

        private void PresentationModel_MessageRaised(Object sender, MessageRaisedEventArgs e)
        {
            // Only the first message of the event is shown.
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_SelectedObjectChanged(Object selectedObject)
        {
            // Rebuilds the page for the newly selected user: limits, bindings, policy and button
            // state, then feature-dependent visibility.
            InitPageData();
            // The image row is shown only when the system setting General_UseSmartPolice is on.
            lblUserImage.Visible = PresentationModel.DataModel.SystemSettings.General_UseSmartPolice;
            imageEdit.Visible = PresentationModel.DataModel.SystemSettings.General_UseSmartPolice;
            btnImage.Visible = PresentationModel.DataModel.SystemSettings.General_UseSmartPolice;

            labelControlLogOff.Visible = PresentationModel.DataModel.SystemSettings.General_UseAutoLogOff;
            popupContainerLogOff.Visible = PresentationModel.DataModel.SystemSettings.General_UseAutoLogOff;
            LoadLogOffSetting();
            UpdateCustomGroupData();
        }

        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown, as a warning box.
            CustomMessageBox.Show(
                errorList[0].ErrorMessage, Properties.Resources.MsgTitleInformation,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void PageUser_DownloadComplete(object sender, FileDownloadEventArgs e)
        {
            // Runs when the requested download finishes. The image is swapped the same way as in
            // DownLoadFile; any failure, for example a file that is not a readable image, is
            // logged and the editor keeps its previous picture.
            try
            {
                if (File.Exists(this.PresentationModel.SelectedUser.SharedFiles[0].LocalPath))
                {
                    System.Drawing.Image oldImage = imageEdit.Image;
                    imageEdit.Image = System.Drawing.Image.FromFile(this.PresentationModel.SelectedUser.SharedFiles[0].LocalPath);
                    if (oldImage != null) oldImage.Dispose();
                    this.PresentationModel.ImageFullPathName = this.PresentationModel.SelectedUser.SharedFiles[0].LocalPath;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion Event Handler, PresentationModel


        #region Event Handler, Control

        private void PageUser_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Nothing is asked when no model exists yet or nothing is unsaved, so focus leaves
            // freely.
            if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges) return;

            // Starts as No, so a new user is not prompted and falls through to CancelChanges,
            // which drops the new record.
            CustomDialogResult result = CustomDialogResult.No;
            
            if (!this.PresentationModel.IsAddingNew)
            {
                result = CustomMessageBox.Show(Teldalia.Client.ConfigManager.Properties.Resources.ChangedPropertySaveIt,
                                               Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave,
                                               MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            
            switch (result)
            {
                case CustomDialogResult.Yes:// 저장
                    // A save that does not pass IsSaveOK keeps focus on the page, as Cancel does.
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    this.SaveChanges();
                    break;

                case CustomDialogResult.No:// 리셋
                    this.CancelChanges();
                    break;

                case CustomDialogResult.Cancel:// 다이얼로그 닫지 않기
                    e.Cancel = true;
                    break;
            }
        }

        private void lstRoles_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (e.State == CheckState.Checked)
            {
                // The item's value is the role's RoleID (the list's ValueMember), cast to Int32
                // for the model.
                this.PresentationModel.AddUserRole((Int32)lstRoles.GetItemValue(e.Index));
            }
            else
            {
                this.PresentationModel.DeleteUserRole((Int32)lstRoles.GetItemValue(e.Index));
            }
        }

        private void lstRoles_GetItemEnabled(object sender, DevExpress.XtraEditors.Controls.GetItemEnabledEventArgs e)
        {
            // Returns during disposal, when the model may already be released.
            if (this.ControlDisposing) return;
            // Indices outside the model's role list leave the item's default enabled state.
            if (e.Index < 0 || e.Index >= this.PresentationModel.Roles.Count) return;
            e.Enabled = this.PresentationModel.IsEditableMembership(this.PresentationModel.Roles[e.Index]);
        }

        private void pageButtons1_ButtonClick(Object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:

                    // Apply does nothing unless the model's save check passes.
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
        private void txtEmail_EditValueChanged(object sender, EventArgs e)
        {
            // An empty address is allowed and clears the warning.
            if(String.IsNullOrEmpty(this.txtEmail.Text))
            {
                // ClearErrors removes every error on this provider, which here is only the email
                // warning set below.
                dxErrorProvider1.ClearErrors();
                return;
            }

            Match match = Regex.Match(this.txtEmail.Text, MailPattern);

            if (!match.Success)
            {
                // Set as a warning, so the icon is shown but does not block leaving the field.
                dxErrorProvider1.SetError(this.txtEmail, Properties.Resources.InvalidEmail, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);
            }
            else
            {
                dxErrorProvider1.ClearErrors();
            }
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Offers three filter entries, one each for jpg, bmp and png files.
            dialog.Filter = "jpg files|*.jpg|bmp files|*.bmp|png files|*.png";
            dialog.Title = Properties.Resources.Map_OpenImageFile;

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.Cancel)
                return;

            // The chosen path is stored on the model, not on the bound User, so the buttons are
            // enabled by hand below.
            this.PresentationModel.ImageFullPathName = dialog.FileName;
            System.Drawing.Image oldImage = imageEdit.Image;
            imageEdit.Image = System.Drawing.Image.FromFile(this.PresentationModel.ImageFullPathName);
            if (oldImage != null) oldImage.Dispose();
            ChangeButtonStatus(true, true);
        }

        private void popupEditUserGroup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph:
                    {
                        // The Glyph button opens a separate group-selection dialog.
                        PopupForm popupDialog = new PopupForm();
                        PageUserGroupPopup page = new PageUserGroupPopup();

                        CustomGroup customGroup = this.PresentationModel.GetCustomGroupBySelectedUser();
                        if (customGroup != null)
                        {
                            // The user's current group is passed in as locked.
                            page.LockCustomGroups.Add(customGroup);
                        }
                        page.InitConfigPage(PresentationModel.ConfigManager);
                        page.LoadData(customGroup);                        

                        popupDialog.Text = Properties.Resources.CustomGroupInformation;
                        popupDialog.LoadConfigPage(page);

                        DialogResult result = popupDialog.ShowDialog();

                        // The model's group view is refreshed whatever the dialog result, since
                        // groups may have been changed inside the dialog.
                        this.PresentationModel.UpdateCustomCustomGroupView();

                        if (result == DialogResult.OK)
                        {
                            if (page.SelectedCustomGroup != null)
                            {
                                // Only an OK result with a selected group changes the user's
                                // group.
                                this.PresentationModel.SelectedCustomGroupID = page.SelectedCustomGroup.ID;
                            }
                        }
                        UpdateCustomGroupData();
                        popupDialog.Dispose();
                    }
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Right:
                    // The Right-kind button clears the user's group by setting CustomGroupID to 0.
                    this.PresentationModel.SelectedUser.CustomGroupID = 0;
                    break;
            }
        }

        private void popupEditUserGroup_EditValueChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) return;
            // Re-derives the text from the model, so the editor always shows the model's group
            // name and not raw typed text.
            UpdateCustomGroupData();
        }

        private void popupEditUserGroup_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Detaching first keeps the click handler attached once, however many times the popup
            // opens.
            this.pageTreeView.TreeList.TreeNodeClicked -= new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(TreeList_TreeNodeClicked);

            this.pageTreeView.TreeList.TreeData = this.PresentationModel.CustomCustomGroupView;
            this.pageTreeView.TreeList.ExpandAll();
            // Focuses the user's current group in the tree when one exists.
            if (this.PresentationModel.GetCustomGroupBySelectedUser() != null)
            {
                this.pageTreeView.TreeList.FocusNodeByData(this.PresentationModel.GetCustomGroupBySelectedUser());
            }

            this.pageTreeView.TreeList.TreeNodeClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(TreeList_TreeNodeClicked);
            // The popup matches the editor's width and is 400 pixels tall.
            popupControlCustomGroup.Size = new Size(this.popupEditUserGroup.Size.Width, 400);
        }
        private void popupEditUserGroup_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // With no focused node, e.Value is left unchanged and the model's group ID is not
            // touched.
            if (this.pageTreeView.TreeList.FocusedNode == null)
            {
                return;
            }

            // Only nodes of type UserGroup are accepted. Any other focused node clears the editor
            // to an empty string and sets the group ID to 0.
            if (this.pageTreeView.TreeList.FocusedTeldaliaTreeNode is CustomGroup &&
                ((CustomGroup)this.pageTreeView.TreeList.FocusedTeldaliaTreeNode).GroupType == CustomGroupType.UserGroup)
            {
                CustomGroup customGroup = (CustomGroup)this.pageTreeView.TreeList.FocusedTeldaliaTreeNode;
                e.Value = customGroup.Name;
                this.PresentationModel.SelectedCustomGroupID = customGroup.ID;
            }
            else
            {
                e.Value = "";
                this.PresentationModel.SelectedCustomGroupID = 0;
            }
        }

        private void TreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
        {
            // 이게 선택한 그룹을 표시해주는 거네
            this.popupEditUserGroup.ClosePopup();
        }

        private void txtPassConfirm_Leave(object sender, EventArgs e)
        {
        }

        private void txtPassword_Leave(object sender, EventArgs e)
        {
            // 비밀번호를 입력하지 않았으면 유효성 체크를 수행하지 않음.
            if (String.IsNullOrEmpty(txtPassword.Text))
            {
                return;
            }
            
            // The hint text depends on the rule kind. Kind1 uses the first message and
            // every other kind uses the second.
            if (!User.IsValidPassword(this.PresentationModel.DataModel.SystemSettings.General_PasswordRuleKind, txtPassword.Text))
            {
                // On leaving, a hint is shown for an invalid password with the controller's
                // default auto-hide, while the EditValueChanged handler sets AutoHide to false.
                DevExpress.Utils.ToolTipControllerShowEventArgs arg = toolTipController1.CreateShowArgs();

                arg.ToolTip = this.PresentationModel.DataModel.SystemSettings.General_PasswordRuleKind == PasswordRuleKind.Kind1 ? Properties.Resources.MsgPasswordRule1 : Properties.Resources.MsgPasswordRule2;
                arg.Title = Properties.Resources.MsgTitleError;
                arg.ImageIndex = 0;

                // A valid password hides any hint left open by the edit handler.
                toolTipController1.ShowHint(arg, txtPassword);
            }
            else
            {
                toolTipController1.HideHint();
            }
        }

        private void txtPassConfirm_EditValueChanged(object sender, EventArgs e)
        {            
        }

        private void txtPassword_EditValueChanged(object sender, EventArgs e)
        {
            // 비밀번호를 입력하지 않았으면 유효성 체크를 수행하지 않음.
            if (String.IsNullOrEmpty(txtPassword.Text))
            {
                return;
            }

            // Checked on every change of the value, so the hint shows or hides while the user
            // types.
            if (!User.IsValidPassword(this.PresentationModel.DataModel.SystemSettings.General_PasswordRuleKind, txtPassword.Text))
            {
                DevExpress.Utils.ToolTipControllerShowEventArgs arg = toolTipController1.CreateShowArgs();

                arg.ToolTip = this.PresentationModel.DataModel.SystemSettings.General_PasswordRuleKind == PasswordRuleKind.Kind1 ? Properties.Resources.MsgPasswordRule1 : Properties.Resources.MsgPasswordRule2;
                arg.Title = Properties.Resources.MsgTitleError;
                arg.ImageIndex = 0;
                // The hint stays open until a valid password calls HideHint, instead of
                // disappearing on its own.
                arg.AutoHide = false;

                toolTipController1.ShowHint(arg, txtPassword);
            }
            else
            {
                toolTipController1.HideHint();
            }
        }
        #endregion Event Handler, Control

        #region Dispose

        protected override void Dispose(Boolean disposing)
        {
            // Runs first, so the model's events are detached and ControlDisposing is set before
            // the designer components and child controls are disposed.
            BeforeDisposeComponents(disposing);
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose
    }
}
