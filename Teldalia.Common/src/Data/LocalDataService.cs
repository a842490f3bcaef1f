/*
 * Serves entity lists read-only from the inherited store, which is keyed by entity Type; the only
 * data operations that work are reading a list and looking up an entity by enum type and ID. Every
 * write, query, refresh, transaction and change-receiver member throws NotSupportedException. A
 * lookup by EntityType enum maps the enum to a CLR type and calls the generic list getter through
 * reflection, and FindEntityByType searches that list. The class also holds the backing delegates
 * for the data-change, transaction, connection and mirroring events, which subclasses raise
 * through the protected On* methods.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using System.ComponentModel;
using Teldalia.Common.Generic;
using Microsoft.Win32;
using System.Web;
using Teldalia.Common.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Teldalia.Common.Data
{
    public abstract class LocalDataService : DataStoreBase, IDataService
    {
        /// <summary>
        /// Backing delegates for the explicit event accessors below; they are raised only through
        /// the matching protected On* methods.
        /// </summary>
        private EntityListChangeHandler _DataChanged;
        private TransactionEventHandler _TransactionBegin;
        private TransactionEventHandler _TransactionComplete;
        private EventHandler _ConnectionLost;
        private EventHandler _ConnectionRestored;
        private EventHandler _MainDatabaseMirroringError;
        private EventHandler _SubDatabaseMirroringError;

        /// <summary>
        /// Subclasses supply both managers; nothing in this class reads them.
        /// </summary>
        public abstract PermissionManager PermissionManager
        {
            get;
        }

        public abstract LicenseManager LicenseManager
        {
            get;
        }

        #region IDataService Members

        #region IDataStore Members

        /// <summary>
        /// Always true, which matches the write members below, since each of them throws
        /// NotSupportedException.
        /// </summary>
        public bool IsReadOnly
        {
            get { return true; }
        }

        public int AddEntity<T>(T entityToAdd) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        public void DeleteEntity<T>(int entityID) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        public void UpdateEntity<T>(T entityToUpdate) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        public void UpdateEntityField<T>(int entityID, EntityField field, object value) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Locks on the instance, the same monitor that the Synchronized event accessors take, so
        /// list reads and event subscription never run at the same time.
        /// </summary>
        public SortedBindingList<T> GetEntityList<T>() where T : TeldaliaBase
        {
            lock (this)
            {

                // The stored value must really be a SortedBindingList<T>, or this cast throws
                // InvalidCastException.
                if (this.ContainsKey(typeof(T)))
                    return (SortedBindingList<T>)this[typeof(T)];
                // When no list is stored for T, the caller gets a new empty list that is not added
                // to the store, so anything added to it is not kept for later calls.
                return new SortedBindingList<T>();
            }
        }

        /// <summary>
        /// Closes the generic GetEntityList over the type mapped from the enum and invokes it. For
        /// example, if the mapping returns type Foo, this runs GetEntityList&lt;Foo&gt;() and
        /// returns that list, or a new empty one when none is stored.
        /// </summary>
        public ISortedBindingList GetEntityListByType(Teldalia.Common.Entities.EntityType entityType)
        {

            Type t = TeldaliaSchema.GetEntityTypeByEnum(entityType);
            MethodInfo method = null;
            // The method is looked up by name on the runtime type, so a subclass's GetEntityList
            // is found through the inherited flags as well.
            method = this.GetType().GetMethod("GetEntityList", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            MethodInfo generic = method.MakeGenericMethod(t);
            // GetEntityList has no parameters, so null is passed as the argument array; because of
            // the "as" cast, a result that is not an ISortedBindingList comes back as null.
            return generic.Invoke(this, null) as ISortedBindingList;

        }

        public TableDataset GetDatasetFromDB(string sql)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This is the only ID lookup here that works. It searches the list that
        /// GetEntityListByType returns, so for a type with no stored list it searches an empty
        /// list.
        /// </summary>
        public TeldaliaBase FindEntityByType(EntityType entityType, int id)
        {
            ISortedBindingList entityList = GetEntityListByType(entityType);
            return entityList.FindEntityByID(id);
        }

        /// <summary>
        /// The generic lookups throw, so callers must go through FindEntityByType with the enum.
        /// </summary>
        public T FindEntityByID<T>(int id) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }
        public T FindEntityInDB<T>(int id) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        public T FindEntity<T>(string propertyName, object criteria) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        public void DeleteEntity<T>(int entityID, bool useCascadingDeletes) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        public CacheDataset GetDataDictionary(bool includeStateData)
        {
            throw new NotSupportedException();
        }

        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField, int? pageSize, int? pageIndex, out int totalCount, out int maxID, ref object[] joinedLists) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }
        public bool IsPermittedEntity(TeldaliaBase entity, int userID)
        {
            throw new NotSupportedException();
        }
        public void RefreshChanges()
        {
            throw new NotSupportedException();
        }
        public void RefreshChanges(Predicate<TeldaliaBase> criteriaUpdateCustomFieldMethod)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region ITransactionalDataStore Members
        public int AddEntity<T>(T entityToAdd, int transID) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }
        public void DeleteEntity<T>(int entityID, int transID) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }
        public void UpdateEntity<T>(T entityToUpdate, int transID) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }
        public void UpdateEntityField<T>(int entityID, EntityField field, object value, int transID) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }
        public void DeleteEntity<T>(int entityID, int transID, bool useCascadingDeletion) where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }
        #endregion

        #region IDataChangeNotification Members
        /// <summary>
        /// Add and remove are marked Synchronized, so on this instance method they lock on the
        /// object itself and concurrent subscribers do not lose each other's changes to the
        /// delegate.
        /// </summary>
        public event EntityListChangeHandler DataChanged
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _DataChanged += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _DataChanged -= value; }
        }

        /// <summary>
        /// Passes this as the sender and adds the entity type, so a handler shared by several
        /// stores can tell which list changed.
        /// </summary>
        protected void OnDataChanged(Type entityType, EntityListChangedEventArgs e)
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot leave a null to invoke.
            EntityListChangeHandler handler = _DataChanged;
            if (handler != null)
                handler(this, entityType, e);
        }
        public IDataChangeReceiver GetDataChangeByEntity<T>() where T : TeldaliaBase
        {
            throw new NotSupportedException();
        }

        public IDataChangeReceiver GetDataChangeByEntity(Type entityType)
        {
            throw new NotSupportedException();

        }
        #endregion

        #region ITransactionDataStore Memebers

        /// <summary>
        /// Transactions cannot be started here, so no commit or rollback ID can exist for this
        /// store.
        /// </summary>
        public int BeginTransaction()
        {
            throw new NotSupportedException();
        }

        public void CommitTransaction(int transID)
        {
            throw new NotSupportedException();
        }

        public void RollbackTransaction(int transID)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region ITransactionable Members
        public event TransactionEventHandler TransactionBegin
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _TransactionBegin += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _TransactionBegin -= value; }
        }

        /// <summary>
        /// Sender is always this store, whereas the connection and mirroring raisers below take the
        /// sender from the caller.
        /// </summary>
        protected void OnTransactionBegin(TransactionEventArgs e)
        {
            if (_TransactionBegin != null)
                _TransactionBegin(this, e);
        }

        public event TransactionEventHandler TransactionComplete
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _TransactionComplete += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _TransactionComplete -= value; }
        }

        protected void OnTransactionComplete(TransactionEventArgs e)
        {
            if (_TransactionComplete != null)
                _TransactionComplete(this, e);
        }

        #endregion

        #region ITransactionNotification Member
        public event EventHandler ConnectionLost
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _ConnectionLost += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _ConnectionLost -= value; }
        }

        public event EventHandler ConnectionRestored
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _ConnectionRestored += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _ConnectionRestored -= value; }
        }

        public event EventHandler MainDatabaseMirroringError
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _MainDatabaseMirroringError += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _MainDatabaseMirroringError -= value; }
        }

        public event EventHandler SubDatabaseMirroringError
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { _SubDatabaseMirroringError += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { _SubDatabaseMirroringError -= value; }
        }

        /// <summary>
        /// The caller supplies the sender, so a subclass can forward an event from its own
        /// connection object unchanged.
        /// </summary>
        protected void OnConnectionLost(object sender, EventArgs e)
        {
            if (_ConnectionLost != null)
                _ConnectionLost(sender, e);
        }

        protected void OnConnectionRestored(object sender, EventArgs e)
        {
            if (_ConnectionRestored != null)
                _ConnectionRestored(sender, e);
        }

        protected void OnMainDatabaseMirroringError(object sender, EventArgs e)
        {
            if (_MainDatabaseMirroringError != null)
                _MainDatabaseMirroringError(sender, e);
        }

        /// <summary>
        /// Same pattern as the main-database raiser, but kept on its own delegate so subscribers
        /// can tell the two databases apart.
        /// </summary>
        protected void OnSubDatabaseMirroringError(object sender, EventArgs e)
        {
            if (_SubDatabaseMirroringError != null)
                _SubDatabaseMirroringError(sender, e);
        }
        #endregion
        #endregion
    }
}
