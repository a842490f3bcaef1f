/*
 * Maps a row of the Resolutions table to an entity with edit tracking and compact serialization.
 * The row holds a display name, a pixel width and a pixel height. Each column property shares one
 * setter: refuse when not editable, skip equal values, record old and new values when tracking,
 * set EntityChanged and its own flag, then raise PropertyChanged. Data also arrives through
 * LoadFromDataReader and the serialization constructor, which write fields directly. GetObjectData
 * writes only non-default values for that constructor to read back, and ID is a write-once view of
 * ResolutionID.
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
    /// Represents data for a Resolution.
    /// </summary>
	[Serializable]
	[TableName("Resolutions")]
	public class Resolution : TeldaliaBase, INotifyPropertyChanged, ISerializable {

		/// <summary>
		/// Hides the base class TypeName, so code reaching it through Resolution gets this entity's
		/// name.
		/// </summary>
		public new const string TypeName = "Resolution";

        #region Class variables
		
		/// <summary>
		/// Backing field for ResolutionID and ID; 0 or less means unassigned, which the ID setter
		/// requires before accepting a value.
		/// </summary>
		private int _ResolutionID;				//this is the primary key column
		private bool _ResolutionIDChanged = false;
		/// <summary>
		/// GetObjectData treats string.Empty as the default and omits it; after deserialization
		/// this initializer supplies it again.
		/// </summary>
		private string _DisplayName = string.Empty;
		/// <summary>
		/// Matches FieldLength 30 on the DisplayName column attribute.
		/// </summary>
		public const int MaxLengthDisplayName = 30;
		private bool _DisplayNameChanged = false;
		private int _ResolutionWidth;
		private bool _ResolutionWidthChanged = false;
		private int _ResolutionHeight;
		private bool _ResolutionHeightChanged = false;

        #endregion

        #region Class properties

		/// <summary>Entity type.</summary>
		public override EntityType EntityType { get { return EntityType.Resolution; } }

		/// <summary>ID of Resolution.</summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int ResolutionID {
			get { return _ResolutionID; }
			set { 
				// Editability is checked before comparing, so even an unchanged value throws when
				// the item is not editable.
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				if ( _ResolutionID != value ) {
					// The previous value is recorded before being overwritten; an equal value
					// skips tracking, the flags and the event entirely.
					if (IsTrackingFieldChanges) TrackFieldValueChange("ResolutionID", _ResolutionID, value);
                    EntityChanged = true;
                    _ResolutionID = value;
                    _ResolutionIDChanged = true;
                    OnPropertyChanged("ResolutionID");
				}
			}
		}

		/// <summary>ResolutionIDChanged.</summary>
		public bool ResolutionIDChanged() { return _ResolutionIDChanged; }

		/// <summary>
		/// Display name of Resolution.
		/// </summary>
		/// <remarks>
		/// Name displayed in controls dealing with resolution.
		/// </remarks>
		[DefaultSortProperty]
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 30)]
		public string DisplayName {
			get { return _DisplayName; }
			set { 
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				// String != compares by value, ordinal and case-sensitive, so "HD" to "hd" counts
				// as a change while an equal copy does not.
				if ( _DisplayName != value ) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("DisplayName", _DisplayName, value);
                    EntityChanged = true;
                    _DisplayName = value;
                    _DisplayNameChanged = true;
                    OnPropertyChanged("DisplayName");
				}
			}
		}

		/// <summary>DisplayNameChanged.</summary>
		public bool DisplayNameChanged() { return _DisplayNameChanged; }

		/// <summary>Width of Resolution.</summary>
		/// <remarks>
		/// Displayed width in pixels.
		/// </remarks>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
		public int ResolutionWidth {
			get { return _ResolutionWidth; }
			set { 
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				if ( _ResolutionWidth != value ) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("ResolutionWidth", _ResolutionWidth, value);
                    EntityChanged = true;
                    _ResolutionWidth = value;
                    _ResolutionWidthChanged = true;
                    OnPropertyChanged("ResolutionWidth");
				}
			}
		}

		/// <summary>ResolutionWidthChanged.</summary>
		public bool ResolutionWidthChanged() { return _ResolutionWidthChanged; }

		/// <summary>Height of Resolution.</summary>
		/// <remarks>
		/// Displayed height in pixels.
		/// </remarks>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false)]
		public int ResolutionHeight {
			get { return _ResolutionHeight; }
			set { 
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item.");}
				if ( _ResolutionHeight != value ) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("ResolutionHeight", _ResolutionHeight, value);
                    EntityChanged = true;
                    _ResolutionHeight = value;
                    _ResolutionHeightChanged = true;
                    OnPropertyChanged("ResolutionHeight");
				}
			}
		}

		/// <summary>ResolutionHeightChanged.</summary>
		public bool ResolutionHeightChanged() { return _ResolutionHeightChanged; }


		/// <summary>
		/// Returns false when obj is null or not a Resolution, or at the first differing column.
		/// Custom fields are compared only when includeCustomFields is true.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields) {
			Resolution other = obj as Resolution;
			if (other != null) {
				if ( ResolutionID != other.ResolutionID ) { return false; }
				if ( DisplayName != other.DisplayName ) { return false; }
				if ( ResolutionWidth != other.ResolutionWidth ) { return false; }
				if ( ResolutionHeight != other.ResolutionHeight ) { return false; }
				return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
			} else {
				return false;
			}
		}

        #endregion

        #region Class constructors

        /// <summary>Class constructor.</summary>
        public Resolution() : base () {
            CustomConstructor();
        }

        /// <summary>Class constructor.</summary>
        public Resolution(string __DisplayName, int __ResolutionWidth, int __ResolutionHeight) {
            CustomConstructor();
            // Fields are written directly, bypassing the setters' editability check, tracking,
            // flags and events.
            _DisplayName = __DisplayName;
            _ResolutionWidth = __ResolutionWidth;
            _ResolutionHeight = __ResolutionHeight;
        }

        /// <summary>Constructor for XMl object serialization.</summary>
        public Resolution(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			// Deserialize an object from its compact XMl string representation.

			Dictionary<string, object> dicInfo = new Dictionary<string, object>();
			// Collects every entry by name so absent fields can be detected; absent ones keep
			// their initial values of 0 or string.Empty.
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SerializationEntry entry = enumerator.Current;
				dicInfo[entry.Name] = entry.Value;
			}

			try {
				// Each field is converted in its own try/catch, so a value that fails conversion
				// leaves just that field at its initial value.
				if (dicInfo.ContainsKey("ResolutionID")) _ResolutionID = (int) Convert.ChangeType(dicInfo["ResolutionID"], typeof(int));
			} catch { }
			try {
				if (dicInfo.ContainsKey("DisplayName")) _DisplayName = (string) Convert.ChangeType(dicInfo["DisplayName"], typeof(string));
			} catch { }
			try {
				if (dicInfo.ContainsKey("ResolutionWidth")) _ResolutionWidth = (int) Convert.ChangeType(dicInfo["ResolutionWidth"], typeof(int));
			} catch { }
			try {
				if (dicInfo.ContainsKey("ResolutionHeight")) _ResolutionHeight = (int) Convert.ChangeType(dicInfo["ResolutionHeight"], typeof(int));
			} catch { }
            // Read before ResetChangeFlags clears EntityChanged and reassigned after it, so the
            // entity keeps the sender's dirty state; GetObjectData always writes this key.
            bool entityChanged = (bool)Convert.ChangeType(dicInfo["EntityChanged"], typeof(bool));

			// custom object de-serialization
			RestoreCustomObjectData(dicInfo);

			// reset change flags
			ResetChangeFlags();
			EntityChanged = entityChanged;
        }

		/// <summary>
		/// XML object serialization.
		/// Serialize an object to its compact XMl string representation.
		/// As we no longer serialize 0 values, the receiver must not rely on missing values being 0.
		/// </summary> 
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			// Defaults are omitted to keep the output small. For example, a 640 x 480 resolution
			// with ID 0 writes ResolutionWidth, ResolutionHeight, EntityChanged and a non-empty
			// DisplayName, but no ResolutionID.
			if ( _ResolutionID != 0 ) info.AddValue("ResolutionID", _ResolutionID);
			if ( _DisplayName != string.Empty ) info.AddValue("DisplayName", _DisplayName);
			if ( _ResolutionWidth != 0 ) info.AddValue("ResolutionWidth", _ResolutionWidth);
			if ( _ResolutionHeight != 0 ) info.AddValue("ResolutionHeight", _ResolutionHeight);
			info.AddValue("EntityChanged", EntityChanged);
		
			// custom object serialization
			GetCustomObjectData(info, context);
		}
		#endregion

		#region Custom Entity Public methods

		/// <summary>Loads entity data from resultset of SQL statement.</summary>
		public override void LoadFromDataReader(IDataReader dr) {
			// Each column has its own try/catch, so a missing column or a value of the wrong boxed
			// type keeps the field's previous value.
			try { _ResolutionID = (int) dr["ResolutionID"];} catch{}
			// A DBNull name fails the string cast and is caught, so the field keeps its previous
			// text, string.Empty on a fresh entity.
			try { _DisplayName = (string) dr["DisplayName"];} catch{}
			try { _ResolutionWidth = (int) dr["ResolutionWidth"];} catch{}
			try { _ResolutionHeight = (int) dr["ResolutionHeight"];} catch{}
            CustomLoadFromReader();
		}

        /// <summary>
        /// Resolution declares no related entity properties, so only the custom refresh times are
        /// reset.
        /// </summary>
        public override void ResetRelatedRefreshTimes() {
            ResetCustomRelatedRefreshTimes();
        }


		/// <summary>ID for Resolution.</summary>
		public override int ID {
			get { return _ResolutionID; }
			set { 
				// Accepts a value only while no positive ID is set: 0 then 12 succeeds, and 12
				// then 13 throws. This path skips IsEditable, tracking and PropertyChanged and
				// calls OnIdChanged.
				if (_ResolutionID <= 0) {
					_ResolutionID = value;
					OnIdChanged(value);
				} else {
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Resolution", "attempt to change ID value");
				}
	        }
		}

        /// <summary>Returns a cloned copy of this object.</summary>
		public new Resolution Clone() { return (Resolution) base.Clone();}

		/// <summary>Resets change flags to unchanged state for all fields on entity.</summary> 
		public override void ResetChangeFlags() { _ResetChangeFlags(); ResetCustomChangeFlags(); }
		/// <summary>
		/// Clears EntityChanged and the four column flags; ResetChangeFlags then clears the custom
		/// flags.
		/// </summary>
		private void _ResetChangeFlags() {
			EntityChanged = false;
			_ResolutionIDChanged = false;
			_DisplayNameChanged = false;
			_ResolutionWidthChanged = false;
			_ResolutionHeightChanged = false;
		}
        #endregion
    }
}
