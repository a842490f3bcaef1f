/*
 * Block 81001–82000, split at 81500/81501. UserCount is 82000 − 81501 = 499.
 */
namespace Teldalia.Common.Entities
{
    public enum AlarmCategoryResourceRange
    {
        Min = 81001,
        Max = 81500,
        UserMin = 81501,
        UserMax = 82000,
        UserCount = 499
    }
}
