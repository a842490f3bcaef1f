using System;
using System.Xml.Serialization;
using Teldalia.Common.Entities;

namespace Teldalia.InteropServer.InteropService
{
	/// <summary>
	/// Contains information about a single event. Used as the xml document for requests to add, update, delete or retrieve events.
	/// </summary>
	[Serializable]
	[XmlRoot("RequestEvent")]
	public class IMSPRequestEvent
	{
		private string _category;
		private string _eventType;

		/// <summary>
		/// These caches matter only for binary serialization; XmlSerializer skips private fields
		/// and the getter-only enum properties below.
		/// </summary>
		[NonSerialized]
		private EventGroupEnum? _eventGroupEnum;
		[NonSerialized]
		private bool _eventGroupEnumChanged;

		[NonSerialized]
		private EventTypeEnum? _eventTypeEnum;
		[NonSerialized]
		private bool _eventTypeEnumChanged;

		public IMSPRequestEvent()
		{
		}

		public IMSPRequestEvent(string category, string eventType)
		{
			_category = category;
			_eventType = eventType;
		}

		/// <summary>
		/// Category string, used for backward-compatibility
		/// </summary>
		public string Category
		{
			get
			{
				return _category;
			}
			set
			{
				_category = value;
			}
		}

		/// <summary>
		/// Category(EventGroupEnum) property version of Category field
		/// </summary>
		public EventGroupEnum? EventGroupEnum
		{
			// Parsed once on first read and cached, so later Category assignments do not change
			// the result.
			get
			{
				if(_eventGroupEnumChanged)
				{
					return _eventGroupEnum;
				}
				else
				{
					// The flag is set before the early returns, so an empty or unknown category is
					// cached as null too.
					_eventGroupEnumChanged = true;

					if(string.IsNullOrEmpty(_category))
					{
						return null;
					}

					// IsDefined matches names only and is case-sensitive, so "3" or a differently
					// cased name yields null instead of reaching Enum.Parse.
					if(!Enum.IsDefined(typeof(EventGroupEnum), _category))
					{
						return null;
					}

					_eventGroupEnum = (EventGroupEnum)Enum.Parse(typeof(EventGroupEnum), _category);
					return _eventGroupEnum;
				}
			}
		}

		/// <summary>
		/// EventType string, used for backward-compatibility
		/// </summary>
		public string EventType
		{
			get
			{
				return _eventType;
			}
			set
			{
				_eventType = value;
			}
		}

		/// <summary>
		/// EventType(EventTypeEnum) property version of EventType field
		/// </summary>
		public EventTypeEnum? EventTypeEnum
		{
			get
			{
				if(_eventTypeEnumChanged)
				{
					return _eventTypeEnum;
				}
				else
				{
					_eventTypeEnumChanged = true;

					if(string.IsNullOrEmpty(_eventType))
					{
						return null;
					}

					if(!Enum.IsDefined(typeof(EventTypeEnum), _eventType))
					{
						return null;
					}

					_eventTypeEnum = (EventTypeEnum)Enum.Parse(typeof(EventTypeEnum), _eventType);
					return _eventTypeEnum;
				}
			}
		}
	}
}
