// Stands in for Emgu.CV.Image<TColor, TDepth> (Emgu CV): an image of byte channels (Gray: one,
// Bgr: blue, green, red) held in Data[row, column, channel], made from a Bitmap, resized, cropped,
// drawn on and turned back into a Bitmap with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public class Image<TColor, TDepth> : IDisposable
        where TColor : struct, IColor
    {
        private readonly byte[,,] data;

        public Image(int width, int height)
        {
            data = new byte[height, width, new TColor().Dimension];
        }

        /// <summary>
        /// The bitmap's pixels: a grey image takes their luminance.
        /// </summary>
        public Image(Bitmap bitmap)
            : this(bitmap.Width, bitmap.Height)
        {
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[bitmap.Width * 3];
                int channels = NumberOfChannels;
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Marshal.Copy(new IntPtr(bits.Scan0.ToInt64() + (long)y * bits.Stride), row, 0, row.Length);
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        byte b = row[x * 3], g = row[x * 3 + 1], r = row[x * 3 + 2];
                        if (channels == 1)
                            data[y, x, 0] = (byte)((r * 299 + g * 587 + b * 114) / 1000);
                        else
                        {
                            data[y, x, 0] = b;
                            data[y, x, 1] = g;
                            data[y, x, 2] = r;
                        }
                    }
                }
            }
            finally
            {
                bitmap.UnlockBits(bits);
            }
        }

        public byte[,,] Data { get { return data; } }
        public int Width { get { return data.GetLength(1); } }
        public int Height { get { return data.GetLength(0); } }
        public int NumberOfChannels { get { return data.GetLength(2); } }

        public Image<TColor, TDepth> Resize(int width, int height, INTER interpolationType)
        {
            using (Bitmap source = ToBitmap())
            using (Bitmap resized = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(resized))
                {
                    g.InterpolationMode = interpolationType == INTER.CV_INTER_NN ? InterpolationMode.NearestNeighbor
                        : interpolationType == INTER.CV_INTER_CUBIC ? InterpolationMode.HighQualityBicubic : InterpolationMode.Bilinear;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(source, new Rectangle(0, 0, width, height));
                }
                return new Image<TColor, TDepth>(resized);
            }
        }

        /// <summary>
        /// The part of the image inside the rectangle (clipped to the image).
        /// </summary>
        public Image<TColor, TDepth> Copy(Rectangle roi)
        {
            roi.Intersect(new Rectangle(0, 0, Width, Height));
            Image<TColor, TDepth> copy = new Image<TColor, TDepth>(roi.Width, roi.Height);
            int channels = NumberOfChannels;
            for (int y = 0; y < roi.Height; y++)
                for (int x = 0; x < roi.Width; x++)
                    for (int c = 0; c < channels; c++)
                        copy.data[y, x, c] = data[roi.Y + y, roi.X + x, c];
            return copy;
        }

        /// <summary>
        /// Draws the outline of the rectangle in the colour, thickness pixels wide.
        /// </summary>
        public void Draw(Rectangle rect, TColor color, int thickness)
        {
            double[] values = color.Channels;
            int channels = NumberOfChannels;
            for (int y = rect.Top; y < rect.Bottom; y++)
            {
                for (int x = rect.Left; x < rect.Right; x++)
                {
                    if (x < 0 || y < 0 || x >= Width || y >= Height) continue;
                    bool edge = x - rect.Left < thickness || rect.Right - 1 - x < thickness
                        || y - rect.Top < thickness || rect.Bottom - 1 - y < thickness;
                    if (!edge) continue;
                    for (int c = 0; c < channels; c++)
                        data[y, x, c] = (byte)Math.Max(0, Math.Min(255, values[Math.Min(c, values.Length - 1)]));
                }
            }
        }

        public Bitmap ToBitmap()
        {
            Bitmap bitmap = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[Width * 3];
                int channels = NumberOfChannels;
                for (int y = 0; y < Height; y++)
                {
                    for (int x = 0; x < Width; x++)
                    {
                        row[x * 3] = data[y, x, 0];
                        row[x * 3 + 1] = data[y, x, channels == 1 ? 0 : 1];
                        row[x * 3 + 2] = data[y, x, channels == 1 ? 0 : 2];
                    }
                    Marshal.Copy(row, 0, new IntPtr(bits.Scan0.ToInt64() + (long)y * bits.Stride), row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(bits);
            }
            return bitmap;
        }

        public void Dispose()
        {
        }
    }
}
