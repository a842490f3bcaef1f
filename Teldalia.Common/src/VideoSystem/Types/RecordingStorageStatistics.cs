/*
 * Snapshot of one recording storage: its path, drive type and readiness, plug and recording times,
 * last disk I/O error, space figures and temperature, exposed through plain get/set properties for
 * IStorageStatus. It is filled either from IVideoParameters keys under a Storage[n]. prefix or
 * from serialized data, and GetObjectData writes the same keys with times as ticks and the drive
 * type as an int. SetThreshold attaches a RecordingStatisticsThreshold, which is not serialized.
 */
using System;
using System.Linq;
using System.Text;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.IO;

using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Generic;

using BC = Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem.Types
{
	[Serializable]
	public class RecordingStorageStatistics : ISerializable, IStorageStatus
	{
		/// <summary>
		/// Backing fields; the constructors and GetObjectData use these directly rather than the
		/// property setters.
		/// </summary>
		private int				_StorageID;
		private string			_StoragePath;
		private DriveType		_DriveType;
		private bool			_IsDriveReady;
		private DateTime		_DrivePlugedTime;
		private DateTime		_DriveUnplugedTime;
		private DateTime		_FirstRecordedTime;
		private DateTime		_LastRecordedTime;
		private uint			_LastDiskIOErrorCode;
		private DateTime		_LastDiskIOErrorTime;
		private long			_TotalDiskSpace;
		private long			_FreeDiskSpace;
		private long			_MaxRecordingSpace;
		private long			_RecordedSpace;
		private int				_DiskTemperature;


		public int StorageID
		{
			get { return _StorageID; }
			set { _StorageID = value; }
		}

		public string StoragePath
		{
			get { return _StoragePath; }
			set { _StoragePath = value; }
		}

		/// <summary>
		/// System.IO.DriveType, carried as an int when serialized or read from parameters.
		/// </summary>
		public DriveType DriveType
		{
			get { return _DriveType; }
			set { _DriveType = value; }
		}

		public bool IsDriveReady
		{
			get { return _IsDriveReady; }
			set { _IsDriveReady = value; }
		}

		public DateTime DrivePlugedTime
		{
			get { return _DrivePlugedTime; }
			set { _DrivePlugedTime = value; }
		}

		public DateTime DriveUnplugedTime
		{
			get { return _DriveUnplugedTime; }
			set { _DriveUnplugedTime = value; }
		}

		public DateTime FirstRecordedTime
		{
			get { return _FirstRecordedTime; }
			set { _FirstRecordedTime = value; }
		}

		public DateTime LastRecordedTime
		{
			get { return _LastRecordedTime; }
			set { _LastRecordedTime = value; }
		}

		public uint LastDiskIOErrorCode
		{
			get { return _LastDiskIOErrorCode; }
			set { _LastDiskIOErrorCode = value; }
		}

		public DateTime LastDiskIOErrorTime
		{
			get { return _LastDiskIOErrorTime; }
			set { _LastDiskIOErrorTime = value; }
		}

		public long TotalDiskSpace
		{
			get { return _TotalDiskSpace; }
			set { _TotalDiskSpace = value; }
		}

		public long FreeDiskSpace
		{
			get { return _FreeDiskSpace; }
			set { _FreeDiskSpace = value; }
		}

		public long MaxRecordingSpace
		{
			get { return _MaxRecordingSpace; }
			set { _MaxRecordingSpace = value; }
		}

		public long RecordedSpace
		{
			get { return _RecordedSpace; }
			set { _RecordedSpace = value; }
		}

		/// <summary>
		/// Only this setter assigns the temperature: both constructors leave it at 0 and
		/// GetObjectData does not write it, so it is not carried through serialization.
		/// </summary>
		public int DiskTemperature
		{
			get { return _DiskTemperature; }
			set { _DiskTemperature = value; }
		}

		/// <summary>
		/// Returns an empty string for code 0; otherwise takes the Win32.GetErrorMessage text and
		/// drops its trailing control characters.
		/// </summary>
		public string LastDiskIOErrorMessage
		{
			get
			{
				if (LastDiskIOErrorCode == 0)
					return String.Empty;
				else
				{
					string message = Win32.GetErrorMessage(LastDiskIOErrorCode);
					// Scans back from the end to the last non-control character: for the text Disk
					// full. followed by CR and LF (length 12), i stops at 9, the period, and
					// Substring(0, 10) keeps Disk full. If the text is empty or all control
					// characters, i ends at -1 and the result is empty.
					int i = message.Length - 1;
					for (; i >= 0; i--)
					{
						if (Char.IsControl(message, i) == false)
							break;
					}

					return message.Substring(0, i + 1);
				}
			}
		}

		/// <summary>
		/// This initializer runs in every constructor, so a deserialized instance also starts with
		/// a fresh default threshold with zero limits.
		/// </summary>
		private RecordingStatisticsThreshold _threshold = new RecordingStatisticsThreshold();

		/// <summary>
		/// Default Ctor.
		/// </summary>
		public RecordingStorageStatistics()
		{
		}

		/// <summary>
		/// Construct using IVideoParameters and Index.
		/// </summary>
		/// <param name="parameters">parameter object from which statistics data to be extracted.</param>
		/// <param name="index">index of the device statistics to be extracted.</param>
		public RecordingStorageStatistics(IVideoParameters parameters, int index)
		{
			// All keys share this prefix, e.g. index 0 reads Storage[0].StoragePath.
			string prefix = string.Format("Storage[{0}].", index);

			_StorageID = parameters.GetAsInteger(prefix + "StorageID");
			_StoragePath = parameters.GetAsString(prefix + "StoragePath");
			// The integer is cast to DriveType with no range check, so any value read is kept as
			// it is.
			_DriveType = (DriveType)parameters.GetAsInteger(prefix + "DriveType");
			_IsDriveReady = parameters.GetAsBoolean(prefix + "IsDriveReady");
			_DrivePlugedTime = BC.StringToDateTime(parameters.GetAsString(prefix + "DrivePlugedTime"));
			_DriveUnplugedTime = BC.StringToDateTime(parameters.GetAsString(prefix + "DriveUnplugedTime"));
			_FirstRecordedTime = BC.StringToDateTime(parameters.GetAsString(prefix + "FirstRecordedTime"));
			_LastRecordedTime = BC.StringToDateTime(parameters.GetAsString(prefix + "LastRecordedTime"));
			// Read as an int and cast to uint to match the field.
			_LastDiskIOErrorCode = (uint)parameters.GetAsInteger(prefix + "LastDiskIOErrorCode");
			_LastDiskIOErrorTime = BC.StringToDateTime(parameters.GetAsString(prefix + "LastDiskIOErrorTime"));
			_TotalDiskSpace = parameters.GetAsInt64(prefix + "TotalDiskSpace");
			_FreeDiskSpace = parameters.GetAsInt64(prefix + "FreeDiskSpace");
			_MaxRecordingSpace = parameters.GetAsInt64(prefix + "MaxRecordingSpace");
			_RecordedSpace = parameters.GetAsInt64(prefix + "RecordedSpace");
		}


		/// <summary>
		/// Construct using serialized data.
		/// </summary>
		/// <param name="info">serialized data</param>
		/// <param name="context">streaming context</param>
		public RecordingStorageStatistics(SerializationInfo info, StreamingContext context)
		{
			// Reads the keys and types GetObjectData writes; times rebuilt from ticks come back
			// with DateTimeKind.Unspecified.
			_StorageID = info.GetInt32("StorageID");
			_StoragePath = info.GetString("StoragePath");
			_DriveType = (DriveType)info.GetInt32("DriveType");
			_IsDriveReady = info.GetBoolean("IsDriveReady");
			_DrivePlugedTime = new DateTime(info.GetInt64("DrivePlugedTime"));
			_DriveUnplugedTime = new DateTime(info.GetInt64("DriveUnplugedTime"));
			_FirstRecordedTime = new DateTime(info.GetInt64("FirstRecordedTime"));
			_LastRecordedTime = new DateTime(info.GetInt64("LastRecordedTime"));
			_LastDiskIOErrorCode = info.GetUInt32("LastDiskIOErrorCode");
			_LastDiskIOErrorTime = new DateTime(info.GetInt64("LastDiskIOErrorTime"));
			_TotalDiskSpace = info.GetInt64("TotalDiskSpace");
			_FreeDiskSpace = info.GetInt64("FreeDiskSpace");
			_MaxRecordingSpace = info.GetInt64("MaxRecordingSpace");
			_RecordedSpace = info.GetInt64("RecordedSpace");
		}


		/// <summary>
		/// called by .NET Framework system to return serialized object data.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Must mirror the serialization constructor key for key; DriveType goes out as an int
			// because it is read back with GetInt32.
			info.AddValue("StorageID", _StorageID);
			info.AddValue("StoragePath", _StoragePath);
			info.AddValue("DriveType", (int)_DriveType);
			info.AddValue("IsDriveReady", _IsDriveReady);
			info.AddValue("DrivePlugedTime", _DrivePlugedTime.Ticks);
			info.AddValue("DriveUnplugedTime", _DriveUnplugedTime.Ticks);
			info.AddValue("FirstRecordedTime", _FirstRecordedTime.Ticks);
			info.AddValue("LastRecordedTime", _LastRecordedTime.Ticks);
			info.AddValue("LastDiskIOErrorCode", _LastDiskIOErrorCode);
			info.AddValue("LastDiskIOErrorTime", _LastDiskIOErrorTime.Ticks);
			info.AddValue("TotalDiskSpace", _TotalDiskSpace);
			info.AddValue("FreeDiskSpace", _FreeDiskSpace);
			info.AddValue("MaxRecordingSpace", _MaxRecordingSpace);
			info.AddValue("RecordedSpace", _RecordedSpace);
		}

		/// <summary>
		/// Keeps the given threshold by reference, replacing the default one.
		/// </summary>
		public void SetThreshold(RecordingStatisticsThreshold threshold)
		{
			_threshold = threshold;
		}

	}	//class RecordingStorageStatistics

}	//namespace Teldalia.Common.VideoSystem.Types
