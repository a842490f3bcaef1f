/*
 * Declares an event handler signature carrying search date-time event arguments.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.Search.EventHandlers
{
    public delegate void SearchDateTimeEventHandler(object sender, SearchDateTimeEventArgs e);
}
