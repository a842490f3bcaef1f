/*
 * Extends IBindingList for entity lists with switchable change notification and change tracking,
 * file persistence, lookup by ID, and add and remove hooks that can cancel.
 */
using System;
using System.ComponentModel;

using Teldalia.Common.Entities;

namespace Teldalia.Common.Generic
{
    public interface ISortedBindingList : IBindingList
    {
        bool ChangeNotificationEnabled { get; }
        void ClearChangeTrackingLists();
        void EnableChangeNotification(bool isEnabled);
        void EnableListChangeTracking(bool isEnabled);
        bool IsListChanged { get; }
        bool ListChangeTrackingEnabled { get; }
        void Load(string filename);
        void RemoveItems(EntityField entityField, object value);
        void Save(string filename);
        Type ListType { get; }
        TeldaliaBase FindEntityByID(int id);
        event CancelItemEventHandler BeforeAddItem;
        event CancelItemEventHandler BeforeRemoveItem;
    }
}
