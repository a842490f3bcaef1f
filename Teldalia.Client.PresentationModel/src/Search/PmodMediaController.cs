/*
 * Presentation model for the search screen's playback controls: play direction, speed, volume,
 * zoom, the current search time and the audio source. Most properties raise a change notice only
 * when their value differs. The constructor ties this model to the owning search model, its video
 * manager and the system time-change event, and Dispose removes those same three subscriptions.
 * The playback-enable flag mirrors the search model's EnableSearchPlayback. Backward play or
 * losing the audio device turns audio off. The search time is also kept in UTC so that a system
 * time change can restore it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Teldalia.Client.PresentationModel.Search
{
    using Teldalia.Common;
    using Teldalia.Client.PresentationModel.Interfaces;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.EventHandlers;
    using Teldalia.Common.Entities;
    using Teldalia.Common.VideoSystem;    
    

    public class PmodMediaController : PmodSearchBase, IMediaController, IDisposable
    {
        public PmodMediaController(PmodSearch model)
            : base(model)
        {
            // SystemEvents.TimeChanged, subscribed below, is a static event. It keeps this
            // instance reachable until Dispose removes the handler.
            SearchModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SearchModel_PropertyChanged);
            SearchModel.VideoManager.DeviceStreamStateChanged += new DeviceStatusEventHandler(VideoManager_DeviceStatusChanged);
            // Seeds the flag from the model. Later changes arrive through
            // SearchModel_PropertyChanged.
            EnablePlaybackControls = model.EnableSearchPlayback;
            
            //system time change
            Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);
        }
        

        #region IMediaController

        private bool moveResizeArea;

        private PlayModeEnum playMode;
        public PlayModeEnum PlayMode
        {
            get { return playMode; }
            set
            {
                if (playMode == value)
                {
                    return;
                }

                playMode = value;

                // Backward play cannot carry audio, so entering it switches UseAudioPlay off
                // first. Listeners see UseAudioPlay change before PlayMode.
                if (playMode == PlayModeEnum.Backward)
                {
                    if (this.UseAudioPlay == true) this.UseAudioPlay = false;
                }
                
                this.OnPropertyChanged("PlayMode");
            }
        }

        /// <summary>
        /// Derived from PlayMode and raises no notice of its own. Any mode other than Backward
        /// gives false.
        /// </summary>
        public bool IsBackwardPlaying
        {
            get 
            {
                if (PlayMode == PlayModeEnum.Backward)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The Forward counterpart of IsBackwardPlaying. Both are false for any mode other than
        /// those two.
        /// </summary>
        public bool IsForwardPlaying
        {
            get 
            {
                if (PlayMode == PlayModeEnum.Forward)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Volume and PlaySpeed start at 50 and ResizePercent at 100. The setters store any int
        /// without range checks.
        /// </summary>
        private int soundVolume = 50;

        public int Volume
        {
            get { return soundVolume; }
            set
            {
                if (soundVolume == value)
                {
                    return;
                }

                soundVolume = value;
                OnPropertyChanged("Volume");
            }
        }

        private int playSpeed = 50;
        public int PlaySpeed
        {
            get { return playSpeed; }
            set
            {
                if (playSpeed == value)
                {
                    return;
                }

                playSpeed = value;
                this.OnPropertyChanged("PlaySpeed");
            }
        }

        private int resizePercent = 100;

        public int ResizePercent
        {
            get { return resizePercent; }
            set
            {
                if (resizePercent == value)
                {
                    return;
                }

                resizePercent = value;
                
                this.OnPropertyChanged("ResizePercent");
            }
        }

        public bool MoveResizeArea
        {
            get { return moveResizeArea; }
            set
            {
                if (moveResizeArea == value)
                    return;

                // Unlike the other setters, this one raises no change notice.
                moveResizeArea = value;
            }
        }

        private DateTime searchTime = DateTime.MinValue;
        /// <summary>
        /// The SearchTime setter keeps this in step with searchTime. Only SystemEvents_TimeChanged
        /// reads it.
        /// </summary>
        private DateTime searchUtcTime = DateTime.MinValue;

        // UTC 시간으로 변환한 time을 저장
        public DateTime SearchTime
        {
            get { return searchTime; }
            set
            {
                if (searchTime == value)
                {
                    return;
                }

                searchTime = value;
                // ToUniversalTime treats a Local or Unspecified value as local time. For a local
                // offset of +9 hours, 10:00 is stored as 01:00 UTC.
                searchUtcTime = searchTime.ToUniversalTime();

                this.OnPropertyChanged("SearchTime");
            }
        }

        //Record Summary time
        private DateTime recordSummaryTime = DateTime.MinValue;
        public DateTime RecordSummaryTime
        {
            get { return this.recordSummaryTime; }
            // Plain storage with no notification.
            set { this.recordSummaryTime = value; }
        }

        private Device selectedAudio;
        public Device SelectedAudio
        {
            get { return selectedAudio; }
            set
            {
                if (selectedAudio == value)
                {
                    return;
                }
                
                selectedAudio = value;

                // Audio play cannot stay on without an audio device.
                if (this.selectedAudio == null)
                {
                    if (this.UseAudioPlay == true)
                        this.UseAudioPlay = false;
                }

                // SelectedAudioName and UseAudioPlay are raised even when UseAudioPlay did not
                // change, so bound audio controls re-read their state. SelectedAudioChanged fires
                // last.
                this.OnPropertyChanged("SelectedAudioName");
                this.OnPropertyChanged("UseAudioPlay");
                this.OnSelectedAudioChanged();
            }
        }

        public string SelectedAudioName
        {
            get
            {
                if (this.selectedAudio == null)
                    return string.Empty;

                return selectedAudio.DisplayText;
            }
        }

        private bool useAudio;
        public bool UseAudioPlay
        {
            get { return useAudio; }
            set
            {
                if (useAudio == value)
                {
                    return;
                }

                useAudio = value;
                this.OnPropertyChanged("UseAudioPlay");
            }
        }

        private List<int> recordSummaryData;

        public List<int> RecordSummaryData
        {
            get { return recordSummaryData; }
            set { recordSummaryData = value; }
        }

        public bool IsEnabledAudioPlay
        {
            get
            {
                // The checks run in order, and the first one that fails returns false: playback
                // disabled, no audio device, another audio stream already playing in the video
                // manager, or backward play.
                if (EnablePlaybackControls == false)
                    return false;

                //Audio 사용 불가능한 DM 영상 선택 시
                if (this.SelectedAudio == null)
                    return false;

                //Audio channel busy
                if (this.SearchModel.VideoManager.IsExistPlayingAudio() == true)
                    return false;

                //Backward
                if (this.PlayMode == PlayModeEnum.Backward)
                    return false;
                    
                return true;
            }
        }

        public string SearchDateString
        {
            get
            {
                CultureInfo ci = CultureInfo.CurrentCulture;
                // Formats with the current culture's short date pattern, and SearchTimeString with
                // its long time pattern, so the text follows the user's regional settings. An
                // unset SearchTime shows DateTime.MinValue.
                return this.SearchTime.ToString(ci.DateTimeFormat.ShortDatePattern);
            }
        }

        public string SearchTimeString
        {
            get
            {
                CultureInfo ci = CultureInfo.CurrentCulture;
                return this.SearchTime.ToString(ci.DateTimeFormat.LongTimePattern);
            }
        }

        private bool enablePlaybackControls = true;

        public bool EnablePlaybackControls
        {
            get { return enablePlaybackControls; }
            set
            {
                if (enablePlaybackControls == value)
                    return;
                
                enablePlaybackControls = value;
                this.OnPropertyChanged("EnablePlaybackControls");
            }
        }

        private bool enableResizeControls = true;

        public bool EnableResizeControls
        {
            get { return enableResizeControls; }
            set
            {
                if (enableResizeControls == value)
                    return;

                enableResizeControls = value;
                this.OnPropertyChanged("EnableResizeControls");
            }
        }

        private bool enableSearchTimeControls = true;

        public bool EnableSearchTimeControls
        {
            get { return enableSearchTimeControls; }
            set
            {
                if (enableSearchTimeControls == value)
                    return;

                this.enableSearchTimeControls = value;
                this.OnPropertyChanged("EnableSearchTimeControls");
            }
        }


        public override void Dispose()
        {
            // Base disposal runs first. The SearchModel null check guards only the two instance
            // subscriptions; the static TimeChanged handler is removed either way.
            base.Dispose();

            if (SearchModel != null)
            {
                SearchModel.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(SearchModel_PropertyChanged);
                SearchModel.VideoManager.DeviceStreamStateChanged -= new DeviceStatusEventHandler(VideoManager_DeviceStatusChanged);
            }

            Microsoft.Win32.SystemEvents.TimeChanged -= new EventHandler(SystemEvents_TimeChanged);
        }
        #endregion




        // SelectedAudio 변경 이벤트
        public event EventHandler SelectedAudioChanged;

        private void OnSelectedAudioChanged()
        {
            if (SelectedAudioChanged != null)
                SelectedAudioChanged(this, EventArgs.Empty);
        }

        private void SearchModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only EnableSearchPlayback is mirrored; every other property name is ignored.
                case "EnableSearchPlayback":
                    EnablePlaybackControls = SearchModel.EnableSearchPlayback;
                    break;
            }
        }

        private void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            // MinValue means SearchTime was never set, so there is nothing to restore.
            if (searchTime == DateTime.MinValue)
                return;

            // Converts the stored UTC instant back to local time and assigns it through the
            // property. That recomputes the UTC copy and raises SearchTime only if the local value
            // differs.
            SearchTime = searchUtcTime.ToLocalTime();
        }

        private void VideoManager_DeviceStatusChanged(object sender, DeviceStatusEventArgs e)
        {
        }
    }
}
