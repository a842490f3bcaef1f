/*
 * Shared helpers for the clause structs and query builders. FormatSQLValue turns any value or
 * clause into SQL text, and HaveSpecificChars decides whether a table name is already an
 * expression to keep verbatim. CreateComparisonClause joins a formatted field and value with a
 * comparison operator, using IS NULL forms for empty values.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public class QueryBuilderUtil
    {
        public static string FormatSQLValue(ISqlAdapter sqlAdapter, Object someValue)
        {
            string result = string.Empty;
            // Clauses render themselves, which lets FormatSQLValue recurse through nested clauses
            // such as a CaseClause holding ColumnClauses.
            if (someValue is ISqlClause)
            {
                result = ((ISqlClause)someValue).ToString(sqlAdapter);
            }
            else
            {
                // Null yields an empty string; DBNull.Value is the way to produce NULL.
                if (someValue != null)
                {
                    switch (someValue.GetType().Name)
                    {
                        case "String":
                            // Single quotes are doubled before the adapter wraps the text, e.g.
                            // O'Brien becomes O''Brien.
                            result = sqlAdapter.GetSqlStringValue(((string)someValue).Replace("'", "''"));
                            break;
                        case "DateTime":
                            // The invariant culture keeps the date text independent of the
                            // machine's regional settings. The text is enclosed in single quotes
                            // directly, not through the adapter.
                            result = "'" + ((DateTime)someValue).ToString(DateTimeFormatInfo.InvariantInfo) + "'";
                            break;
                        case "DBNull":
                            result = "NULL";
                            break;

                        case "Boolean":
                            // Booleans become 1 or 0 rather than TRUE or FALSE.
                            result = ((bool)someValue) ? "1" : "0";
                            break;
                        case "SqlLiteral":
                            // SqlLiteral text is inserted as is, with no escaping.
                            result = ((SqlLiteral)someValue).Value;
                            break;
                        case "Int32[]":
                            // Int32 arrays become a comma list for IN, e.g. {1, 2, 3} gives "1, 2,
                            // 3"; an empty array gives an empty string.
                            int[] arr = (int[])someValue;
                            foreach (int num in arr)
                            {
                                result = result + (string.IsNullOrEmpty(result) ? "" : ", ") + num;
                            }
                            break;
                        default:
                            // Other types use ToString() with the invariant culture, so numbers
                            // always use a period as decimal separator.
                            result = Convert.ToString(someValue, CultureInfo.InvariantCulture);
                            break;
                    }
                }
            }
            return result;
        }

        public static bool HaveSpecificChars(string name)
        {
            // Returns true at the first ')', '(', '[', ']', '"', space or comma. '!', '*', '+' and
            // '\' do not count, so "dbo.Orders" gives false and "(SELECT 1) x" gives true.
            foreach (char c in name)
            {
                switch (c)
                {
                    case '!':
                    case '*':
                    case '+':
                    case '\\':
                    break;

                    default:
                    switch (c)
                    {
                        case ')':
                        case '(':
                        case '[':
                        case ']':
                        case '"':
                        case ' ':
                        case ',':
                        return true;
                    }
                    break;
                }
            }
            return false;
        }

        public static string CreateComparisonClause(ISqlAdapter sqlAdapter, string fieldName, DbComparison comparisonOperator, string value)
        {
            string result = "";
            // Null and empty value text both take the NULL branch, so a value that formats to an
            // empty string compares as NULL.
            if (!string.IsNullOrEmpty(value))
            {
                switch (comparisonOperator)
                {
                    case DbComparison.Equals:
                        result = fieldName + " = " + value;
                        break;
                    case DbComparison.NotEquals:
                        result = fieldName + " <> " + value;
                        break;
                    case DbComparison.GreaterThan:
                        result = fieldName + " > " + value;
                        break;
                    case DbComparison.GreaterOrEquals:
                        result = fieldName + " >= " + value;
                        break;
                    case DbComparison.LessThan:
                        result = fieldName + " < " + value;
                        break;
                    case DbComparison.LessOrEquals:
                        result = fieldName + " <= " + value;
                        break;
                    case DbComparison.Like:
                        result = fieldName + " LIKE " + value;
                        break;
                    case DbComparison.NotLike:
                        // NotLike negates the whole predicate: "NOT field LIKE value".
                        result = "NOT " + fieldName + " LIKE " + value;
                        break;
                    case DbComparison.In:
                        // The value is wrapped in parentheses, so it is expected to be a list such
                        // as the Int32[] output of FormatSQLValue.
                        result = fieldName + " IN (" + value + ")";
                        break;
                }
            }
            else
            {
                // Only Equals and NotEquals map to IS NULL and IS NOT NULL; any other operator
                // throws here.
                if (comparisonOperator != DbComparison.Equals && comparisonOperator != DbComparison.NotEquals)
                {
                    throw new Exception("Cannot use comparison operator " + comparisonOperator + " for NULL values.");
                }

                switch (comparisonOperator)
                {
                    case DbComparison.Equals:
                        result = fieldName + " IS NULL";
                        break;
                    case DbComparison.NotEquals:
                        result = fieldName + " IS NOT NULL";
                        break;
                }
            }
            return result;
        }
    }
}
