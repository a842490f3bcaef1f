/*
 * Holds a recording time split into year, month, day and hour fields plus a time zone string,
 * serialized to XML under the type name SummayTimeInfo.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Teldalia.Common.VideoSystem.Types
{
    /// <summary>
    /// 录像时间信息，录像时间年为1970起始，月份范围为1-12，日期范围为1-31，星期天范围为0-6，小时时间为0-23，时区为如中国+8:00。
    /// </summary>

    [Serializable]
    [XmlType(TypeName = "SummayTimeInfo")]
    public class ReocrdSummaryTimeInfo
    {
        /// <summary>
        /// Only Year is marked XmlElement, but XmlSerializer writes every public field as an
        /// element by default anyway.
        /// </summary>
        [XmlElement]
        public ushort Year;

        public ushort Month;

        public ushort Day;

        public ushort Hour;

        public string TimeZone;
    }
}
