/*
 * Holds one row of the RecognitionStates table: an integer key, the resource ID of a localized
 * name, and a deleted flag. Values come in through the constructors, through LoadFromDataReader
 * from a data reader row, or through the deserializing constructor, and none of these paths set
 * the per-field changed flags. The public setters check IsEditable, set that field's changed flag
 * and EntityChanged, optionally record old and new values, and raise a property notification.
 * GetObjectData writes only fields that differ from their defaults, plus EntityChanged, and the
 * deserializing constructor reads back only the keys it finds. The display name is looked up
 * lazily from the resource ID and cached until that ID changes.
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
	#region RecognitionState

	/// <summary>
	/// Because the class implements ISerializable, the deserializing constructor and GetObjectData
	/// together decide the serialized form.
	/// </summary>
	[Serializable()]
	[TableName("RecognitionStates")]
	public class RecognitionState : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "RecognitionState";
	   
		public override EntityType EntityType { get {return EntityType.RecognitionState;} }
		
	
		#region Member Variables
		
		/// <summary>
		/// Each column field is paired with a Changed flag. Only its setter sets the flag,
		/// _ResetChangeFlags clears it, and a public method of the same name reads it.
		/// </summary>
		private int _RecognitionStateID;
		private bool _RecognitionStateIDChanged = false;
		private int _RecognitionStateNameResID;
		private bool _RecognitionStateNameResIDChanged = false;
		private bool _IsDeleted;
		private bool _IsDeletedChanged = false;
		
		#endregion
		
		#region Foreign Entities

		#endregion
		
		#region Constructors

		public RecognitionState()
		{
			CustomConstructor();
		}
		/// <summary>
		/// Assigns the fields directly instead of through the setters, so no changed flag,
		/// EntityChanged or notification results. IsDeleted keeps its default of false.
		/// </summary>
		public RecognitionState(int __RecognitionStateID, int __RecognitionStateNameResID)
		{
			CustomConstructor();		
			
			_RecognitionStateID = __RecognitionStateID;
			_RecognitionStateNameResID = __RecognitionStateNameResID;
		}

		#endregion
		
		#region Custom Methods

        /// <summary>
        /// An empty string means the name has not been resolved yet; see the RecognitionStateName
        /// getter.
        /// </summary>
        private string _RecognitionStateName = string.Empty;

		#endregion

		#region ISerializable Implementation

		public RecognitionState(SerializationInfo info, StreamingContext context)
		{
			// The entries are copied into a dictionary so that absent names can be tested with
			// ContainsKey. Reading an absent name from SerializationInfo directly would throw.
			Dictionary<string, object> entries = new Dictionary<string, object>();

			SerializationInfoEnumerator e = info.GetEnumerator();
      
			while (e.MoveNext()) 
			{
				SerializationEntry entry = e.Current;
				entries[entry.Name] = entry.Value;
			}

			try
			{
				// The key is absent when the value was 0, because GetObjectData skips zeros. The
				// field then keeps 0, so the round trip still reproduces it. A failed conversion
				// is swallowed and the field stays at its default.
				if (entries.ContainsKey("RecognitionStateID"))
				{
					_RecognitionStateID = (int)Convert.ChangeType(entries["RecognitionStateID"], typeof(int));
				}
			}
			catch{}
			try
			{
				if (entries.ContainsKey("RecognitionStateNameResID"))
				{
					_RecognitionStateNameResID = (int)Convert.ChangeType(entries["RecognitionStateNameResID"], typeof(int));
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

			// This key has no ContainsKey guard, because GetObjectData always writes it. It is
			// read into a local before RestoreCustomObjectData and ResetChangeFlags run.
			bool entityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
			RestoreCustomObjectData(entries);

			// The flags are reset first, and EntityChanged is then set to the restored value, so a
			// deserialized instance keeps its changed state.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Zero and false values are left out. For example, an instance with ID 0 and resource
			// 12 writes only RecognitionStateNameResID and EntityChanged.
			if (_RecognitionStateID != 0)
			{
				info.AddValue("RecognitionStateID", _RecognitionStateID);
			}
			if (_RecognitionStateNameResID != 0)
			{
				info.AddValue("RecognitionStateNameResID", _RecognitionStateNameResID);
			}
			if (_IsDeleted)
			{
				info.AddValue("IsDeleted", _IsDeleted);
			}

			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Each column is read in its own try block, so a missing column or one of the wrong type
		/// leaves that field at its previous value without stopping the others. The (int) casts
		/// fail, and are ignored, when a value is DBNull or not a boxed int.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try
			{
				_RecognitionStateID = (int)dr["RecognitionStateID"];
			}
			catch {}
			try
			{
				_RecognitionStateNameResID = (int)dr["RecognitionStateNameResID"];
			}
			catch {}
			try
			{
				// DBNull maps to false. Any other value goes through Convert.ToBoolean, so a
				// stored 1 becomes true.
				_IsDeleted = (dr["IsDeleted"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsDeleted"]));
			}
			catch {}

			CustomLoadFromReader();
		}		

		/// <summary>
		/// This entity has no foreign entities, so only the custom hook is called.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			
			ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region Properties

		/// <summary>
		/// ID can be assigned only while the current key is zero or negative. Once it is positive,
		/// any assignment throws, even one with the same value. Unlike RecognitionStateID, it skips
		/// IsEditable, the changed flags and tracking, and calls OnIdChanged instead.
		/// </summary>
		public override int ID
		{
			get { return _RecognitionStateID; }
			set 
			{
				if (_RecognitionStateID <= 0)
				{
					_RecognitionStateID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecognitionState", "attempt to change ID value");
				}
			}
		}

		/// <summary>
		/// This hides the base Clone only to return the typed instance, by casting the result of
		/// base.Clone.
		/// </summary>
		public new RecognitionState Clone()
		{
			return (RecognitionState)base.Clone();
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
			_RecognitionStateIDChanged = false;
			_RecognitionStateNameResIDChanged = false;
			_IsDeletedChanged = false;
		}
		
		[DataColumn(ColIndex = 0,  SqlDataType = SqlDbType.Int,  AllowNull = false, IsPrimaryKey = true)]
		public int RecognitionStateID
		{
			get { return _RecognitionStateID; }
			set 
			{
				// The IsEditable check throws before anything changes. Assigning the current value
				// does nothing, not even a notification.
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_RecognitionStateID != value)
				{
					if (IsTrackingFieldChanges)
					{
						// The old value is recorded before the field is overwritten.
						TrackFieldValueChange("RecognitionStateID", _RecognitionStateID,  value);
					}
					EntityChanged = true;
					_RecognitionStateID = value;
					_RecognitionStateIDChanged = true;
					OnPropertyChanged("RecognitionStateID");
				}
			}
		}
		public bool RecognitionStateIDChanged()
		{
			return _RecognitionStateIDChanged;
		}
		
		[DataColumn(ColIndex = 1,  SqlDataType = SqlDbType.Int,  AllowNull = false)]
		public int RecognitionStateNameResID
		{
			get { return _RecognitionStateNameResID; }
			set 
			{
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_RecognitionStateNameResID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("RecognitionStateNameResID", _RecognitionStateNameResID,  value);
					}
					EntityChanged = true;
					_RecognitionStateNameResID = value;
					// Clearing the cache makes the next RecognitionStateName read resolve the new
					// resource ID.
					_RecognitionStateName = string.Empty;
					_RecognitionStateNameResIDChanged = true;
					OnPropertyChanged("RecognitionStateNameResID");
				}
			}
		}
		public bool RecognitionStateNameResIDChanged()
		{
			return _RecognitionStateNameResIDChanged;
		}

		[LocalizedResource()]        public string RecognitionStateName
        {
          get
          {
            // Resolved lazily through DataStore. The result is kept until RecognitionStateNameResID
            // is changed through its setter.
            if (_RecognitionStateName == string.Empty)
            {
          	  // If the lookup itself returns an empty string, the cache stays empty and the lookup
          	  // repeats on every read.
          	  _RecognitionStateName = Utilities.GetLocalizedResourceText(DataStore, _RecognitionStateNameResID);
            }
            return _RecognitionStateName;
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
			// The as cast yields null both for null and for another type, and either case returns
			// false.
			RecognitionState other = obj as RecognitionState;
			if (other != null)
			{
				if (RecognitionStateID != other.RecognitionStateID)
				{
					return false;
				}	
				if (RecognitionStateNameResID != other.RecognitionStateNameResID)
				{
					return false;
				}	
				if (IsDeleted != other.IsDeleted)
				{
					return false;
				}	
				// When includeCustomFields is false, only the three mapped columns are compared.
				if (!includeCustomFields)
					return true;

				return AreCustomFieldsEqual(obj);
			}
			return false;
		}
		

	}
	#endregion
}
