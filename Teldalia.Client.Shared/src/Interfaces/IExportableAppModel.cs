/*
 * App model extension with an exportability flag, plus import and export of client modules. Export
 * also takes a newForm flag.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    public interface IExportableAppModel : IMultiModuleAppModel
    {
        bool IsModuleExportable { get; }
        void ImportClientModule(IClientModuleEx clientModel);
        void ExportClientModule(IClientModuleEx clientModel, bool newForm);
    }
}
