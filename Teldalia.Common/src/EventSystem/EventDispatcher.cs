/*
 * Declares how events are reported and received, along with the enums that go with them.
 * ReportEvent overloads add a time zone and then a session, or take a ready EventMessage. Each
 * receiver event has a matching On method whose parameters fit that event's handler.
 */
using System;
using Teldalia.Common.Entities;

namespace Teldalia.Common.EventSystem
{
	public enum EventSourceType
	{
		Device,
		Server,
		User,
		Schedule,
		Host
	}

	public interface IEventService
	{
		/// <summary>
		/// eventTime is nullable, so a caller may leave the time unset.
		/// </summary>
		void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, DateTime? eventTime);
		void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime);
		void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, Teldalia.Common.Security.Session session);
		void ReportEvent(EventMessage message);
	}

	public interface IEventReceiver
	{
		event EventHandler<EventFiredArgs> EventFired;
		void OnEventFired(object sender, EventFiredArgs e);
		
		/// <summary>
		/// Obsolete without the error flag, so uses still build but draw a warning; the paired On
		/// method carries no such mark.
		/// </summary>
		[Obsolete("Unused from 1.0 to")]
		event EventHandler<ActionFiredArgs> ActionFired;
		void OnActionFired(object sender, ActionFiredArgs e);

		[Obsolete("Unused from 1.0 to")]
		event EventHandler<Teldalia.Common.Data.GISActionEventArgs> GISActionEvent;
		void OnGISActionEvent(object sender, Teldalia.Common.Data.GISActionEventArgs e);

		[Obsolete("Unused from 1.0 to")]
		event EventHandler<Teldalia.Common.Data.LogSearchEventArgs> LogSearchResult;
		void OnLogSearchResult(object sender, Teldalia.Common.Data.LogSearchEventArgs e);

		[Obsolete("Unused from 1.0 to")]
		event EventHandler<Teldalia.Common.Data.TransferEventInstanceEventArgs> TransferAlarmEvent;
		void OnTransferAlarmEvent(object sender, Teldalia.Common.Data.TransferEventInstanceEventArgs e);

		event EventHandler<RemoteLogOffArgs> RequestRemoteLogOffEvent;
		void OnRequestRemoteLogOffEvent(object sender, RemoteLogOffArgs e);
	}

	/// <summary>
	/// Lost and restored connections, plus mirroring errors split between the main and sub
	/// database.
	/// </summary>
	public enum ConnectionEventType
	{
		ConnectionLost,
		ConnectionRestored,
		MainDatabaseMirroringError,
		SubDatabaseMirroringError
	}

	/// <summary>
	/// Buffering is off, total, or limited by seconds or by counts.
	/// </summary>
	public enum EventBufferingMode
	{
		None,
		All,
		BySeconds,
		ByCounts
	}
}
