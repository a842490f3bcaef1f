/*
 * Sends a password change for one device user to the interop server that owns the device, from a
 * popup page. LoadData stores the connection and device and prefills the user name and old
 * password. Each edit in the six text fields, or a toggle of the login-account checkbox, reruns
 * UpdateControls, which enables or disables Change and always disables OK. Change, by button or
 * Enter, builds a request in one of two shapes and dispatches it, enabling OK only when the server
 * answers "OK". The host form then reads UserName and NewPassword after an OK close.
 */
namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Teldalia.Client.ConfigManager.Properties;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Controls;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Common.Entities;
    using Teldalia.Common.EventSystem;
    using Teldalia.Common.Generic;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Popup page that changes a device user's password. The old password or a separate login
    /// account authenticates the change. LoadData must run before any change is sent.
    /// </summary>
    public class PageDevicePassword : ConfigPageBase, IConfigPage
    {
        private SimpleButton butChange;
        private SimpleButton butOK;
        private CheckEdit chkUseLoginUser;
        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl lblUserPassword;
        private LineControl lineControl1;
        private LineControl lineControl2;
        private PanelControl panelControl1;
        /// <summary>
        /// Set only by LoadData. DoChange uses its event service to dispatch the command.
        /// </summary>
        private Teldalia.Client.Shared.BRANELORConnection branelorConnection;
        private PanelControl panLoginUser;
        /// <summary>
        /// Set only by LoadData. Its ID goes into the request and its InteropServerID picks the
        /// server that receives it.
        /// </summary>
        private Teldalia.Common.Entities.Device selectedDevice;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private TextEdit txtConfirmPassword;
        private TextEdit txtLoginPassword;
        private TextEdit txtLoginUser;
        private TextEdit txtNewPassword;
        private TextEdit txtPassword;
        private TextEdit txtUserName;

        public PageDevicePassword()
        {
            this.InitializeComponent();
        }

        private void butChange_Click(object sender, EventArgs e)
        {
            this.DoChange();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Closing with OK lets the host form read UserName and NewPassword.
            if (base.ParentForm != null)
            {
                base.ParentForm.DialogResult = DialogResult.OK;
                base.ParentForm.Close();
            }
        }

        /// <summary>
        /// The old password is never sent when a login account is used, so its label and field are
        /// hidden.
        /// </summary>
        private void chkUseLoginUser_CheckedChanged(object sender, EventArgs e)
        {
            this.panLoginUser.Visible = this.chkUseLoginUser.Checked;
            this.lblUserPassword.Visible = !this.chkUseLoginUser.Checked;
            this.txtPassword.Visible = !this.chkUseLoginUser.Checked;
            // Runs after the visibility changes because checking the box adds a required field,
            // the login user name.
            this.UpdateControls();
        }

        private void DoChange()
        {
            // With a login account, its name and password authenticate the request and txtPassword
            // is not used.
            ChangePasswordParam param = null;
            if (this.chkUseLoginUser.Checked)
            {
                param = new ChangePasswordParam(this.selectedDevice.ID, this.txtLoginUser.Text, this.txtLoginPassword.Text, this.txtUserName.Text, this.txtNewPassword.Text);
            }
            else
            {
                // Four-argument form: device ID, target user name, old password, new password.
                // txtConfirmPassword is never sent; UpdateControls has already required it to
                // equal the new password.
                param = new ChangePasswordParam(this.selectedDevice.ID, this.txtUserName.Text, this.txtPassword.Text, this.txtNewPassword.Text);
            }
            // The parameters are wrapped in a command tagged ChangeDevicePassword.
            CommandMessage cmdMessage = new CommandMessage(InteropServerCommand.ChangeDevicePassword, param);
            try
            {
                // The command is routed to the interop server that owns the selected device.
                object commandResult = this.branelorConnection.EventService.DispatchCommand(cmdMessage, EntityType.Device, this.selectedDevice.InteropServerID);
                GenericResult<string> result = commandResult as GenericResult<string>;
                // Only a string result of exactly "OK" counts as success. A null result or any
                // other type or value is reported as a failure.
                if ((result != null) && (result.Value == "OK"))
                {
                    // OK is enabled only after a confirmed change.
                    this.butOK.Enabled = true;
                    // The caption is taken from the hosting form, so a change can only be sent
                    // while the page sits inside a form.
                    CustomMessageBox.Show(Resources.MsgChangePasswordSuccess, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    CustomMessageBox.Show(Resources.MsgChangePasswordFail, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                // An exception shows the same failure message as a refused change. Details go only
                // to the log.
                LogWriter.ErrorWrite("Error raised when change user password of device. the error is {0}", new object[] { exception });
                CustomMessageBox.Show(Resources.MsgChangePasswordFail, base.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout grid. The checkbox is in row 0 and the login panel in row 1. User name
        /// and old password share row 3, new and confirm password share row 4, and the buttons are
        /// in row 7. The four password fields mask input with '*'. The user name field and both
        /// login fields share one change handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageDevicePassword));
            this.labelControl1 = new LabelControl();
            this.txtUserName = new TextEdit();
            this.lblUserPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.txtConfirmPassword = new TextEdit();
            this.txtNewPassword = new TextEdit();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.txtLoginUser = new TextEdit();
            this.chkUseLoginUser = new CheckEdit();
            this.labelControl6 = new LabelControl();
            this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.panLoginUser = new PanelControl();
            this.txtLoginPassword = new TextEdit();
            this.lineControl1 = new LineControl();
            this.lineControl2 = new LineControl();
            this.panelControl1 = new PanelControl();
            this.butOK = new SimpleButton();
            this.butChange = new SimpleButton();
            ((ISupportInitialize)this.txtUserName.Properties).BeginInit();
            ((ISupportInitialize)this.txtPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtConfirmPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtNewPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtLoginUser.Properties).BeginInit();
            ((ISupportInitialize)this.chkUseLoginUser.Properties).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.panLoginUser).BeginInit();
            this.panLoginUser.SuspendLayout();
            ((ISupportInitialize)this.txtLoginPassword.Properties).BeginInit();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.EditValueChanged += new EventHandler(this.txtLoginName_EditValueChanged);
            resources.ApplyResources(this.lblUserPassword, "lblUserPassword");
            this.lblUserPassword.Name = "lblUserPassword";
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.EditValueChanged += new EventHandler(this.txtPassword_EditValueChanged);
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            resources.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Properties.PasswordChar = '*';
            this.txtConfirmPassword.EditValueChanged += new EventHandler(this.txtConfirmPassword_EditValueChanged);
            resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Properties.PasswordChar = '*';
            this.txtNewPassword.EditValueChanged += new EventHandler(this.txtNewPassword_EditValueChanged);
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            resources.ApplyResources(this.txtLoginUser, "txtLoginUser");
            this.txtLoginUser.Name = "txtLoginUser";
            this.txtLoginUser.EditValueChanged += new EventHandler(this.txtLoginName_EditValueChanged);
            resources.ApplyResources(this.chkUseLoginUser, "chkUseLoginUser");
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.chkUseLoginUser, 2);
            this.chkUseLoginUser.Name = "chkUseLoginUser";
            this.chkUseLoginUser.Properties.Caption = resources.GetString("chkUseLoginUser.Properties.Caption");
            this.chkUseLoginUser.CheckedChanged += new EventHandler(this.chkUseLoginUser_CheckedChanged);
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkUseLoginUser, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panLoginUser, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.txtNewPassword, 1, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.txtUserName, 1, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl4, 2, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.txtConfirmPassword, 3, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lblUserPassword, 2, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.txtPassword, 3, 3);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lineControl1, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lineControl2, 0, 6);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 7);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            this.panLoginUser.BorderStyle = BorderStyles.NoBorder;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.panLoginUser, 4);
            this.panLoginUser.Controls.Add(this.labelControl5);
            this.panLoginUser.Controls.Add(this.labelControl6);
            this.panLoginUser.Controls.Add(this.txtLoginPassword);
            this.panLoginUser.Controls.Add(this.txtLoginUser);
            resources.ApplyResources(this.panLoginUser, "panLoginUser");
            this.panLoginUser.Name = "panLoginUser";
            resources.ApplyResources(this.txtLoginPassword, "txtLoginPassword");
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.Properties.PasswordChar = '*';
            this.txtLoginPassword.EditValueChanged += new EventHandler(this.txtLoginName_EditValueChanged);
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.lineControl1, 4);
            this.lineControl1.FitLineToArea = false;
            this.lineControl1.LineColor = System.Drawing.Color.Black;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = LineDirectionType.Horizontal;
            this.lineControl1.LineWidth = 1;
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.Name = "lineControl1";
            this.lineControl2.BackColor = System.Drawing.Color.Transparent;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.lineControl2, 4);
            this.lineControl2.FitLineToArea = false;
            this.lineControl2.LineColor = System.Drawing.Color.DarkGray;
            this.lineControl2.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl2.LineDirection = LineDirectionType.Horizontal;
            this.lineControl2.LineWidth = 2;
            resources.ApplyResources(this.lineControl2, "lineControl2");
            this.lineControl2.Name = "lineControl2";
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.panelControl1, 4);
            this.panelControl1.Controls.Add(this.butOK);
            this.panelControl1.Controls.Add(this.butChange);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.Click += new EventHandler(this.butOK_Click);
            resources.ApplyResources(this.butChange, "butChange");
            this.butChange.Name = "butChange";
            this.butChange.Click += new EventHandler(this.butChange_Click);
            base.Appearance.Options.UseFont = true;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.DoubleBuffered = true;
            base.Name = "PageDevicePassword";
            ((ISupportInitialize)this.txtUserName.Properties).EndInit();
            ((ISupportInitialize)this.txtPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtConfirmPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtNewPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtLoginUser.Properties).EndInit();
            ((ISupportInitialize)this.chkUseLoginUser.Properties).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.panLoginUser).EndInit();
            this.panLoginUser.ResumeLayout(false);
            this.panLoginUser.PerformLayout();
            ((ISupportInitialize)this.txtLoginPassword.Properties).EndInit();
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void LoadData(Teldalia.Client.Shared.BRANELORConnection connection, Teldalia.Common.Entities.Device device)
        {
            // Both references are only stored here and are used later by DoChange.
            this.branelorConnection = connection;
            this.selectedDevice = device;
            // Prefills the device's stored credentials so the user usually only types the new
            // password twice.
            this.txtUserName.Text = device.LoginName;
            this.txtPassword.Text = device.Password;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter acts like the Change button, but only while UpdateControls has left it
            // enabled.
            if ((keyData == Keys.Return) && this.butChange.Enabled)
            {
                this.butChange.Focus();
                this.DoChange();
                // Returning true marks Enter as handled, so the base dialog-key processing does
                // not also act on it.
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void txtConfirmPassword_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void txtLoginName_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void txtNewPassword_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void txtPassword_EditValueChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Change is allowed when the user name and both new password fields are non-empty and
        /// match. A login user name is also required when that option is checked. Empty old and
        /// login passwords are accepted.
        /// </summary>
        private void UpdateControls()
        {
            // Every edit disables OK. For example, a user who changes any field after a confirmed
            // change must press Change again before OK is available.
            this.butOK.Enabled = false;
            // In login-account mode an empty login user name blocks Change, whatever the other
            // fields hold.
            if (this.chkUseLoginUser.Checked && string.IsNullOrEmpty(this.txtLoginUser.Text))
            {
                this.butChange.Enabled = false;
            }
            else if ((string.IsNullOrEmpty(this.txtUserName.Text) || string.IsNullOrEmpty(this.txtNewPassword.Text)) || (string.IsNullOrEmpty(this.txtConfirmPassword.Text) || (this.txtNewPassword.Text != this.txtConfirmPassword.Text)))
            {
                this.butChange.Enabled = false;
            }
            else
            {
                this.butChange.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the live field text. Because any edit after a confirmed change disables OK, an
        /// OK close means the text has not been edited since the last confirmed change.
        /// </summary>
        public string NewPassword
        {
            get
            {
                return this.txtNewPassword.Text;
            }
        }

        /// <summary>
        /// Always the device user whose password changes, even in login-account mode, where the
        /// login account named in txtLoginUser only authenticates the request.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.txtUserName.Text;
            }
        }
    }
}
