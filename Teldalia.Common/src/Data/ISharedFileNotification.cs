/*
 * Exposes the SharedFileChanged event for shared file change notifications.
 */
namespace Teldalia.Common.Data
{
    public interface ISharedFileNotification
    {
        event SharedFileChangedEventHandler SharedFileChanged;
    }
}
