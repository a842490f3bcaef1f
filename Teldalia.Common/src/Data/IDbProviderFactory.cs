/*
 * Factory for one database provider: it creates an SQL adapter from a connection string, plus
 * builders for select, update, delete and insert queries. Its using directives sit inside the
 * namespace, so Sql.Adapter and Sql.QueryBuilder resolve under Teldalia.Common.Data.
 */
namespace Teldalia.Common.Data
{
	using Sql.Adapter;
	using Sql.QueryBuilder;

	public interface IDbProviderFactory
	{
		ISqlAdapter CreateSqlAdapter(string connectionString);

		ISelectQueryBuilder CreateSelectQueryBuilder();
		IUpdateQueryBuilder CreateUpdateQueryBuilder();
		IDeleteQueryBuilder CreateDeleteQueryBuilder();
		IInsertQueryBuilder CreateInsertQueryBuilder();
	}
}
