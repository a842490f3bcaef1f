using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// The ribbon state of one module (ModuleCount tells it from other modules of its type): one
    /// status per ribbon item. A change of any item's property raises ItemStatusChanged.
    /// </summary>
    public class RibbonStatus<TItemKey> : IRibbonStatus
    {
        readonly Dictionary<TItemKey, RibbonItemStatus<TItemKey>> items = new Dictionary<TItemKey, RibbonItemStatus<TItemKey>>();

        public event RibbonItemStatusEventHandler ItemStatusChanged;

        public RibbonStatus(int moduleCount)
        {
            ModuleCount = moduleCount;
        }

        public int ModuleCount { get; private set; }

        public Dictionary<TItemKey, RibbonItemStatus<TItemKey>> Items { get { return items; } }

        public RibbonItemStatus<TItemKey> AddItem(TItemKey key, RibbonItemType type)
        {
            RibbonItemStatus<TItemKey> item;
            switch (type)
            {
                case RibbonItemType.CheckItem: item = new CheckItemStatus<TItemKey>(key); break;
                case RibbonItemType.SubItem: item = new SubItemStatus<TItemKey>(key); break;
                default: item = new ButtonItemStatus<TItemKey>(key); break;
            }
            items[key] = item;
            item.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                if (ItemStatusChanged != null) ItemStatusChanged(this, new RibbonItemStatusEventArgs(key, e.PropertyName));
            };
            return item;
        }
    }
}
