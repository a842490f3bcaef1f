/*
 * Keeps a static table of per-client session dictionaries keyed by remote URI; FetchSession
 * creates them on first use and RemoveSession drops them. Each session is a synchronized
 * Hashtable: this class writes only its "Connected" time and reads "ClientConnection" and "Key",
 * which callers must store. FindServerUri searches the sessions for a connected server, while the
 * ID and Server properties resolve the caller of the current remote call through GenuineChannels.
 */
using System;
using System.Collections;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.Messaging;

namespace Teldalia.Servers.Common.Net
{
    /// <summary>
    ///    The SSTracker class registers BRANELOR clients to fetch their
    /// </summary>
    class SSTracker
    {
        private static Hashtable _clients = new Hashtable();

        /// <summary>
        /// A null URI means the caller of the current remote call. Later calls for the same URI
        /// return the same dictionary, so what one call stores is seen by the next.
        /// </summary>
        public static IDictionary FetchSession(string clientUri)
        {
            lock (_clients)
            {
                if (clientUri == null)
                {
                    clientUri = GenuineUtility.FetchCurrentRemoteUri();
                }

                // The client uri is new
                if (!_clients.ContainsKey(clientUri))
                {
                    // Create an empty table since this is
                    // the first time this client has connected.
                    // Using a syncronized hashtable because we are
                    // invoking all events in their own thread
                    Hashtable table = Hashtable.Synchronized(new Hashtable());
                    table["Connected"] = DateTime.Now;

                    _clients[clientUri] = table;
                }

                // Return an IDictionary interface from the hashtable
                IDictionary session = _clients[clientUri] as IDictionary;

                return session;
            }
        }


        /// <summary>
        /// Matches on ClientConnection.ID, which takes the User's ID when a User is set, and skips
        /// entries that have no Server. No match throws InvalidRequestException; SSHeartBeat calls
        /// this for each storage server and ignores that exception.
        /// </summary>
        public static string FindServerUri(int ServerID)
        {
            lock (_clients)
            {
                foreach (IDictionary dict in _clients.Values)
                {
                    ClientConnection conn = (ClientConnection)dict["ClientConnection"];
                    if (conn != null && conn.Server != null)
                    {
                        if (conn.ID == ServerID)
                            return (string)dict["Key"];
                    }
                }
            }

            throw new InvalidRequestException(SeverityLevel.Fatal, LoggingLevel.Full, "SessionManager", "Server " + ServerID + " not connected");
        }

        public static void RemoveSession(string uri)
        {
            lock (_clients)
            {
                _clients.Remove(uri);
            }
        }

        /// <summary>
        /// Any failure reading the current remote host yields "local", so calls made outside
        /// remoting look up a session stored under that key.
        /// </summary>
        public static string GetCurrentUri()
        {
            try
            {
                return GenuineUtility.CurrentRemoteHost.Uri;
            }
            catch
            {
                return "local";
            }
        }

        /// <summary>
        /// Requires the current URI to have a session holding a ClientConnection, and the same
        /// holds for Server below.
        /// </summary>
        public static int ID
        {
            get
            {
                lock (_clients)
                {
                    return ((ClientConnection)((IDictionary)_clients[GetCurrentUri()])["ClientConnection"]).ID;
                }
            }
        }

        public static Server Server
        {
            get
            {
                lock (_clients)
                {
                    return ((ClientConnection)((IDictionary)_clients[GetCurrentUri()])["ClientConnection"]).Server;
                }
            }
        }
    }
}
