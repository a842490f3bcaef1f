/*
 * Holds the state of one ribbon item identified by a key. It raises PropertyChanged only when a
 * setting actually changes, so bound UI can follow. Enabled combines the item's own flag with a
 * permission flag. An indexer stores extra named status values and raises PropertyChanged with the
 * key as the property name.
 */
#region using directives

using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared.Interfaces;

#endregion

namespace Teldalia.Client.Shared.Generic
{
    public abstract class RibbonItemStatus<TItemKey> : IRibbonItem, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected TItemKey ribbonItemKey;

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// The chain fills in the defaults: enabled, then allowed and visible, all true.
        /// </summary>
        public RibbonItemStatus(TItemKey key)
            : this(key, true)
        { }
        public RibbonItemStatus(TItemKey key, bool enabled)
            : this(key, enabled, true, true)
        { }

        /// <summary>
        /// These initializers run before the constructor body, which then overwrites the three
        /// flags with its arguments.
        /// </summary>
        protected bool itemVisible = true;
        protected bool itemEnabled = true;
        protected bool isAllowed = true;
        protected Dictionary<string, object> dicAdvancedStatus = new Dictionary<string, object>();
        public RibbonItemStatus(TItemKey key, bool enabled, bool allowed, bool visible)
        {
            this.ribbonItemKey = key;
            this.itemEnabled = enabled;
            this.isAllowed = allowed;
            this.itemVisible = visible;
        }

        public TItemKey ItemKey
        {
            get
            {
                return this.ribbonItemKey;
            }
        }

        /// <summary>
        /// 当前菜单是否可用（与扩展属性相对应）。
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Both flags must be true. For example, itemEnabled true and isAllowed false gives
                // false. Setting Enabled to true while the item is not allowed still reads false,
                // and changing IsAllowed raises only "IsAllowed", not "Enabled".
                return isAllowed && itemEnabled;
            }
            set
            {
                // Compares against the item's own flag, not the combined value that the getter
                // returns.
                if (itemEnabled == value)
                {
                    return;
                }
                itemEnabled = value;
                OnPropertyChanged("Enabled");
            }
        }

        /// <summary>
        /// 当前项是否被允许激活（如客户端激活菜单时需要根据服务器端的权限进行判断）。
        /// </summary>
        public bool IsAllowed
        {
            get
            {
                return isAllowed;
            }
            set
            {
                if (isAllowed == value)
                {
                    return;
                }
                isAllowed = value;
                OnPropertyChanged("IsAllowed");
            }
        }

        public bool Visible
        {
            get
            {
                return itemVisible;
            }
            set
            {
                if (itemVisible == value)
                {
                    return;
                }
                itemVisible = value;
                OnPropertyChanged("Visible");
            }
        }

        public object this[string key]
        {
            get
            {
                // A missing key gives null instead of an exception, so a stored null and a missing
                // key look the same.
                if (!dicAdvancedStatus.ContainsKey(key))
                {
                    return null;
                }
                return dicAdvancedStatus[key];
            }
            set
            {
                // The == here compares object references. Two separately boxed equal values, such
                // as two boxed 5s, count as different, so the value is stored again and the event
                // fires again.
                if (dicAdvancedStatus.ContainsKey(key) && dicAdvancedStatus[key] == value)
                {
                    return;
                }
                dicAdvancedStatus[key] = value;
                OnPropertyChanged(key);
            }
        }
    }
}
