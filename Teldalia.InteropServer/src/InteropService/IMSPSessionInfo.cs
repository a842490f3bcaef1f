using System;
using System.Xml.Serialization;

namespace Teldalia.InteropServer.InteropService
{
	/// <summary>
	/// Reply to Login (the master session) and to LoginSession (a child session with its stream).
	/// </summary>
	[Serializable]
	[XmlRoot("SessionInfo")]
	public class IMSPSessionInfo
	{
		public IMSPSessionInfo()
		{
		}

		public IMSPSessionInfo(string sessionID, bool passwordExpired, string passwordExpirationDate)
			: this(sessionID, passwordExpired, passwordExpirationDate, 0)
		{
		}

		public IMSPSessionInfo(string sessionID, bool passwordExpired, string passwordExpirationDate, int streamSessionID)
		{
			SessionID = sessionID;
			PasswordExpired = passwordExpired;
			PasswordExpirationDate = passwordExpirationDate;
			StreamSessionID = streamSessionID;
		}

		public string SessionID { get; set; }

		public bool PasswordExpired { get; set; }

		/// <summary>
		/// yyyyMMddHHmmss, empty when the password does not expire.
		/// </summary>
		public string PasswordExpirationDate { get; set; }

		public int StreamSessionID { get; set; }
	}

	/// <summary>
	/// Content of LoginSession: the master session a new connection joins and its type
	/// (an IMSPChildSessionType name).
	/// </summary>
	[Serializable]
	[XmlRoot("ChildSessionInfo")]
	public class IMSPChildSessionInfo
	{
		public string MasterSessionID { get; set; }

		public string SessionType { get; set; }
	}

	/// <summary>
	/// Content of ChangePassword.
	/// </summary>
	[Serializable]
	[XmlRoot("PasswordInfo")]
	public class IMSPPasswordInfo
	{
		public string Password { get; set; }
	}
}
