/*
 * Defines the Event entity, a row of the Events table that links an event type to exactly one
 * source: a device, user, server or schedule. Each column has a backing field, a per-field changed
 * flag and a setter that checks editability, records the change and raises PropertyChanged.
 * Foreign-key properties cache the referenced object and reload it from DataStore when
 * CheckEntityChangedTime reports a newer timestamp. Values come in through the data reader, the
 * runtime serialization constructor or the setters, and the SetRelatedEntity and
 * ResetRelatedEntity pair keeps a single source set. The tree-node members derive display text and
 * node type from the source and the event type.
 */
namespace Teldalia.Common.Entities
{
	// Teldalia event
	[System.SerializableAttribute]
	[Teldalia.Common.Data.TableNameAttribute("Events")]
	public class Event: TeldaliaBase, Teldalia.Common.Client.ITeldaliaTreeNode, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
	{
		public const string TypeName = "Event";

		// DB table columns
		private int _EventID;

		/// <summary>
		/// Set by the EventID setter and cleared by _ResetChangeFlags; the other *Changed flags
		/// below follow the same rule for their own column.
		/// </summary>
		private bool _EventIDChanged;

		private int _EventTypeID;

		private bool _EventTypeIDChanged;

		/// <summary>
		/// Cached EventType object; it is not serialized, so after deserialization it is rebuilt
		/// from _EventTypeID by the EventType getter.
		/// </summary>
		[System.NonSerialized]
		private EventType _EventType;

		private int _DeviceID;

		private bool _DeviceIDChanged;

		[System.NonSerialized]
		private Device _Device;

		private int _UserID;

		private bool _UserIDChanged;

		[System.NonSerialized]
		private User _User;

		private int _ServerID;

		private bool _ServerIDChanged;

		[System.NonSerialized]
		private Server _Server;

		private int _ScheduleID;

		private bool _ScheduleIDChanged;

		[System.NonSerialized]
		private Schedule _Schedule;

		private bool _IsDeleted;

		private bool _IsDeletedChanged;

		// DB relation foreign key objects live time
		private System.DateTime _EventTypeUpdatedTime = System.DateTime.MinValue;

		/// <summary>
		/// Each *UpdatedTime field holds the timestamp passed by ref to CheckEntityChangedTime on
		/// the last reload of the matching cached object; MinValue means no reload has been
		/// recorded since the ID last changed.
		/// </summary>
		private System.DateTime _DeviceUpdatedTime = System.DateTime.MinValue;

		private System.DateTime _UserUpdatedTime = System.DateTime.MinValue;

		private System.DateTime _ServerUpdatedTime = System.DateTime.MinValue;

		private System.DateTime _ScheduleUpdatedTime = System.DateTime.MinValue;

		// DB relation columns
		[System.NonSerialized]
		private Teldalia.Common.Generic.SortedBindingList<Teldalia.Common.Entities.EventAction> _EventActions = new Teldalia.Common.Generic.SortedBindingList<Teldalia.Common.Entities.EventAction>();

		/// <summary>
		/// Timestamp of the last EventActions reload, kept like the foreign-key times above;
		/// ResetRelatedRefreshTimes leaves it alone.
		/// </summary>
		private System.DateTime _EventActionsUpdatedTime = System.DateTime.MinValue;

		// Constructor
		public Event(Teldalia.Common.Entities.EventTypeEnum eventType, Teldalia.Common.EventSystem.EventSourceType eventSource, int sourceID)
		{
			// The assignment goes through the property setter, so it needs IsEditable, sets
			// EntityChanged and the changed flag, and raises PropertyChanged, unlike the
			// nullable-ID constructor.
			this.EventTypeID = (int)eventType;
			// Only the ID matching the source kind is set; a source kind with no case here leaves
			// all four source IDs at 0.
			switch (eventSource)
			{
			case Teldalia.Common.EventSystem.EventSourceType.Device:
				this.DeviceID = sourceID;
				break;
			case Teldalia.Common.EventSystem.EventSourceType.User:
				this.UserID = sourceID;
				break;
			case Teldalia.Common.EventSystem.EventSourceType.Server:
				this.ServerID = sourceID;
				break;
			case Teldalia.Common.EventSystem.EventSourceType.Schedule:
				this.ScheduleID = sourceID;
				break;
			}
		}

		// ITeldaliaTreeNode members
		public string RelatedEntityName
		{
			get
			{
				// Checks in the order Device, Schedule, User, Server, and returns the first name
				// found, or an empty string when none is set.
				string name = "";
				if (this.Device != null)
				{
					name = this.Device.DeviceName;
				}
				else if (this.Schedule != null)
				{
					name = this.Schedule.ScheduleName;
				}
				else if (this.User != null)
				{
					name = this.User.UserName;
				}
				else if ((this.Server != null) && (this.Server.StorageServer != null))
				{
					name = this.Server.StorageServer.Name;
				}
				return name;
			}
		}

		public Teldalia.Common.Entities.TeldaliaBase RelatedEntity
		{
			get
			{
				// Checks in the order Device, User, Server, Schedule, which differs from
				// RelatedEntityName; each check goes through the lazy-loading getters, so it may
				// query DataStore.
				if (this.Device != null)
				{
					return this.Device;
				}
				if (this.User != null)
				{
					return this.User;
				}
				if (this.Server != null)
				{
					return this.Server;
				}
				if (this.Schedule != null)
				{
					return this.Schedule;
				}
				return null;
			}
		}

		public int SourceID
		{
			get
			{
				// Reads RelatedEntity twice, so the getters and any store lookup run twice; 0
				// means no related object could be resolved.
				if (this.RelatedEntity != null)
				{
					return this.RelatedEntity.ID;
				}
				return 0;
			}
		}

		public Teldalia.Common.Client.TeldaliaNodeType RelatedEntityNodeType
		{
			get
			{
				Teldalia.Common.Entities.TeldaliaBase relatedEntity = this.RelatedEntity;
				if (relatedEntity == null)
				{
					return Teldalia.Common.Client.TeldaliaNodeType.Undefined;
				}
				// The cast needs the related entity to implement ITeldaliaTreeNode and throws
				// InvalidCastException otherwise.
				return ((Teldalia.Common.Client.ITeldaliaTreeNode)relatedEntity).GetNodeType();
			}
		}

		public Teldalia.Common.Client.TeldaliaNodeType RelatedEntityImageType
		{
			get
			{
				Teldalia.Common.Entities.TeldaliaBase relatedEntity = this.RelatedEntity;
				if (relatedEntity == null)
				{
					return Teldalia.Common.Client.TeldaliaNodeType.Undefined;
				}
				return ((Teldalia.Common.Client.ITeldaliaTreeNode)relatedEntity).GetImageType();
			}
		}

		public Teldalia.Common.Entities.EventTypeEnum EventTypeEnum
		{
			get
			{
				// A plain cast, so an EventTypeID with no matching enum member still yields that
				// number as the enum value.
				return (Teldalia.Common.Entities.EventTypeEnum)this.EventTypeID;
			}
		}

		public string EventTypeName
		{
			get
			{
				// Empty string when the EventType object cannot be resolved, for example with no
				// DataStore or EventTypeID of 0.
				if (this.EventType != null)
				{
					return this.EventType.EventTypeName;
				}
				else
				{
					return "";
				}
			}
		}

		/// <summary>
		/// Clears all four sources through the setters, so it needs IsEditable and marks each
		/// nonzero ID as changed. Each ID is zeroed before its object is nulled, so the object
		/// setter's own ID write finds 0 and returns early.
		/// </summary>
		private void ResetRelatedEntity()
		{
			this.DeviceID = 0;
			this.Device = null;
			this.ScheduleID = 0;
			this.Schedule = null;
			this.UserID = 0;
			this.User = null;
			this.ServerID = 0;
			this.Server = null;
		}

		public bool SetRelatedEntity(object entity)
		{
			// GetType needs a non-null entity. It is matched by exact type, so an instance of a
			// subclass of Device, Schedule, User or Server falls through and returns false.
			System.Type entityType = entity.GetType();
			if (entityType == typeof(Device))
			{
				// The old source is cleared before the new one is set, so at most one source ID
				// stays nonzero. The object setter already writes the ID, and the following ID
				// assignment finds the same value and returns early.
				this.ResetRelatedEntity();
				this.Device = entity as Device;
				this.DeviceID = this.Device.ID;
			}
			else if (entityType == typeof(Schedule))
			{
				this.ResetRelatedEntity();
				this.Schedule = entity as Schedule;
				this.ScheduleID = this.Schedule.ID;
			}
			else if (entityType == typeof(User))
			{
				this.ResetRelatedEntity();
				this.User = entity as User;
				this.UserID = this.User.ID;
			}
			else if (entityType == typeof(Server))
			{
				this.ResetRelatedEntity();
				this.Server = entity as Server;
				this.ServerID = this.Server.ID;
			}
			else
			{
				// An unsupported type returns false and leaves the current source untouched.
				return false;
			}
			return true;
		}

		public Teldalia.Common.EventSystem.EventSourceType EventSourceType
		{
			get
			{
				// Checks the ID fields only, in the order Device, User, Schedule. Server is the
				// fallback, so an event with all IDs at 0 also reports Server.
				if (this.DeviceID > 0)
				{
					return Teldalia.Common.EventSystem.EventSourceType.Device;
				}
				if (this.UserID > 0)
				{
					return Teldalia.Common.EventSystem.EventSourceType.User;
				}
				if (this.ScheduleID > 0)
				{
					return Teldalia.Common.EventSystem.EventSourceType.Schedule;
				}
				return Teldalia.Common.EventSystem.EventSourceType.Server;
			}
		}

		// Used to log an event.
		public string MakeEventLogXml(out LogXmlTypeEnum logType, System.Collections.Generic.List<Teldalia.Common.Logs.LogAdditionalItem> additionalLogs)
		{
			// With no source object both outputs stay at their defaults: an empty string and
			// Undefined.
			string xmlString = "";
			logType = LogXmlTypeEnum.Undefined;
			if (this.Device != null)
			{
				// The return value of SerializeXml is ignored, so on failure logType is still set
				// while xmlString stays empty.
				this.SerializeXml<Teldalia.Common.Logs.LogDevice>(new Teldalia.Common.Logs.LogDevice(this.Device), out xmlString);
				logType = LogXmlTypeEnum.Device;
			}
			else if (this.User != null)
			{
				// Only the user case passes additionalLogs into the log object; the other cases
				// ignore the list.
				this.SerializeXml<Teldalia.Common.Logs.LogUser>(new Teldalia.Common.Logs.LogUser(this.User, additionalLogs), out xmlString);
				logType = LogXmlTypeEnum.User;
			}
			else if (this.Server != null)
			{
				this.SerializeXml<Teldalia.Common.Logs.LogServer>(new Teldalia.Common.Logs.LogServer(this.Server), out xmlString);
				logType = LogXmlTypeEnum.Server;
			}
			else if (this.Schedule != null)
			{
				this.SerializeXml<Teldalia.Common.Logs.LogSchedule>(new Teldalia.Common.Logs.LogSchedule(this.Schedule), out xmlString);
				logType = LogXmlTypeEnum.Schedule;
			}

			return xmlString;
		}

		// Used internally to Serialize an object
		protected bool SerializeXml<T>(T source, out string xmlString) where T : class
		{
			// The serializer is built for the static type T, so the XML root reflects T rather
			// than the runtime type of source.
			System.Xml.Serialization.XmlSerializer ser = null;
			System.IO.StringWriter fs = null;
			xmlString = "";
			try
			{
				ser = new System.Xml.Serialization.XmlSerializer(typeof(T));
				fs = new System.IO.StringWriter();
				ser.Serialize(fs, source);
				xmlString = fs.ToString();
				fs.Close();
			}
			catch (System.Exception ex)
			{
				// Any serializer exception is written to the file log under "Common" and turned
				// into a false return with an empty xmlString.
				Teldalia.Common.Generic.LogWriter.WriteLogEntry("Common", ex.ToString(), Teldalia.Common.Generic.LogType.File, true);
				return false;
			}
			return true;
		}

		// Used internally to Deserialize an object
		protected bool DeserializeXml<T>(string xmlString, out T target) where T : class
		{
			System.Xml.Serialization.XmlSerializer ser = null;
			System.IO.StringReader fs = null;
			target = default(T);

			try
			{
				// Null or empty input returns false with target null, and no log entry is written,
				// unlike a parse failure below.
				if (xmlString == null || xmlString.Length <= 0)
					return false;
				ser = new System.Xml.Serialization.XmlSerializer(typeof(T));
				fs = new System.IO.StringReader(xmlString);
				target = (T)ser.Deserialize(fs);
				fs.Close();
			}
			catch (System.Exception ex)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry("Common", ex.ToString(), Teldalia.Common.Generic.LogType.File, true);
				return false;
			}
			return true;
		}

		// TeldaliaNodeType
		public Teldalia.Common.Client.TeldaliaNodeType GetNodeType()
		{
			// Without a resolvable EventType the node type is Undefined; otherwise the
			// EventGroupID of the type picks a group-specific node type.
			if (this.EventType == null)
			{
				return Teldalia.Common.Client.TeldaliaNodeType.Undefined;
			}
			else
			{
				Teldalia.Common.Client.TeldaliaNodeType nodeType = Teldalia.Common.Client.TeldaliaNodeType.Undefined;
				switch ((Teldalia.Common.Entities.EventGroupEnum)this.EventType.EventGroupID
					)
				{
				case Teldalia.Common.Entities.EventGroupEnum.Camera:
					nodeType = Teldalia.Common.Client.TeldaliaNodeType.CameraEvent;
					break;
				case Teldalia.Common.Entities.EventGroupEnum.NetworkDevice:
					nodeType = Teldalia.Common.Client.TeldaliaNodeType.NetworkDeviceEvent;
					break;
				case Teldalia.Common.Entities.EventGroupEnum.Relay:
					nodeType = Teldalia.Common.Client.TeldaliaNodeType.RelayEvent;
					break;
				case Teldalia.Common.Entities.EventGroupEnum.Sensor:
					nodeType = Teldalia.Common.Client.TeldaliaNodeType.SensorEvent;
					break;
				case Teldalia.Common.Entities.EventGroupEnum.User:
					nodeType = Teldalia.Common.Client.TeldaliaNodeType.UserEvent;
					break;
				// Any group without its own case, including values outside EventGroupEnum, maps to
				// the generic Event node type.
				default:
					nodeType = Teldalia.Common.Client.TeldaliaNodeType.Event;
					break;
				}
				return nodeType;
			}
		}

		// TeldaliaNodeType
		public Teldalia.Common.Client.TeldaliaNodeType GetImageType()
		{
			// The image type is the same as the node type, so changes to GetNodeType change both.
			return this.GetNodeType();
		}

		[Teldalia.Common.Client.NodeColumn("Displayed Text")]
		public string DisplayText
		{
			get
			{
				// Example: source device named Cam1 and event type Motion give "Cam1.Motion". With
				// no source name only the type name is shown, and with no EventType the result is
				// empty even when a source exists.
				string _info = "";
				if (this.EventType != null)
				{
					string relatedEntityName = this.RelatedEntityName;
					string eventType = this.EventType.EventTypeName;
					if (string.IsNullOrEmpty(relatedEntityName))
					{
						_info = eventType;
					}
					else
					{
						_info = relatedEntityName + "." + eventType;
					}
				}
				return _info;
			}
		}

		/// <summary>
		/// Events are leaf nodes: the getter always returns null and the setter discards the value.
		/// </summary>
		public Teldalia.Common.Generic.SortedBindingList<Teldalia.Common.Client.ITeldaliaTreeNode> ChildNodes
		{
			get { return null; }
			set { }
		}

		/// <summary>
		/// Plain auto-property; it is not set anywhere in this class.
		/// </summary>
		public Teldalia.Common.Client.ITeldaliaTreeNode ParentNode
		{
			get;
			set;
		}

		public override Teldalia.Common.Entities.EntityType EntityType
		{
			get { return Teldalia.Common.Entities.EntityType.Event; }
		}

		public Event()
		{
			// CustomConstructor runs here and in the nullable-ID constructor, but not in the
			// enum-based constructor above.
			this.CustomConstructor();
		}

		public Event(System.Nullable<int> __EventTypeID, System.Nullable<int> __DeviceID, System.Nullable<int> __UserID, System.Nullable<int> __ServerID, System.Nullable<int> __ScheduleID)
		{
			// Fields are written directly after CustomConstructor, so no changed flags,
			// EntityChanged or PropertyChanged result; a null argument becomes 0.
			this.CustomConstructor();
			this._EventTypeID = __EventTypeID.GetValueOrDefault();
			this._DeviceID = __DeviceID.GetValueOrDefault();
			this._UserID = __UserID.GetValueOrDefault();
			this._ServerID = __ServerID.GetValueOrDefault();
			this._ScheduleID = __ScheduleID.GetValueOrDefault();
		}

		// Runtime Serialization Constructor
		public Event(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Entries are copied into a dictionary so fields that GetObjectData skipped (0 or
			// false values) can be tested with ContainsKey and left at their defaults.
			System.Collections.Generic.Dictionary<string, object> keyValuePairs = new System.Collections.Generic.Dictionary<string, object>();

			System.Runtime.Serialization.SerializationEntry se;
			System.Runtime.Serialization.SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while (enumerator.MoveNext())
			{
				se = enumerator.Current;
				keyValuePairs[se.Name] = se.Value;
			}

			// Each field is converted in its own try block, so a bad value leaves that one field
			// at its default and the others still load.
			try
			{
				if (keyValuePairs.ContainsKey("EventID"))
				{
					this._EventID = (int)System.Convert.ChangeType(keyValuePairs["EventID"], typeof(int));
				}
			}
			catch
			{
			}

			try
			{
				if (keyValuePairs.ContainsKey("EventTypeID"))
				{
					this._EventTypeID = (int)System.Convert.ChangeType(keyValuePairs["EventTypeID"], typeof(int));
				}
			}
			catch
			{
			}

			try
			{
				if (keyValuePairs.ContainsKey("DeviceID"))
				{
					this._DeviceID = (int)System.Convert.ChangeType(keyValuePairs["DeviceID"], typeof(int));
				}
			}
			catch
			{
			}

			try
			{
				if (keyValuePairs.ContainsKey("UserID"))
				{
					this._UserID = (int)System.Convert.ChangeType(keyValuePairs["UserID"], typeof(int));
				}
			}
			catch
			{
			}

			try
			{
				if (keyValuePairs.ContainsKey("ServerID"))
				{
					this._ServerID = (int)System.Convert.ChangeType(keyValuePairs["ServerID"], typeof(int));
				}
			}
			catch
			{
			}

			try
			{
				if (keyValuePairs.ContainsKey("ScheduleID"))
				{
					this._ScheduleID = (int)System.Convert.ChangeType(keyValuePairs["ScheduleID"], typeof(int));
				}
			}
			catch
			{
			}

			try
			{
				if (keyValuePairs.ContainsKey("IsDeleted"))
				{
					this._IsDeleted = (bool)System.Convert.ChangeType(keyValuePairs["IsDeleted"], typeof(bool));
				}
			}
			catch
			{
			}

			// The whole dictionary is passed on so custom data written by GetCustomObjectData can
			// be read back.
			this.RestoreCustomObjectData(keyValuePairs);

			// Flags are cleared first so the EntityChanged value stored by GetObjectData survives.
			// That key is read without ContainsKey, so data lacking it throws
			// KeyNotFoundException.
			this.ResetChangeFlags();
			this.EntityChanged = (bool)System.Convert.ChangeType(keyValuePairs["EntityChanged"], typeof(bool));

		}

		// Runtime Serialization
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Zero IDs and a false IsDeleted are left out; the serialization constructor restores
			// them as 0 and false, so the round trip keeps the same values. The cached related
			// objects are not written.
			if (this._EventID != 0)
			{
				info.AddValue("EventID", this._EventID);
			}

			if (this._EventTypeID != 0)
			{
				info.AddValue("EventTypeID", this._EventTypeID);
			}

			if (this._DeviceID != 0)
			{
				info.AddValue("DeviceID", this._DeviceID);
			}

			if (this._UserID != 0)
			{
				info.AddValue("UserID", this._UserID);
			}

			if (this._ServerID != 0)
			{
				info.AddValue("ServerID", this._ServerID);
			}

			if (this._ScheduleID != 0)
			{
				info.AddValue("ScheduleID", this._ScheduleID);
			}

			if (this._IsDeleted)
			{
				info.AddValue("IsDeleted", this._IsDeleted);
			}

			// Written every time, because the serialization constructor reads it without checking
			// for the key.
			info.AddValue("EntityChanged", this.EntityChanged);

			this.GetCustomObjectData(info, context);
		}

		// Load from data reader
		public override void LoadFromDataReader(System.Data.IDataReader dr)
		{
			// Each column is read in its own try block, so a missing column or a value of another
			// type leaves that field unchanged. Fields are assigned directly, so no changed flags
			// or notifications result.
			try
			{
				// No DBNull check here: a null EventID fails the cast and is swallowed, keeping
				// the previous value.
				this._EventID = (int)dr["EventID"];
			}
			catch {}

			try
			{
				this._EventTypeID = (dr["EventTypeID"] == System.DBNull.Value) ? 0 : (int)dr["EventTypeID"];
			}
			catch {}

			try
			{
				this._DeviceID = (dr["DeviceID"] == System.DBNull.Value) ? 0 : (int)dr["DeviceID"];
			}
			catch {}

			try
			{
				this._UserID = (dr["UserID"] == System.DBNull.Value) ? 0 : (int)dr["UserID"];
			}
			catch {}

			try
			{
				this._ServerID = (dr["ServerID"] == System.DBNull.Value) ? 0 : (int)dr["ServerID"];
			}
			catch {}

			try
			{
				this._ScheduleID = (dr["ScheduleID"] == System.DBNull.Value) ? 0 : (int)dr["ScheduleID"];
			}
			catch {}

			try
			{
				// DBNull gives false. Convert.ToBoolean also accepts numeric values, so 1 gives
				// true and 0 gives false.
				this._IsDeleted = (dr["IsDeleted"] != System.DBNull.Value) && System.Convert.ToBoolean(dr["IsDeleted"]);
			}
			catch {}

			this.CustomLoadFromReader();

		}

		// Reset related object refresh times
		public override void ResetRelatedRefreshTimes()
		{
			// Resetting to MinValue means the next getter call passes the earliest time to
			// CheckEntityChangedTime.
			this._EventTypeUpdatedTime = System.DateTime.MinValue;
			this._DeviceUpdatedTime = System.DateTime.MinValue;
			this._UserUpdatedTime = System.DateTime.MinValue;
			this._ServerUpdatedTime = System.DateTime.MinValue;
			this._ScheduleUpdatedTime = System.DateTime.MinValue;
			this.ResetCustomRelatedRefreshTimes();
		}

		// ID
		public override int ID
		{
			get
			{
				return this._EventID;
			}
			set
			{
				// The ID can be assigned only while it is 0 or negative. Example: a new event with
				// ID 0 takes 42, after which any further assignment throws. This path skips
				// IsEditable, the changed flag and PropertyChanged, and calls OnIdChanged instead.
				if (this._EventID <= 0)
				{
					this._EventID = value;
					this.OnIdChanged(value);
				}
				else
				{
					throw new Teldalia.Common.Exceptions.InvalidRequestException(Teldalia.Common.Exceptions.SeverityLevel.Critical, Teldalia.Common.Exceptions.LoggingLevel.Production, "Event", "attempt to change ID value");
				}
			}
		}

		// Clone Method
		public Teldalia.Common.Entities.Event Clone()
		{
			// Casts the base clone, so it relies on base.Clone producing an Event.
			return (Teldalia.Common.Entities.Event)base.Clone();
		}

		// Reset Changed Flags
		public override void ResetChangeFlags()
		{
			// Clears the generated flags first, then the custom ones.
			this._ResetChangeFlags();
			this.ResetCustomChangeFlags();
		}

		// Reset Changed Flags
		private void _ResetChangeFlags()
		{
			this.EntityChanged = false;
			this._EventIDChanged = false;
			this._EventTypeIDChanged = false;
			this._DeviceIDChanged = false;
			this._UserIDChanged = false;
			this._ServerIDChanged = false;
			this._ScheduleIDChanged = false;
			this._IsDeletedChanged = false;
		}

		[Teldalia.Common.Data.DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int EventID
		{
			get
			{
				return this._EventID;
			}
			set
			{
				// All column setters follow this order: IsEditable guard, early return when the
				// value is unchanged (no flag, no event), optional field-change tracking, then
				// EntityChanged, the changed flag and PropertyChanged.
				if (!this.IsEditable)
				{
					throw new System.InvalidOperationException("Can\'t edit item.");
				}
				// Unlike the ID setter, this path allows changing a positive EventID, provided the
				// item is editable.
				if (this._EventID == value)
					return;

				if (this.IsTrackingFieldChanges)
				{
					this.TrackFieldValueChange("EventID", this._EventID, value);
				}

				this.EntityChanged = true;
				this._EventID = value;
				this._EventIDChanged = true;

				this.OnPropertyChanged("EventID");
			}
		}

		// Field changed indicator
		public bool EventIDChanged()
		{
			return this._EventIDChanged;
		}

		[Teldalia.Common.Data.DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(Teldalia.Common.Entities.EventType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int EventTypeID
		{
			get
			{
				return this._EventTypeID;
			}
			set
			{
				if (!this.IsEditable)
				{
					throw new System.InvalidOperationException("Can\'t edit item.");
				}
				if (this._EventTypeID == value)
					return;

				if (this.IsTrackingFieldChanges)
				{
					this.TrackFieldValueChange("EventTypeID", this._EventTypeID, value);
				}

				this.EntityChanged = true;
				this._EventTypeID = value;
				this._EventTypeIDChanged = true;

				// Changing the ID clears the refresh time so the EventType getter passes MinValue
				// to CheckEntityChangedTime on its next call. An ID of 0 also drops the cached
				// object, since nothing can be loaded for it.
				this._EventTypeUpdatedTime = System.DateTime.MinValue;

				if (value == 0)
				{
					this._EventType = null;
				}
				this.OnPropertyChanged("EventTypeID");
			}
		}

		// Field changed indicator
		public bool EventTypeIDChanged()
		{
			return this._EventTypeIDChanged;
		}

		[Teldalia.Common.Data.ForeignKey("EventTypeID", typeof(Teldalia.Common.Entities.EventType))]
		public Teldalia.Common.Entities.EventType EventType
		{
			get
			{
				System.DateTime lastChangedTime = this._EventTypeUpdatedTime;
				// The object is reloaded only with a DataStore, a positive ID and a true result
				// from CheckEntityChangedTime, which may update the local timestamp that is then
				// stored. Otherwise the cached object is returned as is, possibly null.
				if (this.DataStore != null && this._EventTypeID > 0 && this.CheckEntityChangedTime<Teldalia.Common.Entities.EventType>(ref lastChangedTime))
				{
					this._EventType = this.DataStore.FindEntityByID<Teldalia.Common.Entities.EventType>(this._EventTypeID);
					this._EventTypeUpdatedTime = lastChangedTime;
				}
				return this._EventType;
			}
			set
			{
				// The object is cached before the ID is set. If value.ID is 0 while the current ID
				// is nonzero, the ID setter then nulls the object just cached; if the IDs are
				// equal, the ID setter returns early and the refresh time is kept.
				this._EventType = value;
				this.EventTypeID = (value == null) ? 0 : value.ID;
			}
		}

		[Teldalia.Common.Data.DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(Teldalia.Common.Entities.Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int DeviceID
		{
			get
			{
				return this._DeviceID;
			}
			set
			{
				if (!this.IsEditable)
				{
					throw new System.InvalidOperationException("Can\'t edit item.");
				}
				if (this._DeviceID == value)
					return;

				if (this.IsTrackingFieldChanges)
				{
					this.TrackFieldValueChange("DeviceID", this._DeviceID, value);
				}

				this.EntityChanged = true;
				this._DeviceID = value;
				this._DeviceIDChanged = true;

				// Same refresh-time reset and zero-ID cache drop as for EventType.
				this._DeviceUpdatedTime = System.DateTime.MinValue;

				if (value == 0)
				{
					this._Device = null;
				}
				this.OnPropertyChanged("DeviceID");
			}
		}

		// Field changed indicator
		public bool DeviceIDChanged()
		{
			return this._DeviceIDChanged;
		}

		[Teldalia.Common.Data.ForeignKey("DeviceID", typeof(Teldalia.Common.Entities.Device))]
		public Teldalia.Common.Entities.Device Device
		{
			get
			{
				System.DateTime lastChangedTime = this._DeviceUpdatedTime;
				// Same conditional reload from DataStore as for EventType, using DeviceID and the
				// device refresh time.
				if (this.DataStore != null && this._DeviceID > 0 && this.CheckEntityChangedTime<Teldalia.Common.Entities.Device>(ref lastChangedTime))
				{
					this._Device = this.DataStore.FindEntityByID<Teldalia.Common.Entities.Device>(this._DeviceID);
					this._DeviceUpdatedTime = lastChangedTime;
				}
				return this._Device;
			}
			set
			{
				// Same caching and ID sync as the EventType setter; null clears the device through
				// DeviceID = 0.
				this._Device = value;
				this.DeviceID = (value == null) ? 0 : value.ID;
			}
		}

		[Teldalia.Common.Data.DataColumn(ColIndex = 3, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(Teldalia.Common.Entities.User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if (!this.IsEditable)
				{
					throw new System.InvalidOperationException("Can\'t edit item.");
				}
				if (this._UserID == value)
					return;

				if (this.IsTrackingFieldChanges)
				{
					this.TrackFieldValueChange("UserID", this._UserID, value);
				}

				this.EntityChanged = true;
				this._UserID = value;
				this._UserIDChanged = true;

				// Same refresh-time reset and zero-ID cache drop as for EventType.
				this._UserUpdatedTime = System.DateTime.MinValue;

				if (value == 0)
				{
					this._User = null;
				}
				this.OnPropertyChanged("UserID");
			}
		}

		// Field changed indicator
		public bool UserIDChanged()
		{
			return this._UserIDChanged;
		}

		[Teldalia.Common.Data.ForeignKey("UserID", typeof(Teldalia.Common.Entities.User))]
		public Teldalia.Common.Entities.User User
		{
			get
			{
				System.DateTime lastChangedTime = this._UserUpdatedTime;
				// Same conditional reload from DataStore as for EventType, keyed by UserID.
				if (this.DataStore != null && this._UserID > 0 && this.CheckEntityChangedTime<Teldalia.Common.Entities.User>(ref lastChangedTime))
				{
					this._User = this.DataStore.FindEntityByID<Teldalia.Common.Entities.User>(this._UserID);
					this._UserUpdatedTime = lastChangedTime;
				}
				return this._User;
			}
			set
			{
				// Same caching and ID sync as the EventType setter.
				this._User = value;
				this.UserID = (value == null) ? 0 : value.ID;
			}
		}

		[Teldalia.Common.Data.DataColumn(ColIndex = 4, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(Teldalia.Common.Entities.Server), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int ServerID
		{
			get
			{
				return this._ServerID;
			}
			set
			{
				if (!this.IsEditable)
				{
					throw new System.InvalidOperationException("Can\'t edit item.");
				}
				if (this._ServerID == value)
					return;

				if (this.IsTrackingFieldChanges)
				{
					this.TrackFieldValueChange("ServerID", this._ServerID, value);
				}

				this.EntityChanged = true;
				this._ServerID = value;
				this._ServerIDChanged = true;

				// Same refresh-time reset and zero-ID cache drop as for EventType.
				this._ServerUpdatedTime = System.DateTime.MinValue;

				if (value == 0)
				{
					this._Server = null;
				}
				this.OnPropertyChanged("ServerID");
			}
		}

		// Field changed indicator
		public bool ServerIDChanged()
		{
			return this._ServerIDChanged;
		}

		[Teldalia.Common.Data.ForeignKey("ServerID", typeof(Teldalia.Common.Entities.Server))]
		public Teldalia.Common.Entities.Server Server
		{
			get
			{
				System.DateTime lastChangedTime = this._ServerUpdatedTime;
				// Same conditional reload from DataStore as for EventType, keyed by ServerID.
				if (this.DataStore != null && this._ServerID > 0 && this.CheckEntityChangedTime<Teldalia.Common.Entities.Server>(ref lastChangedTime))
				{
					this._Server = this.DataStore.FindEntityByID<Teldalia.Common.Entities.Server>(this._ServerID);
					this._ServerUpdatedTime = lastChangedTime;
				}
				return this._Server;
			}
			set
			{
				// Same caching and ID sync as the EventType setter.
				this._Server = value;
				this.ServerID = (value == null) ? 0 : value.ID;
			}
		}

		[Teldalia.Common.Data.DataColumn(ColIndex = 5, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(Teldalia.Common.Entities.Schedule), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int ScheduleID
		{
			get
			{
				return this._ScheduleID;
			}
			set
			{
				if (!this.IsEditable)
				{
					throw new System.InvalidOperationException("Can\'t edit item.");
				}
				if (this._ScheduleID == value)
					return;

				if (this.IsTrackingFieldChanges)
				{
					this.TrackFieldValueChange("ScheduleID", this._ScheduleID, value);
				}

				this.EntityChanged = true;
				this._ScheduleID = value;
				this._ScheduleIDChanged = true;

				// Same refresh-time reset and zero-ID cache drop as for EventType.
				this._ScheduleUpdatedTime = System.DateTime.MinValue;

				if (value == 0)
				{
					this._Schedule = null;
				}
				this.OnPropertyChanged("ScheduleID");
			}
		}

		// Field changed indicator
		public bool ScheduleIDChanged()
		{
			return this._ScheduleIDChanged;
		}

		[Teldalia.Common.Data.ForeignKey("ScheduleID", typeof(Teldalia.Common.Entities.Schedule))]
		public Teldalia.Common.Entities.Schedule Schedule
		{
			get
			{
				System.DateTime lastChangedTime = this._ScheduleUpdatedTime;
				// Same conditional reload from DataStore as for EventType, keyed by ScheduleID.
				if (this.DataStore != null && this._ScheduleID > 0 && this.CheckEntityChangedTime<Teldalia.Common.Entities.Schedule>(ref lastChangedTime))
				{
					this._Schedule = this.DataStore.FindEntityByID<Teldalia.Common.Entities.Schedule>(this._ScheduleID);
					this._ScheduleUpdatedTime = lastChangedTime;
				}
				return this._Schedule;
			}
			set
			{
				// Same caching and ID sync as the EventType setter.
				this._Schedule = value;
				this.ScheduleID = (value == null) ? 0 : value.ID;
			}
		}

		[Teldalia.Common.Data.DataColumn(ColIndex = 6, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		public bool IsDeleted
		{
			get
			{
				return this._IsDeleted;
			}
			// Needs IsEditable like the other columns; it touches no cached objects or refresh
			// times.
			set
			{
				if (!this.IsEditable)
				{
					throw new System.InvalidOperationException("Can\'t edit item.");
				}
				if (this._IsDeleted == value)
					return;

				if (this.IsTrackingFieldChanges)
				{
					this.TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
				}

				this.EntityChanged = true;
				this._IsDeleted = value;
				this._IsDeletedChanged = true;

				this.OnPropertyChanged("IsDeleted");
			}
		}

		// Field changed indicator
		public bool IsDeletedChanged()
		{
			return this._IsDeletedChanged;
		}

		// EventActions
		[Teldalia.Common.Data.ForeignKey("EventID", typeof(Teldalia.Common.Entities.EventAction))]
		public Teldalia.Common.Generic.SortedBindingList<Teldalia.Common.Entities.EventAction> EventActions
		{
			get
			{
				System.DateTime updatedTime = this._EventActionsUpdatedTime;
				// The list is rebuilt by filtering all EventAction entities in DataStore on this
				// EventID, so an unsaved event with ID 0 keeps its current list.
				if (this.DataStore != null && this._EventID > 0 && this.CheckEntityChangedTime<Teldalia.Common.Entities.EventAction>(ref updatedTime))
				{
					this._EventActions = this.DataStore.GetEntityList<Teldalia.Common.Entities.EventAction>().Filter(Teldalia.Common.Entities.EntityField.EventAction_EventID, this._EventID);
					this._EventActionsUpdatedTime = updatedTime;
				}
				return this._EventActions;
			}
			set
			{
				// Replaces the list without touching the refresh time, so a later get may still
				// reload it from DataStore.
				this._EventActions = value;
			}
		}

		// Is Equal To
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// A null argument or one that is not an Event returns false.
			Event other = obj as Event;
			if (other == null)
				return false;

			// Compares only the seven column values, not the cached related objects or
			// EventActions.
			if ((this.EventID == other.EventID) && (this.EventTypeID == other.EventTypeID) && (this.DeviceID == other.DeviceID) && (this.UserID == other.UserID) && (this.ServerID == other.ServerID) && (this.ScheduleID == other.ScheduleID) && (this.IsDeleted == other.IsDeleted))
			{
				// Custom fields are compared only when asked for, and only after all column values
				// match.
				if (!includeCustomFields)
					return true;

				return this.AreCustomFieldsEqual(obj);
			}

			return false;

		}

	}

}
