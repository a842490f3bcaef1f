/*
 * Carries a notification type and message to event handlers. Both are fixed at construction, while
 * Result is the one settable value, so a handler can report an operation outcome back.
 */
using System;

namespace Teldalia.Common.Data
{
    [Serializable]
    public class NotifyEventArgs : EventArgs
    {
        private NotifyEventType notifyEventType;
        private string message;
        private bool result = false;
        /// <summary>
        /// Chains with an empty message, so Message is never null on this path.
        /// </summary>
        public NotifyEventArgs(NotifyEventType type)
            : this(type, string.Empty)
        {
        }

        public NotifyEventArgs(NotifyEventType type, string msg)
        {
            notifyEventType = type;
            message = msg;
        }
        #region Properties
        public NotifyEventType NotifyEventType
        {
            get { return notifyEventType; }
        }
        public string Message
        {
            get { return message;}
        }
        /// <summary>
        /// Client operation result
        /// </summary>
        public bool Result
        {
            // Stays false until a handler sets it.
            set { result = value;}
            get { return result;}
        }
        #endregion
    }
}
