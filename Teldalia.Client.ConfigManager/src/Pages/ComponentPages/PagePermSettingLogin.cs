/*
 * A settings page for the login ID and password of network-device permissions. LoadData must be
 * called first. It fills the username combo with the distinct login IDs already set on the
 * device's endpoint-login permissions, then shows the clicked permission's current values. Picking
 * a listed username copies its stored password into the password box. Apply writes the entered
 * pair to the settings of every selected permission, while Cancel writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public class PagePermSettingLogin : ConfigPageBase
    {
        PmodDevicePermissions pmodPermission;
        DevicePermission sourcePermission;
        /// <summary>
        /// Every permission in this list receives the same login and password on Apply.
        /// </summary>
        SortedBindingList<DevicePermission> selectedPermissions; // Selected permission from Config Manager UI
        /// <summary>
        /// Kept in the same order as the combo's items, so a combo SelectedIndex is also an index
        /// into this list.
        /// </summary>
        SortedBindingList<GenericListItem> lstUsernames;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private TextEdit txtPassword;

        private PageButtons pageButtons1;
        private ComboBoxEdit cboUsername;

        public PagePermSettingLogin()
        {
            InitializeComponent();
        }

        protected PmodDevicePermissions PresentationModel
        {
            get { return this.pmodPermission; }
            set { this.pmodPermission = value; }
        }

        protected bool IsSaveOK()
        {
            // A username of only spaces trims to empty and fails the check, so Apply then does
            // nothing.
            return ( !string.IsNullOrEmpty(cboUsername.Text.Trim()) );
        }

        protected void SaveChanges()
        {
            DevicePermissionSettingsManager dsam = null;
            // The combo text is stored untrimmed, even though IsSaveOK trims it.
            foreach (DevicePermission dp in this.selectedPermissions)
            {
                dsam = this.PresentationModel.GetPermissionSettings(dp);
                dsam.NetworkDevice_LoginID = this.cboUsername.Text;
                dsam.NetworkDevice_Password = this.txtPassword.Text;
            }
        }

        protected void CancelChanges()
        {
        }

        public void LoadData(PmodDevicePermissions pmod, DevicePermission permission, SortedBindingList<DevicePermission> permissions)
        {
            // Both limits are set to 255 here, replacing the 32-character password limit set in
            // InitializeComponent.
            cboUsername.Properties.MaxLength = 255;
            txtPassword.Properties.MaxLength = 255;
            this.PresentationModel = pmod;
            this.sourcePermission = permission;
            this.selectedPermissions = permissions;
            {// Local scope to read info about network devices of the same type
                // The handler is detached while the items are rebuilt and the current values are
                // set, so those changes cannot overwrite the password box from the list.
                cboUsername.SelectedIndexChanged -= cboUsername_SelectedIndexChanged;
                this.cboUsername.Properties.Items.Clear();
                this.lstUsernames = new SortedBindingList<GenericListItem>();
                DevicePermissionSettingsManager dsam = null;
                foreach (DevicePermission dp in permission.Device.DevicePermissions)
                {
                    if (dp.Permission.PermissionEnum == PermissionsEnum.NetworkDevice_EndPointLogin)
                    {
                        dsam = this.PresentationModel.GetPermissionSettings(dp);
                        // Empty login IDs are skipped, and a login ID already in the list is not
                        // added again. For example, if two permissions both use "admin" with
                        // different passwords, only the first permission's password is offered.
                        if (!string.IsNullOrEmpty(dsam.NetworkDevice_LoginID) &&
                            this.lstUsernames.Find("DisplayText", dsam.NetworkDevice_LoginID) == null)
                        {
                            GenericListItem gli = new GenericListItem(dsam.NetworkDevice_LoginID,dsam.NetworkDevice_Password);
                            this.lstUsernames.Add(gli);
                            // Adding to the combo in the same step as lstUsernames keeps the two
                            // indexes aligned.
                            this.cboUsername.Properties.Items.Add(gli.DisplayText);
                        }
                    }
                }
            }
            // Current UI setting
            DevicePermissionSettingsManager dsamx = this.PresentationModel.GetPermissionSettings(permission);
            // This may be a login ID that is not in the list, or an empty one; the combo shows it
            // as free text.
            this.cboUsername.EditValue = dsamx.NetworkDevice_LoginID;
            this.txtPassword.EditValue = dsamx.NetworkDevice_Password;
            // Reattached only after the initial values are set, so later user selections fill in
            // the password.
            cboUsername.SelectedIndexChanged += cboUsername_SelectedIndexChanged; 
        }

        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            IPopupForm winForm = this.FindForm() as IPopupForm;
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply: // save
                    {
                        // Returning here also skips the Dispose below, so the page stays open for
                        // correction.
                        if (!this.IsSaveOK()) { return; }
                        this.SaveChanges();
                        if (winForm != null) { winForm.DialogResult = DialogResult.OK; }
                    }
                    break;
                case PageButton.Cancel: // cancel
                    {
                        this.CancelChanges();
                        if (winForm != null) { winForm.DialogResult = DialogResult.Cancel; }
                    }
                    break;
                default:
                    break;
            }
            // The page is disposed only when it is hosted by an IPopupForm, after that form's
            // DialogResult has been set.
            if (winForm != null) { this.Dispose(); }
        }

        private void cboUsername_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboUsername.SelectedIndex < 0) { return; }
            GenericListItem gli = this.lstUsernames[this.cboUsername.SelectedIndex];
            if (gli == null) { return; }
            // The handler treats Tag as the stored password. If Tag is not a string, the box is
            // cleared.
            this.txtPassword.Text = (gli.Tag as string);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagePermSettingLogin));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.cboUsername = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)this.txtPassword.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUsername.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.MaxLength = 32;
            this.txtPassword.Properties.PasswordChar = '*';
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
            // cboUsername
            // 
            resources.ApplyResources(this.cboUsername, "cboUsername");
            this.cboUsername.Name = "cboUsername";
            this.cboUsername.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboUsername.Properties.Buttons"))))});
            // 
            // PagePermSettingLogin
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.cboUsername);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPassword);
            this.Name = "PagePermSettingLogin";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUsername.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
