/*
 * Plays back recorded video in a display control: it opens its stream session through the
 * search-capable stream handler, passing the stored file system ID, then forwards seek, play,
 * frame-step, skip, speed, volume and motion-threshold requests to that handler for the current
 * session. Play and stop methods set PlayMode before sending their command. Status reports from
 * the video manager are filtered to this session, moved onto the UI thread, and raised as
 * time-changed, stopped and error events; stopped and error also reset PlayMode to None. A tile
 * key controller gets first chance at command keys and also sees key-up messages. The status
 * handler is attached in InitDisplayControl and detached in UninitDisplayControl under the lock
 * that the handler also takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Controls.KeyMaps;
using Teldalia.Common.Entities;
using System.ComponentModel;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public class SearchView : DisplayControl, ISearchView, IDisplayControl
    {
        #region Fields
        /// <summary>
        /// Passed to OpenSessionForSearch; only a value above zero also marks the opened session as
        /// a backup session.
        /// </summary>
        private int fileSystemID;
        private PlayModeEnum playMode;
        /// <summary>
        /// The constructor points this controller back at the control, and InitDisplayControl
        /// initializes and loads it.
        /// </summary>
        private TileKeyController tileKeyController = new TileKeyController();
        /// <summary>
        /// Shared by UninitDisplayControl and the status handler, so the handler's session and
        /// IsInitialized check does not interleave with the detach and base teardown; the lock is
        /// released before the event is dispatched.
        /// </summary>
        private object uninitLock = new object();
        #endregion

        #region Events
        public event StreamStatusEventHandler StreamTimeChanged;
        public event StreamStatusEventHandler StreamStopped;
        public event StreamStatusEventHandler StreamErrorRaised;
        public event EventHandler PlayModeChanged;
        #endregion

        #region Constructors
        public SearchView()
        {
            tileKeyController.DisplayControl = this;
        }
        #endregion

        #region Properties
        public PlayModeEnum PlayMode
        {
            get { return playMode; }
            // PlayModeChanged fires only on a real change, so calling PlayForward twice in a row
            // raises it once.
            protected set
            {
                if (playMode == value)
                    return;
                playMode = value;
                OnPlayModeChanged();
            }
        }

        public bool TileKeyMapEnabled
        {
            get { return tileKeyController.Enabled; }
            set { tileKeyController.Enabled = value; }
        }

        /// <summary>
        /// Hidden from the designer and property grid, so it is not written into designer code;
        /// OpenStreamSession reads it, so set it before the session is opened.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int FileSystemID
        {
            get { return fileSystemID; }
            set { fileSystemID = value; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// These raisers are called from the status handler after it has moved onto the UI thread.
        /// </summary>
        private void OnStreamTimeChanged(StreamStatusEventArgs e)
        {
            if (StreamTimeChanged != null)
            {
                StreamTimeChanged(this, e);
            }
        }
        private void OnStreamStopped(StreamStatusEventArgs e)
        {
            if (StreamStopped != null)
            {
                StreamStopped(this, e);
            }
        }
        private void OnStreamErrorRaised(StreamStatusEventArgs e)
        {
            if (StreamErrorRaised != null)
            {
                StreamErrorRaised(this, e);
            }
        }
        private void OnPlayModeChanged()
        {
            if (PlayModeChanged != null)
            {
                PlayModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if VideoManager does not implement
        /// ISearchStreamHandler; the session ID is returned as the handler gave it.
        /// </summary>
        protected override int OpenStreamSession(int id, bool loadFirstFrameWhenStartVideo)
        {
            int sessionID = ((ISearchStreamHandler)VideoManager).OpenSessionForSearch(id, loadFirstFrameWhenStartVideo, fileSystemID);
            if (fileSystemID > 0)
            {
                VideoManager.SetBackupSession(sessionID, true);
            }
            return sessionID;
        }

        /// <summary>
        /// The picture the tile shows now, taken at the time of that frame (a played-back frame
        /// was not taken now).
        /// </summary>
        public override System.Drawing.Bitmap SaveImage(TileBinding tb, out DateTime imageTime)
        {
            System.Drawing.Bitmap image = base.SaveImage(tb, out imageTime);
            // The video information lookup runs only when the base returned an image, so
            // tb.AssignedCamera is read only in that case.
            VideoInformation info = image != null ? VideoManager.GetVideoInformation(StreamSessionID, tb.AssignedCamera.DeviceID) : null;
            // Without information, the time set by the base call is kept.
            if (info != null)
                imageTime = info.StreamTime.ToLocalTime();
            return image;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A key the tile controller handles returns true, so the base class and parent never
            // see it.
            if (tileKeyController.ProcessCmdKey(ref msg, keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x0101)  // WM_KEYUP
            {
                // The controller's result is ignored here, so the key-up still goes on to the base
                // preview.
                tileKeyController.ProcessCmdKey(ref m);
            }

            return base.ProcessKeyPreview(ref m);
        }

        public override bool InitDisplayControl(IMCSConnecter connection, int sessionID, bool registerCameraHandler, bool loadFirstFrameWithStartVideo)
        {
            bool success = base.InitDisplayControl(connection, sessionID, registerCameraHandler, loadFirstFrameWithStartVideo);
            // Attached after the base call whatever its result.
            VideoManager.StreamStatusChanged += new StreamStatusEventHandler(branelorVideoManager_StreamStatusChanged);

            tileKeyController.Initialize(connection);
            tileKeyController.Load(false);
            return success;
        }

        public override void UninitDisplayControl()
        {
            lock (uninitLock)
            {
                if (VideoManager != null)
                {
                    // A new delegate instance removes the earlier one because delegate equality
                    // compares target and method.
                    VideoManager.StreamStatusChanged -= new StreamStatusEventHandler(branelorVideoManager_StreamStatusChanged);
                }
                base.UninitDisplayControl();
            }
        }
        #endregion

        #region ISearchView Members
        public int SeekTime(DateTime time, bool isSeekForward)
        {
            // cancelPrevious defaults to false here, unlike the SeekTimeRange overloads.
            return SeekTime(time, isSeekForward, false);
        }

        public int SeekTime(DateTime time, bool isSeekForward, bool cancelPrevious)
        {
            // Logged in local time, while the DateTime passed on is the one given.
            LogWriter.WriteLogEntry("SearchView", string.Format("Change seek time: {0}", time.ToLocalTime()));
            return ((ISearchStreamHandler)VideoManager).SeekTime(StreamSessionID, time, isSeekForward, cancelPrevious);
        }

        public int SeekTimeRange(DateTime startTime, DateTime endTime)
        {
            // Overloads without these arguments use command group -1, SeekOption.StartPlaying and
            // cancelPrevious true.
            return ((ISearchStreamHandler)VideoManager).SeekTimeRange(StreamSessionID, -1, startTime, endTime, SeekOption.StartPlaying, true);
        }

        public int SeekTimeRange(int commandGroupID, DateTime startTime, DateTime endTime, bool cancelPrevious)
        {
            return ((ISearchStreamHandler)VideoManager).SeekTimeRange(StreamSessionID, commandGroupID, startTime, endTime, SeekOption.StartPlaying, cancelPrevious);
        }

        public int SeekTimeRange(int commandGroupID, DateTime startTime, DateTime endTime)
        {
            return ((ISearchStreamHandler)VideoManager).SeekTimeRange(StreamSessionID, commandGroupID, startTime, endTime, SeekOption.StartPlaying, true);
        }

        public int SeekTimeRange(DateTime startTime, DateTime endTime, SeekOption seekOption)
        {
            return ((ISearchStreamHandler)VideoManager).SeekTimeRange(StreamSessionID, -1, startTime, endTime, seekOption, true);
        }
        
        public int SeekTimeRange(int commandGroupID, DateTime startTime, DateTime endTime, SeekOption seekOption)
        {
            return ((ISearchStreamHandler)VideoManager).SeekTimeRange(StreamSessionID, commandGroupID, startTime, endTime, seekOption, true);
        }
        
        public void PlayForward()
        {
            // PlayMode is set before the command, so PlayModeChanged subscribers run before the
            // handler is told to play.
            PlayMode = PlayModeEnum.Forward;
            ((ISearchStreamHandler)VideoManager).PlayForward(StreamSessionID);
        }

        public void PlayForward(DateTime limitTime)
        {
            PlayMode = PlayModeEnum.Forward;
            ((ISearchStreamHandler)VideoManager).PlayForward(StreamSessionID, limitTime);
        }

        public void PlayForward(Device audio)
        {
            PlayMode = PlayModeEnum.Forward;
            ((ISearchStreamHandler)VideoManager).PlayForward(StreamSessionID, audio);
        }

        public void PlayForward(DateTime limitTime, Device audio)
        {
            PlayMode = PlayModeEnum.Forward;
            ((ISearchStreamHandler)VideoManager).PlayForward(StreamSessionID, limitTime, audio);
        }
        
        public void StopPlay()
        {
            // PlayMode is set to None here as well as when the handler later reports Stopped; the
            // second set raises no event since the value is unchanged.
            PlayMode = PlayModeEnum.None;
            VideoManager.StopPlay(StreamSessionID);
        }

        public void PlayBackward()
        {
            PlayMode = PlayModeEnum.Backward;
            ((ISearchStreamHandler)VideoManager).PlayBackward(StreamSessionID);
        }

        public void PlayBackward(DateTime limitTime)
        {
            PlayMode = PlayModeEnum.Backward;
            ((ISearchStreamHandler)VideoManager).PlayBackward(StreamSessionID, limitTime);
        }

        /// <summary>
        /// Frame steps leave PlayMode unchanged.
        /// </summary>
        public void NextFrame()
        {
            VideoManager.NextFrame(StreamSessionID);
        }

        /// <summary>
        /// A key-frame step is a Skip of one key frame forward; BackKeyFrame uses -1.
        /// </summary>
        public void NextKeyFrame()
        {
            ((ISearchStreamHandler)VideoManager).Skip(StreamSessionID, 1, SkipMode.KeyFrame);
        }

        public void BackKeyFrame()
        {
            ((ISearchStreamHandler)VideoManager).Skip(StreamSessionID, -1, SkipMode.KeyFrame);
        }
      
        public void PreviousFrame()
        {
            VideoManager.PreviousFrame(StreamSessionID);
        }

        public void Skip(int skipCount, SkipMode skipMode)
        {
            ((ISearchStreamHandler)VideoManager).Skip(StreamSessionID, skipCount, skipMode);
        }

        public void Skip(int skipCount, SkipMode skipMode, DateTime toTime)
        {
            ((ISearchStreamHandler)VideoManager).Skip(StreamSessionID, skipCount, skipMode, toTime);
        }

        /// <summary>
        /// The percentage goes through unchanged, with no range check here.
        /// </summary>
        public void SetPlaybackSpeed(int percent)
        {
            VideoManager.SetSpeed(StreamSessionID, percent);
        }

        public void SetAudioVolume(int deviceID, int percent)
        {
            VideoManager.SetVolume(StreamSessionID, deviceID, percent);
        }

        public void SetMotionThresholds(Dictionary<int, byte> thresholds)
        {
            VideoManager.SetMotionThresholds(StreamSessionID, thresholds);
        }

        /// <summary>
        /// May be called on a non-UI thread. Reports for other sessions, or after uninitialization,
        /// are dropped before any marshalling.
        /// </summary>
        void branelorVideoManager_StreamStatusChanged(object sender, StreamStatusEventArgs e)
        {
            lock (uninitLock)
            {
                if (e.SessionID != StreamSessionID || !IsInitialized)
                {
                    return;
                }
            }
            if (InvokeRequired)
            {
                // Posts itself to the UI thread without waiting; the posted call repeats the
                // session and initialized check, so a report queued before teardown is dropped
                // there.
                BeginInvoke(new StreamStatusEventHandler(branelorVideoManager_StreamStatusChanged), sender, e);
                return;
            }
            // Statuses other than these three are ignored.
            switch (e.Status)
            {
                case StreamStatus.ChangedTime:
                    OnStreamTimeChanged(e);
                    break;
                case StreamStatus.Stopped:
                    // PlayMode is reset first, so PlayModeChanged fires before StreamStopped and
                    // subscribers already read None.
                    PlayMode = PlayModeEnum.None;
                    OnStreamStopped(e);
                    break;
                case StreamStatus.RaisedPlayError:
                    PlayMode = PlayModeEnum.None;
                    OnStreamErrorRaised(e);
                    break;
            }
        }
        #endregion
        #region IDisplayControl Members
        /// <summary>
        /// Explicit interface member, reached only through an IDisplayControl reference, and
        /// reading and writing the base Visible.
        /// </summary>
        bool IDisplayControl.Visible { get { return base.Visible; } set { base.Visible = value; } }
        #endregion
    }
}
