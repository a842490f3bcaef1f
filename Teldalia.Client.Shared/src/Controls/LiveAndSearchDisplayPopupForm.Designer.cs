using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Tutorials;
using System.Data.SqlClient;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars.Localization;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls
{
	public partial class LiveAndSearchDisplayPopupForm : CustomXtraForm 
	{
		#region Enums

		private enum PlayStatus
		{
			Foward,
			Backward,
			Stop
		}
		#endregion

		#region Attributes

		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;

		private Device device;
		private BRANELORConnection connection;
		Timer blinkTimer = new Timer();

		private int blinkTimerCount = 0;
				
		private bool bIsDown = false;

		private GISSinglePopupType popupType = GISSinglePopupType.Normal;

		private int commandGroupID = -1;
		private PlayStatus isplaying = PlayStatus.Stop;
		
		private bool isSeekEvent = true;
		private DateTime prevSeekTime = DateTime.MinValue;
		private DateTime playingTime = DateTime.MinValue;

		private DateTime playbackStartTime = DateTime.MinValue;
		private DateTime playbackEndTime = DateTime.MinValue;

        private bool setLiveAndSearchMode = true;
		#endregion

		private bool AutoStartAudio;

		#region Functions

		public LiveAndSearchDisplayPopupForm()
		{
			this.ControlBox = false;
			InitializeComponent();
			this.xtraTabControl2.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
		}

		public LiveAndSearchDisplayPopupForm(BRANELORConnection branelorConnection, Device device, bool autoStartAudio, GISSinglePopupType singlePopupType)
		{
			InitializeComponent();
			this.popupType = singlePopupType;

			if (popupType == GISSinglePopupType.Normal)
			{
				this.AutoStartAudio = autoStartAudio;
				InitalizeControl(branelorConnection, device);
			}
			else
			{
				this.xtraTabControl1.SelectedTabPage = this.xtraTabPageWeb;
				this.webBrowser1.Navigate("http://" + device.IP);
				this.device = device;
				xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
				this.Text = device.DisplayText;
			}

			this.xtraTabControl2.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

			this.Width -= 323;
		}

		private void InitalizeControl(BRANELORConnection branelorConnection, Device device)
		{
			this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			this.connection = branelorConnection;
			this.device = device;
			this.liveView.InitDisplayControl(this.connection, false);
			this.zoomController1.InitializeController(this.connection.VideoManager, this.liveView);
			this.zoomController1.ZoomChanged += new ZoomControllerEventHandler(zoomController_ZoomChanged);
			this.actualSizeController1.InitializeController(this.connection.VideoManager);
			this.audioControl1.LoadData(device, this.connection);
            this.audioControl1.VisibleRelay = false;
			this.audioControl1.ChangedAudioStatus += new EventHandler(audioControl1_ChangedAudioStatus);
			if (this.audioControl1.IsExistAudioAndMike == false)
				this.audioControl1.Visible = false;
			this.searchView1.InitDisplayControl(this.connection, false);

			connection.VideoManager.StreamStatusChanged += new EventHandlers.StreamStatusEventHandler(videoManager_StreamStatusChanged);

			if (device == null) return;

			this.Text = device.DisplayText;
			this.StartDisplayControl();

			this.comboBoxEditSearchTime.EditValueChanged -= new EventHandler(comboBoxEditSearchTime_EditValueChanged);
			this.comboBoxEditSearchTime.Properties.Items.Add(Properties.Resources.Search1Min);
			this.comboBoxEditSearchTime.Properties.Items.Add(Properties.Resources.Search10Min);
			this.comboBoxEditSearchTime.Properties.Items.Add(Properties.Resources.Search30Min);
			this.comboBoxEditSearchTime.Properties.Items.Add(Properties.Resources.Search1Hour);
			this.comboBoxEditSearchTime.Properties.Items.Add(Properties.Resources.Search1Day);
			this.comboBoxEditSearchTime.SelectedIndex = 0;
			this.comboBoxEditSearchTime.EditValueChanged += new EventHandler(comboBoxEditSearchTime_EditValueChanged);

			blinkTimer.Interval = 500;
			blinkTimer.Tick += new EventHandler(blinkTimer_Tick);			

			this.connection.EventFired += new EventHandler<Teldalia.Common.EventSystem.EventFiredArgs>(branelorConnection_EventFired);
		}

		void UnInitialize()
		{
			blinkTimer.Stop();
			if (connection != null)
			{
				connection.EventFired -= new EventHandler<Teldalia.Common.EventSystem.EventFiredArgs>(branelorConnection_EventFired);
				connection.VideoManager.StreamStatusChanged -= new EventHandlers.StreamStatusEventHandler(videoManager_StreamStatusChanged);
			}
		}


		void StartDisplayControl()
		{
			liveView.Visible = true;
			this.liveView.BringToFront();

			if (this.device.GetNodeType() == TeldaliaNodeType.VideoServer)
			{
				for (int i = 0; i < this.device.ChildCameras.Count; i++)
				{
					if (i == 0)
					{
						this.liveView.StartVideoInNextTile(this.device.ChildCameras[i], true);
					}
					else
					{
						this.liveView.StartVideoInNextTile(this.device.ChildCameras[i], false);
					}
				}
			}
			else
			{
				Camera camera = this.connection.Data.FindEntity<Camera>(Utilities.GetPropertyNameFromEntityField(EntityField.Camera_DeviceID), this.device.DeviceID);
				if (camera != null)
				{
					this.liveView.StartVideoInSpecifiedTile(camera,
					new Point(1, 1), false);
				}
			}
			this.liveView.SelectedTile = this.liveView.TileBindings[0];
		}

		void EventCall()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker invoker = delegate
				{
					this.EventCall();
				};
				this.BeginInvoke(invoker);
				return;
			}

			if (!this.blinkTimer.Enabled)
			{
				this.blinkTimer.Start();
			}
		}

		void SearchVideo()
		{
			this.playingTime = DateTime.MinValue;
			StopPlay();
			switch (this.comboBoxEditSearchTime.SelectedIndex)
			{
				case 0:
					playbackStartTime = DateTime.Now.AddMinutes(-1);
					break;

				case 1:
					playbackStartTime = DateTime.Now.AddMinutes(-10);
					break;

				case 2:
					playbackStartTime = DateTime.Now.AddMinutes(-30);
					break;

				case 3:
					playbackStartTime = DateTime.Now.AddHours(-1);
					break;

				case 4:
					playbackStartTime = DateTime.Now.AddDays(-1);
					break;
			}
			this.playbackEndTime = DateTime.Now;
			this.searchView1.StartVideoInSpecifiedTile(this.device.Camera, new Point(1, 1), false);
			this.searchView1.SeekTimeRange(playbackStartTime, playbackEndTime, SeekOption.ForwardNearstTime);
			UpdateTimeSeekControl();
			ResetSetVideoControls();
			UpdatePlayerStats(false);
		}

		private void UpdateTimeSeekControl()
		{
			if (this.CanPlayback == true)
			{
				UpdatePlayerStats(true);
				this.prevSeekTime = this.playbackStartTime;
				this.timeSeekControl1.LoadRange(playbackStartTime, playbackEndTime);
			}
			else
			{
				UpdatePlayerStats(false);
				this.timeSeekControl1.Reset();
			}
		}

		private void ResetSetVideoControls()
		{
			this.sliderSpeed.Value = 50;
		}


		private void StopPlay()
		{
			this.searchView1.StopPlay();
			this.isplaying = PlayStatus.Stop;
			this.butPlay.Checked = false;
			this.butPlayBackward.Checked = false;
			this.UpdatePlayerStats(true);
		}

		private void UpdatePlayerStats(bool enable)
		{
			if (playingTime == DateTime.MinValue || playingTime <= this.playbackStartTime)
			{
				this.butPlayBackward.Enabled = false;
			}
			else
			{
				this.butPlayBackward.Enabled = true;
			}
			if (playingTime >= this.timeSeekControl1.EndDateTime)
			{
				this.butPlay.Enabled = false;
			}
			else
			{
				this.butPlay.Enabled = true;
			}
		}

		private void PlaybackTime(DateTime startTime)
		{
			searchView1.SeekTimeRange(commandGroupID, startTime, new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second, 999), true);

		}

		void BeforeDisposeComponents(bool disposing)
		{
			this.UnInitialize();
		}

		public void UpdateAudioStatus()
		{
			this.audioControl1.UpdateAudioControl();
		}

		public void ChangedDevice(Device device)
		{
			if (device == null || device.Camera == null ||
				this.device == device) return;

			this.device = device;
			this.liveView.StartVideoInSpecifiedTile(device.Camera, new Point(1, 1), false);
		}
		#endregion

		#region Property

		private bool CanPlayback
		{
			get
			{
				if (playbackStartTime != DateTime.MinValue && playbackEndTime != DateTime.MinValue)
				{
					return true;
				}
				return false;
			}
		}

		public bool SetEventFired
		{
			set
			{
				if (value == true)
				{
					this.connection.EventFired -= new EventHandler<Teldalia.Common.EventSystem.EventFiredArgs>(branelorConnection_EventFired);
					this.connection.EventFired += new EventHandler<Teldalia.Common.EventSystem.EventFiredArgs>(branelorConnection_EventFired);
				}
				else
				{
					this.connection.EventFired -= new EventHandler<Teldalia.Common.EventSystem.EventFiredArgs>(branelorConnection_EventFired);
				}
			}
		}


		public bool SetLiveAndSearchMode
		{
			set
			{
				if (value == false)
				{
					this.linkLabelLive.Visible = false;
					this.linkLabelSearch.Visible = false;
				}
				this.setLiveAndSearchMode = value;
			}
		}
		#endregion

		#region Events
		
		void audioControl1_ChangedAudioStatus(object sender, EventArgs e)
		{
			OnChangedAudioStatus();
		}

		private void ptzController1_PTZCommandFired(Interfaces.PTZCommand command, object[] args)
		{
			connection.VideoManager.ExecutePTZCommand(device.Camera.DeviceID, command, args);
		}

		void branelorConnection_EventFired(object sender, Teldalia.Common.EventSystem.EventFiredArgs e)
		{
			if (this.Disposing || e.EventInstance.EventLog == null || !e.EventInstance.IsAlarmEvent)
			{	
				return;
			}
			if (this.device.DeviceID != e.EventInstance.EventLog.Device.DeviceID) return;
			EventCall();
		}

		void blinkTimer_Tick(object sender, EventArgs e)
		{
			if (this.blinkTimerCount > 10)
			{
				this.blinkTimerCount = 0;
				this.blinkTimer.Stop();
			}

			this.blinkTimerCount++;
		}

		private void toppnl_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}

		private void titleCaption_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}


		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void linkLabelLive_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			xtraTabControl1.SelectedTabPageIndex = 0;
			this.linkLabelLive.Enabled = false;
			this.linkLabelSearch.Enabled = true;
		}

		private void linkLabelSearch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.xtraTabControl1.SelectedTabPageIndex = 1;
			this.linkLabelLive.Enabled = true;
			this.linkLabelSearch.Enabled = false;
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
			xtraTabControl2.Visible = !xtraTabControl2.Visible;
			if (xtraTabControl2.Visible == true)
			{
				lblShowZoom.Text = Properties.Resources.HideZoom;
			}
			else
			{
				lblShowZoom.Text = Properties.Resources.ShowZoom;
			}
		}

		private void zoomSliderControlReSize_ValueChanged(object sender, EventArgs e)
		{
			this.actualSizeController1.ResizeRate = zoomSliderControlReSize.Value;
		}

		private void zoomSliderControl_ValueChanged(object sender, EventArgs e)
		{
			this.zoomController1.ZoomChanged -= new ZoomControllerEventHandler(zoomController_ZoomChanged);
			this.zoomController1.ZoomPercent = this.zoomSliderControl.Value;
			this.zoomController1.ZoomChanged += new ZoomControllerEventHandler(zoomController_ZoomChanged);
		}

		void zoomController_ZoomChanged(object sender, ZoomControllerEventArgs e)
		{
			this.zoomSliderControl.Value = e.ZoomPercent;
		}

		private void btnRole_Click(object sender, EventArgs e)
		{
			this.zoomSliderControl.Value = 100;
		}

		private void chkMoveZoomTracker_CheckedChanged(object sender, EventArgs e)
		{
			this.zoomController1.LockZoom = this.chkMoveZoomTracker.Checked;
		}

		private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (this.setLiveAndSearchMode == false ||
				this.popupType == GISSinglePopupType.Web)
				return;

			if (this.xtraTabControl1.SelectedTabPageIndex == 0)
			{
				this.lblShowPTZ.Visible = true;
				this.lblShowZoom.Visible = true;
				StopPlay();
			}
			else
			{
				this.lblShowPTZ.Visible = false;
				this.lblShowZoom.Visible = false;
				SearchVideo();
			}
		}

		private void butPlayBackward_Click(object sender, EventArgs e)
		{
			this.searchView1.SetPlaybackSpeed(sliderSpeed.Value);
			if (playingTime > playbackEndTime)
			{
				playingTime = playbackEndTime;
			}
			if (CanPlayback == true
				&& butPlayBackward.Checked == true
				&& playingTime <= playbackEndTime
				&& playingTime > this.playbackStartTime)
			{
				this.isplaying = PlayStatus.Backward;
				searchView1.PlayBackward(this.playbackStartTime);
				this.butPlay.Checked = false;
			}
			else
			{
				if (this.isplaying == PlayStatus.Backward)
				{
					this.butPlayBackward.CheckedChanged -= new EventHandler(butPlayBackward_Click);
					this.butPlayBackward.Checked = true;
					this.butPlayBackward.CheckedChanged += new EventHandler(butPlayBackward_Click);
				}
				else
				{
					this.butPlayBackward.Checked = false;
				}
			}
		}

		private void butPlay_CheckedChanged(object sender, EventArgs e)
		{
			this.searchView1.SetPlaybackSpeed(this.sliderSpeed.Value);

			if (CanPlayback == true && butPlay.Checked == true)
			{
				this.isplaying = PlayStatus.Foward;
				this.searchView1.PlayForward(playbackEndTime - new TimeSpan(0, 0, 0, 0, 1));
				this.butPlayBackward.Checked = false;
			}
			else
			{
				if (this.isplaying == PlayStatus.Foward)
				{
					this.butPlay.CheckedChanged -= new EventHandler(butPlay_CheckedChanged);
					this.butPlay.Checked = true;
					this.butPlay.CheckedChanged += new EventHandler(butPlay_CheckedChanged);
				}
				else
				{
					this.butPlay.Checked = false;
				}
			}
		}

		private void butStop_Click(object sender, EventArgs e)
		{
			this.isplaying = PlayStatus.Stop;
			this.StopPlay();
		}

		private void timeSeekControl1_ValueChanged(object sender, EventArgs e)
		{
			if (this.isSeekEvent == false)
			{
				return;
			}
			if (bIsDown == false)
			{
				PlaybackTime(timeSeekControl1.ValueDateTime);
			}
			this.prevSeekTime = timeSeekControl1.ValueDateTime;
			this.playingTime = this.timeSeekControl1.ValueDateTime;

		}

		private void searchView1_StreamStopped(object sender, EventHandlers.StreamStatusEventArgs e)
		{
			if (this.isplaying == PlayStatus.Backward)
			{
				this.playingTime = playbackStartTime;
				this.timeSeekControl1.ValueChanged -= new EventHandler(this.timeSeekControl1_ValueChanged);

				this.timeSeekControl1.ValueDateTime = this.playbackStartTime;

				this.timeSeekControl1.ValueChanged += new EventHandler(this.timeSeekControl1_ValueChanged);

				this.searchView1.SeekTimeRange(this.playbackStartTime, this.playbackEndTime);
			}
			else if (this.isplaying == PlayStatus.Foward)
			{
				this.timeSeekControl1.ValueChanged -= new EventHandler(this.timeSeekControl1_ValueChanged);

				this.timeSeekControl1.ValueDateTime = this.playbackEndTime;
				this.playingTime = this.playbackEndTime;

				this.timeSeekControl1.ValueChanged += new EventHandler(this.timeSeekControl1_ValueChanged);
			}
			this.StopPlay();
		}

		private void searchView1_StreamVideoDataCaptured(object sender, EventHandlers.StreamVideoDataEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandlers.StreamVideoDataEventHandler(searchView1_StreamVideoDataCaptured), sender, e);
				return;
			}
			if (this.searchView1.StreamSessionID != e.SessionID)
			{
				return;
			}
			if (this.searchView1.SelectedTile == null)
			{
				this.searchView1.SelectedTile = this.searchView1.TileBindings[0];
				if (this.searchView1.SelectedTile == null)
				{
					return;
				}
			}
			if (this.searchView1.SelectedTile.AssignedCamera == null ||
				this.searchView1.SelectedTile.AssignedCamera.DeviceID != e.DeviceID)
			{
				return;
			}
			if (this.isplaying != PlayStatus.Stop)
			{
				this.timeSeekControl1.ValueChanged -= new EventHandler(timeSeekControl1_ValueChanged);
				if (bIsDown == false)
				{
					this.timeSeekControl1.ValueDateTime = e.StreamTime;
					this.playingTime = e.StreamTime;
				}
				this.timeSeekControl1.ValueChanged += new EventHandler(timeSeekControl1_ValueChanged);
			}
			UpdatePlayerStats(true);
		}

		private void timeSeekControl1_MouseDown(object sender, MouseEventArgs e)
		{
			this.bIsDown = true;
			connection.VideoManager.StreamStatusChanged -= new EventHandlers.StreamStatusEventHandler(videoManager_StreamStatusChanged);
		}

		private void timeSeekControl1_MouseUp(object sender, MouseEventArgs e)
		{
			this.bIsDown = false;
			connection.VideoManager.StreamStatusChanged -= new EventHandlers.StreamStatusEventHandler(videoManager_StreamStatusChanged);
			connection.VideoManager.StreamStatusChanged += new EventHandlers.StreamStatusEventHandler(videoManager_StreamStatusChanged);
			PlaybackTime(timeSeekControl1.ValueDateTime);
		}

		private void videoManager_StreamStatusChanged(object sender, EventHandlers.StreamStatusEventArgs e)
		{
			if (e.Command == PlayCommand.SeekTime &&
				e.SessionID == this.searchView1.StreamSessionID &&
				device != null)
			{
				this.isSeekEvent = false;
				if (bIsDown == false)
				{
					this.timeSeekControl1.ValueDateTime = e.DateTime;
					this.playingTime = e.DateTime;
				}
			}
			this.isSeekEvent = true;
		}

		private void sliderSpeed_ValueChanged(object sender, EventArgs e)
		{
			this.searchView1.SetPlaybackSpeed(sliderSpeed.Value);
		}

		private void butResetSpeed_Click(object sender, EventArgs e)
		{
			this.searchView1.SetPlaybackSpeed(50);
			this.sliderSpeed.Value = 50;
		}

		private void comboBoxEditSearchTime_EditValueChanged(object sender, EventArgs e)
		{
			SearchVideo();
		}

		#endregion

		private void linkLabelAudio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{

		}

		private void linkLabelZoom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.xtraTabControl2.SelectedTabPageIndex = 0;
		}

		private void lblShowPTZ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OnShowPTZController();
		}

		private void LiveAndSearchDisplayPopupForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			audioControl1.CloseAudioMike();
		}

		public void ShowPTZ()
		{
			this.lblShowPTZ_LinkClicked(null, null);
		}

		public event EventHandler ChangedAudioStatus;

		private void OnChangedAudioStatus()
		{
			if (ChangedAudioStatus != null)
				ChangedAudioStatus(this, new EventArgs());
		}

		private void LiveAndSearchDisplayPopupForm_Shown(object sender, EventArgs e)
		{
			if (this.AutoStartAudio == true)
			{
				this.audioControl1.SetAudioIn(true);
				this.audioControl1.SetMikeOut(true);
			}

			this.Activate();

			this.liveView.Focus();
		}

		public Device GetDevice()
		{
			return device;
		}

		public event EventHandler ShowPTZController;

		private void OnShowPTZController()
		{
			if (ShowPTZController != null)
				ShowPTZController(this, new EventArgs());
		}


	}

}
