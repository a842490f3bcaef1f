using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Teldalia.InteropServer.Security
{
    /// <summary>
    /// The IMSP sessions open on this server.
    /// </summary>
    public static class SessionManager
    {
        private static Dictionary<Guid, SessionInfo> sessions = new Dictionary<Guid, SessionInfo>();

        public static void Add(SessionInfo info)
        {
            lock (sessions)
            {
                sessions[info.ID] = info;
            }
        }

        /// <summary>
        /// Drops the session and closes its socket.
        /// </summary>
        public static void Remove(SessionInfo info)
        {
            lock (sessions)
            {
                sessions.Remove(info.ID);
            }

            if (info.IsShutdown)
                return;

            info.IsShutdown = true;
            try
            {
                info.Socket.Shutdown(SocketShutdown.Both);
            }
            catch
            {
            }
            info.Socket.Close();
        }

        public static SessionInfo FindSession(Guid id)
        {
            lock (sessions)
            {
                SessionInfo info;
                sessions.TryGetValue(id, out info);
                return info;
            }
        }

        /// <summary>
        /// A copy, so callers may walk it while sessions come and go.
        /// </summary>
        public static List<SessionInfo> GetSessions()
        {
            lock (sessions)
            {
                return new List<SessionInfo>(sessions.Values);
            }
        }
    }
}
