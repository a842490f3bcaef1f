/*
 * Holds the storage part of the report: the overall space and recording-day figures, the recorded
 * time range as strings, and the per-path storage list. The range strings are converted when read,
 * and the health checker copies the converted range into its record's recording start and end.
 */
using System;
using System.Xml.Serialization;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.InteropServer.HealthCheck
{
    [Serializable]
    [XmlRoot("StorageStatus")]
    public class DSIStorageStatus
    {
        string _workingPath;
        long _totalSpace;
        long _freeSpace;
        int _recordDays;
        string _recordFrom;
        string _recordTo;
        int _storageErrorCount;
        DSIStorages _storages = new DSIStorages();

        public DSIStorageStatus()
        {
        }

        public string WorkingPath
        {
            get { return _workingPath; }
            set { _workingPath = value; }
        }

        public long TotalSpace
        {
            get { return _totalSpace; }
            set { _totalSpace = value; }
        }

        public long FreeSpace
        {
            get { return _freeSpace; }
            set { _freeSpace = value; }
        }

        public int RecordDays
        {
            get { return _recordDays; }
            set { _recordDays = value; }
        }

        public string RecordFrom
        {
            get { return _recordFrom; }
            set { _recordFrom = value; }
        }

        /// <summary>
        /// A null or empty string gives DateTime.MinValue, which the record then receives as its
        /// recording start; otherwise BasicTypes.StringToDateTime parses the text.
        /// </summary>
        public DateTime RecordFromDateTime
        {
            get {
                if (string.IsNullOrEmpty(RecordFrom))
                    return DateTime.MinValue;
                return BasicTypes.StringToDateTime(RecordFrom);
            }
        }

        public string RecordTo
        {
            get { return _recordTo; }
            set { _recordTo = value; }
        }

        /// <summary>
        /// Converted the same way as RecordFromDateTime; the result becomes the record's recording
        /// end.
        /// </summary>
        public DateTime RecordToDateTime
        {
            get {
                if (string.IsNullOrEmpty(RecordTo))
                    return DateTime.MinValue;
                return BasicTypes.StringToDateTime(RecordTo);
            }
        }

        public int StorageErrorCount
        {
            get { return _storageErrorCount; }
            set { _storageErrorCount = value; }
        }

        /// <summary>
        /// The list starts empty, so when a report has no Storages element the checker's loop over
        /// it runs zero times instead of failing on null.
        /// </summary>
        [XmlArray("Storages")]
        [XmlArrayItem("Storage")]
        public DSIStorages Storages
        {
            get { return _storages; }
            set { _storages = value; }
        }
    }
}
