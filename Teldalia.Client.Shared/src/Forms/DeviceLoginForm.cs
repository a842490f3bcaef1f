using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// Asks the login name and password of a device whose connection reports a bad account; the
    /// caller writes them to a copy of the device when the dialog ends with OK.
    /// </summary>
    public class DeviceLoginForm : CustomXtraForm
    {
        private readonly Label labelDevice = new Label();
        private readonly TextBox textLoginName = new TextBox();
        private readonly TextBox textPassword = new TextBox();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public DeviceLoginForm()
        {
            this.Text = "Device login";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 130);
            this.labelDevice.SetBounds(10, 10, 280, 20);
            this.textLoginName.SetBounds(10, 35, 280, 20);
            this.textPassword.SetBounds(10, 62, 280, 20);
            this.textPassword.UseSystemPasswordChar = true;
            this.buttonOK.SetBounds(130, 95, 75, 25);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonCancel.SetBounds(215, 95, 75, 25);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.Controls.AddRange(new Control[] { this.labelDevice, this.textLoginName, this.textPassword, this.buttonOK, this.buttonCancel });
        }

        public string DeviceName
        {
            get { return this.labelDevice.Text; }
            set { this.labelDevice.Text = value; }
        }

        public string LoginName
        {
            get { return this.textLoginName.Text; }
            set { this.textLoginName.Text = value; }
        }

        public string Password
        {
            get { return this.textPassword.Text; }
            set { this.textPassword.Text = value; }
        }
    }
}
