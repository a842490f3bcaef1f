using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

using System.ComponentModel;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;


namespace Teldalia.Common.Entities
{
	[Serializable()]
	[TableName("Tours")]
	public partial class Tour:TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName ="Tour";
		public override EntityType EntityType { get { return EntityType.Tour; } }
		#region Data Store Related Public Events
		#endregion
		/// <summary>
		///Max length
		/// </summary>
		public const int MaxLengthTourName = 100;

		#region Private variables
		private int _TourID ;
		// keep track of changed fields
		private bool _TourIDChanged=false;
		private int _CameraID ;
		// keep track of changed fields
		private bool _CameraIDChanged=false;
		/// <summary>
		///Related entity
		/// </summary>
		[NonSerialized]
		private Camera _Camera  = null ;
		/// <summary>
		///Related entity upadet DateTime
		/// used for external data refreshing
		/// </summary>
		private System.DateTime _CameraUpdatedTime = System.DateTime.MinValue;
		private string _TourName=String.Empty ;
		// keep track of changed fields
		private bool _TourNameChanged=false;
		private TourType _TourType ;
		// keep track of changed fields
		private bool _TourTypeChanged=false;
		private int _TourNumber = 0 ;
		// keep track of changed fields
		private bool _TourNumberChanged=false;
		private int _TourOrder = 0 ;
		// keep track of changed fields
		private bool _TourOrderChanged=false;
		/// <summary>
		/// Collection holder for related list
		/// </summary>
		[NonSerialized]
		private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
		/// <summary>
		/// Related collection last update
		/// </summary>
		private System.DateTime _ActionItemsUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// Collection holder for related list
		/// </summary>
		[NonSerialized]
		private SortedBindingList<PresetTour> _PresetTours = new SortedBindingList<PresetTour>();
		/// <summary>
		/// Related collection last update
		/// </summary>
		private System.DateTime _PresetToursUpdatedTime = System.DateTime.MinValue;
		#endregion
		#region Default ( Empty ) Class Constructor
		/// <summary>
		/// create a new ENtityObject
		/// </summary>
		public Tour():base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// create a new object
		/// </summary>
		public Tour(int? __CameraID, System.String __TourName, TourType __TourType, System.Int32 __TourNumber, System.Int32 __TourOrder):base()
		{
			CustomConstructor();
			_CameraID = __CameraID.GetValueOrDefault();
			_TourName = __TourName;
			_TourType = __TourType;
			_TourNumber = __TourNumber;
			_TourOrder = __TourOrder;
		}

		#endregion

		#region De-Serializer initialization
		/// <summary>
		/// do any object deserialization initialization here
		/// </summary>
		public Tour(SerializationInfo info, StreamingContext context)
		{
			// Every entry is copied into a dictionary first so each field can be looked up by
			// name; entries are only written for non-default values, so a missing key means the
			// field keeps its default.
			Dictionary<string, object> values = new Dictionary<string, object>();
			// when you overrided the GetObjectData method, you 'must' use the same
			// names as you call in the AddValue method.

			SerializationEntry entry ;

			// get enumerator
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			// go thru all the items and save them into local 
			// Dictionary for easy access
			while(enumerator.MoveNext())
			{
				entry = enumerator.Current;
				values[entry.Name] = entry.Value;
			}


			// Each field is read in its own try block, so one value that fails to convert leaves
			// only that field at its default and the rest still load.
			try
			{
				if (values.ContainsKey("TourID"))
					_TourID = (System.Int32) Convert.ChangeType (values["TourID"], typeof(System.Int32));
			}
			catch 
			{}

			try
			{
				if (values.ContainsKey("CameraID"))
					_CameraID = (System.Int32) Convert.ChangeType (values["CameraID"], typeof(System.Int32));
			}
			catch 
			{}

			try
			{
				if (values.ContainsKey("TourName"))
					_TourName = (System.String) Convert.ChangeType (values["TourName"], typeof(System.String));
			}
			catch 
			{}

			try
			{
				if (values.ContainsKey("TourType"))
					_TourType = (TourType) Convert.ChangeType (values["TourType"], typeof(TourType));
			}
			catch 
			{}

			try
			{
				if (values.ContainsKey("TourNumber"))
					_TourNumber = (System.Int32) Convert.ChangeType (values["TourNumber"], typeof(System.Int32));
			}
			catch 
			{}

			try
			{
				if (values.ContainsKey("TourOrder"))
					_TourOrder = (System.Int32) Convert.ChangeType (values["TourOrder"], typeof(System.Int32));
			}
			catch 
			{}

			// EntityChanged is always written by GetObjectData, so it is read without a key check;
			// a stream without it throws here.
			bool entityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
			RestoreCustomObjectData(values);

			// Change flags are cleared after the values above are restored, so they do not count
			// as edits; the stored EntityChanged state is applied afterwards.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}

		/// <summary>
		/// Implement this method to serialize data. The method is called on serialization.
		/// </summary>
		/// <param name="info">SerializationInfo instance</param>
		/// <param name="context">Streaming context</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Zero, empty and default values are left out on purpose; the deserializing
			// constructor treats a missing key as the default, so the round trip gives back the
			// same values.
			if (_TourID != 0)
				info.AddValue ("TourID",_TourID);
			if (_CameraID != 0)
				info.AddValue ("CameraID",_CameraID);
			if (_TourName != String.Empty)
				info.AddValue ("TourName",_TourName);
			// The enum is written as TourType and read back through Convert.ChangeType, so it must
			// stay convertible from the stored value.
			if (_TourType != default(TourType))
				info.AddValue ("TourType",_TourType);
			if (_TourNumber != 0)
				info.AddValue ("TourNumber",_TourNumber);
			if (_TourOrder != 0)
				info.AddValue ("TourOrder",_TourOrder);
			info.AddValue("EntityChanged", EntityChanged );
			GetCustomObjectData(info, context);
		}
		#endregion

		#region IDataEntityBase Members
		/// <summary>
		/// Restore an object from a data reader
		/// </summary>
		/// <param name="dr">IDataReader</param>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Each column is read in its own try block, so a reader without a column, or with an
			// unexpected type, leaves that field unchanged rather than failing the load.
			try
			{
				this._TourID = (System.Int32)dr["TourID"];
			}
			catch {}//No field found

			try
			{
				// A null CameraID becomes 0, the value the Camera getter treats as "no related
				// camera".
				this._CameraID = dr["CameraID"] == DBNull.Value ? 
					Convert.ToInt32(0) :(System.Int32)dr["CameraID"];
			}
			catch {}//No field found

			try
			{
				// A null TourName becomes String.Empty, so ToString and comparisons never see null
				// from the store.
				this._TourName = dr["TourName"] == DBNull.Value ? 
					String.Empty :(System.String)dr["TourName"];
			}
			catch {}//No field found

			try
			{
				this._TourType = (TourType)dr["TourType"];
			}
			catch {}//No field found

			try
			{
				this._TourNumber = (System.Int32)dr["TourNumber"];
			}
			catch {}//No field found

			try
			{
				this._TourOrder = (System.Int32)dr["TourOrder"];
			}
			catch {}//No field found

			CustomLoadFromReader();

		}

		/// <summary>
		/// Re-set the retrival time for externany referenced entities
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			// Setting the time to MinValue makes the next Camera read check the store again.
			_CameraUpdatedTime = System.DateTime.MinValue;

			ResetCustomRelatedRefreshTimes();
		}
		/// <summary>
		///A unique ID for this object.
		/// </summary>
		public override int ID
		{
			get{return _TourID ;}
			set 
			{
				// The ID can be set only while it is still 0 or negative, for example when the
				// store assigns the identity value; once it is positive, any change throws.
				if(_TourID <= 0)
				{
					_TourID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(
						SeverityLevel.Critical , 
						LoggingLevel.Production, 
						"Tour", 
						"attempt to change ID value");
				}
			}
		}

		/// <summary>
		/// create a copy of this object
		/// </summary>
		/// <returns></returns>
		public Tour Clone()
		{
			return (Tour) base.Clone(); 
		}

		#endregion

		#region IChangeTracking Members
		/// <summary>
		/// Call this function to reset all changes
		/// the caller is responsible for calling AcceptChanges on all corresponding entities
		/// </summary>
		public override void ResetChangeFlags()
		{
			// Generated flags are cleared before the custom ones.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_TourIDChanged=false;
			_CameraIDChanged=false;
			_TourNameChanged=false;
			_TourTypeChanged=false;
			_TourNumberChanged=false;
			_TourOrderChanged=false;
		}

		#endregion

		#region Public Properties
		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int,AllowNull=false,IsPrimaryKey=true,IsIdentity=true)]
		public int TourID
		{
			get{return _TourID ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				// The setter does nothing when the value is unchanged, so no tracking,
				// EntityChanged or PropertyChanged happen for a same-value assignment.
				if(_TourID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TourID", _TourID, value);
					EntityChanged = true;
					_TourID = value;
					// keep track of changed fields
					 _TourIDChanged=true;
					OnPropertyChanged("TourID");
				}
			}
		}

		public bool TourIDChanged()
		{
			return _TourIDChanged;
		}
		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int,AllowNull=true, ForeignType=typeof(Camera),OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int CameraID
		{
			get{return _CameraID ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if(_CameraID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("CameraID", _CameraID, value);
					EntityChanged = true;
					_CameraID = value;
					// keep track of changed fields
					 _CameraIDChanged=true;
					// force the related list or data proxy to be re-populated
					_CameraUpdatedTime = System.DateTime.MinValue;
					// if FKey value is 0 - reset the related object
					if(value == 0)
						_Camera = null;
					OnPropertyChanged("CameraID");
				}
			}
		}
		public bool CameraIDChanged()
		{
			return _CameraIDChanged;
		}
		[ForeignKey("CameraID",typeof(Camera))]
		public Camera Camera
		{
			get
			{
				// [2] - retrive only if needed - by comparing a refrence value
				// created when the entity is populated with the latest update time value in the store
				// if updated later than our local copy - pull the update
				// update related only if we have valid key stored in this entity
				DateTime serverTime = _CameraUpdatedTime;
				// The related camera is loaded only with a store, a positive key and a store
				// update newer than the stored time; otherwise the cached object, possibly null,
				// is returned.
				if(DataStore != null 
					&& _CameraID > 0
					&& CheckEntityChangedTime<Camera>(ref serverTime) )
				{
					// [1] - retriev the data from store
					_Camera = DataStore.FindEntityByID<Camera>(_CameraID);
					// The time is saved only after a load, so the next read fetches again only if
					// the store changes after this point.
					_CameraUpdatedTime = serverTime;
				}
				return _Camera;
			}
			set
			{
				_Camera = value;
				// This goes through the CameraID setter, so it follows the editability check and
				// change tracking; assigning null sets the key to 0.
				CameraID = value == null ? 0 : value.ID;
			}
		}
		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.NVarChar,AllowNull=true,FieldLength=100)]
		public string TourName
		{
			get{return _TourName ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if(_TourName != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TourName", _TourName, value);
					EntityChanged = true;
					_TourName = value;
					// keep track of changed fields
					 _TourNameChanged=true;
					OnPropertyChanged("TourName");
				}
			}
		}
		public bool TourNameChanged()
		{
			return _TourNameChanged;
		}
		[DataColumn(ColIndex=3, SqlDataType=SqlDbType.Int, AllowNull=false)]
        [DefaultValue(typeof(TourType), "0")]
		public TourType TourType
		{
			get{return _TourType ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if(_TourType != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TourType", _TourType, value);
					EntityChanged = true;
					_TourType = value;
					// keep track of changed fields
					 _TourTypeChanged=true;
					OnPropertyChanged("TourType");
				}
			}
		}
		public bool TourTypeChanged()
		{
			return _TourTypeChanged;
		}
		[DefaultValue(typeof(int), "0")]
		[DataColumn(ColIndex=4, SqlDataType=SqlDbType.Int,AllowNull=false)]
		public int TourNumber
		{
			get{return _TourNumber ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if(_TourNumber != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TourNumber", _TourNumber, value);
					EntityChanged = true;
					_TourNumber = value;
					// keep track of changed fields
					 _TourNumberChanged=true;
					OnPropertyChanged("TourNumber");
				}
			}
		}
		public bool TourNumberChanged()
		{
			return _TourNumberChanged;
		}
		[DefaultValue(typeof(int), "0")]
		[DataColumn(ColIndex=5, SqlDataType=SqlDbType.Int,AllowNull=false)]
		public int TourOrder
		{
			get{return _TourOrder ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if(_TourOrder != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TourOrder", _TourOrder, value);
					EntityChanged = true;
					_TourOrder = value;
					// keep track of changed fields
					 _TourOrderChanged=true;
					OnPropertyChanged("TourOrder");
				}
			}
		}
		public bool TourOrderChanged()
		{
			return _TourOrderChanged;
		}
		/// <summary>
		/// gets related entities
		/// </summary>
		[ForeignKey("TourID",typeof(ActionItem))]
		public SortedBindingList<ActionItem> ActionItems
		{
			get
			{
				// see if we ned to update
				DateTime lastUpdate = _ActionItemsUpdatedTime;

				// The list is filtered by this tour's ID and replaced as a whole; while _TourID is
				// 0 or less, for an unsaved tour, the empty list from construction is returned.
				if(DataStore != null 
					&& _TourID > 0 
					&& CheckEntityChangedTime<ActionItem>(ref lastUpdate) )
				{
						// [1] - retriev the data from store
						// _ActionItems will be addessed at will while this operation will take place
						// new item will replace existing variable when call is finished
						_ActionItems = DataStore.GetEntityList<ActionItem>()
							.Filter(EntityField.ActionItem_TourID,_TourID);
						_ActionItemsUpdatedTime = lastUpdate;
					}
				return _ActionItems;
			}
			set
			{
				// An assigned list is kept until the store reports newer ActionItem changes than
				// the last load time.
				_ActionItems = value;
			}
		}
		/// <summary>
		/// gets related entities
		/// </summary>
		[ForeignKey("TourID",typeof(PresetTour))]
		public SortedBindingList<PresetTour> PresetTours
		{
			get
			{
				// see if we ned to update
				DateTime lastUpdate = _PresetToursUpdatedTime;

				// Same refresh rule as ActionItems: reload only for a saved tour when PresetTour
				// data changed after the last load.
				if(DataStore != null 
					&& _TourID > 0 
					&& CheckEntityChangedTime<PresetTour>(ref lastUpdate) )
				{
						// [1] - retriev the data from store
						// _PresetTours will be addessed at will while this operation will take place
						// new item will replace existing variable when call is finished
						_PresetTours = DataStore.GetEntityList<PresetTour>()
							.Filter(EntityField.PresetTour_TourID,_TourID);
						_PresetToursUpdatedTime = lastUpdate;
					}
				return _PresetTours;
			}
			set
			{
				_PresetTours = value;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// compare the fields of this object with another one
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="includeCustomFields"></param>
		/// <returns></returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			Tour other = obj as Tour;
			if(other != null)
			{
				// All stored fields, including the ID, must match; custom fields are compared only
				// when asked.
				if(
					(
					this.TourID == other.TourID
					&& this.CameraID == other.CameraID
					&& this.TourName == other.TourName
					&& this.TourType == other.TourType
					&& this.TourNumber == other.TourNumber
					&& this.TourOrder == other.TourOrder
					 )==true)
				{
					if(!includeCustomFields)
						return true;
					else
						return AreCustomFieldsEqual(obj);
				}
			}
			return false;
		}
		#endregion
        #region Additional Properties
        public override string ToString()
        {
            return TourName;
        }

        public string TourTypeStr
        {
            get
            {
                // Values with no case here, such as None, show as an empty string.
                switch(TourType)
                {
                    case (Entities.TourType.Hardware):
                        return Resources.Hardware;
                    case (Entities.TourType.Software):
                        return Resources.Software;
                    case (Entities.TourType.Other):
                        return Resources.Other;
                    case (Entities.TourType.Pattern):
                        return Resources.Parrern;
                    case (Entities.TourType.Swing):
                        return Resources.Swing;
                    default:
                        return string.Empty;
                }
                
            }
            set
            {
                if (value == TourTypeStr)
                    return;
                // The type is first reset to None, so text that matches no resource leaves the
                // tour as None instead of keeping the old type.
                TourType = TourType.None;

                // Input is compared exactly with the resource strings, so the text must match the
                // getter's output for the same type.
                if (value == Resources.Software)
                {
                    TourType = TourType.Software;
                }
                else if (value == Resources.Hardware)
                {
                    TourType = TourType.Hardware;
                }
                else if (value == Resources.Swing)
                {
                    TourType = TourType.Swing;
                }
                else if (value == Resources.Parrern)
                {
                    TourType = TourType.Pattern;
                }
                else if (value == Resources.Other)
                {
                    TourType = TourType.Other;

                }


            }
        }
        #endregion
    }
}
