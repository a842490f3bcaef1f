/*
 * Supplies the Firebird SQL adapter and the select, update, delete and insert query builders. The
 * adapter is built from the caller's connection string. Each builder instead receives a provider
 * name that is worked out again on every call from the executing assembly's file name, and no
 * state is kept between calls.
 */
using System;
using System.IO;
using System.Reflection;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;

namespace Teldalia.DbProvider.Firebird
{
  /// <summary>
  /// Factory for the Firebird provider; each builder is keyed by the provider name, the segment of
  /// this assembly's file name before the extension.
  /// </summary>
  public class DbProviderFactory : IDbProviderFactory
  {
    #region Methods
    /// <summary>
    /// A new adapter is created on every call, and the connection string is passed on unchecked.
    /// </summary>
    public ISqlAdapter CreateSqlAdapter(string connectionString)
    {
      return new SqlAdapterFirebird(connectionString);
    }
    public ISelectQueryBuilder CreateSelectQueryBuilder()
    {
      // For a file named "Teldalia.DbProvider.Firebird.dll" the builder receives "Firebird".
      var fileName = Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      var Parts = fileName.Split(new char[]{'.'});
      // The second-to-last part is the segment just before the extension. A file name with no dot
      // gives a one-part array, so index -1 throws IndexOutOfRangeException.
      return new SelectQueryBuilder(Parts[Parts.Length - 2]);
    }
    public IUpdateQueryBuilder CreateUpdateQueryBuilder()
    {
      var fileName = Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      var Parts = fileName.Split(new char[] { '.' });
      // Derives the name the same way as the select builder.
      return new UpdateQueryBuilder(Parts[Parts.Length - 2]);
    }
    public IDeleteQueryBuilder CreateDeleteQueryBuilder()
    {
      var fileName = Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      var Parts = fileName.Split(new char[] { '.' });
      // Derives the name the same way as the select builder.
      return new DeleteQueryBuilder(Parts[Parts.Length - 2]);
    }
    public IInsertQueryBuilder CreateInsertQueryBuilder()
    {
      var fileName = Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      var Parts = fileName.Split(new char[] { '.' });
      // Derives the name the same way as the select builder.
      return new InsertQueryBuilder(Parts[Parts.Length - 2]);
    }
    #endregion
  }
}
