using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// Saves a captured image to a file: the folder (SavePath) starts at the path given, the
    /// name is the camera's name and the capture time, the format follows the chosen extension
    /// (JPEG at the system's export image quality). With the OSD box ticked, the camera name and
    /// the capture time are drawn on the image. The dialog ends with OK once the file is written
    /// (ExportResult names it), or with Cancel.
    /// </summary>
    public class SaveImageForm : CustomXtraForm
    {
        readonly SystemSettingsManager systemSettings;
        readonly PictureBox picImage = new PictureBox();
        readonly TextBox txtPath = new TextBox();
        readonly TextBox txtFileName = new TextBox();
        readonly ComboBox cboFormat = new ComboBox();
        readonly CheckBox chkOSD = new CheckBox();
        Image image;
        Device device;
        DateTime imageTime;

        public SaveImageForm(SystemSettingsManager systemSettings, string savePath)
        {
            this.systemSettings = systemSettings;
            Text = "Save Image";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel body = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(10) };
            picImage.Size = new Size(480, 270);
            picImage.SizeMode = PictureBoxSizeMode.Zoom;
            body.Controls.Add(picImage, 0, 0);
            body.SetColumnSpan(picImage, 3);

            Button btnBrowse = new Button { Text = "...", AutoSize = true };
            btnBrowse.Click += btnBrowse_Click;
            txtPath.Width = 380;
            txtPath.Text = string.IsNullOrEmpty(savePath) ? Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) : savePath;
            AddRow(body, 1, "Folder", txtPath, btnBrowse);
            txtFileName.Width = 380;
            cboFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFormat.Items.AddRange(new object[] { ".jpg", ".bmp", ".png", ".gif" });
            cboFormat.SelectedIndex = 0;
            AddRow(body, 2, "File name", txtFileName, cboFormat);
            chkOSD.Text = "OSD";
            chkOSD.AutoSize = true;
            body.Controls.Add(chkOSD, 1, 3);

            PageButtons buttons = new PageButtons { PageButtonsType = PageButtonsType.OKCancel, UseKeyStroke = true, Width = 480 };
            buttons.ButtonClick += buttons_ButtonClick;
            body.Controls.Add(buttons, 0, 4);
            body.SetColumnSpan(buttons, 3);
            Controls.Add(body);
        }

        static void AddRow(TableLayoutPanel body, int row, string caption, Control edit, Control extra)
        {
            body.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            body.Controls.Add(edit, 1, row);
            body.Controls.Add(extra, 2, row);
        }

        /// <summary>
        /// The folder the image goes to.
        /// </summary>
        public string SavePath { get { return txtPath.Text; } }

        /// <summary>
        /// The file written, once the dialog ended with OK.
        /// </summary>
        public string ExportResult { get; private set; }

        public bool CheckEditOSD { get { return chkOSD.Checked; } set { chkOSD.Checked = value; } }

        public void LoadData(Image image, bool useOSD, Device device, DateTime imageTime)
        {
            this.image = image;
            this.device = device;
            this.imageTime = imageTime;
            picImage.Image = image;
            chkOSD.Checked = useOSD;
            txtFileName.Text = (device != null ? device.DeviceName + "_" : string.Empty) + imageTime.ToString("yyyyMMddHHmmss");
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = txtPath.Text })
                if (dialog.ShowDialog(this) == DialogResult.OK) txtPath.Text = dialog.SelectedPath;
        }

        void buttons_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (e.ClickedButtonType != PageButton.OK)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            try
            {
                string filePath = Path.Combine(txtPath.Text, txtFileName.Text + cboFormat.Text);
                Directory.CreateDirectory(txtPath.Text);
                using (Bitmap bitmap = new Bitmap(image))
                {
                    if (chkOSD.Checked) DrawOSD(bitmap);
                    Save(bitmap, filePath);
                }
                ExportResult = filePath;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void DrawOSD(Bitmap bitmap)
        {
            string text = (device != null ? device.DeviceName + Environment.NewLine : string.Empty) + imageTime.ToString("G");
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8f, bitmap.Height / 30f), GraphicsUnit.Pixel))
            {
                g.DrawString(text, font, Brushes.Black, 6, 6);
                g.DrawString(text, font, Brushes.White, 5, 5);
            }
        }

        void Save(Bitmap bitmap, string filePath)
        {
            switch (cboFormat.SelectedIndex)
            {
                case 1: bitmap.Save(filePath, ImageFormat.Bmp); return;
                case 2: bitmap.Save(filePath, ImageFormat.Png); return;
                case 3: bitmap.Save(filePath, ImageFormat.Gif); return;
            }
            ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)systemSettings.Export_ImageQuality);
                bitmap.Save(filePath, jpeg, parameters);
            }
        }
    }
}
