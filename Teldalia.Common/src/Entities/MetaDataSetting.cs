/*
 * Maps one row of the MetadataSettings table to an entity with four column properties, one of
 * which, MetadataGroupMemberID, links to a MetadataGroupMember that is fetched lazily and cached.
 * Property setters refuse edits when IsEditable is false. On a real change they record old and new
 * values if tracking is on, mark the field and the entity changed, and raise a property-changed
 * notification. Rows arrive through LoadFromDataReader and streams through the serialization
 * constructor; both assign private fields directly, so neither raises change flags or
 * notifications. GetObjectData and the serialization constructor must keep the same entry names.
 */
namespace Teldalia.Common.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Security.Cryptography;
	using System.Xml.Serialization;

	using Teldalia.Common;
	using Teldalia.Common.Data;

	/// <summary>
	///<para>Table - <B>MetadataSettings</B> <br />Primary Key - <B> MetadataSettingID</B> </para><p>Teldalia Business Object.  
	/// This object is a persitable object that is used for data access.  It can be serialized </p>
	/// </summary>
	[Serializable]
	[TableName( "MetadataSettings" )]
	public class MetadataSetting: TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable, Teldalia.Common.Entities.IRelatedSetting, Teldalia.Common.Entities.ISetting 
	{
		public override EntityType EntityType
		{
		    get{
			    return EntityType.MetadataSetting;
			}
		}
		
public const string TypeName = "MetadataSetting";
public const int MaxLengthAttribute = 100;
public const int MaxLengthValue = 255;
	
		
		
// Constructors 
		public MetadataSetting() 
		{
			CustomConstructor();
		}

		/// <summary>
		/// Fields are assigned after CustomConstructor and bypass the setters, so these values set
		/// no change flag, raise no notification and skip the IsEditable check.
		/// </summary>
		public MetadataSetting( 
int
 __MetadataGroupMemberID
, System.String
 __Attribute
, System.String
 __Value
) : base()  
		{
			
			CustomConstructor();

			
			_MetadataGroupMemberID
 = __MetadataGroupMemberID
;
			_Attribute
 = __Attribute
;
			_Value
 = __Value
;
		}

		public MetadataSetting( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			// Copies the stream into a dictionary so each field can test for its key;
			// GetObjectData leaves out zero IDs and empty strings, so a missing key keeps the
			// field default of 0 or String.Empty.
			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach ( SerializationEntry entry in info )
			{
				values[ entry.Name ] = entry.Value;
			}
			// Normal fields so no parent/child serialization needd on this level

			try
			{
				// Each field has its own try block, so a value that fails conversion is dropped
				// and leaves only that field at its default while the rest still load.
				if( values.ContainsKey("MetadataSettingID") )
				{
					_MetadataSettingID = 	(System.Int32)System.Convert.ChangeType(values["MetadataSettingID"], typeof(System.Int32));
				}
				
			}

			catch
			{}

			try
			{
				if( values.ContainsKey("MetadataGroupMemberID") )
				{
					_MetadataGroupMemberID = 	(System.Int32)System.Convert.ChangeType(values["MetadataGroupMemberID"], typeof(System.Int32));
				}
				
			}

			catch
			{}

			try
			{
				if( values.ContainsKey("Attribute") )
				{
					_Attribute = 	(System.String)System.Convert.ChangeType(values["Attribute"], typeof(System.String));
				}
				
			}

			catch
			{}

			try
			{
				if( values.ContainsKey("Value") )
				{
					_Value = 	(System.String)System.Convert.ChangeType(values["Value"], typeof(System.String));
				}
				
			}

			catch
			{}


	
			RestoreCustomObjectData( values );
			// Assigning the private fields above never raised a change flag; the flags are cleared
			// after the restore, and EntityChanged is then set from the stream.
			ResetChangeFlags();
			// This lookup has no key test and no try block; GetObjectData always writes
			// EntityChanged, so a stream it produced carries the entry.
			EntityChanged = (System.Boolean)System.Convert.ChangeType(values["EntityChanged"], typeof(System.Boolean));
		}

// Serialiation support 
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Add in local non Forgeign Key fields 
			
			if( _MetadataSettingID != 0 )
			{
				// Zero and empty values are not written; the reading constructor leaves such
				// fields at the same defaults, so a round trip still restores them.
				info.AddValue("MetadataSettingID", _MetadataSettingID);
			}
			if( _MetadataGroupMemberID != 0 )
			{
				info.AddValue("MetadataGroupMemberID", _MetadataGroupMemberID);
			}
			if( _Attribute != String.Empty )
			{
				info.AddValue("Attribute", _Attribute);
			}
			if( _Value != String.Empty )
			{
				info.AddValue("Value", _Value);
			}

			info.AddValue("EntityChanged", EntityChanged);

			
			// Runs after the column entries so the hook adds to the same info; the reading side
			// hands the whole dictionary to RestoreCustomObjectData.
			GetCustomObjectData( info, context );
		}

		/// <summary>
		/// Each column is read in its own try block; a missing column or a value of another type,
		/// such as DBNull cast to String, throws, is swallowed and leaves that field as it was.
		/// </summary>
		public override void LoadFromDataReader( IDataReader dr )
		{		
			try
			{
				_MetadataSettingID = (System.Int32)dr["MetadataSettingID"];
			}

			catch
			{}

			try
			{
				_MetadataGroupMemberID = (System.Int32)dr["MetadataGroupMemberID"];
			}

			catch
			{}

			try
			{
				_Attribute = (System.String)dr["Attribute"];
			}

			catch
			{}

			try
			{
				// Value is the nullable column; a database NULL becomes String.Empty, matching the
				// field default and the value GetObjectData leaves out.
				if( dr["Value"] == DBNull.Value )
				{
					_Value = String.Empty;
				}
				else
				{
				_Value = (System.String)dr["Value"];
				}
			}

			catch
			{}


			CustomLoadFromReader();
		}

		/// <summary>
		/// Returning the timestamp to DateTime.MinValue puts the MetadataGroupMember cache back in
		/// the state a new instance starts in, so the next getter read is checked from that value.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			
			// Reset entities that have been loaded by a call to a method (not true properties) to force a reload
			_MetadataGroupMemberUpdatedTime  = DateTime.MinValue;

			
			ResetCustomRelatedRefreshTimes();
		}
		
		public override int ID
		{
		    get
		    {
			    return _MetadataSettingID ;
			}
            // Writes the key field directly and calls OnIdChanged instead of going through
            // MetadataSettingID, so no change flag is set and IsEditable is not checked. Example:
            // with ID 0, setting 42 succeeds; a later set of 7 throws because 42 > 0.
            set
            {
				if( _MetadataSettingID > 0 )
				{//ID is readonly you may only set it once if its 0
					throw new Teldalia.Common.Exceptions.InvalidRequestException
					(
					Teldalia.Common.Exceptions.SeverityLevel.Critical,
					Teldalia.Common.Exceptions.LoggingLevel.Production,
					"MetadataSetting",
					"attempt to change ID value"
					);
				}
				else
				{
				    _MetadataSettingID  = value;
					OnIdChanged( value );
				}
			}

		}
		
public new MetadataSetting Clone()
        {
return (MetadataSetting) base.Clone();
        }

		/// <summary>
		/// Clears the generated flags first, then lets the custom hook clear its own.
		/// </summary>
		public override void ResetChangeFlags( )
		{
			_ResetChangeFlags();
			
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags( )
		{
			EntityChanged = false;
			
			
			
			_MetadataSettingIDChanged = false;
			
			_MetadataGroupMemberIDChanged = false;
			
			_AttributeChanged = false;
			
			_ValueChanged = false;

		}

//----------------------------- Start Column Definitions ---------------------------- //
        private System.Int32 _MetadataSettingID;
		private bool _MetadataSettingIDChanged; 
		
[ DataColumn(
					ColIndex = 0, 
					SqlDataType = SqlDbType.Int, 
					AllowNull = false,
					IsPrimaryKey = true,
					IsIdentity = true
				)]
		public int MetadataSettingID
		{
			get
			{
				return _MetadataSettingID;
			}
			set
			{
				if( IsEditable == false )
				{
					throw new System.InvalidOperationException( "Can't edit item." );
			    }
				
			    // The equality test makes assigning the current value a no-op: no tracking entry,
			    // no flag and no notification.
			    if( _MetadataSettingID != value )
				{
					if( IsTrackingFieldChanges )
                    {
                        TrackFieldValueChange( "MetadataSettingID", _MetadataSettingID, value );
                    }
					EntityChanged            = true;
			        _MetadataSettingID           = value;
                    _MetadataSettingIDChanged    = true;
					OnPropertyChanged( "MetadataSettingID" );
				}

				
			}
		}
		/// <summary>
		/// True after the setter changed the value and until ResetChangeFlags; constructor and
		/// reader assignments never set it.
		/// </summary>
		public bool MetadataSettingIDChanged()
		{
			return _MetadataSettingIDChanged;
		}
		
        private System.Int32 _MetadataGroupMemberID;
		private bool _MetadataGroupMemberIDChanged; 
		
[ DataColumn(
					ColIndex = 1, 
					SqlDataType = SqlDbType.Int, 
					AllowNull = false,
					ForeignType = typeof( MetadataGroupMember ),
					OnUpdate = RelationActions.NoAction, 
					OnDelete = RelationActions.Cascade
				)]
		public int MetadataGroupMemberID
		{
			get
			{
				return _MetadataGroupMemberID;
			}
			set
			{
				if( IsEditable == false )
				{
					throw new System.InvalidOperationException( "Can't edit item." );
			    }
				
			    if( _MetadataGroupMemberID != value )
				{
					if( IsTrackingFieldChanges )
                    {
                        TrackFieldValueChange( "MetadataGroupMemberID", _MetadataGroupMemberID, value );
                    }
					EntityChanged            = true;
			        _MetadataGroupMemberID           = value;
                    _MetadataGroupMemberIDChanged    = true;
					// A new key resets the cache timestamp so the next getter read is checked from
					// DateTime.MinValue; a key of 0 also drops the cached object, which the getter
					// will then never reload.
					_MetadataGroupMemberUpdatedTime  = DateTime.MinValue;
					if(value == 0)
					{
						_MetadataGroupMember = null;
					}
					OnPropertyChanged( "MetadataGroupMemberID" );
				}

				
			}
		}
		public bool MetadataGroupMemberIDChanged()
		{
			return _MetadataGroupMemberIDChanged;
		}
		
		
		
		/// <summary>
		/// Time of the last load of the cached member; GetObjectData writes neither the object nor
		/// this time, so after deserialization the object is fetched again through the getter.
		/// </summary>
		private DateTime _MetadataGroupMemberUpdatedTime = DateTime.MinValue;
		[ NonSerialized()]
		private MetadataGroupMember _MetadataGroupMember;
		
		[ ForeignKey( "MetadataGroupMemberID", typeof( MetadataGroupMember ) )]
		public MetadataGroupMember MetadataGroupMember
        {
			
		    get
		    {
				// With no DataStore or a key of 0 or less, the getter returns whatever is cached,
				// which may be null or an object given to the setter.
				if( DataStore != null && _MetadataGroupMemberID > 0 )
				{
					// A copy of the timestamp goes by ref so CheckEntityChangedTime can report a
					// newer time; the field takes it only after FindEntityByID returns.
					DateTime lastUpdated = _MetadataGroupMemberUpdatedTime;
					if( CheckEntityChangedTime<MetadataGroupMember>( ref lastUpdated ))
					{
						_MetadataGroupMember = DataStore.FindEntityByID<MetadataGroupMember>(_MetadataGroupMemberID );
						_MetadataGroupMemberUpdatedTime = lastUpdated;
					}
				}

			    return _MetadataGroupMember;
			}
            set
			{
				// The object is cached before the ID setter runs. If its ID equals the current
				// key, the setter does nothing and the timestamp is kept; otherwise the timestamp
				// resets and a later read may replace the object from DataStore. Null sets the key
				// to 0 and clears the cache.
				_MetadataGroupMember = value;
				MetadataGroupMemberID = value == null ? 0 : value.ID;
			}

		}

		
        private System.String _Attribute = String.Empty;
		private bool _AttributeChanged; 
		
[ DataColumn(
					ColIndex = 2, 
					SqlDataType = SqlDbType.VarChar, 
					AllowNull = false,
					FieldLength = MaxLengthAttribute
				)]
		public string Attribute
		{
			get
			{
				return _Attribute;
			}
			set
			{
				if( IsEditable == false )
				{
					throw new System.InvalidOperationException( "Can't edit item." );
			    }
				
			    if( _Attribute != value )
				{
					if( IsTrackingFieldChanges )
                    {
                        TrackFieldValueChange( "Attribute", _Attribute, value );
                    }
					EntityChanged            = true;
			        _Attribute           = value;
                    _AttributeChanged    = true;
					OnPropertyChanged( "Attribute" );
				}

				
			}
		}
		public bool AttributeChanged()
		{
			return _AttributeChanged;
		}
		
        private System.String _Value = String.Empty;
		private bool _ValueChanged; 
		
[ DataColumn(
					ColIndex = 3, 
					SqlDataType = SqlDbType.NVarChar, 
					AllowNull = true,
					FieldLength = MaxLengthValue
				)]
		public string Value
		{
			get
			{
				return _Value;
			}
			set
			{
				if( IsEditable == false )
				{
					throw new System.InvalidOperationException( "Can't edit item." );
			    }
				
			    if( _Value != value )
				{
					if( IsTrackingFieldChanges )
                    {
                        TrackFieldValueChange( "Value", _Value, value );
                    }
					EntityChanged            = true;
			        _Value           = value;
                    _ValueChanged    = true;
					OnPropertyChanged( "Value" );
				}

				
			}
		}
		public bool ValueChanged()
		{
			return _ValueChanged;
		}
		

		/// <summary>
		/// Compares the four columns with ==, which for strings compares content; null or any
		/// object that is not a MetadataSetting is unequal, and custom fields are compared only
		/// when requested and all columns match.
		/// </summary>
		public override bool AreFieldsEqual( object obj, bool includeCustomFields )
		{
			MetadataSetting rhs = obj as MetadataSetting;
			if( rhs != null )
			{
				if(
					MetadataSettingID==rhs.MetadataSettingID &&
					MetadataGroupMemberID==rhs.MetadataGroupMemberID &&
					Attribute==rhs.Attribute &&
					Value==rhs.Value 
				 )
				 {
					if( includeCustomFields )
					{
						return AreCustomFieldsEqual( obj );
					}
					else
					{
						return true;
					}
				 }

				 
				 return false;
			}

			return false;
		}



				
		/// <summary>
		/// Both accessors go through MetadataGroupMemberID, so writes keep its IsEditable check,
		/// change tracking and cache reset.
		/// </summary>
		public int RelatedEntityID
		{
			get
			{
				return MetadataGroupMemberID;
			}
			set
			{
				MetadataGroupMemberID = value;
			}
		}

	}
}
