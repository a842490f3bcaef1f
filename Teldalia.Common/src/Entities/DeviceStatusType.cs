/*
 * Device status: None (0, the default), Installing or Recovering.
 */
namespace Teldalia.Common.Entities
{
    public enum DeviceStatusType
    {
        None = 0,
        Installing = 1,
        Recovering = 2
    }
}
