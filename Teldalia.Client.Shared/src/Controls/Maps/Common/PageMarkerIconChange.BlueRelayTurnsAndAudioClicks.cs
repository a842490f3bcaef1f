/*
 * Handles clicks on marker icons for the blue relay in three directions and for the black and red
 * audio markers. Each handler stores the chosen image path in MarkerPathName. The relay handlers
 * also store a direction number (90, 180 or 270) in MarkerDeviceWay. Every handler then repaints
 * the same thirty picture edits so that only the clicked one has a black background. That black
 * background is the only visible record of the current choice, so each handler must reset all the
 * others to white. Each click overwrites what the previous one set, except that the audio handlers
 * leave MarkerDeviceWay as it was.
 */
#region 引用命名空间

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Controls.Maps.Common;
#endregion

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    /// <summary>
    /// 页面级，Marker图标方向切换页面
    /// </summary>
    public partial class PageMarkerIconChange : UserControl
    {
        /// <summary>
        /// 设置继电器标识（蓝色，向左）
        /// </summary>
        private void pictureEdit_RelayBlueMarkerLeft_Click(object sender, EventArgs e)
        {
            // string.Format joins the folder and file name with one backslash, so a folder value
            // of D:\Icons gives D:\Icons\Map_RelayBlue_left.png. A folder value that already ends
            // in a backslash gives a doubled one, and nothing here checks that the file exists.
            MarkerPathName = string.Format("{0}\\Map_RelayBlue_left.png",Global.ImageFolderPath);
            // Left is stored as 270. The other relay handlers store 90 for right and 180 for down,
            // so the three values step by 90 in the order right, down, left.
            MarkerDeviceWay = 270;

            //将系列控件的边框颜色置为白色；
            pictureEdit_CameraMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // The whole list of thirty picture edits is written, including those of other device
            // types, because the previous selection could be any of them.
            pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // The audio picture edits are reset too, since choosing a relay icon must clear the
            // black background of an earlier audio choice.
            pictureEdit_AudioMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Sensor picture edits have no handler in this file, but they are still reset so that
            // a sensor selection made elsewhere loses its highlight.
            pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // The red relay variants are cleared as well. In this handler, only the blue-left
            // picture edit below differs from white.
            pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Black marks this picture edit as the current selection. It is the only one of the
            // thirty set to Black here, so any later handler in this file turns it back to white.
            pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Each control in the list is written exactly once, so the order of these assignments
            // does not change the final colours.
            pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 设置继电器标识（蓝色，向右）
        /// </summary>
        private void pictureEdit_RelayBlueMarkerRight_Click(object sender, EventArgs e)
        {
            // The path is built the same way as in the left handler, but with the right-facing
            // blue relay image.
            MarkerPathName = string.Format("{0}\\Map_RelayBlue_right.png", Global.ImageFolderPath);
            // Right is stored as 90, the smallest of the three relay direction values used here.
            MarkerDeviceWay = 90;

            //将系列控件的边框颜色置为白色；
            pictureEdit_CameraMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // This is the same thirty-control reset as the left handler, and it has to list the
            // same controls. A picture edit missing from one handler would keep a stale black
            // background after that handler runs.
            pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Camera picture edits in all three colours are cleared, even though no camera handler
            // appears here.
            pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // The blue-left picture edit, which the left handler paints black, is reset here. This
            // is how switching direction moves the highlight from left to right.
            pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Black on the right-facing blue relay picture edit records this click as the
            // selection.
            pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 设置继电器标识（蓝色，向下）
        /// </summary>
        private void pictureEdit_RelayBlueMarkerDown_Click(object sender, EventArgs e)
        {
            // The path is built the same way, with the down-facing blue relay image.
            MarkerPathName = string.Format("{0}\\Map_RelayBlue_down.png", Global.ImageFolderPath);
            // Down is stored as 180, between right (90) and left (270).
            MarkerDeviceWay = 180;

            //将系列控件的边框颜色置为白色；
            pictureEdit_CameraMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Again every picture edit is reset, so a prior audio, camera, sensor or relay choice
            // is cleared before the new one is marked.
            pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Red relay picture edits are cleared, so moving from a red relay choice to a blue one
            // leaves only one relay icon highlighted.
            pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // The blue-left and blue-right picture edits both go white here, so the down choice
            // replaces either of the other blue directions.
            pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Black on the blue-down picture edit makes it the single highlighted icon after this
            // handler.
            pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.Black;
        }

        #region Marker拾取器图标设置

        /// <summary>
        /// 设置拾取器标识（黑色）
        /// </summary>
        private void pictureEdit_AudioMarker_Click(object sender, EventArgs e)
        {
            // Only the icon path changes here. MarkerDeviceWay is not assigned, so it keeps the
            // value from the last relay click, or whatever it held before any relay click.
            MarkerPathName = string.Format("{0}\\Map_Audio.png", Global.ImageFolderPath);

            //将系列控件的边框颜色置为白色；
            pictureEdit_CameraMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // The reset covers the same thirty picture edits as the relay handlers, split into two
            // runs by a blank line.
            pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Black marks the black audio picture edit as selected. Every other picture edit in
            // the list is white after this handler.
            pictureEdit_AudioMarker.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            // The red and blue audio picture edits go white, so switching between audio colours
            // keeps a single highlight.
            pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = System.Drawing.Color.White;

            // The remaining picture edits, from SersorMarker through the blue relay ones, are
            // reset so that any relay selection made earlier loses its black background.
            pictureEdit_SersorMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // The blue-down picture edit, painted black by the down handler, is reset here, so
            // moving from that relay choice to the black audio marker clears it.
            pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 设置拾取器标识（红色）
        /// </summary>
        private void pictureEdit_AudioRedMarker_Click(object sender, EventArgs e)
        {
            // The red audio image path is built the same way. MarkerDeviceWay is again left
            // untouched, so picking red audio after the left blue relay leaves it at 270.
            MarkerPathName = string.Format("{0}\\Map_AudioRed.png", Global.ImageFolderPath);

            //将系列控件的边框颜色置为白色；
            pictureEdit_CameraMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // The reset starts with the camera picture edits, as in the other handlers.
            pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_AudioMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // Black on the red audio picture edit. The black audio picture edit just above goes
            // white, so a switch from black audio to red audio moves the highlight.
            pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = System.Drawing.Color.White;

            // The second run of resets, after the blank line, covers sensor, camera and relay
            // picture edits. Without them, a selection made in one of those groups would stay
            // black alongside the red audio one.
            pictureEdit_SersorMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = System.Drawing.Color.White;
            pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            // This is the last reset. After it, the red audio picture edit is the only black one
            // of the thirty, and MarkerPathName points at the red audio image.
            pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = System.Drawing.Color.White;


        }

        #endregion


    }
}
