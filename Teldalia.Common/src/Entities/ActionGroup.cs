using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Security;

using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// ActionGroup object that maps to the table ActionGroups (view: ActionGroups).
	/// </summary>
	[Serializable]
	[TableName("ActionGroups")]
	public class ActionGroup : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		#region Members
		
		// used for serialization, don't remove
		public const string TypeName = "ActionGroup";
		
		// table id
		private int _ActionGroupID;
		private bool _ActionGroupIDChanged;		
		
		// read-only reference variables
		private string _ActionGroupName = string.Empty;

		// table field member variables
		private int _ActionGroupNameResID;
		private bool _ActionGroupNameResIDChanged;
		
		private bool _IsDeleted;
		private bool _IsDeletedChanged;

		// list field variables (not bound to any table field)
		[NonSerialized]
		private SortedBindingList<Teldalia.Common.Entities.ActionType> _ActionTypes = new SortedBindingList<Teldalia.Common.Entities.ActionType>();
		/// <summary>
		/// DateTime.MinValue acts as "never loaded" and is passed into the first
		/// CheckEntityChangedTime call.
		/// </summary>
		private DateTime _ActionTypesUpdatedTime = DateTime.MinValue;
				
		#endregion

		#region Construction and Destruction
		/// <summary>
		/// Default constructor for ActionGroup.
		/// </summary>
		public ActionGroup() : base()
		{
			CustomConstructor();      
		}

		/// <summary>
		/// ActionGroup constructor.
		/// </summary>
		/// <param name="__ActionGroupID">Initialize ActionGroupID in the constructor.</param>
		/// <param name="__ActionGroupNameResID">Initialize ActionGroupNameResID in the constructor.</param>
		public ActionGroup(int __ActionGroupID, int __ActionGroupNameResID) : base()
		{
			CustomConstructor();      

			// members
			this._ActionGroupID = __ActionGroupID;			
			this._ActionGroupNameResID = __ActionGroupNameResID;			
		}

		/// <summary>
		/// Constructor for ActionGroup that takes in a SerializationInfo and StreamingContext object
		/// for deserialization.  See the GetObjectData function and the special Deserialization 
		/// Constructor documentation for more information about this constructor.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		public ActionGroup(SerializationInfo info, StreamingContext context) : base()
		{
			// cache the data values into a collection to avoid additional lookups
			// this is marginally slower than just using GetValue because of 
			// string/dictionary/value overhead but enables safe code against 
			// changes in the versions of an object that is being deserialized
			Dictionary<string, object> values = new Dictionary<string, object>();
			// Copying entries into a dictionary lets each field be tested with ContainsKey, so a
			// payload lacking a field is tolerated instead of throwing.
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SerializationEntry entry = enumerator.Current;
				
				// put them into a collection for safe access
				values[entry.Name] = entry.Value;
			}
			
			//
			// members
			//

            try
            {
                // Each field is read in its own try so a missing or unconvertible entry leaves
                // that member at its default without stopping the others.
                if (values.ContainsKey("ActionGroupID"))
                    _ActionGroupID = (int)Convert.ChangeType(values["ActionGroupID"], typeof(int));
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (values.ContainsKey("ActionGroupNameResID"))
                    _ActionGroupNameResID = (int)Convert.ChangeType(values["ActionGroupNameResID"], typeof(int));
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (values.ContainsKey("IsDeleted"))
                    _IsDeleted = (bool)Convert.ChangeType(values["IsDeleted"], typeof(bool));
            }
            catch (Exception ex)
            {
            }

			// Unlike the fields above, this lookup is not guarded: a payload without an
			// "EntityChanged" entry throws KeyNotFoundException, so GetObjectData must always
			// write it.
			bool entityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
			EntityChanged = entityChanged;

			// custom serialization processing
			RestoreCustomObjectData(values);
			// Runs after restoring custom data, so any change flags raised while restoring are
			// cleared; the serialized EntityChanged value is then applied again.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}

		/// <summary>
		/// ISerializable implementation that is used to serialize an ActionGroup object.
		/// </summary>
		/// <param name="info">Object to store serialization data.</param>
		/// <param name="context">Serialization context.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serialize/Deserialize are used only in client/server mode; therefore, the
			// information being passed back and forth consist only of the persisted
			// member variables; do *NOT* serialize other cached information such as
			// the DataStore property as this is a local-only field relevant to the
			// client's data usage or membership fields.
			//
			// This really cuts down on the amount of information being pushed back
			// and forth between the client and server (reducing network traffic!)
			//
			// If serializing information that may change (i.e., names) use caution,
			// since deserializing objects use cached information if available because
			// they are immutable; consider what would happen if a client got the
			// up-to-date names for objects until the server bounced.  All the
			// serialized entities would have outdated field information.
			//
			// Contrast (and keep in sync) with the deserialization constructor above
			
			if (_ActionGroupID != 0)
				info.AddValue("ActionGroupID", _ActionGroupID);			
			
			// Zero is the int default, so an omitted entry deserializes back to zero; the same
			// holds for IsDeleted being written only when true.
			if (_ActionGroupNameResID != 0)
				info.AddValue("ActionGroupNameResID", _ActionGroupNameResID);			
			
			// non-default values to save space
			if (_IsDeleted != false)
				info.AddValue("IsDeleted", _IsDeleted);			

			info.AddValue("EntityChanged", this.EntityChanged);

			// custom serialization processing		
			GetCustomObjectData(info, context);
		}
		
		/// <summary>
		/// Loads the object from an IDataReader.
		/// </summary>
		/// <param name="dr">An open IDataReader.</param>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// members
			try
			{
                // A column that is absent or not an int leaves the member unchanged rather than
                // failing the whole load.
                this._ActionGroupID = (int)dr["ActionGroupID"];
            }
            catch (Exception ex)
            {
            }

            try
            {
                this._ActionGroupNameResID = (int)dr["ActionGroupNameResID"];
            }
            catch (Exception ex)
            {
            }

            try
            {
                // DBNull reads as false; any other value goes through Convert.ToBoolean, so 1 or
                // "True" both give true.
                this._IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]);
            }
            catch (Exception ex)
            {
            }

			// custom processing from reader
			CustomLoadFromReader();
		}	

		/// <summary>
		/// Resets the cached data refresh times so cachable and foreign-key related
		/// containers are reevaluated the next time they are accessed.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{	
			// custom reset refresh times
			ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region Entity Properties

		/// <summary>
		/// Strongly-typed access to the ActionGroupID as an enumeration value.
		/// </summary>
		public ActionGroupEnum ActionGroupEnum
		{
			// Casts without validation, so an ID with no matching enum member still yields an enum
			// value.
			get { return (ActionGroupEnum)ActionGroupID; }
			set { ActionGroupID = (int)value; }
		}

		/// <summary>
		/// Entity type of this object.
		/// </summary>
		public override EntityType EntityType
		{
			get { return Teldalia.Common.Entities.EntityType.ActionGroup; }
		}

		/// <summary>
		/// ID that can be used as the primary identifier
		/// </summary>
		public override int ID
		{
			get { return this._ActionGroupID; }
			set 
			{
				// The ID can be assigned only while it is zero or negative; once positive, any
				// further assignment throws, even with the same value.
				if (this._ActionGroupID <= 0)
				{
					this._ActionGroupID = value;
					OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ActionGroup", "attempt to change ID value");
			}
		}		
		
		/// <summary>
		/// Strongly-typed clone method that calls the base implementation and returns the correct type.
		/// </summary>
		public new ActionGroup Clone()
		{
			return (ActionGroup)base.Clone();
		}
		
		/// <summary>
		/// Reset state of object as though it was just loaded.        
		/// </summary>
		public override void ResetChangeFlags()
		{
			// Generated flags are reset before the custom hook, so the hook sees the generated
			// state already cleared.
			_ResetChangeFlags();
			this.ResetCustomChangeFlags();
		}
		
		/// <summary>
		/// Resets change flags without calling the custom method for resetting object-specific values.
		/// </summary>
		private void _ResetChangeFlags()
		{
			// EntityChanged is cleared together with the per-field flags so the object reads as
			// unmodified as a whole.
			EntityChanged = false;
			
			_ActionGroupIDChanged = false;
			_ActionGroupNameResIDChanged = false;
			_IsDeletedChanged = false;
		}

		/// <summary>
		/// ActionGroupID primary key property with get and set methods.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull=false, IsPrimaryKey=true)]
		public int ActionGroupID
		{
			get { return _ActionGroupID; }
			set 
			{
				// Checked before the equality test, so assigning the current value to a
				// non-editable item still throws.
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				// Equal values are ignored, leaving the change flag, EntityChanged and
				// PropertyChanged untouched.
				if (this._ActionGroupID != value)
				{		
					// The old value is recorded before the field is overwritten, which is what the
					// tracker needs to capture it.
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("ActionGroupID", this._ActionGroupID, value);
						
					this.EntityChanged = true;
						
					this._ActionGroupID = value;
					this._ActionGroupIDChanged = true;
					this.OnPropertyChanged("ActionGroupID");
				}
			}
		}
		
		/// <summary>
		/// Property ActionGroupIDChanged returns the status of the change flag on the property.
		/// </summary>
		public bool ActionGroupIDChanged()
		{
			return _ActionGroupIDChanged;
		}
		
		/// <summary>
		/// ActionGroupNameResID property with get and set methods.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull=false)]
		public int ActionGroupNameResID
		{
			get { return _ActionGroupNameResID; }
			set 
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if (this._ActionGroupNameResID != value)
				{		
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("ActionGroupNameResID", this._ActionGroupNameResID, value);
						
					this.EntityChanged = true;
						
					this._ActionGroupNameResID = value;
					this._ActionGroupName = string.Empty;
					this._ActionGroupNameResIDChanged = true;
					this.OnPropertyChanged("ActionGroupNameResID");
				}
			}
		}
		
		/// <summary>
		/// Property ActionGroupNameResIDChanged returns the status of the change flag on the property.
		/// </summary>
		public bool ActionGroupNameResIDChanged()
		{
			return _ActionGroupNameResIDChanged;
		}

		/// <summary>
		/// ActionGroupName read-only localized cached text property.
		/// </summary>
		[LocalizedResource]
		public string ActionGroupName
		{
			get
			{
				// Caches on first read; a resource text that comes back empty is looked up again
				// on every read, and changing ActionGroupNameResID clears the cached text.
				if (this._ActionGroupName == string.Empty)
					this._ActionGroupName = Teldalia.Common.Generic.Utilities.GetLocalizedResourceText(this.DataStore, ActionGroupNameResID);
				return _ActionGroupName;
			}
		}
		/// <summary>
		/// IsDeleted property with get and set methods.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Bit, AllowNull=false), DefaultValue(typeof(Boolean), "false")]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set 
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if (this._IsDeleted != value)
				{		
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
						
					this.EntityChanged = true;
						
					this._IsDeleted = value;
					this._IsDeletedChanged = true;
					this.OnPropertyChanged("IsDeleted");
				}
			}
		}
		
		/// <summary>
		/// Property IsDeletedChanged returns the status of the change flag on the property.
		/// </summary>
		public bool IsDeletedChanged()
		{
			return _IsDeletedChanged;
		}
		#endregion

		#region Entity Lists

		/// <summary>
		/// ActionTypes lazy-loaded property (one-to-many).
		/// </summary>
		[ForeignKeyAttribute("ActionGroupID", typeof(Teldalia.Common.Entities.ActionType))]
		public SortedBindingList<Teldalia.Common.Entities.ActionType> ActionTypes
		{
			get 
			{ 
				DateTime checkTime = this._ActionTypesUpdatedTime;
				// Reloads only when attached to a store, the ID is positive and the store reports
				// ActionType changes newer than checkTime; otherwise the cached list is returned
				// as is.
				if (this.DataStore != null && this._ActionGroupID > 0 && this.CheckEntityChangedTime<Teldalia.Common.Entities.ActionType>(ref checkTime))
				{
					_ActionTypes = this.DataStore.GetEntityList<Teldalia.Common.Entities.ActionType>().Filter(EntityField.ActionType_ActionGroupID, this._ActionGroupID);
					
					// The refresh time is stored only after a reload, so the next read skips
					// reloading until ActionType data changes again.
					this._ActionTypesUpdatedTime = checkTime;
				}
				return _ActionTypes; 
			}
			set 
			{ 
				// A list set here is kept until the store next reports an ActionType change, at
				// which point the getter replaces it.
				this._ActionTypes = value; 
			}
		}		
		#endregion
		#region Object Specific Comparison Extensions
	
		/// <summary>
		/// Compare all field values except primary key and added by and last modified by values and version.
		/// </summary>
		/// <param name="obj">Object to compare.</param>
		/// <param name="includeCustomFields">Whether to include custom fields in the comparison.</param>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			ActionGroup other = obj as ActionGroup;
			// Casting to object makes this a reference null test, so an overloaded == on the type
			// is not involved.
			if ((object)other != null)
			{
				// The primary key takes part in the comparison, so two groups with the same fields
				// but different IDs are not equal.
				if (	this.ActionGroupID == other.ActionGroupID
					&& 	this.ActionGroupNameResID == other.ActionGroupNameResID
					&& 	this.IsDeleted == other.IsDeleted
				    )
				{
					// either we are only comparing basic fields, or we should compare custom
					// fields and they are also equal
					return (!includeCustomFields || this.AreCustomFieldsEqual(obj));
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
