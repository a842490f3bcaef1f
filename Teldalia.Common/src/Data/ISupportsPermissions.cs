/*
 * Holds a settable PermissionUserID beside entity permission checks, one of which names the user
 * explicitly, and a per-EntityType query for permission filtering.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public interface ISupportsPermissions
	{
		int PermissionUserID { get; set; }

		bool IsPermittedEntity(TeldaliaBase entity);
		bool IsPermittedEntity(TeldaliaBase entity, int userID);
		bool IsEntityFilteredByPermissions(EntityType entityType);
	}
}
