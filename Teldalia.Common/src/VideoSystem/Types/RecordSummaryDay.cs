/*
 * Converts one day of recording times between DateValue/RecordTimes and an XML Day element, whose
 * Date attribute holds the date and whose text holds the times. The Times setter stamps each
 * parsed time with DateValue's date, so Date has to be set first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Teldalia.Common.VideoSystem.Types
{
    [Serializable]
    [XmlType("Day")]
    public class RecordSummaryDay
    {
        [XmlIgnore]
        public DateTime DateValue;

        [XmlIgnore]
        public List<DateTime> RecordTimes = new List<DateTime>();

        [XmlText]
        public string Times
        {
            get
            {
                string text = "";
                foreach (DateTime t in RecordTimes)
                {
                    // For example, 09:05:30 becomes "090530;", so non-empty text always ends with
                    // ';'.
                    text += t.ToString("HHmmss") + ";";
                }
                return text;
            }
            set
            {
                // RemoveEmptyEntries drops the empty piece after that final ';'.
                string[] ds = value.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                // Clear makes the setter replace earlier times instead of appending to them.
                RecordTimes.Clear();
                int hour;
                int minute;
                int second;
                foreach (string d in ds)
                {
                    // Entries shorter than six characters or not numeric throw.
                    hour = int.Parse(d.Substring(0, 2));
                    minute = int.Parse(d.Substring(2, 2));
                    second = int.Parse(d.Substring(4, 2));
                    RecordTimes.Add(new DateTime(DateValue.Year, DateValue.Month, DateValue.Day, hour, minute, second, DateTimeKind.Local));
                }
            }
        }

        [XmlAttribute]
        public string Date
        {
            get
            {
                return BasicTypes.DateTimeToString(DateValue);
            }
            set
            {
                DateValue = BasicTypes.StringToDateTime(value);
            }
        }
    }
}
