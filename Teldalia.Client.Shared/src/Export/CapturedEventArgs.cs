using System;
using System.Drawing.Imaging;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// One screen capture of the ScreenRecorder: its time, pixels, pixel format and size.
    /// </summary>
    public class CapturedEventArgs : EventArgs
    {
        public CapturedEventArgs(DateTime time, byte[] image, PixelFormat format, int width, int height)
        {
            this.Time = time;
            this.Image = image;
            this.Format = format;
            this.Width = width;
            this.Height = height;
        }

        public DateTime Time { get; private set; }
        public byte[] Image { get; private set; }
        public PixelFormat Format { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
    }
}
