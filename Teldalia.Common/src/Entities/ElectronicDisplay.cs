/*
 * Holds one row of the ElectronicDisplays table: a dwell time and five slots, each with a room
 * message, a message type and a color option, plus a cached list of the auxiliary devices that
 * refer to it by ElectronicDisplayID. Values come in through the constructors, LoadFromDataReader
 * for a database row, or the serialization constructor that reads what GetObjectData writes. All
 * of these write the backing fields directly and bypass the setters. Later edits go through the
 * property setters, which reject edits on a non-editable item, pass the old and new value to field
 * tracking when it is on, set EntityChanged and a per-field flag, and raise PropertyChanged.
 * ResetChangeFlags clears those flags, and the Custom... hooks are called at construction, load,
 * serialization, reset and comparison so extra data can take part.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SqlTypes;

using Teldalia;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    // Electronic Display Recipe Entity
    [Serializable]
    [TableName("ElectronicDisplays")]
    public class ElectronicDisplay : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        /// <summary>
        /// Name string for this entity type, kept beside the EntityType override further down.
        /// </summary>
        public const string TypeName = "ElectronicDisplay";
        /// <summary>
        /// The 255 limits match the FieldLength=255 on the NVarChar column attributes of the
        /// message and color properties; the setters do not check string length against them.
        /// </summary>
        public const int MaxLengthRoomMessage1 = 255;
        public const int MaxLengthRoomMessage2 = 255;
        public const int MaxLengthRoomMessage3 = 255;
        public const int MaxLengthRoomMessage4 = 255;
        public const int MaxLengthRoomMessage5 = 255;
        public const int MaxLengthColorOption1 = 255;
        public const int MaxLengthColorOption2 = 255;
        public const int MaxLengthColorOption3 = 255;
        public const int MaxLengthColorOption4 = 255;
        public const int MaxLengthColorOption5 = 255;

        #region Declarations
        /// <summary>
        /// Each backing field has a ...Changed flag beside it. Only a setter that stores a
        /// different value raises the flag, ResetChangeFlags clears it, and the matching
        /// ...Changed() method reports it.
        /// </summary>
        private int _ElectronicDisplayID;
        private bool _ElectronicDisplayIDChanged;
        private int _DwellTime;
        private bool _DwellTimeChanged;
        /// <summary>
        /// String fields start as string.Empty. LoadFromDataReader also writes string.Empty for a
        /// NULL column, and GetObjectData skips string.Empty, so an empty string is the common "no
        /// value" state.
        /// </summary>
        private String _RoomMessage1 = string.Empty;
        private bool _RoomMessage1Changed;
        private String _RoomMessage2 = string.Empty;
        private bool _RoomMessage2Changed;
        private String _RoomMessage3 = string.Empty;
        private bool _RoomMessage3Changed;
        private String _RoomMessage4 = string.Empty;
        private bool _RoomMessage4Changed;
        private String _RoomMessage5 = string.Empty;
        private bool _RoomMessage5Changed;
        /// <summary>
        /// Stored in Int columns (SqlDbType.Int on MessageType1 to MessageType5), so the database
        /// holds 0, 1 or 2. Ordinary (0) is used for a new instance, a null constructor argument
        /// and a NULL column.
        /// </summary>
        public enum RoomMessageType
        {
            Ordinary = 0,
            Publicize = 1,
            Recognition = 2
        }
        private RoomMessageType _MessageType1;
        private bool _MessageType1Changed;
        private RoomMessageType _MessageType2;
        private bool _MessageType2Changed;
        private RoomMessageType _MessageType3;
        private bool _MessageType3Changed;
        private RoomMessageType _MessageType4;
        private bool _MessageType4Changed;
        private RoomMessageType _MessageType5;
        private bool _MessageType5Changed;
        private String _ColorOption1 = string.Empty;
        private bool _ColorOption1Changed;
        private String _ColorOption2 = string.Empty;
        private bool _ColorOption2Changed;
        private String _ColorOption3 = string.Empty;
        private bool _ColorOption3Changed;
        private String _ColorOption4 = string.Empty;
        private bool _ColorOption4Changed;
        private String _ColorOption5 = string.Empty;
        private bool _ColorOption5Changed;
        /// <summary>
        /// Left out of serialization, and GetObjectData does not write it either. A deserialized
        /// instance gets its device list only through the AuxiliaryDevices getter's reload from the
        /// DataStore.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<AuxiliaryDevice> _AuxiliaryDevices = new SortedBindingList<AuxiliaryDevice>();
        /// <summary>
        /// Time of the last reload of _AuxiliaryDevices, MinValue before any reload. The getter
        /// hands a copy of it to CheckEntityChangedTime to decide whether to fetch again.
        /// </summary>
        private DateTime _AuxiliaryDevicesUpdatedTime = DateTime.MinValue;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its declared default (0, string.Empty, Ordinary), apart from
        /// whatever CustomConstructor sets.
        /// </summary>
        public ElectronicDisplay()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Constructor using all values
        /// </summary>
        public ElectronicDisplay(
            Nullable<Int32> __DwellTime, 
            String __RoomMessage1, 
            String __RoomMessage2, 
            String __RoomMessage3, 
            String __RoomMessage4, 
            String __RoomMessage5, 
            Nullable<ElectronicDisplay.RoomMessageType> __MessageType1, 
            Nullable<ElectronicDisplay.RoomMessageType> __MessageType2, 
            Nullable<ElectronicDisplay.RoomMessageType> __MessageType3, 
            Nullable<ElectronicDisplay.RoomMessageType> __MessageType4, 
            Nullable<ElectronicDisplay.RoomMessageType> __MessageType5, 
            String __ColorOption1, 
            String __ColorOption2, 
            String __ColorOption3, 
            String __ColorOption4, 
            String __ColorOption5)
        {
            // CustomConstructor runs first, so if it sets any of these fields, the argument values
            // assigned below replace them.
            CustomConstructor();
            // A null dwell time becomes 0 and a null message type becomes Ordinary. String
            // arguments are stored as passed, so a null message or color stays null rather than
            // string.Empty. Fields are written directly, so no change flags, tracking or
            // PropertyChanged events result.
            _DwellTime = __DwellTime ?? 0;
            _RoomMessage1 = __RoomMessage1;
            _RoomMessage2 = __RoomMessage2;
            _RoomMessage3 = __RoomMessage3;
            _RoomMessage4 = __RoomMessage4;
            _RoomMessage5 = __RoomMessage5;
            _MessageType1 = __MessageType1 ?? default(ElectronicDisplay.RoomMessageType);
            _MessageType2 = __MessageType2 ?? default(ElectronicDisplay.RoomMessageType);
            _MessageType3 = __MessageType3 ?? default(ElectronicDisplay.RoomMessageType);
            _MessageType4 = __MessageType4 ?? default(ElectronicDisplay.RoomMessageType);
            _MessageType5 = __MessageType5 ?? default(ElectronicDisplay.RoomMessageType);
            _ColorOption1 = __ColorOption1;
            _ColorOption2 = __ColorOption2;
            _ColorOption3 = __ColorOption3;
            _ColorOption4 = __ColorOption4;
            _ColorOption5 = __ColorOption5;
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>		
        public ElectronicDisplay (SerializationInfo info, StreamingContext context)
        {
	        // Reset the property value using the GetValue method.
	        Dictionary<String, object> values = new Dictionary<String, object>();
            // Copies all entries into a dictionary so each field can test for its own key.
            // GetObjectData leaves out zero and empty values, so missing keys are normal input.
            foreach (SerializationEntry entry in info)
            {
                values[entry.Name] = entry.Value;
            }
            // Each field is read in its own try block. A missing key or a value that
            // Convert.ChangeType cannot convert leaves that field at its default while the others
            // still load. Example: an instance with DwellTime 0 has no DwellTime entry, so
            // _DwellTime stays 0.
            try
            {
                if (values.ContainsKey("ElectronicDisplayID")) { _ElectronicDisplayID = (int)Convert.ChangeType(values["ElectronicDisplayID"], typeof(int)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("DwellTime")) { _DwellTime = (int)Convert.ChangeType(values["DwellTime"], typeof(int)); }
            }
            catch { }
            try
            {
                // A null entry passes through ChangeType as null, so a message serialized as null
                // comes back as null, not string.Empty.
                if (values.ContainsKey("RoomMessage1")) { _RoomMessage1 = (String)Convert.ChangeType(values["RoomMessage1"], typeof(String)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("RoomMessage2")) { _RoomMessage2 = (String)Convert.ChangeType(values["RoomMessage2"], typeof(String)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("RoomMessage3")) { _RoomMessage3 = (String)Convert.ChangeType(values["RoomMessage3"], typeof(String)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("RoomMessage4")) { _RoomMessage4 = (String)Convert.ChangeType(values["RoomMessage4"], typeof(String)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("RoomMessage5")) { _RoomMessage5 = (String)Convert.ChangeType(values["RoomMessage5"], typeof(String)); }
            }
            catch { }
            try
            {
                // GetObjectData always adds all five message types, so these keys are expected in
                // its output, even when the value is Ordinary.
                if (values.ContainsKey("MessageType1")) { _MessageType1 = (RoomMessageType)Convert.ChangeType(values["MessageType1"], typeof(RoomMessageType)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("MessageType2")) { _MessageType2 = (RoomMessageType)Convert.ChangeType(values["MessageType2"], typeof(RoomMessageType)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("MessageType3")) { _MessageType3 = (RoomMessageType)Convert.ChangeType(values["MessageType3"], typeof(RoomMessageType)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("MessageType4")) { _MessageType4 = (RoomMessageType)Convert.ChangeType(values["MessageType4"], typeof(RoomMessageType)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("MessageType5")) { _MessageType5 = (RoomMessageType)Convert.ChangeType(values["MessageType5"], typeof(RoomMessageType)); }
            }
            catch { }
            try
            {
                // Color options follow the same rule as room messages: an absent key leaves
                // string.Empty.
                if (values.ContainsKey("ColorOption1")) { _ColorOption1 = (String)Convert.ChangeType(values["ColorOption1"], typeof(String)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("ColorOption2")) { _ColorOption2 = (String)Convert.ChangeType(values["ColorOption2"], typeof(String)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("ColorOption3")) { _ColorOption3 = (String)Convert.ChangeType(values["ColorOption3"], typeof(String)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("ColorOption4")) { _ColorOption4 = (String)Convert.ChangeType(values["ColorOption4"], typeof(String)); }
            }
            catch { }
            try
            {
                if (values.ContainsKey("ColorOption5")) { _ColorOption5 = (String)Convert.ChangeType(values["ColorOption5"], typeof(String)); }
            }
            catch { }

           	// RestoreCustomObjectData gets the whole dictionary, so values that
           	// GetCustomObjectData added to the same SerializationInfo are available to it after
           	// the standard fields are set.
           	RestoreCustomObjectData(values);
            // This runs after the restore, so a freshly deserialized instance reports no changed
            // fields, whatever EntityChanged is restored to below.
            ResetChangeFlags();
            // This key is read without a ContainsKey check. GetObjectData always writes it, so a
            // stream produced by that method has it.
            this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        #endregion
        
        #region Serialization methods
        
        /// <summary>
        /// ISerializable GetObjectData implementation
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero numbers and empty strings are skipped. The serialization constructor leaves
            // missing keys at the same defaults, so these values still round-trip. Example:
            // RoomMessage2 = "" writes nothing and comes back as string.Empty. A null string is
            // not equal to string.Empty and is written.
            if (_ElectronicDisplayID != 0) { info.AddValue("ElectronicDisplayID", _ElectronicDisplayID); }
            if (_DwellTime != 0) { info.AddValue("DwellTime", _DwellTime); }
            if (_RoomMessage1 != string.Empty) { info.AddValue("RoomMessage1", _RoomMessage1); }
            if (_RoomMessage2 != string.Empty) { info.AddValue("RoomMessage2", _RoomMessage2); }
            if (_RoomMessage3 != string.Empty) { info.AddValue("RoomMessage3", _RoomMessage3); }
            if (_RoomMessage4 != string.Empty) { info.AddValue("RoomMessage4", _RoomMessage4); }
            if (_RoomMessage5 != string.Empty) { info.AddValue("RoomMessage5", _RoomMessage5); }
            // Message types are written unconditionally, Ordinary included.
            info.AddValue("MessageType1", _MessageType1);
            info.AddValue("MessageType2", _MessageType2);
            info.AddValue("MessageType3", _MessageType3);
            info.AddValue("MessageType4", _MessageType4);
            info.AddValue("MessageType5", _MessageType5);
            if (_ColorOption1 != string.Empty) { info.AddValue("ColorOption1", _ColorOption1); }
            if (_ColorOption2 != string.Empty) { info.AddValue("ColorOption2", _ColorOption2); }
            if (_ColorOption3 != string.Empty) { info.AddValue("ColorOption3", _ColorOption3); }
            if (_ColorOption4 != string.Empty) { info.AddValue("ColorOption4", _ColorOption4); }
            if (_ColorOption5 != string.Empty) { info.AddValue("ColorOption5", _ColorOption5); }            
            // Always written. The serialization constructor restores it after clearing the
            // per-field flags, so a dirty instance arrives still dirty but with every ...Changed()
            // returning false.
            info.AddValue("EntityChanged", this.EntityChanged);
     		// Custom values share this SerializationInfo with the standard fields.
     		// SerializationInfo.AddValue rejects a duplicate name, so custom names must differ
     		// from the ones above.
     		GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Reads one row by column name into the backing fields and bypasses the setters, so no
        /// change flags, tracking or PropertyChanged result. CustomLoadFromReader runs only after
        /// all standard columns are read.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // The ID column is declared non-null, so there is no DBNull branch. As with every
            // column here, a missing column or a failed cast is swallowed and the field keeps its
            // previous value.
            try { _ElectronicDisplayID = (int)dr["ElectronicDisplayID"]; }
            catch { }
            // A NULL column maps to the same value a new instance has: 0 here, string.Empty for
            // text and Ordinary for message types.
            try { _DwellTime = ((dr["DwellTime"] == DBNull.Value) ? 0 : (int)dr["DwellTime"]); }
            catch { }
            try { _RoomMessage1 = ((dr["RoomMessage1"] == DBNull.Value) ? string.Empty : (String)dr["RoomMessage1"]); }
            catch { }
            try { _RoomMessage2 = ((dr["RoomMessage2"] == DBNull.Value) ? string.Empty : (String)dr["RoomMessage2"]); }
            catch { }
            try { _RoomMessage3 = ((dr["RoomMessage3"] == DBNull.Value) ? string.Empty : (String)dr["RoomMessage3"]); }
            catch { }
            try { _RoomMessage4 = ((dr["RoomMessage4"] == DBNull.Value) ? string.Empty : (String)dr["RoomMessage4"]); }
            catch { }
            try { _RoomMessage5 = ((dr["RoomMessage5"] == DBNull.Value) ? string.Empty : (String)dr["RoomMessage5"]); }
            catch { }
            // The cast unboxes the column value straight to the enum, which works when the reader
            // returns an Int32. A value of another type fails the cast, and the catch keeps the
            // old value.
            try { _MessageType1 = ((dr["MessageType1"] == DBNull.Value) ? RoomMessageType.Ordinary : (RoomMessageType)dr["MessageType1"]); }
            catch { }
            try { _MessageType2 = ((dr["MessageType2"] == DBNull.Value) ? RoomMessageType.Ordinary : (RoomMessageType)dr["MessageType2"]); }
            catch { }
            try { _MessageType3 = ((dr["MessageType3"] == DBNull.Value) ? RoomMessageType.Ordinary : (RoomMessageType)dr["MessageType3"]); }
            catch { }
            try { _MessageType4 = ((dr["MessageType4"] == DBNull.Value) ? RoomMessageType.Ordinary : (RoomMessageType)dr["MessageType4"]); }
            catch { }
            try { _MessageType5 = ((dr["MessageType5"] == DBNull.Value) ? RoomMessageType.Ordinary : (RoomMessageType)dr["MessageType5"]); }
            catch { }
            // Color columns are handled like the room-message columns: NULL becomes string.Empty.
            try { _ColorOption1 = ((dr["ColorOption1"] == DBNull.Value) ? string.Empty : (String)dr["ColorOption1"]); }
            catch { }
            try { _ColorOption2 = ((dr["ColorOption2"] == DBNull.Value) ? string.Empty : (String)dr["ColorOption2"]); }
            catch { }
            try { _ColorOption3 = ((dr["ColorOption3"] == DBNull.Value) ? string.Empty : (String)dr["ColorOption3"]); }
            catch { }
            try { _ColorOption4 = ((dr["ColorOption4"] == DBNull.Value) ? string.Empty : (String)dr["ColorOption4"]); }
            catch { }
            try { _ColorOption5 = ((dr["ColorOption5"] == DBNull.Value) ? string.Empty : (String)dr["ColorOption5"]); }
            catch { }

            // Runs after the standard fields, so the custom load step can read their new values.
            CustomLoadFromReader();
        }

        #endregion
        
        #region Entity methods

        /// <summary>
        /// Used to reset the LastUpdatedTime of all "Get Related" properties or lists. 
        /// This method is meant so that the structure can be housed in the DataStore, 
        /// and the DataStore's cached RecipeStructures can be reset before pulling out the
        /// RecipeStructure. 
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            // Hands off entirely to the custom hook; this method does not change
            // _AuxiliaryDevicesUpdatedTime.
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// ID value used to uniquely identify this entity.
        /// </summary>
        public override int ID
        { 
            get { return _ElectronicDisplayID; }
            set
            {
                // The ID can be assigned only while it is 0 or negative; after that any assignment
                // throws, even one with the same value. Example: ID 0, set 42, stores 42 and calls
                // OnIdChanged(42); a later set to 42 or 43 throws InvalidRequestException. Unlike
                // the ElectronicDisplayID setter, this path skips the IsEditable check, the change
                // flag and PropertyChanged.
                if (_ElectronicDisplayID <= 0)
                {
                    _ElectronicDisplayID = value;
                    this.OnIdChanged(value);
                }
                else
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ElectronicDisplay", "attempt to change ID value");
            }

        }
        
        /// <summary>
        /// EntityType identifies the entity for insert into a shared cache and for access in the
        /// DataStore and its aggregates
        /// </summary>
        public override EntityType EntityType { get { return EntityType.ElectronicDisplay;} }

        /// <summary>
        /// Clone a new instance of ElectronicDisplay from this instance
        /// </summary>
        public new ElectronicDisplay Clone()
        {
            // Create a copy of this instance
            object obj = base.Clone();
            // base.Clone decides how deep the copy is; this only casts the result to the derived
            // type. Because the method is declared new, a call through a base-typed reference runs
            // the base Clone instead.
            return (ElectronicDisplay)obj;
        }

        /// <summary>
        /// Resets the change flags of this entity and its custom fields
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Clears this class's flags and EntityChanged first, then lets the custom hook clear
            // its own flags.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Called by ResetChangeFlags
        /// </summary>
        new private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with every per-field flag, so after a reset the
            // entity reports no pending changes. The method is declared new and private, so it
            // hides any base member of that name and is called here only from ResetChangeFlags.
            EntityChanged = false;
            _ElectronicDisplayIDChanged = false;
            _DwellTimeChanged = false;
            _RoomMessage1Changed = false;
            _RoomMessage2Changed = false;
            _RoomMessage3Changed = false;
            _RoomMessage4Changed = false;
            _RoomMessage5Changed = false;
            _MessageType1Changed = false;
            _MessageType2Changed = false;
            _MessageType3Changed = false;
            _MessageType4Changed = false;
            _MessageType5Changed = false;
            _ColorOption1Changed = false;
            _ColorOption2Changed = false;
            _ColorOption3Changed = false;
            _ColorOption4Changed = false;
            _ColorOption5Changed = false;
        }

        /// <summary>
        /// Returns true if members are equall to those object members. Excludes base members.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // A null argument or an object of another type returns false.
            ElectronicDisplay entity = obj as ElectronicDisplay;
            if (entity != null)
            {
                // The ID is part of the comparison, so two rows with the same content but
                // different IDs are unequal. Strings compare by value with ==, so null and
                // string.Empty count as different.
                if (
                    this.ElectronicDisplayID == entity.ElectronicDisplayID && 
                    this.DwellTime == entity.DwellTime && 
                    this.RoomMessage1 == entity.RoomMessage1 && 
                    this.RoomMessage2 == entity.RoomMessage2 && 
                    this.RoomMessage3 == entity.RoomMessage3 && 
                    this.RoomMessage4 == entity.RoomMessage4 && 
                    this.RoomMessage5 == entity.RoomMessage5 && 
                    this.MessageType1 == entity.MessageType1 && 
                    this.MessageType2 == entity.MessageType2 && 
                    this.MessageType3 == entity.MessageType3 && 
                    this.MessageType4 == entity.MessageType4 && 
                    this.MessageType5 == entity.MessageType5 && 
                    this.ColorOption1 == entity.ColorOption1 && 
                    this.ColorOption2 == entity.ColorOption2 && 
                    this.ColorOption3 == entity.ColorOption3 && 
                    this.ColorOption4 == entity.ColorOption4 && 
                    this.ColorOption5 == entity.ColorOption5 )
                {
                    // Custom fields are compared only when asked for, and only after every
                    // standard field has matched.
                    if (!includeCustomFields)
                        return true;
                    else
                        return AreCustomFieldsEqual(obj);
                }
                else return false;
            }
            else return false;
        }

        #endregion

        #region Field methods
        
        /// <summary>
        /// Identifies the table column of ElectronicDisplayID which is the primary key for this
        /// entity.
        /// </summary>
        [DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
        public int ElectronicDisplayID
        {
            get { return _ElectronicDisplayID; }
            set
            {
                // The editable check comes before the equality test, so on a non-editable item
                // even assigning the current value throws.
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Assigning the value already held does nothing: no tracking, no EntityChanged, no
                // flag and no event.
                if (_ElectronicDisplayID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        // Tracking is called before the field is overwritten because it is passed
                        // the old value.
                        TrackFieldValueChange("ElectronicDisplayID", _ElectronicDisplayID, value);
                    }
                    // Unlike the ID property, this setter can replace an ID that is already
                    // positive, and it does mark the entity as changed.
                    EntityChanged = true;
                    _ElectronicDisplayID = value;
                    _ElectronicDisplayIDChanged = true;
                    // The event is raised after the field and the flags are updated, so handlers
                    // see the new value.
                    OnPropertyChanged("ElectronicDisplayID");
                }
            }
        }
        /// <summary>
        /// Stays true after any real change until ResetChangeFlags, even if the field is later set
        /// back to its original value.
        /// </summary>
        public bool ElectronicDisplayIDChanged() { return _ElectronicDisplayIDChanged; }

        /// <summary>
        /// Identifies the table column of DwellTime 
        /// </summary>
        [DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int DwellTime
        {
            get { return _DwellTime; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same sequence as ElectronicDisplayID: editable check, skip when unchanged, track
                // old and new, mark dirty, set the flag, notify. No range check is made, so zero
                // and negative dwell times are stored as given.
                if (_DwellTime != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DwellTime", _DwellTime, value);
                    }
                    EntityChanged = true;
                    _DwellTime = value;
                    _DwellTimeChanged = true;
                    OnPropertyChanged("DwellTime");
                }
            }
        }
        public bool DwellTimeChanged() { return _DwellTimeChanged; }

        /// <summary>
        /// Identifies the table column of RoomMessage1 
        /// </summary>
        [DataColumn(ColIndex=2, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string RoomMessage1
        {
            get { return _RoomMessage1; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // String != compares by value. Changing null to string.Empty counts as a change
                // and sets the flag.
                if (_RoomMessage1 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RoomMessage1", _RoomMessage1, value);
                    }
                    // Setters only ever set EntityChanged to true; only ResetChangeFlags sets it
                    // back to false.
                    EntityChanged = true;
                    _RoomMessage1 = value;
                    _RoomMessage1Changed = true;
                    OnPropertyChanged("RoomMessage1");
                }
            }
        }
        public bool RoomMessage1Changed() { return _RoomMessage1Changed; }

        /// <summary>
        /// Identifies the table column of RoomMessage2 
        /// </summary>
        [DataColumn(ColIndex=3, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string RoomMessage2
        {
            get { return _RoomMessage2; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as RoomMessage1; message length is not checked against
                // MaxLengthRoomMessage2 here.
                if (_RoomMessage2 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RoomMessage2", _RoomMessage2, value);
                    }
                    EntityChanged = true;
                    _RoomMessage2 = value;
                    _RoomMessage2Changed = true;
                    OnPropertyChanged("RoomMessage2");
                }
            }
        }
        public bool RoomMessage2Changed() { return _RoomMessage2Changed; }

        /// <summary>
        /// Identifies the table column of RoomMessage3 
        /// </summary>
        [DataColumn(ColIndex=4, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string RoomMessage3
        {
            get { return _RoomMessage3; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Each message slot has its own flag, so a change here leaves the other slots'
                // ...Changed() results unchanged.
                if (_RoomMessage3 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RoomMessage3", _RoomMessage3, value);
                    }
                    EntityChanged = true;
                    _RoomMessage3 = value;
                    _RoomMessage3Changed = true;
                    OnPropertyChanged("RoomMessage3");
                }
            }
        }
        public bool RoomMessage3Changed() { return _RoomMessage3Changed; }

        /// <summary>
        /// Identifies the table column of RoomMessage4 
        /// </summary>
        [DataColumn(ColIndex=5, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string RoomMessage4
        {
            get { return _RoomMessage4; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Editing this slot has no effect on MessageType4 or ColorOption4; the three
                // fields of a slot are tracked independently.
                if (_RoomMessage4 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RoomMessage4", _RoomMessage4, value);
                    }
                    EntityChanged = true;
                    _RoomMessage4 = value;
                    _RoomMessage4Changed = true;
                    OnPropertyChanged("RoomMessage4");
                }
            }
        }
        public bool RoomMessage4Changed() { return _RoomMessage4Changed; }

        /// <summary>
        /// Identifies the table column of RoomMessage5 
        /// </summary>
        [DataColumn(ColIndex=6, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string RoomMessage5
        {
            get { return _RoomMessage5; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as the other room messages; PropertyChanged carries this property's
                // exact name.
                if (_RoomMessage5 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RoomMessage5", _RoomMessage5, value);
                    }
                    EntityChanged = true;
                    _RoomMessage5 = value;
                    _RoomMessage5Changed = true;
                    OnPropertyChanged("RoomMessage5");
                }
            }
        }
        public bool RoomMessage5Changed() { return _RoomMessage5Changed; }

        /// <summary>
        /// Identifies the table column of MessageType1 
        /// </summary>
        [DataColumn(ColIndex=7, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public RoomMessageType MessageType1
        {
            get { return _MessageType1; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Enums compare by their underlying value. Any integer cast to RoomMessageType is
                // accepted here, including values other than 0, 1 and 2.
                if (_MessageType1 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MessageType1", _MessageType1, value);
                    }
                    EntityChanged = true;
                    _MessageType1 = value;
                    _MessageType1Changed = true;
                    OnPropertyChanged("MessageType1");
                }
            }
        }
        public bool MessageType1Changed() { return _MessageType1Changed; }

        /// <summary>
        /// Identifies the table column of MessageType2 
        /// </summary>
        [DataColumn(ColIndex=8, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public RoomMessageType MessageType2
        {
            get { return _MessageType2; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as MessageType1; setting the value a new instance already has
                // (Ordinary) does nothing.
                if (_MessageType2 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MessageType2", _MessageType2, value);
                    }
                    EntityChanged = true;
                    _MessageType2 = value;
                    _MessageType2Changed = true;
                    OnPropertyChanged("MessageType2");
                }
            }
        }
        public bool MessageType2Changed() { return _MessageType2Changed; }

        /// <summary>
        /// Identifies the table column of MessageType3 
        /// </summary>
        [DataColumn(ColIndex=9, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public RoomMessageType MessageType3
        {
            get { return _MessageType3; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as MessageType1, with its own flag and event name.
                if (_MessageType3 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MessageType3", _MessageType3, value);
                    }
                    EntityChanged = true;
                    _MessageType3 = value;
                    _MessageType3Changed = true;
                    OnPropertyChanged("MessageType3");
                }
            }
        }
        public bool MessageType3Changed() { return _MessageType3Changed; }

        /// <summary>
        /// Identifies the table column of MessageType4 
        /// </summary>
        [DataColumn(ColIndex=10, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public RoomMessageType MessageType4
        {
            get { return _MessageType4; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as MessageType1, with its own flag and event name.
                if (_MessageType4 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MessageType4", _MessageType4, value);
                    }
                    EntityChanged = true;
                    _MessageType4 = value;
                    _MessageType4Changed = true;
                    OnPropertyChanged("MessageType4");
                }
            }
        }
        public bool MessageType4Changed() { return _MessageType4Changed; }

        /// <summary>
        /// Identifies the table column of MessageType5 
        /// </summary>
        [DataColumn(ColIndex=11, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public RoomMessageType MessageType5
        {
            get { return _MessageType5; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as MessageType1, with its own flag and event name.
                if (_MessageType5 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MessageType5", _MessageType5, value);
                    }
                    EntityChanged = true;
                    _MessageType5 = value;
                    _MessageType5Changed = true;
                    OnPropertyChanged("MessageType5");
                }
            }
        }
        public bool MessageType5Changed() { return _MessageType5Changed; }

        /// <summary>
        /// Identifies the table column of ColorOption1 
        /// </summary>
        [DataColumn(ColIndex=12, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string ColorOption1
        {
            get { return _ColorOption1; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Color options are free strings; their format is not checked, and neither is
                // MaxLengthColorOption1.
                if (_ColorOption1 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ColorOption1", _ColorOption1, value);
                    }
                    EntityChanged = true;
                    _ColorOption1 = value;
                    _ColorOption1Changed = true;
                    OnPropertyChanged("ColorOption1");
                }
            }
        }
        public bool ColorOption1Changed() { return _ColorOption1Changed; }

        /// <summary>
        /// Identifies the table column of ColorOption2 
        /// </summary>
        [DataColumn(ColIndex=13, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string ColorOption2
        {
            get { return _ColorOption2; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as ColorOption1.
                if (_ColorOption2 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ColorOption2", _ColorOption2, value);
                    }
                    EntityChanged = true;
                    _ColorOption2 = value;
                    _ColorOption2Changed = true;
                    OnPropertyChanged("ColorOption2");
                }
            }
        }
        public bool ColorOption2Changed() { return _ColorOption2Changed; }

        /// <summary>
        /// Identifies the table column of ColorOption3 
        /// </summary>
        [DataColumn(ColIndex=14, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string ColorOption3
        {
            get { return _ColorOption3; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as ColorOption1.
                if (_ColorOption3 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ColorOption3", _ColorOption3, value);
                    }
                    EntityChanged = true;
                    _ColorOption3 = value;
                    _ColorOption3Changed = true;
                    OnPropertyChanged("ColorOption3");
                }
            }
        }
        public bool ColorOption3Changed() { return _ColorOption3Changed; }

        /// <summary>
        /// Identifies the table column of ColorOption4 
        /// </summary>
        [DataColumn(ColIndex=15, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string ColorOption4
        {
            get { return _ColorOption4; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as ColorOption1.
                if (_ColorOption4 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ColorOption4", _ColorOption4, value);
                    }
                    EntityChanged = true;
                    _ColorOption4 = value;
                    _ColorOption4Changed = true;
                    OnPropertyChanged("ColorOption4");
                }
            }
        }
        public bool ColorOption4Changed() { return _ColorOption4Changed; }

        /// <summary>
        /// Identifies the table column of ColorOption5 
        /// </summary>
        [DataColumn(ColIndex=16, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
        public string ColorOption5
        {
            get { return _ColorOption5; }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");

                // Same pattern as ColorOption1; this is the last standard column (ColIndex 16).
                if (_ColorOption5 != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ColorOption5", _ColorOption5, value);
                    }
                    EntityChanged = true;
                    _ColorOption5 = value;
                    _ColorOption5Changed = true;
                    OnPropertyChanged("ColorOption5");
                }
            }
        }
        /// <summary>
        /// Like the other ...Changed() methods, this reads the flag that only ResetChangeFlags
        /// clears.
        /// </summary>
        public bool ColorOption5Changed() { return _ColorOption5Changed; }

        #region Related Entity Listings

        /// <summary>
        /// Identifies list of AuxiliaryDevices related to this instance through ElectronicDisplayID
        /// </summary>
        [ForeignKey("ElectronicDisplayID", typeof(AuxiliaryDevice))]
        public SortedBindingList<AuxiliaryDevice> AuxiliaryDevices
        {
            get 
            {
                // Works on a copy of the timestamp, which CheckEntityChangedTime may move forward
                // through ref; the field itself is updated only after a successful reload.
                DateTime ts = _AuxiliaryDevicesUpdatedTime;
                // Reloads only when a DataStore is attached, this entity has a positive ID, and
                // CheckEntityChangedTime returns true. A new entity with ID 0 therefore never
                // reloads.
                if (this.DataStore != null && _ElectronicDisplayID > 0 && CheckEntityChangedTime<AuxiliaryDevice>(ref ts)) 
                {
                    // The list is the DataStore's AuxiliaryDevice list filtered on
                    // AuxiliaryDevice_ElectronicDisplayID equal to this entity's ID.
                    this._AuxiliaryDevices = this.DataStore.GetEntityList<AuxiliaryDevice>().Filter(Teldalia.Common.Entities.EntityField.AuxiliaryDevice_ElectronicDisplayID, _ElectronicDisplayID);
                    // Stored only after the fetch and filter succeed, so if either throws, the old
                    // time is kept and the next read tries again.
                    this._AuxiliaryDevicesUpdatedTime = ts;
                }
                // Otherwise the cached list is returned. It stays the empty list from the field
                // initializer until a reload happens or the setter assigns one.
                return _AuxiliaryDevices; 
            }
            // The setter replaces the list but leaves the timestamp as it is, so a later reload in
            // the getter can replace an assigned list.
            set{ _AuxiliaryDevices = value; }
        }

        #endregion
        #endregion
    }

}
