using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;


namespace Teldalia.Common.Entities
{
	/// <summary>
	/// This object represents the properties and methods for MacroCommand.
	/// </summary>
	[Serializable]
	[TableName("MacroCommands")]
	public class MacroCommand :
		TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		#region Type Registration
		public const string TypeName = "MacroCommand";
		/// <summary>
		/// Returns the the enumerated entity type for this item.
		/// </summary>
		public override EntityType EntityType
		{
			get { return EntityType.MacroCommand; }
        }
		#endregion
		#region Fields
		private int _MacroCommandID;
		private bool _MacroCommandIDChanged;
		private int _MacroID;
		private bool _MacroIDChanged;
		[NonSerialized]
		private Macro _Macro;
		private DateTime _MacroUpdatedTime = DateTime.MinValue;
		private int _ActionItemID;
		private bool _ActionItemIDChanged;
		[NonSerialized]
		private ActionItem _ActionItem;
		private DateTime _ActionItemUpdatedTime = DateTime.MinValue;
		private MacroCommandType _MacroCommandType;
		private bool _MacroCommandTypeChanged;
		private string _CommandParams = string.Empty;
		private bool _CommandParamsChanged;
		private int _NextCommandID;
		private bool _NextCommandIDChanged;
		[NonSerialized]
		private MacroCommand _NextCommand;
		private DateTime _NextCommandUpdatedTime = DateTime.MinValue;
		private int _JumpCommandID;
		private bool _JumpCommandIDChanged;
		[NonSerialized]
		private MacroCommand _JumpCommand;
		private DateTime _JumpCommandUpdatedTime = DateTime.MinValue;
		#endregion
		#region Constructors

        public MacroCommand()
        {
            this.CustomConstructor();
        }

		public MacroCommand
			(
					int? __MacroID, 
					int? __ActionItemID, 
					MacroCommandType __MacroCommandType, 
					string __CommandParams, 
					int? __NextCommandID, 
					int? __JumpCommandID
			)
		{
			this.CustomConstructor();
			// A null ID is stored as 0, which the linked-record getters treat as having no link.
			_MacroID = __MacroID.GetValueOrDefault( 0 );
			_ActionItemID = __ActionItemID.GetValueOrDefault( 0 );
			_MacroCommandType = __MacroCommandType;
			// CommandParams is stored as given, so a null argument leaves it null rather than
			// string.Empty. GetObjectData compares null against String.Empty, so a null value is
			// still written to the stream.
			_CommandParams = __CommandParams;
			_NextCommandID = __NextCommandID.GetValueOrDefault( 0 );
			_JumpCommandID = __JumpCommandID.GetValueOrDefault( 0 );
			
		}
		public MacroCommand(SerializationInfo info, StreamingContext context)
		{
			Dictionary< string, object > oMap = new Dictionary<string,object>();

			foreach( SerializationEntry oEntry in info )
			{
				oMap[ oEntry.Name ] = oEntry.Value;
			}


			// Each field is restored on its own, so a value that fails to convert keeps the
			// field's default and the rest of the fields still load.
			try
			{
				if( oMap.ContainsKey( "MacroCommandID" ) )
					_MacroCommandID = (int) Convert.ChangeType( oMap[ "MacroCommandID" ], typeof( int ) );
			}
			catch {}

			try
			{
				if( oMap.ContainsKey( "MacroID" ) )
					_MacroID = (int) Convert.ChangeType( oMap[ "MacroID" ], typeof( int ) );
			}
			catch {}

			try
			{
				if( oMap.ContainsKey( "ActionItemID" ) )
					_ActionItemID = (int) Convert.ChangeType( oMap[ "ActionItemID" ], typeof( int ) );
			}
			catch {}

			try
			{
				if( oMap.ContainsKey( "MacroCommandType" ) )
					_MacroCommandType = (MacroCommandType) Convert.ChangeType( oMap[ "MacroCommandType" ], typeof( MacroCommandType ) );
			}
			catch {}

			try
			{
				if( oMap.ContainsKey( "CommandParams" ) )
					_CommandParams = (string) Convert.ChangeType( oMap[ "CommandParams" ], typeof( string ) );
			}
			catch {}

			try
			{
				if( oMap.ContainsKey( "NextCommandID" ) )
					_NextCommandID = (int) Convert.ChangeType( oMap[ "NextCommandID" ], typeof( int ) );
			}
			catch {}

			try
			{
				if( oMap.ContainsKey( "JumpCommandID" ) )
					_JumpCommandID = (int) Convert.ChangeType( oMap[ "JumpCommandID" ], typeof( int ) );
			}
			catch {}

			// Unlike the other fields, EntityChanged is read without a key check or try, so a
			// stream without it makes the constructor throw. GetObjectData always writes it, so
			// streams from this class carry it.
			this.EntityChanged = (bool) Convert.ChangeType( oMap[ "EntityChanged" ], typeof( bool ) );

			this.RestoreCustomObjectData( oMap );
			// Change flags are cleared after every field is restored, so the direct field writes
			// above never leave the item marked as edited. EntityChanged is restored again
			// afterwards, so its streamed value is kept.
			this.ResetChangeFlags();
			this.EntityChanged = (bool) Convert.ChangeType( oMap[ "EntityChanged" ], typeof( bool ) );
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Zero and empty values are left out of the stream. The deserializing constructor
			// skips missing keys, so those fields keep their defaults: 0 for the ints and the
			// enum, and string.Empty for CommandParams.
			if( _MacroCommandID != 0 )
				info.AddValue( "MacroCommandID", _MacroCommandID );

			if( _MacroID != 0 )
				info.AddValue( "MacroID", _MacroID );

			if( _ActionItemID != 0 )
				info.AddValue( "ActionItemID", _ActionItemID );

			if( _MacroCommandType != 0 )
				info.AddValue( "MacroCommandType", _MacroCommandType );

			if( _CommandParams != String.Empty )
				info.AddValue( "CommandParams", _CommandParams );

			if( _NextCommandID != 0 )
				info.AddValue( "NextCommandID", _NextCommandID );

			if( _JumpCommandID != 0 )
				info.AddValue( "JumpCommandID", _JumpCommandID );

			info.AddValue( "EntityChanged", this.EntityChanged );

			this.GetCustomObjectData( info, context );
		}
		/// <summary>
		/// A column that is missing or of the wrong type is skipped by its own catch and keeps its
		/// current value, so one bad column does not stop the load. Nullable int columns map DBNull
		/// to 0, and CommandParams maps DBNull to string.Empty.
		/// </summary>
		public override void LoadFromDataReader( System.Data.IDataReader dr )
		{
				try
				{
					this._MacroCommandID = (int) dr["MacroCommandID"]; 
				}
				catch {}
				try
				{
					this._MacroID = dr["MacroID"] == System.DBNull.Value ? 0 : (int) dr["MacroID"]; 
				}
				catch {}
				try
				{
					this._ActionItemID = dr["ActionItemID"] == System.DBNull.Value ? 0 : (int) dr["ActionItemID"]; 
				}
				catch {}
				try
				{
					this._MacroCommandType = (MacroCommandType) dr["MacroCommandType"]; 
				}
				catch {}
				try
				{
					this._CommandParams = dr["CommandParams"] == System.DBNull.Value ? string.Empty : (string) dr["CommandParams"]; 
				}
				catch {}
				try
				{
					this._NextCommandID = dr["NextCommandID"] == System.DBNull.Value ? 0 : (int) dr["NextCommandID"]; 
				}
				catch {}
				try
				{
					this._JumpCommandID = dr["JumpCommandID"] == System.DBNull.Value ? 0 : (int) dr["JumpCommandID"]; 
				}
				catch {}
				// Runs after every column has been read, so the custom load sees the fields this
				// method has just set.
				this.CustomLoadFromReader();
		}
		/// <summary>
		/// Setting the times back to MinValue makes each linked-record getter ask
		/// CheckEntityChangedTime again on its next read, instead of returning the cached object.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			this._MacroUpdatedTime = DateTime.MinValue;
			this._ActionItemUpdatedTime = DateTime.MinValue;
			this._NextCommandUpdatedTime = DateTime.MinValue;
			this._JumpCommandUpdatedTime = DateTime.MinValue;
			this.ResetCustomRelatedRefreshTimes();
		}
		#endregion
		#region Properties and Methods
		/// <summary>
		/// Gets or sets the ID that corresponds to the ID field in the DataStore.
		/// </summary>
		public override int ID
		{
			get { return this._MacroCommandID; }
			set
			{
				// The ID can be assigned only while it is zero or negative. After a real key is
				// set, a second assignment throws, even with the same value. The MacroCommandID
				// setter below has no such guard.
				if( _MacroCommandID <= 0 )
				{
					this._MacroCommandID = value;
					OnIdChanged( value );
				}
				else
					throw new InvalidRequestException( SeverityLevel.Critical, LoggingLevel.Production, "MacroCommand",
							"attempt to change ID value" );
			}
		}

		/// <summary>
		/// Creates a unidirectional clone for this instance.
		/// </summary>
		public MacroCommand Clone()
		{
			// Casts the base clone back to MacroCommand. Linked objects are marked NonSerialized,
			// and the refresh times decide whether they are fetched again.
			return (MacroCommand) base.Clone();
		}
		/// <summary>
		/// resests the change flags for this instance. Any changes 
		/// to this entity will not be persisted in the DataStore 
		/// until it becomes dirty again.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			this.ResetCustomChangeFlags();
		}
		private void _ResetChangeFlags()
		{
			this.EntityChanged = false;
				this._MacroCommandIDChanged = false;
				this._MacroIDChanged = false;
				this._ActionItemIDChanged = false;
				this._MacroCommandTypeChanged = false;
				this._CommandParamsChanged = false;
				this._NextCommandIDChanged = false;
				this._JumpCommandIDChanged = false;
		}

        /// <summary>
		/// MacroCommandID Property
		/// </summary>
		/// <remarks>
		/// no description for MacroCommandID available in the database
		/// </remarks>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, 
				AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]	
		public int MacroCommandID
		{
			get{ return _MacroCommandID; }
			set 
			{ 
				// Every setter checks IsEditable first, so a read-only item throws before any
				// change is tracked or made.
				if( !this.IsEditable ) throw new InvalidOperationException( "Can't edit item." ); 
				// Writing the same value is a no-op: no change is tracked, no flag is raised and
				// no PropertyChanged event fires.
				if( _MacroCommandID != value )
				{
					if( this.IsTrackingFieldChanges )
						this.TrackFieldValueChange( "MacroCommandID", _MacroCommandID, value );

					// EntityChanged is set before the field is written, and PropertyChanged is
					// raised last, so handlers see the new value with the item already marked as
					// changed.
					this.EntityChanged = true;
					this._MacroCommandID = value;
					this._MacroCommandIDChanged = true;
					OnPropertyChanged( "MacroCommandID" );
				}
			}
		}

		/// <summary>
		/// If true, indicates that the MacroCommandID property has changed since 
		/// the object was created, or the last time the reset change flags 
		/// method was last called. This property is especially useful for objects
		/// that are set up to track changes.
		/// </summary>
		public bool MacroCommandIDChanged()
		{
			return _MacroCommandIDChanged;
		}

		/// <summary>
		/// MacroID Property
		/// </summary>
		/// <remarks>
		/// no description for MacroID available in the database
		/// </remarks>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, 
				AllowNull = true, ForeignType = typeof(Macro), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]	
		public int MacroID
		{
			get{ return _MacroID; }
			set 
			{ 
				if( !this.IsEditable ) throw new InvalidOperationException( "Can't edit item." ); 
				if( _MacroID != value )
				{
					if( this.IsTrackingFieldChanges )
						this.TrackFieldValueChange( "MacroID", _MacroID, value );

					this.EntityChanged = true;
					this._MacroID = value;
					this._MacroIDChanged = true;
			
// Clearing the refresh time makes the Macro getter fetch again for the new ID. The cached object
// is dropped only when the ID becomes 0, so for a nonzero ID it stays until the fetch happens.
_MacroUpdatedTime = System.DateTime.MinValue;

		if( value == 0 )
			this._Macro = null;
					OnPropertyChanged( "MacroID" );
				}
			}
		}

		/// <summary>
		/// If true, indicates that the MacroID property has changed since 
		/// the object was created, or the last time the reset change flags 
		/// method was last called. This property is especially useful for objects
		/// that are set up to track changes.
		/// </summary>
		public bool MacroIDChanged()
		{
			return _MacroIDChanged;
		}

		[ForeignKey( "MacroID", typeof( Macro ))]
		public Macro Macro
		{
			get
			{
				// The time is passed by ref so CheckEntityChangedTime can supply the new stamp. It
				// is stored only after a fetch, so a getter that did not fetch keeps the old time.
				DateTime oStartingTime = _MacroUpdatedTime;
// The lookup runs only with a DataStore and a positive ID. Otherwise the cached object, possibly
// null, is returned unchanged.
if( this.DataStore != null && this._MacroID > 0 && this.CheckEntityChangedTime<Macro>( ref oStartingTime ))
{
	this._Macro = this.DataStore.FindEntityByID<Macro>( _MacroID );
	this._MacroUpdatedTime = oStartingTime;
}
				return _Macro;
			}
			set
			{
				// The object is cached before MacroID is set. If the ID does not change, the
				// setter returns early and the cached object stays as given. A null value sets the
				// ID to 0, and the setter clears the cache again.
				this._Macro = value;
				this.MacroID = value == null ? 0 : value.ID;
			}
		}

		/// <summary>
		/// ActionItemID Property
		/// </summary>
		/// <remarks>
		/// no description for ActionItemID available in the database
		/// </remarks>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, 
				AllowNull = true, ForeignType = typeof(ActionItem), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]	
		public int ActionItemID
		{
			get{ return _ActionItemID; }
			set 
			{ 
				if( !this.IsEditable ) throw new InvalidOperationException( "Can't edit item." ); 
				if( _ActionItemID != value )
				{
					if( this.IsTrackingFieldChanges )
						this.TrackFieldValueChange( "ActionItemID", _ActionItemID, value );

					this.EntityChanged = true;
					this._ActionItemID = value;
					this._ActionItemIDChanged = true;
			
// Same rule as MacroID: the next read of ActionItem fetches again, and only an ID of 0 drops the
// cached object at once.
_ActionItemUpdatedTime = System.DateTime.MinValue;

		if( value == 0 )
			this._ActionItem = null;
					OnPropertyChanged( "ActionItemID" );
				}
			}
		}

		/// <summary>
		/// If true, indicates that the ActionItemID property has changed since 
		/// the object was created, or the last time the reset change flags 
		/// method was last called. This property is especially useful for objects
		/// that are set up to track changes.
		/// </summary>
		public bool ActionItemIDChanged()
		{
			return _ActionItemIDChanged;
		}

		[ForeignKey( "ActionItemID", typeof( ActionItem ))]
		public ActionItem ActionItem
		{
			get
			{
				DateTime oStartingTime = _ActionItemUpdatedTime;
if( this.DataStore != null && this._ActionItemID > 0 && this.CheckEntityChangedTime<ActionItem>( ref oStartingTime ))
{
	this._ActionItem = this.DataStore.FindEntityByID<ActionItem>( _ActionItemID );
	this._ActionItemUpdatedTime = oStartingTime;
}
				return _ActionItem;
			}
			set
			{
				// Caches the object, then sets the key. A null value gives an ID of 0 and clears
				// the cache through the setter.
				this._ActionItem = value;
				this.ActionItemID = value == null ? 0 : value.ID;
			}
		}

		/// <summary>
		/// MacroCommandType Property
		/// </summary>
		/// <remarks>
		/// no description for MacroCommandType available in the database
		/// </remarks>
		[DefaultValue(typeof(MacroCommandType), "0")]
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, 
				AllowNull = false)]	
		public MacroCommandType MacroCommandType
		{
			get{ return _MacroCommandType; }
			set 
			{ 
				if( !this.IsEditable ) throw new InvalidOperationException( "Can't edit item." ); 
				if( _MacroCommandType != value )
				{
					if( this.IsTrackingFieldChanges )
						this.TrackFieldValueChange( "MacroCommandType", _MacroCommandType, value );

					this.EntityChanged = true;
					this._MacroCommandType = value;
					this._MacroCommandTypeChanged = true;
					OnPropertyChanged( "MacroCommandType" );
				}
			}
		}

		/// <summary>
		/// If true, indicates that the MacroCommandType property has changed since 
		/// the object was created, or the last time the reset change flags 
		/// method was last called. This property is especially useful for objects
		/// that are set up to track changes.
		/// </summary>
		public bool MacroCommandTypeChanged()
		{
			return _MacroCommandTypeChanged;
		}

		/// <summary>
		/// CommandParams Property
		/// </summary>
		/// <remarks>
		/// no description for CommandParams available in the database
		/// </remarks>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.NVarChar, 
				AllowNull = true)]	
		public string CommandParams
		{
			get{ return _CommandParams; }
			set 
			{ 
				if( !this.IsEditable ) throw new InvalidOperationException( "Can't edit item." ); 
				// Uses string equality, so a new reference with the same text is not counted as a
				// change. Null and empty count as different values.
				if( _CommandParams != value )
				{
					if( this.IsTrackingFieldChanges )
						this.TrackFieldValueChange( "CommandParams", _CommandParams, value );

					this.EntityChanged = true;
					this._CommandParams = value;
					this._CommandParamsChanged = true;
					OnPropertyChanged( "CommandParams" );
				}
			}
		}

		/// <summary>
		/// If true, indicates that the CommandParams property has changed since 
		/// the object was created, or the last time the reset change flags 
		/// method was last called. This property is especially useful for objects
		/// that are set up to track changes.
		/// </summary>
		public bool CommandParamsChanged()
		{
			return _CommandParamsChanged;
		}

		/// <summary>
		/// NextCommandID Property
		/// </summary>
		/// <remarks>
		/// no description for NextCommandID available in the database
		/// </remarks>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, 
				AllowNull = true, ForeignType = typeof(MacroCommand), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]	
		public int NextCommandID
		{
			get{ return _NextCommandID; }
			set 
			{ 
				if( !this.IsEditable ) throw new InvalidOperationException( "Can't edit item." ); 
				if( _NextCommandID != value )
				{
					if( this.IsTrackingFieldChanges )
						this.TrackFieldValueChange( "NextCommandID", _NextCommandID, value );

					this.EntityChanged = true;
					this._NextCommandID = value;
					this._NextCommandIDChanged = true;
			
// Same rule as MacroID: the next read of NextCommand fetches again, and only an ID of 0 drops the
// cached object at once.
_NextCommandUpdatedTime = System.DateTime.MinValue;

		if( value == 0 )
			this._NextCommand = null;
					OnPropertyChanged( "NextCommandID" );
				}
			}
		}

		/// <summary>
		/// If true, indicates that the NextCommandID property has changed since 
		/// the object was created, or the last time the reset change flags 
		/// method was last called. This property is especially useful for objects
		/// that are set up to track changes.
		/// </summary>
		public bool NextCommandIDChanged()
		{
			return _NextCommandIDChanged;
		}

		[ForeignKey( "NextCommandID", typeof( MacroCommand ))]
		public MacroCommand NextCommand
		{
			get
			{
				DateTime oStartingTime = _NextCommandUpdatedTime;
if( this.DataStore != null && this._NextCommandID > 0 && this.CheckEntityChangedTime<MacroCommand>( ref oStartingTime ))
{
	this._NextCommand = this.DataStore.FindEntityByID<MacroCommand>( _NextCommandID );
	this._NextCommandUpdatedTime = oStartingTime;
}
				return _NextCommand;
			}
			set
			{
				// Caches the object, then sets the key. Assigning a step that has no ID yet stores
				// 0, which the getter treats as having no link.
				this._NextCommand = value;
				this.NextCommandID = value == null ? 0 : value.ID;
			}
		}

		/// <summary>
		/// JumpCommandID Property
		/// </summary>
		/// <remarks>
		/// no description for JumpCommandID available in the database
		/// </remarks>
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, 
				AllowNull = true, ForeignType = typeof(MacroCommand), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]	
		public int JumpCommandID
		{
			get{ return _JumpCommandID; }
			set 
			{ 
				if( !this.IsEditable ) throw new InvalidOperationException( "Can't edit item." ); 
				if( _JumpCommandID != value )
				{
					if( this.IsTrackingFieldChanges )
						this.TrackFieldValueChange( "JumpCommandID", _JumpCommandID, value );

					this.EntityChanged = true;
					this._JumpCommandID = value;
					this._JumpCommandIDChanged = true;
			
// Same rule as MacroID: the next read of JumpCommand fetches again, and only an ID of 0 drops the
// cached object at once.
_JumpCommandUpdatedTime = System.DateTime.MinValue;

		if( value == 0 )
			this._JumpCommand = null;
					OnPropertyChanged( "JumpCommandID" );
				}
			}
		}

		/// <summary>
		/// If true, indicates that the JumpCommandID property has changed since 
		/// the object was created, or the last time the reset change flags 
		/// method was last called. This property is especially useful for objects
		/// that are set up to track changes.
		/// </summary>
		public bool JumpCommandIDChanged()
		{
			return _JumpCommandIDChanged;
		}

		[ForeignKey( "JumpCommandID", typeof( MacroCommand ))]
		public MacroCommand JumpCommand
		{
			get
			{
				DateTime oStartingTime = _JumpCommandUpdatedTime;
if( this.DataStore != null && this._JumpCommandID > 0 && this.CheckEntityChangedTime<MacroCommand>( ref oStartingTime ))
{
	this._JumpCommand = this.DataStore.FindEntityByID<MacroCommand>( _JumpCommandID );
	this._JumpCommandUpdatedTime = oStartingTime;
}
				return _JumpCommand;
			}
			set
			{
				// Caches the object, then sets the key. Assigning a step that has no ID yet stores
				// 0, which the getter treats as having no link.
				this._JumpCommand = value;
				this.JumpCommandID = value == null ? 0 : value.ID;
			}
		}

		/// <summary>
		/// Compares keys and stored values only. Linked objects are not loaded, and
		/// includeCustomFields also adds the custom fields. Any object that is not a MacroCommand,
		/// including null, gives false.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			MacroCommand oMacroCommand = obj as MacroCommand;
			if( oMacroCommand != null )
			{
				if( this.MacroCommandID == oMacroCommand.MacroCommandID 
 && this.MacroID == oMacroCommand.MacroID 
 && this.ActionItemID == oMacroCommand.ActionItemID 
 && this.MacroCommandType == oMacroCommand.MacroCommandType 
 && this.CommandParams == oMacroCommand.CommandParams 
 && this.NextCommandID == oMacroCommand.NextCommandID 
 && this.JumpCommandID == oMacroCommand.JumpCommandID)
 
				{
					if( !includeCustomFields )
						return true;
					else
						return this.AreCustomFieldsEqual( obj );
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
