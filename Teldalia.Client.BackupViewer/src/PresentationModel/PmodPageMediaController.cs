/*
 * Holds the playback and view settings of a media page as bindable state: play direction, speed,
 * volume, resize percentage, search time, selected audio device, enable flags for groups of
 * controls, and per-device recorded-day tables. Most setters ignore a value equal to the current
 * one and otherwise raise PropertyChanged with a property name, so bound views refresh only on a
 * real change. Some setters keep the settings consistent: switching to backward play or clearing
 * the audio device turns audio playback off. Setting the search time also stores its UTC form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Client.PresentationModel.Interfaces;

namespace Teldalia.Client.BackupViewer.PresentationModel
{
    public class PmodPageMediaController : PmodBase, IMediaController, IDisposable
    {
        # region Fields

        private bool moveResizeArea;
        private int playSpeed = 50;
        private int soundVolume = 50;
        private int resizePercent = 100;
        private PlayModeEnum playMode;
        /// <summary>
        /// Both times start at MinValue, and assigning MinValue to SearchTime is ignored as
        /// unchanged, so searchUtcTime stays MinValue until a different time is set.
        /// </summary>
        private DateTime searchTime = DateTime.MinValue;
        private DateTime searchUtcTime = DateTime.MinValue;
        private Device selectedAudio;
        private bool useAudio;
        private bool enablePlaybackControls = true;
        private bool enableResizeControls = true;
        private bool enableSearchTimeControls = true;
        /// <summary>
        /// Starts null and is replaced only through RecordedDays; nothing here creates or fills it.
        /// </summary>
        private Dictionary<Device, Dictionary<int, int>> recordedDays;
        
        #endregion

        #region Constructors

        /// <summary>
        /// The base receives the search module's MainContext, CommandModel and CmdParam, so a null
        /// module throws NullReferenceException here.
        /// </summary>
        public PmodPageMediaController(PmodSearchModule _pmodSearchModule)
            : base(_pmodSearchModule.MainContext, _pmodSearchModule.CommandModel, _pmodSearchModule.CmdParam)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// These two auto-properties raise no PropertyChanged, so views bound to them are not told
        /// of new values.
        /// </summary>
        public DateTime RecordSummaryTime { get; set; }

        public List<int> RecordSummaryData { get; set; }

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, and invoking it would throw.
            if (PropertyChanged == null)
                return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public PlayModeEnum PlayMode
        {
            get
            {
                return playMode;
            }

            set
            {
                if (playMode == value)
                    return;

                playMode = value;

                // Audio is turned off on entering backward play, so the UseAudioPlay notification
                // is raised before the PlayMode one.
                if (playMode == PlayModeEnum.Backward && UseAudioPlay == true)
                    UseAudioPlay = false;

                OnPropertyChanged("PlayMode");
            }
        }

        public int Volume
        {
            get
            {
                return soundVolume;
            }
            set
            {
                if (soundVolume == value)
                    return;
                soundVolume = value;
                OnPropertyChanged("Volume");
            }
        }

        public int PlaySpeed
        {
            get
            {
                return playSpeed;
            }
            set
            {
                if (playSpeed == value)
                    return;
                playSpeed = value;
                OnPropertyChanged("PlaySpeed");
            }
        }

        public int ResizePercent
        {
            get
            {
                return resizePercent;
            }
            set
            {
                if (resizePercent == value)
                    return;
                resizePercent = value;
                OnPropertyChanged("ResizePercent");
            }
        }

        public bool MoveResizeArea
        {
            get
            {
                return moveResizeArea;
            }
            set
            {
                if (moveResizeArea == value)
                    return;
                // Unlike the other settings, a change here raises no PropertyChanged.
                moveResizeArea = value;
            }
        }

        public DateTime SearchTime
        {
            get
            {
                return searchTime;
            }
            set
            {
                if (searchTime == value)
                    return;
                searchTime = value;           
                // ToUniversalTime converts a Local or Unspecified time from the machine's zone and
                // leaves a Utc time as it is. For example, in a UTC+2 zone a local 10:00 is stored
                // here as 08:00.
                searchUtcTime = searchTime.ToUniversalTime();
                OnPropertyChanged("SearchTime");
            }
        }

        public bool EnablePlaybackControls
        {
            get
            {
                return enablePlaybackControls;
            }
            set
            {
                if (enablePlaybackControls == value)
                    return;
                enablePlaybackControls = value;
                OnPropertyChanged("EnablePlaybackControls");
            }
        }

        public bool EnableResizeControls
        {
            get
            {
                return enableResizeControls;
            }
            set
            {
                if (enableResizeControls == value)
                    return;
                enableResizeControls = value;
                OnPropertyChanged("EnableResizeControls");
            }
        }

        public bool EnableSearchTimeControls
        {
            get
            {
                return enableSearchTimeControls;
            }
            set
            {
                if (enableSearchTimeControls == value)
                    return;
                enableSearchTimeControls = value;
                OnPropertyChanged("EnableSearchTimeControls");
            }
        }

        public Device SelectedAudio
        {
            get
            {
                return selectedAudio;
            }
            set
            {
                // Compared as TeldaliaBase, so whatever == that type defines decides whether the
                // device really changed; an equal device raises nothing.
                if ((TeldaliaBase)selectedAudio == (TeldaliaBase)value)
                    return;
                selectedAudio = value;
                // Clearing the device also stops audio playback, because there is nothing left to
                // play sound on.
                if ((TeldaliaBase)selectedAudio == null && UseAudioPlay == true)
                    UseAudioPlay = false;
                OnPropertyChanged("SelectedAudioName");
                OnPropertyChanged("UseAudioPlay");
            }
        }

        public bool UseAudioPlay
        {
            get
            {
                 return useAudio;
            }
            set
            {
                if (useAudio == value)
                    return;
                useAudio = value;
                OnPropertyChanged("UseAudioPlay");
            }
        }

        public Dictionary<Device, Dictionary<int, int>> RecordedDays
        {
            get
            {
                return recordedDays;
            }
            set
            {
                // The reference is stored as given, with no equality check and no PropertyChanged,
                // so later edits to the dictionary are shared with the caller.
                recordedDays = value;
            }
        }

        #endregion
    }
}
