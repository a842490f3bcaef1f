/*
 * Time coverage choice; None is -1, and no member takes the value 0.
 */
using System;

namespace Teldalia.Common.Entities
{
    public enum TimeCoverageValue
    {
        None = -1,
        Range = 1,
        SunriseSunset = 2
    }
}
