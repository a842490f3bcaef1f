/*
 * Extends the base client context with module operations and a keyboard event. Modules can be
 * activated, undocked with a ribbon status, or imported into a target model, and a maximum count
 * can be read per module type.
 */
using System;

using Teldalia.Common.Protocols.Keyboard;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IRemoteClientContext
        : IClientContextBase
    {
        void ActivateModule(IClientModule clientModule);
        void UndockClientModule(IClientModule clientModule, IRibbonStatus ribbonStatus);
        void ImportClientModule(object importTargetPmodel, IClientModule clientModule);
        int GetMaxModuleCount(ClientModuleType type);
        event EventHandler<KeyboardEventArgs> KeyboardCommandFired;
        
    }
}
