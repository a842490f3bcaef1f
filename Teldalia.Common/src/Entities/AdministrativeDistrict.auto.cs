/*
 * Represents one row of the AdministrativeDistricts table: an integer identity key, three double
 * coordinates and an optional link to a Site through SiteID. Field values come either from a data
 * reader or from serialization. Each property setter checks IsEditable, sets a per-field change
 * flag and EntityChanged, passes old and new values to TrackFieldValueChange when tracking is on,
 * and raises PropertyChanged. The Site object is never serialized; it is fetched from DataStore by
 * SiteID and fetched again when CheckEntityChangedTime reports a change. Zero stands for both "no
 * value" and "no site" throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// TableName names the backing table, and each DataColumn attribute below gives a column's
    /// position, SQL type, nullability and key or foreign-key role.
    /// </summary>
    [Serializable]
    [TableName("AdministrativeDistricts")]
    
    public class AdministrativeDistrict : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {

        public const string TypeName = "AdministrativeDistrict";
      
    
    
        #region Enumlation types.

        #endregion
        
        #region Private Field.

		private int _AdministrativeDistrictID;
		private bool _AdministrativeDistrictIDChanged;
		private double _DistrictLatitude;
		private bool _DistrictLatitudeChanged;
		private double _DistrictLongitude;
		private bool _DistrictLongitudeChanged;
		private double _DistrictAltitude;
		private bool _DistrictAltitudeChanged;
		private int _SiteID;
		private bool _SiteIDChanged;
		/// <summary>
		/// Cached Site object, excluded from serialization, so a deserialized district holds null
		/// here until the Site getter fetches it again.
		/// </summary>
		[NonSerialized]
		private Site _Site;
		
        #endregion

        #region Extended Properties

        
        #endregion

        #region Constructor, Destructor.

		public AdministrativeDistrict()
		{
			CustomConstructor();
		}

		/// <summary>
		/// A null argument becomes 0, so new AdministrativeDistrict(null, null, null, null) sits at
		/// 0,0,0 with no site. The fields are written directly, so no change flag is set and no
		/// PropertyChanged is raised.
		/// </summary>
		public AdministrativeDistrict(double? __DistrictLatitude, double? __DistrictLongitude, double? __DistrictAltitude, int? __SiteID)
		{
			CustomConstructor();
		
			_DistrictLatitude = (!__DistrictLatitude.HasValue ? 0 : __DistrictLatitude.Value);
            _DistrictLongitude = (!__DistrictLongitude.HasValue ? 0 : __DistrictLongitude.Value);
            _DistrictAltitude = (!__DistrictAltitude.HasValue ? 0 : __DistrictAltitude.Value);
            _SiteID = (!__SiteID.HasValue ? 0 : __SiteID.Value);
		}

		/// <summary>
		/// Copies every entry into a dictionary so that fields can be looked up by name. Each field
		/// is read in its own try block, so a missing or unconvertible entry leaves that field at 0
		/// and does not stop the others. Convert.ChangeType also accepts compatible types, such as
		/// a long or the string "12" for an int field.
		/// </summary>
		public AdministrativeDistrict(SerializationInfo info, StreamingContext context)
        {
			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach(SerializationEntry element in info)
				values[element.Name] = element.Value;
				
			try
			{
				if (values.ContainsKey("AdministrativeDistrictID"))
				{
					_AdministrativeDistrictID = (int) Convert.ChangeType(values["AdministrativeDistrictID"], typeof(int));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("DistrictLatitude"))
				{
					_DistrictLatitude = (double) Convert.ChangeType(values["DistrictLatitude"], typeof(double));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("DistrictLongitude"))
				{
					_DistrictLongitude = (double) Convert.ChangeType(values["DistrictLongitude"], typeof(double));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("DistrictAltitude"))
				{
					_DistrictAltitude = (double) Convert.ChangeType(values["DistrictAltitude"], typeof(double));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("SiteID"))
				{
					_SiteID = (int) Convert.ChangeType(values["SiteID"], typeof(int));
				}
			}
			catch {}
			
			
			
			// Custom data is restored before the flags are reset, so any flags that step sets are
			// cleared as well.
			RestoreCustomObjectData(values);

			ResetChangeFlags();
			// EntityChanged is read after the reset so that it keeps its serialized value. This
			// key has no ContainsKey guard or catch, so a stream without it throws
			// KeyNotFoundException.
			EntityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}
		
		public void GetObjectData(	SerializationInfo info,	StreamingContext context)
		{
			// A zero ID is left out of the stream. On reading, a missing key leaves the field at
			// 0, so the value still survives the round trip. SiteID is handled the same way.
			if (_AdministrativeDistrictID != 0)
				info.AddValue("AdministrativeDistrictID", _AdministrativeDistrictID);
			
			info.AddValue("DistrictLatitude", _DistrictLatitude);
			info.AddValue("DistrictLongitude", _DistrictLongitude);
			info.AddValue("DistrictAltitude", _DistrictAltitude);
			
			if (_SiteID != 0)
				info.AddValue("SiteID", _SiteID);
				
			info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
		}

        #endregion

        public override EntityType EntityType
        {
            get
            {
                return EntityType.AdministrativeDistrict;
            }
        }

        /// <summary>
        /// Each column is read in its own try block, so a missing column keeps the field's previous
        /// value. DBNull maps to 0 for the coordinates and SiteID. The ID has no DBNull check, so a
        /// null there fails the cast and is swallowed. The fields are set directly, without change
        /// flags or events.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try { _AdministrativeDistrictID = (int)dr["AdministrativeDistrictID"]; }
            catch { /* Database column or the relations doesn't exist. */ }

            try { _DistrictLatitude = dr["DistrictLatitude"] == DBNull.Value ? 0 : (double)dr["DistrictLatitude"]; }
            catch { /* Database column or the relations doesn't exist. */ }

            try { _DistrictLongitude = dr["DistrictLongitude"] == DBNull.Value ? 0 : (double)dr["DistrictLongitude"]; }
            catch { /* Database column or the relations doesn't exist. */ }

            try { _DistrictAltitude = dr["DistrictAltitude"] == DBNull.Value ? 0 : (double)dr["DistrictAltitude"]; }
            catch { /* Database column or the relations doesn't exist. */ }

            try { _SiteID = dr["SiteID"] == DBNull.Value ? 0 : (int)dr["SiteID"]; }
            catch { /* Database column or the relations doesn't exist. */ }

            CustomLoadFromReader();
        }
        
        #region Private/Protected Function

        /// <summary>
        /// DateTime.MinValue marks the cached Site as never refreshed. The Site getter passes this
        /// value to CheckEntityChangedTime.
        /// </summary>
        private DateTime _SiteUpdatedTime = DateTime.MinValue;
        
        public override void ResetRelatedRefreshTimes()
        {
            _SiteUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }        

        #endregion

        #region Public Properties

		public override int ID
		{
			get
			{
				return _AdministrativeDistrictID;
			}
			set 
			{
				// The ID can be assigned only while it is 0 or negative. For example, setting it
				// to 5 on a new entity works, but setting it to 6 afterwards throws
				// InvalidRequestException.
				if (_AdministrativeDistrictID <= 0)
				{
					_AdministrativeDistrictID = value;
					OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "AdministrativeDistrict", "attempt to change ID value");
			}
		}

		public AdministrativeDistrict Clone()
        {
            return (AdministrativeDistrict) base.Clone();
        }
		
		/// <summary>
		/// Clears this class's flags first and then calls ResetCustomChangeFlags.
		/// </summary>
		public override void ResetChangeFlags()
        {
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		
		private void _ResetChangeFlags()
		{
            EntityChanged = false;
			_AdministrativeDistrictIDChanged = false;
			_DistrictLatitudeChanged = false;
			_DistrictLongitudeChanged = false;
			_DistrictAltitudeChanged = false;
			_SiteIDChanged = false;
		}

		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int AdministrativeDistrictID
		{
			get { return _AdministrativeDistrictID; }
			set
			{
			    // Every column setter follows this order: check editability, skip when the value
			    // is equal (no flag, no event), track the change, set EntityChanged, store the
			    // value, set the field flag, raise PropertyChanged.
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_AdministrativeDistrictID != value)
				{
				    // The old value is still in the field here, so it must be tracked before it is
				    // overwritten.
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("AdministrativeDistrictID", _AdministrativeDistrictID, value);

					EntityChanged = true;
					_AdministrativeDistrictID = value;
					_AdministrativeDistrictIDChanged = true;

                    OnPropertyChanged("AdministrativeDistrictID");
				}
			}
		}

		public bool AdministrativeDistrictIDChanged()
		{
			return _AdministrativeDistrictIDChanged;
		}

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Float, AllowNull = true)]
		public double DistrictLatitude
		{
			get { return _DistrictLatitude; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_DistrictLatitude != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("DistrictLatitude", _DistrictLatitude, value);

					EntityChanged = true;
					_DistrictLatitude = value;
					_DistrictLatitudeChanged = true;

                    OnPropertyChanged("DistrictLatitude");
				}
			}
		}

		public bool DistrictLatitudeChanged()
		{
			return _DistrictLatitudeChanged;
		}

		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Float, AllowNull = true)]
		public double DistrictLongitude
		{
			get { return _DistrictLongitude; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_DistrictLongitude != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("DistrictLongitude", _DistrictLongitude, value);

					EntityChanged = true;
					_DistrictLongitude = value;
					_DistrictLongitudeChanged = true;

                    OnPropertyChanged("DistrictLongitude");
				}
			}
		}

		public bool DistrictLongitudeChanged()
		{
			return _DistrictLongitudeChanged;
		}

		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Float, AllowNull = true)]
		public double DistrictAltitude
		{
			get { return _DistrictAltitude; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_DistrictAltitude != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("DistrictAltitude", _DistrictAltitude, value);

					EntityChanged = true;
					_DistrictAltitude = value;
					_DistrictAltitudeChanged = true;

                    OnPropertyChanged("DistrictAltitude");
				}
			}
		}

		public bool DistrictAltitudeChanged()
		{
			return _DistrictAltitudeChanged;
		}

		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Site), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int SiteID
		{
			get { return _SiteID; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_SiteID != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("SiteID", _SiteID, value);

					EntityChanged = true;
					_SiteID = value;
					_SiteIDChanged = true;
                    // Changing SiteID resets the refresh time. A value of 0 also drops the cached
                    // Site. A nonzero value keeps the old object until the getter fetches it
                    // again.
                    _SiteUpdatedTime = DateTime.MinValue;
					if (value == 0)
						_Site = null;

                    OnPropertyChanged("SiteID");
				}
			}
		}

		public bool SiteIDChanged()
		{
			return _SiteIDChanged;
		}

		[ForeignKey("SiteID", typeof(Site))]
		public Site Site
		{
			get 
			{
                DateTime tmpTime = _SiteUpdatedTime;
                // Works on a copy of the refresh time and commits it only after a successful
                // fetch. Without a DataStore, or with SiteID 0, the cached object is returned as
                // it is.
                if (DataStore != null && _SiteID > 0 && CheckEntityChangedTime<Site>(ref tmpTime))
                {
                    _Site = DataStore.FindEntityByID<Site>(_SiteID);
                    _SiteUpdatedTime = tmpTime;
                }

			    return _Site; 
			}
			set
			{
				_Site = value;
				// Stores the object first and then goes through the SiteID setter for flags and
				// events. A null value gives SiteID 0, which also clears the cache. Assigning a
				// Site whose ID equals the current SiteID changes nothing beyond the cached
				// object.
				SiteID = (value == null ? 0 : value.ID);
			}
		}		

		#endregion
		
        #region Public Functions

		/// <summary>
		/// Compares only the five column values, read through the properties. The related Site
		/// objects are not compared. Null or any other type gives false. Custom fields are checked
		/// only when includeCustomFields is true.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			AdministrativeDistrict other = obj as AdministrativeDistrict;
			
			if (other != null)
			{
				if (this.AdministrativeDistrictID == other.AdministrativeDistrictID &&
					this.DistrictLatitude == other.DistrictLatitude &&
					this.DistrictLongitude == other.DistrictLongitude &&
					this.DistrictAltitude == other.DistrictAltitude &&
					this.SiteID == other.SiteID)
				{
					if (!includeCustomFields)
						return true;
					else
						return AreCustomFieldsEqual(obj);
				}
				else
					return false;
			}
			else
				return false;
		}

		#endregion
    }
}
