/*
 * Runs the server's event and action hub as a remotable service. Reported events are validated,
 * deduplicated and processed on a background thread: each is matched to a configured event, logged
 * when required, its scheduled actions are dispatched, and the resulting event instance is queued
 * for broadcast to client sessions. Actions go either to client sessions through a second queue or
 * to per-server dispatchers keyed by server ID. Three worker threads started by the constructor
 * share these queues with the public methods under locks and wake on AutoResetEvents; Uninitialize
 * stops them. The other members manage per-session subscriptions, command dispatch, log searches
 * and GIS sync broadcasts.
 */
using System;
using System.Collections.Generic;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.BroadcastEngine;
using System.Threading;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;

using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Protocols.SmartCenter;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Common.Security;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Common.Logs;
using Teldalia.Common.Actions;
using Teldalia.Servers.MediaControlServer.Security;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Servers.MediaControlServer.EventSystem;
using Teldalia.Common.Properties;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Watchdog;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Common.Protocols.SmartCenter.Recognition;

namespace Teldalia.Servers.MediaControlServer.Services
{
	/// <summary>
	/// Remotable service object for events, actions, commands and log searches. Most public entry
	/// points call SessionManager.ValidateSession first, so they run in the context of the remoting
	/// caller's session.
	/// </summary>
	public class BranelorEventService : MarshalByRefForever, IBranelorEventService, IWatchableService
	{
		#region Constant

		/// <summary>
		/// Value returned unchanged by GetVersion.
		/// </summary>
		private const double SERVICE_VERSION = 1.0;
		/// <summary>
		/// One limit with three uses: the pending event queue cap in ReportEvent, the size of the
		/// duplicate-message cache in ReceiveEventsThread, and the result cap in
		/// PerformEventSearch.
		/// </summary>
		private const int MaxEventQueueCount = 1000;

		#endregion


        #region Property

        /// <summary>
        /// The three mirroring members read straight through to the data store and keep no state of
        /// their own.
        /// </summary>
        public bool IsDatabaseMirroring
        {
            get { return this.branelorData.IsDatabaseMirroring; }
        }

        public Teldalia.Common.Data.Sql.MirroringPartnerState MainDatabaseMirroringStatus
        {
            get { return this.branelorData.MainDatabaseMirroringStatus; }
        }

        public Teldalia.Common.Data.Sql.MirroringPartnerState SubDatabaseMirroringStatus
        {
            get { return this.branelorData.SubDatabaseMirroringStatus; }
        }

        #endregion
		#region Member variable

		/// <summary>
		/// The data service and data store are both taken from this manager in the constructor, so
		/// they share its lifetime.
		/// </summary>
		private BranelorServiceManager   serviceManager;
		private BranelorDataService      branelorDataService;
		private BranelorDataStore        branelorData;

		/// <summary>
		/// The thread that drains eventQueue; ReportEvent fills the queue and signals
		/// runEventForEventReceiveThread.
		/// </summary>
		private Thread              eventReceiveThread;

		/// <summary>
		/// Auto-reset, so a Set that arrives while the worker is busy stays signalled and the next
		/// WaitOne returns at once; no wakeup is lost between the empty check and the wait.
		/// </summary>
		private AutoResetEvent	    runEventForEventReceiveThread = new AutoResetEvent(false);
		private Queue<EventMessage> eventQueue = new Queue<EventMessage>();

		/// <summary>
		/// The thread that drains eventInstanceQueue, filled by PublishEventInstance.
		/// </summary>
		private Thread              notifyThread;
		private AutoResetEvent	    runEventForNotifyThread = new AutoResetEvent(false);
		private Queue<EventInstance> eventInstanceQueue = new Queue<EventInstance>();

		/// <summary>
		/// The thread that drains actionMessageQueue, filled by PublishActionMessage for
		/// client-handled actions.
		/// </summary>
		private Thread              notifyActionThread;
		private AutoResetEvent	    runEventForNotifyActionThread = new AutoResetEvent(false);
		private Queue<ActionMessage> actionMessageQueue = new Queue<ActionMessage>();

        /// <summary>
        /// ID of this server's own record, read once in the constructor; it is also the key of
        /// gatewayActionDispatcher in actionDispatchers.
        /// </summary>
        private int                 serverID;
        private BranelorActionHandler    gatewayActionHandler;
        private ServerActionDispatcher gatewayActionDispatcher;
		
		/// <summary>
		/// FIFO of recently accepted message IDs, used together with receivedEvents as a bounded
		/// cache: the oldest ID is evicted from both once the queue reaches MaxEventQueueCount. Its
		/// lock also guards receivedEvents.
		/// </summary>
		private Queue<Guid>         receivedEventGuids = new Queue<Guid>(MaxEventQueueCount);
		private Dictionary<Guid, EventMessage> receivedEvents = new Dictionary<Guid, EventMessage>();
        /// <summary>
        /// Set when ReportEvent meets a full queue and cleared by the next enqueue made below the
        /// cap; it limits the overflow replacement to once per run of full-queue calls.
        /// </summary>
        private bool                isFullEventQueue = false;

		/// <summary>
		/// Shared broadcast dispatchers; their receiver list is cleared and rebuilt on each call,
		/// so BroadcastEvents and BroadcastCommands lock them for the whole call.
		/// </summary>
		private Dispatcher          eventDispatcher = new Dispatcher(typeof(IEventReceiver));
		private Dispatcher          commandDispatcher = new Dispatcher(typeof(ICommandHandler));

        /// <summary>
        /// Maps a server ID to the dispatcher that forwards action messages to that server; always
        /// accessed under its own lock.
        /// </summary>
        private Dictionary<int, ServerActionDispatcher> actionDispatchers = new Dictionary<int, ServerActionDispatcher>();
        /// <summary>
        /// A single shared instance that holds the latest GIS sync state; it is overwritten by
        /// SubscribeToGISSyncEvent and returned by GetGISSyncData.
        /// </summary>
        private GISActionManager _gisActionManager;
        /// <summary>
        /// Time of the last "queue is full" log line; DateTime.MinValue until the first one, which
        /// is the first branch of the throttle test in ReportEvent.
        /// </summary>
        private DateTime lastFullMessage;

		#endregion


		#region Constructor

		/// <summary>
		/// Wires the service to the manager's data store and starts all three worker threads, so
		/// the queue fields must already exist; field initializers run before this body, which
		/// makes that hold.
		/// </summary>
		public BranelorEventService(
            BranelorServiceManager _serviceManager
            , BranelorActionHandler _gatewayActionHandler
            )
		{
			this.serviceManager = _serviceManager;
            // Read before the dispatcher is built, because the dispatcher and its dictionary key
            // both use this ID.
            this.serverID = this.serviceManager.DataStore.BranelorServerRecord.ServerID;
			this.branelorDataService = this.serviceManager.DataService;
			this.branelorData = this.serviceManager.DataStore;
            this.gatewayActionHandler = _gatewayActionHandler;
            this.gatewayActionDispatcher = new ServerActionDispatcher(this.serverID, this.gatewayActionHandler, this.branelorData);
            // Registers the local gateway dispatcher; because SubscribeActionHandler(int, ...)
            // never overwrites an existing key, a later subscription for this ID is ignored unless
            // the entry is removed first.
            this.actionDispatchers.Add(serverID, this.gatewayActionDispatcher);

			// Broadcasts run asynchronously with a 60 second result wait; the finished callbacks
			// are empty methods, so results are not inspected.
			this.eventDispatcher.ReceiveResultsTimeOut = TimeSpan.FromSeconds(60);
			this.eventDispatcher.BroadcastCallFinishedHandler = new BroadcastCallFinishedHandler(this.EventDispatchResult);
			this.eventDispatcher.CallIsAsync = true;

			this.commandDispatcher.ReceiveResultsTimeOut = TimeSpan.FromSeconds(60);
			this.commandDispatcher.BroadcastCallFinishedHandler = new BroadcastCallFinishedHandler(this.CommandDispatchResult);
			this.commandDispatcher.CallIsAsync = true;

			// Start Event Receiving Thread.
			this.eventReceiveThread = new Thread(new ThreadStart(this.ReceiveEventsThread));
			// Background threads do not keep the process alive if Uninitialize is never called.
			this.eventReceiveThread.IsBackground = true;
			this.eventReceiveThread.Start();

			// Start Notify Event Thread.
			this.notifyThread = new Thread(new ThreadStart(this.ThreadBroadcastEvents));
			this.notifyThread.IsBackground = true;
			this.notifyThread.Start();

			// Start Action Distributing Thread.
			this.notifyActionThread = new Thread(new ThreadStart(this.ThreadBroadcastActions));
			this.notifyActionThread.IsBackground = true;
			this.notifyActionThread.Start();

			// Add Scheduled Event Listener.
			Scheduler.ScheduledEventFired += new EventHandler<ScheduleEventArgs>(Scheduler_ScheduledEventFired);
            // The handler wired here has an empty body, so a server connection has no effect in
            // this class.
            this.serviceManager.CaptainService.ServerConnected += new ServerConnectedHandler(this.CaptainService_ServerConnected);
            this._gisActionManager = new GISActionManager();
		}

		/// <summary>
		/// Stops the workers in the order they were started, waiting on each with Join, then
		/// detaches both event handlers; any exception is logged and the remaining steps in the try
		/// block are skipped.
		/// </summary>
		public void Uninitialize()
		{
			// Stop worker threads.
			try
			{
				if (this.eventReceiveThread != null)
				{
					// Abort raises ThreadAbortException in the worker; for the receive thread this
					// runs its finally block, which closes the data store connection.
					this.eventReceiveThread.Abort();
					this.eventReceiveThread.Join();
					this.eventReceiveThread = null;
				}

				if (this.notifyThread != null)
				{
					this.notifyThread.Abort();
					this.notifyThread.Join();
					this.notifyThread = null;
				}

                if (this.notifyActionThread != null)
                {
                    this.notifyActionThread.Abort();
                    this.notifyActionThread.Join();
                    this.notifyActionThread = null;
                }

				// Removing a new delegate instance works because delegate equality compares the
				// target object and method.
				Scheduler.ScheduledEventFired -= new EventHandler<ScheduleEventArgs>(this.Scheduler_ScheduledEventFired);
                this.serviceManager.CaptainService.ServerConnected -= new ServerConnectedHandler(this.CaptainService_ServerConnected);
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry(e);
			}
		}

		#endregion


		#region Scheduled Event Service

		/// <summary>
		/// Scheduler callbacks call ProcessEventMessage directly on the scheduler's thread, so they
		/// skip the queue, the validation key check and the duplicate cache used for reported
		/// events.
		/// </summary>
		private void Scheduler_ScheduledEventFired(object sender, ScheduleEventArgs e)
		{
			// The schedule ID becomes the source ID and the schedule's time zone is carried on the
			// message, which GetScheduledActions compares against schedule and action time zones.
			string sourceDescription = string.Format("{0} (ID:{1}) on Time Zone {2}", e.EventType, e.ScheduleID, e.TimeZoneID);
			this.ProcessEventMessage(new EventMessage(
				e.EventType,
				EventSourceType.Schedule,
				e.ScheduleID,
				sourceDescription,
				e.TimeZoneID
				));
		}

		#endregion


		#region Event Receive Thread

		/// <summary>
		/// Loop of the receive worker: make sure the data store connection is open, take one
		/// message, validate it, drop duplicates, process it, and wait on the event when the queue
		/// is empty.
		/// </summary>
		private void ReceiveEventsThread()
		{
			// True while no connection failure has been logged in the current run of failures, so
			// only the first failure of a run is written to the log.
			bool isWarned = true;

			try
			{
				while (true)
				{
					try
					{
						// Called on every pass; a failure retries every 100 ms without touching
						// the queue, so messages keep accumulating in eventQueue until the store
						// is reachable.
						this.branelorData.OpenConnection();
					}
					catch (Exception e)
					{
						if (isWarned)
						{
							LogWriter.WriteLogEntry(e);
							isWarned = false;
						}

						Thread.Sleep(100);
						continue;
					}

					// A successful open re-arms the warning so the next outage is logged again.
					if (isWarned == false)
					{
						isWarned = true;
					}

					try
					{
						EventMessage message = null;

						lock (eventQueue)
						{
							if (eventQueue.Count > 0)
							{
								message = eventQueue.Dequeue();
							}
						}

						if (message != null)
						{
							// The key was produced by Utilities.GetValidationKey from the message
							// ID in ReportEvent; messages with a mismatching key are logged and
							// discarded without processing.
							if (Teldalia.Common.Generic.Utilities.IsValidKey(message.MessageID, message.ValidationKey) == true)
							{
								// A message ID already in the cache is dropped silently. Example:
								// the same message reported twice within the last 999 accepted
								// messages is processed only once.
								if (receivedEventGuids.Contains(message.MessageID) == false)
								{
									lock (receivedEventGuids)
									{
										// Check duplicated message.
										// Save received event messages until 1000 messages are accumulated.
										receivedEventGuids.Enqueue(message.MessageID);
										receivedEvents.Add(message.MessageID, message);
										// The check runs after the add, so the cache holds at most
										// 999 entries: adding the 1000th ID evicts the oldest from
										// both the queue and the dictionary.
										if (receivedEventGuids.Count >= BranelorEventService.MaxEventQueueCount)
										{
											Guid key = receivedEventGuids.Dequeue();
											receivedEvents.Remove(key);
										}
									}

									// Processing happens outside the cache lock, so
									// LogRemoteActionResult can read the cache while a long event
									// is being handled.
									this.ProcessEventMessage(message);
								}
							}
							else
							{
								LogWriter.WriteLogEntry("Invalid event message validation key found in message " + message.MessageID.ToString());
							}
						}
						else
						{
                            this.runEventForEventReceiveThread.WaitOne();
						}

						// Yields the rest of the time slice between messages so a long backlog
						// does not monopolise the CPU.
						Thread.Sleep(0);
					}
					catch (Exception e)
					{
						// Per-message errors are logged and the loop continues; only a thread
						// abort ends it.
						LogWriter.WriteLogEntry(e);
					}
				}
			}
			finally
			{
				// Runs when the thread is aborted in Uninitialize.
				this.branelorData.CloseConnection();
			}
		}

		/// <summary>
		/// Core event handler, shared by the receive thread and the scheduler. It decides whether
		/// to log the event, finds the configured Event and its currently scheduled actions, writes
		/// the event log, dispatches the actions, and publishes an event instance when the event is
		/// not an alarm. Example: a device event with one TriggerAlarm action is logged, the alarm
		/// action is dispatched, and publishing is left to DispatchAction, which sends the instance
		/// with its alarm data.
		/// </summary>
		protected void ProcessEventMessage(EventMessage message)
		{
			try
			{
                EventType eventType = this.branelorData.FindEntityByID<EventType>((int)message.EventType);
				
				// Check logging.
				bool isLoggingEvent = (eventType != null) ? eventType.IsEventTypeLogged : true;

                // mobile is just logged.
                if (eventType != null
                    && eventType.EventTypeEnum == EventTypeEnum.RecognitionUser
                    && this.branelorData.FindEntityByID<Device>(message.SourceID) == null)
                {
                    isLoggingEvent = true;
                }

				// Finds the configured Event whose type and source match, using IsMatchingEvent.
				// With no match, a transient Event is built only so logging and publishing have an
				// entity to work with, and no scheduled actions apply.
				Event evt = this.branelorData.GetEntityList<Event>().FindByMethod(new CriteriaMethod<Event>(IsMatchingEvent), message);

				// Get scheduled action list.
				SortedBindingList<ActionItem> scheduledActions = null;
                // An empty message time zone means the scheduler's local zone, for example when
                // the event came from the ReportEvent overload that passes "".
                string timeZone = String.IsNullOrEmpty(message.TimeZone) ? Scheduler.LocalTimeZone : message.TimeZone;

				if(evt != null)
				{
					scheduledActions = GetScheduledActions(evt, timeZone);

					// Having any scheduled action forces logging even if the event type is not
					// logged, so the action logs have an event log ID to point to.
					if(scheduledActions.Count > 0)
					{
						isLoggingEvent = true;
					}
				}
				else
				{
					evt = new Event(message.EventType, message.SourceType, message.SourceID);
					evt.DataStore = branelorData;
				}

                // Add event log only if event is logged or scheduled.
				EventLog eventLog = null;

				if (isLoggingEvent)
				{
					List<LogAdditionalItem> additionalLogs = new List<LogAdditionalItem>();

					if (evt.EventSourceType == EventSourceType.User &&
						message.Session != null)
					{
						string clientIP =
							message.Session.Address == "127.0.0.1"
								? Utilities.GetLocalAddress()
								: message.Session.Address;

						message.SourceDescription =
							string.Format("{0}-{1}", message.SourceDescription, clientIP);
						LogAdditionalItem clientIPItem = new LogAdditionalItem(clientIP,LogAdditionalItem.AdditionalLogType.Etc);
                        additionalLogs.Add(clientIPItem);
					}

                    // Must run before AddEventLogEntry so that the start time it writes into
                    // SourceDescription is stored with the new log.
                    this.SetMobileInformation(evt, ref message);

					int newLogID = branelorData.AddEventLogEntry(evt, message, additionalLogs);
					
					// A non-positive ID means no log row was created; EventLogID then keeps its
					// previous value and no event log is available to publish.
					if (newLogID > 0)
					{
						message.EventLogID = newLogID;
						eventLog = branelorData.FindEntityInDB<EventLog>(newLogID);

                        // Needs the new log ID, so it can only run after the insert.
                        this.SetMobileInformation(eventLog, message);
					}
				}
				else if (message.IsPublishEvent)
				{
					// Create Non-db event log
					eventLog = new EventLog(evt, message.EventTime);
				}

				// Set AlarmEvent property.
				message.IsAlarmEvent = false;
				if(scheduledActions != null)
				{
					foreach(ActionItem act in scheduledActions)
					{
						if(ActionTypeEnum.TriggerAlarm == act.ActionTypeEnum)
						{
							message.IsAlarmEvent = true;
							break;
						}
					}
				}

				// Dispatch scheduled action.
				if(scheduledActions != null)
				{
					foreach(ActionItem act in scheduledActions)
					{
						// Skip if the action is already handled.
						if(message.HandledActionIDs.Contains(act.ID) == true)
						{
							// HandledActionIDs lets a sender mark actions already carried out, so
							// they are not run a second time here.
							continue;
						}

						// Storage server actions are not dispatched for scheduled events.
						if(message.SourceType != EventSourceType.Schedule || act.ActionType.ActionHandlerType != ActionHandlerType.SS)
						{
							// Every remaining action goes through DispatchAction with this
							// message, which supplies the event log ID for the action logs.
							this.DispatchAction(act, message);
						}
					}
				}

				// Publish event instance if not be skipped.
				if(message.IsAlarmEvent == false && eventLog != null)
				{
					// The instance is keyed by the message ID so receivers can relate it to the
					// original report.
					PublishEventInstance(new EventInstance(message.MessageID, eventLog));
				}
			}
			catch (Exception e)
			{
				// Errors are swallowed in every case and logged only when the data store is
				// writable.
				if (branelorData.IsReadOnly == false)
				{
					LogWriter.WriteLogEntry(e);
				}
			}
		}

		/// <summary>
		/// Criteria callback for FindByMethod: the event types must be equal and the source ID must
		/// match the ID field that belongs to the message's source type. Any other source type
		/// never matches.
		/// </summary>
		private bool IsMatchingEvent(Event eventEntity, object criteria)
		{
			EventMessage message = (EventMessage)criteria;
			if (eventEntity.EventTypeEnum == message.EventType)
			{
				switch (message.SourceType)
				{
					case EventSourceType.Device:
						return message.SourceID == eventEntity.DeviceID;
					case EventSourceType.Server:
						return message.SourceID == eventEntity.ServerID;
					case EventSourceType.User:
						return message.SourceID == eventEntity.UserID;
					case EventSourceType.Schedule:
						return message.SourceID == eventEntity.ScheduleID;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds the list of actions that apply right now for an event. For schedule-sourced
		/// events the match is on time zone; for other sources it is on whether an attached
		/// schedule is currently on.
		/// </summary>
		protected SortedBindingList<ActionItem> GetScheduledActions(Event evt, string timeZone)
		{
			SortedBindingList<ActionItem> actions = new SortedBindingList<ActionItem>();
            bool isTimeZoneMatching = true;

            // A wall-clock schedule with its own time zone must match the message's zone exactly,
            // or no actions are returned. When it matches, per-action time zones are not checked.
            // Example: schedule zone "A" with message zone "B" gives an empty list.
            if (evt.EventSourceType == EventSourceType.Schedule)
            {
                Schedule sch = this.branelorData.FindEntityByID<Schedule>(evt.ScheduleID);
                if (sch != null && sch.ScheduleType == ScheduleType.WallClockTime && !String.IsNullOrEmpty(sch.TimeZone))
                {
                    isTimeZoneMatching = false;
                    if (sch.TimeZone != timeZone)
                    {
                        return actions;
                    }
                }
            }

            SortedBindingList<EventAction> allScheduledActions 
				= this.branelorData.GetEntityList<EventAction>().Filter(EntityField.EventAction_EventID, evt.EventID);

			foreach(EventAction ea in allScheduledActions)
			{
				// Links whose action item no longer resolves are skipped rather than failing the
				// whole lookup.
				if(ea.ActionItem == null)
				{
					continue;
				}

				if (evt.EventSourceType == EventSourceType.Schedule)
				{
                    if (isTimeZoneMatching)
                    {
                        string timeZoneID = ea.ActionItem.TimeZone;
                        // Only an exact empty string is treated as local here; this differs from
                        // the IsNullOrEmpty test used for the message's zone in
                        // ProcessEventMessage.
                        if (timeZoneID == "")
                        {
                            timeZoneID = Scheduler.LocalTimeZone;
                        }

                        if (timeZoneID == timeZone)
                        {
                            actions.Add(ea.ActionItem);
                        }
                    }
                    else
                    {
                        actions.Add(ea.ActionItem);
                    }
				}
				else
				{
                    // Check if it is a time duration type event. 
					if (ea.Schedule == null && ea.RecordingSchedule == null)
					{
						actions.Add(ea.ActionItem);
					}
					else
					{
                        // A recording schedule, when present, takes precedence over the plain
                        // schedule ID.
                        int scheduleID = (ea.RecordingSchedule == null) ? ea.ScheduleID : ea.RecordingSchedule.ScheduleID;

                        // Whether the schedule is on is judged in the source device's or server's
                        // time zone, falling back to the local zone when the source entity is
                        // missing or the source is a user.
                        string scheduleTimeZone = Scheduler.LocalTimeZone;
                        if (evt.EventSourceType == EventSourceType.Device
                            && evt.Device != null)
                        {
                            scheduleTimeZone = evt.Device.TimeZone;
                        }
                        else if (evt.EventSourceType == EventSourceType.Server
                            && evt.Server != null)
                        {
                            scheduleTimeZone = evt.Server.TimeZone;
                        }

                        if (Scheduler.IsScheduleOn(scheduleID, scheduleTimeZone))
						{
							// A recording schedule must also be active; plain schedules need only
							// be on.
							if (ea.RecordingSchedule == null || ea.RecordingSchedule.IsActive)
							{
								actions.Add(ea.ActionItem);
							}
						}
					}
				}
			}

			return actions;
		}

		#endregion


		#region Event Instance Notify Thread

		/// <summary>
		/// Thread-safe producer for the notify worker: enqueue under the lock, then signal. The
		/// signal comes after the lock is released, and an auto-reset event that is already set
		/// stays set, so a wakeup cannot be lost.
		/// </summary>
		internal void PublishEventInstance(EventInstance evt)
		{
			// Enqueue event instance.
			lock (eventInstanceQueue)
			{
				eventInstanceQueue.Enqueue(evt);
			}

			runEventForNotifyThread.Set();
		}

		/// <summary>
		/// Same producer pattern for the action worker; used only for actions whose handler type is
		/// Client.
		/// </summary>
		internal void PublishActionMessage(ActionMessage actionMessage)
		{
			// Enqueue action message.
			lock (actionMessageQueue)
			{
				actionMessageQueue.Enqueue(actionMessage);
			}

			this.runEventForNotifyActionThread.Set();
		}

		/// <summary>
		/// Notify worker loop: takes one instance at a time and hands it to
		/// SessionManager.PublishEventMessage, waiting on the event when the queue is empty.
		/// Exceptions are logged and the loop continues.
		/// </summary>
		private void ThreadBroadcastEvents()
		{
			while (true)
			{
				try
				{
					EventInstance evtInstance = null;
					lock (eventInstanceQueue)
					{
						evtInstance = eventInstanceQueue.Count > 0 ? eventInstanceQueue.Dequeue() : null;
					}

					if (evtInstance != null)
					{
                        // Since Clear data has a risk of text corrupting possibility.
                        if (evtInstance.AlarmActionLog != null)
                        {
                            evtInstance.AlarmActionLog.ActionBehaviorXml = "";
                            evtInstance.AlarmActionLog.ActionLogXml = "";
                            evtInstance.AlarmActionLog.TargetName = "";
                            evtInstance.AlarmActionLog.LogDescription = "";
                        }

                        // EventLogXml is kept only for the three mobile event types listed and
                        // blanked for all others.
                        if (evtInstance.EventLog != null
                            && evtInstance.EventType != EventTypeEnum.MobileBookmarkCreate
                            && evtInstance.EventType != EventTypeEnum.MobileSmartPoliceOn
                            && evtInstance.EventType != EventTypeEnum.MobileSmartPoliceOff)
                        {
                            evtInstance.EventLog.EventLogXml = "";
                        }

						// Send events using .NET Remoting.
						SessionManager.PublishEventMessage(evtInstance);
					}
					else
					{
                        this.runEventForNotifyThread.WaitOne();
                    }

					Thread.Sleep(0);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry(e);
				}
			}
		}

		/// <summary>
		/// Action worker loop: identical in shape to ThreadBroadcastEvents, forwarding each queued
		/// action message to SessionManager.PublishActionMessage.
		/// </summary>
		private void ThreadBroadcastActions()
		{
			while (true)
			{
				try
				{
					ActionMessage actionMessage = null;
					lock (this.actionMessageQueue)
					{
						actionMessage = this.actionMessageQueue.Count > 0 ? this.actionMessageQueue.Dequeue() : null;
					}

					if (actionMessage != null)
					{
                        // Send action request using .NET Remoting.
                        SessionManager.PublishActionMessage(actionMessage);
					}
					else
					{
                        this.runEventForNotifyActionThread.WaitOne();
                    }

					Thread.Sleep(0);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry(e);
				}
			}
		}

		#endregion

		#region Event Callbacks

		private void EventDispatchResult(Dispatcher dispatcher, IMessage message, ResultCollector resultCollector)
		{
		}

		private void CommandDispatchResult(Dispatcher dispatcher, IMessage message, ResultCollector resultCollector)
		{
		}

		#endregion


		#region Event Manipulation API

		[Obsolete("Unused from 1.0 to")]
		public void SubscribeToEvents(IEventReceiver eventReceiver)
		{
            this.SubscribeToEvents(eventReceiver, this.GetDefaultListenEvents(), true, true, true);
		}

        /// <summary>
        /// Remoting entry point that takes raw integers: values not defined in EventTypeEnum are
        /// dropped without error, and a null list becomes an empty list. The subscription is
        /// registered as a new-style receiver.
        /// </summary>
        public Guid SubscribeToEvents(IEventReceiver eventReceiver, List<int> events, bool listenAlarm, bool listenGIS)
		{
			List<EventTypeEnum> eventTypes = new List<EventTypeEnum>();

			if (events != null)
			{
				Type eventTypeEnum = typeof(EventTypeEnum);
				foreach (int enumValue in events)
				{
					if (Enum.IsDefined(eventTypeEnum, enumValue))
					{
						eventTypes.Add((EventTypeEnum)enumValue);
					}
				}
			}

			return SubscribeToEvents(eventReceiver, eventTypes, listenAlarm, listenGIS, false);
		}

        /// <summary>
        /// Attaches the receiver to the caller's session and returns the ID that
        /// UnsubscribeFromEvents needs. The isOld flag is what later lets GIS broadcasts and
        /// old-style log search results reach the receiver.
        /// </summary>
        protected Guid SubscribeToEvents(IEventReceiver eventReceiver, List<EventTypeEnum> events, bool listenAlarm, bool listenGIS, bool isOld)
		{
			SessionManager.ValidateSession();
			Session currentSession = SessionManager.GetCurrentSession();
			EventReceiverInfo receiver = new EventReceiverInfo(eventReceiver, events, listenAlarm, listenGIS, isOld);
			return currentSession.AddEventReceiver(receiver);
		}

		public void UnsubscribeFromEvents(Guid guid)
		{
			SessionManager.ValidateSession();
			Session currentSession = SessionManager.GetCurrentSession();
			currentSession.RemoveEventReceiver(guid);
		}

		private List<EventTypeEnum> GetDefaultListenEvents()
		{
			return EventType.GetDefaultListenEvents();
		}

		#endregion


		#region Event Report Method

		/// <summary>
		/// Convenience overload with an empty time zone, which ProcessEventMessage later treats as
		/// the scheduler's local zone.
		/// </summary>
		public virtual void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, DateTime? eventTime)
		{
			this.ReportEvent(eventType, eventSource, sourceID, sourceDescription, "", eventTime);
		}

		public void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime)
		{
			this.ReportEvent(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, null);
		}

		/// <summary>
		/// Builds a message and stamps it with a validation key derived from its own ID; messages
		/// built this way always pass the IsValidKey check in the receive thread.
		/// </summary>
		public void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, Session session)
		{
			EventMessage message = new EventMessage(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, session);

			message.ValidationKey = Utilities.GetValidationKey(message.MessageID);

			this.ReportEvent(message);
		}

		/// <summary>
		/// Queues a message for the receive thread. Because the test is Count &gt;
		/// MaxEventQueueCount, up to 1001 messages can be pending. On the first call that finds the
		/// queue over the cap, the oldest message is dropped to make room for this one; later calls
		/// are not queued while isFullEventQueue stays set, which lasts until a call finds the
		/// count back within the cap.
		/// </summary>
		public void ReportEvent(EventMessage message)
		{
            lock(eventQueue)
            {
				if((eventQueue.Count > BranelorEventService.MaxEventQueueCount))
				{
					if(isFullEventQueue == false)
					{
						isFullEventQueue = true;
                        // Throttles the full-queue log line to about once a minute, and also logs
                        // when the clock has moved back before the last log time. Example:
                        // overflows at 10:00:00 and 10:00:30 log once; a new overflow at 10:01:05
                        // logs again.
                        if (lastFullMessage == DateTime.MinValue ||
                            DateTime.UtcNow < lastFullMessage ||
                            (DateTime.UtcNow > lastFullMessage && DateTime.UtcNow - lastFullMessage > new System.TimeSpan(0, 1, 0)))
                        {
                            LogWriter.InfoWrite("The queue is full for event handling !", LogType.FileOnly);
                            lastFullMessage = DateTime.UtcNow;
                        }
						eventQueue.Dequeue();
						eventQueue.Enqueue(message);
					}
				}
				else
				{
					isFullEventQueue = false;
					eventQueue.Enqueue(message);
				}
            }

            // Signals even when the message was not queued; the worker then finds the queue
            // unchanged and goes back to waiting once it is empty.
            this.runEventForEventReceiveThread.Set();
		}

        /// <summary>
        /// Sends one EventFiredArgs or GISActionEventArgs to every listed receiver through the
        /// shared dispatcher's transparent proxy. The lock covers clear, fill and call, because the
        /// receiver list lives in the dispatcher. Receivers must be MarshalByRefObject instances or
        /// the cast throws; any other payload type is ignored.
        /// </summary>
        protected void BroadcastEvents(List<IEventReceiver> receivers, Object e)
        {
            if (receivers.Count > 0)
            {
                lock (eventDispatcher)
                {
                    eventDispatcher.Clear();

                    foreach (IEventReceiver receiver in receivers)
                    {
                        eventDispatcher.Add((MarshalByRefObject)receiver);
                    }

                    if (e is EventFiredArgs)
                    {
                        ((IEventReceiver)eventDispatcher.TransparentProxy).OnEventFired(this, (EventFiredArgs)e);
                    }
                    else if (e is GISActionEventArgs)
                    {
                        ((IEventReceiver)eventDispatcher.TransparentProxy).OnGISActionEvent(this, (GISActionEventArgs)e);
                    }

                }
            }
        }

        /// <summary>
        /// Command counterpart of BroadcastEvents, using commandDispatcher under its own lock.
        /// </summary>
        protected void BroadcastCommands(object sender, List<ICommandHandler> handlers, CommandMessage command)
        {
            if (handlers.Count >= 0)
            {
                lock (this.commandDispatcher)
                {
                    commandDispatcher.Clear();
                    foreach (ICommandHandler handler in handlers)
                    {
                        this.commandDispatcher.Add((MarshalByRefObject)handler);
                    }

                    ((ICommandHandler)this.commandDispatcher.TransparentProxy).OnExecuteCommand(sender, command);
                }
            }
        }

        #endregion


		#region Log Search

		/// <summary>
		/// Registers a receiver for results of asynchronous log searches; StartXxxSearch methods
		/// require either this or an old-style event receiver on the session.
		/// </summary>
		public Guid SubscribeToLogSearch(ILogSearchReceiver receiver)
		{
			SessionManager.ValidateSession();
			Session currentSession = SessionManager.GetCurrentSession();
			LogReceiverInfo receiverInfo = new LogReceiverInfo(receiver);
			return currentSession.AddLogReceiver(receiverInfo);
		}

		public void UnsubscribeFromLogSearch(Guid guid)
		{
			SessionManager.ValidateSession();
			Session currentSession = SessionManager.GetCurrentSession();
			currentSession.RemoveLogReceiver(guid);
		}

		#endregion


		#region Command Dispatch

		/// <summary>
		/// Dispatch command to server sessions.
		/// </summary>
        public ICommandMessageResult DispatchCommand(CommandMessage command, EntityType entityType, int entityID)
		{
			SessionManager.ValidateSession();

			// Only EntityType.Server is handled; any other entity type does nothing and returns
			// null.
			switch (entityType)
			{
				case EntityType.Server:
					// A positive ID targets one server synchronously: the first session for that
					// ID and its first command handler, whose result is returned. Missing sessions
					// or handlers throw InvalidOperationException.
					if (entityID > 0)
					{
						List<Session> sessions = SessionManager.GetSessions(entityID);

						if (sessions.Count <= 0)
						{
							throw new InvalidOperationException(string.Format("Can't find server session. the id is {0}.", entityID));
						}
                        List<CommandHandlerInfo> handlers = sessions[0].GetCommandHandlers();
                        if (handlers.Count <= 0)
                        {
                            throw new InvalidOperationException(string.Format("Can't find command handler for server. the id is {0}.", entityID));
                        }
                    
						return handlers[0].CommandHandler.OnExecuteCommand(SessionManager.GetCurrentSessionID(), command);
					}
					else
					{
						// Zero or a negative ID broadcasts to every handler of every session from
						// GetSessions(0); the broadcast is asynchronous, so null is returned.
						List<ICommandHandler> handlers = new List<ICommandHandler>();
						foreach (Session session in SessionManager.GetSessions(0))
						{
							foreach (CommandHandlerInfo info in session.GetCommandHandlers())
							{
								handlers.Add(info.CommandHandler);
							}
						}

						this.BroadcastCommands(SessionManager.GetCurrentSessionID(), handlers, command);
					}
					break;
			}

			return null;
		}

        /// <summary>
        /// Sends a command to one session chosen by ID; only its first registered handler is
        /// called, and the current caller's session ID is passed as the sender.
        /// </summary>
        public ICommandMessageResult DispatchCommand(CommandMessage command, string sessionID)
        {
			SessionManager.ValidateSession();
			Session session = SessionManager.GetSessionByID(sessionID);

			if (session == null)
			{
				throw new InvalidOperationException(string.Format("Can't find session. the session id is {0}.", sessionID));
			}

            List<CommandHandlerInfo> handlers = session.GetCommandHandlers();
            if (handlers.Count <= 0)
            {
                throw new InvalidOperationException(string.Format("Can't find command handler for session. the session id is {0}.", sessionID));
            }

            return handlers[0].CommandHandler.OnExecuteCommand(SessionManager.GetCurrentSessionID(), command);
        }

        public Guid SubscribeCommandHandler(ICommandHandler handler)
        {
			SessionManager.ValidateSession();
			Session currentSession = SessionManager.GetCurrentSession();
			return currentSession.AddCommandHandler(new CommandHandlerInfo(handler));
		}

		public void UnsubscribeCommandHandler(Guid guid)
		{
			SessionManager.ValidateSession();
			Session currentSession = SessionManager.GetCurrentSession();
			currentSession.RemoveCommandHandler(guid);
		}

        #endregion


        #region Action Handling

        private void CaptainService_ServerConnected(Server connectedServer)
        {
        }

        #endregion


        #region Action Dispatch

        /// <summary>
        /// Registers a dispatcher for a server only if none exists for that ID; a second call for
        /// the same ID is ignored rather than replacing the handler.
        /// </summary>
        public void SubscribeActionHandler(int serverID, IActionHandler actionHandler)
        {
			lock (actionDispatchers)
			{
				if (!actionDispatchers.ContainsKey(serverID))
				{
					actionDispatchers.Add(serverID, new ServerActionDispatcher(serverID, actionHandler, branelorData));
				}
			}
       }

        /// <summary>
        /// Removing an ID also removes the constructor's local gateway dispatcher if its ID is
        /// given, after which actions for this server are no longer delivered.
        /// </summary>
        public void UnsubscribeActionHandler(int serverID)
        {
			lock (actionDispatchers)
			{
				if (actionDispatchers.ContainsKey(serverID))
				{
					actionDispatchers.Remove(serverID);
				}
			}
        }

        /// <summary>
        /// Like the event overload, undefined integers are dropped and null becomes an empty list
        /// before the handler is attached to the session.
        /// </summary>
        public Guid SubscribeActionHandler(IActionHandler actionHandler, List<int> actions)
        {
			List<ActionTypeEnum> actionTypes = new List<ActionTypeEnum>();

			if (actions != null)
			{
				Type actionTypeEnum = typeof(ActionTypeEnum);
				foreach (int enumValue in actions)
				{
					if (Enum.IsDefined(actionTypeEnum, enumValue))
					{
						actionTypes.Add((ActionTypeEnum)enumValue);
					}
				}
			}

			return SubscribeActionHandler(actionHandler, actionTypes);
		}

		protected Guid SubscribeActionHandler(IActionHandler actionHandler, List<ActionTypeEnum> actions)
		{
			SessionManager.ValidateSession();
			Session currentSession = SessionManager.GetCurrentSession();
			ActionHandlerInfo handlerInfo = new ActionHandlerInfo(actionHandler, actions);
			return currentSession.AddActionHandler(handlerInfo);
		}
 
        public void UnsubscribeActionHandler(Guid guid)
		{
			SessionManager.ValidateSession();
			Session currentSession = SessionManager.GetCurrentSession();
			currentSession.RemoveActionHandler(guid);
		}

		/// <summary>
		/// The overloads here each validate the session and funnel into DispatchAction(ActionItem,
		/// EventMessage) with a null message, which marks the action as manual.
		/// </summary>
		public void DispatchAction(int actionItemID)
		{
			SessionManager.ValidateSession();
			this.DispatchAction(actionItemID, null);
		}

		public void DispatchAction(ActionItem actionItem)
		{
			SessionManager.ValidateSession();

            if (actionItem == null)
            {
                return;
            }

			this.DispatchAction(actionItem, null);
		}

		public void DispatchAction(int actionItemID, EventMessage eventMessage)
		{
			SessionManager.ValidateSession();
			ActionItem actionItem = branelorData.FindEntityByID<ActionItem>(actionItemID);
			if(actionItem != null)
			{
				this.DispatchAction(actionItem, eventMessage);
			}
		}

        public void DispatchAction(ActionTypeEnum actionType, ActionTargetType targetType, int targetID)
        {
			SessionManager.ValidateSession();
			this.DispatchAction(actionType, targetType, targetID, null);
		}

        /// <summary>
        /// Builds an unsaved ActionItem for an ad hoc action on one target, attributed to the
        /// current session user when there is one. An unknown action type throws ArgumentException,
        /// but it is caught and logged here, so the caller sees no error.
        /// </summary>
        public void DispatchAction(ActionTypeEnum actionTypeEnum, ActionTargetType targetType, int targetID, ActionBase actionBehavior)
        {
			SessionManager.ValidateSession();
			ActionType actionType = branelorData.FindEntityByID<ActionType>((int)actionTypeEnum);

			try
			{
				if(actionType != null)
				{
					ActionItem actionItem = new ActionItem();
					actionItem.DataStore = branelorData;
					actionItem.ActionTypeID = actionType.ID;
                    if (SessionManager.User != null)
                    {
                        actionItem.UserID = SessionManager.User.UserID;
                    }
					actionItem.SetActionTargetID(targetType, targetID);
					actionItem.SerializeBehaviorByActionBase(actionBehavior);
					this.DispatchAction(actionItem, null);
				}
				else
				{
					throw new ArgumentException("Invalid Action Type ID.");
				}
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry(e);
			}
        }

		#endregion


		#region Action Result

		/// <summary>
		/// Central action path. Alarm and XML-forward actions get an action log tied to the event
		/// log, an alarm record when applicable, and recursive dispatch of child actions. All other
		/// actions are logged and then either queued for client sessions or sent to the dispatchers
		/// of the servers chosen by GetServerIDsForAction. Errors other than an invalid session are
		/// logged, not thrown.
		/// </summary>
		public void DispatchAction(ActionItem actionItem, EventMessage eventMessage)
		{
			// Checked before the try block so an invalid session reaches the caller as an
			// exception instead of only being logged.
			if (SessionManager.IsValidSession == false)
			{
				throw new InvalidOperationException("The current Session on the BRANELOR is invalid.");
			}

			// Set data context.
			actionItem.DataStore = branelorData;

			try
			{
				// A null event message means a manual action, the only case that goes through
				// IsActionAllowed, which currently returns true.
				if (eventMessage == null && this.IsActionAllowed(actionItem) == false)
				{
					throw new InvalidOperationException("The specified manual action was not permitted: " + actionItem.ActionTypeName);
				}

                // Create Action Log.
                if (actionItem.ActionTypeEnum == ActionTypeEnum.TriggerAlarm
                    || actionItem.ActionTypeEnum == ActionTypeEnum.ForwardXmlEventAction)
                {
                    // This branch reads eventMessage.EventLogID and eventMessage fields below
                    // directly, so it expects to be reached from ProcessEventMessage with a
                    // message.
                    int newLogID = branelorData.AddActionLogEntry(actionItem, eventMessage.EventLogID);
                    if (actionItem.ActionTypeEnum == ActionTypeEnum.TriggerAlarm && actionItem.Alarm != null)
                    {
                        int alarmStatusID = (int)AlarmStatusEnum.PendingReview;
                        int? userID = null;
                        // May change the default PendingReview status and the null user for mobile
                        // events; both start with defaults because they are out parameters.
                        this.SetMobileTriggerAction(actionItem, eventMessage, newLogID, out alarmStatusID, out userID);

                        AlarmCheck alarmCheck = new AlarmCheck(
                            newLogID,
                            userID,
                            null,
                            null,
                            "",
                            alarmStatusID,
                            null,
                            actionItem.Alarm.AlarmPriorityID,
                            actionItem.Alarm.AlarmCategoryID,
                            null,
                            string.Empty);

                        // For recognition events the source description may hold
                        // RecognitionLogXml; its user ID then overrides the alarm user. A parse
                        // failure keeps the earlier value.
                        if (EventType.IsRecognitionEvent(eventMessage.EventType))
                        {
                            try
                            {
                                if (string.IsNullOrEmpty(eventMessage.SourceDescription) == false)
                                {
                                    RecognitionLogXml recognitionLogXML = RecognitionLogXml.DeserializeXml(eventMessage.SourceDescription);
                                    alarmCheck.UserID = recognitionLogXML.RecognitionUserID;
                                }
                            }
                            catch { }
                        }
                        
                        this.branelorData.AddEntity(alarmCheck);

                        EventLog eventLog = branelorData.FindEntityInDB<EventLog>(eventMessage.EventLogID);
                        ActionLog actionLog = branelorData.FindEntityInDB<ActionLog>(newLogID);

                        // Alarm instances are published from here, with their action log and alarm
                        // record, which is why ProcessEventMessage skips its own publish for alarm
                        // events.
                        PublishEventInstance(new EventInstance(eventMessage.MessageID, eventLog, actionLog, alarmCheck));
                    }

                    // Child actions are dispatched recursively with the same event message, so
                    // each gets its own log and dispatch.
                    foreach (ActionItem childAction in actionItem.ChildActions)
                    {
                        this.DispatchAction(childAction, eventMessage);
                    }

                    // Alarm and forward actions never reach the logging and routing steps below.
                    return;
                }

				// Manual actions store their action log with event log ID 0.
				int eventLogID = (eventMessage == null) ? 0 : eventMessage.EventLogID;
                this.SetMobileNonTriggerAction(actionItem, eventMessage);
                int actionLogID = branelorData.AddActionLogEntry(actionItem, eventLogID);

                // Client actions are published to the sessions.
                if (actionItem.ActionType.ActionHandlerType == Teldalia.Common.Entities.ActionHandlerType.Client)
                {
                    this.PublishActionMessage(new ActionMessage(actionItem, eventMessage));
                }
                else
                {
                    // Get destination. 
                    List<int> serverIDs = this.GetServerIDsForAction(actionItem);

                    // Only target servers with a registered dispatcher receive the message; IDs
                    // without one are skipped.
                    if (serverIDs != null && serverIDs.Count > 0)
                    {
                        // Create action message.
                        ActionMessage actionMessage = new ActionMessage(actionItem, eventMessage);
                        actionMessage.ActionLogID = actionLogID;
                        // Keyed like event messages, from the message's own ID, so the receiving
                        // side can check it.
                        actionMessage.ValidationKey = Utilities.GetValidationKey(actionMessage.MessageID);

                        // Get action dispatchers.
                        List<ServerActionDispatcher> dispatchers = new List<ServerActionDispatcher>();
                        // Dispatchers are copied out under the lock and called after it is
                        // released, so slow remote calls do not block subscription changes.
                        lock (this.actionDispatchers)
                        {
                            foreach(int id in serverIDs)
                            {
                                if (this.actionDispatchers.ContainsKey(id))
                                {
                                    dispatchers.Add(this.actionDispatchers[id]);
                                }
                            }
                        }

                        // Dispatch action to all servers serially.
                        foreach (ServerActionDispatcher dispatcher in dispatchers)
                        {
                            // Each server is tried on its own; a failure is logged and the
                            // remaining servers still receive the action.
                            try
                            {
                                dispatcher.DispatchAction(actionMessage);
                            }
                            catch (Exception e)
                            {
                                LogWriter.WriteLogEntry(e);
                            }
                        }
                    }
                }
            }
			catch(Exception e)
			{
				LogWriter.WriteLogEntry(e);
			}
		}

		private bool IsActionAllowed(ActionItem actionItem)
		{
            return true;
		}

		public void NotifyActionResult(Guid actionMessageID, bool isSuccess)
		{
		}

        #endregion

        #region Action Dispatch

        /// <summary>
        /// Get destination IDs to dispatch the action.
        /// </summary>
        private List<int> GetServerIDsForAction(ActionItem actionItem)
        {
            // Chooses target servers by handler type. BRANELOR goes to this server. SS and
            // InteropServer use the action's ServerID, or, when that is 0 and a device is set, the
            // device's storage server. Other types give an empty list. Example: ServerID 0 and
            // DeviceID 7 with storage server 3 gives [3]; no storage server gives [].
            List<int> destinations = new List<int>();

            switch (actionItem.ActionType.ActionHandlerType)
            {
                case ActionHandlerType.BRANELOR:
                    destinations.Add(this.branelorData.BranelorServerRecord.ServerID);
                    break;
                case ActionHandlerType.SS:
                case ActionHandlerType.InteropServer:
                    int destID = actionItem.ServerID;
                    if (destID == 0 && actionItem.DeviceID != 0)
                    {
                        Device device = this.branelorData.FindEntityByID<Device>(actionItem.DeviceID);
                        if (device != null && device.StorageServer != null)
                        {
                            destID = device.StorageServer.ServerID;
                        }
                    }
                    if (destID > 0)
                    {
                        destinations.Add(destID);
                    }
                    break;
            }

            return destinations;
        }

		/// <summary>
		/// Records the outcome of an action log row created earlier by DispatchAction.
		/// </summary>
		public void SetActionResult(int actionLogID, bool isSuccess)
		{
			SessionManager.ValidateSession();
			branelorData.SetActionResult(actionLogID, isSuccess);
		}

		/// <summary>
		/// Records a result reported by another server, linking it to the local event log when the
		/// originating message is still in the duplicate cache. Once about 999 newer events have
		/// evicted it, the link is 0.
		/// </summary>
		public void LogRemoteActionResult(int actionItemID, bool isSuccess, Guid eventMessageID)
		{
			ActionItem executableActionItem = branelorData.FindEntityByID<ActionItem>(actionItemID);

			EventMessage eventMessage = null;
			lock (this.receivedEventGuids)
			{
				eventMessage = this.receivedEvents.ContainsKey(eventMessageID) ? this.receivedEvents[eventMessageID] : null;
			}
			int foreignEventLogID = (eventMessage != null && eventMessage.EventLogID > 0) ? eventMessage.EventLogID : 0;
			
			if (executableActionItem != null)
			{
				branelorData.AddActionLogEntry(executableActionItem, foreignEventLogID, isSuccess);
			}
			else
			{
				LogWriter.WriteLogEntry("ERROR: The specified ActionItem (ID:" + actionItemID.ToString() + ") was not found in the DB. Request ignored.", true);
			}
		}
        #endregion


		#region Event Search

		/// <summary>
		/// Runs the stored-event search, then, for users who are not always permitted, keeps only
		/// events whose device the user may view, or whose site they may access when there is no
		/// device. Events with neither are kept.
		/// </summary>
		public SortedBindingList<EventInstance> PerformEventSearch(EventSearchCriteria criteria)
		{
			SessionManager.ValidateSession();

			SortedBindingList<EventInstance> events = branelorData.PerformEventSearch(criteria, SessionManager.User);
            try
            {
                if (SessionManager.IsAlwaysPermitted == false)
                {
                    SortedBindingList<EventInstance> filteredEvents = new SortedBindingList<EventInstance>();

                    foreach (EventInstance evt in events)
                    {
                        evt.SetDataStore(branelorData);

                        // Check if current user is permitted to view the device.
                        if (evt.Device != null)
                        {
                            if (branelorData.PermissionManager.IsDevicePermitted(SessionManager.User, evt.Device.ID))
                            {
                                filteredEvents.Add(evt);
                            }
                        }
                        else if (evt.Site != null)
                        {
                            if (branelorData.PermissionManager.GetPrivilegeLevel(SessionManager.User, PermissionsEnum.Site_AccessSite, evt.Site.ID) == (int)PrivilegeLevel.Allowed)
                            {
                                filteredEvents.Add(evt);
                            }
                        }
                        else
                        {
                            filteredEvents.Add(evt);
                        }
                    }

                    events = filteredEvents;
                }

            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }

            // Results over 1001 are cut to the first 1001 entries (indices 0 to 1000) in a new
            // list sorted descending by EventID. Example: 1500 hits give 1001 results.
            if (events.Count > BranelorEventService.MaxEventQueueCount + 1)
            {
                SortedBindingList<EventInstance> searchEvent = new SortedBindingList<EventInstance>();
                // for sorting
                searchEvent.Sort("EventID", ListSortDirection.Descending);
                for (int i = 0; i <= BranelorEventService.MaxEventQueueCount; i++)
                {
                    searchEvent.Add(events[i]);
                }
                return searchEvent;
            }

			return events;
		}

		/// <summary>
		/// Only administrators, or calls with no user attached to the session, get results; anyone
		/// else, or any failure, gets null.
		/// </summary>
		public SortedBindingList<SystemEvent> PerformSystemLogSearch(LogSearchCriteria criteria)
		{
			SessionManager.ValidateSession();

			try
			{
				if (SessionManager.User == null || 
                    SessionManager.User.IsAdministrator)
				{
					return branelorData.PerformSystemLogSearch(criteria);
				}
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry(e);
			}

			return null;
		}

		/// <summary>
		/// Delivers one batch of search results for a session. New-style log receivers are
		/// preferred; old-style event receivers get the batch only when the session has no log
		/// receivers. Each receiver is called separately so one failure does not stop the others.
		/// </summary>
		private void OnLogSearchResult(Session session, int searchID, List<Dictionary<string, object>> data, SearchFinishType finishType)
		{
			List<LogReceiverInfo> logReceivers = session.GetLogReceivers();
			if (logReceivers.Count > 0)
			{
				foreach (LogReceiverInfo receiver in logReceivers)
				{
                    try
                    {
                        receiver.LogReceiver.OnLogSearchResult(this, new LogSearchEventArgs(searchID, data, finishType));
                    }
                    catch (Exception e)
                    {
                        LogWriter.WriteLogEntry(e);
                    }
				}
			}
			else
			{
				// Old receiver.
				List<EventReceiverInfo> eventReceivers = session.GetOldEventReceivers();
				foreach (EventReceiverInfo receiver in eventReceivers)
				{
                    try
                    {
                        receiver.EventReceiver.OnLogSearchResult(this, new LogSearchEventArgs(searchID, data, finishType));
                    }
                    catch (Exception e)
                    {
                        LogWriter.WriteLogEntry(e);
                    }
				}
			}
		}

		private bool HaveLogReceiver(Session session)
		{
			return session.GetLogReceivers().Count > 0 || session.GetOldEventReceivers().Count > 0;
		}

		/// <summary>
		/// Non-administrators get a PermissionException, which is logged and rethrown. A session
		/// with no receiver only has the error logged, and the search still starts. Results arrive
		/// later through OnLogSearchResult for the session captured here.
		/// </summary>
		public int StartSystemLogSearch(LogSearchCriteria criteria)
		{
			SessionManager.ValidateSession();
			Session session = SessionManager.GetCurrentSession();

			try
			{
				if (SessionManager.User != null && !SessionManager.User.IsAdministrator)
				{
					throw new PermissionException(SeverityLevel.Moderate, LoggingLevel.RemoteOnly
						, "BranelorEventService"
						, string.Format("{0} is have not permission.", SessionManager.User.Name));
				}

				if (this.HaveLogReceiver(session) == false)
				{
					throw new Exception("Did not subscribe event receiver.");
				}
			}
			catch (PermissionException e)
			{
				LogWriter.WriteLogEntry(e);
				throw;
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry(e);
			}

			return branelorData.StartSystemLogSearch(criteria, (searchID, data, finishType) =>
			{
				OnLogSearchResult(session, searchID, data, finishType);
			});
		}

		/// <summary>
		/// Same checks as StartSystemLogSearch, but the single catch block logs both failures and
		/// the search then starts in every case.
		/// </summary>
		public int StartEventLogSearch(EventSearchCriteria criteria)
		{
			SessionManager.ValidateSession();
			Session session = SessionManager.GetCurrentSession();

			try
			{
				if (SessionManager.User != null &&
					!SessionManager.User.IsAdministrator)
				{
					throw new PermissionException(SeverityLevel.Moderate, LoggingLevel.RemoteOnly
						, "BranelorEventService"
						, string.Format("{0} is have not permission.", SessionManager.User.Name));
				}

				if (this.HaveLogReceiver(session) == false)
				{
					throw new Exception("Did not subscribe event receiver.");
				}
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry(e);
			}

			return branelorData.StartEventLogSearch(criteria, (searchID, data, finishType) =>
				{
					OnLogSearchResult(session, searchID, data, finishType);
				});
		}

		/// <summary>
		/// Unlike the two searches above, a missing receiver throws to the caller before the search
		/// starts; the failover and GIS SOS searches below follow the same pattern.
		/// </summary>
		public int StartRecognitionLogSearch(RecognitionSearchCriteria criteria)
		{
			SessionManager.ValidateSession();
			Session session = SessionManager.GetCurrentSession();
			if (this.HaveLogReceiver(session) == false)
			{
				throw new Exception("Did not subscribe event receiver.");
			}

			return branelorData.StartRecognitionLogSearch(criteria, (searchID, data, finishType) =>
				{
					OnLogSearchResult(session, searchID, data, finishType);
				});
		}

		public int StartFailoverHistorySearch(int maxResultCount, int failoverSSID, int deviceID)
		{
			SessionManager.ValidateSession();
			Session session = SessionManager.GetCurrentSession();
			if (this.HaveLogReceiver(session) == false)
			{
				throw new Exception("Did not subscribe event receiver.");
			}

			return branelorData.StartFailoverHistorySearch(maxResultCount, failoverSSID, deviceID,
                (searchID, data, finishType) =>
				{
					OnLogSearchResult(session, searchID, data, finishType);
				});
		}

		public int StartFailoverDeviceSearch(int maxResultCount)
		{
			SessionManager.ValidateSession();
			Session session = SessionManager.GetCurrentSession();

			if (HaveLogReceiver(session) == false)
			{
				throw new Exception("Did not subscribe event receiver.");
			}

			return branelorData.StartFailoverDeviceSearch(maxResultCount,
				(searchID, data, finishType) =>
				{
					OnLogSearchResult(session, searchID, data, finishType);
				});
		}

		public int StartGISSOSEventSearch(GISSOSEventSearchCriteria criteria)
		{
			SessionManager.ValidateSession();
			Session session = SessionManager.GetCurrentSession();
			if (this.HaveLogReceiver(session) == false)
			{
				throw new Exception("Did not subscribe event receiver.");
			}

			return branelorData.StartGISSOSEventSearch(criteria,
				(searchID, data, finishType) =>
				{
					OnLogSearchResult(session, searchID, data, finishType);
				});
		}

		public void StopLogSearch(int searchID)
		{
			SessionManager.ValidateSession();
			branelorData.StopLogSearch(searchID);
		}

		public List<EventType> GetLogEventTypes()
		{
			SessionManager.ValidateSession();
            return this.branelorData.GetEventLogTypes();
		}

		#endregion

		#region Remote Reporter

		/// <summary>
		/// Builds a client for this service from the server's own address and port and the fixed
		/// object name "BranelorEventService.rem".
		/// </summary>
		public RemoteEventReporter GetEventReporter()
		{
			string uri = Remoting.GetUri(
				branelorData.BranelorServerRecord.Address,
				branelorData.BranelorServerRecord.Port,
				"BranelorEventService.rem");

			return new RemoteEventReporter(uri);
		}

		#endregion

        #region Update GIS Sync Data

        /// <summary>
        /// Copies a GIS update into the shared manager under its lock and broadcasts it. A map
        /// change copies only the session and map type; every other action type copies the device,
        /// position and radar fields. The lock also covers the broadcast, so concurrent updates go
        /// out one after another with consistent state.
        /// </summary>
        public void SubscribeToGISSyncEvent(GISActionManager gisActionManager)
        {
            try
            {
                lock (this._gisActionManager)
                {
                    _gisActionManager.GISActionType = gisActionManager.GISActionType;

                    if (gisActionManager.GISActionType == GISActionType.GISClientMapChanged)
                    {
                        _gisActionManager.UserSessionID = gisActionManager.UserSessionID;
                        _gisActionManager.GISClientMapType = gisActionManager.GISClientMapType;
                    }
                    else
                    {
                        _gisActionManager.DeviceID = gisActionManager.DeviceID;
                        _gisActionManager.MapPoint = gisActionManager.MapPoint;
                        _gisActionManager.MapLevel = gisActionManager.MapLevel;
                        _gisActionManager.Altitude = gisActionManager.Altitude;
                        _gisActionManager.GISRadarSequenceGroupID = gisActionManager.GISRadarSequenceGroupID;
                        _gisActionManager.RemoteClientSessionID = gisActionManager.RemoteClientSessionID;
                        _gisActionManager.GISSafetyServiceID = gisActionManager.GISSafetyServiceID;
                        _gisActionManager.SendMessage = gisActionManager.SendMessage;
                        _gisActionManager.RadarSearchRadius = gisActionManager.RadarSearchRadius;
                    }

                    List<IEventReceiver> receivers = new List<IEventReceiver>();
                    foreach (Session session in SessionManager.GetSessions())
                    {
                        // Radar sequence starts go only to mobile client sessions, optionally
                        // narrowed to the one session named by RemoteClientSessionID; every other
                        // action type goes only to AdminTool client sessions.
                        if (this._gisActionManager.GISActionType == GISActionType.GISRadarSequenceStarted)
                        {
                            if ((session is ClientSession)
                                && ((session as ClientSession).ClientApplicationType == ClientApplicationType.Mobile)
                                && (String.IsNullOrEmpty(gisActionManager.RemoteClientSessionID) || session.SessionID == gisActionManager.RemoteClientSessionID))
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (!(session is ClientSession)
                            || ((session as ClientSession).ClientApplicationType != ClientApplicationType.AdminTool))
                        {
                            continue;
                        }

                        List<EventReceiverInfo> eventReceivers = session.GetEventReceivers();
                        foreach (EventReceiverInfo received in eventReceivers)
                        {
                            // Within a chosen session, only old-style receivers or those that
                            // subscribed with listenGIS set receive GIS events.
                            if (received.IsOldReceiver || received.IsGISReceiver)
                            {
                                receivers.Add(received.EventReceiver);
                            }
                        }
                    }
                    this.BroadcastEvents(receivers, new GISActionEventArgs(this._gisActionManager));
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
        }

        #endregion

        #region Request Remote Log off

        public void RequestRemoteLogOff(String sessionID)
        {
            SessionManager.RequestRemoteLogOff(sessionID);
        }

        #endregion

        #region Remote GIS Sync Data

        /// <summary>
        /// Returns the shared instance itself, holding whatever the last SubscribeToGISSyncEvent
        /// call copied into it.
        /// </summary>
        public GISActionManager GetGISSyncData()
        {
            return this._gisActionManager;
        }

        #endregion

        #region IService

        public bool IsAlive()
        {
			return true;
        }

		public double GetVersion()
		{
			return SERVICE_VERSION;
		}

        /// <summary>
        /// Reports OK only while the scheduler is running; otherwise Failed with a fixed message,
        /// or with the exception text if the check throws.
        /// </summary>
        public ProcessStatusInfo GetServiceStatus()
        {
            ProcessStatus status = ProcessStatus.Failed;
            string message = "";
            try
            {
                if (Scheduler.IsRunning)
                {
                    status = ProcessStatus.OK;
                }
                else
                {
                    message = "Event service test failed.";
                }
            }
            catch (Exception e)
            {
                message = e.Message;
            }
            return new ProcessStatusInfo(status, message);
        }

        #endregion

        #region Event Message

        /// <summary>
        /// Decides the initial alarm status and user for mobile alarms: bookmark creation becomes
        /// FileCreateComplete, smart-police on or off becomes Confirmed, with the user taken from
        /// the current client session. For smart-police on it also sends a
        /// HandshakeAndCompressionCapture action, under the same action log, to the servers chosen
        /// for each applicable scheduled action. Any exception resets the outputs to PendingReview
        /// and null.
        /// </summary>
        private void SetMobileTriggerAction(ActionItem actionItem, EventMessage eventMessage,int actionLogID, out int alarmStatusID, out int? userID)
        {
            try
            {
                alarmStatusID = (int)AlarmStatusEnum.PendingReview;
                userID = null;

                if (eventMessage.EventType == EventTypeEnum.MobileBookmarkCreate 
                    || eventMessage.EventType == EventTypeEnum.MobileSmartPoliceOn
                    || eventMessage.EventType == EventTypeEnum.MobileSmartPoliceOff)
                {
                    alarmStatusID = (int)AlarmStatusEnum.FileCreateComplete;
                    if (eventMessage.EventType == EventTypeEnum.MobileSmartPoliceOn || eventMessage.EventType == EventTypeEnum.MobileSmartPoliceOff)
                    {
                        alarmStatusID = (int)AlarmStatusEnum.Confirmed;
                    }

                    Session session = SessionManager.GetCurrentSession();
                    if (session != null && session is ClientSession)
                    {
                        userID = (session as ClientSession).User.UserID;
                    }
                }

                if (eventMessage.EventType == EventTypeEnum.MobileSmartPoliceOn)
                {
                    SortedBindingList<ActionItem> scheduledActions = null;
                    EventType eventType = branelorData.FindEntityByID<EventType>((int)eventMessage.EventType);
                    Event evt = branelorData.GetEntityList<Event>().FindByMethod(new CriteriaMethod<Event>(IsMatchingEvent), eventMessage);
                    scheduledActions = this.GetScheduledActions(evt, (String.IsNullOrEmpty(eventMessage.TimeZone) ? Scheduler.LocalTimeZone : eventMessage.TimeZone));
                    if (scheduledActions != null)
                    {
                        foreach (ActionItem action in scheduledActions)
                        {
                            if (eventMessage.HandledActionIDs.Contains(action.ID) == true)
                            {
                                continue;
                            }
                            if (eventMessage.SourceType == EventSourceType.Schedule
                                && action.ActionType.ActionHandlerType == ActionHandlerType.SS)
                            {
                                continue;
                            }

                            // The capture action targets the source device, and its first
                            // recording schedule when the camera has one, so GetServerIDsForAction
                            // routes it to that device's storage server.
                            ActionItem newAction = new ActionItem();
                            ActionType at = branelorData.FindEntityByID<ActionType>((int)ActionTypeEnum.HandshakeAndCompressionCapture);
                            newAction.DataStore = actionItem.DataStore;
                            newAction.ActionTypeID = at.ID;
                            newAction.UserID = actionItem.UserID;
                            if (eventMessage.SourceType == EventSourceType.Device) 
                            {
                                Device device = branelorData.FindEntityByID<Device>(eventMessage.SourceID);
                                if (device != null)
                                {
                                    newAction.DeviceID = device.DeviceID;

                                    if (device.Camera.RecordingSchedules.Count > 0)
                                    {
                                        newAction.RecordingScheduleID = device.Camera.RecordingSchedules[0].ID;
                                    }
                                }
                            }
                            List<int> serverIDs = this.GetServerIDsForAction(newAction);

                            ActionMessage msg = new ActionMessage(newAction, eventMessage);
                            msg.ActionLogID = actionLogID;
                            msg.ValidationKey = Utilities.GetValidationKey(msg.MessageID);

                            List<ServerActionDispatcher> dispatchers = new List<ServerActionDispatcher>();
                            lock (this.actionDispatchers)
                            {
                                foreach (int serverID in serverIDs)
                                {
                                    if (this.actionDispatchers.ContainsKey(serverID))
                                    {
                                        dispatchers.Add(this.actionDispatchers[serverID]);
                                    }
                                }
                            }

                            // Dispatch action to all servers serially.
                            foreach (ServerActionDispatcher dispatcher in dispatchers)
                            {
                                // Unlike the main dispatch loop, there is no per-server catch
                                // here; a failure goes to the outer catch and resets the outputs.
                                dispatcher.DispatchAction(msg);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                alarmStatusID = (int)AlarmStatusEnum.PendingReview;
                userID = null;

                LogWriter.WriteLogEntry(e);
            }
        }

        /// <summary>
        /// For smart-police on or off events only: when the acting user's SmartPolice entry is in
        /// TimeConfirmed, writes the current UTC time as RecordEndTime into the stored event log
        /// XML. Any missing piece (message, log, XML, entry) simply returns.
        /// </summary>
        private void SetMobileNonTriggerAction(ActionItem actionItem, EventMessage eventMessage)
        {
            if (eventMessage == null)
            {
                return;
            }

            if (eventMessage.EventType != EventTypeEnum.MobileSmartPoliceOn && eventMessage.EventType != EventTypeEnum.MobileSmartPoliceOff)
            {
                return;
            }
            EventLog eventLog = branelorData.FindEntityInDB<EventLog>(eventMessage.EventLogID);

            if (eventLog == null)
            {
                return;
            }
            IMSPEventLogXML imspEventLogXML;
            Utilities.DeserializeXml<IMSPEventLogXML>(eventLog.EventLogXml, out imspEventLogXML);

            if (imspEventLogXML == null)
            {
                return;
            }
            SmartPolice smartPolice = this.FindSmartPolice(actionItem.UserID);
            if (smartPolice == null || smartPolice.ProgressType != SmartPolice.SmartPoliceProgressType.TimeConfirmed)
            {
                return;
            }
            imspEventLogXML.RecordEndTime = SmartPolice.UtcDateTimeNow();
            imspEventLogXML.EventLogID = eventMessage.EventLogID;

            String xml = string.Empty;
            Utilities.SerializeXml<IMSPEventLogXML>(imspEventLogXML, out xml);
            branelorData.UpdateEntityField<EventLog>(imspEventLogXML.EventLogID, EntityField.EventLog_EventLogXml, xml);
        }

        /// <summary>
        /// For smart-police on events, stamps RecordStartTime into the XML carried in
        /// SourceDescription; the description is replaced only when serialization returns text, so
        /// unparsable input is left as it was.
        /// </summary>
        private void SetMobileInformation(Event evt, ref EventMessage eventMessage)
        {
            if (evt.EventTypeEnum != EventTypeEnum.MobileSmartPoliceOn)
                return;

            try
            {
                IMSPEventLogXML imspEventLogXML;
                Utilities.DeserializeXml<IMSPEventLogXML>(eventMessage.SourceDescription, out imspEventLogXML);

                if (imspEventLogXML == null)
                    return;

                imspEventLogXML.RecordStartTime = SmartPolice.UtcDateTimeNow();
				
                String xml = string.Empty;
                Utilities.SerializeXml<IMSPEventLogXML>(imspEventLogXML, out xml);

                if (String.IsNullOrEmpty(xml) == false)
                {
                    eventMessage.SourceDescription = xml;
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
        }

        /// <summary>
        /// For recognition events, writes the new event log ID into the stored recognition XML, so
        /// the log's XML refers to its own row.
        /// </summary>
        private void SetMobileInformation(EventLog eventLog, EventMessage eventMessage)
        {
            if (eventMessage.EventType == EventTypeEnum.RecognitionUser)
            {
                RecognitionLogXml recognitionLogXml;
                Utilities.DeserializeXml<RecognitionLogXml>(eventLog.EventLogXml, out recognitionLogXml);
                if (recognitionLogXml == null)
                    return;

                recognitionLogXml.RecognitionEventLogID = eventMessage.EventLogID;

                String xml = string.Empty;
                Utilities.SerializeXml<RecognitionLogXml>(recognitionLogXml, out xml);

                branelorData.UpdateEntityField<EventLog>(recognitionLogXml.RecognitionEventLogID, EntityField.EventLog_EventLogXml, xml);
            }
        }

        /// <summary>
        /// Linear scans of all SmartPolice entities, returning the first match by register key or
        /// by user ID, or null when none match.
        /// </summary>
        private SmartPolice FindSmartPolice(String MobileRegisterKey)
        {
            foreach (SmartPolice smartPolice in branelorData.GetEntityList<SmartPolice>())
            {
                if (smartPolice.MobileRegisterKey == MobileRegisterKey)
                {
                    return smartPolice;
                }
            }
            return null;
        }

        private SmartPolice FindSmartPolice(int userID)
        {
            foreach (SmartPolice smartPolice in branelorData.GetEntityList<SmartPolice>())
            {
                if (smartPolice.UserID == userID)
                {
                    return smartPolice;
                }
            }
            return null;
        }
        #endregion
    }
}
