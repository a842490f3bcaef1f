/*
 * Carries either one event instance or a list of them as event arguments, and lets callers read
 * the data in either shape. EventInstance falls back to the list's first item, and EventList wraps
 * a lone instance in a new list. Only the single instance is serialized, because the list field is
 * marked NonSerialized.
 */
using System; 

using System.Collections.Generic;
using System.Security.Permissions;

namespace Teldalia.Common.EventSystem
{
    [Serializable()]
    public class EventFiredArgs : EventArgs
    {
        private EventInstance eventInstance;
        [NonSerialized()]
        private List<EventInstance> eventList;

        public EventFiredArgs(EventInstance eventInstance)
        {
            this.eventInstance = eventInstance;
        }

        public EventFiredArgs(List<EventInstance> eventList)
        {
            this.eventList = eventList;
        }

        public EventInstance EventInstance
        {
            get
            {
                // When the object was built from a list, the instance field stays null, so the
                // first list item stands in for it. An empty list falls through and returns null.
                if (eventInstance == null)
                {
                    if (eventList == null)
                    {
                        return null;
                    }
                    else if (eventList.Count > 0)
                    {
                        return eventList[0];
                    }
                }

                return this.eventInstance;
            }
        }

        public List<EventInstance> EventList
        {
            get
            {

                // For the single-instance constructor, each call builds a new one-item list, so
                // adding to the result does not change this object. A null instance gives a list
                // holding one null entry.
                if (eventList == null)
                {
                    return new List<EventInstance>(new EventInstance[] { eventInstance });
                }
                else
                {
                    return eventList;
                }
            }

        }
    }

}
