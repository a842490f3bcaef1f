using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    /// <summary>
    /// The icons the other parts do not handle, the start colours, and the two buttons.
    /// </summary>
    public partial class PageMarkerIconChange : UserControl
    {
        private PictureEdit[] AllIcons
        {
            get
            {
                return new PictureEdit[] {
                    pictureEdit_CameraMarker, pictureEdit_CameraMarkerLeft, pictureEdit_CameraMarkerRight, pictureEdit_CameraMarkerUp,
                    pictureEdit_CameraRedMarker, pictureEdit_CameraRedMarkerLeft, pictureEdit_CameraRedMarkerRight, pictureEdit_CameraRedMarkerUp,
                    pictureEdit_CameraBlueMarker, pictureEdit_CameraBlueMarkerLeft, pictureEdit_CameraBlueMarkerRight, pictureEdit_CameraBlueMarkerUp,
                    pictureEdit_RelayMarker, pictureEdit_RelayMarkerLeft, pictureEdit_RelayMarkerRight, pictureEdit_RelayMarkerDpwn,
                    pictureEdit_RelayRedMarker, pictureEdit_RelayRedMarkerLeft, pictureEdit_RelayRedMarkerRight, pictureEdit_RelayRedMarkerDown,
                    pictureEdit_RelayBlueMarker, pictureEdit_RelayBlueMarkerLeft, pictureEdit_RelayBlueMarkerRight, pictureEdit_RelayBlueMarkerDown,
                    pictureEdit_AudioMarker, pictureEdit_AudioRedMarker, pictureEdit_AudioBlueMarker,
                    pictureEdit_SersorMarker, pictureEdit_SersorRedMarker, pictureEdit_SersorBlueMarker };
            }
        }

        /// <summary>
        /// Stores the icon's picture and angle (up 0, right 90, down 180, left 270) and marks it
        /// alone in black, as the other parts' handlers do.
        /// </summary>
        private void SelectIcon(PictureEdit selected, string fileName, int way)
        {
            MarkerPathName = string.Format("{0}\\{1}", Global.ImageFolderPath, fileName);
            MarkerDeviceWay = way;
            foreach (PictureEdit icon in AllIcons)
            {
                icon.Properties.Appearance.BackColor = icon == selected ? Color.Black : Color.White;
            }
        }

        /// <summary>
        /// Nothing selected: the icons of the node's kind white, the others grey.
        /// </summary>
        private void InitPicColor()
        {
            MarkerPathName = "";
            MarkerDeviceWay = 0;
            foreach (PictureEdit icon in AllIcons)
            {
                icon.Properties.Appearance.BackColor = icon.Enabled ? Color.White : Color.LightGray;
            }
        }

        private void pictureEdit_CameraMarkerLeft_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraMarkerLeft, "Map_Camera_left.png", 270); }
        private void pictureEdit_CameraMarkerRight_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraMarkerRight, "Map_Camera_right.png", 90); }
        private void pictureEdit_CameraMarkerUp_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraMarkerUp, "Map_Camera_up.png", 0); }
        private void pictureEdit_CameraRedMarker_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraRedMarker, "Map_CameraRed.png", 180); }
        private void pictureEdit_CameraRedMarkerLeft_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraRedMarkerLeft, "Map_CameraRed_left.png", 270); }
        private void pictureEdit_CameraRedMarkerRight_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraRedMarkerRight, "Map_CameraRed_right.png", 90); }
        private void pictureEdit_CameraRedMarkerUp_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraRedMarkerUp, "Map_CameraRed_up.png", 0); }
        private void pictureEdit_CameraBlueMarker_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraBlueMarker, "Map_CameraBlue.png", 180); }
        private void pictureEdit_CameraBlueMarkerLeft_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraBlueMarkerLeft, "Map_CameraBlue_left.png", 270); }
        private void pictureEdit_CameraBlueMarkerRight_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_CameraBlueMarkerRight, "Map_CameraBlue_right.png", 90); }
        private void pictureEdit_AudioBlueMarker_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_AudioBlueMarker, "Map_AudioBlue.png", 0); }
        private void pictureEdit_SersorMarker_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_SersorMarker, "Map_Sensor.png", 0); }
        private void pictureEdit_SersorRedMarker_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_SersorRedMarker, "Map_SensorRed.png", 0); }
        private void pictureEdit_SersorBlueMarker_Click(object sender, EventArgs e) { SelectIcon(pictureEdit_SersorBlueMarker, "Map_SensorBlue.png", 0); }

        /// <summary>
        /// Hands the chosen picture and angle to SelectMarker and closes the page; nothing is
        /// handed on while no icon is chosen.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (MarkerPathName == "")
            {
                return;
            }
            if (SelectMarkerHandler != null)
            {
                SelectMarkerHandler(MarkerPathName, MarkerDeviceWay);
            }
            if (FormExitHandler != null)
            {
                FormExitHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A picture file of the user's own becomes the chosen icon, facing up.
        /// </summary>
        private void btnUserIcon_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            MarkerPathName = openFileDialog.FileName;
            MarkerDeviceWay = 0;
            foreach (PictureEdit icon in AllIcons)
            {
                icon.Properties.Appearance.BackColor = Color.White;
            }
        }
    }
}
