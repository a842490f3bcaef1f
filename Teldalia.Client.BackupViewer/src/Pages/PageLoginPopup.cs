using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Client.BackupViewer.Properties;

namespace Teldalia.Client.BackupViewer.Pages
{
    /// <summary>
    /// Asks for the password of a protected backup file. The file holds the password encrypted,
    /// so it is decrypted to compare; only a match closes the popup with OK.
    /// </summary>
    public class PageLoginPopup : XtraUserControl
    {
        private readonly string password;
        private LabelControl lblPassword;
        private TextEdit txtPassword;
        private LabelControl lblMessage;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public PageLoginPopup(string password)
        {
            this.password = password;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string inputPassword = txtPassword.Text.Trim();
            if (string.IsNullOrEmpty(inputPassword))
            {
                lblMessage.Text = Resources.MSG_Error_Password_Empty;
                return;
            }

            string filePassword;
            using (NxCrypt nxcrypt = new NxCrypt())
            {
                filePassword = nxcrypt.ARIADecrypt(password);
            }

            if (inputPassword != filePassword)
            {
                lblMessage.Text = Resources.MSG_Error_Password_Valid;
                txtPassword.Text = string.Empty;
                return;
            }

            ((IPopupForm)FindForm()).DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ((IPopupForm)FindForm()).DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.lblMessage = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();

            this.lblPassword.Location = new Point(16, 20);
            this.lblPassword.Size = new Size(90, 20);
            this.lblPassword.Text = Resources.PasswordInput;

            this.txtPassword.Location = new Point(110, 17);
            this.txtPassword.Size = new Size(180, 22);
            this.txtPassword.Properties.PasswordChar = '*';

            this.lblMessage.Location = new Point(16, 50);
            this.lblMessage.Size = new Size(274, 20);

            this.btnOK.Location = new Point(130, 80);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(btnOK_Click);

            this.btnCancel.Location = new Point(215, 80);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(btnCancel_Click);

            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Size = new Size(306, 120);
            this.ResumeLayout(false);
        }
    }
}
