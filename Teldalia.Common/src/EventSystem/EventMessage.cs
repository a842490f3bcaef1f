/*
 * Holds one reported event: its type, its source, its timestamps, the session that raised it, and
 * fields for user, device, server, schedule, host and free-form data. The full constructor gives
 * the message a new MessageID and a UTC Created time. It converts EventTime to UTC, or uses
 * Created when no time is given. The shorter constructors chain to it with publish false and,
 * except one, no session. RemoteEventReporter fills ValidationKey from MessageID just before it
 * queues the message.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Security;


namespace Teldalia.Common.EventSystem
{
    [Serializable()]
    public class EventMessage
    {
        private DateTime created;
        private Guid messageID;

        /// <summary>
        /// The list is set at declaration, so even the parameterless constructor gives a non-null
        /// list. The getter hands out this same list rather than a copy, so callers add handled IDs
        /// to it in place.
        /// </summary>
        private List<int> handledActionIDs = new List<int>();

        private Session session;
 

        /// <summary>
        /// This constructor leaves MessageID as Guid.Empty, Created as DateTime.MinValue and every
        /// property at its default. Only the constructors with arguments assign an ID and
        /// timestamps.
        /// </summary>
        public EventMessage()
        {
        }

        public EventMessage(EventTypeEnum eventType, EventSourceType sourceType, int sourceID, string sourceDescription, string timeZone)
            : this(eventType, sourceType, sourceID, sourceDescription, timeZone, null)
        {
        }

        public EventMessage(EventTypeEnum eventType, EventSourceType sourceType, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime)
            : this(eventType, sourceType, sourceID, sourceDescription, timeZone, eventTime, false, null)
        {
        }

        public EventMessage(EventTypeEnum eventType, EventSourceType sourceType, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, Session session)
            : this(eventType, sourceType, sourceID, sourceDescription, timeZone, eventTime, false, session)
        {
        }

        public EventMessage(EventTypeEnum eventType, EventSourceType sourceType, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, bool publish, Session session)
        {
            this.EventType = eventType;
            this.SourceType = sourceType;
            this.SourceID = sourceID;
            this.SourceDescription = sourceDescription; 
            this.TimeZone = timeZone;
            this.IsPublishEvent = publish;

            this.session = session;
            // HostID is copied only from a non-server session, which is cast to ClientSession. A
            // null session or a server session leaves HostID at 0.
            if (session != null)
            {
                if (session.IsServerSession == false)
                {
                    this.HostID = ((ClientSession)session).HostID;
                }
            }

            this.messageID = Guid.NewGuid();
            this.created = DateTime.UtcNow;

            if (eventTime != null)
            {
                // ToUniversalTime treats a value of Unspecified kind as local time. A caller
                // passing a UTC value must mark it DateTimeKind.Utc, or the value is shifted by
                // the local offset.
                this.EventTime = eventTime.Value.ToUniversalTime();
            }
            else
            {
                // With no event time given, EventTime is set to exactly the same instant as
                // Created.
                this.EventTime = this.created;
            }

        }

        public Guid MessageID
        {
            get
            {
                return this.messageID;
            }
        }

        public DateTime Created
        {
            get
            {
                return this.created;
            }
        }

        public EventTypeEnum EventType { get; set; }

        public EventSourceType SourceType { get; set; }

        public DateTime EventTime { get; set; }

        public int SourceID { get; set; }

        public string SourceDescription { get; set; }

        public string TimeZone { get; set; }
        
        public int EventLogID { get; set; }

        public string ValidationKey { get; set; }

        public List<int> HandledActionIDs
        {
            get
            {
                return this.handledActionIDs;
            }
        }

        public bool IsAlarmEvent { get; set; }

        public bool IsPublishEvent { get; set; }

        public Session Session
        {
            get
            {
                return this.session;
            }
        }

        public int UserID { get; set; }

        public int DeviceID { get; set; }

        public int ServerID { get; set; }

        public int ScheduleID { get; set; }

        public int HostID { get; set; }

        public string EventData1 { get; set; }

        public string EventData2 { get; set; }
    }
}
