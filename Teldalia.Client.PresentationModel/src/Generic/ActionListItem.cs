/*
 * Adapts an ActionItem for display in a list. The event type and schedule names come from the
 * item's first event action, and the action type name can be extended with the behavior's display
 * text. Equality is delegated to the wrapped ActionItem, and the hash code is its ID.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.Generic
{
    /// <summary>
    /// List of ActionItem to show in ListControl of launcher
    /// </summary>
    public class ActionListItem
    {
        private ActionItem actionItem;

        public ActionListItem(ActionItem action)
        {
            actionItem = action;
        }

        /// <summary>
        /// Gets the ActionItem.
        /// </summary>
        public ActionItem ActionItem
        {
            get { return actionItem; }
        }

        public string EventTypeName
        {
            get
            {
                // With no event actions this returns an empty string, which DisplayText then shows
                // as "None".
                if (actionItem.EventActions.Count <= 0)
                    return "";
                return actionItem.EventActions[0].EventTypeName;
            }
        }
        public string ActionTypeName
        {
            get
            {
                // The behavior XML is only deserialized when it is present and non-empty, so items
                // without it skip that cost.
                if ((actionItem.ActionBehaviorXml != null) && (actionItem.ActionBehaviorXml.Length > 0))
                {
                    // behavior name이 있으면 그것으로
                    var behavior = actionItem.DeserializeBehaviorToActionBase();
                    var displayText = behavior.DisplayText;
                    // An empty behavior display text falls through to the plain type name below.
                    if (displayText.Length > 0)
                        return string.Format("{0} ({1})", actionItem.ActionTypeName, displayText);
                }

                // behavior이 없으면(BP 설정이 없으면) 기본
                return actionItem.ActionTypeName;
            }
        }

        public string ScheduleName
        {
            get
            {
                // With no event actions this gives an empty string, and DisplayText then shows
                // "None".
                if (actionItem.EventActions.Count <= 0)
                    return "";
                return actionItem.EventActions[0].ScheduleName;
            }
        }

        public string ActionDescription
        {
            get { return actionItem.ActionDescription; }
        }

        public int Priority
        {
            get { return actionItem.Priority; }
        }

        public string DisplayText
        {
            // For an action type name "Alarm" with no event actions, this gives "Alarm
            // (None/None)".
            get { return string.Format("{0} ({1}/{2})", ActionTypeName, EventTypeName.Length > 0 ? EventTypeName : "None",
                ScheduleName.Length > 0 ? ScheduleName : "None"); }
        }

        public override int GetHashCode()
        {
            // Items with the same ActionItem ID land in the same hash bucket, for example in
            // dictionaries or sets.
            return actionItem.ID;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ActionListItem;
            if (other == null)
                return false;

            // Compares the wrapped items with ActionItem's own Equals, not by reference to this
            // wrapper.
            return actionItem.Equals(other.actionItem);
        }
    }
}
