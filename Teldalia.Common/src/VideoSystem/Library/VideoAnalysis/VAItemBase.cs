/*
 * Base for one analysis region: a shape type, an analysis type that starts as Undefined, and an
 * ordered list of VAPoint vertices. A region can be built from a rectangle's four corners or from
 * a given point list. Its points convert to and from System.Drawing.Point lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.VideoSystem.Types;
using System.Drawing;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    [Serializable]
    public abstract class VAItemBase
    {
        protected VAShapeType _shapeType;
        protected VideoAnalysisTypeEnum _vaType = VideoAnalysisTypeEnum.Undefined;
        protected List<VAPoint> _vaPoints = new List<VAPoint>();

        public VAItemBase() { }

        public VAItemBase(VAShapeType type, Rectangle rect)
            : this(type, GetPointsFromRectangle(rect)) { }

        public VAItemBase(VAShapeType type, List<VAPoint> points)
        {
            _shapeType = type;
            // Stores the given list itself, not a copy, so later changes through either reference
            // are shared.
            _vaPoints = points;
        }

        [XmlAttribute("VAType")]
        public VideoAnalysisTypeEnum VAType
        {
            get
            {
                return _vaType;
            }

            set
            {
                if (_vaType == value)
                    return;
                _vaType = value;
            }
        }

        [XmlAttribute("Shape")]
        public VAShapeType ShapeType
        {
            get
            {
                return _shapeType;
            }

            set
            {
                if (_shapeType == value)
                    return;
                _shapeType = value;
            }
        }

        public List<VAPoint> VAPoints
        {
            get
            {
                return _vaPoints;
            }

            set
            {
                if (_vaPoints == value)
                    return;
                _vaPoints = value;
            }
        }

        public static List<VAPoint> GetPointsFromRectangle(Rectangle rect)
        {
            // Corners go top-left, top-right, bottom-right, bottom-left; Rectangle(10, 20, 30, 40)
            // gives (10,20), (40,20), (40,60), (10,60), since Right and Bottom add width and
            // height.
            return new List<VAPoint>
            {
                new VAPoint(rect.Left, rect.Top), new VAPoint(rect.Right, rect.Top),
                new VAPoint(rect.Right, rect.Bottom), new VAPoint(rect.Left, rect.Bottom)
            };
        }

        /// <summary>
        /// Set points direct
        /// </summary>
        public void SetVideoAnalysisPoints(List<Point> points)
        {
            // Clears the existing list in place, which also empties any list shared through the
            // constructor or the VAPoints setter, then appends one VAPoint per Point in order.
            VAPoints.Clear();
            foreach (Point p in points)
                VAPoints.Add(new VAPoint(p));
        }

        /// <summary>
        /// Get points as stored
        /// </summary>
        public List<Point> GetVideoAnalysisPoints()
        {

            // Builds a fresh list on each call, so edits to the result do not touch the stored
            // points.
            List<Point> result = new List<Point>();
            foreach (VAPoint vaPoint in VAPoints)
                result.Add(new Point(vaPoint.X, vaPoint.Y));
            return result;
        }
    }
}
