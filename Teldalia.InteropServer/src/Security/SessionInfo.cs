using System;
using System.Net.Sockets;
using Teldalia.InteropServer.Interfaces;

namespace Teldalia.InteropServer.Security
{
    /// <summary>
    /// One IMSP client connection: its socket, its protocol and, for a child session, the session
    /// it was opened under.
    /// </summary>
    public class SessionInfo
    {
        private Guid id;
        private Socket socket;
        private IServerProtocol protocol;
        private bool isShutdown;

        public SessionInfo(Guid id, Socket socket, IServerProtocol protocol)
        {
            this.id = id;
            this.socket = socket;
            this.protocol = protocol;
            this.SessionName = string.Empty;
        }

        public Guid ID
        {
            get { return id; }
        }

        public Socket Socket
        {
            get { return socket; }
        }

        public IServerProtocol Protocol
        {
            get { return protocol; }
        }

        /// <summary>
        /// Set once the server closed the socket, so errors of pending reads and sends are not
        /// reported.
        /// </summary>
        public bool IsShutdown
        {
            get { return isShutdown; }
            set { isShutdown = value; }
        }

        /// <summary>
        /// Child session type name (IMSPChildSessionType) given at LoginSession; empty for a master
        /// session.
        /// </summary>
        public string SessionName { get; set; }

        public Guid ParentSessionID { get; set; }
    }
}
