using System;
using System.Collections.Generic;

using Teldalia.Common.Client;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void ViewListChangedEventHandler(object sender, ViewListChangedEventArgs e);

    /// <summary>
    /// EventArgs class that contains user data list information after a data list changed (inserted,deleted,etc.)
    /// </summary>
    public class ViewListChangedEventArgs : EventArgs
    {
        private TeldaliaViewType teldaliaViewType;
        private DataModel.ViewChangedType viewChangedType;
        /// <summary>
        /// This is null when the two-argument constructor is used.
        /// </summary>
        private List<object> changedItems;

        /// <summary>
        /// Initializes a new instance of the ViewListChangedEventArgs class
        /// </summary>
        /// <param name="viewType">Teldalia view of this collection</param>
        /// <param name="changedType">DataModel.ViewChangedType after list has changed</param>
        public ViewListChangedEventArgs(TeldaliaViewType viewType, DataModel.ViewChangedType changedType)
            : this(viewType, changedType, null)
        {

        }

        /// <summary>
        /// Initializes a new instance of the ViewListChangedEventArgs class
        /// </summary>
        /// <param name="viewType">Teldalia view of this collection</param>
        /// <param name="changedType">DataModel.ViewChangedType after list has changed</param>
        /// <param name="items">Changed items</param>
        public ViewListChangedEventArgs(TeldaliaViewType viewType, DataModel.ViewChangedType changedType, List<object> items)
        {
            this.teldaliaViewType = viewType;
            this.viewChangedType = changedType;
            // The list is kept by reference, so later changes by the caller show through
            // ChangedItems.
            this.changedItems = items;
        }

        /// <summary>
        /// Gets TeldaliaViewType of this collection
        /// </summary>
        public TeldaliaViewType ViewType
        {
            get { return this.teldaliaViewType; }
        }

        /// <summary>
        /// Gets true if data changed item has been changed i.e. report has become available
        /// </summary>
        public bool IsChangedStatusData
        {
            // Only ChangedStatusData gives true. The change type is not exposed in any other way.
            get { return (this.viewChangedType == DataModel.ViewChangedType.ChangedStatusData); }
        }

        /// <summary>
        /// Gets the items that have changed
        /// </summary>
        public List<object> ChangedItems
        {
            // May be null, so check before enumerating.
            get { return changedItems; }
        }
    }
}
