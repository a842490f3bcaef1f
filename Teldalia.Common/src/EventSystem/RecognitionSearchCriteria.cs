/*
 * A serializable set of public fields describing a search over recognition events: a capture date
 * range, a time-of-day window, device, user and state filters, a result cap and the ID of the last
 * event already seen. The full constructor copies most of its arguments into these fields, but
 * RequestUserID, CarNumber, TimeZone and LastEventLogID are not set there and must be assigned
 * directly.
 */
#region

using System;

#endregion

namespace Teldalia.Common.EventSystem
{
    /// <summary>
    /// Binary serialization copies every field, so instances can cross process boundaries as they
    /// are.
    /// </summary>
    [Serializable]
    public class RecognitionSearchCriteria
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int RequestUserID;

        /// <summary>
        /// 返回结果最大数量，为 -1 表示返回所有结果
        /// </summary>
        public int MaxResultCount;

        /// <summary>
        /// 抓拍开始时间
        /// </summary>
        public DateTime? RecognitionStartDay;

        /// <summary>
        /// 抓拍结束时间
        /// </summary>
        public DateTime? RecognitionEndDay;

        /// <summary>
        /// 抓拍起始时间（时分秒）
        /// </summary>
        public DateTime? RecognitionStartTimeOfDay;

        /// <summary>
        /// 抓拍结束时间（时分秒）
        /// </summary>
        public DateTime? RecognitionEndTimeOfDay;

        /// <summary>
        /// 设备流水号 ，为空表示可以是任意一个设备
        /// </summary>
        public int[] DeviceIDs;

        /// <summary>
        /// 用户（公交车）身份证ID，为空表示可以是任意一个
        /// </summary>
        public int[] UserIDs;

        /// <summary>
        /// 车牌号，为空表示可以是任意一个
        /// </summary>
        public string CarNumber;

        /// <summary>
        /// 事件状态
        /// </summary>
        public int[] RecognitionStatesIDs;

        /// <summary>
        /// 时区
        /// </summary>
        public string TimeZone;

        /// <summary>
        /// 最后一条事件的流水号
        /// </summary>
        public int LastEventLogID;

        /// <summary>
        /// 是否确认识别结果
        /// </summary>
        public bool? RecognitionConfirmed;

        /// <summary>
        /// 是否使用开始时间查询
        /// </summary>
        public bool IsStartTimeSearch;

        public bool IsSearchTimeDaily;

        /// <summary>
        /// Every field keeps its default here, so MaxResultCount is 0 rather than -1, and the
        /// nullable and array filters are null.
        /// </summary>
        public RecognitionSearchCriteria()
        {
        }

        /// <summary>
        /// The deviceName and userName arguments are not assigned to any field.
        /// </summary>
        public RecognitionSearchCriteria(int maxResultCount,
            DateTime? recognitionStartDay, DateTime? recognitionEndDay,
            DateTime? recognitionStartTimeOfDay, DateTime? recognitionEndTimeOfDay,
            int[] deviceIDs, int[] userIDs, String deviceName,
            String userName, int[] recognitionStatesIDs, bool? recognitionConfirmed, bool isStartTimeSearch,
            bool isSearchTimeDaily)
        {
            MaxResultCount = maxResultCount;
            RecognitionStartDay = recognitionStartDay;
            RecognitionEndDay = recognitionEndDay;
            RecognitionStartTimeOfDay = recognitionStartTimeOfDay;
            RecognitionEndTimeOfDay = recognitionEndTimeOfDay;
            // The arrays are stored by reference, so later changes the caller makes to them show
            // up in this object.
            DeviceIDs = deviceIDs;
            UserIDs = userIDs;
            RecognitionStatesIDs = recognitionStatesIDs;
            RecognitionConfirmed = recognitionConfirmed;
            IsStartTimeSearch = isStartTimeSearch;
            IsSearchTimeDaily = isSearchTimeDaily;
        }
    }
}
