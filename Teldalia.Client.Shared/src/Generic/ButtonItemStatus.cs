/*
 * Ribbon button state with nothing added. Each constructor forwards to RibbonItemStatus, where
 * unspecified flags default to enabled, allowed and visible.
 */
#region using directives


#endregion

namespace Teldalia.Client.Shared.Generic
{
    public class ButtonItemStatus<TItemKey> : RibbonItemStatus<TItemKey>
    {
        public ButtonItemStatus(TItemKey key) : base(key) {
        }
        public ButtonItemStatus(TItemKey key, bool enabled) : base(key, enabled) {
        }
        public ButtonItemStatus(TItemKey key, bool enabled, bool allowed, bool visible) : base(key, enabled, allowed, visible) {
        }
    }

}
