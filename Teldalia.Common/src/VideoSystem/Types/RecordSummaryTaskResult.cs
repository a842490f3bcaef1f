/*
 * Parses a native buffer, made of a fixed header followed by packed monthly records, into
 * XML-serializable fields. It expands each record's day and hour bitmasks into a list of time
 * entries. LoadFromPtr reads the header with Marshal.PtrToStructure and derives BaseTime and
 * TimeZone from the header's start time. For day or hour summaries it then passes the bytes after
 * the header to GetArrayOfStruct and walks each record's bits. GetBaseTime relies on BaseTime
 * being filled, and within this class only LoadFromPtr fills it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Teldalia.Common.VideoSystem.Types
{
    [Serializable]
    public class RecordSummaryTaskResult
    {

        /// <summary>
        /// Header layout with explicit byte offsets: two 24-character fixed strings, the summary
        /// type at offset 48, and the byte count of the record area at 52. Marshal.SizeOf of this
        /// struct gives the point where record data begins.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        struct RecordsTimeTaskData
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24), FieldOffset(0)]
            public string StartOfTime;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24), FieldOffset(24)]
            public string EndOfTime;

            [FieldOffset(48)]
            public BasicTypes.SummaryType SummaryType;

            [MarshalAs(UnmanagedType.U4), FieldOffset(52)]
            public uint DataSize;

        };

        /// <summary>
        /// One month of bitmask data. Day holds one bit per day, and Hour holds 32 words indexed by
        /// day, each with one bit per hour. The offsets give 8 bytes of fields plus 32 × 4 array
        /// bytes, so each record takes 136 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        struct RecordSummaryTimeMap
        {
            [MarshalAs(UnmanagedType.U2), FieldOffset(0)]
            public UInt16 Year;

            [MarshalAs(UnmanagedType.U2), FieldOffset(2)]
            public UInt16 Month;

            [MarshalAs(UnmanagedType.U4), FieldOffset(4)]
            public UInt32 Day;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32), FieldOffset(8)]
            public UInt32[] Hour;
        }

        [XmlElement()]
        public BasicTypes.SummaryType SummaryType;

        [XmlElement()]
        public Int32 TaskID;

        [XmlElement()]
        public Guid WorkItemGUID;

        [XmlElement()]
        public string StartOfTime;

        [XmlElement()]
        public string EndOfTime;

        [XmlElement()]
        public string BaseTime;

        [XmlElement()]
        public string TimeZone;

        /// <summary>
        /// LoadFromPtr appends to this list and never clears it, so loading twice into one instance
        /// accumulates entries.
        /// </summary>
        [XmlArray()]
        public List<ReocrdSummaryTimeInfo> summaryInfos = new List<ReocrdSummaryTimeInfo>();

        public DateTime GetBaseTime()
        {
            return BasicTypes.StringToDateTime(BaseTime);
        }

        public void LoadFromPtr(IntPtr data, int dataSize)
        {
            int lengthOfTimeTaskData = Marshal.SizeOf(typeof(RecordsTimeTaskData));
            // A null pointer, or a buffer smaller than the header, returns at once and leaves
            // every field as it was.
            if (data == IntPtr.Zero || dataSize < lengthOfTimeTaskData)
            {
                return;
            }
            RecordsTimeTaskData td = (RecordsTimeTaskData)Marshal.PtrToStructure(data, typeof(RecordsTimeTaskData));
            IntPtr p = new IntPtr(data.ToInt64() + lengthOfTimeTaskData);
            // Bytes left after the header; together with the header's DataSize this caps how far
            // the record parse may read.
            uint availableRecordBytes = (uint)(dataSize - lengthOfTimeTaskData);
            StartOfTime = td.StartOfTime;
            EndOfTime = td.EndOfTime;

            // The zone suffix is found by the first '+', failing that the first '-', failing that
            // the first lowercase 'z'. For a start string ending "T00:00:00+08:00" the '+' is
            // found first and TimeZone becomes "+08:00".
            int index = StartOfTime.IndexOf("+", StringComparison.Ordinal);
            if (index == -1)
            {
                index = StartOfTime.IndexOf("-", StringComparison.Ordinal);
            }
            if (index == -1)
            {
                index = StartOfTime.IndexOf("z", StringComparison.Ordinal);
            }

            // Keeps the first ten characters, the date part, so a StartOfTime shorter than ten
            // characters makes Substring throw. The zone suffix, when found, is appended to form
            // BaseTime.
            BaseTime = td.StartOfTime.Substring(0, 10);

            if (index != -1)
            {
                TimeZone = StartOfTime.Substring(index, StartOfTime.Length - index);
                BaseTime += TimeZone;
            }

            SummaryType = td.SummaryType;

            RecordSummaryTimeMap[] records;

            // Only day and hour summaries have their record data expanded; any other type sets
            // SummaryType and leaves summaryInfos untouched.
            switch (td.SummaryType)
            {
                case BasicTypes.SummaryType.ByDay:
                case BasicTypes.SummaryType.ByHour:
                    #region
                    {
                        // Taking the smaller of the header's DataSize and the bytes actually
                        // supplied keeps every read inside dataSize.
                        records = GetArrayOfStruct(p, Math.Min(td.DataSize, availableRecordBytes));
                        if (records == null)
                        {
                            break;
                        }

                        foreach (RecordSummaryTimeMap info in records)
                        {
                            // A record with Year 0 ends the list, and any records after it are
                            // ignored.
                            if (info.Year == 0)
                            {
                                break;
                            }
                            // BitConverter uses the machine's byte order, and BitArray numbers
                            // bits from the low bit of the first byte, so on little-endian
                            // machines index n is bit n of Day. Index 0 is skipped and days run
                            // from 1 to 31; for example, Day = 0x6 yields days 1 and 2.
                            byte[] array = BitConverter.GetBytes(info.Day);
                            BitArray ba = new BitArray(array);

                            for (UInt16 day = 1; day <= ba.Count - 1; day++)
                            {
                                if (ba[day])
                                {
                                    ReocrdSummaryTimeInfo summaryInfo = new ReocrdSummaryTimeInfo();
                                    summaryInfo.Year = info.Year;
                                    summaryInfo.Month = info.Month;

                                    // Hour[day] is that day's hour mask; with Hour[1] = 0x3, hours
                                    // 0 and 1 are reported for day 1.
                                    byte[] hourArray = BitConverter.GetBytes(info.Hour[day]);
                                    BitArray hourBa = new BitArray(hourArray);
                                    for (UInt16 hour = 0; hour <= hourBa.Count - 1; hour++)
                                    {
                                        if (hourBa[hour])
                                        {
                                            summaryInfo.Day = day;
                                            summaryInfo.Hour = hour;
                                            summaryInfo.TimeZone = TimeZone;
                                            this.summaryInfos.Add(summaryInfo);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                    #endregion

                default:
                    break;
            }
        }

        /// <summary>
        /// Copies dataSize / 136 whole records out of unmanaged memory and drops any trailing
        /// partial record; 300 bytes gives 2 records with 28 bytes unused. Returns null when not
        /// even one record fits, which the caller treats as no data.
        /// </summary>
        RecordSummaryTimeMap[] GetArrayOfStruct(IntPtr pointerToStruct, UInt32 dataSize)
        {
            int sizeOfRecordSummaryTimeMap = Marshal.SizeOf(typeof(RecordSummaryTimeMap));
            int dataCount = Convert.ToInt32(dataSize / sizeOfRecordSummaryTimeMap);
            if (dataCount <= 0)
            {
                return null;
            }
            RecordSummaryTimeMap[] array = new RecordSummaryTimeMap[dataCount];
            
            for (int i = 0; i < dataCount; i++)
            {
                // The offset is computed in 64 bits, so index times record size cannot overflow
                // int.
                IntPtr ptr = new IntPtr(pointerToStruct.ToInt64() + (long)i * sizeOfRecordSummaryTimeMap);
                array[i] = (RecordSummaryTimeMap)Marshal.PtrToStructure(ptr, typeof(RecordSummaryTimeMap));
            }
            return array;
        }
    }
}
