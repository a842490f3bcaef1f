/*
 * Declares how actions are dispatched and how handlers run them. A handler subscribes with a list
 * of action ints and gets back a Guid, which it later passes to unsubscribe. Success is reported
 * per action message Guid.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Actions;
using Teldalia.Common.Entities;

namespace Teldalia.Common.EventSystem
{
    public interface IActionDispatcher
    {
        void DispatchAction(int actionItemID);

        void DispatchAction(ActionItem actionItem);

        void DispatchAction(int actionItemID, EventMessage eventMessage);

        /// <summary>
        /// These overloads name an action by type, target kind and target ID instead of by item,
        /// optionally with an ActionBase.
        /// </summary>
        void DispatchAction(ActionTypeEnum actionType, ActionTargetType targetType, int targetID);

        void DispatchAction(ActionTypeEnum actionType, ActionTargetType targetType, int targetID, ActionBase actionBehavior);

        void DispatchAction(ActionItem actionItem, EventMessage eventMessage);

        void NotifyActionResult(Guid actionMessageID, bool isSuccess);

        /// <summary>
        /// The returned Guid is the only handle UnsubscribeActionHandler accepts, so the subscriber
        /// must keep it.
        /// </summary>
        Guid SubscribeActionHandler(IActionHandler actionHandler, List<int> actions);

        void UnsubscribeActionHandler(Guid guid);
    }

    public interface IActionHandler
    {
        ActionHandlerType ActionHandlerType { get; }

        bool ExecuteAction(ActionMessage actionMessage);
    }
}
