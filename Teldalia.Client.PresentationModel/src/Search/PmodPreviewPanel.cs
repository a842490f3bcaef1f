using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common.Entities;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.PresentationModel.Search
{
    /// <summary>
    /// The model of the preview panel (missing everywhere, written from PreviewPanel's calls): the
    /// device and time searched, the level and the selected tile. Each tile (channel) covers one
    /// step of its level from the start of the span around the searched time (the day's hours, an
    /// hour's ten minutes, ten minutes' minutes, a minute's ten seconds); its preview image is the
    /// frame the device's recording shows when the search session is sought to that start, or none
    /// where nothing is recorded. At Finally the single tile plays, so no image is sought.
    /// </summary>
    public class PmodPreviewPanel : IPmodPreviewPanel
    {
        private const int FrameTimeout = 500;

        private VideoManager videoManager;
        private SynchronizationContext context;
        private int sessionID = -1;
        private Image[] images = new Image[0];
        private DateTime[] imageTimes = new DateTime[0];
        private readonly List<int> playChannels = new List<int>();
        /// <summary>
        /// Raised by each SearchCaptureImage (which the panel calls right after SetViewListCount)
        /// and by Dispose: a capture of an earlier round stops and hands on nothing more.
        /// </summary>
        private int round;
        private readonly AutoResetEvent frameArrived = new AutoResetEvent(false);
        private readonly object frameSync = new object();
        private int capturingDeviceID;
        private Bitmap capturedFrame;
        private DateTime capturedTime;

        public PmodPreviewPanel()
        {
            this.SelectedChannel = 0;
        }

        public event CapturedStartHandler CapturedStart;
        public event CapturedImageHandler CapturedImage;

        public Device SelectedDevice { get; set; }
        public DateTime SearchDatetime { get; set; }
        public PreviewEnum CurrentLevel { get; set; }
        public int SelectedChannel { get; set; }
        public bool IsLevelUp { get; set; }

        /// <summary>
        /// The images are sought on the given search session; they are handed on in the
        /// synchronization context of this call (the panel's thread).
        /// </summary>
        public void LoadData(BRANELORConnection connect, int sessionID)
        {
            this.videoManager = connect.VideoManager;
            this.sessionID = sessionID;
            this.context = SynchronizationContext.Current;
            if (this.videoManager != null)
            {
                this.videoManager.StreamVideoDataCaptured += this.videoManager_StreamVideoDataCaptured;
            }
        }

        public Image GetChannelImage(int channel)
        {
            return this.images[channel];
        }

        public DateTime GetChannelImageTime(int channel)
        {
            return this.imageTimes[channel];
        }

        public void SetViewListCount(int viewListCount)
        {
            this.images = new Image[viewListCount];
            this.imageTimes = new DateTime[viewListCount];
            this.playChannels.Clear();
        }

        public void AddPlayChannel(int channel)
        {
            lock (this.playChannels)
            {
                if (!this.playChannels.Contains(channel))
                {
                    this.playChannels.Add(channel);
                }
            }
        }

        public void RemovePlayChannel(int channel)
        {
            lock (this.playChannels)
            {
                this.playChannels.Remove(channel);
            }
        }

        /// <summary>
        /// Hands on each tile's start (CapturedStart, at once), then seeks each start in turn on a
        /// worker thread and hands on the frame found (CapturedImage, with no image where none
        /// came). The seeking stops once a tile plays, since the tiles play on the same session.
        /// </summary>
        public void SearchCaptureImage()
        {
            int thisRound = Interlocked.Increment(ref this.round);
            for (int channel = 0; channel < this.images.Length; channel++)
            {
                if (this.CapturedStart != null)
                {
                    this.CapturedStart(channel, this.ChannelStart(channel));
                }
            }

            Device device = this.SelectedDevice;
            if (this.CurrentLevel == PreviewEnum.Finally || this.videoManager == null || device == null || device.Camera == null)
            {
                return;
            }
            int count = this.images.Length;
            ThreadPool.QueueUserWorkItem(delegate { this.CaptureImages(thisRound, device, count); });
        }

        public void Dispose()
        {
            Interlocked.Increment(ref this.round);
            if (this.videoManager != null)
            {
                this.videoManager.StreamVideoDataCaptured -= this.videoManager_StreamVideoDataCaptured;
            }
        }

        private DateTime ChannelStart(int channel)
        {
            DateTime time = this.SearchDatetime;
            switch (this.CurrentLevel)
            {
                case PreviewEnum.Hour:
                    return time.Date.AddHours(channel);
                case PreviewEnum.Minutes10:
                    return new DateTime(time.Year, time.Month, time.Day, time.Hour, 0, 0, time.Kind).AddMinutes(10 * channel);
                case PreviewEnum.Minutes:
                    return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute / 10 * 10, 0, time.Kind).AddMinutes(channel);
                case PreviewEnum.Second10:
                    return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0, time.Kind).AddSeconds(10 * channel);
            }
            return time;
        }

        private void CaptureImages(int thisRound, Device device, int count)
        {
            lock (this.frameArrived)
            {
                this.videoManager.StartCaptureStream(this.sessionID, device, StreamType.Decompressed);
                if (!this.videoManager.IsVideoStreamStarted(this.sessionID, device))
                {
                    this.videoManager.StartVideo(this.sessionID, device);
                }
                for (int channel = 0; channel < count && thisRound == this.round && this.playChannels.Count == 0; channel++)
                {
                    DateTime start = this.ChannelStart(channel);
                    lock (this.frameSync)
                    {
                        this.capturingDeviceID = device.DeviceID;
                        this.capturedFrame = null;
                    }
                    this.frameArrived.Reset();
                    this.videoManager.SeekTime(this.sessionID, start, true);
                    Bitmap frame = null;
                    DateTime frameTime = start;
                    if (this.frameArrived.WaitOne(FrameTimeout))
                    {
                        lock (this.frameSync)
                        {
                            frame = this.capturedFrame;
                            frameTime = this.capturedTime;
                        }
                    }
                    this.capturingDeviceID = 0;
                    this.HandOnImage(thisRound, channel, frame, frameTime);
                }
                this.videoManager.StopCaptureStream(this.sessionID, device, StreamType.Decompressed);
            }
        }

        private void HandOnImage(int thisRound, int channel, Image image, DateTime imageTime)
        {
            SendOrPostCallback handOn = delegate
            {
                if (thisRound != this.round)
                {
                    return;
                }
                this.images[channel] = image;
                this.imageTimes[channel] = imageTime;
                if (this.CapturedImage != null)
                {
                    this.CapturedImage(channel);
                }
            };
            if (this.context != null)
            {
                this.context.Post(handOn, null);
            }
            else
            {
                handOn(null);
            }
        }

        private void videoManager_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            if (e.SessionID != this.sessionID || e.DeviceID != this.capturingDeviceID || e.Command != PlayCommand.SeekTime)
            {
                return;
            }
            lock (this.frameSync)
            {
                if (this.capturedFrame != null)
                {
                    return;
                }
                this.capturedFrame = e.CreateBitmapForDisplay();
                this.capturedTime = e.StreamTime;
            }
            this.frameArrived.Set();
        }
    }
}
