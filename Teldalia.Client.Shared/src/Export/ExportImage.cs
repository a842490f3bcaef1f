using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Writes an image to a file in the given format (JPEG at the given quality) on a worker
    /// thread; ExportFinished tells whether it was written.
    /// </summary>
    public class ExportImage
    {
        private readonly string targetPath;
        private readonly ImageFormat format;
        private readonly int quality;
        private readonly Image sourceImage;

        public event ExportFinishEventHandler ExportFinished;

        public ExportImage(string targetPath, ImageFormat format, int quality, Image sourceImage)
        {
            this.targetPath = targetPath;
            this.format = format;
            this.quality = quality;
            this.sourceImage = sourceImage;
        }

        public string TargetPath { get { return targetPath; } }

        public Image SourceImage { get { return sourceImage; } }

        public void AsyncStartExport()
        {
            Thread thread = new Thread(Export);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Export()
        {
            bool success = false;
            try
            {
                string folder = Path.GetDirectoryName(targetPath);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == format.Guid);
                if (codec != null && format.Guid == ImageFormat.Jpeg.Guid)
                {
                    using (EncoderParameters parameters = new EncoderParameters(1))
                    {
                        parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                        sourceImage.Save(targetPath, codec, parameters);
                    }
                }
                else
                {
                    sourceImage.Save(targetPath, format);
                }
                success = true;
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
            if (ExportFinished != null)
                ExportFinished(this, new ExportFinishEventArgs(success));
        }
    }
}
