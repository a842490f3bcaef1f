/*
 * Maps a row of the Resources table, an ID and an optional description, to an edit-tracked,
 * serializable entity. It also exposes the ResourceText rows that refer to that ID. Column setters
 * check editability, track changes, set dirty flags and raise PropertyChanged, while
 * LoadFromDataReader and the serialization constructor write fields directly. ResourceTexts is
 * filtered from the DataStore's ResourceText list by this ResourceID and cached with a refresh
 * timestamp.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Common.Entities {
    /// <summary>
    /// Represents data for a Resource.
    /// </summary>
	[Serializable]
	[TableName("Resources")]
	public class Resource : TeldaliaBase, INotifyPropertyChanged, ISerializable {

		public new const string TypeName = "Resource";
		/// <summary>
		/// Field identifier for the primary key, for code that addresses fields by EntityField
		/// value.
		/// </summary>
		public const EntityField ResourceIDField = EntityField.Resource_ResourceID;

        #region Class variables
		
		/// <summary>
		/// Unlike the other key columns, its DataColumn attribute omits IsIdentity, and the
		/// two-argument constructor takes the ID as a parameter.
		/// </summary>
		private int _ResourceID;				//this is the primary key column
		private bool _ResourceIDChanged = false;
		private string _Description = string.Empty;
		public const int MaxLengthDescription = 80;
		private bool _DescriptionChanged = false;

		/// <summary>
		/// Not serialized; the initializer supplies an empty list, which the getter returns until a
		/// DataStore load replaces it.
		/// </summary>
		[NonSerialized] private SortedBindingList<ResourceText> _ResourceTexts = new SortedBindingList<ResourceText>();
		/// <summary>
		/// DateTime.MinValue until the ResourceTexts getter stores a time returned by
		/// CheckEntityChangedTime.
		/// </summary>
		private DateTime _ResourceTextsUpdatedTime = DateTime.MinValue;

        #endregion

        #region Class properties

		/// <summary>Entity type.</summary>
		public override EntityType EntityType { get { return EntityType.Resource; } }

		/// <summary>ID of the resource.</summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
		public int ResourceID {
			get { return _ResourceID; }
			set { 
				// Editability is checked first, so any assignment on a non-editable item throws,
				// even of the current value.
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				if ( _ResourceID != value ) {
					// Records the old value before the field changes; equal values skip tracking,
					// flags and the event.
					if (IsTrackingFieldChanges) TrackFieldValueChange("ResourceID", _ResourceID, value);
                    EntityChanged = true;
                    _ResourceID = value;
                    _ResourceIDChanged = true;
                    OnPropertyChanged("ResourceID");
				}
			}
		}

		/// <summary>ResourceIDChanged.</summary>
		public bool ResourceIDChanged() { return _ResourceIDChanged; }

		/// <summary>Description of the resource.</summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)]
		public string Description {
			get { return _Description; }
			set { 
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				if ( _Description != value ) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("Description", _Description, value);
                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
				}
			}
		}

		/// <summary>DescriptionChanged.</summary>
		public bool DescriptionChanged() { return _DescriptionChanged; }

		/// <summary>Texts which use this resource.</summary>
		[ForeignKey("ResourceID", typeof(ResourceText))]
		public SortedBindingList<ResourceText> ResourceTexts {
			get { 
				DateTime ut = _ResourceTextsUpdatedTime;
				// The timestamp copy is passed by ref; when CheckEntityChangedTime returns true,
				// the list is rebuilt by filtering on ResourceText_ResourceID equal to this ID and
				// the time is stored. With no DataStore or an ID of 0 or less, the current list is
				// returned.
				if (DataStore != null && _ResourceID > 0 && CheckEntityChangedTime<ResourceText>(ref ut)) { _ResourceTexts = DataStore.GetEntityList<ResourceText>().Filter(EntityField.ResourceText_ResourceID, _ResourceID); _ResourceTextsUpdatedTime = ut; }
				return _ResourceTexts; 
			}
			// Replaces the list without touching the timestamp, so a later read may overwrite it
			// from DataStore.
			set { _ResourceTexts = value; }
		}


		/// <summary>
		/// Returns false when obj is null or not a Resource, or when ID or Description differs;
		/// ResourceTexts is not compared.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields) {
			Resource other = obj as Resource;
			if (other != null) {
				if ( ResourceID != other.ResourceID ) { return false; }
				if ( Description != other.Description ) { return false; }
				return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
			} else {
				return false;
			}
		}

        #endregion

        #region Class constructors

        /// <summary>Class constructor.</summary>
        public Resource() : base () {
            CustomConstructor();
        }

        /// <summary>Class constructor.</summary>
        public Resource(int __ResourceID, string __Description) {
            CustomConstructor();
            // Direct writes bypass the setters' editability check, tracking, flags and events.
            _ResourceID = __ResourceID;
            _Description = __Description;
        }

        /// <summary>Constructor for XMl object serialization.</summary>
        public Resource(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			// Deserialize an object from its compact XMl string representation.

			Dictionary<string, object> dicInfo = new Dictionary<string, object>();
			// Collects entries by name so missing keys can be detected; absent fields keep 0 or
			// string.Empty.
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SerializationEntry entry = enumerator.Current;
				dicInfo[entry.Name] = entry.Value;
			}

			try {
				// Each conversion is caught on its own, so a bad value leaves only that field at
				// its initial value.
				if (dicInfo.ContainsKey("ResourceID")) _ResourceID = (int) Convert.ChangeType(dicInfo["ResourceID"], typeof(int));
			} catch { }
			try {
				if (dicInfo.ContainsKey("Description")) _Description = (string) Convert.ChangeType(dicInfo["Description"], typeof(string));
			} catch { }

			// custom object de-serialization
			RestoreCustomObjectData(dicInfo);

			// reset change flags
			ResetChangeFlags();
            // Restored after ResetChangeFlags has set it false; GetObjectData always writes this
            // key.
            EntityChanged = (bool)Convert.ChangeType(dicInfo["EntityChanged"], typeof(bool));
        }

		/// <summary>
		/// XML object serialization.
		/// Serialize an object to its compact XMl string representation.
		/// As we no longer serialize 0 values, the receiver must not rely on missing values being 0.
		/// </summary> 
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			// A resource with ID 0 and an empty description writes only EntityChanged.
			if ( _ResourceID != 0 ) info.AddValue("ResourceID", _ResourceID);
			if ( _Description != string.Empty ) info.AddValue("Description", _Description);
			info.AddValue("EntityChanged", EntityChanged);
		
			// custom object serialization
			GetCustomObjectData(info, context);
		}
		#endregion

		#region Custom Entity Public methods

		/// <summary>Loads entity data from resultset of SQL statement.</summary>
		public override void LoadFromDataReader(IDataReader dr) {
			try { _ResourceID = (int) dr["ResourceID"];} catch{}
			// The column allows NULL; DBNull becomes string.Empty instead of failing the cast.
			try { _Description = dr["Description"] == DBNull.Value ? string.Empty : (string) dr["Description"]; } catch{}
            CustomLoadFromReader();
		}

        /// <summary>
        /// The ResourceTexts timestamp is not reset here; only the custom refresh times are.
        /// </summary>
        public override void ResetRelatedRefreshTimes() {
            ResetCustomRelatedRefreshTimes();
        }


		/// <summary>ID for Resource.</summary>
		public override int ID {
			get { return _ResourceID; }
			set { 
				// Accepts a value only while the ID is 0 or less, so a second assignment of a
				// positive ID throws. This path bypasses IsEditable and tracking and calls
				// OnIdChanged.
				if (_ResourceID <= 0) {
					_ResourceID = value;
					OnIdChanged(value);
				} else {
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Resource", "attempt to change ID value");
				}
	        }
		}

        /// <summary>Returns a cloned copy of this object.</summary>
		public new Resource Clone() { return (Resource) base.Clone();}

		/// <summary>Resets change flags to unchanged state for all fields on entity.</summary> 
		public override void ResetChangeFlags() { _ResetChangeFlags(); ResetCustomChangeFlags(); }
		/// <summary>
		/// Clears EntityChanged and both column flags; the ResourceTexts list has no change flag.
		/// </summary>
		private void _ResetChangeFlags() {
			EntityChanged = false;
			_ResourceIDChanged = false;
			_DescriptionChanged = false;
		}
        #endregion
    }
}
