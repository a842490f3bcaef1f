// Stand-in for ExportVf12Avi, the native converter that decodes the frames of recorded .VF1 files
// into one AVI. No codec is here: a .VF1 file of the engine stand-in holds the span it covers
// (From=/To= lines), and each added file gives the frames of that span within the export range as
// the engine stand-in plays them back (320x240 RGB, one each 200 ms, grey level following the
// time), written through the AVI stand-in.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using Teldalia.Client.Shared.Export.AVI;

namespace Teldalia.Client.Shared.Export
{
    public class ExportVf12Avi : IDisposable
    {
        public enum TVAAddType
        {
            Init,
            Add,
            Finalize,
            Cancel
        }

        const int FrameInterval = 200, FrameWidth = 320, FrameHeight = 240;

        private AviManager aviManager;
        private VideoStream videoStream;
        private string aviPath;
        private DateTime startTime;
        private DateTime endTime;

        public void ExportAviAdd_Init(string path, string startTime, string endTime, bool useTimeStamp, string cameraName)
        {
            aviPath = path;
            this.startTime = DateTime.Parse(startTime);
            this.endTime = DateTime.Parse(endTime);
            aviManager = new AviManager(path, false);
            Avi.AVICOMPRESSOPTIONS options = new Avi.AVICOMPRESSOPTIONS();
            options.fccType = (uint)Avi.streamtypeVIDEO;
            videoStream = aviManager.AddVideoStream(options, 1000.0 / FrameInterval, FrameWidth * FrameHeight * 3,
                FrameWidth, FrameHeight, PixelFormat.Format24bppRgb, 0);
        }

        public void ExportAviAdd_Add(string vf1Path)
        {
            DateTime from = DateTime.MinValue, to = DateTime.MinValue;
            foreach (string line in File.ReadAllLines(vf1Path))
            {
                if (line.StartsWith("From=")) from = DateTime.Parse(line.Substring(5), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToLocalTime();
                if (line.StartsWith("To=")) to = DateTime.Parse(line.Substring(3), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToLocalTime();
            }
            if (from < startTime) from = startTime;
            if (to > endTime) to = endTime;

            using (Bitmap frame = new Bitmap(FrameWidth, FrameHeight, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(frame))
            {
                for (DateTime time = from; time <= to; time = time.AddMilliseconds(FrameInterval))
                {
                    int grey = (int)(time.TimeOfDay.TotalSeconds % 256);
                    g.Clear(Color.FromArgb(grey, grey, grey));
                    videoStream.AddFrame(frame);
                }
            }
        }

        public void ExportAviAdd_Finalize()
        {
            if (aviManager != null)
                aviManager.Close();
            aviManager = null;
        }

        /// <summary>
        /// Closes and removes the unfinished AVI.
        /// </summary>
        public void ExportAviAdd_Cancel()
        {
            ExportAviAdd_Finalize();
            if (aviPath != null && File.Exists(aviPath))
                File.Delete(aviPath);
        }

        public void Dispose()
        {
            ExportAviAdd_Finalize();
        }
    }
}
