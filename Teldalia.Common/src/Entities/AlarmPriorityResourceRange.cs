/*
 * Priority block 82001–83000; Count is Max − Min, 83000 − 82001 = 999.
 */
namespace Teldalia.Common.Entities
{
    public enum AlarmPriorityResourceRange
    {
        Min = 82001,
        Max = 83000,
        Count = 999
    }
}
