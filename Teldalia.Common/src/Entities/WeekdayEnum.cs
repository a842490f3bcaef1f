/*
 * Days run from Sunday 0 to Saturday 6, with group values Weekday 7 and Weekend 8, and None is -1.
 */
namespace Teldalia.Common.Entities
{
    public enum WeekdayEnum
    {
        None = -1,
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
        Weekday = 7,
        Weekend = 8,
    }
}
