/*
 * Lets the user pick one map marker icon by clicking its picture. Each handler stores an image
 * path in MarkerPathName and a direction angle in MarkerDeviceWay, then repaints the backgrounds
 * of the thirty icon pictures so that only the clicked one is black. All five handlers here take
 * the same steps in the same order: build the path, set the angle, then reset every background and
 * mark one. They share no state except those two members and the picture backgrounds. Whichever
 * handler ran last therefore decides the current choice, and nothing here reads the earlier values
 * before overwriting them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.SharedResources;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public partial class PageMarkerIconChange : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Selects the up-facing blue camera icon. Its angle is 0, the same value the plain relay
        /// handler stores, so MarkerDeviceWay alone does not tell those two choices apart; only the
        /// stored path differs.
        /// </summary>
        private void pictureEdit_CameraBlueMarkerUp_Click(object sender, EventArgs e)
        {
            #region
            // The path is joined by plain string concatenation with a backslash between folder and
            // file name. With an ImageFolderPath of "img" the result is
            // "img\Map_CameraBlue_up.png". Nothing here checks that the file exists, so a missing
            // image goes unnoticed when the icon is clicked.
            MarkerPathName = (Global.ImageFolderPath + "\\" + "Map_CameraBlue_up.png");
            // Up is stored as 0. The other handlers in this file use 90 for right, 180 for down
            // and 270 for left.
            MarkerDeviceWay = 0;

            // Every icon picture is set back to white, not only the one highlighted before. The
            // handler keeps no record of the previous choice, so leaving out any of these lines
            // could let an old black background stay and show two icons as selected.
            this.pictureEdit_CameraMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_AudioMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_SersorMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            // This is the only black background in this handler. It marks the up-facing blue
            // camera as the selection, while the other twenty-nine lines keep or restore white.
            this.pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.Black;

            this.pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
            #endregion
        }

        /// <summary>
        /// Selects the relay icon whose image name carries no direction. It stores angle 0 like the
        /// up-facing icons, and it resets the same thirty pictures as the other handlers.
        /// </summary>
        private void pictureEdit_RelayMarker_Click(object sender, EventArgs e)
        {
            #region
            // With an ImageFolderPath of "img" this yields "img\Map_Relay.png". There is no
            // suffix, unlike the three directional relay images chosen by the handlers below.
            MarkerPathName = (Global.ImageFolderPath + "\\" + "Map_Relay.png");
            // An undirected icon still gets a defined angle, 0, so MarkerDeviceWay never keeps a
            // stale value from an earlier directional choice.
            MarkerDeviceWay = 0;

            this.pictureEdit_CameraMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_AudioMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = Color.White;

            // Black marks the plain relay as chosen. Its three directional variants just below are
            // set white, so switching between relay directions moves the highlight rather than
            // adding to it.
            this.pictureEdit_RelayMarker.Properties.Appearance.BackColor = Color.Black;
            this.pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_SersorMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
            #endregion
        }

        /// <summary>
        /// Selects the left-facing relay icon. Across the relay handlers the stored angles step by
        /// 90: plain 0, right 90, down 180, left 270. That matches quarter turns clockwise from up,
        /// as the image file names suggest.
        /// </summary>
        private void pictureEdit_RelayMarkerLeft_Click(object sender, EventArgs e)
        {
            #region
            // Yields for example "img\Map_Relay_left.png". Only the file name and the angle below
            // differ from the other relay handlers.
            MarkerPathName = (Global.ImageFolderPath + "\\" + "Map_Relay_left.png");
            // Left is 270, three quarter turns from up, not -90. Any comparison with this value
            // should expect the range 0 to 270.
            MarkerDeviceWay = 270;

            this.pictureEdit_CameraMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_AudioMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayMarker.Properties.Appearance.BackColor = Color.White;
            // The left relay picture is the single black one. Its plain, right and down siblings
            // are whitened on the lines around it.
            this.pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = Color.Black;
            this.pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_SersorMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
            #endregion
        }

        /// <summary>
        /// Selects the right-facing relay icon. The steps are the same as the left handler, and
        /// only the file name and angle change.
        /// </summary>
        private void pictureEdit_RelayMarkerRight_Click(object sender, EventArgs e)
        {
            #region
            // Yields for example "img\Map_Relay_right.png".
            MarkerPathName = (Global.ImageFolderPath + "\\" + "Map_Relay_right.png");
            // Right is stored as 90, one quarter turn from the up or plain value of 0.
            MarkerDeviceWay = 90;

            this.pictureEdit_CameraMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_AudioMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = Color.White;
            // Black moves to the right relay picture. If the left relay was chosen before, the
            // white on the line just above clears its old highlight.
            this.pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = Color.Black;
            this.pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_SersorMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
            #endregion
        }

        /// <summary>
        /// Selects the down-facing relay icon through the handler named with Dpwn. It resets the
        /// same thirty pictures, including the red and blue relay Down variants, which use the
        /// spelling Down.
        /// </summary>
        private void pictureEdit_RelayMarkerDpwn_Click(object sender, EventArgs e)
        {
            #region
            // Yields for example "img\Map_Relay_down.png".
            MarkerPathName = (Global.ImageFolderPath + "\\" + "Map_Relay_down.png");
            // Down is 180, a half turn from up. It is the last of the four relay values: 0, 90,
            // 180, 270.
            MarkerDeviceWay = 180;

            this.pictureEdit_CameraMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_AudioMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = Color.White;
            // The down relay picture is the one black background. After this handler runs, every
            // other icon in the set, camera, audio, Sersor and coloured relay alike, shows white.
            this.pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = Color.Black;

            this.pictureEdit_SersorMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;

            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
            #endregion
        }
    }
}
