/*
 * Serializable data holders. TransferEventInstance pairs an EventInstance with a user ID and a
 * description, and TransferEventInstanceEventArgs wraps one so it can travel as event data.
 */
using System;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    [Serializable]
    public class TransferEventInstance
    {
        private int _transferUserID;
        private string _description;
        private EventInstance _eventInstance;

        /// <summary>
        /// Leaves every field at its default: ID 0, description and event null.
        /// </summary>
        public TransferEventInstance()
        {
        }

        /// <summary>
        /// Only the user's UserID is kept, not the User object; a null user leaves the ID at 0.
        /// </summary>
        public TransferEventInstance(EventInstance eventInstance, User user, string description)
        {
            if (user != null)
            {
                _transferUserID = user.UserID;
            }
            _description = description;
            _eventInstance = eventInstance;
        }

        public int TransferUserID
        {
            get { return _transferUserID; }
            set { _transferUserID = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public EventInstance EventInstance
        {
            get { return _eventInstance; }
            set { _eventInstance = value; }
        }
    }

    [Serializable]
    public class TransferEventInstanceEventArgs : EventArgs
    {
        private TransferEventInstance _transferEventInstance;

        /// <summary>
        /// The wrapped instance has no setter here, though its own properties stay settable.
        /// </summary>
        public TransferEventInstanceEventArgs(TransferEventInstance transferEventInstance)
        {
            _transferEventInstance = transferEventInstance;
        }

        public TransferEventInstance TransferEventInstance
        {
            get { return _transferEventInstance; }
        }
    }
}
