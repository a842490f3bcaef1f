/*
 * Keeps one process-wide registry of live server and client sessions, keyed by session ID and
 * guarded by locking the map itself. CreateSession builds a session and registers it through
 * StartSession, which logs it and raises SessionStarted. The EndSession overloads find sessions by
 * ID, host identity or server ID, remove and log them, then release each one and raise
 * SessionEnded outside the lock. The caller's current session is found by matching the remoting
 * host information of the incoming call, and the Server, User, permission and validation members
 * all build on that lookup. The Publish methods pass a message on to every registered session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Belikov.GenuineChannels;
using Belikov.GenuineChannels.TransportContext;

using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;
using Teldalia.Common.Security;

namespace Teldalia.Servers.MediaControlServer.Security
{
	public static class SessionManager
	{
		/// <summary>
		/// Keyed by SessionID; every access below locks this dictionary itself, and results are
		/// copied into lists or counts so callers never enumerate it unlocked.
		/// </summary>
		private static Dictionary<string, Session> sessions = new Dictionary<string, Session>();

		public static event EventHandler<SessionEventArgs> SessionStarted;
		/// <summary>
		/// Raised with a null sender because the manager is static; handlers reach the session only
		/// through SessionEventArgs.
		/// </summary>
		static void OnSessionStarted(Session session)
		{
			if (SessionStarted != null)
				SessionStarted(null, new SessionEventArgs(session));
		}

		public static event EventHandler<SessionEventArgs> SessionEnded;
		static void OnSessionEnded(Session session)
		{
			if (SessionEnded != null)
				SessionEnded(null, new SessionEventArgs(session));
		}

		/// <summary>
		/// Both overloads register the new session before returning it, so lookups can find it and
		/// SessionStarted has fired by the time the caller gets it.
		/// </summary>
		public static Session CreateSession(HostInformation hostInfo, SecurityToken token, Server server)
		{
			Session session = new ServerSession(hostInfo, token, server);
			StartSession(session);
			return session;
		}

		public static Session CreateSession(HostInformation hostInfo, SecurityToken token, ClientApplicationType appType, User user)
		{
			Session session = new ClientSession(hostInfo, token, appType, user);
			StartSession(session);
			return session;
		}

		public static void StartSession(Session session)
		{
			lock (sessions)
			{
				// Indexer assignment means a session whose ID is already present replaces the
				// stored one without that one being released or SessionEnded being raised.
				sessions[session.SessionID] = session;
			}

			if (session is ClientSession)
				LogWriter.WriteLogEntry(string.Format("=== SESSION STARTED ===  {0}:{1}  ID:{2}, Address:{3}, AppType:{4}", session.RelatedEntityTypeName, session.DisplayName, session.SessionID, session.Address, ((ClientSession)session).ClientApplicationType));
			else
				LogWriter.WriteLogEntry(string.Format("=== SESSION STARTED ===  {0}:{1}  ID:{2}, Address:{3}", session.RelatedEntityTypeName, session.DisplayName, session.SessionID, session.Address));

			// Raised outside the lock, so slow handlers do not hold up other threads using the
			// registry.
			OnSessionStarted(session);
		}

		public static Session EndCurrentSession()
		{
			// With no current session this passes the empty ID, which only ends a session if one
			// is stored under that key; otherwise the result is null.
			return EndSession(GetCurrentSessionID());
		}
		public static Session EndSession(string sessionID)
		{
			Session session = null;

			lock (sessions)
			{
				// An unknown ID leaves session null, so nothing is released or raised and null is
				// returned.
				if (sessions.ContainsKey(sessionID))
				{
					session = sessions[sessionID];
					sessions.Remove(sessionID);

					if (session is ClientSession)
						LogWriter.WriteLogEntry(string.Format("=== SESSION ENDED ===  {0}:{1}  ID:{2}, Address:{3},  AppType:{4}", session.RelatedEntityTypeName, session.DisplayName, sessionID, session.Address, ((ClientSession)session).ClientApplicationType));
					else
						LogWriter.WriteLogEntry(string.Format("=== SESSION ENDED ===  {0}:{1}  ID:{2}, Address:{3}", session.RelatedEntityTypeName, session.DisplayName, sessionID, session.Address));
				}
			}

			if (session != null)
			{
				// Release and SessionEnded run after the entry is removed and the lock dropped, so
				// handlers no longer find this session in the registry.
				session.Release();
				OnSessionEnded(session);
			}

			return session;
		}
		public static Session EndSession(HostInformation hostInfo)
		{
			string uri = hostInfo.Uri;
			int remoteID = hostInfo.RemoteHostUniqueIdentifier;
			int localID = hostInfo.LocalHostUniqueIdentifier;
			// Only the first session matching all three host values is picked; it is ended through
			// EndSession(string), which locks again, so if another thread removed it in between
			// the result is null.
			string session_ID = string.Empty;

			lock (sessions)
			{
				foreach (Session session in sessions.Values)
				{
					if (session.IsSameHostInformation(uri, remoteID, localID))
					{
						session_ID = session.SessionID;
						break;
					}
				}
			}
			
			if (session_ID != string.Empty)
			{
				return EndSession(session_ID);
			}

			return null;
		}
		public static void EndSession(int serverID)
		{
			// IDs are gathered first because EndSession removes entries, and removing while
			// enumerating Values would throw; each one is then ended outside this lock.
			List<string> sessionIDs = new List<string>();

			lock (sessions)
			{
				foreach (Session session in sessions.Values)
				{
					// Matches on IsServerSession and RelatedEntityID; a server ID with no match
					// ends nothing.
					if (session.IsServerSession && session.RelatedEntityID == serverID)
						sessionIDs.Add(session.SessionID);
				}
			}

			foreach (string id in sessionIDs)
			{
				EndSession(id);
			}

		}

		public static bool IsAlwaysPermitted
		{
			get
			{
				// User is null for server sessions and remote calls with no session, so the null
				// check guards the administrator test.
				return IsInProcess || IsServerSession || (User != null && User.IsAdministrator);
			}
		}

		public static bool IsInProcess
		{
			get
			{
				// Either value being null counts as a call with no remote invocation context,
				// which IsValidSession also accepts.
				return (GenuineUtility.CurrentMessage == null || GenuineUtility.CurrentInvocationSecuritySession == null);
			}
		}

		public static void ValidateSession()
		{
			// Only remote calls with no matching session get here; the host's channel resources
			// are released before the exception, so a failed check drops that host as well as
			// rejecting the call.
			if (IsValidSession == false)
			{
				var remoteHost = GenuineUtility.CurrentRemoteHost;
				remoteHost.ITransportContext.KnownHosts.ReleaseHostResources(remoteHost, new Exception("ValidateSession"));
				throw new UserAuthenticationException(SeverityLevel.Warning, LoggingLevel.Normal, "ValidateSession", String.Format("The current Session on the BRANELOR is invalid. (Uri={0}, RemoteID={1}, LocalID={2}", remoteHost.Uri, remoteHost.RemoteHostUniqueIdentifier, remoteHost.LocalHostUniqueIdentifier));
			}
		}

		public static bool IsValidSession
		{
			get
			{
				return IsInProcess || GetCurrentSession() != null;
			}
		}

		public static string GetCurrentSessionID()
		{
			Session session = GetCurrentSession();
			if (session != null)
				return session.SessionID;
			// Empty rather than null, so callers such as EndCurrentSession can pass it straight
			// into dictionary lookups, which throw on a null key.
			return "";
		}

		public static Session GetCurrentSession()
		{
			// The empty ID makes GetSessionByHostID fall back to scanning by the current call's
			// host information.
			return GetSessionByHostID("");
		}

		public static Session GetSessionByID(string sessionID)
		{
			// Null or empty IDs return null without taking the lock.
			if (string.IsNullOrEmpty(sessionID))
				return null;

			Session session;

			lock (sessions)
			{
				if (sessions.ContainsKey(sessionID) == false)
					return null;

				session = sessions[sessionID];
			}

			return session;
		}
		public static Session GetSessionByHostID(string remoteHostID)
		{
			// An empty value falls back to the current call's host; any other value is looked up
			// directly as a key of the SessionID-keyed map.
			if (string.IsNullOrEmpty(remoteHostID))
			{
				return GetSessionByHostInformation(Utilities.GetCurrentHostInformation());
			}
			Session session;
			lock (sessions)
			{
				if (sessions.ContainsKey(remoteHostID))
				{
					session = sessions[remoteHostID];
				}
				else
				{
					return null;
				}
			}
			return session;
		}

		[Obsolete("GenuineChannel Handler 안에서 호출할 경우 Dead-Lock 유발할 수 있음.")]
		public static Session GetSessionByHostInformation(HostInformation hostInfo)
		{
			// Linear scan under the lock; the first session whose URI, remote ID and local ID all
			// match is returned.
			string uri = hostInfo.Uri;
			int remoteID = hostInfo.RemoteHostUniqueIdentifier;
			int localID = hostInfo.LocalHostUniqueIdentifier;

			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					if (s.IsSameHostInformation(uri, remoteID, localID))
					{
						return s;
					}
				}
			}

			return null;
		}

		public static List<Session> GetSessions()
		{
			// ClientApplicationType.None acts as a wildcard in the overload below and returns
			// every session, server sessions included.
			return GetSessions(ClientApplicationType.None);
		}
		public static List<Session> GetSessions(ClientApplicationType type)
		{
			List<Session> list = new List<Session>();
			lock (sessions)
			{
				foreach (Session session in sessions.Values)
				{
					if (type == ClientApplicationType.None || 
						(session is ClientSession && ((ClientSession)session).ClientApplicationType == type))
					{
						list.Add(session);
					}
				}
			}
			return list;
		}
		public static List<Session> GetSessions(int serverID)
		{
			List<Session> list = new List<Session>();
			lock (sessions)
			{
				foreach (Session session in sessions.Values)
				{
					if ((session is ServerSession))
					{
						// Only ServerSession entries count; a serverID of 0 or less returns all of
						// them, while 7 returns only those whose Server.ID is 7.
						if (serverID <= 0 || ((ServerSession)session).Server.ID == serverID)
							list.Add(session);
					}
				}
			}
			return list;
		}

		public static void PublishDataChanged(DataChangedMessage message)
		{
			// Each session's publish call runs while the registry lock is held, so starting or
			// ending sessions waits until every session has been handed the message.
			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					s.PublishDataChanged(message);
				}
			}
		}
		public static void PublishTransactionChanged(TransactionEventMessage message)
		{
			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					s.PublishTransactionChanged(message);
				}
			}
		}
		public static void PublishConnectionMessage(ConnectionEventMessage message)
		{
			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					s.PublishConnectionMessage(message);
				}
			}
		}
		public static void PublishSharedFileChanged(SharedFileChangedEventArgs e)
		{
			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					s.PublishSharedFileChanged(e);
				}
			}
		}
		public static void PublishSavedFileChanged(SavedFileChangedEventArgs e)
		{
			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					s.PublishSavedFileChanged(e);
				}
			}
		}
		public static void PublishActionMessage(ActionMessage message)
		{
			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					s.PublishActionMessage(message);
				}
			}
		}
		public static void PublishEventMessage(EventInstance message)
		{
			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					s.PublishEventMessage(message);
				}
			}
		}

		public static void RequestRemoteLogOff(string sessionID)
		{
			lock (sessions)
			{
				foreach (Session s in sessions.Values)
				{
					if (s.SessionID == sessionID)
					{
						// GetCurrentSession locks the same dictionary again on this thread, which
						// Monitor allows; the caller's session and the target are both passed, and
						// an unknown ID does nothing.
						s.RequestRemoteLogOff(GetCurrentSession(), s);
						break;
					}
				}
			}
		}

		public static Server Server
		{
			get
			{
				// Each getter is null unless the current session is of the matching kind.
				ServerSession session = GetCurrentSession() as ServerSession;
				if (session == null)
					return null;
				return session.Server;
			}
		}

		public static User User
		{
			get
			{
				ClientSession session = GetCurrentSession() as ClientSession;
				if (session == null)
					return null;
				return session.User;
			}
		}

		public static UserPermissionManager UserPermissionManager
		{
			get
			{
				ClientSession session = GetCurrentSession() as ClientSession;
				if (session == null)
					return null;
				return session.UserPermissionManager;
			}
		}

		public static bool IsServerSession
		{
			get
			{
				Session session = GetCurrentSession();
				return session != null && session.IsServerSession;
			}
		}
		/// <summary>
		/// Counts every ClientSession whatever its application type; server sessions are left out.
		/// </summary>
		public static int TotalLoggedInUserCount
		{
			get
			{
				int count = 0;
				lock (sessions)
				{
					foreach (Session session in sessions.Values)
					{
						if (session is ClientSession)
						{
							count++;
						}
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Unlike GetSessions, None is not a wildcard here: passing None counts only client
		/// sessions whose type is None.
		/// </summary>
		public static int GetLoggedInClientCount(ClientApplicationType type)
		{
			int count = 0;
			lock (sessions)
			{
				foreach (Session session in sessions.Values)
				{
					if (session is ClientSession && ((ClientSession)session).ClientApplicationType == type)
					{
						count++;
					}
				}
			}
			return count;
		}
	}

	/// <summary>
	/// One instance is created per raise and shared by all handlers of that event.
	/// </summary>
	public class SessionEventArgs : EventArgs
	{
		public SessionEventArgs(Session session)
		{
			this.Session = session;
		}
		public Session Session { get; set; }
	}
}
