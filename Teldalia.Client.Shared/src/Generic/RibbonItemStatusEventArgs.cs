using System;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// A property of one ribbon item status changed: the item's key and the property's name.
    /// </summary>
    public class RibbonItemStatusEventArgs : EventArgs
    {
        private object itemKey;
        private string propertyName;

        public RibbonItemStatusEventArgs(object itemKey, string propertyName)
        {
            this.itemKey = itemKey;
            this.propertyName = propertyName;
        }

        public object ItemKey { get { return itemKey; } }
        public string PropertyName { get { return propertyName; } }
    }
}
