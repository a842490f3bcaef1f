using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// Shows the plate number read from the selected tile's picture, with the picture and its
    /// camera.
    /// </summary>
    public class FormLiveRecognition : XtraForm
    {
        private readonly PictureBox picture = new PictureBox();
        private readonly Label lblPlate = new Label();

        public FormLiveRecognition(DataModel dataModel, Camera camera, string plateNumber, Image image)
        {
            ClientSize = new Size(640, 520);
            Text = camera != null ? camera.Device.DisplayText : string.Empty;
            lblPlate.Dock = DockStyle.Top;
            lblPlate.Height = 40;
            lblPlate.TextAlign = ContentAlignment.MiddleCenter;
            lblPlate.Font = new Font(Font.FontFamily, 16, FontStyle.Bold);
            lblPlate.Text = plateNumber;
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Image = image;
            Controls.Add(picture);
            Controls.Add(lblPlate);
        }

        public string PlateNumber
        {
            get { return lblPlate.Text; }
        }
    }
}
