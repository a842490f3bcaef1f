using System;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
	public partial class SitePermission : ITeldaliaTreeNode, ICustomPermission
	{
		/// <summary>
		/// Client-side mark of a row made from the level its owner inherits (no row of its own in
		/// the store); it is not stored.
		/// </summary>
		[NonSerialized]
		private bool _IsInherited;

		public bool IsInherited
		{
			get { return _IsInherited; }
			set { _IsInherited = value; }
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

		public string Description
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
			get { return this.SiteID; }
			set { this.SiteID = value; }
		}

		public bool IsPrivilegeOwner(int ownerID, PrivilegeOwnerType ownerType)
		{
			return ownerType == PrivilegeOwnerType.User ? this.UserID == ownerID : this.RoleID == ownerID;
		}

		#endregion
	}
}
