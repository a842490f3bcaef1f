/*
 * Builds data-access objects for a database provider that is loaded at runtime from a plugin
 * assembly. GetProviderFactory locates the provider's DLL, loads it and creates its factory. The
 * public methods then ask that factory for an SQL adapter or for a select, update, delete or
 * insert query builder, and wire the adapter into the builder. Adapter and builder creation catch
 * every exception, log it and return null. GetDataService instead throws when no usable adapter
 * results.
 */
using System;
using System.Reflection;

using Teldalia.Common.Data.Sql;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Generic;
using System.IO;

namespace Teldalia.Common.Data
{
    public class DbDataServiceFactory
    {
        /// <summary>
        /// Constant 
        /// </summary>
        public const string DB_PROVIDER_TYPE_MSSQL = "MSSQL";

        #region Dynamically assembly loader

        #region IDbDataService

        /// <summary>
        /// Failures while loading the plugin are logged by GetDataAdapter and show up here only as
        /// null, which becomes an InvalidOperationException. Initialize must run before
        /// IsInitialized is checked, because an adapter that cannot initialize is reported rather
        /// than handed to the data service.
        /// </summary>
        public static IDbDataService GetDataService(string providerName, string connectionString, int transactionTimeout)
        {
            ISqlAdapter sqlAdapter = GetDataAdapter(providerName, connectionString);
            if (sqlAdapter == null) throw new InvalidOperationException("DbProvider intialize fail, becauseof can't get sql adapter.");

            sqlAdapter.Initialize();
            if (!sqlAdapter.IsInitialized) throw new InvalidOperationException("DbProvider intialize fail, becauseof can't initialize sql adapter.");

            return GetDataService(providerName, connectionString, transactionTimeout, sqlAdapter);
        }

        /// <summary>
        /// Uses the adapter as given, without calling Initialize or checking it for null, so
        /// callers of this overload must prepare it themselves.
        /// </summary>
        public static IDbDataService GetDataService(string providerName, string connectionString, int transactionTimeout, ISqlAdapter adapter)
        {
            return new SqlDataService(connectionString, transactionTimeout, providerName, adapter);
        }

        /// <summary>
        /// The plugin file name and the factory type name both follow the provider name, e.g.
        /// "MSSQL" gives Teldalia.DbProvider.MSSQL.dll containing
        /// Teldalia.DbProvider.MSSQL.DbProviderFactory.
        /// </summary>
        protected static IDbProviderFactory GetProviderFactory(string providerName)
        {
            // The file must exist before loading, so a missing plugin raises FileNotFoundException
            // carrying the resolved path. That exception is caught and logged by the builder and
            // adapter methods below.
            string fileName = GlobalProperties.GetDbProviderPath(providerName, "Teldalia.DbProvider." + providerName + ".dll");
            if (!File.Exists(fileName)) throw new FileNotFoundException("DbProvider not found!", fileName);

            // Every adapter or builder request repeats this lookup and load. The
            // Get…QueryBuilder(providerName) overloads do it twice per call, once for the adapter
            // and once for the builder.
            Assembly asm = Assembly.LoadFile(fileName);

            // The type name is matched case-insensitively. When no such type exists,
            // CreateInstance returns null and the cast passes null on. The caller's next call on
            // the factory then throws inside its try block and is logged.
            return (IDbProviderFactory)asm.CreateInstance(
                "Teldalia.DbProvider." + providerName + ".DbProviderFactory", true);
        }

        #endregion

        #region SQL Adapter

        public static ISqlAdapter GetDataAdapter(string providerName, string connectionString)
        {
            // Any exception is logged and swallowed: a missing file, a load error, a failed cast
            // or an adapter constructor failure. The only signal to the caller is a null return.
            try
            {
                IDbProviderFactory providerFactory = GetProviderFactory(providerName);
                ISqlAdapter sqlAdapter = providerFactory.CreateSqlAdapter(connectionString);

                return sqlAdapter;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        public static ISqlAdapter GetDataAdapter(string providerName)
        {
            // Creates the adapter with an empty connection string instead of a real one.
            return GetDataAdapter(providerName, string.Empty);
        }

        public static ISelectQueryBuilder GetSelectQueryBuilder(string providerName)
        {
            // If adapter creation failed, null is passed on and the builder is still created, with
            // a null SqlAdapter.
            return GetSelectQueryBuilder(providerName, GetDataAdapter(providerName));
        }

        public static ISelectQueryBuilder GetSelectQueryBuilder(string providerName, ISqlAdapter sqlAdapter)
        {
            try
            {
                IDbProviderFactory providerFactory = GetProviderFactory(providerName);
                ISelectQueryBuilder sqlQueryBuilder = providerFactory.CreateSelectQueryBuilder();
                // The builder comes from the factory without an adapter, so the one passed in is
                // attached afterwards. That includes null.
                sqlQueryBuilder.SqlAdapter = sqlAdapter;

                return sqlQueryBuilder;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        public static IUpdateQueryBuilder GetUpdateQueryBuilder(string providerName)
        {
            // Same pattern as the select overload: the adapter may be null and the plugin is
            // resolved twice.
            return GetUpdateQueryBuilder(providerName, GetDataAdapter(providerName));
        }

        public static IUpdateQueryBuilder GetUpdateQueryBuilder(string providerName, ISqlAdapter sqlAdapter)
        {
            try
            {
                IDbProviderFactory providerFactory = GetProviderFactory(providerName);
                IUpdateQueryBuilder sqlQueryBuilder = providerFactory.CreateUpdateQueryBuilder();
                // Attaches the caller's adapter, which is possibly null, to the new builder.
                sqlQueryBuilder.SqlAdapter = sqlAdapter;

                return sqlQueryBuilder;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        public static IDeleteQueryBuilder GetDeleteQueryBuilder(string providerName)
        {
            // The delete builder is obtained the same way, and a failed adapter arrives as null.
            return GetDeleteQueryBuilder(providerName, GetDataAdapter(providerName));
        }

        public static IDeleteQueryBuilder GetDeleteQueryBuilder(string providerName, ISqlAdapter sqlAdapter)
        {
            try
            {
                IDbProviderFactory providerFactory = GetProviderFactory(providerName);
                IDeleteQueryBuilder sqlQueryBuilder = providerFactory.CreateDeleteQueryBuilder();
                // Attaches the caller's adapter, which is possibly null, to the new builder.
                sqlQueryBuilder.SqlAdapter = sqlAdapter;

                return sqlQueryBuilder;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        public static IInsertQueryBuilder GetInsertQueryBuilder(string providerName)
        {
            // The insert builder is obtained the same way, and a failed adapter arrives as null.
            return GetInsertQueryBuilder(providerName, GetDataAdapter(providerName));
        }

        /// <summary>
        /// As with the other builders, failures here are logged.
        /// </summary>
        public static IInsertQueryBuilder GetInsertQueryBuilder(string providerName, ISqlAdapter sqlAdapter)
        {
            try
            {
                IDbProviderFactory providerFactory = GetProviderFactory(providerName);
                IInsertQueryBuilder sqlQueryBuilder = providerFactory.CreateInsertQueryBuilder();
                sqlQueryBuilder.SqlAdapter = sqlAdapter;

                return sqlQueryBuilder;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            // Reached only after an exception was caught and logged.
            return null;
        }
        #endregion

        #endregion
    }

}
