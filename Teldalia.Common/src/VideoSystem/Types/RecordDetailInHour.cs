/*
 * Keeps one device's recording detail for a single hour as 3600 per-second slots counted from
 * BaseTime in UTC. UpdateTime merges a query result. It widens the first and last recorded times,
 * writes the result's entries into the slots, rebuilds the summary at the last used resolution and
 * adds the result's totals. Readers get either the per-second array itself or a summary of coarser
 * buckets. That summary is rebuilt whenever a different resolution is asked for and reused while
 * the same one is asked again.
 */
using System;

using Teldalia.Common.Generic;

namespace Teldalia.Common.VideoSystem.Types
{
	public class RecordDetailInHour
	{
		/// <summary>
		/// Buckets for _summaryType; null until the first summary is built, and replaced by a new
		/// array on each rebuild, so arrays handed out earlier keep their old contents.
		/// </summary>
		private RecordDetailData[] _recordDetailSummary;
        private RecordDetailData[] _recordDetailInSec = new RecordDetailData[3600];

        private int _deviceID;
        private DateTime _baseTime;
        private DateTime _firstTime;
        private DateTime _lastTime;
        private BasicTypes.TimeResolution _summaryType = BasicTypes.TimeResolution.PerSecond;

        private bool _isFirstLastTimeSet;

        private int _totalFileCount;
        private int _totalFrameCount;
        private Int64 _totalRecordedSize;


        /// <summary>
        /// The base time string is parsed by BasicTypes.StringToDateTime and held in UTC; the range
        /// checks below measure offsets from it.
        /// </summary>
        public RecordDetailInHour(int deviceID, string baseTime)
		{
            _deviceID = deviceID;
            _baseTime = BasicTypes.StringToDateTime(baseTime).ToUniversalTime();
        }


        #region Properties

        public int DeviceID
		{
			get { return _deviceID; }
        }
        public DateTime BaseTime
		{
            get { return _baseTime; }
        }
        public DateTime LocalBaseTime
        {
            get { return Utilities.ChangeLocalTime(_baseTime); }
        }
        public DateTime FirstTime
        {
            get { return _firstTime; }
        }
        public DateTime LastTime
        {
            get { return _lastTime; }
        }
        public int TotalFileCount
        {
            get { return _totalFileCount; }
        }
        public int TotalFrameCount
        {
            get { return _totalFrameCount; }
        }
        public Int64 TotalRecordedSize
        {
            get { return _totalRecordedSize; }
        }
        /// <summary>
        /// Returns the live per-second array rather than a copy, so changes made through it show in
        /// later reads and in summaries built afterwards.
        /// </summary>
        public RecordDetailData[] RecordDetailInSeconds
        {
            get { return _recordDetailInSec; }
        }
        #endregion Properties



        /// <summary>
        /// Subtracts a result's totals, the reverse of the additions at the end of
        /// IncludeRecordInfo; the per-second slots are left as they are.
        /// </summary>
        private void ExecuteRecordInfo(RecordDetailTaskResult recordInfo)
        {
            _totalFrameCount -= recordInfo.TotalFrameCount;
            _totalFileCount -= recordInfo.TotalFileCount;
            _totalRecordedSize -= recordInfo.TotalRecordedSize;
        }

        /// <summary>
        /// Each time info fills a run of slots starting at FromSeconds, whose length is the numeric
        /// value of the result's TimeResolution. FromSeconds plus that length must not exceed 3600,
        /// or the index runs past the array. Later results overwrite any slots they share with
        /// earlier ones.
        /// </summary>
        private void IncludeRecordInfo(RecordDetailTaskResult recordInfo)
		{
            foreach (RecordDetailTimeInfo timeInfo in recordInfo.TimeInfos)
            {
                for (int i = 0; i < (int)recordInfo.TimeResolution; i++)
                {
                    int index = timeInfo.FromSeconds + i;
                    _recordDetailInSec[index].MaxMotionLevel = (byte)timeInfo.MaxMotionLevel;
                    _recordDetailInSec[index].FrameCount = (ushort)timeInfo.FrameCount;
                    _recordDetailInSec[index].SaveType = (BasicTypes.RecordSaveMaks)timeInfo.SaveType;
                }
            }
            // Rebuilds the summary at the resolution last requested, so the cached summary matches
            // the new slots.
            UpdateSummaryDatas(_summaryType);
            // This result's totals are added to the totals already held.
            _totalFrameCount += recordInfo.TotalFrameCount;
            _totalFileCount += recordInfo.TotalFileCount;
            _totalRecordedSize += recordInfo.TotalRecordedSize;
        }




		/// <summary>
		/// Entry point for merging a result: the first and last times are widened to cover it, then
		/// its data is written in.
		/// </summary>
		protected void UpdateTime(RecordDetailTaskResult recordInfo)
		{
            DateTime tmpStart;
            DateTime tmpEnd;
            DateTime recordInfoStartTime = recordInfo.GetStartOfTime();
            tmpStart = recordInfoStartTime.ToUniversalTime();
            tmpEnd = recordInfo.GetEndOfTime().ToUniversalTime();
            
            // The first result sets both times outright; later results only move the first time
            // earlier or the last time later.
            if (!_isFirstLastTimeSet)
            {
                _isFirstLastTimeSet = true;

                _firstTime = tmpStart;
                _lastTime = tmpEnd;
            }
            else
            {
                if (tmpStart < _firstTime)
                {
                    _firstTime = tmpStart;
                }

                if (tmpEnd > _lastTime)
                {
                    _lastTime = tmpEnd;
                }
            }


            IncludeRecordInfo(recordInfo);
        }

        /// <summary>
        /// Builds 3600 / step buckets. Each bucket ORs the save-type bits of its seconds, sums
        /// their frame counts and keeps their highest motion level. With PerMinute the step is 60,
        /// giving 60 buckets, and bucket 2 covers seconds 120 to 179. The chosen resolution becomes
        /// the cached one.
        /// </summary>
        private RecordDetailData[] UpdateSummaryDatas(BasicTypes.TimeResolution timeResolution)
		{
            int size = 0;
            int secondStep = GetSecondStep(timeResolution);
            size = _recordDetailInSec.Length / secondStep;
            _summaryType = timeResolution;

            _recordDetailSummary = new RecordDetailData[size];
            for (int index = 0; index < size; index++)
            {
                int fromSec = index * secondStep;
                int toSec = fromSec + secondStep;
                for (int secIndex = fromSec; secIndex < toSec; secIndex++)
                {
                    _recordDetailSummary[index].SaveType = (BasicTypes.RecordSaveMaks)((ushort)_recordDetailSummary[index].SaveType | (ushort)_recordDetailInSec[secIndex].SaveType);
                    _recordDetailSummary[index].FrameCount += _recordDetailInSec[secIndex].FrameCount;
                    if (_recordDetailInSec[secIndex].MaxMotionLevel > _recordDetailSummary[index].MaxMotionLevel)
                    {
                        _recordDetailSummary[index].MaxMotionLevel = _recordDetailInSec[secIndex].MaxMotionLevel;
                    }
                }
            }

            return _recordDetailSummary;
        }


        /// <summary>
        /// Seconds per bucket; an unlisted resolution falls back to 1, and both hour-based
        /// resolutions give a single bucket for the hour.
        /// </summary>
        private int GetSecondStep(BasicTypes.TimeResolution resolution)
		{
            switch (resolution)
            {
                case BasicTypes.TimeResolution.PerSecond:       return 1;
                case BasicTypes.TimeResolution.Per10Second:     return 10;
                case BasicTypes.TimeResolution.PerMinute:       return 60;
                case BasicTypes.TimeResolution.Per10Minute:     return 600;
                case BasicTypes.TimeResolution.Per30Minute:     return 1800;
                case BasicTypes.TimeResolution.PerHour:         return 3600;
                case BasicTypes.TimeResolution.Per6Hour:        return 3600;
            }
            return 1;
        }

        #region Get Methods


		public bool IsRecordDataExists(DateTime dateTime)
		{
			// The offset is in seconds from BaseTime. Offsets outside the hour are rejected here.
			TimeSpan timeSpan = dateTime.ToUniversalTime() - _baseTime;
            if (timeSpan.TotalSeconds < 0.0 || timeSpan.TotalSeconds >= 3600.0)
			{
				return false;
            }
            // Reads the slot for the offset, truncated to the whole second.
            return _recordDetailInSec[(int)timeSpan.TotalSeconds].SaveType != BasicTypes.RecordSaveMaks.NoRecording;
        }
		public bool IsRecordedDataExistsInTimeRange(DateTime firstTime, DateTime lastTime)
		{
			TimeSpan firstOffset = firstTime.ToUniversalTime() - _baseTime;
			TimeSpan lastOffset = lastTime.ToUniversalTime() - _baseTime;
			// Clamps the half-open range [startSecond, endSecond) to the hour. For example, 00:30 to 01:10
			// relative to BaseTime scans seconds 1800..3599.
			int startSecond = (int)firstOffset.TotalSeconds;
			int endSecond = (int)lastOffset.TotalSeconds;
			if (startSecond < 0)
			{
				startSecond = 0;
			}
			if (endSecond >= 3600)
			{
				endSecond = 3600;
			}
			for (int i = startSecond; i < endSecond; i++)
			{
                if ((ushort)_recordDetailInSec[i].SaveType != 0)
                {
                    return true;
                }
			}
			return false;
		}

        /// <summary>
        /// Picks the bucket from the minute and second of dateTime as given, without converting it
        /// to UTC or measuring it from BaseTime.
        /// </summary>
        public RecordDetailData GetRecordDetailData(BasicTypes.TimeResolution timeResolution, DateTime dateTime)
		{
			return GetRecordDetailDatas(timeResolution)[CalcDetailDataIndex(timeResolution, dateTime)];
        }
        /// <summary>
        /// PerSecond returns the raw slots. Another resolution reuses the cached summary only when
        /// it matches; otherwise the summary is rebuilt and becomes the new cache.
        /// </summary>
        public RecordDetailData[] GetRecordDetailDatas(BasicTypes.TimeResolution timeResolution)
        {
            if (timeResolution == BasicTypes.TimeResolution.PerSecond)
            {
                return _recordDetailInSec;
            }
            if (_summaryType == timeResolution)
            {
                return _recordDetailSummary;
            }
            return UpdateSummaryDatas(timeResolution);
        }
        /// <summary>
        /// Derives the bucket index from the time's minute and second: at 10:12:34, PerSecond gives
        /// 12*60+34 = 754 and Per10Second gives 12*6+3 = 75. An unlisted resolution gives -1.
        /// </summary>
        public int CalcDetailDataIndex(BasicTypes.TimeResolution timeResolution, DateTime dateTime)
		{
            switch (timeResolution)
            {
                case BasicTypes.TimeResolution.PerSecond:
                    return dateTime.Minute * 60 + dateTime.Second;
                case BasicTypes.TimeResolution.Per10Second:
                    return dateTime.Minute * 6 + dateTime.Second / 10;
                case BasicTypes.TimeResolution.PerMinute:
                    return dateTime.Minute;
                case BasicTypes.TimeResolution.Per10Minute:
                    return dateTime.Minute / 10;
                case BasicTypes.TimeResolution.Per30Minute:
                    return dateTime.Minute / 30;
                case BasicTypes.TimeResolution.PerHour:
                case BasicTypes.TimeResolution.Per6Hour:
                    return 0;
            }
            return -1;
        }
        #endregion Get Methods
    }
}
