using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// Shows a safety request that a map console sent to this client: the message it carries and
    /// the device it names.
    /// </summary>
    public class FormUSafetyInfo : Form
    {
        private readonly TextBox textInfo = new TextBox();

        public FormUSafetyInfo()
        {
            this.Text = "Safety Information";
            this.ClientSize = new Size(400, 220);
            this.MinimizeBox = false;
            this.textInfo.Dock = DockStyle.Fill;
            this.textInfo.Multiline = true;
            this.textInfo.ReadOnly = true;
            this.Controls.Add(this.textInfo);
        }

        public void LoadData(BRANELORConnection connection, GISActionManager gisAction)
        {
            string text = gisAction.SendMessage;
            Device device = gisAction.DeviceID > 0 ? connection.Data.FindEntityByID<Device>(gisAction.DeviceID) : null;
            if (device != null)
            {
                text = device.DeviceName + "\r\n" + text;
            }
            this.textInfo.Text = text;
        }
    }
}
