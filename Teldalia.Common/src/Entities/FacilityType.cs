/*
 * Defines the FacilityTypes table entity: an ID, a name and an optional icon URL, each with a
 * change flag, plus two lazily loaded child lists. Those lists are the FacilityAttribute and
 * Marker rows whose FacilityTypeID equals this ID, the reverse side of the key FacilityAttribute
 * points at. Values arrive through edit-checked property setters, through LoadFromDataReader, or
 * through the serialization constructor; the last two write fields directly. The child-list
 * getters share one refresh pattern: a timestamp per list, tested by CheckEntityChangedTime,
 * decides when the list is rebuilt from DataStore.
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
    [Teldalia.Common.Data.TableName("FacilityTypes")]
    public class FacilityType : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
	{
		// required by .NET Framework for object serialization support
			public FacilityType(SerializationInfo info, 
				StreamingContext context)
			{
				// Entries are gathered into a dictionary first so each field can check for its
				// key, because GetObjectData omits default values.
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
				
				// Each field is restored separately. A missing key or a failed conversion leaves
				// that field at its initializer value and the next field is still tried.
				try
				{
					if (values.ContainsKey("FacilityTypeID")) _FacilityTypeID = (int)Convert.ChangeType(values["FacilityTypeID"], typeof(int));
				}
				catch(Exception)
				{
				}
				try
				{
					if (values.ContainsKey("FacilityTypeName")) _FacilityTypeName = (string)Convert.ChangeType(values["FacilityTypeName"], typeof(string));
				}
				catch(Exception)
				{
				}
				try
				{
					if (values.ContainsKey("FacilityIconUrl")) _FacilityIconUrl = (string)Convert.ChangeType(values["FacilityIconUrl"], typeof(string));
				}
				catch(Exception)
				{
				}
				#endregion // code to handle missing field values properly (if value missing, won't be originally stored)

				RestoreCustomObjectData(values);

				// Restore writes fields directly; this reset clears all change flags afterwards,
				// EntityChanged included, so that flag is read after it.
				ResetChangeFlags();
				// EntityChanged is not guarded by ContainsKey; GetObjectData always writes it.
				EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
			}

		// required by .NET Framework for object serialization support
			public void GetObjectData(SerializationInfo info, 
				StreamingContext context)
			{
				#region code to handle missing field values properly (if value missing, don't save)
				// A zero ID or an empty name is not written; on read the missing key leaves the
				// same default, so the value survives the round trip.
				if(_FacilityTypeID != 0) info.AddValue("FacilityTypeID", _FacilityTypeID);
				if(_FacilityTypeName != System.String.Empty) info.AddValue("FacilityTypeName", _FacilityTypeName);
				// this db value can be null, so want to make sure we store the value if null but not if empty string (which could just be its default behavior, rather than how the user wants it to be...
				if(_FacilityIconUrl != System.String.Empty) info.AddValue("FacilityIconUrl", _FacilityIconUrl);
				info.AddValue("EntityChanged", EntityChanged);
				#endregion // code to handle missing field values properly (if value missing, don't save)

				// Custom data is added after the mapped fields and comes back through
				// RestoreCustomObjectData with the same dictionary.
				GetCustomObjectData(info, context);
			}


        /// <summary>
        /// Load FacilityType from IDataReader, overwriting private fields directly and turning off flags.
        /// </summary>
        /// <param name="dr">IDataReader containing data</param>
			public override void LoadFromDataReader(IDataReader dr)
			{
				#region ignore attempts to load missing field
				// A missing column or a failed cast is swallowed per field, leaving that field's
				// previous value in place.
				try
				{
					this._FacilityTypeID = (int)dr["FacilityTypeID"];
				}
				catch (Exception)
				{
				}
				#endregion // ignore attempts to load missing field

				#region ignore attempts to load missing field
				try
				{
					this._FacilityTypeName = (string)dr["FacilityTypeName"];
				}
				catch (Exception)
				{
				}
				#endregion // ignore attempts to load missing field

				#region ignore attempts to load missing field
				try
				{
					// A NULL icon URL is stored as string.Empty, so after loading, a NULL and an
					// empty column look the same.
					this._FacilityIconUrl = (dr["FacilityIconUrl"] == System.DBNull.Value) ? string.Empty : (string)dr["FacilityIconUrl"];
				}
				catch (Exception)
				{
				}
				#endregion // ignore attempts to load missing field

				CustomLoadFromReader();
			}

			public override void ResetRelatedRefreshTimes()
			{
				// This type keeps no parent reference timestamp, so only the custom hook runs; the
				// two child-list timestamps are not changed here.
				ResetCustomRelatedRefreshTimes();
			}

        /// <summary>ID of the instance from the underlying storage medium</summary>
        public override int ID
        {
            get { return _FacilityTypeID; }
            set
            {
                // Assignment succeeds only while the current ID is 0 or less; it skips IsEditable
                // and change tracking and reports through OnIdChanged. Once an ID is positive, any
                // further assignment throws.
                if (_FacilityTypeID <= 0) { _FacilityTypeID = value; OnIdChanged(value); }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production,
                        "FacilityType", "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Create a deep copy of the FacilityType instance.
        /// </summary>
        /// <returns></returns>
        public new FacilityType Clone()
        {
            // Narrows the base Clone result to FacilityType; the copying is done by the base
            // class.
            return (FacilityType) base.Clone();
        }

        /// <summary>
        /// Sets the EntityHasChanged (and all field-level change flags - FacilityTypeIDChanged, FacilityTypeNameChanged, FacilityIconUrlChanged, etc.) to false.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();

            ResetCustomChangeFlags();
        }

			private void _ResetChangeFlags() 
			{
				EntityChanged = false;
				_FacilityTypeIDChanged = false;
				_FacilityTypeNameChanged = false;
				_FacilityIconUrlChanged = false;
			} // _ResetChangeFlags


        #region QC
			/// <summary>
			/// Both limits match the FieldLength = 255 declared on the NVarChar column attributes.
			/// </summary>
			public const int MaxLengthFacilityTypeName = 255; 
			public const int MaxLengthFacilityIconUrl = 255; 
        #endregion QC


        #region Fields (14) 

			[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
			public int FacilityTypeID
			{
				get { return _FacilityTypeID; }
				set 
				{
					// The edit check precedes the equality test, so a locked entity throws even
					// when the value is unchanged; an equal value on an editable entity is a
					// no-op.
					if(!IsEditable)
					{
						throw new System.InvalidOperationException("Can't edit item.");
					}
					else if (_FacilityTypeID != value)
					{
						// The change is recorded with the old value before the field is
						// overwritten.
						if (IsTrackingFieldChanges) TrackFieldValueChange("FacilityTypeID", _FacilityTypeID, value);
                                                    EntityChanged = true;
						_FacilityTypeID = value;
						_FacilityTypeIDChanged = true;
						OnPropertyChanged("FacilityTypeID");
					} // if ... else if ...
				} 
			} // FacilityTypeID

            public bool FacilityTypeIDChanged() { return _FacilityTypeIDChanged; }

			[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 255)]
			public string FacilityTypeName
			{
				get { return _FacilityTypeName; }
				set 
				{
					if(!IsEditable)
					{
						throw new System.InvalidOperationException("Can't edit item.");
					}
					else if (_FacilityTypeName != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("FacilityTypeName", _FacilityTypeName, value);
                                                    EntityChanged = true;
						_FacilityTypeName = value;
						_FacilityTypeNameChanged = true;
						OnPropertyChanged("FacilityTypeName");
					} // if ... else if ...
				} 
			} // FacilityTypeName

            public bool FacilityTypeNameChanged() { return _FacilityTypeNameChanged; }

			[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
			public string FacilityIconUrl
			{
				get { return _FacilityIconUrl; }
				set 
				{
					if(!IsEditable)
					{
						throw new System.InvalidOperationException("Can't edit item.");
					}
					else if (_FacilityIconUrl != value)
					{
						// Ordinal string inequality: changing only case, or going from null to
						// empty, counts as a change.
						if (IsTrackingFieldChanges) TrackFieldValueChange("FacilityIconUrl", _FacilityIconUrl, value);
                        EntityChanged = true;
						_FacilityIconUrl = value;
						_FacilityIconUrlChanged = true;
						OnPropertyChanged("FacilityIconUrl");
					} // if ... else if ...
				} 
			} // FacilityIconUrl

            public bool FacilityIconUrlChanged() { return _FacilityIconUrlChanged; }

			private int _FacilityTypeID;
			private bool _FacilityTypeIDChanged;
			private string _FacilityTypeName = string.Empty;
			private bool _FacilityTypeNameChanged;
			/// <summary>
			/// Starts empty, matching what LoadFromDataReader stores for a NULL column.
			/// </summary>
			private string _FacilityIconUrl = string.Empty;
			private bool _FacilityIconUrlChanged;
        #endregion Fields 


        #region ForeignKeyFields (2) 

            /// <summary>
            /// Not initialized; ChildNodes returns null until something assigns it.
            /// </summary>
            private SortedBindingList<Teldalia.Common.Client.ITeldaliaTreeNode> childNodes;

            public Teldalia.Common.Client.TeldaliaNodeType GetNodeType()
            {
                return TeldaliaNodeType.FailoverHistory;
            }

            public Teldalia.Common.Client.TeldaliaNodeType GetImageType()
            {
                return TeldaliaNodeType.FailoverHistory;
            }

            public string DisplayText
            {
                // The tree label is the type name.
                get { return FacilityTypeName; }
            }

            public SortedBindingList<Teldalia.Common.Client.ITeldaliaTreeNode> ChildNodes
            {
                get { return childNodes; }
                set { childNodes = value; }
            }

			private DateTime _FacilityAttributesUpdatedTime = DateTime.MinValue;
			[NonSerialized()]
			private SortedBindingList<FacilityAttribute> _FacilityAttributes = new SortedBindingList<FacilityAttribute>();

			[ForeignKey("FacilityTypeID", typeof(FacilityAttribute))]
			public SortedBindingList<FacilityAttribute> FacilityAttributes
			{
				get 
				{
					// With no DataStore or no positive ID, the last assigned or initially empty
					// list is returned without a lookup.
					if(DataStore == null) return _FacilityAttributes; // it will just be empty or whatever they sent to us...
					if(_FacilityTypeID <= 0) return _FacilityAttributes; //  it will just be empty or whatever they sent to us...
					
					// A copy of the timestamp goes to CheckEntityChangedTime by reference. The
					// list is rebuilt by filtering every FacilityAttribute on FacilityTypeID only
					// when it returns true, and only then is the new time kept.
					DateTime updatedTime = _FacilityAttributesUpdatedTime;
					if(CheckEntityChangedTime<FacilityAttribute>(ref updatedTime))
					{
						_FacilityAttributes = DataStore.GetEntityList<FacilityAttribute>()
							.Filter(
								EntityField.FacilityAttribute_FacilityTypeID, _FacilityTypeID
							);
						_FacilityAttributesUpdatedTime = updatedTime;
					} // if
					
					return _FacilityAttributes;
				} // get
				set 
				{
					// An assigned list is returned as-is until a later get decides to rebuild it.
					_FacilityAttributes = value;
				}
			} // FacilityAttributes

			private DateTime _MarkersUpdatedTime = DateTime.MinValue;
			[NonSerialized()]
			private SortedBindingList<Marker> _Markers = new SortedBindingList<Marker>();

			[ForeignKey("FacilityTypeID", typeof(Marker))]
			public SortedBindingList<Marker> Markers
			{
				get 
				{
					// Same guard and refresh pattern as FacilityAttributes, here filtering all
					// Marker rows on Marker_FacilityTypeID.
					if(DataStore == null) return _Markers; // it will just be empty or whatever they sent to us...
					if(_FacilityTypeID <= 0) return _Markers; //  it will just be empty or whatever they sent to us...
					
					DateTime updatedTime = _MarkersUpdatedTime;
					if(CheckEntityChangedTime<Marker>(ref updatedTime))
					{
						_Markers = DataStore.GetEntityList<Marker>()
							.Filter(
								EntityField.Marker_FacilityTypeID, _FacilityTypeID
							);
						_MarkersUpdatedTime = updatedTime;
					} // if
					
					return _Markers;
				} // get
				set 
				{
					_Markers = value;
				}
			} // Markers 
        #endregion ForeignKeyFields 


		public override EntityType EntityType { get { return EntityType.FacilityType; } }

			public override bool AreFieldsEqual(object obj, bool includeCustomFields)
			{
				FacilityType other = obj as FacilityType;
				if (other == null) return false;

				// Only the three mapped columns are compared, through their getters; the child
				// lists are ignored.
				if (FacilityTypeID != other.FacilityTypeID
					|| FacilityTypeName != other.FacilityTypeName
					|| FacilityIconUrl != other.FacilityIconUrl)
				{
					return false;
				}

				// Custom fields are checked only when requested and only after the mapped fields
				// already match.
				return !includeCustomFields || AreCustomFieldsEqual(obj);
			} // AreFieldsEqual


			public FacilityType()
			{
				CustomConstructor();
			}

    	    /// <summary>
            /// Minimal constructor.
			/// </summary>
			public FacilityType(string __FacilityTypeName, 
				string __FacilityIconUrl)
			{
				#region only set nullable fields if values sent
					// CustomConstructor runs before the fields are set, so these arguments win
					// over anything it assigns to them. Direct field writes raise no change flags
					// or events, and a null argument is stored as null, not converted to empty.
					CustomConstructor();
					_FacilityTypeName = __FacilityTypeName;
					_FacilityIconUrl = __FacilityIconUrl;
				#endregion // only set nullable fields if values sent
			}



        public const string TypeName = "FacilityType";

        }   
}
