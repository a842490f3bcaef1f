/*
 * Notify event delegate that, unlike a plain event handler, returns an object to the caller.
 */
namespace Teldalia.Common.Data
{
    public delegate object NotifyEventHandler(object sender, NotifyEventArgs e);
}
