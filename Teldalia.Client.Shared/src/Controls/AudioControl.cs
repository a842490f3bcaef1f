/*
 * Hosts push-to-talk, push-to-listen and relay buttons, a volume slider and a popup tree for
 * choosing the audio input that belongs to one live device. LoadData stores the connection and
 * subscribes to the VideoManager error events, then AssignAudioDevice builds the input and output
 * lists from CameraAudioConnection entities for the device's camera, falling back to
 * AudioIn/AudioOut child nodes. UpdateAudioControl brings button state in line with the sessions
 * VideoManager reports, and the button handlers start or stop sessions before raising
 * ChangedAudioEvent, ChangedAudioOutEvent and ChangedAudioStatus. VideoManager is read through the
 * connection, so LoadData must run before any member that uses it.
 */
using System;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.SharedResources;
using Teldalia.Common.Generic;
using DevExpress.Utils;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.EventHandlers;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.Utils.Controls;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Controls.TeldaliaSliderControl;

namespace Teldalia.Client.Shared.Controls
{
    public partial class AudioControl : UserControl
    {
        /// <summary>
        /// AudioIn devices shown in the popup tree; null until the first AssignAudioDevice, which
        /// replaces it with a new list on each call.
        /// </summary>
        private SortedBindingList<Device> audioDevices;
        /// <summary>
        /// AudioOut candidates for push-to-talk; btnPushToTalk_Click reads Count without a null
        /// check, so AssignAudioDevice must have run first.
        /// </summary>
        private SortedBindingList<Device> mikeDevices;
        /// <summary>
        /// Device whose audio and relays this control drives; the list builders and RelayDevices
        /// dereference it without a null check.
        /// </summary>
        private Device liveDevice = null;
        /// <summary>
        /// Input used by push-to-listen: a default camera connection, the only candidate, or the
        /// record chosen in the popup; null means listening cannot start.
        /// </summary>
        private Device selectedAudio = null;
        private Device selectedMike = null;
        /// <summary>
        /// Set only by the first LoadData call with a null field; later calls keep the first
        /// connection.
        /// </summary>
        private IMCSConnecter connection;

        /// <summary>
        /// Raised with the boxed listen state as sender, not this control.
        /// </summary>
        public event EventHandler ChangedAudioEvent;
        public event EventHandler ChangedAudioOutEvent;
        /// <summary>
        /// Raised with this control as sender after either of the two events above.
        /// </summary>
        public event EventHandler ChangedAudioStatus;

        public AudioControl()
        {
            InitializeComponent();
            // Placeholder text until a default or chosen input supplies a device name.
            popupContainerEdit.Text = Teldalia.Client.Shared.Properties.Resources.SelectAudio;
            popupContainerEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        /// <summary>
        /// Subscriptions are removed before being added, so repeated calls leave one handler per
        /// event; removing a delegate that is not attached does nothing.
        /// </summary>
        public void LoadData(Device liveDevice, IMCSConnecter connection)
        {
            if (this.connection == null)
            {
                this.connection = connection;
            }

            if (VideoManager != null)
            {
                this.VideoManager.TalkListenErrorEvent -= new TalkListenEventHandler(videoManager_TalkListenErrorEvent);
                this.VideoManager.TalkListenErrorEvent += new TalkListenEventHandler(videoManager_TalkListenErrorEvent);

                this.VideoManager.StartAudioErrorEvent -= new StartAudioEventHandler(videoManager_StartAudioErrorEvent);
                this.VideoManager.StartAudioErrorEvent += new StartAudioEventHandler(videoManager_StartAudioErrorEvent);
            }

            // Runs after the connection is stored because building the lists reads connection.Data
            // and VideoManager.
            AssignAudioDevice(liveDevice);
            UpdateRelayStatus();
        }

        /// <summary>
        /// Sets only the button state; no VideoManager call happens here.
        /// </summary>
        public void SetAudioIn(bool enable)
        {
            this.btnPushToListen.Checked = enable;
        }

        /// <summary>
        /// Calls the click handler directly so that output is actually started or stopped to match
        /// the new Checked value, and ChangedAudioOutEvent is raised.
        /// </summary>
        public void SetMikeOut(bool enable)
        {
            this.btnPushToTalk.Checked = enable;
            btnPushToTalk_Click(null, null);
        }

        /// <summary>
        /// Listening is stopped without clearing the button, while talk goes through the click
        /// handler, which stops output and reports the new state.
        /// </summary>
        public void CloseAudioMike()
        {
            if (this.btnPushToListen.Checked)
            {
                this.VideoManager.StopAudioIn(this.selectedAudio);
            }

            if (this.btnPushToTalk.Checked)
            {
                this.btnPushToTalk.Checked = false;
                btnPushToTalk_Click(null, null);
            }
        }

        /// <summary>
        /// Invoke runs the method again on the UI thread and waits for it, so callers on other
        /// threads see the update completed.
        /// </summary>
        public void UpdateAudioControl()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                 {
                     UpdateAudioControl();
                 }));
                return;
            }

            // Click is detached around the Checked assignments so that setting state in code
            // cannot re-enter btnPushToListen_Click should the button raise Click.
            this.btnPushToListen.Click -= new EventHandler(btnPushToListen_Click);
            // Three cases: a selected input shows its real session state; no selection but some
            // input session active shows checked with the picker and slider hidden; otherwise the
            // listen controls are hidden.
            if (this.selectedAudio != null)
            {
                this.btnPushToListen.Checked = this.VideoManager.IsExistAudioInDevice(this.selectedAudio);
                this.btnPushToListen.Enabled = true;
                this.btnPushToListen.Visible = true;
                this.listenSliderControl.Enabled = this.btnPushToListen.Checked;
                this.popupContainerEdit.Visible = true;
                this.listenSliderControl.Visible = true;
            }
            else if (this.VideoManager.IsExistAudioIn)
            {
                this.btnPushToListen.Checked = true;
                this.btnPushToListen.Enabled = true;
                this.btnPushToListen.Visible = true;
                this.popupContainerEdit.Visible = false;
                this.listenSliderControl.Visible = false;
               
            }
            else
            {
                this.btnPushToListen.Visible = false;
                this.popupContainerEdit.Visible = false;
                this.listenSliderControl.Visible = false;
            }
            this.btnPushToListen.Click += new EventHandler(btnPushToListen_Click);

            // With an output selected, Checked reflects whether VideoManager has an output session
            // for it and the method ends here.
            if (this.selectedMike != null)
            {
                this.btnPushToTalk.Checked = this.VideoManager.IsExistAudioOutDevice(this.selectedMike);
                this.btnPushToTalk.Enabled = true;
                this.btnPushToTalk.Visible = true;
                return;
            }

            this.btnPushToTalk.Click -= new EventHandler(btnPushToTalk_Click);
            // Without a selected output, any active output session anywhere keeps the button
            // checked and visible.
            if (this.VideoManager.IsExistAudioOut)
            {
                this.btnPushToTalk.Checked = true;
                this.btnPushToTalk.Enabled = true;
                this.btnPushToTalk.Visible = true;
            }
            else
            {
                this.btnPushToTalk.Visible = false;
            }
            this.btnPushToTalk.Click += new EventHandler(btnPushToTalk_Click);
        }

        public void SetVolumn(int value)
        {
            this.listenSliderControl.Value = value;
        }

        /// <summary>
        /// CloseAudioMike runs before the selections are cleared so it stops the sessions of the
        /// old devices rather than passing null.
        /// </summary>
        public void AssignAudioDevice(Device liveDevice)
        {
            CloseAudioMike();
            this.liveDevice = liveDevice;
            selectedAudio = null;
            selectedMike = null;
            audioDevices = new SortedBindingList<Device>();
            mikeDevices = new SortedBindingList<Device>();
            popupContainerEdit.Text = Teldalia.Client.Shared.Properties.Resources.SelectAudio;

            MakeAudioDevices();
            MakeMikeDevices();
        }

        /// <summary>
        /// Switching on drives only the first relay, while switching off drives every relay; with
        /// three relays, checking turns on relay 0 and unchecking sends off to all three.
        /// RelayDevices is rebuilt on each access.
        /// </summary>
        public void RelayControl(bool isRelayOn)
        {
            if (RelayDevices == null || RelayDevices.Count == 0)
            {
                return;
            }
            
            if (isRelayOn)
            {
                this.VideoManager.ControlOutput(RelayDevices[0].DeviceID, isRelayOn);
            }
            else
            {
                foreach (Device relayDevice in RelayDevices)
                {
                    this.VideoManager.ControlOutput(relayDevice.DeviceID, isRelayOn);
                }
            }
        }

        /// <summary>
        /// Takes AudioIn devices linked to the live device's camera; if several links are default,
        /// the last one met becomes selectedAudio.
        /// </summary>
        private void MakeAudioDevices()
        {
            SortedBindingList<CameraAudioConnection> cameraAudios = connection.Data.GetEntityList<CameraAudioConnection>();
          
            foreach (var item in cameraAudios)
            {
                if (liveDevice.Camera != null && item.CameraID == liveDevice.Camera.CameraID && item.Audio != null && item.Audio.Device.GetNodeType() == TeldaliaNodeType.AudioIn)
                {
                    if (item.IsDefault)
                    {
                        selectedAudio = item.Audio.Device;
                        popupContainerEdit.Text = selectedAudio.DeviceName;
                    }
                    audioDevices.Add(item.Audio.Device);
                }
            }

            // Without camera links, falls back to AudioIn children of the parent device, or of the
            // live device itself when it has no parent.
            if (audioDevices.Count == 0)
            {
                if (liveDevice.ParentDevice != null)
                {
                    foreach (var relay in liveDevice.ParentDevice.ChildNodes)
                    {
                        if (relay.GetNodeType() == TeldaliaNodeType.AudioIn)
                        {
                            audioDevices.Add((Device)relay);
                        }
                    }
                }
                else
                {
                    foreach (var relay in liveDevice.ChildNodes)
                    {
                        if (relay.GetNodeType() == TeldaliaNodeType.AudioIn)
                        {
                            audioDevices.Add((Device)relay);
                        }
                    }
                }
            }

            // Default settings are applied before TreeData is assigned so the new list is shown
            // with them.
            teldaliaTreeList1.UseDefaultSettings = true;
            teldaliaTreeList1.TreeData = audioDevices;

            // A single candidate is selected and focused automatically; with two candidates and no
            // default, selectedAudio stays null until the user picks one.
            if (audioDevices.Count == 1)
            {
                selectedAudio = audioDevices[0];
                teldaliaTreeList1.SetFocusedNode(teldaliaTreeList1.Nodes[0]);
            }

            // Each list builder ends with a refresh, so AssignAudioDevice refreshes the buttons
            // twice.
            UpdateAudioControl();
        }

        /// <summary>
        /// Builds output candidates the same way as inputs, but there is no picker for them, so the
        /// default link or else the first candidate is used.
        /// </summary>
        private void MakeMikeDevices()
        {
            SortedBindingList<CameraAudioConnection> cameraAudios = connection.Data.GetEntityList<CameraAudioConnection>();

            foreach (var item in cameraAudios)
            {
                if (liveDevice.Camera != null && item.CameraID == liveDevice.Camera.CameraID && item.Audio != null && item.Audio.Device.GetNodeType() == TeldaliaNodeType.AudioOut)
                {
                    if (item.IsDefault)
                    {
                        selectedMike = item.Audio.Device;
                    }
                    mikeDevices.Add(item.Audio.Device);
                }
            }

            if (mikeDevices.Count == 0)
            {
                if (liveDevice.ParentDevice != null)
                {
                    foreach (var relay in liveDevice.ParentDevice.ChildNodes)
                    {
                        if (relay.GetNodeType() == TeldaliaNodeType.AudioOut)
                        {
                            mikeDevices.Add((Device)relay);
                        }
                    }
                }
                else
                {
                    foreach (var relay in liveDevice.ChildNodes)
                    {
                        if (relay.GetNodeType() == TeldaliaNodeType.AudioOut)
                        {
                            mikeDevices.Add((Device)relay);
                        }
                    }
                }
            }

            if (mikeDevices.Count > 0 && selectedMike == null)
            {
                selectedMike = mikeDevices[0];
            }

            UpdateAudioControl();
        }

        /// <summary>
        /// Closes the owning editor's popup, then adopts the focused record; a record that is not a
        /// Device clears selectedAudio and leaves the text unchanged. A running listen session is
        /// not moved to the new device.
        /// </summary>
        private void ClosePopup()
        {
            if(popupContainerControl1.OwnerEdit != null)
            {
                popupContainerControl1.OwnerEdit.ClosePopup();
            }

            selectedAudio = teldaliaTreeList1.FocusedDataRecord as Device;
            if (selectedAudio != null)
            {
                popupContainerEdit.Text = selectedAudio.DeviceName;
            }
        }

        /// <summary>
        /// Marshals to the UI thread, then shows an auto-hiding error super tip with the message
        /// from the event args.
        /// </summary>
        private void ShowTalkErrorToolTip(TalkListenEventAgrs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ShowTalkErrorToolTip(e);
                }));
                return;
            }

            ToolTipControllerShowEventArgs ea = new ToolTipControllerShowEventArgs();
            ea.SelectedControl = this.btnPushToTalk;
            ea.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            ea.IconType = DevExpress.Utils.ToolTipIconType.Error;
            ea.Rounded = true;
            ea.Show = true;

            ea.Title = Teldalia.Client.Shared.Properties.Resources.PushToTalkError;
            ea.ToolTip = e.GetErrorMessage();
            ea.AutoHide = true;
            ea.ToolTipLocation = ToolTipLocation.Fixed;
            // The hint is anchored 50 pixels left and above the talk button: a button at (3, 3)
            // gives client point (-47, -47), which PointToScreen converts.
            this.toolTipController1.ShowHint(ea, this.PointToScreen(new System.Drawing.Point(this.btnPushToTalk.Location.X - 50, this.btnPushToTalk.Location.Y - 50)));
        }

        /// <summary>
        /// Returns an empty string when no user has the given ID.
        /// </summary>
        private string GetUserName(int userID)
        {
            User u = connection.Data.FindEntityByID<User>(userID);
            if (u != null)
            {
                return u.UserName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Checks the relay button if any relay reports on, stopping at the first; nothing unchecks
        /// it when all are off. Without relays the relay column is collapsed.
        /// </summary>
        private void UpdateRelayStatus()
        {
            if (RelayDevices != null && RelayDevices.Count > 0)
            {
                foreach (Device item in RelayDevices)
                {
                    if (item.Relay != null && item.Relay.IsRelayOn)
                    {
                        // CheckedChanged is detached so reflecting the current state does not call
                        // RelayControl and send a command to the relay.
                        btnPushToRelay.CheckedChanged -= new EventHandler(btnPushToRelay_CheckedChanged);
                        btnPushToRelay.Checked = true;
                        btnPushToRelay.CheckedChanged += new EventHandler(btnPushToRelay_CheckedChanged);
                        break;
                    }
                }
            }
            else
            {
                VisibleRelay = false;
            }
        }

        /// <summary>
        /// Called from Dispose before the components are disposed; removing the subscriptions stops
        /// VideoManager's events from holding references to this control.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            if (VideoManager != null)
            {
                this.VideoManager.TalkListenErrorEvent -= new TalkListenEventHandler(videoManager_TalkListenErrorEvent);
                this.VideoManager.StartAudioErrorEvent -= new StartAudioEventHandler(videoManager_StartAudioErrorEvent);
            }
        }

        /// <summary>
        /// True when any input or output session is active anywhere, or when the live device has at
        /// least one input, output or relay; the click handlers use it to hide the whole control or
        /// only one button.
        /// </summary>
        public bool IsExistAudioAndMike
        {
            get
            {
                if (this.VideoManager.IsExistAudioIn)
                {
                    return true;
                }

                if (this.VideoManager.IsExistAudioOut)
                {
                    return true;
                }

                if (liveDevice == null)
                {
                    return false;
                }

                if (audioDevices == null || audioDevices.Count == 0)
                {
                    if (mikeDevices == null || mikeDevices.Count == 0)
                    {
                        if (RelayDevices == null || RelayDevices.Count == 0)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Sets only the button state, without starting or stopping output.
        /// </summary>
        public bool PushToTalkStat
        {
            set { this.btnPushToTalk.Checked = value; }
        }

        /// <summary>
        /// True only when an input is selected and VideoManager reports a session for it.
        /// </summary>
        public bool IsAudioPlay
        {
            get
            {
                if (selectedAudio == null)
                {
                    return false;
                }
                if (this.VideoManager.IsExistAudioInDevice(selectedAudio))
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsMikePlay
        {
            get
            {
                if (selectedMike == null)
                {
                    return false;
                }
                if (this.VideoManager.IsExistAudioOutDevice(selectedMike))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only false has an effect: the relay column's width becomes 0 so the percent-sized slider
        /// column takes the freed 30 pixels; setting true does not restore it.
        /// </summary>
        public bool VisibleRelay
        {
            set
            {
                if (!value)
                {
                    int column = tableLayoutPanel1.GetColumn(panelRelay);
                    if (column > -1)
                    {
                        tableLayoutPanel1.ColumnStyles[column].Width = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new list on each access from the relays of the parent device, or of the live
        /// device when it has no parent.
        /// </summary>
        public List<Device> RelayDevices
        {
            get 
            {
                List<Device> result = new List<Device>();
                if (liveDevice.ParentDevice != null)
                {
                    foreach (Relay item in liveDevice.ParentDevice.ChildRelays)
                    {
                        result.Add(item.Device);
                    }
                }
                else
                {
                    foreach (Relay item in liveDevice.ChildRelays)
                    {
                        result.Add(item.Device);
                    }
                }

                return result;
            }
        }

        #region Event Handlers

        /// <summary>
        /// With no inputs, all input sessions are removed and the control or just this button is
        /// hidden. With no selection the button is unchecked again. Otherwise the session is
        /// started or stopped and the button is then set from the real session state.
        /// </summary>
        private void btnPushToListen_Click(object sender, EventArgs e)
        {
            if (audioDevices == null || audioDevices.Count == 0)
            {
                this.VideoManager.RemoveAllAudioInSessionID();
                if (!IsExistAudioAndMike)
                {
                    Visible = false;
                }
                else
                {
                    btnPushToListen.Visible = false;
                }
                return;
            }

            if (selectedAudio == null)
            {
                this.btnPushToListen.Click -= new EventHandler(btnPushToListen_Click);
                this.btnPushToListen.Checked = false;
                this.btnPushToListen.Click += new EventHandler(btnPushToListen_Click);
                return;
            }

            if (this.btnPushToListen.Checked)
            {
                this.VideoManager.StartAudioIn(selectedAudio);
            }
            else
            {
                this.VideoManager.StopAudioIn(selectedAudio);
            }

            this.btnPushToListen.Click -= new EventHandler(btnPushToListen_Click);
            // Reading the session back means a start that failed leaves the button unchecked and
            // the slider disabled, and the event reports that state.
            this.listenSliderControl.Enabled = this.VideoManager.IsExistAudioInDevice(selectedAudio);
            this.btnPushToListen.Checked = this.listenSliderControl.Enabled;
            this.btnPushToListen.Click += new EventHandler(btnPushToListen_Click);

            this.OnChangedAudioEvent(this.btnPushToListen.Checked);
        }

        /// <summary>
        /// Mirrors the listen handler for output; output sessions are started or stopped on
        /// selectedMike.
        /// </summary>
        private void btnPushToTalk_Click(object sender, EventArgs e)
        {
            if (mikeDevices.Count == 0)
            {
                this.VideoManager.RemoveAllAudioOutSessionID();
                if (!IsExistAudioAndMike)
                {
                    Visible = false;
                }
                else
                {
                    btnPushToTalk.Visible = false;
                }
                return;
            }
         
            // Falls back to the first candidate; the null check covers a null entry in the list.
            if (selectedMike == null && mikeDevices.Count > 0)
            {
                selectedMike = mikeDevices[0];
                if (selectedMike == null)
                {
                    this.btnPushToTalk.Checked = false;
                    return;
                }
            }

            // Output starts only for a AudioOut node; any other state stops it.
            if (this.btnPushToTalk.Checked && selectedMike.GetNodeType() == TeldaliaNodeType.AudioOut)
            {
                this.VideoManager.StartAudioOut(selectedMike);
            }
            else
            {
                this.VideoManager.StopAudioOut(selectedMike);
            }

            this.btnPushToTalk.Click -= new EventHandler(btnPushToTalk_Click);
            // Checked is taken from the actual output session, so a failed start shows as
            // unchecked.
            this.btnPushToTalk.Checked = this.VideoManager.IsExistAudioOutDevice(selectedMike);
            this.btnPushToTalk.Click += new EventHandler(btnPushToTalk_Click);

            this.OnChangedAudioOutEvent(this.btnPushToTalk.Checked);
        }

        private void btnPushToRelay_CheckedChanged(object sender, EventArgs e)
        {
            RelayControl(btnPushToRelay.Checked);
        }

        /// <summary>
        /// Both focus change and click adopt the focused record and close the popup.
        /// </summary>
        private void teldaliaTreeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            ClosePopup();
        }

        private void teldaliaTreeList1_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }

        /// <summary>
        /// Volume is applied only when the selected input has a session; an ID of -1 means none,
        /// and moving the slider then has no effect on playback.
        /// </summary>
        private void listenSliderControl_ValueChanged(object sender, EventArgs e)
        {
            if (selectedAudio == null)
            {
                return;
            }
            int sessionID = this.VideoManager.GetAudioInSessionID(selectedAudio);
            if (sessionID > -1)
            {
                this.VideoManager.LocalStreamService.SetVolume(sessionID, selectedAudio.DeviceID, listenSliderControl.Value);
            }
        }
       
        /// <summary>
        /// A failed audio start only refreshes the buttons, so they drop back to the real session
        /// state.
        /// </summary>
        private void videoManager_StartAudioErrorEvent(object sender, TalkListenEventAgrs e)
        {
            UpdateAudioControl();
        }

        /// <summary>
        /// Shows the error next to the talk button before refreshing the buttons.
        /// </summary>
        private void videoManager_TalkListenErrorEvent(object sender, TalkListenEventAgrs e)
        {
            ShowTalkErrorToolTip(e);
            UpdateAudioControl();
        }

        #endregion Event Handlers

        /// <summary>
        /// Subscribers must cast the sender to bool to read the new state; ChangedAudioStatus
        /// follows.
        /// </summary>
        private void OnChangedAudioEvent(bool enableAudio)
        {
            if (ChangedAudioEvent != null)
            {
                ChangedAudioEvent(enableAudio, EventArgs.Empty);
            }

            if (ChangedAudioStatus != null)
            {
                OnChangedAudioStatus();
            }
        }

        private void OnChangedAudioOutEvent(bool enable)
        {
            if (ChangedAudioOutEvent != null)
            {
                ChangedAudioOutEvent(enable, EventArgs.Empty);
            }

            if (ChangedAudioStatus != null)
            {
                OnChangedAudioStatus();
            }
        }

        private void OnChangedAudioStatus()
        {
            if (ChangedAudioStatus != null)
            {
                ChangedAudioStatus(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Read through the connection on every access, so it throws until LoadData has stored one.
        /// </summary>
        public IVideoManager VideoManager
        {
            get { return connection.VideoManager; }
        }
    }
}
