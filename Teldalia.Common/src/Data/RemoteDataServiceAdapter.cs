/*
 * Wraps a remote data service proxy so callers can use it as a local data store. Entity, query,
 * transaction, shared-file and saved-file calls are forwarded to the service, and a few members
 * that need a local cache throw instead. Construction calls Connect, which creates one callback
 * receiver per event group, hooks its events to private handlers, subscribes it with the service
 * and then tries to load the database schema. Events raised by the service arrive on those
 * receivers and pass through the private handlers to the protected On methods. Those methods
 * re-raise them as this adapter's own events and log subscriber exceptions instead of throwing
 * them. Disconnect removes the hooks and detaches each receiver from remoting.
 */
using System;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Services;
using Belikov.GenuineChannels.Connection;
using System.Net.Sockets;
using Belikov.GenuineChannels;

namespace Teldalia.Common.Data
{
    public class RemoteDataServiceAdapter : IRemoteDataServiceAdapter
    {
        /// <summary>
        /// Proxy that every forwarding call uses; it is set once in the constructor and never
        /// null-checked here, so a null argument fails at the first subscription in Connect.
        /// </summary>
        private IRemoteDataService remoteData;
        /// <summary>
        /// Each receiver field is filled by Connect and cleared by Disconnect; a null field tells
        /// Disconnect that its group is already detached.
        /// </summary>
        private IDataChangeReceiver dataChangeReceiver;
        private ITransactionEventReceiver transactionReceiver;
        private IConnectionEventReceiver connEventReceiver;
        private ISharedFileChangeReceiver sharedFileReceiver;
        private ISavedFileChangeReceiver savedFileReceiver;

        #region Constructors
        public RemoteDataServiceAdapter(IRemoteDataService remoteDataService)
        {
            remoteData = remoteDataService;
            // Subscription happens during construction, so the adapter receives callbacks as soon
            // as it exists and needs no separate Connect call.
            this.Connect();
        }
        #endregion

        #region Connection & Data Change Management
        /// <summary>
        /// Calling Connect again without Disconnect overwrites these fields, and the earlier
        /// receivers stay subscribed where Disconnect can no longer reach them; pair each Connect
        /// with one Disconnect.
        /// </summary>
        public void Connect()
        {
            // Handlers are attached before each receiver is handed to the service, so a callback
            // that arrives right after subscribing already reaches the adapter.
            dataChangeReceiver = new RemoteDataChangeReceiver();
            dataChangeReceiver.DataChanged += new EntityListChangeHandler(dataChangeReceiver_DataChanged);
            remoteData.SubscribeToChanges(dataChangeReceiver);
            transactionReceiver = new RemoteTransactionEventReceiver();
            transactionReceiver.TransactionBegin += new TransactionEventHandler(transactionReceiver_TransactionBegin);
            transactionReceiver.TransactionComplete += new TransactionEventHandler(transactionReceiver_TransactionComplete);
            remoteData.SubscribeToTransactionEvents(transactionReceiver);
            connEventReceiver = new RemoteConnectionEventReceiver();
            connEventReceiver.ConnectionLost += new EventHandler(connEventReceiver_ConnectionLost);
            connEventReceiver.ConnectionRestored += new EventHandler(connEventReceiver_ConnectionRestored);
            connEventReceiver.MainDatabaseMirroringError += new EventHandler(connEventReceiver_MainDatabaseMirroringError);
            connEventReceiver.SubDatabaseMirroringError += new EventHandler(connEventReceiver_SubDatabaseMirroringError);
            remoteData.SubscribeToConnectionEvents(connEventReceiver);
            sharedFileReceiver = new RemoteSharedFileEventReceiver();
            sharedFileReceiver.SharedFileChanged += new SharedFileChangedEventHandler(sharedFileReceiver_SharedFileChanged);
            remoteData.SubscribeToSharedFileEvents(sharedFileReceiver);
            savedFileReceiver = new RemoteSavedFileEventReceiver();
            savedFileReceiver.SavedFileChanged += new SavedFileChangedEventHandler(savedFileReceiver_SavedFileChanged);
            remoteData.SubscribeToSavedFileEvents(savedFileReceiver);

            // Schema loading is best effort: an exception is logged and swallowed so construction
            // still succeeds, and a null schema leaves the supported schema as it was.
            try
            {
                var schema = remoteData.GetDBSchema();
                if (schema != null)
                    TeldaliaSchema.UpdateSchemaSupported(schema);
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        /// <summary>
        /// Each block runs only while its field is set, so a second call finds every field null and
        /// does nothing.
        /// </summary>
        public void Disconnect()
        {
            if (dataChangeReceiver != null)
            {
                // A freshly built delegate removes the earlier one, because delegates compare
                // equal by target and method.
                dataChangeReceiver.DataChanged -= new EntityListChangeHandler(dataChangeReceiver_DataChanged);
                // RemotingServices.Disconnect stops the receiver from taking further remote
                // messages; the cast requires the receiver to derive from MarshalByRefObject and
                // throws InvalidCastException otherwise.
                System.Runtime.Remoting.RemotingServices.Disconnect((MarshalByRefObject)dataChangeReceiver);
                dataChangeReceiver = null;
            }

            if (transactionReceiver != null)
            {
                transactionReceiver.TransactionBegin -= new TransactionEventHandler(transactionReceiver_TransactionBegin);
                transactionReceiver.TransactionComplete -= new TransactionEventHandler(transactionReceiver_TransactionComplete);
                System.Runtime.Remoting.RemotingServices.Disconnect((MarshalByRefObject)transactionReceiver);
                transactionReceiver = null;
            }

            if (connEventReceiver != null)
            {
                connEventReceiver.ConnectionLost -= new EventHandler(connEventReceiver_ConnectionLost);
                connEventReceiver.ConnectionRestored -= new EventHandler(connEventReceiver_ConnectionRestored);
                connEventReceiver.MainDatabaseMirroringError -= new EventHandler(connEventReceiver_MainDatabaseMirroringError);
                connEventReceiver.SubDatabaseMirroringError -= new EventHandler(connEventReceiver_SubDatabaseMirroringError);
                System.Runtime.Remoting.RemotingServices.Disconnect((MarshalByRefObject)connEventReceiver);
                connEventReceiver = null;
            }

            if (sharedFileReceiver != null)
            {
                sharedFileReceiver.SharedFileChanged -= new SharedFileChangedEventHandler(sharedFileReceiver_SharedFileChanged);
                System.Runtime.Remoting.RemotingServices.Disconnect((MarshalByRefObject)sharedFileReceiver);
                sharedFileReceiver = null;
            }

            if (savedFileReceiver != null)
            {
                savedFileReceiver.SavedFileChanged -= new SavedFileChangedEventHandler(savedFileReceiver_SavedFileChanged);
                System.Runtime.Remoting.RemotingServices.Disconnect((MarshalByRefObject)savedFileReceiver);
                savedFileReceiver = null;
            }
        }

        /// <summary>
        /// The data and transaction handlers raise the adapter's events with the adapter itself as
        /// sender, in place of the receiver.
        /// </summary>
        private void dataChangeReceiver_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            OnDataChanged(entityType, e);
        }

        private void transactionReceiver_TransactionBegin(object sender, TransactionEventArgs e)
        {
            OnTransactionBegin(e);
        }

        private void transactionReceiver_TransactionComplete(object sender, TransactionEventArgs e)
        {
            OnTransactionComplete(e);
        }

        /// <summary>
        /// The connection and file handlers pass the receiver's sender through unchanged.
        /// </summary>
        private void connEventReceiver_ConnectionLost(object sender, EventArgs e)
        {
            OnConnectionLost(sender, e);
        }

        private void connEventReceiver_ConnectionRestored(object sender, EventArgs e)
        {
            OnConnectionRestored(sender, e);
        }

        private void connEventReceiver_MainDatabaseMirroringError(object sender, EventArgs e)
        {
            OnMainDatabaseMirroringError(sender, e);
        }

        private void connEventReceiver_SubDatabaseMirroringError(object sender, EventArgs e)
        {
            OnSubDatabaseMirroringError(sender, e);
        }

        private void sharedFileReceiver_SharedFileChanged(object sender, SharedFileChangedEventArgs e)
        {
            OnSharedFileChanged(sender, e);
        }

        private void savedFileReceiver_SavedFileChanged(object sender, SavedFileChangedEventArgs e)
        {
            OnSavedFileChanged(sender, e);
        }
        #endregion

        #region IDataStore methods

        /// <summary>
        /// Read from the service on every access; the value is not cached.
        /// </summary>
        public bool IsReadOnly
        {
            get { return remoteData.IsReadOnly; }
        }

        /// <summary>
        /// The ID returned by the service is written back onto the caller's instance: an entity
        /// added with ID 0 that the service assigns 42 ends up with ID 42, and 42 is also returned.
        /// </summary>
        public int AddEntity<T>(T entityToAdd) where T : TeldaliaBase
        {
            int newID = remoteData.AddEntity(entityToAdd);
            if (entityToAdd.ID != newID)
                entityToAdd.ID = newID;
            return newID;
        }

        /// <summary>
        /// Same as the overload above, but the add runs inside the transaction whose ID came from
        /// BeginTransaction.
        /// </summary>
        public int AddEntity<T>(T entityToAdd, int transID) where T : TeldaliaBase
        {
            int newID = remoteData.AddEntityTrans(entityToAdd, transID);
            if (entityToAdd.ID != newID)
                entityToAdd.ID = newID;
            return newID;
        }

        /// <summary>
        /// Overloads that take transID route to the service's Trans variants; the bool tells the
        /// service whether to cascade the delete.
        /// </summary>
        public void DeleteEntity<T>(int entityID) where T : TeldaliaBase
        {
            remoteData.DeleteEntity<T>(entityID);
        }

        public void DeleteEntity<T>(int entityID, int transID) where T : TeldaliaBase
        {
            remoteData.DeleteEntityTrans<T>(entityID, transID);
        }

        public void DeleteEntity<T>(int entityID, bool useCascadingDeletes) where T : TeldaliaBase
        {
            remoteData.DeleteEntity<T>(entityID, useCascadingDeletes);
        }

        public void DeleteEntity<T>(int entityID, int transID, bool useCascadingDeletion) where T : TeldaliaBase
        {
            remoteData.DeleteEntityTrans<T>(entityID, transID, useCascadingDeletion);
        }

        public void UpdateEntity<T>(T entityToUpdate) where T : TeldaliaBase
        {
            remoteData.UpdateEntity(entityToUpdate);
        }

        public void UpdateEntity<T>(T entityToUpdate, int transID) where T : TeldaliaBase
        {
            remoteData.UpdateEntityTrans(entityToUpdate, transID);
        }

        /// <summary>
        /// Services reporting a version below 1.1 take the EntityField value itself, and 1.1 or
        /// above take its name from ToString. A service at 1.0 therefore gets the enum, and one at
        /// 1.1 gets the name string.
        /// </summary>
        public void UpdateEntityField<T>(int entityID, EntityField field, object value) where T : TeldaliaBase
        {
            if (Teldalia.Common.Generic.Remoting.GetServiceVersion(remoteData) < 1.1)
            {
                remoteData.UpdateEntityField<T>(entityID, field, value);
            }
            else
            {
                remoteData.UpdateEntityField<T>(entityID, field.ToString(), value);
            }
        }


        /// <summary>
        /// Same version switch as above, for a field update inside a transaction.
        /// </summary>
        public void UpdateEntityField<T>(int entityID, EntityField field, object value, int transID) where T : TeldaliaBase
        {
            if (Teldalia.Common.Generic.Remoting.GetServiceVersion(remoteData) < 1.1)
            {
                remoteData.UpdateEntityFieldTrans<T>(entityID, field, value, transID);
            }
            else
            {
                remoteData.UpdateEntityFieldTrans<T>(entityID, field.ToString(), value, transID);
            }
        }

        public SortedBindingList<T> GetEntityList<T>() where T : TeldaliaBase
        {
            return remoteData.GetEntityList<T>();
        }

        /// <summary>
        /// Type-keyed lookups and both refresh overloads always throw here; they work only against
        /// a local cache, so code holding this adapter through the shared interface must not call
        /// them.
        /// </summary>
        public ISortedBindingList GetEntityListByType(EntityType entityType)
        {
            throw new NotSupportedException("This method is only supported in local data caches.");
        }

        public TeldaliaBase FindEntityByType(EntityType entityType, int id)
        {
            throw new NotSupportedException("This method is only supported in local data caches.");
        }

        public void RefreshChanges()
        {
            throw new NotSupportedException("This method is only supported in local data caches.");
        }
        
        public void RefreshChanges(Predicate<TeldaliaBase> criteriaUpdateCustomFieldMethod)
        {
            throw new NotSupportedException("This method is only supported in local data caches.");
        }
        
        public TableDataset GetDatasetFromDB(string sql)
        {
            return remoteData.GetDatasetFromDB(sql);
        }

        public T FindEntityByID<T>(int id) where T : TeldaliaBase
        {
            return remoteData.FindEntityByID<T>(id);
        }

        public T FindEntityInDB<T>(int id) where T : TeldaliaBase
        {
            return remoteData.FindEntityInDB<T>(id);
        }

        public T FindEntity<T>(string propertyName, object criteria) where T : TeldaliaBase
        {
            return remoteData.FindEntity<T>(propertyName, criteria);
        }

        public CacheDataset GetDataDictionary(bool includeStateData)
        {
            return remoteData.GetDataDictionary(includeStateData);
        }

        /// <summary>
        /// Services at 1.1 or above receive the sort field as its name, with a null sortField sent
        /// as an empty string; older services receive the nullable enum unchanged.
        /// </summary>
        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField) where T : TeldaliaBase
        {
            if (Teldalia.Common.Generic.Remoting.GetServiceVersion(remoteData) < 1.1)
            {
                return remoteData.GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField);
            }
            else
            {
                return remoteData.GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField.HasValue ? sortField.Value.ToString() : string.Empty);
            }
        }

        /// <summary>
        /// Paged variant: pageSize and pageIndex pass through as given, the service fills
        /// totalCount and maxID, and joinedLists is passed by reference so the service can replace
        /// it.
        /// </summary>
        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField, int? pageSize, int? pageIndex, out int totalCount, out int maxID, ref object[] joinedLists) where T : TeldaliaBase
        {
            if (Teldalia.Common.Generic.Remoting.GetServiceVersion(remoteData) < 1.1)
            {
                return remoteData.GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField, pageSize, pageIndex, out totalCount, out maxID, ref joinedLists);
            }
            else
            {
                return remoteData.GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField.HasValue ? sortField.Value.ToString() : string.Empty, pageSize, pageIndex, out totalCount, out maxID, ref joinedLists);
            }
        }
        #endregion

        #region IRemoteDataServiceAdapter members

        /// <summary>
        /// Both managers throw on read, so code reaching this adapter through
        /// IRemoteDataServiceAdapter must not read them.
        /// </summary>
        public PermissionManager PermissionManager
        {
            get { throw new NotSupportedException("The permission manager is not available across remote connections."); }
        }

        public LicenseManager LicenseManager
        {
            get { throw new NotSupportedException("The license manager is not available across remote connections."); }
        }

        public bool IsPermittedEntity(TeldaliaBase entity, int userID)
        {
            return remoteData.IsPermittedEntity(entity, userID);
        }

        #endregion

        #region IDataChangeNotification Members
        public event EntityListChangeHandler DataChanged;

        /// <summary>
        /// The raise sits in try/catch so a subscriber's exception is logged and does not propagate
        /// back into the receiver callback. As with any multicast delegate, a throwing subscriber
        /// stops the subscribers after it from running.
        /// </summary>
        protected void OnDataChanged(Type entityType, EntityListChangedEventArgs e)
        {
            try
            {
                if (DataChanged != null)
                {
                    DataChanged(this, entityType, e);
                }
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        /// <summary>
        /// Both overloads throw; per-entity receivers are not exposed, so subscribers must use
        /// DataChanged and filter on the entityType argument.
        /// </summary>
        public IDataChangeReceiver GetDataChangeByEntity<T>() where T : TeldaliaBase
        {
            throw new NotImplementedException("Entity-type specific change notification is not available through the adapter.");
        }

        public IDataChangeReceiver GetDataChangeByEntity(Type entityType)
        {
            throw new NotImplementedException("Entity-type specific change notification is not available through the adapter.");
        }
        #endregion

        #region IDataTransactable Members
        /// <summary>
        /// Returns the transaction ID that the Trans overloads, CommitTransaction and
        /// RollbackTransaction take; the adapter keeps no record of open transactions.
        /// </summary>
        public int BeginTransaction()
        {
            return remoteData.BeginTransaction();
        }

        public void CommitTransaction(int transID)
        {
            remoteData.CommitTransaction(transID);
        }

        public void RollbackTransaction(int transID)
        {
            remoteData.RollbackTransaction(transID);
        }
        #endregion

        #region ITransactionNotification Members
        public event TransactionEventHandler TransactionBegin;

        /// <summary>
        /// Same logging pattern as OnDataChanged, with the adapter as sender.
        /// </summary>
        protected void OnTransactionBegin(TransactionEventArgs e)
        {
            try
            {
                if (TransactionBegin != null)
                {
                    TransactionBegin(this, e);
                }
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        public event TransactionEventHandler TransactionComplete;

        protected void OnTransactionComplete(TransactionEventArgs e)
        {
            try
            {
                if (TransactionComplete != null)
                {
                    TransactionComplete(this, e);
                }
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }
        #endregion

        #region IConnectionEvent Members
        public event EventHandler ConnectionLost;

        /// <summary>
        /// Unlike the data and transaction raisers, the connection raisers forward the sender they
        /// were given.
        /// </summary>
        protected void OnConnectionLost(object sender, EventArgs e)
        {
            try
            {
                if (ConnectionLost != null)
                    ConnectionLost(sender, e);
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        public event EventHandler ConnectionRestored;

        protected void OnConnectionRestored(object sender, EventArgs e)
        {
            try
            {
                if (ConnectionRestored != null)
                    ConnectionRestored(sender, e);
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        public event EventHandler MainDatabaseMirroringError;

        protected void OnMainDatabaseMirroringError(object sender, EventArgs e)
        {
            try
            {
                if (MainDatabaseMirroringError != null)
                    MainDatabaseMirroringError(sender, e);
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        public event EventHandler SubDatabaseMirroringError;
        
        protected void OnSubDatabaseMirroringError(object sender, EventArgs e)
        {
            try
            {
                if (SubDatabaseMirroringError != null)
                    SubDatabaseMirroringError(sender, e);
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }
        #endregion

        #region IRemoteDataService Members
        public void UpdateCustomField(TeldaliaBase entity)
        {
            remoteData.UpdateCustomField(entity);
        }

        public void UpdateCustomField(ISortedBindingList entityList)
        {
            remoteData.UpdateCustomField(entityList);
        }
        #endregion

        public void RegisterLicense(int serverID, string systemKey, string license)
        {
            remoteData.RegisterLicense(serverID, systemKey, license);
        }

        #region ISharedFileProvider Members
        public event SharedFileChangedEventHandler SharedFileChanged;

        /// <summary>
        /// Same logging pattern as the other raisers; the sender passes through unchanged.
        /// </summary>
        protected void OnSharedFileChanged(object sender, SharedFileChangedEventArgs e)
        {
            try
            {
                if (SharedFileChanged != null)
                    SharedFileChanged(sender, e);
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        /// <summary>
        /// Writing takes three steps: open returns a writer ID, WriteSharedFileData is called with
        /// that ID for each chunk, and CloseFileWriter ends the write. The adapter holds no writer
        /// state; only the ID links the calls.
        /// </summary>
        public int OpenSharedFileWriter(int sharedFileID)
        {
            return remoteData.OpenSharedFileWriter(sharedFileID);
        }

        public void WriteSharedFileData(int writerID, byte[] fileBytes)
        {
            remoteData.WriteSharedFileData(writerID, fileBytes);
        }

        public void CloseFileWriter(int writerID)
        {
            remoteData.CloseFileWriter(writerID);
        }

        /// <summary>
        /// Opening a reader also reports the total size, so the caller can call ReadSharedFileData
        /// until it has that many bytes and then call CloseFileReader.
        /// </summary>
        public int OpenSharedFileReader(int sharedFileID, out long fileSize)
        {
            return remoteData.OpenSharedFileReader(sharedFileID, out fileSize);
        }

        public byte[] ReadSharedFileData(int readerID, int bytesToRead)
        {
            return remoteData.ReadSharedFileData(readerID, bytesToRead);
        }

        public void CloseFileReader(int readerID)
        {
            remoteData.CloseFileReader(readerID);
        }
        #endregion

        #region ISavedFileProvider Members

        public event SavedFileChangedEventHandler SavedFileChanged;

        protected void OnSavedFileChanged(object sender, SavedFileChangedEventArgs e)
        {
            try
            {
                if (SavedFileChanged != null)
                    SavedFileChanged(sender, e);
            }
            catch (Exception x)
            {
                LogWriter.WriteLogEntry(x);
            }
        }

        /// <summary>
        /// Saved files follow the same sequence of open, write or read by ID, then close.
        /// </summary>
        public int OpenSavedFileWriter(int savedFileID)
        {
            return remoteData.OpenSavedFileWriter(savedFileID);
        }

        public void WriteSavedFileData(int writerID, byte[] fileBytes)
        {
            remoteData.WriteSavedFileData(writerID, fileBytes);
        }

        public int OpenSavedFileReader(int savedFileID, out long fileSize)
        {
            return remoteData.OpenSavedFileReader(savedFileID, out fileSize);
        }

        public byte[] ReadSavedFileData(int readerID, int bytesToRead)
        {
            return remoteData.ReadSavedFileData(readerID, bytesToRead);
        }

        /// <summary>
        /// IDs from the saved-file open methods are closed here and in CloseSavedFileReader, not
        /// through CloseFileWriter or CloseFileReader.
        /// </summary>
        public void CloseSavedFileWriter(int writerID)
        {
            remoteData.CloseSavedFileWriter(writerID);
        }

        public void CloseSavedFileReader(int readerID)
        {
            remoteData.CloseSavedFileReader(readerID);
        }

        #endregion
    }
}
