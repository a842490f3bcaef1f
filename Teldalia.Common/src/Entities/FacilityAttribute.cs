/*
 * Defines the FacilityAttributes table entity: four mapped columns, each with a per-field change
 * flag, plus a lazily loaded parent FacilityType and a lazily loaded list of child FacilityValue
 * rows. Data enters by three routes: typed property setters, which check IsEditable, record
 * changes and raise PropertyChanged; LoadFromDataReader, which writes backing fields directly; and
 * the serialization constructor, which does the same from a SerializationInfo. Because the last
 * two routes bypass the setters, change flags are managed separately there. The foreign-key
 * getters share a cached object and timestamp that CheckEntityChangedTime decides when to refresh
 * from DataStore.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Teldalia.Common;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    [System.Serializable()]
    [Teldalia.Common.Data.TableName("FacilityAttributes")]
    public class FacilityAttribute : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
	{
		// required by .NET Framework for object serialization support
			public FacilityAttribute(SerializationInfo info, 
				StreamingContext context)
			{
				// All entries are first copied into a dictionary, so each field below can test for
				// its key instead of calling a SerializationInfo getter, which would throw on a
				// missing name.
				System.Collections.Generic.Dictionary<string, object> values = 
					new System.Collections.Generic.Dictionary<string, object>();

				#region code to handle missing field values properly (if value missing, won't be originally stored)
				SerializationEntry Entry;
				
				SerializationInfoEnumerator serEnum = info.GetEnumerator();

				while (serEnum.MoveNext())
				{
					Entry = serEnum.Current;

					values[Entry.Name] = Entry.Value;
				}
				
				// Each field is restored in its own try block. A missing key, or a value that
				// Convert.ChangeType cannot turn into the field type, leaves that field at its
				// initializer value (0, false or string.Empty) without stopping the other fields.
				try
				{
					if (values.ContainsKey("FacilityAttributesID")) _FacilityAttributesID = (int)Convert.ChangeType(values["FacilityAttributesID"], typeof(int));
				}
				catch(Exception)
				{
				}
				try
				{
					if(values.ContainsKey("AttributeTitle")) _AttributeTitle = (string)Convert.ChangeType(values["AttributeTitle"], typeof(string));
				}
				catch(Exception)
				{
				}
				try
				{
					if(values.ContainsKey("IsRepresentation")) _IsRepresentation = (bool)Convert.ChangeType(values["IsRepresentation"], typeof(bool));
				}
				catch(Exception)
				{
				}
				try
				{
					if(values.ContainsKey("FacilityTypeID")) _FacilityTypeID = (int)Convert.ChangeType(values["FacilityTypeID"], typeof(int));
				}
				catch(Exception)
				{
				}
				// Unlike the fields above, this key is not checked with ContainsKey. GetObjectData
				// writes EntityChanged unconditionally, so it exists in any stream this class
				// produced.
				bool restoredEntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
				EntityChanged = restoredEntityChanged;
				#endregion // code to handle missing field values properly (if value missing, won't be originally stored)

				RestoreCustomObjectData(values);

				// Field setters are bypassed above, so only this reset leaves the per-field flags
				// false; the restored EntityChanged value is applied again after it.
				ResetChangeFlags();
				EntityChanged = restoredEntityChanged;
			}

		// required by .NET Framework for object serialization support
			public void GetObjectData(SerializationInfo info, 
				StreamingContext context)
			{
				#region code to handle missing field values properly (if value missing, don't save)
				// Values equal to the field defaults are left out of the stream. The constructor
				// then leaves those fields at the same defaults, so a round trip still yields
				// equal values, e.g. IsRepresentation false is written as nothing and read back as
				// false.
				if(_FacilityAttributesID != 0) info.AddValue("FacilityAttributesID", _FacilityAttributesID);
				if(_AttributeTitle != System.String.Empty) info.AddValue("AttributeTitle", _AttributeTitle);
				if(_IsRepresentation != false) info.AddValue("IsRepresentation", _IsRepresentation);
				if(_FacilityTypeID != 0) info.AddValue("FacilityTypeID", _FacilityTypeID);
				info.AddValue("EntityChanged", EntityChanged);
				#endregion // code to handle missing field values properly (if value missing, don't save)

				// The custom hook runs after the mapped fields are added, and the constructor
				// calls RestoreCustomObjectData with the full dictionary, so custom keys must not
				// collide with the column names used here.
				GetCustomObjectData(info, context);
			}


        /// <summary>
        /// Load FacilityAttribute from IDataReader, overwriting private fields directly and turning off flags.
        /// </summary>
        /// <param name="dr">IDataReader containing data</param>
			public override void LoadFromDataReader(IDataReader dr)
			{
				#region ignore attempts to load missing field
				// Each column is read in its own try block, so a column absent from the reader's
				// result set, or one whose type does not match the cast, leaves the current field
				// value unchanged and the rest still load.
				try
				{
					this._FacilityAttributesID = (int)dr["FacilityAttributesID"];
				}
				catch (Exception)
				{
				}
				#endregion // ignore attempts to load missing field

				#region ignore attempts to load missing field
				try
				{
					this._AttributeTitle = (string)dr["AttributeTitle"];
				}
				catch (Exception)
				{
				}
				#endregion // ignore attempts to load missing field

				#region ignore attempts to load missing field
				try
				{
					// A DBNull bit becomes false; the null check comes before Convert.ToBoolean,
					// which would otherwise throw on DBNull.
					this._IsRepresentation = ((dr["IsRepresentation"] != System.DBNull.Value) && Convert.ToBoolean(dr["IsRepresentation"]));
				}
				catch (Exception)
				{
				}
				#endregion // ignore attempts to load missing field

				#region ignore attempts to load missing field
				try
				{
					// A NULL foreign key is stored as 0, which the FacilityType getter treats as
					// having no parent.
					this._FacilityTypeID = (dr["FacilityTypeID"] == System.DBNull.Value) ? 0 : (int)dr["FacilityTypeID"];
				}
				catch (Exception)
				{
				}
				#endregion // ignore attempts to load missing field

				CustomLoadFromReader();
			}

			public override void ResetRelatedRefreshTimes()
			{
				// Resetting to the earliest possible time means the next FacilityType get passes
				// DateTime.MinValue to CheckEntityChangedTime.
				_FacilityTypeUpdatedTime = DateTime.MinValue;

				ResetCustomRelatedRefreshTimes();
			}

        /// <summary>ID of the instance from the underlying storage medium</summary>
        public override int ID
        {
            get { return _FacilityAttributesID; }
            set
            {
                // The ID can be assigned only while it is 0 or negative, that is, before the row
                // has a storage identity. This path skips the IsEditable check, change flags and
                // PropertyChanged, and reports the new value through OnIdChanged instead. Any
                // later attempt throws, even with the same value.
                if (_FacilityAttributesID <= 0) { _FacilityAttributesID = value; OnIdChanged(value); }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production,
                        "FacilityAttribute", "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Create a deep copy of the FacilityAttribute instance.
        /// </summary>
        /// <returns></returns>
        public new FacilityAttribute Clone()
        {
            // Hides the base Clone only to narrow the return type; the copy itself comes from the
            // base class.
            return (FacilityAttribute) base.Clone();
        }

        /// <summary>
        /// Sets the EntityHasChanged (and all field-level change flags - FacilityAttributesIDChanged, AttributeTitleChanged, IsRepresentationChanged, FacilityTypeIDChanged, etc.) to false.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();

            ResetCustomChangeFlags();
        }

			private void _ResetChangeFlags() 
			{
				EntityChanged = false;
				_FacilityAttributesIDChanged = false;
				_AttributeTitleChanged = false;
				_IsRepresentationChanged = false;
				_FacilityTypeIDChanged = false;
			} // _ResetChangeFlags


        #region QC
			/// <summary>
			/// Matches FieldLength = 255 on the AttributeTitle column attribute.
			/// </summary>
			public const int MaxLengthAttributeTitle = 255; 
        #endregion QC


        #region Fields (10) 

			[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
			public int FacilityAttributesID
			{
				get { return _FacilityAttributesID; }
				set 
				{
					// Setter order is shared by all mapped properties: the edit check comes first,
					// so a locked entity throws even for an unchanged value. Assigning an equal
					// value does nothing, with no flag and no event.
					if(!IsEditable)
					{
						throw new System.InvalidOperationException("Can't edit item.");
					}
					else if (_FacilityAttributesID != value)
					{
						// The old and new values are passed before the field is overwritten.
						if (IsTrackingFieldChanges) TrackFieldValueChange("FacilityAttributesID", _FacilityAttributesID, value);
                                                    EntityChanged = true;
						_FacilityAttributesID = value;
						_FacilityAttributesIDChanged = true;
						OnPropertyChanged("FacilityAttributesID");
					} // if ... else if ...
				} 
			} // FacilityAttributesID

            public bool FacilityAttributesIDChanged() { return _FacilityAttributesIDChanged; }

			[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 255)]
			public string AttributeTitle
			{
				get { return _AttributeTitle; }
				set 
				{
					if(!IsEditable)
					{
						throw new System.InvalidOperationException("Can't edit item.");
					}
					else if (_AttributeTitle != value)
					{
						// String inequality here is ordinal, so a change of case alone counts as a
						// change.
						if (IsTrackingFieldChanges) TrackFieldValueChange("AttributeTitle", _AttributeTitle, value);
                        EntityChanged = true;
						_AttributeTitle = value;
						_AttributeTitleChanged = true;
						OnPropertyChanged("AttributeTitle");
					} // if ... else if ...
				} 
			} // AttributeTitle

            public bool AttributeTitleChanged() { return _AttributeTitleChanged; }

			[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Bit, AllowNull = true)]
			public bool IsRepresentation
			{
				get { return _IsRepresentation; }
				set 
				{
					if(!IsEditable)
					{
						throw new System.InvalidOperationException("Can't edit item.");
					}
					else if (_IsRepresentation != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("IsRepresentation", _IsRepresentation, value);
                                                    EntityChanged = true;
						_IsRepresentation = value;
						_IsRepresentationChanged = true;
						OnPropertyChanged("IsRepresentation");
					} // if ... else if ...
				} 
			} // IsRepresentation

            public bool IsRepresentationChanged() { return _IsRepresentationChanged; }

			[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(FacilityType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
			public int FacilityTypeID
			{
				get { return _FacilityTypeID; }
				set 
				{
					if(!IsEditable)
					{
						throw new System.InvalidOperationException("Can't edit item.");
					}
					else if (_FacilityTypeID != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("FacilityTypeID", _FacilityTypeID, value);
                                                    EntityChanged = true;
						_FacilityTypeID = value;
						_FacilityTypeIDChanged = true;
                        // Changing the key makes the cached FacilityType stale, so its timestamp
                        // is cleared. A zero key also drops the cached object, since the getter
                        // returns the cache as-is when the key is 0 or less.
                        _FacilityTypeUpdatedTime = DateTime.MinValue;
                        if (value == 0) _FacilityType = null;
						OnPropertyChanged("FacilityTypeID");
					} // if ... else if ...
				} 
			} // FacilityTypeID

            public bool FacilityTypeIDChanged() { return _FacilityTypeIDChanged; }

			private int _FacilityAttributesID;
			private bool _FacilityAttributesIDChanged;
			/// <summary>
			/// Initialized to empty so a new entity compares equal to one serialized without this
			/// value, which GetObjectData omits when empty.
			/// </summary>
			private string _AttributeTitle = string.Empty;
			private bool _AttributeTitleChanged;
			private bool _IsRepresentation;
			private bool _IsRepresentationChanged;
			private int _FacilityTypeID;
			private bool _FacilityTypeIDChanged;
        #endregion Fields 


        #region ForeignKeyFields (3) 

            /// <summary>
            /// Has no initializer; it stays null until a caller assigns it.
            /// </summary>
            private SortedBindingList<Teldalia.Common.Client.ITeldaliaTreeNode> childNodes;

            public Teldalia.Common.Client.TeldaliaNodeType GetNodeType()
            {
                return TeldaliaNodeType.FacilityAttribute;
            }

            public Teldalia.Common.Client.TeldaliaNodeType GetImageType()
            {
                return TeldaliaNodeType.FacilityAttribute;
            }

            public string DisplayText
            {
                get { return AttributeTitle; }
            }

            public SortedBindingList<Teldalia.Common.Client.ITeldaliaTreeNode> ChildNodes
            {
                get { return childNodes; }
                set { childNodes = value; }
            }

			private DateTime _FacilityTypeUpdatedTime = DateTime.MinValue;
			[NonSerialized()]
			private FacilityType _FacilityType;

			[ForeignKey("FacilityTypeID", typeof(FacilityType))]
			public FacilityType FacilityType
			{
				get 
				{
					// With no DataStore, or no positive key, nothing can be looked up, so whatever
					// object was last assigned through the setter is returned.
					if(DataStore == null) return _FacilityType; // it will just be null or whatever they sent to us...
					if(_FacilityTypeID <= 0) return _FacilityType; // it will just be null or whatever they sent to us...
					
					// CheckEntityChangedTime receives a copy of the timestamp by reference. The
					// object is reloaded only when it returns true, and only then is the possibly
					// updated time stored back.
					DateTime updatedTime = _FacilityTypeUpdatedTime;
					if(CheckEntityChangedTime<FacilityType>(ref updatedTime))
					{
						_FacilityType = DataStore.FindEntityByID<FacilityType>(_FacilityTypeID);
						_FacilityTypeUpdatedTime = updatedTime;
					} // if
					
					return _FacilityType;
				} // get
				set 
				{
					// Assigning the key first runs the FacilityTypeID setter, which throws when
					// not editable and, for a null value, clears the cache; the object is then
					// cached directly. Passing an entity with the same ID leaves the change flags
					// untouched but still replaces the cached object.
					FacilityTypeID = (value == null) ? 0 : value.ID;
					_FacilityType = value;
				}
			} // FacilityType

			private DateTime _FacilityValuesUpdatedTime = DateTime.MinValue;
			[NonSerialized()]
			private SortedBindingList<FacilityValue> _FacilityValues = new SortedBindingList<FacilityValue>();

			[ForeignKey("FacilityAttributesID", typeof(FacilityValue))]
			public SortedBindingList<FacilityValue> FacilityValues
			{
				get 
				{
					// Same guard and refresh pattern as FacilityType. Here the key is this
					// entity's own ID, and the child rows are found by filtering the full
					// FacilityValue list on FacilityValue_FacilityAttributesID.
					if(DataStore == null) return _FacilityValues; // it will just be empty or whatever they sent to us...
					if(_FacilityAttributesID <= 0) return _FacilityValues; //  it will just be empty or whatever they sent to us...
					
					DateTime updatedTime = _FacilityValuesUpdatedTime;
					if(CheckEntityChangedTime<FacilityValue>(ref updatedTime))
					{
						_FacilityValues = DataStore.GetEntityList<FacilityValue>()
							.Filter(
								EntityField.FacilityValue_FacilityAttributesID, _FacilityAttributesID
							);
						_FacilityValuesUpdatedTime = updatedTime;
					} // if
					
					return _FacilityValues;
				} // get
				set 
				{
					// A list assigned here is kept until the next get finds a DataStore, a
					// positive ID and a true result from CheckEntityChangedTime.
					_FacilityValues = value;
				}
			} // FacilityValues 
        #endregion ForeignKeyFields 


		public override EntityType EntityType { get { return EntityType.FacilityAttribute; } }

			public override bool AreFieldsEqual(object obj, bool includeCustomFields)
			{
				FacilityAttribute other = obj as FacilityAttribute;
				if (other == null) return false;

				// Comparison goes through the public getters, so it covers only the four mapped
				// columns and none of the cached related objects.
				if (FacilityAttributesID != other.FacilityAttributesID
					|| AttributeTitle != other.AttributeTitle
					|| IsRepresentation != other.IsRepresentation
					|| FacilityTypeID != other.FacilityTypeID)
				{
					return false;
				}

				// When custom fields are included, the result also depends on
				// AreCustomFieldsEqual, which runs only after all mapped fields match.
				return !includeCustomFields || AreCustomFieldsEqual(obj);
			} // AreFieldsEqual


			public FacilityAttribute()
			{
				CustomConstructor();
			}

    	    /// <summary>
            /// Minimal constructor.
			/// </summary>
			public FacilityAttribute(string __AttributeTitle, 
				bool? __IsRepresentation, 
				int? __FacilityTypeID)
			{
				#region only set nullable fields if values sent
					// CustomConstructor runs first, so the values assigned below override anything
					// it sets for these fields. They are written to the backing fields, so no
					// change flags or PropertyChanged events result. A null nullable argument
					// becomes false or 0.
					CustomConstructor();
					_AttributeTitle = __AttributeTitle;
					_IsRepresentation = __IsRepresentation.GetValueOrDefault();
					_FacilityTypeID = __FacilityTypeID.GetValueOrDefault();
				#endregion // only set nullable fields if values sent
			}



        public const string TypeName = "FacilityAttribute";

        }   
}
