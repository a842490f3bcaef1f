/*
 * Disposable presentation model of a module. Settable properties link it back to its
 * IClientModuleEx and to the app model, and it also exposes a title, a count and commands.
 */
using System;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IClientModuleModelEx : IDisposable
    {
        IClientModuleEx ClientModule { get; set; }

        string Title { get; }

        int Count { get; }

        IMultiModuleAppModel AppPresentationModel { get; set; }

        ICommandsModelEx CommandsModel { get; }
    }
}
