/*
 * Holds the priority bounds, Min 1 and Max 256, as enum members rather than constants.
 */
namespace Teldalia.Common.Entities
{
    public enum ActionPriorityRange
    {
        Min = 1,
        Max = 256
    }
}
