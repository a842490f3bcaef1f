/*
 * Hands queued items one at a time to a callback on a background thread started by the
 * constructor. Dispatch adds items under a lock and signals the thread, which drains the queue and
 * waits on the event when it is empty. StopDispatch refuses new items, lets those already queued
 * finish, then the thread marks the dispatcher stopped and raises DispatcherStopped on itself.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Teldalia.Common.Generic
{
    public class QueuedDispatcher<T> where T:class
    {
        public QueuedDispatcher(DispatchMethod _dispatchMethod)
        {
            dispatchMethod = _dispatchMethod;

            dispatchThread = new Thread(new ThreadStart(DispatchThread));
            dispatchThread.IsBackground = true;
            dispatchThread.Start();
        }


        public delegate void DispatchMethod(T itemToDispatch);
        DispatchMethod dispatchMethod;


        
        Thread dispatchThread;

        private AutoResetEvent runEventForDispatchThread = new AutoResetEvent(false);

        public void Dispatch(T itemToDispatch)
        {
            if (!isRunning)
            {
                throw new InvalidOperationException("Cannot dispatch new items because the dispatcher is not running or is attempting to stop.");
            }

            lock (queue)
            {
                queue.Enqueue(itemToDispatch);
                // An auto-reset event stays set while the thread is busy, so a wake-up sent
                // mid-dispatch is not lost and the next wait returns at once.
                runEventForDispatchThread.Set();
            }
        }

        System.Collections.Generic.Queue<T> queue = new Queue<T>();

        bool isRunning = true;

        public void StopDispatch()
        {
            isRunning = false;
            // Wakes a waiting thread so it sees the stop and finishes draining.
            runEventForDispatchThread.Set();
        }

        public bool IsRunning
        {
            get
            {
                return isRunning;
            }
        }
        bool isStopped;
        public bool IsStopped
        {
            get
            {
                return isStopped;
            }
        }
        private void DispatchThread()
        {
            // Keeps looping after a stop until the queue is empty, so items added before the stop
            // are still delivered.
            while (isRunning || queue.Count>0)
            {
                T itemToDispatch;

                itemToDispatch = null;
                lock (queue)
                {
                    if(queue.Count>0)
                        itemToDispatch = queue.Dequeue();
                }

                // A dequeued null looks the same as an empty queue, so it leads to a wait instead
                // of a callback.
                if (itemToDispatch != null)
                {
                    dispatchMethod(itemToDispatch);
                }
                else
                {
                    runEventForDispatchThread.WaitOne();
                }
            }
            isStopped = true;
            OnDispatcherStopped();
        }

        public  event EventHandler DispatcherStopped;

        protected void OnDispatcherStopped()
        {
            if (DispatcherStopped != null)
            {
                DispatcherStopped(this, EventArgs.Empty);
            }
        }
    }
}
