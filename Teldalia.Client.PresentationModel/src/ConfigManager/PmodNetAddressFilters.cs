/*
 * Holds the editing state behind a page where a user or role gets an ordered list of network
 * address filters. Load fills a working list with clones of that entity's filters from the global
 * cached list. A ListChanged handler then keeps each filter's Order numbered and reports every
 * edit. SaveChanges writes the working list in a transaction and rebuilds it from the global list,
 * while CancelChanges only rebuilds it. IsAddressAllowed checks the working list, unsaved edits
 * included, with the highest Order first.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// A PresentationModel implementation that takes care of all NetAddressFilter operation
    /// </summary>
    public class PmodNetAddressFilters : PmodPageBase,IEditableItem
    {
        /// <summary>
        /// Working copy that the grid edits. It stays null until the first Load, so the members
        /// that enumerate it need Load to have run first.
        /// </summary>
        private SortedBindingList<NetAddressFilter> customNetAddressFilters;

        /// <summary>
        /// Raised when the changes are saved sucessfully
        /// </summary>
        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;
            SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when the changes are cancell successfully
        /// </summary>
        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;
            CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when the CustomNetAddressFilters property value is changed
        /// </summary>
        public event EventHandler CustomNetAddressFiltersChanged;
        /// <summary>
        /// This event fires only when the list is rebuilt after a save or cancel; Load passes false
        /// and does not raise it.
        /// </summary>
        private void OnCustomNetAddressFiltersChanged()
        {
            if (CustomNetAddressFiltersChanged == null)
                return;
            CustomNetAddressFiltersChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="model">the parent pmod of this instance</param>
        public PmodNetAddressFilters(PmodConfigManager model) : base(model)
        {
        }

        /// <summary>
        /// To be binded to a DataGridView on the UserContol. User can edit this list, and changes are effective after call SaveChanges method.
        /// </summary>
        public SortedBindingList<NetAddressFilter> CustomNetAddressFilters
        {
            get { return customNetAddressFilters; }
        }

        /// <summary>
        /// to be binded to a toolStripButton.Enabled property on the UserControl.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                // A list that has not been built yet reports no unsaved changes.
                if (customNetAddressFilters != null && customNetAddressFilters.IsListChanged)
                    return true;
                return false;
            }
        }

        // NetAddressFilters in Global scope
        protected SortedBindingList<NetAddressFilter> NetAddressFilters
        {
            // This is the cached list of filters for every user and role; the working list is
            // filtered from it.
            get { return DataModel.GetEntityList<NetAddressFilter>(); }
        }

        /// <summary>
        /// Rebuilds the editable list for an agent or participant from the global filter list. The
        /// entity must not be null, or reading EntityType throws; Load passes null when objParam is
        /// not a TeldaliaBase.
        /// </summary>
        private void MakeCustomNetAddressFilters(TeldaliaBase entity, bool raiseEvent)
        {
            customNetAddressFilters = new SortedBindingList<NetAddressFilter>();

            // Any entity type other than User or Role leaves collection null. The early return
            // then leaves an empty list with no tracking, no handler and no event.
            SortedBindingList<NetAddressFilter> collection = null;
            //filter the customNetAddressFilters based on entity type
            switch (entity.EntityType)
            {
                case EntityType.User:
                    collection = NetAddressFilters.Filter(EntityField.NetAddressFilter_UserID, entity.ID);
                    break;
                case EntityType.Role:
                    collection = NetAddressFilters.Filter(EntityField.NetAddressFilter_RoleID, entity.ID);
                    break;
            }

            if (collection == null) return;

            foreach (NetAddressFilter filter in collection)
            {
                // The list takes clones, so grid edits do not touch the global cached entries
                // until SaveChanges writes them.
                customNetAddressFilters.Add(filter.Clone());
            }
            // Notification, tracking and the handler are switched on only after filling. The
            // loaded rows therefore skip the ItemAdded renumbering, and the handler never sees
            // those adds.
            customNetAddressFilters.EnableChangeNotification(true);
            customNetAddressFilters.EnableListChangeTracking(true);
            customNetAddressFilters.ListChanged += customNetAddressFilters_ListChanged;

            if (raiseEvent)
                OnCustomNetAddressFiltersChanged();
        }

        /// <summary>
        /// Implemented from PmodPageBase. Initializes this instance.
        /// </summary>
        protected override void InitPmod()
        {
            InitNetAddressFilters();
        }

        private void InitNetAddressFilters()
        {
            // The global list also gets notification and change tracking switched on.
            NetAddressFilters.EnableChangeNotification(true);
            NetAddressFilters.EnableListChangeTracking(true);
        }

        private int GetNextFilterOrder()
        {
            // This returns the highest Order plus one, and 1 for an empty list. For example,
            // orders 2 and 5 give 6. Orders of zero or below never raise the base above 0.
            int ret = 0;
            foreach (NetAddressFilter filter in customNetAddressFilters)
            {
                if (filter.Order > ret)
                    ret = filter.Order;
            }
            return ++ret;
        }

        protected void AdjustFilterOrders()
        {
            //filters need sort by Order
            //then adjust (1,2,3,n)

            int order = 1;

            // The filters are sorted by Order in a second list and numbered in that sequence, so
            // orders 1,3,4 left after a delete become 1,2,3. All new values are positive, so the
            // handler's Order branch leaves them as they are.
            SortedBindingList<NetAddressFilter> newCol = new SortedBindingList<NetAddressFilter>(customNetAddressFilters);
            foreach (NetAddressFilter filter in newCol.Sort(EntityField.NetAddressFilter_Order, ListSortDirection.Ascending))
                filter.Order = order++;
        }

        protected NetAddressFilter GetFilterItemByOrder(int order)
        {
            // This returns the first filter with that Order, or null when none has it.
            foreach (NetAddressFilter item in customNetAddressFilters)
            {
                if (item.Order == order)
                    return item;
            }

            return null;
        }

        /// <summary>
        /// This UserControl calls this method when users click on save button. 
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                // in case the optimistic locking fail on sertver side for global cached filter
                using (TransactionTask ts = new TransactionTask(DataModel))
                {
                    // Notification is off while each filter is stamped with the selected entity's
                    // ID. Otherwise every stamp would fire the ListChanged handler and
                    // OnEditableDataChanged.
                    customNetAddressFilters.EnableChangeNotification(false);
                    foreach (NetAddressFilter filter in customNetAddressFilters)
                    {
                        filter.SetRelatedEntityID(selectedEntity as TeldaliaBase);
                    }

                    customNetAddressFilters.EnableChangeNotification(true);

                    // Only the working list is saved and committed here. Clones in it that were
                    // changed or added are written back inside the same transaction.
                    ts.SaveEntityList<NetAddressFilter>(customNetAddressFilters);
                    ts.Commit();
                }

                // A rebuild with raiseEvent true hands the grid fresh clones and resets change
                // tracking. After a failure the catch skips this step, so the user's edits stay in
                // the grid.
                MakeCustomNetAddressFilters((SelectedEntity as TeldaliaBase), true);

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when save changes. the error is {0}", ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        /// <summary>
        /// This UserControl calls this method when users click on cancel button. 
        /// </summary>
        public void CancelChanges()
        {
            // Edits are dropped by rebuilding from the global list, which has not been changed.
            MakeCustomNetAddressFilters((SelectedEntity as TeldaliaBase), true);

            OnCancelChangesFinished();
        }

        public void Load(object objParam)
        {
            // The list is built from objParam before SelectedEntity is set. SaveChanges and
            // CancelChanges later rebuild from that stored entity.
            MakeCustomNetAddressFilters((objParam as TeldaliaBase), false);

            SelectedEntity = objParam;
        }

        public bool IsSaveOK()
        {
            // The check stops at the first invalid filter, so only that filter's errors are
            // reported.
            foreach (NetAddressFilter item in customNetAddressFilters)
            {
                if (!IsSaveOK(item))
                    return false;
            }

            return true;
        }

        public bool IsSaveOK(NetAddressFilter item)
        {
            // Errors are collected so that all the problems of one filter reach OnValidationError
            // in a single call.
            List<ValidationError> errors = new List<ValidationError>();
            IPAddress tIP;
            // A begin address is required and must parse as an IP address.
            if (string.IsNullOrEmpty(item.BeginAddress))
            {
                errors.Add(new ValidationError(EntityField.NetAddressFilter_BeginAddress, Resources.MsgBeginAddressEmpty));
            }
            else
            {
                tIP = IPAddress.None;
                if (!IPAddress.TryParse(item.BeginAddress, out tIP))
                {
                    errors.Add(new ValidationError(EntityField.NetAddressFilter_BeginAddress, Resources.MsgInvalidBeginAddress));
                }
            }

            // An end address is optional. If it parses, it is compared with the begin address
            // through CompareAddress, and a negative result is reported as MsgEndAddressSmaller.
            if (!string.IsNullOrEmpty(item.EndAddress))
            {
                tIP = IPAddress.None;
                if (!IPAddress.TryParse(item.EndAddress, out tIP))
                {
                    errors.Add(new ValidationError(EntityField.NetAddressFilter_EndAddress, Resources.MsgInvalidEndAddress));
                }
                else if (NetAddressFilter.CompareAddress(item.BeginAddress,item.EndAddress) < 0)
                {
                    errors.Add(new ValidationError(EntityField.NetAddressFilter_EndAddress, Resources.MsgEndAddressSmaller));
                }
            }

            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Implemented fram IDisposable
        /// </summary>
        public override void Dispose()
        {
        }


        #region Methods for the 'Move up' and 'Move down' buttons

        public void MoveOrderToUp(NetAddressFilter item)
        {
            // Moving up swaps Order values with the filter one above. For example, item 2 with
            // neighbour 3 becomes 3 and the neighbour becomes 2, which gives the item earlier
            // precedence in IsAddressAllowed. With no neighbour nothing changes.
            NetAddressFilter targetFilter = GetFilterItemByOrder(item.Order + 1);
            if (targetFilter == null)
                return;

            targetFilter.Order = item.Order;
            item.Order++;
        }

        public void MoveOrderToDown(NetAddressFilter item)
        {
            // Moving down swaps with the filter one below. An item at Order 1 has no filter at 0,
            // so it stays where it is.
            NetAddressFilter targetFilter = GetFilterItemByOrder(item.Order - 1);
            if (targetFilter == null)
                return;

            targetFilter.Order = item.Order;
            item.Order--;
        }

        #endregion

        /// <summary>
        /// Determines whether [is address allowed] [the specified address].
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>
        ///   <c>true</c> if [is address allowed] [the specified address]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsAddressAllowed(string address)
        {
            // With no filters, every address is allowed.
            if (customNetAddressFilters.Count <= 0)
                return true;

            SortedBindingList<NetAddressFilter> newCol = new SortedBindingList<NetAddressFilter>(customNetAddressFilters);

            #region Descending foreach loop

            // The highest Order is checked first, and the first filter containing the address
            // decides. For example, if a Deny at order 2 and an Allow at order 1 both contain it,
            // the result is false.
            foreach (NetAddressFilter filter in newCol.Sort(EntityField.NetAddressFilter_Order, ListSortDirection.Descending))
            {
                if (!filter.Contain(address)) continue;

                return filter.FilterMethod == FilterMethodType.Allow;
            }

            #endregion

            // When filters exist but none contains the address, the address is denied.
            return false;
        }

        #region Object change tracking

        private void customNetAddressFilters_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    if (e.PropertyDescriptor != null)
                    {
                        if (e.PropertyDescriptor.Name == Utilities.GetPropertyNameFromEntityField(EntityField.NetAddressFilter_Order))
                        {
                            // An Order edited to zero or less is replaced with the next free
                            // number. This keeps every order positive for the move and sort logic.
                            if (customNetAddressFilters[e.NewIndex].Order <= 0)
                                customNetAddressFilters[e.NewIndex].Order = GetNextFilterOrder();
                        }
                        else if (e.PropertyDescriptor.Name == Utilities.GetPropertyNameFromEntityField(EntityField.NetAddressFilter_BeginAddress))
                        {
                            // Entering a begin address while the end is empty copies it to the
                            // end, so the row covers a single address.
                            if (string.IsNullOrEmpty(customNetAddressFilters[e.NewIndex].EndAddress))
                                customNetAddressFilters[e.NewIndex].EndAddress = customNetAddressFilters[e.NewIndex].BeginAddress;
                        }
                    }
                    break;
                case ListChangedType.ItemAdded:
                    // A new row is numbered after the current maximum, which places it at the
                    // highest precedence.
                    customNetAddressFilters[e.NewIndex].Order = GetNextFilterOrder();
                    break;
                case ListChangedType.ItemDeleted:
                    // Deleting a row renumbers the remaining rows to close the gap, so that
                    // MoveOrderToUp and MoveOrderToDown find adjacent neighbours.
                    AdjustFilterOrders();
                    break;
            }

            // Every list change is reported here, including the nested ItemChanged events raised
            // by the order assignments above.
            OnEditableDataChanged();
        }

        #endregion
    }
}
