/*
 * Maps one row of the MonitoredProcs table (identity key, Host, FilePath and nullable CmdLineArgs)
 * to an entity with guarded setters, per-field change flags, direct loading from a data reader and
 * custom serialization. Setters throw when IsEditable is false and, on a real change, track the
 * old and new value if tracking is on, mark the field and the entity changed, and raise a
 * notification. Data enters through LoadFromDataReader or the serialization constructor and leaves
 * through GetObjectData; both entry paths assign private fields without raising flags. It holds no
 * related entity, so resetting refresh times only calls the custom hook.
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
	///<para>Table - <B>MonitoredProcs</B> <br />Primary Key - <B> MonitoredProcID</B> </para><p>Teldalia Business Object.  
	/// This object is a persitable object that is used for data access.  It can be serialized </p>
	/// </summary>
	[Serializable]
	[TableName( "MonitoredProcs" )]
	public class MonitoredProc: TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable 
	{
		public override EntityType EntityType
		{
		    get{
			    return EntityType.MonitoredProc;
			}
		}
		
public const string TypeName = "MonitoredProc";
public const int MaxLengthHost = 50;
public const int MaxLengthFilePath = 255;
public const int MaxLengthCmdLineArgs = 255;
	
		
		
// Constructors 
		public MonitoredProc() 
		{
			CustomConstructor();
		}

		/// <summary>
		/// Fields are set after CustomConstructor and bypass the setters, so these values raise no
		/// change flag or notification and skip the IsEditable check.
		/// </summary>
		public MonitoredProc( 
System.String
 __Host
, System.String
 __FilePath
, System.String
 __CmdLineArgs
) : base()  
		{
			
			CustomConstructor();

			
			_Host
 = __Host
;
			_FilePath
 = __FilePath
;
			_CmdLineArgs
 = __CmdLineArgs
;
		}

		public MonitoredProc( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			// Entries go into a dictionary so each field can test for its key; GetObjectData
			// leaves out a zero ID and empty strings, so a missing key keeps the default of 0 or
			// String.Empty.
			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach ( SerializationEntry entry in info )
			{
				values[ entry.Name ] = entry.Value;
			}
			// Normal fields so no parent/child serialization needd on this level

			try
			{
				// Every field has its own try block: a failed conversion leaves only that field at
				// its default and the rest still load.
				if( values.ContainsKey("MonitoredProcID") )
				{
					_MonitoredProcID = 	(System.Int32)System.Convert.ChangeType(values["MonitoredProcID"], typeof(System.Int32));
				}
				
			}

			catch
			{}

			try
			{
				if( values.ContainsKey("Host") )
				{
					_Host = 	(System.String)System.Convert.ChangeType(values["Host"], typeof(System.String));
				}
				
			}

			catch
			{}

			try
			{
				if( values.ContainsKey("FilePath") )
				{
					_FilePath = 	(System.String)System.Convert.ChangeType(values["FilePath"], typeof(System.String));
				}
				
			}

			catch
			{}

			try
			{
				if( values.ContainsKey("CmdLineArgs") )
				{
					_CmdLineArgs = 	(System.String)System.Convert.ChangeType(values["CmdLineArgs"], typeof(System.String));
				}
				
			}

			catch
			{}


	
			// EntityChanged is taken from the stream before RestoreCustomObjectData so the hook
			// sees the stored value; ResetChangeFlags then clears it, which is why it is assigned
			// again afterwards.
			EntityChanged = (System.Boolean)System.Convert.ChangeType(values["EntityChanged"], typeof(System.Boolean));
			
			RestoreCustomObjectData( values );
			// Field assignments above skip the change flags, so flags are cleared last and
			// EntityChanged is then set back to the value from the stream.
			ResetChangeFlags();
			// No key test and no try block here; GetObjectData always writes EntityChanged, so its
			// streams carry the entry.
			EntityChanged = (System.Boolean)System.Convert.ChangeType(values["EntityChanged"], typeof(System.Boolean));
		}

// Serialiation support 
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Add in local non Forgeign Key fields 
			
			if( _MonitoredProcID != 0 )
			{
				// Zero and empty values are not written; the reading constructor falls back to the
				// same defaults, so they survive a round trip.
				info.AddValue("MonitoredProcID", _MonitoredProcID);
			}
			if( _Host != String.Empty )
			{
				info.AddValue("Host", _Host);
			}
			if( _FilePath != String.Empty )
			{
				info.AddValue("FilePath", _FilePath);
			}
			if( _CmdLineArgs != String.Empty )
			{
				info.AddValue("CmdLineArgs", _CmdLineArgs);
			}

			info.AddValue("EntityChanged", EntityChanged);

			
			// Runs after the column entries so the hook adds to the same info that
			// RestoreCustomObjectData later receives as a dictionary.
			GetCustomObjectData( info, context );
		}

		/// <summary>
		/// Each column read is wrapped separately; a missing column or a mistyped value, such as
		/// DBNull in Host or FilePath, throws on the cast, is swallowed and leaves that field
		/// unchanged.
		/// </summary>
		public override void LoadFromDataReader( IDataReader dr )
		{		
			try
			{
				_MonitoredProcID = (System.Int32)dr["MonitoredProcID"];
			}

			catch
			{}

			try
			{
				_Host = (System.String)dr["Host"];
			}

			catch
			{}

			try
			{
				_FilePath = (System.String)dr["FilePath"];
			}

			catch
			{}

			try
			{
				// CmdLineArgs is the nullable column; a database NULL becomes String.Empty, the
				// same as the field default.
				if( dr["CmdLineArgs"] == DBNull.Value )
				{
					_CmdLineArgs = String.Empty;
				}
				else
				{
				_CmdLineArgs = (System.String)dr["CmdLineArgs"];
				}
			}

			catch
			{}


			CustomLoadFromReader();
		}

		public override void ResetRelatedRefreshTimes()
		{
			

			
			ResetCustomRelatedRefreshTimes();
		}
		
		public override int ID
		{
		    get
		    {
			    return _MonitoredProcID ;
			}
            // Writes the key directly and calls OnIdChanged, skipping the MonitoredProcID setter,
            // so no flag is raised and IsEditable is not checked. Example: ID 0 set to 15
            // succeeds; setting it again to 20 throws because 15 > 0.
            set
            {
				if( _MonitoredProcID > 0 )
				{//ID is readonly you may only set it once if its 0
					throw new Teldalia.Common.Exceptions.InvalidRequestException
					(
					Teldalia.Common.Exceptions.SeverityLevel.Critical,
					Teldalia.Common.Exceptions.LoggingLevel.Production,
					"MonitoredProc",
					"attempt to change ID value"
					);
				}
				else
				{
				    _MonitoredProcID  = value;
					OnIdChanged( value );
				}
			}

		}
		
public new MonitoredProc Clone()
        {
return (MonitoredProc) base.Clone();
        }

		/// <summary>
		/// Clears the generated flags first, then the custom hook clears its own.
		/// </summary>
		public override void ResetChangeFlags( )
		{
			_ResetChangeFlags();
			
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags( )
		{
			EntityChanged = false;
			
			
			
			_MonitoredProcIDChanged = false;
			
			_HostChanged = false;
			
			_FilePathChanged = false;
			
			_CmdLineArgsChanged = false;

		}

//----------------------------- Start Column Definitions ---------------------------- //
        private System.Int32 _MonitoredProcID;
		private bool _MonitoredProcIDChanged; 
		
[ DataColumn(
					ColIndex = 0, 
					SqlDataType = SqlDbType.Int, 
					AllowNull = false,
					IsPrimaryKey = true,
					IsIdentity = true
				)]
		public int MonitoredProcID
		{
			get
			{
				return _MonitoredProcID;
			}
			set
			{
				if( IsEditable == false )
				{
					throw new System.InvalidOperationException( "Can't edit item." );
			    }
				
			    // Assigning the current value again is a no-op: no tracking entry, flag or
			    // notification.
			    if( _MonitoredProcID != value )
				{
					if( IsTrackingFieldChanges )
                    {
                        TrackFieldValueChange( "MonitoredProcID", _MonitoredProcID, value );
                    }
					EntityChanged            = true;
			        _MonitoredProcID           = value;
                    _MonitoredProcIDChanged    = true;
					OnPropertyChanged( "MonitoredProcID" );
				}

				
			}
		}
		/// <summary>
		/// True from a changing setter call until ResetChangeFlags; constructor and reader
		/// assignments never set it.
		/// </summary>
		public bool MonitoredProcIDChanged()
		{
			return _MonitoredProcIDChanged;
		}
		
        private System.String _Host = String.Empty;
		private bool _HostChanged; 
		
[ DataColumn(
					ColIndex = 1, 
					SqlDataType = SqlDbType.NVarChar, 
					AllowNull = false,
					FieldLength = MaxLengthHost
				)]
		public System.String Host
		{
			get
			{
				return _Host;
			}
			set
			{
				if( IsEditable == false )
				{
					throw new System.InvalidOperationException( "Can't edit item." );
			    }
				
			    if( _Host != value )
				{
					if( IsTrackingFieldChanges )
                    {
                        TrackFieldValueChange( "Host", _Host, value );
                    }
					EntityChanged            = true;
			        _Host           = value;
                    _HostChanged    = true;
					OnPropertyChanged( "Host" );
				}

				
			}
		}
		public bool HostChanged()
		{
			return _HostChanged;
		}
		
        private System.String _FilePath = String.Empty;
		private bool _FilePathChanged; 
		
[ DataColumn(
					ColIndex = 2, 
					SqlDataType = SqlDbType.NVarChar, 
					AllowNull = false,
					FieldLength = MaxLengthFilePath
				)]
		public string FilePath
		{
			get
			{
				return _FilePath;
			}
			set
			{
				if( IsEditable == false )
				{
					throw new System.InvalidOperationException( "Can't edit item." );
			    }
				
			    if( _FilePath != value )
				{
					if( IsTrackingFieldChanges )
                    {
                        TrackFieldValueChange( "FilePath", _FilePath, value );
                    }
					EntityChanged            = true;
			        _FilePath           = value;
                    _FilePathChanged    = true;
					OnPropertyChanged( "FilePath" );
				}

				
			}
		}
		public bool FilePathChanged()
		{
			return _FilePathChanged;
		}
		
        private System.String _CmdLineArgs = String.Empty;
		private bool _CmdLineArgsChanged; 
		
[ DataColumn(
					ColIndex = 3, 
					SqlDataType = SqlDbType.NVarChar, 
					AllowNull = true,
					FieldLength = MaxLengthCmdLineArgs
				)]
		public string CmdLineArgs
		{
			get
			{
				return _CmdLineArgs;
			}
			set
			{
				if( IsEditable == false )
				{
					throw new System.InvalidOperationException( "Can't edit item." );
			    }
				
			    if( _CmdLineArgs != value )
				{
					if( IsTrackingFieldChanges )
                    {
                        TrackFieldValueChange( "CmdLineArgs", _CmdLineArgs, value );
                    }
					EntityChanged            = true;
			        _CmdLineArgs           = value;
                    _CmdLineArgsChanged    = true;
					OnPropertyChanged( "CmdLineArgs" );
				}

				
			}
		}
		public bool CmdLineArgsChanged()
		{
			return _CmdLineArgsChanged;
		}
		

		/// <summary>
		/// Compares all four columns with ==, which for strings compares content; null or a
		/// non-MonitoredProc object is unequal, and custom fields count only when requested and all
		/// columns match.
		/// </summary>
		public override bool AreFieldsEqual( object obj, bool includeCustomFields )
		{
			MonitoredProc rhs = obj as MonitoredProc;
			if( rhs != null )
			{
				if(
					MonitoredProcID==rhs.MonitoredProcID &&
					Host==rhs.Host &&
					FilePath==rhs.FilePath &&
					CmdLineArgs==rhs.CmdLineArgs 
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



				

	}
}
