/*
 * Solar is 1 and Lunar 2; the default value 0 names neither.
 */
namespace Teldalia.Common.Entities
{
    public enum CalendarType
    {
        Solar = 1,
        Lunar = 2
    }
}
