/*
 * Holds the settings for one image export as a mutable set of properties, each reading and writing
 * its backing field directly with no checks, so a caller builds it with the empty constructor,
 * sets what it needs, and leaves the rest at the field defaults.
 */
namespace Teldalia.Client.Shared.Pages
{
    public class ExportImageOption
    {
        private string filePath;
        /// <summary>
        /// Starts as null until a caller assigns it; no default format is chosen here.
        /// </summary>
        private System.Drawing.Imaging.ImageFormat imageFormat;
        /// <summary>
        /// Starts as true, so the watermark stays on unless a caller turns it off.
        /// </summary>
        private bool useWatermark = true;
        private string watermarkKey;
        /// <summary>
        /// Starts at 100, and the setter stores any long as given, with no clamping to a range.
        /// </summary>
        private long quality = 100;
        private bool afterOpenFolder;

        public ExportImageOption()
        {
        }

        public string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                filePath = value;
            }
        }
        public System.Drawing.Imaging.ImageFormat ImageFormat
        {
            get
            {
                return imageFormat;
            }
            set
            {
                imageFormat = value;
            }
        }


        public bool UseWatermark
        {
            get
            {
                return useWatermark;
            }
            set
            {
                useWatermark = value;
            }
        }

        public string WatermarkKey
        {
            get
            {
                return watermarkKey;
            }
            set
            {
                watermarkKey = value;
            }
        }

        public long Quality
        {
            get
            {
                return quality;
            }
            set
            {
                quality = value;
            }
        }

        public bool AfterOpenFolder
        {
            get
            {
                return afterOpenFolder;
            }
            set
            {
                afterOpenFolder = value;
            }
        }
    }
}
