/*
 * Turns the name-keyed parameters of a server session event into typed objects; each constructor
 * reads its values straight from the `IVideoParameters`. `BaseSessionEvent` reads the peer
 * address, port and connection ID. `BaseConnectedSessionEvent` adds the session ID, type, count
 * and GUID. Each concrete class pairs an `EVENT_ID` taken from `EventIDs` with a handler delegate
 * type and a static `Convert`, which only calls the constructor. Parse errors are not caught and
 * propagate out of the constructor or `Convert`.
 */
using System;

using System.Net;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;


namespace Teldalia.Common.VideoSystem.Events
{
	public static class EventOfServer
	{
		#region Event Identifiers

		/// <summary>
		/// The members have the implicit values 0 through 5 in declaration order, and the
		/// `EVENT_ID` constants cast these values, so reordering the members changes every ID.
		/// </summary>
		public enum EventIDs
		{
			SessionDetected,	// session attaching success over pkt layer, no process for upper layer
			SessionConnected,	// session connected,		
			SessionDisconnected,		// session child class recognized(child) and deattached by child

			SessionCheck,
			SessionGreeting,
			SessionDenind,
		}

		#endregion Event Identifiers

		#region Base Event Class

		/// <summary>
		/// Common fields for every server session event. Only `ConnectionID` is readonly; `PeerIP`
		/// and `PeerPort` can be reassigned after construction.
		/// </summary>
		public class BaseSessionEvent
		{
			// Common serverEventParam data - each server event structure have
			public readonly Int32 ConnectionID;
			public IPAddress PeerIP;
			public Int32 PeerPort;

			public BaseSessionEvent( IVideoParameters parameters )
				: base( )
			{
				// `IPAddress.Parse` throws `ArgumentNullException` for a null string and
				// `FormatException` for text that is not a valid IP address.
				PeerIP = IPAddress.Parse( parameters.GetAsString( "PeerIP" ) );
				PeerPort = parameters.GetAsInteger( "PeerPort" );
				ConnectionID = parameters.GetAsInteger( "ConnectionID" );
			}
		}

		public class BaseConnectedSessionEvent : BaseSessionEvent
		{
			// Common serverEventParam data - each server event structure have
			public readonly Int32 SessionID;
			public readonly BasicTypes.SessionType SessionType;
			public readonly Int32 SessionCount;
			public readonly Guid SessionGUID;

			/// <summary>
			/// The base constructor runs first, so the peer and connection fields are already set
			/// when the session fields are read.
			/// </summary>
			public BaseConnectedSessionEvent( IVideoParameters parameters )
				: base( parameters )
			{
				SessionCount = parameters.GetAsInteger( "SessionCount" );

				SessionID = parameters.GetAsInteger( "SessionID" );
				SessionType = ( BasicTypes.SessionType ) parameters.GetAsInteger( "SessionType" );
				// `new Guid(string)` throws `FormatException` when "SessionGUID" is not in a
				// recognised GUID format.
				SessionGUID = new Guid( parameters.GetAsString( "SessionGUID" ) );
			}
		}

		#endregion Base Event Class

		#region Detailed Event Classes

		/// <summary>
		/// Extends the plain base, so it reads `SessionCount` itself and carries no session ID,
		/// type or GUID.
		/// </summary>
		public class SessionDetected : BaseSessionEvent
		{
			public const int EVENT_ID = (int)EventIDs.SessionDetected;
			public delegate void EventHandler( SessionDetected eventParam );

			public readonly Int32 SessionCount;

			public SessionDetected( IVideoParameters parameters )
				: base( parameters )
			{
				SessionCount = parameters.GetAsInteger( "SessionCount" );
			}

			/// <summary>
			/// Only constructs, so it throws on the same bad input as the constructor.
			/// </summary>
			public static SessionDetected Convert( IVideoParameters parameters )
			{
				SessionDetected result = new SessionDetected( parameters );
				return ( result );
			}
		}

		public class SessionConnected : BaseConnectedSessionEvent
		{
			public const int EVENT_ID = (int)EventIDs.SessionConnected;
			public delegate void EventHandler( SessionConnected eventParam );

			public SessionConnected( IVideoParameters parameters )
				: base( parameters )
			{
			}

			public static SessionConnected Convert( IVideoParameters parameters )
			{
				SessionConnected result = new SessionConnected( parameters );
				return ( result );
			}
		}

		public class SessionDisconnected : BaseConnectedSessionEvent
		{
			public const int EVENT_ID = (int)EventIDs.SessionDisconnected;
			public delegate void EventHandler( SessionDisconnected eventParam );

			public SessionDisconnected( IVideoParameters parameters )
				: base( parameters )
			{
			}

			public static SessionDisconnected Convert( IVideoParameters parameters )
			{
				SessionDisconnected result = new SessionDisconnected( parameters );
				return ( result );
			}
		}

		public class SessionStatup : BaseSessionEvent
		{
			public const int EVENT_ID = (int)EventIDs.SessionCheck;
			public delegate void EventHandler( SessionStatup eventParam );

			public readonly byte DataByte;
			public readonly Int32 DataIndex;

			public SessionStatup( IVideoParameters parameters )
				: base( parameters )
			{
				// The integer is cast to `byte`, which in an unchecked context keeps only the low
				// 8 bits; for example, 300 becomes 44.
				DataByte = ( byte ) parameters.GetAsInteger( "Data" );
				DataIndex = parameters.GetAsInteger( "Index" );
			}

			public static SessionStatup Convert( IVideoParameters parameters )
			{
				SessionStatup result = new SessionStatup( parameters );
				return ( result );
			}
		}

		/// <summary>
		/// Carries the full set of connected-session fields and adds nothing to them.
		/// </summary>
		public class SessionGreeting : BaseConnectedSessionEvent
		{
			public const int EVENT_ID = (int)EventIDs.SessionGreeting;
			public delegate void EventHandler( SessionGreeting eventParam );

			public SessionGreeting( IVideoParameters parameters )
				: base( parameters )
			{
			}

			public static SessionGreeting Convert( IVideoParameters parameters )
			{
				SessionGreeting result = new SessionGreeting( parameters );
				return ( result );
			}
		}

		/// <summary>
		/// Carries only the peer and connection fields from `BaseSessionEvent`.
		/// </summary>
		public class SessionDenind : BaseSessionEvent
		{
			public const int EVENT_ID = (int)EventIDs.SessionDenind;
			public delegate void EventHandler( SessionDenind eventParam );

			public SessionDenind( IVideoParameters parameters )
				: base( parameters )
			{
			}

			public static SessionDenind Convert( IVideoParameters parameters )
			{
				SessionDenind result = new SessionDenind( parameters );
				return ( result );
			}
		}

		#endregion Detailed Event Classes
	}
}
