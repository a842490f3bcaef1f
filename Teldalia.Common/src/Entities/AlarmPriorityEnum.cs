/*
 * Three priorities, Low 1 to High 3; the default value 0 names none of them.
 */
namespace Teldalia.Common.Entities
{
    public enum AlarmPriorityEnum
    {
        Low = 1,
        Medium = 2,
        High = 3
    }
}
