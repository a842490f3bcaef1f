using System;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
	public partial class DevicePermission : ITeldaliaTreeNode, ICustomPermission
	{
		/// <summary>
		/// Client-side mark of a row made from the level its owner inherits (no row of its own in
		/// the store); it is not stored.
		/// </summary>
		[NonSerialized]
		private bool _IsInherited;

		/// <summary>
		/// A row of a role or of a user: the other owner stays unset.
		/// </summary>
		public DevicePermission(int deviceID, int? roleID, int? userID, int permissionID, int privLevel)
			: this()
		{
			this.DeviceID = deviceID;
			this.RoleID = roleID.GetValueOrDefault();
			this.UserID = userID.GetValueOrDefault();
			this.PermissionID = permissionID;
			this.PrivLevel = privLevel;
		}

		public bool IsInherited
		{
			get { return _IsInherited; }
			set { _IsInherited = value; }
		}

		/// <summary>
		/// Allowed is any level but Denied; setting it stores Allowed or Denied.
		/// </summary>
		public bool IsAllow
		{
			get { return this.PrivLevel != (int)PrivilegeLevel.Denied; }
			set { this.PrivLevel = value ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied; }
		}

		#region ITeldaliaTreeNode, ICustomPermission

		/// <summary>
		/// A row of a permission list: a tree node of type Permission, shown by the name and
		/// description of its Permission.
		/// </summary>
		public TeldaliaNodeType GetNodeType()
		{
			return TeldaliaNodeType.Permission;
		}

		public TeldaliaNodeType GetImageType()
		{
			return GetNodeType();
		}

		public string DisplayText
		{
			get { return this.PermissionName; }
		}

		[NonSerialized]
		private SortedBindingList<ITeldaliaTreeNode> childNodes;
		public SortedBindingList<ITeldaliaTreeNode> ChildNodes
		{
			get { return childNodes; }
			set { childNodes = value; }
		}

		public string PermissionName
		{
			get { return this.Permission == null ? string.Empty : this.Permission.DisplayName; }
		}

		public string PermissionDescription
		{
			get { return this.Permission == null ? string.Empty : this.Permission.Description; }
		}

		public IPrivilegeOwner PrivilegeOwner
		{
			get { return this.UserID > 0 ? (IPrivilegeOwner)this.User : this.Role; }
		}

		public int PrivilegeOwnerID
		{
			get { return this.UserID > 0 ? this.UserID : this.RoleID; }
		}

		public int RelatedTargetEntityID
		{
			get { return this.DeviceID; }
			set { this.DeviceID = value; }
		}

		public bool IsPrivilegeOwner(int ownerID, PrivilegeOwnerType ownerType)
		{
			return ownerType == PrivilegeOwnerType.User ? this.UserID == ownerID : this.RoleID == ownerID;
		}

		#endregion
	}
}
