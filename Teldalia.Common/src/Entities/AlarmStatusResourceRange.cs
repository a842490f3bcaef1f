/*
 * Status block 80001–81000; Count is 81000 − 80001 = 999.
 */
namespace Teldalia.Common.Entities
{
    public enum AlarmStatusResourceRange
    {
        Min = 80001,
        Max = 81000,
        Count = 999
    }
}
