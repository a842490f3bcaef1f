/*
 * Transaction-bound writes: each method takes the int transID that BeginTransaction returns,
 * alongside the same arguments as the matching IDataStore write.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public interface IRemoteTransactionalDataStore
	{
		int AddEntityTrans<T>(T entityToAdd, int transID) where T : TeldaliaBase;
		void DeleteEntityTrans<T>(int entityID, int transID) where T : TeldaliaBase;
		void DeleteEntityTrans<T>(int entityID, int transID, bool useCascadingDeletes) where T : TeldaliaBase;

		void UpdateEntityTrans<T>(T entityToUpdate, int transID) where T : TeldaliaBase;
        /// <summary>
        /// Field updates come in two forms, named either by EntityField or by a string.
        /// </summary>
        void UpdateEntityFieldTrans<T>(int entityID, EntityField field, object value, int transID) where T : TeldaliaBase;
        void UpdateEntityFieldTrans<T>(int entityID, string field, object value, int transID) where T : TeldaliaBase;
    }
}
