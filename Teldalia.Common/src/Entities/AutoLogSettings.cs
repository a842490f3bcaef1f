/*
 * Seven consecutive auto-log setting keys, 0–6; they are not bit flags.
 */
namespace Teldalia.Common.Entities
{
    public enum AutoLogSettings
    {
        LogOffType = 0,
        AlarmDay = 1,
        AlarmHour = 2,
        DayOfPeriod = 3,
        HourOfPeriod = 4,
        DateTimeOfPeriod = 5,
        LogOffSettingDateTime = 6
    }
}
