/*
 * Assigns each remote session a random, nonzero server-side session number and keeps a
 * process-wide table from that number back to the caller's session ID and host ID. The constructor
 * draws numbers under a lock on the shared map until it finds one that is not yet registered, then
 * records it. The finalizer removes the entry when the object is collected. The static
 * ConvertToSessionID and ConvertToHostID read the same table under the same lock, returning -1 or
 * an empty string for unknown numbers.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Servers.StorageServer.Interfaces
{
	public class SSRemoteSession
	{
		public readonly int SessionID;
		public readonly string HostID;
		public readonly int ServerSessionID;

		public readonly Teldalia.Common.VideoSystem.Types.BasicTypes.SessionType SessionType;

		public SSRemoteSession(int sessionID, Teldalia.Common.VideoSystem.Types.BasicTypes.SessionType sessionType, string remoteHostID)
		{
			this.SessionID = sessionID;
			this.SessionType = sessionType;

			// NOTE : 2007.08.21 security check를 위해서
			this.ServerSessionID = SSRemoteSession.NextServerSessionID();
			// Both static collections are guarded by locking the map object, and every member here
			// takes that same lock.
			lock (_sessionIDMap)
			{
				// Zero is rejected, so a registered server session number is never 0, and draws
				// repeat until the number is not already in _sessionIDs.
				while (ServerSessionID == 0 || SSRemoteSession._sessionIDs.Contains(ServerSessionID))
				{
					ServerSessionID = SSRemoteSession.NextServerSessionID();
				}

				if (!SSRemoteSession._sessionIDMap.ContainsKey(ServerSessionID))
				{
					SSRemoteSession._sessionIDMap.Add(ServerSessionID, new SessionMap(sessionID, remoteHostID));
				}
				SSRemoteSession._sessionIDs.Add(ServerSessionID);
			}

			this.HostID = remoteHostID;
		}

		/// <summary>
		/// Entries leave the tables only when the garbage collector finalizes this object, so
		/// lookups for its number keep succeeding until then.
		/// </summary>
		~SSRemoteSession()
		{
			lock (_sessionIDMap)
			{
				SSRemoteSession._sessionIDs.Remove(this.ServerSessionID);

				if (SSRemoteSession._sessionIDMap.ContainsKey(this.ServerSessionID))
				{
					SSRemoteSession._sessionIDMap.Remove(this.ServerSessionID);
				}
			}
		}

		private static List<int> _sessionIDs = new List<int>();
		private static RandomNumberGenerator randObj = RandomNumberGenerator.Create();
		private static Dictionary<int, SessionMap> _sessionIDMap = new Dictionary<int, SessionMap>();

		private static int NextServerSessionID()
		{
			byte[] buffer = new byte[4];
			randObj.GetBytes(buffer);
			// Masking with int.MaxValue clears the sign bit, so the result lies in 0..2147483647;
			// for example, bytes reading as 0xFFFFFFFB (-5) become 0x7FFFFFFB (2147483643).
			return BitConverter.ToInt32(buffer, 0) & int.MaxValue;
		}

		struct SessionMap
		{
			public int RemoteSessionID;
			public string RemoteHostID;

			public SessionMap(int remoteSessionID, string remoteHostID)
			{
				this.RemoteHostID = remoteHostID;
				this.RemoteSessionID = remoteSessionID;
			}
		}

		public static int ConvertToSessionID(int serverSessionID)
		{
			lock (SSRemoteSession._sessionIDMap)
			{
				if (SSRemoteSession._sessionIDMap.ContainsKey(serverSessionID))
				{
					return SSRemoteSession._sessionIDMap[serverSessionID].RemoteSessionID;
				}
			}

			// -1 is returned for a server session number that has no entry in the map.
			return -1;
		}

		public static string ConvertToHostID(int serverSessionID)
		{
			lock (SSRemoteSession._sessionIDMap)
			{
				if (SSRemoteSession._sessionIDMap.ContainsKey(serverSessionID))
				{
					return SSRemoteSession._sessionIDMap[serverSessionID].RemoteHostID;
				}
			}

			return "";
		}
	}
}
