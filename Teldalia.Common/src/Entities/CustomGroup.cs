/*
 * Represents one row of the CustomGroups table as a tree node whose parent, child groups and
 * related lists are loaded lazily from DataStore. Each related getter re-queries only when a
 * DataStore is attached, the key is positive and CheckEntityChangedTime reports a newer time than
 * the cached one. Otherwise it returns the cached value. The column setters share one pattern: an
 * edit guard, then change tracking, changed flags and notification. Data enters through the
 * constructors, LoadFromDataReader or the serialization constructor, which reads back what
 * GetObjectData writes. ChildNodes combines child groups with devices or sites, depending on
 * GroupType, for tree display.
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
	[TableName("CustomGroups")]
	public class CustomGroup : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable {
		#region | Constants |

		public const string TypeName = "CustomGroup";
		/// <summary>
		/// Matches the FieldLength of 50 declared on the Name column.
		/// </summary>
		public const int MaxLengthName = 50;

		#endregion

		#region | Fields |

		[NonSerialized()]
		private SortedBindingList<CustomGroup> _Children;

		/// <summary>
		/// When the ChildNodes setter assigns this list, it replaces the list that ChildNodes would
		/// otherwise build on each read.
		/// </summary>
		private SortedBindingList<ITeldaliaTreeNode> childNodes;

		private int _CustomGroupID;
		/// <summary>
		/// Each column has a flag that is set only by its property setter and cleared by
		/// _ResetChangeFlags.
		/// </summary>
		private bool _CustomGroupIDChanged = false;

		private int _ParentCustomGroupID;
		private bool _ParentCustomGroupIDChanged = false;

		[NonSerialized()]
		private CustomGroup _ParentCustomGroup;


		private bool _NameChanged = false;

		private CustomGroupType _GroupType;
		private bool _GroupTypeChanged = false;

		private bool _IsDeleted;
		private bool _IsDeletedChanged = false;

		#endregion

		#region CustomRelatedFields
		/// <summary>
		/// MinValue is the starting refresh time for every cached relation; the Reset methods put
		/// the times back to it.
		/// </summary>
		DateTime _ChildrenUpdatedTime = DateTime.MinValue;
		DateTime _ParentCustomGroupUpdatedTime = DateTime.MinValue;

		string _Name = string.Empty;
		
		[NonSerialized()]
		SortedBindingList<AlarmOrgGroup> _AlarmOrgGroups = new SortedBindingList<AlarmOrgGroup>();
		
		DateTime _AlarmOrgGroupsUpdatedTime = DateTime.MinValue;
		
		[NonSerialized()]
		SortedBindingList<Device> _Devices = new SortedBindingList<Device>();
		
		DateTime _DevicesUpdatedTime = DateTime.MinValue;
		
		[NonSerialized()]
		SortedBindingList<MapOrgGroup> _MapOrgGroups = new SortedBindingList<MapOrgGroup>();
		
		DateTime _MapOrgGroupsUpdatedTime = DateTime.MinValue;
		
		[NonSerialized()]
		SortedBindingList<Site> _Sites = new SortedBindingList<Site>();
		
		DateTime _SitesUpdatedTime = DateTime.MinValue;
		
		[NonSerialized()]
		SortedBindingList<User> _Users = new SortedBindingList<User>();
		
		DateTime _UsersUpdatedTime = DateTime.MinValue;
		
		[NonSerialized()]
		SortedBindingList<ViewLayout> _ViewLayouts = new SortedBindingList<ViewLayout>();
		
		DateTime _ViewLayoutsUpdatedTime = DateTime.MinValue;
		

		#endregion

		#region DataBinding
		#endregion

		#region CustomRelatedProperties

		[ForeignKey("ParentCustomGroupID", typeof(CustomGroup))]
		public SortedBindingList<CustomGroup> Children {
			get {
				// The stored time is copied so that CheckEntityChangedTime can advance it by ref,
				// and the field is updated only after a reload. Without a DataStore or a positive
				// ID the cached list is returned, and it stays null until a reload or the setter
				// assigns it.
				DateTime updatedTime = _ChildrenUpdatedTime;
				if (DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<CustomGroup>(ref updatedTime)) {
					_Children = DataStore.GetEntityList<CustomGroup>().Filter (EntityField.CustomGroup_ParentCustomGroupID, _CustomGroupID);
					_ChildrenUpdatedTime = updatedTime;
				}

				return _Children;
			}
            set
            {
                _Children = value;
            }
		}

		public bool IsTopLevelCustomGroup
		{
			get
			{
				// A parent ID of 0, which is also what LoadFromDataReader stores for a DBNull
				// parent, or any negative value counts as top level.
				return ParentCustomGroupID < 1;
			}
		}

		/// <summary>
		/// Only the Children time is cleared here; the base implementation handles the remaining
		/// cached lists.
		/// </summary>
		protected override void ResetCustomRelatedRefreshTimes() {
			_ChildrenUpdatedTime = DateTime.MinValue;
			base.ResetCustomRelatedRefreshTimes();
		}

		/// <summary>
		/// Cameras are not de-duplicated. A device that is a camera adds its own Camera, and any
		/// other device adds every one of its ChildCameras.
		/// </summary>
		public SortedBindingList<Camera> GetAllCameras() {
			SortedBindingList<Camera> cameras = new SortedBindingList<Camera>();
			foreach (Device device in GetAllChildDevices()) {
				if (device.IsCamera) {
					cameras.Add(device.Camera);
				} else {
					foreach (Camera cam in device.ChildCameras) {
						cameras.Add(cam);
					}
				}
			}
			return cameras;
		}

		/// <summary>
		/// Collects devices from this group and from every descendant group, with each device added
		/// once.
		/// </summary>
		public SortedBindingList<Device> GetAllChildDevices() {
			SortedBindingList<Device> devices = new SortedBindingList<Device>();
			AddChildDevices(this, ref devices);
			return devices;
		}

		/// <summary>
		/// Depth first: all child subtrees are visited before the group's own Devices. The Contains
		/// check keeps a device that appears under two groups from being added twice.
		/// </summary>
		private void AddChildDevices(CustomGroup orgGroup, ref SortedBindingList<Device> devices) {
			if (orgGroup.Children != null) {
				foreach (CustomGroup childGroup in orgGroup.Children) {
					AddChildDevices(childGroup, ref devices);
				}
			}
			foreach (Device device in orgGroup.Devices) {
				if (!devices.Contains(device)) {
					devices.Add(device);
				}
			}
		}
		
		/// <summary>
		/// Ignores the instance it is called on and searches only below parentGroup, at any depth.
		/// It returns true on the first match and does not match parentGroup's own ID. For example,
		/// with A→B→C, IsChildrenCustomGroup(A, C.ID) finds no match at B, recurses into B and
		/// returns true.
		/// </summary>
		public bool IsChildrenCustomGroup(CustomGroup parentGroup, int orgGroupID)
		{
			if (parentGroup.Children != null)
			{
				foreach (CustomGroup childGroup in parentGroup.Children)
				{
					if (childGroup.CustomGroupID == orgGroupID)
					{
						return true;
					}

					if (IsChildrenCustomGroup(childGroup, orgGroupID))
					{
						return true;
					}
				}
			}
			
			return false;
		}

        #region ITreeNode Implementation

        public string DisplayText
        {
            get
            {
                return Name;
            }
        }

        public TeldaliaNodeType GetNodeType()
        {
            // Only GroupType.CustomGroup maps to a CustomGroup node; SiteGroup, SMSGroup and any
            // other value map to SiteGroup.
            if (GroupType == CustomGroupType.CustomGroup)
            {
                return TeldaliaNodeType.CustomGroup;
            }
            else
            {
                return TeldaliaNodeType.SiteGroup;
            }
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();

        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                // An assigned list wins. Otherwise nothing is cached, so each read builds a new
                // list from the current Children, Devices and Sites.
                if (childNodes != null)
                {
                    return childNodes;
                }


                SortedBindingList<ITeldaliaTreeNode> nodes = new SortedBindingList<ITeldaliaTreeNode>();

                if (Children != null)
                {
                    // Child groups come first, then devices or sites are appended after them.
                    nodes = Children.ConvertItemType<ITeldaliaTreeNode>();
                }

                if (GroupType == CustomGroupType.CustomGroup)
                {
                    if (Devices != null)
                    {
                        // Devices are first added into a separate list, and that list is converted
                        // and appended instead of the Devices property itself.
                        SortedBindingList<Device> devices = new SortedBindingList<Device>();
                        devices.AddRange(this.Devices);

                        SortedBindingList<ITeldaliaTreeNode> deviceNodes = devices.ConvertItemType<ITeldaliaTreeNode>();
                        nodes.AddList(deviceNodes);
                    }
                }
                else if (GroupType == CustomGroupType.SiteGroup || GroupType == CustomGroupType.SMSGroup)
                {
                    if (Sites != null)
                    {
                        SortedBindingList<ITeldaliaTreeNode> siteNodes = Sites.ConvertItemType<ITeldaliaTreeNode>();
                        nodes.AddList(siteNodes);
                    }
                }
                


                return nodes;
            }
            set
            {
                childNodes = value;
            }
        }

        /// <summary>
        /// Plain auto-property that this class never sets; the tree code assigns it.
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }


        #endregion
		#endregion

        #region | Properties |

        public override EntityType EntityType {
			get { return EntityType.CustomGroup; }
		}

		#endregion

		#region | Constructor |

		public CustomGroup()
            : base() {
			CustomConstructor ();
		}

		/// <summary>
		/// A null parent ID becomes 0, which makes the group top level. The parameters are written
		/// to the fields directly, so no change flags are set and no notifications are raised.
		/// </summary>
		public CustomGroup (int? __ParentCustomGroupID, string __Name, CustomGroupType __GroupType)
            : base()
        {
			CustomConstructor ();
			_ParentCustomGroupID = __ParentCustomGroupID.GetValueOrDefault ();
			
			_Name = __Name;
			
			_GroupType = __GroupType;
			
		}
		#endregion

		#region | Deserialization |

		public CustomGroup(SerializationInfo info, StreamingContext context) 
            : base() {
			// Entries are copied into a dictionary first so each field can be looked up by name.
			// GetObjectData leaves out default values, so a missing key simply keeps the field's
			// default.
			Dictionary<string, object> serializedValues = new Dictionary<string, object>();
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			SerializationEntry sEntry;
			while (enumerator.MoveNext()) {
				sEntry = enumerator.Current;
				serializedValues[sEntry.Name] = sEntry.Value;
			}

			try
            {
				// Each field has its own try/catch, so a value that fails to convert leaves just
				// that field at its default and does not abort deserialization.
				if (serializedValues.ContainsKey("CustomGroupID"))
                {
					_CustomGroupID = (int)Convert.ChangeType (serializedValues["CustomGroupID"], typeof(int));
				}
			} catch { }

			try
            {
				if (serializedValues.ContainsKey("ParentCustomGroupID"))
                {
					_ParentCustomGroupID = (int)Convert.ChangeType (serializedValues["ParentCustomGroupID"], typeof(int));
				}
			} catch { }

			try
            {
				if (serializedValues.ContainsKey("Name"))
                {
					_Name = (string)Convert.ChangeType (serializedValues["Name"], typeof(string));
				}
			} catch { }

			try
			{
				if (serializedValues.ContainsKey("GroupType"))
				{
					_GroupType = (CustomGroupType)Convert.ChangeType(serializedValues["GroupType"], typeof(CustomGroupType));
				}
			}
			catch { }

			try
            {
				if (serializedValues.ContainsKey("IsDeleted"))
                {
					_IsDeleted = (bool)Convert.ChangeType (serializedValues["IsDeleted"], typeof(bool));
				}
			} catch { }






			RestoreCustomObjectData(serializedValues);
			// Flags are reset after the restore, so the restore does not leave per-field changed
			// flags set.
			ResetChangeFlags();
			// EntityChanged is read without ContainsKey because GetObjectData always writes it. It
			// is restored last because ResetChangeFlags has just cleared it.
			EntityChanged = (bool)Convert.ChangeType(serializedValues["EntityChanged"], typeof(bool));
		}
		//Serialize to specified location |
		// |info| is the parameter passed in from GetObjectData
		// |context| is the parameter passed in from GetObjectData
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			//<ColumnList>
			//<Column Name="CustomGroupID" DataTypeName="int" DataType="System.Int32" FieldType="PrimaryKey" />
			//<Column Name="ParentCustomGroupID" DataTypeName="int" DataType="System.Int32" FieldType="ForeignKey" />
			//<Column Name="Name" DataTypeName="nvarchar" DataType="System.String" FieldType="ColumnValue" />
			//<Column Name="GroupType" DataTypeName="int" DataType="System.Int32" FieldType="ColumnValue" />
			//<Column Name="IsDeleted" DataTypeName="bit" DataType="System.Boolean" FieldType="ColumnValue" />
			//</ColumnList>
			if (_CustomGroupID != 0) {
				// Zero, empty, false and the zero enum value are skipped; the deserializer's
				// ContainsKey checks turn a missing entry back into that default.
				info.AddValue ("CustomGroupID", _CustomGroupID);
			}
			
			if (_ParentCustomGroupID != 0) {
				info.AddValue ("ParentCustomGroupID", _ParentCustomGroupID);
			}
			
			if (_Name != string.Empty) {
				info.AddValue("Name", _Name);
			}
			
			if (_GroupType != 0) {
				info.AddValue("GroupType", _GroupType);
			}
			

			if (_IsDeleted) {
				info.AddValue("IsDeleted", _IsDeleted);
			}

			
			// Always written, since the serialization constructor reads it unconditionally.
			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}
		#endregion

		#region | Load From Reader |

		public override void LoadFromDataReader(IDataReader dr) {
			try {
				// Each column read has its own try/catch, so a missing column or a failed cast
				// leaves the current field value unchanged and the remaining columns still load.
				_CustomGroupID = (int)dr["CustomGroupID"];
			} catch { }

			try {
				// DBNull becomes 0 for the parent, empty for Name and false for IsDeleted, so
				// these fields never hold DBNull.
				_ParentCustomGroupID = dr["ParentCustomGroupID"] == DBNull.Value ? 0 : (int)dr["ParentCustomGroupID"];
			} catch { }

			try {
				_Name = dr["Name"] == DBNull.Value ? string.Empty : (string)dr["Name"];
			} catch { }

			try {
				_GroupType = (CustomGroupType)dr["GroupType"];
			} catch { }

			try {
				_IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean (dr["IsDeleted"]);
			} catch { }


			CustomLoadFromReader();
		}
		#endregion

		#region | Reset Time Related Updated Methods |

		/// <summary>
		/// Clears the cached parent's time, then the times of the custom relations.
		/// </summary>
		public override void ResetRelatedRefreshTimes() {
			_ParentCustomGroupUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region | ID |
		
		public override int ID {
			get {
				return _CustomGroupID;
			}
			set {
				// The ID can be assigned only while it is 0 or negative, which covers an unsaved
				// row; any later change throws. Unlike the CustomGroupID setter, this path skips
				// the IsEditable check, change tracking and changed flags, and calls OnIdChanged
				// instead.
				if (_CustomGroupID <= 0)
				{
					_CustomGroupID = value;
					OnIdChanged (value);
				}
				else
				{
					throw new InvalidRequestException (SeverityLevel.Critical, LoggingLevel.Production, "CustomGroup", "attempt to change ID value");
				}
			}
		}

		#endregion

		#region | Clone |

		/// <summary>
		/// Hides the base Clone and casts its result back to CustomGroup.
		/// </summary>
		new public CustomGroup Clone() {
			return (CustomGroup)base.Clone ();
		}
		#endregion
		#region | Reset Flags |

		#region ResetChangeFlags

		public override void ResetChangeFlags() {
			// Generated flags are cleared first, then the custom ones, and EntityChanged is
			// cleared along with them.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags() {
			EntityChanged = false;
			_CustomGroupIDChanged = false;
			_ParentCustomGroupIDChanged = false;
			_NameChanged = false;
			_GroupTypeChanged = false;
			_IsDeletedChanged = false;

		}
		#endregion

		#endregion

		#region | Properties |


		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int CustomGroupID {
			get { return _CustomGroupID; }
			set {
				if (!IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				// Assigning an equal value does nothing, so EntityChanged and the changed flag
				// reflect real edits only.
				if (_CustomGroupID != value) {
					if (IsTrackingFieldChanges) {
						TrackFieldValueChange("CustomGroupID", _CustomGroupID, value);
					}
					EntityChanged = true;
					_CustomGroupID = value;
					_CustomGroupIDChanged = true;
					OnPropertyChanged("CustomGroupID");
				}
			}
		}
		
		public bool CustomGroupIDChanged() {
			return _CustomGroupIDChanged;
		}
		
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(CustomGroup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
		public int ParentCustomGroupID {
			get { return _ParentCustomGroupID; }
			set {
				if (!IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_ParentCustomGroupID != value) {
					if (IsTrackingFieldChanges) {
						TrackFieldValueChange("ParentCustomGroupID", _ParentCustomGroupID, value);
					}
					EntityChanged = true;
					_ParentCustomGroupID = value;
					_ParentCustomGroupIDChanged = true;
					// Clearing the time lets ParentCustomGroup reload for the new ID. A cleared
					// parent (0) also drops the cached object, because the getter does not reload
					// when the ID is not positive.
					_ParentCustomGroupUpdatedTime = DateTime.MinValue;
					if (value == 0) {
						_ParentCustomGroup = null;
					}
					OnPropertyChanged("ParentCustomGroupID");
				}
			}
		}
		
		public bool ParentCustomGroupIDChanged() {
			return _ParentCustomGroupIDChanged;
		}
		
		[ForeignKey("ParentCustomGroupID", typeof(CustomGroup))]
		public CustomGroup ParentCustomGroup {
			get {
				DateTime updatedTime = _ParentCustomGroupUpdatedTime;
				// Looks up the parent by ID, using the same guard and time check as the list
				// relations.
				if (DataStore != null && _ParentCustomGroupID > 0 && CheckEntityChangedTime<CustomGroup>(ref updatedTime)) {
					_ParentCustomGroup = DataStore.FindEntityByID<CustomGroup>(_ParentCustomGroupID);
					_ParentCustomGroupUpdatedTime = updatedTime;
				}

				return _ParentCustomGroup;
			}
			set {
                // The object is stored before the ID is assigned. If the ID is unchanged, the ID
                // setter does nothing and the cached object remains the one just assigned.
                _ParentCustomGroup = value;
                ParentCustomGroupID = value == null ? 0 : value.ID;
			}
		}
		
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
		public string Name {
			get { return _Name; }
			set {
				if (!IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_Name != value) {
					if (IsTrackingFieldChanges) {
						TrackFieldValueChange("Name", _Name, value);
					}
					EntityChanged = true;
					_Name = value;
					_NameChanged = true;
					OnPropertyChanged("Name");
				}
			}
		}
		
		public bool NameChanged() {
			return _NameChanged;
		}
		[DefaultValue(typeof(CustomGroupType), "0")]
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false)]
		public CustomGroupType GroupType {
			get { return _GroupType; }
			set {
				if (!IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_GroupType != value) {
					if (IsTrackingFieldChanges) {
						TrackFieldValueChange("GroupType", _GroupType, value);
					}
					EntityChanged = true;
					_GroupType = value;
					_GroupTypeChanged = true;
					OnPropertyChanged("GroupType");
				}
			}
		}
		
		public bool GroupTypeChanged() {
			return _GroupTypeChanged;
		}
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Bit, AllowNull = false)]
		public bool IsDeleted {
			get { return _IsDeleted; }
			set {
				if (!IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_IsDeleted != value) {
					if (IsTrackingFieldChanges) {
						TrackFieldValueChange("IsDeleted", _IsDeleted, value);
					}
					EntityChanged = true;
					_IsDeleted = value;
					_IsDeletedChanged = true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}
		
		public bool IsDeletedChanged() {
			return _IsDeletedChanged;
		}

		[ForeignKey("CustomGroupID", typeof(AlarmOrgGroup))]
		public SortedBindingList<AlarmOrgGroup> AlarmOrgGroups {
			get {
				DateTime updatedTime = _AlarmOrgGroupsUpdatedTime;
				if (DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<AlarmOrgGroup>(ref updatedTime)) {
					_AlarmOrgGroups = DataStore.GetEntityList<AlarmOrgGroup>().Filter (EntityField.AlarmOrgGroup_CustomGroupID, _CustomGroupID);
					_AlarmOrgGroupsUpdatedTime = updatedTime;
				}

				return _AlarmOrgGroups;
			}
            set
            {
                _AlarmOrgGroups = value;
            }
		}
		[ForeignKey("CustomGroupID", typeof(Device))]
		public SortedBindingList<Device> Devices {
			get {
				DateTime updatedTime = _DevicesUpdatedTime;
				if (DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<Device>(ref updatedTime)) {
					_Devices = DataStore.GetEntityList<Device>().Filter (EntityField.Device_CustomGroupID, _CustomGroupID);
					_DevicesUpdatedTime = updatedTime;
				}

				return _Devices;
			}
            set
            {
                _Devices = value;
            }
		}
		[ForeignKey("CustomGroupID", typeof(MapOrgGroup))]
		public SortedBindingList<MapOrgGroup> MapOrgGroups {
			get {
				DateTime updatedTime = _MapOrgGroupsUpdatedTime;
				if (DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<MapOrgGroup>(ref updatedTime)) {
					_MapOrgGroups = DataStore.GetEntityList<MapOrgGroup>().Filter (EntityField.MapOrgGroup_CustomGroupID, _CustomGroupID);
					_MapOrgGroupsUpdatedTime = updatedTime;
				}

				return _MapOrgGroups;
			}
            set
            {
                _MapOrgGroups = value;
            }
		}
		[ForeignKey("CustomGroupID", typeof(Site))]
		public SortedBindingList<Site> Sites {
			get {
				DateTime updatedTime = _SitesUpdatedTime;
				if (DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<Site>(ref updatedTime)) {
					_Sites = DataStore.GetEntityList<Site>().Filter (EntityField.Site_CustomGroupID, _CustomGroupID);
					_SitesUpdatedTime = updatedTime;
				}

				return _Sites;
			}
            set
            {
                _Sites = value;
            }
		}
        [ForeignKey("CustomGroupID", typeof(User))]
		public SortedBindingList<User> Users {
			get {
				DateTime updatedTime = _UsersUpdatedTime;
				if (DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<User>(ref updatedTime)) {
					_Users = DataStore.GetEntityList<User>().Filter (EntityField.User_CustomGroupID, _CustomGroupID);
					_UsersUpdatedTime = updatedTime;
				}

				return _Users;
			}
            set
            {
                _Users = value;
            }
		}
		[ForeignKey("CustomGroupID", typeof(ViewLayout))]
		public SortedBindingList<ViewLayout> ViewLayouts {
			get {
				DateTime updatedTime = _ViewLayoutsUpdatedTime;
				if (DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<ViewLayout>(ref updatedTime)) {
					_ViewLayouts = DataStore.GetEntityList<ViewLayout>().Filter (EntityField.ViewLayout_CustomGroupID, _CustomGroupID);
					_ViewLayoutsUpdatedTime = updatedTime;
				}

				return _ViewLayouts;
			}
            set
            {
                _ViewLayouts = value;
            }
		}


		#endregion

        #region Field Compare
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            CustomGroup other = obj as CustomGroup;

            if (other != null)
            {
            
                // Compares the five column values only; cached relations are not compared. A null
                // or non-CustomGroup argument returns false.
                if (this.CustomGroupID == other.CustomGroupID
                    && this.ParentCustomGroupID == other.ParentCustomGroupID
                    && this.Name == other.Name
                    && this.GroupType == other.GroupType
                    && this.IsDeleted == other.IsDeleted)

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
