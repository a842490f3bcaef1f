/*
 * Decodes file-system and recording notifications from an IVideoParameters bag into typed,
 * read-only event objects. EventIDs lists the eight kinds, and each is decoded by the nested class
 * of the same name. Every class derives from BaseFileSystemEvent, which reads FileSystemID first;
 * the derived constructor then reads its own keys. These classes have no Convert factory or
 * EventHandler delegate, so callers build them with the constructors directly.
 */
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;

using System;
using Teldalia.Common.Entities;

namespace Teldalia.Common.VideoSystem.Events
{
    public class EventOfRecord
    {
        public enum EventIDs
        {
            RecordingStatusChanged = 0,
            RecordingDriveChanged = 1,
            FileDeleted = 2,
            DirectoryDeleted = 3,
            FileAdded = 4,
            DirectoryAdded = 5,
            StorageLoading = 6,
            StorageLoaded = 7,
        }

        #region Definitions
        public class BaseFileSystemEvent
        {
            /// <summary>
            /// Identifies the file system that raised the event; the base constructor sets it
            /// before any derived field is read.
            /// </summary>
            public readonly int FileSystemID;
            public BaseFileSystemEvent(IVideoParameters parameters)
            {
                this.FileSystemID = parameters.GetAsInteger("FileSystemID");
            }
        }
        #endregion

        #region FileSystem
        public class RecordingStatusChanged : BaseFileSystemEvent
        {
            public readonly int DeviceID;
            public readonly bool IsStarted;
            public readonly bool IsManualRecordStarted;
            public readonly bool IsAlarm;
            public readonly BasicTypes.RecordSaveMode SaveMode;
            public readonly int NormalStartedCount;
            public readonly EventTypeEnum EventType;
            public readonly int EventDeviceID;

            public RecordingStatusChanged(IVideoParameters parameters) : base(parameters)
            {
                this.DeviceID = parameters.GetAsInteger("DeviceID");
                this.IsStarted = parameters.GetAsBoolean("IsStarted");
                this.IsManualRecordStarted = parameters.GetAsBoolean("IsManualRecordStarted");
                this.IsAlarm = parameters.GetAsBoolean("IsAlarm");
                // SaveMode is narrowed to byte before the enum cast, so only the low 8 bits
                // survive: an incoming 258 becomes 2.
                this.SaveMode = (BasicTypes.RecordSaveMode)(byte)parameters.GetAsInteger("SaveMode");
                this.NormalStartedCount = parameters.GetAsInteger("NormalStartedCount");
                // EventType is cast straight from the integer with no range check, so a number
                // outside EventTypeEnum is kept as an unnamed enum value rather than rejected.
                this.EventType = (EventTypeEnum)parameters.GetAsInteger("EventType");
                this.EventDeviceID= parameters.GetAsInteger("EventDeviceID");
            }
        }

        public class RecordingDriveChanged : BaseFileSystemEvent
        {
            /// <summary>
            /// Both drive names are kept exactly as the strings sent, so a handler sees both sides
            /// of the change.
            /// </summary>
            public readonly string CurrentDrive;
            public readonly string PreviousDrive;

            public RecordingDriveChanged(IVideoParameters parameters) : base(parameters)
            {
                this.CurrentDrive = parameters.GetAsString("CurrentDrive");
                this.PreviousDrive = parameters.GetAsString("PreviousDrive");
            }
        }

        public class FileDeleted : BaseFileSystemEvent
        {
            public readonly string Filename;

            public FileDeleted(IVideoParameters parameters) : base(parameters)
            {
                this.Filename = parameters.GetAsString("Filename");
            }
        }

        public class FileAdded : BaseFileSystemEvent
        {
            public readonly string Filename;
            public FileAdded(IVideoParameters parameters) : base(parameters)
            {
                this.Filename = parameters.GetAsString("Filename");
            }
        }

        public class DirectoryDeleted : BaseFileSystemEvent
        {
            /// <summary>
            /// Directoryname is read from the key Path, not Directoryname; DirectoryAdded,
            /// StorageLoading and StorageLoaded use the same Path key.
            /// </summary>
            public readonly string Directoryname;
            public readonly int DeletedFileCount;
            public readonly long DeletedFileSize;

            public DirectoryDeleted(IVideoParameters parameters) : base(parameters)
            {
                this.Directoryname = parameters.GetAsString("Path");
                this.DeletedFileCount = parameters.GetAsInteger("DeletedFileCount");
                // DeletedFileSize is read with GetAsInt64, so byte totals above the 32-bit range
                // used for the file count still fit.
                this.DeletedFileSize = parameters.GetAsInt64("DeletedFileSize");
            }
        }

        public class DirectoryAdded : BaseFileSystemEvent
        {
            public readonly string Directoryname;
            public DirectoryAdded(IVideoParameters parameters) : base(parameters)
            {
                this.Directoryname = parameters.GetAsString("Path");
            }
        }

        public class StorageLoading : BaseFileSystemEvent
        {
            public readonly int StorageID;
            public readonly string RootPath;
            public readonly BasicTypes.FileSystemScanMode ScanMode;

            public StorageLoading(IVideoParameters parameters) : base(parameters)
            {
                this.StorageID = parameters.GetAsInteger("StorageID");
                this.RootPath = parameters.GetAsString("Path");
                // FullScan, converted to int with Convert.ToInt32, is the fallback passed to
                // SafeParameter, and the integer result is cast back to the enum; StorageLoaded
                // repeats the same step.
                this.ScanMode = (BasicTypes.FileSystemScanMode)SafeParameter.AsInteger(parameters, "ScanMode", System.Convert.ToInt32(BasicTypes.FileSystemScanMode.FullScan));
            }
        }

        public class StorageLoaded : BaseFileSystemEvent
        {
            public readonly int StorageID;
            public readonly string RootPath;
            /// <summary>
            /// Folder and file counts are 32-bit, while RecordedSize is read with GetAsInt64 so
            /// that byte totals beyond the int range fit.
            /// </summary>
            public readonly int FolderCount;
            public readonly long RecordedSize;
            public readonly int FileCount;
            public readonly BasicTypes.FileSystemScanMode ScanMode;
            public StorageLoaded(IVideoParameters parameters) : base(parameters)
            {
                this.StorageID = parameters.GetAsInteger("StorageID");
                this.RootPath = parameters.GetAsString("Path");
                this.FolderCount = parameters.GetAsInteger("FolderCount");
                this.FileCount = parameters.GetAsInteger("FileCount");
                this.RecordedSize = parameters.GetAsInt64("RecordedSize");
                this.ScanMode = (BasicTypes.FileSystemScanMode)SafeParameter.AsInteger(parameters, "ScanMode", System.Convert.ToInt32(BasicTypes.FileSystemScanMode.FullScan));

            }
        }
        #endregion
    }
}
