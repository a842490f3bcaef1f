/*
 * Keeps recording summaries for each device in buckets by UTC hour and answers existence and
 * aggregation queries over them. Each bucket is keyed by the hour's UTC time formatted as
 * "yyyyMMddHH". RecordDetailDataStore maps device IDs to a RecordDetailDataOfDevice, creating one
 * on the first Add for a device and forwarding the task result to it. The per-device object tracks
 * the earliest start and latest end seen, finds or creates the hour bucket, and hands the result
 * to the bucket's non-public UpdateTime through reflection. A result with zero recorded size
 * instead resets the first recorded time and drops every bucket keyed before that hour.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;

using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem.Types
{
    /// <summary>
    /// Holds one device's hour buckets plus its first and last recorded times, all in UTC.
    /// </summary>
    public class RecordDetailDataOfDevice
    {
        /// <summary>
        /// DateTime.MinValue means no time has been recorded yet; Add and the store's minimum
        /// searches test for it.
        /// </summary>
        private DateTime _firstRecordedTime = DateTime.MinValue;
        private DateTime _lastRecordedTime = DateTime.MinValue;

        /// <summary>
        /// The key format is fixed-width digits, so comparing keys as strings orders them the same
        /// way as the hours they name.
        /// </summary>
        private Dictionary<string, RecordDetailInHour> _recordDetailWithUtcTime = new Dictionary<string, RecordDetailInHour>();

        public DateTime FirstRecordedTime { get { return _firstRecordedTime; } }
        public DateTime LastRecordedTime { get { return _lastRecordedTime; } }

        public Dictionary<string, RecordDetailInHour> UtcData { get { return _recordDetailWithUtcTime; } }

        /// <summary>
        /// Resolutions of an hour or finer come from the single bucket covering time, Per6Hour
        /// combines six buckets, and any other resolution yields RecordDetailData.Empty.
        /// </summary>
        public RecordDetailData GetRecordDetailData(TimeResolution resolution, DateTime time)
        {
            switch (resolution)
            {
                case TimeResolution.PerSecond:
                case TimeResolution.Per10Second:
                case TimeResolution.PerMinute:
                case TimeResolution.Per10Minute:
                case TimeResolution.Per30Minute:
                case TimeResolution.PerHour:
                    RecordDetailInHour recordDetailInHour = GetRecordStatusInHour(time);
                    if (recordDetailInHour == null)
                        return RecordDetailData.Empty;
                    return recordDetailInHour.GetRecordDetailData(resolution, time);
                case TimeResolution.Per6Hour:
                    RecordDetailData res = new RecordDetailData();
                    // Integer division snaps to the start of the six-hour block; for example, hour
                    // 14 gives 14 / 6 * 6 = 12, so hours 12 through 17 are combined.
                    int fromHour = time.Hour / 6 * 6;
                    int toHour = fromHour + 6;
                    for (int hour = fromHour; hour < toHour; hour++)
                    {
                        // Keeps time's Kind so that GetRecordStatusInHour converts each hour to
                        // UTC the same way it would convert the caller's time.
                        DateTime tempTime = new DateTime(time.Year, time.Month, time.Day, hour, 0, 0, time.Kind);
                        RecordDetailInHour tempDetail = GetRecordStatusInHour(tempTime);
                        if (tempDetail != null)
                        {
                            RecordDetailData tempData = tempDetail.GetRecordDetailData(resolution, tempTime);
                            // Buckets are merged by taking the highest motion level, adding frame
                            // counts and OR-ing the save flags; hours without a bucket add
                            // nothing, so a block with no data returns a freshly constructed
                            // RecordDetailData.
                            if (res.MaxMotionLevel < tempData.MaxMotionLevel)
                                res.MaxMotionLevel = tempData.MaxMotionLevel;
                            res.FrameCount += tempData.FrameCount;
                            res.SaveType = (RecordSaveMaks)((ushort)(res.SaveType) | (ushort)(tempData.SaveType));
                        }
                    }
                    return res;
                default:
                    return RecordDetailData.Empty;
            }
        }

        /// <summary>
        /// Returns the hour bucket that received the result, or null for a zero-size result.
        /// </summary>
        public RecordDetailInHour Add(RecordDetailTaskResult recordInfo)
        {
            DateTime actualRecordedTime_UTC = recordInfo.GetStartOfTime().ToUniversalTime();
            DateTime actualLastRecordTime_UTC = recordInfo.GetEndOfTime().ToUniversalTime();

            // A zero-size result sets the first recorded time unconditionally, even to a later
            // time, and leaves the last recorded time unchanged.
            if (recordInfo.TotalRecordedSize == 0)
            {
                _firstRecordedTime = actualRecordedTime_UTC;
                string tempTransaction = actualRecordedTime_UTC.ToString("yyyyMMddHH");
                LogWriter.DebugWrite(string.Format("######### FIRST RECORDED CHANGED [DeviceID={0}, First Time={1}",
                    recordInfo.DeviceID,
                    _firstRecordedTime.ToLocalTime()));
                lock (_recordDetailWithUtcTime)
                {

                    List<string> removingTransactionKeys = new List<string>();
                    foreach (string key in _recordDetailWithUtcTime.Keys)
                    {
                        // Removes only keys whose string sorts before the new first hour's key, so
                        // that hour's own bucket survives.
                        if (key.CompareTo(tempTransaction) < 0)
                            removingTransactionKeys.Add(key);
                    }
                    // Keys are collected first and removed afterwards because a Dictionary cannot
                    // be modified while its Keys are being enumerated.
                    foreach (string key in removingTransactionKeys)
                    {
                        _recordDetailWithUtcTime.Remove(key);
                    }
                }
                return null; // Nothing to return, becasue no record data was occurred.
            }

            // The first time only moves earlier, except for the MinValue sentinel, which any start
            // replaces.
            if(_firstRecordedTime == DateTime.MinValue || _firstRecordedTime > actualRecordedTime_UTC)
                _firstRecordedTime = actualRecordedTime_UTC;

            if (actualLastRecordTime_UTC > _lastRecordedTime)
                _lastRecordedTime = actualLastRecordTime_UTC;

            RecordDetailInHour rdh;
            lock (_recordDetailWithUtcTime)
            {
                // The bucket key comes from the result's base time, not from its start time as
                // used for the first recorded time.
                string transactionKey = recordInfo.GetBaseTime().ToUniversalTime().ToString("yyyyMMddHH");
                if (!_recordDetailWithUtcTime.ContainsKey(transactionKey))
                {
                    rdh = new RecordDetailInHour(recordInfo.DeviceID, recordInfo.BaseTime);
                    _recordDetailWithUtcTime.Add(transactionKey, rdh);
                }
                else
                {
                    rdh = _recordDetailWithUtcTime[transactionKey];
                }
            }

            // UpdateTime is looked up by name as a non-public instance method; if it is absent,
            // GetMethod returns null and the Invoke call throws. It runs outside the dictionary
            // lock.
            MethodInfo mi = typeof(RecordDetailInHour).GetMethod("UpdateTime", BindingFlags.Instance | BindingFlags.NonPublic);
            mi.Invoke(rdh, new object[] { recordInfo });

            return rdh;
        }

        /// <summary>
        /// Finds the UTC hour bucket for dateTime and lets that bucket decide whether the given
        /// second has data; no bucket means false.
        /// </summary>
        public bool IsRecordDataExistsInSecond(DateTime dateTime)
        {
            lock (_recordDetailWithUtcTime)
            {
                DateTime checkTime = dateTime.ToUniversalTime();
                string transactionKey = checkTime.ToString("yyyyMMddHH");
                if (_recordDetailWithUtcTime.ContainsKey(transactionKey))
                {
                    RecordDetailInHour rdh = _recordDetailWithUtcTime[transactionKey];
                    return rdh.IsRecordDataExists(checkTime);
                }
            }
            return false;
        }
        public bool IsRecordDataExistsInHour(DateTime dateTime)
        {
            lock (_recordDetailWithUtcTime)
            {
                DateTime checkTime = dateTime.ToUniversalTime();
                string transactionKey = checkTime.ToString("yyyyMMddHH");
                return _recordDetailWithUtcTime.ContainsKey(transactionKey);
            }
        }
        /// <summary>
        /// Converts midnight to UTC first and then adds the hour, whereas GetRecordStatusInHour
        /// adds the hour before converting.
        /// </summary>
        public bool IsRecordDataExistsInHour(DateTime date, int hour)
        {
            DateTime dateTime = date.Date.ToUniversalTime() + TimeSpan.FromHours(hour);
            return IsRecordDataExistsInHour(dateTime);
        }
        /// <summary>
        /// Checks every hour from the date's midnight through the end of that day.
        /// </summary>
        public bool IsRecordDataExistsInDate(DateTime date)
        {
            return IsRecordDataExistsInRange(date.Date, Utilities.GetLastTimeOfDate(date.Date.ToUniversalTime()));
        }
        /// <summary>
        /// Probes each hourly key from fromTime's midnight (converted to UTC) through the last time
        /// of toTime's UTC day, returning at the first hit; each day costs 24 lookups when nothing
        /// is found.
        /// </summary>
        public bool IsRecordDataExistsInRange(DateTime fromTime, DateTime toTime)
        {
            DateTime beginTime = fromTime.Date.ToUniversalTime();
            DateTime lastTime = Utilities.GetLastTimeOfDate(toTime.ToUniversalTime());
            for (DateTime transactionKeyTime = beginTime; transactionKeyTime <= lastTime; transactionKeyTime = transactionKeyTime.AddHours(1))
            {
                string transactionKey = transactionKeyTime.ToString("yyyyMMddHH");
                if (_recordDetailWithUtcTime.ContainsKey(transactionKey))
                    return true;
            }
            return false;
        }

        public RecordDetailInHour GetRecordStatusInHour(DateTime date, int hour)
        {
            // The hour is added to the date in the date's own zone and the result converted to
            // UTC, so the key is the UTC hour of that hour of the day.
            DateTime dateTime = date.Date + TimeSpan.FromHours(hour);
            dateTime = dateTime.ToUniversalTime();
            string transactionKey = dateTime.ToString("yyyyMMddHH");

            if (_recordDetailWithUtcTime.ContainsKey(transactionKey))
            {
                return _recordDetailWithUtcTime[transactionKey];
            }
            return null;
        }
        
        /// <summary>
        /// Uses the hour that date carries, so callers can pass any time within the wanted hour.
        /// </summary>
        public RecordDetailInHour GetRecordStatusInHour(DateTime date)
        {
            return GetRecordStatusInHour(date.Date, date.Hour);
        }

        /// <summary>
        /// Collects every existing bucket from the date's midnight to the end of that day.
        /// </summary>
        public List<RecordDetailInHour> GetRecordStatusInDate(DateTime date)
        {
            return GetRecordStatusInRange(date.Date, Utilities.GetLastTimeOfDate(date));
        }

        /// <summary>
        /// Steps hourly from timeFrom and keeps its minutes and seconds, so the final hour is
        /// included only if a step lands at or before timeTo. For example, with 10:30 to 12:15, the
        /// steps are 10:30 and 11:30, then 12:30 exceeds 12:15, so hour 12 is left out.
        /// </summary>
        public List<RecordDetailInHour> GetRecordStatusInRange(DateTime timeFrom, DateTime timeTo)
        {
            List<RecordDetailInHour> res = new List<RecordDetailInHour>();
            for (DateTime time = timeFrom.ToUniversalTime(), lastTime = timeTo.ToUniversalTime(); time <= lastTime; time = time.AddHours(1))
            {
                string transactionKey = time.ToString("yyyyMMddHH");
                if (_recordDetailWithUtcTime.ContainsKey(transactionKey))
                {
                    res.Add(_recordDetailWithUtcTime[transactionKey]);
                }
            }
            return res;
        }
    } //end of class


    /// <summary>
    /// Maps each device ID to its per-device summary, which is created on the first Add for that
    /// device.
    /// </summary>
    public class RecordDetailDataStore
    {
        private Dictionary<int, RecordDetailDataOfDevice> _recordDetailOfDevices = new Dictionary<int, RecordDetailDataOfDevice>();

        public Dictionary<int, RecordDetailDataOfDevice> Data { get { return _recordDetailOfDevices; } }

        /// <summary>
        /// The lock covers only the find-or-create step; the per-device Add runs after it has been
        /// released.
        /// </summary>
        public RecordDetailInHour Add(RecordDetailTaskResult recordInfo)
        {
            RecordDetailDataOfDevice rdod;
            lock (_recordDetailOfDevices)
            {
                if (!_recordDetailOfDevices.ContainsKey(recordInfo.DeviceID))
                {
                    rdod = new RecordDetailDataOfDevice();
                    _recordDetailOfDevices.Add(recordInfo.DeviceID, rdod);
                }
                else
                {
                    rdod = _recordDetailOfDevices[recordInfo.DeviceID];
                }
            }
            return rdod.Add(recordInfo);
        }

        /// <summary>
        /// Removing an unknown device ID does nothing.
        /// </summary>
        public void RemoveDeviceMap(int deviceID)
        {
            lock (_recordDetailOfDevices)
            {
                if (_recordDetailOfDevices.ContainsKey(deviceID))
                {
                    _recordDetailOfDevices.Remove(deviceID);
                }
            }
        }

        /// <summary>
        /// Throws for a device the store has never seen; a known device that has only received
        /// zero-size results returns DateTime.MinValue.
        /// </summary>
        public DateTime GetLastRecordedTimeForDevice(int deviceID)
        {
            lock (_recordDetailOfDevices)
            {
                if (_recordDetailOfDevices.ContainsKey(deviceID))
                {
                    return _recordDetailOfDevices[deviceID].LastRecordedTime;
                }
                else
                {
                    throw new Exception("DeviceID is invalid!");
                }
            }
        }
        
        /// <summary>
        /// Returns the minimum FirstRecordedTime across all devices, or DateTime.MinValue when the
        /// store is empty; a device still at MinValue is replaced by the next device's time.
        /// </summary>
        public DateTime GetSmallestFirstRecordedTimeForAllDevices()
        {
            DateTime earliestRecordedTime = DateTime.MinValue;
            lock (_recordDetailOfDevices)
            {
                foreach (RecordDetailDataOfDevice rdod in _recordDetailOfDevices.Values)
                {
                    if (earliestRecordedTime == DateTime.MinValue || rdod.FirstRecordedTime < earliestRecordedTime)
                        earliestRecordedTime = rdod.FirstRecordedTime;
                }
            }

            return earliestRecordedTime;
        }

        /// <summary>
        /// Devices that are not in the store are skipped; the result is DateTime.MinValue if none
        /// of them is found.
        /// </summary>
        public DateTime GetSmallestFirstRecordedTimeForSpecificDevices(List<Device> deviceList)
        {
            DateTime earliestRecordedTime = DateTime.MinValue;

            lock (_recordDetailOfDevices)
            {
                foreach (Device dev in deviceList)
                {
                    if (_recordDetailOfDevices.ContainsKey(dev.DeviceID))
                    {
                        DateTime recordedTimeTemp = _recordDetailOfDevices[dev.DeviceID].FirstRecordedTime;
                        if (earliestRecordedTime == DateTime.MinValue || recordedTimeTemp < earliestRecordedTime)
                            earliestRecordedTime = recordedTimeTemp;
                    }
                }
            }

            return earliestRecordedTime;
        }

        /// <summary>
        /// Returns the smallest LastRecordedTime among the listed IDs that are in the store, with
        /// the same MinValue rules as the first-time searches.
        /// </summary>
        public DateTime GetSmallestLastRecordedTimeForSpecificDevices(List<int> deviceList)
        {
            DateTime earliestRecordedTime = DateTime.MinValue;

            lock (_recordDetailOfDevices)
            {
                foreach (int deviceID in deviceList)
                {
                    if (_recordDetailOfDevices.ContainsKey(deviceID))
                    {
                        DateTime lastRecordedTimeTemp = _recordDetailOfDevices[deviceID].LastRecordedTime;
                        if (earliestRecordedTime == DateTime.MinValue || lastRecordedTimeTemp < earliestRecordedTime)
                            earliestRecordedTime = lastRecordedTimeTemp;
                    }
                }
            }

            return earliestRecordedTime;
        }
    }
}
