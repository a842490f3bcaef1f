using System;
using Teldalia.Common.Generic;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Entities;
using Teldalia.Common.Data.Sql;

namespace Teldalia.Common.Data
{
	/// <summary>
	/// Disposable, so an owner must dispose it to release the adapter and its connection.
	/// </summary>
	public interface IDbDataService : IDataService, IDataLogSearch, IDisposable
	{
		ISqlAdapter SqlAdapter { get; }

		string ProviderName { get; }
		bool CanAccessDatabase();

		string DataSource { get; }
		string DatabaseName { get; }

		/// <summary>
		/// Both values are used to partition or number log entries by day.
		/// </summary>
		int GetDayIntForLog();
		int GetNextDayCountForLog();

		/// <summary>
		/// Call before the other members are used.
		/// </summary>
		void InitializeDataService();

		SortedBindingList<T> GetSafeEntityList<T>(bool includeDeletedData) where T : TeldaliaBase;
		SortedBindingList<T> GetEntityListByStoredProc<T>(StoredProcName storedProcName) where T : TeldaliaBase;
		SortedBindingList<T> GetEntityListFromDB<T>(Enum tableName) where T : TeldaliaBase;

		/// <summary>
		/// Each OpenConnection must be paired with CloseConnection.
		/// </summary>
		void OpenConnection();
		void CloseConnection();

		DbSchema GetDBSchema();
		DbSchemaEx GetDBSchemaEx();
		bool IsViewSupported(Enum view);

        /// <summary>
        /// DB 미러링이 설정되어 있는지 확인한다.
        /// </summary>
        bool IsDatabaseMirroring { get; }

        /// <summary>
        /// DB 미러링이 설정되어 있다면 주 DB의 상태를 확인한다. 
        /// DB 미러링이 설정되어 있지 않다면 공백을 반환한다.
        /// </summary>
        MirroringPartnerState MainDatabaseMirroringStatus { get; }

        /// <summary>
        /// DB 미러링이 설정되어 있다면 보조 DB의 상태를 확인한다.
        /// DB 미러링이 설정되어 있지 않거나 보조 DB 설정이 없다면 공백을 반환한다.
        /// </summary>
        MirroringPartnerState SubDatabaseMirroringStatus { get; }
	}
}
