/*
 * Pairs the SharedFileChanged event with an OnSharedFileChanged hook that takes the change
 * details.
 */
namespace Teldalia.Common.Data
{
    public interface ISharedFileChangeReceiver
    {
        event SharedFileChangedEventHandler SharedFileChanged;
        void OnSharedFileChanged(SharedFileChangedEventArgs e);
    }
}
