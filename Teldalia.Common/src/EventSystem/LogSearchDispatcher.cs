/*
 * Declares log searching in two styles. Perform methods return a sorted list directly. Start
 * methods return an int search ID, the same key that StopLogSearch takes and LogSearchCallback
 * carries. Receivers subscribe for a Guid and expose a LogSearchResult event.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.EventSystem
{
    /// <summary>
    /// Each result row is a string-keyed dictionary of objects, and finishType accompanies the
    /// batch.
    /// </summary>
    [Serializable]
    public delegate void LogSearchCallback(int searchID, List<Dictionary<string, object>> data, SearchFinishType finishType);

    public interface ILogSearchDispatcher
    {
        Guid SubscribeToLogSearch(ILogSearchReceiver receiver);

        void UnsubscribeFromLogSearch(Guid guid);

        SortedBindingList<EventInstance> PerformEventSearch(EventSearchCriteria criteria);

        SortedBindingList<SystemEvent> PerformSystemLogSearch(LogSearchCriteria criteria);

        int StartSystemLogSearch(LogSearchCriteria criteria);

        int StartEventLogSearch(EventSearchCriteria criteria);

        int StartRecognitionLogSearch(RecognitionSearchCriteria criteria);

        /// <summary>
        /// Takes a result cap and IDs for failoverSSID and the device instead of a criteria object.
        /// </summary>
        int StartFailoverHistorySearch(int maxResultCount, int failoverSSID, int deviceID);

        int StartFailoverDeviceSearch(int maxResultCount);

        int StartGISSOSEventSearch(GISSOSEventSearchCriteria criteria);

        void StopLogSearch(int searchID);
    }

    public interface ILogSearchReceiver
    {
        event EventHandler<LogSearchEventArgs> LogSearchResult;

        void OnLogSearchResult(object sender, LogSearchEventArgs e);
    }

    /// <summary>
    /// These two delegates match the PerformSystemLogSearch and PerformEventSearch signatures, so
    /// those methods can be bound to them.
    /// </summary>
    public delegate SortedBindingList<SystemEvent> LogSearchDelegate(LogSearchCriteria criteria);

    public delegate SortedBindingList<EventInstance> EventSearchDelegate(EventSearchCriteria criteria);
}
