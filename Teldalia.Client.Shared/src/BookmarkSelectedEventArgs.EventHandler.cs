/*
 * Signature for handlers that receive a sender plus bookmark-selection arguments.
 */
namespace Teldalia.Client.Shared
{
    public delegate void BookmarkSelectedEventHandler(object sender, BookmarkSelectedEventArgs e);    
}
