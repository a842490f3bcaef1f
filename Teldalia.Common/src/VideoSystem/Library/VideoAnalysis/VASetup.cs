/*
 * Holds one channel's video analysis configuration on top of the channel and frame size from
 * VABase: whether analysis runs, minimum object size, detection level and the list of setup
 * regions. With no XmlRoot attribute, XmlSerializer names its root element after the class. Region
 * points are kept in the setup's Width by Height frame and rescaled on demand for a target display
 * size.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.Generic;
using System.Drawing;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    [Serializable]
    public class VASetup : VABase
    {
        /// <summary>
        /// Analysis is marked running by default, while MinSize and DetectionLevel start at 0.
        /// </summary>
        private bool _beRunning = true;
        private int _minSize;
        private int _detectionLevel;

        private List<VASetupItem> vaItems = new List<VASetupItem>();

        public VASetup() { }

        [XmlAttribute]
        public bool BeRunning
        {
            get
            {
                return _beRunning;
            }

            set
            {
                if (_beRunning == value)
                    return;
                _beRunning = value;
            }
        }

        /// <summary>
        /// Object size of minimum
        /// </summary>
        [XmlAttribute]
        public int MinSize
        {
            get
            {
                return _minSize;
            }

            set
            {
                if (_minSize == value)
                    return;
                _minSize = value;
            }
        }

        /// <summary>
        /// Detection level
        /// </summary>
        [XmlAttribute]
        public int DetectionLevel
        {
            get
            {
                return _detectionLevel;
            }

            set
            {
                if (_detectionLevel == value)
                    return;
                _detectionLevel = value;
            }
        }

        [XmlArrayItem("VAItem")]
        public List<VASetupItem> VAItems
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

        /// <summary>
        /// Get points by target size
        /// </summary>
        public List<Point> GetVideoAnalysisPoints(VASetupItem vaItem, int targetWidth, int targetHeight)
        {
            // Items not found in VAItems by Equals yield an empty list; matching sizes return the
            // stored points unscaled.
            if (!VAItems.Contains(vaItem))
                return new List<Point>();
            if (Width == targetWidth && Height == targetHeight)
                return vaItem.GetVideoAnalysisPoints();
            List<Point> result = new List<Point>();
            Point p;
            foreach (VAPoint vaPoint in vaItem.VAPoints)
            {
                p = new Point();
                // Uses the same integer scaling as MotionAlarm: Y 120 in a 288-high frame shown at
                // 576 becomes 576 * 120 / 288 = 240; Width and Height must be nonzero when sizes
                // differ.
                p.X = targetWidth * vaPoint.X / Width;
                p.Y = targetHeight * vaPoint.Y / Height;
                result.Add(p);
            }
            return result;
        }
    }
}
