namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// Status of a ribbon item that opens a sub menu (the layout list); its extra state, such as
    /// "CurrentLayout", goes through the indexer.
    /// </summary>
    public class SubItemStatus<TItemKey> : RibbonItemStatus<TItemKey>
    {
        public SubItemStatus(TItemKey key) : base(key) { }
        public SubItemStatus(TItemKey key, bool enabled) : base(key, enabled) { }
        public SubItemStatus(TItemKey key, bool enabled, bool allowed, bool visible) : base(key, enabled, allowed, visible) { }
    }
}
