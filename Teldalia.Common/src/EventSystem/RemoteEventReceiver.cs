/*
 * Receives six kinds of callback: event fired, action fired, log search result, GIS action,
 * transfer alarm and remote log-off. Each one is re-raised on the public event of the same kind.
 * With buffering mode None, the event is raised at once on the caller's thread. With any other
 * mode, the argument goes into a shared queue, and a dispatch thread, created on first use, raises
 * it later. Old items are dropped by count in ByCounts mode or by age in BySeconds mode. The queue
 * list is also the lock for the disposed flag and the thread and signal fields. Dispose sets the
 * flag and aborts the dispatch thread.
 */
using System; 
using System.Collections.Generic;
using System.Security.Permissions;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using System.Threading;
using Teldalia.Common.Data;

namespace Teldalia.Common.EventSystem
{
    public class RemoteEventReceiver : MarshalByRefForever, IEventReceiver, IDisposable
    {
        /// <summary>
        /// Shared by callers of QueueEventItem and the dispatch thread. It is also the lock object
        /// that guards _disposed, _eventDispatchThread and _eventDispatchEvent.
        /// </summary>
        private List<BufferedEventArg> _eventQueue = new List<BufferedEventArg>();
        private EventBufferingMode _bufferingMode;
        /// <summary>
        /// Its meaning depends on the mode: the most items kept per dispatch pass in ByCounts mode,
        /// and the most seconds an item may wait in BySeconds mode.
        /// </summary>
        private int _bufferingValue;
        private Thread _eventDispatchThread;
        private AutoResetEvent _eventDispatchEvent;

        private bool _disposed = false;

        public RemoteEventReceiver()
        {

        }

        public RemoteEventReceiver(EventBufferingMode bufferingMode, int bufferingValue)
        {
            _bufferingMode = bufferingMode;
            _bufferingValue = bufferingValue;
        }

        /// <summary>
        /// Reached from every On... method when the mode is not None. It returns silently after
        /// Dispose. Otherwise it starts the dispatch thread if none is running, together with a new
        /// signal, before adding the item.
        /// </summary>
        private void QueueEventItem(EventArgs eventArg)
        {
            lock (_eventQueue)
            {
                if (_disposed)
                {
                    return;
                }

                if (_eventDispatchThread == null || !_eventDispatchThread.IsAlive)
                {
                    // Create and start event dispatching thread.
                    _eventDispatchThread = new Thread(new ThreadStart(RunEventDispatch));
                    _eventDispatchEvent = new AutoResetEvent(false);
                    _eventDispatchThread.Start();
                }

                // Add the event item to the buffering queue.
                _eventQueue.Add(new BufferedEventArg(eventArg));

                // The AutoResetEvent stays set until the waiting thread takes it. Several items
                // added before the thread wakes are therefore handled in a single pass, because
                // that pass takes the whole queue.
                _eventDispatchEvent.Set();
            }
        }

        /// <summary>
        /// The loop condition checks the dispatch thread's own IsAlive, which is true while this
        /// code runs. The loop therefore ends only through the disposed check or when Dispose
        /// aborts the thread.
        /// </summary>
        private void RunEventDispatch()
        {
            List<BufferedEventArg> newEventQueue = new List<BufferedEventArg>();

            while (_eventDispatchThread.IsAlive)
            {
                // WaitOne with no timeout blocks until QueueEventItem signals, and then returns
                // true.
                if (_eventDispatchEvent.WaitOne())
                {
                    lock (_eventQueue)
                    {
                        if (_disposed)
                        {
                            break;
                        }

                        // Items are moved into the local list under the lock and dispatched
                        // outside it, so slow handlers do not block producers in QueueEventItem.
                        newEventQueue.AddRange(_eventQueue);
                        _eventQueue.Clear();
                    }

                    // Clear the event queue to the set as specified by the _bufferingValue.
                    if (_bufferingMode == EventBufferingMode.ByCounts)
                    {
                        // Example: with _bufferingValue 10 and 25 items pending, deleteCount is
                        // 15. RemoveRange then drops the 15 oldest and keeps the 10 newest. A
                        // value of 0 drops every pending item.
                        int deleteCount = newEventQueue.Count - _bufferingValue;
                        if (deleteCount > 0)
                        {
                            newEventQueue.RemoveRange(0, deleteCount);

                            LogWriter.DebugWrite("DROP event buffer..Count={0}", deleteCount);
                        }
                    }

                    // Dispatch events
                    foreach (BufferedEventArg item in newEventQueue)
                    {
                        // Each item has its own try block, so an exception from one handler is
                        // logged and the rest of the batch is still dispatched.
                        try
                        {
                            // Buffering timed out, drop the event item.
                            if (_bufferingMode == EventBufferingMode.BySeconds)
                            {
                                // Age is measured in local time from when the item was queued.
                                // Example: with _bufferingValue 5, an item queued 7 seconds ago is
                                // skipped, and one queued 3 seconds ago is raised.
                                if ((DateTime.Now - item.BufferingTime).TotalSeconds > _bufferingValue)
                                {
                                    LogWriter.DebugWrite("DROP event buffer..");
                                    continue;
                                }
                            }
                     
                            EventArgs e = item.EventArg;

                           // Each argument is matched by its runtime type to the event of its
                           // kind. In buffered modes the handlers receive this receiver as the
                           // sender, not the original sender.
                           if (e is EventFiredArgs)
                            {
                                if (EventFired != null)
                                {
                                    EventFired(this, (EventFiredArgs)e);
                                }
                            }
                            else if (e is ActionFiredArgs)
                            {
                                if (ActionFired != null)
                                {
                                    ActionFired(this, (ActionFiredArgs)e);
                                }
                            }
                            else if (e is LogSearchEventArgs)
                            {
                                if (LogSearchResult != null)
                                {
                                    LogSearchResult(this, (LogSearchEventArgs)e);
                                }
                            }
                            else if (e is GISActionEventArgs)
                            {
                                if (GISActionEvent != null)
                                {
                                    GISActionEvent(this, (GISActionEventArgs)e);
                                }
                            }
                            else if (e is TransferEventInstanceEventArgs)
                            {
                                if (TransferAlarmEvent != null)
                                {
                                    TransferAlarmEvent(this, (TransferEventInstanceEventArgs)e);
                                }
                            }
                            else if (e is RemoteLogOffArgs)
                            {
                                if (RequestRemoteLogOffEvent != null)
                                {
                                    RequestRemoteLogOffEvent(this, (RemoteLogOffArgs)e);
                                }
                            }   
                            
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                        }

                        //CPU 속도 제한
                        Thread.Sleep(0);
                    }
                }

                // The local list is reused across passes, so it is emptied after each batch.
                newEventQueue.Clear();
            }
        }

        #region IEventReceiver 멤버

        public event EventHandler<EventFiredArgs> EventFired;

        /// <summary>
        /// In None mode, handlers run on the caller's thread with the original sender. Any handler
        /// exception is logged and not passed back to the caller. Other modes only enqueue, and the
        /// sender is not kept.
        /// </summary>
        public void OnEventFired(object sender, EventFiredArgs e)
        {
            try
            {
                switch (_bufferingMode)
                {
                    case EventBufferingMode.None:
                        if (EventFired != null)
                        {
                            EventFired(sender, e);
                        }
                        break;

                    default:
                        QueueEventItem(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public event EventHandler<ActionFiredArgs> ActionFired;

        /// <summary>
        /// Routes the same way as OnEventFired: raised at once in None mode, queued otherwise, with
        /// exceptions logged.
        /// </summary>
        public void OnActionFired(object sender, ActionFiredArgs e)
        {
            try
            {
                switch (_bufferingMode)
                {
                    case EventBufferingMode.None:
                        if (ActionFired != null)
                        {
                            ActionFired(sender, e);
                        }
                        break;

                    default:
                        QueueEventItem(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public event EventHandler<LogSearchEventArgs> LogSearchResult;

        /// <summary>
        /// Same routing as OnEventFired, for log search results.
        /// </summary>
        public void OnLogSearchResult(object sender, LogSearchEventArgs e)
        {
            try
            {
                switch (_bufferingMode)
                {
                    case EventBufferingMode.None:
                        if (LogSearchResult != null)
                        {
                            LogSearchResult(sender, e);
                        }
                        break;

                    default:
                        QueueEventItem(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public event EventHandler<GISActionEventArgs> GISActionEvent;

        /// <summary>
        /// Same routing as OnEventFired, for GIS action arguments.
        /// </summary>
        public void OnGISActionEvent(object sender, GISActionEventArgs e)
        {
            try
            {
                switch (_bufferingMode)
                {
                    case EventBufferingMode.None:
                        if (GISActionEvent != null)
                        {
                            GISActionEvent(sender, e);
                        }
                        break;

                    default:
                        QueueEventItem(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// VA Action Event 관련 이벤트.
        /// </summary>
        public event EventHandler<TransferEventInstanceEventArgs> TransferAlarmEvent;

        /// <summary>
        /// VA Action Event 관련 이벤트 호출.
        /// </summary>
        public void OnTransferAlarmEvent(object sender, TransferEventInstanceEventArgs e)
        {
            try
            {
                switch (_bufferingMode)
                {
                    case EventBufferingMode.None:
                        if (TransferAlarmEvent != null)
                        {
                            TransferAlarmEvent(sender, e);
                        }
                        break;

                    default:
                        QueueEventItem(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public event EventHandler<RemoteLogOffArgs> RequestRemoteLogOffEvent;

        /// <summary>
        /// Same routing as OnEventFired, for remote log-off requests.
        /// </summary>
        public void OnRequestRemoteLogOffEvent(object sender, RemoteLogOffArgs e)
        {
            try
            {
                switch (_bufferingMode)
                {
                    case EventBufferingMode.None:
                        if (RequestRemoteLogOffEvent != null)
                        {
                            RequestRemoteLogOffEvent(sender, e);
                        }
                        break;

                    default:
                        QueueEventItem(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion

        #region IDisposable 멤버

        /// <summary>
        /// Setting the flag under the lock stops new items from being queued, and makes a woken
        /// dispatch thread break out. Repeat calls do nothing because of the flag check.
        /// </summary>
        public void Dispose()
        {
            lock(_eventQueue)
            {
                if (!_disposed)
                {
                    _disposed = true;                    
                    if (_eventDispatchThread != null && _eventDispatchThread.IsAlive)
                    {
                        _eventDispatchThread.Abort();
                    }
                }
            }            
        }

        #endregion

        #region BufferedEventArg class

        /// <summary>
        /// Pairs a queued argument with the local time it was queued. BySeconds mode uses that time
        /// for its age check.
        /// </summary>
        private class BufferedEventArg
        {
            public EventArgs EventArg;
            public DateTime BufferingTime;

            public BufferedEventArg(EventArgs eventArg)
            {
                this.EventArg = eventArg;
                this.BufferingTime = DateTime.Now;
            }
        }

        #endregion
    }



}
