/*
 * Names of date and time helpers: extracting fields, adding hours, minutes or seconds, and
 * formatting a date string.
 */
namespace Teldalia.Common.Data
{
    public enum SqlUserFunctionNames
    {
        GetYear,
        GetMonth,
        GetDay,
        GetHour,
        GetMinute,
        GetSecond,
        AddHour,
        AddMinute,
        AddSecond,
        GetDateString
    }
}
