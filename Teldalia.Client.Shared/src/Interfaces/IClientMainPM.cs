using System;
using System.Collections.Generic;

using Teldalia.Client.Shared.Generic;

namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// 각각의 Client 마다 동일하만 고유 데이터를 가지고 각각의 Client Module에게    
    /// 출력할 서비스를 제공해주기 위한 Interface이다. 데이터를 실제로가지고 산포Client
    /// 로 부터 서비스를 제공받는 Interface이기에 pure Service Interface라고 부른다.
    /// </summary>
    public interface IClientMainPM
    {
        event EventHandler ClientModuleActivated;

        BRANELORConnection Connection { get; }
        DataModel DataModel { get; }
        VideoManager VideoManager { get; }
        /// <summary>
        /// Ribbon status is keyed by ClientModuleType.
        /// </summary>
        IRibbonStatusManager<ClientModuleType> RibbonManager { get; }

        IClientModule ActiveModule { get; }

        bool LockTiles { get; }
        bool CanUndock { get; }
        /// <summary>
        /// Takes the presentation model, while ActiveModule reports the IClientModule.
        /// </summary>
        void ChangeActiveModule(IClientModulePM clientModulePM);
        void UndockClientModule();
        IClientModulePM OpenNewClientModule(ClientModuleType clientType);
        /// <summary>
        /// The objParam overload passes an extra argument to the new module.
        /// </summary>
        IClientModulePM OpenNewClientModule(ClientModuleType clientType, object objParam);
        /// <summary>
        /// Lets callers test a module type's count before opening another.
        /// </summary>
        bool CheckModuleCount(ClientModuleType clientType);
        List<IClientModule> FindAllClientModules(ClientModuleType type);
    }
}
