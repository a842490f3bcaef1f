using System.ComponentModel;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// CancelItemEventArgs
    /// </summary>
    public class CancelItemEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Holds the item the event is about. It is set only through the constructor, so handlers
        /// can read it but not replace it.
        /// </summary>
        private object _item;


        /// <summary>
        /// init an instance of CancelItemEventArgs
        /// </summary>
        public CancelItemEventArgs()
        { 
        }

        /// <summary>
        /// init an instance of CancelItemEventArgs with item
        /// </summary>
        /// <param name="item">item</param>
        public CancelItemEventArgs(object item)
            : this(item, false)
        {
        }

        /// <summary>
        /// init an instance of CancelItemEventArgs with item
        /// </summary>
        /// <param name="item">item</param>
        /// <param name="cancel">cancel</param>
        public CancelItemEventArgs(object item, bool cancel)
            : base(cancel)
        {
            // The cancel flag starts from the value given here. Handlers can still change it
            // through Cancel.
            this._item = item;
        }

        /// <summary>
        /// get item
        /// </summary>
        public object Item
        {
            get
            {
                return this._item;
            }
        }
    }
}
