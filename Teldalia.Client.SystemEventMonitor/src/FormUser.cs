using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// Asks for the user and password that the external CMS is started with; the user names of the
    /// data model are offered.
    /// </summary>
    public class FormUser : XtraForm
    {
        private readonly ComboBox comboUser = new ComboBox();
        private readonly TextBox textPassword = new TextBox();

        public FormUser()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 110);

            comboUser.SetBounds(10, 10, 280, 21);
            textPassword.UseSystemPasswordChar = true;
            textPassword.SetBounds(10, 40, 280, 21);
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttonOK.SetBounds(130, 74, 75, 26);
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttonCancel.SetBounds(215, 74, 75, 26);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { comboUser, textPassword, buttonOK, buttonCancel });
        }

        public void LoadData(DataModel dataModel)
        {
            comboUser.Items.Clear();
            foreach (User user in dataModel.Users) comboUser.Items.Add(user.UserName);
        }

        public string UserName
        {
            get { return comboUser.Text; }
        }

        public string Password
        {
            get { return textPassword.Text; }
        }
    }
}
