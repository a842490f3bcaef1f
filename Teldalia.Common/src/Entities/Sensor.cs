/*
 * Represents one row of the Sensors table as a change-tracked entity that can be loaded from a
 * data reader, binary serialised and compared field by field. Each column property's setter checks
 * IsEditable and records the old and new values when tracking is on. It then sets EntityChanged
 * and its own changed flag, and raises PropertyChanged. The related Device is looked up lazily
 * from DataStore by DeviceID and cached until DeviceID changes or CheckEntityChangedTime reports
 * newer data. SensorStatus combines that device's connection state with two in-memory on flags,
 * which are not database columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Sensors: Sensors
	/// </summary>
	[TableName("Sensors")]
	[Serializable]
	public class Sensor : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "Sensor";

		#region Constructors

		public Sensor()
		{
            // Constructor - Set data to default values
			CustomConstructor();
		}

		/// <summary>
		/// A null ignore-seconds value is stored as 0, the same value LoadFromDataReader uses for a
		/// DBNull in that column.
		/// </summary>
		public Sensor(int __DeviceID, Int32? __SensorIgnoreSeconds)
		{
            // Constructor - Set data to default values
			CustomConstructor();
			_DeviceID = __DeviceID;
			_SensorIgnoreSeconds = (__SensorIgnoreSeconds == null) ? 0 : (Int32)__SensorIgnoreSeconds;
		}

		public override EntityType EntityType { get { return EntityType.Sensor; } }
        #endregion

		#region Binary deserialisation code

		public Sensor(SerializationInfo info, StreamingContext context)
		{
			object val;
			// Entries are copied into a dictionary so each field can be looked up by name. A
			// missing entry leaves the field at its default, which matches GetObjectData omitting
			// zero and false values. Each field is converted in its own try block, so a value that
			// fails Convert.ChangeType leaves only that field at its default.
			Dictionary<string, object> dicInfo = new Dictionary<string, object>();
			foreach (SerializationEntry info1 in info)
			{
				dicInfo[info1.Name] = info1.Value;
			}

			// Deserialisation code for SensorID
			try
			{
				if (dicInfo.ContainsKey("SensorID"))
				{
					val = Convert.ChangeType(dicInfo["SensorID"], typeof(int));
					_SensorID = (int)val;
				}
			}
			catch { }

			// Deserialisation code for DeviceID
			try
			{
				if (dicInfo.ContainsKey("DeviceID"))
				{
					val = Convert.ChangeType(dicInfo["DeviceID"], typeof(int));
					_DeviceID = (int)val;
				}
			}
			catch { }

			// Deserialisation code for SensorIgnoreSeconds
			try
			{
				if (dicInfo.ContainsKey("SensorIgnoreSeconds"))
				{
					val = Convert.ChangeType(dicInfo["SensorIgnoreSeconds"], typeof(int));
					_SensorIgnoreSeconds = (int)val;
				}
			}
			catch { }

			// Deserialisation code for IsDeleted
			try
			{
				if (dicInfo.ContainsKey("IsDeleted"))
				{
					val = Convert.ChangeType(dicInfo["IsDeleted"], typeof(bool));
					_IsDeleted = (bool)val;
				}
			}
			catch { }

            // Enable derived class to customise de-serialisation
            RestoreCustomObjectData(dicInfo);

			// Clears every per-field changed flag, including EntityChanged, which is restored
			// below.
			ResetChangeFlags();
            // TeldaliaBase deserialisation code for EntityChanged
			val = Convert.ChangeType(dicInfo["EntityChanged"], typeof(Boolean));
			// EntityChanged is set last, after ResetChangeFlags has cleared it, so the
			// deserialised copy reports the same changed state as the object that was serialised.
			EntityChanged = (Boolean)val;
        }

		/// <summary>
		/// Only non-default values are written. For example, a sensor with SensorID 7, DeviceID 3,
		/// SensorIgnoreSeconds 0 and IsDeleted false writes SensorID, DeviceID and EntityChanged,
		/// and the deserialising constructor restores the other two as 0 and false. EntityChanged
		/// is written in every case, and custom properties are appended by GetCustomObjectData.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Custom serialisation code for SensorID
			if (_SensorID != 0)
			{
				info.AddValue("SensorID", _SensorID);
			}

			// Custom serialisation code for DeviceID
			if (_DeviceID != 0)
			{
				info.AddValue("DeviceID", _DeviceID);
			}

			// Custom serialisation code for SensorIgnoreSeconds
			if (_SensorIgnoreSeconds != 0)
			{
				info.AddValue("SensorIgnoreSeconds", _SensorIgnoreSeconds);
			}

			// Custom serialisation code for IsDeleted
			if (_IsDeleted != false)
			{
				info.AddValue("IsDeleted", _IsDeleted);
			}
            
            // TeldaliaBase serialisation code for EntityChanged
			info.AddValue("EntityChanged", EntityChanged);

            // Enable derived class to customise serialisation
            GetCustomObjectData(info, context);
		}

		#endregion

		#region Data Reader

		/// <summary>
		/// Each column is read in its own try block, so a missing column or a value of another type
		/// leaves that field unchanged instead of stopping the load. A DBNull ignore-seconds value
		/// becomes 0 and a DBNull IsDeleted becomes false. The change flags are not touched here.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Load data for SensorID
			try { _SensorID = (int)dr["SensorID"]; } catch { }

			// Load data for DeviceID
			try { _DeviceID = (int)dr["DeviceID"]; } catch { }

			// Load data for SensorIgnoreSeconds
			try { _SensorIgnoreSeconds = dr["SensorIgnoreSeconds"] == DBNull.Value ? 0 : (int)dr["SensorIgnoreSeconds"]; } catch { }

			// Load data for IsDeleted
			try { _IsDeleted = (dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"])); } catch { }

			// Enable derived class to customise date loading from a datareader
			CustomLoadFromReader();
		}
		#endregion

		#region Related Data Refresh Times

		/// <summary>
		/// MinValue marks the cached Device as never fetched or due for refetch; the Device getter
		/// passes this time to CheckEntityChangedTime by reference.
		/// </summary>
		private DateTime _DeviceUpdatedTime = DateTime.MinValue;

		/// <summary>
		/// Clearing the time makes the next Device get hand MinValue to CheckEntityChangedTime, so
		/// the related device can be fetched again.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			// Force refresh related data        
			_DeviceUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The ID can be assigned only while it is 0 or negative, as for a new entity receiving its
		/// identity value. Once it is positive, any further set throws InvalidRequestException,
		/// even with the same value. The SensorID property has no such guard.
		/// </summary>
		public override int ID
		{
			get { return _SensorID; }
			set
			{
				if (_SensorID <= 0)
				{
					_SensorID = value;
                    OnIdChanged(value);
                }
                else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Sensor", "attempt to change ID value");
                }
			}
		}
		public Sensor Clone()
		{
            // Return base implementation
            return (Sensor)base.Clone();
        }
		#endregion

		#region Change Control

		/// <summary>
		/// Local flags are cleared before the custom hook runs, so ResetCustomChangeFlags sees
		/// EntityChanged already false.
		/// </summary>
		public override void ResetChangeFlags()
		{
			// Call local implementation first
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		private void _ResetChangeFlags()
		{
			// Reset changed flag values
			EntityChanged = false;
			_SensorIDChanged = false;
			_DeviceIDChanged = false;
			_SensorIgnoreSecondsChanged = false;
			_IsDeletedChanged = false;
		}
		#endregion

		#region Entity Data Access
        #region SensorID

		private int _SensorID;
        private bool _SensorIDChanged;

        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int SensorID
		{
			get { return _SensorID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Assigning the current value does nothing, so neither the changed flags nor
                // PropertyChanged fire.
                if (_SensorID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SensorID", _SensorID, value);
                    EntityChanged = true;
                    _SensorID = value;
                    _SensorIDChanged = true;
                    OnPropertyChanged("SensorID");
                }
            }
		}
        public bool SensorIDChanged() { return _SensorIDChanged; }

        #endregion
        #region DeviceID

        private int _DeviceID;
		private bool _DeviceIDChanged;
        [NonSerialized]
        private Device _Device;
        
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int DeviceID
		{
			get { return _DeviceID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DeviceID", _DeviceID, value);
                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    // Clearing the refresh time makes the next Device get fetch the entity for the
                    // new ID. A zero ID also drops the cached object, because the getter skips the
                    // lookup for IDs of 0 or less and would otherwise keep returning the old
                    // device.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0 ) _Device = null;
                    OnPropertyChanged("DeviceID");
                }
            }
		}
        public bool DeviceIDChanged() { return _DeviceIDChanged; }
		/// <summary>
		/// get the Device if not already retrieved (uses DeviceID to fetch from memory)
		/// </summary>
		/// <value>The Device object that holds the data</value>
		[ForeignKey("DeviceID", typeof(Device))]
		public Device Device
		{
			get
			{
				// The time is copied to a local because CheckEntityChangedTime takes it by
				// reference, and the stored time is updated only after a lookup. With no DataStore
				// or a DeviceID of 0 or less, whatever object is cached or was assigned is
				// returned as it is.
				DateTime du = _DeviceUpdatedTime;
				if (this.DataStore != null && _DeviceID > 0 && this.CheckEntityChangedTime<Device>(ref du))
				{
					_Device = this.DataStore.FindEntityByID<Device>(_DeviceID);
					_DeviceUpdatedTime = du;
				}
				return _Device;
			}
			set
			{
				_Device = value;
				// The DeviceID setter runs after the object is cached and resets the refresh time
				// when the ID differs, so a later get may replace this object with the DataStore
				// copy. Assigning null sets DeviceID to 0, which also clears the cache.
				DeviceID = (value == null) ? 0 : value.ID;
			}
		}

		#endregion
        #region SensorIgnoreSeconds

        private int _SensorIgnoreSeconds;
        private bool _SensorIgnoreSecondsChanged;

        public const int DefaultSensorIgnoreSeconds = 1;
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int SensorIgnoreSeconds
        {
            get { return _SensorIgnoreSeconds; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_SensorIgnoreSeconds != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SensorIgnoreSeconds", _SensorIgnoreSeconds, value);
                    EntityChanged = true;
                    _SensorIgnoreSeconds = value;
                    _SensorIgnoreSecondsChanged = true;
                    OnPropertyChanged("SensorIgnoreSeconds");
                }
            }
        }
        public bool SensorIgnoreSecondsChanged() { return _SensorIgnoreSecondsChanged; }

        #endregion
        #region IsDeleted

        private bool _IsDeleted;
		private bool _IsDeletedChanged;

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(bool), "false")]
        public bool IsDeleted
		{
			get { return _IsDeleted; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged("IsDeleted");
                }
            }
		}
        public bool IsDeletedChanged() { return _IsDeletedChanged; }

        #endregion

		#endregion

        #region Field equality check

		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			Sensor other = obj as Sensor;
			if (other != null)
			{
				// The comparison goes through the public properties. A null or non-Sensor argument
				// returns false, and the custom in-memory fields count only when
				// includeCustomFields is true.
				if (SensorID == other.SensorID && DeviceID == other.DeviceID && SensorIgnoreSeconds == other.SensorIgnoreSeconds && IsDeleted == other.IsDeleted)
				{
                    if (includeCustomFields == false)
                        return true;
                    return AreCustomFieldsEqual(obj);
                }
            }
			return false;
		}
		#endregion

        #region User (Custom Non-Database) Properties
        /// <summary>
        /// Custom flags are not database columns. Their setters record tracked changes but neither
        /// set EntityChanged nor raise PropertyChanged.
        /// </summary>
        private bool _IsSensorOn = false;
        [CustomEntityProperty]
        public bool IsSensorOn
        {
            get { return _IsSensorOn; }
            set
            {
                if (value != _IsSensorOn)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsSensorOn", _IsSensorOn, value);
                    _IsSensorOn = value;
                }
            }
        }

        /// <summary>
        /// Unlike IsSensorOn, this flag is not tracked, not written by GetCustomObjectData and not
        /// cleared by ResetAllCustomFields, so a deserialised copy starts with it false.
        /// </summary>
        public bool IsLocalSensorOn
        {
            get { return _IsLocalSensorOn; }
            set
            {
                if (_IsLocalSensorOn == value)
                    return;
                _IsLocalSensorOn = value;
            }
        }
        private bool _IsLocalSensorOn = false;

        public override void ResetAllCustomFields()
        {
            _IsSensorOn = false;
        }
        #endregion

        #region Binary serialisation code to handle adding and removing custom properties to classes

        /// <summary>
        /// The flag is written only when true, so RestoreCustomObjectData leaves a missing entry at
        /// the field's default of false.
        /// </summary>
        protected override void GetCustomObjectData(SerializationInfo info, StreamingContext context)
        {
            // Custom serialisation code for IsSensorOn
            if (_IsSensorOn != false)
            {
                info.AddValue("IsSensorOn", _IsSensorOn);
            }
        }
        protected override void RestoreCustomObjectData(Dictionary<string, object> dicInfo)
        {
            // Deserialisation code for IsSensorOn
            if (dicInfo.ContainsKey("IsSensorOn"))
            {
                _IsSensorOn = (bool)Convert.ChangeType(dicInfo["IsSensorOn"], typeof(bool));
            }
        }
        #endregion

        #region Other Methods

        public int ChannelNo
        {
            get 
            {
                // Reading Device may trigger a DataStore lookup. Without a device the channel
                // number is 0.
                if (this.Device == null) return 0;
                return this.Device.ChannelNo; 
            }
        }

        /// <summary>
        /// For example, a device that is not connected but whose Live local status is not
        /// Disconnected, with IsSensorOn true, gives Problem; the same case with both flags false
        /// gives OK. Without a device, or with neither connection, the result is Disconnected
        /// whatever the flags are.
        /// </summary>
        public ConnectionStatus SensorStatus 
        {
            get
            {
                if (this.Device == null)
                    return ConnectionStatus.Disconnected;
                else if (this.Device.IsConnected == true)
                {
                    if (IsSensorOn || IsLocalSensorOn)
                        return ConnectionStatus.Problem;
                    else
                        return ConnectionStatus.OK;
                }
                // Check if I have any connection
                else if (this.Device.GetLocalConnectionStatus(ConnectionType.Live) != ConnectionStatus.Disconnected)
                {
                    if (IsSensorOn || IsLocalSensorOn)
                        return ConnectionStatus.Problem;
                    else
                        return ConnectionStatus.OK;
                }
                else
                    return ConnectionStatus.Disconnected;
            }
        }        
      #endregion Other Methods
    }
}
