/*
 * Queues EventMessage objects and sends them one at a time from a background thread to a remote
 * IRemoteEventService, so callers of ReportEvent do not wait on the remote call.
 * StartEventReporter must be called before any ReportEvent, because the queue and the wake signal
 * are created there. If no service is passed in, the thread activates one from the URI before the
 * first send. Every ReportEvent overload leads to ReportEvent(EventMessage), which takes the
 * current session from the security service when no session is given. It sets the validation key
 * and caps the queue by dropping the oldest messages. Dispose and the finalizer both stop the
 * thread.
 */
using System; 
using System.Collections.Generic;
using System.Threading;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Security;

namespace Teldalia.Common.EventSystem
{
    [Serializable]
    public class RemoteEventReporter : IEventService, Teldalia.Common.Interfaces.IRemoteService, IDisposable
    {
        /// <summary>
        /// Returned by GetVersion.
        /// </summary>
        private const double SERVICE_VERSION = 1.0;

        /// <summary>
        /// The thread, signal, queue and service proxies are runtime-only. Of the instance fields,
        /// only the URI is serialized.
        /// </summary>
        [NonSerialized]
        private Thread eventReceiveThread;
        [NonSerialized]
        private AutoResetEvent runEventForEventReceiveThread;
        [NonSerialized]
        private Queue<EventMessage> eventQueue;

        [NonSerialized]
        private IRemoteEventService remoteEventService;
        [NonSerialized]
        private Teldalia.Common.Interfaces.ISecurityService remoteSecurityService;

        private string eventServiceUri = "";

        /// <summary>
        /// The constructor only stores the URI and throws for a null or empty one. No thread runs
        /// until StartEventReporter is called.
        /// </summary>
        public RemoteEventReporter(string _eventServiceUri)
        {
            if (String.IsNullOrEmpty(_eventServiceUri))
            {
                throw new ArgumentException("Must specify a uri to connect to an event service.");
            }

            this.eventServiceUri = _eventServiceUri;                    
        } 

        ~RemoteEventReporter()
        {
            StopEventReporter();
        }

        public void StartEventReporter()
        {
            StartEventReporter(null, null);
        }

        public void StartEventReporter(IRemoteEventService eventService)
        {
            StartEventReporter(eventService, null);
        }

        /// <summary>
        /// Either service may be null. A null event service is activated later from the URI, and a
        /// null security service makes GetSession return null.
        /// </summary>
        public void StartEventReporter(IRemoteEventService eventService, Teldalia.Common.Interfaces.ISecurityService securityService)
        {
            this.remoteEventService = eventService;
            this.remoteSecurityService = securityService;

            runEventForEventReceiveThread = new AutoResetEvent(false);
            eventQueue = new Queue<EventMessage>();

            this.eventReceiveThread = new Thread(ReceiveEventsThread);
            // Runs as a background thread, so a running reporter does not keep the process alive.
            this.eventReceiveThread.IsBackground = true;
            this.eventReceiveThread.Start();
            
        }

        public void StopEventReporter()
        {
            if (eventReceiveThread != null)
            {
                eventReceiveThread.Abort();
            }
        }

        private void ReceiveEventsThread()
        {

            // Each pass takes at most one message under the lock and sends it outside the lock.
            // When the queue is empty the thread blocks until ReportEvent signals.
            while (true)
            {
                EventMessage eventMessage = null;
                lock (eventQueue)
                {
                    if (eventQueue.Count > 0)
                    {
                        eventMessage = eventQueue.Dequeue();
                    }
                }

                if (eventMessage != null)
                {
                    try
                    {
                        // The service is activated from the URI only when none was supplied. If
                        // activation or sending throws, the exception is logged and the message is
                        // not put back in the queue.
                        if (remoteEventService == null && eventServiceUri != "")
                        {
                            remoteEventService = Teldalia.Common.Generic.Remoting.ActivateRemotedService<IRemoteEventService>(eventServiceUri);
                        }

                        // Created is a UTC time, so it is compared with UtcNow. Example: a message
                        // created 90 seconds before sending logs a warning of 90 seconds, and is
                        // still sent.
                        double lateTime = (DateTime.UtcNow  - eventMessage.Created).TotalSeconds;
                        if (lateTime > 60)
                        {
                            LogWriter.WriteLogEntry(string.Format("[WARNING] : Event message sending too lately about {0} secounds (EventType={1}, SourceID={2}).", Convert.ToInt32(lateTime), eventMessage.EventType, eventMessage.SourceID));
                        }

                        remoteEventService.ReportEvent(eventMessage);
                    }
                    catch (Exception ex)
                    {
                       LogWriter.WriteLogEntry(ex);
                    }
                }
                else
                {
                    runEventForEventReceiveThread.WaitOne();
                }

                //CPU 속도 제한
                Thread.Sleep(0);
            }
        }

        /// <summary>
        /// Finds the Session whose ID matches the security service's current session ID by scanning
        /// GetSessions. It returns null when there is no security service, no match, or any
        /// exception.
        /// </summary>
        private Session GetSession()
        {
            try
            {
                if (this.remoteSecurityService == null)
                {
                    return null;
                }

                string sessionID = this.remoteSecurityService.GetSessionID();

                foreach (Session session in this.remoteSecurityService.GetSessions())
                {
                    if (session.SessionID == sessionID)
                    {
                        return session;
                    }
                }
            }
            catch
            {
                return null;
            }

            return null; 
        }

        public virtual void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, DateTime? eventTime)
        {
            ReportEvent(eventType, eventSource, sourceID, sourceDescription, "", eventTime);
        }

        public virtual void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, DateTime? eventTime, bool publish)
        {

            ReportEvent(eventType, eventSource, sourceID, sourceDescription, "", eventTime, publish);
        }

        public virtual void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime)
        {
            ReportEvent(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, false);
        }

        public virtual void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, Session session)
        {
            ReportEvent(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, session, false);
        }

        public virtual void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, bool publish)
        {
            ReportEvent(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime,  null, publish);
        }

        public virtual void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, Session session, bool publish)
        {
            // A session passed in explicitly wins; otherwise the reporter looks up its own current
            // session.
            Session eventSession = (session == null ? this.GetSession() : session);
            EventMessage message = new EventMessage(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, publish, eventSession);
            
            this.ReportEvent(message);
        }

        public virtual void ReportEvent(EventMessage message)
        {
            // The key is derived from MessageID and set just before queuing, overwriting any value
            // already on the message.
            message.ValidationKey = Teldalia.Common.Generic.Utilities.GetValidationKey(message.MessageID);

            lock (eventQueue)
            {
                // Example: with 501 messages queued, the oldest is dropped and logged, leaving
                // 500, and the new message brings the count back to 501. The count in the log line
                // is taken after the drop.
                while (eventQueue.Count > 500)
                {
                    EventMessage dropMessage = eventQueue.Dequeue();
                    LogWriter.WriteLogEntry(string.Format("Event queue is overflow : Count={0}, EventType={1}, SourceID={2}", eventQueue.Count, dropMessage.EventType.ToString(), dropMessage.SourceID));
                }

                eventQueue.Enqueue(message);
            }

            // The signal is set outside the lock. An AutoResetEvent set while the thread is busy
            // stays set, so the thread checks the queue again after its current send.
            runEventForEventReceiveThread.Set();
        }

        /// <summary>
        /// Answers true whenever the call reaches this object, and checks nothing else.
        /// </summary>
        public bool IsAlive()
        {
            return true;
        }

        public double GetVersion()
        {
            return SERVICE_VERSION;
        }

        public void Dispose()
        {
            StopEventReporter();
        }
    }
}
