/*
 * Declares the tile delegates used by IDisplayControl. Each passes the affected TileBinding with
 * WinForms drag, mouse, cancel or plain event arguments. The file also declares layout and zoom
 * controller handlers, and the popup interface that shows a context menu for a tile at a point.
 */
using System;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public delegate void TileDragEventHandler(object sender, TileBinding tileBinding, System.Windows.Forms.DragEventArgs e);
    public delegate void TileEventHandler(object sender, TileBinding tileBinding, System.EventArgs e);
    public delegate void TileMouseEventHandler(object sender, TileBinding tileBinding, System.Windows.Forms.MouseEventArgs e);
    public delegate void TileCancelEventHandler(object sender, TileBinding tileBinding, System.ComponentModel.CancelEventArgs e);
    /// <summary>
    /// Unlike the sender-based delegates above, these pass the IDisplayControl itself as the first
    /// argument.
    /// </summary>
    public delegate void TileChangeHandler(IDisplayControl displayControl,TileBinding tileBinding);
    /// <summary>
    /// saveChanges is passed by ref so the subscriber's choice flows back to the raiser.
    /// </summary>
    public delegate void ViewLayoutClosingHandler(IDisplayControl displayControl, Teldalia.Common.Entities.ViewLayout currentLayout, ref bool saveChanges);
    public delegate void ViewLayoutUpdateHandler(IDisplayControl displayControl, Teldalia.Common.Entities.ViewLayout viewLayout);
    public delegate void ZoomControllerEventHandler(object sender, ZoomControllerEventArgs e);

    public interface IDisplayControlPopupHandler
    {
        void DisplayContextMenu(TileBinding tb, System.Drawing.Point location);
    }
}
