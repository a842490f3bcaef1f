/*
 * Combines the entity store, transaction control, transaction-ID variants of writes, and shared
 * and saved file transfer. On top of these it adds string-named field and sort overloads, custom
 * field updates and license registration. Rather than declaring events, it takes receiver objects
 * through Subscribe methods, one for each kind of notification.
 */
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using System.ComponentModel;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data
{
	public interface IRemoteDataService : IRemoteService, IDataStore, IDataTransactable, IRemoteTransactionalDataStore, ISharedFileProvider, ISavedFileProvider
	{
		void UpdateCustomField(TeldaliaBase entity);
        void UpdateCustomField(ISortedBindingList entityList);

		/// <summary>
		/// Differs from the inherited IDataStore overload only in taking the sort field as a string
		/// instead of a nullable EntityField, so a wrong field name is not caught at compile time.
		/// </summary>
		SortedBindingList<T> GetFilteredEntityList<T>(
			EntityFilterCriteria[] filterCriteria,
			ListSortDirection? sortDirection, 
			string sortField,
			int? pageSize,
			int? pageIndex,
			out int totalCount,
			out int maxID,
			ref object[] joinedLists)
			where T: TeldaliaBase;
		
		SortedBindingList<T> GetFilteredEntityList<T>(
			EntityFilterCriteria[] filterCriteria,
			ListSortDirection? sortDirection, 
			string sortField)
			where T: TeldaliaBase;
	
		/// <summary>
		/// A string-named counterpart of IDataStore.UpdateEntityField, which takes an EntityField.
		/// </summary>
		void UpdateEntityField<T>(int entityID, string field, object value)
			where T : TeldaliaBase;

		/// <summary>
		/// Each Subscribe method registers a receiver object; every receiver interface exposes On
		/// methods through which that kind of notification can be delivered.
		/// </summary>
		void SubscribeToChanges(IDataChangeReceiver changeReceiver);
        void SubscribeToTransactionEvents(ITransactionEventReceiver transReceiver);
        void SubscribeToConnectionEvents(IConnectionEventReceiver connectionReceiver);
        void SubscribeToSharedFileEvents(ISharedFileChangeReceiver eventReceiver);
        void SubscribeToSavedFileEvents(ISavedFileChangeReceiver eventReceiver);

        int GetBranelorServerID();

        /// <summary>
        /// Takes a server ID plus a system key and license text as strings, and returns nothing.
        /// </summary>
        void RegisterLicense(int serverID, string systemKey, string license);

        /// <summary>
        /// Returns the DbSchema directly, which IDataStore does not offer.
        /// </summary>
        DbSchema GetDBSchema();

	}
}
