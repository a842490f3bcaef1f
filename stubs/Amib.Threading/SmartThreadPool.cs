// Stand-in for Amib.Threading's SmartThreadPool (not served by NuGet): a pool over the .NET
// thread pool that queues work items returning a result, waits for them, and calls a
// post-execute callback. Only the members that the servers call.
using System;
using System.Threading;

namespace Amib.Threading
{
    public delegate object WorkItemCallback(object state);

    public delegate void PostExecuteWorkItemCallback(IWorkItemResult wir);

    public interface IWorkItemResult
    {
        object State { get; }
        object Result { get; }
        Exception Exception { get; }
        bool IsCanceled { get; }
    }

    public class SmartThreadPool
    {
        private readonly Semaphore slots;

        public SmartThreadPool() : this(60 * 1000, 25, 0)
        {
        }

        public SmartThreadPool(int idleTimeout, int maxWorkerThreads, int minWorkerThreads)
        {
            slots = new Semaphore(maxWorkerThreads, maxWorkerThreads);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state)
        {
            return QueueWorkItem(callback, state, null);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecute)
        {
            WorkItem item = new WorkItem(state);
            ThreadPool.QueueUserWorkItem(delegate
            {
                slots.WaitOne();
                try
                {
                    item.Run(callback);
                }
                finally
                {
                    slots.Release();
                }
                if (postExecute != null)
                    postExecute(item);
            });
            return item;
        }

        public static bool WaitAll(IWorkItemResult[] workItemResults)
        {
            foreach (IWorkItemResult result in workItemResults)
                ((WorkItem)result).Done.WaitOne();
            return true;
        }

        private class WorkItem : IWorkItemResult
        {
            private readonly object state;
            private object result;
            private Exception exception;
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            public WorkItem(object state)
            {
                this.state = state;
            }

            public void Run(WorkItemCallback callback)
            {
                try
                {
                    result = callback(state);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
                Done.Set();
            }

            public object State { get { return state; } }

            public object Result
            {
                get
                {
                    Done.WaitOne();
                    if (exception != null)
                        throw new InvalidOperationException("The work item threw an exception", exception);
                    return result;
                }
            }

            public Exception Exception
            {
                get
                {
                    Done.WaitOne();
                    return exception;
                }
            }

            public bool IsCanceled { get { return false; } }
        }
    }
}
