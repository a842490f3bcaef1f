namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// The status of a ribbon sub item (a drop-down such as the layout list); what it shows goes
    /// in the base's keyed values (e.g. "CurrentLayout").
    /// </summary>
    public class SubItemStatus<TItemKey> : RibbonItemStatus<TItemKey>
    {
        public SubItemStatus(TItemKey key) : base(key) { }
        public SubItemStatus(TItemKey key, bool enabled) : base(key, enabled) { }
        public SubItemStatus(TItemKey key, bool enabled, bool allowed, bool visible) : base(key, enabled, allowed, visible) { }
    }
}
