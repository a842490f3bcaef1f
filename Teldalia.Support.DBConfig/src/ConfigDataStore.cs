using System;
using System.Reflection;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Support.DBConfig
{
	/// <summary>
	/// This class is exclusively used for installation via DBConfig. It circumvents the 
	/// typical validation done on DataServices during construction. It is not intended to
	/// be used in any other context.
	/// </summary>
	public class ConfigDataStore : TeldaliaDataStore
	{
		private IDbDataService dbData;

		public ConfigDataStore(IDbDataService _dbData) : base(_dbData)
		{
			dbData = _dbData;
		}

		/// <summary>
		/// Invokes full reload of all entity data from the DB, and captures any error
		/// related to data for an entity type that is not supported by the TeldaliaDB.
		/// </summary>
		/// <param name="loadLogTable">True to include log table data</param>
		/// <param name="includeDeletedData">True to include soft-deleted data</param>
		public void SafeLoadAllEntityData(bool loadLogTable, bool includeDeletedData)
		{
			try
			{
				MethodInfo mi;
				MethodInfo miRef;

				foreach(EntitySchema schema in TeldaliaSchema.EntitySchemas.Values)
				{
					// Log tables are skipped unless loadLogTable is set; every other schema is
					// always considered.
					if(!schema.IsLogTable || (schema.IsLogTable && loadLogTable))
					{
						if(!schema.IsUnsupported)
						{
							// The generic method is looked up by name, so renaming
							// SafeLoadEntityList breaks every load here; MakeGenericMethod then
							// binds it to each schema's entity type.
							mi = GetType().GetMethod("SafeLoadEntityList", 
								BindingFlags.Instance |
								BindingFlags.Public |
								BindingFlags.NonPublic |
								BindingFlags.FlattenHierarchy);
							miRef = mi.MakeGenericMethod(schema.EntityType);
							miRef.Invoke(this, new object[] { includeDeletedData });
						}
					}
				}
			}
			catch(Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
		}

		/// <summary>
		/// This method circumvents the validation done on DataServices
		/// during construction (i.e. constraint validations, etc). It is not intended to be used in any other
		/// context except from within DBConfig.
		/// </summary>
		/// <typeparam name="T">Type of Entity for which to load record list.</typeparam>
		/// <param name="includeDeletedData">True to retrieve deleted records.</param>
		protected void SafeLoadEntityList<T>(bool includeDeletedData) where T : TeldaliaBase
		{
			try
			{
				SortedBindingList<T> list = dbData.GetSafeEntityList<T>(includeDeletedData);
				foreach(T item in list)
				{
					// Each loaded entity is pointed back at this store before the list replaces
					// the cached one for its type.
					item.DataStore = this;
				}
				this[typeof(T)] = list;
			}
			catch(Exception ex)
			{
				// A failure for one type is logged and leaves that type's list unset, so the
				// remaining types still load.
				LogWriter.WriteLogEntry(ex);
			}
		}
	}
}
