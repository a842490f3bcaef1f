/*
 * Relays data-change notifications: OnDataChanged passes the entity type and change arguments to
 * DataChanged subscribers, with this object as sender, and does nothing when none are attached.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data
{
    #region API classes
    public class EntityChangeSender : IDataChangeReceiver
    {
        public event EntityListChangeHandler DataChanged = null;

        public void OnDataChanged(Type entityType, EntityListChangedEventArgs e)
        {
            if (DataChanged != null)
                DataChanged(this, entityType, e);
        }
    }

    #endregion
}
