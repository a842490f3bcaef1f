/*
 * Lets a MarshalByRefObject receiver subscribe to or unsubscribe from this object's events.
 */
using System;

namespace Teldalia.Servers.Common.Interfaces
{
    public interface ISupportEvents
    {
        void SubscribeToEvents(MarshalByRefObject receiver);
        void UnsubscribeFromEvents(MarshalByRefObject receiver);
    }
}
