using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager.Forms
{
    /// <summary>
    /// Asks for the address and web port of a device on the network, whose system information
    /// the device connection page then reads to verify it is online. OK is taken only with a
    /// valid IP address and port.
    /// </summary>
    public class FormVerifyDevice : Form
    {
        private readonly TextBox txtAddress = new TextBox();
        private readonly NumericUpDown numWebPort = new NumericUpDown();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public FormVerifyDevice()
        {
            this.Text = Resources.VerifyOnlineDevice;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ClientSize = new Size(300, 110);
            Label lblAddress = new Label { Text = "IP Address", Location = new Point(12, 15), AutoSize = true };
            Label lblPort = new Label { Text = "Web Port", Location = new Point(12, 45), AutoSize = true };
            this.txtAddress.SetBounds(100, 12, 180, 20);
            this.txtAddress.Validating += txtAddress_Validating;
            this.numWebPort.SetBounds(100, 42, 80, 20);
            this.numWebPort.Minimum = 1;
            this.numWebPort.Maximum = 65535;
            this.numWebPort.Value = 80;
            this.btnOK.Text = "OK";
            this.btnOK.SetBounds(124, 75, 75, 25);
            this.btnOK.Click += btnOK_Click;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.SetBounds(205, 75, 75, 25);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.CausesValidation = false;
            this.Controls.AddRange(new Control[] { lblAddress, this.txtAddress, lblPort, this.numWebPort, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
        }

        public string Address
        {
            get { return this.txtAddress.Text.Trim(); }
            set { this.txtAddress.Text = value; }
        }

        public int WebPort
        {
            get { return (int)this.numWebPort.Value; }
            set { this.numWebPort.Value = value; }
        }

        private void txtAddress_Validating(object sender, CancelEventArgs e)
        {
            IPAddress address;
            bool valid = IPAddress.TryParse(this.Address, out address);
            this.errorProvider.SetError(this.txtAddress, valid ? string.Empty : "Enter a valid IP address.");
            e.Cancel = !valid;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.ValidateChildren())
                this.DialogResult = DialogResult.OK;
        }
    }
}
