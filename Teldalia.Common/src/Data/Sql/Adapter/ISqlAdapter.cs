/*
 * Provider-specific SQL adapter. Besides the ISqlProvider members and the log searches, it runs
 * paged, filtered entity queries and offers array-to-array migration of DDL and SQL from MSSQL.
 * Path change, backup and restore are optional, and each is paired with a Support flag that
 * reports whether the provider offers it.
 */
using System;
using System.ComponentModel;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Client;

namespace Teldalia.Common.Data.Sql.Adapter
{
	public interface ISqlAdapter : ISqlProvider, IDataLogSearch, IDisposable
	{
		/// <summary>
		/// The same paged signature as IDataStore: nullable paging and sort arguments, out totals,
		/// and a ref joinedLists array that the implementation may replace.
		/// </summary>
		SortedBindingList<T> GetFilteredEntityList<T>(
			EntityFilterCriteria[] filterCriterias, 
			ListSortDirection? sortDirection, 
			EntityField? sortField, 
			int? pageSize,
			int? pageIndex,
			out int totalCount,
			out int maxID,
			ref object[] joinedLists) 
			where T : TeldaliaBase;

		string[] MigrateDDLFromMSSQL(string[] ddl, bool withLogTables);
		string[] MigrateSqlFromMSSQL(string[] sql);

		string GetSqlStringValue(string value);

		bool SupportChangePath { get; }
		string ChangePath(string connectionString, string targetPath, bool onlyPath);
		string GetDBPath(string connectionString);

		bool SupportBackup { get; }
		bool Backup(string targetPath);

		bool SupportRestore { get; }
		/// <summary>
		/// Reports whether one adapter instance may be used from several threads.
		/// </summary>
		bool IsThreadSafe { get; }
		bool Restore(string connectionString, string filePath);

		bool IsInitialized { get; }
	}
}
