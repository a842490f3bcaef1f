/*
 * Guards a piece of work so that only one caller runs it at a time. Running or FRunning atomically
 * returns the previous busy flag and marks the guard busy. A result of false means this caller now
 * owns the run, and true means another caller is already running. The owner calls Dispose, for
 * example through a using block, to mark the guard idle and signal the event, which releases
 * callers blocked in WaitOne.
 */
using System;
using System.Threading;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// 多线程同步
    /// </summary>
    public class RunWhenNotRunning : IDisposable
    {
        bool m_Running;//状态标志
        string m_ClassName; //类名
        string m_FuncName;//函数名
        bool   m_bDebug;//debug输出标志

        object m_Lock = new object(); //加锁对象
        /// <summary>
        /// Manual reset: every claim resets it and Dispose sets it, so once set it releases all
        /// waiters until the next claim.
        /// </summary>
        ManualResetEvent mEvent = new ManualResetEvent( false );//空闲事件

        /// <summary>
        /// Timeout in milliseconds for WaitOne; 0 means wait with no limit.
        /// </summary>
        int m_waitTimeOut;

        public RunWhenNotRunning()
            :this("",false,0)
        {
        }

        public RunWhenNotRunning(int waitTimeOut)
            :this("",false,waitTimeOut)
        {
        }
        public RunWhenNotRunning(string sClassName)
            :this(sClassName,false,0)
        { 
        }

        public RunWhenNotRunning(string sClassName,bool bDebugOutPut,int waitTimeOut)
        {
            m_ClassName = sClassName;
            m_bDebug = bDebugOutPut;
            m_waitTimeOut = waitTimeOut;
        }

        //释放
        public void Dispose()
        {
            m_Running = false;//idle
            mEvent.Set();//set
            if (m_bDebug)
            {
                LogWriter.InfoWrite(string.Format("Dispose()  ==> ClassName={0}, FuncName={1}, status={2}", 
                    m_ClassName, m_FuncName, m_Running));
            }
        }

        public bool Running
        {
            get
            {
                bool tmp = false;
                lock (m_Lock)
                {
                    tmp = m_Running;
                    // The flag is set to busy even when it already was, so only the returned
                    // previous value tells whether this call made the claim.
                    m_Running = true;//busy
                    mEvent.Reset();
                }
                if (m_bDebug)
                {
                    LogWriter.InfoWrite(string.Format("Running()  ==> ClassName={0}, status={1}",
                        m_ClassName, m_Running));
                }
                return tmp;
            }
        }

        public bool FRunning(string funcName)
        {
            bool tmp = false;
            lock (m_Lock)
            {
                tmp = m_Running;
                // The function name is stored only by the call that makes the claim, so the debug
                // output names the owner and not a caller that was turned away.
                if (tmp == false)
                {
                    m_FuncName = funcName;
                }
                m_Running = true;
                mEvent.Reset();
            }
            if (m_bDebug)
            {
                LogWriter.InfoWrite(string.Format("FRunning() ==> ClassName={0}, FuncName={1}, status={2}",
                        m_ClassName, funcName, m_Running));
            }
            return tmp;
        }

        public void WaitOne()
        {
            if (m_waitTimeOut == 0)
            {
                mEvent.WaitOne();
            }
            else
            {
                // Returns once the timeout passes even if the guard is still busy; the result is
                // discarded, so the caller cannot tell which happened.
                mEvent.WaitOne(m_waitTimeOut);
            }
        }
    }
}
