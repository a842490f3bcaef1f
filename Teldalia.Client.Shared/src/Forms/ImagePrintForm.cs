/*
 * Shows one captured image with its camera name and timestamp, lets the user rotate or flip it,
 * attach an optional logo file, and enter a title and notes. The print button hands all of this to
 * a RibbonPrintForm together with an XML PrintRecord. LoadData must run before printing, because
 * the print handler and BRANELORRecord dereference branelorConnect. PicImage keeps the image as
 * loaded, and each rotation choice starts again from a clone of it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Xml.Serialization;

using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.HelperClass.Print;
using Teldalia.Client.Shared.Properties;

using Teldalia.Common.Entities;
using Teldalia.SharedResources;

using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Localization;

using DXLineControl = Teldalia.Client.Shared.Controls.LineControl;

namespace Teldalia.Client.Shared.Forms
{
	public partial class ImagePrintForm : CustomXtraForm
	{
        /// <summary>
        /// Untransformed image from LoadData; it is the source for every rotation clone and the
        /// fallback when the picture control has no image at print time.
        /// </summary>
        private Image PicImage = null;        
        /// <summary>
        /// Set from the file picked in BtnImageOpen_Click and cleared when textLogPath becomes
        /// empty; it goes into the print data when non-null.
        /// </summary>
        private Image LogoImage = null;
        private DateTime capturedDateTime;

        private Device selectedDevice = null;

        private BRANELORConnection branelorConnect = null;

        /// <summary>
        /// Write-only; shows or hides the panel holding the rotation combo box.
        /// </summary>
        public bool Coordinate
        {
            set { this.panelCoordinate.Visible = value; }
        }

		public ImagePrintForm()
		{
			InitializeComponent();

			this.Icon = SharedResources.SharedResources.Print;

            if (UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"))
            {
                lineControl1.LineColor = Color.FromArgb(81, 81, 81);
            }
		}

        /// <summary>
        /// With no Device, the label is set here, and the delegated call keeps it because the main
        /// overload writes the label only when device is non-null.
        /// </summary>
        public void LoadData(BRANELORConnection branelor, string title, Image image)
        {
            this.labelCameraName.Text = title;
            this.LoadData(branelor, null, image, DateTime.Now);
        }

		public void LoadData(BRANELORConnection branelor, Device device, Image image)
		{
			this.LoadData(branelor, device, image, DateTime.Now);
		}

		/// <summary>
		/// A null image leaves PicImage and the picture control as they were, so an earlier image
		/// remains.
		/// </summary>
		public void LoadData(BRANELORConnection branelor, Device device, Image image, DateTime dateTime)
		{
            this.branelorConnect = branelor;

			this.selectedDevice = device;

			if (device != null)
				this.labelCameraName.Text = device.DeviceName;

			// "G" is the general date/time pattern of the current culture.
			this.labelDateTime.Text = dateTime.ToString("G");

			if (image != null)
			{
				PicImage = image;

				this.pictureEdit1.Image = image;
			}

			this.capturedDateTime = dateTime;
		}

        /// <summary>
        /// Produces the XML for a PrintRecord of the current device and user. branelorConnect must
        /// already be set by LoadData.
        /// </summary>
        private string BRANELORRecord()
        {
            // When selectedDevice is null (the title overload), DeviceName serializes as an empty
            // string.
            PrintRecord record = new PrintRecord(this.selectedDevice, this.branelorConnect.User);

            XmlSerializer serializer = new XmlSerializer(record.GetType());

            System.IO.StringWriter writer = new StringWriter();

            serializer.Serialize(writer, record);

            string requestBody = writer.ToString();

            writer.Close();

            return requestBody;
        }

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// The permission check is skipped when there is no device, so title-only images always
			// reach the preview.
			if (this.selectedDevice != null
				&& !this.branelorConnect.User.HasDevicePermission(PermissionsEnum.Device_PrintImages, this.selectedDevice.DeviceID))
			{
				ErrorForm form = new ErrorForm(Resources.PermissionProblem, Resources.PrintImagePermissionDeny);

				form.StartPosition = FormStartPosition.CenterParent;

				form.ShowDialog();

				return;
			}


            // Installs a localizer for the preview UI only for Korean users; other cultures keep
            // whichever localizer is active.
            if (this.branelorConnect.User.Language.CultureName == "ko-KR")
            {
                PreviewLocalizer.Active = new PrintFormLocalizer();
            }
            
            PrintImageData preData = new PrintImageData(this.textTitle.Text, this.memoEdit1.Text);

            // Prints the image as currently rotated, falling back to PicImage if the control has
            // none.
            preData.Items.Add(new PrintImageItem(this.labelCameraName.Text, capturedDateTime, this.pictureEdit1.Image ?? PicImage));
            
            if (LogoImage != null)
            {
                preData.LogoImage = LogoImage;
            }

            preData.AutoSizeImage = true;

            // BRANELORRecord runs here, so the record's time comes from this click rather than
            // from the capture time.
            RibbonPrintForm printForm = new RibbonPrintForm(preData, this.branelorConnect, this.BRANELORRecord());

            printForm.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;

            printForm.StartPosition = FormStartPosition.CenterParent;

            printForm.TopMost = true;

            printForm.ShowDialog();
        }
            
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Draws at fixed page positions: camera at y 50, time at y 100, the image at y 300 sized
		/// like the on-screen control, and notes from y 900.
		/// </summary>
		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			if (this.pictureEdit1.Image == null) return;

			System.Drawing.Font print_font1 = new System.Drawing.Font("Tahoma", 20, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
			System.Drawing.Font print_font2 = new System.Drawing.Font("Tahoma", 15, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);

			e.Graphics.DrawString("Camera : " + this.labelCameraName.Text, print_font1, Brushes.Black, 50f, 50f);
			e.Graphics.DrawString("Date/Time : " + this.labelDateTime.Text, print_font1, Brushes.Black, 50f, 100f);

			e.Graphics.DrawImage(this.pictureEdit1.Image, 50, 300, this.pictureEdit1.Width, this.pictureEdit1.Height);

            e.Graphics.DrawString("Notes :", print_font1, Brushes.Black, 50f, 900f);

            e.Graphics.DrawString(this.memoEdit1.Text, print_font2, Brushes.Black, 50f, 950f);

            print_font1.Dispose();
            print_font2.Dispose();
		}

		private void pictureEdit1_ImageChanged(object sender, EventArgs e)
		{
		}

        private void BtnImageOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = "jpg files|*.jpg|bmp files|*.bmp|gif files|*.gif|All files|*.*";
            ofd.Title = "Open Image File";
            ofd.ShowDialog();

            // FileName stays empty when the dialog is dismissed without a choice, which leaves the
            // current logo unchanged.
            if (ofd.FileName != "")
            {
                this.LogoImage = new Bitmap(ofd.FileName);
                this.textLogPath.Text = ofd.FileName;
            }
        }

        private void textLogPath_TextChanged(object sender, EventArgs e)
        {
            // textLogPath is read-only, so its text changes only from code; an empty path drops
            // the logo.
            if (this.textLogPath.Text == string.Empty)
                this.LogoImage = null;
        }

        private void comboBoxImageChange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.pictureEdit1.Image == null) return;

            // Each choice transforms a fresh clone of PicImage, so transforms never stack;
            // choosing index 5 twice still yields one 90 degree rotation, not 180.
            this.pictureEdit1.Image = (Image)PicImage.Clone();

            switch(comboBoxImageChange.SelectedIndex)
            {
                case 0:
                    this.pictureEdit1.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
                    break;
                case 1:
                    this.pictureEdit1.Image.RotateFlip(RotateFlipType.Rotate90FlipX);
                    break;
                case 2:
                    this.pictureEdit1.Image.RotateFlip(RotateFlipType.Rotate270FlipX);
                    break;
                case 3:
                    this.pictureEdit1.Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 4:
                    this.pictureEdit1.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    break;
                case 5:
                    this.pictureEdit1.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 6:
                    this.pictureEdit1.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                case 7:
                    // Restores the PicImage reference itself rather than a clone, so later
                    // in-place transforms act on clones again only after the next selection.
                    if (PicImage != null)
                        this.pictureEdit1.Image  = PicImage;
                    break;
                default:
                    break;
            }
            
            // RotateFlip changes the bitmap in place without assigning a new Image, so the control
            // is repainted explicitly.
            this.pictureEdit1.Invalidate();
        }
	}
    /// <summary>
    /// 출력을 할 때 서버에 print 정보를 넘겨주기 위한 Serializable Class Implement
    /// </summary>

    [Serializable]
    public class PrintRecord
    {
        /// <summary>
        /// Device and User have getters only; XmlSerializer writes public read/write properties, so
        /// these two are left out of the XML while DeviceName, UserName, EventType and ExportTime
        /// are written.
        /// </summary>
        private Device device;
        private User user;

        /// <summary>
        /// Captured when the record is constructed, in the current culture's general date/time
        /// format.
        /// </summary>
        private string datetime = DateTime.Now.ToString("G");
        private string eventType = "Print";


        /// <summary>
        /// Parameterless constructor needed by XmlSerializer; it leaves device and user null, so
        /// the name getters return empty strings.
        /// </summary>
        public PrintRecord() { }

        public PrintRecord(Device device, User user)
        {
            this.device = device;
            this.user = user;
        }

        public Device Device
        {
            get { return this.device; }
        }

        public User User
        {
            get { return this.user; }
        }
        
        public string EventType
        {
            set { eventType = value; }
            get { return eventType; }
        }

        /// <summary>
        /// Flattens the device to its name for the XML, returning an empty string when no device
        /// was given.
        /// </summary>
        public string DeviceName
        {
            set { this.device.DeviceName = value; }
            get
            {
                if (this.device != null)
                    return this.device.DeviceName;
                
                return "";
            }
        }

        public string UserName
        {
            set { this.user.UserName = value; }
            get
            {
                if (this.user != null)
                    return this.user.UserName;

                return "";
            }
        }

        public string ExportTime
        {
            set { this.datetime = value; }
            get { return this.datetime; }
        }
    }
}
