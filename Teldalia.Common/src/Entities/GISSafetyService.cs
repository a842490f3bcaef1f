/*
 * Maps one row of the GISSafetyServices table to an in-memory entity with 27 columns, each held in
 * a private field next to a bool flag recording whether it was edited. Values come in four ways:
 * the argument constructor and LoadFromDataReader write the fields directly and mark nothing as
 * edited. The serialization constructor does the same and then clears the flags.
 * DataSetForGISSOSSearchResult goes through the property setters and so marks every column it
 * changes. GetObjectData writes the fields back out, omitting defaults that the reading
 * constructor then restores by absence. The related GISSafetyState object is found by key through
 * the DataStore and cached with a refresh timestamp that key changes and ResetRelatedRefreshTimes
 * clear. The class also acts as a tree node labelled by its emergency number.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Teldalia.Common;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Data;
    using Teldalia.Common.Generic;
    using Teldalia.Common.Client;

    /// <summary>
    /// Serializable together with the ISerializable implementation makes formatters call
    /// GetObjectData to write an instance and the (SerializationInfo, StreamingContext) constructor
    /// to read one; TableName names the table that the DataColumn attributes below describe.
    /// </summary>
    [Serializable, TableName("GISSafetyServices"), LogTable]
    public class GISSafetyService : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, ISerializable,
      ITeldaliaTreeNode
    {
        #region { Commons Const}

        public const string TypeName = "GISSafetyService";

        /// <summary>
        /// Length limits mirroring the FieldLength given in the matching DataColumn attributes (30
        /// or 100); no setter in this class compares a value against them, and Notes has neither a
        /// constant nor a FieldLength.
        /// </summary>
        public const int MaxLengthSOSEmergencyNumber = 30;

        public const int MaxLengthSOSTerminalNumber = 30;

        public const int MaxLengthSOSUserName = 30;

        public const int MaxLengthSOSGroup = 30;

        public const int MaxLengthSOSFirstAddress = 100;

        public const int MaxLengthSOSSecondAddress = 100;

        public const int MaxLengthSOSNewAddress = 100;

        public const int MaxLengthParentName = 30;

        public const int MaxLengthParentContactNumber = 30;

        public const int MaxLengthSOSOperator = 30;

        public const int MaxLengthSOSLocationCity = 30;

        public const int MaxLengthSOSLocationGu = 30;

        public const int MaxLengthSOSLocationDong = 30;

        public const int MaxLengthInformationLink = 100;
        #endregion
        #region { Constructors }
        /// <summary>
        /// CustomConstructor is the only step, so a new instance starts with the field
        /// initializers: String.Empty strings, zero numbers, false flags, DateTime.MinValue times
        /// and key 0, which the ID setter reads as not yet assigned.
        /// </summary>
        public GISSafetyService()
        {
            this.CustomConstructor();
        }

        /// <summary>
        /// Writes the backing fields directly instead of going through the properties, so no
        /// IsEditable check, change tracking, EntityChanged or PropertyChanged event happens, and
        /// GISSafetyServiceID is left at 0. Null nullable arguments become the type default through
        /// GetValueOrDefault: a null __SOSYearOfBirth stores 0 and a null __SOSCallTime stores
        /// DateTime.MinValue. Null string arguments are stored as null, not as String.Empty.
        /// </summary>
        public GISSafetyService(System.String __SOSEmergencyNumber, System.String __SOSTerminalNumber, System.Nullable<System.DateTime> __SOSCallTime, System.String __SOSUserName, System.Nullable<System.Boolean> __SOSUserSex, System.Nullable<System.Int32> __SOSYearOfBirth, System.String __SOSGroup, System.String __SOSFirstAddress, System.String __SOSSecondAddress, System.String __SOSNewAddress, System.Nullable<System.Boolean> __IsMountainOfAddress, System.String __ParentName, System.String __ParentContactNumber, System.Nullable<System.Double> __SOSLatitude, System.Nullable<System.Double> __SOSLongitude, System.Nullable<System.Double> __SOSAltitude, System.String __SOSOperator, System.Nullable<System.DateTime> __SOSResultTime, System.String __SOSLocationCity, System.String __SOSLocationGu, System.String __SOSLocationDong, System.Nullable<System.Int32> __SOSAddressBunji, System.Nullable<System.Int32> __SOSAddressHo, System.String __InformationLink, System.String __Notes, System.Nullable<System.Int32> __GISSafetyStateID)
        {
            // Runs before the assignments below, so anything CustomConstructor puts into these
            // fields is overwritten by the arguments.
            CustomConstructor();
            this._SOSEmergencyNumber = __SOSEmergencyNumber;
            this._SOSTerminalNumber = __SOSTerminalNumber;
            this._SOSCallTime = __SOSCallTime.GetValueOrDefault();
            this._SOSUserName = __SOSUserName;
            this._SOSUserSex = __SOSUserSex.GetValueOrDefault();
            this._SOSYearOfBirth = __SOSYearOfBirth.GetValueOrDefault();
            this._SOSGroup = __SOSGroup;
            this._SOSFirstAddress = __SOSFirstAddress;
            this._SOSSecondAddress = __SOSSecondAddress;
            this._SOSNewAddress = __SOSNewAddress;
            this._IsMountainOfAddress = __IsMountainOfAddress.GetValueOrDefault();
            this._ParentName = __ParentName;
            this._ParentContactNumber = __ParentContactNumber;
            this._SOSLatitude = __SOSLatitude.GetValueOrDefault();
            this._SOSLongitude = __SOSLongitude.GetValueOrDefault();
            this._SOSAltitude = __SOSAltitude.GetValueOrDefault();
            this._SOSOperator = __SOSOperator;
            this._SOSResultTime = __SOSResultTime.GetValueOrDefault();
            this._SOSLocationCity = __SOSLocationCity;
            this._SOSLocationGu = __SOSLocationGu;
            this._SOSLocationDong = __SOSLocationDong;
            this._SOSAddressBunji = __SOSAddressBunji.GetValueOrDefault();
            this._SOSAddressHo = __SOSAddressHo.GetValueOrDefault();
            this._InformationLink = __InformationLink;
            this._Notes = __Notes;
            this._GISSafetyStateID = __GISSafetyStateID.GetValueOrDefault();
        }

        public GISSafetyService(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo offers only enumeration or typed getters that throw on an unknown
            // name, so all entries are copied into a dictionary first to allow the ContainsKey
            // tests below.
            Dictionary<string, object> items = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                items[entry.Name] = entry.Value;
            }

            // Each field has its own try block: a value that Convert.ChangeType cannot convert
            // leaves that field at its initializer and the remaining fields are still read.
            // Because GetObjectData omits defaults, an absent key is the normal way an empty
            // string, 0 or false arrives; for example SOSYearOfBirth 0 is never written and simply
            // stays 0 here.
            try
            {
                // The primary key is restored straight into the field, so the ID setter's
                // once-only guard and OnIdChanged are not involved.
                if (items.ContainsKey("GISSafetyServiceID")) this._GISSafetyServiceID = (System.Int32)Convert.ChangeType(items["GISSafetyServiceID"], typeof(System.Int32));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSEmergencyNumber")) this._SOSEmergencyNumber = (System.String)Convert.ChangeType(items["SOSEmergencyNumber"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSTerminalNumber")) this._SOSTerminalNumber = (System.String)Convert.ChangeType(items["SOSTerminalNumber"], typeof(System.String));
            }
            catch { }

            try
            {
                // SOSCallTime is always present in the stream, because GetObjectData writes both
                // DateTime fields without a condition.
                if (items.ContainsKey("SOSCallTime")) this._SOSCallTime = (System.DateTime)Convert.ChangeType(items["SOSCallTime"], typeof(System.DateTime));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSUserName")) this._SOSUserName = (System.String)Convert.ChangeType(items["SOSUserName"], typeof(System.String));
            }
            catch { }

            try
            {
                // ChangeType to Boolean also accepts numbers and the strings True or False, so a
                // stream carrying 1 restores true.
                if (items.ContainsKey("SOSUserSex")) this._SOSUserSex = (System.Boolean)Convert.ChangeType(items["SOSUserSex"], typeof(System.Boolean));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSYearOfBirth")) this._SOSYearOfBirth = (System.Int32)Convert.ChangeType(items["SOSYearOfBirth"], typeof(System.Int32));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSGroup")) this._SOSGroup = (System.String)Convert.ChangeType(items["SOSGroup"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSFirstAddress")) this._SOSFirstAddress = (System.String)Convert.ChangeType(items["SOSFirstAddress"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSSecondAddress")) this._SOSSecondAddress = (System.String)Convert.ChangeType(items["SOSSecondAddress"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSNewAddress")) this._SOSNewAddress = (System.String)Convert.ChangeType(items["SOSNewAddress"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("IsMountainOfAddress")) this._IsMountainOfAddress = (System.Boolean)Convert.ChangeType(items["IsMountainOfAddress"], typeof(System.Boolean));
            }
            catch { }

            try
            {
                if (items.ContainsKey("ParentName")) this._ParentName = (System.String)Convert.ChangeType(items["ParentName"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("ParentContactNumber")) this._ParentContactNumber = (System.String)Convert.ChangeType(items["ParentContactNumber"], typeof(System.String));
            }
            catch { }

            try
            {
                // The three coordinates are written every time, so zero values arrive as real
                // entries rather than as absent keys.
                if (items.ContainsKey("SOSLatitude")) this._SOSLatitude = (System.Double)Convert.ChangeType(items["SOSLatitude"], typeof(System.Double));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSLongitude")) this._SOSLongitude = (System.Double)Convert.ChangeType(items["SOSLongitude"], typeof(System.Double));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSAltitude")) this._SOSAltitude = (System.Double)Convert.ChangeType(items["SOSAltitude"], typeof(System.Double));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSOperator")) this._SOSOperator = (System.String)Convert.ChangeType(items["SOSOperator"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSResultTime")) this._SOSResultTime = (System.DateTime)Convert.ChangeType(items["SOSResultTime"], typeof(System.DateTime));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSLocationCity")) this._SOSLocationCity = (System.String)Convert.ChangeType(items["SOSLocationCity"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSLocationGu")) this._SOSLocationGu = (System.String)Convert.ChangeType(items["SOSLocationGu"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSLocationDong")) this._SOSLocationDong = (System.String)Convert.ChangeType(items["SOSLocationDong"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSAddressBunji")) this._SOSAddressBunji = (System.Int32)Convert.ChangeType(items["SOSAddressBunji"], typeof(System.Int32));
            }
            catch { }

            try
            {
                if (items.ContainsKey("SOSAddressHo")) this._SOSAddressHo = (System.Int32)Convert.ChangeType(items["SOSAddressHo"], typeof(System.Int32));
            }
            catch { }

            try
            {
                if (items.ContainsKey("InformationLink")) this._InformationLink = (System.String)Convert.ChangeType(items["InformationLink"], typeof(System.String));
            }
            catch { }

            try
            {
                if (items.ContainsKey("Notes")) this._Notes = (System.String)Convert.ChangeType(items["Notes"], typeof(System.String));
            }
            catch { }

            try
            {
                // Only the foreign key is restored; the GISSafetyState object is not in the stream
                // and is fetched through the property getter when first read.
                if (items.ContainsKey("GISSafetyStateID")) this._GISSafetyStateID = (System.Int32)Convert.ChangeType(items["GISSafetyStateID"], typeof(System.Int32));
            }
            catch { }

            // Unlike the fields above, this lookup has no ContainsKey test or try block.
            // GetObjectData always writes EntityChanged, so the key is present for streams this
            // class produced; without it the indexer throws KeyNotFoundException.
            bool entityChanged = (bool)Convert.ChangeType(items["EntityChanged"], typeof(bool));

            // Receives the whole dictionary so custom code can read whatever GetCustomObjectData
            // added; it runs after the schema fields, so those are already in place.
            this.RestoreCustomObjectData(items);
            // Clears the per-field flags last, so that nothing assigned during restore counts as a
            // user edit. EntityChanged is reset too, so the value read from the stream is applied
            // again afterwards.
            this.ResetChangeFlags();
            this.EntityChanged = entityChanged;
        }

        #endregion

        #region { ISerializable implementation }
        /// <summary>
        /// Writes each schema field under its property name, skipping strings equal to String.Empty
        /// and numbers or flags equal to 0 or false so the stream stays small; the reading
        /// constructor treats a missing name as that default. A null string is not equal to
        /// String.Empty and so is written with a null value.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key is left out while 0, so an entity without a database key deserializes with
            // ID 0 and can still receive one through ID.
            if (this._GISSafetyServiceID != 0) info.AddValue("GISSafetyServiceID", this._GISSafetyServiceID);
            if (this._SOSEmergencyNumber != String.Empty) info.AddValue("SOSEmergencyNumber", this._SOSEmergencyNumber);
            if (this._SOSTerminalNumber != String.Empty) info.AddValue("SOSTerminalNumber", this._SOSTerminalNumber);
            info.AddValue("SOSCallTime", this._SOSCallTime);
            if (this._SOSUserName != String.Empty) info.AddValue("SOSUserName", this._SOSUserName);
            // Only true is written; false is recovered from the missing entry.
            if (this._SOSUserSex != false) info.AddValue("SOSUserSex", this._SOSUserSex);
            if (this._SOSYearOfBirth != 0) info.AddValue("SOSYearOfBirth", this._SOSYearOfBirth);
            if (this._SOSGroup != String.Empty) info.AddValue("SOSGroup", this._SOSGroup);
            if (this._SOSFirstAddress != String.Empty) info.AddValue("SOSFirstAddress", this._SOSFirstAddress);
            if (this._SOSSecondAddress != String.Empty) info.AddValue("SOSSecondAddress", this._SOSSecondAddress);
            if (this._SOSNewAddress != String.Empty) info.AddValue("SOSNewAddress", this._SOSNewAddress);
            if (this._IsMountainOfAddress != false) info.AddValue("IsMountainOfAddress", this._IsMountainOfAddress);
            if (this._ParentName != String.Empty) info.AddValue("ParentName", this._ParentName);
            if (this._ParentContactNumber != String.Empty) info.AddValue("ParentContactNumber", this._ParentContactNumber);
            info.AddValue("SOSLatitude", this._SOSLatitude);
            info.AddValue("SOSLongitude", this._SOSLongitude);
            info.AddValue("SOSAltitude", this._SOSAltitude);
            if (this._SOSOperator != String.Empty) info.AddValue("SOSOperator", this._SOSOperator);
            info.AddValue("SOSResultTime", this._SOSResultTime);
            if (this._SOSLocationCity != String.Empty) info.AddValue("SOSLocationCity", this._SOSLocationCity);
            if (this._SOSLocationGu != String.Empty) info.AddValue("SOSLocationGu", this._SOSLocationGu);
            if (this._SOSLocationDong != String.Empty) info.AddValue("SOSLocationDong", this._SOSLocationDong);
            if (this._SOSAddressBunji != 0) info.AddValue("SOSAddressBunji", this._SOSAddressBunji);
            if (this._SOSAddressHo != 0) info.AddValue("SOSAddressHo", this._SOSAddressHo);
            if (this._InformationLink != String.Empty) info.AddValue("InformationLink", this._InformationLink);
            if (this._Notes != String.Empty) info.AddValue("Notes", this._Notes);
            if (this._GISSafetyStateID != 0) info.AddValue("GISSafetyStateID", this._GISSafetyStateID);
            // Written unconditionally because the reading constructor looks it up without a
            // ContainsKey test.
            info.AddValue("EntityChanged", this.EntityChanged);
            // Called last so custom entries follow the schema names; any name it adds must differ
            // from those above, since SerializationInfo.AddValue throws on a duplicate name.
            this.GetCustomObjectData(info, context);
        }
        #endregion

        #region { Interface Implementation }

        /// <summary>
        /// Fixed value, the same for every instance of this class.
        /// </summary>
        public override EntityType EntityType
        {
            get
            {
                return EntityType.GISSafetyService;
            }
        }

        /// <summary>
        /// Copies one row into the backing fields, bypassing the setters, so the load raises no
        /// change flags, EntityChanged or events. Each column sits in its own try block. A column
        /// missing from the reader, or one whose CLR type differs from the cast (such as a bigint
        /// where Int32 is cast), throws. The exception is swallowed and that field keeps its
        /// previous value, not a default.
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            // No DBNull test here: a NULL key fails the Int32 cast and the existing key is kept.
            try { this._GISSafetyServiceID = (System.Int32)dr["GISSafetyServiceID"]; }
            catch { }
            // A database NULL becomes String.Empty, matching the field initializers, so a NULL
            // column reads back as String.Empty rather than null.
            try { this._SOSEmergencyNumber = (dr["SOSEmergencyNumber"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSEmergencyNumber"]; }
            catch { }
            try { this._SOSTerminalNumber = (dr["SOSTerminalNumber"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSTerminalNumber"]; }
            catch { }
            // Both database NULL and SQL's smallest datetime value are mapped to
            // DateTime.MinValue, so the two cannot be told apart after loading; any other stored
            // time is kept as is.
            try { this._SOSCallTime = (dr["SOSCallTime"] != DBNull.Value && (System.DateTime)dr["SOSCallTime"] != SqlDateTime.MinValue.Value) ? (System.DateTime)dr["SOSCallTime"] : DateTime.MinValue; }
            catch { }
            try { this._SOSUserName = (dr["SOSUserName"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSUserName"]; }
            catch { }
            // Convert.ToBoolean accepts a bit column as bool and numeric columns as
            // nonzero-is-true; NULL reads as false, so NULL and false look the same afterwards.
            try { this._SOSUserSex = (dr["SOSUserSex"] != DBNull.Value) && Convert.ToBoolean(dr["SOSUserSex"]); }
            catch { }
            try { this._SOSYearOfBirth = (dr["SOSYearOfBirth"] == DBNull.Value) ? 0 : (System.Int32)dr["SOSYearOfBirth"]; }
            catch { }
            try { this._SOSGroup = (dr["SOSGroup"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSGroup"]; }
            catch { }
            try { this._SOSFirstAddress = (dr["SOSFirstAddress"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSFirstAddress"]; }
            catch { }
            try { this._SOSSecondAddress = (dr["SOSSecondAddress"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSSecondAddress"]; }
            catch { }
            try { this._SOSNewAddress = (dr["SOSNewAddress"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSNewAddress"]; }
            catch { }
            try { this._IsMountainOfAddress = (dr["IsMountainOfAddress"] != DBNull.Value) && Convert.ToBoolean(dr["IsMountainOfAddress"]); }
            catch { }
            try { this._ParentName = (dr["ParentName"] == DBNull.Value) ? String.Empty : (System.String)dr["ParentName"]; }
            catch { }
            try { this._ParentContactNumber = (dr["ParentContactNumber"] == DBNull.Value) ? String.Empty : (System.String)dr["ParentContactNumber"]; }
            catch { }
            // NULL coordinates read as 0, the same as a stored 0, and the cast needs a float
            // column that the provider returns as Double.
            try { this._SOSLatitude = (dr["SOSLatitude"] == DBNull.Value) ? 0 : (System.Double)dr["SOSLatitude"]; }
            catch { }
            try { this._SOSLongitude = (dr["SOSLongitude"] == DBNull.Value) ? 0 : (System.Double)dr["SOSLongitude"]; }
            catch { }
            try { this._SOSAltitude = (dr["SOSAltitude"] == DBNull.Value) ? 0 : (System.Double)dr["SOSAltitude"]; }
            catch { }
            try { this._SOSOperator = (dr["SOSOperator"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSOperator"]; }
            catch { }
            // Same NULL and minimum-date folding as SOSCallTime.
            try { this._SOSResultTime = (dr["SOSResultTime"] != DBNull.Value && (System.DateTime)dr["SOSResultTime"] != SqlDateTime.MinValue.Value) ? (System.DateTime)dr["SOSResultTime"] : DateTime.MinValue; }
            catch { }
            try { this._SOSLocationCity = (dr["SOSLocationCity"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSLocationCity"]; }
            catch { }
            try { this._SOSLocationGu = (dr["SOSLocationGu"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSLocationGu"]; }
            catch { }
            try { this._SOSLocationDong = (dr["SOSLocationDong"] == DBNull.Value) ? String.Empty : (System.String)dr["SOSLocationDong"]; }
            catch { }
            // NULL reads as 0, so a stored 0 and NULL are indistinguishable, and GetObjectData
            // will later omit the value.
            try { this._SOSAddressBunji = (dr["SOSAddressBunji"] == DBNull.Value) ? 0 : (System.Int32)dr["SOSAddressBunji"]; }
            catch { }
            try { this._SOSAddressHo = (dr["SOSAddressHo"] == DBNull.Value) ? 0 : (System.Int32)dr["SOSAddressHo"]; }
            catch { }
            try { this._InformationLink = (dr["InformationLink"] == DBNull.Value) ? String.Empty : (System.String)dr["InformationLink"]; }
            catch { }
            try { this._Notes = (dr["Notes"] == DBNull.Value) ? String.Empty : (System.String)dr["Notes"]; }
            catch { }
            // A NULL foreign key becomes 0, which the GISSafetyState getter treats as no related
            // state, because it looks up only positive keys.
            try { this._GISSafetyStateID = (dr["GISSafetyStateID"] == DBNull.Value) ? 0 : (System.Int32)dr["GISSafetyStateID"]; }
            catch { }

            // Runs after every column is read, so custom code sees the loaded values.
            this.CustomLoadFromReader();
        }

        /// <summary>
        /// Sets the timestamp handed to CheckEntityChangedTime back to DateTime.MinValue, the value
        /// it has before any lookup, then lets custom code reset its own related timestamps.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this._GISSafetyStateUpdatedTime = DateTime.MinValue;

            this.ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Primary-key access that overrides the base member. Unlike the GISSafetyServiceID
        /// property, the setter skips IsEditable and change tracking and lets the key be assigned
        /// only while it is 0 or negative.
        /// </summary>
        public override Int32 ID
        {
            get { return this._GISSafetyServiceID; }
            set
            {
                // Example: a new entity with key 0 accepts 57 and calls OnIdChanged(57); a later
                // attempt to set 58, or even 57 again, throws because the stored key is now
                // positive.
                if (this._GISSafetyServiceID <= 0)
                {
                    this._GISSafetyServiceID = value;
                    this.OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "GISSafetyService", "attempt to change ID value");
                }
            }
        }

        #endregion

        #region { ICloneable implementation }

        /// <summary>
        /// Hides the base Clone behind a typed result; the cast throws InvalidCastException if the
        /// base copy is not a GISSafetyService.
        /// </summary>
        public new GISSafetyService Clone()
        {
            return (GISSafetyService)base.Clone();
        }

        #endregion

        #region { Non-Schema Field Helpers }
        /// <summary>
        /// Marks the entity unmodified: the schema flags are cleared first, then the custom hook
        /// clears its own; the values themselves are untouched.
        /// </summary>
        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        /// <summary>
        /// Clears EntityChanged and the 27 per-column flags. A column added to the schema needs its
        /// flag cleared here as well, or its Changed method would stay true after a reset.
        /// </summary>
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;

            this._GISSafetyServiceIDChanged = false;

            this._SOSEmergencyNumberChanged = false;

            this._SOSTerminalNumberChanged = false;

            this._SOSCallTimeChanged = false;

            this._SOSUserNameChanged = false;

            this._SOSUserSexChanged = false;

            this._SOSYearOfBirthChanged = false;

            this._SOSGroupChanged = false;

            this._SOSFirstAddressChanged = false;

            this._SOSSecondAddressChanged = false;

            this._SOSNewAddressChanged = false;

            this._IsMountainOfAddressChanged = false;

            this._ParentNameChanged = false;

            this._ParentContactNumberChanged = false;

            this._SOSLatitudeChanged = false;

            this._SOSLongitudeChanged = false;

            this._SOSAltitudeChanged = false;

            this._SOSOperatorChanged = false;

            this._SOSResultTimeChanged = false;

            this._SOSLocationCityChanged = false;

            this._SOSLocationGuChanged = false;

            this._SOSLocationDongChanged = false;

            this._SOSAddressBunjiChanged = false;

            this._SOSAddressHoChanged = false;

            this._InformationLinkChanged = false;

            this._NotesChanged = false;

            this._GISSafetyStateIDChanged = false;

        }
        #endregion

        #region { Schema Properties }

        #region { GISSafetyServiceID }

        /// <summary>
        /// Backing field for the identity primary key; 0 means no key has been assigned yet, which
        /// is also the state the ID setter requires before it accepts a value.
        /// </summary>
        private Int32 _GISSafetyServiceID = 0;
        private bool _GISSafetyServiceIDChanged = false;

        /// <summary>
        /// IsIdentity marks the key as generated by the database; this property setter has no
        /// once-only guard, unlike ID.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 GISSafetyServiceID
        {
            get { return this._GISSafetyServiceID; }
            set
            {
                // The editability check comes first so a rejected edit changes nothing and raises
                // no event; every column setter in this class follows the same order.
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                // Assigning the current value is a no-op: no tracking, no flag and no event, so
                // repeated writes of the same value do not mark the entity changed.
                if (this._GISSafetyServiceID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        // Called before the field is overwritten so the old value is still
                        // available to pass along with the new one.
                        this.TrackFieldValueChange("GISSafetyServiceID", this._GISSafetyServiceID, value);
                    }

                    // EntityChanged summarises the whole entity while the per-field flag below
                    // records which column moved; both stay set until ResetChangeFlags.
                    this.EntityChanged = true;

                    this._GISSafetyServiceID = value;

                    this._GISSafetyServiceIDChanged = true;

                    // Raised last, after the field and flags are updated, so listeners that read
                    // the property see the new value.
                    this.OnPropertyChanged("GISSafetyServiceID");
                }
            }
        }

        /// <summary>
        /// Returns true once the setter has stored a different value since the last
        /// ResetChangeFlags; loads from a reader or a stream never set it.
        /// </summary>
        public bool GISSafetyServiceIDChanged()
        {
            return this._GISSafetyServiceIDChanged;
        }
        #endregion

        #region { SOSEmergencyNumber }

        /// <summary>
        /// String columns start as String.Empty rather than null, the same value LoadFromDataReader
        /// uses for NULL and GetObjectData leaves out of the stream.
        /// </summary>
        private String _SOSEmergencyNumber = String.Empty;
        private bool _SOSEmergencyNumberChanged = false;

        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String SOSEmergencyNumber
        {
            get { return this._SOSEmergencyNumber; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                // String != is an ordinal comparison, so a change in letter case counts as an
                // edit, and replacing String.Empty with null also counts as one.
                if (this._SOSEmergencyNumber != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSEmergencyNumber", this._SOSEmergencyNumber, value);
                    }

                    this.EntityChanged = true;

                    this._SOSEmergencyNumber = value;

                    this._SOSEmergencyNumberChanged = true;

                    this.OnPropertyChanged("SOSEmergencyNumber");
                }
            }
        }

        public bool SOSEmergencyNumberChanged()
        {
            return this._SOSEmergencyNumberChanged;
        }
        #endregion

        #region { SOSTerminalNumber }

        private String _SOSTerminalNumber = String.Empty;
        private bool _SOSTerminalNumberChanged = false;

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String SOSTerminalNumber
        {
            get { return this._SOSTerminalNumber; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSTerminalNumber != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSTerminalNumber", this._SOSTerminalNumber, value);
                    }

                    this.EntityChanged = true;

                    this._SOSTerminalNumber = value;

                    this._SOSTerminalNumberChanged = true;

                    this.OnPropertyChanged("SOSTerminalNumber");
                }
            }
        }

        public bool SOSTerminalNumberChanged()
        {
            return this._SOSTerminalNumberChanged;
        }
        #endregion

        #region { SOSCallTime }

        /// <summary>
        /// No initializer, so it holds default(DateTime), which equals DateTime.MinValue, the same
        /// marker LoadFromDataReader uses for NULL.
        /// </summary>
        private DateTime _SOSCallTime;
        private bool _SOSCallTimeChanged = false;

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public DateTime SOSCallTime
        {
            get { return this._SOSCallTime; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                // DateTime != compares ticks only, so two values that differ only in Kind count as
                // equal and no change is recorded.
                if (this._SOSCallTime != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSCallTime", this._SOSCallTime, value);
                    }

                    this.EntityChanged = true;

                    this._SOSCallTime = value;

                    this._SOSCallTimeChanged = true;

                    this.OnPropertyChanged("SOSCallTime");
                }
            }
        }

        public bool SOSCallTimeChanged()
        {
            return this._SOSCallTimeChanged;
        }
        #endregion

        #region { SOSUserName }

        private String _SOSUserName = String.Empty;
        private bool _SOSUserNameChanged = false;

        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String SOSUserName
        {
            get { return this._SOSUserName; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSUserName != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSUserName", this._SOSUserName, value);
                    }

                    this.EntityChanged = true;

                    this._SOSUserName = value;

                    this._SOSUserNameChanged = true;

                    this.OnPropertyChanged("SOSUserName");
                }
            }
        }

        public bool SOSUserNameChanged()
        {
            return this._SOSUserNameChanged;
        }
        #endregion

        #region { SOSUserSex }

        /// <summary>
        /// Bit column held as bool; NULL and false both load as false, and
        /// DataSetForGISSOSSearchResult turns this value into the SOSUserSexName label.
        /// </summary>
        private bool _SOSUserSex;
        private bool _SOSUserSexChanged = false;

        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Bit, AllowNull = true)]
        public bool SOSUserSex
        {
            get { return this._SOSUserSex; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSUserSex != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSUserSex", this._SOSUserSex, value);
                    }

                    this.EntityChanged = true;

                    this._SOSUserSex = value;

                    this._SOSUserSexChanged = true;

                    this.OnPropertyChanged("SOSUserSex");
                }
            }
        }

        public bool SOSUserSexChanged()
        {
            return this._SOSUserSexChanged;
        }
        #endregion

        #region { SOSYearOfBirth }

        /// <summary>
        /// NULL and an unset value are both 0 here, and GetObjectData leaves 0 out of the stream.
        /// </summary>
        private Int32 _SOSYearOfBirth;
        private bool _SOSYearOfBirthChanged = false;

        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public Int32 SOSYearOfBirth
        {
            get { return this._SOSYearOfBirth; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSYearOfBirth != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSYearOfBirth", this._SOSYearOfBirth, value);
                    }

                    this.EntityChanged = true;

                    this._SOSYearOfBirth = value;

                    this._SOSYearOfBirthChanged = true;

                    this.OnPropertyChanged("SOSYearOfBirth");
                }
            }
        }

        public bool SOSYearOfBirthChanged()
        {
            return this._SOSYearOfBirthChanged;
        }
        #endregion

        #region { SOSGroup }

        private String _SOSGroup = String.Empty;
        private bool _SOSGroupChanged = false;

        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String SOSGroup
        {
            get { return this._SOSGroup; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSGroup != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSGroup", this._SOSGroup, value);
                    }

                    this.EntityChanged = true;

                    this._SOSGroup = value;

                    this._SOSGroupChanged = true;

                    this.OnPropertyChanged("SOSGroup");
                }
            }
        }

        public bool SOSGroupChanged()
        {
            return this._SOSGroupChanged;
        }
        #endregion

        #region { SOSFirstAddress }

        private String _SOSFirstAddress = String.Empty;
        private bool _SOSFirstAddressChanged = false;

        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public String SOSFirstAddress
        {
            get { return this._SOSFirstAddress; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSFirstAddress != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSFirstAddress", this._SOSFirstAddress, value);
                    }

                    this.EntityChanged = true;

                    this._SOSFirstAddress = value;

                    this._SOSFirstAddressChanged = true;

                    this.OnPropertyChanged("SOSFirstAddress");
                }
            }
        }

        public bool SOSFirstAddressChanged()
        {
            return this._SOSFirstAddressChanged;
        }
        #endregion

        #region { SOSSecondAddress }

        private String _SOSSecondAddress = String.Empty;
        private bool _SOSSecondAddressChanged = false;

        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public String SOSSecondAddress
        {
            get { return this._SOSSecondAddress; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSSecondAddress != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSSecondAddress", this._SOSSecondAddress, value);
                    }

                    this.EntityChanged = true;

                    this._SOSSecondAddress = value;

                    this._SOSSecondAddressChanged = true;

                    this.OnPropertyChanged("SOSSecondAddress");
                }
            }
        }

        public bool SOSSecondAddressChanged()
        {
            return this._SOSSecondAddressChanged;
        }
        #endregion

        #region { SOSNewAddress }

        /// <summary>
        /// DataSetForGISSOSSearchResult never assigns this column, so instances built there keep
        /// String.Empty.
        /// </summary>
        private String _SOSNewAddress = String.Empty;
        private bool _SOSNewAddressChanged = false;

        [DataColumn(ColIndex = 10, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public String SOSNewAddress
        {
            get { return this._SOSNewAddress; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSNewAddress != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSNewAddress", this._SOSNewAddress, value);
                    }

                    this.EntityChanged = true;

                    this._SOSNewAddress = value;

                    this._SOSNewAddressChanged = true;

                    this.OnPropertyChanged("SOSNewAddress");
                }
            }
        }

        public bool SOSNewAddressChanged()
        {
            return this._SOSNewAddressChanged;
        }
        #endregion

        #region { IsMountainOfAddress }

        private bool _IsMountainOfAddress;
        private bool _IsMountainOfAddressChanged = false;

        [DataColumn(ColIndex = 11, SqlDataType = SqlDbType.Bit, AllowNull = true)]
        public bool IsMountainOfAddress
        {
            get { return this._IsMountainOfAddress; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._IsMountainOfAddress != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("IsMountainOfAddress", this._IsMountainOfAddress, value);
                    }

                    this.EntityChanged = true;

                    this._IsMountainOfAddress = value;

                    this._IsMountainOfAddressChanged = true;

                    this.OnPropertyChanged("IsMountainOfAddress");
                }
            }
        }

        public bool IsMountainOfAddressChanged()
        {
            return this._IsMountainOfAddressChanged;
        }
        #endregion

        #region { ParentName }

        private String _ParentName = String.Empty;
        private bool _ParentNameChanged = false;

        [DataColumn(ColIndex = 12, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String ParentName
        {
            get { return this._ParentName; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._ParentName != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("ParentName", this._ParentName, value);
                    }

                    this.EntityChanged = true;

                    this._ParentName = value;

                    this._ParentNameChanged = true;

                    this.OnPropertyChanged("ParentName");
                }
            }
        }

        public bool ParentNameChanged()
        {
            return this._ParentNameChanged;
        }
        #endregion

        #region { ParentContactNumber }

        private String _ParentContactNumber = String.Empty;
        private bool _ParentContactNumberChanged = false;

        [DataColumn(ColIndex = 13, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String ParentContactNumber
        {
            get { return this._ParentContactNumber; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._ParentContactNumber != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("ParentContactNumber", this._ParentContactNumber, value);
                    }

                    this.EntityChanged = true;

                    this._ParentContactNumber = value;

                    this._ParentContactNumberChanged = true;

                    this.OnPropertyChanged("ParentContactNumber");
                }
            }
        }

        public bool ParentContactNumberChanged()
        {
            return this._ParentContactNumberChanged;
        }
        #endregion

        #region { SOSLatitude }

        /// <summary>
        /// Float column held as Double; NULL reads as 0, and the value is always written by
        /// GetObjectData.
        /// </summary>
        private Double _SOSLatitude;
        private bool _SOSLatitudeChanged = false;

        [DataColumn(ColIndex = 14, SqlDataType = SqlDbType.Float, AllowNull = true)]
        public Double SOSLatitude
        {
            get { return this._SOSLatitude; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                // Double != is true whenever either side is NaN, so assigning NaN marks a change
                // even if the field already holds NaN.
                if (this._SOSLatitude != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSLatitude", this._SOSLatitude, value);
                    }

                    this.EntityChanged = true;

                    this._SOSLatitude = value;

                    this._SOSLatitudeChanged = true;

                    this.OnPropertyChanged("SOSLatitude");
                }
            }
        }

        public bool SOSLatitudeChanged()
        {
            return this._SOSLatitudeChanged;
        }
        #endregion

        #region { SOSLongitude }

        private Double _SOSLongitude;
        private bool _SOSLongitudeChanged = false;

        [DataColumn(ColIndex = 15, SqlDataType = SqlDbType.Float, AllowNull = true)]
        public Double SOSLongitude
        {
            get { return this._SOSLongitude; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSLongitude != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSLongitude", this._SOSLongitude, value);
                    }

                    this.EntityChanged = true;

                    this._SOSLongitude = value;

                    this._SOSLongitudeChanged = true;

                    this.OnPropertyChanged("SOSLongitude");
                }
            }
        }

        public bool SOSLongitudeChanged()
        {
            return this._SOSLongitudeChanged;
        }
        #endregion

        #region { SOSAltitude }

        /// <summary>
        /// DataSetForGISSOSSearchResult never assigns this column, so instances built there keep 0.
        /// </summary>
        private Double _SOSAltitude;
        private bool _SOSAltitudeChanged = false;

        [DataColumn(ColIndex = 16, SqlDataType = SqlDbType.Float, AllowNull = true)]
        public Double SOSAltitude
        {
            get { return this._SOSAltitude; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSAltitude != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSAltitude", this._SOSAltitude, value);
                    }

                    this.EntityChanged = true;

                    this._SOSAltitude = value;

                    this._SOSAltitudeChanged = true;

                    this.OnPropertyChanged("SOSAltitude");
                }
            }
        }

        public bool SOSAltitudeChanged()
        {
            return this._SOSAltitudeChanged;
        }
        #endregion

        #region { SOSOperator }

        private String _SOSOperator = String.Empty;
        private bool _SOSOperatorChanged = false;

        [DataColumn(ColIndex = 17, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String SOSOperator
        {
            get { return this._SOSOperator; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSOperator != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSOperator", this._SOSOperator, value);
                    }

                    this.EntityChanged = true;

                    this._SOSOperator = value;

                    this._SOSOperatorChanged = true;

                    this.OnPropertyChanged("SOSOperator");
                }
            }
        }

        public bool SOSOperatorChanged()
        {
            return this._SOSOperatorChanged;
        }
        #endregion

        #region { SOSResultTime }

        /// <summary>
        /// Same DateTime handling as SOSCallTime: DateTime.MinValue stands for both NULL and SQL's
        /// smallest date.
        /// </summary>
        private DateTime _SOSResultTime;
        private bool _SOSResultTimeChanged = false;

        [DataColumn(ColIndex = 18, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public DateTime SOSResultTime
        {
            get { return this._SOSResultTime; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSResultTime != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSResultTime", this._SOSResultTime, value);
                    }

                    this.EntityChanged = true;

                    this._SOSResultTime = value;

                    this._SOSResultTimeChanged = true;

                    this.OnPropertyChanged("SOSResultTime");
                }
            }
        }

        public bool SOSResultTimeChanged()
        {
            return this._SOSResultTimeChanged;
        }
        #endregion

        #region { SOSLocationCity }

        private String _SOSLocationCity = String.Empty;
        private bool _SOSLocationCityChanged = false;

        [DataColumn(ColIndex = 19, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String SOSLocationCity
        {
            get { return this._SOSLocationCity; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSLocationCity != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSLocationCity", this._SOSLocationCity, value);
                    }

                    this.EntityChanged = true;

                    this._SOSLocationCity = value;

                    this._SOSLocationCityChanged = true;

                    this.OnPropertyChanged("SOSLocationCity");
                }
            }
        }

        public bool SOSLocationCityChanged()
        {
            return this._SOSLocationCityChanged;
        }
        #endregion

        #region { SOSLocationGu }

        private String _SOSLocationGu = String.Empty;
        private bool _SOSLocationGuChanged = false;

        [DataColumn(ColIndex = 20, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String SOSLocationGu
        {
            get { return this._SOSLocationGu; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSLocationGu != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSLocationGu", this._SOSLocationGu, value);
                    }

                    this.EntityChanged = true;

                    this._SOSLocationGu = value;

                    this._SOSLocationGuChanged = true;

                    this.OnPropertyChanged("SOSLocationGu");
                }
            }
        }

        public bool SOSLocationGuChanged()
        {
            return this._SOSLocationGuChanged;
        }
        #endregion

        #region { SOSLocationDong }

        private String _SOSLocationDong = String.Empty;
        private bool _SOSLocationDongChanged = false;

        [DataColumn(ColIndex = 21, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
        public String SOSLocationDong
        {
            get { return this._SOSLocationDong; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSLocationDong != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSLocationDong", this._SOSLocationDong, value);
                    }

                    this.EntityChanged = true;

                    this._SOSLocationDong = value;

                    this._SOSLocationDongChanged = true;

                    this.OnPropertyChanged("SOSLocationDong");
                }
            }
        }

        public bool SOSLocationDongChanged()
        {
            return this._SOSLocationDongChanged;
        }
        #endregion

        #region { SOSAddressBunji }

        /// <summary>
        /// Int column where NULL loads as 0, like SOSAddressHo below.
        /// </summary>
        private Int32 _SOSAddressBunji;
        private bool _SOSAddressBunjiChanged = false;

        [DataColumn(ColIndex = 22, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public Int32 SOSAddressBunji
        {
            get { return this._SOSAddressBunji; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSAddressBunji != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSAddressBunji", this._SOSAddressBunji, value);
                    }

                    this.EntityChanged = true;

                    this._SOSAddressBunji = value;

                    this._SOSAddressBunjiChanged = true;

                    this.OnPropertyChanged("SOSAddressBunji");
                }
            }
        }

        public bool SOSAddressBunjiChanged()
        {
            return this._SOSAddressBunjiChanged;
        }
        #endregion

        #region { SOSAddressHo }

        private Int32 _SOSAddressHo;
        private bool _SOSAddressHoChanged = false;

        [DataColumn(ColIndex = 23, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public Int32 SOSAddressHo
        {
            get { return this._SOSAddressHo; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._SOSAddressHo != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("SOSAddressHo", this._SOSAddressHo, value);
                    }

                    this.EntityChanged = true;

                    this._SOSAddressHo = value;

                    this._SOSAddressHoChanged = true;

                    this.OnPropertyChanged("SOSAddressHo");
                }
            }
        }

        public bool SOSAddressHoChanged()
        {
            return this._SOSAddressHoChanged;
        }
        #endregion

        #region { InformationLink }

        private String _InformationLink = String.Empty;
        private bool _InformationLinkChanged = false;

        [DataColumn(ColIndex = 24, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public String InformationLink
        {
            get { return this._InformationLink; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._InformationLink != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("InformationLink", this._InformationLink, value);
                    }

                    this.EntityChanged = true;

                    this._InformationLink = value;

                    this._InformationLinkChanged = true;

                    this.OnPropertyChanged("InformationLink");
                }
            }
        }

        public bool InformationLinkChanged()
        {
            return this._InformationLinkChanged;
        }
        #endregion

        #region { Notes }

        /// <summary>
        /// Unlike the other string columns, the DataColumn attribute gives no FieldLength and there
        /// is no MaxLength constant for it.
        /// </summary>
        private String _Notes = String.Empty;
        private bool _NotesChanged = false;

        [DataColumn(ColIndex = 25, SqlDataType = SqlDbType.NVarChar, AllowNull = true)]
        public String Notes
        {
            get { return this._Notes; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (this._Notes != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("Notes", this._Notes, value);
                    }

                    this.EntityChanged = true;

                    this._Notes = value;

                    this._NotesChanged = true;

                    this.OnPropertyChanged("Notes");
                }
            }
        }

        public bool NotesChanged()
        {
            return this._NotesChanged;
        }
        #endregion

        #region { GISSafetyStateID }

        /// <summary>
        /// Foreign key to GISSafetyState; 0 means no related state and makes the getter skip any
        /// lookup.
        /// </summary>
        private Int32 _GISSafetyStateID = 0;
        private bool _GISSafetyStateIDChanged = false;

        /// <summary>
        /// Cached related object. It is not carried by serialization, only the key is, so after a
        /// round trip the getter must look it up again.
        /// </summary>
        [NonSerialized]
        private GISSafetyState _GISSafetyState;
        /// <summary>
        /// Timestamp of the last lookup, passed by ref to CheckEntityChangedTime; DateTime.MinValue
        /// is its value before any lookup and after every key change.
        /// </summary>
        private System.DateTime _GISSafetyStateUpdatedTime = DateTime.MinValue;

        [DataColumn(ColIndex = 26, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(GISSafetyState), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public Int32 GISSafetyStateID
        {
            get { return this._GISSafetyStateID; }
            set
            {
                if (!IsEditable)
                {
                    throw new System.InvalidOperationException("Can't edit item.");
                }

                // Assigning the same key exits early, so the cached object and timestamp survive
                // repeated writes of one value.
                if (this._GISSafetyStateID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("GISSafetyStateID", this._GISSafetyStateID, value);
                    }

                    this.EntityChanged = true;

                    this._GISSafetyStateID = value;

                    this._GISSafetyStateIDChanged = true;

                    // Resets the refresh timestamp so the next getter call checks the related
                    // object again against the new key.
                    this._GISSafetyStateUpdatedTime = DateTime.MinValue;

                    // With key 0 the getter never looks anything up, so the cached object is
                    // dropped here; otherwise the old object would keep being returned. For a
                    // nonzero key the cached object stays until the getter replaces it.
                    if (value == 0)
                    {
                        this._GISSafetyState = null;
                    }

                    this.OnPropertyChanged("GISSafetyStateID");
                }
            }
        }

        public bool GISSafetyStateIDChanged()
        {
            return this._GISSafetyStateIDChanged;
        }

        [Teldalia.Common.Data.ForeignKey("GISSafetyStateID", typeof(GISSafetyState))]
        public GISSafetyState GISSafetyState
        {
            get
            {
                // Works on a local copy of the timestamp; CheckEntityChangedTime may update it
                // through ref, and it is stored back only after a lookup actually runs.
                DateTime lastUpdatedTime = this._GISSafetyStateUpdatedTime;

                // A lookup needs a DataStore, a positive key and CheckEntityChangedTime returning
                // true; if any of these fails, the cached reference is returned unchanged, which
                // is null on a new instance.
                if (this.DataStore != null && this._GISSafetyStateID > 0 && this.CheckEntityChangedTime<GISSafetyState>(ref lastUpdatedTime))
                {
                    this._GISSafetyState = this.DataStore.FindEntityByID<GISSafetyState>(this._GISSafetyStateID);
                    // The new timestamp is saved with the looked-up object, so the next call
                    // compares against this lookup rather than the earlier one.
                    this._GISSafetyStateUpdatedTime = lastUpdatedTime;
                }

                return this._GISSafetyState;
            }
            // Stores the object, then routes its ID through the GISSafetyStateID setter so
            // editability, change tracking and the timestamp reset apply. Example: assigning a
            // state whose ID is 5 while the key is 3 sets the key to 5 and marks it changed;
            // assigning null sets the key to 0, which clears the cache again.
            set
            {
                this._GISSafetyState = value;
                this.GISSafetyStateID = (value == null) ? 0 : value.ID;
            }
        }

        #endregion

        #endregion

        #region { Equality Comparison }

        /// <summary>
        /// Compares all 27 column values through their getters and stops at the first difference.
        /// GISSafetyState itself is not compared, only its key, so no lookup is triggered. Change
        /// flags and EntityChanged are ignored. Null or an object of another type gives false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            GISSafetyService testObj = obj as GISSafetyService;
            if (testObj != null)
            {
                if (this.GISSafetyServiceID != testObj.GISSafetyServiceID) return false;

                if (this.SOSEmergencyNumber != testObj.SOSEmergencyNumber) return false;

                if (this.SOSTerminalNumber != testObj.SOSTerminalNumber) return false;

                if (this.SOSCallTime != testObj.SOSCallTime) return false;

                if (this.SOSUserName != testObj.SOSUserName) return false;

                if (this.SOSUserSex != testObj.SOSUserSex) return false;

                if (this.SOSYearOfBirth != testObj.SOSYearOfBirth) return false;

                if (this.SOSGroup != testObj.SOSGroup) return false;

                if (this.SOSFirstAddress != testObj.SOSFirstAddress) return false;

                if (this.SOSSecondAddress != testObj.SOSSecondAddress) return false;

                if (this.SOSNewAddress != testObj.SOSNewAddress) return false;

                if (this.IsMountainOfAddress != testObj.IsMountainOfAddress) return false;

                if (this.ParentName != testObj.ParentName) return false;

                if (this.ParentContactNumber != testObj.ParentContactNumber) return false;

                // Double comparison: two NaN values are unequal, so entities holding NaN
                // coordinates never compare equal, even to themselves.
                if (this.SOSLatitude != testObj.SOSLatitude) return false;

                if (this.SOSLongitude != testObj.SOSLongitude) return false;

                if (this.SOSAltitude != testObj.SOSAltitude) return false;

                if (this.SOSOperator != testObj.SOSOperator) return false;

                if (this.SOSResultTime != testObj.SOSResultTime) return false;

                if (this.SOSLocationCity != testObj.SOSLocationCity) return false;

                if (this.SOSLocationGu != testObj.SOSLocationGu) return false;

                if (this.SOSLocationDong != testObj.SOSLocationDong) return false;

                if (this.SOSAddressBunji != testObj.SOSAddressBunji) return false;

                if (this.SOSAddressHo != testObj.SOSAddressHo) return false;

                if (this.InformationLink != testObj.InformationLink) return false;

                if (this.Notes != testObj.Notes) return false;

                if (this.GISSafetyStateID != testObj.GISSafetyStateID) return false;

                // Custom comparison runs only after every schema column has matched, and only when
                // includeCustomFields is true.
                return includeCustomFields ? this.AreCustomFieldsEqual(obj) : true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Builds an instance from one search-result row held as a dictionary keyed by column name.
        /// Unlike LoadFromDataReader it goes through the property setters, so each assignment that
        /// differs from the initial value sets its change flag and EntityChanged and raises
        /// PropertyChanged. If IsEditable is false, the first assignment throws
        /// InvalidOperationException.
        /// </summary>
        public static GISSafetyService DataSetForGISSOSSearchResult(IDataStore dataStore, Dictionary<string, object> eachData)
        {
            GISSafetyService instance = new GISSafetyService();
            instance.GISSafetyServiceID = Convert.ToInt32(eachData["GISSafetyServiceID"]);
            instance.SOSEmergencyNumber = Convert.ToString(eachData["SOSEmergencyNumber"]); 
            instance.SOSTerminalNumber = Convert.ToString(eachData["SOSTerminalNumber"]);
            instance.SOSCallTime = Convert.ToDateTime(eachData["SOSCallTime"]);
            instance.ParentName = Convert.ToString(eachData["ParentName"]);
            instance.SOSUserName = Convert.ToString(eachData["SOSUserName"]);
            instance.InformationLink = Convert.ToString(eachData["InformationLink"]);

            instance.SOSUserSex = Convert.ToBoolean(eachData["SOSUserSex"]);
            instance.SOSYearOfBirth = Convert.ToInt32(eachData["SOSYearOfBirth"]); 
            instance.SOSGroup = Convert.ToString(eachData["SOSGroup"]); 
            instance.SOSLocationCity = Convert.ToString(eachData["SOSLocationCity"]); 
            instance.SOSLocationGu = Convert.ToString(eachData["SOSLocationGu"]); 
            instance.SOSLocationDong = Convert.ToString(eachData["SOSLocationDong"]); 
            instance.IsMountainOfAddress = Convert.ToBoolean(eachData["IsMountainOfAddress"]); 
            instance.SOSAddressBunji = Convert.ToInt32(eachData["SOSAddressBunji"]); 
            instance.SOSAddressHo = Convert.ToInt32(eachData["SOSAddressHo"]); 
            instance.SOSFirstAddress = Convert.ToString(eachData["SOSFirstAddress"]); 
            instance.SOSSecondAddress = Convert.ToString(eachData["SOSSecondAddress"]); 
            instance.ParentContactNumber = Convert.ToString(eachData["ParentContactNumber"]); 
            instance.SOSLatitude = Convert.ToDouble(eachData["SOSLatitude"]); 
            instance.SOSLongitude = Convert.ToDouble(eachData["SOSLongitude"]); 
            instance.SOSResultTime = Convert.ToDateTime(eachData["SOSResultTime"]); 
            instance.Notes = Convert.ToString(eachData["Notes"]); 
            instance.SOSOperator = Convert.ToString(eachData["SOSOperator"]);

            // Goes through the foreign-key setter, which resets the refresh timestamp; with a
            // positive key the related state is fetched later through the DataStore assigned
            // below.
            instance.GISSafetyStateID = Convert.ToInt32(eachData["GISSafetyStateID"]);

            // Derived label: true gives Male and false gives Female, including a false that came
            // from a null dictionary value.
            instance.SOSUserSexName = instance.SOSUserSex ? "Male" : "Female";

            // Assigned last, after all setters have run; the GISSafetyState getter needs it before
            // it can load the related state.
            instance.DataStore = dataStore;

            return instance;
        }

        #region { ITeldaliaTreeNode Implementation }
        /// <summary>
        /// Returns the same value as GetImageType.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.GISSafetyService;
        }

        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.GISSafetyService;
        }

        /// <summary>
        /// Tree label is the emergency number, which is String.Empty for a record without one.
        /// </summary>
        public String DisplayText
        {
            get { return this.SOSEmergencyNumber; }
        }

        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        /// <summary>
        /// Plain storage with no change notification; it is null until a caller assigns a list.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return this.childNodes;
            }
            set
            {
                this.childNodes = value;
            }
        }
         
        /// <summary>
        /// Returns String.Empty when there is no related state; reading GISSafetyState may start a
        /// DataStore lookup, as described on that getter.
        /// </summary>
        public string GISSafetyStateName
        {
            get
            {

                if (this.GISSafetyState == null)
                {
                    return string.Empty;
                }

                return this.GISSafetyState.GISSafetyStateName;
            }
        }

        private string _SOSUserSexName = string.Empty;

        /// <summary>
        /// Not a DataColumn, so it is not loaded from the reader, serialized or compared; in this
        /// class only DataSetForGISSOSSearchResult fills it.
        /// </summary>
        public String SOSUserSexName { get; set; }
        #endregion
    }
}
