using System;

namespace Teldalia.Common.Entities
{
	public partial class DevicePermission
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
	}
}
