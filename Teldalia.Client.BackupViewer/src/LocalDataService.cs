/*
 * Provides an in-memory IDataService for the backup viewer with no server behind it. The overloads
 * without a transaction ID forward to their transactional counterparts with an ID of 0. Every
 * transactional method, including commit and rollback, treats an ID of zero or less as the direct,
 * non-transactional path. BeginTransaction hands out 0, so callers that follow the begin/commit
 * pattern stay on that path. AddEntity produces IDs per entity type from counters kept in
 * dicCounter. GetDataChangeByEntity keeps one shared change sender per entity type in
 * changeSenders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System.Runtime.CompilerServices;

namespace Teldalia.Client.BackupViewer
{
    public class LocalDataService:IDataService
    {
        #region IDataService Members

        public event EventHandler ConnectionLost;

        public event EventHandler ConnectionRestored;

        public event EventHandler MainDatabaseMirroringError;

        public event EventHandler SubDatabaseMirroringError;

        #endregion

        #region IDataStore Members

        /// <summary>
        /// Always false, so the service reports itself as writable.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        #region AddEntity Method overloads

        /// <summary>
        /// Adds outside any transaction by passing transID 0, which makes the transactional
        /// overload allocate a new per-type ID.
        /// </summary>
        public int AddEntity<T>(T entityToAdd) where T : TeldaliaBase
        {
            return this.AddEntity<T>(entityToAdd, 0);
        }

        #endregion

        #region DeleteEntity Method overloads
        /// <summary>
        /// Forwards with transID 0 so the delete takes the non-transactional branch.
        /// </summary>
        public void DeleteEntity<T>(int entityID) where T : TeldaliaBase
        {
            this.DeleteEntity<T>(entityID, 0);
        }

        /// <summary>
        /// Same as the overload above, but also passes the cascade flag through to the
        /// transactional overload.
        /// </summary>
        public void DeleteEntity<T>(int entityID, bool useCascadingDeletes) where T : TeldaliaBase
        {
            this.DeleteEntity<T>(entityID, 0, useCascadingDeletes);
        }
        #endregion

        #region UpdateEntity Method overloads
        /// <summary>
        /// Forwards with transID 0 so the update takes the non-transactional branch.
        /// </summary>
        public void UpdateEntity<T>(T entityToUpdate) where T : TeldaliaBase
        {
            this.UpdateEntity<T>(entityToUpdate, 0);
        }

        #endregion

        #region UpdateEntityField Method overloads
        /// <summary>
        /// Forwards the field, value and transID 0 to the transactional overload.
        /// </summary>
        public void UpdateEntityField<T>(int entityID, EntityField field, object value) where T : TeldaliaBase
        {
            this.UpdateEntityField<T>(entityID, field, value, 0);
        }
        #endregion

        /// <summary>
        /// Builds a fresh, empty list on every call, so callers never share one list instance.
        /// Entities passed to AddEntity do not appear in it, because AddEntity keeps only counters.
        /// </summary>
        public SortedBindingList<T> GetEntityList<T>() where T : TeldaliaBase
        {
            return new SortedBindingList<T>();
        }

        public ISortedBindingList GetEntityListByType(EntityType entityType)
        {
            throw new NotImplementedException();
        }


        #region GetDatasetFromDB Method overloads
        public TableDataset GetDatasetFromDB(string sql)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region FindEntityByID Method overloads
        public T FindEntityByID<T>(int id) where T : TeldaliaBase
        {
            throw new NotImplementedException();
        }

        public TeldaliaBase FindEntityByType(EntityType entityType, int id)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region FindEntityInDB Method overloads

        public T FindEntityInDB<T>(int id) where T : TeldaliaBase
        {
            throw new NotImplementedException();
        }
        #endregion

        #region FindEntity Method overloads
        public T FindEntity<T>(string propertyName, object criteria) where T : TeldaliaBase
        {
            throw new NotImplementedException();
        }
        #endregion

        #region GetFilteredEntityList<T> Method overloads

        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField) where T : TeldaliaBase
        {
            throw new NotImplementedException();
        }
        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, 
                                                            ListSortDirection? sortDirection, 
                                                            EntityField? sortField,
                                                            int? pageSize,
                                                            int? pageIndex,
                                                            out int totalCount,
                                                            out int maxID,
                                                            ref object[] joinedLists
                                                            ) where T : TeldaliaBase
        {
            throw new NotImplementedException();
        }
        #endregion

        public CacheDataset GetDataDictionary(bool includeStateData)
        {
            throw new NotImplementedException();
        }

        public PermissionManager PermissionManager
        {
            get { throw new NotImplementedException(); }
        }

        public bool IsPermittedEntity(TeldaliaBase entity, int userID)
        {
            throw new NotImplementedException();
        }

        public Teldalia.Common.Data.LicenseManager LicenseManager
        {
            get { throw new NotImplementedException(); }
        }

        public void RefreshChanges()
        {
            throw new NotImplementedException();
        }

        public void RefreshChanges(Predicate<TeldaliaBase> criteriaUpdateCustomFieldMethod)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region ITransactionalDataStore Members

        #region AddEntity Method overloads
        /// <summary>
        /// Gets its result only from the per-type counter; the entity argument is neither read nor
        /// stored. Each entity type gets its own IDCounter seeded with 1 on first use. For example,
        /// adding a Camera and then a Device creates two separate counters, so Camera and Device
        /// IDs advance independently of each other.
        /// </summary>
        public int AddEntity<T>(T entityToAdd, int transID) where T : TeldaliaBase
        {
            if (transID <= 0)
            {
                Type type = typeof(T);
                // Creates the counter the first time a type is seen, so the indexer read below
                // never meets a missing key.
                if (!dicCounter.ContainsKey(type))
                {
                    dicCounter[type] = new IDCounter(1);
                }
                return dicCounter[type].GetNewID();
            }
            else //Transaction
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region DeleteEntity Method overloads
        public void DeleteEntity<T>(int entityID, int transID) where T : TeldaliaBase
        {
            if (transID <= 0)
            {

            }
            else //Transaction
            {
                throw new NotImplementedException();
            }
        }

        public void DeleteEntity<T>(int entityID, int transID, bool useCascadingDeletion) where T : TeldaliaBase
        {
            if (transID <= 0)
            {
            }
            else //Transaction
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region UpdateEntity Method overloads
        public void UpdateEntity<T>(T entityToUpdate, int transID) where T : TeldaliaBase
        {
            if (transID <= 0)
            {
            }
            else //Transaction
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region UpdateEntityField Method overloads

        public void UpdateEntityField<T>(int entityID, EntityField field, object value, int transID) where T : TeldaliaBase
        {
            if (transID <= 0)
            {
            }
            else //Transaction
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #endregion

        #region IDataChangeNotification Members

        public event EntityListChangeHandler DataChanged;

        /// <summary>
        /// Resolves T to its runtime Type and shares the lookup below, so the generic and
        /// Type-based callers receive the same sender.
        /// </summary>
        public IDataChangeReceiver GetDataChangeByEntity<T>() where T : TeldaliaBase
        {
            return GetDataChangeByEntity(typeof(T));
        }

        /// <summary>
        /// Returns one EntityChangeSender per entity type, created lazily on first request. Later
        /// calls for the same type return that same instance.
        /// </summary>
        public IDataChangeReceiver GetDataChangeByEntity(Type entityType)
        {
            // The check-then-add runs under a lock on the dictionary, so two threads asking for a
            // new type cannot both create a sender or fail on a duplicate Add.
            lock (changeSenders)
            {
                if (!changeSenders.ContainsKey(entityType))
                    changeSenders.Add(entityType, new EntityChangeSender());
                return changeSenders[entityType];
            }
        }

        #endregion

        #region IDataTransactable Members

        /// <summary>
        /// Returns 0, which every transactional method treats as the non-transactional path.
        /// Passing this ID to commit or rollback therefore takes their direct branch.
        /// </summary>
        public int BeginTransaction()
        {
            return 0;
        }

        /// <summary>
        /// Accepts the 0 returned by BeginTransaction on its first branch.
        /// </summary>
        public void CommitTransaction(int transID)
        {
            if (transID <= 0)
            {
            }
            else //Transaction
            {
                throw new NotImplementedException();
            }
        }

        public void RollbackTransaction(int transID)
        {
            if (transID <= 0)
            {
            }
            else //Transaction
            {
                throw new NotImplementedException();
            }
        }

        #endregion

        #region ITransactionNotification Members

        public event TransactionEventHandler TransactionBegin;

        public event TransactionEventHandler TransactionComplete;

        #endregion

        /// <summary>
        /// Maps each entity type to the counter that AddEntity draws IDs from. Entries are created
        /// on demand and never removed.
        /// </summary>
        Dictionary<Type, IDCounter> dicCounter = new Dictionary<Type, IDCounter>();

        #region event
        /// <summary>
        /// Maps each entity type to its change sender. All access in the shown code goes through
        /// GetDataChangeByEntity under a lock on this dictionary.
        /// </summary>
        private Dictionary<Type, EntityChangeSender> changeSenders = 
                                  new Dictionary<Type, EntityChangeSender>();

        #endregion
    }
}
