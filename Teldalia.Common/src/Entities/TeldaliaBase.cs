using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Client;
using System.Data;
using Teldalia.Common.Generic;
using System.Reflection;
using Teldalia.Common.Data;
using Teldalia.Common.Interfaces;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Data.SqlTypes;

namespace Teldalia.Common.Entities
{
    [Serializable]
	public abstract class TeldaliaBase : EditableBase, ITeldaliaBase, IEditableObject, Teldalia.Common.Interfaces.ITrackChanges
	{
		#region Constructor(s) ====================================================================
		
		protected TeldaliaBase()
		{
            // ID is abstract, so this runs the derived setter before the derived constructor body.
            // Temporary IDs are negative and count down from -1000, and IsEditable treats any ID
            // of zero or less as a new entity.
            this.ID = GetNextTempID();
		}

		/// <summary>
		/// Used by the deserializing constructors of entities; the derived constructor reads the
		/// values, so this only does what the default constructor does.
		/// </summary>
		protected TeldaliaBase(SerializationInfo info, StreamingContext context)
			: this()
		{
		}

		#endregion ================================================================================

		#region Events ============================================================================
		/// <summary>
		/// Subscribers are not serialized, so a Clone starts with no PropertyChanged handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion =================================================================================

		#region Properties ==========================================================================
		
		public abstract int ID { get; set; }
		public abstract EntityType EntityType { get; }

		#endregion

		#region Dirty State Methods =====================================================================

		protected bool IsTrackingFieldChanges = false;
		private EntityChanges entityChanges = new EntityChanges();

		public bool HasChanged()
		{
			return this.EntityChanged;
		}

		/// <summary>
		/// Resets the change flags.
		/// </summary>
		public abstract void ResetChangeFlags();

		/// <summary>
		/// Loads the entity's column values from the current row of a reader.
		/// </summary>
		public abstract void LoadFromDataReader(IDataReader dr);

		/// <summary>
		/// This is not serialized, so a Clone starts with Guid.Empty and creates its own Guid on
		/// first read. A clone never shares the source's Guid.
		/// </summary>
		[NonSerialized]
		private Guid _Guid = Guid.Empty;
		public Guid Guid
		{
			get
			{
				if (this._Guid == Guid.Empty)
					this._Guid = Guid.NewGuid();
				return this._Guid;
			}
		}

		/// <summary>
		/// This starts the tracking of field changes.
		/// </summary>
		public void BeginTrackFieldChanges()
		{
			this.entityChanges.Clear();
			this.IsTrackingFieldChanges = true;
		}

		/// <summary>
		/// This Clears the tracking of the fields changes.
		/// </summary>
		public void ClearFieldChanges()
		{
			this.entityChanges.Clear();
			this.IsTrackingFieldChanges = false;
		}

		/// <summary>
		/// Returns an object that contains a list of changed fields for 
		/// this entity.  The tracked changes are cleared and tracking stops.
		/// </summary>
		/// <returns>EntityChanges object.</returns>
		public EntityChanges GetFieldChanges()
		{
			// The caller gets a separate copy, because the internal collection is cleared on the
			// next line.
			EntityChanges ec = new EntityChanges();

			foreach (string key in this.entityChanges.Keys)
			{
				ec.Add(key, this.entityChanges[key]);
			}
			this.entityChanges.Clear();
			this.IsTrackingFieldChanges = false;

			return ec;
		}

		/// <summary>
		/// Starts and/or continues to track original values as fields are changed on an entity.
		/// </summary>
		/// <param name="fieldName">Name of the field.  Can be the property or DB field name.</param>
		/// <param name="fieldValue">Field value.</param>
		protected void TrackFieldValueChange(string fieldName, object oldValue, object newValue)
		{
			// Get the schema columns for the bound fields.  We may not recognize a field name.
			EntitySchema entitySchema = TeldaliaSchema.GetEntitySchema(this.GetType());
			ColumnSchema columnSchema = entitySchema.GetColumnByName(fieldName);
			FieldKey fieldKey = null;

			// If we cannot find a column name, check the custom properties.
			if (columnSchema != null)
				fieldKey = columnSchema.FieldKey;
			else 
			{
				PropertyInfo propInfo = entitySchema.GetCustomPropByName(fieldName);
				if (propInfo != null)
					fieldKey = new FieldKey(fieldName, true, false);
			}

			// Only track the original value.
			if (this.entityChanges.ContainsKey(fieldName))
				oldValue = this.entityChanges[fieldName].OldValue;

			// A name that is neither a schema column nor a custom property is dropped silently.
			if (fieldKey != null)
				this.entityChanges[fieldName] = new FieldValueChange(fieldKey, oldValue, newValue);
		}

		private bool _entityChanged = false;
		public bool EntityChanged 
		{
			get { return _entityChanged; }
			set 
			{
				// The setter stores the value only; it raises no change notification.
				if (_entityChanged != value)
					_entityChanged = value;
			}
		}

		public bool IsEditable
		{
			get
			{
				// HACK: If TeldaliaDataStore, the entity is only editable if not a deleted or removed entity.
				if (this.dataStore != null && this.dataStore is TeldaliaDataStore && this.ID > 0)
					return ((TeldaliaDataStore)this.dataStore).IsEditable(this);

				// Else we allow editing so that we can create an entity from scratch and add it to a DataStore.
				return true;
			}
		}

		#endregion ======================================================================================

		#region Handling Id Change Events ================================================================

		// Lists that hold the entity subscribe to it (SortedBindingList re-keys its ID index), and
		// a Clone serializes the entity: as with PropertyChanged, its subscribers stay behind.
		[field: NonSerialized]
		public event IdChangeHandler IdChanged;

		public void SetEntityID(int newID)
		{
			// PrimaryKeyField must name a public property of the runtime type; otherwise pi is
			// null and the call throws.
			PropertyInfo pi = GetType().GetProperty(TeldaliaSchema.GetEntitySchema(GetType()).PrimaryKeyField);
			pi.SetValue(this, newID, null);
		}

		/// <summary>
		/// Shorthand to get the entity type from the static field.  (for convenience with some operations.)
		/// </summary>
		public string EntityTypeName
		{
			get
			{
				// Only a public field named "TypeName" is found. GetValue ignores the instance for
				// a static field, and the cast throws if the field is not a string.
				FieldInfo entityTypeField = this.GetType().GetField("TypeName");
				if (entityTypeField == null)
				{
					return string.Empty;
				}
				else
				{
					return (string)entityTypeField.GetValue(this);
				}
			}
		}

		protected void OnIdChanged(int newID)
		{
			if (this.IdChanged != null)
				this.IdChanged(this, newID);
		}

		#endregion

		#region IUpdateGuid Members

		[XmlIgnore]
		public virtual IDataStore DataStore
		{
			get
			{
				return this.dataStore;
			}
			set
			{
				// Assigning the same reference returns early, so the refresh reset and
				// AfterDataStoreChanged run only on a real change.
				if (this.dataStore == value)
					return;

				this.dataStore = value;
				this.ResetRelatedRefreshTimes();
				this.AfterDataStoreChanged();
			}
		}

		[NonSerialized]
		private IDataStore dataStore = null;

		/// <summary>
		/// Marks whether this entity is managed for local entities.  This hack is for daa
		/// that is not from a data store -- keeps us from constantly reloading it.  This
		/// is set by LocalTable.
		/// </summary>
		[NonSerialized]
		private bool _IsManagedEntity;

		[XmlIgnore]
		public bool IsManagedEntity
		{
			get
			{
				return this._IsManagedEntity;
			}
			set
			{
				if (this._IsManagedEntity == value)
					return;

				// The unchanged-value return above runs first, so assigning the current value to a
				// non-editable entity does not throw.
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				this._IsManagedEntity = value;
			}
		}

		#endregion

		#region Custom Object Data ===================================================================

		protected virtual void CustomConstructor()
		{
		}

		protected virtual void CustomLoadFromReader()
		{
		}

		/// <summary>
		/// Restores the custom property values from a dictionary of property name and value.
		/// </summary>
		/// <param name="dicInfo"></param>
		protected virtual void RestoreCustomObjectData(Dictionary<string, object> dicInfo)
		{
			EntitySchema schema = TeldaliaSchema.GetEntitySchema(this.GetType());

			foreach (PropertyInfo custProp in schema.CustomProperties)
			{
				try
				{
					// Names absent from dicInfo are skipped and keep their current values.
					if (dicInfo.ContainsKey(custProp.Name))
						custProp.SetValue(this, dicInfo[custProp.Name], null);
				}
				catch (SerializationException)
				{
					LogWriter.WriteLogEntry(
						string.Format("Custom property not found during deserialization: {0}.{1}", this.GetType().Name, custProp.Name),
						LogType.DebugOnly);
				}
			}
		}

		/// <summary>
		/// Adds the custom property values to the serialization info.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected virtual void GetCustomObjectData(SerializationInfo info, StreamingContext context)
		{
			EntitySchema schema = TeldaliaSchema.GetEntitySchema(this.GetType());

			foreach (PropertyInfo custProp in schema.CustomProperties)
			{
				info.AddValue(custProp.Name, schema.GetCustomPropertyValue(custProp, this));
			}
		}

		#endregion

		#region ICloneable Members

		public virtual void CopyValues(TeldaliaBase source)
		{
			this.CopyValues(source, false);
		}

		public virtual void CopyValues(TeldaliaBase source, bool withoutPK)
		{
			// A different runtime type is a silent no-op. Nothing is copied and DataStore is left
			// unchanged.
			if (!this.GetType().Equals(source.GetType()))
				return;

			Type sourceType = this.GetType();

			// Read all the properties for the schema.
			EntitySchema schema = TeldaliaSchema.GetEntitySchema(sourceType);

			foreach (ColumnSchema col in schema.ColumnSchemas)
			{
				// Don't copy the ID -- this will creat a random conflict with another entity.
				if (withoutPK && schema.PrimaryKeyField == col.ColumnName)
					continue;

				try
				{
					// Per-column failures are swallowed, so a partial copy is possible.
					object value = col.Property.GetValue(source, null);
					col.Property.SetValue(this, value, null);
				}
				catch
				{
				}
			}

			this.CopyCustomFields(source, schema);

			// Assign the datastore.
			this.DataStore = source.DataStore;
		}

		public void CopyCustomFields(TeldaliaBase source)
		{
			Type sourceType = this.GetType();
			EntitySchema schema = TeldaliaSchema.GetEntitySchema(sourceType);

			this.CopyCustomFields(source, schema);
		}
		private void CopyCustomFields(TeldaliaBase source, EntitySchema entitySchema)
		{
			foreach (PropertyInfo custProp in entitySchema.CustomProperties)
			{
				try
				{
					custProp.SetValue(
						this,
						entitySchema.GetCustomPropertyValue(custProp, source),
						null);
				}
				catch
				{
				}
			}
		}

		public TeldaliaBase Clone(bool loadRelatedEntities)
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			TeldaliaBase entity = null;

			// BinaryFormatter makes the deep copy. Every serialized member must be serializable or
			// this throws. The NonSerialized dataStore, Guid and IsManagedEntity come back at
			// their defaults, which is why DataStore is reassigned below and IsManagedEntity is
			// left false.
			bf.Serialize(ms, this);
			ms.Position = 0;
			entity = (TeldaliaBase)bf.Deserialize(ms);

			entity.DataStore = this.DataStore;

			if (loadRelatedEntities && this.DataStore != null)
			{
				// Refresh the related list and the related entity.
				EntitySchema schema = new EntitySchema(this.GetType());
				foreach (PropertySchema item in schema.RelatedEntityProps)
				{
					// Each getter is invoked only for its side effect on the clone, and its return
					// value is discarded.
					item.Property.GetGetMethod().Invoke(entity, null);
				}
				foreach (PropertySchema item in schema.RelatedListProps)
				{
					item.Property.GetGetMethod().Invoke(entity, null);
				}
			}

			return entity;
		}
		/// <summary>
		/// The default clone also loads related entities.
		/// </summary>
		public TeldaliaBase Clone()
		{
			return this.Clone(true);
		}

		#endregion

		#region IUpdateFromReader Members

		/// <summary>
		/// Loads the column values from a reader based on matching column
		///  names and avoiding mismatches.
		/// </summary>
		/// <param name="dr"></param>
		public void SafeLoadFromDataReader(IDataReader dr)
		{
			EntitySchema schema = TeldaliaSchema.GetEntitySchema(this.GetType());

			for (int counter = 0; counter < dr.FieldCount; counter++)
			{
				string columnName = dr.GetName(counter);

				// Only process columns that are both in the schema and in the query.
				if (schema.ColumnNames.Contains(columnName))
				{
					ColumnSchema columnSchema = schema.GetColumnByName(columnName);

					try
					{
						// HACK : Begin : appropriately init the default value that the column should return if it is NULL.
						object defaultValue = 0;
						switch (columnSchema.ColumnType.Name)
						{
							case "DateTime":	defaultValue = DateTime.MinValue; break;
							case "String":
							case "string":		defaultValue = string.Empty; break;
							case "Boolean":		defaultValue = false; break;
						}
						// HACK : End

						object val;
						// TimeOnly fields are held in a datetime.
						if (columnSchema.Attributes.IsTimeOnly == true)
						{
							// Only the time of day is kept, placed on DateTime.MinValue's date.
							// For example, a stored 14:30 loads as 0001-01-01 14:30, and DBNull
							// loads as DateTime.MinValue.
							val = ((dr[counter] == DBNull.Value) ? DateTime.MinValue : DateTime.MinValue.Add(((DateTime)dr[counter]).TimeOfDay));
						}
						else if (columnSchema.IsDateTime)
						{
							// Both DBNull and the SQL Server minimum date load as
							// DateTime.MinValue. A value outside SqlDateTime's range makes the
							// cast throw, so the catch logs it and the property keeps its prior
							// value.
							SqlBoolean isNull = dr[counter] == DBNull.Value || (SqlDateTime)(DateTime)dr[counter] == SqlDateTime.MinValue;

							val = (isNull ? DateTime.MinValue : (DateTime)dr[counter]);
						}
						else if (columnSchema.ColumnType.Name == "Boolean")
						{
							// Change DbNull objects to false values.
							val = ((dr[counter] == DBNull.Value) ? defaultValue : Convert.ToBoolean(dr[counter]));
						}
						else
						{
							// This handles things like smallint from Mysql (int16)...
							// Change DbNull objects to null objects.
							if (columnSchema.Attributes.AllowNull == true)
								val = ((dr[counter] == DBNull.Value) ? defaultValue : dr[counter]);
							else
								val = dr[counter];
						}
						// One bad column is logged and does not stop the load. Columns in the
						// schema but not in the query keep their current values.
						schema.GetColumnByName(columnName).Property.SetValue(this, val, null);
					}
					catch (Exception ex)
					{
						LogWriter.WriteLogEntry(ex);
					}
				}
			}

			// Loaded values must not count as edits, so the flags are reset after all columns are
			// set.
			this.ResetChangeFlags();
		}
		#endregion

		#region Custom Property Methods ==============================================================

		/// <summary>
		/// Handles the reading of both custom and DB fields into a dictionary collection
		/// of column (or property) name and value.
		/// </summary>
		/// <param name="includeCustomProps">True to get custom properties, false for DB properties.</param>
		/// <returns></returns>
		public virtual Dictionary<FieldKey, object> GetFieldValues(bool includeCustomProps)
		{
			Dictionary<FieldKey, object> dicResult = new Dictionary<FieldKey, object>();

			EntitySchema schema = TeldaliaSchema.GetEntitySchema(this.GetType());

			foreach (ColumnSchema col in schema.ColumnSchemas)
			{
				object value = col.Property.GetValue(this, null);
				// The third argument marks foreign-key columns, which have a ForeignType.
				dicResult.Add(new FieldKey(col.ColumnName, false, col.Attributes.ForeignType != null), value);
			}

			if (includeCustomProps)
			{
				// Read all the custom properties for the schema.
				foreach (PropertyInfo custProp in schema.CustomProperties)
				{
					dicResult.Add(new FieldKey(custProp.Name, true, false), schema.GetCustomPropertyValue(custProp, this));
				}
			}
			return dicResult;
		}

		/// <summary>
		/// This synchronizes the current instance passed in with those of an updated instance
		/// of that entity for all fields.
		/// </summary>
		/// <param name="updatedEntity"></param>
		/// <param name="includeCustomFields"></param>
		/// <returns></returns>
		public EntityChanges UpdateEntityChanges(
			TeldaliaBase updatedEntity,
			bool includeCustomFields)
		{
			// We only update the fields that have changed -- this minimizes save access times.
			EntityChanges ec = this.GetChangedFields(updatedEntity, includeCustomFields);

			// Update all the fields on this object.
			this.UpdateChangedFields(ec, includeCustomFields, null);

			// Since these are now equal, reset dirty entity states.
			this.ResetChangeFlags();

			// Reset the related entity dates -- we don't want to go get the related data yet
			//   in case the for figurations that don't need.  Only related tables that NEED
			//   updated pings should be updated. This must happen after the ChangeFlags are
			//   reset b/c it uses the "EntityChange" flag.
			this.ResetRelatedRefreshTimes();

			return ec;
		}

		/// <summary>
		/// This updates the changed fields in this object based upon those provided in the
		/// parameter list.  This will perform a callback on each field to see whether there
		/// is any type of value verification that the client can perform before assigning
		/// the new value.
		/// </summary>
		/// <param name="fieldChanges"></param>
		/// <param name="includeCustomFields"></param>
		/// <param name="fieldChanged"></param>
		public virtual void UpdateChangedFields(
			EntityChanges fieldChanges,
			bool includeCustomFields,
			AreUpdateCustomFieldHandler areUpdateCustomField)
		{
			EntitySchema schema = TeldaliaSchema.GetEntitySchema(this.GetType());

			foreach (FieldValueChange fieldChange in fieldChanges.Values)
			{
				if (fieldChange.Field.IsCustomProp)
				{
					if (includeCustomFields)
					{
						// don't update this field if invalid custom field.
						if (areUpdateCustomField != null && !areUpdateCustomField(this, fieldChange))
							continue;

						PropertyInfo custProp = schema.GetCustomPropByName(fieldChange.Field.FieldName);
						if (custProp != null)
						{
							custProp.SetValue(this, fieldChange.NewValue, null);
						}
					}
				}
				else
				{
					ColumnSchema dbCol = schema.GetColumnByName(fieldChange.Field.FieldName);
					if (dbCol != null)
					{
						dbCol.Property.SetValue(this, fieldChange.NewValue, null);
					}
				}
			}
		}
		public virtual void UpdateChangedFields(
			EntityChanges fieldChanges,
			bool includeCustomFields)
		{
			this.UpdateChangedFields(fieldChanges, includeCustomFields, null);
		}
		public virtual void UpdateChangedFields(EntityChanges fieldChanges)
		{
			this.UpdateChangedFields(fieldChanges, true);
		}

		/// <summary>
		/// Handles the finding of fields that are different between the calling entity and the
		/// parameter "comparedEntity" instance of a class that inherits from TeldaliaBaseX.
		/// </summary>
		/// <param name="comparedEntity"></param>
		/// <param name="includeCustomFields"></param>
		/// <returns></returns>
		public EntityChanges GetChangedFields(TeldaliaBase comparedEntity, bool includeCustomFields)
		{
			// Both sides always include custom fields; the includeCustomFields filter is applied
			// in the loop. A field missing from comparedEntity produces no entry.
			Dictionary<FieldKey, object> dicProps1 = this.GetFieldValues(true);
			Dictionary<FieldKey, object> dicProps2 = comparedEntity.GetFieldValues(true);

			EntityChanges ec = new EntityChanges();

			foreach (FieldKey key in dicProps1.Keys)
			{
				// If not including custom, keep going.
				if (!includeCustomFields && key.IsCustomProp)
					continue;

				foreach (FieldKey key2 in dicProps2.Keys)
				{
					// Don't compare values if field names aren't same.
					if (key.FieldName != key2.FieldName)
						continue;

					// Values equal -- keep going.
					if (object.Equals(dicProps1[key], dicProps2[key2]))
						break;

					// Old is this entity's value and new is comparedEntity's, so passing the
					// result to UpdateChangedFields makes this entity match comparedEntity.
					ec.Add(key.FieldName, new FieldValueChange(key, dicProps1[key], dicProps2[key2]));
					break;
				}
			}

			return ec;
		}

		/// <summary>
		/// Same as <see cref="GetChangedFields(TeldaliaBase, bool)"/> but only compares custom fields.
		/// </summary>
		/// <param name="comparedEntity"></param>
		/// <returns></returns>
		public EntityChanges GetChangedCustomFields(TeldaliaBase comparedEntity)
		{
			Dictionary<FieldKey, object> dicProps1 = this.GetFieldValues(true);
			Dictionary<FieldKey, object> dicProps2 = comparedEntity.GetFieldValues(true);

			EntityChanges ec = new EntityChanges();

			foreach (FieldKey key in dicProps1.Keys)
			{
				// If not including custom, keep going.
				if (key.IsCustomProp == false)
					continue;

				foreach (FieldKey key2 in dicProps2.Keys)
				{
					// Don't compare values if field names aren't same.
					if (key.FieldName != key2.FieldName)
						continue;

					// Values equal -- keep going.
					if (object.Equals(dicProps1[key], dicProps2[key2]))
						break;

					ec.Add(key.FieldName, new FieldValueChange(key, dicProps1[key], dicProps2[key2]));
					break;
				}
			}

			return ec;
		}

		/// <summary>
		/// This determines whether the current instance object is equal to the parameter "obj"
		/// by comparision of internal state.  This performs a graph traversal on all DB columns
		/// and optionally custom fields that are set via this utility - but provides no support for
		/// children being equal to other children.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="includeCustomFieldValues"></param>
		/// <returns></returns>
		public virtual bool AreFieldsEqual(object obj, bool includeCustomFieldValues)
		{
			// The overloads route here, so a derived class must override this before any
			// AreFieldsEqual call.
			throw new NotSupportedException("This method should only be called on child classes that implement value comparison.");
		}
		public bool AreFieldsEqual(object obj)
		{
			return this.AreFieldsEqual(obj, false);
		}

		/// <summary>
		/// This method compares the parameter fields to those of the calling instance of the
		/// class.
		/// </summary>
		/// <param name="fieldChanges"></param>
		/// <returns></returns>
		public bool AreFieldsEqual(EntityChanges fieldChanges)
		{
			return this.AreFieldsEqual(fieldChanges, false);
		}
		/// <summary>
		/// Only NewValue is compared. Names not found in the schema are ignored, and an empty
		/// change set returns true.
		/// </summary>
		public bool AreFieldsEqual(EntityChanges fieldChanges, bool includeCustomFields)
		{
			EntitySchema schema = TeldaliaSchema.GetEntitySchema(this.GetType());

			foreach (FieldValueChange fieldChange in fieldChanges.Values)
			{
				if (fieldChange.Field.IsCustomProp)
				{
					if (!includeCustomFields)
						continue;

					PropertyInfo custProp = schema.GetCustomPropByName(fieldChange.Field.FieldName);
					if (custProp != null && !object.Equals(fieldChange.NewValue, custProp.GetValue(this, null)))
						return false;
				}
				else
				{
					ColumnSchema dbCol = schema.GetColumnByName(fieldChange.Field.FieldName);
					if (dbCol != null && !object.Equals(fieldChange.NewValue, dbCol.Property.GetValue(this, null)))
						return false;
				}
			}
			return true;		// SUCCESS : fields match.
		}

		/// <summary>
		/// This is a virtual method that can be overridden to implement custom property
		/// comparison.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		protected virtual bool AreCustomFieldsEqual(object obj)
		{
			bool bIsEqual = true;

			EntitySchema schema = TeldaliaSchema.GetEntitySchema(this.GetType());

			foreach (PropertyInfo custProp in schema.CustomProperties)
			{
				object value1 = schema.GetCustomPropertyValue(custProp, this);
				object value2 = schema.GetCustomPropertyValue(custProp, obj);

				if (!object.Equals(value1, value2))
				{
					bIsEqual = false;
					break;
				}
			}

			return bIsEqual;
		}

		/// <summary>
		/// This overrides the default behavior by searching for child foreign key fields in the TeldaliaBase
		/// class and seeing if those are equal.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public virtual bool AreForeignKeyFieldsEqual(object obj)
		{
			bool bIsEqual = true;

			EntitySchema schema = TeldaliaSchema.GetEntitySchema(this.GetType());

			foreach (ColumnSchema col in schema.ColumnSchemas)
			{
				// This is actually pretty poor - we should be checking the Key attributes or something...
				if (col.Attributes.ForeignType != null)
				{
					object value1 = col.Property.GetValue(this, null);
					// obj must be an instance of this entity's type, or GetValue throws.
					object value2 = col.Property.GetValue(obj, null);

					if (!object.Equals(value1, value2))
					{
						bIsEqual = false;
						break;
					}
				}
			}

			return bIsEqual;
		}

		#endregion

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		#region Overrides of Object Methods

		public static bool operator ==(TeldaliaBase c1, TeldaliaBase c2)
		{
			// The casts to Object use reference comparison, so these null checks do not call this
			// operator recursively.
			if ((Object)c1 == null)
			{
				return (Object)c2 == null;
			}

			if ((Object)c2 == null)
			{
				return false;
			}

			return c1.Equals(c2);
		}

		public static bool operator !=(TeldaliaBase c1, TeldaliaBase c2)
		{
			return !(c1 == c2);
		}


		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion

		#region ICanReset Members

		public virtual void Reset()
		{
			if (this.DataStore == null)
				return;

			// The stored copy is looked up by EntityType and ID. A temporary negative ID normally
			// finds nothing, so the reset does nothing.
			TeldaliaBase e = this.DataStore.FindEntityByType(this.EntityType, this.ID);

			// Don't attempt to reset this object if we did not find a corresponding object
			// in the Datastore.  (These ommissions are valid.)
			if (e == null)
				return;


			// Only DB columns are reset here, because custom fields are excluded by the false
			// argument. Values are taken from the DataStore's copy.
			this.UpdateChangedFields(this.GetChangedFields(e, false));

			this.ResetChangeFlags();
		}

		public virtual void ResetAllCustomFields()
		{	
		}
		#endregion

		#region Datastore associations

		static object lockObj = new object();
		/// <summary>
		/// This counter is static, so all entity types in the AppDomain draw temporary IDs from the
		/// same sequence.
		/// </summary>
		static int nextTempID = -1000;

		public static int GetNextTempID()
		{
			lock (lockObj)
			{
				// Post-decrement hands out the current value and then lowers it. The lock gives
				// concurrent callers distinct IDs: -1000, -1001, -1002 and so on.
				return nextTempID--;
			}
		}
		#endregion

		#region ISupportsEntityChangedTime Members


		/// <summary>
		/// This method resets any custom change fields on related entities.
		/// </summary>
		protected virtual void ResetCustomChangeFlags()
		{
		}

		public virtual void ResetRelatedRefreshTimes()
		{
		}

		protected virtual void ResetCustomRelatedRefreshTimes()
		{
		}

		protected virtual void AfterDataStoreChanged()
		{
		}

		/// <summary>
		/// This method determines if the DataStore object if set has any changes to the
		/// related entity.
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		protected virtual bool CheckEntityChangedTime<T>(
			ref DateTime time)
			where T : TeldaliaBase

		{
			// Without a DataStore that reports changed times, no refresh is ever signalled.
			if (this.DataStore == null || !(this.DataStore is ISupportsEntityChangedTime))
				return false;

			DateTime dt = ((ISupportsEntityChangedTime)this.DataStore).GetLastChangedTime<T>();

			// After the first check, when time is no longer MinValue, a MaxValue from the store or
			// an unmanaged entity stops any further refresh.
			if (time != DateTime.MinValue)
			{
				if (dt == DateTime.MaxValue || !this.IsManagedEntity)
					return false;
			}
			// TeldaliaBase entity changed time fails during first DataStore.load().
			if (dt != DateTime.MinValue && dt <= time)
			{
				return false;
			}

			time = dt;

			return true;
		}

		#endregion
	}
}
