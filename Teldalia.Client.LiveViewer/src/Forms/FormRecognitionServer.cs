using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// The picture of a device's tile sent for object search or analysis by a recognition
    /// server; no recognition server is part of this system, so the form shows the picture and
    /// its device only.
    /// </summary>
    public class FormRecognitionServer : XtraForm
    {
        private readonly PictureBox picture = new PictureBox();

        public FormRecognitionServer()
        {
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(picture);
        }

        /// <summary>
        /// isSearch: the object search (else the object analysis) of the picture.
        /// </summary>
        public void LoadData(BRANELORConnection connection, Device device, Bitmap image, bool isSearch)
        {
            Text = device.DisplayText;
            picture.Image = image;
        }
    }
}
