/*
 * Represents one row of the Sequences table as a change-tracked entity that is loaded, serialised,
 * compared and flagged in the same way as the other entities, and that also acts as a tree node
 * through ITeldaliaTreeNode. The owning User is fetched lazily from DataStore by UserID. The
 * Sequence_x_Views list is rebuilt by filtering the Sequence_x_View entities in DataStore on this
 * SequenceID. Both caches are refreshed when CheckEntityChangedTime reports newer data. A UserID
 * of 0 marks a sequence with no owning user.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Sequences: Sequences
	/// </summary>
	[TableName("Sequences")]
	[Serializable]
	public class Sequence : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
	{
		public const string TypeName = "Sequence";

		#region Constructors

		public Sequence()
		{
            // Constructor - Set data to default values
			CustomConstructor();
		}

		public Sequence(string __Description, Int32? __UserID)
		{
            // Constructor - Set data to default values
			CustomConstructor();
			_Description = __Description;
			// A null user ID is stored as 0, meaning no owning user.
			_UserID = (__UserID == null) ? 0 : (Int32)__UserID;
		}

		public override EntityType EntityType { get { return EntityType.Sequence; } }
        #endregion

		#region Binary deserialisation code

		public Sequence(SerializationInfo info, StreamingContext context)
		{
			object val;
			// Entries are copied into a dictionary for lookup by name. Absent entries, which
			// GetObjectData omits for empty or zero values, leave the field defaults of
			// string.Empty and 0.
			Dictionary<string, object> dicInfo = new Dictionary<string, object>();
			foreach (SerializationEntry info1 in info)
			{
				dicInfo[info1.Name] = info1.Value;
			}

			// Deserialisation code for SequenceID
			try
			{
				if (dicInfo.ContainsKey("SequenceID"))
				{
					val = Convert.ChangeType(dicInfo["SequenceID"], typeof(int));
					_SequenceID = (int)val;
				}
			}
			catch { }

			// Deserialisation code for Description
			try
			{
				if (dicInfo.ContainsKey("Description"))
				{
					val = Convert.ChangeType(dicInfo["Description"], typeof(string));
					_Description = (string)val;
				}
			}
			catch { }

			// Deserialisation code for UserID
			try
			{
				if (dicInfo.ContainsKey("UserID"))
				{
					val = Convert.ChangeType(dicInfo["UserID"], typeof(int));
					_UserID = (int)val;
				}
			}
			catch { }

            // Enable derived class to customise de-serialisation
            RestoreCustomObjectData(dicInfo);

			// Flags are cleared after every field and the custom data are restored. EntityChanged
			// is then overwritten with the serialised value, so the copy matches the source's
			// changed state.
			ResetChangeFlags();
            // TeldaliaBase deserialisation code for EntityChanged
			val = Convert.ChangeType(dicInfo["EntityChanged"], typeof(Boolean));
			EntityChanged = (Boolean)val;
        }

		/// <summary>
		/// An empty Description and a zero SequenceID or UserID are left out. For example, a new
		/// sequence with Description "Morning" and UserID 0 writes only Description and
		/// EntityChanged.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Custom serialisation code for SequenceID
			if (_SequenceID != 0)
			{
				info.AddValue("SequenceID", _SequenceID);
			}

			// Custom serialisation code for Description
			if (_Description != String.Empty)
			{
				info.AddValue("Description", _Description);
			}

			// Custom serialisation code for UserID
			if (_UserID != 0)
			{
				info.AddValue("UserID", _UserID);
			}
            
            // TeldaliaBase serialisation code for EntityChanged
			info.AddValue("EntityChanged", EntityChanged);

            // Enable derived class to customise serialisation
            GetCustomObjectData(info, context);
		}

		#endregion

		#region Data Reader

		/// <summary>
		/// A NULL UserID becomes 0. A NULL Description fails the string cast inside its try block
		/// and keeps the existing value, which is string.Empty on a new object.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Load data for SequenceID
			try { _SequenceID = (int)dr["SequenceID"]; } catch { }

			// Load data for Description
			try { _Description = (string)dr["Description"]; } catch { }

			// Load data for UserID
			try { _UserID = dr["UserID"] == DBNull.Value ? 0 : (int)dr["UserID"]; } catch { }

			// Enable derived class to customise date loading from a datareader
			CustomLoadFromReader();
		}
		#endregion

		#region Related Data Refresh Times

		private DateTime _UserUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Excluded from serialisation. The list starts empty, so until a caller assigns something
        /// else the Sequence_x_Views getter returns an empty list rather than null when no lookup
        /// runs.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<Sequence_x_View> _Sequence_x_Views = new SortedBindingList<Sequence_x_View>();
		private DateTime _Sequence_x_ViewsUpdatedTime = DateTime.MinValue;

		/// <summary>
		/// Both the User time and the Sequence_x_Views time are reset.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			// Force refresh related data        
			_UserUpdatedTime = DateTime.MinValue;
			_Sequence_x_ViewsUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The ID can be set only while it is 0 or negative. Once it is positive, any set throws
		/// InvalidRequestException, even with the same value.
		/// </summary>
		public override int ID
		{
			get { return _SequenceID; }
			set
			{
				if (_SequenceID <= 0)
				{
					_SequenceID = value;
                    OnIdChanged(value);
                }
                else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Sequence", "attempt to change ID value");
                }
			}
		}
		public Sequence Clone()
		{
            // Return base implementation
            return (Sequence)base.Clone();
        }
		#endregion

		#region Change Control

		/// <summary>
		/// Local flags are cleared before ResetCustomChangeFlags runs, so the custom hook sees
		/// EntityChanged already false.
		/// </summary>
		public override void ResetChangeFlags()
		{
			// Call local implementation first
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		private void _ResetChangeFlags()
		{
			// Reset changed flag values
			EntityChanged = false;
			_SequenceIDChanged = false;
			_DescriptionChanged = false;
			_UserIDChanged = false;
		}
		#endregion

		#region Entity Data Access
		#region SequenceID

		private int _SequenceID;
		private bool _SequenceIDChanged;

		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int SequenceID
		{
			get { return _SequenceID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_SequenceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SequenceID", _SequenceID, value);
                    EntityChanged = true;
                    _SequenceID = value;
                    _SequenceIDChanged = true;
                    OnPropertyChanged("SequenceID");
                }
            }
		}
        public bool SequenceIDChanged() { return _SequenceIDChanged; }

		#endregion
		#region Description

		private string _Description = string.Empty;
		private bool _DescriptionChanged;

		/// <summary>
		/// Equals the FieldLength given in the Description column attribute.
		/// </summary>
		public const int MaxLengthDescription = 50;
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 50)]
		public string Description
		{
			get { return _Description; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Strings compare by value here, so assigning equal text raises no change and no
                // PropertyChanged.
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Description", _Description, value);
                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
                }
            }
		}
        public bool DescriptionChanged() { return _DescriptionChanged; }

		#endregion
		#region UserID

		private int _UserID;
		private bool _UserIDChanged;
        [NonSerialized]
        private User _User;

		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade, ForeignType = typeof(User))]
		public int UserID
		{
			get { return _UserID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_UserID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("UserID", _UserID, value);
                    EntityChanged = true;
                    _UserID = value;
                    _UserIDChanged = true;
                    // Clearing the time makes the next User get look up the new ID. A zero ID also
                    // drops the cached user, because the getter skips the lookup for IDs of 0 or
                    // less.
                    _UserUpdatedTime = DateTime.MinValue;
                    if (value == 0) _User = null;
                    OnPropertyChanged("UserID");
                }
            }
		}
        public bool UserIDChanged() { return _UserIDChanged; }

		[ForeignKey("UserID", typeof(User))]
		public User User
		{
			get
			{
				// The time is copied to a local because CheckEntityChangedTime takes it by
				// reference. With no DataStore or a UserID of 0 or less, the cached or assigned
				// object is returned as it is.
				DateTime dt = _UserUpdatedTime;
				if (this.DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref dt))
				{
					_User = this.DataStore.FindEntityByID<User>(_UserID);
					_UserUpdatedTime = dt;
				}
				return _User;
			}
			set
			{
				_User = value;
				// The UserID setter runs after the object is cached and resets the refresh time
				// when the ID differs, so a later get may replace it with the DataStore copy. Null
				// sets UserID to 0 and clears the cache.
				UserID = (value == null) ? 0 : value.ID;
			}
		}
		#endregion
		#region Sequence_x_Views

		[ForeignKey("SequenceID", typeof(Sequence_x_View))]
		public SortedBindingList<Sequence_x_View> Sequence_x_Views
		{
			get
			{
				DateTime dt = _Sequence_x_ViewsUpdatedTime;
				// The list is rebuilt only when a DataStore exists, the sequence has a positive ID
				// and CheckEntityChangedTime reports Sequence_x_View data newer than the stored
				// time. Otherwise the existing list is returned, including one assigned through
				// the setter.
				if (this.DataStore != null && _SequenceID > 0 && this.CheckEntityChangedTime<Sequence_x_View>(ref dt))
				{
					_Sequence_x_Views = this.DataStore.GetEntityList<Sequence_x_View>().Filter(EntityField.Sequence_x_View_SequenceID, _SequenceID);
					_Sequence_x_ViewsUpdatedTime = dt;
				}
				return _Sequence_x_Views;
			}
			set
			{
				// Assigning does not touch the refresh time, so a later get can replace this list
				// with the filtered DataStore list.
				_Sequence_x_Views = value;
			}
		}
		#endregion

		#endregion

        #region Field equality check

		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			Sequence other = obj as Sequence;
			if (other != null)
			{
				// The comparison goes through the public properties. A null or non-Sequence
				// argument returns false, and custom fields count only when requested.
				if (SequenceID == other.SequenceID && Description == other.Description && UserID == other.UserID)
				{
                    if (includeCustomFields == false)
                        return true;
                    return AreCustomFieldsEqual(obj);
                }
            }
			return false;
		}
		#endregion

        #region Other Methods

        public bool IsUserSequence
        {
            // A UserID greater than 0 marks a sequence owned by a user. The value 0, which also
            // stands for a NULL column, marks one without an owner.
            get { return UserID > 0; }
        }

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Sequence;
        }

        /// <summary>
        /// The image type is the same value as the node type.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.Sequence;
        }

        public string DisplayText
        {
            get { return Description; }
        }

        /// <summary>
        /// Not filled by this class; it stays null until a caller assigns a list.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return childNodes; }
            set { childNodes = value; }
        }

        #endregion
    }
}
