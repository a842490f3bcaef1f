/*
 * Dialog that asks for a tab name and closes with OK only when the text box is not empty. The OK
 * button and the Enter key share one validation path.
 */
using Teldalia.Client.RemoteClient.Properties;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.RemoteClient
{
    public partial class FormTabName : CustomXtraForm
    {
        public FormTabName()
        {
            InitializeComponent();
            this.KeyDown += FormTabName_KeyDown;
        }

        public string TabName
        {
            get
            {
                return this.txtTabName.Text;
            }
        }

        /// <summary>
        /// An empty name shows a notice and leaves the dialog open. A name made only of spaces has
        /// a length above zero, so it is accepted.
        /// </summary>
        private void pageButtons1_ButtonClick(System.Object sender, ButtonEventArgs e)
        {
            if (TabName.Length == 0)
            {
                CustomMessageBox.Show(Resources.NoName,
                    Resources.InformationTitle, System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void FormTabName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
            {
                // KeyPreview lets the form see Enter before the text box does. Passing null event
                // args works because the handler never reads them.
                pageButtons1_ButtonClick(sender, null);
            }
        }
    }
}
