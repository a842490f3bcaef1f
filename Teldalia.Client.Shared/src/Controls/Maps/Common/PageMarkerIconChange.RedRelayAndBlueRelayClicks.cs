/*
 * Records which relay marker image the user picks on this control, and shows the choice by
 * highlighting the picked tile. Five click handlers cover the red relay marker in its plain, left,
 * right and down forms, and the plain blue relay marker. Each one writes two pieces of shared
 * state, MarkerPathName and MarkerDeviceWay, and then repaints the background of the same thirty
 * picture edits. Only the clicked tile is painted Color.Black and the other twenty-nine are
 * painted Color.White, so after any of these handlers runs exactly one tile in that set looks
 * selected. Clicks need no set order, because each handler overwrites both fields outright and the
 * last tile clicked decides the values left behind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public partial class PageMarkerIconChange : UserControl
    {
        /// <summary>
        /// Handles a click on the plain red relay tile. It selects Map_RelayRed.png with a
        /// MarkerDeviceWay of 0 and highlights only this tile. Neither sender nor the event
        /// arguments are read, so the result is the same whichever control or call raises it.
        /// </summary>
        private void pictureEdit_RelayRedMarker_Click(object sender, EventArgs e)
        {
            // Joins Global.ImageFolderPath and the file name with one backslash. For a folder
            // value of C:\Images the result is C:\Images\Map_RelayRed.png, and a folder value
            // already ending in a backslash gives two separators in a row. Only the text is
            // stored; nothing here opens the file or checks that it exists.
            MarkerPathName = string.Format("{0}\\Map_RelayRed.png", Global.ImageFolderPath);
            // The number stored with each image is fixed per handler: 0 for this tile and for the
            // plain blue relay tile, and 270, 90 and 180 for the left, right and down red
            // variants.
            MarkerDeviceWay = 0;
            // The White lines clear any earlier highlight without first checking which tile held
            // it, so every other tile is repainted on each click. A tile added to this set later
            // needs its own White line in every handler here, or its Black highlight would stay
            // after a different tile is chosen.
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
            this.pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.White;
            // This is the only Black assignment in this handler, and it marks the clicked tile.
            // Each of the thirty controls is written exactly once per handler, so where this line
            // sits among the White ones does not change the final colours.
            this.pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.Black;
            this.pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
        }

        /// <summary>
        /// Handles a click on the red relay tile for the left direction. It follows the same three
        /// steps as the plain red handler, storing the path, then the number, then the colours, and
        /// differs only in the file name, the number and which tile turns Black.
        /// </summary>
        private void pictureEdit_RelayRedMarkerLeft_Click(object sender, EventArgs e)
        {
            // With a folder value of C:\Images this yields C:\Images\Map_RelayRed_left.png. The
            // file name is lower-case after the underscore, and it must match the file on disk
            // wherever the file system compares names by case.
            MarkerPathName = string.Format("{0}\\Map_RelayRed_left.png", Global.ImageFolderPath);
            // Stores 270 for this image, replacing whatever an earlier click left in
            // MarkerDeviceWay, including the 0 set by the plain red or blue relay handlers.
            MarkerDeviceWay = 270;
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
            this.pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.White;
            // Here the left-direction red tile is the one painted Black, while the plain red tile
            // above it, Black in the previous handler, is now reset to White.
            this.pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.Black;
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
        }

        /// <summary>
        /// Handles a click on the red relay tile for the right direction. Apart from the file name,
        /// the stored number 90 and the Black tile, its body matches the other four handlers line
        /// for line.
        /// </summary>
        private void pictureEdit_RelayRedMarkerRight_Click(object sender, EventArgs e)
        {
            // With a folder value of C:\Images this yields C:\Images\Map_RelayRed_right.png.
            MarkerPathName = string.Format("{0}\\Map_RelayRed_right.png", Global.ImageFolderPath);
            // Stores 90 for the right-direction red image. Read together with the other handlers,
            // the three red direction variants and the plain red tile give four distinct values,
            // 0, 90, 180 and 270, one per image.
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
            // The right-direction red tile turns Black. Switching straight from the left tile to
            // this one leaves the left tile White, because the line above repaints it on every
            // click.
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.Black;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
        }

        /// <summary>
        /// Handles a click on the red relay tile for the down direction, again overwriting both
        /// stored values and the colours of all thirty tiles in one pass.
        /// </summary>
        private void pictureEdit_RelayRedMarkerDown_Click(object sender, EventArgs e)
        {
            // With a folder value of C:\Images this yields C:\Images\Map_RelayRed_down.png.
            MarkerPathName = string.Format("{0}\\Map_RelayRed_down.png", Global.ImageFolderPath);
            // Stores 180 for the down-direction red image. No check or range limit is applied to
            // MarkerDeviceWay here, so the field simply takes the literal written in the handler.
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
            // The down-direction red tile turns Black. The control named
            // pictureEdit_RelayMarkerDpwn, earlier in this list, is a separate tile and stays
            // White.
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.Black;
            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
        }

        /// <summary>
        /// Handles a click on the plain blue relay tile. It shares the number 0 with the plain red
        /// tile, so MarkerPathName is the only field that tells these two choices apart.
        /// </summary>
        private void pictureEdit_RelayBlueMarker_Click(object sender, EventArgs e)
        {
            // With a folder value of C:\Images this yields C:\Images\Map_RelayBlue.png.
            MarkerPathName = string.Format("{0}\\Map_RelayBlue.png", Global.ImageFolderPath);
            // The same 0 as the plain red relay tile. A reader that keys only on MarkerDeviceWay
            // cannot tell the two plain relay images apart.
            MarkerDeviceWay = 0;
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
            this.pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;
            // The plain blue relay tile turns Black, and all four red relay tiles, painted just
            // above, are White again.
            this.pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.Black;
            this.pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            this.pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
        }
    }
}
