/*
 * A pop-up form that plays live video for one device and offers PTZ, zoom, resize and audio-in
 * controls. Each constructor runs InitializeComponent and then InitalizeControl, which stores the
 * video manager, picks a tile grid for video servers, starts the display and zoom, screen-PTZ and
 * actual-size controllers, and then starts video. The zoom slider and zoom controller update each
 * other, and so do the resize slider and actual-size controller. Audio-in sources are collected
 * when video starts; the first one is chosen only when the volume slider or button is first used,
 * and Dispose stops it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Controls
{
    public partial class PopUpLivePlay : CustomXtraForm
    {
        /// <summary>
        /// The shown device, set once in InitalizeControl; it supplies the title, the PTZ target id
        /// and the starting point for the audio lookup.
        /// </summary>
        private Device device = null;
        
        /// <summary>
        /// Stays null until the volume slider or volume button first takes audioDevices[0]; stays
        /// null for good when the list is empty.
        /// </summary>
        private Device selectedAudio = null;

        /// <summary>
        /// Rebuilt by GetAudioDevice, which clears it first, so repeated calls don't pile up
        /// duplicates.
        /// </summary>
        List<Device> audioDevices = new List<Device>();
        private Teldalia.Client.Shared.Interfaces.IVideoManager Videomanager;

        System.Windows.Forms.TableLayoutPanel panel = new TableLayoutPanel();

        private int originalDisplayAreaHeight;

        #region OnPopUpLiveOptionVisibleChanged
        /// <summary>
        /// The handler is copied to a local so an unsubscribe between the null check and the call
        /// can't leave a null delegate.
        /// </summary>
        public event EventHandler PopUpLiveOptionVisibleChanged;
        private void OnPopUpLiveOptionVisibleChanged()
        {
            EventHandler handler = PopUpLiveOptionVisibleChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        #endregion

        public PopUpLivePlay( Teldalia.Client.Shared.Interfaces.IMCSConnecter connecter, Device Device )
        {
            InitializeComponent();

            InitalizeControl( connecter, Device );
        }

        /// <summary>
        /// Same as the two-argument constructor, plus setting the controls row and link text
        /// through ShowControl; the other constructor keeps the designer's visibility.
        /// </summary>
        public PopUpLivePlay( Teldalia.Client.Shared.Interfaces.IMCSConnecter connecter, Device Device, bool isShow )
        {
            InitializeComponent();

            InitalizeControl( connecter, Device );

            ShowControl( isShow );
        }

        [System.ComponentModel.Browsable(false)]
        public int FixedVisibleHeight
        {
            get
            {
                return originalDisplayAreaHeight;
            }
        }

        public Device SelectedDevice
        {
            get
            {
                return device;
            }
        }

        /// <summary>
        /// SetLayout runs before StartDisplayControl, so a video server's grid is chosen before its
        /// child cameras are placed into tiles.
        /// </summary>
        private void InitalizeControl(Teldalia.Client.Shared.Interfaces.IMCSConnecter connecter, Device Device )
        {
            Videomanager = connecter.VideoManager;
            
            device = Device;

            if ( device.GetNodeType() == TeldaliaNodeType.VideoServer )
            {
                SetLayout((device.ChildCameras).Count);
            }

            this.liveView.InitDisplayControl( connecter, false );

            zoomController1.InitializeController(connecter.VideoManager, this.liveView);
            screenPTZController1.InitializeController(connecter.VideoManager);
            screenPTZController1.IsIgnoreCursor = true;
            screenPTZController1.PTZCommandInterval = connecter.Data.SystemSettings.PTZCommandInterval;
            this.zoomController1.ZoomChanged += new Teldalia.Client.Shared.Controls.DisplayControl.ZoomControllerEventHandler(this.zoomController_ZoomChanged);
            actualSizeController1.InitializeController(connecter.VideoManager);

            //8. PTZ 메뉴 컨트롤
            if (device.Camera != null)
            {
                // The PTZ panel follows the camera's PTZ flag; with no camera it keeps its
                // designer state.
                this.ptzControlSmall1.Enabled = device.Camera.PTZEnabled;
            }
            this.zoomController1.LockZoom = false;

            if ( device == null )
                return;

            StartDisplayControl();

        }


        /// <summary>
        /// Called from Dispose. StopAudioIn is sent whenever an audio device was ever chosen,
        /// whether or not audio is running at that moment.
        /// </summary>
        private void UnInitalize()
        {
            this.zoomController1.ZoomChanged -= new Teldalia.Client.Shared.Controls.DisplayControl.ZoomControllerEventHandler(this.zoomController_ZoomChanged);

            if (selectedAudio != null)
            {
                this.Videomanager.StopAudioIn(selectedAudio);
            }
        }

        /// <summary>
        /// Each upper bound is the square of the layout number: 4, 9, 16 and 25. For example, 7
        /// channels give "3;" and 30 give "6;". A count of 0 matches no branch and keeps the
        /// designer's "1;".
        /// </summary>
        private void SetLayout( int channelCount )
        {
            if ( channelCount > 0 && channelCount < 5 )
            {
                 liveView.LayoutString = "2;";
            }
            else if ( channelCount >= 5 && channelCount < 10 )
            {
                liveView.LayoutString = "3;";
            }
            else if ( channelCount >= 10 && channelCount < 17 )
            {
                liveView.LayoutString = "4;";
            }
            else if ( channelCount >= 17 && channelCount < 26 )
            {
                liveView.LayoutString = "5;";
            }
            else if ( channelCount > 25 )
            {
                liveView.LayoutString = "6;";
            }
        }

        /// <summary>
        /// Every child camera of a video server goes into the next tile, and only the first call
        /// passes true. A plain camera goes into tile (1,1). When neither case applies, no video
        /// starts, but TileBindings[0] is still selected.
        /// </summary>
        private void StartDisplayControl()
        {
            TextInfoSet();
            
            this.liveView.Visible = true;
            this.liveView.BringToFront();

           if ( device.GetNodeType() == TeldaliaNodeType.VideoServer )
            {
                for (int i = 0; i < device.ChildCameras.Count; i++)
                {
                    if ( i == 0 )
                        this.liveView.StartVideoInNextTile( device.ChildCameras[i], true );
                    else
                        this.liveView.StartVideoInNextTile( device.ChildCameras[i], false );

                }
            }
            else if ( device.Camera != null )
            {
                this.liveView.StartVideoInSpecifiedTile(device.Camera, new Point(1, 1), false);
            }

            this.liveView.SelectedTile = this.liveView.TileBindings[0];
        }

        
        private void TextInfoSet()
        {
            this.Text = device.DeviceName;

            GetAudioDevice();
        }

        private void Enableaudio( bool enable )
        {
            btnVolume.Enabled = enable;
            volumeSliderControl.Enabled = enable;
        }

        /// <summary>
        /// Audio sources are AudioIn siblings when the device has a parent and its own AudioIn
        /// children otherwise. The volume button and slider are enabled only when at least one is
        /// found.
        /// </summary>
        private void GetAudioDevice()
        {
            audioDevices.Clear();

            if ( device.ParentDevice != null )
            {
                foreach ( var childNode in device.ParentDevice.ChildNodes )
                {
                    if ( childNode.GetNodeType () == TeldaliaNodeType.AudioIn )
                    {
                        audioDevices.Add( (Device)childNode );
                    }
                }
            }
            else
            {
                foreach ( var childNode in device.ChildNodes )
                {
                    if ( childNode.GetNodeType () == TeldaliaNodeType.AudioIn )
                    {
                        audioDevices.Add( (Device)childNode );
                    }
                }   
            }

            if ( audioDevices.Count == 0 )
            {
                Enableaudio(false);
                return;
            }

            Enableaudio(true);
        }

        /// <summary>
        /// The link text always names the opposite action to the row's new state.
        /// </summary>
        private void ShowControl(bool show)
        {
            tableLayoutPanel2.Visible = show;
            if (show)
            {
                linkLabelContol.Text = Teldalia.Client.Shared.Properties.Resources.HideController;
            }
            else
            {
                linkLabelContol.Text = Teldalia.Client.Shared.Properties.Resources.ShowController;
            }

        }

        /// <summary>
        /// UnInitalize runs before the disposing check, so audio is stopped on both the Dispose and
        /// finalizer paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            UnInitalize();

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void zoomController_ZoomChanged(object sender, Teldalia.Client.Shared.Controls.DisplayControl.ZoomControllerEventArgs e)
        {
            this.zoomSliderControl.Value = e.ZoomPercent;
        }

        private void ptzControlSmall1_PTZCommandFired(Teldalia.Client.Shared.Interfaces.PTZCommand command, object[] args)
        {
            // The id of the shown device is sent as the camera id, even when that device is a
            // video server.
            int cameraId = device.DeviceID;

            this.Videomanager.ExecutePTZCommand(cameraId, command, args);

        }

        /// <summary>
        /// The handler is detached while ZoomPercent is set, so a ZoomChanged raised by that
        /// assignment doesn't write back to the slider and fire this handler again.
        /// </summary>
        private void zoomSliderControl_ValueChanged(object sender, EventArgs e)
        {
            this.zoomController1.ZoomChanged -= new Teldalia.Client.Shared.Controls.DisplayControl.ZoomControllerEventHandler(this.zoomController_ZoomChanged);
            this.zoomController1.ZoomPercent = this.zoomSliderControl.Value;
            this.zoomController1.ZoomChanged += new Teldalia.Client.Shared.Controls.DisplayControl.ZoomControllerEventHandler(this.zoomController_ZoomChanged);

        }

        private void chkMoveZoomTracker_CheckedChanged(object sender, EventArgs e)
        {
            this.zoomController1.LockZoom = this.chkMoveZoomTracker.Checked;
        }

        /// <summary>
        /// The slider picks the first audio device if none is chosen yet and returns when none
        /// exist. A session id below 0 means no audio session is open, so moving the slider before
        /// audio starts sends no volume.
        /// </summary>
        private void volumeSliderControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (selectedAudio == null)
                {
                    if (audioDevices.Count > 0)
                    {
                        selectedAudio = audioDevices[0];
                    }
                }

                if (selectedAudio == null && audioDevices.Count == 0)
                {
                    return;
                }

                int sessionID = this.Videomanager.GetAudioInSessionID(selectedAudio);

                if (sessionID > -1)
                {
                    this.Videomanager.LocalStreamService.SetVolume(sessionID, selectedAudio.DeviceID, this.volumeSliderControl.Value);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a bad volume call leaves the form running.
                LogWriter.WriteLogEntry(ex);
            }

        }

        private void btnRole_Click(object sender, EventArgs e)
        {
            // Setting the slider to 100 goes through zoomSliderControl_ValueChanged, which sets
            // the controller's ZoomPercent to 100.
            this.zoomSliderControl.Value = 100;
        }

        private void btnVolume_Click(object sender, EventArgs e)
        {
            if ( audioDevices.Count == 0 )
                return;

            if (selectedAudio == null)
            {
                if (audioDevices.Count > 0)
                {
                    selectedAudio = audioDevices[0];
                }
            }
            if (selectedAudio == null && audioDevices.Count == 0)
            {
                return;
            }

            // The button is a check type, so its state after the click decides whether audio
            // starts or stops.
            if ( this.btnVolume.Checked )
            {
                this.Videomanager.StartAudioIn( selectedAudio );
            }
            else
            {
                this.Videomanager.StopAudioIn( selectedAudio );
            }
            
        }

        private void PopUpLivePlay_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only video is stopped here; audio-in is stopped later in Dispose.
            liveView.StopAllVideo();
        }

        private void zoomSliderControlReSize_ValueChanged(object sender, EventArgs e)
        {
            this.actualSizeController1.ResizeRate = this.zoomSliderControlReSize.Value;
        }

        private void actualSizeController1_ResizeRateChanged(object sender, EventArgs e)
        {

            // ResizeRateChanged may be raised off the UI thread, so the call is replayed through
            // Invoke before the slider is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(actualSizeController1_ResizeRateChanged), sender, e);
                return;
            }

            this.zoomSliderControlReSize.Value = this.actualSizeController1.ResizeRate;
        }

        private void liveView_Load(object sender, EventArgs e)
        {

        }

        private void linkLabelContol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (tableLayoutPanel2.Visible)
            {
                // Row 2 holds tableLayoutPanel2; a height of 0 collapses it, and 137 gives it back
                // its space on show.
                tableLayoutPanel1.RowStyles[2].Height = 0;
                ShowControl(false);
            }
            else
            {
                tableLayoutPanel1.RowStyles[2].Height = 137;
                ShowControl(true);
            }
        }
    }
}
