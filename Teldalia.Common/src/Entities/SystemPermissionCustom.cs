using System;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
	public partial class SystemPermission : ITeldaliaTreeNode, ICustomPermission
	{
		/// <summary>
		/// Allowed is the allow level; setting it stores the allow or deny level.
		/// </summary>
		public bool IsAllow
		{
			get { return this.PrivLevel == PrivilegeLevelAllow; }
			set { this.PrivLevel = value ? PrivilegeLevelAllow : PrivilegeLevelDeny; }
		}

		/// <summary>
		/// The row belongs to a user or to a role, as the owner's type says.
		/// </summary>
		public void SetPrivilegeOwner(IPrivilegeOwner owner)
		{
			if (owner.OwnerType == PrivilegeOwnerType.User)
				this.UserID = owner.ID;
			else
				this.RoleID = owner.ID;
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
			get { return 0; }
			set {  }
		}

		public bool IsPrivilegeOwner(int ownerID, PrivilegeOwnerType ownerType)
		{
			return ownerType == PrivilegeOwnerType.User ? this.UserID == ownerID : this.RoleID == ownerID;
		}

		#endregion
	}
}
