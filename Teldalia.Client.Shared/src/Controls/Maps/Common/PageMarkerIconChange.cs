/*
 * Lets the user pick a map marker icon for a device from four groups of icon pictures: camera,
 * relay, sensor and audio. SetModel reads the node type of the marker's related entity, enables
 * only the matching group, tints that group's panel lime and then calls InitPicColor. Clicking an
 * icon stores an image path and a direction value in MarkerPathName and MarkerDeviceWay, then
 * paints that picture black and the rest white, so the black background shows the current choice.
 * Subscribers attach through the SelectMarker and FormExit events, whose accessors lock the
 * control instance. SetModel can run again with another marker, because each call rewrites every
 * enable flag and panel colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;

using Teldalia.Common.Entities;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public partial class PageMarkerIconChange : UserControl
    {
        /// <summary>
        /// 离开本页面时的委托
        /// </summary>
        private MarkerChangeHandler SelectMarkerHandler;

        /// <summary>
        ///  添加设备选择事件
        /// </summary>
        public event MarkerChangeHandler SelectMarker
        {
            // Synchronized on an instance accessor locks the whole control instance, so subscribe
            // and unsubscribe calls from different threads cannot lose a handler during the
            // read-modify-write of the delegate field. The lock is on the control itself, so it
            // also contends with any other code that locks on this instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { SelectMarkerHandler += value; }
            // Removing a handler that was never added leaves the delegate unchanged. Removing the
            // last one sets SelectMarkerHandler back to null, so code that raises the event must
            // check for null first.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { SelectMarkerHandler -= value; }
        }

        /// <summary>
        /// 关闭窗体委托
        /// </summary>
        private EventHandler FormExitHandler;

        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        public event EventHandler FormExit
        {
            // FormExit uses the same instance lock as SelectMarker, so the accessors of both
            // events are serialized against each other as well as against themselves.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { FormExitHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { FormExitHandler -= value; }
        }

        /// <summary>
        /// 图标名称
        /// </summary> 
        private string MarkerPathName = "";

        /// <summary>
        /// 标记方向
        /// </summary>
        private int MarkerDeviceWay;

        private IContainer components;
        /// <summary>
        /// The thirty PictureEdit fields form the four groups that SetModel switches: twelve camera
        /// icons (plain, red and blue, each as base, Left, Right and Up), twelve relay icons
        /// (plain, red and blue, each as base, Left, Right and down), three sensor icons and three
        /// audio icons.
        /// </summary>
        private PictureEdit pictureEdit_CameraMarker;
        private PictureEdit pictureEdit_CameraMarkerLeft;
        private PictureEdit pictureEdit_CameraMarkerRight;
        private PictureEdit pictureEdit_CameraMarkerUp;
        private PictureEdit pictureEdit_AudioMarker;
        private PictureEdit pictureEdit_RelayMarker;
        private PictureEdit pictureEdit_AudioRedMarker;
        private PictureEdit pictureEdit_AudioBlueMarker;
        private PictureEdit pictureEdit_RelayMarkerLeft;
        private PictureEdit pictureEdit_RelayMarkerRight;
        private PictureEdit pictureEdit_RelayMarkerDpwn;
        private PictureEdit pictureEdit_SersorMarker;
        private PictureEdit pictureEdit_SersorRedMarker;
        private PictureEdit pictureEdit_SersorBlueMarker;
        private GroupControl groupControl1;
        private SimpleButton btnSelect;
        private XtraUserControl xtraUserControl1;
        /// <summary>
        /// The red and blue camera and relay pictures declared from here belong to the same groups
        /// as the plain ones above. SetModel enables and disables them together with the plain
        /// ones, and the click handler whitens them like any other picture.
        /// </summary>
        private PictureEdit pictureEdit_CameraRedMarkerUp;
        private PictureEdit pictureEdit_CameraRedMarkerRight;
        private PictureEdit pictureEdit_CameraRedMarkerLeft;
        private PictureEdit pictureEdit_CameraRedMarker;
        private PictureEdit pictureEdit_CameraBlueMarkerUp;
        private PictureEdit pictureEdit_CameraBlueMarkerRight;
        private PictureEdit pictureEdit_CameraBlueMarkerLeft;
        private PictureEdit pictureEdit_CameraBlueMarker;
        private PictureEdit pictureEdit_RelayRedMarkerDown;
        private PictureEdit pictureEdit_RelayRedMarkerRight;
        private PictureEdit pictureEdit_RelayRedMarkerLeft;
        private PictureEdit pictureEdit_RelayRedMarker;
        private PictureEdit pictureEdit_RelayBlueMarkerDown;
        private PictureEdit pictureEdit_RelayBlueMarkerRight;
        private PictureEdit pictureEdit_RelayBlueMarkerLeft;
        private PictureEdit pictureEdit_RelayBlueMarker;
        /// <summary>
        /// The four panels act as group highlights. SetModel gives exactly one of them Color.Lime
        /// and the other three Transparent: panel1 for camera, panel2 for relay, panel3 for audio
        /// and panel4 for sensor.
        /// </summary>
        private Panel panel1;
        private Panel panel3;
        private Panel panel2;
        private Panel panel4;
        private SimpleButton btnUserIcon;
        private OpenFileDialog openFileDialog;


        /// <summary>
        /// 构造函数
        /// </summary>
        public PageMarkerIconChange()
        {
            // Right after construction no icon is chosen: MarkerPathName is the empty string and
            // MarkerDeviceWay is 0 until an icon click handler overwrites them.
            InitializeComponent();
        }

        /// <summary>
        /// 设置应用数据模型
        /// </summary>
        /// <param name="marker"></param>
        public void SetModel(Marker marker)
        {
            // RelatedEntity must implement ITeldaliaTreeNode. With the as cast, any other type
            // gives a null Node and the switch call below throws. A null marker throws here.
            ITeldaliaTreeNode Node = marker.RelatedEntity as ITeldaliaTreeNode;

            // Every branch writes all thirty Enabled flags and all four panel colours, so the
            // result never depends on what an earlier SetModel call left behind. Calling it a
            // second time with a marker of another type fully switches the groups.
            switch (Node.GetNodeType())
            {
                    //视频头
                case TeldaliaNodeType.IPCamera:
                    // Camera: panel1 is highlighted and the twelve camera icons are enabled. All
                    // relay, sensor and audio icons are disabled, so only a camera marker image
                    // can be picked.
                    this.panel1.BackColor = Color.Lime;
                    this.panel2.BackColor = Color.Transparent;
                    this.panel3.BackColor = Color.Transparent;
                    this.panel4.BackColor = Color.Transparent;
                    pictureEdit_CameraMarker.Enabled = true;
                    pictureEdit_CameraMarkerLeft.Enabled = true;
                    pictureEdit_CameraMarkerRight.Enabled = true;
                    pictureEdit_CameraMarkerUp.Enabled = true;
                    pictureEdit_CameraRedMarker.Enabled = true;
                    pictureEdit_CameraRedMarkerLeft.Enabled = true;
                    pictureEdit_CameraRedMarkerRight.Enabled = true;
                    pictureEdit_CameraRedMarkerUp.Enabled = true;
                    pictureEdit_CameraBlueMarker.Enabled = true;
                    pictureEdit_CameraBlueMarkerLeft.Enabled = true;
                    pictureEdit_CameraBlueMarkerRight.Enabled = true;
                    pictureEdit_CameraBlueMarkerUp.Enabled = true;

                    // The other three groups are switched off in this branch, so a relay, sensor
                    // or audio picture enabled by an earlier call with another node type cannot
                    // stay clickable.
                    pictureEdit_RelayMarker.Enabled = false;
                    pictureEdit_RelayMarkerLeft.Enabled = false;
                    pictureEdit_RelayMarkerRight.Enabled = false;
                    pictureEdit_RelayMarkerDpwn.Enabled = false;
                    pictureEdit_RelayRedMarker.Enabled = false;
                    pictureEdit_RelayRedMarkerLeft.Enabled = false;
                    pictureEdit_RelayRedMarkerRight.Enabled = false;
                    pictureEdit_RelayRedMarkerDown.Enabled = false;
                    pictureEdit_RelayBlueMarker.Enabled = false;
                    pictureEdit_RelayBlueMarkerLeft.Enabled = false;
                    pictureEdit_RelayBlueMarkerRight.Enabled = false;
                    pictureEdit_RelayBlueMarkerDown.Enabled = false;
                    pictureEdit_SersorMarker.Enabled = false;
                    pictureEdit_SersorRedMarker.Enabled = false;
                    pictureEdit_SersorBlueMarker.Enabled = false;
                    pictureEdit_AudioMarker.Enabled = false;
                    pictureEdit_AudioRedMarker.Enabled = false;
                    pictureEdit_AudioBlueMarker.Enabled = false;
                    break;
                // Relay: only panel2 turns lime. Only the twelve relay icons, which are the plain,
                // red and blue variants in four directions each, are enabled.
                case TeldaliaNodeType.Relay:
                    this.panel1.BackColor = Color.Transparent;
                    this.panel2.BackColor = Color.Lime;
                    this.panel3.BackColor = Color.Transparent;
                    this.panel4.BackColor = Color.Transparent;
                    pictureEdit_CameraMarker.Enabled = false;
                    pictureEdit_CameraMarkerLeft.Enabled = false;
                    pictureEdit_CameraMarkerRight.Enabled = false;
                    pictureEdit_CameraMarkerUp.Enabled = false;
                    pictureEdit_CameraRedMarker.Enabled = false;
                    pictureEdit_CameraRedMarkerLeft.Enabled = false;
                    pictureEdit_CameraRedMarkerRight.Enabled = false;
                    pictureEdit_CameraRedMarkerUp.Enabled = false;
                    pictureEdit_CameraBlueMarker.Enabled = false;
                    pictureEdit_CameraBlueMarkerLeft.Enabled = false;
                    pictureEdit_CameraBlueMarkerRight.Enabled = false;
                    pictureEdit_CameraBlueMarkerUp.Enabled = false;


                    // The relay group keeps the same four-direction layout as the camera group.
                    // Its down-facing plain picture is the field named
                    // pictureEdit_RelayMarkerDpwn.
                    pictureEdit_RelayMarker.Enabled = true;
                    pictureEdit_RelayMarkerLeft.Enabled = true;
                    pictureEdit_RelayMarkerRight.Enabled = true;
                    pictureEdit_RelayMarkerDpwn.Enabled = true;
                    pictureEdit_RelayRedMarker.Enabled = true;
                    pictureEdit_RelayRedMarkerLeft.Enabled = true;
                    pictureEdit_RelayRedMarkerRight.Enabled = true;
                    pictureEdit_RelayRedMarkerDown.Enabled = true;
                    pictureEdit_RelayBlueMarker.Enabled = true;
                    pictureEdit_RelayBlueMarkerLeft.Enabled = true;
                    pictureEdit_RelayBlueMarkerRight.Enabled = true;
                    pictureEdit_RelayBlueMarkerDown.Enabled = true;

                    pictureEdit_SersorMarker.Enabled = false;
                    pictureEdit_SersorRedMarker.Enabled = false;
                    pictureEdit_SersorBlueMarker.Enabled = false;
                    pictureEdit_AudioMarker.Enabled = false;
                    pictureEdit_AudioRedMarker.Enabled = false;
                    pictureEdit_AudioBlueMarker.Enabled = false;
                    break;
                // Sensor: panel4, not panel3, is the highlight for this type. Only the three
                // sensor pictures are enabled, and they have no direction variants.
                case TeldaliaNodeType.Sensor:
                    this.panel1.BackColor = Color.Transparent;
                    this.panel2.BackColor = Color.Transparent;
                    this.panel3.BackColor = Color.Transparent;
                    this.panel4.BackColor = Color.Lime;
                    pictureEdit_CameraMarker.Enabled = false;
                    pictureEdit_CameraMarkerLeft.Enabled = false;
                    pictureEdit_CameraMarkerRight.Enabled = false;
                    pictureEdit_CameraMarkerUp.Enabled = false;
                    pictureEdit_CameraRedMarker.Enabled = false;
                    pictureEdit_CameraRedMarkerLeft.Enabled = false;
                    pictureEdit_CameraRedMarkerRight.Enabled = false;
                    pictureEdit_CameraRedMarkerUp.Enabled = false;
                    pictureEdit_CameraBlueMarker.Enabled = false;
                    pictureEdit_CameraBlueMarkerLeft.Enabled = false;
                    pictureEdit_CameraBlueMarkerRight.Enabled = false;
                    pictureEdit_CameraBlueMarkerUp.Enabled = false;

                    pictureEdit_RelayMarker.Enabled = false;
                    pictureEdit_RelayMarkerLeft.Enabled = false;
                    pictureEdit_RelayMarkerRight.Enabled = false;
                    pictureEdit_RelayMarkerDpwn.Enabled = false;
                    pictureEdit_RelayRedMarker.Enabled = false;
                    pictureEdit_RelayRedMarkerLeft.Enabled = false;
                    pictureEdit_RelayRedMarkerRight.Enabled = false;
                    pictureEdit_RelayRedMarkerDown.Enabled = false;
                    pictureEdit_RelayBlueMarker.Enabled = false;
                    pictureEdit_RelayBlueMarkerLeft.Enabled = false;
                    pictureEdit_RelayBlueMarkerRight.Enabled = false;
                    pictureEdit_RelayBlueMarkerDown.Enabled = false;

                    // A sensor marker offers three choices, the plain, red and blue sensor icons.
                    // All camera, relay and audio pictures stay disabled.
                    pictureEdit_SersorMarker.Enabled = true;
                    pictureEdit_SersorRedMarker.Enabled = true;
                    pictureEdit_SersorBlueMarker.Enabled = true;
                    pictureEdit_AudioMarker.Enabled = false;
                    pictureEdit_AudioRedMarker.Enabled = false;
                    pictureEdit_AudioBlueMarker.Enabled = false;
                    break;
                // AudioIn and AudioOut fall into one shared branch, so both node types see the
                // same three audio icons and the same panel3 highlight.
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.AudioOut:
                    this.panel1.BackColor = Color.Transparent;
                    this.panel2.BackColor = Color.Transparent;
                    this.panel3.BackColor = Color.Lime;
                    this.panel4.BackColor = Color.Transparent;
                    pictureEdit_CameraMarker.Enabled = false;
                    pictureEdit_CameraMarkerLeft.Enabled = false;
                    pictureEdit_CameraMarkerRight.Enabled = false;
                    pictureEdit_CameraMarkerUp.Enabled = false;
                    pictureEdit_CameraRedMarker.Enabled = false;
                    pictureEdit_CameraRedMarkerLeft.Enabled = false;
                    pictureEdit_CameraRedMarkerRight.Enabled = false;
                    pictureEdit_CameraRedMarkerUp.Enabled = false;
                    pictureEdit_CameraBlueMarker.Enabled = false;
                    pictureEdit_CameraBlueMarkerLeft.Enabled = false;
                    pictureEdit_CameraBlueMarkerRight.Enabled = false;
                    pictureEdit_CameraBlueMarkerUp.Enabled = false;

                    pictureEdit_RelayMarker.Enabled = false;
                    pictureEdit_RelayMarkerLeft.Enabled = false;
                    pictureEdit_RelayMarkerRight.Enabled = false;
                    pictureEdit_RelayMarkerDpwn.Enabled = false;
                    pictureEdit_RelayRedMarker.Enabled = false;
                    pictureEdit_RelayRedMarkerLeft.Enabled = false;
                    pictureEdit_RelayRedMarkerRight.Enabled = false;
                    pictureEdit_RelayRedMarkerDown.Enabled = false;
                    pictureEdit_RelayBlueMarker.Enabled = false;
                    pictureEdit_RelayBlueMarkerLeft.Enabled = false;
                    pictureEdit_RelayBlueMarkerRight.Enabled = false;
                    pictureEdit_RelayBlueMarkerDown.Enabled = false;

                    pictureEdit_SersorMarker.Enabled = false;
                    pictureEdit_SersorRedMarker.Enabled = false;
                    pictureEdit_SersorBlueMarker.Enabled = false;
                    pictureEdit_AudioMarker.Enabled = true;
                    pictureEdit_AudioRedMarker.Enabled = true;
                    pictureEdit_AudioBlueMarker.Enabled = true;
                    break;
                // Any node type not named above gets exactly the camera layout. For example, a
                // node type other than IPCamera, Relay, Sensor, AudioIn or AudioOut still shows
                // panel1 lime with the twelve camera icons enabled. A new device type needs its
                // own case here, or it falls back to camera icons without any error.
                default:
                    this.panel1.BackColor = Color.Lime;
                    this.panel2.BackColor = Color.Transparent;
                    this.panel3.BackColor = Color.Transparent;
                    this.panel4.BackColor = Color.Transparent;
                    pictureEdit_CameraMarker.Enabled = true;
                    pictureEdit_CameraMarkerLeft.Enabled = true;
                    pictureEdit_CameraMarkerRight.Enabled = true;
                    pictureEdit_CameraMarkerUp.Enabled = true;
                    pictureEdit_CameraRedMarker.Enabled = true;
                    pictureEdit_CameraRedMarkerLeft.Enabled = true;
                    pictureEdit_CameraRedMarkerRight.Enabled = true;
                    pictureEdit_CameraRedMarkerUp.Enabled = true;
                    pictureEdit_CameraBlueMarker.Enabled = true;
                    pictureEdit_CameraBlueMarkerLeft.Enabled = true;
                    pictureEdit_CameraBlueMarkerRight.Enabled = true;
                    pictureEdit_CameraBlueMarkerUp.Enabled = true;

                    pictureEdit_RelayMarker.Enabled = false;
                    pictureEdit_RelayMarkerLeft.Enabled = false;
                    pictureEdit_RelayMarkerRight.Enabled = false;
                    pictureEdit_RelayMarkerDpwn.Enabled = false;
                    pictureEdit_RelayRedMarker.Enabled = false;
                    pictureEdit_RelayRedMarkerLeft.Enabled = false;
                    pictureEdit_RelayRedMarkerRight.Enabled = false;
                    pictureEdit_RelayRedMarkerDown.Enabled = false;
                    pictureEdit_RelayBlueMarker.Enabled = false;
                    pictureEdit_RelayBlueMarkerLeft.Enabled = false;
                    pictureEdit_RelayBlueMarkerRight.Enabled = false;
                    pictureEdit_RelayBlueMarkerDown.Enabled = false;
                    pictureEdit_SersorMarker.Enabled = false;
                    pictureEdit_SersorRedMarker.Enabled = false;
                    pictureEdit_SersorBlueMarker.Enabled = false;
                    pictureEdit_AudioMarker.Enabled = false;
                    pictureEdit_AudioRedMarker.Enabled = false;
                    pictureEdit_AudioBlueMarker.Enabled = false;
                    break;
            }
            // InitPicColor is called only after the enable flags and panel colours are final, so
            // it sees the state chosen for this marker. It is not reached when the node lookup
            // above throws.
            InitPicColor();

        }

        /// <summary>
        ///  摄像头标志点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureEdit_CameraMarker_Click(object sender, EventArgs e)
        {
            // Joins the image folder and the file name with a backslash. For example, a
            // Global.ImageFolderPath of Images gives Images\Map_Camera.png, and a folder value
            // ending in a backslash would give a doubled separator. Nothing here checks that the
            // file exists, so the path is only a name until something loads it.
            MarkerPathName = string.Format("{0}\\Map_Camera.png", Global.ImageFolderPath);
            // The plain camera icon records a direction of 180. Together with MarkerPathName this
            // forms the current choice, and each icon click overwrites both fields.
            MarkerDeviceWay = 180;
            // Black marks the clicked picture, and the following lines paint the other 29 pictures
            // white, including disabled ones from other groups. After the click exactly one
            // picture shows as selected, whichever icon had been chosen before.
            pictureEdit_CameraMarker.Properties.Appearance.BackColor = Color.Black;
            pictureEdit_CameraMarkerLeft.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraMarkerRight.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraMarkerUp.Properties.Appearance.BackColor = Color.White;
            pictureEdit_AudioMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_AudioRedMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_AudioBlueMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayMarkerLeft.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayMarkerRight.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayMarkerDpwn.Properties.Appearance.BackColor = Color.White;
            pictureEdit_SersorMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_SersorRedMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_SersorBlueMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraRedMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraRedMarkerUp.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraBlueMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            pictureEdit_CameraBlueMarkerUp.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayRedMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayRedMarkerLeft.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayRedMarkerRight.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayRedMarkerDown.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayBlueMarker.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayBlueMarkerLeft.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayBlueMarkerRight.Properties.Appearance.BackColor = Color.White;
            pictureEdit_RelayBlueMarkerDown.Properties.Appearance.BackColor = Color.White;
        }
    }
}
