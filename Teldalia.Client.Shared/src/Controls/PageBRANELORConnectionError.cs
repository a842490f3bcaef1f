using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// The bar that a module shows over its view while its connection to the BRANELOR server is lost
    /// (or runs as a ghost), and hides again when the connection is restored.
    /// </summary>
    public class PageBRANELORConnectionError : Panel
    {
        private readonly Label labelMessage = new Label();
        private BRANELORConnection connection;

        public PageBRANELORConnectionError()
        {
            labelMessage.Dock = DockStyle.Fill;
            labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            labelMessage.ForeColor = Color.White;
            Controls.Add(labelMessage);
            Visible = false;
        }

        public void LoadData(BRANELORConnection connection)
        {
            if (this.connection != null)
            {
                this.connection.ConnectionLost -= connection_ConnectionLost;
                this.connection.ConnectionGhost -= connection_ConnectionGhost;
                this.connection.ConnectionRestored -= connection_ConnectionRestored;
            }
            this.connection = connection;
            if (connection == null) return;
            connection.ConnectionLost += connection_ConnectionLost;
            connection.ConnectionGhost += connection_ConnectionGhost;
            connection.ConnectionRestored += connection_ConnectionRestored;
        }

        private void connection_ConnectionLost(object sender, Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventArgs e)
        {
            ShowError(e.SourceException != null ? e.SourceException.Message : string.Empty);
        }

        private void connection_ConnectionGhost(object sender, EventArgs e)
        {
            ShowError(string.Empty);
        }

        private void connection_ConnectionRestored(object sender, EventArgs e)
        {
            SetVisible(false, string.Empty);
        }

        private void ShowError(string message)
        {
            SetVisible(true, message);
        }

        private void SetVisible(bool visible, string message)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new Action<bool, string>(SetVisible), visible, message);
                return;
            }
            labelMessage.Text = message;
            Visible = visible;
            if (visible) BringToFront();
        }
    }
}
