/*
 * Holds one row of the RecognitionAreaLines table as an editable entity: a parent setting ID, a
 * preset number, four x/y integer pairs, absolute pan, tilt, zoom and focus values, and a
 * center-coordinates flag. Data enters through the constructors, LoadFromDataReader or the
 * ISerializable constructor, and these write the backing fields directly rather than going through
 * the property setters. Edits made through the setters check IsEditable, record the old value when
 * field tracking is on, set EntityChanged and a per-field Changed flag, and call
 * OnPropertyChanged; ResetChangeFlags clears those flags again. The parent setting and the child
 * ignore lines are fetched lazily from DataStore and cached together with a refresh time. The
 * parent-ID setter and ResetRelatedRefreshTimes set that refresh time back to DateTime.MinValue.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities {
    /// <summary>
    /// Because the class implements ISerializable, the runtime serializer writes it through
    /// GetObjectData and rebuilds it through the (SerializationInfo, StreamingContext) constructor
    /// instead of copying fields. The TableName attribute names the table that the DataColumn
    /// attributes below map onto.
    /// </summary>
    [Serializable()]
    [TableName("RecognitionAreaLines")]
    public class RecognitionAreaLine: TeldaliaBase, INotifyPropertyChanged, ISerializable {

        public const string TypeName = "RecognitionAreaLine";

        /// <summary>
        /// Returns the same fixed value for every instance, so callers can identify the entity kind
        /// without a type check.
        /// </summary>
        public override EntityType EntityType {
            get { return Common.Entities.EntityType.RecognitionAreaLine; }
        }

        int _RecognitionAreaLineID;
        /// <summary>
        /// Each backing field has a matching Changed flag. A flag becomes true only in its property
        /// setter, and only when the new value differs from the stored one; _ResetChangeFlags
        /// clears it.
        /// </summary>
        bool _RecognitionAreaLineIDChanged;

        int _RecognitionAreaSettingID;
        bool _RecognitionAreaSettingIDChanged;

        /// <summary>
        /// The cached parent object is not serialized; only its ID is written. After
        /// deserialization, the getter may load the parent again from DataStore.
        /// </summary>
        [NonSerialized()]
        private RecognitionAreaSetting _RecognitionAreaSetting;

        int _PresetNo;
        bool _PresetNoChanged;

        int _Position1x;
        bool _Position1xChanged;

        int _Position1y;
        bool _Position1yChanged;

        int _Position2x;
        bool _Position2xChanged;

        int _Position2y;
        bool _Position2yChanged;

        int _Position3x;
        bool _Position3xChanged;

        int _Position3y;
        bool _Position3yChanged;

        int _Position4x;
        bool _Position4xChanged;

        int _Position4y;
        bool _Position4yChanged;

        int _AbsolutePan;
        bool _AbsolutePanChanged;

        int _AbsoluteTilt;
        bool _AbsoluteTiltChanged;

        int _AbsoluteZoom;
        bool _AbsoluteZoomChanged;

        int _AbsoluteFocus;
        bool _AbsoluteFocusChanged;

        bool _IsCenterCoordinates;
        bool _IsCenterCoordinatesChanged;

		/// <summary>
		/// Refresh time of the cached parent. It starts at DateTime.MinValue and returns to that
		/// value whenever the parent ID changes or ResetRelatedRefreshTimes runs. It is passed by
		/// ref to CheckEntityChangedTime and is overwritten only when that check leads to a reload.
		/// </summary>
		private DateTime _RecognitionAreaSettingUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// The child list starts empty rather than null, so RecognitionIgnoreLines returns a usable
        /// list even without a DataStore or a positive ID. Field initializers run in every
        /// constructor, including the deserialization one, so the list is recreated there even
        /// though it is not serialized.
        /// </summary>
        [NonSerialized()]
        private SortedBindingList<RecognitionIgnoreLine> _RecognitionIgnoreLines = new SortedBindingList<RecognitionIgnoreLine>(); 
		private DateTime _RecognitionIgnoreLinesUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Leaves every column at 0 or false. The value constructor also calls CustomConstructor
        /// before it assigns anything.
        /// </summary>
        public RecognitionAreaLine(): base() {
            CustomConstructor();
        }
        
        /// <summary>
        /// The nullable arguments let callers leave out any column: a null becomes 0, or false for
        /// the flag. For example, passing null for __PresetNo stores PresetNo = 0. The ID is not a
        /// parameter, and the fields are written directly, so no setter logic runs.
        /// </summary>
        public RecognitionAreaLine(int __RecognitionAreaSettingID, int? __PresetNo, int? __Position1x, int? __Position1y, int? __Position2x, int? __Position2y, int? __Position3x, int? __Position3y, int? __Position4x, int? __Position4y, int? __AbsolutePan, int? __AbsoluteTilt, int? __AbsoluteZoom, int? __AbsoluteFocus, bool? __IsCenterCoordinates)            : base() {
            CustomConstructor();
            this._RecognitionAreaSettingID = __RecognitionAreaSettingID;
            this._PresetNo = __PresetNo??0 ;
            this._Position1x = __Position1x??0 ;
            this._Position1y = __Position1y??0 ;
            this._Position2x = __Position2x??0 ;
            this._Position2y = __Position2y??0 ;
            this._Position3x = __Position3x??0 ;
            this._Position3y = __Position3y??0 ;
            this._Position4x = __Position4x??0 ;
            this._Position4y = __Position4y??0 ;
            this._AbsolutePan = __AbsolutePan??0 ;
            this._AbsoluteTilt = __AbsoluteTilt??0 ;
            this._AbsoluteZoom = __AbsoluteZoom??0 ;
            this._AbsoluteFocus = __AbsoluteFocus??0 ;
            this._IsCenterCoordinates = __IsCenterCoordinates??false ;
        }

        public RecognitionAreaLine(SerializationInfo info, StreamingContext context) {
            // Entries are first copied into a dictionary so that each field can be looked up by
            // name. A name missing from the stream leaves its field at the default.
            Dictionary<string, object> d = new Dictionary<string, object>();
            SerializationInfoEnumerator e = info.GetEnumerator();
            SerializationEntry entry;
            while (e.MoveNext()) {
                entry = e.Current;
                d[entry.Name] = entry.Value;
            }

            // Each field is restored in its own try block, and only when its key is present. A
            // missing entry leaves 0 or false, and a value that Convert.ChangeType cannot convert
            // is skipped without affecting the other fields. Missing keys are expected, because
            // GetObjectData leaves out zero values: Position2x = 0 is never written and comes back
            // as 0 here.
            try {  if (d.ContainsKey("RecognitionAreaLineID")) { this._RecognitionAreaLineID = (int)Convert.ChangeType(d["RecognitionAreaLineID"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("RecognitionAreaSettingID")) { this._RecognitionAreaSettingID = (int)Convert.ChangeType(d["RecognitionAreaSettingID"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("PresetNo")) { this._PresetNo = (int)Convert.ChangeType(d["PresetNo"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("Position1x")) { this._Position1x = (int)Convert.ChangeType(d["Position1x"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("Position1y")) { this._Position1y = (int)Convert.ChangeType(d["Position1y"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("Position2x")) { this._Position2x = (int)Convert.ChangeType(d["Position2x"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("Position2y")) { this._Position2y = (int)Convert.ChangeType(d["Position2y"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("Position3x")) { this._Position3x = (int)Convert.ChangeType(d["Position3x"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("Position3y")) { this._Position3y = (int)Convert.ChangeType(d["Position3y"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("Position4x")) { this._Position4x = (int)Convert.ChangeType(d["Position4x"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("Position4y")) { this._Position4y = (int)Convert.ChangeType(d["Position4y"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("AbsolutePan")) { this._AbsolutePan = (int)Convert.ChangeType(d["AbsolutePan"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("AbsoluteTilt")) { this._AbsoluteTilt = (int)Convert.ChangeType(d["AbsoluteTilt"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("AbsoluteZoom")) { this._AbsoluteZoom = (int)Convert.ChangeType(d["AbsoluteZoom"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("AbsoluteFocus")) { this._AbsoluteFocus = (int)Convert.ChangeType(d["AbsoluteFocus"], typeof(int)); } } catch {}
            try {  if (d.ContainsKey("IsCenterCoordinates")) { this._IsCenterCoordinates = (bool)Convert.ChangeType(d["IsCenterCoordinates"], typeof(bool)); } } catch {}
                        
            // EntityChanged is read without a ContainsKey check. This relies on GetObjectData,
            // which writes that entry unconditionally.
            bool entityChanged = (bool)System.Convert.ChangeType(d["EntityChanged"], typeof(bool));
            // The whole dictionary is passed on, including any entries that GetCustomObjectData
            // added when the object was written.
            RestoreCustomObjectData(d);
            // Change flags are cleared last, so the field copies and the custom restore above do
            // not leave any per-field Changed flag set. ResetChangeFlags also clears
            // EntityChanged, so the value read earlier is assigned again afterwards.
            this.ResetChangeFlags();
            this.EntityChanged = entityChanged;
        }

        /// <summary>
        /// Writes only nonzero or true column values, plus EntityChanged. The reading constructor
        /// treats a missing key as 0 or false, so a round trip keeps every value while skipping
        /// defaults. The cached parent object and the child list are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
			if (this._RecognitionAreaLineID != 0) { info.AddValue("RecognitionAreaLineID", this._RecognitionAreaLineID); }
			if (this._RecognitionAreaSettingID != 0) { info.AddValue("RecognitionAreaSettingID", this._RecognitionAreaSettingID); }
			if (this._PresetNo != 0) { info.AddValue("PresetNo", this._PresetNo); }
			if (this._Position1x != 0) { info.AddValue("Position1x", this._Position1x); }
			if (this._Position1y != 0) { info.AddValue("Position1y", this._Position1y); }
			if (this._Position2x != 0) { info.AddValue("Position2x", this._Position2x); }
			if (this._Position2y != 0) { info.AddValue("Position2y", this._Position2y); }
			if (this._Position3x != 0) { info.AddValue("Position3x", this._Position3x); }
			if (this._Position3y != 0) { info.AddValue("Position3y", this._Position3y); }
			if (this._Position4x != 0) { info.AddValue("Position4x", this._Position4x); }
			if (this._Position4y != 0) { info.AddValue("Position4y", this._Position4y); }
			if (this._AbsolutePan != 0) { info.AddValue("AbsolutePan", this._AbsolutePan); }
			if (this._AbsoluteTilt != 0) { info.AddValue("AbsoluteTilt", this._AbsoluteTilt); }
			if (this._AbsoluteZoom != 0) { info.AddValue("AbsoluteZoom", this._AbsoluteZoom); }
			if (this._AbsoluteFocus != 0) { info.AddValue("AbsoluteFocus", this._AbsoluteFocus); }
			if (this._IsCenterCoordinates) { info.AddValue("IsCenterCoordinates", this._IsCenterCoordinates); }

            // Written unconditionally, unlike the columns, because the reading constructor fetches
            // this entry without checking that the key exists.
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Reads each column by name inside its own try block. A column that is absent from the
        /// reader, or has an unexpected type, leaves its field unchanged instead of stopping the
        /// load. DBNull becomes 0 for the nullable int columns. The ID and parent ID are cast with
        /// no DBNull check, which matches their AllowNull=false columns.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr) {
            try { this._RecognitionAreaLineID = (int)dr["RecognitionAreaLineID"]; } catch{}
            try { this._RecognitionAreaSettingID = (int)dr["RecognitionAreaSettingID"]; } catch{}
            try { this._PresetNo = (dr["PresetNo"] == DBNull.Value ? 0 : (int)dr["PresetNo"]); } catch{}
            try { this._Position1x = (dr["Position1x"] == DBNull.Value ? 0 : (int)dr["Position1x"]); } catch{}
            try { this._Position1y = (dr["Position1y"] == DBNull.Value ? 0 : (int)dr["Position1y"]); } catch{}
            try { this._Position2x = (dr["Position2x"] == DBNull.Value ? 0 : (int)dr["Position2x"]); } catch{}
            try { this._Position2y = (dr["Position2y"] == DBNull.Value ? 0 : (int)dr["Position2y"]); } catch{}
            try { this._Position3x = (dr["Position3x"] == DBNull.Value ? 0 : (int)dr["Position3x"]); } catch{}
            try { this._Position3y = (dr["Position3y"] == DBNull.Value ? 0 : (int)dr["Position3y"]); } catch{}
            try { this._Position4x = (dr["Position4x"] == DBNull.Value ? 0 : (int)dr["Position4x"]); } catch{}
            try { this._Position4y = (dr["Position4y"] == DBNull.Value ? 0 : (int)dr["Position4y"]); } catch{}
            try { this._AbsolutePan = (dr["AbsolutePan"] == DBNull.Value ? 0 : (int)dr["AbsolutePan"]); } catch{}
            try { this._AbsoluteTilt = (dr["AbsoluteTilt"] == DBNull.Value ? 0 : (int)dr["AbsoluteTilt"]); } catch{}
            try { this._AbsoluteZoom = (dr["AbsoluteZoom"] == DBNull.Value ? 0 : (int)dr["AbsoluteZoom"]); } catch{}
            try { this._AbsoluteFocus = (dr["AbsoluteFocus"] == DBNull.Value ? 0 : (int)dr["AbsoluteFocus"]); } catch{}
            // Convert.ToBoolean accepts a bool from a bit column as well as a number, where any
            // nonzero value gives true. DBNull gives false.
            try { this._IsCenterCoordinates = ((dr["IsCenterCoordinates"] == DBNull.Value) ? false:Convert.ToBoolean(dr["IsCenterCoordinates"])); } catch{}
           
            // Runs after every column has been assigned, so the custom hook sees the loaded
            // values. This method does not change any Changed flag itself.
            CustomLoadFromReader();
        }

        /// <summary>
        /// The parent setting's refresh time and the ignore-lines refresh time are reset here.
        /// </summary>
        public override void ResetRelatedRefreshTimes() {
            // DateTime.MinValue is the value both refresh times start with, so this returns the
            // two lazy getters to their initial state. The cached objects stay in place until a
            // getter replaces them.
            this._RecognitionAreaSettingUpdatedTime = DateTime.MinValue;
            this._RecognitionIgnoreLinesUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Shares its backing field with RecognitionAreaLineID but follows different assignment
        /// rules.
        /// </summary>
        public override int ID {
            get {
                return this._RecognitionAreaLineID;
            }
            set {
                // The ID can be set only while it is 0 or negative. A new entity at 0 accepts 42,
                // and after that any further assignment throws, even assigning 42 again. This path
                // skips IsEditable, change tracking and the Changed flag, and reports the change
                // through OnIdChanged instead.
                if (this._RecognitionAreaLineID <= 0) {
                    this._RecognitionAreaLineID = value;
                    OnIdChanged(value);
                } else { throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecognitionAreaLine", "attempt to change ID value"); }
            }
        }

        public RecognitionAreaLine Clone() {
            // Typed wrapper around base.Clone; the base result is cast to this class.
            return (RecognitionAreaLine)base.Clone();
        }

        public override void ResetChangeFlags() {
            // The generated flags are cleared before the custom ones, so the custom hook runs
            // after this entity's own flags are already false.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags() {
            // EntityChanged is cleared together with all sixteen per-field flags. After this, none
            // of the ...Changed methods reports true until a setter stores a different value.
            this.EntityChanged = false;
            this._RecognitionAreaLineIDChanged = false;
            this._RecognitionAreaSettingIDChanged = false;
            this._PresetNoChanged = false;
            this._Position1xChanged = false;
            this._Position1yChanged = false;
            this._Position2xChanged = false;
            this._Position2yChanged = false;
            this._Position3xChanged = false;
            this._Position3yChanged = false;
            this._Position4xChanged = false;
            this._Position4yChanged = false;
            this._AbsolutePanChanged = false;
            this._AbsoluteTiltChanged = false;
            this._AbsoluteZoomChanged = false;
            this._AbsoluteFocusChanged = false;
            this._IsCenterCoordinatesChanged = false;
        }

		/// <summary>
		/// Identity primary key in column 0. The ColIndex values run in declaration order from 0
		/// here to 15 for IsCenterCoordinates.
		/// </summary>
		[DataColumn(ColIndex=0, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
		public int  RecognitionAreaLineID{  
			get { 
                return this._RecognitionAreaLineID;
			}
			set {
                // Every column setter follows the same order. IsEditable is checked before
                // anything changes, and an equal value returns without an event. The old value
                // goes to TrackFieldValueChange before the field is overwritten, because it is
                // lost once assigned. OnPropertyChanged is called last, so handlers read the new
                // value.
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._RecognitionAreaLineID != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionAreaLineID", this._RecognitionAreaLineID, value); }
                    EntityChanged = true;
					this._RecognitionAreaLineID = value;
					this._RecognitionAreaLineIDChanged = true;
					OnPropertyChanged("RecognitionAreaLineID");
				}
			}
		}
		/// <summary>
		/// Returns true only after a setter has stored a different value since the last flag reset.
		/// LoadFromDataReader writes the field directly and leaves this flag as it was.
		/// </summary>
		public bool RecognitionAreaLineIDChanged(){ return _RecognitionAreaLineIDChanged; }

		/// <summary>
		/// Foreign key to RecognitionAreaSetting. The attribute declares that deleting the parent
		/// cascades to these lines and that updates take no action.
		/// </summary>
		[DataColumn(ColIndex=1, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, ForeignType=typeof(RecognitionAreaSetting), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int  RecognitionAreaSettingID{  
			get { 
                return this._RecognitionAreaSettingID;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._RecognitionAreaSettingID != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionAreaSettingID", this._RecognitionAreaSettingID, value); }
                    EntityChanged = true;
					this._RecognitionAreaSettingID = value;
					this._RecognitionAreaSettingIDChanged = true;
					// A new parent ID resets the refresh time so the next RecognitionAreaSetting
					// read can load the matching object. When the ID becomes 0, the cache is also
					// dropped, because the getter never loads for an ID of 0 or less and would
					// otherwise keep returning the old parent.
					this._RecognitionAreaSettingUpdatedTime = DateTime.MinValue;
                    if (value == 0) { 
                        this._RecognitionAreaSetting = null;
                    }
					OnPropertyChanged("RecognitionAreaSettingID");
				}
			}
		}
		public bool RecognitionAreaSettingIDChanged(){ return _RecognitionAreaSettingIDChanged; }

        [ForeignKey("RecognitionAreaSettingID", typeof(RecognitionAreaSetting))]
        public RecognitionAreaSetting RecognitionAreaSetting {
            get { 
                DateTime updatedTime = this._RecognitionAreaSettingUpdatedTime;
                // The parent is fetched only when a DataStore is attached, the parent ID is
                // positive, and CheckEntityChangedTime returns true for the refresh time passed by
                // ref. The updated time is stored only after the fetch. In every other case the
                // cached object is returned as it is, which may be null.
                if ((DataStore != null) && (this._RecognitionAreaSettingID > 0) && this.CheckEntityChangedTime<RecognitionAreaSetting>(ref updatedTime)) {
                    this._RecognitionAreaSetting = DataStore.FindEntityByID<RecognitionAreaSetting>(this._RecognitionAreaSettingID);
                    this._RecognitionAreaSettingUpdatedTime = updatedTime;
                }
                return _RecognitionAreaSetting; 
            }
            set { 
                _RecognitionAreaSetting = value; 
                // The object is cached first, and its ID then goes through the
                // RecognitionAreaSettingID setter, so editability checks, tracking and events
                // apply. A null object maps to ID 0, which also clears the cache. If the new
                // object has the same ID as the current one, the ID setter does nothing and the
                // refresh time is kept.
                RecognitionAreaSettingID = (value == null? 0: value.ID);
            }
        }

		/// <summary>
		/// This nullable column is held as a plain int, so a database NULL and an explicit 0 both
		/// read back as 0, and GetObjectData omits either. The same holds for each nullable int
		/// column below.
		/// </summary>
		[DataColumn(ColIndex=2, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  PresetNo{  
			get { 
                return this._PresetNo;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._PresetNo != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("PresetNo", this._PresetNo, value); }
                    EntityChanged = true;
					this._PresetNo = value;
					this._PresetNoChanged = true;
					OnPropertyChanged("PresetNo");
				}
			}
		}
		public bool PresetNoChanged(){ return _PresetNoChanged; }

		/// <summary>
		/// Position1x through Position4y are four x/y integer pairs stored in columns 3 to 10.
		/// Their setters follow the shared pattern and do nothing beyond it.
		/// </summary>
		[DataColumn(ColIndex=3, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  Position1x{  
			get { 
                return this._Position1x;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Position1x != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Position1x", this._Position1x, value); }
                    EntityChanged = true;
					this._Position1x = value;
					this._Position1xChanged = true;
					OnPropertyChanged("Position1x");
				}
			}
		}
		public bool Position1xChanged(){ return _Position1xChanged; }

		[DataColumn(ColIndex=4, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  Position1y{  
			get { 
                return this._Position1y;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Position1y != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Position1y", this._Position1y, value); }
                    EntityChanged = true;
					this._Position1y = value;
					this._Position1yChanged = true;
					OnPropertyChanged("Position1y");
				}
			}
		}
		public bool Position1yChanged(){ return _Position1yChanged; }

		[DataColumn(ColIndex=5, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  Position2x{  
			get { 
                return this._Position2x;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Position2x != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Position2x", this._Position2x, value); }
                    EntityChanged = true;
					this._Position2x = value;
					this._Position2xChanged = true;
					OnPropertyChanged("Position2x");
				}
			}
		}
		public bool Position2xChanged(){ return _Position2xChanged; }

		[DataColumn(ColIndex=6, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  Position2y{  
			get { 
                return this._Position2y;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Position2y != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Position2y", this._Position2y, value); }
                    EntityChanged = true;
					this._Position2y = value;
					this._Position2yChanged = true;
					OnPropertyChanged("Position2y");
				}
			}
		}
		public bool Position2yChanged(){ return _Position2yChanged; }

		[DataColumn(ColIndex=7, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  Position3x{  
			get { 
                return this._Position3x;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Position3x != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Position3x", this._Position3x, value); }
                    EntityChanged = true;
					this._Position3x = value;
					this._Position3xChanged = true;
					OnPropertyChanged("Position3x");
				}
			}
		}
		public bool Position3xChanged(){ return _Position3xChanged; }

		[DataColumn(ColIndex=8, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  Position3y{  
			get { 
                return this._Position3y;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Position3y != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Position3y", this._Position3y, value); }
                    EntityChanged = true;
					this._Position3y = value;
					this._Position3yChanged = true;
					OnPropertyChanged("Position3y");
				}
			}
		}
		public bool Position3yChanged(){ return _Position3yChanged; }

		[DataColumn(ColIndex=9, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  Position4x{  
			get { 
                return this._Position4x;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Position4x != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Position4x", this._Position4x, value); }
                    EntityChanged = true;
					this._Position4x = value;
					this._Position4xChanged = true;
					OnPropertyChanged("Position4x");
				}
			}
		}
		public bool Position4xChanged(){ return _Position4xChanged; }

		[DataColumn(ColIndex=10, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  Position4y{  
			get { 
                return this._Position4y;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Position4y != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Position4y", this._Position4y, value); }
                    EntityChanged = true;
					this._Position4y = value;
					this._Position4yChanged = true;
					OnPropertyChanged("Position4y");
				}
			}
		}
		public bool Position4yChanged(){ return _Position4yChanged; }

		/// <summary>
		/// AbsolutePan, AbsoluteTilt, AbsoluteZoom and AbsoluteFocus occupy columns 11 to 14 and
		/// use the same setter pattern.
		/// </summary>
		[DataColumn(ColIndex=11, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  AbsolutePan{  
			get { 
                return this._AbsolutePan;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._AbsolutePan != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("AbsolutePan", this._AbsolutePan, value); }
                    EntityChanged = true;
					this._AbsolutePan = value;
					this._AbsolutePanChanged = true;
					OnPropertyChanged("AbsolutePan");
				}
			}
		}
		public bool AbsolutePanChanged(){ return _AbsolutePanChanged; }

		[DataColumn(ColIndex=12, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  AbsoluteTilt{  
			get { 
                return this._AbsoluteTilt;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._AbsoluteTilt != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("AbsoluteTilt", this._AbsoluteTilt, value); }
                    EntityChanged = true;
					this._AbsoluteTilt = value;
					this._AbsoluteTiltChanged = true;
					OnPropertyChanged("AbsoluteTilt");
				}
			}
		}
		public bool AbsoluteTiltChanged(){ return _AbsoluteTiltChanged; }

		[DataColumn(ColIndex=13, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  AbsoluteZoom{  
			get { 
                return this._AbsoluteZoom;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._AbsoluteZoom != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("AbsoluteZoom", this._AbsoluteZoom, value); }
                    EntityChanged = true;
					this._AbsoluteZoom = value;
					this._AbsoluteZoomChanged = true;
					OnPropertyChanged("AbsoluteZoom");
				}
			}
		}
		public bool AbsoluteZoomChanged(){ return _AbsoluteZoomChanged; }

		[DataColumn(ColIndex=14, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public int  AbsoluteFocus{  
			get { 
                return this._AbsoluteFocus;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._AbsoluteFocus != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("AbsoluteFocus", this._AbsoluteFocus, value); }
                    EntityChanged = true;
					this._AbsoluteFocus = value;
					this._AbsoluteFocusChanged = true;
					OnPropertyChanged("AbsoluteFocus");
				}
			}
		}
		public bool AbsoluteFocusChanged(){ return _AbsoluteFocusChanged; }

		/// <summary>
		/// Stored as a Bit column. LoadFromDataReader reads it through Convert.ToBoolean, and
		/// GetObjectData writes it only when it is true.
		/// </summary>
		[DataColumn(ColIndex=15, SqlDataType=System.Data.SqlDbType.Bit, AllowNull=true)]
		public bool  IsCenterCoordinates{  
			get { 
                return this._IsCenterCoordinates;
			}
			set {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._IsCenterCoordinates != value) { 
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("IsCenterCoordinates", this._IsCenterCoordinates, value); }
                    EntityChanged = true;
					this._IsCenterCoordinates = value;
					this._IsCenterCoordinatesChanged = true;
					OnPropertyChanged("IsCenterCoordinates");
				}
			}
		}
		public bool IsCenterCoordinatesChanged(){ return _IsCenterCoordinatesChanged; }

        [ForeignKey("RecognitionAreaLineID", typeof(RecognitionIgnoreLine))]
		public SortedBindingList<RecognitionIgnoreLine> RecognitionIgnoreLines {
			get {
				DateTime updatedTime = this._RecognitionIgnoreLinesUpdatedTime;
				// The child list is rebuilt by filtering the store's whole RecognitionIgnoreLine
				// list on its RecognitionAreaLineID field. This happens only when a DataStore
				// exists, this line has a positive ID, and CheckEntityChangedTime allows it. A new
				// line with ID 0 keeps returning its current list.
				if ((DataStore != null) && (this._RecognitionAreaLineID > 0) && this.CheckEntityChangedTime<RecognitionIgnoreLine>(ref updatedTime)) {
					this._RecognitionIgnoreLines = DataStore.GetEntityList<RecognitionIgnoreLine>().Filter(EntityField.RecognitionIgnoreLine_RecognitionAreaLineID, this._RecognitionAreaLineID);
					this._RecognitionIgnoreLinesUpdatedTime = updatedTime;
                }
				return _RecognitionIgnoreLines;
			}
			set {
				// Replacing the list sets no flag, raises no event and leaves the refresh time
				// alone, so a later getter call may still replace the list from DataStore.
				this._RecognitionIgnoreLines = value;
			}
		}

        public override bool AreFieldsEqual(object obj, bool includeCustomFields) {
			// Compares all sixteen column values, including the ID, and ignores the cached parent
			// and the child list. Null, or an object that is not a RecognitionAreaLine, gives
			// false.
			RecognitionAreaLine other = obj as RecognitionAreaLine;
            if (other != null) {
                if ((this.RecognitionAreaLineID == other.RecognitionAreaLineID) &&
                    (this.RecognitionAreaSettingID == other.RecognitionAreaSettingID) &&
                    (this.PresetNo == other.PresetNo) &&
                    (this.Position1x == other.Position1x) &&
                    (this.Position1y == other.Position1y) &&
                    (this.Position2x == other.Position2x) &&
                    (this.Position2y == other.Position2y) &&
                    (this.Position3x == other.Position3x) &&
                    (this.Position3y == other.Position3y) &&
                    (this.Position4x == other.Position4x) &&
                    (this.Position4y == other.Position4y) &&
                    (this.AbsolutePan == other.AbsolutePan) &&
                    (this.AbsoluteTilt == other.AbsoluteTilt) &&
                    (this.AbsoluteZoom == other.AbsoluteZoom) &&
                    (this.AbsoluteFocus == other.AbsoluteFocus) &&
                    (this.IsCenterCoordinates == other.IsCenterCoordinates)) {
                        // Custom fields are compared only when the caller asks for them, and only
                        // after every generated column has matched.
                        return includeCustomFields ? this.AreCustomFieldsEqual(obj) : true;
                    } else { return false; }
            } else { return false; }
        }
    }
}
