/*
 * Declares the object-changed handler and the drawing tool kinds. NumberOfDrawTools is 7, the
 * count of tools from Pointer to Polyline.
 */
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.DrawingControl
{
    public delegate void ObjectChangedEventHandler(object sender, ObjectChangedEventArgs e);

    public enum DrawToolType
    {
        Pointer = 0,
        Rectangle,
        Ellipse,
        Line,
        Pen,
        Polygon,
        Polyline,
        NumberOfDrawTools,
    }
}
