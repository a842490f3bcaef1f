using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// Base of the product's binding lists: a BindingList whose removals go through one
    /// overridable method that can remove an item without raising ListChanged.
    /// </summary>
    [Serializable]
    public class BindingListBase<T> : BindingList<T>
    {
        public BindingListBase()
        {
        }

        public BindingListBase(IList<T> list) : base(list)
        {
        }

        protected override void RemoveItem(int index)
        {
            RemoveItemCore(index, false);
        }

        /// <summary>
        /// Removes the item at index; with ignoreEvent no ListChanged event is raised for it.
        /// </summary>
        protected virtual void RemoveItemCore(int index, bool ignoreEvent)
        {
            if (!ignoreEvent)
            {
                base.RemoveItem(index);
                return;
            }

            bool raise = this.RaiseListChangedEvents;
            this.RaiseListChangedEvents = false;
            try
            {
                base.RemoveItem(index);
            }
            finally
            {
                this.RaiseListChangedEvents = raise;
            }
        }

        /// <summary>
        /// Turns change notification of the items on or off; derived lists hook their items'
        /// events, the base list keeps no item handlers of its own.
        /// </summary>
        public virtual void EnableChangeNotification(bool isEnabled)
        {
        }
    }
}
