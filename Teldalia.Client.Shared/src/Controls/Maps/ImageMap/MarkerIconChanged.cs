using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.Maps.ImageMap
{
    /// <summary>
    /// Picks the image file a map marker is drawn with. OK raises MarkerChanged (the form as
    /// sender) with ImagePath and ImageType set, and closes the form.
    /// </summary>
    public class MarkerIconChanged : Form
    {
        private readonly PictureBox picture = new PictureBox();
        private readonly TextBox textPath = new TextBox();
        private readonly Button buttonBrowse = new Button();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        public event EventHandler MarkerChanged;

        public MarkerIconChanged()
        {
            Text = "Marker Icon";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 200);

            picture.SetBounds(10, 10, 120, 120);
            picture.BorderStyle = BorderStyle.FixedSingle;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            textPath.SetBounds(10, 140, 220, 22);
            textPath.ReadOnly = true;
            buttonBrowse.SetBounds(236, 139, 74, 24);
            buttonBrowse.Text = "...";
            buttonBrowse.Click += buttonBrowse_Click;
            buttonOK.SetBounds(154, 170, 75, 24);
            buttonOK.Text = "OK";
            buttonOK.Enabled = false;
            buttonOK.Click += buttonOK_Click;
            buttonCancel.SetBounds(235, 170, 75, 24);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { picture, textPath, buttonBrowse, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        public string ImagePath
        {
            get { return textPath.Text; }
            set
            {
                textPath.Text = value;
                if (picture.Image != null)
                {
                    picture.Image.Dispose();
                    picture.Image = null;
                }
                if (File.Exists(value))
                {
                    using (Image image = Image.FromFile(value))
                    {
                        picture.Image = new Bitmap(image);
                    }
                }
                buttonOK.Enabled = picture.Image != null;
            }
        }

        /// <summary>
        /// The UserIcon's IconImageType: the image's format.
        /// </summary>
        public int ImageType
        {
            get
            {
                switch (Path.GetExtension(ImagePath).ToLowerInvariant())
                {
                    case ".png":
                        return 1;
                    case ".gif":
                        return 2;
                    case ".jpg":
                    case ".jpeg":
                        return 3;
                }
                return 0;
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Image Files|*.bmp;*.png;*.gif;*.jpg;*.jpeg";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ImagePath = dialog.FileName;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (MarkerChanged != null)
            {
                MarkerChanged(this, EventArgs.Empty);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
