/*
 * Represents one row of the DefaultSystemSettings table: an ID plus an Attribute and Value string
 * pair. Each setter first checks IsEditable, then tracks the change, sets the changed flags and
 * raises a notification. GetObjectData writes only non-default fields and the serialization
 * constructor reads them back, with a missing or unconvertible entry leaving the field's default.
 * LoadFromDataReader fills the fields from a data row and then calls CustomLoadFromReader.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities {
	[global::System.Serializable()]
	[TableName("DefaultSystemSettings")]
	public class DefaultSystemSetting : TeldaliaBase, ISetting, INotifyPropertyChanged, ISerializable {
		#region | Constants |

		public const string TypeName = "DefaultSystemSetting";
		/// <summary>
		/// These lengths match the FieldLength values on the Attribute and Value columns, 100 and
		/// 255.
		/// </summary>
		public const int MaxLengthAttribute = 100;
		public const int MaxLengthValue = 255;

		#endregion

		#region | Fields |

		private int _DefaultSystemSettingID;
		private bool _DefaultSystemSettingIDChanged = false;

		private bool _AttributeChanged = false;

		private bool _ValueChanged = false;

		#endregion

		#region | Properties |

		public override EntityType EntityType {
			get { return EntityType.DefaultSystemSetting; }
		}

		string _Attribute = string.Empty;

		string _Value = string.Empty;

		#endregion

		#region | Constructor |

		public DefaultSystemSetting()
            : base() {
			CustomConstructor ();
		}

		/// <summary>
		/// Writes the fields directly, so the new instance starts with no change flags set.
		/// </summary>
		public DefaultSystemSetting (string __Attribute, string __Value)
            : base()
        {
			CustomConstructor ();
			_Attribute = __Attribute;
			
			_Value = __Value;
			
		}
		#endregion

		#region | Deserialization |

		public DefaultSystemSetting(SerializationInfo info, StreamingContext context) 
            : base() {
			// Entries go into a dictionary so that absent keys, which GetObjectData leaves out for
			// default values, can be detected with ContainsKey.
			Dictionary<string, object> serializedValues = new Dictionary<string, object>();
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			SerializationEntry sEntry;
			while (enumerator.MoveNext()) {
				sEntry = enumerator.Current;
				serializedValues[sEntry.Name] = sEntry.Value;
			}

			try
            {
				if (serializedValues.ContainsKey("DefaultSystemSettingID"))
                {
					_DefaultSystemSettingID = (int)Convert.ChangeType (serializedValues["DefaultSystemSettingID"], typeof(int));
				}
			} catch { }

			try
            {
				if (serializedValues.ContainsKey("Attribute"))
                {
					_Attribute = (string)Convert.ChangeType (serializedValues["Attribute"], typeof(string));
				}
			} catch { }

			try
            {
				if (serializedValues.ContainsKey("Value"))
                {
					_Value = (string)Convert.ChangeType (serializedValues["Value"], typeof(string));
				}
			} catch { }






			// EntityChanged is read with no ContainsKey check, so a stream without it throws. It
			// is set before RestoreCustomObjectData and set again after ResetChangeFlags, which
			// clears it.
			bool entityChanged = (bool)Convert.ChangeType(serializedValues["EntityChanged"], typeof(bool));
			EntityChanged = entityChanged;

			RestoreCustomObjectData(serializedValues);
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}
		//Serialize to specified location |
		// |info| is the parameter passed in from GetObjectData
		// |context| is the parameter passed in from GetObjectData
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			//<ColumnList>
			//<Column Name="DefaultSystemSettingID" DataTypeName="int" DataType="System.Int32" FieldType="PrimaryKey" />
			//<Column Name="Attribute" DataTypeName="varchar" DataType="System.String" FieldType="ColumnValue" />
			//<Column Name="Value" DataTypeName="nvarchar" DataType="System.String" FieldType="ColumnValue" />
			//</ColumnList>
			if (_DefaultSystemSettingID != 0) {
				// An ID of 0 and empty strings are not written, and reading them back restores the
				// same defaults.
				info.AddValue ("DefaultSystemSettingID", _DefaultSystemSettingID);
			}
			
			if (_Attribute != string.Empty) {
				info.AddValue ("Attribute", _Attribute);
			}
			
			if (_Value != string.Empty) {
				info.AddValue("Value", _Value);
			}
			

			
			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}
		#endregion

		#region | Load From Data Reader |

		public override void LoadFromDataReader(IDataReader dr) {
			try {
				_DefaultSystemSettingID = (int)dr["DefaultSystemSettingID"];
			} catch { }

			try {
				// Attribute has no DBNull branch because its column is declared NOT NULL. A DBNull
				// would fail the cast, the catch would swallow it, and the field would keep its
				// previous value.
				_Attribute = (string)dr["Attribute"];
			} catch { }

			try {
				// A DBNull Value becomes an empty string.
				_Value = dr["Value"] == DBNull.Value ? string.Empty : (string)dr["Value"];
			} catch { }


			CustomLoadFromReader();
		}
		#endregion

		#region | Reset Time Related Updated Methods |

		public override void ResetRelatedRefreshTimes() {
			ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region | ID |
		
		public override int ID {
			get {
				return _DefaultSystemSettingID;
			}
			set {
				// The ID can be assigned only while it is 0 or negative; a second assignment
				// throws InvalidRequestException. This path does not set
				// DefaultSystemSettingIDChanged.
				if (_DefaultSystemSettingID <= 0)
				{
					_DefaultSystemSettingID = value;
					OnIdChanged (value);
				}
				else
				{
					throw new InvalidRequestException (SeverityLevel.Critical, LoggingLevel.Production, "DefaultSystemSetting", "attempt to change ID value");
				}
			}
		}

		#endregion

		#region | Clone |

		new public DefaultSystemSetting Clone() {
			return (DefaultSystemSetting)base.Clone ();
		}
		#endregion
		#region | Reset Flags |

		#region ResetChangeFlags

		public override void ResetChangeFlags() {
			// Generated flags and EntityChanged are cleared first, then the custom flags.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags() {
			EntityChanged = false;
			_DefaultSystemSettingIDChanged = false;
			_AttributeChanged = false;
			_ValueChanged = false;

		}
		#endregion

		#endregion

		#region | Properties |


		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int DefaultSystemSettingID {
			get { return _DefaultSystemSettingID; }
			set {
				if (!IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				// An equal value is ignored, so no tracking, flag or notification happens.
				if (_DefaultSystemSettingID != value) {
					if (IsTrackingFieldChanges) {
						TrackFieldValueChange("DefaultSystemSettingID", _DefaultSystemSettingID, value);
					}
					EntityChanged = true;
					_DefaultSystemSettingID = value;
					_DefaultSystemSettingIDChanged = true;
					OnPropertyChanged("DefaultSystemSettingID");
				}
			}
		}
		
		public bool DefaultSystemSettingIDChanged() {
			return _DefaultSystemSettingIDChanged;
		}
		
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.VarChar, AllowNull = false, FieldLength = 100)]
		public string Attribute {
			get { return _Attribute; }
			set {
				if (!IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_Attribute != value) {
					if (IsTrackingFieldChanges) {
						TrackFieldValueChange("Attribute", _Attribute, value);
					}
					EntityChanged = true;
					_Attribute = value;
					_AttributeChanged = true;
					OnPropertyChanged("Attribute");
				}
			}
		}
		
		public bool AttributeChanged() {
			return _AttributeChanged;
		}
		
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
		public string Value {
			get { return _Value; }
			set {
				if (!IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_Value != value) {
					if (IsTrackingFieldChanges) {
						TrackFieldValueChange("Value", _Value, value);
					}
					EntityChanged = true;
					_Value = value;
					_ValueChanged = true;
					OnPropertyChanged("Value");
				}
			}
		}
		
		public bool ValueChanged() {
			return _ValueChanged;
		}

        #endregion

        #region Field Compare
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            DefaultSystemSetting other = obj as DefaultSystemSetting;

            if (other != null)
            {
            
                // Compares ID, Attribute and Value; AreCustomFieldsEqual is consulted only when
                // includeCustomFields is true and all three match.
                if (this.DefaultSystemSettingID == other.DefaultSystemSettingID
                    && this.Attribute == other.Attribute
                    && this.Value == other.Value)

                {
                    if (!includeCustomFields)
                    {
                        return true;
                    }
                    else
                    {
                        return AreCustomFieldsEqual(obj);
                    }
                }
                else
                {
                    return false;
                }
                    
            }
            else
            {
                return false;
            }
        }
        #endregion
	}
}
