/*
 * Follows one streaming session through the local COM adapter and, optionally, a remote network
 * adapter. `Open` chooses `StreamingService` (remote if an adapter is given, otherwise local). It
 * can open the session on the remote side and then the local side, undoing a partial success. It
 * then subscribes handlers. `Close` reverses the subscriptions and closes the session only if
 * `Open` created it. Subclasses react by overriding the empty virtual handlers. Without a remote
 * adapter, the Remote handlers are attached to the COM singleton as well, so they receive the same
 * events and results as the Local ones.
 */
using System;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;


namespace Teldalia.Common.VideoSystem.Library
{
	/// <summary> SessionDataSource
	/// <para> Data source controller for trace and display</para> 
	/// </summary>
	public class SessionDataSource
	{
		private Int32				_sessionID;
		private Boolean				_isOpened = false;
		/// <summary>
		/// Records whether `Open` created the session, so that `Close` knows to close it on both
		/// sides.
		/// </summary>
		private Boolean				_isOpenNewSession = false;
		private VideoAdapterNETClient _remoteAdapter;
		private CoreServiceStreaming _transparentStreamingService;

		public Int32 SessionID { get { return ( _sessionID ); } }
		public Boolean IsOpenNewSession { get { return ( _isOpenNewSession ); } }


		/// <summary>
		/// New remote delegates are built on each successful `Open`. `Close` removes those same
		/// instances from whichever source `Open` attached them to.
		/// </summary>
		VideoAdapterBase.OnAsyncResultHandler _RemoteOnResultHandler;
		VideoAdapterBase.OnFiredEventHandler _RemoteOnFireEventHandler;

		/// <summary>
		/// Points at the remote service when `Open` was given an adapter, and at the local service
		/// otherwise.
		/// </summary>
		protected CoreServiceStreaming StreamingService { get { return ( _transparentStreamingService ); } }
		protected CoreServiceStreaming LocalStreamingService { get { return ( _localStreamingService ); } }
		protected CoreServiceStreaming RemoteStreamingService { get { return ( _remoteStreamingService ); } }

		CoreServiceStreaming _localStreamingService = new CoreServiceStreaming();
		CoreServiceStreaming _remoteStreamingService = new CoreServiceStreaming();

		VideoAdapterBase.OnFiredEventHandler _LocalOnFireEventHandler;
		VideoAdapterBase.OnAsyncResultHandler _LocalOnResult;
		VideoAdapterBase.OnStreamHandler _LocalOnStream;

		///////////////////////////////////////////////////////////////////////////////
		
		public SessionDataSource()
		{
			// The local delegates are stored so that `Open`, `Close` and the finalizer add and
			// remove the same instances.
			_LocalOnFireEventHandler = new VideoAdapterBase.OnFiredEventHandler( LocalOnFireEvent );
			_LocalOnResult = new VideoAdapterBase.OnAsyncResultHandler( LocalOnResult );
			_LocalOnStream = new VideoAdapterBase.OnStreamHandler( LocalOnStream );
		}

		/// <summary>
		/// The finalizer runs on the finalizer thread. The local handlers are on the singleton only
		/// from Open to Close, and keep this object reachable while it is open.
		/// </summary>
		~SessionDataSource()
		{
			VideoAdapterCOM.Instance.OnFireEvent -= _LocalOnFireEventHandler;
			VideoAdapterCOM.Instance.OnResult -= _LocalOnResult;
			VideoAdapterCOM.Instance.OnStream -= _LocalOnStream;

			Close();
		}

		/// <summary>
		/// Returns false if already open, or if creating a new session fails. A failed call leaves
		/// `_isOpened` false, so `Open` can be called again.
		/// </summary>
		public virtual Boolean Open( Int32 sessionID, Boolean isCreateNewSession, VideoAdapterNETClient remoteAdapter )
		{
			if ( !_isOpened )
			{
				_remoteAdapter = remoteAdapter;
				_localStreamingService.teldaliaCore = VideoAdapterCOM.Instance;
				_remoteStreamingService.teldaliaCore = _remoteAdapter;
				_remoteStreamingService.DefaultLifeTime = 5000;

				if ( _remoteAdapter == null )
					_transparentStreamingService = _localStreamingService;
				else
					_transparentStreamingService = _remoteStreamingService;

				_isOpenNewSession = isCreateNewSession;
				if ( _isOpenNewSession )
				{
					Boolean remoteSuccess = false;
					Boolean localSuccess = false;
					try
					{
						// The remote side is opened first, and the local side only if the remote
						// succeeded. An exception in either call leaves the remaining flag false.
						remoteSuccess = _remoteStreamingService.OpenSession( sessionID, 0, BasicTypes.SessionType.Task ).Context.IsSucceed();
						if ( remoteSuccess )
							localSuccess = _localStreamingService.OpenSession( sessionID, 0, BasicTypes.SessionType.Task ).Context.IsSucceed();
					}
					catch { }
					// Undoes whichever side succeeded. For example, if the remote open succeeded
					// and the local open threw, only the remote session is closed before returning
					// false.
					if ( !remoteSuccess || !localSuccess )
					{
						if ( remoteSuccess )
						{
							// Undo step
							try { _remoteStreamingService.CloseSession( sessionID ); }
							catch { }
						}
						if ( localSuccess )
						{
							// Undo step
							try { _localStreamingService.CloseSession( sessionID ); }
							catch { }
						}
						return ( false );
					}
				}
				// Any session ID is accepted when no new session is created; it is stored only
				// once creation, if requested, has succeeded.
				_sessionID = sessionID;

				_RemoteOnResultHandler = new VideoAdapterBase.OnAsyncResultHandler( RemoteOnResult );
				_RemoteOnFireEventHandler = new VideoAdapterBase.OnFiredEventHandler( RemoteOnFireEvent );
				VideoAdapterCOM.Instance.OnFireEvent += _LocalOnFireEventHandler;
				VideoAdapterCOM.Instance.OnResult += _LocalOnResult;
				VideoAdapterCOM.Instance.OnStream += _LocalOnStream;
				// Without a remote adapter, the Remote handlers are attached to the COM singleton,
				// so both the Local and the Remote overrides receive its events and results.
				if ( _remoteAdapter != null )
				{
					_remoteAdapter.OnResult += _RemoteOnResultHandler;
					_remoteAdapter.OnFireEvent += _RemoteOnFireEventHandler;
			}
			else
				{
					VideoAdapterCOM.Instance.OnFireEvent += _RemoteOnFireEventHandler;
					VideoAdapterCOM.Instance.OnResult += _RemoteOnResultHandler;
				}
				_isOpened = true;
				return ( true );
			}
			return ( false );
		}

		/// <summary>
		/// Clears `_isOpened` first, so a repeated call does nothing. It detaches from the same
		/// source `Open` chose based on `_remoteAdapter`, then closes a session it created, remote
		/// before local, ignoring errors from either side.
		/// </summary>
		public virtual void Close()
		{
			if ( _isOpened )
			{
				_isOpened = false;
				VideoAdapterCOM.Instance.OnFireEvent -= _LocalOnFireEventHandler;
				VideoAdapterCOM.Instance.OnResult -= _LocalOnResult;
				VideoAdapterCOM.Instance.OnStream -= _LocalOnStream;
				if ( _remoteAdapter != null )
				{
					_remoteAdapter.OnResult -= _RemoteOnResultHandler;
					_remoteAdapter.OnFireEvent -= _RemoteOnFireEventHandler;
				}
				else
				{
					VideoAdapterCOM.Instance.OnFireEvent -= _RemoteOnFireEventHandler;
					VideoAdapterCOM.Instance.OnResult -= _RemoteOnResultHandler;
				}
				if ( _isOpenNewSession )
				{
					{
						try { _remoteStreamingService.CloseSession( _sessionID ); }
						catch { }

						try { _localStreamingService.CloseSession( _sessionID ); }
						catch { }
					}
				}
			}
		}

		public Boolean IsOpened()
		{
			return ( _isOpened );
		}

		/// <summary>
		/// Stream data is subscribed only on the local COM adapter; there is no remote stream hook.
		/// </summary>
		protected virtual void LocalOnStream( int ProxyID,
	int SessionID,
	int DeviceID,
	int Width,
	int Height,
	String StreamTime,
	int StreamType,
	int StreamSize,
	IntPtr StreamData,
	BasicTypes.PlayCommand PlayCommand )
		{
		}

		protected virtual void LocalOnResult( CommandItem command, IVideoParameters resultParameters )
		{
		}

		protected virtual void LocalOnFireEvent( int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters )
		{
		}

		/// <summary>
		/// Receives events from the remote adapter, or from the COM singleton when `Open` was given
		/// no remote adapter.
		/// </summary>
		protected virtual void RemoteOnFireEvent( int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters )
		{
		}

		protected virtual void RemoteOnResult( CommandItem command, IVideoParameters resultParameters )
		{
		}
	}
}
