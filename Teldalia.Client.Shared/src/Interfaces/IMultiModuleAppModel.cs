/*
 * Declares the contract of an application model hosting several client modules grouped by
 * ClientModuleType. It raises events as modules open, activate and close, and exposes the active
 * module, connection, ribbon manager and context. It also counts, finds, opens and closes modules
 * by type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Client.Shared;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IMultiModuleAppModel
    {        
        event EventHandler<ClientModuleEventArgs> ClientModuleOpened;
        event EventHandler<ClientModuleEventArgs> ClientModuleActivated;
        /// <summary>
        /// Uses CancelEventArgs, so a handler can set Cancel to object to closing the current
        /// module.
        /// </summary>
        event EventHandler<CancelEventArgs> ClosingCurrentModule;
        event EventHandler<ClientModuleEventArgs> ClientModuleClosed;

        IClientModuleModelEx ActiveModuleModel { get; set; }
        IClientModuleEx ActiveModule { get; }
        BRANELORConnection Connection { get; }
        IRibbonStatusManager<ClientModuleType> RibbonManager { get; }
        IClientContextBase Context { get; }

        List<IClientModuleEx> FindAllClientModules(ClientModuleType type);
        int GetModuleCount(ClientModuleType clientType);
        bool IsOpenableNewModule(ClientModuleType clientType);
        IClientModuleModelEx OpenNewClientModule(ClientModuleType clientType, object objParam);
        void CloseClientModule(bool dispose);
        /// <summary>
        /// Unlike the overload above, this one names the module model to close.
        /// </summary>
        void CloseClientModule(IClientModuleModelEx clientModel, bool dispose);
    }
}
