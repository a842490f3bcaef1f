/*
 * Holds the limits the recording statistics classes test against, plus CheckedTime, the moment up
 * to which elapsed-time warnings are measured, and serializes them all with CheckedTime stored as
 * ticks.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.VideoSystem.Types
{
	[Serializable]
	public class RecordingStatisticsThreshold : ISerializable
	{
		/// <summary>
		/// Set to the UTC time of construction and never refreshed here, so a reused threshold
		/// keeps measuring to that moment unless a caller reassigns it.
		/// </summary>
		public DateTime	CheckedTime = DateTime.UtcNow;

		/// <summary>
		/// Of these, RecordingLostPercentValue, WritingFailDuration and RecordSignalLossDuration
		/// are read by RecordingDeviceStatistics, where a value of zero or less turns that warning
		/// off.
		/// </summary>
		public int RecordingHoursValue;
		public int RecordingHoursDuration;
		public int DiskWritingBPSValue;
		public int DiskWritingBPSDuration;
		public int RecordingLostPercentValue;
		public int RecordingLossPercentDuration;
		public int WritingFailDuration;
		public int RecordSignalLossDuration;

		/// <summary>
		/// Default Ctor.
		/// </summary>
		public RecordingStatisticsThreshold()
		{
		}

		/// <summary>
		/// Construct using serialized data.
		/// </summary>
		/// <param name="info">serialized data</param>
		/// <param name="context">streaming context</param>
		public RecordingStatisticsThreshold(SerializationInfo info, StreamingContext context)
		{
			// Rebuilding from ticks yields DateTimeKind.Unspecified, so CheckedTime loses its UTC
			// kind after a round trip.
			CheckedTime = new DateTime(info.GetInt64("CheckedTime"));
			RecordingHoursValue = info.GetInt32("RecordingHoursValue");
			RecordingHoursDuration = info.GetInt32("RecordingHoursDuration");
			DiskWritingBPSValue = info.GetInt32("DiskWritingBPSValue");
			DiskWritingBPSDuration = info.GetInt32("DiskWritingBPSDuration");
			RecordingLostPercentValue = info.GetInt32("RecordingLostPercentValue");
			RecordingLossPercentDuration = info.GetInt32("RecordingLossPercentDuration");
			WritingFailDuration = info.GetInt32("WritingFailDuration");
			RecordSignalLossDuration = info.GetInt32("RecordSignalLossDuration");
		}

		/// <summary>
		/// called by .NET Framework system to return serialized object data.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Keys must match those the serialization constructor reads.
			info.AddValue("CheckedTime", CheckedTime.Ticks);
			info.AddValue("RecordingHoursValue", RecordingHoursValue);
			info.AddValue("RecordingHoursDuration", RecordingHoursDuration);
			info.AddValue("DiskWritingBPSValue", DiskWritingBPSValue);
			info.AddValue("DiskWritingBPSDuration", DiskWritingBPSDuration);
			info.AddValue("RecordingLostPercentValue", RecordingLostPercentValue);
			info.AddValue("RecordingLossPercentDuration", RecordingLossPercentDuration);
			info.AddValue("WritingFailDuration", WritingFailDuration);
			info.AddValue("RecordSignalLossDuration", RecordSignalLossDuration);
		}
	}
}
