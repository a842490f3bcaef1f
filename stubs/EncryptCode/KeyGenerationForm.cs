// Stand-in for EncryptCode.KeyGenerationForm, the window that makes the keys of the Backup
// Viewer's archive exports (its library is not in the tree). Only what the Remote Client calls
// (a form it shows modally); it generates no key.
using System.Windows.Forms;

namespace EncryptCode
{
    public class KeyGenerationForm : Form
    {
        public KeyGenerationForm()
        {
            this.Text = "Key Generation";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }
    }
}
