/*
 * Fronts the storage server's data access with one object that sends store, query, transaction and
 * shared-file calls to a remote data service adapter when one is attached, or else to the local
 * data service given at construction. Assigning DataService swaps the adapter and moves the
 * DataChanged and SharedFileChanged subscriptions with it. Local changes are passed on only while
 * no adapter is attached, so subscribers hear from one source at a time. Most forwarding methods
 * catch UserAuthenticationException, log it, raise SessionLost and rethrow, so an expired session
 * is reported to listeners and still fails the caller. A few lookups always use the local store,
 * and the shared-file calls always use the adapter.
 */
using System;
using System.ComponentModel;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Common.Exceptions;
using LicenseManager = Teldalia.Common.Data.LicenseManager;

namespace Teldalia.Servers.StorageServer.DataObjects
{
    public class SSDataService : ISSDataService
    {
        /// <summary>
        /// Null means local-only mode: every call routed through DataService then goes to
        /// _localDataService.
        /// </summary>
        private IRemoteDataServiceAdapter _branelorDataService;
        /// <summary>
        /// Set only in the constructor. It also serves the calls that ignore the adapter:
        /// GetEntityListByType, FindEntityByType and StoreToMemoryCache.
        /// </summary>
        private LocalDataService _localDataService;

        #region ISSDataService Members

        private event EventHandler SessionLostHandler;
        public event EventHandler SessionLost;
		/// <summary>
		/// Called from each authentication catch block before the exception is rethrown, or
		/// swallowed in the single-entity UpdateCustomField. The null check skips the raise when
		/// nobody is subscribed.
		/// </summary>
		private void OnSessionLost()
		{
			if(this.SessionLost != null)
			{
				this.SessionLost(this, new EventArgs());
			}
		}

		public IRemoteDataServiceAdapter BranelorDataService
		{
			get
			{
				return this._branelorDataService;
			}
		}
		public LocalDataService LocalDataService
		{
			get
			{
				return this._localDataService;
			}
		}
		/// <summary>
		/// Picks the active store: the remote adapter when attached, otherwise the local one.
		/// Example: after DataService = adapter, AddEntity goes remote; after DataService = null,
		/// AddEntity goes to the local store again.
		/// </summary>
		public IDataService DataService
		{
			get
			{
				if(this._branelorDataService == null)
				{
					return this._localDataService;
				}
				else
				{
					return(IDataService) this._branelorDataService;
				}
			}
			set
			{
				// Assigning the same adapter again does nothing, so its handlers are not
				// subscribed a second time.
				if(this._branelorDataService != value)
				{
					// Detaching from the old adapter first stops it from raising events through
					// this object after it has been replaced.
					if(this._branelorDataService != null)//remove previously registered notifications
					{
						this._branelorDataService.DataChanged -= new EntityListChangeHandler(this._branelorDataService_DataChanged);
						this._branelorDataService.SharedFileChanged -= new SharedFileChangedEventHandler(this._branelorDataService_SharedFileChanged);
					}

					// The value must be an IRemoteDataServiceAdapter or null; any other
					// IDataService makes this cast throw InvalidCastException.
					this._branelorDataService = (IRemoteDataServiceAdapter) value;

					if(this._branelorDataService != null)//add notifications
					{
						this._branelorDataService.DataChanged += new EntityListChangeHandler(this._branelorDataService_DataChanged);
						this._branelorDataService.SharedFileChanged += new SharedFileChangedEventHandler(this._branelorDataService_SharedFileChanged);
					}
				}
			}
		}

		/// <summary>
		/// localDataService must not be null, or the subscription below throws. That subscription
		/// lasts for the object's lifetime, and _localDataService_DataChanged decides per event
		/// whether to pass it on.
		/// </summary>
		public SSDataService(LocalDataService localDataService)
		{
			_localDataService = localDataService;
			_localDataService.DataChanged += new EntityListChangeHandler(this._localDataService_DataChanged);
		}

		~SSDataService()
		{
		}
		public void UpdateCustomField(TeldaliaBase entity)
		{
			// Nothing happens when only the local store is attached. Its only caller is the
			// background queue worker of SSDataStore, which has no handler, so an exception here is
			// not rethrown: an authentication failure is logged, any other exception is written to
			// debug output.
			if(this.IsRemoteService())
			{
				try
				{
					this._branelorDataService.UpdateCustomField(entity);
				}
				catch(UserAuthenticationException ex)
				{
					//session has expired
					LogWriter.WriteLogEntry(ex);
					this.OnSessionLost();
				}
				catch(Exception ex)
				{
					Global.DebugWrite("UpdateCustomField EXCEPTION : ", ex);
				}
			}
		}
		public void UpdateCustomField(ISortedBindingList entityList)
		{
			// No-op without a remote adapter. Unlike the single-entity overload, exceptions are
			// rethrown, so the gateway sync that calls this fails and is retried.
			if(this.IsRemoteService())
			{
				try
				{
					this._branelorDataService.UpdateCustomField(entityList);
				}
				catch(UserAuthenticationException ex)
				{
					//session has expired
					LogWriter.WriteLogEntry(ex);
					this.OnSessionLost();
					throw;
				}
				catch(Exception ex)
				{
					Global.DebugWrite("UpdateCustomField EXCEPTION : ", ex);
					throw;
				}
			}
		}

		/// <summary>
		/// True exactly when DataService returns the adapter rather than the local store.
		/// </summary>
		public bool IsRemoteService()
		{
			return(this._branelorDataService != null);
		}

		/// <summary>
		/// Always loads into the local store, even while a remote adapter serves the other calls.
		/// </summary>
		public void StoreToMemoryCache(DataStoreBase dataStore)
		{
			this._localDataService.LoadFromDictionary(dataStore);
		}


		#endregion

		#region IDataStore Members

		public bool IsReadOnly
		{
			get
			{
				return this.DataService.IsReadOnly;
			}
		}

		/// <summary>
		/// As in the other forwarding methods, an authentication failure is logged and reported
		/// through SessionLost, then rethrown by the bare throw with its stack intact. Other
		/// exceptions pass through untouched.
		/// </summary>
		public int AddEntity<T>(T entityToAdd) where T : TeldaliaBase
		{
			try
			{
				return this.DataService.AddEntity<T>(entityToAdd);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void DeleteEntity<T>(int entityID) where T : TeldaliaBase
		{
			try
			{
				this.DataService.DeleteEntity<T>(entityID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void DeleteEntity<T>(int entityID, bool useCascadingDeletes) where T : TeldaliaBase
		{
            try
            {
                this.DataService.DeleteEntity<T>(entityID, useCascadingDeletes);
            }
            catch (UserAuthenticationException ex)
            {
                //session has expired
                LogWriter.WriteLogEntry(ex);
                this.OnSessionLost();
                throw;
            }
		}


		public void UpdateEntity<T>(T entityToUpdate) where T : TeldaliaBase
		{
			try
			{
				this.DataService.UpdateEntity<T>(entityToUpdate);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void UpdateEntityField<T>(int entityID, EntityField field, object value) where T : TeldaliaBase
		{
			try
			{
				this.DataService.UpdateEntityField<T>(entityID, field, value);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public SortedBindingList<T> GetEntityList<T>() where T : TeldaliaBase
		{
			try
			{
				return this.DataService.GetEntityList<T>();
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
				throw;
			}
		}

		/// <summary>
		/// Reads the local store even when an adapter is attached, so the result is the locally
		/// held list, not the remote one.
		/// </summary>
		public ISortedBindingList GetEntityListByType(EntityType entityType)
		{
			try
			{
				return _localDataService.GetEntityListByType(entityType);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
				throw;
			}
		}

		/// <summary>
		/// With no adapter attached, DataService is the local store, so null is returned without
		/// any query; callers must handle a null dataset.
		/// </summary>
		public TableDataset GetDatasetFromDB(string sql)
		{
			if(this.DataService is LocalDataService)
			{
				return null;//only valid for remote calls
			}
			try
			{
				return this.DataService.GetDatasetFromDB(sql);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}

		}

		public T FindEntityByID<T> (int id) where T : TeldaliaBase
		{
			try
			{
				return this.DataService.FindEntityByID<T>(id);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
				throw;
			}
		}
		/// <summary>
		/// Follows the same rule as GetDatasetFromDB: in local-only mode it returns default(T),
		/// which is null for reference types, without calling the store.
		/// </summary>
		public T FindEntityInDB<T>(int id) where T : TeldaliaBase
		{
			if(this.DataService is LocalDataService)
			{
				return default(T);//only valid for remote calls
			}
			try
			{
				return this.DataService.FindEntityInDB<T>(id);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
				throw;
			}
		}

		public T FindEntity<T>(string propertyName, object criteria) where T : TeldaliaBase
		{
			try
			{
				return this.DataService.FindEntity<T>(propertyName, criteria);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
				throw;
			}
		}

		/// <summary>
		/// Always local, and unlike most members it has no authentication handling, so SessionLost
		/// is never raised from here.
		/// </summary>
		public TeldaliaBase FindEntityByType(EntityType entityType, int id)
		{
			return _localDataService.FindEntityByType(entityType, id);
		}

		/// <summary>
		/// Throws for every caller, so the data dictionary cannot be obtained through this object.
		/// </summary>
		public CacheDataset GetDataDictionary(bool includeStateData)
		{
			//too dangerous a method to make available remotely
			throw new NotImplementedException();
		}


		public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField) where T : TeldaliaBase
		{
			try
			{
				return this.DataService.GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
				throw;
			}
		}

		/// <summary>
		/// Paging arguments, the out counts and joinedLists pass straight through to the active
		/// store; when an exception is rethrown, the caller never receives the out values.
		/// </summary>
		public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField, int? pageSize, int? pageIndex, out int totalCount, out int maxID, ref object[] joinedLists) where T : TeldaliaBase
		{
			try
			{
				return this.DataService.GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField, pageSize, pageIndex, out totalCount, out maxID, ref joinedLists);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
				throw;
			}
			
		}

		/// <summary>
		/// PermissionManager, LicenseManager and IsPermittedEntity have no authentication catch, so
		/// an expired session reaches the caller without SessionLost being raised.
		/// </summary>
		public PermissionManager PermissionManager
		{
			get
			{
				return this.DataService.PermissionManager;
			}
		}

		public LicenseManager LicenseManager
		{
			get
			{
				return this.DataService.LicenseManager;
			}
		}

		public bool IsPermittedEntity(TeldaliaBase entity, int userID)
		{
			return this.DataService.IsPermittedEntity(entity, userID);
		}

		/// <summary>
		/// Both RefreshChanges overloads always throw NotSupportedException, whichever store is
		/// active.
		/// </summary>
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

		/// <summary>
		/// The transactional members cast DataService to ITransactionalDataStore. If the active
		/// store lacks that interface, the cast throws InvalidCastException, which the
		/// authentication catch does not handle.
		/// </summary>
		public int AddEntity<T>(T entityToAdd, int transID) where T : TeldaliaBase
		{
			try
			{
				return ((ITransactionalDataStore) this.DataService).AddEntity<T>(entityToAdd, transID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void DeleteEntity<T>(int entityID, int transID) where T : TeldaliaBase
		{
			try
			{
				((ITransactionalDataStore) this.DataService).DeleteEntity<T>(entityID, transID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void DeleteEntity<T>(int entityID, int transID, bool useCascadingDeletion) where T : TeldaliaBase
		{
			try
			{
				((ITransactionalDataStore) this.DataService).DeleteEntity<T>(entityID, transID, useCascadingDeletion);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void UpdateEntity<T>(T entityToUpdate, int transID) where T : TeldaliaBase
		{
			try
			{
				((ITransactionalDataStore) this.DataService).UpdateEntity<T>(entityToUpdate, transID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void UpdateEntityField<T>(int entityID, EntityField field, object value, int transID) where T : TeldaliaBase
		{
			try
			{
				((ITransactionalDataStore) this.DataService).UpdateEntityField<T>(entityID, field, value, transID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}
		#endregion

		#region IDataChangeNotification Members

		/// <summary>
		/// Occurs when the provider registers a change in its data.
		/// </summary>
        public event EntityListChangeHandler DataChanged;

		/// <summary>
		/// Raises the DataChanged event
		/// </summary>
		/// <param name="e">event arguments</param>
		protected void OnDataChanged(Type entityType, EntityListChangedEventArgs e)
		{
            // Re-raised with this object as sender, so subscribers see the wrapper rather than the
            // underlying service.
            if (this.DataChanged != null)
			{
				this.DataChanged(this, entityType, e);
			}
		}

		/// <summary>
		/// Only the currently attached adapter reaches here, because the DataService setter removes
		/// this handler from any adapter it replaces.
		/// </summary>
		private void _branelorDataService_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
		{
			this.OnDataChanged(entityType, e);
		}
		/// <summary>
		/// Local changes are dropped while an adapter is attached, so subscribers see changes only
		/// from the store that DataService currently returns.
		/// </summary>
		private void _localDataService_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
		{
			if(this._branelorDataService == null)//if we're not pointed at a remote service, raise the event
			{
				this.OnDataChanged(entityType, e);
			}
		}
		/// <summary>
		/// Returns the active store's receiver; the cast throws InvalidCastException if that store
		/// does not implement IDataChangeNotification.
		/// </summary>
		public IDataChangeReceiver GetDataChangeByEntity<T>() where T : TeldaliaBase
		{
			return ((IDataChangeNotification) this.DataService).GetDataChangeByEntity<T>();
		}

		public IDataChangeReceiver GetDataChangeByEntity(Type entityType)
		{
			return ((IDataChangeNotification) this.DataService).GetDataChangeByEntity(entityType);
		}
		#endregion

		#region IDataTransactable Members

		/// <summary>
		/// Commit and rollback go to whichever store is active when they are called. Switching
		/// DataService between BeginTransaction and CommitTransaction therefore sends the ID to a
		/// different store than the one that issued it.
		/// </summary>
		public int BeginTransaction()
		{
			try
			{
				return ((IDataTransactable) this.DataService).BeginTransaction();
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void CommitTransaction(int transID)
		{
			try
			{
				((IDataTransactable) this.DataService).CommitTransaction (transID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		public void RollbackTransaction(int transID)
		{
			try
			{
				((IDataTransactable) this.DataService).RollbackTransaction(transID);
				
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		#endregion
		#region ISharedFileNotification Members

		/// <summary>
		/// Occurs when the provider registers a change in its attached shared file.
		/// </summary>
        public event SharedFileChangedEventHandler SharedFileChanged;

		/// <summary>
		/// Raises the SharedFileChanged event
		/// </summary>
		/// <param name="e">event arguments</param>
		protected void OnSharedFileChanged(SharedFileChangedEventArgs e)
		{
			if (this.SharedFileChanged != null)
			{
				this.SharedFileChanged(this, e);
			}
		}

		/// <summary>
		/// Shared-file events come only from the remote adapter; nothing subscribes to the local
		/// store for them.
		/// </summary>
		private void _branelorDataService_SharedFileChanged(object sender, SharedFileChangedEventArgs e)
		{
			this.OnSharedFileChanged(e);
		}

		#endregion

		#region ISharedFileProvider Members

		/// <summary>
		/// Shared-file calls bypass DataService and always use the adapter, so one must be
		/// attached. In local-only mode the cast yields null and the call throws
		/// NullReferenceException.
		/// </summary>
		public int OpenSharedFileWriter(int sharedFileID)
		{
			try
			{
				return((ISharedFileProvider)this._branelorDataService).OpenSharedFileWriter(sharedFileID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}
		/// <summary>
		/// The writerID returned by OpenSharedFileWriter selects the target, and the bytes are
		/// forwarded as given.
		/// </summary>
		public void WriteSharedFileData(int writerID, byte[] fileBytes)
		{
			try
			{
				((ISharedFileProvider)this._branelorDataService).WriteSharedFileData(writerID, fileBytes);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}
		public void CloseFileWriter(int writerID)
		{
			try
			{
				((ISharedFileProvider)this._branelorDataService).CloseFileWriter(writerID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		/// <summary>
		/// The adapter fills in fileSize, and the returned ID is the readerID that
		/// ReadSharedFileData and CloseFileReader take.
		/// </summary>
		public int OpenSharedFileReader(int sharedFileID, out long fileSize)
		{
			try
			{
				return((ISharedFileProvider)this._branelorDataService).OpenSharedFileReader(sharedFileID, out fileSize);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}
		public byte[] ReadSharedFileData(int readerID, int bytesToRead)
		{
			try
			{
				return((ISharedFileProvider)this._branelorDataService).ReadSharedFileData(readerID, bytesToRead);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}
		public void CloseFileReader(int readerID)
		{
			try
			{
				((ISharedFileProvider)this._branelorDataService).CloseFileReader(readerID);
			}
			catch(UserAuthenticationException ex)
			{
				//session has expired
				LogWriter.WriteLogEntry(ex);
				this.OnSessionLost();
                throw;
			}
		}

		#endregion
		#region TransactionNotification
		/// <summary>
		/// Session connection was lost
		/// </summary>
		public event EventHandler ConnectionLost;

		/// <summary>
		/// Session connection was restored
		/// </summary>
		public event EventHandler ConnectionRestored;

		/// <summary>
		/// Session main mirror failure
		/// </summary>
		public event EventHandler MainDatabaseMirroringError;

		/// <summary>
		/// Session sub mirror failure
		/// </summary>
		public event EventHandler SubDatabaseMirroringError;

		/// <summary>
		/// Event emitted when a transaction begins
		/// </summary>
		public event TransactionEventHandler TransactionBegin;

		/// <summary>
		/// Event emitted when a transaction completes
		/// </summary>
		public event TransactionEventHandler TransactionComplete;
		#endregion
	}
}
