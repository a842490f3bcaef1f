using Teldalia.Common.Interfaces;

namespace Teldalia.Common.EventSystem
{
    /// <summary>
    /// An action handler reached by remoting (a storage server's SSActionHandler.rem).
    /// </summary>
    public interface IRemoteActionHandler : IActionHandler, IRemoteService
    {
    }
}
