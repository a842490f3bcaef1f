using System;
using System.Drawing;
using System.Globalization;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Converts setting values to and from the strings they are stored as. Numbers use the
    /// invariant culture, booleans "True"/"False", colors their ARGB number (an empty color an
    /// empty string) and points "x,y".
    /// A missing or unreadable string gives the default given (0, false or an empty color).
    /// </summary>
    public static class SettingConverter
    {
        public static SettingValueType GetSettingValueType(object value)
        {
            if (value is int || value is long || value is uint || value is short || value is Enum)
                return SettingValueType.Int;
            if (value is bool)
                return SettingValueType.Bool;
            if (value is Color)
                return SettingValueType.Color;
            if (value is Point)
                return SettingValueType.Point;
            if (value is string)
                return SettingValueType.String;
            return SettingValueType.Undefined;
        }

        public static string ConvertFrom(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is Enum)
                return Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
            if (value is Color)
                return ((Color)value).IsEmpty ? string.Empty : ((Color)value).ToArgb().ToString(CultureInfo.InvariantCulture);
            if (value is Point)
            {
                Point point = (Point)value;
                return string.Format(CultureInfo.InvariantCulture, "{0},{1}", point.X, point.Y);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static string FromBool(bool value)
        {
            return value.ToString();
        }

        public static string FromInt(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string FromUInt(uint value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string FromLong(long value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static bool ToBool(string value)
        {
            return ToBool(value, false);
        }

        public static bool ToBool(string value, bool defaultValue)
        {
            bool result;
            if (bool.TryParse(value, out result))
                return result;
            int number;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number != 0;
            return defaultValue;
        }

        public static int ToInt(string value)
        {
            return ToInt(value, 0);
        }

        public static int ToInt(string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static uint ToUInt(string value)
        {
            return ToUInt(value, 0);
        }

        public static uint ToUInt(string value, uint defaultValue)
        {
            uint result;
            return uint.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static long ToLong(string value)
        {
            return ToLong(value, 0);
        }

        public static long ToLong(string value, long defaultValue)
        {
            long result;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static Color ToColor(string value)
        {
            return ToColor(value, Color.Empty);
        }

        public static Color ToColor(string value, Color defaultValue)
        {
            int argb;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out argb) ? Color.FromArgb(argb) : defaultValue;
        }
    }
}
