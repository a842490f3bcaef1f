//---------------------------------------
using System;
using Teldalia.Common.Entities;

//---------------------------------------
namespace Teldalia.Common.EventSystem
{
    //---------------------------------------
    [Serializable]
    public class ActionFiredArgs : EventArgs
    {
        //---------------------------------------
        private ActionMessage actionMessage;

        //---------------------------------------
        public ActionFiredArgs(ActionMessage _actionMessage)
        {
            // Stored as given; a null message is accepted, and the ActionItem property below copes
            // with it.
            actionMessage = _actionMessage;
        }

        //---------------------------------------
        public ActionMessage ActionMessage
        {
            get
            {
                return actionMessage;
            }
        }

        //---------------------------------------
        public ActionItem ActionItem
        {
            get
            {
                ActionItem retVal = null;

                // A missing message yields null instead of throwing, so handlers can read
                // ActionItem without checking ActionMessage first.
                if (this.ActionMessage != null)
                {
                    retVal = ActionMessage.ActionItem;
                }

                return retVal;
            }
        }
    }

    //---------------------------------------
    [Serializable]
    public class ActionMessage
    {
        private DateTime created;
        /// <summary>
        /// Set only by the two-argument constructor; the parameterless constructor leaves this and
        /// every other field at its default value.
        /// </summary>
        private Guid messageID;
        private ActionItem actionItem;
        /// <summary>
        /// Links the action back to the event message passed in at construction.
        /// </summary>
        private EventMessage sourceEventMessage;

        //---------------------------------------
        public ActionMessage()
        {
        }
        //---------------------------------------
        public ActionMessage(ActionItem _actionItem, EventMessage _sourceEventMessage)
        {
            actionItem = _actionItem;
            sourceEventMessage = _sourceEventMessage;

            // Each message built this way gets a fresh ID, and its creation time is taken in UTC
            // so it does not depend on the local time zone.
            messageID = Guid.NewGuid();
            created = DateTime.UtcNow;
        }
     
        //---------------------------------------
        public Guid MessageID
        {
            get
            {
                return messageID;
            }
        }
        //---------------------------------------
        public DateTime Created
        {
            get
            {
                return created;
            }
        }
        //---------------------------------------
        public String ValidationKey { get; set; }

        //---------------------------------------
        public ActionItem ActionItem
        {
            // The item and source event have no setters, so they can only be set through the
            // constructor.
            get
            {
                return actionItem;
            }
        }

        //---------------------------------------
        public int ActionLogID { get; set; }

        //---------------------------------------
        public EventMessage SourceEventMessage
        {
            get
            {
                return sourceEventMessage;
            }
        }
    }//END class ActionMessage
}
