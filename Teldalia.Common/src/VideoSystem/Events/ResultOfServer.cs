/*
 * Wraps the results of server commands in typed objects and routes each result to a matching
 * event. Each nested result class only passes its parameters to the ResultOfCommand base and
 * declares a handler delegate of its own type. Events.NotifyEvent reads the command ID from a
 * completed context, builds the matching wrapper from the result parameters and raises the one
 * event tied to that command. Callers subscribe to an Events instance and pass each completed
 * context to it together with its result.
 */
using System;

using Teldalia.Common.VideoSystem.Interfaces;


namespace Teldalia.Common.VideoSystem.Events
{
	/// <summary>
	/// Typed result wrappers for server commands, plus a dispatcher that turns a completed context
	/// into a typed event.
	/// </summary>
	public class ResultOfServer
	{
		#region Command Results

		// result of connection command
		public class AttachRemoteSession : ResultOfCommand
		{
			public delegate void EventHandler( AttachRemoteSession result );

			/// <summary>
			/// The parameters go unchanged to the ResultOfCommand base, which does all the parsing;
			/// this class adds no fields.
			/// </summary>
			public AttachRemoteSession( IVideoParameters parameters )
				: base( parameters )
			{
			}
		}

		// result of server connection stop
		public class DetachSession : ResultOfCommand
		{
			public delegate void EventHandler( DetachSession result );

			public DetachSession( IVideoParameters parameters )
				: base( parameters )
			{
			}
		}

		// result of set streaming
		public class SetStreaming : ResultOfCommand
		{
			public delegate void EventHandler( SetStreaming result );

			public SetStreaming( IVideoParameters parameters )
				: base( parameters )
			{
			}
		}

		/// <summary>
		/// This wrapper and its event are used for the StartServer command ID, not for a command
		/// named StartTCPServer.
		/// </summary>
		public class StartTCPServer : ResultOfCommand
		{
			public delegate void EventHandler( StartTCPServer result );

			public StartTCPServer( IVideoParameters parameters )
				: base( parameters )
			{
			}
		}

		// result of server stop
		public class StopTCPServer : ResultOfCommand
		{
			public delegate void EventHandler( StopTCPServer result );

			public StopTCPServer( IVideoParameters parameters )
				: base( parameters )
			{
			}
		}

		#endregion Command Results

		///////////////////////////////////////////////////////////////////////////////
		#region Events Receiving

		public class Events
		{
			/// <summary>
			/// Each event is raised only from NotifyEvent, and each is tied to exactly one command
			/// ID.
			/// </summary>
			public event AttachRemoteSession.EventHandler OnAttachRemoteSession;
			public event DetachSession.EventHandler OnDetachSession;
			public event SetStreaming.EventHandler OnSetStreaming;
			public event StartTCPServer.EventHandler OnStartTCPServer;
			public event StopTCPServer.EventHandler OnStopTCPServer;

			/// <summary>
			/// The dispatch key is Context.CommandID; unknown IDs are ignored, and a result object
			/// is built even when there are no subscribers.
			/// </summary>
			public void NotifyEvent( Types.CommandContext Context, IVideoParameters ResultParameters )
			{
				// The route is chosen by the CommandID of the context, not by anything in
				// ResultParameters.
				switch ( ( Services.CoreServiceServer.CommandIDs ) Context.CommandID )
				{
					case Services.CoreServiceServer.CommandIDs.AttachRemoteSession:
						AttachRemoteSession result1 = new AttachRemoteSession( ResultParameters );
						if ( OnAttachRemoteSession != null )
							OnAttachRemoteSession( result1 );
						break;
					case Services.CoreServiceServer.CommandIDs.DetachSession:
						DetachSession result2 = new DetachSession( ResultParameters );
						if ( OnDetachSession != null )
							OnDetachSession( result2 );
						break;
					case Services.CoreServiceServer.CommandIDs.SetStreaming:
						SetStreaming result3 = new SetStreaming( ResultParameters );
						if ( OnSetStreaming != null )
							OnSetStreaming( result3 );
						break;
						// LocalServer
					case Services.CoreServiceServer.CommandIDs.StartServer:
						StartTCPServer result4 = new StartTCPServer( ResultParameters );
						if ( OnStartTCPServer != null )
							OnStartTCPServer( result4 );
						break;
					case Services.CoreServiceServer.CommandIDs.StopServer:
						StopTCPServer result5 = new StopTCPServer( ResultParameters );
						if ( OnStopTCPServer != null )
							OnStopTCPServer( result5 );
						break;
				}
			}
		}

		#endregion Events Receiving
	}
}
