using NPOI.SS.UserModel;

namespace XlsControl.TeldaliaXls
{
    /// <summary>
    /// A cell of a worksheet. Its borders, font and fill are its format (XF); each change of
    /// the format points the cell at the workbook style that shows it.
    /// </summary>
    public class Cell : IXFTarget
    {
        readonly XlsDocument doc;
        readonly ICell cell;
        readonly XF xf;

        internal Cell(XlsDocument doc, ICell cell)
        {
            this.doc = doc;
            this.cell = cell;
            xf = new XF(this);
        }

        public ushort TopLineStyle { get { return xf.TopLineStyle; } set { xf.TopLineStyle = value; } }
        public Color TopLineColor { get { return xf.TopLineColor; } set { xf.TopLineColor = value; } }
        public ushort BottomLineStyle { get { return xf.BottomLineStyle; } set { xf.BottomLineStyle = value; } }
        public Color BottomLineColor { get { return xf.BottomLineColor; } set { xf.BottomLineColor = value; } }
        public ushort RightLineStyle { get { return xf.RightLineStyle; } set { xf.RightLineStyle = value; } }
        public Color RightLineColor { get { return xf.RightLineColor; } set { xf.RightLineColor = value; } }
        public Font Font { get { return xf.Font; } }
        public ushort Pattern { get { return xf.Pattern; } set { xf.Pattern = value; } }
        public Color PatternColor { get { return xf.PatternColor; } set { xf.PatternColor = value; } }

        void IXFTarget.UpdateId(XF fromXF)
        {
            cell.CellStyle = doc.GetStyle(fromXF);
        }
    }
}
