using Teldalia.Client.Shared.Controls;
using System;
using System.Drawing;

namespace Teldalia.Client.Shared.Forms
{
    public partial class FormRecognitionImageView : CustomXtraForm
    {
        public FormRecognitionImageView()
        {
            InitializeComponent();
            Text = String.Empty;
        }

        public void LoadData(Image image)
        {
            // Shows a copy, so the caller keeps ownership of the original image.
            pictureEdit.Image = image.Clone() as Image;
        }
    }
}
