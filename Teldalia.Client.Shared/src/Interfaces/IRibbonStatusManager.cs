/*
 * Declares a manager that keeps ribbon statuses in a dictionary of lists keyed by module type.
 * Statuses are added by type, removed by type and module count, and looked up the same way, and a
 * change event is raised.
 */
using System.Collections.Generic;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IRibbonStatusManager<TModuleType>
    {
        IRibbonStatus GetRibbonStatus(TModuleType type, int moduleCount);
        List<IRibbonStatus> GetRibbonStatusList(TModuleType clientType);
        

        event Generic.RibbonStatusEventHandler<TModuleType> RibbonStatusChanged;
        IRibbonStatus AddClient(TModuleType clientType, IRibbonStatus ribbonStatus);
        void RemoveClient(TModuleType clientType, int moduleCount);

        Dictionary<TModuleType, List<IRibbonStatus>> ModuleStatuses { get; }
    }
}
