/*
 * Auto log-off modes: None (0, the default), date, or date and time.
 */
namespace Teldalia.Common.Entities
{
    public enum AutoLogOffType
    {
        None = 0,
        DateSetting = 1,
        DateTimeSetting = 2
    }
}
