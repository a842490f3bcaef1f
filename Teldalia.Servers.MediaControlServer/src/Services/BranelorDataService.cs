/*
 * Puts a remotely reachable data service in front of a BranelorDataStore. Each client call is
 * checked against the session, the license and the user's permissions, then passed on to the
 * store. Store events are wrapped as delegates in notifyQueue, and one background thread runs them
 * to publish messages through SessionManager: data changes, transaction begin and complete,
 * connection loss and restore, and mirroring errors. Changes made inside a transaction are
 * gathered per transaction ID and published only on commit. At that point license limits are
 * applied again and deferred file deletions run. File upload and download work as handle-based
 * sessions: an open call returns an integer handle, chunks are written or read by that handle, and
 * a close call or a one-hour timer ends the session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Channels;
using Belikov.GenuineChannels.BroadcastEngine;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Net;
using Teldalia.Common.Generic;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.Security;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Servers.MediaControlServer.Security;
using License = Teldalia.Common.Entities.License;
using LicenseManager = Teldalia.Common.Data.LicenseManager;
using Session = Teldalia.Common.Security.Session;

namespace Teldalia.Servers.MediaControlServer.Services
{
    /// <summary>
    /// Represents the SOAP service that provides all of the services and methods that make up the  
    /// central data store.
    /// </summary>
    public class BranelorDataService : MarshalByRefForever, IBranelorDataService, IDisposable
    {
        #region Constants

        /// <summary>
        /// Returned unchanged by GetVersion, so this constant is the service version that remote
        /// callers see.
        /// </summary>
        private const double SERVICE_VERSION = 1.2D;
        /// <summary>
        /// Used as the source name of the VersionMismatchException thrown when a string field name
        /// given by a caller does not match any EntityField member.
        /// </summary>
        private const string SERVICE_NAME = "BranelorDataService";
        /// <summary>
        /// Due time, in milliseconds, for the one-shot timers created when a file reader or writer
        /// handle is opened. When it elapses, the matching timeout callback closes the handle if it
        /// is still registered.
        /// </summary>
        private const int FILE_OPERATION_TIMEOUT = 3600000; // one hour

        #endregion

        #region Private Members

        /// <summary>
        /// Owner of this service. The constructor takes its DataStore, and ProcessDataChange
        /// reports user audit events through its EventService.
        /// </summary>
        private BranelorServiceManager serviceManager;
        /// <summary>
        /// Store behind every CRUD call in this class. RefreshFailoverDataStore can replace it
        /// after construction.
        /// </summary>
        private BranelorDataStore branelorData;

        /// <summary>
        /// Set after each enqueue to wake ThreadBroadcastEvents while it waits on an empty queue.
        /// An AutoResetEvent lets one wait through per Set, and the loop drains everything queued
        /// before it waits again.
        /// </summary>
        private AutoResetEvent runEventForNotifyThread = new AutoResetEvent(false);
        private AutoResetEvent runEventForTransNotifyThread = new AutoResetEvent(false);
        /// <summary>
        /// Runs ThreadBroadcastEvents. The constructor marks it as a background thread, so it does
        /// not keep the process alive on its own.
        /// </summary>
        private Thread notifyThread;
        /// <summary>
        /// FIFO of publish actions. Every access takes a lock on this queue, because store event
        /// handlers and file methods enqueue from their own threads while the notify thread
        /// dequeues.
        /// </summary>
        private Queue<VoidDelegate> notifyQueue = new Queue<VoidDelegate>();
        /// <summary>
        /// Per-transaction aggregate keyed by transaction ID. Its TransactionChanges list collects
        /// every change raised inside that transaction until branelorData_TransactionComplete
        /// publishes or discards it.
        /// </summary>
        private Dictionary<int, EntityListChangedEventArgs> transChanges = new Dictionary<int, EntityListChangedEventArgs>();
        /// <summary>
        /// SharedFile entities deleted inside a transaction that is still open, keyed by
        /// transaction ID. Their files are removed from disk only on commit, and the list is
        /// dropped on rollback.
        /// </summary>
        private Dictionary<int, List<SharedFile>> transDeletedSharedFiles = new Dictionary<int, List<SharedFile>>();
        /// <summary>
        /// SavedFile counterpart of transDeletedSharedFiles, with the same commit-or-discard rule.
        /// </summary>
        private Dictionary<int, List<SavedFile>> transDeletedSavedFiles = new Dictionary<int, List<SavedFile>>();

        /// <summary>
        /// Serialises license-driven work: the periodic UpdateEntitiesByLicense call, each
        /// ApplyLimitation pass and the body of RegisterLicense.
        /// </summary>
        private object lockLicense = new object();
        /// <summary>
        /// Periodic license check created in the constructor. It calls
        /// branelorData.UpdateEntitiesByLicense under lockLicense once a minute.
        /// </summary>
        private Timer checkLicenseTimer;

        /// <summary>
        /// Last shared-file writer handle issued. It is incremented before use, so starting from 1
        /// the first OpenSharedFileWriter returns 2 and the next returns 3.
        /// </summary>
        private int curSharedFileWriterHandle = 1;
        /// <summary>
        /// Last shared-file reader handle issued. It is incremented under the lock on
        /// sharedFileReaders in the same pre-increment way, so the first reader handle is 2.
        /// </summary>
        private int curSharedFileReaderHandle = 1;
        /// <summary>
        /// Open shared-file uploads by handle. Each UploadFileInfo carries the entity ID, the
        /// temporary path, the target path, the relative path and the open BinaryWriter.
        /// </summary>
        private Dictionary<int, UploadFileInfo> sharedFileWriters = new Dictionary<int, UploadFileInfo>();
        /// <summary>
        /// Open shared-file downloads by handle. A reader stays here until CloseFileReader or its
        /// timeout removes it.
        /// </summary>
        private Dictionary<int, BinaryReader> sharedFileReaders = new Dictionary<int, BinaryReader>();

        /// <summary>
        /// Saved-file handle counters. They follow the shared-file scheme, so the first writer and
        /// the first reader handle are each 2.
        /// </summary>
        private volatile int curSavedFileWriterHandle = 1;
        private volatile int curSavedFileReaderHandle = 1;
        /// <summary>
        /// Open saved-file uploads by handle. Every method that adds, writes to, closes or times
        /// out an entry locks this dictionary.
        /// </summary>
        private Dictionary<int, UploadFileInfo> savedFileWriters = new Dictionary<int, UploadFileInfo>();
        /// <summary>
        /// Open saved-file downloads by handle. Entries are removed by CloseSavedFileReader or by
        /// its timeout.
        /// </summary>
        private Dictionary<int, BinaryReader> savedFileReaders = new Dictionary<int, BinaryReader>();

        #endregion

        #region Public Methods And Properties

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the BranelorDataService class.
        /// </summary>
        public BranelorDataService()
        {

        }

        /// <summary>
        /// Initializes a new instance of the BranelorDataService class with the specified service manager.
        /// </summary>
        /// <param name="_serviceManager">The server service manager.</param>
        internal BranelorDataService(BranelorServiceManager _serviceManager)
        {
            // The store is taken from the manager once here, and the handlers below are attached
            // to this store instance.
            this.serviceManager = _serviceManager;
            this.branelorData = _serviceManager.DataStore;

            // hook up event handlers
            this.branelorData.DataChanged += new EntityListChangeHandler(branelorData_DataChanged);
            // TransactionBegin has to be handled before changes for that transaction arrive.
            // ProcessDataChange drops any transactional change whose ID has no entry in
            // transChanges.
            this.branelorData.TransactionBegin += new TransactionEventHandler(branelorData_TransactionBegin);
            // TransactionComplete publishes or discards the gathered changes and carries out
            // deferred file deletions.
            this.branelorData.TransactionComplete += new TransactionEventHandler(branelorData_TransactionComplete);
            // The connection and mirroring handlers only queue a message for clients. They read
            // and write nothing in the store.
            this.branelorData.ConnectionLost += new EventHandler(branelorData_ConnectionLost);
            this.branelorData.ConnectionRestored += new EventHandler(branelorData_ConnectionRestored);
            this.branelorData.MainDatabaseMirroringError += new EventHandler(branelorData_MainDatabaseMirroringError);
            this.branelorData.SubDatabaseMirroringError += new EventHandler(branelorData_SubDatabaseMirroringError);

            // Runs before the notify thread exists. It hands the shared-file list from
            // GetEntityList, which validates the session, to SharedFile.RemoveUnusedSharedFiles
            // together with the shared files folder.
            RemoveUnusedSharedFiles();

            // The thread starts after the handlers are attached. Actions queued earlier are not
            // lost, because the loop checks the queue before it waits.
            this.notifyThread = new Thread(new ThreadStart(ThreadBroadcastEvents));
            this.notifyThread.IsBackground = true;
            this.notifyThread.Start();

            // Fills in trial dates on every TRIUMi license before the periodic check begins.
            UpdateLicenseCustomFields();
            // The first callback runs after 60000 ms and then every 60000 ms. The state argument
            // passed here is not read by the callback.
            this.checkLicenseTimer = new Timer(
                delegate(object objState)
                {
                    // Takes the same lock as RegisterLicense and ApplyLimitation, so this periodic
                    // enforcement does not run at the same time as those two.
                    lock (lockLicense)
                    {
                        branelorData.UpdateEntitiesByLicense();
                    }
                },
                this, 60000, 60000);
        }

        /// <summary>
        /// Ends the broadcast loop with Thread.Abort. Anything still waiting in notifyQueue is not
        /// published afterwards.
        /// </summary>
        public void Dispose()
        {
            this.notifyThread.Abort();
        }

        /// <summary>
        /// Pushes a notification method delegate onto the notification queue.
        /// </summary>
        /// <param name="notifyMethod"></param>
        private void PushNotificationToQueue(VoidDelegate notifyMethod)
        {
            // A null action is dropped rather than queued. That keeps null out of the queue, so a
            // null from PopNotificationFromQueue can only mean the queue is empty.
            if (notifyMethod != null)
            {
                lock (this.notifyQueue)
                {
                    notifyQueue.Enqueue(notifyMethod);
                }
            }
        }

        /// <summary>
        /// Pops the next notification delegate object of the notification queue.
        /// </summary>
        /// <returns></returns>
        private VoidDelegate PopNotificationFromQueue()
        {
            VoidDelegate theDelegate = null;

            lock (this.notifyQueue)
            {
                // Returns null on an empty queue instead of throwing. ThreadBroadcastEvents uses
                // that null as its signal to wait.
                theDelegate = notifyQueue.Count > 0 ? notifyQueue.Dequeue() : null;
            }

            return theDelegate;
        }

        #endregion

        #region Event Broadcasting

        /// <summary>
        /// Broadcast queued subscription events to the connected clients.
        /// </summary>
        private void ThreadBroadcastEvents()
        {
            // Loops for the life of the thread: it runs queued actions one at a time and blocks on
            // runEventForNotifyThread only when the queue is empty. Every enqueue is followed by a
            // Set, and an AutoResetEvent stays signalled until a wait consumes it. So a Set that
            // comes while the loop is busy makes the next WaitOne return at once, and no action is
            // left waiting.
            while (true)
            {
                VoidDelegate theDelegate = PopNotificationFromQueue();
                if (theDelegate == null)
                {
                    // wait until events are in the queue
                    runEventForNotifyThread.WaitOne();
                }
                else
                {
                    // invoke the method. Don't let exceptions propagate.
                    try
                    {
                        // Actions run one after another on this thread, so the Publish calls
                        // happen in enqueue order. An action that throws is logged, and the loop
                        // moves on to the next one.
                        theDelegate();
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }

                    // yield the rest of the time slice
                    Thread.Sleep(0);
                }
            }
        }

        /// <summary>
        /// Publishes the whole change set of one committed transaction as a single
        /// DataChangedMessage with a null entity type. It runs on the notify thread and does
        /// nothing if the ID is no longer in transChanges.
        /// </summary>
        private void BroadcastTransactionEvents(int transID)
        {
            try
            {
                if (transChanges.ContainsKey(transID))
                {
                    EntityListChangedEventArgs transChange = transChanges[transID];
                    SessionManager.PublishDataChanged(new DataChangedMessage(null, transChange));
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion


        #region Event Handling

        /// <summary>
        /// Handler for changes raised by the store. All handling happens in ProcessDataChange, so
        /// changes from the store and from the NotifyOfDataChange overloads follow one path.
        /// </summary>
        void branelorData_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            ProcessDataChange(entityType, e);
        }

        /// <summary>
        /// Brings entities back within license capacity after a change is seen. For Device changes
        /// it disables cameras and clears InteropServerID for as many devices as the camera and
        /// health-check overflow counts allow. For Server changes it disables storage servers up to
        /// the storage-server overflow count. The corrections go into one TransactionTask, and any
        /// exception is logged instead of thrown.
        /// </summary>
        private void ApplyLimitation(Type entityType, EntityListChangedEventArgs e)
        {
            // Deletions and state-only changes are skipped. Only adds and field updates are
            // examined.
            if (e.DataChangeType == TypeOfDataChange.DataDeleted)
                return;

            if (e.IsStateChangeOnly)
                return;

            lock (lockLicense)
            {
                try
                {
                    if (entityType == typeof(Device))
                    {
                        // Each correction below lowers its overflow count by one, so at most that
                        // many entities are changed. Example: a camera count of 2 disables the
                        // first two qualifying cameras in this change and leaves a third one as it
                        // is.
                        int overflowedCameraCount = LicenseManager.GetOverflowedCameraCount();
                        License hmLicense = LicenseManager.GetPelneliaLicense(LicenseKinds.Health_and_Message);
                        // Without a Health_and_Message license the health-check overflow counts as
                        // zero, so InteropServerID assignments are left alone.
                        int overflowedHealthCount = hmLicense != null ? ((IMSLicenseCapacity)hmLicense.Capacity).GetOverflowedHealthCheckCount() : 0;

                        // With nothing over capacity, no transaction is opened.
                        if (overflowedCameraCount <= 0 && overflowedHealthCount <= 0)
                            return;

                        using (TransactionTask tran = new TransactionTask(branelorData))
                        {
                            // Whole-entity changes are checked first. The field deltas in
                            // UpdateChanges are used only when the change carries no entity list.
                            if (e.ChangedEntities != null)
                            {
                                foreach (TeldaliaBase entity in e.ChangedEntities)
                                {
                                    // The as-cast assumes every entity in a Device change is a
                                    // Device.
                                    Device device = entity as Device;

                                    // A camera is disabled only if it is still enabled and its
                                    // DeviceModel reports IsCamera. There is no early break here,
                                    // because the health-check correction can still apply to later
                                    // devices after the camera count reaches zero.
                                    if (overflowedCameraCount > 0
                                        && device.Enabled
                                        && branelorData.FindEntityByID<DeviceModel>(device.DeviceModelID).IsCamera)
                                    {
                                        tran.UpdateEntityField<Device>(device.ID, EntityField.Device_Enabled, false);
                                        --overflowedCameraCount;
                                    }

                                    // Health-check overflow is corrected only on top-level devices
                                    // (ParentDeviceID <= 0) that have an interop server. Setting
                                    // the ID to 0 removes that assignment.
                                    if (overflowedHealthCount > 0
                                        && device.InteropServerID > 0
                                        && device.ParentDeviceID <= 0)
                                    {
                                        tran.UpdateEntityField<Device>(device.ID, EntityField.Device_InteropServerID, 0);
                                        --overflowedHealthCount;
                                    }
                                }
                            }
                            else if(e.UpdateChanges != null)
                            {
                                // UpdateChanges is keyed by property name, so the Enabled field is
                                // first mapped to its property name.
                                string enabledProp = Utilities.GetPropertyNameFromEntityField(EntityField.Device_Enabled);

                                foreach (int deviceID in e.UpdateChanges.Keys)
                                {
                                    // Only camera overflow is handled on this path. Once the count
                                    // reaches zero, the remaining IDs need no check.
                                    if (overflowedCameraCount <= 0)
                                        break;

                                    // Only deltas that set Enabled to true are counted. NewValue
                                    // goes through Convert.ToBoolean, so a boxed 1 or the string
                                    // "True" also qualifies.
                                    if (e.UpdateChanges[deviceID].ContainsKey(enabledProp)
                                        && Convert.ToBoolean(e.UpdateChanges[deviceID][enabledProp].NewValue))
                                    {
                                        tran.UpdateEntityField<Device>(deviceID, EntityField.Device_Enabled, false);
                                        --overflowedCameraCount;
                                    }
                                }
                            }

                            // All corrections for this change are committed together in one store
                            // transaction.
                            tran.Commit();
                        }

                        return;
                    }

                    // Among servers, only storage servers are limited here. Other server types
                    // pass through unchanged.
                    if (entityType == typeof(Server))
                    {
                        int overflowedSSCount = LicenseManager.GetOverflowedSSCount();

                        if(overflowedSSCount <= 0)
                            return;

                        using (TransactionTask tran = new TransactionTask(branelorData))
                        {
                            if (e.ChangedEntities != null)
                            {
                                foreach (TeldaliaBase entity in e.ChangedEntities)
                                {
                                    // Once the storage-server overflow is used up, the loop stops,
                                    // and later servers in the change stay enabled.
                                    if (overflowedSSCount <= 0)
                                        break;

                                    Server server = entity as Server;
                                    // Only enabled StorageServer entries use up the count.
                                    // Example: with a count of 1 and a change listing an interop
                                    // server followed by two enabled storage servers, only the
                                    // first storage server is disabled.
                                    if (server.ServerType == ServerType.StorageServer && server.Enabled)
                                    {
                                        tran.UpdateEntityField<Server>(server.ID, EntityField.Server_Enabled, false);
                                        --overflowedSSCount;
                                    }
                                }
                            }
                            else if (e.UpdateChanges != null)
                            {
                                string enabledProp = Utilities.GetPropertyNameFromEntityField(EntityField.Server_Enabled);

                                foreach (int serverID in e.UpdateChanges.Keys)
                                {
                                    if (overflowedSSCount <= 0)
                                        break;

                                    // Same rule as the Device field-delta path: only servers whose
                                    // Enabled delta turns true are disabled, up to the count.
                                    if (e.UpdateChanges[serverID].ContainsKey(enabledProp)
                                        && Convert.ToBoolean(e.UpdateChanges[serverID][enabledProp].NewValue))
                                    {
                                        tran.UpdateEntityField<Server>(serverID, EntityField.Server_Enabled, false);
                                        --overflowedSSCount;
                                    }
                                }
                            }

                            tran.Commit();
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Failures here are logged and swallowed, so the change handling that called
                    // this still finishes normally.
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Processes a data change on the specified entity and associated information.
        /// </summary>
        /// <param name="entityType"></param>
        /// <param name="e"></param>
        private void ProcessDataChange(Type entityType, EntityListChangedEventArgs e)
        {
            // Works in two phases. First it reports audit events to the EventService for user
            // sessions. Then it routes the change to clients: buffered per transaction when
            // TransactionID > 0, otherwise queued at once and followed by ApplyLimitation.
            // Log-table types are worked out once here, and GetEntitySchema is called only when a
            // type is given.
            bool isLogTable = (entityType != null && TeldaliaSchema.GetEntitySchema(entityType).IsLogTable);

            try
            {
                // In-process calls get a null session and skip auditing. Server sessions are
                // excluded in each case below, so only user actions produce audit events.
                Session curSession = SessionManager.IsInProcess ? null : SessionManager.GetCurrentSession();

                // report events for the server services
                switch (e.DataChangeType)
                {
                    case TypeOfDataChange.DataAdded:
                        {
                            // don't generate events for log records or for service processes
                            if (!isLogTable && curSession != null && !curSession.IsServerSession)
                            {
                                // The event type is found by name: the EntityType name plus
                                // "Added" must be an EventTypeEnum member. For example,
                                // EntityType.Device yields DeviceAdded. If no such member exists,
                                // nothing is reported.
                                string name = e.EntityType.ToString() + "Added";
                                if (Enum.IsDefined(typeof(EventTypeEnum), name))
                                {
                                    EventTypeEnum eventType = (EventTypeEnum)Enum.Parse(typeof(EventTypeEnum), name);

                                    // When the entity class has a DisplayText property it is read
                                    // by reflection, giving a detail such as "12, Lobby" for ID
                                    // 12. Otherwise the detail is the ID alone.
                                    PropertyInfo displayTextProperty = entityType.GetProperty("DisplayText");
                                    // One audit event is raised per added entity and is attributed
                                    // to the session's related entity.
                                    foreach (TeldaliaBase entity in e.ChangedEntities)
                                    {
                                        this.serviceManager.EventService.ReportEvent(
                                            eventType,		// system event type
                                            EventSourceType.User,
                                            curSession.RelatedEntityID,
                                            displayTextProperty != null ? string.Format("{0}, {1}",
                                                entity.ID, displayTextProperty.GetValue(entity, null)) : entity.ID.ToString(),
                                            string.Empty, null, curSession);
                                    }
                                }
                            }
                            break;
                        }
                    case TypeOfDataChange.DataDeleted:
                        {
                            if (!isLogTable && curSession != null && !curSession.IsServerSession)
                            {
                                // Deletions carry only IDs, so each entity is fetched with
                                // FindEntityInDBByType to get its display text. A null result
                                // falls back to the bare ID.
                                string name = e.EntityType.ToString() + "Deleted";
                                if (Enum.IsDefined(typeof(EventTypeEnum), name))
                                {
                                    EventTypeEnum eventType = (EventTypeEnum)Enum.Parse(typeof(EventTypeEnum), name);

                                    PropertyInfo displayTextProperty = entityType.GetProperty("DisplayText");
                                    foreach (int entityID in e.DeletedEntities)
                                    {
                                        TeldaliaBase entity = branelorData.FindEntityInDBByType(e.EntityType, entityID);
                                        this.serviceManager.EventService.ReportEvent(
                                            eventType,		// system event type
                                            EventSourceType.User,
                                            curSession.RelatedEntityID,
                                            displayTextProperty != null
                                                && entity != null
                                                ? String.Format("{0}, {1}", entityID, displayTextProperty.GetValue(entity, null))
                                                : entityID.ToString(),
                                            string.Empty, null, curSession);
                                    }
                                }
                            }
                            break;
                        }
                    case TypeOfDataChange.DataUpdated:
                        {
                            // don't generate events for log records or for service processes
                            if (!isLogTable)
                            {
                                // ignore events with no changes
                                if (e.UpdateChanges == null)
                                {
                                    // An update with neither field deltas nor changed entities
                                    // ends processing here. It is not audited, broadcast or
                                    // limited.
                                    if (e.ChangedEntities == null || e.ChangedEntities.Count == 0)
                                        return;
                                }
                                else if (e.UpdateChanges.Count == 0)
                                    return;

                                if (curSession != null && !curSession.IsServerSession)
                                {
                                    // The "Changed" suffix follows the same naming rule as "Added"
                                    // and "Deleted".
                                    string name = e.EntityType.ToString() + "Changed";
                                    if (Enum.IsDefined(typeof(EventTypeEnum), name))
                                    {
                                        EventTypeEnum eventType = (EventTypeEnum)Enum.Parse(typeof(EventTypeEnum), name);

                                        PropertyInfo displayTextProperty = entityType.GetProperty("DisplayText");

                                        if (e.UpdateChanges != null)    // broadcast one event per changed entity
                                        {
                                            foreach (int entityID in e.UpdateChanges.Keys)
                                            {
                                                // The entity is read from the in-memory store only
                                                // to supply its display text, and a null result
                                                // falls back to the ID.
                                                TeldaliaBase entity = branelorData.FindEntityByType(e.UpdateChanges.EntityType, entityID);
                                                this.serviceManager.EventService.ReportEvent(
                                                    eventType,		// system event type
                                                    EventSourceType.User,
                                                    curSession.RelatedEntityID,
                                                    displayTextProperty != null
                                                        && entity != null
                                                        ? String.Format("{0}, {1}", entityID, displayTextProperty.GetValue(entity, null))
                                                        : entityID.ToString(),
                                                    string.Empty, null, curSession);
                                            }
                                            // This break leaves the switch, so the ChangedEntities
                                            // branch is skipped. The broadcast step after the
                                            // switch still runs.
                                            break;
                                        }
                                        else if (e.ChangedEntities != null) // broadcast one event for all changed entities
                                        {
                                            foreach (TeldaliaBase entity in e.ChangedEntities)
                                            {
                                                this.serviceManager.EventService.ReportEvent(
                                                    eventType,		// system event type
                                                    EventSourceType.User,
                                                    curSession.RelatedEntityID,
                                                    displayTextProperty != null
                                                        ? String.Format("{0}, {1}", entity.ID, displayTextProperty.GetValue(entity, null))
                                                        : entity.ID.ToString(),
                                                    string.Empty, null, curSession);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }

                // broadcast a data change event
                if (e.TransactionID > 0)
                {
                    // A transactional change whose ID was never registered by
                    // branelorData_TransactionBegin is dropped: it is neither broadcast nor
                    // limited.
                    if (!transChanges.ContainsKey(e.TransactionID))
                        return;

                    // The append is done under the transChanges lock, because TransactionBegin,
                    // the rollback path and the notify thread also change this dictionary.
                    lock (transChanges)
                    {
                        // add the change to the list of transaction changes
                        transChanges[e.TransactionID].TransactionChanges.Add(e);
                    }
                }
                else
                {
                    // Non-transactional changes are published one by one on the notify thread. The
                    // anonymous method captures entityType and e by reference.
                    VoidDelegate theDelegate = new VoidDelegate(
                        delegate()
                        {
                            SessionManager.PublishDataChanged(
                                new DataChangedMessage(entityType, e));
                        });
                    PushNotificationToQueue(theDelegate);
                    runEventForNotifyThread.Set();

                    // Runs on the raising thread after the broadcast is queued, so the change
                    // itself can be published before any license correction it causes. For
                    // transactional changes this step is deferred to commit.
                    ApplyLimitation(entityType, e);
                }
            }
            catch (Exception ex)
            {
                // Any failure in either phase is logged and not passed back to the store that
                // raised the event.
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Responds to the event generated when the central data store connection is lost.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void branelorData_ConnectionLost(object sender, EventArgs e)
        {
            // broadcast a connection lost event
            VoidDelegate theDelegate = new VoidDelegate(
                delegate()
                {
                    // The handler only queues and signals, so the store's event is not held up
                    // while messages reach clients. The publish itself runs later on the notify
                    // thread.
                    SessionManager.PublishConnectionMessage(
                        new ConnectionEventMessage(ConnectionEventType.ConnectionLost));
                });
            PushNotificationToQueue(theDelegate);
            runEventForNotifyThread.Set();
        }

        /// <summary>
        /// Responds to the event generated when the central data store connection is restored.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void branelorData_ConnectionRestored(object sender, EventArgs e)
        {
            // broadcast a connection restored event
            VoidDelegate theDelegate = new VoidDelegate(
                delegate()
                {
                    // Same queue-and-signal pattern as ConnectionLost, with ConnectionRestored as
                    // the message type.
                    SessionManager.PublishConnectionMessage(
                        new ConnectionEventMessage(ConnectionEventType.ConnectionRestored));
                });
            PushNotificationToQueue(theDelegate);
            runEventForNotifyThread.Set();
        }

        /// <summary>
        /// Called in response to an error in the mirrored database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void branelorData_MainDatabaseMirroringError(object sender, EventArgs e)
        {
            // broadcast an event to all clients
            VoidDelegate theDelegate = new VoidDelegate(
                delegate()
                {
                    // Main-database mirroring errors reach clients as a connection message of
                    // their own type.
                    SessionManager.PublishConnectionMessage(
                        new ConnectionEventMessage(ConnectionEventType.MainDatabaseMirroringError));
                });
            PushNotificationToQueue(theDelegate);
            runEventForNotifyThread.Set();
        }

        /// <summary>
        /// Called in response to an error in the mirrored database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void branelorData_SubDatabaseMirroringError(object sender, EventArgs e)
        {
            // broadcast an event to all clients
            VoidDelegate theDelegate = new VoidDelegate(
                delegate()
                {
                    // Sub-database mirroring errors use the same connection message path with
                    // their own type.
                    SessionManager.PublishConnectionMessage(
                        new ConnectionEventMessage(ConnectionEventType.SubDatabaseMirroringError));
                });
            PushNotificationToQueue(theDelegate);
            runEventForNotifyThread.Set();
        }

        /// <summary>
        /// Processes database transaction start event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void branelorData_TransactionBegin(object sender, TransactionEventArgs e)
        {
            try
            {
                // Repeated begin events for the same ID are ignored, so neither the aggregate nor
                // the TransactionBegin broadcast is created twice.
                if (!transChanges.ContainsKey(e.TransactionID))
                {
                    lock (transChanges)
                    {
                        // The aggregate starts empty. Only its TransactionChanges list carries
                        // content, and ProcessDataChange fills that list.
                        EntityListChangedEventArgs newArg = new EntityListChangedEventArgs();
                        newArg.TransactionID = e.TransactionID;
                        newArg.DataChangeType = TypeOfDataChange.DataUpdated; // 임의의 초기값... 트랜잭션에서 의미 없음.
                        transChanges.Add(e.TransactionID, newArg);
                    }

                    // broadcast a event to all clients
                    VoidDelegate theDelegate = new VoidDelegate(
                        delegate()
                        {
                            // The store's TransactionEventArgs is captured and sent unchanged in
                            // the begin message.
                            SessionManager.PublishTransactionChanged(
                                new TransactionEventMessage(TransacionEventType.TransactionBegin, e));
                        });
                    PushNotificationToQueue(theDelegate);
                    runEventForNotifyThread.Set();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// On commit it deletes the files deferred by DeleteEntityTrans, queues the gathered
        /// broadcast (which also removes the aggregate) and then applies license limits to each
        /// change of the transaction. On rollback it discards the aggregate and the deferred file
        /// lists. In both cases a TransactionComplete message is queued; on commit it comes after
        /// the change broadcast.
        /// </summary>
        void branelorData_TransactionComplete(object sender, TransactionEventArgs e)
        {
            try
            {
                // Completions for unknown IDs are ignored entirely, including any deferred file
                // lists under that ID.
                if (transChanges.ContainsKey(e.TransactionID))
                {
                    if (e.CompleteType == TransactionCompleteType.Commit)
                    {
                        // Files are removed from disk only now, after the deleting transaction has
                        // committed. Each deletion also queues a DataDeleted shared-file notice.
                        lock (transDeletedSharedFiles)
                        {
                            if (transDeletedSharedFiles.ContainsKey(e.TransactionID))
                            {
                                foreach (SharedFile sharedFile in transDeletedSharedFiles[e.TransactionID])
                                {
                                    DeleteSharedFile(sharedFile);
                                }
                                transDeletedSharedFiles.Remove(e.TransactionID);
                            }
                        }

                        // Deferred saved-file deletions follow, under their own lock.
                        lock (transDeletedSavedFiles)
                        {
                            if (transDeletedSavedFiles.ContainsKey(e.TransactionID))
                            {
                                foreach (SavedFile savedFile in transDeletedSavedFiles[e.TransactionID])
                                {
                                    DeleteSavedFile(savedFile);
                                }
                                transDeletedSavedFiles.Remove(e.TransactionID);
                            }
                        }

                        // The aggregate is read before queueing, because the queued delegate
                        // removes it from transChanges on the notify thread and the limitation
                        // loop below still needs it.
                        EntityListChangedEventArgs transChange = transChanges[e.TransactionID];

                        // broadcast a data change event
                        VoidDelegate theDelegate = new VoidDelegate(
                            delegate()
                            {
                                // BroadcastTransactionEvents runs before the removal so it can
                                // still find the aggregate by ID.
                                BroadcastTransactionEvents(e.TransactionID);

                                lock (transChanges)
                                {
                                    transChanges.Remove(e.TransactionID);
                                }
                            });
                        // There is no Set here. The Set after the TransactionComplete message
                        // wakes the thread for both actions, and the change broadcast is queued
                        // first, so it is published before the completion notice.
                        PushNotificationToQueue(theDelegate);

                        // Limits are applied once per recorded change, each with its own entity
                        // type, because one transaction can mix Devices and Servers.
                        foreach (EntityListChangedEventArgs ent in transChange.TransactionChanges)
                        {
                            ApplyLimitation(ent.EntityTypeInstance, ent);
                        }
                    }
                    else
                    {
                        // Rollback: the gathered changes are dropped unpublished, and deferred
                        // files stay on disk.
                        lock (transChanges)
                        {
                            transChanges.Remove(e.TransactionID);
                        }

                        lock (transDeletedSharedFiles)
                        {
                            if (transDeletedSharedFiles.ContainsKey(e.TransactionID))
                            {
                                transDeletedSharedFiles.Remove(e.TransactionID);
                            }
                        }

                        lock (transDeletedSavedFiles)
                        {
                            if (transDeletedSavedFiles.ContainsKey(e.TransactionID))
                            {
                                transDeletedSavedFiles.Remove(e.TransactionID);
                            }
                        }
                    }

                    // broadcast a event to all clients
                    VoidDelegate transDelegate = new VoidDelegate(
                        delegate()
                        {
                            SessionManager.PublishTransactionChanged(
                                new TransactionEventMessage(TransacionEventType.TransactionComplete, e));
                        });
                    PushNotificationToQueue(transDelegate);
                    runEventForNotifyThread.Set();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion

        private void DispatchResult(Dispatcher dispatcher, IMessage message, ResultCollector resultCollector)
        {
        }

        #region Subscription Methods

        /// <summary>
        /// Subscribes to the central server change receiver.
        /// </summary>
        /// <param name="changeReceiver"></param>
        public void SubscribeToChanges(IDataChangeReceiver changeReceiver)
        {
            // Calls without a valid session return silently. The registration is done by the
            // caller's own Session object.
            if (SessionManager.IsValidSession)
            {
                try
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if(curSession == null)
                        return;
                    curSession.SubscribeToChanges(changeReceiver);
                }
                catch (Exception ex)
                {
                    // On failure the session is looked up again only to add a server or user name
                    // to the log line. throw; then passes the original exception on with its stack
                    // trace.
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession != null)
                    {
                        if (curSession.IsServerSession)
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubcribeToChanges : Exception={0}, Server={1}", ex.Message, curSession.RelatedEntityName));
                        }
                        else
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubcribeToChanges : Exception={0}, User={1}", ex.Message, curSession.RelatedEntityName));
                        }
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(String.Format("DataService.SubcribeToChanges : Exception={0}", ex.Message));
                    }

                    throw;
                }
            }
        }

        /// <summary>
        /// Subscribes to the central server transaction event receiver.
        /// </summary>
        /// <param name="transactionReceiver"></param>
        public void SubscribeToTransactionEvents(ITransactionEventReceiver transactionReceiver)
        {
            // Same pattern as SubscribeToChanges, for the transaction begin and complete messages
            // sent by the notify thread.
            if (SessionManager.IsValidSession)
            {
                try
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession == null)
                        return;
                    curSession.SubscribeToTransactionEvents(transactionReceiver);
                }
                catch (Exception ex)
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession != null)
                    {
                        if (curSession.IsServerSession)
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToTransactionEvents : Exception={0}, Server={1}", ex.Message, curSession.RelatedEntityName));
                        }
                        else
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToTransactionEvents : Exception={0}, User={1}", ex.Message, curSession.RelatedEntityName));
                        }
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToTransactionEvents : Exception={0}", ex.Message));
                    }

                    throw;
                }
            }
        }

        /// <summary>
        /// Subscribes to the central server connection event receiver.
        /// </summary>
        /// <param name="connectionReceiver"></param>
        public void SubscribeToConnectionEvents(IConnectionEventReceiver connectionReceiver)
        {
            // Same pattern, for the connection lost, restored and mirroring error messages queued
            // by the connection handlers.
            if (SessionManager.IsValidSession)
            {
                try
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession == null)
                        return;
                    curSession.SubscribeToConnectionEvents(connectionReceiver);
                }
                catch (Exception ex)
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession != null)
                    {
                        if (curSession.IsServerSession)
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToConnectionEvents : Exception={0}, Server={1}", ex.Message, curSession.RelatedEntityName));
                        }
                        else
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToConnectionEvents : Exception={0}, User={1}", ex.Message, curSession.RelatedEntityName));
                        }
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToConnectionEvents : Exception={0}", ex.Message));
                    }

                    throw;
                }
            }
        }

        /// <summary>
        /// Subscribes to the central server shared file event receiver.
        /// </summary>
        /// <param name="eventReceiver"></param>
        public void SubscribeToSharedFileEvents(ISharedFileChangeReceiver eventReceiver)
        {
            // Same pattern, for the shared-file messages queued by CloseFileWriter and
            // DeleteSharedFile.
            if (SessionManager.IsValidSession)
            {
                try
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession == null)
                        return;
                    curSession.SubscribeToSharedFileEvents(eventReceiver);
                }
                catch (Exception ex)
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession != null)
                    {
                        if (curSession.IsServerSession)
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToSharedFileEvents : Exception={0}, Server={1}", ex.Message, curSession.RelatedEntityName));
                        }
                        else
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToSharedFileEvents : Exception={0}, User={1}", ex.Message, curSession.RelatedEntityName));
                        }
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToSharedFileEvents : Exception={0}", ex.Message));
                    }

                    throw;
                }
            }
        }

        /// <summary>
        /// Subscribes to the central server saved file event receiver.
        /// </summary>
        /// <param name="eventReceiver"></param>
        public void SubscribeToSavedFileEvents(ISavedFileChangeReceiver eventReceiver)
        {
            // Same pattern, for the saved-file messages queued by CloseSavedFileWriter and
            // DeleteSavedFile.
            if (SessionManager.IsValidSession)
            {
                try
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession == null)
                        return;
                    curSession.SubscribeToSavedFileEvents(eventReceiver);
                }
                catch (Exception ex)
                {
                    Session curSession = SessionManager.GetCurrentSession();
                    if (curSession != null)
                    {
                        if (curSession.IsServerSession)
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToSavedFileEvents : Exception={0}, Server={1}", ex.Message, curSession.RelatedEntityName));
                        }
                        else
                        {
                            LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToSavedFileEvents : Exception={0}, User={1}", ex.Message, curSession.RelatedEntityName));
                        }
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(String.Format("DataService.SubscribeToSavedFileEvents : Exception={0}", ex.Message));
                    }

                    throw;
                }
            }
        }
        #endregion

        #region IService Members

        /// <summary>
        /// Gets the server record of the MediaControlServer.
        /// </summary>
        public Server BranelorServerRecord
        {
            get
            {
                return branelorData.BranelorServerRecord;
            }
        }

        /// <summary>
        /// Gets the SMTP settings loaded from the system settings.
        /// </summary>
        public SmtpInfo SmtpSettings
        {
            get
            {
                // If loading fails, a default SmtpInfo is returned, so callers get an object
                // rather than an exception. The cast expects SystemSettings to be a
                // ServerSettingsManagerBase<SystemSetting>.
                SmtpInfo smtpInfo = new SmtpInfo();
                try
                {
                    ((ServerSettingsManagerBase<SystemSetting>)branelorData.SystemSettings).LoadSettingsToObject(smtpInfo);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
                return smtpInfo;
            }
        }

        /// <summary>
        /// Gets the server ID for the MediaControlServer.
        /// </summary>
        /// <returns></returns>
        public int GetBranelorServerID()
        {
            // Callers without a valid session get -1 instead of an exception.
            if (SessionManager.IsValidSession)
                return BranelorServerRecord.ServerID;

            return -1;
        }

        /// <summary>
        /// Gets the current database schema information.
        /// </summary>
        /// <returns></returns>
        public DbSchema GetDBSchema()
        {
            return branelorData.GetDBSchema();
        }

        /// <summary>
        /// Determines whether the service is alive.
        /// </summary>
        /// <returns></returns>
        public bool IsAlive()
        {
            // A successful remote call is itself the liveness answer. The method does no work.
            return true;
        }

        /// <summary>
        /// Gets the current data service version number.
        /// </summary>
        /// <returns></returns>
        public double GetVersion()
        {
            return SERVICE_VERSION;
        }

        #endregion

        #region ILicenseService Members

        /// <summary>
        /// Checks run in order, and the first failure throws ArgumentException: the server is a
        /// MediaControlServer, both keys are non-empty, the key is not the current one, the system
        /// key belongs to the server, and SecurityLibrary accepts the pair. Then, under
        /// lockLicense, one transaction swaps older matching TRIUMi licenses for the new one, and a
        /// second disables storage servers and cameras beyond the new capacity.
        /// </summary>
        public void RegisterLicense(int serverID, string systemKey, string license)
        {
            Server server = branelorData.GetEntityList<Server>().FindByID(serverID);
            if (server == null || server.ServerType != ServerType.MediaControlServer)
            {
                throw new ArgumentException("Server entity is not MediaControlServer.");
            }

            if (string.IsNullOrEmpty(systemKey) || string.IsNullOrEmpty(license))
            {
                // Only one message is reported. When both keys are empty, the system-key message
                // is used.
                throw new ArgumentException(string.IsNullOrEmpty(systemKey) ? "The system key is empty" : "The license key is empty");
            }

            if (LicenseManager.HaveLicense && LicenseManager.CurrentLicense.LicenseKey == license)
            {
                throw new ArgumentException("Already registered license.");
            }

            bool matched = false;
            // One case-insensitive match among the server's SystemKeys is enough.
            foreach (SystemKeyItem sysKeyItem in server.SystemKeys)
            {
                if (string.Equals(sysKeyItem.SystemKey, systemKey, StringComparison.OrdinalIgnoreCase))
                    matched = true;
            }

            if (!matched)
                throw new ArgumentException(string.Format("Can't find system key : {0}", systemKey));

            if (!SecurityLibrary.IsValidLicense(systemKey, license))
                throw new ArgumentException(string.Format("License is not valid : {0}", license));

            lock (lockLicense)
            {
                License newLicense = null;
                using (TransactionTask tran = new TransactionTask(branelorData))
                {
                    // ToArray takes a snapshot, so the loop does not enumerate a list that the
                    // deletions may change.
                    foreach (License inLicense in branelorData.GetEntityList<License>().ToArray())
                    {
                        // Stored TRIUMi licenses whose key starts with the same character as the
                        // new key are deleted. For example, a new key starting with 'A' removes
                        // stored keys starting with 'A' and keeps one starting with 'B'.
                        // license[0] can be read because empty keys were rejected above.
                        if (inLicense.LicenseType == Teldalia.Common.Entities.LicenseType.TRIUMi
                            && !string.IsNullOrEmpty(inLicense.LicenseKey)
                            && inLicense.LicenseKey[0] == license[0])
                        {
                            tran.DeleteEntity<License>(inLicense.ID);
                        }
                    }

                    newLicense = new License();
                    newLicense.SystemKey = systemKey;
                    newLicense.LicenseKey = license;
                    newLicense.ServerID = serverID;
                    // Trial fields are set before the insert, so the stored record already has
                    // TrialEndDate and RemainingTrialDays.
                    UpdateLicenseCustomFields(newLicense);

                    tran.AddEntity<License>(newLicense);
                    tran.Commit();

                    //트라이얼 라이선스들에게 노티 이벤트 발생 시키기 위해 마지막 체크 시간을 0으로 초기화한다.
                    branelorData.SystemSettings.General_ValidationKey = 0L;
                }

                // Enforcement after registration is best effort: the license is already committed,
                // so a failure here is only logged and RegisterLicense still returns normally.
                try
                {
                    using (TransactionTask tran = new TransactionTask(branelorData))
                    {
                        // A LicenseManager built on the new license gives the new capacity
                        // directly, whatever the LicenseManager property currently reports.
                        LicenseManager licenseManager = new LicenseManager(newLicense, branelorData);
                        SortedBindingList<Server> ssServers = branelorData.GetEntityList<Server>()
                            .Filter(EntityField.Server_ServerType, ServerType.StorageServer)
                            .Filter(EntityField.Server_Enabled, true);
                        // Enabled storage servers are kept in list order up to SSCount. Example:
                        // with SSCount 2 and four enabled servers, the entries at indexes 2 and 3
                        // are disabled.
                        for (int i = 0; i < ssServers.Count; i++)
                        {
                            if (i >= licenseManager.CurrentCapacity.SSCount)
                            {
                                tran.UpdateEntityField<Server>(ssServers[i].ID, EntityField.Server_Enabled, false);
                            }
                        }

                        // Cameras reported as overflow by the new manager are disabled in the same
                        // transaction.
                        foreach (Device overflowedCamera in licenseManager.GetOverflowedCameras())
                        {
                            tran.UpdateEntityField<Device>(overflowedCamera.ID, EntityField.Device_Enabled, false);
                        }

                        tran.Commit();
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Reads licenses through this service's GetEntityList, so session validation and
        /// permission filtering apply. Only TRIUMi licenses are refreshed.
        /// </summary>
        internal void UpdateLicenseCustomFields()
        {
            SortedBindingList<License> list = GetEntityList<License>();
            foreach (License license in list)
            {
                if (license.LicenseType == Teldalia.Common.Entities.LicenseType.TRIUMi)
                {
                    UpdateLicenseCustomFields(license);
                }
            }
        }
        /// <summary>
        /// Recalculates TrialEndDate and RemainingTrialDays for a trial license. If either value
        /// changes, it pushes them into the in-memory license through UpdateCustomField and moves
        /// General_ValidationKey forward to the current UTC ticks. Non-trial licenses return at
        /// once.
        /// </summary>
        internal void UpdateLicenseCustomFields(License license)
        {
            if (!((IPelneliaLicenseCapacity)license.Capacity).IsTrialLicense)
                return;

            // A clone is edited so that the stored license changes only through UpdateCustomField,
            // which copies custom fields and raises a change notice.
            License newLicense = (License)license.Clone();

            newLicense.BeginTrackFieldChanges();
            DateTime trialEnd = SecurityLibrary.GetTrialEndDate(newLicense.LicenseKey).ToUniversalTime();
            // The days left count whole days only. For example, 3 days 20 hours left gives 3, and
            // an end date already past gives 0.
            DateTime now = DateTime.UtcNow;

            //트라이얼 라이선스들에게 노티 이벤트 발생 시키기 위해 후크
            int diff = trialEnd < now ? 0 : (trialEnd - now).Days;
            // General_ValidationKey holds the ticks of the last recorded update. If that time lies
            // one hour or more after now, the trial is reported as ended: MinValue and 0 days.
            // Example: stored 10:00 with now at 08:30 is 90 minutes ahead, so it counts as ended;
            // now at 09:30 is only 30 minutes ahead, so normal values are kept.
            if (branelorData.SystemSettings.General_ValidationKey > 0) //라이선스를 처음 등록할 때는 0이 됨
            {
                DateTime valTime = new DateTime(branelorData.SystemSettings.General_ValidationKey);
                if (now < valTime
                    && (valTime - now) >= TimeSpan.FromHours(1))
                {
                    trialEnd = DateTime.MinValue;
                    diff = 0;
                }
            }

            newLicense.TrialEndDate = diff < 0 ? DateTime.MinValue : trialEnd;
            newLicense.RemainingTrialDays = diff < 0 ? 0 : diff;

            // Only a real change to a trial field is pushed and moves the validation time. The
            // time only moves forward, because it is written only when smaller than now.
            if (newLicense.GetFieldChanges().Count > 0)
            {
                UpdateCustomField(newLicense);
                if (branelorData.SystemSettings.General_ValidationKey < now.Ticks)
                {
                    branelorData.SystemSettings.General_ValidationKey = now.Ticks;
                }
            }
        }

        #endregion

        #region Find Entity Methods

        /// <summary>
        /// Looks up a Server in the central data store 
        /// by its hostname and specified ServerType enum.
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="serverType"></param>
        /// <returns></returns>
        public Server LookupServer(string hostname, ServerType serverType)
        {
            // Hostname and type are passed to the store as given, with no session or permission
            // check here.
            return branelorData.LookupServer(hostname, serverType);
        }

        /// <summary>
        /// Copies custom fields from the given entities onto the matching in-memory entities and
        /// announces all that changed as one update with transaction ID 0. A null or empty list
        /// does nothing. A list whose first item is not a TeldaliaBase throws, and the catch below
        /// logs that.
        /// </summary>
        public void UpdateCustomField(ISortedBindingList entityList)
        {
            try
            {
                if (entityList == null || entityList.Count == 0)
                    return;

                if (!(entityList[0] is TeldaliaBase))
                    throw new ArgumentException("The item type of the specified list must derive from TeldaliaBase.");

                Dictionary<int, EntityChanges> changes = new Dictionary<int,EntityChanges>();

                lock (entityList) //오브젝트가 untouchable 일때 수집하기 위해
                {
                    foreach(TeldaliaBase entity in entityList)
                    {
                        EntityChanges change = UpdateLocalCustomFields(entity);
                        if (change != null)
                        {
                            // A repeated ID in the list makes Add throw, which ends the method
                            // with a logged exception.
                            changes.Add(entity.ID, change);
                        }
                    }
                }

                if (changes.Count > 0)
                {
                    EntityType eType = TeldaliaSchema.GetEntityEnumByType(entityList.ListType);
                    // Transaction ID 0 makes ProcessDataChange publish at once rather than buffer
                    // the change.
                    NotifyOfDataChange(new EntityListChangedEventArgs(new EntityChangeSet(eType, changes), 0));
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public void UpdateCustomField(TeldaliaBase entity)
        {
            // The lookup runs outside the try, but UpdateLocalCustomFields logs its own failures
            // and returns null.
            EntityChanges change = UpdateLocalCustomFields(entity);

            try
            {
                if (change != null && change.Count > 0)
                {
                    NotifyOfDataChange(new EntityListChangedEventArgs(entity.EntityType, entity.ID, change, 0));
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Returns the custom-field difference between the in-memory entity and the given one and
        /// copies the new values in. It returns null when the entity is not in memory, nothing
        /// differs, or an error occurs.
        /// </summary>
        private EntityChanges UpdateLocalCustomFields(TeldaliaBase entity)
        {
            TeldaliaBase localEntity = branelorData.FindEntityByType(entity.EntityType, entity.ID);

            LogWriter.DebugWrite(GetType(), "Update '{0} ({1})' custom fields.", entity.EntityTypeName, entity.ID);
            try
            {
                if (localEntity != null)
                {
                    EntityChanges changes = localEntity.GetChangedCustomFields(entity);
                    if (changes.IsCustomFieldChange)
                    {
                        LogWriter.DebugWrite(GetType(), "Has changed custom fields for '{0} ({1})'.", entity.EntityTypeName, entity.ID);
                        // The difference is taken before copying, because after CopyCustomFields
                        // the two entities would match.
                        localEntity.CopyCustomFields(entity);
                        return changes;
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }


        /// <summary>
        /// Publishes the field changes the entity has tracked since BeginTrackFieldChanges, as a
        /// non-transactional update.
        /// </summary>
        public void NotifyOfDataChange(TeldaliaBase entity)
        {
            EntityChanges changes = entity.GetFieldChanges();
            try
            {
                NotifyOfDataChange(new EntityListChangedEventArgs(entity.EntityType, entity.ID, changes, 0));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Entry point for callers that already built the event arguments. They take the same path
        /// as store events.
        /// </summary>
        public void NotifyOfDataChange(EntityListChangedEventArgs e)
        {
            try
            {
                ProcessDataChange(e.EntityTypeInstance, e);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Builds one change set from every entity in the list that has tracked field changes and
        /// handles it as a single update. Entities with no changes are left out, and nothing is
        /// raised if none changed.
        /// </summary>
        public void NotifyOfDataChange(ISortedBindingList entityList)
        {
            if (entityList == null || entityList.Count == 0 || !(entityList[0] is TeldaliaBase))
                return;

            EntityChangeSet changes = new EntityChangeSet();
            changes.EntityType = TeldaliaSchema.GetEntityEnumByType(entityList.ListType);

            EntityChanges entityChanges;
            lock (entityList)
            {
                foreach (TeldaliaBase entity in entityList)
                {
                    entityChanges = entity.GetFieldChanges();
                    if (entityChanges.Count > 0)
                        changes.Add(entity.ID, entityChanges);
                }
            }

            if (changes.Count > 0)
                ProcessDataChange(entityList.ListType,
                    new EntityListChangedEventArgs(changes, 0));
        }

        /// <summary>
        /// Returns the list as it is when the session is always permitted or the type is not
        /// filtered by permissions. Otherwise it returns a new list holding only the entities that
        /// pass IsPermittedEntity, so callers get either the store's list or a filtered copy.
        /// </summary>
        private SortedBindingList<T> GetPermittedEntityList<T>(SortedBindingList<T> entityList)
            where T : TeldaliaBase
        {
            EntityType entityType = TeldaliaSchema.GetEntityEnumByType(typeof(T));
            if (SessionManager.IsAlwaysPermitted || !branelorData.IsEntityFilteredByPermissions(entityType))
                return entityList;

            SortedBindingList<T> newList = new SortedBindingList<T>();
            foreach (T entity in entityList)
            {
                if (IsPermittedEntity(entity))
                    newList.Add(entity);
            }
            return newList;
        }

        /// <summary>
        /// Same rule for a single entity, returning null in place of an entity the caller may not
        /// see.
        /// </summary>
        private T GetPermittedEntity<T>(T entity)
            where T : TeldaliaBase
        {
            EntityType entityType = TeldaliaSchema.GetEntityEnumByType(typeof(T));
            if (SessionManager.IsAlwaysPermitted || !branelorData.IsEntityFilteredByPermissions(entityType))
                return entity;

            if (IsPermittedEntity(entity))
                return entity;
            else
                return null;
        }

        /// <summary>
        /// 데이터베이스 핸들을 갱신한다.
        /// 본인이 주의해서 작업하지 않을 경우 동기화 문제가 발생할 수 있다.
        /// </summary>
        /// <param name="dataStore"></param>
        public void RefreshFailoverDataStore(BranelorDataStore dataStore)
        {
            // The store is replaced only when one is already set, so an instance made with the
            // parameterless constructor keeps a null store.
            if (this.branelorData != null)
                this.branelorData = dataStore;
        }

        public SortedBindingList<T> GetEntityList<T>()
            where T : TeldaliaBase
        {
            try
            {
                // The session is validated before any data is read, so an invalid session fails
                // without touching the store. Errors are logged and thrown again.
                SessionManager.ValidateSession();
                SortedBindingList<T> list = branelorData.GetEntityList<T>();
                return GetPermittedEntityList<T>(list);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        [Obsolete("Not supported by the BranelorDataService.")]
        public ISortedBindingList GetEntityListByType(EntityType entityType)
        {
            // Throws on every call, so callers have to use the generic methods.
            throw new NotSupportedException("The BranelorDataService does not support non-generic CRUD methods.");
        }

        /// <summary>
        /// 직접 데이터베이스에 접속하여 Select SQL 문의 결과를 DataSet에 담아 반환한다.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public TableDataset GetDatasetFromDB(string sql)
        {
            try
            {
                // After session validation the SQL text goes straight to the store, and the
                // store's dataset is returned as is.
                SessionManager.ValidateSession();
                return branelorData.GetDatasetFromDB(sql);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Finds and returns an entity from the data store that matches 
        /// the specified entity type and ID. 
        /// If the type or ID provided do not match any entity, the method returns null.
        /// </summary>
        /// <param name="entityType"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        [Obsolete("Not supported by the BranelorDataService.")]
        public TeldaliaBase FindEntityByType(EntityType entityType, int id)
        {
            // Throws on every call, like GetEntityListByType.
            throw new NotSupportedException("The BranelorDataService does not support non-generic CRUD methods.");
        }

        /// <summary>
        /// Finds and returns an entity from the data store that matches 
        /// the specified entity type and ID. 
        /// If the type or ID provided do not match any entity, the method returns null.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public T FindEntityByID<T>(int id) where T : TeldaliaBase
        {
            try
            {
                SessionManager.ValidateSession();
                // Reads the in-memory entity, then returns null in its place when the caller may
                // not see it.
                T entity = branelorData.FindEntityByID<T>(id);
                return GetPermittedEntity<T>(entity);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 입력받은 ID에 해당되는 개체를 백엔드 데이터베이스에서 가져온다.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <returns></returns>
        public T FindEntityInDB<T>(int id) where T : TeldaliaBase
        {
            try
            {
                SessionManager.ValidateSession();
                // Reads from the database instead of memory, then applies the same permission rule
                // as FindEntityByID.
                T entity = branelorData.FindEntityInDB<T>(id);
                return GetPermittedEntity<T>(entity);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        public T FindEntity<T>(string propertyName, object criteria) where T : TeldaliaBase
        {
            try
            {
                SessionManager.ValidateSession();
                // The property name and criteria are handed to the store unchanged, and the match
                // found there is permission-filtered.
                T entity = branelorData.FindEntity<T>(propertyName, criteria);
                return GetPermittedEntity<T>(entity);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        #endregion

        #region Public Members

        public bool IsReadOnly
        {
            // Reports the read-only state of whichever store is current.
            get { return this.branelorData.IsReadOnly; }
        }

        /// <summary>
        /// Adds a new entity to the data store.
        /// </summary>
        /// <param name="entityToAdd"></param>
        public int AddEntity<T>(T entityToAdd) where T : TeldaliaBase
        {
            // Transaction ID 0 marks a non-transactional call, so ProcessDataChange publishes the
            // resulting change at once instead of buffering it.
            return AddEntityTrans(entityToAdd, 0);
        }

        /// <summary>
        /// Deletes the entity with the specified ID from the data store.
        /// </summary>
        /// <param name="entityID"></param>
        public void DeleteEntity<T>(int entityID) where T : TeldaliaBase
        {
            // Cascading deletes are on by default.
            DeleteEntity<T>(entityID, true);
        }

        public void DeleteEntity<T>(int entityID, bool useCascadingDeletes) where T : TeldaliaBase
        {
            DeleteEntityTrans<T>(entityID, 0, useCascadingDeletes);
        }

        /// <summary>
        /// Updates an entity in the data store.
        /// </summary>
        /// <param name="entityToUpdate"></param>
        public void UpdateEntity<T>(T entityToUpdate) where T : TeldaliaBase
        {
            // Non-transactional form of UpdateEntityTrans, with all of its license gating and
            // asset history.
            UpdateEntityTrans<T>(entityToUpdate, 0);
        }

        /// <summary>
        /// Updates a single property on an entity in the data store.
        /// </summary>
        /// <param name="entityID"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        [Obsolete(".Net 리모팅에서 이용할 경우 Enum 값 사용이 문제가 있음으로 더이상 사용하지 않는다.")]
        public void UpdateEntityField<T>(int entityID, EntityField field, object value) where T : TeldaliaBase
        {
            // Needs a valid session and a valid license. The update is skipped without notice when
            // the entity does not exist or the caller may not see it. Failures are logged at debug
            // level and thrown again.
            try
            {
                SessionManager.ValidateSession();
                if (!LicenseManager.HaveValidLicense)
                {
                    throw new Teldalia.Common.Exceptions.LicenseException("Have not a valid license");
                }

                T theEntity = branelorData.FindEntityByID<T>(entityID);
                bool isPermitted = theEntity != null && IsPermittedEntity(theEntity);
                if (isPermitted)
                {
                    branelorData.UpdateEntityField<T>(entityID, field, value);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Debug);
                throw;
            }
        }

        /// <summary>
        /// Updates a single property on an entity in the data store.
        /// </summary>
        /// <param name="entityID"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public void UpdateEntityField<T>(int entityID, string field, object value) where T : TeldaliaBase
        {
            // Unknown names raise VersionMismatchException instead of failing in Enum.Parse, which
            // marks a mismatch between the caller's EntityField names and this server's.
            if (!Enum.IsDefined(typeof(EntityField), field))
            {
                throw new VersionMismatchException(SeverityLevel.Critical, LoggingLevel.Critical,
                    SERVICE_NAME, string.Format("Can't find {0} EntityField.", field));
            }

            UpdateEntityField<T>(entityID, (EntityField)Enum.Parse(typeof(EntityField), field), value);
        }

        /// <summary>
        /// Gets a full data dictionary with data for all entities in the data store.
        /// </summary>
        /// <returns></returns>
        public CacheDataset GetDataDictionary(bool includeStateData)
        {
            // A user is passed to the store only when the session is not always permitted. A null
            // user therefore stands for an unfiltered dictionary.
            SessionManager.ValidateSession();

            User curUser = null;
            if (!SessionManager.IsAlwaysPermitted)
            {
                curUser = SessionManager.User;
            }

            return branelorData.GetDataDictionary(includeStateData, curUser);
        }

        [Obsolete(".Net 리모팅에서 이용할 경우 Enum 값 사용이 문제가 있음으로 더이상 사용하지 않는다.")]
        public SortedBindingList<T> GetFilteredEntityList<T>(
            EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField)
            where T : TeldaliaBase
        {
            try
            {
                SessionManager.ValidateSession();
                return branelorData.GetFilteredEntityList<T>(
                    filterCriteria, sortDirection, sortField);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        public SortedBindingList<T> GetFilteredEntityList<T>(
            EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, string sortField)
            where T : TeldaliaBase
        {
            // A null or empty sortField means no sort field. A non-empty unknown name is rejected
            // before the session is validated.
            EntityField? eSortField = null;
            if (!string.IsNullOrEmpty(sortField))
            {
                if (!Enum.IsDefined(typeof(EntityField), sortField))
                {
                    throw new VersionMismatchException(SeverityLevel.Critical, LoggingLevel.Critical,
                        SERVICE_NAME, string.Format("Can't find {0} EntityField.", sortField));
                }
                eSortField = (EntityField)Enum.Parse(typeof(EntityField), sortField);
            }

            try
            {
                SessionManager.ValidateSession();
                return branelorData.GetFilteredEntityList<T>(
                    filterCriteria, sortDirection, eSortField);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        [Obsolete(".Net 리모팅에서 이용할 경우 Enum 값 사용이 문제가 있음으로 더이상 사용하지 않는다.")]
        public SortedBindingList<T> GetFilteredEntityList<T>(
            EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, EntityField? sortField,
            int? pageSize, int? pageIndex, out int totalCount, out int maxID, ref object[] joinedLists)
            where T : TeldaliaBase
        {
            try
            {
                SessionManager.ValidateSession();
                return branelorData.GetFilteredEntityList<T>(
                    filterCriteria, sortDirection, sortField, pageSize, pageIndex, out totalCount, out maxID, ref joinedLists);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        public SortedBindingList<T> GetFilteredEntityList<T>(
            EntityFilterCriteria[] filterCriteria, ListSortDirection? sortDirection, string sortField,
            int? pageSize, int? pageIndex, out int totalCount, out int maxID, ref object[] joinedLists)
            where T : TeldaliaBase
        {
            // Same name check as the non-paged overload. totalCount, maxID and joinedLists come
            // back from the store.
            EntityField? eSortField = null;
            if (!string.IsNullOrEmpty(sortField))
            {
                if (!Enum.IsDefined(typeof(EntityField), sortField))
                {
                    throw new VersionMismatchException(SeverityLevel.Critical, LoggingLevel.Critical,
                        SERVICE_NAME, string.Format("Can't find {0} EntityField.", sortField));
                }
                eSortField = (EntityField)Enum.Parse(typeof(EntityField), sortField);
            }

            try
            {
                SessionManager.ValidateSession();
                return branelorData.GetFilteredEntityList<T>(
                    filterCriteria, sortDirection, eSortField, pageSize, pageIndex, out totalCount, out maxID, ref joinedLists);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Gets the current permission manager.
        /// </summary>
        public PermissionManager PermissionManager
        {
            get
            {
                // Reads the permission manager of the current store.
                return branelorData.PermissionManager;
            }
        }

        /// <summary>
        /// Gets the current license manager.
        /// </summary>
        public LicenseManager LicenseManager
        {
            get
            {
                // Every LicenseManager.X call in this class binds to this property under the C#
                // rule for a member named like its type, so it reads the current store's manager.
                // The constructor call in RegisterLicense uses the type alias declared at the top.
                return branelorData.LicenseManager;
            }
        }

        /// <summary>
        /// Determines if currently logged in user has permissions to a entity denpendent upon another entity.
        /// The entity without personal permission states is determined with the entity that it depends on
        /// as the placeholder physical security product entity.
        /// Example of a non-personal physical security entity is a host.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool IsPermittedEntity(TeldaliaBase entity, int userID)
        {
            // Public check for any user ID. The whole decision is made by the store.
            SessionManager.ValidateSession();
            return branelorData.IsPermittedEntity(entity, userID);
        }

        /// <summary>
        /// Without a session user, the store decides with a null user. With a user, a Device is
        /// checked directly, and Camera, Relay, Audio and Sensor entities are checked through their
        /// DeviceID using UserPermissionManager. Every other entity type is allowed.
        /// </summary>
        protected bool IsPermittedEntity(TeldaliaBase entity)
        {
            if(SessionManager.User == null)
                return branelorData.IsPermittedEntity(entity, null);

            switch (entity.EntityType)
            {
                case EntityType.Device:
                    return SessionManager.UserPermissionManager.IsDevicePermitted((Device)entity, true);
                case EntityType.Camera:
                    return SessionManager.UserPermissionManager.IsDevicePermitted(((Camera)entity).DeviceID, true);
                case EntityType.Relay:
                    return SessionManager.UserPermissionManager.IsDevicePermitted(((Relay)entity).DeviceID, true);
                case EntityType.Audio:
                    return SessionManager.UserPermissionManager.IsDevicePermitted(((Audio)entity).DeviceID, true);
                case EntityType.Sensor:
                    return SessionManager.UserPermissionManager.IsDevicePermitted(((Sensor)entity).DeviceID, true);
                default:
                    return true;
            }
        }

        public void RefreshChanges()
        {
            // Not supported here: throws on every call.
            throw new NotSupportedException();
        }

        public void RefreshChanges(Predicate<TeldaliaBase> criteriaUpdateCustomFieldMethod)
        {
            // Throws on every call, like the parameterless overload.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Adds a new entity to the data store with the specified database transaction ID.
        /// </summary>
        /// <param name="entityToAdd"></param>
        /// <param name="transID"></param>
        public int AddEntityTrans<T>(T entityToAdd, int transID) where T : TeldaliaBase
        {
            // Gates the entity by license before storing it, and changes the passed object itself.
            // Cameras on a storage server stay enabled only if CanMakeEnableCamera allows it.
            // Top-level devices lose their interop assignment without health-check capacity.
            // Storage and interop servers stay enabled only if their license allows. Failures are
            // logged and thrown again.
            try
            {
                int addedEntityID = 0;

                SessionManager.ValidateSession();
                if (!LicenseManager.HaveValidLicense)
                {
                    throw new Teldalia.Common.Exceptions.LicenseException("Have not a valid license");
                }

                if (entityToAdd is Device)
                {
                    Device device = entityToAdd as Device;
                    // Only cameras bound to a storage server are gated. A disabled camera stays
                    // disabled, and an enabled one stays enabled only while the license allows
                    // another.
                    if (device.StorageServerID > 0 && branelorData.FindEntityByID<DeviceModel>(device.DeviceModelID).IsCamera)
                    {
                        device.Enabled = device.Enabled ? LicenseManager.CanMakeEnableCamera : false;
                    }

                    // Like ApplyLimitation, the health-check rule applies only to top-level
                    // devices with an interop server.
                    if (device.InteropServerID> 0 && device.ParentDeviceID <= 0)
                    {
                        License hmLicense = LicenseManager.GetPelneliaLicense(LicenseKinds.Health_and_Message);
                        if (hmLicense == null || !((IMSLicenseCapacity)hmLicense.Capacity).CanAssignHealthCheck)
                        {
                            device.InteropServerID = 0;
                        }
                    }
                }
                else if (entityToAdd is Server)
                {
                    Server server = entityToAdd as Server;
                    switch (server.ServerType)
                    {
                        case ServerType.StorageServer:
                            if (server.Enabled)
                            {
                                server.Enabled = LicenseManager.CanMakeEnableSS;
                            }
                            break;
                        case ServerType.InteropServer:
                            // The Health_and_Message license is looked up for every interop
                            // server, but it only affects servers that ask to be enabled. Without
                            // that license they are added disabled.
                            License license = LicenseManager.GetPelneliaLicense(LicenseKinds.Health_and_Message);
                            if (server.Enabled)
                            {
                                server.Enabled = license != null && ((IMSLicenseCapacity)license.Capacity).CanMakeEnableServer;
                            }
                            break;
                    }

                    if (server.ServerType == ServerType.StorageServer)
                    {
                        server.Enabled = server.Enabled ? LicenseManager.CanMakeEnableSS : false;
                    }
                }

                // The transaction ID is passed on, so the add joins the caller's transaction when
                // one is given.
                addedEntityID = branelorData.AddEntity<T>(entityToAdd, transID);

                if (entityToAdd is Device)
                {
                    Device addedDevice = entityToAdd as Device;
                    // With automatic asset history on, a top-level device placed on a site gets an
                    // Install record. The record is written through this same method, in the same
                    // transaction, using the ID returned by the store.
                    if (addedDevice.ParentDeviceID <= 0 && addedDevice.SiteID > 0 && branelorData.SystemSettings.General_UseAutoAssetHistory)
                    {
                        AddEntityTrans(new AssetHistory(addedDevice.SiteID, addedEntityID,
                            AssetChangeTypeEnum.Install), transID);
                    }
                }

                return addedEntityID;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        public void DeleteEntityTrans<T>(int entityID, int transID) where T : TeldaliaBase
        {
            DeleteEntityTrans<T>(entityID, transID, true);
        }

        /// <summary>
        /// Deletes the entity with the specified ID from the data store.
        /// </summary>
        /// <param name="entityID"></param>
        /// <param name="transID"></param>
        public void DeleteEntityTrans<T>(int entityID, int transID, bool useCascadingDeletes) where T : TeldaliaBase
        {
            try
            {
                SessionManager.ValidateSession();
                if (!LicenseManager.HaveValidLicense)
                {
                    throw new Teldalia.Common.Exceptions.LicenseException("Have not a valid license");
                }

                T theEntity = branelorData.FindEntityByID<T>(entityID);
                // A missing entity counts as permitted, so the delete still reaches the store.
                // Only an existing entity the caller may not see is skipped, without notice.
                bool isPermitted = theEntity == null || IsPermittedEntity(theEntity);
                if (isPermitted)
                {
                    branelorData.DeleteEntity<T>(entityID, transID, useCascadingDeletes);

                    // For a non-transactional delete the file is removed right away. Inside a
                    // transaction it is recorded in transDeletedSharedFiles and removed only when
                    // branelorData_TransactionComplete sees a commit, so a rollback leaves the
                    // file on disk.
                    if (theEntity is SharedFile)
                    {
                        if (transID <= 0)
                        {
                            DeleteSharedFile(theEntity as SharedFile);
                        }
                        else
                        {
                            lock (transDeletedSharedFiles)
                            {
                                if (transDeletedSharedFiles.ContainsKey(transID))
                                {
                                    transDeletedSharedFiles[transID].Add(theEntity as SharedFile);
                                }
                                else
                                {
                                    transDeletedSharedFiles.Add(transID,
                                        new List<SharedFile> { theEntity as SharedFile });
                                }
                            }
                        }
                    }
                    else if (theEntity is SavedFile)
                    {
                        // Saved files follow the same immediate-or-deferred rule as shared files.
                        if (transID <= 0)
                        {
                            DeleteSavedFile(theEntity as SavedFile);
                        }
                        else
                        {
                            lock (transDeletedSavedFiles)
                            {
                                if (transDeletedSavedFiles.ContainsKey(transID))
                                {
                                    transDeletedSavedFiles[transID].Add(theEntity as SavedFile);
                                }
                                else
                                {
                                    transDeletedSavedFiles.Add(transID,
                                        new List<SavedFile> { theEntity as SavedFile });
                                }
                            }
                        }
                    }
                    else if (theEntity is Device)
                    {
                        Device device = theEntity as Device;
                        // Asset history for a deleted top-level device. If it still has a site, a
                        // Remove and an AssetDetailsChanged record are written for that site.
                        // Otherwise the site is taken from its newest earlier Remove record and
                        // only AssetDetailsChanged is written. With no such record, nothing is
                        // written.
                        if (device.ParentDeviceID <= 0 && branelorData.SystemSettings.General_UseAutoAssetHistory)
                        {
                            if (device.SiteID > 0)
                            {
                                AddEntityTrans(new AssetHistory(device.SiteID, device.ID,
                                    AssetChangeTypeEnum.Remove), transID);
                                AddEntityTrans(new AssetHistory(device.SiteID, device.ID,
                                    AssetChangeTypeEnum.AssetDetailsChanged), transID);
                            }
                            else
                            {
                                // Sorting by DateTimeChanged in descending order puts the most
                                // recent Remove at index 0.
                                SortedBindingList<AssetHistory> removedList = branelorData.GetFilteredEntityList<AssetHistory>(
                                    new EntityFilterCriteria[]
									{
										new EntityFilterCriteria(EntityField.AssetHistory_DeviceID, device.ID),
										new EntityFilterCriteria(EntityField.AssetHistory_AssetChangeType, (int)AssetChangeTypeEnum.Remove),
									},
                                    ListSortDirection.Descending, EntityField.AssetHistory_DateTimeChanged);
                                if (removedList.Count > 0)
                                {
                                    AddEntityTrans(new AssetHistory(removedList[0].SiteID, device.ID,
                                        AssetChangeTypeEnum.AssetDetailsChanged), transID);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        /// <summary>
        /// Updates an entity in the data store.
        /// </summary>
        /// <param name="entityToUpdate"></param>
        /// <param name="transID"></param>
        public void UpdateEntityTrans<T>(T entityToUpdate, int transID) where T : TeldaliaBase
        {
            try
            {
                // Steps in order: session and license checks; permission, where an unpermitted
                // update is dropped without notice; license gating against the stored copy; asset
                // history for site moves; the store update; and, for servers, a pass that disables
                // cameras over capacity.
                SessionManager.ValidateSession();
                if (!LicenseManager.HaveValidLicense)
                {
                    throw new Teldalia.Common.Exceptions.LicenseException("Have not a valid license");
                }

                if (!IsPermittedEntity(entityToUpdate))
                    return;

                if (entityToUpdate is Device)
                {
                    Device device = entityToUpdate as Device;
                    // originalDevice is the in-memory copy from before this update. It is the
                    // baseline for deciding what changed.
                    Device originalDevice = branelorData.FindEntityByID<Device>(device.ID);
                    if (branelorData.FindEntityByID<DeviceModel>(device.DeviceModelID).IsCamera 
                        && device.StorageServerID > 0
                        && device.Enabled)
                    {
                        // Gating applies only when a camera becomes enabled or newly gets a
                        // storage server. A camera that was already enabled on a storage server
                        // keeps its state.
                        if (originalDevice.Enabled != device.Enabled
                            || originalDevice.StorageServerID <= 0)
                        {
                            device.Enabled = device.Enabled ? LicenseManager.CanMakeEnableCamera : false;
                        }
                    }

                    // Health-check capacity is checked only when an interop server is newly
                    // assigned.
                    if (device.InteropServerID > 0 && originalDevice.InteropServerID <= 0)
                    {
                        License hmLicense = LicenseManager.GetPelneliaLicense(LicenseKinds.Health_and_Message);
                        if (hmLicense == null || !((IMSLicenseCapacity)hmLicense.Capacity).CanAssignHealthCheck)
                        {
                            device.InteropServerID = 0;
                        }
                    }

                    // Site moves of top-level devices are recorded. Leaving every site writes
                    // Remove on the old site. Joining from no site writes Install. Moving from
                    // site 3 to site 5 writes Remove on 3 and then Install on 5.
                    if(device.ParentDeviceID <= 0 && device.SiteID != originalDevice.SiteID && branelorData.SystemSettings.General_UseAutoAssetHistory)
                    {
                        if (device.SiteID <= 0)
                        {
                            AddEntityTrans<AssetHistory>(new AssetHistory(originalDevice.SiteID, device.ID,
                                AssetChangeTypeEnum.Remove), transID);
                        }
                        else if (originalDevice.SiteID <= 0)
                        {
                            AddEntityTrans<AssetHistory>(new AssetHistory(device.SiteID, device.ID,
                                AssetChangeTypeEnum.Install), transID);
                        }
                        else
                        {
                            AddEntityTrans<AssetHistory>(new AssetHistory(originalDevice.SiteID, device.ID,
                                AssetChangeTypeEnum.Remove), transID);
                            AddEntityTrans<AssetHistory>(new AssetHistory(device.SiteID, device.ID,
                                AssetChangeTypeEnum.Install), transID);
                        }
                    }
                }
                else if (entityToUpdate is Server)
                {
                    Server server = entityToUpdate as Server;
                    Server originalServer = branelorData.FindEntityByID<Server>(server.ID);
                    switch (server.ServerType)
                    {
                        case ServerType.StorageServer:
                            // For a storage server, the license is consulted only when it changes
                            // from disabled to enabled.
                            if (originalServer.Enabled == server.Enabled || !server.Enabled)
                                break;
                            server.Enabled = server.Enabled ? LicenseManager.CanMakeEnableSS : false;
                            break;
                        case ServerType.InteropServer:
                            // For an interop server, the same disabled-to-enabled change needs a
                            // Health_and_Message license that allows another enabled server.
                            if (server.Enabled && originalServer.Enabled != server.Enabled)
                            {
                                License license = LicenseManager.GetPelneliaLicense(LicenseKinds.Health_and_Message);
                                if (license == null || !((IMSLicenseCapacity)license.Capacity).CanMakeEnableServer)
                                {
                                    server.Enabled = false;
                                }
                            }
                            break;
                    }
                }

                // The store update gets the entity after the gating above has changed it.
                branelorData.UpdateEntity<T>(entityToUpdate, transID);

                // disable the cameras of this storage server that exceed the licensed camera count
                if (entityToUpdate is Server)
                {
                    Server server = entityToUpdate as Server;
                    int overflowedCameraCount = LicenseManager.GetOverflowedCameraCount();
                    // Runs for any enabled server, whatever its type, while cameras are over
                    // capacity.
                    if (server.Enabled && overflowedCameraCount > 0)
                    {
                        // Cameras are matched through the StorageServer record whose ServerID
                        // equals the updated server's ID. They are disabled one by one with plain
                        // UpdateEntity calls until the overflow count is used up.
                        StorageServer ssServer = branelorData.FindEntity<StorageServer>(Utilities.GetPropertyNameFromEntityField(EntityField.StorageServer_ServerID), entityToUpdate.ID);
                        foreach (Device device in branelorData.GetEntityList<Device>())
                        {
                            if (overflowedCameraCount <= 0)
                                break;

                            if (device.IsCamera && device.Enabled
                                && device.StorageServerID == ssServer.ID)
                            {
                                device.Enabled = false;
                                branelorData.UpdateEntity<Device>(device);
                                --overflowedCameraCount;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        /// <summary>
        /// Updates a single property on an entity in the data store using the specified database transaction ID.
        /// </summary>
        /// <param name="entityID"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <param name="transID"></param>
        [Obsolete(".Net 리모팅에서 이용할 경우 Enum 값 사용이 문제가 있음으로 더이상 사용하지 않는다.")]
        public void UpdateEntityFieldTrans<T>(int entityID, 
            EntityField field, object value, int transID) where T : TeldaliaBase
        {
            try
            {
                // Same checks as UpdateEntityField, but transID is passed on and failures are
                // logged at the default level.
                SessionManager.ValidateSession();
                if (!LicenseManager.HaveValidLicense)
                {
                    throw new Teldalia.Common.Exceptions.LicenseException("Have not a valid license");
                }

                T theEntity = branelorData.FindEntityByID<T>(entityID);
                bool isPermitted = theEntity != null && IsPermittedEntity(theEntity);
                if (isPermitted)
                {
                    branelorData.UpdateEntityField<T>(entityID, field, value, transID);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        /// <summary>
        /// Updates a single property on an entity in the data store using the specified database transaction ID.
        /// </summary>
        /// <param name="entityID"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <param name="transID"></param>
        public void UpdateEntityFieldTrans<T>(
            int entityID, string field, object value, int transID) where T : TeldaliaBase
        {
            // Same name check as the non-transactional string overload.
            if (!Enum.IsDefined(typeof(EntityField), field))
            {
                throw new VersionMismatchException(SeverityLevel.Critical, LoggingLevel.Critical,
                    SERVICE_NAME, string.Format("Can't find {0} EntityField.", field));
            }

            UpdateEntityFieldTrans<T>(entityID, (EntityField)Enum.Parse(typeof(EntityField), field), value, transID);
        }

        public int BeginTransaction()
        {
            try
            {
                // Returns the store's ID for use with the Trans methods and with CommitTransaction
                // or RollbackTransaction. Store errors are logged and thrown again.
                return branelorData.BeginTransaction();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        [Conditional("DEBUG")]
        private void TestTransactions()
        {
        }

        [Conditional("DEBUG")]
        private void PrintServers(string heading, SortedBindingList<Server> servers)
        {
            LogWriter.DebugWrite(heading);
            LogWriter.DebugWrite("--------------------------------");

            int i = 0;
            foreach (Server server in servers)
            {
                i = i + 1;
                LogWriter.DebugWrite("{0}: {1}   {2}   {3}", i, server.ServerType, server.Address, server.DisplayText);
            }
        }

        public void CommitTransaction(int transID)
        {
            try
            {
                // Commits in the store. Failures are logged and passed back to the caller.
                branelorData.CommitTransaction(transID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        public void RollbackTransaction(int transID)
        {
            try
            {
                // Rolls back in the store. Failures are logged and passed back to the caller.
                branelorData.RollbackTransaction(transID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        /// <summary>
        /// Health probe that reads the first DeviceType: a positive DeviceTypeID means OK. An empty
        /// list makes the indexer throw, and like any other exception that gives DataNotFoundWithDB
        /// with the exception message.
        /// </summary>
        public ProcessStatusInfo GetServiceStatus()
        {
            ProcessStatus status = ProcessStatus.DataNotFoundWithDB;
            string msg = "";
            try
            {
                if (branelorData.GetEntityList<DeviceType>()[0].DeviceTypeID > 0)
                {
                    status = ProcessStatus.OK;
                }
                else
                {
                    msg = "Data retrieval test failed.";
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return new ProcessStatusInfo(status, msg);
        }

        #endregion

        #region Shared File Members

        /// <summary>
        /// Opens a file write stream for the specified shared file.
        /// </summary>
        /// <param name="sharedFileID"></param>
        /// <returns></returns>
        public int OpenSharedFileWriter(int sharedFileID)
        {
            // Starts an upload. The bytes go to a temporary file named like the target with a
            // trailing underscore, and CloseFileWriter later replaces the target with it. The
            // returned handle is what WriteSharedFileData and CloseFileWriter take, and a one-hour
            // timer closes it if the client does not.
            BinaryWriter fileWriter = null;
            try
            {
                int writerID = 0;

                // Uses the permission-filtered lookup, so a file the caller may not see is
                // reported as not found.
                SharedFile sharedFile = FindEntityByID<SharedFile>(sharedFileID);
                if (sharedFile == null)
                {
                    throw new System.ArgumentException("The specified shared file was not found in the data store.");
                }

                lock (sharedFileWriters)
                {
                    // The handle is incremented and registered under the same lock, so two
                    // concurrent opens cannot get the same ID.
                    curSharedFileWriterHandle++;
                    writerID = curSharedFileWriterHandle;

                    string targetFolder = Path.Combine(GlobalProperties.BranelorSharedFilesFolder,
                        sharedFile.RelativeFolderPath);
                    // Example: a relative folder docs and the name a.pdf give <shared files
                    // folder>/docs/a.pdf_ as the temporary path.
                    string filePath = Path.Combine(targetFolder, sharedFile.SharedFileName) + "_";

                    if(!Directory.Exists(targetFolder))
                    {
                        Directory.CreateDirectory(targetFolder);
                    }

                    // FileMode.Create truncates a temporary file left over from an earlier upload
                    // of the same file.
                    fileWriter = new BinaryWriter(new FileStream(filePath, FileMode.Create));
                    // The timer receives the writer ID as its state and fires once, since the
                    // period is -1.
                    Timer timer = new Timer(FileWriterTimeout, writerID, FILE_OPERATION_TIMEOUT, -1);
                    sharedFileWriters.Add(writerID,
                        new UploadFileInfo(sharedFile.ID, filePath, sharedFile.ServerPath,
                            Path.Combine(sharedFile.RelativeFolderPath, sharedFile.SharedFileName), fileWriter));

                    return writerID;
                }
            }
            catch (Exception ex)
            {
                // On failure a writer that was already created is closed before the exception is
                // logged and thrown again.
                if (fileWriter != null)
                    fileWriter.Close();
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. If the handle is still open, CloseFileWriter commits what
        /// was written so far, the same way a client close does.
        /// </summary>
        private void FileWriterTimeout(object writerIdObj)
        {
            try
            {
                int writerId = (int)writerIdObj;
                if (sharedFileWriters.ContainsKey(writerId))
                    CloseFileWriter(writerId);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes data onto the specified shared file.
        /// </summary>
        /// <param name="writerID"></param>
        /// <param name="fileBytes"></param>
        public void WriteSharedFileData(int writerID, byte[] fileBytes)
        {
            try
            {
                // Chunks are appended in call order. The handle lookup is the only check made.
                if (sharedFileWriters.ContainsKey(writerID))
                {
                    BinaryWriter fileWriter = sharedFileWriters[writerID].Writer;
                    fileWriter.Write(fileBytes);
                }
                else
                {
                    throw new System.ArgumentException("Invalid shared file writer ID.");
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Closes the shared file writer connection.
        /// </summary>
        /// <param name="writerID"></param>
        public void CloseFileWriter(int writerID)
        {
            try
            {
                // Closing an unknown or already closed handle does nothing, which also covers the
                // timeout firing after a client close.
                if (!sharedFileWriters.ContainsKey(writerID))
                    return;

                UploadFileInfo fileInfo=null;
                lock (sharedFileWriters)
                {
                    fileInfo = sharedFileWriters[writerID];
                    BinaryWriter fileWriter = fileInfo.Writer;
                    // The writer is closed first so the temporary file is flushed and released
                    // before the move.
                    fileWriter.Close();

                    // delete existing file
                    File.Delete(fileInfo.TargetPath);
                        
                    // moves the uploaded file to its new target uri
                    File.Move(fileInfo.FilePath, fileInfo.TargetPath);

                    // The handle is removed only after the move succeeds. If Delete or Move
                    // throws, it stays registered and the exception is thrown again.
                    sharedFileWriters.Remove(writerID);
                }

                // After the file is in place, clients are told DataUpdated with the entity ID and
                // the relative path.
                PushNotificationToQueue(delegate()
                {
                    SessionManager.PublishSharedFileChanged(
                        new SharedFileChangedEventArgs(TypeOfDataChange.DataUpdated, fileInfo.FileID, fileInfo.RelativePath));
                });
                runEventForNotifyThread.Set();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        /// <summary>
        /// 입력된 공유파일 ID에 해당하는 공유파일이 유효한지 검사한 후,
        /// 원본 파일 경로를 반환한다.
        /// </summary>
        /// <param name="sharedFileID">유효성을 검사할 공유파일 튜플 ID</param>
        /// <returns>원본 파일 경로</returns>
        private string VerifySharedFile(int sharedFileID)
        {
            // Checks in order that the entity exists for this caller, that it is not flagged
            // IsInvalid, and, on a gateway server, that VerifySharedFile accepts its ServerPath.
            // Only the last check throws InvalidOperationException, and OpenSharedFileReader takes
            // that as the reason to flag the file.
            string verifiedPath=string.Empty;
            SharedFile sharedFile = FindEntityByID<SharedFile>(sharedFileID);
            if (sharedFile == null)
            {
                throw new System.ArgumentException("The specified shared file was not found in the data store.");
            }

            if (sharedFile.IsInvalid)
            {
                throw new System.ArgumentException(string.Format("The shared file ({0}) is invalid.", sharedFileID));
            }

            if (BranelorServerRecord.IsGatewayBRANELOR && !sharedFile.VerifySharedFile(sharedFile.ServerPath))
            {
                throw new System.InvalidOperationException(string.Format("The shared file ({0}) is not valid.", sharedFile.ServerPath));
            }

            verifiedPath = sharedFile.ServerPath;

            return verifiedPath;
        }

        private void InvalidateSharedFile(int sharedFileID, bool isInvalid)
        {
            // Sets IsInvalid with field tracking on and announces the change, so later
            // VerifySharedFile calls reject the file.
            SharedFile sharedFile = FindEntityByID<SharedFile>(sharedFileID);
            if (sharedFile == null)
            {
                throw new System.ArgumentException("The specified shared file was not found in the data store.");
            }

            sharedFile.BeginTrackFieldChanges();
            sharedFile.IsInvalid = isInvalid;
            NotifyOfDataChange(sharedFile);
        }

        /// <summary>
        /// Opens a new file read stream for the specified shared file.
        /// </summary>
        /// <param name="sharedFileID"></param>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public int OpenSharedFileReader(int sharedFileID, out long fileSize)
        {
            BinaryReader fileReader = null;
            int readerID = 0;
            try
            {
                lock (sharedFileReaders)
                {
                    // The handle is taken before verification, so a failed open still uses up a
                    // handle number.
                    curSharedFileReaderHandle++;
                    readerID = curSharedFileReaderHandle;

                    string sourcePath = VerifySharedFile(sharedFileID);
                    // fileSize is the length on disk when the file is opened.
                    fileSize = new FileInfo(sourcePath).Length;
                    // FileShare.Read lets several readers have the same file open at once.
                    fileReader = new BinaryReader(new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.Read)); 
                    sharedFileReaders.Add(readerID, fileReader);
                    Timer timer = new Timer(FileReaderTimeout, readerID, FILE_OPERATION_TIMEOUT, -1);
                }

                return readerID;
            }
            catch (System.InvalidOperationException ivex)
            {
                // Only a failed gateway verification marks the shared file invalid. Any other
                // error is logged and thrown again.
                if (fileReader != null)
                    fileReader.Close();
                LogWriter.WriteLogEntry(ivex);
                InvalidateSharedFile(sharedFileID, true);
                throw ivex;
            }
            catch (Exception ex)
            {
                if (fileReader != null)
                    fileReader.Close();
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        private void FileReaderTimeout(object readerIdObj)
        {
            // Closes the reader when the timer fires if the client has not already done so.
            int readerId = (int)readerIdObj;
            if (sharedFileReaders.ContainsKey(readerId))
                CloseFileReader(readerId);
        }

        /// <summary>
        /// Reads data from the specified shared file.
        /// </summary>
        /// <param name="readerID"></param>
        /// <param name="bytesToRead"></param>
        /// <returns></returns>
        public byte[] ReadSharedFileData(int readerID, int bytesToRead)
        {
            try
            {
                if (sharedFileReaders.ContainsKey(readerID))
                {
                    BinaryReader fileReader = sharedFileReaders[readerID];
                    // ReadBytes returns fewer bytes than asked for near the end of the file and an
                    // empty array once the end is reached.
                    return fileReader.ReadBytes(bytesToRead);
                }
                else
                {
                    throw new System.ArgumentException("Invalid shared file writer ID.");
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Closes the shared file reader connection.
        /// </summary>
        /// <param name="readerID"></param>
        public void CloseFileReader(int readerID)
        {
            try
            {
                // Closing an unknown handle does nothing. The reader is closed before its entry is
                // removed.
                if (sharedFileReaders.ContainsKey(readerID))
                {
                    BinaryReader fileReader = sharedFileReaders[readerID];
                    fileReader.Close();

                    lock (sharedFileReaders)
                    {
                        sharedFileReaders.Remove(readerID);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        private void DeleteSharedFile(SharedFile sharedFile)
        {
            // Removes the file at ServerPath through the entity and queues a DataDeleted notice.
            // It is called directly for non-transactional deletes and from the commit handler for
            // deferred ones.
            if (sharedFile == null)
                return;

            sharedFile.DeleteFile(sharedFile.ServerPath);
            PushNotificationToQueue(delegate()
            {
                SessionManager.PublishSharedFileChanged(
                    new SharedFileChangedEventArgs(TypeOfDataChange.DataDeleted,
                        sharedFile.ID, Path.Combine(sharedFile.RelativeFolderPath, sharedFile.SharedFileName)));
            });
            runEventForNotifyThread.Set();
        }

        private void RemoveUnusedSharedFiles()
        {
            // Called from the constructor with the permission-filtered shared-file list and the
            // shared files folder.
            SharedFile.RemoveUnusedSharedFiles(
                this.GetEntityList<SharedFile>(),
                GlobalProperties.BranelorSharedFilesFolder);
        }
        #endregion

        #region Saved File Members

        /// <summary>
        /// Opens a file write stream for the specified saved file.
        /// </summary>
        /// <param name="savedFileID"></param>
        /// <returns></returns>
        public int OpenSavedFileWriter(int savedFileID)
        {
            // Works like OpenSharedFileWriter, but the entity is found with GetFilteredEntityList
            // on SavedFileID and the temporary file goes under the saved files folder.
            BinaryWriter fileWriter = null;
            try
            {
                int writerID = 0;
                SortedBindingList<SavedFile> savedFiles = this.GetFilteredEntityList<SavedFile>(
                    new EntityFilterCriteria[] { new EntityFilterCriteria(EntityField.SavedFile_SavedFileID, savedFileID) },
                    null, (EntityField?)null);
                // A null or empty result means no matching saved file, and an ArgumentException is
                // thrown.
                if (savedFiles == null || savedFiles.Count == 0)
                {
                    throw new System.ArgumentException("The specified saved file was not found in the data store.");
                }

                SavedFile savedFile = savedFiles[0];

                lock (savedFileWriters)
                {
                    curSavedFileWriterHandle++;
                    writerID = curSavedFileWriterHandle;

                    string targetFolder = Path.Combine(GlobalProperties.BranelorSavedFilesFolder,
                        savedFile.RelativeFolderPath);
                    string filePath = Path.Combine(targetFolder, savedFile.SavedFileName) + "_";

                    if (!Directory.Exists(targetFolder))
                    {
                        Directory.CreateDirectory(targetFolder);
                    }

                    fileWriter = new BinaryWriter(new FileStream(filePath, FileMode.Create));
                    Timer timer = new Timer(SavedFileWriterTimeout, writerID, FILE_OPERATION_TIMEOUT, -1);
                    savedFileWriters.Add(writerID,
                        new UploadFileInfo(savedFile.ID, filePath, savedFile.ServerPath,
                            Path.Combine(savedFile.RelativeFolderPath, savedFile.SavedFileName), fileWriter));

                    return writerID;
                }
            }
            catch (Exception ex)
            {
                if (fileWriter != null)
                    fileWriter.Close();
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Holds the savedFileWriters lock while it calls CloseSavedFileWriter, which takes the
        /// same lock again; Monitor locks can be re-entered by the same thread. Failures are logged
        /// at debug level and not thrown again.
        /// </summary>
        private void SavedFileWriterTimeout(object writerIdObj)
        {
            int writerId = (int)writerIdObj;

            try
            {
                lock (savedFileWriters)
                {
                    if (savedFileWriters.ContainsKey(writerId))
                        CloseSavedFileWriter(writerId);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Debug);
            }
        }

        /// <summary>
        /// Writes data onto the specified saved file.
        /// </summary>
        /// <param name="writerID"></param>
        /// <param name="fileBytes"></param>
        public void WriteSavedFileData(int writerID, byte[] fileBytes)
        {
            try
            {
                // The write happens under the lock, so a write and a close on the same handle
                // cannot overlap.
                lock (savedFileWriters)
                {
                    if (savedFileWriters.ContainsKey(writerID))
                    {
                        BinaryWriter fileWriter = savedFileWriters[writerID].Writer;
                        fileWriter.Write(fileBytes);
                    }
                    else
                    {
                        throw new System.ArgumentException("Invalid saved file writer ID.");
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Closes the saved file writer connection.
        /// </summary>
        /// <param name="writerID"></param>
        public void CloseSavedFileWriter(int writerID)
        {
            try
            {
                UploadFileInfo fileInfo = null;
                lock (savedFileWriters)
                {
                    // The existence check is inside the lock, so a client close and the timeout
                    // cannot both close the same handle.
                    if (!savedFileWriters.ContainsKey(writerID))
                        return;

                    fileInfo = savedFileWriters[writerID];
                    BinaryWriter fileWriter = fileInfo.Writer;
                    fileWriter.Close();

                    // delete existing file
                    File.Delete(fileInfo.TargetPath);

                    // moves the uploaded file to its new target uri
                    File.Move(fileInfo.FilePath, fileInfo.TargetPath);

                    savedFileWriters.Remove(writerID);
                }

                // Clients are told DataUpdated with the saved-file ID and relative path once the
                // move is done.
                PushNotificationToQueue(delegate()
                {
                    SessionManager.PublishSavedFileChanged(
                        new SavedFileChangedEventArgs(TypeOfDataChange.DataUpdated, fileInfo.FileID, fileInfo.RelativePath));
                });
                runEventForNotifyThread.Set();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw;
            }
        }

        private string VerifySavedFile(int savedFileID)
        {
            // Returns the saved file's ServerPath. Every exception here is logged and swallowed,
            // so a failed lookup or an invalid flag gives an empty string instead.
            string verifiedPath=string.Empty;

            try
            {
                SortedBindingList<SavedFile> savedFiles = this.GetFilteredEntityList<SavedFile>(
                    new EntityFilterCriteria[] { new EntityFilterCriteria(EntityField.SavedFile_SavedFileID, savedFileID) },
                    null, (EntityField?)null);
                if (savedFiles == null)
                {
                    throw new System.ArgumentException("The specified saved file was not found in the data store.");
                }

                // An empty result list makes this indexer throw, and the catch below turns that
                // into an empty path.
                if(savedFiles[0].IsInvalid)
                {
                    throw new System.ArgumentException(string.Format("The saved file ({0}) is invalid.",savedFileID));
                }

                verifiedPath = savedFiles[0].ServerPath;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return verifiedPath;
        }

        private void InvalidateSavedFile(int savedFileID, bool isInvalid)
        {
            // Marks the saved file with field tracking on and announces the change, as
            // InvalidateSharedFile does.
            SortedBindingList<SavedFile> savedFiles = this.GetFilteredEntityList<SavedFile>(
                new EntityFilterCriteria[] { new EntityFilterCriteria(EntityField.SavedFile_SavedFileID, savedFileID) },
                null, (EntityField?)null);
            if (savedFiles == null)
            {
                throw new System.ArgumentException("The specified saved file was not found in the data store.");
            }
            savedFiles[0].BeginTrackFieldChanges();
            savedFiles[0].IsInvalid = isInvalid;
            NotifyOfDataChange(savedFiles[0]);
        }

        /// <summary>
        /// Opens a new file read stream for the specified saved file.
        /// </summary>
        /// <param name="savedFileID"></param>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public int OpenSavedFileReader(int savedFileID, out long fileSize)
        {
            BinaryReader fileReader = null;
            int readerID = 0;
            try
            {
                lock (savedFileReaders)
                {
                    // The handle is taken before verification, as for shared-file readers.
                    curSavedFileReaderHandle++;
                    readerID = curSavedFileReaderHandle;

                    string sourcePath = VerifySavedFile(savedFileID);
                    // An empty path from VerifySavedFile makes FileInfo throw here, and that
                    // exception goes to the general catch.
                    fileSize = new FileInfo(sourcePath).Length;
                    fileReader = new BinaryReader(new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.Read));
                    savedFileReaders.Add(readerID, fileReader);
                    // The timer receives the reader ID and fires once after
                    // FILE_OPERATION_TIMEOUT.
                    Timer timer = new Timer(SavedFileReaderTimeout, readerID, FILE_OPERATION_TIMEOUT, -1);
                }

                return readerID;
            }
            catch (System.InvalidOperationException ivex)
            {
                if (fileReader != null)
                    fileReader.Close();
                LogWriter.WriteLogEntry(ivex);
                InvalidateSavedFile(savedFileID, true);
                throw ivex;
            }
            catch (Exception ex)
            {
                if (fileReader != null)
                    fileReader.Close();
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        private void SavedFileReaderTimeout(object readerIdObj)
        {
            // Closes the reader when the timer fires if it is still registered. A failure is
            // logged and thrown again on the timer thread.
            int readerId = (int)readerIdObj;

            try
            {
                if (savedFileReaders.ContainsKey(readerId))
                    CloseSavedFileReader(readerId);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Reads data from the specified saved file.
        /// </summary>
        /// <param name="readerID"></param>
        /// <param name="bytesToRead"></param>
        /// <returns></returns>
        public byte[] ReadSavedFileData(int readerID, int bytesToRead)
        {
            try
            {
                if (savedFileReaders.ContainsKey(readerID))
                {
                    BinaryReader fileReader = savedFileReaders[readerID];
                    // Same ReadBytes behaviour as for shared files: short reads near the end and
                    // an empty array at the end.
                    return fileReader.ReadBytes(bytesToRead);
                }
                else
                {
                    throw new System.ArgumentException("Invalid shared file writer ID.");
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Closes the saved file reader connection.
        /// </summary>
        /// <param name="readerID"></param>
        public void CloseSavedFileReader(int readerID)
        {
            try
            {
                // Closing an unknown handle does nothing. The reader is closed before its entry is
                // removed.
                if (savedFileReaders.ContainsKey(readerID))
                {
                    BinaryReader fileReader = savedFileReaders[readerID];
                    fileReader.Close();

                    lock (savedFileReaders)
                    {
                        savedFileReaders.Remove(readerID);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                throw ex;
            }
        }

        private void DeleteSavedFile(SavedFile savedFile)
        {
            // Unlike DeleteSharedFile, a failed deletion is only logged here, so the commit
            // handler goes on with the remaining saved files.
            if (savedFile == null)
                return;

            try
            {
                savedFile.DeleteFile(savedFile.ServerPath);
                PushNotificationToQueue(delegate()
                {
                    SessionManager.PublishSavedFileChanged(
                        new SavedFileChangedEventArgs(TypeOfDataChange.DataDeleted,
                            savedFile.ID, Path.Combine(savedFile.RelativeFolderPath, savedFile.SavedFileName)));
                });
                runEventForNotifyThread.Set();
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void RemoveUnusedSavedFiles()
        {
            try
            {
                // Passes the permission-filtered saved-file list and the saved files folder to
                // SavedFile.RemoveUnusedSavedFiles. Any failure is logged.
                SavedFile.RemoveUnusedSavedFiles(
                    this.GetEntityList<SavedFile>(),
                    GlobalProperties.BranelorSavedFilesFolder);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

		#endregion

        #endregion
	}
}
