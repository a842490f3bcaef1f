/*
 * Event signature for a shared file change, carrying the sender and the change details.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    public delegate void SharedFileChangedEventHandler(object sender, SharedFileChangedEventArgs e);
}
