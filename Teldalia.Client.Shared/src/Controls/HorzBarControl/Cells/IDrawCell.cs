/*
 * Describes a cell's geometry and selection. Bounds, position and size are settable, while
 * ClientRectangle, Right and Bottom are read-only.
 */
using System;
using System.Drawing;

namespace Teldalia.Client.Shared.Controls.HorzBarControl.Cells
{
    public interface IDrawCell
    {
        Rectangle ClientRectangle { get; }

        Rectangle Bounds { get; set; }

        Int32 Left { get; set; }

        Int32 Top { get; set; }

        Int32 Right { get; }

        Int32 Bottom { get; }

        Int32 Width { get; set; }

        Int32 Height { get; set; }

        Size Size { get; set; }

        Boolean Selected { get; set; }
    }
}
