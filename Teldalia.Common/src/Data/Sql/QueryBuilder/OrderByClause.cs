using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    /// <summary>
    /// One sort key of an ORDER BY part.
    /// </summary>
    public class OrderByClause : ISqlClause
    {
        public OrderByClause(object field)
            : this(field, Sorting.Ascending)
        {
        }

        public OrderByClause(object field, Sorting order)
        {
            FieldName = field;
            SortOrder = order;
        }

        public object FieldName { get; set; }

        public Sorting SortOrder { get; set; }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            return QueryBuilderUtil.FormatSQLValue(sqlAdapter, FieldName) + (SortOrder == Sorting.Descending ? " DESC" : " ASC");
        }
    }
}
