/*
 * Keeps a bounded in-memory record of alarm events pushed by the server connection, and downloads
 * image files for those events from storage servers on a background thread. Fired events are
 * marshalled through the captured SynchronizationContext into a capped history list with an ID
 * index, and into a separate "new" list that GetNewReceivedEvents drains. DownloadImage queues
 * SavedFile requests and signals findImageEvent; the downloader thread dequeues them and asks the
 * matching storage server's export protocol for the file, tracking each request ID in
 * downloadingFiles until it completes or fails. Filter views are rebuilt whenever the shared
 * filter entity list changes. The constructor starts everything, and Dispose stops the thread,
 * disconnects the clients and removes the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Common.Protocols.Export;
using System.Net;
using Teldalia.Client.Shared.Forms;

namespace Teldalia.Client.PresentationModel
{
    public class PmodAlarmLiveView : IDisposable
    {
        /// <summary>
        /// Cap on the drained "new events" list, exposed as MaxListCount; once it is exceeded, the
        /// oldest unread entry is dropped.
        /// </summary>
        protected int MAX_LIST_COUNT = 1000;
        /// <summary>
        /// Cap on the full history used for lookups; the 2001st event evicts the first one from
        /// both the list and the ID dictionary.
        /// </summary>
        private int MAX_LOCAL_LIST = 2000;
        private List<EventInstance> allReceivedEvents = new List<EventInstance>();
        /// <summary>
        /// Index over allReceivedEvents keyed by EventIDDisplay; it is guarded by the
        /// allReceivedEvents lock and kept in step with that list by RegisterNewEvent.
        /// </summary>
        private Dictionary<string, EventInstance> dicAllReceivedEvents = 
            new Dictionary<string, EventInstance>();
        /// <summary>
        /// Events received since the last GetNewReceivedEvents call; the list is locked on itself.
        /// </summary>
        private List<EventInstance> newReceivedEvents = new List<EventInstance>();        
        /// <summary>
        /// Auto-reset signal that wakes the downloader thread when a request is queued or when
        /// stopping; the thread also times out every second to recheck stopReceiver.
        /// </summary>
        private AutoResetEvent findImageEvent = new AutoResetEvent(false);
        private PmodLiveViewer liveViewerModel;
        
        public SortOrder AlarmSortOrder = SortOrder.Descending;
        /// <summary>
        /// Captured at construction, and Connection_EventFired calls Send on it, so the object must
        /// be created on a thread that has a current context.
        /// </summary>
        private SynchronizationContext context;

        private Thread imageDownloader;      
        /// <summary>
        /// Loop flag read by the downloader thread; it is cleared just before the thread starts and
        /// set again to end the loop.
        /// </summary>
        private bool stopReceiver = true;

        /// <summary>
        /// Maps the request ID returned by RequestFile to the file being fetched; entries leave on
        /// completion or failure, and the whole map is cleared on connect failure, disconnect and
        /// stop.
        /// </summary>
        private Dictionary<int, SavedFile> downloadingFiles =
            new Dictionary<int, SavedFile>();
        /// <summary>
        /// Files waiting to be requested; DownloadImage holds this lock while it checks
        /// downloadingFiles, so the nesting order is requestFiles then downloadingFiles.
        /// </summary>
        private Queue<SavedFile> requestFiles = new Queue<SavedFile>();

        public event EventHandler FilterChanged;
        protected void OnFilterChanged()
        {
            if (this.FilterChanged != null)
                this.FilterChanged(this, new EventArgs());
        }

        public BRANELORConnection Connection { get; set; }
        public SortedBindingList<Filter> GeneralFilters { get; private set; }
        public SortedBindingList<Filter> UserFilters { get; private set; }
        public event EventHandler FilterDataChanged;
        protected void OnFilterDataChanged()
        {
            if (this.FilterDataChanged != null)
                this.FilterDataChanged(this, new EventArgs());
        }

        private Filter _currentFilter;
        /// <summary>
        /// The setter raises FilterChanged only when the assigned value differs from the current
        /// one, so reassigning the same filter notifies no one.
        /// </summary>
        public Filter CurrentFilter
        {
            get { return _currentFilter; }
            set
            {
                if (_currentFilter != value)
                {
                    _currentFilter = value;
                    OnFilterChanged();
                }
            }
        }

        public int MaxListCount
        {
            get { return MAX_LIST_COUNT; }
        }

        public event EventHandler ImageDownloadCompleted;
        protected void OnImageDownloadCompleted()
        {
            if (this.ImageDownloadCompleted != null)
                this.ImageDownloadCompleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// One export client per storage server ID; StartReceiverRoutine rebuilds it, and the
        /// downloader thread reads it.
        /// </summary>
        private Dictionary<int, SyncTCPClient> dicClients = new Dictionary<int, SyncTCPClient>();

        public VideoManager VideoManager
        {
            get {
                return liveViewerModel.ClientMainModel.VideoManager;
            }
        }

        public DataModel DataModel
        {
            get { return liveViewerModel.DataModel; }
        }

        public bool IsAlarmReceive { get; set; }

        /// <summary>
        /// Copies and empties the buffer under one lock, so each event is handed out once and none
        /// slips in between the copy and the clear.
        /// </summary>
        public List<EventInstance> GetNewReceivedEvents()
        {
            List<EventInstance> result = new List<EventInstance>();

            lock (newReceivedEvents)
            {
                result.AddRange(newReceivedEvents);
                newReceivedEvents.Clear();
            }
            return result;
        }

        /// <summary>
        /// Returns null for unknown IDs, including events already evicted past MAX_LOCAL_LIST.
        /// </summary>
        public EventInstance FindEventInstance(string id)
        {
            lock (allReceivedEvents)
            {
                if (!dicAllReceivedEvents.ContainsKey(id))
                    return null;
                return dicAllReceivedEvents[id];
            }
        }

        /// <summary>
        /// Returns a snapshot copy, so callers can iterate while new events keep arriving.
        /// </summary>
        public List<EventInstance> GetAllReceivedEvents()
        {
            List<EventInstance> result = new List<EventInstance>();

            lock (allReceivedEvents)
            {
                result.AddRange(allReceivedEvents);
            }
            return result;
        }
                
        public PmodAlarmLiveView(PmodLiveViewer model)
        {
            this.liveViewerModel = model;
            Connection = liveViewerModel.Connection;
            context = SynchronizationContext.Current;

            SetupFilters();
            Initialize();
        }

        private void Initialize()
        {            
            IsAlarmReceive = true;
            // The thread object exists before StartReceiverRoutine runs, because that method
            // checks IsAlive on it and starts it only after the clients are connecting.
            imageDownloader = new Thread(ImageReceiverRoutine);
            this.StartReceiverRoutine();

            Connection.EventFired += new EventHandler<EventFiredArgs>(Connection_EventFired);
        }

        private void Uninitialize()
        {
            StopReceiverRoutine();

            // Removing a freshly built delegate works because delegate removal matches on target
            // and method, not on instance.
            Connection.EventFired -= new EventHandler<EventFiredArgs>(Connection_EventFired);
            if (Connection.Data != null)
                Connection.Data.GetEntityList<Filter>().UnsubscribeObjectFromListChangeNotification(this);
        }            

        private void StartReceiverRoutine()
        {
            if (imageDownloader != null && imageDownloader.IsAlive)
                return;

            // Clears images left over from earlier runs, so GetDownloadedImage only finds files
            // fetched in this session.
            DeleteDownloadedFiles();

            // Storage servers are collected in three steps: camera device models, then the devices
            // of those models, then each device's storage server, skipping servers already in the
            // list.
            SortedBindingList<DeviceModel> deviceModelList = 
                DataModel.DeviceModels.Filter(EntityField.DeviceModel_DeviceTypeID, 
                (int)DeviceTypeEnum.Camera);

            SortedBindingList<Device> deviceList = new SortedBindingList<Device>();
            foreach (DeviceModel model in deviceModelList)
            {
                deviceList.AddRange(DataModel.Devices.Filter(EntityField.Device_DeviceModelID, model.ID));
            }

            SortedBindingList<StorageServer> serverList = new SortedBindingList<StorageServer>();
            foreach (Device device in deviceList)
            {
                if(!serverList.Contains(device.StorageServer))
                    serverList.Add(device.StorageServer);
            }         

            // Any previous clients are discarded, and one new client is created and connected per
            // collected server.
            dicClients.Clear();
            for (int i = 0; i < serverList.Count; i++)
            {
                dicClients[serverList[i].ServerID] = new SyncTCPClient();
                dicClients[serverList[i].ServerID].BeforeCreateProtocol += 
                    new BeforeCreateProtocolEventHandler(PmodAlarmLiveView_BeforeCreateProtocol);
                dicClients[serverList[i].ServerID].ClientConnectFail += 
                    new EventHandler(PmodAlarmLiveView_ClientConnectFail);
                dicClients[serverList[i].ServerID].ClientDisconnected +=
                     new EventHandler(PmodAlarmLiveView_ClientDisconnected);
                // The protocol object for each connection is not passed here; it is supplied by
                // the BeforeCreateProtocol handler.
                dicClients[serverList[i].ServerID].Connect(IPAddress.Parse(serverList[i].Server.IP), 8736,
                    typeof(Teldalia.Common.Protocols.Export.ExportClientProtocol));
            }

            // The flag is cleared before Start, so the new thread does not leave its loop at once.
            stopReceiver = false;
            imageDownloader.Start();
        }

       
        /// <summary>
        /// Only one reconnect timer exists per client at a time. It fires once after 5000 ms, because a period
        /// of -1 disables repeating.
        /// </summary>
        private void PmodAlarmLiveView_ClientConnectFail(object sender, EventArgs e)
        {
            // The timer is created inside the lock, so concurrent failures for the same client
            // cannot both schedule a reconnect.
            SyncTCPClient client = sender as SyncTCPClient;
            lock (reconnectTimers)
            {
                if (reconnectTimers.ContainsKey(client))
                    return;

                reconnectTimers[client] = new System.Threading.Timer(ReconnectDownloadServer,
                    client, 5000, -1);
            }

            // Clearing the in-flight map lets DownloadImage queue the same files again, since it
            // rejects any file still listed there.
            lock (downloadingFiles)
            {
                //refresh set all new
                downloadingFiles.Clear();
            }
        }

        /// <summary>
        /// Handled the same way as a connect failure: one delayed reconnect per client, and the
        /// in-flight map cleared.
        /// </summary>
        private void PmodAlarmLiveView_ClientDisconnected(object sender, EventArgs e)
        {
            SyncTCPClient client = sender as SyncTCPClient;
            lock (reconnectTimers)
            {
                if (reconnectTimers.ContainsKey(client))
                    return;

                reconnectTimers[client] = new System.Threading.Timer(ReconnectDownloadServer,
                    client, 5000, -1);
            }

            lock (downloadingFiles)
            {
                //refresh set all new
                downloadingFiles.Clear();
            }
        }

        private Dictionary<SyncTCPClient, System.Threading.Timer> reconnectTimers =
            new Dictionary<SyncTCPClient, System.Threading.Timer>();
        /// <summary>
        /// Runs on a timer thread after the 5000 ms delay and reconnects to the address and port
        /// the client last used. It then disposes and removes the timer, so a later failure can
        /// schedule a new one.
        /// </summary>
        private void ReconnectDownloadServer(object state)
        {
            SyncTCPClient client = state as SyncTCPClient;
            client.Connect(client.ServerIP, client.ServerPort,
                typeof(Teldalia.Common.Protocols.Export.ExportClientProtocol));
            lock (reconnectTimers)
            {
                reconnectTimers[client].Dispose();
                reconnectTimers.Remove(client);
            }
        }

        /// <summary>
        /// Order matters here: the flag is set and signalled so the thread leaves its wait, the
        /// clients are disconnected, and the thread is joined before dicClients is cleared, so the
        /// thread never reads a dictionary that is being emptied.
        /// </summary>
        private void StopReceiverRoutine()
        {
           if(imageDownloader == null || !imageDownloader.IsAlive)
                return;

            stopReceiver = true;
            findImageEvent.Set();

            foreach (SyncTCPClient client in dicClients.Values)
            {
                client.Disconnect();
            }
            imageDownloader.Join();
            dicClients.Clear();

            lock (requestFiles)
            {
                requestFiles.Clear();
            }
            lock (downloadingFiles)
            {
                downloadingFiles.Clear();
            }
        }

        private string DownloadFolder
        {
            get { return Path.Combine(GlobalProperties.TempFolder, "VideoDetections"); }
        }

        /// <summary>
        /// Waits up to 1000 ms for the signal, then drains the queue one file per pass. A file
        /// whose server is unknown, has no client or is disconnected is dequeued and dropped.
        /// Exceptions are logged and the loop continues until stopReceiver is set.
        /// </summary>
        private void ImageReceiverRoutine(object obj)
        {
            bool hasNext = false;
            SavedFile currentRequestFile = null;
            while (!stopReceiver)
            {
                try
                {
                    if (findImageEvent.WaitOne(1000))
                    {
                        do
                        {
                            if (stopReceiver)
                                break;

                            // Only the dequeue is locked, so DownloadImage can keep enqueuing
                            // while a request is being sent.
                            lock (requestFiles)
                            {
                                if (requestFiles.Count <= 0)
                                {
                                    hasNext = false;
                                    break;
                                }

                                hasNext = true;
                                currentRequestFile = requestFiles.Dequeue();
                            }

                            StorageServer server = DataModel.StorageServers.Find(
                                EntityField.StorageServer_ServerID, currentRequestFile.ServerID);

                            if (server != null && dicClients.ContainsKey(server.ServerID) &&
                                dicClients[server.ServerID].Connected)
                            {
                                ExportClientProtocol newProtocol = dicClients[server.ServerID].Protocol as
                                    ExportClientProtocol;

                                lock (downloadingFiles)
                                {
                                    // The request ID returned by RequestFile becomes the key that
                                    // the completion and failure handlers later remove.
                                    downloadingFiles[newProtocol.RequestFile(
                                        currentRequestFile.FullPath, 0, DownloadFolder)] =
                                        currentRequestFile;
                                }
                            }

                        } while (hasNext);
                    }
                }
                catch(Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                }
            }
        }

        private void PmodAlarmLiveView_BeforeCreateProtocol(object sender,
            BeforeCreateProtocolEventArgs e)
        {
            // Every connection, including each reconnect, gets its own protocol instance with a
            // fresh GUID and the current user's ID, and its transfer events are wired up here.
            ExportClientProtocol newProtocol = new ExportClientProtocol(
                Guid.NewGuid(), Connection.User.ID);
            newProtocol.FileTransmissionCompleted += new TransmissionCompleteEventHandler(
                 newProtocol_FileTransmissionCompleted);
            newProtocol.RequestTransmissionFailed += new TransmissionEventHandler(
                newProtocol_RequestTransmissionFailed);
            e.NewProtocol = newProtocol;
        }

        /// <summary>
        /// A failed request is only forgotten, so the same file can be requested again later.
        /// </summary>
        private void newProtocol_RequestTransmissionFailed(object sender,
            TransmissionEventArgs e)
        {
            lock (downloadingFiles)
            {
                downloadingFiles.Remove(e.RequestID);
            }
        }

        /// <summary>
        /// The request is removed whatever the outcome, but ImageDownloadCompleted is raised only
        /// on success, after which listeners can call GetDownloadedImage.
        /// </summary>
        private void newProtocol_FileTransmissionCompleted(object sender,
            TransmissionCompleteEventArgs e)
        {
            lock (downloadingFiles)
            {
                downloadingFiles.Remove(e.RequestID);
            }

            if (e.Result)
            {
                this.OnImageDownloadCompleted();
            }
        }

        /// <summary>
        /// Returns null if the file is missing or cannot yet be opened for reading. The empty using
        /// block only probes access and closes the handle at once. Image.FromFile keeps the file
        /// locked until the returned image is disposed.
        /// </summary>
        public Image GetDownloadedImage(SavedFile savedFile)
        {
            string filePath = Path.Combine(DownloadFolder, savedFile.FileName);
            if (!File.Exists(filePath))
                return null;

            try
            {
                using (File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                }
            }
            catch
            {
                return null;
            }

            return Image.FromFile(filePath);
        }

        /// <summary>
        /// Does nothing if the file is already queued or in flight; otherwise it enqueues the file
        /// and wakes the downloader thread.
        /// </summary>
        public void DownloadImage(SavedFile file)
        {
            lock (requestFiles)
            {
                if (requestFiles.Contains(file))
                    return;

                lock (downloadingFiles)
                {
                    foreach (SavedFile savedFile in downloadingFiles.Values)
                    {
                        if (savedFile == file)
                            return;
                    }
                }

                requestFiles.Enqueue(file);
                findImageEvent.Set();
            }
        }

        /// <summary>
        /// Runs on the context thread. EventIDDisplay must be unique among the events held, since
        /// Dictionary.Add throws on a duplicate key.
        /// </summary>
        private void RegisterNewEvent(EventFiredArgs e)
        {
            lock (allReceivedEvents)
            {
                allReceivedEvents.Add(e.EventInstance);
                dicAllReceivedEvents.Add(e.EventInstance.EventIDDisplay, e.EventInstance);
                // Only one entry is evicted per call, which is enough because each call adds
                // exactly one event.
                if (allReceivedEvents.Count > MAX_LOCAL_LIST)
                {
                    dicAllReceivedEvents.Remove(allReceivedEvents[0].EventIDDisplay);
                    allReceivedEvents.RemoveAt(0);           
                }
            }

            lock (newReceivedEvents)
            {
                newReceivedEvents.Add(e.EventInstance);
                // With the 1000 cap, the 1001st unread event pushes out the oldest one that has
                // not been drained.
                if (newReceivedEvents.Count > MAX_LIST_COUNT)
                {
                    newReceivedEvents.RemoveAt(0);
                }
            }                      
        }

        /// <summary>
        /// Deletes only the files directly in the download folder; subfolders are left alone.
        /// </summary>
        private void DeleteDownloadedFiles()
        {
            if(!Directory.Exists(DownloadFolder))
                return;
            DirectoryInfo folder = new DirectoryInfo(DownloadFolder);
            foreach (FileInfo file in folder.GetFiles())
            {
                File.Delete(file.FullName);
            }            
        }

        /// <summary>
        /// Overload matching the object parameter of SendOrPostCallback, so it can be passed to
        /// context.Send.
        /// </summary>
        private void RegisterNewEvent(object e)
        {
            if (e is EventFiredArgs)
                RegisterNewEvent(e as EventFiredArgs);
        }

        /// <summary>
        /// General filters are those whose IsUserFilter is false; user filters are those owned by
        /// the logged-in user. The subscription keeps both views current.
        /// </summary>
        private void SetupFilters()
        {
            GeneralFilters = Connection.Data.GetEntityList<Filter>().Filter("IsUserFilter", false, 
                FilterType.Equals);
            UserFilters = Connection.Data.GetEntityList<Filter>().Filter(EntityField.Filter_UserID, 
                Connection.User.UserID);

            Connection.Data.GetEntityList<Filter>().SubscribeToListChangeNotification(
                new System.ComponentModel.ListChangedEventHandler(
                    FilterListChanged));
        }

        /// <summary>
        /// Any change rebuilds both views and raises FilterDataChanged. The properties are replaced
        /// with new lists, so code holding the old references must read them again.
        /// </summary>
        private void FilterListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            GeneralFilters = Connection.Data.GetEntityList<Filter>().Filter("IsUserFilter", false, FilterType.Equals);
            UserFilters = Connection.Data.GetEntityList<Filter>().Filter(EntityField.Filter_UserID, Connection.User.UserID);

            this.OnFilterDataChanged();
        }

        /// <summary>
        /// When the main model is a remote client that already has an AlarmDetails module, an
        /// information box is shown and nothing is opened; in every other case, a detail tab is
        /// opened for the given events.
        /// </summary>
        public void OpenAlarmDetail(List<EventInstance> eventsToDetail)
        {
            if (this.liveViewerModel.ClientMainModel != null &&
                this.liveViewerModel.ClientMainModel is PmodRemoteClient)
            {
                foreach (Client.Shared.Interfaces.IClientModule item in
                    (this.liveViewerModel.ClientMainModel as PmodRemoteClient).GetClientModules())
                {
                    if (item.ClientModuleType == Client.Shared.Interfaces.ClientModuleType.AlarmDetails)
                    {
                        CustomMessageBox.Show(Properties.Resources.AlarmDetailAlreadyCreated,
                            Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            this.liveViewerModel.OpenAlarmDetailTab(eventsToDetail);
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Tears down the downloader, the clients and the subscriptions; the collected events
            // remain in memory.
            Uninitialize();
        }

        #endregion

        /// <summary>
        /// Events are dropped while IsAlarmReceive is false. Send blocks the firing thread until
        /// RegisterNewEvent has finished on the context thread.
        /// </summary>
        void Connection_EventFired(object sender, EventFiredArgs e)
        {
            if (!IsAlarmReceive)
                return;            
            context.Send(RegisterNewEvent, e);
        }
    }
}
