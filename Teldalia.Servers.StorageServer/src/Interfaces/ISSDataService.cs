using System.Windows.Forms;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;

namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Combines the general data service with shared-file providing and notification for this
    /// server.
    /// </summary>
    internal interface ISSDataService : IDataService, ISharedFileProvider, ISharedFileNotification
    {
        void UpdateCustomField(TeldaliaBase entity);
        /// <summary>
        /// Overload for a whole list, so callers do not have to loop over entities one at a time.
        /// </summary>
        void UpdateCustomField(ISortedBindingList entityList);


        bool IsRemoteService();
        void StoreToMemoryCache(DataStoreBase dataStore);
    }
}
