/*
 * Represents one connected BRANELOR peer on the storage server: it remembers the peer's host
 * information, tracks SSRemoteHost sessions by RemoteID, keeps a per-service set of permitted
 * event IDs and delivers command results and events to the peer's IVideoCallback. Delivery is
 * asynchronous: SendCommandResult and SendEvent wrap their data in a CallbackItem, enqueue it
 * under a lock and signal an AutoResetEvent. A single background thread, started on the first
 * send, dequeues items in order and calls OnAsyncResult or OnFiredEvent. Disconnect releases the
 * peer's transport resources and stops that thread, and a later send starts a new one.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using static Teldalia.Common.VideoSystem.Services.CoreService;
using Teldalia.Common.Interfaces;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Servers.StorageServer.Generic;
using Belikov.GenuineChannels.TransportContext;
using Belikov.GenuineChannels.Connection;
using Belikov.GenuineChannels;


namespace Teldalia.Servers.StorageServer.Interfaces {
    /// <summary>
    /// BRANELOR Connection information Class
    /// </summary>
    public class SSRemoteBRANELOR {
        // Class Variables
        private ISSDataStore _dataStore;
        /// <summary>
        /// Read by the callback thread for every item; while it is null, queued items are still
        /// dequeued but dropped, and SendEvent enqueues nothing.
        /// </summary>
        public IVideoCallback VideoCallback;
        private HostInformation _hostInformation;

        /// <summary>
        /// One queued delivery: the event constructor sets IsEvent and leaves Context null, while
        /// the result constructor keeps a Clone of the command context and the caller's context ID.
        /// Both store a Clone of the parameters taken at enqueue time, and CreateTime marks when
        /// the item was queued so the send delay can be measured.
        /// </summary>
        private class CallbackItem {
            public bool IsEvent = false;
            public int ServiceID = 0;
            public int EventID = 0;
            public int ContextID = 0;
            public CommandContext Context = null;
            public IVideoParameters Parameters = null;
            public DateTime CreateTime = DateTime.Now;

            public CallbackItem(int serviceID, int eventID, IVideoParameters parameters) {
                IsEvent = true;
                ServiceID = serviceID;
                EventID = eventID;
                ContextID = 0;
                Parameters = parameters.Clone();
            }

            public CallbackItem(CommandContext context, IVideoParameters parameters, int contextID) {
                IsEvent = false;
                Context = context.Clone();
                ContextID = contextID;
                Parameters = parameters.Clone();
            }
        }

        /// <summary>
        /// Thread for Asynchronous event and command result to BRANELOR
        /// </summary>
        private Thread _branelorCallbackThread = null;

        /// <summary>
        /// BRANELOR Callback synchronous event
        /// </summary>
        private AutoResetEvent _branelorCallbackEvent = null;

        /// <summary>
        /// Callback Item List for asynchronous send event and command result to BRANELOR
        /// </summary>
        private Queue<CallbackItem> _callbackItemList = new Queue<CallbackItem>();


        /// <summary>
        /// BRANELOR Connected Host ID
        /// </summary>
        public string HostID { get; set; }
        
        /// <summary>
        /// MCS가 소유한 RemoteHost Session 리스트
        /// </summary>
        public Dictionary<int, SSRemoteHost> RemoteHostSessionList = new Dictionary<int, SSRemoteHost>();

        /// <summary>
        /// 이벤트 허가 리스트...
        /// </summary>
        public Dictionary<int, Dictionary<int, bool>> _enableEvents = new Dictionary<int, Dictionary<int, bool>>();

        /// <summary>
        /// SSRemoteBRANELOR 생성자
        /// </summary>
        /// <param name="dataStore">연결된 Service Manager의 DB(편의를 위해 이니스턴스 필요)</param>
        public SSRemoteBRANELOR(ISSDataStore dataStore) {
            // Events for service 2 with IDs 15, 16 and 17 are permitted from construction;
            // ClearEnableEvent or EnableEvent with false can withdraw them.
            _dataStore = dataStore;

            // Permit Storage Manager Events....
            EnableEvent(2, 15, true);
            EnableEvent(2, 16, true);
            EnableEvent(2, 17, true);
        }

        /// <summary>
        /// BRANELOR 연결 정보 업데이트
        /// </summary>
        /// <param name="hostInfo"></param>
        public void UpdateHostInformation(HostInformation hostInfo) {
            // A null argument is ignored, leaving HostID and the stored host information as they
            // were.
            if (hostInfo == null) {
                return;
            }

            HostID = Utilities.GetRemoteIDFromHostInformation(hostInfo, false);

            _hostInformation = hostInfo;
        }

        public void Disconnect() {
            if (_hostInformation != null && _hostInformation.ITransportContext != null) {
                // Releases the peer's resources in the transport's known-host list, passing an
                // exception as the reason; skipped when no host information or transport context
                // has been set.
                _hostInformation.ITransportContext.KnownHosts.ReleaseHostResources(_hostInformation, new Exception("RemoteBRANELOR Release Exception!"));
            }
            // Stopping sets the thread field to null, so the next send through StartCallbackThread
            // creates a fresh thread while reusing the existing AutoResetEvent.
            StopCallbackThread();
        }

        public void AddRemoteHost(SSRemoteHost remoteHost) {
            lock (RemoteHostSessionList) {
                // A duplicate RemoteID is ignored, so the host registered first stays in the list.
                if (!RemoteHostSessionList.ContainsKey(remoteHost.RemoteID)) {
                    RemoteHostSessionList.Add(remoteHost.RemoteID, remoteHost);
                }
            }
        }

        public void DeleteRemoteHost(int remoteID) {
            lock (RemoteHostSessionList) {
                // Removing an unknown ID does nothing.
                if (RemoteHostSessionList.ContainsKey(remoteID)) {
                    RemoteHostSessionList.Remove(remoteID);
                }
            }
        }

        public bool IsRemoteHostExists(int remoteID) {
            lock (RemoteHostSessionList) {
                return RemoteHostSessionList.ContainsKey(remoteID);
            }
        }

        /// <summary>
        /// Only the key matters in the inner dictionary: enabling adds EventID with the value true
        /// if absent, and disabling removes it. The outer entry for a service is created on first
        /// use and stays even when its inner dictionary becomes empty; for example, EnableEvent(5,
        /// 1, true) then EnableEvent(5, 1, false) leaves service 5 with no permitted events.
        /// </summary>
        public void EnableEvent(int ServiceID, int EventID, bool OnOff) {
            Dictionary<int, bool> enableEventList;

            lock (_enableEvents) {
                if (!_enableEvents.ContainsKey(ServiceID)) {
                    enableEventList = new Dictionary<int, bool>();

                    _enableEvents.Add(ServiceID, enableEventList);
                }
                else {
                    enableEventList = _enableEvents[ServiceID];
                }

                if (OnOff) {
                    if (!enableEventList.ContainsKey(EventID)) {
                        enableEventList.Add(EventID, true);
                    }
                }
                else {
                    if (enableEventList.ContainsKey(EventID)) {
                        enableEventList.Remove(EventID);
                    }
                }
            }
        }

        public void ClearEnableEvent() {
            lock (_enableEvents) {
                _enableEvents.Clear();
            }
        }

        /// <summary>
        /// Returns false both for an unknown service and for an event ID not currently in that
        /// service's set.
        /// </summary>
        public bool IsEnableEvent(int ServiceID, int EventID) {
            lock (_enableEvents) {
                if (!_enableEvents.ContainsKey(ServiceID)) {
                    return false;
                }

                Dictionary<int, bool> enableEventList = _enableEvents[ServiceID];

                return enableEventList.ContainsKey(EventID);
            }
        }

        private void StartCallbackThread() {
            // Created lazily on the first send, so no thread runs for an BRANELOR that never gets a
            // result or an event.
            if (_branelorCallbackEvent == null) {
                _branelorCallbackEvent = new AutoResetEvent(false);
            }
            if (_branelorCallbackThread == null) {
                _branelorCallbackThread = new Thread(new ThreadStart(BRANELORCallbackThread));
                // As a background thread it does not keep the process alive when the foreground
                // threads end.
                _branelorCallbackThread.IsBackground = true;
                _branelorCallbackThread.Start();
            }
        }

        private void StopCallbackThread() {
            if (_branelorCallbackThread != null) {
                _branelorCallbackThread.Abort();
                _branelorCallbackThread.Join();
                _branelorCallbackThread = null;
            }
        }

        private void BRANELORCallbackThread() {
            // The loop waits only when the queue is empty. Because an AutoResetEvent keeps at most
            // one pending signal, several Set calls made while an item is being delivered collapse
            // into one, and checking Count before each wait is what lets the remaining items still
            // be drained.
            while (_branelorCallbackThread.IsAlive) {
                // Dequeue and Enqueue from the send methods are serialised by locking the queue.
                if (_callbackItemList.Count == 0) {
                    _branelorCallbackEvent.WaitOne();
                }
                else {
                    try {
                        CallbackItem callbackItem;
                        lock (_callbackItemList) {
                            callbackItem = _callbackItemList.Dequeue();
                        }

                        if (VideoCallback != null) {
                            if (callbackItem.IsEvent) {
                                // Permission is checked again at delivery, so an event disabled
                                // after it was queued is discarded.
                                if (IsEnableEvent(callbackItem.ServiceID, callbackItem.EventID)) {
                                    VideoCallback.OnFiredEvent(0, callbackItem.ServiceID, callbackItem.EventID,
                                                               callbackItem.Parameters, null);
                                }
                            }
                            else {
                                // ContextDelayMS measures from the command context's own
                                // ContextTime and CallbackDelayMS from when the item was queued.
                                // Only the queue delay triggers the log: an item queued 620 ms ago
                                // is logged, and one queued 300 ms ago is not.
                                double ContextDelayMS = (DateTime.Now - callbackItem.Context.ContextTime).TotalMilliseconds;
                                double CallbackDelayMS = (DateTime.Now - callbackItem.CreateTime).TotalMilliseconds;

                                if (CallbackDelayMS > 500.0) {
                                    LogWriter.WriteLogEntry(String.Format("Async Result Delay : ServiceID={0}, CommandID={1}, ContextID={2}, Queue Count={3}, Command Request Delay={4}, Send Result Delay={5} ",
                                        callbackItem.Context.ServiceID,
                                        callbackItem.Context.CommandID,
                                        callbackItem.Context.ContextID,
                                        _callbackItemList.Count,
                                        ContextDelayMS, CallbackDelayMS)
                                    );
                                }

                                // The context ID is written into the cloned result parameters so
                                // the BRANELOR can match the result to its request.
                                callbackItem.Parameters.SetValue("@ContextID", callbackItem.ContextID);
                                VideoCallback.OnAsyncResult(0, callbackItem.Context, callbackItem.Parameters);
                            }
                        }
                    }
                    catch (Exception e) {
                        // Any failure while delivering one item is written to the debug output,
                        // and the loop carries on with the next item.
                        Global.DebugWrite("AsyncFireEventToBRANELORThread Fail!!!  EXCEPTION={0}", e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike SendEvent, this enqueues even when VideoCallback is null and applies no event
        /// permission check; commandItem supplies both the context and the ContextID written back
        /// into the result.
        /// </summary>
        public void SendCommandResult(SSCommandItem commandItem, IVideoParameters ResultParameters) {
            StartCallbackThread();

            lock (_callbackItemList) {
                _callbackItemList.Enqueue(new CallbackItem(commandItem.Context, ResultParameters, commandItem.ContextID));
            }

            _branelorCallbackEvent.Set();
        }

        public void SendEvent(int ServiceID, int EventID, IVideoParameters InputParameters) {
            // Filtering here keeps disallowed or undeliverable events out of the queue entirely,
            // and no thread is started for them.
            if (VideoCallback != null && IsEnableEvent(ServiceID, EventID)) {
                StartCallbackThread();

                lock (_callbackItemList) {
                    _callbackItemList.Enqueue(new CallbackItem(ServiceID, EventID, InputParameters));
                }

                _branelorCallbackEvent.Set();
            }
        }
    }
}
