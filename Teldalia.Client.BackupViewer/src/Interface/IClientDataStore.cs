using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.BackupViewer.Interface
{
    /// <summary>
    /// The viewer's local data store as a client data service.
    /// </summary>
    public interface IClientDataStore : IClientDataService
    {
    }
}
