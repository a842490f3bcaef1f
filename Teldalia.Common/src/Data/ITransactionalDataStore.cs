/*
 * Overloads of the IDataStore write methods that add an int transID, the ID that BeginTransaction
 * returns. IDataService inherits both interfaces, so these sit beside the plain writes as
 * overloads.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public interface ITransactionalDataStore
	{
		int AddEntity<T>(T entityToAdd, int transID) where T : TeldaliaBase;
		void DeleteEntity<T>(int entityID, int transID) where T : TeldaliaBase;
		void DeleteEntity<T>(int entityID, int transID, bool useCascadingDeletion) where T : TeldaliaBase;

		void UpdateEntity<T>(T entityToUpdate, int transID) where T : TeldaliaBase;
		void UpdateEntityField<T>(int entityID, EntityField field, object value, int transID) where T : TeldaliaBase;
	}
}
