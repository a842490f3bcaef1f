/*
 * Holds the settings for one movie export: the output file path, the AVI compression options, the
 * start and end of the time range, the watermark choice and key, and whether to open the folder
 * afterwards. Each property simply reads or writes its backing field, with no checks.
 */
using System;
using Teldalia.Client.Shared.Export.AVI;

namespace Teldalia.Client.Shared.Pages
{
    public class ExportMovieOption
    {
        private string filePath;
        private Avi.AVICOMPRESSOPTIONS compressOption;
        /// <summary>
        /// Nothing here checks that the start comes before the end.
        /// </summary>
        private DateTime startDateTime;
        private DateTime endDateTime;
        /// <summary>
        /// Watermarking starts switched on, unlike the other flags, so a new option enables it
        /// until it is set to false.
        /// </summary>
        private bool useWatermark = true;
        private string watermarkKey;
        private bool afterOpenFolder;

        public ExportMovieOption()
        {
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public Avi.AVICOMPRESSOPTIONS CompressOption
        {
            get { return compressOption; }
            set { compressOption = value; }
        }

        public DateTime StartDateTime
        {
            get { return startDateTime; }
            set { startDateTime = value; }
        }

        public DateTime EndDateTime
        {
            get { return endDateTime; }
            set { endDateTime = value; }
        }

        public bool UseWatermark
        {
            get { return useWatermark; }
            set { useWatermark = value; }
        }

        public string WatermarkKey
        {
            get { return watermarkKey; }
            set { watermarkKey = value; }
        }

        public bool AfterOpenFolder
        {
            get { return afterOpenFolder; }
            set { afterOpenFolder = value; }
        }
    }
}
