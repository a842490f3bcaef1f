/*
 * Snapshots a Server entity into a serializable log record. The server type, endpoint and site
 * name come from the server, while the name, storage ID and TCP live and playback ports come from
 * its optional StorageServer. The server type is stored as an int and can also be read or written
 * as the ServerType enum through ServerTypeEnum. Setters skip the assignment when the new value
 * equals the stored one.
 */
using Teldalia.Common.Entities;
using System;

namespace Teldalia.Common.Logs
{
    [Serializable]
    public class LogServer : LogBase
    {
        /// <summary>
        /// Holds the ServerType enum as its integer value; ServerType and ServerTypeEnum are two
        /// views of this one field.
        /// </summary>
        private int serverType;
        private string hostName;
        private string ip;
        private int port;
        /// <summary>
        /// Stays null when the entity has no Site; exposed as LocationName.
        /// </summary>
        private string siteName;
        private int storageServerID;
        private int tcpLivePort;
        private int tcpPlaybackPort;

        public LogServer()
            : base()
        {

        }

        /// <summary>
        /// LogBase's parameterless constructor runs implicitly before these assignments; a null
        /// serverEntity throws when ServerID is read.
        /// </summary>
        public LogServer(Server serverEntity)
        {
            this.id = serverEntity.ServerID;
            // The name comes from the storage record, not from the Server itself. A server that has
            // no StorageServer keeps name, storageServerID and both TCP ports at their defaults
            // (null and 0).
            if (serverEntity.StorageServer != null)
            {
                this.name = serverEntity.StorageServer.Name;
                this.storageServerID = serverEntity.StorageServer.ID;
                this.tcpLivePort = serverEntity.StorageServer.TCPLivePort;
                this.tcpPlaybackPort = serverEntity.StorageServer.TCPPlaybackPort;
            }
            // Enum-to-int cast; the value round-trips through ServerTypeEnum unchanged.
            this.serverType = (int)serverEntity.ServerType;
            this.hostName = serverEntity.HostName;
            this.ip = serverEntity.IP;
            this.port = serverEntity.Port;
            if (serverEntity.Site != null)
            {
                this.siteName = serverEntity.Site.Name;
            }
        }
        /// <summary>
        /// LogBase restores its state from info; this body reads nothing further.
        /// </summary>
        public LogServer(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public int ServerType
        {
            get { return this.serverType; }
            set
            {
                if (this.serverType == value)
                {
                    return;
                }
                this.serverType = value;
            }
        }
        /// <summary>
        /// Casting back accepts any int, so a stored number with no matching ServerType member
        /// yields an unnamed enum value rather than an exception. The setter writes the field
        /// directly, without the equality check the ServerType setter uses.
        /// </summary>
        public ServerType ServerTypeEnum
        {
            get { return (ServerType)serverType; }
            set { serverType = (int)value; }
        }
        public string HostName
        {
            get { return this.hostName; }
            set
            {
                if (this.hostName == value)
                {
                    return;
                }
                this.hostName = value;
            }
        }
        /// <summary>
        /// Địa chỉ IP
        /// </summary>
        public string IP
        {
            get { return this.ip; }
            set
            {
                if (this.ip == value)
                {
                    return;
                }
                this.ip = value;
            }
        }
        /// <summary>
        /// cổng
        /// </summary>
        public int Port
        {
            get
            {
                return this.port;
            }
            set
            {
                if (this.port == value)
                {
                    return;
                }
                this.port = value;
            }
        }
        public string LocationName
        {
            get { return this.siteName; }
            set
            {
                if (this.siteName == value) return;
                this.siteName = value;
            }
        }
        /// <summary>
        /// Carries the StorageServer's own ID, which is separate from the ServerID kept in the base
        /// id.
        /// </summary>
        public int StorageServerID
        {
            get { return this.storageServerID; }
            set
            {
                if (this.storageServerID == value) return;
                this.storageServerID = value;
            }
        }
        /// <summary>
        /// Copied from StorageServer.TCPLivePort, and separate from Port, which comes from the
        /// Server itself.
        /// </summary>
        public int TCPLivePort
        {
            get { return this.tcpLivePort; }
            set
            {
                if (this.tcpLivePort == value) return;
                this.tcpLivePort = value;
            }
        }
        public int TCPPlaybackPort
        {
            get { return this.tcpPlaybackPort; }
            set
            {
                if (this.tcpPlaybackPort == value) return;
                this.tcpPlaybackPort = value;
            }
        }
    }
}
