using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Archive (backup) export: expiry, the viewer copied beside it and the record files found for
    /// each device.
    /// </summary>
    [Serializable]
    public class ArchiveFormatOption : ExportOption
    {
        private bool useExpiredDay;
        private int expiredDay;
        private bool includeViewer;
        private Dictionary<int, List<RecordFileInformations>> fileInformations = new Dictionary<int, List<RecordFileInformations>>();

        public ArchiveFormatOption()
            : base()
        {
        }

        public bool UseExpiredDay
        {
            get { return useExpiredDay; }
            set { useExpiredDay = value; }
        }

        public int ExpiredDay
        {
            get { return expiredDay; }
            set { expiredDay = value; }
        }

        public bool IncludeViewer
        {
            get { return includeViewer; }
            set { includeViewer = value; }
        }

        /// <summary>
        /// Keeps the record files a search found for the device, replacing earlier ones.
        /// </summary>
        public void SetFileInformations(int deviceID, List<RecordFileInformations> informations)
        {
            fileInformations[deviceID] = informations;
        }
    }
}
