using System.Collections.Generic;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// The ribbon statuses of the open modules, listed per module type. RibbonStatusChanged tells
    /// of a status added or removed, and of every item change of a status it holds.
    /// </summary>
    public class RibbonStatusManager<TModuleType> : IRibbonStatusManager<TModuleType>
    {
        readonly Dictionary<TModuleType, List<IRibbonStatus>> moduleStatuses = new Dictionary<TModuleType, List<IRibbonStatus>>();
        readonly Dictionary<IRibbonStatus, RibbonItemStatusEventHandler> itemHandlers = new Dictionary<IRibbonStatus, RibbonItemStatusEventHandler>();

        public event RibbonStatusEventHandler<TModuleType> RibbonStatusChanged;

        public Dictionary<TModuleType, List<IRibbonStatus>> ModuleStatuses { get { return moduleStatuses; } }

        public IRibbonStatus GetRibbonStatus(TModuleType type, int moduleCount)
        {
            List<IRibbonStatus> list;
            if (!moduleStatuses.TryGetValue(type, out list)) return null;
            return list.Find(s => s.ModuleCount == moduleCount);
        }

        public List<IRibbonStatus> GetRibbonStatusList(TModuleType clientType)
        {
            List<IRibbonStatus> list;
            return moduleStatuses.TryGetValue(clientType, out list) ? list : new List<IRibbonStatus>();
        }

        public IRibbonStatus AddClient(TModuleType clientType, IRibbonStatus ribbonStatus)
        {
            List<IRibbonStatus> list;
            if (!moduleStatuses.TryGetValue(clientType, out list)) moduleStatuses[clientType] = list = new List<IRibbonStatus>();
            list.Add(ribbonStatus);
            if (!itemHandlers.ContainsKey(ribbonStatus))
            {
                RibbonItemStatusEventHandler handler = delegate(object sender, RibbonItemStatusEventArgs e)
                {
                    OnRibbonStatusChanged(RibbonChangeType.Update, clientType, ribbonStatus, e.ChangedItemKey, e.ChangedPropertyName);
                };
                itemHandlers[ribbonStatus] = handler;
                ribbonStatus.ItemStatusChanged += handler;
            }
            OnRibbonStatusChanged(RibbonChangeType.Add, clientType, ribbonStatus, null, null);
            return ribbonStatus;
        }

        public void RemoveClient(TModuleType clientType, int moduleCount)
        {
            IRibbonStatus status = GetRibbonStatus(clientType, moduleCount);
            if (status == null) return;
            moduleStatuses[clientType].Remove(status);
            RibbonItemStatusEventHandler handler;
            if (itemHandlers.TryGetValue(status, out handler))
            {
                status.ItemStatusChanged -= handler;
                itemHandlers.Remove(status);
            }
            OnRibbonStatusChanged(RibbonChangeType.Remove, clientType, status, null, null);
        }

        void OnRibbonStatusChanged(RibbonChangeType type, TModuleType moduleType, IRibbonStatus status, object itemKey, string propertyName)
        {
            if (RibbonStatusChanged != null)
                RibbonStatusChanged(this, new RibbonStatusEventArgs<TModuleType>(type, moduleType, status, itemKey, propertyName));
        }
    }
}
