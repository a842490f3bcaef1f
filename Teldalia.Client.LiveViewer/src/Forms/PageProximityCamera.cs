using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// The cameras set up as near a camera (its proximity cameras), listed in a popup.
    /// </summary>
    public class PageProximityCamera : XtraUserControl
    {
        private readonly ListBox lstCameras = new ListBox();

        public PageProximityCamera()
        {
            lstCameras.Dock = DockStyle.Fill;
            Controls.Add(lstCameras);
            Width = 300;
            Height = 200;
        }

        public void LoadData(BRANELORConnection connection, Camera camera, PopupForm popup)
        {
            popup.Text = Properties.Resources.ProximityCameras;
            lstCameras.Items.Clear();
            foreach (ProximityCamera proximity in camera.MemberProximityCameras)
            {
                if (proximity.Camera != null)
                    lstCameras.Items.Add(proximity.Camera.Device.DisplayText);
            }
        }
    }
}
