/*
 * Contract for a disposable media controller whose read-write properties carry playback mode and
 * rate, volume, resize, search and record-summary state, control enable flags and audio device
 * selection.
 */
using System;
using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.Interfaces
{
    /// <summary>
    /// Extends IDisposable, so whoever holds an implementation is responsible for calling Dispose.
    /// </summary>
    public interface IMediaController : IDisposable
    {
        PlayModeEnum PlayMode { get; set; }
        Int32 Volume { get; set; }
        Int32 PlaySpeed { get; set; }
        Int32 ResizePercent { get; set; }
        Boolean MoveResizeArea { get; set; }
        DateTime SearchTime { get; set; }
        DateTime RecordSummaryTime { get; set; }
        Boolean EnablePlaybackControls { get; set; }
        Boolean EnableResizeControls { get; set; }
        Boolean EnableSearchTimeControls { get; set; }
        Device SelectedAudio { get; set; }
        Boolean UseAudioPlay { get; set; }
        List<Int32> RecordSummaryData { get; set; }
    }
}
