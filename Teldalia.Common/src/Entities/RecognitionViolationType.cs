/*
 * Holds one row of the RecognitionViolationTypes table: an integer key, the resource ID of a
 * localized violation-type name, and a deleted flag. Data enters through the constructors, through
 * LoadFromDataReader or through the deserializing constructor, and all of these assign fields
 * directly without raising changed flags. The public setters enforce IsEditable, record per-field
 * and entity-level changes and notify listeners. Serialization writes only non-default fields and
 * always EntityChanged, and deserialization restores whichever keys are present. The localized
 * name is resolved on first read and cached until the resource ID changes through its setter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
	#region RecognitionViolationType

	[Serializable()]
	[TableName("RecognitionViolationTypes")]
	public class RecognitionViolationType : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "RecognitionViolationType";
	   
		public override EntityType EntityType { get {return EntityType.RecognitionViolationType;} }
		
	
		#region Member Variables
		
		/// <summary>
		/// Each column field is paired with a Changed flag that only its setter sets and that
		/// _ResetChangeFlags clears.
		/// </summary>
		private int _RecognitionViolationTypeID;
		private bool _RecognitionViolationTypeIDChanged = false;
		private int _ViolationTypeNameResID;
		private bool _ViolationTypeNameResIDChanged = false;
		private bool _IsDeleted;
		private bool _IsDeletedChanged = false;
		
		#endregion
		
		#region Foreign Entities

		#endregion
		
		#region Constructors

		public RecognitionViolationType()
		{
			CustomConstructor();
		}
		/// <summary>
		/// Assigns the fields directly, so neither EntityChanged nor any field flag is set, and
		/// IsDeleted keeps its default of false.
		/// </summary>
		public RecognitionViolationType(int __RecognitionViolationTypeID, int __ViolationTypeNameResID)
		{
			CustomConstructor();		
			
			_RecognitionViolationTypeID = __RecognitionViolationTypeID;
			_ViolationTypeNameResID = __ViolationTypeNameResID;
		}

		#endregion
		
		#region Custom Methods

        /// <summary>
        /// The cache for ViolationTypeName, where an empty string means not yet resolved.
        /// </summary>
        private string _ViolationTypeName = string.Empty;

		#endregion

		#region ISerializable Implementation

		public RecognitionViolationType(SerializationInfo info, StreamingContext context)
		{
			// The entries are copied into a dictionary so that absent names can be checked with
			// ContainsKey. A direct SerializationInfo read of an absent name would throw.
			Dictionary<string, object> entries = new Dictionary<string, object>();

			SerializationInfoEnumerator e = info.GetEnumerator();
      
			while (e.MoveNext()) 
			{
				SerializationEntry entry = e.Current;
				entries[entry.Name] = entry.Value;
			}

			// A key is absent when GetObjectData skipped a zero or false value, and the field then
			// keeps that default. Conversion failures are swallowed.
			try
			{
				if (entries.ContainsKey("RecognitionViolationTypeID"))
				{
					_RecognitionViolationTypeID = (int)Convert.ChangeType(entries["RecognitionViolationTypeID"], typeof(int));
				}
			}
			catch{}
			try
			{
				if (entries.ContainsKey("ViolationTypeNameResID"))
				{
					_ViolationTypeNameResID = (int)Convert.ChangeType(entries["ViolationTypeNameResID"], typeof(int));
				}
			}
			catch{}
			try
			{
				if (entries.ContainsKey("IsDeleted"))
				{
					_IsDeleted = (bool)Convert.ChangeType(entries["IsDeleted"], typeof(bool));
				}
			}
			catch{}

			RestoreCustomObjectData(entries);

			ResetChangeFlags();
			// EntityChanged is always written, so it is read without a guard. It is read after
			// ResetChangeFlags, which would clear it.
			EntityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Default values are omitted. For example, a type with key 4 and resource 0 that is
			// not deleted writes only RecognitionViolationTypeID and EntityChanged.
			if (_RecognitionViolationTypeID != 0)
			{
				info.AddValue("RecognitionViolationTypeID", _RecognitionViolationTypeID);
			}
			if (_ViolationTypeNameResID != 0)
			{
				info.AddValue("ViolationTypeNameResID", _ViolationTypeNameResID);
			}
			if (_IsDeleted)
			{
				info.AddValue("IsDeleted", _IsDeleted);
			}

			// This key is written unconditionally because the deserializing constructor reads it
			// without a guard.
			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}

		#endregion

		#region Methods

		public override void LoadFromDataReader(IDataReader dr)
		{
			// Each column is read in its own try block, so a missing column or one of the wrong
			// type leaves that field unchanged while the others still load.
			try
			{
				_RecognitionViolationTypeID = (int)dr["RecognitionViolationTypeID"];
			}
			catch {}
			try
			{
				_ViolationTypeNameResID = (int)dr["ViolationTypeNameResID"];
			}
			catch {}
			try
			{
				// DBNull reads as false, and other values go through Convert.ToBoolean.
				_IsDeleted = (dr["IsDeleted"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsDeleted"]));
			}
			catch {}

			CustomLoadFromReader();
		}		

		/// <summary>
		/// With no foreign entities, only the custom hook is called.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			
			ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The key can be set only while it is zero or negative. Once it is positive, any
		/// assignment throws. This path skips IsEditable and the change flags and calls
		/// OnIdChanged.
		/// </summary>
		public override int ID
		{
			get { return _RecognitionViolationTypeID; }
			set 
			{
				if (_RecognitionViolationTypeID <= 0)
				{
					_RecognitionViolationTypeID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecognitionViolationType", "attempt to change ID value");
				}
			}
		}

		/// <summary>
		/// This hides the base Clone to return the typed instance, by casting the result of
		/// base.Clone.
		/// </summary>
		public new RecognitionViolationType Clone()
		{
			return (RecognitionViolationType)base.Clone();
		}

		/// <summary>
		/// This methods resets all change flags related to this instance.
		/// </summary>
		public override void ResetChangeFlags()
		{
			// The generated flags are cleared first, and then the custom hook runs.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		
		private void _ResetChangeFlags() 
		{
			EntityChanged = false;
			_RecognitionViolationTypeIDChanged = false;
			_ViolationTypeNameResIDChanged = false;
			_IsDeletedChanged = false;
		}
		
		[DataColumn(ColIndex = 0,  SqlDataType = SqlDbType.Int,  AllowNull = false, IsPrimaryKey = true)]
		public int RecognitionViolationTypeID
		{
			get { return _RecognitionViolationTypeID; }
			set 
			{
				// A non-editable instance throws before any change. An equal value does nothing.
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_RecognitionViolationTypeID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("RecognitionViolationTypeID", _RecognitionViolationTypeID,  value);
					}
					EntityChanged = true;
					_RecognitionViolationTypeID = value;
					_RecognitionViolationTypeIDChanged = true;
					OnPropertyChanged("RecognitionViolationTypeID");
				}
			}
		}
		public bool RecognitionViolationTypeIDChanged()
		{
			return _RecognitionViolationTypeIDChanged;
		}
		
		[DataColumn(ColIndex = 1,  SqlDataType = SqlDbType.Int,  AllowNull = false)]
		public int ViolationTypeNameResID
		{
			get { return _ViolationTypeNameResID; }
			set 
			{
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_ViolationTypeNameResID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("ViolationTypeNameResID", _ViolationTypeNameResID,  value);
					}
					EntityChanged = true;
					_ViolationTypeNameResID = value;
					// Clearing the cached name makes the next ViolationTypeName read resolve the
					// new resource ID.
					_ViolationTypeName = string.Empty;
					_ViolationTypeNameResIDChanged = true;
					OnPropertyChanged("ViolationTypeNameResID");
				}
			}
		}
		public bool ViolationTypeNameResIDChanged()
		{
			return _ViolationTypeNameResIDChanged;
		}

		[LocalizedResource()]        public string ViolationTypeName
        {
          get
          {
            // Resolved lazily through DataStore. Changing ViolationTypeNameResID clears this cache.
            if (_ViolationTypeName == string.Empty)
            {
          	  // An empty result leaves the cache empty, so the lookup is repeated on the next
          	  // read.
          	  _ViolationTypeName = Utilities.GetLocalizedResourceText(DataStore, _ViolationTypeNameResID);
            }
            return _ViolationTypeName;
          }
        }
		
		[DataColumn(ColIndex = 2,  SqlDataType = SqlDbType.Bit,  AllowNull = false)]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set 
			{
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_IsDeleted != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("IsDeleted", _IsDeleted,  value);
					}
					EntityChanged = true;
					_IsDeleted = value;
					_IsDeletedChanged = true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}
		public bool IsDeletedChanged()
		{
			return _IsDeletedChanged;
		}
		
		#endregion

		/// <summary>
		/// This method is used to compare two instances of this class and determine they are equal or not.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// A null argument or an object of another type falls through to return false.
			RecognitionViolationType other = obj as RecognitionViolationType;
			if (other != null)
			{
				if (RecognitionViolationTypeID != other.RecognitionViolationTypeID)
				{
					return false;
				}	
				if (ViolationTypeNameResID != other.ViolationTypeNameResID)
				{
					return false;
				}	
				if (IsDeleted != other.IsDeleted)
				{
					return false;
				}	
				// When includeCustomFields is false, only the key, the resource ID and IsDeleted
				// are compared.
				if (!includeCustomFields)
					return true;

				return AreCustomFieldsEqual(obj);
			}
			return false;
		}
		

	}
	#endregion
}
