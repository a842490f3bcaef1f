using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Table layout panel painted double-buffered, so cells of video tiles and buttons do not
    /// flicker while the table is resized.
    /// </summary>
    public class TeldaliaTableLayoutPanel : TableLayoutPanel
    {
        public TeldaliaTableLayoutPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }
    }
}
