using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// The page of the popup that tells the user a module's permission was taken away.
    /// </summary>
    public class PageSystemPermissionMessage : UserControl
    {
        private readonly Label labelMessage = new Label();

        public PageSystemPermissionMessage()
        {
            this.Size = new Size(300, 80);
            this.labelMessage.Dock = DockStyle.Fill;
            this.labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.labelMessage);
        }

        public void LoadData(string message)
        {
            this.labelMessage.Text = message;
        }
    }
}
