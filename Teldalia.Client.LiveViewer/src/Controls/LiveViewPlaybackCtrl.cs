/*
 * Hosts a playback panel for recorded video: a single-tile SearchView for one camera, a time seek
 * bar, play and frame-step buttons, and speed and zoom sliders. LoadData must run first, because
 * it binds the presentation model and the VideoManager that nearly every handler dereferences.
 * LoadEvent picks a camera from an event; StartSearch then either asks VideoManager.SeekEvent for
 * a recorded window or sets a search period directly. The SeekEvent answer comes back in
 * videoManager_SeekEventResultReceived, which sets the period, and
 * PresentationModel_SearchPeriodChanged then enables the controls and starts or re-seeks playback.
 * Stream time updates move the seek bar through SetPlaybackTime. playbackStartTime and
 * playbackEndTime, where DateTime.MinValue means no range, together with playStatus and
 * nonAlarmMsg, are the state these paths share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TeldaliaSliderControl;
using Teldalia.Client.LiveViewer.Properties;
using System.Drawing.Drawing2D;
using DevExpress.Utils;


namespace Teldalia.Client.LiveViewer.Controls
{
    /// <summary>
    /// Page control that owns one presentation model at a time. It either builds that model itself
    /// from a viewer, and disposes it on teardown, or receives it from the caller and leaves it
    /// alive.
    /// </summary>
    public class LiveViewPlaybackCtrl : TeldaliaPageBase
    {
        
        /// <summary>
        /// With AlarmInLive, videoManager_StreamStatusChanged ignores every status event, so only
        /// the captured-frame path moves the seek bar; SearchInLive also lets ChangedTime statuses
        /// move it.
        /// </summary>
        public enum PageType
        {
            
            AlarmInLive = 0,
            
            SearchInLive = 1,
        }

        /// <summary>
        /// Records which direction button is active. The click and MouseLeave handlers read it to
        /// keep the check state of butPlay and butPlayBackward consistent with the real playback
        /// direction.
        /// </summary>
        private enum PlayStatus
        {
            
            Foward,
            
            Backward,
            
            Stop
        }

        
        private PlayStatus playStatus = PlayStatus.Stop;
        /// <summary>
        /// Stays -1 until LoadData takes an ID from VideoManager.GetNextCommandGroupID; both
        /// SeekTimeRange overloads pass it with every seek.
        /// </summary>
        private int commandGroupID = -1;
        /// <summary>
        /// Holds the context ID returned by the latest SeekEvent call. Results carrying any other
        /// ContextID are dropped, so only the newest request can set the search period.
        /// </summary>
        private int lastSeekEventContextID = -1;
        /// <summary>
        /// playbackStartTime and playbackEndTime mark the range loaded into the seek bar, with
        /// MinValue meaning none. PresentationModel_SearchPeriodChanged tests the start value to
        /// choose between re-seeking and a fresh StartSearch, and the play and frame-step handlers
        /// use both values as bounds.
        /// </summary>
        private DateTime playbackStartTime = DateTime.MinValue;
        private DateTime playbackEndTime = DateTime.MinValue;
        private PageType currentType = PageType.AlarmInLive;
        private PmodSearchLiveView pmodSearchLiveView;
        /// <summary>
        /// The event last given to LoadEvent. Seek results are ignored while it is null, and its
        /// EventTypeDisplay fills the no-video message.
        /// </summary>
        private EventInstance SelectedEventData;
        /// <summary>
        /// Set only by the viewer overload of LoadData; BeforeDisposeComponents disposes the
        /// presentation model only when this is true.
        /// </summary>
        private bool isPmodCreated = false;
        /// <summary>
        /// Set only by the time-range overload of StartSearch and cleared by StopSearch;
        /// OnHandleDestroyed stops the search only when it is set.
        /// </summary>
        private bool isSearchStarted = false;
        /// <summary>
        /// Text that DisplayTile_Paint draws over the tile; while it is empty, nothing is drawn.
        /// </summary>
        private string nonAlarmMsg = string.Empty;
        /// <summary>
        /// Single-worker pool used by PresentationModel_SelectedDeviceChanged to defer the restart
        /// of a search. It is started in the constructor and stopped in BeforeDisposeComponents.
        /// </summary>
        private SimpleThreadPool threadPool = new SimpleThreadPool("SelectedDeviceChanged", 1);

        /// <summary>
        /// The order matters: the controls must exist before their values are reset and before
        /// LoadImage replaces their designer images.
        /// </summary>
        public LiveViewPlaybackCtrl()
        {
            InitializeComponent();
            // Puts zoom at 100 and speed at 50 before any stream is bound.
            ResetZoomAndSpeed();
            // Everything stays disabled until PresentationModel_SearchPeriodChanged sees a start
            // time other than MinValue.
            EnableControls(false);
            // The pool must be running before PresentationModel_SelectedDeviceChanged queues work
            // on it.
            threadPool.Start();
            LoadImage();
        }

        #region Properties

        /// <summary>
        /// Null until LoadData runs. Most handlers dereference it without a check, so they depend
        /// on LoadData having been called.
        /// </summary>
        public PmodSearchLiveView PresentationModel
        {
            get { return pmodSearchLiveView; }
        }

        protected DataModel DataModel
        {
            get
            {
                // Reads through the presentation model, so it returns null before LoadData and
                // after BeforeDisposeComponents clears the model.
                return (pmodSearchLiveView == null) ? null : pmodSearchLiveView.DataModel;
            }
        }

        protected VideoManager VideoManager
        {
            get
            {
                // Like DataModel, this returns null whenever no presentation model is bound;
                // BeforeDisposeComponents relies on that null check.
                return (pmodSearchLiveView == null) ? null : pmodSearchLiveView.VideoManager;
            }
        }

        protected Shared.Controls.DisplayControl.TileBinding SelectedTileBinding
        {
            get { 
                // Returns the first tile binding, or null when the view has no tiles; the designer
                // layout "1;" sets up one tile.
                return (searchView1.TileBindings.Count > 0) ? 
                    searchView1.TileBindings[0] : null; 
            }
        }

        protected bool IsCanForwardSearch
        {
            get
            {
                if (PresentationModel == null)
                {
                    return false;
                }
                else
                {
                    // Playback can go forward only while the current time is strictly before the
                    // end. With no range loaded the end is MinValue, so the result is false.
                    return PresentationModel.PlaybackTime < playbackEndTime;
                }
            }
        }


        protected bool IsCanBackwardSearch
        {
            get
            {
                if (PresentationModel == null)
                {
                    return false;
                }
                else
                {
                    // Playback can go backward only while the current time is strictly after the
                    // start. When both the time and the start are MinValue after a reset, the
                    // result is false.
                    return PresentationModel.PlaybackTime > playbackStartTime;
                }
            }
        }


        #endregion

        #region Private Method

	
        /// <summary>
        /// Load the background image for LiveViewPlaybackControl
        /// </summary>
        private void LoadImage()
        {
            // For each image slot, a path returned by GetSpecificImageFilePath replaces the
            // designer image with the file loaded by Image.FromFile. A null path keeps the image
            // the designer assigned.
            string imagePath;
            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_BackgroundImage");
            if (imagePath != null)
                this.panelController.ContentImage = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_back");
            if (imagePath != null)
                this.butPlayBackward.ButtonImage = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_back_click");
            if (imagePath != null)
                this.butPlayBackward.ButtonImage_Click = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_back_disabled");
            if (imagePath != null)
                this.butPlayBackward.ButtonImage_Disabled = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_back_over");
            if (imagePath != null)
                this.butPlayBackward.ButtonImage_Over = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_play");
            if (imagePath != null)
                this.butPlay.ButtonImage = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_play_click");
            if (imagePath != null)
                this.butPlay.ButtonImage_Click = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_play_disabled");
            if (imagePath != null)
                this.butPlay.ButtonImage_Disabled = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_play_over");
            if (imagePath != null)
                this.butPlay.ButtonImage_Over = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_stop");
            if (imagePath != null)
                this.butStop.ButtonImage = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_stop_click");
            if (imagePath != null)
                this.butStop.ButtonImage_Click = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_stop_disabled");
            if (imagePath != null)
                this.butStop.ButtonImage_Disabled = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_stop_over");
            if (imagePath != null)
                this.butStop.ButtonImage_Over = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_step_back");
            if (imagePath != null)
                this.butPrevious.ButtonImage = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_step_back_click");
            if (imagePath != null)
                this.butPrevious.ButtonImage_Click = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_step_back_disabled");
            if (imagePath != null)
                this.butPrevious.ButtonImage_Disabled = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_step_back_over");
            if (imagePath != null)
                this.butPrevious.ButtonImage_Over = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_step_forward");
            if (imagePath != null)
                this.butNext.ButtonImage = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_step_forward_click");
            if (imagePath != null)
                this.butNext.ButtonImage_Click = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_step_forward_disabled");
            if (imagePath != null)
                this.butNext.ButtonImage_Disabled = System.Drawing.Image.FromFile(imagePath);

            imagePath = Utilities.GetSpecificImageFilePath(null, "LiveAlarmPlayback_step_forward_over");
            if (imagePath != null)
                this.butNext.ButtonImage_Over = System.Drawing.Image.FromFile(imagePath);

        }

        /// <summary>
        /// Handles the HandleDestroyed event of the LiveViewPlaybackCtrl control.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Stops the video before the window handle goes away; the base handler runs
            // afterwards.
            if (isSearchStarted)
            {
                StopSearch();
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Befores the dispose components.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void BeforeDisposeComponents(bool disposing)
        {
            // The pool is stopped first, since its queued items call BeginInvoke on this control.
            threadPool.Stop();
            // Unsubscribes before the presentation model is cleared, because VideoManager reads
            // through that model and returns null once it is cleared.
            if (VideoManager != null)
            {
                VideoManager.SeekEventResultReceived -= new SeekEventEventHandler(videoManager_SeekEventResultReceived);
                VideoManager.StreamStatusChanged -= new StreamStatusEventHandler(videoManager_StreamStatusChanged);
            }
            if (this.PresentationModel != null)
            {
                this.PresentationModel.SelectedDeviceChanged -= new EventHandler(PresentationModel_SelectedDeviceChanged);
                this.PresentationModel.SearchPeriodChanged -= new EventHandler(PresentationModel_SearchPeriodChanged);
                // Only a model this control built is disposed here; a model passed in by the
                // caller remains the caller's to dispose.
                if (isPmodCreated)
                {
                    this.PresentationModel.Dispose();
                }
                pmodSearchLiveView = null;
            }
        }

        /// <summary>
        /// Stops the play.
        /// </summary>
        protected void StopPlay()
        {
            // Resets the button state and also stops the view's playback.
            StopPlay(true);
        }

        /// <summary>
        /// Stops the play.
        /// </summary>
        /// <param name="execute">if set to <c>true</c> [execute].</param>
        protected void StopPlay(bool execute)
        {
            // Unchecks both direction buttons and marks the state as stopped. execute is false
            // when the stream has already stopped (searchView1_StreamStopped), so only the user
            // interface is reset.
            butPlay.Checked = false;
            butPlayBackward.Checked = false;
            playStatus = PlayStatus.Stop;

            if (execute)
            {
                searchView1.StopPlay();
            }
        }

        /// <summary>
        /// Stops the search.
        /// </summary>
        protected void StopSearch()
        {
            // Stops playback, then all video in the view, restores the sliders, and clears the
            // range and PlaybackTime. After this, playbackStartTime is MinValue, so the next
            // period change takes the fresh-start branch.
            StopPlay();
            searchView1.StopAllVideo();
            ResetZoomAndSpeed();
            ResetPlaybackTimes();
            isSearchStarted = false;
        }


        /// <summary>
        /// Starts the search.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="dateTime">The date time.</param>
        /// <param name="endTime">The end time.</param>
        protected void StartSearch(Device device, DateTime dateTime, DateTime endTime)
        {
            // Stores the bounds and loads them into the seek bar first, so the frame-step and play
            // checks see the new range. Then the camera starts in the tile and the view seeks to
            // the nearest frame forward within the range.
            isSearchStarted = true;
            UpdateTimeSeekControl(dateTime, endTime);
            this.PresentationModel.PlaybackTime = dateTime;

            searchView1.StartVideoInNextTile(device.Camera as Camera, true);
            searchView1.SeekTimeRange(dateTime, endTime, SeekOption.ForwardNearstTime);
        }

        /// <summary>
        /// Starts the search.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="ei">The eventInstance.</param>
        protected void StartSearch(Device device, EventInstance ei)
        {
            // Starts the camera, then clears the range, so the period produced by this search
            // leads PresentationModel_SearchPeriodChanged into its StartSearch branch.
            searchView1.StartVideoInNextTile(device.Camera as Camera, true);
            ResetPlaybackTimes();

            // With a storage server, a recorded window is requested around the event, and the
            // answer arrives asynchronously in videoManager_SeekEventResultReceived. For example,
            // an event at 10:00:00 with PreRecord 5 and PostRecord 10 asks for 09:59:55 to
            // 10:00:10.
            if (device.GetNetworkDevice().StorageServerID > 0)
            {
                lastSeekEventContextID = VideoManager.SeekEvent(this.searchView1.StreamSessionID,
                    device.DeviceID, ei.EventLocalDateTime,
                    ei.EventLocalDateTime - TimeSpan.FromSeconds(ei.PreRecord),
                    ei.EventLocalDateTime + TimeSpan.FromSeconds(ei.PostRecord),
                    ei.EventType, 0, SeekEventPosition.BeginOfPreRecorded,
                    SeekOption.ForwardNearstTime);
            }
            else
            {
                // Without a storage server, the period is set directly to the 30 seconds after the
                // event time, converted to local time; 10:00:00 gives 10:00:00 to 10:00:30.
                this.PresentationModel.UpdateSearchPeriod(ei.EventDateTime.ToLocalTime(),
                ei.EventDateTime.ToLocalTime() + TimeSpan.FromSeconds(30));
                if (nonAlarmMsg != string.Empty)
                {
                    nonAlarmMsg = string.Empty;
                }
            }
        }


        /// <summary>
        /// Resets the zoom and speed.
        /// </summary>
        private void ResetZoomAndSpeed()
        {
            // SetZoomValue moves the zoom slider with ZoomChanged detached; 50 is the same speed
            // value that butResetSpeed restores.
            SetZoomValue(100);
            sliderSpeed.Value = 50;
        }

        /// <summary>
        /// Handles EnableControl
        /// </summary>
        /// <param name="enable">whether enable or disable the controls. </param>
        private void EnableControls(bool enable)
        {
            // searchView1.Enabled serves as the record of the current state, so setting it
            // anywhere else would make this early return skip needed changes.
            if (this.searchView1.Enabled == enable)
            {
                return;
            }

            this.searchView1.Enabled = enable;
            this.timeSeekControl1.Enabled = enable;
            this.butStop.Enabled = enable;
            this.butPlay.Enabled = enable;
            this.butNext.Enabled = enable;
            this.butPlayBackward.Enabled = enable;
            this.butPrevious.Enabled = enable;

            // This also covers every child of panelControl2: the sliders, the reset buttons, the
            // zoom-lock toggle and the labels.
            foreach (Control ctrl in this.panelControl2.Controls)
            {
                ctrl.Enabled = enable;
            }
        }

        /// <summary>
        /// Updates the time seek control.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        private void UpdateTimeSeekControl(DateTime startTime, DateTime endTime)
        {
            // Keeps the stored bounds and the seek bar's range in step; the play and frame-step
            // handlers check the stored bounds.
            this.playbackStartTime = startTime;
            this.playbackEndTime = endTime;
            this.timeSeekControl1.LoadRange(startTime, endTime);
        }

        /// <summary>
        /// Resets the play time.
        /// </summary>
        private void ResetPlaybackTimes()
        {
            // MinValue is the "no range" marker that PresentationModel_SearchPeriodChanged and the
            // IsCan properties test for.
            this.playbackStartTime = DateTime.MinValue;
            this.playbackEndTime = DateTime.MinValue;

            if (this.PresentationModel != null)
            {
                this.PresentationModel.PlaybackTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Handles SetZoomValue.
        /// </summary>
        /// <param name="percentage">percentage of zoom. </param>
        private void SetZoomValue(int percentage)
        {
            // The zoom-changed handler is detached only around the slider update and reattached
            // straight after; ZoomController_ZoomChanged itself calls this method.
            ZoomController.ZoomChanged -= new ZoomControllerEventHandler(ZoomController_ZoomChanged);
            // Setting the slider raises sliderZoom_ValueChanged, which writes
            // ZoomController.ZoomPercent. Any ZoomChanged raised by that write cannot re-enter
            // here.
            this.sliderZoom.Value = percentage;
            ZoomController.ZoomChanged += new ZoomControllerEventHandler(ZoomController_ZoomChanged);
        }

        /// <summary>
        /// Seeks the time range.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <param name="forward">if set to <c>true</c> [forward].</param>
        private void SeekTimeRange(DateTime startTime, DateTime endTime, bool forward)
        {
            // Maps the direction flag onto the seek option the view expects.
            SeekOption mode = forward ? SeekOption.ForwardNearstTime : SeekOption.BackwordNearstTime;

            searchView1.SeekTimeRange(commandGroupID, startTime, endTime, mode);
        }

        /// <summary>
        /// Seeks the time range.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        private void SeekTimeRange(DateTime startTime)
        {
            // Seeks a window that ends within the same second at 999 ms. For example, 10:15:30.400
            // gives 10:15:30.400 to 10:15:30.999.
            searchView1.SeekTimeRange(commandGroupID, startTime, new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second, 999), true);
        }

        /// <summary>
        /// Handles Set Playback Time.
        /// </summary>
        /// <param name="dateTime">The time. </param>
        private void SetPlaybackTime(DateTime dateTime)
        {
            // ValueChanged is detached while the time is set, so stream-driven updates do not call
            // timeSeekControl1_ValueChanged, which would seek back to the same time.
            this.timeSeekControl1.ValueChanged -= new EventHandler(this.timeSeekControl1_ValueChanged);
            this.timeSeekControl1.ValueDateTime = dateTime;
            this.PresentationModel.PlaybackTime = dateTime;
            this.timeSeekControl1.ValueChanged += new EventHandler(this.timeSeekControl1_ValueChanged);
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="viewer">The viewer.</param>
        /// <param name="pageType">Type of the page.</param>
        public void LoadData(PmodLiveViewer viewer, PageType pageType)
        {
            // The flag is set before delegating, so disposal later knows this control owns the
            // model it is about to build.
            this.isPmodCreated = true;
            LoadData(new PmodSearchLiveView(viewer), pageType);
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="pmod">The PresentationModel.</param>
        /// <param name="pageType">Type of the page.</param>
        public void LoadData(PmodSearchLiveView pmod, PageType pageType)
        {
            // The model is stored first, because DataModel, VideoManager and PresentationModel all
            // read through this field.
            this.pmodSearchLiveView = pmod;
            currentType = pageType;

            this.PresentationModel.SelectedDeviceChanged += new EventHandler(PresentationModel_SelectedDeviceChanged);
            this.PresentationModel.SearchPeriodChanged += new EventHandler(PresentationModel_SearchPeriodChanged);

            // Binds the view to the model's connection and hooks tile 0's paint event to draw
            // nonAlarmMsg.
            this.searchView1.InitDisplayControl(this.PresentationModel.Connection, false, false);
            searchView1.TileBindings[0].TilePaint += new PaintEventHandler(DisplayTile_Paint);

            this.ZoomController.InitializeController(this.VideoManager);
            // Every seek made by SeekTimeRange uses this group ID.
            this.commandGroupID = this.VideoManager.GetNextCommandGroupID();

            // Detaching before attaching leaves one ZoomChanged subscription, even though
            // SetZoomValue also re-attaches the handler.
            this.ZoomController.ZoomChanged -= new ZoomControllerEventHandler(ZoomController_ZoomChanged);
            this.ZoomController.ZoomChanged += new ZoomControllerEventHandler(ZoomController_ZoomChanged);
            this.VideoManager.SeekEventResultReceived += new SeekEventEventHandler(videoManager_SeekEventResultReceived);
            this.VideoManager.StreamStatusChanged += new StreamStatusEventHandler(videoManager_StreamStatusChanged);
        }

        /// <summary>
        /// Draw the OSD.
        /// </summary>
        /// <param name="message">The message. </param>
        public void DrawOSD(string message)
        {
            // Sets the overlay text and repaints the view; an empty string removes the overlay.
            nonAlarmMsg = message;
            searchView1.Invalidate(true);
        }

        /// <summary>
        /// Loads the event.
        /// </summary>
        /// <param name="ei">The ei.</param>
        public void LoadEvent(EventInstance ei)
        {
            // A null event clears the selected device and starts nothing.
            this.SelectedEventData = ei;
            if (ei == null)
            {
                this.PresentationModel.SelectedDevice = null;
                return;
            }
            switch (ei.EventType)
            {
                case EventTypeEnum.EV_Custom_UpdateCamera:
                    // For EV_Custom_UpdateCamera, EventData1 can carry a device ID as text. When
                    // it is empty, the event's own device is used if it is a camera; otherwise
                    // Convert.ToInt32 parses it, and non-numeric text raises a FormatException.
                    if (string.IsNullOrEmpty(ei.EventLog.EventData1))
                    {
                        this.PresentationModel.SelectedDevice = ei.Device.IsCamera ? ei.Device : null;
                    }
                    else
                    {
                        this.PresentationModel.SelectedDevice = this.PresentationModel.DataModel.FindEntityByID<Device>(Convert.ToInt32(ei.EventLog.EventData1));
                    }
                    break;
                default:
                    this.PresentationModel.SelectedDevice = ei.Device.IsCamera ? ei.Device : null;
                    break;
            }
            // With a camera, the event search starts. Without one, the period is cleared and the
            // no-video message is painted using the event type's display text.
            if (this.PresentationModel.SelectedDevice != null)
            {
                StartSearch(this.PresentationModel.SelectedDevice, ei);
            }
            else
            {
                this.PresentationModel.UpdateSearchPeriod(DateTime.MinValue, DateTime.MinValue);
                nonAlarmMsg = string.Format(Resources.NonAlarmMessage, this.SelectedEventData.EventTypeDisplay);
                searchView1.Invalidate(true);
            }
        }

        /// <summary>
        /// Gets the display image.
        /// </summary>
        /// <param name="imageTime">The image time.</param>
        /// <returns>an instance of <see cref="Bitmap"/></returns>
        public Bitmap GetDisplayImage(out DateTime imageTime)
        {
            // Snapshots tile 0; imageTime receives the time reported by SaveImage.
            return searchView1.SaveImage(searchView1.TileBindings[0], out imageTime);
        }


        #endregion

        #region PresentationModel EventHandler

        /// <summary>
        /// Stops the old search and disables the controls. ClearWorkItems drops any restart still
        /// pending, so only the latest device change restarts playback.
        /// </summary>
        private void PresentationModel_SelectedDeviceChanged(object sender, EventArgs e)
        {
            StopSearch();
            EnableControls(false);
            threadPool.ClearWorkItems();
            threadPool.QueueUserWorkItem((object obj) =>
            {
                // The queued work reaches the control only through BeginInvoke, so StartSearch
                // runs on the user-interface thread after this handler has returned.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (this.PresentationModel.IsCanPlayback)
                    {
                        StartSearch(this.PresentationModel.SelectedDevice, this.PresentationModel.StartSearchTime, this.PresentationModel.EndSearchTime);
                    }
                }));
            });
        }

        private void PresentationModel_SearchPeriodChanged(object sender, EventArgs e)
        {
            // This handler only enables the controls; disabling them is left to
            // PresentationModel_SelectedDeviceChanged.
            if (this.PresentationModel.StartSearchTime != DateTime.MinValue)
            {
                EnableControls(true);
            }

            // If a range is already loaded, the seek bar is reloaded and the view re-seeks forward
            // inside the new period. Otherwise a full StartSearch runs; this is the branch taken
            // after an event seek, because StartSearch(device, ei) cleared the range.
            if (playbackStartTime != DateTime.MinValue)
            {
                StopPlay();
                UpdateTimeSeekControl(this.PresentationModel.StartSearchTime, this.PresentationModel.EndSearchTime);

                if (this.PresentationModel.IsCanPlayback)
                {
                    SeekTimeRange(this.PresentationModel.StartSearchTime, this.PresentationModel.EndSearchTime, true);
                }
            }
            else if (this.PresentationModel.IsCanPlayback)
            {
                StartSearch(this.PresentationModel.SelectedDevice,
                    this.PresentationModel.StartSearchTime,
                    this.PresentationModel.EndSearchTime);
            }
        }
        #endregion

        #region VideoManager EventHandler

        private void videoManager_SeekEventResultReceived(object sender, SeekEventEventArgs e)
        {
            // The result can arrive off the user-interface thread, so it is re-posted with
            // BeginInvoke and handled there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SeekEventEventHandler(videoManager_SeekEventResultReceived),
                    new object[] { sender, e });
                return;
            }

            try
            {
                // Ignores the result when no event is loaded, when it belongs to another stream
                // session, or when a newer SeekEvent has replaced its request.
                if (this.SelectedEventData == null)
                {
                    return;
                }
                if (e.SessionID != this.searchView1.StreamSessionID)
                {
                    return;
                }
                if (e.ContextID != this.lastSeekEventContextID)
                {
                    return;
                }
                // An inverted range is logged and, like an error, handled as "no recorded video".
                if (e.FromTime > e.ToTime)
                {
                    LogWriter.InfoWrite(this.GetType(), "Received result for Seek event. the range is {0} ~ {1}",
                        e.FromTime, e.ToTime);
                }
                if (e.IsError || e.FromTime > e.ToTime)
                {
                    this.PresentationModel.UpdateSearchPeriod(DateTime.MinValue, DateTime.MinValue);
                    nonAlarmMsg = string.Format(Resources.NonAlarmMessage, this.SelectedEventData.EventTypeDisplay);
                    searchView1.Invalidate(true);
                }
                else
                {
                    // The end is one millisecond before ToTime, so 09:59:55.000 to 10:00:10.000
                    // becomes 09:59:55.000 to 10:00:09.999. The no-video message is then cleared.
                    this.PresentationModel.UpdateSearchPeriod(e.FromTime,
                        e.ToTime - new TimeSpan(0, 0, 0, 0, 1));
                    if (nonAlarmMsg != string.Empty)
                    {
                        nonAlarmMsg = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a bad result leaves the earlier period in place.
                LogWriter.ErrorWrite(this.GetType(), "Error raised when handle seek event result. the error is {0}.", ex);
            }
        }

        private void videoManager_StreamStatusChanged(object sender, StreamStatusEventArgs e)
        {
            // Alarm pages do not take their time from stream status events.
            if (currentType == PageType.AlarmInLive)
            {
                return;
            }

            if (this.PresentationModel.SelectedDevice == null)
            {
                return;
            }

            // Only ChangedTime statuses for this view's session move the seek bar.
            if (e.Status != StreamStatus.ChangedTime || e.SessionID != this.searchView1.StreamSessionID)
            {
                return;
            }

            // While the user drags the thumb, stream updates are skipped so they do not pull it
            // away.
            if (this.timeSeekControl1.IsDragging)
            {
                return;
            }

            this.SetPlaybackTime(e.DateTime);
        }

        #endregion

        #region DisplayControl EventHandler

        /// <summary>
        /// Handles the StreamVideoDataCaptured event of LiveViewPlayback's searchView1.
        /// </summary>
        /// <param name="sender">The source of the event. </param>
        /// <param name="e">The <see cref="Teldalia.Client.Shared.EventHandlers.StreamVideoDataEventArgs"/> instance containing the event data. </param>
        private void searchView1_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            // The session is checked before marshalling, so frames from other sessions are dropped
            // without posting to the user-interface thread.
            if (searchView1.StreamSessionID != e.SessionID)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new StreamVideoDataEventHandler(searchView1_StreamVideoDataCaptured),
                    new object[] { sender, e });
                return;
            }

            // Frames from a device other than the selected one are ignored.
            if (this.PresentationModel.SelectedDevice == null ||
                this.PresentationModel.SelectedDevice.ID != e.DeviceID)
            {
                return;
            }

            if (this.timeSeekControl1.IsDragging)
            {
                return;
            }

            this.SetPlaybackTime(e.StreamTime);
        }

        #endregion

        #region Control/Component EventHandler

        /// <summary>
        /// Mirrors a zoom change made through the controller onto the slider.
        /// </summary>
        private void ZoomController_ZoomChanged(object sender, ZoomControllerEventArgs e)
        {
            SetZoomValue(e.ZoomPercent);
        }

        private void timeSeekControl1_ValueChanged(object sender, EventArgs e)
        {
            // A user move of the seek bar updates PlaybackTime and seeks one second at that time.
            // Programmatic moves arrive with this handler detached.
            this.PresentationModel.PlaybackTime = timeSeekControl1.ValueDateTime;
            SeekTimeRange(timeSeekControl1.ValueDateTime);
        }

        /// <summary>
        /// Handles the ValueChanged event of the sliderSpeed control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void sliderSpeed_ValueChanged(object sender, EventArgs e)
        {
            // Speed is applied immediately; the play handlers also reapply the slider value when
            // playback starts.
            this.searchView1.SetPlaybackSpeed(sliderSpeed.Value);
        }

        /// <summary>
        /// Handles the ValueChanged event of the sliderZoom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void sliderZoom_ValueChanged(object sender, EventArgs e)
        {
            // Slider changes drive the controller; the ZoomChanged echo returns through
            // SetZoomValue with the handler detached.
            this.ZoomController.ZoomPercent = sliderZoom.Value;
        }

        /// <summary>
        /// Handles the ValueChanged event of the sliderAudio control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void sliderAudio_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkMoveZoomTracker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkMoveZoomTracker_CheckedChanged(object sender, EventArgs e)
        {
            // The lock follows the toggle's checked state.
            ZoomController.LockZoom = chkMoveZoomTracker.Checked;
        }

        /// <summary>
        /// Handles the Click event of the butResetSpeed control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butResetSpeed_Click(object sender, EventArgs e)
        {
            // Sets the view's speed directly as well as moving the slider.
            this.searchView1.SetPlaybackSpeed(50);
            this.sliderSpeed.Value = 50;
        }

        /// <summary>
        /// Handles the Click event of the butResetZoom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butResetZoom_Click(object sender, EventArgs e)
        {
            // Moving the slider lets sliderZoom_ValueChanged push 100 into the controller.
            SetZoomValue(100);
        }

        /// <summary>
        /// Handles the Click event of the butStop control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butStop_Click(object sender, EventArgs e)
        {
            StopPlay();
        }

        /// <summary>
        /// Handles the Click event of the butPrevious control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butPrevious_Click(object sender, EventArgs e)
        {
            // Steps back only while the current time is after the start. With no range loaded,
            // both values are MinValue and the click does nothing.
            if (this.PresentationModel.PlaybackTime <= playbackStartTime)
            {
                return;
            }
            searchView1.PreviousFrame();
        }

        /// <summary>
        /// Handles the Click event of the butNext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butNext_Click(object sender, EventArgs e)
        {
            // Steps forward only while the current time is before the end; with no range loaded
            // this also does nothing.
            if (this.PresentationModel.PlaybackTime >= playbackEndTime)
            {
                return;
            }
            searchView1.NextFrame();
        }

        /// <summary>
        /// Handles the StreamStopped event of the searchView1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="StreamStatusEventArgs"/> instance containing the event data.</param>
        private void searchView1_StreamStopped(object sender, StreamStatusEventArgs e)
        {
            // The stream has already stopped, so only the buttons and playStatus are reset.
            StopPlay(false);
        }

        private void DisplayTile_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws the message in yellow 10-point Tahoma inside the view's display area.
                // Paint errors are logged rather than raised.
                if (nonAlarmMsg == string.Empty)
                {
                    return;
                }
                using (SolidBrush font = new SolidBrush(Color.Yellow))
                using (System.Drawing.Font textFont = new System.Drawing.Font("Tahoma", 10))
                {
                    Rectangle tileRect = this.searchView1.DisplayRectangle;
                    // Shrinks the rectangle by 2 px on each side; for example, 640x480 at (0,0)
                    // becomes 636x476 at (2,2).
                    tileRect.Inflate(-2, -2);
                    e.Graphics.DrawString(nonAlarmMsg, textFont, font, tileRect);
                }
            }
            catch (System.Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void butPlayBackward_MouseLeave(object sender, EventArgs e)
        {
            // A check button can toggle on click. On leaving, the backward button is re-checked
            // only while playStatus is Backward.
            if ((playStatus == PlayStatus.Stop) || (playStatus != PlayStatus.Backward))
            {
                this.butPlayBackward.Checked = false;
                return;
            }
            this.butPlayBackward.Checked = true;
        }

        private void butPlay_MouseLeave(object sender, EventArgs e)
        {
            // The play button stays checked only while playStatus is Foward.
            if ((playStatus == PlayStatus.Stop) || (playStatus == PlayStatus.Backward))
            {
                this.butPlay.Checked = false;
                return;
            }
            this.butPlay.Checked = true;
        }

        private void butPlay_Click(object sender, EventArgs e)
        {
            // A click while already playing forward would uncheck the button, so it is re-checked
            // and nothing else happens. From another state, playback proceeds only if the click
            // left the button checked.
            if (playStatus == PlayStatus.Foward)
            {
                this.butPlay.Checked = true;
                return;
            }
            else
            {
                if (!this.butPlay.Checked)
                {
                    return;
                }
            }
            // search forward
            this.butPlayBackward.Checked = false;
            playStatus = PlayStatus.Foward;
            this.searchView1.SetPlaybackSpeed(sliderSpeed.Value);
            // Plays up to one millisecond before the range end; an end of 10:00:10.000 targets
            // 10:00:09.999.
            this.searchView1.PlayForward(playbackEndTime - new TimeSpan(0, 0, 0, 0, 1));
        }

        private void butPlayBackward_Click(object sender, EventArgs e)
        {
            // This mirrors butPlay_Click for reverse play.
            if (playStatus == PlayStatus.Backward)
            {
                this.butPlayBackward.Checked = true;
                return;
            }
            else
            {
                if (!this.butPlayBackward.Checked)
                {
                    return;
                }
            }

            this.butPlay.Checked = false;
            playStatus = PlayStatus.Backward;
            this.searchView1.SetPlaybackSpeed(sliderSpeed.Value);
            // Reverse play runs down to the range start.
            this.searchView1.PlayBackward(playbackStartTime);
        }


        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Owns the designer components, including timeSeekControl1's and ZoomController's
        /// registration; Dispose disposes this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SearchView searchView1;
        private TeldaliaSliderControl sliderSpeed;
        private TeldaliaSliderControl sliderZoom;
        private TeldaliaButton butResetSpeed;
        private TeldaliaButton butResetZoom;
        private TeldaliaButton chkMoveZoomTracker;
        /// <summary>
        /// Linked to searchView1 through its DisplayControl property, and initialized with the
        /// VideoManager in LoadData.
        /// </summary>
        private ZoomController ZoomController;
        private TimeSeekControl timeSeekControl1;
        private TeldaliaButton butNext;
        private TeldaliaButton butPrevious;
        private TeldaliaButton butStop;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private TeldaliaButton butPlay;
        private TeldaliaButton butPlayBackward;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelController;

        /// <summary>
        /// Dispose the used resources.
        /// </summary>
        /// <param name="disposing">If disposing equals to false, the method has been called by the<br/>
        ///  runtime from inside the finalizer and you should not reference other objects.
        ///  only unameged resoucres shoud be disposed in this case.</param>
        protected override void Dispose(bool disposing)
        {
            // Event detachment and model cleanup run whether disposing is true or false; the
            // designer components are disposed only when disposing is true.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveViewPlaybackCtrl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.searchView1 = new SearchView();
            this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.timeSeekControl1 = new TimeSeekControl(this.components);
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkMoveZoomTracker = new TeldaliaButton();
            this.sliderZoom = new TeldaliaSliderControl();
            this.sliderSpeed = new TeldaliaSliderControl();
            this.butResetZoom = new TeldaliaButton();
            this.butResetSpeed = new TeldaliaButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelController = new DevExpress.XtraEditors.PanelControl();
            this.butPlayBackward = new TeldaliaButton();
            this.butPrevious = new TeldaliaButton();
            this.butPlay = new TeldaliaButton();
            this.butNext = new TeldaliaButton();
            this.butStop = new TeldaliaButton();
            this.ZoomController = new ZoomController(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelController)).BeginInit();
            this.panelController.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.searchView1, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // searchView1
            // 
            this.searchView1.AllowDrag = true;
            this.searchView1.AllowPaging = false;
            this.searchView1.AllowStretching = true;
            this.searchView1.BaseSize = 1;
            this.searchView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchView1.CaptureStreamData = true;
            this.searchView1.CurrentPage = 1;
            this.searchView1.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.searchView1, "searchView1");
            this.searchView1.EnableRender = true;
            this.searchView1.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.searchView1.LayoutString = "1;";
            this.searchView1.LoadingBackgroundImage = VideoManagerBackgroundImage.Loading;
            this.searchView1.Name = "searchView1";
            this.searchView1.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.searchView1.NoSignalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.searchView1.PopupHandler = null;
            this.searchView1.SelectionColor = System.Drawing.Color.Transparent;
            this.searchView1.TileKeyMapEnabled = true;
            this.searchView1.StreamVideoDataCaptured += new StreamVideoDataEventHandler(this.searchView1_StreamVideoDataCaptured);
            this.searchView1.StreamStopped += new StreamStatusEventHandler(this.searchView1_StreamStopped);
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.timeSeekControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl2, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelController, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // timeSeekControl1
            // 
            resources.ApplyResources(this.timeSeekControl1, "timeSeekControl1");
            this.timeSeekControl1.AutoFocus = true;
            this.timeSeekControl1.BackColor = System.Drawing.Color.Transparent;
            this.timeSeekControl1.BarInnerColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.timeSeekControl1.BarOuterColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.timeSeekControl1.BarPenColor = System.Drawing.Color.Black;
            this.timeSeekControl1.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.timeSeekControl1.DrawFocusRectangle = false;
            this.timeSeekControl1.ElapseBaseValue = 0;
            this.timeSeekControl1.ElapsedBarSize = 2;
            this.timeSeekControl1.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.timeSeekControl1.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.timeSeekControl1.EnabledBufferingMode = true;
            this.timeSeekControl1.EnabledMouseWheelEvent = false;
            this.timeSeekControl1.LargeChange = 5U;
            this.timeSeekControl1.MouseEffects = false;
            this.timeSeekControl1.Name = "timeSeekControl1";
            this.timeSeekControl1.SmallChange = 1U;
            this.timeSeekControl1.ThumbInnerColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.timeSeekControl1.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.timeSeekControl1.ThumbPenColor = System.Drawing.Color.Black;
            this.timeSeekControl1.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.timeSeekControl1.ValueDateTime = new System.DateTime(0L);
            this.timeSeekControl1.ValueChanged += new System.EventHandler(this.timeSeekControl1_ValueChanged);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.chkMoveZoomTracker);
            this.panelControl2.Controls.Add(this.sliderZoom);
            this.panelControl2.Controls.Add(this.sliderSpeed);
            this.panelControl2.Controls.Add(this.butResetZoom);
            this.panelControl2.Controls.Add(this.butResetSpeed);
            this.panelControl2.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl3.Appearance.Font");
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // chkMoveZoomTracker
            // 
            this.chkMoveZoomTracker.Appearance.Font = (System.Drawing.Font)resources.GetObject("chkMoveZoomTracker.Appearance.Font");
            this.chkMoveZoomTracker.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("chkMoveZoomTracker.Appearance.ForeColor");
            this.chkMoveZoomTracker.Appearance.Options.UseFont = true;
            this.chkMoveZoomTracker.Appearance.Options.UseForeColor = true;
            this.chkMoveZoomTracker.AutoSizeToImage = false;
            this.chkMoveZoomTracker.ButtonImage = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeDrag_Normal;
            this.chkMoveZoomTracker.ButtonImage_Click = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeDrag_Over;
            this.chkMoveZoomTracker.ButtonImage_Disabled = null;
            this.chkMoveZoomTracker.ButtonImage_Over = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeDrag_Over;
            this.chkMoveZoomTracker.ButtonImage_Region = null;
            this.chkMoveZoomTracker.ButtonType = TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.chkMoveZoomTracker, "chkMoveZoomTracker");
            this.chkMoveZoomTracker.Name = "chkMoveZoomTracker";
            this.chkMoveZoomTracker.TextStyle = TeldaliaButtonTextStyle.None;
            this.chkMoveZoomTracker.CheckedChanged += new System.EventHandler(this.chkMoveZoomTracker_CheckedChanged);
            // 
            // sliderZoom
            // 
            this.sliderZoom.AutoFocus = true;
            this.sliderZoom.BackColor = System.Drawing.Color.Transparent;
            this.sliderZoom.BarInnerColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderZoom.BarOuterColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderZoom.BarPenColor = System.Drawing.Color.Black;
            this.sliderZoom.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.sliderZoom.ElapseBaseValue = 0;
            this.sliderZoom.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderZoom.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderZoom.LargeChange = 5U;
            resources.ApplyResources(this.sliderZoom, "sliderZoom");
            this.sliderZoom.MouseEffects = false;
            this.sliderZoom.Name = "sliderZoom";
            this.sliderZoom.SmallChange = 1U;
            this.sliderZoom.ThumbInnerColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.sliderZoom.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.sliderZoom.ThumbPenColor = System.Drawing.Color.Black;
            this.sliderZoom.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.sliderZoom.Value = 0;
            this.sliderZoom.ValueChanged += new System.EventHandler(this.sliderZoom_ValueChanged);
            // 
            // sliderSpeed
            // 
            this.sliderSpeed.AutoFocus = true;
            this.sliderSpeed.BackColor = System.Drawing.Color.Transparent;
            this.sliderSpeed.BarInnerColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderSpeed.BarOuterColor = System.Drawing.Color.FromArgb(39, 39, 39);
            this.sliderSpeed.BarPenColor = System.Drawing.Color.Black;
            this.sliderSpeed.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.sliderSpeed.ElapseBaseValue = 0;
            this.sliderSpeed.ElapsedInnerColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderSpeed.ElapsedOuterColor = System.Drawing.Color.FromArgb(255, 156, 0);
            this.sliderSpeed.LargeChange = 5U;
            resources.ApplyResources(this.sliderSpeed, "sliderSpeed");
            this.sliderSpeed.Minimum = 1;
            this.sliderSpeed.MouseEffects = false;
            this.sliderSpeed.Name = "sliderSpeed";
            this.sliderSpeed.SmallChange = 1U;
            this.sliderSpeed.ThumbInnerColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.sliderSpeed.ThumbOuterColor = System.Drawing.Color.FromArgb(157, 157, 157);
            this.sliderSpeed.ThumbPenColor = System.Drawing.Color.Black;
            this.sliderSpeed.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.sliderSpeed.ValueChanged += new System.EventHandler(this.sliderSpeed_ValueChanged);
            // 
            // butResetZoom
            // 
            this.butResetZoom.Appearance.Font = (System.Drawing.Font)resources.GetObject("butResetZoom.Appearance.Font");
            this.butResetZoom.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("butResetZoom.Appearance.ForeColor");
            this.butResetZoom.Appearance.Options.UseFont = true;
            this.butResetZoom.Appearance.Options.UseForeColor = true;
            this.butResetZoom.AutoSizeToImage = false;
            this.butResetZoom.ButtonImage = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Normal;
            this.butResetZoom.ButtonImage_Click = null;
            this.butResetZoom.ButtonImage_Disabled = null;
            this.butResetZoom.ButtonImage_Over = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Over;
            this.butResetZoom.ButtonImage_Region = null;
            resources.ApplyResources(this.butResetZoom, "butResetZoom");
            this.butResetZoom.Name = "butResetZoom";
            this.butResetZoom.TextStyle = TeldaliaButtonTextStyle.None;
            this.butResetZoom.Click += new System.EventHandler(this.butResetZoom_Click);
            // 
            // butResetSpeed
            // 
            this.butResetSpeed.Appearance.Font = (System.Drawing.Font)resources.GetObject("butResetSpeed.Appearance.Font");
            this.butResetSpeed.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("butResetSpeed.Appearance.ForeColor");
            this.butResetSpeed.Appearance.Options.UseFont = true;
            this.butResetSpeed.Appearance.Options.UseForeColor = true;
            this.butResetSpeed.AutoSizeToImage = false;
            this.butResetSpeed.ButtonImage = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Normal;
            this.butResetSpeed.ButtonImage_Click = null;
            this.butResetSpeed.ButtonImage_Disabled = null;
            this.butResetSpeed.ButtonImage_Over = Teldalia.SharedResources.SharedResources.DisplayControl_ResizeReset_Over;
            this.butResetSpeed.ButtonImage_Region = null;
            resources.ApplyResources(this.butResetSpeed, "butResetSpeed");
            this.butResetSpeed.Name = "butResetSpeed";
            this.butResetSpeed.TextStyle = TeldaliaButtonTextStyle.None;
            this.butResetSpeed.Click += new System.EventHandler(this.butResetSpeed_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelController
            // 
            resources.ApplyResources(this.panelController, "panelController");
            this.panelController.Appearance.Image = Teldalia.SharedResources.SharedResources.Live_AlarmPlayback_BackgroundImage1;
            this.panelController.Appearance.Options.UseImage = true;
            this.panelController.ContentImage = Teldalia.SharedResources.SharedResources.Live_AlarmPlayback_BackgroundImage1;
            this.panelController.Controls.Add(this.butPlayBackward);
            this.panelController.Controls.Add(this.butPrevious);
            this.panelController.Controls.Add(this.butPlay);
            this.panelController.Controls.Add(this.butNext);
            this.panelController.Controls.Add(this.butStop);
            this.panelController.Name = "panelController";
            // 
            // butPlayBackward
            // 
            this.butPlayBackward.AutoSizeToImage = false;
            this.butPlayBackward.ButtonImage = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_back;
            this.butPlayBackward.ButtonImage_Click = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_back_click;
            this.butPlayBackward.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_back_disabled;
            this.butPlayBackward.ButtonImage_Over = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_back_over;
            this.butPlayBackward.ButtonImage_Region = null;
            this.butPlayBackward.ButtonType = TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.butPlayBackward, "butPlayBackward");
            this.butPlayBackward.Name = "butPlayBackward";
            this.butPlayBackward.MouseLeave += new System.EventHandler(this.butPlayBackward_MouseLeave);
            this.butPlayBackward.Click += new System.EventHandler(this.butPlayBackward_Click);
            // 
            // butPrevious
            // 
            this.butPrevious.Appearance.Font = (System.Drawing.Font)resources.GetObject("butPrevious.Appearance.Font");
            this.butPrevious.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("butPrevious.Appearance.ForeColor");
            this.butPrevious.Appearance.Options.UseFont = true;
            this.butPrevious.Appearance.Options.UseForeColor = true;
            this.butPrevious.AutoSizeToImage = false;
            this.butPrevious.ButtonImage = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_step_back;
            this.butPrevious.ButtonImage_Click = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_step_back_click;
            this.butPrevious.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_step_back_disabled;
            this.butPrevious.ButtonImage_Over = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_step_back_over;
            this.butPrevious.ButtonImage_Region = null;
            this.butPrevious.GroupIndex = 2;
            resources.ApplyResources(this.butPrevious, "butPrevious");
            this.butPrevious.Name = "butPrevious";
            this.butPrevious.TextStyle = TeldaliaButtonTextStyle.None;
            this.butPrevious.Click += new System.EventHandler(this.butPrevious_Click);
            // 
            // butPlay
            // 
            this.butPlay.AutoSizeToImage = false;
            this.butPlay.ButtonImage = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_play;
            this.butPlay.ButtonImage_Click = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_play_click;
            this.butPlay.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_play_disabled;
            this.butPlay.ButtonImage_Over = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_play_over;
            this.butPlay.ButtonImage_Region = null;
            this.butPlay.ButtonType = TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.butPlay, "butPlay");
            this.butPlay.Name = "butPlay";
            this.butPlay.MouseLeave += new System.EventHandler(this.butPlay_MouseLeave);
            this.butPlay.Click += new System.EventHandler(this.butPlay_Click);
            // 
            // butNext
            // 
            this.butNext.Appearance.Font = (System.Drawing.Font)resources.GetObject("butNext.Appearance.Font");
            this.butNext.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("butNext.Appearance.ForeColor");
            this.butNext.Appearance.Options.UseFont = true;
            this.butNext.Appearance.Options.UseForeColor = true;
            this.butNext.AutoSizeToImage = false;
            this.butNext.ButtonImage = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_step_forward;
            this.butNext.ButtonImage_Click = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_step_forward_click;
            this.butNext.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_step_forward_disabled;
            this.butNext.ButtonImage_Over = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_step_forward_over;
            this.butNext.ButtonImage_Region = null;
            resources.ApplyResources(this.butNext, "butNext");
            this.butNext.Name = "butNext";
            this.butNext.TextStyle = TeldaliaButtonTextStyle.None;
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // butStop
            // 
            this.butStop.Appearance.Font = (System.Drawing.Font)resources.GetObject("butStop.Appearance.Font");
            this.butStop.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("butStop.Appearance.ForeColor");
            this.butStop.Appearance.Options.UseFont = true;
            this.butStop.Appearance.Options.UseForeColor = true;
            this.butStop.AutoSizeToImage = false;
            this.butStop.ButtonImage = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_stop;
            this.butStop.ButtonImage_Click = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_stop_click;
            this.butStop.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_stop_disabled;
            this.butStop.ButtonImage_Over = Teldalia.SharedResources.SharedResources.LiveAlarmPlayback_stop_over;
            this.butStop.ButtonImage_Region = null;
            resources.ApplyResources(this.butStop, "butStop");
            this.butStop.Name = "butStop";
            this.butStop.TextStyle = TeldaliaButtonTextStyle.None;
            this.butStop.Click += new System.EventHandler(this.butStop_Click);
            // 
            // ZoomController
            // 
            this.ZoomController.ChangeZoomUseMouseWheel = false;
            this.ZoomController.DisplayControl = this.searchView1;
            this.ZoomController.Enabled = true;
            this.ZoomController.LockZoom = false;
            this.ZoomController.TrackerLineColor = System.Drawing.Color.Yellow;
            this.ZoomController.UseAsTracker = false;
            this.ZoomController.ZoomPercent = 100;
            // 
            // LiveViewPlaybackCtrl
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "LiveViewPlaybackCtrl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelController)).EndInit();
            this.panelController.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


    }
}
