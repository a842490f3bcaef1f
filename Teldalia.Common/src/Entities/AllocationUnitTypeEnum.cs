/*
 * Chooses whether an allocation is given as a size (0, the default) or a percent.
 */
namespace Teldalia.Common.Entities
{
    public enum AllocationUnitTypeEnum
    {
        Size = 0,
        Percent = 1
    }
}
