using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    /// <summary>
    /// Shape of a video analysis region.
    /// </summary>
    public enum VAShapeType
    {
        None,
        Rectangle,
        Ellipse,
        Polygon,
        Polyline,
        Line,
        Path,
        Grid
    }

    /// <summary>
    /// How a region is merged with the regions before it.
    /// </summary>
    public enum VAShapeMergeMethod
    {
        Add,
        And,
        Or
    }

    /// <summary>
    /// Kind of analysis a region is set up for.
    /// </summary>
    public enum VideoAnalysisTypeEnum
    {
        Undefined,
        MotionDetect,
        MotionDetection
    }

    /// <summary>
    /// What an analytics rule asks to be done when it fires.
    /// </summary>
    public enum AnalysisAction
    {
    }

    public delegate void MotionDetectEventHandler(object sender, MotionDetectEventArgs e);

    /// <summary>
    /// A rectangle written as XML attributes.
    /// </summary>
    [Serializable]
    public struct XmlRectangle
    {
        [XmlAttribute()] public int Left;
        [XmlAttribute()] public int Top;
        [XmlAttribute()] public int Width;
        [XmlAttribute()] public int Height;
    }

    /// <summary>
    /// A colour of a licence plate with the level it was detected at.
    /// </summary>
    public struct LicensePlateColor
    {
        public Color Color;
        public int Level;
    }
}
