/*
 * No coverage (0) or one of four date-coverage rules, numbered 1–4.
 */
namespace Teldalia.Common.Entities
{
    public enum DateCoverageValue
    {
        None = 0,
        DayOfMonth = 1,
        SpecialWeekdayOfMonth = 2,
        DayOfSpecialMonth = 3,
        SpecialWeekdayofSpecialMonth = 4
    }
}
