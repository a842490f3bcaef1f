/*
 * Bounds 83001–83500, then a user block 83501–84000. UserCount is UserMax − UserMin, 84000 − 83501
 * = 499.
 */
namespace Teldalia.Common.Entities
{
    public enum ActionTakenResourceRange
    {
        Min = 83001,
        Max = 83500,
        UserMin = 83501,
        UserMax = 84000,
        UserCount = 499
    }
}
