using System;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;

namespace Teldalia.Client.Shared.ExtractFeature
{
    /// <summary>
    /// Finds a patch of an earlier frame again in the current frame, for PTZ calibration: where it
    /// now lies (pan/tilt) and how far the picture has zoomed towards it (zoom). Each search also
    /// returns the frame in colour with the match framed in red, to be shown.
    /// </summary>
    public static class DrawMatches
    {
        /// <summary>
        /// Mean grey difference per pixel above which a patch is taken as not found.
        /// </summary>
        private const double MaxDifference = 40;
        private const int Coarse = 4;

        /// <summary>
        /// lenX, lenY: the centre of the place in image that best matches the template, or both 0
        /// when nothing matches.
        /// </summary>
        public static Image<Bgr, byte> FindPanTiltValue(Image<Gray, byte> template, Image<Gray, byte> image, out int lenX, out int lenY)
        {
            lenX = 0;
            lenY = 0;
            Image<Bgr, byte> result = ToColor(image);
            if (template.Width > image.Width || template.Height > image.Height)
                return result;

            // a coarse search over every Coarse-th place and pixel, then a fine one around the best
            int bestX = 0, bestY = 0;
            double best = double.MaxValue;
            for (int y = 0; y <= image.Height - template.Height; y += Coarse)
                for (int x = 0; x <= image.Width - template.Width; x += Coarse)
                {
                    double difference = Difference(template, image, x, y, Coarse);
                    if (difference < best) { best = difference; bestX = x; bestY = y; }
                }
            int coarseX = bestX, coarseY = bestY;
            best = double.MaxValue;
            for (int y = Math.Max(0, coarseY - Coarse); y <= Math.Min(image.Height - template.Height, coarseY + Coarse); y++)
                for (int x = Math.Max(0, coarseX - Coarse); x <= Math.Min(image.Width - template.Width, coarseX + Coarse); x++)
                {
                    double difference = Difference(template, image, x, y, 1);
                    if (difference < best) { best = difference; bestX = x; bestY = y; }
                }
            if (best > MaxDifference)
                return result;

            lenX = bestX + template.Width / 2;
            lenY = bestY + template.Height / 2;
            result.Draw(new Rectangle(bestX, bestY, template.Width, template.Height), new Bgr(0, 0, 255), 2);
            return result;
        }

        /// <summary>
        /// The template is the centre of an earlier frame enlarged to the size it would have at
        /// twice the magnification. lenZoom: how far the image has come to that magnification, in
        /// percent (50 at the magnification of the earlier frame, 100 at twice it), or 0 when the
        /// template is found at no size.
        /// </summary>
        public static Image<Bgr, byte> FindZoomValue(Image<Gray, byte> template, Image<Gray, byte> image, out int lenZoom)
        {
            lenZoom = 0;
            Image<Bgr, byte> result = ToColor(image);
            double best = double.MaxValue;
            int bestWidth = 0;
            // centre crops of the image from half its width to all of it, each brought to the
            // template's size
            for (int width = image.Width / 2; width <= image.Width; width += Math.Max(1, image.Width / 64))
            {
                int height = width * image.Height / image.Width;
                Rectangle crop = new Rectangle((image.Width - width) / 2, (image.Height - height) / 2, width, height);
                using (Image<Gray, byte> part = image.Copy(crop))
                using (Image<Gray, byte> sized = part.Resize(template.Width, template.Height, Emgu.CV.CvEnum.INTER.CV_INTER_LINEAR))
                {
                    double difference = Difference(template, sized, 0, 0, 2);
                    if (difference < best) { best = difference; bestWidth = width; }
                }
            }
            if (best > MaxDifference)
                return result;

            lenZoom = (int)Math.Round(100.0 * bestWidth / image.Width);
            int bestHeight = bestWidth * image.Height / image.Width;
            result.Draw(new Rectangle((image.Width - bestWidth) / 2, (image.Height - bestHeight) / 2, bestWidth, bestHeight), new Bgr(0, 0, 255), 2);
            return result;
        }

        /// <summary>
        /// Mean absolute grey difference between the template and the image at (left, top),
        /// sampling every step-th pixel.
        /// </summary>
        private static double Difference(Image<Gray, byte> template, Image<Gray, byte> image, int left, int top, int step)
        {
            byte[,,] t = template.Data, i = image.Data;
            long sum = 0;
            int count = 0;
            for (int y = 0; y < template.Height; y += step)
                for (int x = 0; x < template.Width; x += step)
                {
                    sum += Math.Abs(t[y, x, 0] - i[top + y, left + x, 0]);
                    count++;
                }
            return count == 0 ? double.MaxValue : (double)sum / count;
        }

        private static Image<Bgr, byte> ToColor(Image<Gray, byte> image)
        {
            using (Bitmap bitmap = image.ToBitmap())
                return new Image<Bgr, byte>(bitmap);
        }
    }
}
