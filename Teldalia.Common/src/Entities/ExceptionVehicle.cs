/*
 * Maps one row of the ExceptionVehicles table onto an entity that loads from a data reader,
 * serializes and tracks edits. The row holds a registration number, its registration time, a
 * vehicle type name and a description, keyed by an identity integer. Every setter follows one
 * sequence: IsEditable check, skip if equal, record the old and new value when tracking is on,
 * mark EntityChanged and the field's flag, then raise PropertyChanged. Strings start as
 * string.Empty, and both serialization and reader loading treat empty or DBNull text as that
 * default. The type has no related entities, so its refresh reset only calls the custom hook.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("ExceptionVehicles")]
    public partial class ExceptionVehicle : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
    {
        public const string TypeName = "ExceptionVehicle";
        /// <summary>
        /// Column lengths, equal to the FieldLength values on the RegistrationNumber,
        /// VehicleTypeName and Description attributes.
        /// </summary>
        public const int MaxLengthRegistrationNumber = 20;
        public const int MaxLengthVehicleTypeName = 50;
        public const int MaxLengthDescription = 255;

        #region Constructors & Deserialization Constructors
        public ExceptionVehicle()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Writes fields directly, so construction sets no change flags and raises no events.
        /// </summary>
        public ExceptionVehicle(string __RegistrationNumber, DateTime __RegistrationDateTime, string __VehicleTypeName, string __Description)
        {
            CustomConstructor();
            _RegistrationNumber = __RegistrationNumber;
            _RegistrationDateTime = __RegistrationDateTime;
            _VehicleTypeName = __VehicleTypeName;
            _Description = __Description;
        }

        public ExceptionVehicle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Collected into a dictionary so that each optional entry can be tested by name. Text
            // equal to string.Empty and a zero key are never written, so a missing entry leaves
            // the field at its initializer value.
            System.Collections.Generic.Dictionary<string, object> entries = new System.Collections.Generic.Dictionary<string, object>();
            foreach (System.Runtime.Serialization.SerializationEntry entry in info)
            {
                entries[entry.Name] = entry.Value;
            }
            // Each field has its own try, so an entry that fails conversion leaves just that field
            // at its default.
            try
            {
                if (entries.ContainsKey("ExceptionVehicleID"))
                {
                    _ExceptionVehicleID = (int)Convert.ChangeType(entries["ExceptionVehicleID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("RegistrationNumber"))
                {
                    _RegistrationNumber = (string)Convert.ChangeType(entries["RegistrationNumber"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("RegistrationDateTime"))
                {
                    // GetObjectData writes RegistrationDateTime unconditionally, so this entry is
                    // present even when its value is DateTime.MinValue.
                    _RegistrationDateTime = (System.DateTime)Convert.ChangeType(entries["RegistrationDateTime"], typeof(System.DateTime));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("VehicleTypeName"))
                {
                    _VehicleTypeName = (string)Convert.ChangeType(entries["VehicleTypeName"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("Description"))
                {
                    _Description = (string)Convert.ChangeType(entries["Description"], typeof(string));
                }
            }
            catch { }

            // Custom data is restored first, then all flags are cleared, then EntityChanged is set
            // to the stored value. The object ends with no per-field flags but keeps the
            // entity-level state it had when serialized. EntityChanged is read without a key
            // check; GetObjectData always writes it.
            RestoreCustomObjectData(entries);
            ResetChangeFlags();
            this.EntityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Writes fields to serialization info
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (_ExceptionVehicleID != default(int))
            {
                info.AddValue("ExceptionVehicleID", _ExceptionVehicleID);
            }
            // Empty text is omitted. On restore, a missing entry leaves the string.Empty
            // initializer, so an empty value round-trips unchanged.
            if (_RegistrationNumber != string.Empty)
            {
                info.AddValue("RegistrationNumber", _RegistrationNumber);
            }
            // Written on every call, unlike the other fields, which are skipped at their default.
            info.AddValue("RegistrationDateTime", _RegistrationDateTime);
            if (_VehicleTypeName != string.Empty)
            {
                info.AddValue("VehicleTypeName", _VehicleTypeName);
            }
            if (_Description != string.Empty)
            {
                info.AddValue("Description", _Description);
            }

            info.AddValue("EntityChanged", this.EntityChanged);
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Reads go straight to the fields, so loading sets no flags and raises no events. Each
        /// column is in its own try, so a missing column keeps the field's prior value.
        /// RegistrationNumber has no DBNull test, so a DBNull there fails the cast and the current
        /// value stays.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _ExceptionVehicleID = (int)dr["ExceptionVehicleID"];
            }
            catch { }
            try
            {
                _RegistrationNumber = (string)dr["RegistrationNumber"];
            }
            catch { }
            try
            {
                // DBNull and the SQL Server datetime minimum both become DateTime.MinValue, so a
                // row holding either loads the same value as an unset field.
                _RegistrationDateTime = dr["RegistrationDateTime"] != System.DBNull.Value &&
                (DateTime)dr["RegistrationDateTime"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value ? (DateTime)dr["RegistrationDateTime"] : DateTime.MinValue;
            }
            catch { }
            try
            {
                // Nullable text columns map DBNull to string.Empty, matching the field
                // initializers and the empty-string checks in GetObjectData.
                _VehicleTypeName = (dr["VehicleTypeName"] == System.DBNull.Value)?string.Empty:(string)dr["VehicleTypeName"];
            }
            catch { }
            try
            {
                _Description = (dr["Description"] == System.DBNull.Value)?string.Empty:(string)dr["Description"];
            }
            catch { }

            this.CustomLoadFromReader();
        }

        #endregion

        /// <summary>
        /// No foreign keys here, so there are no refresh times of its own to reset.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }

        public override EntityType EntityType
        {
            get { return EntityType.ExceptionVehicle; }
        }


        [DataColumn(
            ColIndex = 0,
            SqlDataType = System.Data.SqlDbType.Int,
            AllowNull = false,
            IsPrimaryKey = true,
            IsIdentity = true)]
        public int ExceptionVehicleID
        {
            get { return _ExceptionVehicleID; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                if (_ExceptionVehicleID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ExceptionVehicleID", _ExceptionVehicleID, value);
                    }
                    EntityChanged = true;
                    _ExceptionVehicleID = value;
                    _ExceptionVehicleIDChanged = true;
                    OnPropertyChanged("ExceptionVehicleID");
                }
            }
        }
        private int _ExceptionVehicleID;
        private bool _ExceptionVehicleIDChanged;
        public bool ExceptionVehicleIDChanged()
        {
            return _ExceptionVehicleIDChanged;
        }

        /// <summary>
        /// Overrideable function to expose the Id of the object
        /// </summary>
        public override int ID
        {
            get
            {
                return _ExceptionVehicleID;
            }
            // Accepts a value only while the key is zero or negative. For example, a new record
            // with key 0 can take 12 and raise OnIdChanged(12), but changing 12 to 13 throws. It
            // writes the field directly and does not itself check IsEditable, track the change or
            // set ExceptionVehicleIDChanged.
            set
            {
                if (_ExceptionVehicleID <= 0)
                {
                    _ExceptionVehicleID = value;
                    this.OnIdChanged(value);
                }
                else
                {
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "ExceptionVehicle", "attempt to change ID value");
                }
            }
        }

        [DataColumn(
            ColIndex = 1,
            SqlDataType = System.Data.SqlDbType.NVarChar,
            AllowNull = false,
            FieldLength = 20)]
        public string RegistrationNumber
        {
            get { return _RegistrationNumber; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                // String equality here is ordinal and case-sensitive, so changing only the letter
                // case still counts as a change.
                if (_RegistrationNumber != value)
                {
                    // Tracking is called before assignment, so it receives the old value.
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("RegistrationNumber", _RegistrationNumber, value); }
                    this.EntityChanged = true;
                    _RegistrationNumber = value;
                    _RegistrationNumberChanged = true;
                    OnPropertyChanged("RegistrationNumber");
                }
            }
        }
        private string _RegistrationNumber = string.Empty;

        private bool _RegistrationNumberChanged;
        public bool RegistrationNumberChanged()
        {
            return _RegistrationNumberChanged;
        }

        [DataColumn(
            ColIndex = 2,
            SqlDataType = System.Data.SqlDbType.DateTime,
            AllowNull = false)]
        public DateTime RegistrationDateTime
        {
            get { return _RegistrationDateTime; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                // DateTime equality compares ticks only. Two values with the same ticks but a
                // different Kind count as equal and raise nothing.
                if (_RegistrationDateTime != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RegistrationDateTime", _RegistrationDateTime, value);
                    }
                    EntityChanged = true;
                    _RegistrationDateTime = value;
                    _RegistrationDateTimeChanged = true;
                    OnPropertyChanged("RegistrationDateTime");
                }
            }
        }
        private DateTime _RegistrationDateTime;
        private bool _RegistrationDateTimeChanged;
        public bool RegistrationDateTimeChanged()
        {
            return _RegistrationDateTimeChanged;
        }

        [DataColumn(
            ColIndex = 3,
            SqlDataType = System.Data.SqlDbType.NVarChar,
            AllowNull = true,
            FieldLength = 50)]
        public string VehicleTypeName
        {
            get { return _VehicleTypeName; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                // A null value differs from string.Empty here, so assigning null to an empty field
                // counts as a change and sets the flag.
                if (_VehicleTypeName != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("VehicleTypeName", _VehicleTypeName, value); }
                    this.EntityChanged = true;
                    _VehicleTypeName = value;
                    _VehicleTypeNameChanged = true;
                    OnPropertyChanged("VehicleTypeName");
                }
            }
        }
        private string _VehicleTypeName = string.Empty;

        private bool _VehicleTypeNameChanged;
        public bool VehicleTypeNameChanged()
        {
            return _VehicleTypeNameChanged;
        }

        [DataColumn(
            ColIndex = 4,
            SqlDataType = System.Data.SqlDbType.NVarChar,
            AllowNull = true,
            FieldLength = 255)]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                // As with VehicleTypeName, null and string.Empty are treated as different values.
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("Description", _Description, value); }
                    this.EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _Description = string.Empty;

        private bool _DescriptionChanged;
        public bool DescriptionChanged()
        {
            return _DescriptionChanged;
        }


        public ExceptionVehicle Clone()
        {
            return (ExceptionVehicle)base.Clone();
        }

        /// <summary>
        /// Clears the five generated flags and EntityChanged, then the custom flags. The
        /// deserialization constructor calls it before putting EntityChanged back.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _ExceptionVehicleIDChanged = false;
            _RegistrationNumberChanged = false;
            _RegistrationDateTimeChanged = false;
            _VehicleTypeNameChanged = false;
            _DescriptionChanged = false;
        }

        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            ExceptionVehicle entity = obj as ExceptionVehicle;
            if (entity != null)
            {
                // All five columns, including the key, are compared: strings by ordinal,
                // case-sensitive equality and the date by ticks. A null or other-typed argument
                // gives false, and custom fields count only when includeCustomFields is true.
                if (
                    ExceptionVehicleID == entity.ExceptionVehicleID &&
                    RegistrationNumber == entity.RegistrationNumber &&
                    RegistrationDateTime == entity.RegistrationDateTime &&
                    VehicleTypeName == entity.VehicleTypeName &&
                    Description == entity.Description)
                {
                    if (!includeCustomFields) return true;
                    return (AreCustomFieldsEqual(obj));
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
