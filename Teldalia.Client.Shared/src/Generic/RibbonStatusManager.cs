using System.Collections.Generic;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// The ribbon statuses of every open module, listed per module type; raises RibbonStatusChanged
    /// when a status is added or removed and when an item of one changes.
    /// </summary>
    public class RibbonStatusManager<TModuleType> : IRibbonStatusManager<TModuleType>
    {
        public event RibbonStatusEventHandler<TModuleType> RibbonStatusChanged;

        private Dictionary<TModuleType, List<IRibbonStatus>> moduleStatuses = new Dictionary<TModuleType, List<IRibbonStatus>>();
        private Dictionary<IRibbonStatus, RibbonItemStatusEventHandler> itemHandlers = new Dictionary<IRibbonStatus, RibbonItemStatusEventHandler>();

        public Dictionary<TModuleType, List<IRibbonStatus>> ModuleStatuses
        {
            get { return moduleStatuses; }
        }

        public IRibbonStatus GetRibbonStatus(TModuleType type, int moduleCount)
        {
            List<IRibbonStatus> list;
            if (!moduleStatuses.TryGetValue(type, out list))
            {
                return null;
            }
            return list.Find(status => status.ModuleCount == moduleCount);
        }

        public List<IRibbonStatus> GetRibbonStatusList(TModuleType clientType)
        {
            List<IRibbonStatus> list;
            return moduleStatuses.TryGetValue(clientType, out list) ? list : new List<IRibbonStatus>();
        }

        public IRibbonStatus AddClient(TModuleType clientType, IRibbonStatus ribbonStatus)
        {
            List<IRibbonStatus> list;
            if (!moduleStatuses.TryGetValue(clientType, out list))
            {
                list = new List<IRibbonStatus>();
                moduleStatuses.Add(clientType, list);
            }
            list.Add(ribbonStatus);

            RibbonItemStatusEventHandler handler = delegate(object sender, RibbonItemStatusEventArgs e)
            {
                OnRibbonStatusChanged(new RibbonStatusEventArgs<TModuleType>(RibbonChangeType.Update, clientType, ribbonStatus, e.ItemKey, e.PropertyName));
            };
            itemHandlers[ribbonStatus] = handler;
            ribbonStatus.ItemStatusChanged += handler;

            OnRibbonStatusChanged(new RibbonStatusEventArgs<TModuleType>(RibbonChangeType.Add, clientType, ribbonStatus));
            return ribbonStatus;
        }

        public void RemoveClient(TModuleType clientType, int moduleCount)
        {
            IRibbonStatus status = GetRibbonStatus(clientType, moduleCount);
            if (status == null)
            {
                return;
            }
            moduleStatuses[clientType].Remove(status);

            RibbonItemStatusEventHandler handler;
            if (itemHandlers.TryGetValue(status, out handler))
            {
                status.ItemStatusChanged -= handler;
                itemHandlers.Remove(status);
            }

            OnRibbonStatusChanged(new RibbonStatusEventArgs<TModuleType>(RibbonChangeType.Remove, clientType, status));
        }

        private void OnRibbonStatusChanged(RibbonStatusEventArgs<TModuleType> e)
        {
            RibbonStatusEventHandler<TModuleType> handler = RibbonStatusChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
