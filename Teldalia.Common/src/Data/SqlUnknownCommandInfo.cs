/*
 * Wraps a SQL statement whose kind is not classified, passing the adapter and text unchanged to
 * the base command info.
 */
namespace Teldalia.Common.Data
{
    public class SqlUnknownCommandInfo : SqlCommandInfo
    {
        #region 构造函数

        public SqlUnknownCommandInfo(Teldalia.Common.Data.Sql.Adapter.ISqlAdapter sqlAdapter, string statement)
            : base(sqlAdapter, statement)
        { }

        #endregion

        #region 属性

        public override SqlCommandType CommandType
        {
            // This is a fixed value: the statement text is not examined to choose it.
            get { return SqlCommandType.Unknown; }
        }

        #endregion
    }
}
