/*
 * Holds one row of the RecognitionServerLogs table: a plate rectangle given as two corner points,
 * latitude and longitude, text fields, two integer measures, and foreign keys to a SavedFile and a
 * RecognitionViolationType. Values come in through the full constructor, LoadFromDataReader or the
 * deserialization constructor, all of which write fields directly and raise no change flags or
 * notifications; they go out through GetObjectData. Property setters refuse edits when IsEditable
 * is false, record old and new values when tracking is on, and set EntityChanged plus a per-field
 * flag that ResetChangeFlags clears. The two related entities are fetched lazily from DataStore
 * and cached with a timestamp, which changing the foreign key or calling ResetRelatedRefreshTimes
 * puts back to DateTime.MinValue.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
  /// <summary>
  /// Implementing ISerializable means the runtime formatter uses GetObjectData and the
  /// (SerializationInfo, StreamingContext) constructor below instead of copying fields itself, but
  /// the type must still carry [Serializable] for the formatter to accept it.
  /// </summary>
  [Serializable]
  [Teldalia.Common.Data.LogTable]
  [Teldalia.Common.Data.TableName("RecognitionServerLogs")]
	public class RecognitionServerLog : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "RecognitionServerLog";
		/// <summary>
		/// These lengths match the FieldLength values in the DataColumn attributes of
		/// RecognitionObjectName (30), Description (100), Gender (10) and CommandResult (30); keep
		/// each pair in step when a column size changes.
		/// </summary>
		public const int MaxLengthRecognitionObjectName = 30;
		public const int MaxLengthDescription = 100;
		public const int MaxLengthGender = 10;
		public const int MaxLengthCommandResult = 30;

		#region Member Variables
		/// <summary>
		/// Each column field has a bool companion that its property setter sets to true on a real
		/// change, and that _ResetChangeFlags sets back to false.
		/// </summary>
		private int _RecognitionServerLogID;
		private bool _RecognitionServerLogIDChanged;
		
		/// <summary>
		/// String fields start as string.Empty, not null, so a new object passes the !=
		/// string.Empty checks in GetObjectData and those fields are left out of the stream.
		/// </summary>
		private string _RecognitionObjectName=string.Empty;
		private bool _RecognitionObjectNameChanged;
		
		private int _PlateLeftTopX;
		private bool _PlateLeftTopXChanged;
		
		private int _PlateLeftTopY;
		private bool _PlateLeftTopYChanged;
		
		private int _PlateRightBottomX;
		private bool _PlateRightBottomXChanged;
		
		private int _PlateRightBottomY;
		private bool _PlateRightBottomYChanged;
		
		/// <summary>
		/// Latitude and Longitude are the only fields that GetObjectData writes even when they are
		/// zero.
		/// </summary>
		private double _Latitude;
		private bool _LatitudeChanged;
		
		private double _Longitude;
		private bool _LongitudeChanged;
		
		private string _Description=string.Empty;
		private bool _DescriptionChanged;
		
		private string _Gender=string.Empty;
		private bool _GenderChanged;
		
		private int _Age;
		private bool _AgeChanged;
		
		private int _RecognitionRate;
		private bool _RecognitionRateChanged;
		
		private string _CommandResult=string.Empty;
		private bool _CommandResultChanged;
		
		private int _SavedFileID;
		private bool _SavedFileIDChanged;
		/// <summary>
		/// The cached SavedFile is not serialized, so after deserialization it is null and only
		/// SavedFileID survives; the getter can fetch it again.
		/// </summary>
		[NonSerialized] private SavedFile _SavedFile;
		/// <summary>
		/// Timestamp passed by ref to CheckEntityChangedTime in the SavedFile getter. It is not
		/// written by GetObjectData, so a deserialized object gets this initializer value of
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _SavedFileUpdatedTime = DateTime.MinValue;

		private int _RecognitionViolationTypeID;
		private bool _RecognitionViolationTypeIDChanged;
		/// <summary>
		/// Same scheme as _SavedFile: not serialized, refetched through the
		/// RecognitionViolationType getter.
		/// </summary>
		[NonSerialized] private RecognitionViolationType _RecognitionViolationType;
		private DateTime _RecognitionViolationTypeUpdatedTime = DateTime.MinValue;
		#endregion Member Variables
	
		#region Constructors
		/// <summary>
		/// Default constructor for the RecognitionServerLog class.
		/// </summary>
		public RecognitionServerLog()
		{
			// Call Custom Constructor
			CustomConstructor();
		}
		/// <summary>
		/// Constructor for the RecognitionServerLog class with all mutable fields.
		/// </summary>
		public RecognitionServerLog(string __RecognitionObjectName
			, int? __PlateLeftTopX
			, int? __PlateLeftTopY
			, int? __PlateRightBottomX
			, int? __PlateRightBottomY
			, double? __Latitude
			, double? __Longitude
			, string __Description
			, string __Gender
			, int? __Age
			, int? __RecognitionRate
			, string __CommandResult
			, int? __SavedFileID
			, int? __RecognitionViolationTypeID
			)
		{
			// Call Custom Constructor
			CustomConstructor();

			// Strings are stored as given, so a null argument stays null rather than becoming
			// string.Empty, and GetObjectData then writes it because null != string.Empty.
			_RecognitionObjectName = __RecognitionObjectName;
			// A null nullable becomes 0, which this class treats as "no value" throughout. For
			// example, __Age = null gives _Age = 0, and __SavedFileID = null gives 0, which the
			// SavedFile getter never loads because it requires an ID above 0.
			_PlateLeftTopX = __PlateLeftTopX == null ? 0 : (int)__PlateLeftTopX;
			_PlateLeftTopY = __PlateLeftTopY == null ? 0 : (int)__PlateLeftTopY;
			_PlateRightBottomX = __PlateRightBottomX == null ? 0 : (int)__PlateRightBottomX;
			_PlateRightBottomY = __PlateRightBottomY == null ? 0 : (int)__PlateRightBottomY;
			_Latitude = __Latitude == null ? 0 : (double)__Latitude;
			_Longitude = __Longitude == null ? 0 : (double)__Longitude;
			_Description = __Description;
			_Gender = __Gender;
			_Age = __Age == null ? 0 : (int)__Age;
			_RecognitionRate = __RecognitionRate == null ? 0 : (int)__RecognitionRate;
			_CommandResult = __CommandResult;
			_SavedFileID = __SavedFileID == null ? 0 : (int)__SavedFileID;
			_RecognitionViolationTypeID = __RecognitionViolationTypeID == null ? 0 : (int)__RecognitionViolationTypeID;
		}
		/// <summary>
		/// Deserialization constructor for the RecognitionServerLog class.
		/// </summary>
		public RecognitionServerLog(SerializationInfo info, StreamingContext context)
		{
		    // Entries are copied into a dictionary so each name can be checked with ContainsKey
		    // first, because SerializationInfo.GetValue throws for a missing name and
		    // GetObjectData omits zero and empty values. The constructor then assigns fields,
		    // restores custom data, clears all change flags, and only then restores EntityChanged,
		    // because ResetChangeFlags sets it false. EntityChanged is read without a key check,
		    // which works because GetObjectData always writes it.
		    Dictionary<string, object> vals = new Dictionary<string, object>();
	        foreach (SerializationEntry entry in info)
	        {
	            vals[entry.Name] = entry.Value;
	        }

			// Deserialize member variables
			try { if (vals.ContainsKey("RecognitionServerLogID")) _RecognitionServerLogID = (int)Convert.ChangeType(vals["RecognitionServerLogID"], typeof(int)); } catch { ; }
			// A missing key leaves the field at its initial 0 or string.Empty, which is exactly
			// the value GetObjectData skipped. A failed conversion is swallowed and also leaves
			// the default. For example, a log with Age 0 has no "Age" entry, so _Age stays 0.
			try { if (vals.ContainsKey("RecognitionObjectName")) _RecognitionObjectName = (string)Convert.ChangeType(vals["RecognitionObjectName"], typeof(string)); } catch { ; }
			try { if (vals.ContainsKey("PlateLeftTopX")) _PlateLeftTopX = (int)Convert.ChangeType(vals["PlateLeftTopX"], typeof(int)); } catch { ; }
			try { if (vals.ContainsKey("PlateLeftTopY")) _PlateLeftTopY = (int)Convert.ChangeType(vals["PlateLeftTopY"], typeof(int)); } catch { ; }
			try { if (vals.ContainsKey("PlateRightBottomX")) _PlateRightBottomX = (int)Convert.ChangeType(vals["PlateRightBottomX"], typeof(int)); } catch { ; }
			try { if (vals.ContainsKey("PlateRightBottomY")) _PlateRightBottomY = (int)Convert.ChangeType(vals["PlateRightBottomY"], typeof(int)); } catch { ; }
			try { if (vals.ContainsKey("Latitude")) _Latitude = (double)Convert.ChangeType(vals["Latitude"], typeof(double)); } catch { ; }
			try { if (vals.ContainsKey("Longitude")) _Longitude = (double)Convert.ChangeType(vals["Longitude"], typeof(double)); } catch { ; }
			try { if (vals.ContainsKey("Description")) _Description = (string)Convert.ChangeType(vals["Description"], typeof(string)); } catch { ; }
			try { if (vals.ContainsKey("Gender")) _Gender = (string)Convert.ChangeType(vals["Gender"], typeof(string)); } catch { ; }
			try { if (vals.ContainsKey("Age")) _Age = (int)Convert.ChangeType(vals["Age"], typeof(int)); } catch { ; }
			try { if (vals.ContainsKey("RecognitionRate")) _RecognitionRate = (int)Convert.ChangeType(vals["RecognitionRate"], typeof(int)); } catch { ; }
			try { if (vals.ContainsKey("CommandResult")) _CommandResult = (string)Convert.ChangeType(vals["CommandResult"], typeof(string)); } catch { ; }
			try { if (vals.ContainsKey("SavedFileID")) _SavedFileID = (int)Convert.ChangeType(vals["SavedFileID"], typeof(int)); } catch { ; }
			try { if (vals.ContainsKey("RecognitionViolationTypeID")) _RecognitionViolationTypeID = (int)Convert.ChangeType(vals["RecognitionViolationTypeID"], typeof(int)); } catch { ; }

			// Restore custom object data
			RestoreCustomObjectData(vals);

			// Reset change flags
			ResetChangeFlags();
			// Get base data
			EntityChanged = (bool)Convert.ChangeType(vals["EntityChanged"], typeof(bool));
	  }
		/// <summary>
		/// Serialization function for the RecognitionServerLog class.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serialize member variables
			if (_RecognitionServerLogID != 0) info.AddValue("RecognitionServerLogID", _RecognitionServerLogID);
			// Zero and empty values are not written; the deserialization constructor restores them
			// by leaving those fields at their initial values. The EntityChanged entry is always
			// added after the fields, because the reader expects it unconditionally.
			if (_RecognitionObjectName != string.Empty) info.AddValue("RecognitionObjectName", _RecognitionObjectName);
			if (_PlateLeftTopX != 0) info.AddValue("PlateLeftTopX", _PlateLeftTopX);
			if (_PlateLeftTopY != 0) info.AddValue("PlateLeftTopY", _PlateLeftTopY);
			if (_PlateRightBottomX != 0) info.AddValue("PlateRightBottomX", _PlateRightBottomX);
			if (_PlateRightBottomY != 0) info.AddValue("PlateRightBottomY", _PlateRightBottomY);
				// Written without a zero check, so these two entries are always present in the
				// stream.
				info.AddValue("Latitude", _Latitude);
				info.AddValue("Longitude", _Longitude);
			if (_Description != string.Empty) info.AddValue("Description", _Description);
			if (_Gender != string.Empty) info.AddValue("Gender", _Gender);
			if (_Age != 0) info.AddValue("Age", _Age);
			if (_RecognitionRate != 0) info.AddValue("RecognitionRate", _RecognitionRate);
			if (_CommandResult != string.Empty) info.AddValue("CommandResult", _CommandResult);
			if (_SavedFileID != 0) info.AddValue("SavedFileID", _SavedFileID);
			if (_RecognitionViolationTypeID != 0) info.AddValue("RecognitionViolationTypeID", _RecognitionViolationTypeID);

			// Add base info
			info.AddValue("EntityChanged", this.EntityChanged);

			// Get custom object data
			GetCustomObjectData(info, context);
		}
		#endregion Constructors

		/// <summary>
		/// Load object from a DataReader by column name.
		/// </summary>
		/// <param name="dr">Data Reader from which to load object data.</param>
		public override void LoadFromDataReader(IDataReader dr) 
		{
			// Load mutable variables
			try { _RecognitionServerLogID = (int)dr["RecognitionServerLogID"]; } catch {;}
			// Each column is read in its own try block, so a missing column or a type mismatch
			// leaves that one field unchanged while the rest still load. DBNull maps to
			// string.Empty or 0. For example, a Latitude column that comes back as a boxed float
			// throws InvalidCastException on the (double) unbox, and _Latitude keeps its prior
			// value. The ID read above has no DBNull check, so a null ID is swallowed the same
			// way.
			try { _RecognitionObjectName = (dr["RecognitionObjectName"] == DBNull.Value) ? string.Empty : (string)dr["RecognitionObjectName"]; } catch {;}
			try { _PlateLeftTopX = (dr["PlateLeftTopX"] == DBNull.Value) ? 0 : (int)dr["PlateLeftTopX"]; } catch {;}
			try { _PlateLeftTopY = (dr["PlateLeftTopY"] == DBNull.Value) ? 0 : (int)dr["PlateLeftTopY"]; } catch {;}
			try { _PlateRightBottomX = (dr["PlateRightBottomX"] == DBNull.Value) ? 0 : (int)dr["PlateRightBottomX"]; } catch {;}
			try { _PlateRightBottomY = (dr["PlateRightBottomY"] == DBNull.Value) ? 0 : (int)dr["PlateRightBottomY"]; } catch {;}
			try { _Latitude = (dr["Latitude"] == DBNull.Value) ? 0 : (double)dr["Latitude"]; } catch {;}
			try { _Longitude = (dr["Longitude"] == DBNull.Value) ? 0 : (double)dr["Longitude"]; } catch {;}
			try { _Description = (dr["Description"] == DBNull.Value) ? string.Empty : (string)dr["Description"]; } catch {;}
			try { _Gender = (dr["Gender"] == DBNull.Value) ? string.Empty : (string)dr["Gender"]; } catch {;}
			try { _Age = (dr["Age"] == DBNull.Value) ? 0 : (int)dr["Age"]; } catch {;}
			try { _RecognitionRate = (dr["RecognitionRate"] == DBNull.Value) ? 0 : (int)dr["RecognitionRate"]; } catch {;}
			try { _CommandResult = (dr["CommandResult"] == DBNull.Value) ? string.Empty : (string)dr["CommandResult"]; } catch {;}
			try { _SavedFileID = (dr["SavedFileID"] == DBNull.Value) ? 0 : (int)dr["SavedFileID"]; } catch {;}
			try { _RecognitionViolationTypeID = (dr["RecognitionViolationTypeID"] == DBNull.Value) ? 0 : (int)dr["RecognitionViolationTypeID"]; } catch {;}

			// Runs after every column has been assigned, so custom loading sees the values just
			// read. No change flags are set on this path.
			CustomLoadFromReader();
		}

		/// <summary>
		/// Reset the cached related entity refresh times.
		/// </summary>
		public override void ResetRelatedRefreshTimes() 
		{
			// Puts both cache timestamps back to the state of a freshly built object, the same
			// state a change to either foreign key produces. The cached objects themselves are
			// left in place.
			_SavedFileUpdatedTime = System.DateTime.MinValue;
			_RecognitionViolationTypeUpdatedTime = System.DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		#region Public Properties

    public override EntityType EntityType
    {
      // A fixed value per entity class, unlike TypeName, which is a string.
      get { return EntityType.RecognitionServerLog; }
    }

    public override int ID
    {
      get { return _RecognitionServerLogID; }
      set
      {
        // The ID can be assigned only while it is 0 or negative. Once it is positive, any
        // assignment throws, even with the same value. For example, 0 → 42 succeeds and calls
        // OnIdChanged(42), and a second set to 42 throws. This path skips IsEditable, change
        // tracking, EntityChanged and the changed flag.
        if (_RecognitionServerLogID <= 0)
        {
          _RecognitionServerLogID = value;
          OnIdChanged(value);
          return;
        }
        throw new Teldalia.Common.Exceptions.InvalidRequestException(Teldalia.Common.Exceptions.SeverityLevel.Critical, Teldalia.Common.Exceptions.LoggingLevel.Production, "RecognitionServerLog", "attempt to change ID value");
      }
    }
		/// <summary>
		/// Get/set the current value of the RecognitionServerLogID property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
	  public int RecognitionServerLogID
	  {
		  get 
		  { 
			  return _RecognitionServerLogID; 
		  }
		  // Unlike ID, this setter has no guard on a positive current value; it follows the same
		  // edit path as every other column property.
		  set
		  {
				// The editability check comes before the equality test, so on a read-only item
				// even assigning the current value throws.
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    // Assigning an equal value changes nothing: no tracking, no flags, no event.
			    if (_RecognitionServerLogID != value)
			    {
						// TrackFieldValueChange must run before the field is overwritten, because
						// it is handed the old value from the field.
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("RecognitionServerLogID", _RecognitionServerLogID, value);

						// EntityChanged covers the whole object, while
						// _RecognitionServerLogIDChanged covers this column. Both stay true until
						// ResetChangeFlags.
						EntityChanged = true;
						_RecognitionServerLogID = value;
						_RecognitionServerLogIDChanged = true;

				        // Raised after the field and flags are updated, so handlers read the new
				        // value.
				        OnPropertyChanged("RecognitionServerLogID");
			    }
		  }
    }  
    
    /// <summary>
    /// True only if a setter changed this column since the last reset. The constructors and
    /// LoadFromDataReader write fields directly and never set it.
    /// </summary>
    public bool RecognitionServerLogIDChanged()
    {
       return _RecognitionServerLogIDChanged;
    }
		/// <summary>
		/// Get/set the current value of the RecognitionObjectName property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
	  public string RecognitionObjectName
	  {
		  get 
		  { 
			  return _RecognitionObjectName; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    // String != compares by value, so null and string.Empty count as different.
			    // Setting null on a field holding string.Empty records a change and raises the
			    // event.
			    if (_RecognitionObjectName != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("RecognitionObjectName", _RecognitionObjectName, value);

						EntityChanged = true;
						_RecognitionObjectName = value;
						_RecognitionObjectNameChanged = true;

				        OnPropertyChanged("RecognitionObjectName");
			    }
		  }
    }  
    
    public bool RecognitionObjectNameChanged()
    {
       return _RecognitionObjectNameChanged;
    }
		/// <summary>
		/// Get/set the current value of the PlateLeftTopX property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true)]
	  public int PlateLeftTopX
	  {
		  get 
		  { 
			  return _PlateLeftTopX; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_PlateLeftTopX != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("PlateLeftTopX", _PlateLeftTopX, value);

						EntityChanged = true;
						_PlateLeftTopX = value;
						_PlateLeftTopXChanged = true;

				        OnPropertyChanged("PlateLeftTopX");
			    }
		  }
    }  
    
    public bool PlateLeftTopXChanged()
    {
       return _PlateLeftTopXChanged;
    }
		/// <summary>
		/// Get/set the current value of the PlateLeftTopY property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true)]
	  public int PlateLeftTopY
	  {
		  get 
		  { 
			  return _PlateLeftTopY; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_PlateLeftTopY != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("PlateLeftTopY", _PlateLeftTopY, value);

						EntityChanged = true;
						_PlateLeftTopY = value;
						_PlateLeftTopYChanged = true;

				        OnPropertyChanged("PlateLeftTopY");
			    }
		  }
    }  
    
    public bool PlateLeftTopYChanged()
    {
       return _PlateLeftTopYChanged;
    }
		/// <summary>
		/// Get/set the current value of the PlateRightBottomX property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
	  public int PlateRightBottomX
	  {
		  get 
		  { 
			  return _PlateRightBottomX; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_PlateRightBottomX != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("PlateRightBottomX", _PlateRightBottomX, value);

						EntityChanged = true;
						_PlateRightBottomX = value;
						_PlateRightBottomXChanged = true;

				        OnPropertyChanged("PlateRightBottomX");
			    }
		  }
    }  
    
    public bool PlateRightBottomXChanged()
    {
       return _PlateRightBottomXChanged;
    }
		/// <summary>
		/// Get/set the current value of the PlateRightBottomY property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = true)]
	  public int PlateRightBottomY
	  {
		  get 
		  { 
			  return _PlateRightBottomY; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_PlateRightBottomY != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("PlateRightBottomY", _PlateRightBottomY, value);

						EntityChanged = true;
						_PlateRightBottomY = value;
						_PlateRightBottomYChanged = true;

				        OnPropertyChanged("PlateRightBottomY");
			    }
		  }
    }  
    
    public bool PlateRightBottomYChanged()
    {
       return _PlateRightBottomYChanged;
    }
		/// <summary>
		/// Get/set the current value of the Latitude property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Float, AllowNull = true)]
	  public double Latitude
	  {
		  get 
		  { 
			  return _Latitude; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    // For doubles, NaN != NaN is true, so assigning NaN to a field already holding NaN
			    // is recorded as a change every time.
			    if (_Latitude != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("Latitude", _Latitude, value);

						EntityChanged = true;
						_Latitude = value;
						_LatitudeChanged = true;

				        OnPropertyChanged("Latitude");
			    }
		  }
    }  
    
    public bool LatitudeChanged()
    {
       return _LatitudeChanged;
    }
		/// <summary>
		/// Get/set the current value of the Longitude property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Float, AllowNull = true)]
	  public double Longitude
	  {
		  get 
		  { 
			  return _Longitude; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_Longitude != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("Longitude", _Longitude, value);

						EntityChanged = true;
						_Longitude = value;
						_LongitudeChanged = true;

				        OnPropertyChanged("Longitude");
			    }
		  }
    }  
    
    public bool LongitudeChanged()
    {
       return _LongitudeChanged;
    }
		/// <summary>
		/// Get/set the current value of the Description property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 8, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
	  public string Description
	  {
		  get 
		  { 
			  return _Description; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_Description != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("Description", _Description, value);

						EntityChanged = true;
						_Description = value;
						_DescriptionChanged = true;

				        OnPropertyChanged("Description");
			    }
		  }
    }  
    
    public bool DescriptionChanged()
    {
       return _DescriptionChanged;
    }
		/// <summary>
		/// Get/set the current value of the Gender property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 9, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 10)]
	  public string Gender
	  {
		  get 
		  { 
			  return _Gender; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_Gender != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("Gender", _Gender, value);

						EntityChanged = true;
						_Gender = value;
						_GenderChanged = true;

				        OnPropertyChanged("Gender");
			    }
		  }
    }  
    
    public bool GenderChanged()
    {
       return _GenderChanged;
    }
		/// <summary>
		/// Get/set the current value of the Age property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 10, SqlDataType = SqlDbType.Int, AllowNull = true)]
	  public int Age
	  {
		  get 
		  { 
			  return _Age; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_Age != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("Age", _Age, value);

						EntityChanged = true;
						_Age = value;
						_AgeChanged = true;

				        OnPropertyChanged("Age");
			    }
		  }
    }  
    
    public bool AgeChanged()
    {
       return _AgeChanged;
    }
		/// <summary>
		/// Get/set the current value of the RecognitionRate property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 11, SqlDataType = SqlDbType.Int, AllowNull = true)]
	  public int RecognitionRate
	  {
		  get 
		  { 
			  return _RecognitionRate; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_RecognitionRate != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("RecognitionRate", _RecognitionRate, value);

						EntityChanged = true;
						_RecognitionRate = value;
						_RecognitionRateChanged = true;

				        OnPropertyChanged("RecognitionRate");
			    }
		  }
    }  
    
    public bool RecognitionRateChanged()
    {
       return _RecognitionRateChanged;
    }
		/// <summary>
		/// Get/set the current value of the CommandResult property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 12, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 30)]
	  public string CommandResult
	  {
		  get 
		  { 
			  return _CommandResult; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_CommandResult != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("CommandResult", _CommandResult, value);

						EntityChanged = true;
						_CommandResult = value;
						_CommandResultChanged = true;

				        OnPropertyChanged("CommandResult");
			    }
		  }
    }  
    
    public bool CommandResultChanged()
    {
       return _CommandResultChanged;
    }
		/// <summary>
		/// Get/set the current value of the SavedFileID property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 13, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(SavedFile), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
	  public int SavedFileID
	  {
		  get 
		  { 
			  return _SavedFileID; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_SavedFileID != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("SavedFileID", _SavedFileID, value);

						EntityChanged = true;
						_SavedFileID = value;
						_SavedFileIDChanged = true;
					    // A new foreign key invalidates the cache timestamp. Only a value of 0
					    // also drops the cached object; for a non-zero ID the old SavedFile stays
					    // in _SavedFile until the getter fetches again.
					    _SavedFileUpdatedTime = DateTime.MinValue;
						if (value == 0) _SavedFile = null; 

				        OnPropertyChanged("SavedFileID");
			    }
		  }
    }   
    
    public bool SavedFileIDChanged()
    {
       return _SavedFileIDChanged;
    }

    [Teldalia.Common.Data.ForeignKey("SavedFileID", typeof(SavedFile))]
	  public SavedFile SavedFile
	  {
		  get 
		  { 
				// A local copy is passed by ref so the stored timestamp changes only after a fetch
				// has actually run. A fetch needs a DataStore, an ID above 0 and a passing
				// CheckEntityChangedTime; otherwise the cached object is returned, which may be
				// null or one assigned through the setter. For example, after deserialization with
				// SavedFileID 7, the first get with a DataStore can call
				// FindEntityByID<SavedFile>(7).
				DateTime updatedTime = _SavedFileUpdatedTime;
				if (DataStore != null
					&& this._SavedFileID > 0
					&& this.CheckEntityChangedTime<SavedFile>(ref updatedTime))
				{
							_SavedFile = DataStore.FindEntityByID<SavedFile>(_SavedFileID);
							_SavedFileUpdatedTime = updatedTime;
				}
				return _SavedFile;
		  }
		  set 
		  { 
			    // The ID goes through the SavedFileID setter, so the editability check and change
			    // tracking apply. Null becomes 0, which also clears the cache there. If value.ID
			    // equals the current ID, that setter does nothing and the timestamp is kept.
			    _SavedFile = value;
			    SavedFileID = (value == null) ? 0 : value.ID;
		  }
    }  
		/// <summary>
		/// Get/set the current value of the RecognitionViolationTypeID property.
		/// </summary>
		[Teldalia.Common.Data.DataColumn(ColIndex = 14, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(RecognitionViolationType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
	  public int RecognitionViolationTypeID
	  {
		  get 
		  { 
			  return _RecognitionViolationTypeID; 
		  }
		  set
		  {
				if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

			    if (_RecognitionViolationTypeID != value)
			    {
						if (this.IsTrackingFieldChanges)
							TrackFieldValueChange("RecognitionViolationTypeID", _RecognitionViolationTypeID, value);

						EntityChanged = true;
						_RecognitionViolationTypeID = value;
						_RecognitionViolationTypeIDChanged = true;
					    // Same invalidation as SavedFileID: the timestamp always resets, and the
					    // cached object is cleared only when the new ID is 0.
					    _RecognitionViolationTypeUpdatedTime = DateTime.MinValue;
						if (value == 0) _RecognitionViolationType = null; 

				        OnPropertyChanged("RecognitionViolationTypeID");
			    }
		  }
    }   
    
    public bool RecognitionViolationTypeIDChanged()
    {
       return _RecognitionViolationTypeIDChanged;
    }

    [Teldalia.Common.Data.ForeignKey("RecognitionViolationTypeID", typeof(RecognitionViolationType))]
	  public RecognitionViolationType RecognitionViolationType
	  {
		  get 
		  { 
				// Same lazy fetch as SavedFile: it needs a DataStore, an ID above 0 and a passing
				// CheckEntityChangedTime, and otherwise returns the cached object.
				DateTime updatedTime = _RecognitionViolationTypeUpdatedTime;
				if (DataStore != null
					&& this._RecognitionViolationTypeID > 0
					&& this.CheckEntityChangedTime<RecognitionViolationType>(ref updatedTime))
				{
							_RecognitionViolationType = DataStore.FindEntityByID<RecognitionViolationType>(_RecognitionViolationTypeID);
							_RecognitionViolationTypeUpdatedTime = updatedTime;
				}
				return _RecognitionViolationType;
		  }
		  set 
		  { 
			    // Null maps to ID 0; the RecognitionViolationTypeID setter handles the editability
			    // check, tracking and cache invalidation.
			    _RecognitionViolationType = value;
			    RecognitionViolationTypeID = (value == null) ? 0 : value.ID;
		  }
    }  
    
		#endregion Public Properties
	
		#region Public Functions
		/// <summary>
		/// Determine if all set/mutable fields are equal to the supplied value.
		/// Returns false if an inequality is found.
		/// Returns true only if all fields are equal.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// The as-cast yields null for null input or any other type, which falls through to
			// return false.
			RecognitionServerLog compareTo = obj as RecognitionServerLog;

			if (compareTo != null)
			{
				// The comparison uses properties, including the ID, and compares related entities
				// by foreign key only, not by object. Doubles use ==, so a NaN latitude never
				// equals itself. Custom fields are checked only when includeCustomFields is true;
				// with false, the || short-circuits and AreCustomFieldsEqual is never called.
				return (this.RecognitionServerLogID == compareTo.RecognitionServerLogID
                    && this.RecognitionObjectName == compareTo.RecognitionObjectName
                    && this.PlateLeftTopX == compareTo.PlateLeftTopX
                    && this.PlateLeftTopY == compareTo.PlateLeftTopY
                    && this.PlateRightBottomX == compareTo.PlateRightBottomX
                    && this.PlateRightBottomY == compareTo.PlateRightBottomY
                    && this.Latitude == compareTo.Latitude
                    && this.Longitude == compareTo.Longitude
                    && this.Description == compareTo.Description
                    && this.Gender == compareTo.Gender
                    && this.Age == compareTo.Age
                    && this.RecognitionRate == compareTo.RecognitionRate
                    && this.CommandResult == compareTo.CommandResult
                    && this.SavedFileID == compareTo.SavedFileID
					&& this.RecognitionViolationTypeID == compareTo.RecognitionViolationTypeID
                    && ((includeCustomFields == false) || (this.AreCustomFieldsEqual(obj)))
        );
                    
			}

			return false;
		}

    public RecognitionServerLog Clone()
    {
			// The cast succeeds only when base.Clone returns a RecognitionServerLog; otherwise it
			// throws InvalidCastException.
			return (RecognitionServerLog)base.Clone();
    }
    
    /// <summary>
    /// The deserialization constructor calls this, and it runs the standard flags first, then the
    /// custom ones.
    /// </summary>
    public override void ResetChangeFlags()
    {
			// Reset standard change flags
			_ResetChangeFlags();

			// Reset custom change flags
			ResetCustomChangeFlags();
    }

    private void _ResetChangeFlags()
    {
		    // Clears EntityChanged and every per-field flag; cache timestamps and cached related
		    // objects are left as they are.
		    EntityChanged = false;     
		    _RecognitionServerLogIDChanged = false;                         
		    _RecognitionObjectNameChanged = false;                         
		    _PlateLeftTopXChanged = false;                         
		    _PlateLeftTopYChanged = false;                         
		    _PlateRightBottomXChanged = false;                         
		    _PlateRightBottomYChanged = false;                         
		    _LatitudeChanged = false;                         
		    _LongitudeChanged = false;                         
		    _DescriptionChanged = false;                         
		    _GenderChanged = false;                         
		    _AgeChanged = false;                         
		    _RecognitionRateChanged = false;                         
		    _CommandResultChanged = false;                         
		    _SavedFileIDChanged = false;                         
		    _RecognitionViolationTypeIDChanged = false;                         
    }
		
		#endregion Public Functions
	} //End of class RecognitionServerLog
} //End of namespace Teldalia.Common.Entities
