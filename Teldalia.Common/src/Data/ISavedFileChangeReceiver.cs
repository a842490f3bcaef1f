/*
 * Pairs the SavedFileChanged event with an OnSavedFileChanged hook that takes the change details.
 */
namespace Teldalia.Common.Data
{
    public interface ISavedFileChangeReceiver
    {
        event SavedFileChangedEventHandler SavedFileChanged;
        void OnSavedFileChanged(SavedFileChangedEventArgs e);
    }
}
