using System;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// A change of one item of a ribbon status: its key and the property that changed.
    /// </summary>
    public class RibbonItemStatusEventArgs : EventArgs
    {
        public RibbonItemStatusEventArgs(object changedItemKey, string changedPropertyName)
        {
            ChangedItemKey = changedItemKey;
            ChangedPropertyName = changedPropertyName;
        }

        public object ChangedItemKey { get; private set; }
        public string ChangedPropertyName { get; private set; }
    }

    /// <summary>
    /// A change in a ribbon status manager: a module's status added or removed, or one item of it
    /// updated (ChangedItemKey and ChangedPropertyName then name the item and its property).
    /// </summary>
    public class RibbonStatusEventArgs<TModuleType> : EventArgs
    {
        public RibbonStatusEventArgs(RibbonChangeType changedType, TModuleType moduleType, IRibbonStatus changedStatus, object changedItemKey, string changedPropertyName)
        {
            ChangedType = changedType;
            ModuleType = moduleType;
            ChangedStatus = changedStatus;
            ChangedItemKey = changedItemKey;
            ChangedPropertyName = changedPropertyName;
        }

        public RibbonChangeType ChangedType { get; private set; }
        public TModuleType ModuleType { get; private set; }
        public IRibbonStatus ChangedStatus { get; private set; }
        public object ChangedItemKey { get; private set; }
        public string ChangedPropertyName { get; private set; }
    }
}
