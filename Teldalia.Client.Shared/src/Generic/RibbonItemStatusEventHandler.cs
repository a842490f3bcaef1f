/*
 * Delegate type for events that pass a RibbonItemStatusEventArgs from a sender.
 */
namespace Teldalia.Client.Shared.Generic
{
    public delegate void RibbonItemStatusEventHandler(object sender, RibbonItemStatusEventArgs e);
}
