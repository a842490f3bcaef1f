using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// represents individual Bookmark record
	/// </summary>
	[Serializable]
	[TableName("GISBookmarks")]
	public class GISBookmark : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
	{
		#region Constants
		/// <summary>
		/// string literal used to identify type of database entity this class represents
		/// </summary>
		public const string TypeName = "GISBookmark";

		/// <summary>
		/// max number of characters in Name
		/// </summary>
		public const int MaxLengthName = 50;

		/// <summary>
		/// max number of characters in Description
		/// </summary>
		public const int MaxLengthDescription = 255;
		#endregion


		#region Declarations
        private int _GISBookmarkID;
		private bool _GISBookmarkIDChanged;
		
		private string _Name = string.Empty;
		private bool _NameChanged;
		
		private string _Description = string.Empty;
		private bool _DescriptionChanged;
		
		private double _Latitude;
		private bool _LatitudeChanged;
		
		private double _Longitude;
		private bool _LongitudeChanged;
		
		private double _Altitude;
		private bool _AltitudeChanged;
		
		private double _Tilt;
		private bool _TiltChanged;
		
		private double _Direct;
		private bool _DirectChanged;
		
		private double _BookmarkZoomLevel;
		private bool _BookmarkZoomLevelChanged;
		
		private bool _IsHome;
		private bool _IsHomeChanged;
		
		private int _MarkerID;
		private bool _MarkerIDChanged;
				
		/// <summary>
		/// The marker object is not serialized; after deserialization only MarkerID remains and the
		/// getter reloads the marker from the data store.
		/// </summary>
		[NonSerialized] private Marker _Marker;
		/// <summary>
		/// DateTime.MinValue means the marker has never been fetched, so the next getter call with
		/// a data store loads it.
		/// </summary>
		private DateTime _MarkerUpdatedTime = DateTime.MinValue;
		#endregion
		
		#region Construction
		/// <summary>
		/// construct an uninitialized entity
		/// </summary>
		public GISBookmark()
		{
			CustomConstructor();
		}
		
		/// <summary>
		/// construct an initialized entity
		/// </summary>
		public GISBookmark( string __Name , string __Description , double? __Latitude , double? __Longitude , double? __Altitude , double? __Tilt , double? __Direct , double? __BookmarkZoomLevel , bool? __IsHome , int? __MarkerID  ) 
		{
			CustomConstructor();
			_Name = __Name;
			_Description = __Description;
			_Latitude = __Latitude.GetValueOrDefault();
			_Longitude = __Longitude.GetValueOrDefault();
			_Altitude = __Altitude.GetValueOrDefault();
			_Tilt = __Tilt.GetValueOrDefault();
			_Direct = __Direct.GetValueOrDefault();
			_BookmarkZoomLevel = __BookmarkZoomLevel.GetValueOrDefault();
			_IsHome = __IsHome.GetValueOrDefault();
			_MarkerID = __MarkerID.GetValueOrDefault();
		}
		#endregion

		
		#region ISerializable members
		/// <summary>
		/// initializes a new GISBookmark instance based on data read from a serialization stream
		/// </summary>
		public GISBookmark(SerializationInfo info, StreamingContext context)
		{
			// Entries are copied into a dictionary first so each field can be looked up by name
			// and a missing entry is simply skipped rather than raising SerializationException
			// from info.GetValue.
			Dictionary<string,object> fields = new Dictionary<string,object>();
			
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			
			while( enumerator.MoveNext() )
			{				
				SerializationEntry entry = enumerator.Current;
				fields[entry.Name] = entry.Value;
			}
			// Each field has its own try block so a value that cannot be converted leaves only
			// that field at its default and the rest still load.
			try
			{
				if( fields.ContainsKey( "GISBookmarkID" ) )
				{
					_GISBookmarkID = (int) Convert.ChangeType( fields["GISBookmarkID"] , typeof( int ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "Name" ) )
				{
					_Name = (string) Convert.ChangeType( fields["Name"] , typeof( string ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "Description" ) )
				{
					_Description = (string) Convert.ChangeType( fields["Description"] , typeof( string ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "Latitude" ) )
				{
					_Latitude = (double) Convert.ChangeType( fields["Latitude"] , typeof( double ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "Longitude" ) )
				{
					_Longitude = (double) Convert.ChangeType( fields["Longitude"] , typeof( double ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "Altitude" ) )
				{
					_Altitude = (double) Convert.ChangeType( fields["Altitude"] , typeof( double ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "Tilt" ) )
				{
					_Tilt = (double) Convert.ChangeType( fields["Tilt"] , typeof( double ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "Direct" ) )
				{
					_Direct = (double) Convert.ChangeType( fields["Direct"] , typeof( double ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "BookmarkZoomLevel" ) )
				{
					_BookmarkZoomLevel = (double) Convert.ChangeType( fields["BookmarkZoomLevel"] , typeof( double ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "IsHome" ) )
				{
					_IsHome = (bool) Convert.ChangeType( fields["IsHome"] , typeof( bool ) );
				}
			}
			catch { }
			try
			{
				if( fields.ContainsKey( "MarkerID" ) )
				{
					_MarkerID = (int) Convert.ChangeType( fields["MarkerID"] , typeof( int ) );
				}
			}
			catch { }
			// Unlike the other fields, EntityChanged is read without a ContainsKey check or try
			// block, so a stream lacking it throws KeyNotFoundException and the object is not
			// built; GetObjectData always writes it.
			bool entityChanged = (bool) Convert.ChangeType( fields["EntityChanged"] , typeof( bool ) );
			RestoreCustomObjectData( fields );
			// Flags are cleared last so that nothing set while restoring fields or custom data
			// counts as a user edit; EntityChanged read from the stream is then applied again.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}
		
		/// <summary>
		/// serializes this instance
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Zero IDs, empty strings, a false IsHome and a zero MarkerID are left out of the
			// stream; the reading constructor then leaves those fields at their defaults, so a
			// round trip keeps the same values.
			if( _GISBookmarkID != 0 )
			{
				info.AddValue("GISBookmarkID" , _GISBookmarkID );
			}
			if( _Name != string.Empty )
			{
				info.AddValue("Name" , _Name );
			}
			if( _Description != string.Empty )
			{
				info.AddValue("Description" , _Description );
			}
			// The doubles are always written, since zero is a real coordinate or angle and cannot
			// stand for an absent value.
			info.AddValue("Latitude" , _Latitude );
			info.AddValue("Longitude" , _Longitude );
			info.AddValue("Altitude" , _Altitude );
			info.AddValue("Tilt" , _Tilt );
			info.AddValue("Direct" , _Direct );
			info.AddValue("BookmarkZoomLevel" , _BookmarkZoomLevel );
			if( _IsHome != false )
			{
				info.AddValue("IsHome" , _IsHome );
			}
			if( _MarkerID != 0 )
			{
				info.AddValue("MarkerID" , _MarkerID );
			}
			info.AddValue("EntityChanged" , EntityChanged );
			GetCustomObjectData( info , context );
		}
		#endregion

		
		#region IInitializableEntity members
		/// <summary>
		/// called by Load method of DataSource to initialize the entity
		/// </summary>
		public override void LoadFromDataReader( IDataReader dr )	
		{
			// A missing column or a value of an unexpected type is swallowed per field, keeping
			// the field's previous value; DBNull in the nullable columns maps to empty string,
			// zero or false.
			try { _GISBookmarkID = (int) dr["GISBookmarkID"]; } catch { }
			// Name is NOT NULL in the column definition, so no DBNull check is made; a DBNull here
			// fails the cast and leaves _Name unchanged.
			try { _Name = (string) dr["Name"]; } catch { }
			try { _Description = (dr["Description"] == DBNull.Value) ? string.Empty : (string) dr["Description"]; } catch { }
			try { _Latitude = (dr["Latitude"] == DBNull.Value) ? 0 : (double) dr["Latitude"]; } catch { }
			try { _Longitude = (dr["Longitude"] == DBNull.Value) ? 0 : (double) dr["Longitude"]; } catch { }
			try { _Altitude = (dr["Altitude"] == DBNull.Value) ? 0 : (double) dr["Altitude"]; } catch { }
			try { _Tilt = (dr["Tilt"] == DBNull.Value) ? 0 : (double) dr["Tilt"]; } catch { }
			try { _Direct = (dr["Direct"] == DBNull.Value) ? 0 : (double) dr["Direct"]; } catch { }
			try { _BookmarkZoomLevel = (dr["BookmarkZoomLevel"] == DBNull.Value) ? 0 : (double) dr["BookmarkZoomLevel"]; } catch { }
			// Convert.ToBoolean is used instead of a cast so the bit column loads whether the
			// provider returns a bool or a number.
			try { _IsHome = (dr["IsHome"] == DBNull.Value) ? false : Convert.ToBoolean( dr["IsHome"] ); } catch { }
			try { _MarkerID = (dr["MarkerID"] == DBNull.Value) ? 0 : (int) dr["MarkerID"]; } catch { }
			CustomLoadFromReader();
		}
		
		/// <summary>
		/// reset cached values of references
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_MarkerUpdatedTime = DateTime.MinValue;
			
			ResetCustomRelatedRefreshTimes();
		}
		#endregion

		
		#region IEntity Members
		/// <summary>
		/// the relational identifier of this entity
		/// </summary>
		public override int ID
		{
			get
			{
				return _GISBookmarkID;
			}
			set
			{
				// The ID may be assigned only while it is zero or negative, once the row gets its
				// identity value; any later change throws.
				if( _GISBookmarkID <= 0 )
				{
					_GISBookmarkID = value;
					OnIdChanged( value );
				}
				else
				{
					throw new InvalidRequestException( SeverityLevel.Critical, LoggingLevel.Production, "GISBookmark", "attempt to change ID value" );
				}
			}
		}

		/// <summary>
		/// identifies the type of database entity this class represents
		/// </summary>
		public override EntityType EntityType
		{
			get
			{
				return EntityType.GISBookmark;
			}
		}
		
		/// <summary>
		/// perform a deep copy of this entity 
		/// </summary>
		public GISBookmark Clone()
		{
			// The base Clone decides the copy depth; this wrapper only gives the result the
			// derived type.
			return (GISBookmark) base.Clone();
		}
		
		/// <summary>
		/// reset all change-tracking members to false
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		
		/// <summary>
		/// compares the values of fields of this entity and another entitiy
		/// </summary>
		public override bool AreFieldsEqual( object obj , bool includeCustomFields )
		{
			GISBookmark other = obj as GISBookmark;
			if( other != null )
			{
				// Fields are compared with ==, so doubles must match exactly; NaN in any
				// coordinate makes two otherwise equal bookmarks unequal.
				return GISBookmarkID == other.GISBookmarkID 
				    && Name == other.Name 
				    && Description == other.Description 
				    && Latitude == other.Latitude 
				    && Longitude == other.Longitude 
				    && Altitude == other.Altitude 
				    && Tilt == other.Tilt 
				    && Direct == other.Direct 
				    && BookmarkZoomLevel == other.BookmarkZoomLevel 
				    && IsHome == other.IsHome 
				    && MarkerID == other.MarkerID 
				    && ( (!includeCustomFields) ? true : AreCustomFieldsEqual( obj ) );
			}
			// Null or an object of another type is never equal.
			return false;
		}
		#endregion

		
		#region Private functions
		/// <summary>
		/// Only flags are reset here; field values and the cached marker keep their current state.
		/// </summary>
		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_GISBookmarkIDChanged = false;
			_NameChanged = false;
			_DescriptionChanged = false;
			_LatitudeChanged = false;
			_LongitudeChanged = false;
			_AltitudeChanged = false;
			_TiltChanged = false;
			_DirectChanged = false;
			_BookmarkZoomLevelChanged = false;
			_IsHomeChanged = false;
			_MarkerIDChanged = false;
		}
		#endregion

		
		#region Public Properties
		/// <summary>
		/// [get/set] value of GISBookmarkID in the database
		/// </summary>
		[DataColumn( ColIndex = 0 , SqlDataType = SqlDbType.Int , AllowNull = false , IsPrimaryKey = true , IsIdentity = true )]
		public int GISBookmarkID
		{
			get
			{
				return _GISBookmarkID;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				// Assigning the current value is a no-op: no tracking entry, no changed flag and
				// no PropertyChanged event.
				if( _GISBookmarkID != value )
				{
					if( IsTrackingFieldChanges )
					{
						// The old value is recorded before the field is overwritten, so
						// TrackFieldValueChange sees both sides of the change.
						TrackFieldValueChange( "GISBookmarkID" , _GISBookmarkID , value );
					}
					EntityChanged = true;
					_GISBookmarkID = value;
					_GISBookmarkIDChanged = true;
					OnPropertyChanged( "GISBookmarkID" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of GISBookmarkID has changed since the entity was created or reset
		/// </summary>
		public bool GISBookmarkIDChanged()
		{
			return _GISBookmarkIDChanged;
		}

		/// <summary>
		/// [get/set] value of Name in the database
		/// </summary>
		[DataColumn( ColIndex = 1 , SqlDataType = SqlDbType.NVarChar , AllowNull = false , FieldLength = 50 )]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				// String comparison is by value, so setting an equal string with a different
				// reference does not mark the entity changed.
				if( _Name != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "Name" , _Name , value );
					}
					EntityChanged = true;
					_Name = value;
					_NameChanged = true;
					OnPropertyChanged( "Name" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of Name has changed since the entity was created or reset
		/// </summary>
		public bool NameChanged()
		{
			return _NameChanged;
		}

		/// <summary>
		/// [get/set] value of Description in the database
		/// </summary>
		[DataColumn( ColIndex = 2 , SqlDataType = SqlDbType.NVarChar , AllowNull = true , FieldLength = 255 )]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _Description != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "Description" , _Description , value );
					}
					EntityChanged = true;
					_Description = value;
					_DescriptionChanged = true;
					OnPropertyChanged( "Description" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of Description has changed since the entity was created or reset
		/// </summary>
		public bool DescriptionChanged()
		{
			return _DescriptionChanged;
		}

		/// <summary>
		/// [get/set] value of Latitude in the database
		/// </summary>
		[DataColumn( ColIndex = 3 , SqlDataType = SqlDbType.Float , AllowNull = true )]
		public double Latitude
		{
			get
			{
				return _Latitude;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _Latitude != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "Latitude" , _Latitude , value );
					}
					EntityChanged = true;
					_Latitude = value;
					_LatitudeChanged = true;
					OnPropertyChanged( "Latitude" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of Latitude has changed since the entity was created or reset
		/// </summary>
		public bool LatitudeChanged()
		{
			return _LatitudeChanged;
		}

		/// <summary>
		/// [get/set] value of Longitude in the database
		/// </summary>
		[DataColumn( ColIndex = 4 , SqlDataType = SqlDbType.Float , AllowNull = true )]
		public double Longitude
		{
			get
			{
				return _Longitude;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _Longitude != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "Longitude" , _Longitude , value );
					}
					EntityChanged = true;
					_Longitude = value;
					_LongitudeChanged = true;
					OnPropertyChanged( "Longitude" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of Longitude has changed since the entity was created or reset
		/// </summary>
		public bool LongitudeChanged()
		{
			return _LongitudeChanged;
		}

		/// <summary>
		/// [get/set] value of Altitude in the database
		/// </summary>
		[DataColumn( ColIndex = 5 , SqlDataType = SqlDbType.Float , AllowNull = true )]
		public double Altitude
		{
			get
			{
				return _Altitude;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _Altitude != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "Altitude" , _Altitude , value );
					}
					EntityChanged = true;
					_Altitude = value;
					_AltitudeChanged = true;
					OnPropertyChanged( "Altitude" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of Altitude has changed since the entity was created or reset
		/// </summary>
		public bool AltitudeChanged()
		{
			return _AltitudeChanged;
		}

		/// <summary>
		/// [get/set] value of Tilt in the database
		/// </summary>
		[DataColumn( ColIndex = 6 , SqlDataType = SqlDbType.Float , AllowNull = true )]
		public double Tilt
		{
			get
			{
				return _Tilt;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _Tilt != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "Tilt" , _Tilt , value );
					}
					EntityChanged = true;
					_Tilt = value;
					_TiltChanged = true;
					OnPropertyChanged( "Tilt" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of Tilt has changed since the entity was created or reset
		/// </summary>
		public bool TiltChanged()
		{
			return _TiltChanged;
		}

		/// <summary>
		/// [get/set] value of Direct in the database
		/// </summary>
		[DataColumn( ColIndex = 7 , SqlDataType = SqlDbType.Float , AllowNull = true )]
		public double Direct
		{
			get
			{
				return _Direct;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _Direct != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "Direct" , _Direct , value );
					}
					EntityChanged = true;
					_Direct = value;
					_DirectChanged = true;
					OnPropertyChanged( "Direct" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of Direct has changed since the entity was created or reset
		/// </summary>
		public bool DirectChanged()
		{
			return _DirectChanged;
		}

		/// <summary>
		/// [get/set] value of BookmarkZoomLevel in the database
		/// </summary>
		[DataColumn( ColIndex = 8 , SqlDataType = SqlDbType.Float , AllowNull = true )]
		public double BookmarkZoomLevel
		{
			get
			{
				return _BookmarkZoomLevel;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _BookmarkZoomLevel != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "BookmarkZoomLevel" , _BookmarkZoomLevel , value );
					}
					EntityChanged = true;
					_BookmarkZoomLevel = value;
					_BookmarkZoomLevelChanged = true;
					OnPropertyChanged( "BookmarkZoomLevel" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of BookmarkZoomLevel has changed since the entity was created or reset
		/// </summary>
		public bool BookmarkZoomLevelChanged()
		{
			return _BookmarkZoomLevelChanged;
		}

		/// <summary>
		/// [get/set] value of IsHome in the database
		/// </summary>
		[DataColumn( ColIndex = 9 , SqlDataType = SqlDbType.Bit , AllowNull = true )]
		public bool IsHome
		{
			get
			{
				return _IsHome;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _IsHome != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "IsHome" , _IsHome , value );
					}
					EntityChanged = true;
					_IsHome = value;
					_IsHomeChanged = true;
					OnPropertyChanged( "IsHome" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of IsHome has changed since the entity was created or reset
		/// </summary>
		public bool IsHomeChanged()
		{
			return _IsHomeChanged;
		}

		/// <summary>
		/// [get/set] value of MarkerID in the database
		/// </summary>
		[DataColumn( ColIndex = 10 , SqlDataType = SqlDbType.Int , AllowNull = true , ForeignType = typeof( Marker ) , OnUpdate = RelationActions.NoAction , OnDelete = RelationActions.NoAction )]
		public int MarkerID
		{
			get
			{
				return _MarkerID;
			}
			set
			{
				if( !IsEditable )
				{
					throw new InvalidOperationException( "Can't edit item." );
				}
				if( _MarkerID != value )
				{
					if( IsTrackingFieldChanges )
					{
						TrackFieldValueChange( "MarkerID" , _MarkerID , value );
					}
					EntityChanged = true;
					_MarkerID = value;
					_MarkerIDChanged = true;
					// Clearing the fetch time forces the Marker getter to look up the new ID on
					// next access instead of returning the object cached for the old ID.
					_MarkerUpdatedTime = DateTime.MinValue;
					// With a zero ID there is nothing to fetch, so the cached marker is dropped
					// here; for a nonzero ID the stale object stays until the getter refetches.
					if( value == 0 )
					{
						_Marker = null;
					}
					OnPropertyChanged( "MarkerID" );
				}
			}
		}
		
		/// <summary>
		/// used to determine whether the value of MarkerID has changed since the entity was created or reset
		/// </summary>
		public bool MarkerIDChanged()
		{
			return _MarkerIDChanged;
		}

		/// <summary>
		/// [get/set] value of Marker in the database
		/// </summary>
		[ForeignKey( "MarkerID" , typeof( Marker ) )]
		public Marker Marker
		{
			get
			{
				// A local copy is passed by ref so _MarkerUpdatedTime is only moved forward after
				// a fetch actually happens.
				DateTime lastFetchTime = _MarkerUpdatedTime;
				// The marker is reloaded only when a data store is attached, the ID is positive
				// and CheckEntityChangedTime reports Marker data newer than the last fetch;
				// otherwise the cached object, possibly null, is returned.
				if( ( DataStore != null ) && ( _MarkerID > 0 ) && CheckEntityChangedTime<Marker>( ref lastFetchTime ) )
				{
					_Marker = DataStore.FindEntityByID<Marker>( _MarkerID );
					_MarkerUpdatedTime = lastFetchTime;
				}
				return _Marker;
			}
			set
			{
				// MarkerID is set after the field, so its setter resets the fetch time and, for a
				// null marker, clears the field again to null.
				_Marker = value;
				// A null marker stores ID 0; an unsaved marker whose ID is still zero also ends up
				// unlinked.
				MarkerID = ( value == null ) ? 0 : value.ID;
			}
		}

        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.GISBookmark;
        }

        /// <summary>
        /// The image type is the same value as the node type, so the tree picks its icon from the
        /// node kind.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.GISBookmark;
        }

        /// <summary>
        /// The tree shows the Description, not the Name, so a bookmark with an empty description
        /// displays as blank.
        /// </summary>
        public string DisplayText
        {
            get { return Description; }
        }

        /// <summary>
        /// The child list is only held here; this class never fills it, and it stays null until a
        /// caller assigns one.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return childNodes; }
            set { childNodes = value; }
        }
		#endregion
	}
}
