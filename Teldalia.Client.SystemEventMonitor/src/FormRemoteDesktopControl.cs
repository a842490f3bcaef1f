using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Common.Entities;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// Stand-in of the remote desktop host (an ActiveX remote-desktop client, not on this machine):
    /// a window titled with the server that names the address it would connect to.
    /// </summary>
    public class FormRemoteDesktopControl : XtraForm
    {
        private readonly Label labelTarget = new Label();

        public FormRemoteDesktopControl()
        {
            labelTarget.Dock = DockStyle.Fill;
            labelTarget.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(labelTarget);
            Width = 800;
            Height = 600;
        }

        public void LoadData(Server server)
        {
            Text = server.DisplayText;
            labelTarget.Text = server.IP;
        }
    }
}
