using System;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// A module's ribbon status was added or removed, or one of its items changed (Update, with the
    /// item's key and property name).
    /// </summary>
    public class RibbonStatusEventArgs<TModuleType> : EventArgs
    {
        private RibbonChangeType changedType;
        private TModuleType moduleType;
        private IRibbonStatus changedStatus;
        private object changedItemKey;
        private string changedPropertyName;

        public RibbonStatusEventArgs(RibbonChangeType changedType, TModuleType moduleType, IRibbonStatus changedStatus)
            : this(changedType, moduleType, changedStatus, null, null)
        {
        }

        public RibbonStatusEventArgs(RibbonChangeType changedType, TModuleType moduleType, IRibbonStatus changedStatus, object changedItemKey, string changedPropertyName)
        {
            this.changedType = changedType;
            this.moduleType = moduleType;
            this.changedStatus = changedStatus;
            this.changedItemKey = changedItemKey;
            this.changedPropertyName = changedPropertyName;
        }

        public RibbonChangeType ChangedType { get { return changedType; } }
        public TModuleType ModuleType { get { return moduleType; } }
        public IRibbonStatus ChangedStatus { get { return changedStatus; } }
        public object ChangedItemKey { get { return changedItemKey; } }
        public string ChangedPropertyName { get { return changedPropertyName; } }
    }
}
