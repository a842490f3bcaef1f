using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Teldalia.Client.LiveViewer.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem;
using Teldalia.SharedResources;

namespace Teldalia.Client.LiveViewer.Pages
{
    /// <summary>
    /// Audio listen and push to talk control page.
    /// </summary>
    public partial class PageAudioControl : TeldaliaPageBase
    {
        #region Event handlers

        /// <summary>
        /// Raised when listening to audio is switched on or off.
        /// </summary>
        public event EventHandler ChangedAudioEvent;

        /// <summary>
        /// Raises the <see cref="E:ChangedAudioEvent"/> event.
        /// </summary>
        /// <param name="enableAudio">if set to <c>true</c> [enable audio].</param>
        private void OnChangedAudioEvent( bool enableAudio )
        {
            // The handler is copied to a local first, so an unsubscribe between the check and the
            // call cannot leave a null. The sender is the boxed flag, not this page.
            EventHandler handler = ChangedAudioEvent;
            if ( handler != null )
                handler( enableAudio, EventArgs.Empty );
        }

        /// <summary>
        /// Raised when push to talk is switched on or off.
        /// </summary>
        public event EventHandler ChangedAudioOutEvent;

        /// <summary>
        /// Raises the <see cref="E:ChangedAudioOutEvent"/> event.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void OnChangedAudioOutEvent( bool enable )
        {
            // The same copy is used here. The sender carries the flag instead of the page.
            EventHandler handler = ChangedAudioOutEvent;
            if ( handler != null )
                handler( enable, EventArgs.Empty );
        }

        #endregion

        #region public property

        /// <summary>
        /// Determines whether [is exist audio and mike].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is exist audio and mike]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsExistAudioAndMike
        {
            get
            {
                // from cilent audio manager

                if ( videoManager.IsExistAudioIn )
                    return true;

                if ( videoManager.IsExistAudioOut )
                    return true;

                // initial active audio and mike data

                // if active audio and mike doesn't exist
                if ( liveDevice == null )
                    return false;

                // This returns false only when both lists are empty. Either a listen or a talk
                // device is enough.
                if ( audioDevices == null || audioDevices.Count == 0 )
                    if ( mikeDevices == null || mikeDevices.Count == 0 )
                        return false;

                return true;
            }
        }

        /// <summary>
        /// stop audio and mike change push to talk status
        /// </summary>
        public bool PushToTalkStat
        {
            set
            {
                btnPushToTalk.Checked = value;
            }
        }

        #endregion

        #region private fields

        /// <summary>
        /// audio and mike devices data source
        /// </summary>
        private SortedBindingList< Device > audioDevices;

        /// <summary>
        /// mike device data source
        /// </summary>
        private SortedBindingList< Device > mikeDevices;

        /// <summary>
        /// Represent the configuration of live device(camera)
        /// </summary>
        private Device liveDevice;

        /// <summary>
        /// select audio of audio combox
        /// </summary>
        private Device selectedAudio;

        /// <summary>
        /// Gets or sets the selected audio.
        /// </summary>
        /// <value>The selected audio.</value>
        public Device SelectedAudio
        {
            get
            {
                return selectedAudio;
            }
            set
            {
                // Assigning the same device does nothing, so listening is not restarted and the
                // PropertyChanged handler is not attached twice.
                if ( selectedAudio == value )
                    return;

                // Switching the selected input while listening is done by unchecking and
                // rechecking the button. Unchecking stops every audio input through
                // btnPushToListen_CheckedChanged, and rechecking starts the new input through
                // btnPushToListen_BeforeCheckedChanged. A null value only stops listening and does
                // not restart it.
                bool needStartNext = false;
                //Close real audio
                if ( btnPushToListen.Checked )
                {
                    btnPushToListen.Checked = false;
                    needStartNext = (value != null);
                }

                // Only one device at a time has the rename handler, because it is moved from the
                // old selection to the new one.
                if ( selectedAudio != null )
                    selectedAudio.PropertyChanged -= selectedAudio_PropertyChanged;

                selectedAudio = value;

                if ( selectedAudio != null )
                    selectedAudio.PropertyChanged += selectedAudio_PropertyChanged;

                if ( needStartNext )
                    btnPushToListen.Checked = true;
            }
        }

        /// <summary>
        /// The selected mike
        /// </summary>
        private Device selectedMike;

        /// <summary>
        /// The video manager
        /// </summary>
        VideoManager videoManager;

        /// <summary>
        /// The db
        /// </summary>
        BRANELORConnection connection;

        /// <summary>
        /// The default audio edit width
        /// </summary>
        int defaultAudioEditWidth;

        #endregion
        #region Is Push button checked
        public bool IsAudioPlay
        {
            get
            {
                if ( selectedAudio == null )
                    return false;
                // Playing means the manager holds a session for the selected input, whatever the
                // button state.
                if ( this.videoManager.IsExistAudioInDevice( selectedAudio ) )
                    return true;
                return false;
            }
        }

        public bool IsMikePlay
        {
            get
            {
                if ( selectedMike == null )
                    return false;
                if ( this.videoManager.IsExistAudioOutDevice( selectedMike ) )
                    return true;
                return false;
            }
        }
        #endregion

        #region Camera property
        public Camera SelectedCamera
        {
            get
            {
                if ( this.liveDevice != null )
                    return this.liveDevice.Camera;
                return null;
            }

        }
        #endregion

        #region constructor and dispose

        /// <summary>
        /// Initializes a new instance of the <see cref="PageAudioControl"/> class.
        /// </summary>
        public PageAudioControl()
            : base()
        {
            InitializeComponent();

            // init search text of popup container edit
            defaultAudioEditWidth = popupContainerEdit.Width;
            popupContainerEdit.Text = Resources.LiveViewer_SelectAudio;
            popupContainerEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }
        protected override void Dispose( bool disposing )
        {
            // The manager events are removed first, because otherwise the manager would keep this
            // disposed page alive and keep calling into it.
            BeforeDisposeComponents( disposing );

            if ( disposing && ( components != null ) )
                components.Dispose();

            base.Dispose( disposing );
        }

        /// <summary>
        /// Befores the dispose components.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void BeforeDisposeComponents( bool disposing )
        {
            // unbinding events
            if ( videoManager != null )
            {
                videoManager.TalkListenErrorEvent -= new TalkListenEventHandler( videoManager_TalkListenErrorEvent );
                videoManager.StartAudioErrorEvent -= new StartAudioEventHandler( videoManager_StartAudioErrorEvent );
            }

            // Clearing through the property detaches the rename handler and stops listening if it
            // is active.
            if ( this.SelectedAudio != null )
                this.SelectedAudio = null;
        }

        #endregion

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="liveDevice">device of the live video</param>
        /// <param name="connection">current connection</param>
        public void LoadData(Device liveDevice, BRANELORConnection connection)
        {            
            // store current db connection
            if ( this.connection == null )
                this.connection = connection;

            // initial video manager
            if ( videoManager == null )
            {
                // store current video manager;
                videoManager = connection.VideoManager as VideoManager;

                // rebinding events
                videoManager.TalkListenErrorEvent -= new TalkListenEventHandler( videoManager_TalkListenErrorEvent );
                // Each handler is removed before it is added, so it is never subscribed twice to
                // the same manager.
                videoManager.TalkListenErrorEvent += new TalkListenEventHandler( videoManager_TalkListenErrorEvent );
                videoManager.StartAudioErrorEvent -= new StartAudioEventHandler( videoManager_StartAudioErrorEvent );
                videoManager.StartAudioErrorEvent += new StartAudioEventHandler( videoManager_StartAudioErrorEvent );
            }
            
            this.liveDevice = liveDevice;
            // These fields are assigned directly rather than through SelectedAudio, so reloading
            // never restarts listening here.
            if ( selectedAudio != null )
                selectedAudio.PropertyChanged -= selectedAudio_PropertyChanged;
            selectedAudio = null;
            selectedMike = null;
            audioDevices = new SortedBindingList<Device>();
            mikeDevices = new SortedBindingList<Device>();

            popupContainerEdit.Text = Resources.LiveViewer_SelectAudio;

            MakeAudioDevices(true);
            MakeMikeDevices();
            UpdateAudioControl();

            // judge select push to talk button or push to listen button
            btnPushToListen.CheckedChanged -= new EventHandler( btnPushToListen_CheckedChanged );
            // The handler is detached while the button is set, so mirroring the manager's existing
            // sessions neither stops audio nor raises ChangedAudioEvent.
            btnPushToListen.Checked = this.videoManager.IsExistAudioIn;
            btnPushToListen.CheckedChanged += new EventHandler( btnPushToListen_CheckedChanged );

            btnPushToTalk.CheckedChanged -= new EventHandler( btnPushToTalk_CheckedChanged );
            // The same applies to push to talk: the button reflects an output that is already
            // running without stopping it.
            btnPushToTalk.Checked = this.videoManager.IsExistAudioOut;
            btnPushToTalk.CheckedChanged += new EventHandler( btnPushToTalk_CheckedChanged );
        }

        /// <summary>
        /// Updates the state of the audio control.
        /// </summary>
        protected void UpdateAudioControl()
        {
            bool exitAudio = this.videoManager.IsExistAudioIn;
            bool enableAudio = ( selectedAudio != null );
            // The button stays visible and enabled while any audio input is running, even with no
            // selection, so the operator can still switch it off.
            btnPushToListen.Enabled = exitAudio ? true : enableAudio;
            btnPushToListen.Visible = exitAudio ? true : enableAudio;

            listenSliderControl.Enabled = enableAudio;

            popupContainerEdit.Visible = enableAudio;
            listenSliderControl.Visible = enableAudio;

            bool exitAudioOut = this.videoManager.IsExistAudioOut;
            bool enableAudioOut = ( selectedMike != null );
            // The talk button follows the same rule, staying available while any audio output
            // exists.
            btnPushToTalk.Enabled = exitAudioOut ? true : enableAudioOut;
            btnPushToTalk.Visible = exitAudioOut ? true : enableAudioOut;
        }

        /// <summary>
        /// Makes the audio devices.
        /// </summary>
        /// <param name="selectAudio">if set to <c>true</c> [select audio].</param>
        private void MakeAudioDevices( bool selectAudio )
        {
            SortedBindingList< CameraAudioConnection > dao = connection.Data.GetEntityList<CameraAudioConnection>();

            try
            {
                audioDevices.Clear();

                foreach ( CameraAudioConnection audioConnection in dao )
                {
                    if ( audioConnection.CameraID != liveDevice.Camera.CameraID )
                        continue;

                    if ( audioConnection.Audio == null )
                        continue;

                    if ( TeldaliaNodeType.AudioIn != audioConnection.Audio.Device.GetNodeType() )
                        continue;

                    // select audio when open the page
                    if ( selectAudio )
                        if ( audioConnection.IsDefault )
                            this.SelectedAudio = audioConnection.Audio.Device;

                    audioDevices.Add( audioConnection.Audio.Device );
                }

                // When the camera has no audio board connections, the audio boards among the
                // network device's children are used instead. With selectAudio, each one is
                // assigned in turn, so the last one ends up selected. For example, with three
                // boards, the third is selected.
                if ( audioDevices.Count == 0 )
                {
                    foreach ( Device device in liveDevice.GetNetworkDevice().ChildNodes )
                    {
                        if ( TeldaliaNodeType.AudioIn != device.GetNodeType() )
                            continue;

                        // select audio when open the page
                        if ( selectAudio )
                            this.SelectedAudio = device;
                        audioDevices.Add( device );
                    }
                }
                teldaliaTreeList1.TreeData = audioDevices;
                if ( selectedAudio != null )
                {
                    popupContainerEdit.Text = selectedAudio.DeviceName;
                    teldaliaTreeList1.FocusedNode = teldaliaTreeList1.FindNodeByData( selectedAudio );
                }
            }
            catch ( Exception ex )
            {
                LogWriter.WriteLogEntry( ex.StackTrace );
            }
        }

        /// <summary>
        /// Makes the mike devices.
        /// </summary>
        private void MakeMikeDevices()
        {

            SortedBindingList< CameraAudioConnection > dao = connection.Data.GetEntityList<CameraAudioConnection>();

            mikeDevices.Clear();

            foreach ( CameraAudioConnection audioConnection in dao )
            {
                if ( audioConnection.CameraID != liveDevice.Camera.CameraID )
                    continue;

                if ( audioConnection.Audio == null )
                    continue;

                if ( TeldaliaNodeType.AudioOut != audioConnection.Audio.Device.GetNodeType() )
                    continue;

                // The mike is assigned to the field directly, so no talk session is started or
                // stopped here.
                if ( audioConnection.IsDefault )
                    selectedMike = audioConnection.Audio.Device;

                mikeDevices.Add( audioConnection.Audio.Device );
            }

            // In the fallback, the first mike board becomes the selection unless a default
            // connection already set one.
            if ( mikeDevices.Count == 0 )
            {
                foreach ( Device device in liveDevice.GetNetworkDevice().ChildNodes )
                {
                    if ( TeldaliaNodeType.AudioOut != device.GetNodeType() )
                        continue;

                    if ( selectedMike == null )
                        selectedMike = device;

                    mikeDevices.Add( device );
                }
            }
        }

        #region Audio and Mike control

        /// <summary>
        /// select audio devices and close popup container
        /// </summary>
        private void ClosePopup()
        {
            if ( popupContainerControl1.OwnerEdit != null )
                popupContainerControl1.OwnerEdit.ClosePopup();

            // select audio devices when click audio tree
            SelectedAudio = teldaliaTreeList1.FocusedDataRecord as Device;

            if ( selectedAudio != null )
                popupContainerEdit.Text = selectedAudio.DeviceName;
        }

        /// <summary>
        /// Shows the talk error tool tip.
        /// </summary>
        /// <param name="e">The <see cref="Teldalia.Client.Shared.EventHandlers.TalkListenEventAgrs"/> instance containing the event data.</param>
        private void ShowTalkErrorToolTip( TalkListenEventAgrs e )
        {
            if ( this.InvokeRequired )
            {
                // Invoke blocks the caller until the tooltip has been shown on the UI thread.
                this.Invoke( (MethodInvoker)delegate()
                {
                    ShowTalkErrorToolTip( e );
                } );
                return;
            }

            ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
            args.SelectedControl = btnPushToTalk;
            args.ToolTipType = ToolTipType.SuperTip;
            args.IconType = ToolTipIconType.Warning;
            args.Rounded = true;
            args.Show = true;
            args.Title = Resources.PushToTalkError;
            args.ToolTip = e.GetErrorMessage();
            args.AutoHide = true;

            args.ToolTipLocation = ToolTipLocation.RightTop;
            // The hint is anchored 50 pixels left of and above the button, in screen coordinates.
            toolTipController1.ShowHint( args, this.PointToScreen( new Point( btnPushToTalk.Location.X - 50, btnPushToTalk.Location.Y - 50 ) ) );
        }

        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <param name="userID">The user ID.</param>
        /// <returns></returns>
        private string GetUserName( int userID )
        {
            User user = connection.Data.FindEntityByID<User>( userID );
            if ( user != null )
                return user.UserName;

            return string.Empty;
        }

        /// <summary>
        /// Sets the volume of the selected audio from the listen slider.
        /// </summary>
        private void SetVolume()
        {
            if ( selectedAudio == null )
                return;
            int id = videoManager.GetAudioInSessionID( selectedAudio );
            // Any id above -1 means the input has an open session. Without a session there is
            // nothing to set and the slider value is simply kept.
            if (id > -1)
                videoManager.LocalStreamService.SetVolume( id, selectedAudio.DeviceID, listenSliderControl.Value );
        }
        #endregion

        #region Button and other events

        #region Enable or disable audio and mike

        /// <summary>
        /// Checks the before edit device status.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Teldalia.Client.Shared.EventHandlers.BeforeEventArgs"/> instance containing the event data.</param>
        private void btnPushToListen_BeforeCheckedChanged(object sender, Teldalia.Client.Shared.EventHandlers.BeforeEventArgs e)
        {
            if ( !btnPushToListen.Checked )
            {
                int result = this.videoManager.StartAudioIn( selectedAudio );

                // A result of zero or less cancels the check and stops the input, so the button
                // never shows as listening for a session that did not start. The volume is
                // reapplied afterwards.
                if ( result <= 0 )
                {
                    e.IsCancel = true;
                    this.videoManager.StopAudioIn( selectedAudio );
                }
                SetVolume();

                // Only a result of exactly zero shows the device message. A negative result is
                // cancelled silently.
                if ( result == 0 )
                {
                    // The message box is owned by a new TopMost form so it appears above the
                    // viewer.
                    using ( Form owner = new Form() { TopMost = true } )
                        MessageBox.Show( owner, Resources.AudioOutputDeviceError, "Audio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                }
            }
        }

        public void StopAudioAndMike()
        {
            // The buttons are unchecked while the selections are still set, so their handlers can
            // stop the right sessions before the fields are cleared.
            btnPushToListen.Checked = false;
            btnPushToTalk.Checked = false;
            SelectedAudio = null;
            selectedMike = null;
            liveDevice = null;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the btnPushToListen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnPushToListen_CheckedChanged(object sender, EventArgs e)
        {
            if ( !btnPushToListen.Checked )
                this.videoManager.StopAllAudioIn();

            // change audio off button regions
            UpdateAudioControl();

            OnChangedAudioEvent( btnPushToListen.Checked );
        }

        /// <summary>
        /// Checks the before edit device status.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Teldalia.Client.Shared.EventHandlers.BeforeEventArgs"/> instance containing the event data.</param>
        private void btnPushToTalk_BeforeCheckedChanged(object sender, Teldalia.Client.Shared.EventHandlers.BeforeEventArgs e)
        {
            if ( !btnPushToTalk.Checked )
            {
                int result = this.videoManager.StartAudioOut( selectedMike );

                // This follows the same rule as listening: zero or less cancels and stops the
                // output, and only zero shows a message.
                if ( result <= 0 )
                {
                    e.IsCancel = true;
                    this.videoManager.StopAudioOut( selectedMike );
                }

                if ( result == 0 )
                {
                    using ( Form owner = new Form() { TopMost = true } )
                        MessageBox.Show( owner, Resources.AudioInputDeviceError, "Audio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                }
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the btnPushToTalk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void btnPushToTalk_CheckedChanged( object sender, EventArgs e )
        {
            if ( !btnPushToTalk.Checked )
                this.videoManager.StopAudioOut( selectedMike );

            // change microphone off button regions
            UpdateAudioControl();

            OnChangedAudioOutEvent( btnPushToTalk.Checked );
        }

        #endregion

        #region Default audio selection

        /// <summary>
        /// Handles the FocusedNodeChanged event of the teldaliaTreeList1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTreeList.FocusedNodeChangedEventArgs"/> instance containing the event data.</param>
        private void teldaliaTreeList1_FocusedNodeChanged( object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e )
        {
            ClosePopup();
        }

        /// <summary>
        /// Handles the Click event of the teldaliaTreeList1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void teldaliaTreeList1_Click( object sender, EventArgs e )
        {
            ClosePopup();
        }

        private void listenSliderControl_ValueChanged( object sender, EventArgs e )
        {
            SetVolume();
        }

        #endregion

        #endregion

        /// <summary>
        /// Handles the StartAudioErrorEvent event of the videoManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Teldalia.Client.Shared.EventHandlers.TalkListenEventAgrs"/> instance containing the event data.</param>
        void videoManager_StartAudioErrorEvent( object sender, TalkListenEventAgrs e )
        {
            // Events for other devices are dropped before any marshalling to the UI thread.
            if ( selectedAudio == null || selectedAudio.ID != e.DeviceID )
                return;

            if ( this.InvokeRequired )
            {
                // BeginInvoke re-enters this handler on the UI thread without blocking the thread
                // that raised the event.
                this.BeginInvoke( new StartAudioEventHandler( videoManager_StartAudioErrorEvent ), new object[] { sender, e } );
                return;
            }

            // A hidden page does not react to the error. Its button state is left as it is.
            if ( !this.Visible )
                return;

            // The button now shows whether any input is still running, and unchecking it stops
            // them all.
            btnPushToListen.Checked = videoManager.IsExistAudioIn;
        }

        /// <summary>
        /// Handles the TalkListenErrorEvent event of the videoManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Teldalia.Client.Shared.EventHandlers.TalkListenEventAgrs"/> instance containing the event data.</param>
        void videoManager_TalkListenErrorEvent( object sender, TalkListenEventAgrs e )
        {
            if ( selectedMike == null || selectedMike.ID != e.DeviceID )
                return;

            if ( this.InvokeRequired )
            {
                this.BeginInvoke( new TalkListenEventHandler( videoManager_TalkListenErrorEvent ), new object[] { sender, e } );
                return;
            }

            if ( !this.Visible )
                return;

            ShowTalkErrorToolTip( e );
            // Any talk error is shown as a tooltip before the button is re-synced with the outputs
            // that still exist.
            btnPushToTalk.Checked = videoManager.IsExistAudioOut;
        }

        private void popupContainerEdit_TextChanged( object sender, EventArgs e )
        {
            string txt = popupContainerEdit.Text;
            // Empty text restores the designed width without measuring.
            if ( string.IsNullOrEmpty( txt ) )
            {
                popupContainerEdit.Width = defaultAudioEditWidth;
                return;
            }
            Size bestSize = popupContainerEdit.CalcBestSize();
            // The editor grows to fit a long device name but never shrinks below its designed
            // width. For example, with a default of 120 and a best size of 180, the width is 180;
            // a best size of 90 gives 120.
            if ( bestSize.Width > defaultAudioEditWidth )
            {
                popupContainerEdit.Width = bestSize.Width;
            }
            else
            {
                popupContainerEdit.Width = defaultAudioEditWidth;
            }
        }

        private void popupContainerEdit_QueryPopUp( object sender, CancelEventArgs e )
        {
            // The list is rebuilt each time the popup opens, so connection changes show up.
            // Passing false keeps the current selection rather than reapplying the default.
            MakeAudioDevices( false );
        }

        private void selectedAudio_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            if ( this.InvokeRequired )
            {
                this.BeginInvoke( new PropertyChangedEventHandler( selectedAudio_PropertyChanged ), new object[] { sender, e } );
                return;
            }
            // When the selected device is renamed, the shown name follows it. The event is
            // marshalled first because it may be raised off the UI thread.
            if ( e.PropertyName == Utilities.GetPropertyNameFromEntityField( EntityField.Device_DeviceName ) )
            {
                popupContainerEdit.Text = selectedAudio.DeviceName;
            }
        }
    }
}
