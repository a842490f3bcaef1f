using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export.AVI
{
    /// <summary>
    /// Writes the decoded frames of one camera into an AVI as they come (through the AVI writer):
    /// frames keep their size, a frame not later than the one before is left out, the frame rate
    /// is taken from the first two frames, and with SubtitleType.BottomLeft each frame carries its
    /// time at the bottom left.
    /// </summary>
    public class CompressedStreamWriter : IDisposable
    {
        private readonly string fileName;
        private readonly uint quality;
        private readonly int width;
        private readonly int height;
        private readonly SubtitleType subtitleType;
        private AviManager aviManager;
        private VideoStream videoStream;
        private Bitmap firstFrame;
        private DateTime firstFrameTime;
        private DateTime lastFrameTime = DateTime.MinValue;
        private long writeAVISize;

        public CompressedStreamWriter(string fileName, int quality, int width, int height, int codec,
            DateTime startTime, DateTime endTime, SubtitleType subtitleType)
        {
            this.fileName = fileName;
            this.quality = (uint)quality;
            this.width = width;
            this.height = height;
            this.subtitleType = subtitleType;
        }

        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// Bytes of frames written so far.
        /// </summary>
        public long WriteAVISize
        {
            get { return writeAVISize; }
        }

        /// <summary>
        /// Adds a decoded RGB24 frame of the writer's size taken at time.
        /// </summary>
        public void AddFrameData(DateTime time, IntPtr data, int size)
        {
            // a frame raised again (a seek of each device raises the frames of the devices
            // seeked before once more) is no new frame
            if (time <= lastFrameTime)
                return;
            lastFrameTime = time;
            Bitmap frame = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData bits = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[width * 3];
            for (int y = 0; y < height && (y + 1) * row.Length <= size; y++)
            {
                Marshal.Copy(new IntPtr(data.ToInt64() + (long)y * row.Length), row, 0, row.Length);
                Marshal.Copy(row, 0, new IntPtr(bits.Scan0.ToInt64() + (long)y * bits.Stride), row.Length);
            }
            frame.UnlockBits(bits);

            if (subtitleType == SubtitleType.BottomLeft)
            {
                using (Graphics g = Graphics.FromImage(frame))
                using (Font font = new Font(FontFamily.GenericSansSerif, 10))
                {
                    string text = time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    SizeF textSize = g.MeasureString(text, font);
                    g.DrawString(text, font, Brushes.White, 2, height - textSize.Height - 2);
                }
            }

            if (videoStream == null)
            {
                if (firstFrame == null)
                {
                    firstFrame = frame;
                    firstFrameTime = time;
                    return;
                }
                double interval = (time - firstFrameTime).TotalSeconds;
                Open(interval > 0 ? Math.Max(1, Math.Round(1 / interval)) : 1);
            }
            AddFrame(frame);
        }

        private void Open(double frameRate)
        {
            Avi.AVICOMPRESSOPTIONS options = new Avi.AVICOMPRESSOPTIONS();
            options.fccType = (uint)Avi.streamtypeVIDEO;
            options.dwQuality = quality;
            aviManager = new AviManager(fileName, false);
            videoStream = aviManager.AddVideoStream(options, frameRate, width * height * 3, width, height, PixelFormat.Format24bppRgb, 0);
            AddFrame(firstFrame);
            firstFrame = null;
        }

        private void AddFrame(Bitmap frame)
        {
            videoStream.AddFrame(frame);
            writeAVISize += width * height * 3;
            frame.Dispose();
        }

        /// <summary>
        /// Closes the AVI (a single frame is written at one frame a second).
        /// </summary>
        public void Dispose()
        {
            if (firstFrame != null)
                Open(1);
            if (aviManager != null)
            {
                aviManager.Close();
                aviManager = null;
                videoStream = null;
            }
        }
    }
}
