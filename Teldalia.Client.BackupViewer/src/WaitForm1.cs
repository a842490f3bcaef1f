using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Teldalia.Client.BackupViewer.Properties;

namespace Teldalia.Client.BackupViewer
{
    /// <summary>
    /// Shown while the backup file is opened, until the main form has loaded.
    /// </summary>
    public class WaitForm1 : XtraForm
    {
        public WaitForm1()
        {
            LabelControl label = new LabelControl();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = Resources.BackupViewer + " ...";
            Controls.Add(label);

            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            Size = new Size(240, 60);
        }
    }
}
