/*
 * Declares loading progress as a message and an integer percent, each with a change event, plus a
 * finish event.
 */
using System;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface INotifyLoadingStatus
    {
        event EventHandler LoadingFinish;            
        event EventHandler LoadingMessageChanged;
        event EventHandler LoadingPercentChanged;
        string LoadingMessage { get; }
        int LoadingPercent { get; }
    }
}
