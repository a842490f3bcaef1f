/*
 * LogReceiverInfo holds a single log search receiver. RemoteLogSearchReceiver re-raises each
 * OnLogSearchResult call as its LogSearchResult event, with itself as sender.
 */
using System;
using System.Runtime.Remoting;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

namespace Teldalia.Common.EventSystem
{
    public class LogReceiverInfo
    {
        #region Private Members
        private ILogSearchReceiver      logReceiver;
        #endregion

        #region PublicProperties
        public LogReceiverInfo(ILogSearchReceiver receiver)
        {
            logReceiver   = receiver;
        }

        public ILogSearchReceiver LogReceiver
        {
            get { return this.logReceiver; }
        }
        #endregion
    }

    public  class RemoteLogSearchReceiver : MarshalByRefForever,ILogSearchReceiver
    {
        #region ILogSearchReceiver 멤버
        public event EventHandler<LogSearchEventArgs> LogSearchResult;

        public void OnLogSearchResult(object sender, LogSearchEventArgs e)
        {
            // Returns without raising when nobody has subscribed. When raised, the original sender
            // is replaced by this object.
            if (this.LogSearchResult == null) return;

            this.LogSearchResult(this, e);
        }
        #endregion
    }
}
