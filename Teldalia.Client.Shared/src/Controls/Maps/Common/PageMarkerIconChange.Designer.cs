using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    partial class PageMarkerIconChange
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One row of icons per device kind, each row in its panel (camera, relay, audio and
        /// alarm, sensor), inside the group box; Select and User Icon below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new GroupControl();
            this.xtraUserControl1 = new XtraUserControl();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.btnSelect = new SimpleButton();
            this.btnUserIcon = new SimpleButton();
            this.openFileDialog = new OpenFileDialog();
            this.SuspendLayout();

            this.pictureEdit_CameraMarker = Icon(this.panel1, 0, "Map_Camera.png", this.pictureEdit_CameraMarker_Click);
            this.pictureEdit_CameraMarkerLeft = Icon(this.panel1, 1, "Map_Camera_left.png", this.pictureEdit_CameraMarkerLeft_Click);
            this.pictureEdit_CameraMarkerRight = Icon(this.panel1, 2, "Map_Camera_right.png", this.pictureEdit_CameraMarkerRight_Click);
            this.pictureEdit_CameraMarkerUp = Icon(this.panel1, 3, "Map_Camera_up.png", this.pictureEdit_CameraMarkerUp_Click);
            this.pictureEdit_CameraRedMarker = Icon(this.panel1, 4, "Map_CameraRed.png", this.pictureEdit_CameraRedMarker_Click);
            this.pictureEdit_CameraRedMarkerLeft = Icon(this.panel1, 5, "Map_CameraRed_left.png", this.pictureEdit_CameraRedMarkerLeft_Click);
            this.pictureEdit_CameraRedMarkerRight = Icon(this.panel1, 6, "Map_CameraRed_right.png", this.pictureEdit_CameraRedMarkerRight_Click);
            this.pictureEdit_CameraRedMarkerUp = Icon(this.panel1, 7, "Map_CameraRed_up.png", this.pictureEdit_CameraRedMarkerUp_Click);
            this.pictureEdit_CameraBlueMarker = Icon(this.panel1, 8, "Map_CameraBlue.png", this.pictureEdit_CameraBlueMarker_Click);
            this.pictureEdit_CameraBlueMarkerLeft = Icon(this.panel1, 9, "Map_CameraBlue_left.png", this.pictureEdit_CameraBlueMarkerLeft_Click);
            this.pictureEdit_CameraBlueMarkerRight = Icon(this.panel1, 10, "Map_CameraBlue_right.png", this.pictureEdit_CameraBlueMarkerRight_Click);
            this.pictureEdit_CameraBlueMarkerUp = Icon(this.panel1, 11, "Map_CameraBlue_up.png", this.pictureEdit_CameraBlueMarkerUp_Click);

            this.pictureEdit_RelayMarker = Icon(this.panel2, 0, "Map_Relay.png", this.pictureEdit_RelayMarker_Click);
            this.pictureEdit_RelayMarkerLeft = Icon(this.panel2, 1, "Map_Relay_left.png", this.pictureEdit_RelayMarkerLeft_Click);
            this.pictureEdit_RelayMarkerRight = Icon(this.panel2, 2, "Map_Relay_right.png", this.pictureEdit_RelayMarkerRight_Click);
            this.pictureEdit_RelayMarkerDpwn = Icon(this.panel2, 3, "Map_Relay_down.png", this.pictureEdit_RelayMarkerDpwn_Click);
            this.pictureEdit_RelayRedMarker = Icon(this.panel2, 4, "Map_RelayRed.png", this.pictureEdit_RelayRedMarker_Click);
            this.pictureEdit_RelayRedMarkerLeft = Icon(this.panel2, 5, "Map_RelayRed_left.png", this.pictureEdit_RelayRedMarkerLeft_Click);
            this.pictureEdit_RelayRedMarkerRight = Icon(this.panel2, 6, "Map_RelayRed_right.png", this.pictureEdit_RelayRedMarkerRight_Click);
            this.pictureEdit_RelayRedMarkerDown = Icon(this.panel2, 7, "Map_RelayRed_down.png", this.pictureEdit_RelayRedMarkerDown_Click);
            this.pictureEdit_RelayBlueMarker = Icon(this.panel2, 8, "Map_RelayBlue.png", this.pictureEdit_RelayBlueMarker_Click);
            this.pictureEdit_RelayBlueMarkerLeft = Icon(this.panel2, 9, "Map_RelayBlue_left.png", this.pictureEdit_RelayBlueMarkerLeft_Click);
            this.pictureEdit_RelayBlueMarkerRight = Icon(this.panel2, 10, "Map_RelayBlue_right.png", this.pictureEdit_RelayBlueMarkerRight_Click);
            this.pictureEdit_RelayBlueMarkerDown = Icon(this.panel2, 11, "Map_RelayBlue_down.png", this.pictureEdit_RelayBlueMarkerDown_Click);

            this.pictureEdit_AudioMarker = Icon(this.panel3, 0, "Map_Audio.png", this.pictureEdit_AudioMarker_Click);
            this.pictureEdit_AudioRedMarker = Icon(this.panel3, 1, "Map_AudioRed.png", this.pictureEdit_AudioRedMarker_Click);
            this.pictureEdit_AudioBlueMarker = Icon(this.panel3, 2, "Map_AudioBlue.png", this.pictureEdit_AudioBlueMarker_Click);

            this.pictureEdit_SersorMarker = Icon(this.panel4, 0, "Map_Sensor.png", this.pictureEdit_SersorMarker_Click);
            this.pictureEdit_SersorRedMarker = Icon(this.panel4, 1, "Map_SensorRed.png", this.pictureEdit_SersorRedMarker_Click);
            this.pictureEdit_SersorBlueMarker = Icon(this.panel4, 2, "Map_SensorBlue.png", this.pictureEdit_SersorBlueMarker_Click);

            Panel[] panels = { this.panel1, this.panel2, this.panel3, this.panel4 };
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i].SetBounds(8, 20 + i * 44, 12 * 36 + 4, 40);
                this.groupControl1.Controls.Add(panels[i]);
            }
            this.groupControl1.Text = "Marker";
            this.groupControl1.SetBounds(0, 0, 12 * 36 + 20, 4 * 44 + 28);
            this.xtraUserControl1.Dock = DockStyle.Fill;
            this.xtraUserControl1.Controls.Add(this.groupControl1);
            this.btnSelect.Text = "Select";
            this.btnSelect.SetBounds(12 * 36 - 150, 4 * 44 + 34, 80, 24);
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnUserIcon.Text = "User Icon";
            this.btnUserIcon.SetBounds(12 * 36 - 64, 4 * 44 + 34, 80, 24);
            this.btnUserIcon.Click += new System.EventHandler(this.btnUserIcon_Click);
            this.xtraUserControl1.Controls.Add(this.btnSelect);
            this.xtraUserControl1.Controls.Add(this.btnUserIcon);
            this.openFileDialog.Filter = "Image Files|*.png;*.bmp;*.gif;*.jpg";

            this.Controls.Add(this.xtraUserControl1);
            this.Name = "PageMarkerIconChange";
            this.Size = new Size(12 * 36 + 24, 4 * 44 + 66);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// An icon of the image folder's marker picture, at its place in the panel's row.
        /// </summary>
        private static PictureEdit Icon(Panel panel, int index, string fileName, System.EventHandler click)
        {
            PictureEdit icon = new PictureEdit();
            icon.SetBounds(2 + index * 36, 2, 34, 34);
            icon.SizeMode = PictureBoxSizeMode.Zoom;
            icon.Properties.Appearance.BackColor = Color.White;
            icon.BackColor = Color.White;
            string path = Path.Combine(Global.ImageFolderPath, fileName);
            if (File.Exists(path))
            {
                icon.ImageLocation = path;
            }
            icon.Click += click;
            panel.Controls.Add(icon);
            return icon;
        }
    }
}
