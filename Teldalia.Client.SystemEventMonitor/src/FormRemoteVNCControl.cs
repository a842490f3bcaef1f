using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// Stand-in of the VNC viewer host (a VNC client control, not on this machine): a window that
    /// names the address it would connect to.
    /// </summary>
    public class FormRemoteVNCControl : XtraForm
    {
        private readonly Label labelTarget = new Label();

        public FormRemoteVNCControl()
        {
            labelTarget.Dock = DockStyle.Fill;
            labelTarget.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(labelTarget);
            Width = 800;
            Height = 600;
        }

        public void LoadData(string ip)
        {
            Text = ip;
            labelTarget.Text = ip;
        }
    }
}
