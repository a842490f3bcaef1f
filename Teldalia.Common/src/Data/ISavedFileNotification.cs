/*
 * Exposes the SavedFileChanged event for saved file change notifications.
 */
namespace Teldalia.Common.Data
{
    public interface ISavedFileNotification
    {
        event SavedFileChangedEventHandler SavedFileChanged;
    }
}
