/*
 * Holds one row of the Macros table: the ID, name, description, link to the first command, owning
 * user and soft-delete flag. Values come in through LoadFromDataReader or the serialization
 * constructor, and go out through GetObjectData, which writes only fields that differ from their
 * defaults. Every column setter follows the same path: an IsEditable guard, optional
 * TrackFieldValueChange, then the EntityChanged and per-field flags, then PropertyChanged.
 * ResetChangeFlags clears those flags. Related entities are fetched lazily from DataStore and
 * cached with their own timestamps, which CheckEntityChangedTime consults on each read.
 * ChildActions walks the command chain from FirstCommand through NextCommand.
 */
#pragma warning disable 1591
#pragma warning disable 1574
#pragma warning disable 1573

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Serializable business entity for a macro, a chain of commands owned by a user
    /// </summary>
    [Serializable]
	[TableName("Macros")]
	public class Macro : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode, IMacro
	{
        public const string TypeName = "Macro"; 
        /// <summary>
        /// These limits match the FieldLength values on the MacroName (40) and MacroDescription
        /// (80) DataColumn attributes below.
        /// </summary>
        public const int MaxLengthMacroName = 40;
        public const int MaxLengthMacroDescription = 80;

#region Constants and Fields

	
		private	int		_MacroID;
		/// <summary>
		/// Each column has a Changed flag that its setter sets and _ResetChangeFlags clears.
		/// </summary>
		private	bool	_MacroIDChanged = false;
		private String	_MacroName = String.Empty;
		private bool	_MacroNameChanged = false;
		private String	_MacroDescription = String.Empty;
		private bool	_MacroDescriptionChanged = false;
		private	int		_FirstCommandID = 0;
		private	bool	_FirstCommandIDChanged = false;
		/// <summary>
		/// Passed by ref to CheckEntityChangedTime when FirstCommand is read; the FirstCommandID
		/// setter and ResetRelatedRefreshTimes put it back to MinValue.
		/// </summary>
		private DateTime _FirstCommandUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// GetObjectData does not write the cached command, so after deserialization only
		/// FirstCommandID is present and the object is null until the getter fetches it.
		/// </summary>
		[NonSerialized]
private	MacroCommand	_FirstCommand = null;
	
		private	int		_UserID = 0;
		private	bool	_UserIDChanged = false;
		private DateTime _UserUpdatedTime = System.DateTime.MinValue;
		[NonSerialized]
private	User	_User = null;
	
		private	bool	_IsDeleted = false;
		private	bool	_IsDeletedChanged = false;


	// have to have a data cache time for each relationship 
		[NonSerialized]
		private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
		private DateTime _ActionItemsUpdatedTime = System.DateTime.MinValue;
		[NonSerialized]
		private SortedBindingList<MacroCommand> _MacroCommands = new SortedBindingList<MacroCommand>();
		private DateTime _MacroCommandsUpdatedTime = System.DateTime.MinValue;
		[NonSerialized]
		private SortedBindingList<MacroPermission> _MacroPermissions = new SortedBindingList<MacroPermission>();
		private DateTime _MacroPermissionsUpdatedTime = System.DateTime.MinValue;

#endregion

		#region Constructors

		/// <summary>
		/// Fields keep their initializer defaults and only the CustomConstructor hook runs.
		/// </summary>
		public Macro()
		{
			CustomConstructor();
		}


		/// <summary>
		/// A null ID becomes 0, which the relation getters treat as no link. For example, ("Greet",
		/// "", null, 7) gives FirstCommandID 0 and UserID 7. Values are written to the fields
		/// directly, so no change flag or EntityChanged is set.
		/// </summary>
		public Macro(String __MacroName, 
			String __MacroDescription, 
			int? __FirstCommandID,
			int? __UserID)
		{
			CustomConstructor();
						_MacroName = __MacroName;
			_MacroDescription = __MacroDescription;
			_FirstCommandID = __FirstCommandID.GetValueOrDefault();
			_UserID = __UserID.GetValueOrDefault();
				
		}


// this constructor is required for serialization
		public Macro(SerializationInfo info, StreamingContext context)
		{
            // the ISerializable interface enforces support for a special constructor 
		    Dictionary<String, Object> values = new Dictionary<string, object>();
            				// All entries are copied into a dictionary because GetObjectData omits
            				// default-valued fields, and ContainsKey is how a missing one is
            				// detected; such fields keep their initializer defaults.
            				SerializationEntry field;
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while(enumerator.MoveNext())
        	{
				field = enumerator.Current;
				values[field.Name] = field.Value;
			}
				 
			
						// Each field is converted inside its own try, so one failed conversion
						// leaves only that field at its default and the rest still load.
						try {
				if( values.ContainsKey("MacroID") )
				{ _MacroID =  (int)(Convert.ChangeType(values["MacroID"], typeof(Int32))); }
			} catch {} 
			try {
				if( values.ContainsKey("MacroName") )
				{ _MacroName =  (String)(Convert.ChangeType(values["MacroName"], typeof(String))); }
			} catch {} 
			try {
				if( values.ContainsKey("MacroDescription") )
				{ _MacroDescription =  (String)(Convert.ChangeType(values["MacroDescription"], typeof(String))); }
			} catch {} 
			try {
				if( values.ContainsKey("FirstCommandID") )
				{ _FirstCommandID =  (int)(Convert.ChangeType(values["FirstCommandID"], typeof(Int32))); }
			} catch {} 
			try {
				if( values.ContainsKey("UserID") )
				{ _UserID =  (int)(Convert.ChangeType(values["UserID"], typeof(Int32))); }
			} catch {} 
			try {
				if( values.ContainsKey("IsDeleted") )
				{ _IsDeleted = (bool)(Convert.ChangeType(values["IsDeleted"], typeof(Boolean))); }
			} catch {} 
			
			
            // Receives the whole dictionary, as the counterpart of GetCustomObjectData.
            RestoreCustomObjectData(values);

			// ResetChangeFlags also clears EntityChanged, so it must run before EntityChanged is
			// restored on the next line; in the other order the dirty state carried over by
			// serialization would always be lost.
			ResetChangeFlags();
			// this needs to be set anyway
			EntityChanged = (bool)(Convert.ChangeType(values["EntityChanged"], typeof(Boolean)));
		}

		#region ISerializable Members

        /// <summary>
        /// Mirrors the serialization constructor. For example, an unsaved macro named "Greet" with
        /// everything else at defaults writes only MacroName and EntityChanged, and the reader
        /// restores the rest from defaults.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
			// Serialize only members that differ from their defaults to save bandwidth
			
			if (_MacroID != 0)
			{info.AddValue("MacroID", (_MacroID));}
			
			if (_MacroName != String.Empty)
			{info.AddValue("MacroName", _MacroName);}
			
			if (_MacroDescription != String.Empty)
			{info.AddValue("MacroDescription", _MacroDescription);}
			
			if (_FirstCommandID != 0)
			{info.AddValue("FirstCommandID", (_FirstCommandID));}
			
			if (_UserID != 0)
			{info.AddValue("UserID", (_UserID));}
			
			if (_IsDeleted)
			{info.AddValue("IsDeleted", (_IsDeleted));}
			
			// Written every time because the deserializing constructor reads this key without
			// checking for it.
			info.AddValue("EntityChanged", (object)(EntityChanged));		// set the dirty flag
			
			// Lets custom code add its own entries, which RestoreCustomObjectData reads back.
			GetCustomObjectData(info, context);
        }

        #endregion
        #endregion Constructors

        #region EntityData Methods

		public override EntityType EntityType
		{
			get
			{
				return EntityType.Macro;
			}
		}

		/// <summary>
        /// Populates the fields one-by-one from the current record of the DataReader
        /// </summary>
        /// <param name="dr"></param>
        public override void LoadFromDataReader(IDataReader dr)
        {			
			// Each column is read in its own try, so a missing column or failed cast leaves that
			// field unchanged and the remaining columns still load. DBNull maps to an empty
			// string, 0 or false.
			try {
				// No DBNull check here; the column is declared non-null and the primary key.
				_MacroID = (int)dr["MacroID"];
			} catch {}
			try {
				_MacroName = dr["MacroName"] == DBNull.Value ? String.Empty : (String)dr["MacroName"];
			} catch {}
			try {
				_MacroDescription = dr["MacroDescription"] == DBNull.Value ? String.Empty : (String)dr["MacroDescription"];
			} catch {}
			try {
				_FirstCommandID = dr["FirstCommandID"] == DBNull.Value ? 0 : (int)dr["FirstCommandID"];
			} catch {}
			try {
				_UserID = dr["UserID"] == DBNull.Value ? 0 : (int)dr["UserID"];
			} catch {}
			try {
				// Convert.ToBoolean also accepts non-bool column values such as integers.
				_IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]);
			} catch {}
			// Runs after all generated columns are loaded, so the hook sees the new values.
			CustomLoadFromReader();
        }

		/// <summary>
		/// Resets the related cached data update counters to force a data refresh
		/// Is called by the DataStore after UpdateCommits
		/// </summary>
		/// <remarks>
		/// If data was modified by one Entity in a relationship, inform related entities to refresh their data
		/// next time its accessed by forcing the update
		/// DataStore will only call this method if EntityCacheTime == 0
		/// </remarks> 
		public override void ResetRelatedRefreshTimes() 
		{
			// Only the two single-entity caches are reset here; ResetCustomRelatedRefreshTimes is
			// called for anything the custom code adds.
			_FirstCommandUpdatedTime = System.DateTime.MinValue;
			_UserUpdatedTime = System.DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}



		///<summary>
		/// The ID is the primary key in the data store. This is an int value.
		/// </summary> 
		public override int ID
		{
    		get
			{
				return _MacroID;
			}
			set
			{
    			// can only set this once
				if (_MacroID <= 0) _MacroID = value; 
				else
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production,
					"Macro", "attempt to change ID value");

				// fire the custom code on OnIdChanged
				OnIdChanged(value);
			}
		}

		public Macro Clone()
		{
			// Casts the base clone to Macro so callers get the concrete type.
			return (Macro)base.Clone();
		}


        public override void ResetChangeFlags()
        {
			// Generated flags are cleared first, then the custom hook runs.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
        }



		/// <summary>
		/// Resets all change flags for fields in this object, as well as the EntityChanged flag for the object as a whole
		/// </summary>
		private void _ResetChangeFlags() {
			EntityChanged = false;
			_MacroIDChanged = false;
			_MacroNameChanged = false;
			_MacroDescriptionChanged = false;
			_FirstCommandIDChanged = false;
			_UserIDChanged = false;
			_IsDeletedChanged = false;
		}



#endregion


#region EntityFields Properties

		#region MacroID property

		/// <summary>
		/// MacroID
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public	int	MacroID
		{
			get
			{
				return _MacroID;
			}
			set
			{
			
// An uneditable entity throws before anything changes.
if (!this.IsEditable)
			 {
				throw new InvalidOperationException("Can't edit item.");
			 }

				// Setting an equal value is a no-op: no flag, no tracking and no event.
				if( _MacroID != value )
				{
				if (IsTrackingFieldChanges)  // then we must be tracking changes
				{
				    TrackFieldValueChange( "MacroID", _MacroID, value );
				}

				EntityChanged = true;

					_MacroID	=	value;
					_MacroIDChanged	=	true;
					// Raised after the field is updated, so handlers read the new value.
					OnPropertyChanged("MacroID");
				}
			}
		}

		/// <summary>
		/// True if MacroID has been set to a different value since the last ResetChangeFlags.
		/// </summary>
		public bool MacroIDChanged(){return _MacroIDChanged;}


		#endregion

		#region MacroName property

		/// <summary>
		/// MacroName
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 40)]
		public	String	MacroName
		{
			get
			{
				return _MacroName;
			}
			set
			{
			
if (!this.IsEditable)
			 {
				throw new InvalidOperationException("Can't edit item.");
			 }

				// String == compares by value, so assigning an equal string does not mark the
				// entity dirty.
				if( _MacroName != value )
				{
				if (IsTrackingFieldChanges)  // then we must be tracking changes
				{
				    TrackFieldValueChange( "MacroName", _MacroName, value );
				}

				EntityChanged = true;

					_MacroName	=	value;
					_MacroNameChanged	=	true;
					OnPropertyChanged("MacroName");
				}
			}
		}

		public bool MacroNameChanged(){return _MacroNameChanged;}


		#endregion

		#region MacroDescription property

		/// <summary>
		/// MacroDescription
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)]
		public	String	MacroDescription
		{
			get
			{
				return _MacroDescription;
			}
			set
			{
			
if (!this.IsEditable)
			 {
				throw new InvalidOperationException("Can't edit item.");
			 }

				if( _MacroDescription != value )
				{
				if (IsTrackingFieldChanges)  // then we must be tracking changes
				{
				    TrackFieldValueChange( "MacroDescription", _MacroDescription, value );
				}

				EntityChanged = true;

					_MacroDescription	=	value;
					_MacroDescriptionChanged	=	true;
					OnPropertyChanged("MacroDescription");
				}
			}
		}

		public bool MacroDescriptionChanged(){return _MacroDescriptionChanged;}


		#endregion

		#region FirstCommandID property

		/// <summary>
		/// FirstCommandID
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(MacroCommand), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
		public	int	FirstCommandID
		{
			get
			{
				return _FirstCommandID;
			}
			set
			{
			
if (!this.IsEditable)
			 {
				throw new InvalidOperationException("Can't edit item.");
			 }

				if( _FirstCommandID != value )
				{
				if (IsTrackingFieldChanges)  // then we must be tracking changes
				{
				    TrackFieldValueChange( "FirstCommandID", _FirstCommandID, value );
				}

				EntityChanged = true;

					_FirstCommandID	=	value;
					_FirstCommandIDChanged	=	true;
			// A new key makes the cached FirstCommand stale, so its timestamp is reset. When the
			// key is 0, the getter skips the lookup and returns the cached object, so it is
			// cleared here to keep an old command from being returned.
			_FirstCommandUpdatedTime = System.DateTime.MinValue;
			if (value == 0)
			{
				_FirstCommand = null;
			}

					OnPropertyChanged("FirstCommandID");
				}
			}
		}

		public bool FirstCommandIDChanged(){return _FirstCommandIDChanged;}


		#endregion


[ForeignKey("FirstCommandID", typeof(MacroCommand))]
public MacroCommand FirstCommand
{
	get
	{
	// A local copy is passed by ref and stored back only after a successful fetch.
	DateTime DataTime = this._FirstCommandUpdatedTime;
		// With no DataStore or a key of 0 or less, the cached value is returned as-is, which may
		// be null.
		if (DataStore != null && _FirstCommandID > 0 && 
		CheckEntityChangedTime<MacroCommand>(ref DataTime))
		{
			_FirstCommand = DataStore.FindEntityByID<MacroCommand>(_FirstCommandID);
			_FirstCommandUpdatedTime = DataTime;
		}

		return _FirstCommand;
	}

	set
	{
		_FirstCommand = value;
		// The key goes through the FirstCommandID setter, so editability, tracking and flags
		// apply; null becomes 0, which also clears the cache.
		FirstCommandID = value == null ? 0 : value.ID;
	}
}

		#region UserID property

		/// <summary>
		/// UserID
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public	int	UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
			
if (!this.IsEditable)
			 {
				throw new InvalidOperationException("Can't edit item.");
			 }

				if( _UserID != value )
				{
				if (IsTrackingFieldChanges)  // then we must be tracking changes
				{
				    TrackFieldValueChange( "UserID", _UserID, value );
				}

				EntityChanged = true;

					_UserID	=	value;
					_UserIDChanged	=	true;
			// Same invalidation as FirstCommandID: a new key resets the User cache time, and 0
			// drops the cached User.
			_UserUpdatedTime = System.DateTime.MinValue;
			if (value == 0)
			{
				_User = null;
			}

					OnPropertyChanged("UserID");
				}
			}
		}

		public bool UserIDChanged(){return _UserIDChanged;}


		#endregion


[ForeignKey("UserID", typeof(User))]
public User User
{
	get
	{
	// Same lazy pattern as FirstCommand: fetch by UserID only when a DataStore exists, the ID is
	// positive and CheckEntityChangedTime allows it.
	DateTime DataTime = this._UserUpdatedTime;
		if (DataStore != null && _UserID > 0 && 
		CheckEntityChangedTime<User>(ref DataTime))
		{
			_User = DataStore.FindEntityByID<User>(_UserID);
			_UserUpdatedTime = DataTime;
		}

		return _User;
	}

	set
	{
		_User = value;
		// Null maps to 0 through the UserID setter, which also clears the cached User.
		UserID = value == null ? 0 : value.ID;
	}
}

		#region IsDeleted property

		/// <summary>
		/// IsDeleted
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Bit, AllowNull = false)]
		public	bool	IsDeleted
		{
			get
			{
				return _IsDeleted;
			}
			set
			{
			
if (!this.IsEditable)
			 {
				throw new InvalidOperationException("Can't edit item.");
			 }

				if( _IsDeleted != value )
				{
				if (IsTrackingFieldChanges)  // then we must be tracking changes
				{
				    TrackFieldValueChange( "IsDeleted", _IsDeleted, value );
				}

				EntityChanged = true;

					_IsDeleted	=	value;
					_IsDeletedChanged	=	true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}

		/// <summary>
		/// True if IsDeleted has changed since the last ResetChangeFlags.
		/// </summary>
		public bool IsDeletedChanged(){return _IsDeletedChanged;}


		#endregion



    #region One To Many Relationships

	[ForeignKey("MacroID", typeof(ActionItem))]
  	public SortedBindingList<ActionItem> ActionItems
 	{
 		get
 		{
 		DateTime DataTime = _ActionItemsUpdatedTime;
		if (DataStore != null && _MacroID > 0 && CheckEntityChangedTime<ActionItem>(ref DataTime))
			{
				// The list is rebuilt from the full ActionItem list in DataStore, filtered by this
				// MacroID.
				_ActionItems = DataStore.GetEntityList<ActionItem>().Filter(EntityField.ActionItem_MacroID, _MacroID);
				_ActionItemsUpdatedTime = DataTime;
			}	

			return _ActionItems;
		}

		set
		{
			// The assigned list replaces the cache without touching its timestamp.
			_ActionItems = value;
		}
	}

	[ForeignKey("MacroID", typeof(MacroCommand))]
  	public SortedBindingList<MacroCommand> MacroCommands
 	{
 		get
 		{
 		DateTime DataTime = _MacroCommandsUpdatedTime;
		if (DataStore != null && _MacroID > 0 && CheckEntityChangedTime<MacroCommand>(ref DataTime))
			{
				// Same pattern as ActionItems, filtering MacroCommand rows by this MacroID; order
				// follows the store, not the NextCommand chain.
				_MacroCommands = DataStore.GetEntityList<MacroCommand>().Filter(EntityField.MacroCommand_MacroID, _MacroID);
				_MacroCommandsUpdatedTime = DataTime;
			}	

			return _MacroCommands;
		}

		set
		{
			_MacroCommands = value;
		}
	}

	[ForeignKey("MacroID", typeof(MacroPermission))]
  	public SortedBindingList<MacroPermission> MacroPermissions
 	{
 		get
 		{
 		DateTime DataTime = _MacroPermissionsUpdatedTime;
		if (DataStore != null && _MacroID > 0 && CheckEntityChangedTime<MacroPermission>(ref DataTime))
			{
				// Same pattern, filtering MacroPermission rows by this MacroID.
				_MacroPermissions = DataStore.GetEntityList<MacroPermission>().Filter(EntityField.MacroPermission_MacroID, _MacroID);
				_MacroPermissionsUpdatedTime = DataTime;
			}	

			return _MacroPermissions;
		}

		set
		{
			_MacroPermissions = value;
		}
	}


    #endregion

 #endregion EntityFields Properties

		/// <summary>
		/// Compares the six column values through their properties; change flags and cached
		/// relations are ignored. A null or non-Macro argument returns false.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			Macro entity = obj as Macro;
			if (entity != null)
			{
				if (this.MacroID == entity.MacroID &&
				   this.MacroName == entity.MacroName &&
				   this.MacroDescription == entity.MacroDescription &&
				   this.FirstCommandID == entity.FirstCommandID &&
				   this.UserID == entity.UserID &&
				   this.IsDeleted == entity.IsDeleted)
				{
					// Custom fields are compared only when the caller asks for them.
					if (includeCustomFields == false) return true;

					return AreCustomFieldsEqual(obj);
				}

				return false;
			}

			return false;
		}


		/// <summary>
		/// Returns the first action item of this macro which is a trigger macro action, null if none exists
		/// </summary>
		public ActionItem TriggerMacroActionItem
		{
			get
			{ 
				// Reads through the ActionItems getter, so the list may be refreshed first; the
				// first match in list order is returned.
				foreach(ActionItem item in ActionItems)
				{
					if (item.ActionTypeEnum == ActionTypeEnum.TriggerMacro)
					{
						return item;
					}
				}
				return null;
			}
		}
		#region ITeldaliaNode implementation
		public SortedBindingList<ActionItem> ChildActions
		{
			get
			{				
				// A new list is built on every read by following the chain FirstCommand,
				// NextCommand and so on. The loop ends only when a NextCommand is null.
				SortedBindingList<ActionItem> items = new SortedBindingList<ActionItem>();
				MacroCommand command = this.FirstCommand;
				while (command != null)
				{
					// Adds each command's ActionItem in chain order.
					items.Add(command.ActionItem);
					command = command.NextCommand;
					
				}
				return items;
			}
		}

		public string Name
		{
			get { return MacroName; }
			// Goes through the MacroName setter, so the editability check and change tracking
			// apply.
			set { MacroName = value; }
		}

		public string Description
		{
			get { return MacroDescription; }
			set { MacroDescription = value; }
		}



		public string ActionsString
		{
			get
			{
				// Always an empty string for a macro.
				return "";
			}
		}


		public TeldaliaNodeType GetNodeType()
		{
			return TeldaliaNodeType.Macro;
		}

		public TeldaliaNodeType GetImageType()
		{
			// The image type is the same as the node type, Macro.
			return GetNodeType();
		}
		#endregion

		#region ITeldaliaTreeNode implementation

		[NodeColumn("Displayed Text")]
		public string DisplayText
		{
			// A null name is shown as an empty string.
			get { return (this.MacroName == null ? "" : this.MacroName); }
		}

		/// <summary>
		/// Starts as null; in this class, only the ChildNodes setter assigns it.
		/// </summary>
		SortedBindingList<ITeldaliaTreeNode> childNodes;
		public SortedBindingList<ITeldaliaTreeNode> ChildNodes
		{
			get { return childNodes; }
			set {childNodes=value;}
		}

		/// <summary>
		/// Not written by GetObjectData, so it is null after deserialization.
		/// </summary>
		public ITeldaliaTreeNode ParentNode
		{
			get;
			set;
		}

		#endregion
	}
}
#pragma warning restore 1591
#pragma warning restore 1574
#pragma warning restore 1573
