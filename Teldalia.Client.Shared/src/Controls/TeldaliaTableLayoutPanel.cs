using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Table layout panel painted double-buffered, so cells of video tiles and buttons do not
    /// flicker while the table is resized. Each row and column has a style (AutoSize unless one
    /// is given), as the designer gives each, so code may set the style of a row or column by index.
    /// </summary>
    public class TeldaliaTableLayoutPanel : TableLayoutPanel
    {
        public TeldaliaTableLayoutPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            while (RowStyles.Count < RowCount) RowStyles.Add(new RowStyle(SizeType.AutoSize));
            while (ColumnStyles.Count < ColumnCount) ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            base.OnControlAdded(e);
        }
    }
}
