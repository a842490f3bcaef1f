// Stand-in for InsertQueryBuilder of the CodeEngine query builder library, written from its
// callers in Teldalia.Support.DBConfig (PublicAPI): it builds the text of one INSERT statement with literal values.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CodeEngine.Framework.QueryBuilder
{
    public class InsertQueryBuilder
    {
        private string table;
        private List<KeyValuePair<string, object>> fields = new List<KeyValuePair<string, object>>();

        public InsertQueryBuilder(string table)
        {
            this.table = table;
        }

        /// <summary>
        /// Adds a column and its value; the name is written as given.
        /// </summary>
        public void SetField(string field, object value)
        {
            fields.Add(new KeyValuePair<string, object>(field, value));
        }

        /// <summary>
        /// E.g. INSERT INTO Users (UserID, UserName) VALUES (1, 'admin'); null gives NULL, a
        /// boolean 1 or 0, a date 'yyyy-MM-ddTHH:mm:ss.fff', text a quoted string.
        /// </summary>
        public string BuildQuery()
        {
            List<string> names = new List<string>();
            List<string> values = new List<string>();
            foreach (KeyValuePair<string, object> field in fields)
            {
                names.Add(field.Key);
                values.Add(FormatValue(field.Value));
            }
            return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table, string.Join(", ", names.ToArray()), string.Join(", ", values.ToArray()));
        }

        private static string FormatValue(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is bool)
                return (bool)value ? "1" : "0";
            if (value is DateTime)
                return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            if (value is Enum)
                return Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
            if (value is IFormattable && !(value is Guid))
                return ((IFormattable)value).ToString(value is double || value is float ? "R" : null, CultureInfo.InvariantCulture);
            return "'" + value.ToString().Replace("'", "''") + "'";
        }
    }
}
