/*
 * Records an event receiver with what it listens to: a list of event types plus alarm, GIS and
 * old-receiver flags. Every constructor chains to the five-argument one, which stores the values
 * as given. The event list is kept by reference and can be null.
 */
using System.Collections.Generic;

using Teldalia.Common.Entities;

namespace Teldalia.Common.EventSystem
{
	public class EventReceiverInfo
	{
		#region Private Members
		private IEventReceiver      eventReceiver;
		private List<EventTypeEnum> listenEvents;
		private bool                isOldReceiver;
		private bool				isAlarmReceiver;
		private bool				isGISReceiver;
		#endregion

		#region PublicProperties
		/// <summary>
		/// Gives a null receiver, a null event list and all three flags false.
		/// </summary>
		public EventReceiverInfo() : this(null, null) { }

		public EventReceiverInfo(IEventReceiver receiver, List<EventTypeEnum> events)
			: this(receiver, events, false, false, false) {	}

		/// <summary>
		/// Sets only the alarm flag; the event list is left null, and the GIS and old flags are
		/// false.
		/// </summary>
		public EventReceiverInfo(IEventReceiver receiver, bool listenAlarm)
				: this(receiver, null, listenAlarm, false, false) {	}

		public EventReceiverInfo(IEventReceiver receiver, 
								 List<EventTypeEnum> events,
								 bool listenAlarm,
								 bool listenGIS,
								 bool isOld)
		{
			this.eventReceiver  = receiver;
			this.listenEvents   = events;
			this.isAlarmReceiver = listenAlarm;
			this.isGISReceiver = listenGIS;
			this.isOldReceiver  = isOld;
		}

		public IEventReceiver EventReceiver
		{
			get { return this.eventReceiver; }
		}

		public List<EventTypeEnum> ListenEvents
		{
			get { return this.listenEvents; }
		}

		public bool IsAlarmReceiver
		{
			get { return this.isAlarmReceiver; }
		}

		public bool IsGISReceiver
		{
			get { return this.isGISReceiver; }
		}
		
		public bool IsOldReceiver
		{
			get { return this.isOldReceiver; }
		}
		#endregion
	}
}
