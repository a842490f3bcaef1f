using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// A small dialog that asks for one name (a view's, a group's, a new name); the forms built
    /// on it check and store the name on OK.
    /// </summary>
    public class NameForm : XtraForm
    {
        protected readonly TextBox txtName = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public NameForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(300, 70);
            txtName.SetBounds(10, 10, 280, 20);
            btnOK.SetBounds(130, 40, 75, 23);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.SetBounds(215, 40, 75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The name typed, without surrounding blanks.
        /// </summary>
        protected string EnteredName
        {
            get { return txtName.Text.Trim(); }
        }

        /// <summary>
        /// A refused save (e.g. by the server) is shown and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!IsNameValid())
                return;
            try
            {
                Save();
                DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
                XtraMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected virtual bool IsNameValid()
        {
            if (EnteredName.Length > 0)
                return true;
            XtraMessageBox.Show(this, Properties.Resources.MsgEmptyName, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        protected virtual void Save()
        {
        }
    }
}
