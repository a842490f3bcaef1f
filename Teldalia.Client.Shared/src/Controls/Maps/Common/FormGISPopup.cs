/*
 * Shows one device's live video in a small always-on-top popup, with audio and PTZ key control,
 * and optional panels for calling a VTalk intercom service. The four-argument constructor passes
 * the device, connection and GIS settings to LoadData, which sets PTZ speed, then video, then
 * audio, then VTalk tabs, in that order. PTZ speed per device is read from the shared GIS settings
 * on open and written back there on closing. Call buttons open a GISVTalkServiceManager connection
 * and send a request; replies arrive through vTalkServiceManager_ReceiveEvent, which uses the
 * is1StSendData and is2StSendData flags to tell a first reply from a second.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.KeyMaps;
using Teldalia.Client.Shared.Controls.Maps.MapServices;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;
using Teldalia.Client.Shared.Controls;
using System.Net;
using System.IO;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public partial class FormGISPopup : CustomXtraForm
    {
        private BRANELORConnection _connection;
        private Device _device;
        private GISClientConfiguration _gisConfiguration;
        private bool _isAlarmPopup;
        /// <summary>
        /// Created in SetConfiguration for NewSOL, or lazily by the IDM buttons; set back to null
        /// after the IDM exchange finishes so the next click builds a new one.
        /// </summary>
        private GISVTalkServiceManager vTalkServiceManager;
        /// <summary>
        /// Set after a request is sent, so the next reply is handled as the first reply; cleared by
        /// that reply.
        /// </summary>
        private bool is1StSendData;
        /// <summary>
        /// Set by the first reply so a later reply is handled as the second step of the exchange.
        /// </summary>
        private bool is2StSendData;
        /// <summary>
        /// Toggled by the NewSOL button and by NewSOL replies; chooses whether the next button
        /// press sends the start or the stop request.
        /// </summary>
        private bool isNewSolConnected;

        /// <summary>
        /// Values are tab page indices in teldaliaTabControlVTalk.
        /// </summary>
        private enum TabControlType
        {
            /// <summary>
            /// These values must keep matching the order of TabPages.AddRange in
            /// InitializeComponent (IDM, NewSol, NewKorea); reordering the pages sends each model
            /// to the wrong tab.
            /// </summary>
            IDM = 0,
            NewSOL = 1,
            NewKorea = 2,
        }

        /// <summary>
        /// SendData only tells Speaker apart from the rest: Speaker sends the combo box text as the
        /// call type, any other value sends DIRECTCALL.
        /// </summary>
        private enum VTalkType
        {
            Speaker = 0,
            Bell = 1,
            NewSol = 2,
            NewKorea = 3,
        }

        private enum VTlakConnected
        {
            Connected = 0,
            DisConnected = 1,
        }

        /// <summary>
        /// Runs only the designer setup; every non-designer field keeps its default, so the
        /// handlers that read _connection, _device or _gisConfiguration need the four-argument
        /// constructor.
        /// </summary>
        public FormGISPopup()
        {
            InitializeComponent();
        }

        public FormGISPopup(BRANELORConnection connection, Device device, GISClientConfiguration gisConfiguration, bool isAlarmPopup)
        {
            InitializeComponent();
            LoadData(connection, device, gisConfiguration, isAlarmPopup);
        }

        #region Porperties
        /// <summary>
        /// Returns the device currently shown, which ChangedDevice can replace after the form is
        /// open.
        /// </summary>
        public Device SelectedDevice
        {
            get
            {
                return _device;
            }
        }
        #endregion

        #region Incomplete Form Key Map for PTZ Control
        /// <summary>
        /// ProcessCmdKey
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The PTZ controller sees each command key first; when it reports the key as handled,
            // true is returned and the base form never processes it.
            if (ptzKeyController1.ProcessCmdKey(ref msg, keyData))
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// ProcessKeyPreview
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Only message 0x0101 is forwarded to the PTZ controller here, and its result is
            // ignored, so the key still goes on to the base preview.
            if (m.Msg == 0x0101)
            {
                ptzKeyController1.ProcessCmdKey(ref m);
            }

            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        private void LoadData(BRANELORConnection connection, Device device, GISClientConfiguration gisConfiguration, bool isAlarmPopup)
        {
            this._connection = connection;
            this._device = device;
            this._isAlarmPopup = isAlarmPopup;
            this._gisConfiguration = gisConfiguration;

            // PTZ speed must be restored before SetLiveDisplay initialises the PTZ controller
            // against the live view.
            this.SetDeviceSpeed(device);
            this.SetLiveDisplay();
            this.SetAudioControl();
            this.SetConfiguration();

            this.Text = device.DeviceName;

            // Keeps the popup above the GIS map; FormClosed is hooked here instead of in the
            // designer so audio cleanup is wired only for forms built with data.
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(FormGISPopup_FormClosed);
        }

        /// <summary>
        /// Looks up a saved PTZ speed in CameraSpeeds by DeviceID and copies it onto the camera; a
        /// missing configuration, dictionary or key leaves the camera's own speed unchanged.
        /// </summary>
        private void SetDeviceSpeed(Device device)
        {
            if (this._gisConfiguration != null)
            {
                if (this._gisConfiguration.CameraSpeeds != null)
                {
                    if (this._gisConfiguration.CameraSpeeds.ContainsKey(device.DeviceID) == true)
                    {
                        this._device.Camera.PTZSpeed = this._gisConfiguration.CameraSpeeds[device.DeviceID];
                    }
                }
            }
        }

        private void SetLiveDisplay()
        {
            // The designer layout string "1;" gives a single tile, so BaseSize 1 and tile (1,1)
            // address that one tile.
            this.liveView1.BaseSize = 1;
            this.liveView1.InitDisplayControl(this._connection);

            if (this._gisConfiguration != null)
            {
                // Video starts unless NonDisplay is set; ReceivedRemoteControl overrides
                // NonDisplay. With no configuration at all, no video is started.
                if (this._gisConfiguration.NonDisplay == false || this._gisConfiguration.ReceivedRemoteControl == true)
                    this.liveView1.StartVideoInSpecifiedTile(this._device.Camera, new System.Drawing.Point(1, 1), false);
            }

            // The PTZ key controller is bound to the live view only after InitDisplayControl has
            // given the view its connection.
            this.ptzKeyController1.Initialize(this._connection, this.liveView1);
            this.ptzKeyController1.Load();
        }

        private void SetAudioControl()
        {
            this.audioControl1.LoadData(this._device, this._connection);
            // Volume is set to the full value 100 on every open.
            this.audioControl1.SetVolumn(100);

            // Hides the audio panel when the device has neither audio in nor microphone; it is
            // never shown again here, only ChangedDevice can show it.
            if (this.audioControl1.IsExistAudioAndMike == false)
            {
                this.audioControl1.Visible = false;
            }

            if (this._gisConfiguration != null)
            {
                // For NewSOL and NewKorea models the audio panel is hidden whenever the camera has
                // a non-empty CameraCode, since calls then go through the VTalk tab.
                if (GISVTalkServiceManager.GetDeviceType(this._gisConfiguration.VTalkModelType) == GISVTalkServiceManager.VTalkDeviceType.NewSOL && this._device.Camera.CameraCode != string.Empty)
                {
                    this.audioControl1.Visible = false;
                }
                if (GISVTalkServiceManager.GetDeviceType(this._gisConfiguration.VTalkModelType) == GISVTalkServiceManager.VTalkDeviceType.NewKorea && this._device.Camera.CameraCode != string.Empty)
                {
                    this.audioControl1.Visible = false;
                }

                if (this._gisConfiguration != null)
                {
                    // Tag is read while LoadData runs inside the constructor, so the alarm speaker
                    // and mike settings apply only if Tag already equals "Single" at that point.
                    if ((string)this.Tag == "Single")
                    {
                        this.audioControl1.SetAudioIn(this._gisConfiguration.IsAlarmActivateSpeaker);
                        this.audioControl1.SetMikeOut(this._gisConfiguration.IsAlarmActivateMike);
                    }
                }
            }
        }

        private void SetConfiguration()
        {
            // The tour is stopped only when all four hold: alarm popup, IsAlarmPopupTourStop, a
            // non-empty AutoRestartTour setting, and that setting parsing as true;
            // FormGISPopup_FormClosing restarts the tour under the same test.
            if (this._isAlarmPopup == true && this._gisConfiguration.IsAlarmPopupTourStop == true && this._connection.Data.SystemSettings.GetSettingValue(SystemSettingNames.GlobalSystemSetting_AutoRestartTour) != string.Empty && Convert.ToBoolean(_connection.Data.SystemSettings.GetSettingValue(SystemSettingNames.GlobalSystemSetting_AutoRestartTour)) == true)
            {
                this._connection.VideoManager.ExecutePTZCommand(this._device.DeviceID, PTZCommand.StopTour, 1);
            }

            // Selecting the first of the four resource items ensures
            // comboBoxEditVTalk.SelectedItem is not null when SendData reads it.
            this.comboBoxEditVTalk.SelectedIndex = 0;

            if (this._gisConfiguration != null)
            {
                // The tab control is shown only when the service is on and the camera has a code;
                // otherwise it keeps its designer visibility.
                if (this._gisConfiguration.VTalkService == true && this._device.Camera.CameraCode != string.Empty)
                {
                    this.teldaliaTabControlVTalk.Visible = true;

                    switch (GISVTalkServiceManager.GetDeviceType(this._gisConfiguration.VTalkModelType))
                    {
                        case GISVTalkServiceManager.VTalkDeviceType.IDM:
                            this.teldaliaTabControlVTalk.SelectedTabPageIndex = (int)FormGISPopup.TabControlType.IDM;
                            // IDM calls connect only when a button is pressed; this case just
                            // shows the button table.
                            this.tableLayoutPanelVTalk.Visible = true;

                            break;

                        case GISVTalkServiceManager.VTalkDeviceType.NewSOL:
                            this.teldaliaTabControlVTalk.SelectedTabPageIndex = (int)FormGISPopup.TabControlType.NewSOL;

                            // NewSOL connects at once so the button is shown only when the server
                            // is reachable; on failure the red label explains why.
                            this.vTalkServiceManager = new GISVTalkServiceManager(GISVTalkServiceManager.VTalkServiceType.Client,
                                                                                  GISVTalkServiceManager.GetDeviceType(this._gisConfiguration.VTalkModelType));
                            this.vTalkServiceManager.ConnectToServer(this._gisConfiguration.VTalkServiceAddress, this._gisConfiguration.VTalkServicePort);

                            if (this.vTalkServiceManager.Connected == true)
                            {
                                this.btnNewSolVTalk.Visible = true;
                            }
                            else
                            {
                                this.btnNewSolVTalk.Visible = false;
                                this.labelFailMessage.Text = "Fail to Connect VTalk Server";
                                this.labelFailMessage.Visible = true;
                            }
                            break;

                        case GISVTalkServiceManager.VTalkDeviceType.NewKorea:

                            // Alarm popups get no NewKorea tab; only normally opened popups offer
                            // the HTTP call button.
                            if (this._isAlarmPopup == true)
                            {
                                this.teldaliaTabControlVTalk.Visible = false;
                            }
                            else
                            {
                                this.teldaliaTabControlVTalk.Visible = true;
                                this.teldaliaTabControlVTalk.SelectedTabPageIndex = (int)FormGISPopup.TabControlType.NewKorea;
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one framed text message and sends it over the existing connection; it returns
        /// silently when the manager is not connected.
        /// </summary>
        private void SendData(FormGISPopup.VTalkType sendType)
        {
            if (this.vTalkServiceManager.Connected == false) return;

            // Read here as well as in the Speaker branch; the value is not used further in this
            // method.
            string selectedPhoneNumber = this.comboBoxEditVTalk.SelectedItem.ToString();
            // Camera code, underscore, then year, month, day, hour, minute, second and millisecond
            // joined without zero padding, so month 3 appears as "3" rather than "03".
            string uniqueCode = string.Format("{0}_{1}{2}{3}{4}{5}{6}{7}", _device.Camera.CameraCode, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
            string gisServerPlusCCTVServerString = "CCTV_CALL ";
            string vTalkType = string.Empty;

            if (sendType == FormGISPopup.VTalkType.Speaker)
            {
                vTalkType = this.comboBoxEditVTalk.SelectedItem.ToString();
            }
            else
            {
                vTalkType = "DIRECTCALL";
            }

            string clientInfomationMessage = string.Format("{0}|CLICK_TO_CALL|{1}|{2}|{3}", this._device.Camera.CameraCode, vTalkType, uniqueCode, Utilities.GetLocalAddress());
            // The four-digit prefix counts the whole frame including itself: a 50-character client
            // part gives 10 + 50 + 4 = 64, sent as "0064CCTV_CALL " followed by that part. The
            // count is taken in characters before encoding.
            string sendingMessage = string.Format("{0}{1}{2}", (gisServerPlusCCTVServerString.Length + clientInfomationMessage.Length + 4).ToString("0000"), gisServerPlusCCTVServerString, clientInfomationMessage);
            byte[] sendingMessageByteArray = System.Text.Encoding.Default.GetBytes(sendingMessage);

            vTalkServiceManager.Send(sendingMessageByteArray);
        }

        /// <summary>
        /// Switches the open popup to another device; null input, a device without a camera, or the
        /// same device ID leave everything as it is.
        /// </summary>
        public void ChangedDevice(Device device)
        {
            if (device == null || device.Camera == null || this._device.ID == device.ID) return;

            this._device = device;
            if (this._gisConfiguration != null)
            {
                // Reuses the single tile and the same display rule as SetLiveDisplay, so the new
                // camera replaces the old video in place.
                if (this._gisConfiguration.NonDisplay == false || this._gisConfiguration.ReceivedRemoteControl == true)
                    this.liveView1.StartVideoInSpecifiedTile(device.Camera, new System.Drawing.Point(1, 1), false);
            }
            this.Text = device.DeviceName;

            this.audioControl1.AssignAudioDevice(device);

            // Unlike SetAudioControl, this shows the audio panel again when the new device has
            // audio and microphone, without reapplying the VTalk model rule.
            if (this.audioControl1.IsExistAudioAndMike == false)
            {
                this.audioControl1.Visible = false;
            }
            else
            {
                this.audioControl1.Visible = true;
            }
        }

        #region Events
        /// <summary>
        /// Closes the audio and microphone streams and turns the relay off once the form is gone.
        /// </summary>
        private void FormGISPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.audioControl1.CloseAudioMike();
            this.audioControl1.RelayControl(false);

        }

        private void FormGISPopup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._gisConfiguration != null)
            {
                // The dictionary is created on first save, so the next popup's SetDeviceSpeed
                // finds the speed the user left.
                if (this._gisConfiguration.CameraSpeeds == null)
                {
                    this._gisConfiguration.CameraSpeeds = new Dictionary<int, int>();
                }

                // Overwrites an existing entry or adds one, keyed by DeviceID, with the camera's
                // current PTZ speed.
                if (this._gisConfiguration.CameraSpeeds.ContainsKey(this._device.DeviceID) == true)
                {
                    this._gisConfiguration.CameraSpeeds[this._device.DeviceID] = this._device.Camera.PTZSpeed;
                }
                else
                {
                    this._gisConfiguration.CameraSpeeds.Add(this._device.DeviceID, this._device.Camera.PTZSpeed);
                }

                // Only the NewSOL connection opened in SetConfiguration is closed here; IDM
                // connections are closed by the reply handler.
                if (this._gisConfiguration.VTalkService == true &&
                    this._device.Camera.CameraCode != string.Empty &&
                    GISVTalkServiceManager.GetDeviceType(this._gisConfiguration.VTalkModelType) == GISVTalkServiceManager.VTalkDeviceType.NewSOL &&
                    this.vTalkServiceManager != null &&
                    this.vTalkServiceManager.Connected == true)
                {
                    this.vTalkServiceManager.Disconnect();
                }
            }

            if (this._isAlarmPopup == true && this._gisConfiguration.IsAlarmPopupTourStop == true && this._connection.Data.SystemSettings.GetSettingValue(SystemSettingNames.GlobalSystemSetting_AutoRestartTour) != string.Empty && Convert.ToBoolean(_connection.Data.SystemSettings.GetSettingValue(SystemSettingNames.GlobalSystemSetting_AutoRestartTour)) == true)
            {
                // Restarts the tour stopped in SetConfiguration, using the same four-part
                // condition.
                this._connection.VideoManager.ExecutePTZCommand(this._device.DeviceID, PTZCommand.StartSoftwareTour, 1);
            }
        }

        private void FormGISPopup_SizeChanged(object sender, EventArgs e)
        {
            // Maximising requests the high-resolution stream for the first tile; any other window
            // state, including restore and minimise, requests the low stream.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this._connection.VideoManager.ChangeVideoResolution(this.liveView1.TileBindings[0].DisplayID, Teldalia.Common.VideoSystem.StreamResolution.High);
            }
            else
            {
                this._connection.VideoManager.ChangeVideoResolution(this.liveView1.TileBindings[0].DisplayID, Teldalia.Common.VideoSystem.StreamResolution.Low);
            }
        }

        private void liveView1_TileDoubleClick(object sender, TileBinding tileBinding, EventArgs e)
        {
            // A double click on the video tile asks subscribers to show nearby cameras.
            this.OnShowProximityCameraEvent();
        }

        private void btnIPPhone_Click(object sender, EventArgs e)
        {
            // The manager is created and subscribed only once; later clicks reuse it and only
            // reconnect.
            if (this.vTalkServiceManager == null)
            {
                this.vTalkServiceManager = new GISVTalkServiceManager(GISVTalkServiceManager.VTalkServiceType.Client,
                GISVTalkServiceManager.GetDeviceType(this._gisConfiguration.VTalkModelType));
                this.vTalkServiceManager.ReceiveEvent += new EventHandler(vTalkServiceManager_ReceiveEvent);
            }

            this.vTalkServiceManager.ConnectToServer(this._gisConfiguration.VTalkServiceAddress, this._gisConfiguration.VTalkServicePort);
            // Bell sends DIRECTCALL as the call type; setting is1StSendData afterwards marks the
            // next reply as the first of the exchange.
            this.SendData(VTalkType.Bell);

            this.is1StSendData = true;
        }

        private void btnVTalk_Click(object sender, EventArgs e)
        {
            if (this.vTalkServiceManager == null)
            {
                this.vTalkServiceManager = new GISVTalkServiceManager(GISVTalkServiceManager.VTalkServiceType.Client,
                GISVTalkServiceManager.GetDeviceType(this._gisConfiguration.VTalkModelType));
                this.vTalkServiceManager.ReceiveEvent += new EventHandler(vTalkServiceManager_ReceiveEvent);
            }

            this.vTalkServiceManager.ConnectToServer(this._gisConfiguration.VTalkServiceAddress, this._gisConfiguration.VTalkServicePort);
            // Speaker sends the selected combo box item as the call type.
            this.SendData(VTalkType.Speaker);

            this.is1StSendData = true;
        }

        /// <summary>
        /// Toggles a NewSOL call: the first press sends the start request, the next sends the stop
        /// request, and the button's checked state follows isNewSolConnected.
        /// </summary>
        private void btnNewSolVTalk_Click(object sender, EventArgs e)
        {
            if (this.vTalkServiceManager != null)
            {
                this.vTalkServiceManager.ReceiveEvent += new EventHandler(vTalkServiceManager_ReceiveEvent);
            }

            if (this.isNewSolConnected == false)
            {
                this.vTalkServiceManager.SendDataNewSol(true, this._device);
                this.isNewSolConnected = true;
                this.btnNewSolVTalk.Checked = true;
            }
            else
            {
                this.vTalkServiceManager.SendDataNewSol(false, this._device);
                this.isNewSolConnected = false;
                this.btnNewSolVTalk.Checked = false;
            }

            this.is1StSendData = true;
        }

        private void btnNewKoreaVTalk_Click(object sender, EventArgs e)
        {
            string streamID = string.Empty;
            string requestURL = "http://{0}:{1}/c2c.php?phone={2}&exten={3}";
            // Builds an HTTP GET URL from the service address and port, passing VTalkGISUniqueCode
            // as phone and the camera code as exten.
            streamID = string.Format(requestURL, this._gisConfiguration.VTalkServiceAddress, this._gisConfiguration.VTalkServicePort, this._gisConfiguration.VTalkGISUniqueCode, this._device.Camera.CameraCode);

            WebRequest request = WebRequest.Create(streamID);
            try
            {
                // The reply body is read to the end in UTF-8 but not used; only a WebException is
                // caught and logged, other exceptions leave the handler.
                using (WebResponse response = request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                {
                    string result = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (WebException ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// The received bytes arrive as the sender argument, not in the event args. Any exception
        /// while handling a reply is logged and swallowed.
        /// </summary>
        private void vTalkServiceManager_ReceiveEvent(object sender, EventArgs e)
        {
            try
            {
                if (this.vTalkServiceManager.Connected == false) return;

                byte[] result = sender as byte[];
                if (this.vTalkServiceManager.DeviceType == GISVTalkServiceManager.VTalkDeviceType.IDM)
                {
                    // IDM exchange: the first reply triggers a fixed stop frame whose prefix 0018
                    // is 4 plus the 14 characters of "CCTV_CALL STOP".
                    if (this.is1StSendData == true)
                    {
                        this.is1StSendData = false;

                        this.vTalkServiceManager.Send(System.Text.Encoding.Default.GetBytes("0018CCTV_CALL STOP"));
                        this.is2StSendData = true;

                        LogWriter.WriteLogEntry("[VTalk] 0018CCTV_CALL STOP");
                    }
                    else if (this.is2StSendData == true)
                    {
                        // The second reply ends the IDM exchange: disconnect, unsubscribe, and
                        // drop the manager so the next click builds a fresh one.
                        this.vTalkServiceManager.Disconnect();
                        // Removing a new delegate works because delegates compare equal when they
                        // share the same target and method.
                        this.vTalkServiceManager.ReceiveEvent -= new EventHandler(vTalkServiceManager_ReceiveEvent);
                        this.vTalkServiceManager = null;

                        LogWriter.WriteLogEntry("[VTalk] vTalkServiceManager.Disconnect()");
                    }
                }
                else if (this.vTalkServiceManager.DeviceType == GISVTalkServiceManager.VTalkDeviceType.NewSOL)
                {
                    if (this.is1StSendData == true)
                    {
                        // The first NewSOL reply is classified by the bytes at offsets 3 and 6;
                        // the two matching cases move to the second step and set isNewSolConnected
                        // as their log text states.
                        if (result[3] == 0xE6 && result[6] == 0x10)
                        {
                            this.is1StSendData = false;
                            this.is2StSendData = true;
                            LogWriter.WriteLogEntry("[New-Sol VTalk] Connected Success");
                            this.isNewSolConnected = true;
                        }
                        else if (result[3] == 0xE6 && result[6] == 0x14)
                        {
                            this.is1StSendData = false;
                            this.is2StSendData = true;
                            LogWriter.WriteLogEntry("[New-Sol VTalk] Disconnected Success");
                            this.isNewSolConnected = false;
                        }
                        else if (result[3] == 0xE7 && result[6] == 0x03)
                        {
                            // This case and the fallback stop listening and clear both step flags,
                            // ending the exchange after the first reply.
                            this.vTalkServiceManager.ReceiveEvent -= new EventHandler(vTalkServiceManager_ReceiveEvent);
                            this.is1StSendData = false;
                            this.is2StSendData = false;
                            this.isNewSolConnected = true;
                            LogWriter.WriteLogEntry(string.Format("[New-Sol VTalk] is1StSendData [state : {0}]", result[6]));
                        }
                        else
                        {
                            this.vTalkServiceManager.ReceiveEvent -= new EventHandler(vTalkServiceManager_ReceiveEvent);
                            this.is1StSendData = false;
                            this.is2StSendData = false;
                            this.isNewSolConnected = false;
                            LogWriter.WriteLogEntry(string.Format("[New-Sol VTalk] is1StSendData [state : {0}]", result[6]));
                        }
                    }
                    else if (this.is2StSendData == true)
                    {

                        // In the second step only a reply whose byte at offset 3 is 0xE7 ends the
                        // exchange; other replies are ignored and the handler stays subscribed.
                        if (result[3] == 0xE7)
                        {
                            this.vTalkServiceManager.ReceiveEvent -= new EventHandler(vTalkServiceManager_ReceiveEvent);
                            this.is1StSendData = false;
                            this.is2StSendData = false;
                            LogWriter.WriteLogEntry(string.Format("[New-Sol VTalk] is2ndSendData [state : {0}]", result[6]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion

        public event EventHandler ShowProximityCameraEvent;
        /// <summary>
        /// Copies nothing and checks for null so raising the event with no subscribers does
        /// nothing.
        /// </summary>
        private void OnShowProximityCameraEvent()
        {
            if (ShowProximityCameraEvent != null)
                ShowProximityCameraEvent(this, EventArgs.Empty);
        }
    }
}
