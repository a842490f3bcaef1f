using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// The ribbon items of one open module (ModuleCount tells it from other modules of its type);
    /// a change of any item's property is raised as ItemStatusChanged.
    /// </summary>
    public class RibbonStatus<TItemKey> : IRibbonStatus
    {
        public event RibbonItemStatusEventHandler ItemStatusChanged;

        private int moduleCount;
        private Dictionary<TItemKey, RibbonItemStatus<TItemKey>> items = new Dictionary<TItemKey, RibbonItemStatus<TItemKey>>();

        public RibbonStatus(int moduleCount)
        {
            this.moduleCount = moduleCount;
        }

        public int ModuleCount
        {
            get { return moduleCount; }
        }

        public Dictionary<TItemKey, RibbonItemStatus<TItemKey>> Items
        {
            get { return items; }
        }

        public RibbonItemStatus<TItemKey> AddItem(TItemKey key, RibbonItemType itemType)
        {
            RibbonItemStatus<TItemKey> item;
            switch (itemType)
            {
                case RibbonItemType.SubItem:
                    item = new SubItemStatus<TItemKey>(key);
                    break;
                case RibbonItemType.CheckItem:
                    item = new CheckItemStatus<TItemKey>(key);
                    break;
                default:
                    item = new ButtonItemStatus<TItemKey>(key);
                    break;
            }
            items[key] = item;
            item.PropertyChanged += Item_PropertyChanged;
            return item;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RibbonItemStatusEventHandler handler = ItemStatusChanged;
            if (handler != null)
            {
                handler(this, new RibbonItemStatusEventArgs(((RibbonItemStatus<TItemKey>)sender).ItemKey, e.PropertyName));
            }
        }
    }
}
