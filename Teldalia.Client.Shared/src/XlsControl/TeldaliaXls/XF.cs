/*
 * Holds a spreadsheet cell format's borders, fill and font, and reports every change back to the
 * target it was built for. Each setter on XF or its Font stores the value and then calls Changed,
 * which passes the XF to the target's UpdateId. Font keeps its XF so that its own setters go
 * through the same call. Key joins all ten format values into one comma-separated string, so
 * formats with equal settings give equal keys.
 */
namespace XlsControl.TeldaliaXls
{
    /// <summary>
    /// The format of a cell (borders, font, fill). A change tells the cell it formats.
    /// </summary>
    public class XF
    {
        readonly IXFTarget target;
        readonly Font font;
        ushort topLineStyle, bottomLineStyle, rightLineStyle, pattern;
        Color topLineColor = Colors.Black, bottomLineColor = Colors.Black, rightLineColor = Colors.Black, patternColor = Colors.Black;

        /// <summary>
        /// The Font is created once here and never replaced, and the constructor does not call
        /// Changed, so the target is not told about the default values.
        /// </summary>
        internal XF(IXFTarget target)
        {
            this.target = target;
            font = new Font(this);
        }

        public ushort TopLineStyle { get { return topLineStyle; } set { topLineStyle = value; Changed(); } }
        public Color TopLineColor { get { return topLineColor; } set { topLineColor = value; Changed(); } }
        public ushort BottomLineStyle { get { return bottomLineStyle; } set { bottomLineStyle = value; Changed(); } }
        public Color BottomLineColor { get { return bottomLineColor; } set { bottomLineColor = value; Changed(); } }
        public ushort RightLineStyle { get { return rightLineStyle; } set { rightLineStyle = value; Changed(); } }
        public Color RightLineColor { get { return rightLineColor; } set { rightLineColor = value; Changed(); } }
        public Font Font { get { return font; } }
        public ushort Pattern { get { return pattern; } set { pattern = value; Changed(); } }
        public Color PatternColor { get { return patternColor; } set { patternColor = value; Changed(); } }

        internal string Key
        {
            get
            {
                // The weight is cast to ushort so that the key holds its number rather than its
                // enum name.
                return string.Join(",", topLineStyle, topLineColor.Id, bottomLineStyle, bottomLineColor.Id, rightLineStyle,
                    rightLineColor.Id, pattern, patternColor.Id, font.Height, (ushort)font.Weight);
            }
        }

        internal void Changed()
        {
            target.UpdateId(this);
        }
    }

    /// <summary>
    /// The font of a cell format: height in twentieths of a point, and weight.
    /// </summary>
    public class Font
    {
        readonly XF xf;
        /// <summary>
        /// 200 twentieths of a point gives a 10-point default.
        /// </summary>
        ushort height = 200;
        FontWeight weight = FontWeight.Normal;

        internal Font(XF xf)
        {
            this.xf = xf;
        }

        public ushort Height { get { return height; } set { height = value; xf.Changed(); } }
        public FontWeight Weight { get { return weight; } set { weight = value; xf.Changed(); } }
    }
}
