/*
 * Tracks, per thread, how deep it is inside code marked as possibly hanging, so that a periodic
 * check can report threads that have stayed inside too long. Enter pushes a context onto the
 * calling thread's entry and refreshes its timestamp. Leave pops that context, refreshes the
 * timestamp and removes the entry once the depth reaches zero. GetHangThreadCount and
 * GetHangContexts scan every remaining entry and report those whose timestamp is older than the
 * given duration. All state is static and shared by all threads under one lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// 挂死线程的监视类
    /// [1]在可能导致挂死的函数的进入处，调用Enter(...)
    /// [2]在可能导致挂死的函数的离开处，调用Leave(...)
    /// [3]定时任务使用GetHangThreadCount()或GetHangContexts()得到挂死的线程
    /// </summary>
    public class HangMonitor
    {
        /// <summary>
        /// 记住挂线程
        /// </summary>
        class HangThread
        {
            /// <summary>
            /// Time of this thread's latest Enter or Leave. Hang age is measured from it, so a
            /// thread that keeps entering and leaving nested points is not reported even while it
            /// stays inside an outer point.
            /// </summary>
            public DateTime Time;
            /// <summary>
            /// Nesting depth, kept equal to Contexts.Count because Enter pushes and Leave pops in
            /// the same step as they change it.
            /// </summary>
            public int      Count;
            public string ContextsStack
            {
                get
                {
                    string contextStack = string.Empty;
                    // Enumerating a Stack yields the newest item first, so Enter("A") then
                    // Enter("B") produces "B,A".
                    foreach (string context in Contexts)
                    {
                        if (contextStack == string.Empty)
                        {
                            contextStack = context;
                        }
                        else
                        {
                            contextStack = contextStack + "," + context;
                        }
                    }

                    return contextStack;
                }
            }
            public Stack<string> Contexts = new Stack<string>();
        }

        private static object SyncRoot = new object();
        /// <summary>
        /// Keyed by ManagedThreadId, with an entry only for threads that have an unmatched Enter.
        /// Every read and write happens under SyncRoot.
        /// </summary>
        private static Dictionary<int, HangThread> _hangThreads = new Dictionary<int, HangThread>();

        /// <summary>
        /// 进入可能挂死的点，将当前线程记入缓冲区
        /// </summary>
        /// <param name="AContext">挂死点的描述信息</param>
        public static void Enter(string AContext)
        {
            int                 threadCode;
            HangThread          hangThread;

            threadCode = Thread.CurrentThread.ManagedThreadId;
            lock (SyncRoot)
            {
                if (!_hangThreads.ContainsKey(threadCode))
                {
                    hangThread = new HangThread();
                    _hangThreads.Add(threadCode, hangThread);
                }
                else
                {
                    hangThread = _hangThreads[threadCode];
                }

                hangThread.Time = DateTime.Now;
                hangThread.Count++;
                hangThread.Contexts.Push(AContext);
            }
        }

        /// <summary>
        /// 离开一个线程，从挂死的线程缓冲区中移去线程
        /// </summary>
        public static void Leave()
        {
            int                 threadCode;
            HangThread          hangThread;

            threadCode = Thread.CurrentThread.ManagedThreadId;
            lock (SyncRoot)
            {
                // A Leave with no earlier Enter on this thread finds no entry and does nothing.
                if (_hangThreads.ContainsKey(threadCode))
                {
                    hangThread      = _hangThreads[threadCode];
                    hangThread.Time = DateTime.Now;

                    hangThread.Contexts.Pop();
                    // Removing the entry at depth zero keeps threads that have left all points out
                    // of both reports.
                    if (--hangThread.Count == 0)
                    {
                        _hangThreads.Remove(threadCode);
                    }
                }
            }
        }

        /// <summary>
        /// 得到挂死线程的数量
        /// </summary>
        /// <param name="hangDuration">线程的挂死时间</param>
        public static int GetHangThreadCount(TimeSpan hangDuration)
        {
            int         hangThreadCount = 0;
            DateTime    now             = DateTime.Now;

            lock (SyncRoot)
            {
                foreach (HangThread hangThread in _hangThreads.Values)
                {
                    // The comparison is strict, so a thread idle exactly hangDuration is not
                    // counted; with hangDuration 30 s, an entry last touched 40 s ago is counted.
                    if (now - hangThread.Time > hangDuration)
                    {
                        hangThreadCount++;
                    }
                }
            }

            return hangThreadCount;
        }

        public static List<string> GetHangContexts(TimeSpan hangDuration)
        {
            List<string> l              = new List<string>();
            DateTime now                = DateTime.Now;

            lock (SyncRoot)
            {
                foreach (HangThread hangThread in _hangThreads.Values)
                {
                    if (now - hangThread.Time > hangDuration)
                    {
                        // Each line is the time of the thread's last Enter or Leave, then its
                        // contexts from innermost to outermost.
                        l.Add(hangThread.Time.ToString() + " : " +
                              hangThread.ContextsStack);
                    }
                }
            }

            return l;
        }
    }
}
