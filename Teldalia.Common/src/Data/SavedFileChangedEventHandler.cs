/*
 * Event signature for a saved file change, carrying the sender and the change details.
 */
namespace Teldalia.Common.Data
{
    public delegate void SavedFileChangedEventHandler(object sender, SavedFileChangedEventArgs e);

}
