/*
 * Describes a search for detailed recording entries on a list of devices. It adds a time window,
 * an event-type filter and options for resolution, sorting, merging and result format to the
 * inherited device list. Both time bounds are stored as DateTime fields but appear in XML as
 * string attributes converted through BasicTypes. Cloning is an XML round trip, and equality
 * compares the times, resolution and event list before deferring to the base class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.Generic;


namespace Teldalia.Common.VideoSystem.Types 
{
    [Serializable()]
    public class QueryRecordDetailCondition : QueryByDeviceList, ICloneable
    {
        //查询开始时间
        [XmlAttribute]
        public string StartOfTime
        {
            // The string is rebuilt from the DateTime on every read, and every write parses into
            // the field, so the two never drift apart.
            get { return BasicTypes.DateTimeToString(StartOfTimeValue); }
            set { StartOfTimeValue = BasicTypes.StringToDateTime(value); }
        }
        
        /// <summary>
        /// The XML serializer skips this field because the StartOfTime attribute already carries
        /// its value.
        /// </summary>
        [XmlIgnore]
        public DateTime StartOfTimeValue;

        //查询结束时间
        [XmlAttribute]
        public string EndOfTime
        {
            get { return BasicTypes.DateTimeToString(EndOfTimeValue); }
            set { EndOfTimeValue = BasicTypes.StringToDateTime(value); }
        }
        [XmlIgnore]
        public DateTime EndOfTimeValue;

        /// <summary>
        /// 时间显示精度
        /// </summary>
        [XmlAttribute]
        public BasicTypes.TimeResolution TimeResolution
        {
            get { return _timeResolution; }
            set { _timeResolution = value; }
        }
        private BasicTypes.TimeResolution _timeResolution = BasicTypes.TimeResolution.PerSecond;

        /// <summary>
        /// 异常类别
        /// </summary>
        [XmlArray]
        public List<int> EventTypeList
        {
            // No setter is needed because the XML serializer fills a read-only list by adding
            // items to the instance the getter returns.
            get { return _eventTypeList;
            }
        }
        private List<int> _eventTypeList = new List<int>();

        /// <summary>
        /// 搜索项目的排序方式
        /// </summary>
        [XmlAttribute]
        public BasicTypes.RecordDetailSortOrder SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        private BasicTypes.RecordDetailSortOrder _sortOrder = BasicTypes.RecordDetailSortOrder.Hour;

        /// <summary>
        /// 搜索的项目合并方式
        /// </summary>
        [XmlAttribute]
        public BasicTypes.RecordDetailMergeType MergeType
        {
            get { return _mergeType; }
            set { _mergeType = value; }
        }
        private BasicTypes.RecordDetailMergeType _mergeType = BasicTypes.RecordDetailMergeType.Hour;

        /// <summary>
        /// 返回的结果集是否按 ResultSet 进行分割
        /// </summary>
        [XmlAttribute]
        public BasicTypes.TaskResultFormatter ResultFormatter
        {
            get { return _resultFormatter; }
            set { _resultFormatter = value; }
        }
        private BasicTypes.TaskResultFormatter _resultFormatter = BasicTypes.TaskResultFormatter.Binary;


        /// <summary>
        /// 设备检索会话ID
        /// </summary>
        [XmlAttribute]
        public int TargetSearchSessionID
        {
            get { return _targetSearchSessionID; }
            set { _targetSearchSessionID = value; }
        }
        private int _targetSearchSessionID = 0;

        /// <summary>
        /// Default constructor
        /// </summary>
        public QueryRecordDetailCondition()
        {
        }

        public object Clone()
        {
            // Serializes to an XML string and reads it back as the runtime type, so only
            // XML-visible members are copied. The event list becomes a separate list, and the
            // times are rebuilt from their string forms.
            return XmlUtilites.DeserializeFromString(XmlUtilites.SerializeToString(this), this.GetType());
        }

        public static bool operator ==(QueryRecordDetailCondition c1, QueryRecordDetailCondition c2)
        {
            // Casting to object makes these null checks compare references instead of calling this
            // operator again.
            if ((object)c1 == null)
                return (object)c2 == null;
            if ((object)c2 == null)
                return false;
            return c1.Equals(c2);
        }

        public static bool operator !=(QueryRecordDetailCondition c1, QueryRecordDetailCondition c2)
        {
            return !(c1 == c2);
        }

        public override bool Equals(object obj)
        {
            // A null argument or one of another type compares unequal.
            QueryRecordDetailCondition id = obj as QueryRecordDetailCondition;
            if ((object)id == null)
                return false;

            // Times are compared by their formatted strings. SortOrder, MergeType, ResultFormatter
            // and TargetSearchSessionID are not compared.
            return id.StartOfTime == StartOfTime &&
                id.EndOfTime == EndOfTime &&
                id.TimeResolution == TimeResolution &&
                Utilities.IsEqualList<int>(_eventTypeList, id._eventTypeList) &&
                base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The fields added in this class never affect the hash.
            return base.GetHashCode();
        }
    }
}
