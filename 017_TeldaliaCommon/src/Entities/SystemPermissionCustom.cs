using System;

namespace Teldalia.Common.Entities
{
	public partial class SystemPermission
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
	}
}
