/*
 * Holds one PTZ action: when it happened, the acting user, the camera and server involved, and the
 * client address it came from. It is a plain data record with no behaviour; values come only from
 * the constructor or the property setters.
 */
namespace Teldalia.Common.Data
{
    using System;
    using Teldalia;
    using Teldalia.Common;
    using Teldalia.Common.Entities;

    public class PTZActionRecord
    {
        // Fields
        private int _userID;
        private string _userName;
        private int _serverID;
        /// <summary>
        /// Set only through PTZLastActiveTime; both constructors leave it at default(DateTime).
        /// </summary>
        private DateTime _ptzLastActiveTime;
        private string _clientAddress;
        /// <summary>
        /// NonSerialized excludes the camera reference from field-based serialization.
        /// </summary>
        [NonSerialized]
        private Camera _camera;
        /// <summary>
        /// Starts at DateTime.MinValue until the constructor argument or the setter replaces it.
        /// </summary>
        private DateTime _actionTime = DateTime.MinValue;

        public PTZActionRecord()
        {
        }

        public PTZActionRecord(DateTime actionTime, int userID, string userName, Camera camera, int serverID, string clientAddress)
        {
            this._actionTime = actionTime;
            this._userID = userID;
            this._userName = userName;
            this._camera = camera;
            this._serverID = serverID;
            this._clientAddress = clientAddress;
        }

        // Properties
        public DateTime ActionTime
        {
            get
            {
                return this._actionTime;
            }
            set
            {
                this._actionTime = value;
            }
        }

        public int UserID
        {
            get
            {
                return this._userID;
            }
            set
            {
                this._userID = value;
            }
        }

        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                this._userName = value;
            }
        }

        public int ServerID
        {
            get
            {
                return this._serverID;
            }
            set
            {
                this._serverID = value;
            }
        }

        public DateTime PTZLastActiveTime
        {
            get
            {
                return this._ptzLastActiveTime;
            }
            set
            {
                this._ptzLastActiveTime = value;
            }
        }

        public string ClientAddress
        {
            get
            {
                return this._clientAddress;
            }
            set
            {
                this._clientAddress = value;
            }
        }

        /// <summary>
        /// Read-only, so the camera can only be supplied through the six-argument constructor.
        /// </summary>
        public Camera Camera
        {
            get
            {
                return this._camera;
            }
        }
    }
}
