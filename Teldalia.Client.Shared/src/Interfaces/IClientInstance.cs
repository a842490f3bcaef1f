using System.Collections.Generic;
namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// Instance간의 통신을 위한 인터페이스
    /// </summary>
    public interface IClientInstance
    {
        /// <summary>
        /// Called between running instances; PassStartRequest hands a start command line to an
        /// instance.
        /// </summary>
        bool IsAlive();
        bool PassStartRequest(List<string> commandLineArgs);
    }
}
