/*
 * Defines the core entity store: it adds, deletes, updates and queries entities of any
 * TeldaliaBase type, and also offers raw SQL datasets, a cached data dictionary, and permission
 * and license managers. Generic methods choose the entity type by type argument, while the
 * ...ByType methods choose it at run time through EntityType.
 */
using System;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data
{
	public interface IDataStore
	{
		bool IsReadOnly { get; }

		int AddEntity<T>(T entityToAdd) where T : TeldaliaBase;
		void DeleteEntity<T>(int entityID) where T : TeldaliaBase;
		/// <summary>
		/// The overload without this flag leaves the cascading choice to the implementation.
		/// </summary>
		void DeleteEntity<T>(int entityID, bool useCascadingDeletes) where T : TeldaliaBase;

		void UpdateEntity<T>(T entityToUpdate) where T : TeldaliaBase;
		
		/// <summary>
		/// Changes one field, named by EntityField, on the entity with the given ID, without
		/// passing a whole entity object.
		/// </summary>
		void UpdateEntityField<T>(int entityID, EntityField field, object value) where T : TeldaliaBase;
		
		SortedBindingList<T> GetEntityList<T>() where T : TeldaliaBase;

		ISortedBindingList GetEntityListByType(EntityType entityType);
		
		TableDataset GetDatasetFromDB(string sql);
		
		T FindEntityByID<T>(int id) where T : TeldaliaBase;
		TeldaliaBase FindEntityByType(EntityType entityType, int id);

		T FindEntityInDB<T>(int id) where T : TeldaliaBase;

		/// <summary>
		/// The property is named by a string and the match value is typed as object, so a misspelt
		/// name or a wrong value type is not caught by the compiler.
		/// </summary>
		T FindEntity<T>(string propertyName, object criteria) where T : TeldaliaBase;
		
		/// <summary>
		/// Filters by an array of criteria; sort direction and sort field are nullable, so either
		/// can be passed as null.
		/// </summary>
		SortedBindingList<T> GetFilteredEntityList<T>(
			EntityFilterCriteria[] filterCriteria,
			ListSortDirection? sortDirection, 
			EntityField? sortField) where T : TeldaliaBase;

		/// <summary>
		/// Paged overload: pageSize and pageIndex are nullable, totalCount and maxID come back as
		/// out values, and joinedLists is passed by ref, so the implementation may replace the
		/// caller's array.
		/// </summary>
		SortedBindingList<T> GetFilteredEntityList<T>(
			EntityFilterCriteria[] filterCriteria,
			ListSortDirection? sortDirection, 
			EntityField? sortField, 
			int? pageSize, 
			int? pageIndex, 
			out int totalCount,
			out int maxID,
			ref object[] joinedLists)
			where T : TeldaliaBase;



		CacheDataset GetDataDictionary(bool includeStateData);

		PermissionManager PermissionManager { get; }
		/// <summary>
		/// Checks permission against an explicit user ID, separately from the PermissionManager
		/// property above.
		/// </summary>
		bool IsPermittedEntity(TeldaliaBase entity, int userID);

        LicenseManager LicenseManager { get; }

		/// <summary>
		/// This overload refreshes without the CustomField update predicate that the next overload
		/// takes.
		/// </summary>
		void RefreshChanges();

        /// <summary>
        /// 데이터를 갱신한다. 갱신시 데이터 갱신 이벤트가 발생한다.
        /// </summary>
        /// <param name="criteriaUpdateCustomFieldMethod">데이터 갱신 이벤트 발생시 참조할 CustomField 재값을 갱신하는 Delegate 메소드.</param>
        void RefreshChanges(Predicate<TeldaliaBase> criteriaUpdateCustomFieldMethod);
    }
}
