/*
 * Exposes what drawing tools need from a surface: the graphics list, normal and selected
 * appearances, tracker visibility and the active DrawToolType. It also covers the draw area
 * control's rectangles, capture, cursor, size and refresh.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Teldalia.Client.Shared.Controls.DrawingControl
{
    public interface IDrawingControl
    {
        #region Properties

        GraphicsList GraphicsList { get; }

        OptionAppearance OptionNormalAppearance { get; set; }

        OptionAppearance OptionSelectAppearance { get; set; }

        bool ShowTracker { get; set; }

        Control DrawAreaControl { get; set; }

        Rectangle DrawAreaClientRectangle { get; }

        Rectangle DrawAreaDisplayRectangle { get; }

        bool DrawAreaControlCapture { get; set; }

        void RefreshDrawAreaControl();

        Cursor DrawAreaControlCursor { get; set; }

        Size DrawAreaControlSize { get; set; }

        /// <summary>
        /// Takes a DrawToolType, whose values run from Pointer (0) to Polyline (6).
        /// </summary>
        DrawToolType ActiveTool { get; set; }

        #endregion
    }
}
