using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// Stand-in of the remote desktop window of a server: the desktop client control is not
    /// here; the window names the server it would show.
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
            Text = server.HostName;
            labelTarget.Text = server.IP;
        }
    }

    /// <summary>
    /// Stand-in of the VNC window of a server: the VNC client control is not here; the window
    /// names the address it would show.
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
