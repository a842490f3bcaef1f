/*
 * Re-raises notify events that arrive through OnNotifyEventFired to local subscribers of
 * NotifyEventFired, logging any exception a subscriber throws.
 */
using System;

using Teldalia.Common.Generic;

namespace Teldalia.Common.Data
{
    public class RemoteNotifyEventReceiver : MarshalByRefForever, INotifyEventReceiver
    {
        #region INotifyEventReceiver 멤버

        public event EventHandler<NotifyEventArgs> NotifyEventFired;

        public void OnNotifyEventFired(object sender, NotifyEventArgs e)
        {
            // Subscriber exceptions are logged here instead of propagating back to the remote
            // caller.
            try
            {
                // With no subscribers the call does nothing.
                if (NotifyEventFired != null)
                {
                    // The caller's sender and args are passed through unchanged.
                    NotifyEventFired(sender, e);
                }
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion
    }
}
