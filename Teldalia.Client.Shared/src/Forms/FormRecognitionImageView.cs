/*
 * Shows an image in a captionless form that holds its own copy, replacing and disposing the old
 * copy on each load and disposing the current one when the form is disposed.
 */
using Teldalia.Client.Shared.Controls;
using System;
using System.Drawing;

namespace Teldalia.Client.Shared.Forms
{
    public partial class FormRecognitionImageView : CustomXtraForm
    {
        private Image loadedImage;

        public FormRecognitionImageView()
        {
            InitializeComponent();
            Text = String.Empty;
            Disposed += (sender, e) => loadedImage?.Dispose();
        }

        public void LoadData(Image image)
        {
            // Shows a copy, so the caller keeps ownership of the original image.
            Image previous = loadedImage;
            loadedImage = image.Clone() as Image;
            pictureEdit.Image = loadedImage;
            // The old copy is freed only after the picture control shows the new one, so the
            // control never displays a disposed image.
            previous?.Dispose();
        }
    }
}
