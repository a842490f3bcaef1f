/*
 * Sends video control commands to a proxy chosen by ID and tracks the asynchronous ones until
 * their results come back. ID 0 resolves to the local `VideoProxyCOM` singleton. Any other ID must
 * first be registered through `ConnectProxy`, which also attaches the shared nested callback.
 * `ControlService` forwards each call. When the returned context is Pending or Broadcasting, it
 * queues a `CommandItem` keyed by ContextID. When a streaming `OpenSession` or `CloseSession`
 * succeeds directly, it repeats that call on a local streaming service. Replies from proxies enter
 * through the callback, are matched against the queue, and are raised through `OnResult` on a
 * worker thread; events and stream data go out through `OnFireEvent` and `OnStream`.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.Generic;


namespace Teldalia.Common.VideoSystem.Adapters
{
	/// <summary>
	/// Although the class implements `IVideoProxy`, its `RegisterCallback` throws
	/// `NotSupportedException`, so no callback can be attached to it through that interface.
	/// </summary>
	public class VideoProxyConnecter : IVideoProxyConnecter, IVideoProxy, IVideoController
	{
	///////////////////////////////////////////////////////////////////////////////
	//	IVideoCallback Delegate
		public delegate void OnFiredEventHandler( int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters );
		/// <summary>
		/// Raised from `AsyncResultSendThread`, so handlers run on a worker thread and not on the
		/// thread that issued the command.
		/// </summary>
		public delegate void OnAsyncResultHandler( CommandItem command, IVideoParameters resultParameters );
		/// <summary>
		/// `StreamData` is typed as `object`, so the `IntPtr` from the proxy callback arrives boxed
		/// and must be unboxed back to `IntPtr`.
		/// </summary>
		public delegate void OnStreamHandler( int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, object StreamData, BasicTypes.PlayCommand PlayCommand );

		/// <summary>
		/// For streaming session open and close events, this is raised only after the local
		/// streaming service has been updated.
		/// </summary>
		public event OnFiredEventHandler OnFireEvent;
		public event OnAsyncResultHandler OnResult;
		public event OnStreamHandler OnStream;


		///////////////////////////////////////////////////////////////////////////////
		public VideoProxyConnecter()
		{
			// One callback instance holds a back-reference to this connecter and is shared by
			// every proxy passed to `ConnectProxy`.
			_proxyCallback = new VideoProxyCallback( this );

			// Binds the local streaming service to the COM adapter singleton, so the session opens
			// and closes mirrored here go through it.
			_localStreamingService.teldaliaCore = VideoAdapterCOM.Instance;
		}

		CoreServiceStreaming _localStreamingService = new CoreServiceStreaming();
		/// <summary>
		/// Keyed by proxy ID. ID 0 never needs an entry, because `GetProxy` answers it before
		/// looking here.
		/// </summary>
		Dictionary<int, IVideoProxy> _proxyList = new Dictionary<int, IVideoProxy>();

		/// <summary>
		/// Resolves a proxy ID to its target. For example, `ControlService(7, ...)` throws here
		/// unless `ConnectProxy(7, ...)` ran earlier.
		/// </summary>
		IVideoProxy GetProxy( int proxyID )
		{
			if ( proxyID == 0 ) return VideoProxyCOM.Instance; // Local proxy

			if ( _proxyList.ContainsKey( proxyID ) )
				return _proxyList[ proxyID ];

			throw ( new Exception( "Can not found proxyID value " + proxyID.ToString() ) );
		}
		/// <summary>
		/// The indexer assignment replaces an earlier proxy with the same ID instead of throwing on
		/// the duplicate.
		/// </summary>
		public void ConnectProxy( int proxyID, IVideoProxy proxy )
		{
			// The proxy is stored in _proxyList so that GetProxy can resolve this ID.
			_proxyList[ proxyID ] = proxy;
			// Registering the shared callback routes this proxy's results, events and streams back
			// into this connecter.
			proxy.RegisterCallback( _proxyCallback );
		}
		public void DisconnectProxy( int proxyID )
		{
		}

		///////////////////////////////////////////////////////////////////////////////

		VideoProxyCallback _proxyCallback;
		class VideoProxyCallback : IVideoCallback
		{
			VideoProxyConnecter _connecter;
			public VideoProxyCallback( VideoProxyConnecter connecter )
			{
				_connecter = connecter;
			}

			/// <summary>
			/// Matches an incoming result to its queued command by ContextID, updates the broadcast
			/// count and state under a lock, then hands the result to `SendAsyncResult`.
			/// </summary>
			public void OnAsyncResult( int ProxyID, CommandContext Context, IVideoParameters ResultParameters )
			{
				CommandItem commandItem = null;
				commandItem = _connecter.CommandQueue.Peek( Context.ContextID );

				// TCP socket thread delay refix
				int count = 5; // up to 4 x 100 msec
				// `ControlService` pushes the item only after the proxy call has returned, so a
				// fast reply can arrive before the item is queued. This loop polls for the item
				// before giving up.
				while ( commandItem == null && --count > 0 )
				{
					System.Threading.Thread.Sleep( 100 );
					commandItem = _connecter.CommandQueue.Peek( Context.ContextID );
				}

				// If no item is found after the retries, the result is dropped without raising
				// `OnResult`.
				if ( commandItem != null )
				{
					// The lock serialises concurrent broadcast replies, so each decrement of
					// `CountOfBroadcast` and the pop decision see a consistent count.
					lock ( commandItem )
					{
						// For a broadcast with a count of 3, the first two replies bring the count
						// to 2 and then 1 and leave the item queued; the third brings it to 0 and
						// pops it.
						if ( commandItem.Context.State == CommandContext.ContextState.Broadcasting )
						{
							commandItem.Context.CountOfBroadcast--;
							if ( commandItem.Context.CountOfBroadcast == 0 )
								_connecter.CommandQueue.Pop( Context.ContextID );
					}
						else
						{
							_connecter.CommandQueue.Pop( Context.ContextID );
					}

						// The state is copied only after the pop decision, which is based on the
						// queued state and not the incoming one; a broadcast keeps its state until
						// the last reply.
						if ( commandItem.Context.State != CommandContext.ContextState.Broadcasting || commandItem.Context.CountOfBroadcast == 0 )
							commandItem.Context.State = Context.State;
					}

					// Every matched reply is forwarded, including intermediate broadcast replies,
					// and those keep the Broadcasting state.
					_connecter.SendAsyncResult( commandItem, ResultParameters );
				}
			}

			public void OnFiredEvent( int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters )
			{
				// Only streaming-service session events update local state; every event, whatever
				// its service, is still forwarded below.
				if ( ( CoreServiceServer.ServiceIDs ) ServiceID == CoreServiceServer.ServiceIDs.Streaming )
				{
					switch ( ( CoreServiceServer.EventIDs ) EventID )
					{
						case CoreServiceServer.EventIDs.NotifySessionOpen:
							EventOfStreaming.SessionOpened sessionOpened = new EventOfStreaming.SessionOpened( OutputParameters );
							// The server connection is recorded in the local streaming service
							// under the session ID that the event carries.
							_connecter._localStreamingService.AddServerConnection( sessionOpened.SessionID, sessionOpened );
							break;
						case CoreServiceServer.EventIDs.NotifySessionClosed:
							EventOfStreaming.SessionClosed sessionClosed = new EventOfStreaming.SessionClosed( OutputParameters );
							// The same session ID is removed again when the server reports that
							// the session closed.
							_connecter._localStreamingService.DeleteServerConnection( sessionClosed.SessionID, sessionClosed );
							break;
					}
				}

				if ( _connecter.OnFireEvent != null )
					_connecter.OnFireEvent( ProxyID, ServiceID, EventID, InputParameters, OutputParameters );
			}

			public void OnStream( int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, BasicTypes.PlayCommand PlayCommand )
			{
				if ( _connecter.OnStream != null )
					_connecter.OnStream( ProxyID, SessionID, DeviceID, Width, Height, StreamTime, StreamType, StreamSize, StreamData, PlayCommand );
			}

		}

		///////////////////////////////////////////////////////////////////////////////
		#region Proxy
		public void RegisterCallback( IVideoCallback Callback )
		{
			throw new NotSupportedException();
		}
		#endregion
		///////////////////////////////////////////////////////////////////////////////
		#region Controller
		protected VideoAsyncCommandQueue CommandQueue = new VideoAsyncCommandQueue();
		/// <summary>
		/// Forwards the command to the resolved proxy first, then acts on the returned state.
		/// Pending or Broadcasting queues the command for later results; Succeed may mirror a
		/// streaming session change locally.
		/// </summary>
		public CommandContext ControlService( int ProxyID, int ServiceID, int CommandID, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime )
		{
			CommandContext commandContext = null;

			// select target proxy object
			IVideoProxy targetProxy = GetProxy( ProxyID );
			commandContext = targetProxy.ControlService( ProxyID, ServiceID, CommandID, InputParameters, ref OutputParameters, ExecuteMode, LifeTime );

			// ----------------------------- Async Mode -----------------------------
			if ( commandContext.State == CommandContext.ContextState.Pending ||
				 commandContext.State == CommandContext.ContextState.Broadcasting )
			{
				// Results are matched to queued items by ContextID, so an asynchronous reply with
				// a ContextID of zero or less throws instead of being queued.
				if ( commandContext.ContextID > 0 )
				{
					CommandItem commandItem = CommandItem.NewCommand();
					commandItem.ServiceID = ServiceID;
					commandItem.CommandID = CommandID;
					commandItem.Context = commandContext;
					// The queued item keeps the result of `Clone`, with "@ProxyID" set on it, so
					// the command records which proxy it was sent to. With null input, the item's
					// `InputParameters` are left as `NewCommand` created them.
					if ( InputParameters != null )
					{
						commandItem.InputParameters = InputParameters.Clone();
						commandItem.InputParameters.SetValue( "@ProxyID", ProxyID );
					}
					CommandQueue.Push( commandItem );
				}
				else
					throw ( new Exception( "ContextID value can not be value zero when async call" ) );
			}
			// ------------------------------ Direct mode ------------------------------
			else if ( commandContext.State == CommandContext.ContextState.Succeed )
			{
				// Mirrors a successful streaming session command into the local streaming service
				// under the same session ID.
				switch ( ( CoreServiceServer.ServiceIDs ) ServiceID )
				{
					case CoreServiceServer.ServiceIDs.Streaming:
						switch ( ( CoreServiceServer.CommandIDs ) CommandID )
						{
							case CoreServiceServer.CommandIDs.OpenSession:
								{
									int sessionID = InputParameters.GetAsInteger( "SessionID" );
									// A `SessionID` of 0 or less skips the mirror and falls
									// through to return the proxy's context.
									if ( sessionID > 0 )
									{
										BasicTypes.SessionType sessionType = ( BasicTypes.SessionType ) InputParameters.GetAsInteger( "SessionType" );
										CommandResult result = _localStreamingService.OpenSession( sessionID, 0, sessionType );
										// For `OpenSession`, the caller gets the local open's
										// context instead of the proxy's.
										return ( result.Context );
									}
								}
								break;
							case CoreServiceServer.CommandIDs.CloseSession:
								{
									int sessionID = InputParameters.GetAsInteger( "SessionID" );
									if ( sessionID > 0 )
										_localStreamingService.CloseSession( sessionID );
								}
								break;
						}
						break;
				}
			}

			// Every other command, and every state besides those handled above, returns the
			// proxy's context unchanged.
			return commandContext;
		}
		#endregion
		///////////////////////////////////////////////////////////////////////////////
		class QueueResultItem
		{
			public CommandItem commandItem;
			public IVideoParameters ResultParameters;
		}

		/// <summary>
		/// Clones the result parameters (a null result stays null) and starts a thread to deliver
		/// them. Exceptions while starting the thread are swallowed, so the proxy callback returns
		/// normally.
		/// </summary>
		protected void SendAsyncResult( CommandItem commandItem, IVideoParameters ResultParameters )
		{
			try
			{
				QueueResultItem resultItem = new QueueResultItem();
				resultItem.commandItem = commandItem;
				resultItem.ResultParameters = ResultParameters != null ? ResultParameters.Clone() : null;

				Utilities.StartParameterizedThread( new System.Threading.ParameterizedThreadStart( AsyncResultSendThread ), resultItem );
			}
			catch { }
		}


		/// <summary>
		/// Logs Error and Timeout states, then raises `OnResult`. Any exception from a handler is
		/// swallowed, so it cannot end the worker thread.
		/// </summary>
		void AsyncResultSendThread( object stateInfo )
		{
			QueueResultItem queueElem = ( QueueResultItem ) stateInfo;
			try
			{
				CommandContext commandContext = queueElem.commandItem.Context;
				CommandItem commandItem = queueElem.commandItem;
				IVideoParameters resultParameters = queueElem.ResultParameters;

				// The state checked here is the one `OnAsyncResult` copied in. An intermediate
				// broadcast reply still reads Broadcasting, so it is not logged.
				if ( commandContext.State == CommandContext.ContextState.Error )
					CoreService.DisplayCommandError( "Async Result Error : ", commandItem.ServiceID, commandItem.CommandID, commandItem.InputParameters, resultParameters );
				else if ( commandContext.State == CommandContext.ContextState.Timeout )
					CoreService.DisplayCommandError( "Async Result Timeout : ", commandItem.ServiceID, commandItem.CommandID, commandItem.InputParameters, resultParameters );

				if ( OnResult != null )
					OnResult( commandItem, queueElem.ResultParameters );
			}
			catch ( Exception ) { }
		}
	}
}
