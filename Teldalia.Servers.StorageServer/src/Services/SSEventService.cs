using System;
using System.Collections.Generic;
using System.Threading;

using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Library;

namespace Teldalia.Servers.StorageServer.Services
{
	// NOTE : Event Flow
	// 1) Received EventMessage from Physical Device Communication
	// 2) Log the message to storage service as soon as possible.
	// 3) Dispatch the message to (gateway or client connected to this).
	// 4) Lookup the action item set corresponding to this event.
	// - Discard messages that has action item set.
	// 5) Find local action items from the action item set.
	// 6) Create ActionMessage from the ActionItem.
	// 7) Push ActionMessages to the Action Queue to be delivered.
	// 
	// Event Flow (BRANELOR)
	// 1) Discard messages that has action item set. --- IMPORTANT
	// 2) Filter Action Items by schedule source.
	//	  2.1) Local Action Items are piped to Action Queue
	//	  2.2) Remote Action Items are discarded.
	// 3) Push ActionMessages to the Action Queue to be delivered.
	// Note that BRANELOR communicates only with filtered event and action item sets.
	// The filtering act is done in event reception part.
	public class SSEventService : MarshalByRefForever, Teldalia.Servers.Common.Interfaces.ISSEventService
	{
		private const double SERVICE_VERSION = 1.0; // 1.0 -> initial version (1.0.0.16)

		#region Variables related to services
		private ISSDataStore _dataStore;
		private ISSGatewayProxy _gatewayProxy;
		private ISSServerProxy _serverProxy;
		#endregion

		#region Variables related to internal processing threads

		#region EventReceiveThread related variables
		// Member variables for thread control
		private Thread eventReceiveThread;
		private AutoResetEvent runEventForEventReceiveThread = new AutoResetEvent(false);
		private Queue<EventMessage> eventQueue = new Queue<EventMessage>();
		#endregion

		#region ActionDispatchThread related variables
		// Member variables for thread control
		private Thread actionDispatchThread;
		private AutoResetEvent runEventForActionDispatchThread = new AutoResetEvent(false);
		private Queue<ActionMessage> actionQueue = new Queue<ActionMessage>();


		// BRANELOR 상에서 Event를 처리하며, 생성된 Action을 Device에 전달하지 않는다는 것이 문제이다.
		// 이를 보장하기 위해 이벤트 목록을 유지하고 있다가, 이미 처리된 이벤트는 처리하지 않도록 한다.
		private Queue<Guid> processedEventMessages = new Queue<Guid>();
		#endregion

		#region RestartTour 
		// Member variables for thread control
		private Thread restartTourItemThread;
		private AutoResetEvent runEventForRestartTourItemThread = new AutoResetEvent(false);
		private Queue<RestartTourItem> restartTourItemQueue = new Queue<RestartTourItem>();
		#endregion
		#endregion

		#region Variables for other purpose
		private List<int> _handledDeviceWarning = new List<int>();
		#endregion

		public SSEventService(ISSDataStore dataStore, ISSGatewayProxy gatewayProxy, ISSServerProxy serverProxy)
		{
			this._dataStore = dataStore;
			this._gatewayProxy = gatewayProxy;
			this._serverProxy = serverProxy;
		}

		#region Thread Routine of Restart Tour
		/// <summary>
		/// Runs only after a restart item has been queued, and exits as soon as the queue is empty;
		/// HandleEvent starts a new thread for later items.
		/// </summary>
		private void RestartTourThread()
		{
			runEventForRestartTourItemThread.WaitOne();
			while (true)
			{
				RestartTourItem rti = null;
				lock (restartTourItemQueue)
				{
					if (restartTourItemQueue.Count > 0)
					{
						rti = restartTourItemQueue.Dequeue();
					}
					else
					{
						if (restartTourItemThread == Thread.CurrentThread)
							restartTourItemThread = null;
						break;
					}
				}

				if (rti != null)
				{
					int t;
					// Each item waits until AutoRestartTourTime seconds have passed since its
					// Tick. For example, with a 30-second setting and an item queued 12 s ago,
					// this loops for about 18 more seconds. Items are handled one after another,
					// so each one's wait delays the items behind it.
					do
					{
						t = (Environment.TickCount - rti.Tick)/1000;
					} while (t < _dataStore.AutoRestartTourTime);

					// Turns the tour software back on for the parent device that was turned off
					// when the device became reachable.
					VideoCore.Device.IVCPDeviceSetting(rti.DeviceID, BasicTypes.IVCPSettingFlag.EnablePresetTouring, true);
					LogWriter.WriteLogEntry("쿠도 투어 소프트웨어 시작");
				}
			}
		}
		#endregion

		#region Thread Routine of Event Reception
		/// <summary>
		/// Drains every queued event on each wake-up. AutoResetEvent can merge several Set calls
		/// into one, so a single signal may stand for many events.
		/// </summary>
		private void ReceiveEventsThread()
		{
			while (true)
			{
				runEventForEventReceiveThread.WaitOne();

				while (true)
				{
					EventMessage eventMessage = null;

					// Only the dequeue is under the lock, so ReportEvent can keep enqueueing while
					// HandleEvent runs.
					lock(eventQueue)
					{
						if(eventQueue.Count > 0)
						{
							eventMessage = eventQueue.Dequeue();	// Deque
						}
						else
						{
							break;
						}
					}

					HandleEvent(eventMessage);
				}
			}
		}
		#endregion
		
		#region Thread Routine of Action Dispatching
		/// <summary>
		/// Same drain pattern as ReceiveEventsThread. ExecuteAction runs outside the lock, so a
		/// slow action never blocks HandleEvent from enqueueing.
		/// </summary>
		private void DispatchActionsThread()
		{
			while (true)
			{
				runEventForActionDispatchThread.WaitOne();

				while (true)
				{
					ActionMessage actionMessage = null;

					lock(actionQueue)
					{
						if(actionQueue.Count > 0)
						{
							actionMessage = actionQueue.Dequeue();	// Deque
						}
						else
						{
							break;
						}
					}

					try
					{
						this._serverProxy.ExecuteAction(actionMessage);
					}
					catch (Exception e)
					{
						LogWriter.WriteLogEntry(e);
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Runs on the event receive thread. Any exception is logged and swallowed so the loop
		/// keeps going for the next event.
		/// </summary>
		private void HandleEvent(EventMessage message)
		{
			try
			{
				#region Temporary Handling
				// 카메라 접속 시 알람중지 버튼을 재활성화 한다.
				EventTypeEnum mu = message.EventType;
				switch (mu)
				{
					// The first warning-false for a source falls through to normal matching. A
					// repeat one, before a true or closed event clears the source, is only
					// forwarded to the gateway and skips action matching.
					case EventTypeEnum.DeviceWarningFalse:
					case EventTypeEnum.DeviceWarningFalse2:
						lock (_handledDeviceWarning)
						{
							if (_handledDeviceWarning.Contains(message.SourceID))
							{
								_gatewayProxy.ReportEvent(message);
								return;
							}
							else
							{
								_handledDeviceWarning.Add(message.SourceID);
							}
						}
						break;
					
					// Clearing the source here lets the next warning-false event for it go through
					// full handling again.
					case EventTypeEnum.DeviceWarningTrue:
					case EventTypeEnum.DeviceWarningTrue2:
					case EventTypeEnum.DeviceWarningClosed:
					case EventTypeEnum.DeviceWarningClosed2:
						lock (_handledDeviceWarning)
						{
							if (_handledDeviceWarning.Contains(message.SourceID))
							{
								_handledDeviceWarning.Remove(message.SourceID);
							}
						}
						break;

					// The device reported here is a child device. The IVCP check and the restart
					// are applied to its parent's camera and device id.
					case EventTypeEnum.EventDeviceReachable:
						// 연결 장애 발생시 동일장치 쿠도서버 구동관련
						Device disConnectDevice = this._dataStore.FindEntityByID<Device>(message.SourceID);
						if (disConnectDevice != null)
						{
							int parentDeviceID = disConnectDevice.ParentDeviceID;
							Camera parentCamera = this._dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, parentDeviceID);

							if(parentCamera != null)
							{
						
								if (parentCamera.CheckSupportIVCP())
								{
									if (_dataStore.IsAutoRestartTour == true)
									{
										// stop quduWeb
										VideoCore.Device.IVCPDeviceSetting(parentDeviceID, BasicTypes.IVCPSettingFlag.EnablePresetTouring, false);
										LogWriter.WriteLogEntry("쿠도 투어 소프트웨어 중지");


										// Set is called under the lock, so the restart thread
										// cannot find the queue empty between enqueue and signal.
										lock (restartTourItemQueue)
										{
											RestartTourItem rti = new RestartTourItem(parentDeviceID);
											restartTourItemQueue.Enqueue(rti);
											runEventForRestartTourItemThread.Set();
										}

										// Start Restart Restart Tour Thread
										if (restartTourItemThread != null)
										{
											// A live restart thread will pick up the new item.
											// This break leaves the switch, and local handling
											// still runs.
											if (restartTourItemThread.IsAlive)
											{
												break; 
											}
											else
											{
												restartTourItemThread.Abort();
												restartTourItemThread = null;
											}
										}

										restartTourItemThread = new Thread(new ThreadStart(this.RestartTourThread));
										restartTourItemThread.IsBackground = true;
										restartTourItemThread.Start();
									}
								}
							}
						}
						break;
					
					default:
						break;
				}
				#endregion

				#region Local Handling
				// NOTE : Process Event Here!

				EventType eventTypeEntity = _dataStore.FindEntityByID<EventType>((int)message.EventType);
				// Event types with no stored record are always forwarded. Known types are
				// forwarded only if logged, unless an action or a remote action below forces it.
				bool forwarding = eventTypeEntity != null ? eventTypeEntity.IsEventTypeLogged : true;

				Event eventEntity = _dataStore.GetEntityList<Event>().FindByMethod(this.IsMatchingEvent, message);
				SortedBindingList<ActionItem> actionItems = null;
				// Messages with no time zone are treated as local time for schedule matching.
				string eventTimeZone = string.IsNullOrEmpty(message.TimeZone) ? Scheduler.LocalTimeZone : message.TimeZone;

				if(eventEntity != null)
				{
					// Get action items by event
					actionItems = GetScheduledActions(eventEntity, eventTimeZone);

					if(actionItems.Count > 0)
						forwarding = true;
				}

				if(actionItems != null)
				{
					// Marks the message as an alarm before it is forwarded, and raises one
					// AlarmHandled event per message. Without the break, each HandleAlarm item
					// would raise its own event. AlarmHandled goes through the same queue, so it
					// is handled after this event.
					foreach (ActionItem actionItem in actionItems)
					{
						if (actionItem.ActionTypeEnum == ActionTypeEnum.TriggerAlarm)
						{
							message.IsAlarmEvent = true;
							this.ReportEvent(EventTypeEnum.AlarmTriggered, message.SourceType, message.SourceID, "", null);
							break;
						}
					}
				}

				if(actionItems != null)
				{
					foreach (ActionItem actionItem in actionItems)
					{
						if (this.IsLocalAction(actionItem))
						{
							lock (actionQueue)
							{
								// HandledActionIDs records which actions this server already
								// queued, and the id travels with the forwarded message.
								ActionMessage actionMessage = new ActionMessage(actionItem, message);
								actionQueue.Enqueue(actionMessage);
								runEventForActionDispatchThread.Set();

								message.HandledActionIDs.Add(actionItem.ActionItemID);
							}
						}
						else
							forwarding = true;
					}
				}

				if (forwarding)
					_gatewayProxy.ReportEvent(message);
				#endregion
			}
			catch (Exception e)
			{
				LogWriter.WriteLogEntry(e);
			}
		}

		/// <summary>
		/// true : 이벤트가 등록된 이벤트와 일치한다.
		/// false : 이벤트가 등록된 이벤트와 일치하지 않는다.
		/// </summary>
		/// <param name="eventEntity">등록된 이벤트.</param>
		/// <param name="criteria">찾으려는 이벤트 원본.</param>
		/// <returns></returns>
		private bool IsMatchingEvent(Event eventEntity, object criteria)
		{
			// criteria is always the EventMessage passed to FindByMethod in HandleEvent.
			EventMessage message = (EventMessage)criteria;

			if (eventEntity.EventTypeEnum == message.EventType)
			{
				// Source types not listed here never match.
				switch(message.SourceType)
				{
					case EventSourceType.Device :
						return message.SourceID == eventEntity.DeviceID;

					case EventSourceType.Server :
						return message.SourceID == eventEntity.ServerID;

					case EventSourceType.User :
						return message.SourceID == eventEntity.UserID;
						
					case EventSourceType.Schedule :
						return message.SourceID == eventEntity.ScheduleID;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns an empty list when nothing applies; it never returns null.
		/// </summary>
		private SortedBindingList<ActionItem> GetScheduledActions(Event evt, string timeZone)
		{
			SortedBindingList<ActionItem> toRet = new SortedBindingList<ActionItem>();

			bool localTimeOfEvent = true;
			// check if the time zone of the event is the local time zone.
			if(evt.EventSourceType == EventSourceType.Schedule)
			{
				Schedule eventSource = this._dataStore.FindEntityByID<Schedule>(evt.ScheduleID);

				// A calendar schedule with its own time zone only fires events in that zone. A
				// message from any other zone gets no actions.
				if(eventSource != null && eventSource.ScheduleType == ScheduleType.Schedule && !string.IsNullOrEmpty(eventSource.TimeZone))
				{
					localTimeOfEvent = false;

					if(eventSource.TimeZone != timeZone)
						return toRet;
				}
			}

			SortedBindingList<EventAction> eventActions =
				this._dataStore.GetEntityList<EventAction>().Filter(EntityField.EventAction_EventID, evt.EventID);

			foreach (EventAction eventAction in eventActions)
			{
				// check if the dependent entity is valid..
				if (eventAction.ActionItem == null)
					continue;

				if (evt.EventSourceType == EventSourceType.Schedule)
				{
					// For local-time schedules, an action's empty time zone means the server's
					// local zone, and it must equal the event's zone.
					if(localTimeOfEvent)
					{
						string actionTz = eventAction.ActionItem.TimeZone;
						if(actionTz == "")
							actionTz = Scheduler.LocalTimeZone;

						if(actionTz == timeZone)
							toRet.Add(eventAction.ActionItem);
					}
					else
					{
						toRet.Add(eventAction.ActionItem);
						continue;
					}
				}
				else
				{
					// An action with neither a schedule nor a recording schedule is always active.
					if (eventAction.Schedule == null && eventAction.RecordingSchedule == null)
					{
						toRet.Add(eventAction.ActionItem);
					}
					else
					{
						// The recording schedule's id takes priority over the action's own
						// ScheduleID.
						int scheduleId = eventAction.RecordingSchedule == null ? eventAction.ScheduleID : eventAction.RecordingSchedule.ScheduleID;
						string timeZoneReference = Scheduler.LocalTimeZone;
						// The schedule is checked in the source device's or server's zone, falling
						// back to the local zone when that entity is missing.
						if(evt.EventSourceType == EventSourceType.Device && evt.Device != null)
						{
							timeZoneReference = evt.Device.TimeZone;
						}
						else if(evt.EventSourceType == EventSourceType.Server && evt.Server != null)
						{
							timeZoneReference = evt.Server.TimeZone;
						}

						if (Scheduler.IsScheduleOn(scheduleId, timeZoneReference))
						{
							// All Recording Devices Conditional action shjould be dispatched.
							if (eventAction.RecordingSchedule == null || eventAction.RecordingSchedule.IsActive)
							{
								toRet.Add(eventAction.ActionItem);
							}
						}
					}
				}
			}

			return toRet;
		}

		/// <summary>
		/// Local 이벤트 구분자.
		/// 이벤트의 소스가 되는 대상이 해당 엔티티 존재 서버 상에 존재하는지를 확인한다.
		/// </summary>
		/// <param name="actionItem"></param>
		/// <returns></returns>
		private bool IsLocalAction(ActionItem actionItem)
		{
			// HandleAlarm is never local, so it always makes HandleEvent forward the event.
			if (actionItem.ActionTypeEnum == ActionTypeEnum.TriggerAlarm)
				return false;
						
			// Checked in order: recording schedule, then device, then server. The first non-zero
			// id decides, and an entity that can't be resolved means not local.
			if (actionItem.RecordingScheduleID != 0)
			{
				Device device = null;
				if (actionItem.RecordingSchedule != null && actionItem.RecordingSchedule.Camera != null)
				{
					device = actionItem.RecordingSchedule.Camera.Device;
					if (device == null)	// Should not happend; but it just happened
					{
						device = this._dataStore.FindEntityByID<Device>(actionItem.RecordingSchedule.Camera.DeviceID);
					}

					if (device != null)	// Refreshed by 1.2.3.114
					{
						return _dataStore.IsActiveDevice(device);
					}
				}
			}
			else if (actionItem.DeviceID != 0)
			{
				Device device = null;
				if (actionItem.Device != null)
				{
					device = actionItem.Device;
				}
				else
				{
					device = this._dataStore.FindEntityByID<Device>(actionItem.DeviceID);
				}

				if (device != null)	// Refreshed by 1.2.3.114
				{
					return _dataStore.IsActiveDevice(device);
				}
			}
			else if (actionItem.ServerID != 0)
			{
				return _dataStore.IsLocalServer(actionItem.ServerID);
			}
			
			return false;
		}

		public void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, DateTime? eventTime)
		{
			this.ReportEvent(eventType, eventSource, sourceID, sourceDescription, "", eventTime);
		}

		public void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime)
		{
			this.ReportEvent(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, null);
		}

		public void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, Teldalia.Common.Security.Session session)
		{
			EventMessage message = new EventMessage(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, session);

			this.ReportEvent(message);
		}

		/// <summary>
		/// RemoteEventReporter에게 불리우는 메소드.
		/// 이벤트 메시지를 수신하는 즉시 리턴해야 한다.
		/// </summary>
		/// <param name="message"></param>
		public void ReportEvent(EventMessage message)
		{
			// The caller only waits for the enqueue. All processing happens on the receive thread.
			lock(eventQueue)
			{
				eventQueue.Enqueue(message);
			}

			this.runEventForEventReceiveThread.Set();
		}

		public bool IsAlive()
		{
			return true;
		}

		public double GetVersion()
		{
			return SERVICE_VERSION;
		}

		/// <summary>
		/// The restart tour thread is not started here; HandleEvent creates it on demand.
		/// </summary>
		public void Start()
		{
			eventReceiveThread = new Thread(new ThreadStart(this.ReceiveEventsThread));
			eventReceiveThread.IsBackground = true;
			eventReceiveThread.Start();

			actionDispatchThread = new Thread(new ThreadStart(this.DispatchActionsThread));
			actionDispatchThread.IsBackground = true;
			actionDispatchThread.Start();
		}

		/// <summary>
		/// Abort interrupts whatever event or action is running at that moment, and Join blocks
		/// until each thread has ended.
		/// </summary>
		public void Stop()
		{
			if (eventReceiveThread != null)
			{
				eventReceiveThread.Abort();
				eventReceiveThread.Join();
			}

			if (actionDispatchThread != null)
			{
				actionDispatchThread.Abort();
				actionDispatchThread.Join();
			}

			Thread restartThread = restartTourItemThread;
			if (restartThread != null)
			{
				if (restartThread.IsAlive)
				{
					restartThread.Abort();
				}
				
				restartThread.Join();
			}
		}
	}
}
