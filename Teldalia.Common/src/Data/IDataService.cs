/*
 * Combines plain and transactional entity storage, change and transaction notification, and
 * transaction control. It adds events for lost and restored connections and for main and sub
 * database mirroring errors.
 */
using System;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public interface IDataService : IDataStore, ITransactionalDataStore, IDataChangeNotification, IDataTransactable, ITransactionNotification
	{
		event EventHandler ConnectionLost;
		event EventHandler ConnectionRestored;
        event EventHandler MainDatabaseMirroringError;
        event EventHandler SubDatabaseMirroringError;

	}
}
