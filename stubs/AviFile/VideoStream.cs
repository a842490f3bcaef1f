// Stand-in for VideoStream of the AviFile wrapper over the Windows avifil32 library: AddFrame
// writes the bitmap as one uncompressed (bottom-up DIB) frame through Avi.AVIStreamWrite.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export.AVI
{
    public class VideoStream
    {
        private readonly IntPtr aviStream;
        private readonly int width;
        private readonly int height;
        private readonly short bitCount;
        private int countFrames;

        internal VideoStream(IntPtr aviStream, int width, int height, short bitCount)
        {
            this.aviStream = aviStream;
            this.width = width;
            this.height = height;
            this.bitCount = bitCount;
        }

        /// <summary>
        /// Appends the bitmap, which must have the stream's size, as the next frame.
        /// </summary>
        public void AddFrame(Bitmap bmp)
        {
            if (bmp.Width != width || bmp.Height != height)
                throw new Exception("The image size must be the size of the stream's frames");

            PixelFormat format = bitCount == 32 ? PixelFormat.Format32bppRgb : PixelFormat.Format24bppRgb;
            int stride = ((width * bitCount / 8) + 3) & ~3;
            byte[] frame = new byte[stride * height];

            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, format);
            try
            {
                // A DIB stores its rows bottom-up.
                for (int y = 0; y < height; y++)
                {
                    IntPtr row = new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride);
                    Marshal.Copy(row, frame, (height - 1 - y) * stride, Math.Min(stride, Math.Abs(data.Stride)));
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }

            IntPtr buffer = Marshal.AllocHGlobal(frame.Length);
            try
            {
                Marshal.Copy(frame, 0, buffer, frame.Length);
                int result = Avi.AVIStreamWrite(aviStream, countFrames, 1, buffer, frame.Length, Avi.AVIIF_KEYFRAME, 0, 0);
                if (result != 0)
                    throw new Exception("Exception in VideoStreamWrite: " + result.ToString());
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }

            countFrames++;
        }
    }
}
