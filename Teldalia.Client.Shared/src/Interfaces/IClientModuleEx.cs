/*
 * Disposable module identified by its type and paired with an IClientModuleModelEx presentation
 * model.
 */
using System;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IClientModuleEx:IDisposable
    {
        ClientModuleType ClientModuleType { get; }

        IClientModuleModelEx PresentationModel { get; }
    }
}
