/*
 * Per-connection session state: the host identity (URI, ids, address), security token and
 * timestamps, plus registries of event, log, action and command receivers, each keyed by a
 * generated Guid, and single-slot subscribers for data, transaction, connection, shared-file and
 * saved-file notifications. Each Publish method first drops messages that no receiver would take.
 * Otherwise it enqueues the message on one shared queue under that queue's lock, starts a dispatch
 * thread if none is alive, and signals an AutoResetEvent. DispatchMessage drains the queue on that
 * thread and routes each item by runtime type to a Dispatch method, which reads the current
 * subscriber or a snapshot of the registry. Receivers, queue and thread are NonSerialized, so a
 * serialized copy carries only the identity fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Common.EventSystem;
using Belikov.GenuineChannels.TransportContext;
using System.Threading;
using Teldalia.Common.Net;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using EventInstance = Teldalia.Common.EventSystem.EventInstance;


namespace Teldalia.Common.Security
{
    /// <summary>
    /// Subclasses supply DisplayName, IsServerSession and the related-entity members; the base
    /// class uses DisplayName and RelatedEntityID only for the dispatch thread name and error
    /// logging.
    /// </summary>
    [Serializable]
    public abstract class Session
    {
        #region private fields

        /// <summary>
        /// Registered event receivers, guarded by locking the dictionary itself.
        /// PublishActionMessage and DispatchActionMessage also use them as a fallback when no
        /// action handler is registered.
        /// </summary>
        [NonSerialized]
        private Dictionary<Guid, EventReceiverInfo> dicEventReceivers = new Dictionary<Guid, EventReceiverInfo>();

        /// <summary>
        /// Single-slot subscriber: each Subscribe call replaces the previous one, and null makes
        /// PublishDataChanged drop messages at once.
        /// </summary>
        [NonSerialized]
        private IDataChangeReceiver _changeReceiver;
        [NonSerialized]
        private ITransactionEventReceiver _transactionReceiver;
        [NonSerialized]
        private IConnectionEventReceiver _connectionReceiver;
        [NonSerialized]
        private ISharedFileChangeReceiver _sharedFileChangeReceiver;

        [NonSerialized]
        private ISavedFileChangeReceiver _saveFileChangeReceiver;

        /// <summary>
        /// Log receivers keyed by the Guid returned from AddLogReceiver; every access locks this
        /// dictionary.
        /// </summary>
        [NonSerialized]
        private Dictionary<Guid, LogReceiverInfo> dicLogReceivers = new Dictionary<Guid, LogReceiverInfo>();

        /// <summary>
        /// Action handlers, each with a ListenActions set that is matched against the action type
        /// of an ActionMessage.
        /// </summary>
        [NonSerialized]
        private Dictionary<Guid, ActionHandlerInfo> dicActionHandlers = new Dictionary<Guid, ActionHandlerInfo>();

        /// <summary>
        /// Auto-reset: several Set calls made before the dispatcher waits collapse into one
        /// wake-up. For that reason the dispatcher drains the whole queue per wake and signals
        /// again if items remain.
        /// </summary>
        [NonSerialized]
        private AutoResetEvent publishEvent = new AutoResetEvent(false);
        /// <summary>
        /// Holds messages of mixed types. The queue instance is also the lock under which
        /// publishers create the dispatch thread.
        /// </summary>
        [NonSerialized]
        private Queue<Object> publishMessages = new Queue<object>();

        /// <summary>
        /// Created lazily by the Publish methods and replaced whenever it is null or no longer
        /// alive.
        /// </summary>
        [NonSerialized]
        private Thread publishThread;

        /// <summary>
        /// Throttles dispatch error logging to one entry per two seconds; starting at MinValue lets
        /// the first error log at once.
        /// </summary>
        private DateTime dispatchMessageErrorTime = DateTime.MinValue;

        /// <summary>
        /// Command handlers keyed by Guid; they are stored and listed but not dispatched to here.
        /// </summary>
        [NonSerialized]
        private Dictionary<Guid, CommandHandlerInfo> dicCommandHandlers = new Dictionary<Guid, CommandHandlerInfo>();


        #endregion

        #region constructor

        /// <summary>
        /// Leaves the readonly identity fields at their defaults (null or 0).
        /// </summary>
        public Session()
        { }

        public Session(HostInformation hostInfo, SecurityToken token, string sessionID)
        {
            // HostUri and both ids are copied out of hostInfo so they survive serialization, which
            // drops HostInfo.
            HostInfo = hostInfo;
            SessionID = sessionID;

            HostUri = hostInfo.Uri;
            HostRemoteId = hostInfo.RemoteHostUniqueIdentifier;
            HostLocalId = hostInfo.LocalHostUniqueIdentifier;

            // An IPEndPoint yields only its IP text without the port; any other endpoint type is
            // stored through its own ToString.
            Address = hostInfo.PhysicalAddress is System.Net.IPEndPoint ? ((System.Net.IPEndPoint)hostInfo.PhysicalAddress).Address.ToString() : hostInfo.PhysicalAddress.ToString();
            Token = token;

            // The start time is stored in UTC, and LastConnectTime begins equal to it.
            SessionStarted = DateTime.Now.ToUniversalTime();
            LastConnectTime = SessionStarted;

            // Only the exact IPv4 loopback string is matched; it is replaced by the value from
            // Utilities.GetLocalAddress.
            if (Address == "127.0.0.1")
            {
                Address = Utilities.GetLocalAddress();
            }
        }

        #endregion

        #region properties

        public SecurityToken Token
        { get; set; }

        public DateTime SessionStarted { get; set; }

        public DateTime LastConnectTime { get; set; }

        public DateTime ConnectionLostTime { get; set; }

        #endregion

        #region public methods

        /// <summary>
        /// Stops dispatching and releases host resources through the transport context's
        /// KnownHosts, passing an exception as the reason. Queued messages are kept, so a later
        /// Publish call starts a new thread that drains them.
        /// </summary>
        public void Release()
        {
            if (publishThread != null)
            {
                // Clearing the field after Abort lets the next Publish call see no thread and
                // create a fresh one.
                publishThread.Abort();
                publishThread = null;
            }

            // HostInfo is null after the parameterless constructor, so transport resources are
            // released only for sessions built from a HostInformation.
            if (HostInfo != null)
            {
                HostInfo.ITransportContext.KnownHosts.ReleaseHostResources(HostInfo, new Exception("Session Release Exception!"));
            }
        }


        /// <summary>
        /// Server sessions compare URI and both ids through Utilities.IsSameHostConnection; client
        /// sessions match on URI alone and ignore remoteID and localID.
        /// </summary>
        public bool IsSameHostInformation(string uri, int remoteID, int localID)
        {
            if (IsServerSession)
                return Utilities.IsSameHostConnection(uri, remoteID, localID, HostUri, HostRemoteId, HostLocalId);
            else
                return uri == HostUri;
        }
        #endregion

        #region IDataChangedNotifier Members

        /// <summary>
        /// Replacing or clearing a subscriber also affects messages already queued, because each
        /// Dispatch method reads the field at delivery time.
        /// </summary>
        public void SubscribeToChanges(IDataChangeReceiver changeReceiver)
        {
            _changeReceiver = changeReceiver;
        }

        public void SubscribeToTransactionEvents(ITransactionEventReceiver transactionReceiver)
        {
            _transactionReceiver = transactionReceiver;
        }

        public void SubscribeToConnectionEvents(IConnectionEventReceiver connectionReceiver)
        {
            _connectionReceiver = connectionReceiver;
        }

        public void SubscribeToSharedFileEvents(ISharedFileChangeReceiver sharedFileChangeReceiver)
        {
            _sharedFileChangeReceiver = sharedFileChangeReceiver;
        }

        public void SubscribeToSavedFileEvents(ISavedFileChangeReceiver saveFileChangeReceiver)
        {
            _saveFileChangeReceiver = saveFileChangeReceiver;
        }

        #endregion

        #region IEventNotifier Members

        /// <summary>
        /// Each call creates a new Guid, so adding the same info twice gives two entries; the
        /// caller keeps the Guid to remove it later.
        /// </summary>
        public Guid AddEventReceiver(EventReceiverInfo receiverInfo)
        {
            lock (dicEventReceivers)
            {
                Guid guid = Guid.NewGuid();
                dicEventReceivers[guid] = receiverInfo;

                return guid;
            }
        }

        /// <summary>
        /// An unknown Guid returns null instead of throwing.
        /// </summary>
        public EventReceiverInfo RemoveEventReceiver(Guid guid)
        {
            lock (dicEventReceivers)
            {
                if (!dicEventReceivers.ContainsKey(guid))
                    return null;

                EventReceiverInfo receiverInfo = dicEventReceivers[guid];
                dicEventReceivers.Remove(guid);

                return receiverInfo;
            }
        }

        public void ClearEventReceivers()
        {
            lock (dicEventReceivers)
            {
                dicEventReceivers.Clear();
            }
        }

        /// <summary>
        /// 返回所有的Receivers的拷贝
        /// </summary>
        public List<EventReceiverInfo> GetEventReceivers()
        {
            lock (dicEventReceivers)
            {
                return new List<EventReceiverInfo>(dicEventReceivers.Values);
            }
        }

        /// <summary>
        /// Builds a new list under the lock with only receivers flagged IsOldReceiver; an empty
        /// registry gives an empty list.
        /// </summary>
        public List<EventReceiverInfo> GetOldEventReceivers()
        {
            lock (dicEventReceivers)
            {
                List<EventReceiverInfo> receivers = new List<EventReceiverInfo>();

                foreach (EventReceiverInfo receiverInfo in dicEventReceivers.Values)
                {
                    if (receiverInfo.IsOldReceiver)
                    {
                        receivers.Add(receiverInfo);
                    }
                }

                return receivers;
            }
        }

        /// <summary>
        /// Runs synchronously on the caller's thread rather than through the queue. Receivers are
        /// taken from a snapshot, so callbacks run without the registry lock held.
        /// </summary>
        public void RequestRemoteLogOff(Session requestSession,
            Session logOffSession)
        {
            // A missing session on either side makes the call a silent no-op.
            if (requestSession == null || logOffSession == null)
                return;

            try
            {
                // An exception from any receiver skips the remaining receivers and the success log
                // line; it is logged through the catch below.
                List<IEventReceiver> receivers = new List<IEventReceiver>();
                foreach (EventReceiverInfo info in GetEventReceivers())
                    receivers.Add(info.EventReceiver);

                foreach (IEventReceiver receiver in receivers)
                {
                    receiver.OnRequestRemoteLogOffEvent(null, new RemoteLogOffArgs(requestSession, logOffSession));
                }

                LogWriter.WriteLogEntry(string.Format("[RequestRemoteLogOff] RequestAddress = {0}, LogOff Address = {1}",
                    requestSession.Address, logOffSession.Address));
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
        }

        #endregion

        #region IEventLogNotifier Members

        /// <summary>
        /// Log receiver registration follows the same Guid-keyed pattern as event receivers.
        /// </summary>
        public Guid AddLogReceiver(LogReceiverInfo info)
        {
            lock (dicLogReceivers)
            {
                Guid guid = Guid.NewGuid();
                dicLogReceivers[guid] = info;

                return guid;
            }
        }

        public LogReceiverInfo RemoveLogReceiver(Guid guid)
        {
            lock (dicLogReceivers)
            {
                if (!dicLogReceivers.ContainsKey(guid))
                    return null;

                LogReceiverInfo receiverInfo = dicLogReceivers[guid];
                dicLogReceivers.Remove(guid);

                return receiverInfo;
            }
        }

        public void ClearLogReceivers()
        {
            lock (dicLogReceivers)
            {
                dicLogReceivers.Clear();
            }
        }

        public List<LogReceiverInfo> GetLogReceivers()
        {
            lock (dicLogReceivers)
            {
                return new List<LogReceiverInfo>(dicLogReceivers.Values);
            }
        }

        #endregion

        #region IEventActionNotifier Members

        /// <summary>
        /// Each registration gets a new Guid; handlers are matched by ListenActions only at publish
        /// and dispatch time.
        /// </summary>
        public Guid AddActionHandler(ActionHandlerInfo handlerInfo)
        {
            lock (dicActionHandlers)
            {
                Guid guid = Guid.NewGuid();
                dicActionHandlers[guid] = handlerInfo;

                return guid;
            }
        }

        public ActionHandlerInfo RemoveActionHandler(Guid guid)
        {
            lock (dicActionHandlers)
            {
                if (!dicActionHandlers.ContainsKey(guid))
                    return null;

                ActionHandlerInfo receiverInfo = dicActionHandlers[guid];
                dicActionHandlers.Remove(guid);

                return receiverInfo;
            }
        }

        public void ClearActionHandlers()
        {
            lock (dicActionHandlers)
            {
                dicActionHandlers.Clear();
            }
        }

        public List<ActionHandlerInfo> GetActionHandlers()
        {
            lock (dicActionHandlers)
            {
                return new List<ActionHandlerInfo>(dicActionHandlers.Values);
            }
        }

        #endregion

        #region IEventPulisher Members

        /// <summary>
        /// Drops the message when no data subscriber is set. Otherwise it queues the message for
        /// the dispatch thread and returns without waiting for delivery.
        /// </summary>
        public void PublishDataChanged(DataChangedMessage message)
        {
            if (_changeReceiver == null)
                return;

            lock (publishMessages)
            {
                // The check runs inside the queue lock so that concurrent publishers cannot both
                // start a thread. 524288 is the thread's maximum stack size in bytes.
                if (publishThread == null || !publishThread.IsAlive)
                {
                    publishThread = new Thread(DispatchMessage, 524288);
                    publishThread.Name = "DispatchMessage : " + DisplayName;
                    publishThread.Start();
                }

                // Enqueue happens before Set and both run under the lock, so a woken dispatcher
                // always finds the message.
                publishMessages.Enqueue(message);
                publishEvent.Set();
            }
        }

        /// <summary>
        /// Same queueing pattern, gated on a transaction subscriber.
        /// </summary>
        public void PublishTransactionChanged(TransactionEventMessage message)
        {
            if (_transactionReceiver == null)
                return;

            lock (publishMessages)
            {
                if (publishThread == null || !publishThread.IsAlive)
                {
                    publishThread = new Thread(DispatchMessage, 524288);
                    publishThread.Name = "DispatchMessage : " + DisplayName;
                    publishThread.Start();
                }

                publishMessages.Enqueue(message);
                publishEvent.Set();
            }
        }

        /// <summary>
        /// Same queueing pattern, gated on a shared-file subscriber.
        /// </summary>
        public void PublishSharedFileChanged(SharedFileChangedEventArgs e)
        {
            if (_sharedFileChangeReceiver == null)
                return;

            lock (publishMessages)
            {
                if (publishThread == null || !publishThread.IsAlive)
                {
                    publishThread = new Thread(DispatchMessage, 524288);
                    publishThread.Name = "DispatchMessage : " + DisplayName;
                    publishThread.Start();
                }

                publishMessages.Enqueue(e);
                publishEvent.Set();
            }
        }

        /// <summary>
        /// Same queueing pattern, gated on a saved-file subscriber.
        /// </summary>
        public void PublishSavedFileChanged(SavedFileChangedEventArgs e)
        {
            if (_saveFileChangeReceiver == null)
                return;

            lock (publishMessages)
            {
                if (publishThread == null || !publishThread.IsAlive)
                {
                    publishThread = new Thread(DispatchMessage, 524288);
                    publishThread.Name = "DispatchMessage : " + DisplayName;
                    publishThread.Start();
                }

                publishMessages.Enqueue(e);
                publishEvent.Set();
            }
        }

        /// <summary>
        /// Same queueing pattern, gated on a connection subscriber.
        /// </summary>
        public void PublishConnectionMessage(ConnectionEventMessage message)
        {
            if (_connectionReceiver == null)
                return;

            lock (publishMessages)
            {
                if (publishThread == null || !publishThread.IsAlive)
                {
                    publishThread = new Thread(DispatchMessage, 524288);
                    publishThread.Name = "DispatchMessage : " + DisplayName;
                    publishThread.Start();
                }

                publishMessages.Enqueue(message);
                publishEvent.Set();
            }
        }

        /// <summary>
        /// Pre-filters action messages. With no action handlers, the message is kept only if some
        /// event receiver exists. With handlers registered, it is kept only if one of them lists
        /// the action type, even if event receivers exist.
        /// </summary>
        public void PublishActionMessage(ActionMessage message)
        {
            lock (dicActionHandlers)
            {
                // Locks are nested as action handlers first, then event receivers.
                if (dicActionHandlers.Count == 0)
                {
                    lock (dicEventReceivers)
                    {
                        if (dicEventReceivers.Count == 0)
                            return;
                    }
                }
                else
                {
                    bool handled = false;
                    foreach (ActionHandlerInfo ainfo in dicActionHandlers.Values)
                    {
                        if (ainfo.ListenActions.Contains(message.ActionItem.ActionTypeEnum))
                        {
                            handled = true;
                            break;
                        }
                    }
                    if (!handled)
                        return;
                }
            }

            // The queueing step is the same as in the other Publish methods.
            lock (publishMessages)
            {
                if (publishThread == null || !publishThread.IsAlive)
                {
                    publishThread = new Thread(DispatchMessage, 524288);
                    publishThread.Name = "DispatchMessage : " + DisplayName;
                    publishThread.Start();
                }

                publishMessages.Enqueue(message);
                publishEvent.Set();
            }
        }

        /// <summary>
        /// Queues an event only if some receiver listens to its EventType, or if it is an alarm and
        /// a receiver takes alarms. Exceptions are logged, not thrown to the caller.
        /// </summary>
        public void PublishEventMessage(EventInstance message)
        {
            try
            {
                // An empty registry drops the event before any matching is done.
                lock (dicEventReceivers)
                {
                    if (dicEventReceivers.Count == 0)
                        return;
                    else
                    {
                        bool handled = false;
                        foreach (EventReceiverInfo einfo in dicEventReceivers.Values)
                        {
                            if (einfo.ListenEvents.Contains(message.EventType)
                                || (message.IsAlarmEvent && einfo.IsAlarmReceiver))
                            {
                                handled = true;
                                break;
                            }
                        }

                        if (!handled)
                            return;
                    }
                }

                lock (publishMessages)
                {
                    if (publishThread == null || !publishThread.IsAlive)
                    {
                        publishThread = new Thread(DispatchMessage, 524288);
                        publishThread.Name = "DispatchMessage : " + DisplayName;
                        publishThread.Start();
                    }

                    publishMessages.Enqueue(message);
                    publishEvent.Set();
                }
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Runs on the dispatch thread: it waits for a signal, drains the queue and delivers each
        /// message in enqueue order.
        /// </summary>
        private void DispatchMessage()
        {
            bool initSetErrorFlag = false;
            string msgTypeString = string.Empty;
            while (publishThread.IsAlive)
            {
                // WaitOne has no timeout, so the thread blocks until a Publish call or the
                // re-signal below sets the event.
                if (publishEvent.WaitOne())
                {
                    object publishMessage = null;
                    try
                    {
                        // Each item is dequeued under the lock but delivered outside it, so slow
                        // receivers do not block publishers.
                        while (true)
                        {
                            lock (publishMessages)
                            {
                                if (publishMessages.Count > 0)
                                    publishMessage = publishMessages.Dequeue();
                                else
                                    break;
                            }

                            // A null item ends the batch; any remaining items are picked up
                            // through the re-signal below.
                            if (publishMessage == null)
                                break;

                            // Routes by runtime type. An item of any other type is dequeued and
                            // silently dropped.
                            if (publishMessage is ActionMessage)
                            {
                                msgTypeString = "ActionMessage";
                                DispatchActionMessage((ActionMessage)publishMessage);
                            }
                            else if (publishMessage is EventInstance)
                            {
                                msgTypeString = "EventInstance";
                                DispatchEventMessage((EventInstance)publishMessage);
                            }
                            else if (publishMessage is DataChangedMessage)
                            {
                                msgTypeString = "DataChangedMessage";
                                DispatchDataChanged((DataChangedMessage)publishMessage);
                            }
                            else if (publishMessage is TransactionEventMessage)
                            {
                                msgTypeString = "TransactionEventMessage";
                                DispatchTransactionChanged((TransactionEventMessage)publishMessage);
                            }
                            else if (publishMessage is ConnectionEventMessage)
                            {
                                msgTypeString = "ConnectionEventMessage";
                                DispatchConnectionMessage((ConnectionEventMessage)publishMessage);
                            }
                            else if (publishMessage is SharedFileChangedEventArgs)
                            {
                                msgTypeString = "SharedFileChangedEventArgs";
                                DispatchSharedFileChanged((SharedFileChangedEventArgs)publishMessage);
                            }
                            else if (publishMessage is SavedFileChangedEventArgs)
                            {
                                msgTypeString = "SavedFileChangedEventArgs";
                                DispatchSavedFileChanged((SavedFileChangedEventArgs)publishMessage);
                            }

                            // Yields the rest of the time slice between messages so other ready
                            // threads can run.
                            Thread.Sleep(0);
                        }
                        // Reached only when the queue was drained without an exception.
                        initSetErrorFlag = false;
                    }
                    catch (Exception x)
                    {
                        // Uses local time; errors at 0 s, 1 s and 2.5 s are logged at 0 s and 2.5
                        // s only.
                        if (dispatchMessageErrorTime.AddSeconds(2) <= DateTime.Now)
                        {
                            dispatchMessageErrorTime = DateTime.Now;
                            // DisplayName is appended in parentheses only when RelatedEntityID is
                            // greater than zero.
                            LogWriter.ErrorWrite("Error raised when dispatch message for '{0}' session. the error is {1}, MessageType = {2}",
                                Address + (RelatedEntityID > 0 ? string.Format("({0})", DisplayName) : ""), x, msgTypeString);
                        }

                        // Two failing batches in a row clear the whole queue: the first failure
                        // only sets the flag, the second drops every pending message and resets
                        // the flag. A successful batch also resets the flag.
                        if (initSetErrorFlag)
                        {
                            initSetErrorFlag = false;
                            lock (publishMessages)
                            {
                                publishMessages.Clear();
                            }
                        }
                        else
                            initSetErrorFlag = true;
                    }
                    // The failing message was already dequeued, so signalling again here makes the
                    // next pass deliver whatever is still queued.
                    lock (publishMessages)
                    {
                        if (publishMessages.Count > 0)
                            publishEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Copying the field to a local means a concurrent Subscribe(null) between the check and
        /// the call cannot cause a null dereference.
        /// </summary>
        private void DispatchDataChanged(DataChangedMessage message)
        {
            IDataChangeReceiver changeReceiver = _changeReceiver;
            if (changeReceiver == null)
                return;

            changeReceiver.OnDataChanged(message.EntityType, message.EventArgs);
        }

        private void DispatchTransactionChanged(TransactionEventMessage message)
        {
            ITransactionEventReceiver transactionReceiver = _transactionReceiver;
            if (transactionReceiver == null)
                return;

            // Only TransactionBegin and TransactionComplete are forwarded; any other event type is
            // ignored.
            switch (message.EventType)
            {
                case TransacionEventType.TransactionBegin:
                    transactionReceiver.OnTransactionBegin(message.EventArgs);
                    break;
                case TransacionEventType.TransactionComplete:
                    transactionReceiver.OnTransactionComplete(message.EventArgs);
                    break;
                default:
                    break;
            }
        }

        private void DispatchSharedFileChanged(SharedFileChangedEventArgs e)
        {
            // The same local-copy pattern applies to the shared-file subscriber.
            ISharedFileChangeReceiver sharedFileChangeReceiver = _sharedFileChangeReceiver;
            if (sharedFileChangeReceiver == null)
                return;

            sharedFileChangeReceiver.OnSharedFileChanged(e);
        }

        private void DispatchSavedFileChanged(SavedFileChangedEventArgs e)
        {
            ISavedFileChangeReceiver saveFileChangeReceiver = _saveFileChangeReceiver;
            if (saveFileChangeReceiver == null)
                return;

            saveFileChangeReceiver.OnSavedFileChanged(e);
        }

        private void DispatchConnectionMessage(ConnectionEventMessage message)
        {
            IConnectionEventReceiver connectionReceiver = _connectionReceiver;
            if (connectionReceiver == null)
                return;

            // Each connection event type maps to its own callback with a new empty EventArgs, so
            // receivers get no payload beyond the callback chosen.
            switch (message.EventType)
            {
                case ConnectionEventType.ConnectionLost:
                    connectionReceiver.OnConnectionLost(new EventArgs());
                    break;
                case ConnectionEventType.ConnectionRestored:
                    connectionReceiver.OnConnectionRestored(new EventArgs());
                    break;
                case ConnectionEventType.MainDatabaseMirroringError:
                    connectionReceiver.OnMainDatabaseMirroringError(new EventArgs());
                    break;
                case ConnectionEventType.SubDatabaseMirroringError:
                    connectionReceiver.OnSubDatabaseMirroringError(new EventArgs());
                    break;
                default:
                    break;
            }

            return;
        }


        /// <summary>
        /// Matches again against a fresh snapshot, because receivers may have changed since
        /// PublishEventMessage filtered. Callbacks get a null sender and run outside the lock.
        /// </summary>
        private void DispatchEventMessage(EventInstance evt)
        {
            List<IEventReceiver> receivers = new List<IEventReceiver>();

            foreach (EventReceiverInfo info in GetEventReceivers())
            {
                if (info.ListenEvents.Contains(evt.EventType) ||
                    (evt.IsAlarmEvent && info.IsAlarmReceiver))
                {
                    receivers.Add(info.EventReceiver);
                }
            }

            foreach (IEventReceiver receiver in receivers)
            {
                receiver.OnEventFired(null, new EventFiredArgs(evt));
            }
        }

        /// <summary>
        /// Collects matching action handlers under the lock. If none match, every event receiver
        /// gets the message without any ListenEvents filtering. An exception from one target skips
        /// the rest and reaches DispatchMessage's catch.
        /// </summary>
        private void DispatchActionMessage(ActionMessage actionMessage)
        {
            List<object> receivers = new List<object>();
            lock (dicActionHandlers)
            {
                foreach (ActionHandlerInfo info in dicActionHandlers.Values)
                {
                    if (info.ListenActions.Contains(actionMessage.ActionItem.ActionTypeEnum))
                    {
                        receivers.Add(info.ActionHandler);
                    }
                }
            }

            // The fallback is decided at dispatch time, so handlers removed after publishing send
            // the message to event receivers instead.
            if (receivers.Count == 0)
            {
                lock (dicEventReceivers)
                {
                    foreach (EventReceiverInfo info in dicEventReceivers.Values)
                    {
                        receivers.Add(info.EventReceiver);
                    }
                }
            }

            // Items come from either registry, so each is called through the interface its runtime
            // type implements.
            foreach (object obj in receivers)
            {
                if (obj is IActionHandler)
                {
                    ((IActionHandler)obj).ExecuteAction(actionMessage);
                }
                else
                    ((IEventReceiver)obj).OnActionFired(null, new ActionFiredArgs(actionMessage));
            }
        }
        #endregion


        #region members of IEventCommandNotifier

        /// <summary>
        /// Command handlers use the same Guid-keyed add, remove, clear and snapshot pattern as the
        /// other registries.
        /// </summary>
        public Guid AddCommandHandler(CommandHandlerInfo handlerInfo)
        {
            lock (dicCommandHandlers)
            {
                Guid guid = Guid.NewGuid();
                dicCommandHandlers[guid] = handlerInfo;

                return guid;
            }
        }

        public CommandHandlerInfo RemoveCommandHandler(Guid guid)
        {
            lock (dicCommandHandlers)
            {
                if (!dicCommandHandlers.ContainsKey(guid))
                    return null;

                CommandHandlerInfo handlerInfo = dicCommandHandlers[guid];
                dicCommandHandlers.Remove(guid);

                return handlerInfo;
            }
        }

        public void ClearCommandHandlers()
        {
            lock (dicCommandHandlers)
            {
                dicCommandHandlers.Clear();
            }
        }

        public List<CommandHandlerInfo> GetCommandHandlers()
        {
            lock (dicCommandHandlers)
            {
                return new List<CommandHandlerInfo>(dicCommandHandlers.Values);
            }
        }

        #endregion

        #region abstract field

        /// <summary>
        /// The identity fields are readonly and are set only by the three-argument constructor.
        /// </summary>
        public readonly string SessionID;
        /// <summary>
        /// The channel's view of the host. It stays on the server when a session is sent to a
        /// client.
        /// </summary>
        [NonSerialized]
        public readonly HostInformation HostInfo;
        /// <summary>
        /// Used with HostRemoteId and HostLocalId by IsSameHostInformation on server sessions.
        /// </summary>
        public readonly string HostUri;
        public readonly int HostRemoteId;
        public readonly int HostLocalId;
        /// <summary>
        /// The IP text, or the endpoint text, with loopback already replaced; it is used in log
        /// messages.
        /// </summary>
        public readonly string Address;

        /// <summary>
        /// Used in the dispatch thread's name and in dispatch error logs.
        /// </summary>
        public abstract string DisplayName
        {
            get;
        }

        /// <summary>
        /// Selects full host matching for server sessions and URI-only matching for client
        /// sessions.
        /// </summary>
        public abstract bool IsServerSession
        {
            get;
        }

        /// <summary>
        /// A value greater than zero adds DisplayName to dispatch error log entries.
        /// </summary>
        public abstract int RelatedEntityID
        {
            get;
        }

        public abstract string RelatedEntityName
        {
            get;
        }

        public abstract string RelatedEntityTypeName
        {
            get;
        }

        #endregion
    }
}
