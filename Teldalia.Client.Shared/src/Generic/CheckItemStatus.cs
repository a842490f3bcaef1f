/*
 * Ribbon check item state that adds a Checked flag, which starts false, to the shared enabled,
 * allowed and visible flags.
 */
#region using directives


#endregion

namespace Teldalia.Client.Shared.Generic
{
    public class CheckItemStatus<TItemKey> : RibbonItemStatus<TItemKey>
    {
        public CheckItemStatus(TItemKey key) : base(key) { }
        public CheckItemStatus(TItemKey key, bool enabled) : base(key, enabled) { }
        public CheckItemStatus(TItemKey key, bool enabled, bool allowed, bool visible) : base(key, enabled, allowed, visible) { }

        private bool itemChecked;
        public bool Checked
        {
            get
            {
                return itemChecked;
            }
            set
            {
                // Assigning the current value is ignored, so PropertyChanged("Checked") fires only
                // on a real change.
                if (itemChecked == value)
                {
                    return;
                }
                itemChecked = value;
                OnPropertyChanged("Checked");
            }
        }
    }
}
