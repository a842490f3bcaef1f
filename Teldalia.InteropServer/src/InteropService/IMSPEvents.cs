using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.Entities;

namespace Teldalia.InteropServer.InteropService
{
	/// <summary>
	/// NotifyEvent content sent to an event session.
	/// </summary>
	[Serializable]
	[XmlRoot("Events")]
	public class IMSPEvents
	{
		private List<IMSPEvent> events = new List<IMSPEvent>();

		[XmlElement("Event")]
		public List<IMSPEvent> Events
		{
			get { return events; }
			set { events = value; }
		}
	}

	/// <summary>
	/// One event and its source: a device, a server or a user, by ID and name.
	/// </summary>
	[Serializable]
	[XmlRoot("Event")]
	public class IMSPEvent
	{
		public IMSPEvent()
		{
		}

		public IMSPEvent(EventTypeEnum eventType, int sourceID, string sourceName, DateTime eventDateTime)
		{
			EventType = eventType.ToString();
			SourceID = sourceID;
			SourceName = sourceName;
			EventDateTime = eventDateTime;
		}

		public string EventType { get; set; }
		public int SourceID { get; set; }
		public string SourceName { get; set; }
		public DateTime EventDateTime { get; set; }
	}

	/// <summary>
	/// Content of ReportEvent: an event a client reports, for a device named by ID or address.
	/// </summary>
	[Serializable]
	[XmlRoot("EventInfo")]
	public class IMSPEventInfo
	{
		public string EventType { get; set; }
		public int DeviceID { get; set; }
		public string DeviceAddress { get; set; }
		public DateTime EventDateTime { get; set; }
		public string Description { get; set; }

		/// <summary>
		/// Unknown when EventType names no event type.
		/// </summary>
		[XmlIgnore]
		public EventTypeEnum EventTypeEnum
		{
			get
			{
				if (string.IsNullOrEmpty(EventType) || !Enum.IsDefined(typeof(EventTypeEnum), EventType))
					return EventTypeEnum.Unknown;
				return (EventTypeEnum)Enum.Parse(typeof(EventTypeEnum), EventType);
			}
		}
	}

	/// <summary>
	/// The events a session wants (RequestEvent); with UseChildSession they go to its Event child
	/// session instead of the master session.
	/// </summary>
	[Serializable]
	[XmlRoot("RequestEvents")]
	public class IMSPRequestEvents
	{
		private List<IMSPRequestEvent> events = new List<IMSPRequestEvent>();

		public bool UseChildSession { get; set; }

		[XmlElement("RequestEvent")]
		public List<IMSPRequestEvent> Events
		{
			get { return events; }
			set { events = value; }
		}
	}
}
