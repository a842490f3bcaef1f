using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// The client's login dialog: Media Control Server (host and port), user name and password.
    /// OK logs in through BRANELORConnection.GetBRANELORConnection; a refusal shows the server's
    /// answer and keeps the dialog open for another try, Cancel gives no connection.
    /// </summary>
    public class LoginForm : Form, ILoginForm
    {
        private readonly ComboBox cmbServer = new ComboBox();
        private readonly TextBox txtPort = new TextBox();
        private readonly TextBox txtUserName = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly Label lblServer = new Label();
        private readonly Label lblPort = new Label();
        private readonly Label lblUserName = new Label();
        private readonly Label lblPassword = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        private ClientApplicationType appType;
        private bool allowReadOnlyMode;
        private BRANELORConnection connection;
        private string password = "";

        public LoginForm()
        {
            Text = Resources.MsgUserLogin;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 170);

            AddRow(lblServer, "lblServer", Resources.MediaControlServer, cmbServer, "cmbServer", 12);
            AddRow(lblPort, "lblPort", Resources.FindFilter_Port, txtPort, "txtPort", 42);
            AddRow(lblUserName, "lblUserName", Resources.FindFilter_UserName, txtUserName, "txtUserName", 72);
            AddRow(lblPassword, "lblPassword", Resources.PW, txtPassword, "txtPassword", 102);
            cmbServer.DropDownStyle = ComboBoxStyle.DropDown;
            txtPassword.UseSystemPasswordChar = true;

            btnOK.Name = "btnOK";
            btnOK.Text = Resources.Button_OK;
            btnOK.SetBounds(152, 136, 75, 23);
            btnOK.Click += btnOK_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = Resources.Button_Cancel;
            btnCancel.SetBounds(233, 136, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void AddRow(Label label, string labelName, string text, Control editor, string editorName, int top)
        {
            label.Name = labelName;
            label.Text = text;
            label.SetBounds(12, top + 3, 110, 20);
            editor.Name = editorName;
            editor.SetBounds(128, top, 180, 20);
            Controls.Add(label);
            Controls.Add(editor);
        }

        /// <summary>
        /// Whether the server field lists the servers logged in to before.
        /// </summary>
        public bool ShowServerList { get; set; }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// The password of the last login, as the server keeps it (MD5 hash).
        /// </summary>
        public string Password
        {
            get { return password; }
        }

        public BRANELORConnection LoginToBRANELOR(ClientApplicationType appType, StringCollection branelorServerList, string lastUser, int lastPort, string lastBranelorServer)
        {
            return LoginToBRANELOR(appType, branelorServerList, lastUser, lastPort, lastBranelorServer, false);
        }

        /// <summary>
        /// Shows the dialog filled with the last login (an empty server is this machine, port 0
        /// the Media Control Server's port) and returns the connection it made, or null.
        /// </summary>
        public BRANELORConnection LoginToBRANELOR(ClientApplicationType appType, StringCollection branelorServerList, string lastUser, int lastPort, string lastBranelorServer, bool allowReadOnlyMode)
        {
            this.appType = appType;
            this.allowReadOnlyMode = allowReadOnlyMode;
            connection = null;

            cmbServer.Items.Clear();
            if (ShowServerList && branelorServerList != null)
                foreach (string server in branelorServerList)
                    cmbServer.Items.Add(server);
            cmbServer.Text = String.IsNullOrEmpty(lastBranelorServer) ? "127.0.0.1" : lastBranelorServer;
            txtPort.Text = (lastPort > 0 ? lastPort : Remoting.GetPortByServerType(Teldalia.Common.Entities.ServerType.MediaControlServer)).ToString();
            txtUserName.Text = lastUser ?? "";
            txtPassword.Text = "";
            ActiveControl = lastUser != null && lastUser.Length > 0 ? (Control)txtPassword : txtUserName;

            return ShowDialog() == DialogResult.OK ? connection : null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(txtPort.Text.Trim(), out port))
                port = 0;
            string passwordHash = TeldaliaEncryption.GetMd5Hash(txtPassword.Text);

            Cursor = Cursors.WaitCursor;
            try
            {
                connection = BRANELORConnection.GetBRANELORConnection(appType, cmbServer.Text.Trim(), port,
                    txtUserName.Text.Trim(), "", passwordHash, allowReadOnlyMode);
                password = passwordHash;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                Cursor = Cursors.Default;
                CustomMessageBox.Show(this, GetLoginErrorMessage(ex), ex.Message, Resources.LoginFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.SelectAll();
                txtPassword.Focus();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The message for the kind of refusal; the server's own text goes into the details.
        /// </summary>
        private static string GetLoginErrorMessage(Exception ex)
        {
            if (ex is UserAuthenticationException)
                return Resources.MsgUserAuthenticationException;
            if (ex is LicenseException)
                return Resources.MsgDeniedByLicense;
            if (ex is PermissionException)
                return Resources.MsgPermissionException;
            if (ex is DBIsNotReadyException)
                return Resources.MsgDBIsNotReadyException;
            if (ex is PasswordRuleException)
                return Resources.PasswordExpired;
            if (ex is BusinessException)
                return Resources.MsgRefusedLogin;
            return Resources.MsgConnectFail;
        }
    }
}
