using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Teldalia.Common.Generic;


namespace Teldalia.Common.VideoSystem.Types
{
	/// <summary>
	/// A class for a querying a device list 
	/// </summary>
	[Serializable]
	public class QueryByDeviceList
	{
		private List<int> _deviceList = new List<int>();
		private List<int> _storageServerList = new List<int>();

		/// <summary>
		/// get or set a string for a DeviceList.
		/// </summary>
		public string DeviceList
		{
			// Joins the ids with ';' and drops the trailing separator, so [3, 7] gives "3;7" and
			// an empty list gives "" rather than ";".
			get
			{
				string result = "";
				if (_deviceList.Count > 0)
				{
					foreach (int id in _deviceList)
					{
						result += id.ToString() + ";";
					}
					result = result.Substring(0, result.Length - 1);
				}
				return result;
			}
			set
			{
				// Empty pieces are skipped, so "3;;7;" yields [3, 7]. A null value throws before
				// the list is cleared; a non-numeric piece throws from Convert.ToInt32 after the
				// list was cleared, leaving only the ids parsed so far.
				string[] sl = value.Split(new char[]{';'});
				// Setting replaces the whole list rather than merging, and unlike AddDevice it
				// keeps duplicates such as "3;3".
				_deviceList.Clear();
				foreach (string s in sl)
				{
					if (s != "")
					{
						_deviceList.Add(Convert.ToInt32(s));
					}
				}
			}
		}

		/// <summary>
		/// Adds a deviceID to DeviceList.
		/// </summary>
		/// <param name="deviceID">deviceID</param>
		public void AddDevice(int deviceID)
		{
			// Keeps the list free of duplicates when built through this method.
			if (_deviceList.Contains(deviceID) == false)
			{
				_deviceList.Add(deviceID);
			}
		}

		/// <summary>
		/// Deletes a deviceID from the DeviceList.
		/// </summary>
		/// <param name="deviceID">deviceID</param>
		public void DeleteDevice(int deviceID)
		{
			if (_deviceList.Contains(deviceID) == true)
			{
				_deviceList.Remove(deviceID);
			}
		}

		/// <summary>
		/// Returns  the DeviceList.
		/// </summary>
		public List<int> GetDeviceList()
		{
			// Returns the live list, so changes made by the caller change this query too.
			return _deviceList;
		}

		/// <summary>
		/// Check's whether a specified deviceID is added to the DeviceList.
		/// </summary>
		public bool IsIncludeDevice(int deviceID)
		{
			return _deviceList.Contains(deviceID);
		}

		/// <summary>
		/// Check's whether a current QueryByDeviceList is equals to a specified object.
		/// </summary>
		/// <param name="obj">A object for comparing.</param>
		public override bool Equals(object obj)
		{
			// A null argument or an object of another type is never equal. Only the device list
			// is compared; the storage server list and subclass fields are ignored.
			QueryByDeviceList compareValue = obj as QueryByDeviceList;
			if (compareValue == null)
			{
				return false;
			}

			return Utilities.IsEqualList(this._deviceList, compareValue._deviceList);
		}

		/// <summary>
		/// Returns a hash code for a QueryByDeviceList.
		/// </summary>
		public override int GetHashCode()
		{
			// Combines the distinct device ids regardless of order, so queries that Equals reports
			// as equal hash the same.
			int hash = 0;
			foreach (int id in new HashSet<int>(_deviceList))
			{
				hash ^= id.GetHashCode();
			}
			return hash;
		}
	}

	/// <summary>
	/// Represents a query record summary condition.
	/// </summary>
	[Serializable]
	public class QueryRecordSummaryCondition : QueryByDeviceList
	{
		private BasicTypes.SummaryType _summaryType = BasicTypes.SummaryType.ByHour;
		private int _targetSearchSessionID = 0;
		/// <summary>
		/// The DateTime fields are not serialized directly; XML carries them through the
		/// StartOfTime and EndOfTime string properties, which convert on every get and set.
		/// </summary>
		[XmlIgnore]
		public DateTime StartOfTimeValue;
		[XmlIgnore]
		public DateTime EndOfTimeValue;
		[XmlAttribute]
		public BasicTypes.SummaryType SummaryType
		{
			get { return _summaryType; }
			set { _summaryType = value; }
		}
		[XmlAttribute]
		public string StartOfTime
		{
			get { return BasicTypes.DateTimeToString(this.StartOfTimeValue); }
			set { this.StartOfTimeValue = BasicTypes.StringToDateTime(value); }
		}
		[XmlAttribute]
		public string EndOfTime
		{
			get { return BasicTypes.DateTimeToString(this.EndOfTimeValue); }
			set { this.EndOfTimeValue = BasicTypes.StringToDateTime(value); }
		}
		[XmlAttribute]
		public int TargetSearchSessionID
		{
			get { return _targetSearchSessionID; }
			set { _targetSearchSessionID = value; }
		}
	}

	[Serializable]
	public class QuerySnapshotCondition : QueryByDeviceList
	{
		private int _maxSnapshotCount;
		private int _interval;
		[XmlIgnore]
		public DateTime StartOfTimeValue;
		[XmlIgnore]
		public DateTime EndOfTimeValue;
		[XmlAttribute]
		public string StartOfTime
		{
			get { return BasicTypes.DateTimeToString(this.StartOfTimeValue); }
			set { this.StartOfTimeValue = BasicTypes.StringToDateTime(value); }
		}
		[XmlAttribute]
		public string EndOfTime
		{
			get { return BasicTypes.DateTimeToString(this.EndOfTimeValue); }
			set { this.EndOfTimeValue = BasicTypes.StringToDateTime(value); }
		}

		[XmlAttribute]
		public int MaxSnapshotCount
		{
			get { return _maxSnapshotCount; }
			set { _maxSnapshotCount = value; }
		}
		[XmlAttribute]
		public int Interval
		{
			get { return _interval; }
			set { _interval = value; }
		}
	}

	public class RecordDetailEventArgs : EventArgs
	{
		private List<RecordDetailInHour> _recordDetailList = new List<RecordDetailInHour>();
		public int WorkIndex
		{
			get;
			set;
		}

		public int WorkCount
		{
			get;
			set;
		}


		public int DeviceID
		{
			get { return this.RecordDetailAll.DeviceID; }
		}

		public DateTime Date
		{
			// Date and Hour are taken from BaseTime converted to UTC, so they can differ from the
			// local day and hour of the recording.
			get { return this.RecordDetailAll.BaseTime.ToUniversalTime().Date; }
		}

		public int Hour
		{
			get { return this.RecordDetailAll.BaseTime.ToUniversalTime().Hour; }
		}
		public DateTime FirstRecordedTime
		{
			get { return this.RecordDetailAll.FirstTime; }
		}
		public DateTime LastRecordedTime
		{
			get { return this.RecordDetailAll.LastTime; }
		}
		public Guid WorkItemGUID
		{
			get;
			set;
		}

		public RecordDetailInHour RecordDetailAll
		{
			get;
			set;
		}
		public RecordDetailTaskResult RecordDetailEachDrive
		{
			get;
			set;
		}

		public bool IsCompleted
		{
			// Completion means the last work item has been reported, so WorkIndex is expected to
			// count up to WorkCount.
			get { return (WorkIndex == WorkCount); }
		}
	}

	public class RecordDetailLoadedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Represents a record detail's time information.
	/// </summary>
	/// <remarks>
	/// If has a record detail that as frameCount is 0 then is ignored.
	/// </remarks>
	[Serializable]
	[XmlTypeAttribute(TypeName = "RecordDetailTaskResult")] 
	public class RecordDetailTaskResult
	{
		/// <summary>
		/// Represents a frameData using bytetype.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1)]
		private struct RecordDetailFrameDataByte
		{
			public byte FrameCount;
			public BasicTypes.RecordSaveMaks SaveType;
			public byte AvgMotionLevel;
			public byte MaxMotionLevel;
		}

		/// <summary>
		/// Represents a frameData structure using DWORDType.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1)]
		private struct RecordDetailFrameDataDWord
		{
			public uint FrameCount;
			public BasicTypes.RecordSaveMaks SaveType;
			public byte AvgMotionLevel;
			public byte MaxMotionLevel;
		}

		/// <summary>
		/// Represents a existed record detail frameData and detail informations.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Pack=1)]
		private struct RecordDetailTaskData
		{
			[FieldOffset(0)]
			public int StorageID;
			[FieldOffset(4)]
			public int DriveNo;
			[FieldOffset(8)]
			public int DeviceID;
			[MarshalAs(UnmanagedType.U4)]
			[FieldOffset(12)]
			public uint FolderID;
			[FieldOffset(16)]
			public int Bias;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=24)] 
			[FieldOffset(20)]
			public string StartOfTime;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=24)] 
			[FieldOffset(44)]
			public string EndOfTime;
			[FieldOffset(68)]
			public int TotalFrameCount;
			[MarshalAs(UnmanagedType.U4)]
			[FieldOffset(72)]
			public uint TotalRecordedSize;
			[FieldOffset(76)]
			public int TotalFileCount;
			[FieldOffset(80)]
			public BasicTypes.TimeResolution TimeResolution;
		}

		/// <summary>
		/// Represents a existed record detail DWORD frameData structure and detail informations by minutes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct RecordDetailTaskDataMinute
		{
			/// <summary>
			/// 60 entries cover one hour at one per minute. The other layouts follow the same rule:
			/// 3600 per second, 360 per 10 seconds, 6 per 10 minutes, 2 per 30 minutes and 1 per
			/// hour.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=60)]
			public RecordDetailFrameDataDWord[] Data;
		}

		/// <summary>
		/// Represents a existed record detail byte frameData structure and detail informations by seconds.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct RecordDetailTaskDataSecond
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=3600)]
			public RecordDetailFrameDataByte[] Data;
		}

		/// <summary>
		/// Represents a existed record detail DWORD frameData structure and detail informations by 10 seconds.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct RecordDetailTaskData10Seconds
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=360)]
			public RecordDetailFrameDataDWord[] Data;
		}

		/// <summary>
		/// Represents a existed record detail DWORD frameData structure and detail informations by 10 minutes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct RecordDetailTaskData10Minutes
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
			public RecordDetailFrameDataDWord[] Data;
		}

		/// <summary>
		/// Represents a existed record detail DWORD frameData structure and detail informations by 30 minutes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct RecordDetailTaskData30Minutes
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
			public RecordDetailFrameDataDWord[] Data;
		}

		/// <summary>
		/// Represents a existed record detail DWORD frameData structure and detail informations by hour.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		private struct RecordDetailTaskDataHour
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=1)]
			public RecordDetailFrameDataDWord[] Data;
		}


		[XmlArray()]
		public List<RecordDetailTimeInfo> TimeInfos = new List<RecordDetailTimeInfo>();
		public BasicTypes.TimeResolution TimeResolution = BasicTypes.TimeResolution.PerSecond;
		[XmlAttribute]
		public int DeviceID;
		[XmlAttribute]
		public int DriveNo;
		[XmlAttribute]
		public string BaseTime;
		[XmlAttribute]
		public string StartOfTime;
		[XmlAttribute]
		public string EndOfTime;
		[XmlAttribute]
		public int TotalFileCount;
		[XmlAttribute]
		public int TotalFrameCount;
		[XmlAttribute]
		public long TotalRecordedSize;
		[XmlAttribute]
		public int StorageID;
		[XmlAttribute]
		public uint FolderID;
		[XmlAttribute]
		public string RecordPath;

		public DateTime GetStartOfTime()
		{
			return BasicTypes.StringToDateTime(this.StartOfTime);
		}

		public DateTime GetEndOfTime()
		{
			return BasicTypes.StringToDateTime(this.EndOfTime);
		}

		public DateTime GetBaseTime()
		{
			return BasicTypes.StringToDateTime(this.BaseTime);
		}

		/// <summary>
		/// The buffer holds a fixed header followed directly by the frame array whose length and
		/// layout depend on TimeResolution. dataSize is not checked, so the buffer must hold the
		/// full array for that resolution.
		/// </summary>
		public void LoadFromPtr(IntPtr data, int dataSize)
		{
			RecordDetailTaskData frameData = (RecordDetailTaskData)Marshal.PtrToStructure(data, typeof(RecordDetailTaskData));
			IntPtr sd = (new IntPtr(data.ToInt64()+Marshal.SizeOf(frameData)));
			IEnumerable<RecordDetailFrameDataDWord> datalist = null;

			// Clearing first makes repeated loads replace the intervals rather than append to
			// them.
			this.TimeInfos.Clear();

			// base data set
			this.DeviceID = frameData.DeviceID;
			this.DriveNo = frameData.DriveNo;
			this.StartOfTime = frameData.StartOfTime;
			this.EndOfTime = frameData.EndOfTime;
			this.StorageID = frameData.StorageID;
			this.FolderID = frameData.FolderID;
			this.TotalFileCount = frameData.TotalFileCount;
			this.TotalFrameCount = frameData.TotalFrameCount;
			this.TotalRecordedSize = frameData.TotalRecordedSize;


			// The offset suffix is located by '+', then by '-' from index 10 on so the date
			// separators are skipped, then by 'Z'. For "2020-01-02T03:04:05+09:00" the offset part
			// is "+09:00".
			int dateTimeOffsetPosition = this.StartOfTime.IndexOf("+", System.StringComparison.Ordinal);
			if(dateTimeOffsetPosition == -1)
			{
				dateTimeOffsetPosition = this.StartOfTime.IndexOf("-", Math.Min(10, this.StartOfTime.Length), System.StringComparison.Ordinal);
			}
			if(dateTimeOffsetPosition == -1)
			{
				dateTimeOffsetPosition = this.StartOfTime.IndexOf("Z", System.StringComparison.Ordinal);
			}

			// BaseTime keeps only the 10-character date plus any offset, such as
			// "2020-01-02+09:00". A StartOfTime shorter than 10 characters throws here.
			this.BaseTime = frameData.StartOfTime.Substring(0, 10);
			if(dateTimeOffsetPosition != -1)
			{
				this.BaseTime += this.StartOfTime.Substring(dateTimeOffsetPosition, this.StartOfTime.Length - dateTimeOffsetPosition);
			}

			this.TimeResolution = frameData.TimeResolution;
			// An unknown resolution loads no intervals but still keeps the header fields.
			switch (frameData.TimeResolution) 
			{
				case BasicTypes.TimeResolution.PerSecond :
				{
					RecordDetailTaskDataSecond datas = (RecordDetailTaskDataSecond)Marshal.PtrToStructure(sd, typeof(RecordDetailTaskDataSecond));
				
					int index = 0;
					foreach(RecordDetailFrameDataByte frame in datas.Data)
					{
						// Empty intervals are left out, so TimeInfos lists only intervals that
						// hold frames, and a list index cannot be used as a time position.
						if(frame.FrameCount > 0)
						{
							RecordDetailTimeInfo detailTimeInfo = new RecordDetailTimeInfo();
							// In per-second data the array index is itself the second offset from
							// the start of the hour.
							detailTimeInfo.FromSeconds = index;
							detailTimeInfo.FrameCount = frame.FrameCount;						
							detailTimeInfo.MaxMotionLevel = frame.MaxMotionLevel;
							detailTimeInfo.AvgMotionLevel = frame.AvgMotionLevel;
							detailTimeInfo.SaveType = (ushort)frame.SaveType;

							this.TimeInfos.Add(detailTimeInfo);
						}
						index++;
					}
					break;
				}
				case BasicTypes.TimeResolution.Per10Second :
				{
					RecordDetailTaskData10Seconds datas = (RecordDetailTaskData10Seconds)Marshal.PtrToStructure(sd, typeof(RecordDetailTaskData10Seconds));
				
					datalist = datas.Data;
					break;
				}
				case BasicTypes.TimeResolution.PerMinute:
				{
					RecordDetailTaskDataMinute datas = (RecordDetailTaskDataMinute)Marshal.PtrToStructure(sd, typeof(RecordDetailTaskDataMinute));
					datalist = datas.Data;
					break;
				}
				case BasicTypes.TimeResolution.Per10Minute:
				{
					RecordDetailTaskData10Minutes datas = (RecordDetailTaskData10Minutes)Marshal.PtrToStructure(sd, typeof(RecordDetailTaskData10Minutes));
					datalist = datas.Data;
					break;
				}
				case BasicTypes.TimeResolution.Per30Minute:
				{
					RecordDetailTaskData30Minutes datas = (RecordDetailTaskData30Minutes)Marshal.PtrToStructure(sd, typeof(RecordDetailTaskData30Minutes));
					datalist = datas.Data;
					break;
				}
				case BasicTypes.TimeResolution.PerHour:
				{
					RecordDetailTaskDataHour datas = (RecordDetailTaskDataHour)Marshal.PtrToStructure(sd, typeof(RecordDetailTaskDataHour));
					datalist = datas.Data;
					break;
				}
			}

			if (datalist != null) 
			{
				int index = 0;
				foreach(RecordDetailFrameDataDWord frame in datalist)
				{
					if(frame.FrameCount > 0)
					{
						RecordDetailTimeInfo detailTimeInfo = new RecordDetailTimeInfo();
						detailTimeInfo.FromSeconds = index;
						detailTimeInfo.FrameCount = (int)frame.FrameCount;						
						detailTimeInfo.MaxMotionLevel = frame.MaxMotionLevel;
						detailTimeInfo.AvgMotionLevel = frame.AvgMotionLevel;
						detailTimeInfo.SaveType = (ushort)frame.SaveType;

						this.TimeInfos.Add(detailTimeInfo);
					}
					// The next line assumes each TimeResolution value equals its interval length
					// in seconds. With 10-minute data, for example, entries start at 0, 600, 1200
					// and so on.
					index += (int)frameData.TimeResolution;
				}
			}
		}

	}

	/// <summary>
	/// Represents a otherDevice's playback information.
	/// </summary>
	[Serializable]
	[XmlTypeAttribute(TypeName = "TimeInfo")] 
	public class RecordDetailTimeInfo
	{
		[XmlAttribute]
		public int FromSeconds;

		[XmlAttribute]
		public int FrameCount;

		[XmlAttribute]
		public int AvgMotionLevel;

		[XmlAttribute]
		public int MaxMotionLevel;
		
		[XmlAttribute]
		public ushort SaveType;
	}
}
