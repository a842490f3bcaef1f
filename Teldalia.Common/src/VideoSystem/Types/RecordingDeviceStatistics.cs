/*
 * Snapshot of one recording device's connection, signal, timing, disk error and throughput
 * figures, filled either from IVideoParameters keys under a Device[n]. prefix or from serialized
 * data, and written back by GetObjectData with every DateTime stored as ticks. Three warning
 * properties compare these figures with a RecordingStatisticsThreshold attached by SetThreshold,
 * measuring elapsed time up to its CheckedTime. The threshold is not serialized, so a new or
 * deserialized instance starts with a default one whose zero limits keep every warning off until
 * SetThreshold supplies real limits.
 */
using System;
using System.Linq;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Generic;

using BC = Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem.Types
{
	[Serializable]
	public class RecordingDeviceStatistics : ISerializable
	{
		public int DeviceID;
		public bool IsConnected;
		public bool HasSignal;
		public int RecordingStorageID;
		public bool IsContinousRecording;
		public DateTime FirstRecordedTime;
		public DateTime LastRecordedTime;
		public DateTime LastConnectedTime;
		public DateTime LastDisconnectedTime;
		public DateTime LastStreamTime;
		public DateTime LastDiskWritingTime;
		public uint LastDiskIOErrorCode;
		public DateTime LastDiskIOErrorTime;
		public int DiskWritingBPS;
		public int RecordStreamingFPS;
		public long RecordStreamingBPS;
		public int RecordWritingFPS;
		public long RecordWritingBPS;
		public long TotalRecordedSpace;
		public int TotalRecordedHours;

		/// <summary>
		/// Code 0 means no disk error and yields an empty string; any other code is turned into
		/// text by Win32.GetErrorMessage and returned as given, without the trailing
		/// control-character trimming that RecordingStorageStatistics applies.
		/// </summary>
		public string LastDiskIOErrorMessage
		{
			get
			{
				if (LastDiskIOErrorCode == 0)
					return String.Empty;
				else
					return Win32.GetErrorMessage(LastDiskIOErrorCode);
			}
		}

		/// <summary>
		/// Warns when the share of streamed bytes not written exceeds RecordingLostPercentValue; a
		/// non-positive limit, a disconnected device or a non-positive streaming rate returns
		/// false, which also keeps the division below from dividing by zero.
		/// </summary>
		public bool IsWritingPerformanceWarning
		{
			get
			{
				if (_threshold.RecordingLostPercentValue <= 0) return false;	// feature disabled.
				if (!IsConnected) return false;									// not connected.
				if (RecordStreamingBPS <= 0) return false;						// not streaming.

				// Example: streaming 1000 and writing 850 gives (150 * 100) / 1000 = 15, which
				// warns for a limit of 10; Convert.ToInt32 rounds to the nearest integer, and
				// writing above streaming gives a negative ratio that never warns.
				int lostRatio = Convert.ToInt32((float)((RecordStreamingBPS - RecordWritingBPS) * 100) / RecordStreamingBPS);
				return (lostRatio > _threshold.RecordingLostPercentValue);
			}
		}

		/// <summary>
		/// When enabled, a disconnected device or a lost signal warns at once; otherwise only
		/// continuous recording is checked, by the seconds from LastStreamTime to CheckedTime, so a
		/// CheckedTime 30 s after LastStreamTime with a limit of 20 warns.
		/// </summary>
		public bool IsRecordSignalLossWarning
		{
			get
			{
				if (_threshold.RecordSignalLossDuration <= 0) return false;		// feature disabled.
				if (!IsConnected) return true;									// not connected.
				if (!HasSignal) return true;									// signal lost.

				if (IsContinousRecording)
					return (_threshold.CheckedTime - LastStreamTime).TotalSeconds > _threshold.RecordSignalLossDuration;

				return false;
			}
		}

		/// <summary>
		/// Warns during continuous recording when the last disk write is older than
		/// WritingFailDuration seconds at CheckedTime; a LastDiskWritingTime of DateTime.MinValue
		/// counts as unset and never warns. Example: 45 s since the last write with a limit of 30
		/// returns true.
		/// </summary>
		public bool IsWriteFailWarning
		{
			get
			{
				if (_threshold.WritingFailDuration <= 0) return false;				// feature disabled.
				if (!IsContinousRecording) return false;							// not recording.
				if (LastDiskWritingTime == DateTime.MinValue) return false;			// not initialized.

				int sec = Convert.ToInt32((_threshold.CheckedTime - LastDiskWritingTime).TotalSeconds);

				return sec > _threshold.WritingFailDuration;
			}
		}

		/// <summary>
		/// This initializer runs in every constructor, the serialization one included, so the
		/// threshold is never null right after construction.
		/// </summary>
		private RecordingStatisticsThreshold _threshold = new RecordingStatisticsThreshold();

		/// <summary>
		/// Default Ctor.
		/// </summary>
		public RecordingDeviceStatistics()
		{
		}

		/// <summary>
		/// Construct using IVideoParameters and Index.
		/// </summary>
		/// <param name="parameters">parameter object from which statistics data to be extracted.</param>
		/// <param name="index">index of the device statistics to be extracted.</param>
		public RecordingDeviceStatistics(IVideoParameters parameters, int index)
		{
			// Every key is read under this prefix, e.g. index 3 reads Device[3].DeviceID.
			string prefix = string.Format("Device[{0}].", index);

			DeviceID = parameters.GetAsInteger(prefix + "DeviceID");
			IsConnected = parameters.GetAsBoolean(prefix + "IsConnected");
			HasSignal = parameters.GetAsBoolean(prefix + "HasSignal");
			RecordingStorageID = parameters.GetAsInteger(prefix + "RecordingStorageID");

			IsContinousRecording = parameters.GetAsBoolean(prefix + "IsContinousRecording");
			// Times arrive as strings and are parsed by BC.StringToDateTime.
			FirstRecordedTime = BC.StringToDateTime(parameters.GetAsString(prefix + "FirstRecordedTime"));
			LastRecordedTime = BC.StringToDateTime(parameters.GetAsString(prefix + "LastRecordedTime"));
			LastConnectedTime = BC.StringToDateTime(parameters.GetAsString(prefix + "LastConnectedTime"));
			LastDisconnectedTime = BC.StringToDateTime(parameters.GetAsString(prefix + "LastDisconnectedTime"));
			LastStreamTime = BC.StringToDateTime(parameters.GetAsString(prefix + "LastStreamTime"));
			LastDiskWritingTime = BC.StringToDateTime(parameters.GetAsString(prefix + "LastDiskWritingTime"));
			// The error code is read as an int and cast to uint to match the field; the throughput
			// and space figures below are read with GetAsInt64 where the field is long.
			LastDiskIOErrorCode = (uint)parameters.GetAsInteger(prefix + "LastDiskIOErrorCode");
			LastDiskIOErrorTime = BC.StringToDateTime(parameters.GetAsString(prefix + "LastDiskIOErrorTime"));
			DiskWritingBPS = parameters.GetAsInteger(prefix + "DiskWritingBPS");
			RecordStreamingFPS = parameters.GetAsInteger(prefix + "RecordStreamingFPS");
			RecordStreamingBPS = parameters.GetAsInt64(prefix + "RecordStreamingBPS");
			RecordWritingFPS = parameters.GetAsInteger(prefix + "RecordWritingFPS");
			RecordWritingBPS = parameters.GetAsInt64(prefix + "RecordWritingBPS");
			TotalRecordedSpace = parameters.GetAsInt64(prefix + "TotalRecordedSpace");
			TotalRecordedHours = parameters.GetAsInteger(prefix + "TotalRecordedHours");
		}

		/// <summary>
		/// Construct using serialized data.
		/// </summary>
		/// <param name="info">serialized data</param>
		/// <param name="context">streaming context</param>
		public RecordingDeviceStatistics(SerializationInfo info, StreamingContext context)
		{
			// Reads the same keys and types that GetObjectData writes; times are rebuilt from
			// ticks, so their DateTimeKind comes back as Unspecified whatever it was before.
			DeviceID = info.GetInt32("DeviceID");
			IsConnected = info.GetBoolean("IsConnected");
			HasSignal = info.GetBoolean("HasSignal");
			RecordingStorageID = info.GetInt32("RecordingStorageID");
			IsContinousRecording = info.GetBoolean("IsContinousRecording");
			FirstRecordedTime = new DateTime(info.GetInt64("FirstRecordedTime"));
			LastRecordedTime = new DateTime(info.GetInt64("LastRecordedTime"));
			LastConnectedTime = new DateTime(info.GetInt64("LastConnectedTime"));
			LastDisconnectedTime = new DateTime(info.GetInt64("LastDisconnectedTime"));
			LastStreamTime = new DateTime(info.GetInt64("LastStreamTime"));
			LastDiskWritingTime = new DateTime(info.GetInt64("LastDiskWritingTime"));
			LastDiskIOErrorCode = info.GetUInt32("LastDiskIOErrorCode");
			LastDiskIOErrorTime = new DateTime(info.GetInt64("LastDiskIOErrorTime"));
			DiskWritingBPS = info.GetInt32("DiskWritingBPS");
			RecordStreamingFPS = info.GetInt32("RecordStreamingFPS");
			RecordStreamingBPS = info.GetInt64("RecordStreamingBPS");
			RecordWritingFPS = info.GetInt32("RecordWritingFPS");
			RecordWritingBPS = info.GetInt64("RecordWritingBPS");
			TotalRecordedSpace = info.GetInt64("TotalRecordedSpace");
			TotalRecordedHours = info.GetInt32("TotalRecordedHours");
		}

		/// <summary>
		/// called by .NET Framework system to return serialized object data.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Key names and value types here must stay in step with the serialization constructor,
			// which reads these same keys with GetInt32, GetInt64, GetBoolean and GetUInt32;
			// renaming one breaks reading data written under the old name.
			info.AddValue("DeviceID", DeviceID);
			info.AddValue("IsConnected", IsConnected);
			info.AddValue("HasSignal", HasSignal);
			info.AddValue("RecordingStorageID", RecordingStorageID);
			info.AddValue("IsContinousRecording", IsContinousRecording);
			info.AddValue("FirstRecordedTime", FirstRecordedTime.Ticks);
			info.AddValue("LastRecordedTime", LastRecordedTime.Ticks);
			info.AddValue("LastConnectedTime", LastConnectedTime.Ticks);
			info.AddValue("LastDisconnectedTime", LastDisconnectedTime.Ticks);
			info.AddValue("LastStreamTime", LastStreamTime.Ticks);
			info.AddValue("LastDiskWritingTime", LastDiskWritingTime.Ticks);
			info.AddValue("LastDiskIOErrorCode", LastDiskIOErrorCode);
			info.AddValue("LastDiskIOErrorTime", LastDiskIOErrorTime.Ticks);
			info.AddValue("DiskWritingBPS", DiskWritingBPS);
			info.AddValue("RecordStreamingFPS", RecordStreamingFPS);
			info.AddValue("RecordStreamingBPS", RecordStreamingBPS);
			info.AddValue("RecordWritingFPS", RecordWritingFPS);
			info.AddValue("RecordWritingBPS", RecordWritingBPS);
			info.AddValue("TotalRecordedSpace", TotalRecordedSpace);
			info.AddValue("TotalRecordedHours", TotalRecordedHours);
		}

		/// <summary>
		/// Keeps the given object by reference, so later changes to it, such as a new CheckedTime,
		/// show up in the warning properties; it must not be null, because each warning property
		/// reads its fields.
		/// </summary>
		public void SetThreshold(RecordingStatisticsThreshold threshold)
		{
			_threshold = threshold;
		}

		/// <summary>
		/// Returns the instance SetThreshold stored, or the default one.
		/// </summary>
		public RecordingStatisticsThreshold GetThreshold()
		{
			return _threshold;
		}
	}
}
