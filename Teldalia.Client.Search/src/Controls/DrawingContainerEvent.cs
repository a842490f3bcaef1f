/*
 * Declares a callback signature that receives a drawing tool type.
 */
using Teldalia.Client.Shared.Controls.DrawingControl;

namespace Teldalia.Client.Search.Controls
{
    public delegate void ChangedDrawTool(DrawToolType toolType);
}
