using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IGISClientContext:IClientContextBase
    {
        /// <summary>
        /// Adds GIS configuration to the base client context.
        /// </summary>
        GISClientConfiguration GISConfiguration { get; }

        /// <summary>
        /// 스마트 센타에서 사용하는 로컬 데이터를 나타냄.
        /// </summary>
        GISClientSmartCenter SmartCenterLocalData { get; }
    }
}
