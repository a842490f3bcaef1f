using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// The object defines a file record in SharedFiles table, the file itself is an arbitrary resources, such as a graph or icon,
	/// it can be the resource of any resource provider, such as map or image, or the files under LeftWorks' shared file folder.
	/// 
	/// Programming guide.
	/// 1. Prepare a file for upload: Create a SharedFile object from a local file by calling Create(), you need to specify the target
	/// shared types, and the LeftWorks server automatically assigns a relative file path depending on the shared types.
	/// </summary>
	[Serializable]
	[TableName("SharedFiles")]
	public class SharedFile : TeldaliaBase, INotifyPropertyChanged, ISerializable, ISharedFileClient
	{
		#region Class Members

			private int _SharedFileID;
			private bool _SharedFileIDChanged;
			private int _UserID;
			private bool _UserIDChanged;
			[NonSerialized]
			private User _User;
			private SharedTypeEnum _SharedType;
			private bool _SharedTypeChanged;
			private string _FileName = string.Empty;
			private bool _FileNameChanged;
			private string _ManagedFileName = string.Empty;
			private bool _ManagedFileNameChanged;
			private string _RelativeFolderPath = string.Empty;
			private bool _RelativeFolderPathChanged;
			private FileType _FileType;
			private bool _FileTypeChanged;
			private int _FileSize;
			private bool _FileSizeChanged;
			private string _Hash = string.Empty;
			private bool _HashChanged;
			[NonSerialized]
			private string _SourceFilePath = string.Empty;
		#endregion
		public override EntityType EntityType
		{
			get
			{
				return EntityType.SharedFile;
			}
		}
		
		#region Constructor

		public SharedFile()
		{
			CustomConstructor();
		}

		public SharedFile(Nullable<int> __UserID, Nullable<SharedTypeEnum> __SharedType, string __FileName, string __ManagedFileName, string __RelativeFolderPath, Nullable<FileType> __FileType, Nullable<int> __FileSize, string __Hash)
		{
			CustomConstructor();
			_UserID = __UserID.GetValueOrDefault();
			_SharedType = __SharedType.GetValueOrDefault();
			_FileName = __FileName;
			_ManagedFileName = __ManagedFileName;
			_RelativeFolderPath = __RelativeFolderPath;
			_FileType = __FileType.GetValueOrDefault();
			_FileSize = __FileSize.GetValueOrDefault();
			_Hash = __Hash;
		}
		#endregion

		#region ISeriablizable Members

		public SharedFile(SerializationInfo info, StreamingContext context)
		{
			// get the list of fields in the serialized object
			System.Collections.Generic.Dictionary<string,object> serializationItems = new Dictionary<string,object>();
			foreach (SerializationEntry se in info)
			{
				serializationItems[se.Name] = se.Value;
			}

			// only get out the ones we know about for the base LeftWorksEntity object
			try	{ if (serializationItems.ContainsKey("SharedFileID")) this._SharedFileID = (int) Convert.ChangeType(serializationItems["SharedFileID"], typeof(int)); }
			catch { }
			try	{ if (serializationItems.ContainsKey("UserID")) this._UserID = (int) Convert.ChangeType(serializationItems["UserID"], typeof(int)); }
			catch { }
			try	{ if (serializationItems.ContainsKey("SharedType")) this._SharedType = (SharedTypeEnum) Convert.ChangeType(serializationItems["SharedType"], typeof(SharedTypeEnum)); }
			catch { }
			try	{ if (serializationItems.ContainsKey("FileName")) this._FileName = (string) Convert.ChangeType(serializationItems["FileName"], typeof(string)); }
			catch { }
			try	{ if (serializationItems.ContainsKey("ManagedFileName")) this._ManagedFileName = (string) Convert.ChangeType(serializationItems["ManagedFileName"], typeof(string)); }
			catch { }
			try	{ if (serializationItems.ContainsKey("RelativeFolderPath")) this._RelativeFolderPath = (string) Convert.ChangeType(serializationItems["RelativeFolderPath"], typeof(string)); }
			catch { }
			try	{ if (serializationItems.ContainsKey("FileType")) this._FileType = (FileType) Convert.ChangeType(serializationItems["FileType"], typeof(FileType)); }
			catch { }
			try	{ if (serializationItems.ContainsKey("FileSize")) this._FileSize = (int) Convert.ChangeType(serializationItems["FileSize"], typeof(int)); }
			catch { }
			try	{ if (serializationItems.ContainsKey("Hash")) this._Hash = (string) Convert.ChangeType(serializationItems["Hash"], typeof(string)); }
			catch { }
			
			// restore the custom object data
			RestoreCustomObjectData(serializationItems);

			// reset the internal field change flags
			this.ResetChangeFlags();
			// Unlike the fields above, this key is read without a guard. Data lacking
			// EntityChanged makes deserialization throw.
			this.EntityChanged = (bool) Convert.ChangeType(serializationItems["EntityChanged"], typeof(bool));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Zero and empty values are omitted. The deserializing constructor then leaves the
			// field defaults, so a round trip keeps them.
			if (this._SharedFileID != 0) info.AddValue("SharedFileID", this._SharedFileID);
			if (this._UserID != 0) info.AddValue("UserID", this._UserID);
			// Enum fields are always written, because their default is still a meaningful value.
			info.AddValue("SharedType", this._SharedType);
			if (this._FileName != string.Empty) info.AddValue("FileName", this._FileName);
			if (this._ManagedFileName != string.Empty) info.AddValue("ManagedFileName", this._ManagedFileName);
			if (this._RelativeFolderPath != string.Empty) info.AddValue("RelativeFolderPath", this._RelativeFolderPath);
			info.AddValue("FileType", this._FileType);
			if (this._FileSize != 0) info.AddValue("FileSize", this._FileSize);
			if (this._Hash != string.Empty) info.AddValue("Hash", this._Hash);

			// get the serialization info for the entity changed flag.
			info.AddValue("EntityChanged", this.EntityChanged);

			// get the object data for the custom object.
			this.GetCustomObjectData(info, context);
		}
		#endregion

		#region Methods

		public override void LoadFromDataReader(IDataReader dr)
		{
			try	{ this._SharedFileID = (int) dr["SharedFileID"]; }
				catch { }
			try { this._UserID = (dr["UserID"] == DBNull.Value) ? 0 : (int) dr["UserID"]; }
				catch { }
			try { this._SharedType = (dr["SharedType"] == DBNull.Value) ? SharedTypeEnum.Undefined : (SharedTypeEnum) dr["SharedType"]; }
				catch { }
			try { this._FileName = (string) dr["FileName"]; }
				catch { }
			try { this._ManagedFileName = (dr["ManagedFileName"] == DBNull.Value) ? string.Empty : (string) dr["ManagedFileName"]; }
				catch { }
			try { this._RelativeFolderPath = (dr["RelativeFolderPath"] == DBNull.Value) ? string.Empty : (string) dr["RelativeFolderPath"]; }
				catch { }
			try { this._FileType = (dr["FileType"] == DBNull.Value) ? FileType.Unknown : (FileType) dr["FileType"]; }
				catch { }
			try { this._FileSize = (dr["FileSize"] == DBNull.Value) ? 0 : (int) dr["FileSize"]; }
				catch { }
			try { this._Hash = (dr["Hash"] == DBNull.Value) ? string.Empty : (string) dr["Hash"]; }
				catch { }
			this.CustomLoadFromReader();
		}

		DateTime _UserUpdatedTime = DateTime.MinValue;

		public override void ResetRelatedRefreshTimes()
		{
			this._UserUpdatedTime = DateTime.MinValue;
			this.ResetCustomRelatedRefreshTimes();
		}
		#endregion

		#region Class Properties

		public override int ID
		{
			get { return this._SharedFileID; }
			set
			{
				// The ID can be assigned only while it is 0 or negative. Any later change throws,
				// unlike the SharedFileID setter, which allows edits.
				if (this._SharedFileID <= 0)
				{
					this._SharedFileID = value;
					OnIdChanged(value);
				}
				else throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "SharedFile", "attempt to change ID value");
			}
		}

		public new SharedFile Clone()
		{
			return (SharedFile) base.Clone();
		}

		public override void ResetChangeFlags()
		{
			this._ResetChangeFlags();
			this.ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			this.EntityChanged = false;
			this._SharedFileIDChanged = false;
			this._UserIDChanged = false;
			this._SharedTypeChanged = false;
			this._FileNameChanged = false;
			this._ManagedFileNameChanged = false;
			this._RelativeFolderPathChanged = false;
			this._FileTypeChanged = false;
			this._FileSizeChanged = false;
			this._HashChanged = false;
		}

		/// <summary>
		/// This is the primary key field.
		/// Type: int.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int SharedFileID
		{
			get { return this._SharedFileID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._SharedFileID != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("SharedFileID", this._SharedFileID, value);
					this.EntityChanged = true;
					this._SharedFileID = value;
					this._SharedFileIDChanged = true;
					OnPropertyChanged("SharedFileID");
				}
			}
		}

		public bool SharedFileIDChanged()
		{
			return this._SharedFileIDChanged;
		}

		/// <summary>
		/// This is a foreign key field.
		/// Type: int.
		/// The User object is available from User property if the object is a LeftWorks entity.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int UserID
		{
			get { return this._UserID; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._UserID != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("UserID", this._UserID, value);
					this.EntityChanged = true;
					this._UserID = value;
					this._UserIDChanged = true;
					// Clearing the refresh time forces the User getter to reload on the next read.
					// Setting ID 0 drops the cached user at once.
					this._UserUpdatedTime = DateTime.MinValue;
					if (value == 0)
						this._User = null;
					OnPropertyChanged("UserID");
				}
			}
		}

		public bool UserIDChanged()
		{
			return this._UserIDChanged;
		}

		/// <summary>
		/// This is a foreign key class property.
		/// Type: User.
		/// Gets the linked User.
		/// </summary>
		[ForeignKey("UserID", typeof(User))]
		public User User
		{
			get
			{
				DateTime updateTime = this._UserUpdatedTime;
				// The linked user is fetched only with a DataStore, a positive UserID and a
				// passing change-time check. Otherwise the cached value is returned.
				if ((this.DataStore != null) && (this._UserID > 0) && this.CheckEntityChangedTime<User>(ref updateTime))
				{
					this._User = this.DataStore.FindEntityByID<User>(this._UserID);
					this._UserUpdatedTime = updateTime;
				}
				return this._User;
			}
			set
			{
				this._User = value;
				// This goes through UserID, so the edit, tracking and change-flag rules apply. A
				// null user sets UserID to 0.
				this.UserID = (value == null) ? 0 :value.ID;
			}
		}

		/// <summary>
		/// This is a field value property.
		/// Type: SharedTypeEnum.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public SharedTypeEnum SharedType
		{
			get { return this._SharedType; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._SharedType != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("SharedType", this._SharedType, value);
					this.EntityChanged = true;
					this._SharedType = value;
					this._SharedTypeChanged = true;
					OnPropertyChanged("SharedType");
				}
			}
		}

		public bool SharedTypeChanged()
		{
			return this._SharedTypeChanged;
		}

		/// <summary>
		/// This is a field value property.
		/// Type: string.
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 150)]
		public string FileName
		{
			get { return this._FileName; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._FileName != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("FileName", this._FileName, value);
					this.EntityChanged = true;
					this._FileName = value;
					this._FileNameChanged = true;
					OnPropertyChanged("FileName");
				}
			}
		}

		public bool FileNameChanged()
		{
			return this._FileNameChanged;
		}

		/// <summary>
		/// This is a field value property.
		/// Type: string.
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 32)]
		public string ManagedFileName
		{
			get { return this._ManagedFileName; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._ManagedFileName != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("ManagedFileName", this._ManagedFileName, value);
					this.EntityChanged = true;
					this._ManagedFileName = value;
					this._ManagedFileNameChanged = true;
					OnPropertyChanged("ManagedFileName");
				}
			}
		}

		public bool ManagedFileNameChanged()
		{
			return this._ManagedFileNameChanged;
		}

		/// <summary>
		/// This is a field value property.
		/// Type: string.
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 200)]
		public string RelativeFolderPath
		{
			get { return this._RelativeFolderPath; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._RelativeFolderPath != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("RelativeFolderPath", this._RelativeFolderPath, value);
					this.EntityChanged = true;
					this._RelativeFolderPath = value;
					this._RelativeFolderPathChanged = true;
					OnPropertyChanged("RelativeFolderPath");
				}
			}
		}

		public bool RelativeFolderPathChanged()
		{
			return this._RelativeFolderPathChanged;
		}

		/// <summary>
		/// This is a field value property.
		/// Type: FileType.
		/// </summary>
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public FileType FileType
		{
			get { return this._FileType; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._FileType != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("FileType", this._FileType, value);
					this.EntityChanged = true;
					this._FileType = value;
					this._FileTypeChanged = true;
					OnPropertyChanged("FileType");
				}
			}
		}

		public bool FileTypeChanged()
		{
			return this._FileTypeChanged;
		}

		/// <summary>
		/// This is a field value property.
		/// Type: int.
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int FileSize
		{
			get { return this._FileSize; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._FileSize != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("FileSize", this._FileSize, value);
					this.EntityChanged = true;
					this._FileSize = value;
					this._FileSizeChanged = true;
					OnPropertyChanged("FileSize");
				}
			}
		}

		public bool FileSizeChanged()
		{
			return this._FileSizeChanged;
		}

		/// <summary>
		/// This is a field value property.
		/// Type: string.
		/// </summary>
		[DataColumn(ColIndex = 8, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 32)]
		public string Hash
		{
			get { return this._Hash; }
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (this._Hash != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("Hash", this._Hash, value);
					this.EntityChanged = true;
					this._Hash = value;
					this._HashChanged = true;
					OnPropertyChanged("Hash");
				}
			}
		}

		public bool HashChanged()
		{
			return this._HashChanged;
		}

		/// <summary>
		/// This is a foreign key class property with the foreign field SharedFileID.
		/// Type: ActionItem
		/// Gets the linked list of ActionItems.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();

		private DateTime _ActionItemsUpdatedTime = DateTime.MinValue;

		[ForeignKey("SharedFileID", typeof(ActionItem))]
		public SortedBindingList<ActionItem> ActionItems
		{
			get
			{
				DateTime updateTime = this._ActionItemsUpdatedTime;
				// The list is refreshed from the data store only for a saved record (positive ID).
				// Otherwise the last assigned or empty list is returned.
				if ((this.DataStore != null) && (this._SharedFileID > 0) && this.CheckEntityChangedTime<ActionItem>(ref updateTime))
				{
					this._ActionItems = this.DataStore.GetEntityList<ActionItem>().Filter(EntityField.ActionItem_SharedFileID, this._SharedFileID);
					this._ActionItemsUpdatedTime = updateTime;
				}
				return this._ActionItems;
			}
			set
			{
				this._ActionItems = value;
			}
		}

		/// <summary>
		/// This is a foreign key class property with the foreign field SharedFileID.
		/// Type: AlarmOrgGroup
		/// Gets the linked list of AlarmOrgGroups.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<AlarmOrgGroup> _AlarmOrgGroups = new SortedBindingList<AlarmOrgGroup>();

		private DateTime _AlarmOrgGroupsUpdatedTime = DateTime.MinValue;

		[ForeignKey("SharedFileID", typeof(AlarmOrgGroup))]
		public SortedBindingList<AlarmOrgGroup> AlarmOrgGroups
		{
			get
			{
				DateTime updateTime = this._AlarmOrgGroupsUpdatedTime;
				if ((this.DataStore != null) && (this._SharedFileID > 0) && this.CheckEntityChangedTime<AlarmOrgGroup>(ref updateTime))
				{
					this._AlarmOrgGroups = this.DataStore.GetEntityList<AlarmOrgGroup>().Filter(EntityField.AlarmOrgGroup_SharedFileID, this._SharedFileID);
					this._AlarmOrgGroupsUpdatedTime = updateTime;
				}
				return this._AlarmOrgGroups;
			}
			set
			{
				this._AlarmOrgGroups = value;
			}
		}

		/// <summary>
		/// This is a foreign key class property with the foreign field SharedFileID.
		/// Type: FaceRegistrationImage
		/// Gets the linked list of FaceRegistrationImages.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<FaceRegistrationImage> _FaceRegistrationImages = new SortedBindingList<FaceRegistrationImage>();

		private DateTime _FaceRegistrationImagesUpdatedTime = DateTime.MinValue;

		[ForeignKey("SharedFileID", typeof(FaceRegistrationImage))]
		public SortedBindingList<FaceRegistrationImage> FaceRegistrationImages
		{
			get
			{
				DateTime updateTime = this._FaceRegistrationImagesUpdatedTime;
				if ((this.DataStore != null) && (this._SharedFileID > 0) && this.CheckEntityChangedTime<FaceRegistrationImage>(ref updateTime))
				{
					this._FaceRegistrationImages = this.DataStore.GetEntityList<FaceRegistrationImage>().Filter(EntityField.FaceRegistrationImage_SharedFileID, this._SharedFileID);
					this._FaceRegistrationImagesUpdatedTime = updateTime;
				}
				return this._FaceRegistrationImages;
			}
			set
			{
				this._FaceRegistrationImages = value;
			}
		}

		/// <summary>
		/// This is a foreign key class property with the foreign field SharedFileID.
		/// Type: Map
		/// Gets the linked list of Maps.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<Map> _Maps = new SortedBindingList<Map>();

		private DateTime _MapsUpdatedTime = DateTime.MinValue;

		[ForeignKey("SharedFileID", typeof(Map))]
		public SortedBindingList<Map> Maps
		{
			get
			{
				DateTime updateTime = this._MapsUpdatedTime;
				if ((this.DataStore != null) && (this._SharedFileID > 0) && this.CheckEntityChangedTime<Map>(ref updateTime))
				{
					this._Maps = this.DataStore.GetEntityList<Map>().Filter(EntityField.Map_SharedFileID, this._SharedFileID);
					this._MapsUpdatedTime = updateTime;
				}
				return this._Maps;
			}
			set
			{
				this._Maps = value;
			}
		}

		/// <summary>
		/// This is a foreign key class property with the foreign field SharedFileID.
		/// Type: Sequence_x_View
		/// Gets the linked list of Sequence_x_Views.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<Sequence_x_View> _Sequence_x_Views = new SortedBindingList<Sequence_x_View>();

		private DateTime _Sequence_x_ViewsUpdatedTime = DateTime.MinValue;

		[ForeignKey("SharedFileID", typeof(Sequence_x_View))]
		public SortedBindingList<Sequence_x_View> Sequence_x_Views
		{
			get
			{
				DateTime updateTime = this._Sequence_x_ViewsUpdatedTime;
				if ((this.DataStore != null) && (this._SharedFileID > 0) && this.CheckEntityChangedTime<Sequence_x_View>(ref updateTime))
				{
					this._Sequence_x_Views = this.DataStore.GetEntityList<Sequence_x_View>().Filter(EntityField.Sequence_x_View_SharedFileID, this._SharedFileID);
					this._Sequence_x_ViewsUpdatedTime = updateTime;
				}
				return this._Sequence_x_Views;
			}
			set
			{
				this._Sequence_x_Views = value;
			}
		}

		/// <summary>
		/// This is a foreign key class property with the foreign field SharedFileID.
		/// Type: TileAssignment
		/// Gets the linked list of TileAssignments.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<TileAssignment> _TileAssignments = new SortedBindingList<TileAssignment>();

		private DateTime _TileAssignmentsUpdatedTime = DateTime.MinValue;

		[ForeignKey("SharedFileID", typeof(TileAssignment))]
		public SortedBindingList<TileAssignment> TileAssignments
		{
			get
			{
				DateTime updateTime = this._TileAssignmentsUpdatedTime;
				if ((this.DataStore != null) && (this._SharedFileID > 0) && this.CheckEntityChangedTime<TileAssignment>(ref updateTime))
				{
					this._TileAssignments = this.DataStore.GetEntityList<TileAssignment>().Filter(EntityField.TileAssignment_SharedFileID, this._SharedFileID);
					this._TileAssignmentsUpdatedTime = updateTime;
				}
				return this._TileAssignments;
			}
			set
			{
				this._TileAssignments = value;
			}
		}

		/// <summary>
		/// This is a foreign key class property with the foreign field SharedFileID.
		/// Type: UserIcon
		/// Gets the linked list of UserIcons.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<UserIcon> _UserIcons = new SortedBindingList<UserIcon>();

		private DateTime _UserIconsUpdatedTime = DateTime.MinValue;

		[ForeignKey("SharedFileID", typeof(UserIcon))]
		public SortedBindingList<UserIcon> UserIcons
		{
			get
			{
				DateTime updateTime = this._UserIconsUpdatedTime;
				if ((this.DataStore != null) && (this._SharedFileID > 0) && this.CheckEntityChangedTime<UserIcon>(ref updateTime))
				{
					this._UserIcons = this.DataStore.GetEntityList<UserIcon>().Filter(EntityField.UserIcon_SharedFileID, this._SharedFileID);
					this._UserIconsUpdatedTime = updateTime;
				}
				return this._UserIcons;
			}
			set
			{
				this._UserIcons = value;
			}
		}
		#endregion

		#region Equality Methods

		/// <summary>
		/// Compare all field values of the given object with this.
		/// </summary>
		/// <param name="obj">The object to be compared with.</param>
		/// <param name="includeCustomFields">true to include custom defined properties, otherwise to compare the field properties only.</param>
		/// <returns>true if the given object and this object have the same field values, otherwise false.</returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			SharedFile comparedObj = obj as SharedFile;
			if (comparedObj != null)
			{
				if ((this.SharedFileID == comparedObj.SharedFileID)
					&& (this.UserID == comparedObj.UserID)
					&& (this.SharedType == comparedObj.SharedType)
					&& (this.FileName == comparedObj.FileName)
					&& (this.ManagedFileName == comparedObj.ManagedFileName)
					&& (this.RelativeFolderPath == comparedObj.RelativeFolderPath)
					&& (this.FileType == comparedObj.FileType)
					&& (this.FileSize == comparedObj.FileSize)
					&& (this.Hash == comparedObj.Hash))
				{
					if (!includeCustomFields)
						return true;
					else
						return this.AreCustomFieldsEqual(obj);
				}
			}
			return false;
		}
		#endregion

		#region Static Methods

		public static SharedFile Create(SharedTypeEnum sharedType, string localFilePath)
		{
			return Create(sharedType, localFilePath, null);
		}

		/// <summary>
		/// Create a SharedFile object upon a local file.
		/// </summary>
		public static SharedFile Create(SharedTypeEnum sharedType, string localFilePath, Nullable<int> userID)
		{
			if (string.IsNullOrEmpty(localFilePath))
				return null;

			if (!File.Exists(localFilePath))
				return null;

			// private shared file must have valid user ID.
			if (sharedType == SharedTypeEnum.Private && !userID.HasValue)
				return null;

			string fileName = Path.GetFileName(localFilePath);
			FileInfo fi = new FileInfo(localFilePath);

			// The managed name is a Guid in "N" format, which is 32 hex characters and fits
			// MaxLengthManagedFileName. Convert.ToInt32 throws OverflowException for files larger
			// than int.MaxValue bytes.
			return new SharedFile(userID, sharedType, fileName,
					Guid.NewGuid().ToString("N"), GetRelativeFilePath(sharedType), GetFileType(fileName), Convert.ToInt32(fi.Length), GetFileHash(localFilePath))
						{ _SourceFilePath = localFilePath };
		}
		#endregion

		private const int FILE_CHUNK_BYTES = 16 * 1024; // chunk size 16K

		/// <summary>
		/// The field length for LeftWorks synchronized folder path.
		/// </summary>
		public const int MaxLengthRelativeFolderPath = 200;

		/// <summary>
		/// The field length for shared file name.
		/// </summary>
		public const int MaxLengthFileName = 150;

		/// <summary>
		/// The filed length for the managed file name.
		/// </summary>
		public const int MaxLengthManagedFileName = 32;

		/// <summary>
		/// The field length for the file MD5 hash.
		/// </summary>
		public const int MaxLengthHash = 32;

		public const string TypeName = "SharedFile";

		private EventHandler<FileDownloadEventArgs> _downloadCompleteHandler;

		public event EventHandler<FileDownloadEventArgs> DownloadComplete
		{
			add
			{
				_downloadCompleteHandler += value;
			}
			remove
			{
				_downloadCompleteHandler -= value;
			}
		}

		protected void OnDownloadComplete(DownloadStatus status)
		{
			if (_downloadCompleteHandler != null)
				_downloadCompleteHandler(this, new FileDownloadEventArgs(status));
		}

		[CustomEntityProperty]
		public bool IsInvalid
		{
			get { return _IsInvalid; }
			set
			{
				// IsInvalid is a custom field. Changing it is tracked but does not set
				// EntityChanged.
				if ((value) != _IsInvalid)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("IsInvalid", _IsInvalid, value);
					_IsInvalid = value;
				}
			}
		}

		private bool _IsInvalid;

		public override void ResetAllCustomFields()
		{
			_IsInvalid = false;
		}

		/// <summary>
		/// Absolute path of local file from which the shared file is created.
		/// </summary>
		public string SourceFilePath
		{
			get { return _SourceFilePath; }
		}

		/// <summary>
		/// Full path of a local file within shared file folder.
		/// </summary>
		public string LocalPath
		{
			// Resolved under GlobalProperties.FilesFolder, while ServerPath uses
			// BranelorSharedFilesFolder. The same relative folder and name are used for both.
			get { return GetLocalPath(this.RelativeFolderPath, this.SharedFileName); }
		}

		public string ServerPath
		{
			get { return Path.Combine(Path.Combine(GlobalProperties.BranelorSharedFilesFolder, this.RelativeFolderPath), this.SharedFileName); }
		}

		/// <summary>
		/// Relative path of the file.
		/// </summary>
		public string RelativePath
		{
			// Uses the display FileName, not SharedFileName, so it does not match the name stored
			// on disk.
			get { return Path.Combine(this.RelativeFolderPath, this.FileName); }
		}

		/// <summary>
		/// The local managed file name.
		/// </summary>
		public string SharedFileName
		{
			get {
				if (!string.IsNullOrEmpty(this.ManagedFileName))
					return this.ManagedFileName;

				// A fallback used only when ManagedFileName is empty. For example, ID 12 and
				// FileName "map.png" give "12.map.png".
				return string.Format("{0}.{1}", this.SharedFileID, this.FileName);
			}
		}

		private DownloadStatus downloadStatus;

		public DownloadStatus FileDownloadStatus
		{
			get { return downloadStatus; }
		}

		public void DownloadFile(ISharedFileProvider fileService)
		{
			// An invalid file is never downloaded, and no completion event is raised for it.
			if (IsInvalid)
				return;

			AutoResetEvent autoEvent = new AutoResetEvent(true);
			DownloadFileAsync(fileService, null, (o, a) => autoEvent.Set());
			autoEvent.WaitOne();
		}

		public void DownloadFileAsync(ISharedFileProvider fileService)
		{
			if (IsInvalid)
				return;

			DownloadFileAsync(fileService, null, null);
		}

		public BackgroundWorker DownloadFileAsync(ISharedFileProvider fileService, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
		{
			// The internal handler is always attached. When the caller supplies one, the caller's
			// handler is invoked first, before downloadStatus and DownloadComplete are updated.
			if (completedDelegate == null)
				completedDelegate = DataStore_DownloadCompleted;
			else
				completedDelegate += DataStore_DownloadCompleted;

			// This passes this object as the file to download, so its LocalPath and SharedFileID
			// are used.
			// The status is set before the worker starts.
			downloadStatus = DownloadStatus.Downloading;
			downloadWorker = DownloadFileAsync(fileService, this, progressDelegate, completedDelegate);

			return downloadWorker;
		}

		public BackgroundWorker DownloadFileAsync(ISharedFileProvider fileService, SharedFile sharedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
		{
			if (fileService == null)
				throw new ArgumentException("The shared file provider is null.");

			BackgroundWorker bgWorker = new BackgroundWorker();
			// The download goes to a sibling file named LocalPath plus "_", so an interrupted or
			// failed transfer never replaces an existing good copy at LocalPath.
			string downloadFilePath = sharedFile.LocalPath + "_";
			bool downloadResult = false;
			bgWorker.WorkerReportsProgress = true;
			bgWorker.WorkerSupportsCancellation = true;
			bgWorker.DoWork += (sender, e) =>
			{
				long bytesDownloaded = 0;
				long bytesTotal;

				int readerId = 0;

				BinaryWriter writer = null;

				try
				{
					Directory.CreateDirectory(Path.GetDirectoryName(sharedFile.LocalPath));
					writer = new BinaryWriter(new FileStream(downloadFilePath, System.IO.FileMode.Create));

					readerId = fileService.OpenSharedFileReader(sharedFile.SharedFileID, out bytesTotal);
					bool eof = false;
					do
					{
						// Check file downloading process is cancelled.
						if (bgWorker.CancellationPending)
						{
							// The return still runs the finally block. downloadResult is still
							// false there, so the reader is closed and the partial temporary file
							// is deleted.
							e.Cancel = true;
							return;
						}

						byte[] data = fileService.ReadSharedFileData(readerId, FILE_CHUNK_BYTES);
						// An empty chunk ends the loop. This covers a file whose length is an
						// exact multiple of FILE_CHUNK_BYTES, where the last full chunk does not
						// set eof.
						if (data.Length <= 0)
							break;

						// Write to stream.
						writer.Write(data);
						bytesDownloaded += data.Length;
						// Percent uses 64-bit arithmetic so 100 * bytes does not overflow. For
						// example, with bytesTotal 40000, the first 16384-byte chunk gives 1638400
						// / 40000 = 40.
						int percentDownloaded = (int)((100 * bytesDownloaded) / bytesTotal);
						bgWorker.ReportProgress(percentDownloaded);

						// A chunk shorter than FILE_CHUNK_BYTES is taken as the end of the file.
						if (data.Length < FILE_CHUNK_BYTES)
							eof = true;
					} while (!eof);

					downloadResult = true;
					e.Result = sharedFile;
					LogWriter.WriteLogEntry("Downloaded shared file : " + sharedFile.LocalPath);
				}
				catch (Exception ex)
				{
					LogWriter.WriteLogEntry("Can't download shared file : " + sharedFile.LocalPath);
					LogWriter.WriteLogEntry(ex);
				}
				finally
				{
					// readerId stays 0 until OpenSharedFileReader succeeds, so a reader is closed
					// only if one was opened.
					if (readerId > 0)
						fileService.CloseFileReader(readerId);

					if (writer != null)
						writer.Close();

					if (downloadResult)
					{
						// This runs inside finally, after the writer is closed, so the temporary
						// file is no longer locked. On success it overwrites LocalPath and removes
						// the temporary file. On failure or cancellation only the temporary file
						// is removed.
						File.Copy(downloadFilePath, sharedFile.LocalPath, true);
						File.Delete(downloadFilePath);
					}
					else
						File.Delete(downloadFilePath);
				}
			};

			bgWorker.ProgressChanged += progressDelegate;
			bgWorker.RunWorkerCompleted += completedDelegate;
			bgWorker.RunWorkerAsync();

			return bgWorker;
		}

		private void DataStore_DownloadCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				downloadStatus = DownloadStatus.Unavailable;
			}
			else
			{
				// A download counts as done only if the worker raised no error and the file now
				// exists at LocalPath. Errors caught inside DoWork are logged, not rethrown, so
				// a result set only on a completed transfer is what tells success from failure.
				downloadStatus = (e.Error == null) && (e.Result != null) && File.Exists(LocalPath) ?
					DownloadStatus.Available :
					DownloadStatus.Error;
			}

			OnDownloadComplete(downloadStatus);
		}

		private BackgroundWorker downloadWorker;


		public void CancelDownload()
		{
			// This cancels only the worker most recently started through the three-argument
			// DownloadFileAsync on this object.
			if ((downloadWorker != null) && (downloadWorker.IsBusy))
				downloadWorker.CancelAsync();
		}

		/// <summary>
		/// Copy the object's source file to the shared file folder, the caller can change the 'SourceFilePath' property before
		/// calling this method.
		/// </summary>
		public BackgroundWorker UploadFileAsync(ISharedFileProvider fileService, IDataStore dataStore)
		{
			return UploadFileAsync(fileService, dataStore, this, null, null);
		}

		public BackgroundWorker UploadFileAsync(ISharedFileProvider fileService, IDataStore dataStore, SharedFile sharedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
		{
			return UploadFileCore(fileService, dataStore, sharedFile, progressDelegate, completedDelegate, true);
		}

		public void UploadFile(ISharedFileProvider fileService, IDataStore dataStore, SharedFile sharedFile)
		{
			UploadFileCore(fileService, dataStore, sharedFile, null, null, false);
		}

		private BackgroundWorker UploadFileCore(ISharedFileProvider fileService, IDataStore dataStore, SharedFile sharedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate, bool async)
		{
			if (sharedFile == null)
				throw new ArgumentException("The SharedFile entity is null.");

			if (fileService == null)
				throw new ArgumentException("The ISharedFileProvider is null.");

			if (dataStore == null)
				throw new ArgumentException("The IDataStore is null.");

			if (!File.Exists(sharedFile.SourceFilePath))
				throw new ArgumentException("The file is not exist for upload : " + sharedFile.SourceFilePath);

			// A zero-size record is rejected here, so fileLength used for progress is expected to
			// be positive.
			if (sharedFile.FileSize <= 0)
				throw new ArgumentException("The file size is invalid for upload : " + sharedFile.SourceFilePath);

			try
			{
				// The entity is added before LocalPath is read. When ManagedFileName is empty,
				// SharedFileName embeds SharedFileID, and the upload writer below opens by
				// SharedFileID.
				dataStore.AddEntity<SharedFile>(sharedFile);

				// Copy the file to LeftWorks folder.
				string sharedFilePath = Path.GetDirectoryName(sharedFile.LocalPath);
				if (!Directory.Exists(sharedFilePath))
					Directory.CreateDirectory(sharedFilePath);

				// The source is first copied into the local shared folder. The transfer then reads
				// from that copy at LocalPath, not from SourceFilePath.
				File.Copy(sharedFile.SourceFilePath, sharedFile.LocalPath, true);
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
				throw ex;
			}
			
			// Launch the file transmission process.
			if (async)
			{
				BackgroundWorker bgWorker = new BackgroundWorker();
				bgWorker.WorkerReportsProgress = true;
				bgWorker.WorkerSupportsCancellation = true;
				// The worker reports cancellation when the inner upload returns false. That
				// happens only when CancellationPending was seen.
				bgWorker.DoWork += (sender, e) => e.Cancel = !UploadFileCore(fileService, sharedFile, bgWorker);

				bgWorker.ProgressChanged += progressDelegate;
				bgWorker.RunWorkerCompleted += completedDelegate;
				bgWorker.RunWorkerAsync();

				return bgWorker;
			}
			else
				UploadFileCore(fileService, sharedFile, null);

			return null;
		}

		/// <summary>
		/// Streams LocalPath to the provider in FILE_CHUNK_BYTES pieces. Returns false only when
		/// cancelled. The writer and reader are always closed, even on an exception thrown by the
		/// provider.
		/// </summary>
		private bool UploadFileCore(ISharedFileProvider fileService, SharedFile sharedFile, BackgroundWorker bgWorker)
		{
			if (bgWorker != null)
			{
				// Progress 0 to 10 covers setup. The chunk loop maps the transfer onto 10 to 100.
				bgWorker.ReportProgress(10);
				if (bgWorker.CancellationPending)
					return false;
			}

			const int SUPPORT_PACKAGE_LENGTH = FILE_CHUNK_BYTES;

			// FileShare.ReadWrite lets the file be read while other handles hold it open for
			// writing.
			BinaryReader reader = new BinaryReader(System.IO.File.Open(sharedFile.LocalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
			long bytesUploaded = 0;
			long fileLength = new FileInfo(sharedFile.LocalPath).Length;

			int writer;
			try
			{
				writer = fileService.OpenSharedFileWriter(sharedFile.SharedFileID);
			}
			catch
			{
				reader.Close();
				throw;
			}
			try
			{
				bool eof = false;
				do
				{
					if ((bgWorker != null) && (bgWorker.CancellationPending))
						return false;

					byte[] data = reader.ReadBytes(SUPPORT_PACKAGE_LENGTH);
					fileService.WriteSharedFileData(writer, data);
					bytesUploaded += data.Length;
					// For example, with fileLength 40000, after the first 16384 bytes: 10 + 90 *
					// 16384 / 40000 = 10 + 36 = 46. After the last chunk it reaches exactly 100.
					int percentUploaded = (int)(10 + (90 * bytesUploaded) / fileLength);

					if (bgWorker != null)
						bgWorker.ReportProgress(percentUploaded);

					// A file that is an exact multiple of the chunk size ends with one extra empty
					// chunk sent to the provider.
					eof = data.Length < SUPPORT_PACKAGE_LENGTH;
				} while (!eof);
			}
			finally
			{
				fileService.CloseFileWriter(writer);
				reader.Close();
			}

			return true;
		}

		/// <summary>
		/// Scan 'Syncfolder' and remove files which do not belongs to SharedFiles list.
		/// </summary>
		public static void RemoveUnusedSharedFiles(SortedBindingList<SharedFile> entities, string searchingPath)
		{
			new Thread(() =>
				{
					try
					{
						// Create a shared file list
						Dictionary<string, SharedFile> sharedFiles = new Dictionary<string, SharedFile>();
						foreach (SharedFile e in entities)
							sharedFiles.Add(e.SharedFileName, e);

						DirectoryInfo baseFolder = new DirectoryInfo(searchingPath);
						RemoveUnusedFilesFromFolder(baseFolder, sharedFiles);
						RemoveEmptyFolders(baseFolder);
					}
					catch (Exception ex)
					{
						LogWriter.WriteLogEntry(ex);
					}
				}) { IsBackground = true }.Start();
		}

		private static void RemoveUnusedFilesFromFolder(DirectoryInfo folder, Dictionary<string, SharedFile> sharedFiles)
		{
			foreach (DirectoryInfo subFolder in folder.GetDirectories())
				RemoveUnusedFilesFromFolder(subFolder, sharedFiles);

			foreach (FileInfo localFile in folder.GetFiles())
			{
				// Matching is by file name only, ignoring the folder. Any name not in the list is
				// deleted, including leftover "_" download files.
				if (!sharedFiles.ContainsKey(localFile.Name))
				{
					// A file that cannot be deleted, for example one in use, is skipped and the
					// scan continues.
					try { localFile.Delete(); }
					catch { }
				}
			}
		}

		private static void RemoveEmptyFolders(DirectoryInfo folder) { RemoveEmptyFolders(folder, folder); }

		private static void RemoveEmptyFolders(DirectoryInfo rootFolder, DirectoryInfo folder)
		{
			// Children are processed first, so a folder emptied by removing its subfolders is
			// itself removed in the same pass.
			foreach (DirectoryInfo subFolder in folder.GetDirectories())
				RemoveEmptyFolders(rootFolder, subFolder);

			// The root folder is never deleted, even when empty.
			if ((folder.GetFiles().Length == 0) && (folder.GetDirectories().Length == 0) && (folder.FullName != rootFolder.FullName))
			{
				try { folder.Delete(); }
				catch { }
			}
		}

		/// <summary>
		/// Given file is a same version of this file
		/// </summary>
		public bool VerifySharedFile(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
				return false;
			// A missing file never verifies, even when this record has no size or hash.
			if (!File.Exists(filePath))
				return false;

			FileInfo fi = new FileInfo(filePath);
			// A zero FileSize or an empty Hash on this record skips that check, so a record with
			// neither accepts any existing file.
			if ((this.FileSize > 0) && (this.FileSize != Convert.ToInt32(fi.Length)))
				return false;

			if ((!string.IsNullOrEmpty(this.Hash)) && (this.Hash != GetFileHash(filePath)))
				return false;

			return true;
		}

		/// <summary>
		/// A helper function to compose local full path in file system.
		/// </summary>
		public static string GetLocalPath(string relativeFolderPath, string fileName)
		{
			return GetLocalPath(Path.Combine(relativeFolderPath, fileName));
		}

		/// <summary>
		/// Helper function to get local full path in file system.
		/// </summary>
		public static string GetLocalPath(string relativePath)
		{
			return Path.Combine(GlobalProperties.FilesFolder, relativePath);
		}

		/// <summary>
		/// A helper function to parse file type from file name
		/// </summary>
		public static FileType GetFileType(string fileName)
		{
			// The extension is lower-cased so that ".PNG" and ".png" map to the same type. A name
			// with no extension gives Unknown.
			string ext = Path.GetExtension(fileName).ToLowerInvariant();
			switch (ext)
			{
				case ".jpg":
				case ".jpeg":
					return FileType.JPG;

				case ".bmp":
					return FileType.BMP;

				case ".gif":
					return FileType.GIF;

				case ".png":
					return FileType.PNG;

				case ".ico":
					return FileType.ICO;

				case ".mpg":
				case ".mpeg":
					return FileType.MPG;

				case ".htm":
				case ".html":
					return FileType.HTML;

				case ".dsk":
					return FileType.DSK;

				case ".wav":
					return FileType.WAV;

				default:
					return FileType.Unknown;
			}
		}

		/// <summary>
		/// Get the MD5 hash of a file
		/// </summary>
		public static string GetFileHash(string filePath)
		{
			if (!File.Exists(filePath))
				return string.Empty;
			
			string hash = string.Empty;
			using (FileStream fs = System.IO.File.OpenRead(filePath))
			{
				MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
				// MD5 yields 16 bytes. With the dashes removed this is 32 upper-case hex
				// characters, which matches the 32-character Hash column.
				hash = BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "");
			}

			return hash;
		}

		/// <summary>
		/// File path helper function
		/// </summary>
		public static string GetRelativeFilePath(SharedTypeEnum sharedType)
		{
			foreach (object val in Enum.GetValues(typeof(SharedTypeEnum)))
			{
				SharedTypeEnum type = (SharedTypeEnum)val;
				// The folder name is the enum member's name. Undefined, or a value with no named
				// member, yields an empty string, which places files directly in the root folder.
				if ((type != SharedTypeEnum.Undefined) && (sharedType == type))
					return type.ToString();
			}

			return string.Empty;
		}

		public bool DeleteFile(string filePath)
		{
			// A missing file counts as already deleted.
			if (!File.Exists(filePath))
				return true;

			try
			{
				// Delete local file.
				if (Convert.ToBoolean(System.IO.File.GetAttributes(filePath) & FileAttributes.ReadOnly))
					System.IO.File.SetAttributes(filePath, System.IO.File.GetAttributes(filePath) ^ FileAttributes.ReadOnly);

				System.IO.File.Delete(filePath);
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry("Can't delete shared file : " + filePath);
				LogWriter.WriteLogEntry(ex);

				return false;
			}

			return true;
		}
	}
}
