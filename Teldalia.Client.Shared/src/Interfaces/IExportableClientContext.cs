/*
 * Client context that can activate or undock a given module and reports the maximum module count
 * for each module type.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    public interface IExportableClientContext : IClientContextBase
    {
        void ActivateModule(IClientModuleEx clientModule);
        void UndockClientModule(IClientModuleEx clientModule);

        /// <summary>
        /// Multi module앱이 지원하는 모듈개수 제한값
        /// </summary>
        int GetMaxModuleCount(ClientModuleType type);
    }
}
