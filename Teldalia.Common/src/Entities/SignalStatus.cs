/*
 * Holds one stored record of a signal check: which health check and device it belongs to, the
 * signal type, when it was checked, whether it failed and a statistics period. Values come in
 * through the constructors, binary deserialization or LoadFromDataReader. They go out through
 * GetObjectData and the property getters. Each column setter checks IsEditable, records the old
 * and new value when tracking is on, marks EntityChanged, sets the field's own Changed flag and
 * raises PropertyChanged. The related HealthCheck, Device and failure list are fetched lazily from
 * the DataStore and cached, with a timestamp per relation. Setting a foreign key clears that
 * relation's timestamp. A few custom properties hold working values that HaveFailure reads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// This object represents the properties and methods of a SignalStatus.
	/// </summary>
    [Serializable()]
    [TableName("SignalStatuses"), LogTable()]
	public class SignalStatus : TeldaliaBase, IHealthCheckStatus
	{
		public const string TypeName = "SignalStatus";
        /// <summary>
        /// Last-refresh stamps for the cached related objects. They are passed by ref to
        /// CheckEntityChangedTime and reset to MinValue whenever the matching key changes or
        /// ResetRelatedRefreshTimes runs.
        /// </summary>
        DateTime _HealthCheckUpdatedTime = DateTime.MinValue;
        DateTime _DeviceUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// The failure list and its stamp are marked NonSerialized, and GetObjectData does not
        /// write them either, so a deserialized instance starts with an empty list and a MinValue
        /// stamp.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<HealthCheckFailure> _HealthCheckFailures = new SortedBindingList<HealthCheckFailure>();
        [NonSerialized]
        DateTime _HealthCheckFailuresUpdatedTime = DateTime.MinValue;

        #region Feilds
        /// <summary>
        /// Each column has a backing field and a Changed flag. Only the property setter raises the
        /// flag, and only when the value really differs. ResetChangeFlags clears them all.
        /// </summary>
        int _SignalStatusID;
	    bool _SignalStatusIDChanged = false;
	    int _HealthCheckID;
	    bool _HealthCheckIDChanged = false;
        [NonSerialized]
        HealthCheck _HealthCheck;
	    int _DeviceID;
	    bool _DeviceIDChanged = false;
        [NonSerialized]
        Device _Device;
	    SignalStatusType _StatusType;
	    bool _StatusTypeChanged = false;
	    DateTime _DateTimeChecked;
	    bool _DateTimeCheckedChanged = false;
	    bool _IsFailed = false;
	    bool _IsFailedChanged = false;
	    int _StatisticsPeriod = 0;
	    bool _StatisticsPeriodChanged = false;
        #endregion

		#region Constructors

        public SignalStatus() : base()
        {
            CustomConstructor();
        }

		/// <summary>
		/// Nullable arguments fall back to 0, so a null StatusType becomes the enum's zero value.
		/// The fields are written directly, bypassing the setters, so no Changed flag,
		/// EntityChanged or field tracking is touched. Running CustomConstructor first means these
		/// assignments override anything it sets on the same fields.
		/// </summary>
		public SignalStatus(int? __HealthCheckID, int? __DeviceID, SignalStatusType? __StatusType, DateTime __DateTimeChecked, bool __IsFailed, int? __StatisticsPeriod) : base()
		{
            CustomConstructor();
			
            this._HealthCheckID = (__HealthCheckID == null) ? 0 : (int) __HealthCheckID;
            this._DeviceID = (__DeviceID == null) ? 0 : (int) __DeviceID;
            this._StatusType = (__StatusType == null) ? 0 : (SignalStatusType) __StatusType;
            this._DateTimeChecked = __DateTimeChecked;
            this._IsFailed = __IsFailed;
            this._StatisticsPeriod = (__StatisticsPeriod == null) ? 0 : (int) __StatisticsPeriod;
		}

        #region Serialization
        /// <summary>
        /// Rebuilds the instance from a serialization stream. The entries are first copied into a
        /// dictionary, so each field is looked up by name; if a name repeats, the last entry wins.
        /// This constructor does not call CustomConstructor; custom values come from
        /// RestoreCustomObjectData instead.
        /// </summary>
        public SignalStatus(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            // populate the values from info into values dictionary
            foreach(SerializationEntry entry in info)
            {
                values[entry.Name] = entry.Value;
            }


            // A key can be absent because GetObjectData skips zero and false values; an absent key
            // leaves the field at its default. Each conversion has its own try, so one bad entry
            // only leaves that field at its default.
            try{
                if (values.ContainsKey("SignalStatusID"))
                {
                    this._SignalStatusID = (int) Convert.ChangeType(values["SignalStatusID"], typeof(int));
                }
            }
            catch{}

            try{
                if (values.ContainsKey("HealthCheckID"))
                {
                    this._HealthCheckID = (int) Convert.ChangeType(values["HealthCheckID"], typeof(int));
                }
            }
            catch{}

            try{
                if (values.ContainsKey("DeviceID"))
                {
                    this._DeviceID = (int) Convert.ChangeType(values["DeviceID"], typeof(int));
                }
            }
            catch{}

            try{
                if (values.ContainsKey("StatusType"))
                {
                    // GetObjectData writes the value as a SignalStatusType, and Convert.ChangeType
                    // returns a value unchanged when it already has the target type. If the
                    // conversion throws, the field stays at its default.
                    this._StatusType = (SignalStatusType) Convert.ChangeType(values["StatusType"], typeof(SignalStatusType));
                }
            }
            catch{}

            try{
                if (values.ContainsKey("DateTimeChecked"))
                {
                    this._DateTimeChecked = (DateTime) Convert.ChangeType(values["DateTimeChecked"], typeof(DateTime));
                }
            }
            catch{}

            try{
                if (values.ContainsKey("IsFailed"))
                {
                    this._IsFailed = (bool) Convert.ChangeType(values["IsFailed"], typeof(bool));
                }
            }
            catch{}

            try{
                if (values.ContainsKey("StatisticsPeriod"))
                {
                    this._StatisticsPeriod = (int) Convert.ChangeType(values["StatisticsPeriod"], typeof(int));
                }
            }
            catch{}

            // The order matters here. Custom data is restored first, then ResetChangeFlags clears
            // every flag including EntityChanged, and only then is EntityChanged restored.
            // Reversing the last two steps would lose the stored flag.
            RestoreCustomObjectData(values);
            this.ResetChangeFlags();
            // Unlike the fields above, EntityChanged is read with no ContainsKey guard and no try,
            // so the stream must hold this entry. GetObjectData always writes it.
            this.EntityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Writes the field values under their column names. Zero IDs, a zero period and a false
        /// IsFailed are left out, and the deserializing constructor turns their absence back into
        /// those defaults. StatusType and DateTimeChecked are always written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this._SignalStatusID != 0)
            {
                info.AddValue("SignalStatusID", this._SignalStatusID);
            }

            if (this._HealthCheckID != 0)
            {
                info.AddValue("HealthCheckID", this._HealthCheckID);
            }

            if (this._DeviceID != 0)
            {
                info.AddValue("DeviceID", this._DeviceID);
            }

            info.AddValue("StatusType", this._StatusType);
            info.AddValue("DateTimeChecked", this._DateTimeChecked);

            if (this._IsFailed != false)
            {
                info.AddValue("IsFailed", this._IsFailed);
            }

            if (this._StatisticsPeriod != 0)
            {
                info.AddValue("StatisticsPeriod", this._StatisticsPeriod);
            }

            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }
        #endregion

        #endregion

        /// <summary>
        /// Fills the fields from the current row. Each column is read in its own try, so a missing
        /// column or a cast failure leaves that field unchanged. DBNull becomes 0, false or
        /// MinValue. The fields are set directly, so no change flags are raised.
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            try { this._SignalStatusID = (int) dr["SignalStatusID"]; } catch {}
            try { this._HealthCheckID = (dr["HealthCheckID"] == DBNull.Value) ? 0 : (int) dr["HealthCheckID"]; } catch {}
            try { this._DeviceID = (dr["DeviceID"] == DBNull.Value) ? 0 : (int) dr["DeviceID"]; } catch {}
            // A null StatusType column becomes SignalStatusType.Video. The constructor, by
            // contrast, turns a null StatusType into the enum's zero value.
            try { this._StatusType = (dr["StatusType"] == DBNull.Value) ? SignalStatusType.Video : (SignalStatusType) dr["StatusType"]; } catch {}
            // Both DBNull and SQL Server's smallest datetime value are read as DateTime.MinValue,
            // so "unset" has one representation in memory.
            try { this._DateTimeChecked = (dr["DateTimeChecked"] != DBNull.Value && (DateTime)dr["DateTimeChecked"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? (DateTime) dr["DateTimeChecked"] : DateTime.MinValue; } catch {}
            // Convert.ToBoolean accepts the column whether the provider returns it as a bool or as
            // a number.
            try { this._IsFailed = (dr["IsFailed"] != DBNull.Value && Convert.ToBoolean(dr["IsFailed"])); } catch {}
            try { this._StatisticsPeriod = (dr["StatisticsPeriod"] == DBNull.Value) ? 0 : (int) dr["StatisticsPeriod"]; } catch {}
            CustomLoadFromReader();
        }

        /// <summary>
        /// Clears the HealthCheck and Device stamps so that their next getter call checks the
        /// DataStore again from the earliest time.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _HealthCheckUpdatedTime = DateTime.MinValue;
            _DeviceUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// The generic ID can be assigned only while the current ID is 0 or negative, as for an
        /// unsaved record. For example, setting 42 on a new instance works, but setting 42 again
        /// throws. This path skips IsEditable, the Changed flag and field tracking, and calls
        /// OnIdChanged.
        /// </summary>
        public override int ID
        {
            get
            {
                return _SignalStatusID;
            }
            set
            {
                if (_SignalStatusID <= 0)
                {
                    _SignalStatusID = value;
                    OnIdChanged(value);
                    return;
                }
                throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "SignalStatus", "attempt to change ID value");
            }
        }

        public override EntityType EntityType { get { return EntityType.SignalStatus ; } }
		// Primary Key must have accessor of "public" for default grid mapping to work.

		[DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int SignalStatusID
		{
			get
			{
                return this._SignalStatusID;
			}
			// Unlike the ID property, this setter allows any change, but only through the
			// editability check and change tracking.
			set
			{
				// The editability check comes before the equality test, so assigning the current
				// value to a non-editable item also throws.
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (this._SignalStatusID != value)
				{
					//track change
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("SignalStatusID", this._SignalStatusID, value);

					// OnPropertyChanged is raised only after the field and flag are updated, so
					// handlers see the new value.
					this.EntityChanged = true;

                    this._SignalStatusID = value;
                    _SignalStatusIDChanged = true;
                    OnPropertyChanged("SignalStatusID");
				}
			}
		}

		public bool SignalStatusIDChanged()
		{
			return _SignalStatusIDChanged;
		}
		
		[DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType=typeof(HealthCheck), OnUpdate= RelationActions.NoAction, OnDelete= RelationActions.Cascade)]
		public int HealthCheckID
		{
			get
			{
                return this._HealthCheckID;
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (this._HealthCheckID != value)
				{
					//track change
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("HealthCheckID", this._HealthCheckID, value);

					this.EntityChanged = true;

                    this._HealthCheckID = value;
                    _HealthCheckIDChanged = true;
                    // Clearing the stamp makes the next HealthCheck get consult the DataStore. A
                    // zero ID drops the cached object because the getter never fetches when the ID
                    // is not positive; without this step the old object would keep being returned.
                    _HealthCheckUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _HealthCheck = null;
                    }
                    OnPropertyChanged("HealthCheckID");
				}
			}
		}

		public bool HealthCheckIDChanged()
		{
			return _HealthCheckIDChanged;
		}
		
		[ForeignKey("HealthCheckID", typeof(HealthCheck))]
        public HealthCheck HealthCheck
		{
		    // Fetches only when a DataStore is attached, the key is positive and
		    // CheckEntityChangedTime approves the stamp it updates by ref. Otherwise it returns
		    // the cached object, which may be null.
		    get
		    {
                DateTime refreshTime = _HealthCheckUpdatedTime;
                if (DataStore != null && _HealthCheckID > 0
                    && this.CheckEntityChangedTime<HealthCheck>(ref refreshTime))
		        {
                    _HealthCheck = DataStore.FindEntityByID<HealthCheck>
                        (_HealthCheckID);
                    _HealthCheckUpdatedTime = refreshTime;
		        }
                return _HealthCheck;
		    }
		    set
		    {
                // The key is routed through the HealthCheckID setter so that editability, tracking
                // and flags apply. A null object gives key 0. When the key differs, that setter
                // clears the stamp, so a later get may replace this object with the stored one.
                _HealthCheck = value;
                HealthCheckID = value == null ? 0 : value.ID;
            }
		}
		
		
		[DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType=typeof(Device), OnUpdate= RelationActions.NoAction, OnDelete= RelationActions.NoAction)]
		public int DeviceID
		{
			get
			{
                return this._DeviceID;
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (this._DeviceID != value)
				{
					//track change
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("DeviceID", this._DeviceID, value);

					this.EntityChanged = true;

                    this._DeviceID = value;
                    _DeviceIDChanged = true;
                    // Same pattern as HealthCheckID: reset the Device stamp, and drop the cached
                    // Device when the key becomes 0.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _Device = null;
                    }
                    OnPropertyChanged("DeviceID");
				}
			}
		}

		public bool DeviceIDChanged()
		{
			return _DeviceIDChanged;
		}
		
		[ForeignKey("DeviceID", typeof(Device))]
        public Device Device
		{
		    get
		    {
                // Lazy fetch with the same conditions as the HealthCheck getter, using the Device
                // stamp.
                DateTime refreshTime = _DeviceUpdatedTime;
                if (DataStore != null && _DeviceID > 0
                    && this.CheckEntityChangedTime<Device>(ref refreshTime))
		        {
                    _Device = DataStore.FindEntityByID<Device>
                        (_DeviceID);
                    _DeviceUpdatedTime = refreshTime;
		        }
                return _Device;
		    }
		    set
		    {
                // Goes through the DeviceID setter so that tracking and flags apply; a null Device
                // gives key 0.
                _Device = value;
                DeviceID = value == null ? 0 : value.ID;
            }
		}
		
		
		[DataColumn(ColIndex = 3, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
		public SignalStatusType StatusType
		{
			get
			{
                return this._StatusType;
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (this._StatusType != value)
				{
					//track change
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("StatusType", this._StatusType, value);

					this.EntityChanged = true;

                    this._StatusType = value;
                    _StatusTypeChanged = true;
                    OnPropertyChanged("StatusType");
				}
			}
		}

		public bool StatusTypeChanged()
		{
			return _StatusTypeChanged;
		}
		
		[DataColumn(ColIndex = 4, SqlDataType = System.Data.SqlDbType.DateTime, AllowNull = false)]
		public DateTime DateTimeChecked
		{
			get
			{
                return this._DateTimeChecked;
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (this._DateTimeChecked != value)
				{
					//track change
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("DateTimeChecked", this._DateTimeChecked, value);

					this.EntityChanged = true;

                    this._DateTimeChecked = value;
                    _DateTimeCheckedChanged = true;
                    OnPropertyChanged("DateTimeChecked");
				}
			}
		}

		public bool DateTimeCheckedChanged()
		{
			return _DateTimeCheckedChanged;
		}
		
		[System.ComponentModel.DefaultValue(typeof(Boolean), "false"), DataColumn(ColIndex = 5, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		public bool IsFailed
		{
			get
			{
                return this._IsFailed;
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (this._IsFailed != value)
				{
					//track change
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("IsFailed", this._IsFailed, value);

					this.EntityChanged = true;

                    this._IsFailed = value;
                    _IsFailedChanged = true;
                    OnPropertyChanged("IsFailed");
				}
			}
		}

		public bool IsFailedChanged()
		{
			return _IsFailedChanged;
		}
		
		
		[DataColumn(ColIndex = 6, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
		public int StatisticsPeriod
		{
			get
			{
                return this._StatisticsPeriod;
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (this._StatisticsPeriod != value)
				{
					//track change
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("StatisticsPeriod", this._StatisticsPeriod, value);

					this.EntityChanged = true;

                    this._StatisticsPeriod = value;
                    _StatisticsPeriodChanged = true;
                    OnPropertyChanged("StatisticsPeriod");
				}
			}
		}

		public bool StatisticsPeriodChanged()
		{
			return _StatisticsPeriodChanged;
		}


        /// <summary>
        /// Create a deep clone of this SignalStatus
        /// </summary>
        public new SignalStatus Clone()
        {
            // Hides the base Clone to return the typed entity; the copying itself is done by
            // base.Clone.
            return (SignalStatus) base.Clone();
        }

        /// <summary>
        /// Clears the entity's own flags first and the custom flags after. The deserializing
        /// constructor relies on this clearing EntityChanged.
        /// </summary>
        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _SignalStatusIDChanged = false;
            _HealthCheckIDChanged = false;
            _DeviceIDChanged = false;
            _StatusTypeChanged = false;
            _DateTimeCheckedChanged = false;
            _IsFailedChanged = false;
            _StatisticsPeriodChanged = false;
        }

        /// <summary>
        /// Compares the seven column values through their properties. Related objects and change
        /// flags are not compared. A null or non-SignalStatus argument gives false. Custom fields
        /// count only when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            SignalStatus other = obj as SignalStatus;

            if (other != null)
            {
                if (this.SignalStatusID == other.SignalStatusID
                 && this.HealthCheckID == other.HealthCheckID
                 && this.DeviceID == other.DeviceID
                 && this.StatusType == other.StatusType
                 && this.DateTimeChecked == other.DateTimeChecked
                 && this.IsFailed == other.IsFailed
                 && this.StatisticsPeriod == other.StatisticsPeriod)
                {
                    if (includeCustomFields)
                        return this.AreCustomFieldsEqual(obj);
                    else
                        return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Measures against DateTime.UtcNow, so FailUpdatedTime should hold a UTC time for the
        /// elapsed time to be meaningful.
        /// </summary>
        public bool HaveFailure(TimeSpan threshold)
        {
            return HaveFailure(DateTime.UtcNow, threshold);
        }

        /// <summary>
        /// A failure is reported only when IsFailed is set and FailUpdatedTime is not MinValue. A
        /// zero threshold reports it at once. Otherwise the elapsed time must be strictly greater
        /// than the threshold. For example, failed at 10:00:00 with a 30s threshold: a check at
        /// 10:00:30 gives false, and one at 10:00:31 gives true.
        /// </summary>
        public bool HaveFailure(DateTime checkTime, TimeSpan threshold)
        {
            if (!this.IsFailed)
                return false;

            if (_FailUpdateTime == DateTime.MinValue)
                return false;

            if (threshold == TimeSpan.Zero)
                return true;

            return (checkTime - _FailUpdateTime) > threshold;
        }

        /// <summary>
        /// Only DateTimeFailure is set on the new item. It goes into whatever list the
        /// HealthCheckFailures getter returns. That getter may first reload the list from the
        /// DataStore, which replaces items added earlier that are not in the store.
        /// </summary>
        public void AddFailure(DateTime time)
        {
            HealthCheckFailure failure = new HealthCheckFailure();
            failure.DateTimeFailure = time;
            
            HealthCheckFailures.Add(failure);
        }


        #region Custom Variables

        /// <summary>
        /// For temporary use only, the healthchecker will use it as a local storage of the HC's channel number
        /// </summary>
        [CustomEntityProperty]
        public int ChannelNo
        {
            get { return _ChannelNo; }
            // The custom setters only record tracking. They do not check IsEditable, set
            // EntityChanged, raise a Changed flag or raise PropertyChanged.
            set
            {
                if (value != _ChannelNo)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ChannelNo", _ChannelNo, value);
                    _ChannelNo = value;
                }
            }
        }
        int _ChannelNo;

        /// <summary>
        /// For temporary use only, the healthchecker will use it as a local storage of the HC's FailUpdateTime
        /// </summary>
        [CustomEntityProperty]
        public DateTime FailUpdatedTime
        {
            get { return _FailUpdateTime; }
            // HaveFailure reads this value, and MinValue means "no failure time". It is tracked
            // under the name FailUpdateTime, not the property's name.
            set
            {
                if (value != _FailUpdateTime)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailUpdateTime", _FailUpdateTime, value);
                    _FailUpdateTime = value;
                }
            }
        }
        DateTime _FailUpdateTime;

        /// <summary>
        /// For temporary use only, the healthchecker will use it as a local storage of the HC's HaveSignal
        /// </summary>
        [CustomEntityProperty]
        public bool HaveSignal
        {
            get { return _HaveSignal; }
            set
            {
                if (value != _HaveSignal)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("HaveSignal", _HaveSignal, value);
                    _HaveSignal = value;
                }
            }
        }
        bool _HaveSignal;

        /// <summary>
        /// Writes the defaults straight to the fields, so no change tracking is recorded.
        /// </summary>
        public override void ResetAllCustomFields()
        {
            _ChannelNo = 0;
            _FailUpdateTime = DateTime.MinValue;
            _HaveSignal = false;
        }
        #endregion

        [ForeignKey("SignalStatusID", typeof(HealthCheckFailure))]
        public SortedBindingList<HealthCheckFailure> HealthCheckFailures
        {
            // Reloads by filtering the full HealthCheckFailure list on this record's ID. It does
            // so only for a positive ID, so an unsaved record keeps its local list. Each reload
            // replaces the list object.
            get
            {
                DateTime refreshTime = _HealthCheckFailuresUpdatedTime;
                if (DataStore != null && _SignalStatusID > 0
                    && this.CheckEntityChangedTime<HealthCheckFailure>(ref refreshTime))
                {
                    _HealthCheckFailures = DataStore.GetEntityList<HealthCheckFailure>().Filter(
                         EntityField.HealthCheckFailure_SignalStatusID, _SignalStatusID);
                    _HealthCheckFailuresUpdatedTime = refreshTime;
                }
                return _HealthCheckFailures;
            }
            set
            {
                // Replacing the list leaves the stamp as it was, so a later get can still
                // overwrite the assigned list from the DataStore.
                _HealthCheckFailures = value;
            }
        }
	}
}
