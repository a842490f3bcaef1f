using System;
using System.Collections.Generic;
using Teldalia.Common.Actions;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Security;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// Event and alarm hub of the media control server (BranelorEventService.rem): event
    /// subscriptions and reports, command and action dispatch, and log searches.
    /// </summary>
    public interface IBranelorEventService : IRemoteEventService, IWatchableService
    {
        void SubscribeToEvents(IEventReceiver eventReceiver);

        Guid SubscribeToEvents(IEventReceiver eventReceiver, List<int> events, bool listenAlarm, bool listenGIS);

        void UnsubscribeFromEvents(Guid guid);

        void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, DateTime? eventTime);

        void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime);

        void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, Session session);

        void ReportEvent(EventMessage message);

        Guid SubscribeToLogSearch(ILogSearchReceiver receiver);

        void UnsubscribeFromLogSearch(Guid guid);

        ICommandMessageResult DispatchCommand(CommandMessage command, EntityType entityType, int entityID);

        ICommandMessageResult DispatchCommand(CommandMessage command, string sessionID);

        Guid SubscribeCommandHandler(ICommandHandler handler);

        void UnsubscribeCommandHandler(Guid guid);

        void SubscribeActionHandler(int serverID, IActionHandler actionHandler);

        void UnsubscribeActionHandler(int serverID);

        Guid SubscribeActionHandler(IActionHandler actionHandler, List<int> actions);

        void UnsubscribeActionHandler(Guid guid);

        void DispatchAction(int actionItemID);

        void DispatchAction(ActionItem actionItem);

        void DispatchAction(int actionItemID, EventMessage eventMessage);

        void DispatchAction(ActionTypeEnum actionType, ActionTargetType targetType, int targetID);

        void DispatchAction(ActionTypeEnum actionTypeEnum, ActionTargetType targetType, int targetID, ActionBase actionBehavior);

        void DispatchAction(ActionItem actionItem, EventMessage eventMessage);

        void NotifyActionResult(Guid actionMessageID, bool isSuccess);

        SortedBindingList<EventInstance> PerformEventSearch(EventSearchCriteria criteria);

        SortedBindingList<SystemEvent> PerformSystemLogSearch(LogSearchCriteria criteria);

        int StartSystemLogSearch(LogSearchCriteria criteria);

        int StartEventLogSearch(EventSearchCriteria criteria);

        int StartRecognitionLogSearch(RecognitionSearchCriteria criteria);

        int StartFailoverHistorySearch(int maxResultCount, int failoverSSID, int deviceID);

        int StartFailoverDeviceSearch(int maxResultCount);

        int StartGISSOSEventSearch(GISSOSEventSearchCriteria criteria);

        void StopLogSearch(int searchID);

        List<EventType> GetLogEventTypes();

        RemoteEventReporter GetEventReporter();

        void RequestRemoteLogOff(String sessionID);

        GISActionManager GetGISSyncData();
    }
}

