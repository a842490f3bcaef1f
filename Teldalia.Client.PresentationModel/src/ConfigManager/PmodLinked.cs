/*
 * LinkedInfo pairs a key tree node with an optional event, an action item and a description, so
 * one linked entry can be shown as a tree node. Its node identity comes straight from the key
 * node: ID, DisplayText, node type and image type. Its display strings come from the event and
 * action item through chains that give null or an empty string when a link is missing. The Guid is
 * created the first time it is read and is then kept. ChildNodes and ParentNode are plain storage
 * set by callers, and the outer PmodLinked has only an empty constructor.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodLinked
    {
        public PmodLinked()
        {

        }

        // the linked information class for ActionItem of Action
        public class LinkedInfo : ITeldaliaTreeNode
        {
            #region Variables

            private ITeldaliaTreeNode _keyItem;
            private Event _eventItem;
            private IActionItem _actionItem;

            #region ITeldaliaTreeNode Members
            private SortedBindingList<ITeldaliaTreeNode> _childNodes;
            private Guid _Guid;
            #endregion

            #endregion



            #region Constructor

            /// <summary>
            /// The three shorter constructors chain to the four-argument one, passing null for a
            /// missing event and an empty string for a missing description.
            /// </summary>
            public LinkedInfo(ITeldaliaTreeNode keyItem, IActionItem actionItem)
                : this(keyItem, null, actionItem, "")
            {
            }

            public LinkedInfo(ITeldaliaTreeNode keyItem, Event eventItem, IActionItem actionItem)
                : this(keyItem, eventItem, actionItem, "")
            {
            }

            public LinkedInfo(ITeldaliaTreeNode keyItem, IActionItem actionItem, string desc)
                : this(keyItem, null, actionItem, desc)
            {
            }

            public LinkedInfo(ITeldaliaTreeNode keyItem, Event eventItem, IActionItem actionItem, string desc)
            {
                _keyItem = keyItem;
                _eventItem = eventItem;
                _actionItem = actionItem;
                // This overwrites the field initializer, so a null desc gives a null Description.
                _description = desc;
            }

            #endregion

            public Event Event
            {
                get { return _eventItem; }
            }

            public IActionItem ActionItem
            {
                get { return _actionItem; }
            }

            private string _description = "";
            public string Description
            {
                get { return _description; }
            }

            protected EventType EventType
            {
                // Each link in the chain checks the one before it, so with no event EventTypeName
                // ends as an empty string.
                get { return _eventItem != null ? _eventItem.EventType : null; }
            }

            public string EventTypeName
            {
                get { return EventType != null ? EventType.EventTypeName : ""; }
            }

            protected ActionType ActionType
            {
                get { return _actionItem != null ? _actionItem.ActionType : null; }
            }

            protected ActionGroup ActionGroup
            {
                // A null action item gives a null ActionType, then a null group, then an empty
                // ActionGroupName.
                get { return ActionType != null ? ActionType.ActionGroup : null; }
            }

            public string ActionGroupName
            {
                get { return ActionGroup != null ? ActionGroup.ActionGroupName : ""; }
            }

            public string ActionTypeName
            {
                get { return ActionType != null ? ActionType.ActionTypeName : ""; }
            }

            public string ActionDescription
            {
                get { return _actionItem != null ? _actionItem.ActionDescription : ""; }
            }

            #region ITeldaliaTreeNode Members

            public TeldaliaNodeType GetNodeType()
            {
                // This and ID and DisplayText call the key node with no null check, so keyItem
                // must be non-null for these members to work.
                return _keyItem.GetNodeType();
            }

            public TeldaliaNodeType GetImageType()
            {
                return _keyItem.GetImageType();
            }

            public Guid Guid
            {
                get
                {
                    // Each instance gets its own new Guid on first read, not one derived from the
                    // key node; later reads return the same value.
                    if (_Guid == Guid.Empty)
                        _Guid = Guid.NewGuid();

                    return _Guid;
                }
            }

            public int ID
            {
                get { return _keyItem.ID; }
            }

            public string DisplayText
            {
                get { return _keyItem.DisplayText; }
            }

            public SortedBindingList<ITeldaliaTreeNode> ChildNodes
            {
                // ChildNodes stays null until a caller assigns it.
                get { return _childNodes; }
                set { _childNodes = value; }
            }

            public ITeldaliaTreeNode ParentNode
            {
                set;
                get;
            }

            #endregion

        }
    }
}
