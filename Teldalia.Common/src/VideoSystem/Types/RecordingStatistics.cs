using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml.Serialization;

using Teldalia.Common.Watchdog;
using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Common.VideoSystem.Types
{
    /// <summary>
    /// Data class to share the retort recording inside status of the system
    /// Total recording speed, recording enough calculation time, and check device/store list and have information of each device/store
    /// Serializable class for transmission of the network is built-in wherein and Clone() method it can copy an object.
    /// Maximum/minimum/threshold value of each item used at Watchdog it will grasp the current data dynamically in real time and wherein will include an item that represents.
    /// </summary>
    [Serializable]
    public class RecordingStatistics
        : IHealthData, ISerializable
    {
        #region Fields

        /// <summary>
        /// Recording Device Statistics (Key = DeviceID, Value = RecordingDeviceStatistics)
        /// </summary>
        private Dictionary<int, RecordingDeviceStatistics> _recordingDeviceStatistics = new Dictionary<int, RecordingDeviceStatistics>();

        /// <summary>
        /// Recording Storage Statistics (Key = StorageID, Value = RecordingStorageStatistics)
        /// </summary>
        private Dictionary<int, RecordingStorageStatistics> _recordingStorageStatistics = new Dictionary<int, RecordingStorageStatistics>();

        #endregion


        /// <summary>
        /// Recorded bitrate (BPS)
        /// </summary>
        public long TotalDiskWritingBPS;

        /// <summary>
        /// Recording available time
        /// </summary>
        public long ForecastRecordingHours;

        /// <summary>
        /// Total disk capacity (in bytes)
        /// </summary>
        public long TotalDiskSpace;

        /// <summary>
        /// Free disk capacity (unit: bytes)
        /// </summary>
        public long FreeDiskSpace;

        /// <summary>
        /// We have a complate saving space. (unit: bytes)
        /// </summary>
        public long RecordedSpace;


        /// <summary>
        /// Recording Device Statistics
        /// </summary>
        public List<RecordingDeviceStatistics> Devices = new List<RecordingDeviceStatistics>();

        /// <summary>
        /// Recording Storage Statistics
        /// </summary>
        public List<RecordingStorageStatistics> Storages = new List<RecordingStorageStatistics>();

        /// <summary>
        /// Watchdog Threshold
        /// </summary>
        public RecordingStatisticsThreshold Threshold = new RecordingStatisticsThreshold();


        /// <summary>
        /// Returns true if Recording Hours is less than Watchdog recording threshold. (Note : threshold of 0 and excludes posterior examination of the day)
        /// </summary>
        public bool IsRecordingSpaceWarning { get { return ForecastRecordingHours < Threshold.RecordingHoursValue && Threshold.RecordingHoursValue != 0; } }

        /// <summary>
        /// Returns true if Writing Speed is less than Watchdog disk writing threshold. (Note : threshold of 0 and excludes posterior examination of the day)
        /// </summary>
        public bool IsDiskWritingSpeedWarning { get { return TotalDiskWritingBPS < Threshold.DiskWritingBPSValue && Threshold.DiskWritingBPSValue != 0; } }


        #region Initializer

        /// <summary>
        /// C'tor
        /// </summary>
        public RecordingStatistics()
        {
        }

        /// <summary>
        /// C'tor - generate data, store, device based on the configuration file (can loop create multiple)
        /// </summary>
        public RecordingStatistics(IVideoParameters parameters)
        {
            // Status parameters for each device, store get 
            for (int i = 0; parameters.IsContainValue(string.Format("Device[{0}].DeviceID", i)); ++i)
            {
                // The loop stops at the first index with no DeviceID key, so Device[0], Device[1]
                // and Device[3] yield two devices. Storages below are scanned the same way.
                RecordingDeviceStatistics s = new RecordingDeviceStatistics(parameters, i);
                Devices.Add(s);
                // Dictionary.Add throws ArgumentException on a repeated DeviceID, after the entry
                // has already gone into Devices.
                _recordingDeviceStatistics.Add(s.DeviceID, s);
            }

            // Status parameters for each device, store get 
            for (int i = 0; parameters.IsContainValue(string.Format("Storage[{0}].StorageID", i)); ++i)
            {
                RecordingStorageStatistics s = new RecordingStorageStatistics(parameters, i);
                Storages.Add(s);
                _recordingStorageStatistics.Add(s.StorageID, s);
            }

            // This constructor leaves Threshold at its default instance and does not call
            // SetThreshold on the devices or storages, unlike the serialization constructor.
            TotalDiskWritingBPS = parameters.GetAsInt64("TotalDiskWritingBPS");
            ForecastRecordingHours = parameters.GetAsInt64("ForecastRecordingHours");
            TotalDiskSpace = parameters.GetAsInt64("TotalDiskSpace");
            FreeDiskSpace = parameters.GetAsInt64("FreeDiskSpace");
            RecordedSpace = parameters.GetAsInt64("RecordedSpace");
        }

        /// <summary>
        /// C'tor - serialization method, called from teh network stream indirectly
        /// </summary>
        public RecordingStatistics(SerializationInfo info, StreamingContext context)
        {
            // Field initializers still run for this constructor, so both dictionaries start empty
            // and are rebuilt from the lists below. They are never written to the stream.
            TotalDiskWritingBPS = info.GetInt64("TotalDiskWritingBPS");
            ForecastRecordingHours = info.GetInt64("ForecastRecordingHours");
            TotalDiskSpace = info.GetInt64("TotalDiskSpace");
            FreeDiskSpace = info.GetInt64("FreeDiskSpace");
            RecordedSpace = info.GetInt64("RecordedSpace");

            // Read before the lists so that every device and storage receives this same Threshold
            // instance through SetThreshold.
            Threshold = (RecordingStatisticsThreshold)info.GetValue("Threshold", typeof(RecordingStatisticsThreshold));

            Devices = (List<RecordingDeviceStatistics>)info.GetValue("Devices", typeof(List<RecordingDeviceStatistics>));
            foreach (RecordingDeviceStatistics d in Devices)
            {
                // A repeated DeviceID in the stream makes Add throw and fails deserialization.
                _recordingDeviceStatistics.Add(d.DeviceID, d);
                d.SetThreshold(Threshold);
            }

            Storages = (List<RecordingStorageStatistics>)info.GetValue("Storages", typeof(List<RecordingStorageStatistics>));
            foreach (RecordingStorageStatistics s in Storages)
            {
                _recordingStorageStatistics.Add(s.StorageID, s);
                s.SetThreshold(Threshold);
            }
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Serialization method, called from the stream over the network
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each key must match the name read in the serialization constructor. A renamed key
            // makes GetInt64 or GetValue throw SerializationException.
            info.AddValue("TotalDiskWritingBPS", TotalDiskWritingBPS);
            info.AddValue("ForecastRecordingHours", ForecastRecordingHours);
            info.AddValue("TotalDiskSpace", TotalDiskSpace);
            info.AddValue("FreeDiskSpace", FreeDiskSpace);
            info.AddValue("RecordedSpace", RecordedSpace);
            info.AddValue("Devices", Devices);
            info.AddValue("Storages", Storages);
            info.AddValue("Threshold", Threshold);
        }

        /// <summary>
        /// Finds Recording Device with given DeviceID and returns it.
        /// If there's no matched RecorindgDevice, this method will return null.
        /// </summary>
        /// <param name="deviceID">Device ID</param>
        /// <returns>Returns Found RecordingDeviceStatistics. (null if not found.)</returns>
        public RecordingDeviceStatistics GetRecordingDeviceStatistics(int deviceID)
        {
            // An unknown ID gives null rather than an exception.
            if (_recordingDeviceStatistics.ContainsKey(deviceID))
                return _recordingDeviceStatistics[deviceID];

            return null;
        }

        /// <summary>
        /// Finds Recording Storage with given StorageID and returns it.
        /// If there's no matched RecorindgStorage, this method will return null.
        /// </summary>
        /// <param name="storageID">Storage ID</param>
        /// <returns>Returns Found RecordingStorageStatistics. (null if not found.)</returns>
        public RecordingStorageStatistics GetRecordingStorageStatistics(int storageID)
        {
            if (_recordingStorageStatistics.ContainsKey(storageID))
                return _recordingStorageStatistics[storageID];

            return null;
        }

        /// <summary>
        /// Copies itself and returns it as a new instance.
        /// </summary>
        public RecordingStatistics Clone()
        {
            // A deep copy made by serializing through GetObjectData and reading back through the
            // serialization constructor. The lists, their entries and Threshold become new
            // objects, and the lookups are rebuilt. Every contained type must be serializable, or
            // Serialize throws SerializationException.
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream m = new MemoryStream();

            bf.Serialize(m, this);
            // Rewinds the stream; without this, Deserialize starts at the end and throws.
            m.Position = 0;
            
            return (RecordingStatistics)bf.Deserialize(m);
        }

        #endregion
    }
}
