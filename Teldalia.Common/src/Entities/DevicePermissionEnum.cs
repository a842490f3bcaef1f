/*
 * Unknown is −1, so it sits outside 0–3. CountOfPermission (4) equals the number of real
 * permissions.
 */
namespace Teldalia.Common.Entities
{
    public enum DevicePermissionEnum
    {
        Unknown = -1,
        AllowLive = 0,
        AllowSearch = 1,
        AllowModify = 2,
        AllowDelete = 3,
        CountOfPermission = 4
    }
}
