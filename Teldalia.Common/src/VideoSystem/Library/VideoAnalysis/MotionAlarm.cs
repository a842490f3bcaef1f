/*
 * Describes a motion alarm as an XML-serializable VAAlarm element. The frame size and channel come
 * from VABase, the alarm time from VADateTime, and each alarmed region from a VAAlarmItem. Points
 * are stored in the alarm's own Width by Height frame and can be rescaled to any display size.
 * MotionDetectEventArgs carries one such alarm to event handlers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.Generic;
using System.Drawing;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    [Serializable]
    [XmlRoot("VAAlarm")]
    public class MotionAlarm : VABase
    {
        private VADateTime _vaDateTime;

        protected List<VAAlarmItem> vaItems = new List<VAAlarmItem>();

        public MotionAlarm()
        {
        }

        public VADateTime VADateTime
        {
            get
            {
                return _vaDateTime;
            }

            set
            {
                if (_vaDateTime == value)
                    return;

                _vaDateTime = value;
            }
        }

        [XmlArrayItem("VAItem")]
        public List<VAAlarmItem> VAItems
        {
            get
            {
                return vaItems;
            }

            set
            {
                if (vaItems == value)
                    return;
                vaItems = value;
            }
        }

        public string SerializeToXml()
        {
            // Passes MotionAlarm as the type argument so the serializer writes the VAAlarm root;
            // returns an empty string if serialization fails.
            return SerializeToXml<MotionAlarm>(this);
        }

        /// <summary>
        /// Get points by target size
        /// </summary>
        public List<Point> GetVideoAnalysisPoints(VAAlarmItem vaItem, int targetWidth, int targetHeight)
        {
            // Contains uses Equals, so the item should come from this alarm's VAItems; otherwise
            // the result is an empty list, and matching sizes return the stored points unscaled.
            if (!VAItems.Contains(vaItem))
                return new List<Point>();
            if (Width == targetWidth && Height == targetHeight)
                return vaItem.GetVideoAnalysisPoints();
            List<Point> result = new List<Point>();
            Point p;
            foreach (VAPoint vaPoint in vaItem.VAPoints)
            {
                p = new Point();
                // Integer math multiplies before dividing and truncates: X 100 in a 352-wide frame
                // becomes 704 * 100 / 352 = 200 at width 704; Width and Height must be nonzero
                // here.
                p.X = targetWidth * vaPoint.X / Width;
                p.Y = targetHeight * vaPoint.Y / Height;
                result.Add(p);
            }
            return result;
        }
    }

    public class MotionDetectEventArgs : EventArgs
    {
        private MotionAlarm motionAlarm;

        public MotionDetectEventArgs(MotionAlarm alarm)
        {
            motionAlarm = alarm;
        }

        public MotionAlarm MotionAlarm
        {
            get
            {
                return motionAlarm;
            }
        }
    }
}
