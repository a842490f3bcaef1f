/*
 * Pairs the NotifyEventFired event with an OnNotifyEventFired hook that takes a sender and
 * NotifyEventArgs.
 */
using System;

namespace Teldalia.Common.Data
{
    public interface INotifyEventReceiver
    {
        event EventHandler<NotifyEventArgs> NotifyEventFired;
        void OnNotifyEventFired(object sender, NotifyEventArgs e);
    }
}
