/*
 * Alarm model contract that extends the event search provider. It raises EventsReceived and holds
 * received and displayed events as BindingLists, which notify bound UI lists when items change. It
 * also supplies the log event types and opens the alarm manager or the details for one alarm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Client.Shared.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IAlarmModel : IEventSearchProvider
    {
        event EventHandler<EventFiredArgs> EventsReceived;

        BindingList<EventInstance> ReceivedEvents { get; }
        BindingList<EventInstance> DisplayedEvents { get; }

        List<global::Teldalia.Common.Entities.EventType> GetLogEventTypes();
        void OpenAlarmManager();
        void OpenAlarmDetails(EventInstance alarmEvent);
    }
}
