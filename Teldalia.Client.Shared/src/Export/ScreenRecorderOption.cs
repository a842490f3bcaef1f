using System;
using System.Drawing;
using System.IO;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// How the screen recorder records: the file it writes (TargetPath, in TargetFolder), the
    /// picture size, a screen (ScreenBounds) or one window (TargetWindowHandle), the cursor, the
    /// digital signature and the folder of its working file. Plain settable values, so the option
    /// can be kept between runs.
    /// </summary>
    [Serializable]
    public class ScreenRecorderOption
    {
        public ScreenRecorderOption()
        {
            TargetFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
            TemporaryFolder = Path.GetTempPath();
            Resolution = new Size(1280, 720);
            ShowCursor = true;
        }

        public string TargetPath { get; set; }
        public string TargetFolder { get; set; }
        public string TemporaryFolder { get; set; }
        public Size Resolution { get; set; }
        public RecorderMode RecorderMode { get; set; }
        public Rectangle ScreenBounds { get; set; }
        public int TargetWindowHandle { get; set; }
        public bool ShowCursor { get; set; }
        public bool UseDigitalSignature { get; set; }
        public string SignatureKey { get; set; }
    }
}
