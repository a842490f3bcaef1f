/*
 * Maps a row of the Relays table to an entity that tracks edits, serializes compactly and acts as
 * a tree node. Every column property uses one setter pattern: refuse when not editable, skip equal
 * values, record the old and new value when tracking, set EntityChanged and the field's own flag,
 * then raise PropertyChanged. Rows arrive through LoadFromDataReader or the serialization
 * constructor, which write fields directly and bypass that pattern. The related Device is fetched
 * lazily from DataStore by DeviceID and cached with a refresh timestamp. The tree-node members
 * take their name, channel and status from that Device.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Common.Entities {
    /// <summary>
    /// Represents data for a Relay.
    /// </summary>
	[Serializable]
	[TableName("Relays")]
	public class Relay : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode {

		/// <summary>
		/// Hides the base class TypeName, so code reaching it through Relay gets this entity's
		/// name.
		/// </summary>
		public new const string TypeName = "Relay";

        #region Class variables
		
		/// <summary>
		/// Backing field for both RelayID and ID; a value of 0 or less means no ID is assigned yet,
		/// which the ID setter relies on.
		/// </summary>
		private int _RelayID;				//this is the primary key column
		/// <summary>
		/// Per-field flags are set only by the matching setter and cleared together by
		/// _ResetChangeFlags; direct field writes in constructors and LoadFromDataReader leave them
		/// as they are.
		/// </summary>
		private bool _RelayIDChanged = false;
		private int _DeviceID;
		private bool _DeviceIDChanged = false;
		/// <summary>
		/// Cache for the related Device; it is not serialized, so after deserialization it is null
		/// until the Device getter fetches it again by _DeviceID.
		/// </summary>
		[NonSerialized] private Device _Device;
		private bool _IsDeleted;
		private bool _IsDeletedChanged = false;

        #endregion

        #region Class properties

		/// <summary>Entity type.</summary>
		public override EntityType EntityType { get { return EntityType.Relay; } }

		/// <summary>ID of Relay.</summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int RelayID {
			get { return _RelayID; }
			set { 
				// The editability check comes before the comparison, so assigning even the current
				// value throws on a non-editable item.
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				if ( _RelayID != value ) {
					// The old value is recorded before the field is overwritten; an equal value
					// skips this whole block, so a no-op assignment tracks nothing and raises no
					// event.
					if (IsTrackingFieldChanges) TrackFieldValueChange("RelayID", _RelayID, value);
                    EntityChanged = true;
                    _RelayID = value;
                    _RelayIDChanged = true;
                    OnPropertyChanged("RelayID");
				}
			}
		}

		/// <summary>RelayIDChanged.</summary>
		public bool RelayIDChanged() { return _RelayIDChanged; }

		/// <summary>Device ID for Relay.</summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int DeviceID {
			get { return _DeviceID; }
			set { 
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				if ( _DeviceID != value ) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("DeviceID", _DeviceID, value);
                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    // Resetting the refresh time ties the cache to the new ID: the next Device
                    // read starts its freshness check from DateTime.MinValue.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    // The getter never queries DataStore when _DeviceID is 0, so the stale object
                    // must be dropped here.
                    if (value == 0) { _Device = null; }
                    OnPropertyChanged("DeviceID");
				}
			}
		}
        public bool DeviceIDChanged() { return _DeviceIDChanged; }
		/// <summary>Device related to Relay.</summary>
		private DateTime _DeviceUpdatedTime = DateTime.MinValue;
		[ForeignKey("DeviceID", typeof(Device))]
        public Device Device {
			get { 
				DateTime ut = _DeviceUpdatedTime;
				// Works on a copy of the timestamp, which CheckEntityChangedTime may update
				// through ref. Only when it returns true is the device fetched by ID and the new
				// time stored. With no DataStore, or a DeviceID of 0 or less, the cached object is
				// returned as is.
				if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref ut)) { _Device = DataStore.FindEntityByID<Device>(_DeviceID); _DeviceUpdatedTime = ut; }
				return _Device; 
			}
			// Routes the ID through the DeviceID setter so the editability check, tracking and
			// flags apply; null maps to 0, which also clears the cache.
			set { _Device = value; DeviceID = (value == null) ? 0 : value.ID; }
		}

		/// <summary>Whether the device has been deleted.</summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(bool), "false")]
		public bool IsDeleted {
			get { return _IsDeleted; }
			set { 
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				if ( _IsDeleted != value ) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged("IsDeleted");
				}
			}
		}

		/// <summary>IsDeletedChanged.</summary>
		public bool IsDeletedChanged() { return _IsDeletedChanged; }

		/// <summary>
		/// Returns false when obj is null or not a Relay, or at the first differing column. Custom
		/// fields are compared only when includeCustomFields is true.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields) {
			Relay other = obj as Relay;
			if (other != null) {
				if ( RelayID != other.RelayID ) { return false; }
				if ( DeviceID != other.DeviceID ) { return false; }
				if ( IsDeleted != other.IsDeleted ) { return false; }
				return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
			} else {
				return false;
			}
		}

		/// <summary>IsRelayOn</summary>
		bool _IsRelayOn;
		/// <summary>
		/// Runtime state rather than a table column: the setter records the change when tracking
		/// but neither sets EntityChanged nor raises PropertyChanged.
		/// </summary>
		[CustomEntityProperty]
		public bool IsRelayOn {
			get { return _IsRelayOn; }
			set {
				if ( value != _IsRelayOn ) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("IsRelayOn", _IsRelayOn, value);
					_IsRelayOn = value;
				}
			}
		}

		/// <summary>IsLocalRelayOn</summary>
		bool _IsLocalRelayOn;
		/// <summary>
		/// This flag is not tracked, not serialized and not cleared by ResetAllCustomFields; within
		/// this class it feeds only RelayStatus.
		/// </summary>
		public bool IsLocalRelayOn {
			get { return _IsLocalRelayOn; }
			set {
				if (_IsLocalRelayOn == value)
					return;

				_IsLocalRelayOn = value;
			}
		}

        #endregion

        #region Class constructors

        /// <summary>Class constructor.</summary>
        public Relay() : base () {
            CustomConstructor();
        }

        /// <summary>Class constructor.</summary>
        public Relay(int __DeviceID) {
            CustomConstructor();
            // Writing the field directly skips the DeviceID setter's editability check, tracking
            // and event.
            _DeviceID = __DeviceID;
        }

        /// <summary>Constructor for XMl object serialization.</summary>
        public Relay(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			// Deserialize an object from its compact XMl string representation.

			Dictionary<string, object> dicInfo = new Dictionary<string, object>();
			// Collects every entry by name so each field can be looked up and absent ones
			// detected; fields missing from the stream keep their defaults of 0 or false.
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SerializationEntry entry = enumerator.Current;
				dicInfo[entry.Name] = entry.Value;
			}

			try {
				// Each field is converted in its own try/catch, so a value Convert.ChangeType
				// can't convert leaves only that field at its default.
				if (dicInfo.ContainsKey("RelayID")) _RelayID = (int) Convert.ChangeType(dicInfo["RelayID"], typeof(int));
			} catch { }
			try {
				if (dicInfo.ContainsKey("DeviceID")) _DeviceID = (int) Convert.ChangeType(dicInfo["DeviceID"], typeof(int));
			} catch { }
			try {
				if (dicInfo.ContainsKey("IsDeleted")) _IsDeleted = (bool) Convert.ChangeType(dicInfo["IsDeleted"], typeof(bool));
			} catch { }

			// custom object de-serialization
			RestoreCustomObjectData(dicInfo);

			// reset change flags
			ResetChangeFlags();
            // ResetChangeFlags has just set EntityChanged to false, so the serialized value is
            // restored afterwards. GetObjectData always writes this key, which is why it is read
            // without a ContainsKey check.
            EntityChanged = (bool)Convert.ChangeType(dicInfo["EntityChanged"], typeof(bool));
        }

		/// <summary>
		/// XML object serialization.
		/// Serialize an object to its compact XMl string representation.
		/// As we no longer serialize 0 values, the receiver must not rely on missing values being 0.
		/// </summary> 
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			// Zero and false are omitted; the constructor leaves absent fields at 0 or false, so
			// the round trip holds. For example, RelayID 0 and DeviceID 7 write only DeviceID and
			// EntityChanged.
			if ( _RelayID != 0 ) info.AddValue("RelayID", _RelayID);
			if ( _DeviceID != 0 ) info.AddValue("DeviceID", _DeviceID);
			if ( _IsDeleted ) info.AddValue("IsDeleted", _IsDeleted);
			info.AddValue("EntityChanged", EntityChanged);
		
			// custom object serialization
			GetCustomObjectData(info, context);
		}
		#endregion

		#region Custom Entity Public methods

		/// <summary>Loads entity data from resultset of SQL statement.</summary>
		public override void LoadFromDataReader(IDataReader dr) {
			// Each column has its own try/catch, so a missing column, or a value that isn't a
			// boxed int (DBNull included), keeps the field's previous value.
			try { _RelayID = (int) dr["RelayID"];} catch{}
			try { _DeviceID = (int) dr["DeviceID"];} catch{}
			// DBNull maps to false.
			try { _IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]);} catch{}
            CustomLoadFromReader();
		}

        public override void ResetRelatedRefreshTimes() {
			_DeviceUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }


		/// <summary>ID for Relay.</summary>
		public override int ID {
			get { return _RelayID; }
			set { 
				// Assignable only while no positive ID exists: a new relay with 0 accepts 15, and
				// a later assignment throws. This path skips IsEditable, tracking and
				// PropertyChanged and calls OnIdChanged.
				if (_RelayID <= 0) {
					_RelayID = value;
					OnIdChanged(value);
				} else {
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Relay", "attempt to change ID value");
				}
	        }
		}

        /// <summary>Returns a cloned copy of this object.</summary>
		public new Relay Clone() { return (Relay) base.Clone();}

		/// <summary>Resets change flags to unchanged state for all fields on entity.</summary> 
		public override void ResetChangeFlags() { _ResetChangeFlags(); ResetCustomChangeFlags(); }
		private void _ResetChangeFlags() {
			EntityChanged = false;
			_RelayIDChanged = false;
			_DeviceIDChanged = false;
			_IsDeletedChanged = false;
		}
		#endregion

		#region Custom Entity Methods

		/// <summary>Resets all custom property field values.</summary>
		public override void ResetAllCustomFields() {
			// Only IsRelayOn is marked as a custom entity property here.
			_IsRelayOn = false;
		}

		protected override void GetCustomObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			// Written only when true, following GetObjectData's rule of omitting defaults.
			if (_IsRelayOn) info.AddValue("IsRelayOn", _IsRelayOn);
		}

		protected override void RestoreCustomObjectData(Dictionary<string, object> dicInfo) {
			// Unlike the column reads, this conversion has no try/catch, so an unconvertible value
			// propagates out of the deserialization constructor.
			if (dicInfo.ContainsKey("IsRelayOn")) _IsRelayOn = (bool) Convert.ChangeType(dicInfo["IsRelayOn"], typeof(bool));
		}

		#endregion

		#region ITeldaliaTreeNode members

		/// <summary>
		/// Each read goes through the Device getter and may refresh it; with no device the name is
		/// empty and the channel is 0.
		/// </summary>
		public string RelayName { get { return this.Device == null ? "" : this.Device.DeviceName; } }
		public int ChannelNo { get { return this.Device == null ? 0 : this.Device.ChannelNo; } }

		/// <summary>
		/// With no device the status is Disconnected. Otherwise it is OK or Problem when the device
		/// is connected, or when its live local connection isn't Disconnected. Example: device not
		/// connected, live local connection up, IsLocalRelayOn true gives Problem. The same case
		/// with both flags false gives OK.
		/// </summary>
		public ConnectionStatus RelayStatus {
			get {
				if (this.Device == null)
					return ConnectionStatus.Disconnected;

				if (this.Device.IsConnected) {
					if (IsRelayOn || IsLocalRelayOn)
						return ConnectionStatus.Problem;
					else
						return ConnectionStatus.OK;
				} else {
					// When the device itself reports no connection, its live local connection
					// decides between a relay-based status and Disconnected.
					if (this.Device.GetLocalConnectionStatus(ConnectionType.Live) != ConnectionStatus.Disconnected) {
						if (IsRelayOn || IsLocalRelayOn)
							return ConnectionStatus.Problem;
						else
							return ConnectionStatus.OK;
					}
					else {
						return ConnectionStatus.Disconnected;
					}
				}
			}
		}

		public TeldaliaNodeType GetNodeType() {
			return TeldaliaNodeType.Relay;
		}

		public TeldaliaNodeType GetImageType() {
			return GetNodeType();
		}

		public string DisplayText {
			get { return this.Device == null ? "" : this.Device.DeviceName; }
		}

		/// <summary>
		/// Child list for the tree; nothing in this class assigns it, so it is null until a caller
		/// sets it.
		/// </summary>
		private SortedBindingList<ITeldaliaTreeNode> childNodes;
		public SortedBindingList<ITeldaliaTreeNode> ChildNodes {
			get { return childNodes; }
			set { childNodes = value; }
		}

		#endregion
	}
}
