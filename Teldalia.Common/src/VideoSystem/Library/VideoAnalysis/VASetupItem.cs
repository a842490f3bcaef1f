/*
 * Setup region that adds a name and a merge method to VAItemBase and serializes as VAItem, the
 * same element name VAAlarmItem uses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.VideoSystem.Types;
using System.Drawing;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    [Serializable]
    [XmlRoot("VAItem")]
    public class VASetupItem : VAItemBase
    {
        /// <summary>
        /// The parameterless constructor leaves the merge method at the enum's zero value, while
        /// the shorter constructors set Add explicitly.
        /// </summary>
        private VAShapeMergeMethod _shapeMergeMethod;
        private string _name = "";

        public VASetupItem() : base() { }

        /// <summary>
        /// Both shorthand constructors chain to the full one with an empty name and
        /// VAShapeMergeMethod.Add; the rectangle form first expands the rectangle into four corner
        /// points.
        /// </summary>
        public VASetupItem(VAShapeType type, Rectangle rect) :
            this("", type, VAShapeMergeMethod.Add, GetPointsFromRectangle(rect)) { }

        public VASetupItem(VAShapeType type, List<VAPoint> points)
            : this("", type, VAShapeMergeMethod.Add, points) { }

        public VASetupItem(string name, VAShapeType type, VAShapeMergeMethod mergeMethod,
            List<VAPoint> points)
            : base(type, points)
        {
            _name = name;
            _shapeMergeMethod = mergeMethod;
        }

        [XmlAttribute]
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                if (_name == value)
                    return;
                _name = value;
            }
        }

        [XmlAttribute("MergeMethod")]
        public VAShapeMergeMethod ShapeMergeMethod
        {
            get
            {
                return _shapeMergeMethod;
            }

            set
            {
                if (_shapeMergeMethod == value)
                    return;
                _shapeMergeMethod = value;
            }
        }
    }
}
