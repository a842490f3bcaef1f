using System.Collections.Generic;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    /// <summary>
    /// A join of a table, on one comparison or on several conditions that must all hold.
    /// </summary>
    public class JoinClause : ISqlClause
    {
        private List<WhereClause> conditions = new List<WhereClause>();

        public JoinClause(JoinType join, object table, object column, DbComparison @operator, object value)
        {
            JoinType = join;
            Table = table;
            conditions.Add(new WhereClause(column, @operator, value));
        }

        public JoinClause(JoinType join, object table, params WhereClause[] conditions)
        {
            JoinType = join;
            Table = table;
            this.conditions.AddRange(conditions);
        }

        public JoinType JoinType { get; set; }

        public object Table { get; set; }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            string joinText;
            switch (JoinType)
            {
                case JoinType.OuterJoin: joinText = "FULL OUTER JOIN"; break;
                case JoinType.LeftJoin: joinText = "LEFT OUTER JOIN"; break;
                case JoinType.RightJoin: joinText = "RIGHT OUTER JOIN"; break;
                default: joinText = "INNER JOIN"; break;
            }

            string on = string.Empty;
            foreach (WhereClause condition in conditions)
            {
                if (on.Length > 0)
                    on += " AND ";
                on += condition.ToString(sqlAdapter);
            }
            return string.Format("{0} {1} ON {2}", joinText, QueryBuilderUtil.FormatSQLValue(sqlAdapter, Table), on);
        }
    }
}
