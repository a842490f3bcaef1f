/*
 * Keeps the storage state of one selected server for a configuration view: the disk volumes the
 * server reports, its network folders from the data model, and recording storages whose root paths
 * match no reported volume, all arranged into one tree. LoadData selects a server and calls
 * RefreshStorageInformation. That call rebuilds the tree from stored data at once and, when the
 * server is connected, sends one local-disk request plus one request per network folder. Each
 * accepted request ID is kept in one of two collections guarded by a single lock, and the
 * VideoManager reply handler uses these IDs to route each reply, ignoring any ID it does not hold.
 * Local replies merge volumes and rebuild the tree, network replies update the matching network
 * entry in place, and Dispose removes the reply subscription taken in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Services;
using System.IO;
using System.Windows.Forms;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodRecordingArchive
    {

        #region field/property.

        /// <summary>
        /// 모델입니다.
        /// </summary>
        private PmodConfigManager pmodConfigManager;

        /// <summary>
        /// Selected Server
        /// </summary>
        private Server selectedServer = null;

        #endregion field/properties.

        #region event

        /// <summary>
        /// 스토리지 정보를 받았을 때
        /// </summary>
        public event EventHandler ReceivedStorageInformation;
        /// <summary>
        /// Each raiser in this region returns without doing anything when no handler is attached,
        /// and otherwise passes this instance as the sender.
        /// </summary>
        private void OnReceivedStorageInformation()
        {
            if (ReceivedStorageInformation == null)
            {
                return;
            }
            ReceivedStorageInformation(this, EventArgs.Empty);
        }
        /// <summary>
        /// 스토리지정보를 요청했을 때
        /// </summary>
        public event EventHandler RequestedStorageInformation;
        private void OnRequestedStorageInformation()
        {
            if (RequestedStorageInformation == null)
            {
                return;
            }
            RequestedStorageInformation(this, EventArgs.Empty);
        }
        /// <summary>
        /// Network 정보가 Refresh될때.
        /// </summary>
        public event EventHandler<VolumeInformationEventArgs> NetworkStorageInformationChanged;
        private void OnNetworkStorageInformationChanged(VolumeInformationEventArgs e)
        {
            if (NetworkStorageInformationChanged == null)
            {
                return;
            }
            NetworkStorageInformationChanged(this, e);
        }
        /// <summary>
        /// View 정보에 변경이 있음.
        /// </summary>
        public event EventHandler ChangedVolumeView;
        private void OnChangedVolumeView()
        {
            if (ChangedVolumeView == null)
            {
                return;
            }
            ChangedVolumeView(this, EventArgs.Empty);
        }
        /// <summary>
        /// Selected Server가 변경됨.
        /// </summary>
        public event EventHandler SelectedServerChanged;
        private void OnSelectedServerChanged()
        {
            if (SelectedServerChanged == null)
            {
                return;
            }
            SelectedServerChanged(this, EventArgs.Empty);
        }

        #endregion event
        #region MessageRaised
        /// <summary>
        /// 메시지를 Raise.
        /// </summary>
        public event MessageRaisedEventHandler MessageRaised;

        /// <summary>
        /// 메시지를 Raise.
        /// </summary>
        protected virtual void OnMessageRaised(List<MessageInformation> msgList)
        {
            if (MessageRaised != null)
                MessageRaised(this, new MessageRaisedEventArgs(msgList));
        }

        /// <summary>
        /// 메시지를 Raise.
        /// </summary>
        protected virtual void OnMessageRaised(MessageInformation msg)
        {
            if (MessageRaised != null)
                MessageRaised(this, new MessageRaisedEventArgs(msg));
        }
        /// <summary>
        /// 메시지를 Raise.
        /// </summary>
        protected virtual void OnErrorMessageRaised(string contents, string title, Exception ex)
        {
            // The title and contents go to MessageInformation in the opposite order from this
            // method's parameters; the message is always an error with a single OK button and
            // carries the exception for the listener.
            MessageInformation msg = new MessageInformation(MessageType.Error, title, contents, MessageBoxButtons.OK, ex);
            OnMessageRaised(msg);
        }
        
        #endregion MessageRaised.
        #region Information list.
        /// <summary>
        /// Each volume is given ID = position + 1 when appended, which AddVolumeInformations relies
        /// on to reach an entry by its ID.
        /// </summary>
        private SortedBindingList<VolumeInformation> volumeInformations = new SortedBindingList<VolumeInformation>();
        private SortedBindingList<ITeldaliaTreeNode> volumeView = new SortedBindingList<ITeldaliaTreeNode>();
        private SortedBindingList<RecordingStorage> ghostStorages = new SortedBindingList<RecordingStorage>();
        private SortedBindingList<VolumeInformation> networkMedias = new SortedBindingList<VolumeInformation>();
        /// <summary>
        /// Pending local-disk request IDs; this list is also the lock object for both request
        /// collections in LoadData, RefreshStorageInformation and the reply handler.
        /// </summary>
        private List<int> requestIDsForNonNetMedias = new List<int>(); // 디비상의 로컬 드라이브
        /// <summary>
        /// Pending network-folder request IDs, each mapped to the network path it asked about so
        /// the reply can be matched to its entry in networkMedias.
        /// </summary>
        private Dictionary<int, string> requestIDsForNetMedias = new Dictionary<int, string>(); //디비상의 네트워크 경로
        #endregion Information list.

        #region Constructor.
        /// <summary>
        /// RecordingArchiveConfigModel의 새 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="model"></param>
        public PmodRecordingArchive(PmodConfigManager model)
        {
            this.ConfigManager = model;
            // Replies to every storage request come back through this one handler; Dispose is the
            // place that removes it again.
            this.VideoManager.StorageConfigurationReceived += new Client.Shared.EventHandlers.StorageConfigurationEventHandler(VideoManager_StorageConfigurationReceived);
        }
        #endregion Constructor.

        #region Properties.

        public PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
            set { pmodConfigManager = value; }
        }

        /// <summary>
        /// Both accessors reach through the config manager, so it must be set before they are used,
        /// as the constructor does.
        /// </summary>
        protected Teldalia.Client.Shared.VideoManager VideoManager
        {
            get
            {
                return pmodConfigManager.VideoManager;
            }
        }

        protected Teldalia.Client.Shared.DataModel DataModel
        {
            get
            {
                return pmodConfigManager.DataModel;
            }
        }

        protected SortedBindingList<RecordingStorage> RecordingStorages
        {
            get { return DataModel.RecordingStorages; }
        }

        /// <summary>
        /// Selected Server
        /// </summary>
        public Server SelectedServer
        {
            get { return selectedServer; }
            set 
            { 
                // Assigning the same server again neither stores it nor raises
                // SelectedServerChanged; LoadData reloads through RefreshStorageInformation either
                // way.
                if(selectedServer == value)
                {
                    return;
                }

                selectedServer = value;
                this.OnSelectedServerChanged();
            }
        }
        
        /// <summary>
        /// Storage Server
        /// </summary>
        protected StorageServer SelectedStorageServer
        {
            get
            {
                // Dereferences selectedServer without a check, so callers test SelectedServer for
                // null first, as RefreshStorageInformation does.
                return selectedServer.StorageServer;
            }
        }

        /// <summary>
        /// Volume 정보.
        /// </summary>
        public SortedBindingList<VolumeInformation> VolumeInformations
        {
            get { return volumeInformations; }
        }

        /// <summary>
        /// 구성되어진 트리뷰.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> VolumeView
        {
            get { return volumeView; }
        }

        /// <summary>
        /// 네트워크 경로에 대한 정보.
        /// </summary>
        public SortedBindingList<VolumeInformation> NetworkMedias
        {
            get { return networkMedias; }
        }

        /// <summary>
        /// CMU에서 네트워크 경로를 사용할 수 있는지를 표현합니다.
        /// </summary>
        public bool SupportNetworkFolder
        {
            // When false, the network group is left out of the tree and no network-folder requests
            // are sent.
            get;
            set;
        }

        #endregion Properties.

        #region private method

        /// <summary>
        /// Merges reported volumes into VolumeInformations by name and skips CD-ROM drives: a known
        /// name gets its StorageVolume replaced, while a new name is appended with ID Count + 1.
        /// The update goes to the entry at index ID - 1, which matches only because IDs are handed
        /// out as position plus one; for example, the third volume added gets ID 3 and sits at
        /// index 2.
        /// </summary>
        private void AddVolumeInformations(StorageInformations storageInformations)
        {
            VolumeInformation vol = null;
            foreach (var item in storageInformations.StorageVolumes)
            {
                if (item.DriveType == DriveType.CDRom)
                {
                    continue;
                }
                
                vol = VolumeInformations.Find("Name", item.Name);
                if (vol != null)
                {
                    VolumeInformations[vol.ID - 1].StorageVolume = item;
                }
                else
                {
                    VolumeInformations.Add(new VolumeInformation (VolumeInformations.Count+1,item));
                }                
            }
        }
        /// <summary>
        /// 저장장치 정보.
        /// </summary>
        private void MakeVolumeInformations(StorageInformations storageInformations)
        {
            // Clearing first drops every earlier volume, so the merge that follows starts
            // numbering again from ID 1.
            VolumeInformations.Clear();
            AddVolumeInformations(storageInformations);
        }
        /// <summary>
        /// VolumeView트리뷰를 만든다.
        /// </summary>
        /// <param name="storageServer"></param>
        private void MakeVolumeView(StorageServer storageServer)
        {
            
            // The group node labels below come from Properties.Resources, which are looked up
            // through the thread's UI culture; setting both cultures here keeps them in the
            // application's culture.
            if (Thread.CurrentThread.CurrentCulture != GlobalProperties.CurrentCulture)
            {
                Thread.CurrentThread.CurrentUICulture = GlobalProperties.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = GlobalProperties.CurrentCulture;
            }

            // Only recording storages of the storage server passed in are considered for the ghost
            // group.
            SortedBindingList<RecordingStorage> rss = RecordingStorages.Filter(EntityField.RecordingStorage_StorageServerID, storageServer.ID);
            GroupNode allMedia = new GroupNode(Properties.Resources.AllMedias, TeldaliaNodeType.AllMediaGroup);
            GroupNode normalMedias = new GroupNode(Properties.Resources.NormalMedias, TeldaliaNodeType.NormalMediaGroup);
            GroupNode ghostMedias = new GroupNode(Properties.Resources.GhostMedias, TeldaliaNodeType.GhostMediaGroup);
            GroupNode networkMediaNode = new GroupNode(Properties.Resources.NetworkMedias, TeldaliaNodeType.NetworkMediaGroup);

            ghostStorages.Clear();
            SortedBindingList<VolumeInformation> vi = new SortedBindingList<VolumeInformation>();
            SortedBindingList<VolumeInformation> NMBuffer = new SortedBindingList<VolumeInformation>();

            // vi is a copy, so sorting it by name for display leaves VolumeInformations in ID
            // order for the index lookup in AddVolumeInformations.
            vi.AddRange(VolumeInformations);
            // Network entries are numbered after the local volumes: with three local volumes, the
            // first network folder gets ID 4 and the next gets 5.
            int nextIndex = VolumeInformations.Count + 1;
            VolumeInformation tVol = null;
            // Network folders come from the data model, filtered by SelectedStorageServer.
            foreach (var drive in this.DataModel.NetworkDrives.Filter(EntityField.NetworkDrive_StorageServerID, this.SelectedStorageServer.ID))
            {
                // An entry that already exists for the same path keeps its reported StorageVolume,
                // so a rebuild does not lose network replies already received.
                tVol = networkMedias.Find("DisplayName", drive.NetworkPath);
                if (tVol != null)
                {
                    NMBuffer.Add(new VolumeInformation(nextIndex++, tVol.StorageVolume, drive));
                }
                else
                {
                    NMBuffer.Add(new VolumeInformation(nextIndex++, drive));
                }
            }
            // networkMedias is replaced rather than changed, so folders deleted from the data
            // model drop out, while a holder of the earlier NetworkMedias list keeps that old
            // list.
            networkMedias = NMBuffer;
            vi.Sort("Name");
            normalMedias.ChildNodes = vi.ConvertItemType<ITeldaliaTreeNode>();
            networkMediaNode.ChildNodes = networkMedias.ConvertItemType<ITeldaliaTreeNode>();
            ghostMedias.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>();
            GroupNode newChildNode = null;
            // A storage becomes a ghost when it is not on a network drive and its root path
            // matches no volume name in vi; for example, a storage rooted at a path the server no
            // longer reports appears under the ghost group.
            foreach (var tRs in rss)
            {
                if (tRs.NetworkDriveID>0)
                {
                    continue;
                }
                if (vi.Find("Name", tRs.RootPath) != null)
                {
                    continue;
                }
                ghostStorages.Add(tRs);
                newChildNode = new GroupNode(tRs.RootPath, TeldaliaNodeType.GhostVolumeInformation, tRs.RootPath);
                ghostMedias.ChildNodes.Add(newChildNode);                
            }            
            // A new list replaces volumeView, so listeners must read VolumeView again after
            // ChangedVolumeView.
            this.volumeView = new SortedBindingList<ITeldaliaTreeNode>();
            allMedia.ChildNodes.Add(normalMedias);
            // The ghost group is shown only when it has children, while the normal group is always
            // added.
            if (ghostMedias.ChildNodes.Count > 0)
            {
                allMedia.ChildNodes.Add(ghostMedias);
            }
            if (SupportNetworkFolder)
            {
                allMedia.ChildNodes.Add(networkMediaNode);
            }
            volumeView.Add(allMedia);
            // ChangedVolumeView is raised only while a server is selected.
            if (this.SelectedServer != null)
            {
                this.OnChangedVolumeView();
            }
        }

        #endregion private method.

        #region Public method.
        
        /// <summary>
        /// UI View에 필요한 데이터를 Load.
        /// </summary>
        public void LoadData(Server server)
        {
            // Clearing the pending IDs under the shared lock makes the reply handler ignore
            // replies to requests sent before this load.
            lock (requestIDsForNonNetMedias)
            {
                requestIDsForNonNetMedias.Clear();
                requestIDsForNetMedias.Clear();
            }
            this.SelectedServer = server;
            this.RefreshStorageInformation();
        }

        /// <summary>
        /// 이벤트핸들러들을 정리함
        /// </summary>
        public void Dispose()
        {
            this.VideoManager.StorageConfigurationReceived -= new Client.Shared.EventHandlers.StorageConfigurationEventHandler(VideoManager_StorageConfigurationReceived);
        }
        /// <summary>
        /// CMU에 최신 정보를 요청합니다.
        /// </summary>
        public void RefreshStorageInformation()
        {
            // Without a selected server or storage server, nothing is cleared, rebuilt or
            // requested.
            if (this.SelectedServer == null || this.SelectedStorageServer == null)
            {
                return;
            }
            // The volumes are reset and the tree is rebuilt from stored data before any reply, so
            // the view shows stored network folders and storages right away; reported volumes are
            // merged in later by the reply handler.
            MakeVolumeInformations(new StorageInformations());
            MakeVolumeView(this.SelectedStorageServer);

            // A disconnected server gets no requests, which leaves only the view built above.
            if (this.SelectedServer.IsConnected != true)
            {
                return;
            }
            int requestID;
            // The request is sent under the lock, so a reply on another thread waits until its
            // ID is tracked.
            lock (requestIDsForNonNetMedias)
            {
                requestID = VideoManager.RequestStorageDiskInformations(SelectedStorageServer.ID, CoreServiceVideoSystem.StorageInfoEnum.LocalDiskInfo);
                // A request ID of zero or less is not tracked, and RequestedStorageInformation is
                // raised only for an ID above zero.
                if (requestID > 0)
                    requestIDsForNonNetMedias.Add(requestID);
            }
            if (requestID > 0)
            {
                OnRequestedStorageInformation();
            }

            // Network folders are queried only when SupportNetworkFolder is set, each with its
            // stored login and password.
            if (SupportNetworkFolder)
            {
                foreach (var item in this.DataModel.NetworkDrives.Filter(EntityField.NetworkDrive_StorageServerID, this.SelectedStorageServer.ID))
                {
                    // One request is sent for each network folder of the server. Each reply is
                    // matched back to its path through the request ID.
                    // Both request collections are guarded by the one lock on
                    // requestIDsForNonNetMedias, the same object the reply handler locks.
                    lock (requestIDsForNonNetMedias)
                    {
                        requestID = VideoManager.RequestNetworkStroageInformation(this.SelectedStorageServer.ID, item.NetworkPath, item.NetworkLogin, item.NetworkPassword);
                        if (requestID > 0)
                            requestIDsForNetMedias.Add(requestID, item.NetworkPath);
                    }
                }
            }
        }

        /// <summary>
        /// 스토리지 정보를 얻는 것을 취소합니다.
        /// </summary>
        public void CancelRefreshStorageInformation()
        {

        }

        /// <summary>
        /// 네트워크 경로를 삭제합니다.
        /// </summary>
        /// <param name="drives"></param>
        public void DeleteNetworkFolders(List<NetworkDrive> drives)
        {
            try
            {
                if (drives == null)
                {
                    // A null list is reported through the catch block like any other failure, so
                    // no exception leaves this method.
                    throw new Exception("Invalid Parameters");
                }
                // 변경된 사항에 대한 적용.
                using (TransactionTask ts = new TransactionTask(this.DataModel))
                {
                    // All deletes run in one transaction and are applied by Commit; the refresh
                    // afterwards rebuilds the tree from the data model and sends new storage
                    // requests.
                    foreach (var item in drives)
                    {
                        ts.DeleteEntity<NetworkDrive>(item.ID);
                    }

                    ts.Commit();
                }
                this.RefreshStorageInformation();
            }
            catch (Exception ex)
            {
                // Failures here, including any thrown by the refresh, are logged and shown as a
                // save error.
                LogWriter.WriteLogEntry(ex);
                this.OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, ex);
            }
        }

        #endregion Public method.
        #region event handlers to VideoManager 

        /// <summary>
        /// VideoManager로에서 응답이 옴.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoManager_StorageConfigurationReceived(object sender, Client.Shared.EventHandlers.StorageConfigurationEventArgs e)
        {
            string networkpath = string.Empty;
            // The lookup and removal happen under the same lock the requests are sent under, so
            // each tracked reply is consumed once, and a reply whose ID is not held falls through
            // to return.
            lock (requestIDsForNonNetMedias)
            {
                if (requestIDsForNonNetMedias.Contains(e.ContextID))
                {
                    requestIDsForNonNetMedias.Remove(e.ContextID);
                }
                else if (requestIDsForNetMedias.ContainsKey(e.ContextID))
                {
                    networkpath = requestIDsForNetMedias[e.ContextID];
                    requestIDsForNetMedias.Remove(e.ContextID);
                }
                else
                {
                    return;
                }
            }
            // networkpath is set only for a network-folder reply, so this branch handles
            // local-disk replies.
            if (string.IsNullOrEmpty(networkpath))
            {
                // On success the reported volumes are merged, not replaced, and the tree is
                // rebuilt; ReceivedStorageInformation is raised on failure too, so a listener
                // hears about every tracked local reply, successful or not.
                if (e.IsSuccess)
                {
                    this.AddVolumeInformations(e.StorageInformations);
                    this.MakeVolumeView(this.SelectedServer.StorageServer);
                }
                this.OnReceivedStorageInformation();
                return;
            }
            // The entry is found by path in the current networkMedias; if a rebuild has since
            // removed that folder, the reply is dropped.
            VolumeInformation vif = this.networkMedias.Find("DisplayName", networkpath);
            if (vif == null)
            {
                return;
            }
            if (e.IsSuccess)
            {
                // Only the first volume of the reply is used for a network folder, and any earlier
                // error text is cleared.
                vif.StorageVolume = e.StorageInformations.StorageVolumes[0];
                vif.ErrorMessage = string.Empty;
                this.OnNetworkStorageInformationChanged(new VolumeInformationEventArgs(vif));
            }
            else
            {
                // On failure the entry keeps its previous StorageVolume and only gains the error
                // text; both outcomes raise the same event with the entry itself.
                vif.ErrorMessage = Properties.Resources.MsgCantGetStorageInformation;
                this.OnNetworkStorageInformationChanged(new VolumeInformationEventArgs(vif));
            }
            
        }
        #endregion event handlers to VideoManager 
    }
    /// <summary>
    /// NetworkStorageInformation이 바뀔때 VolumeInformation을 인자로 전달해주기 위한 객체.
    /// </summary>
    public class VolumeInformationEventArgs:EventArgs
    {
        /// <summary>
        /// Holds the same VolumeInformation object that sits in NetworkMedias, so listeners see the
        /// updated entry itself rather than a separate record.
        /// </summary>
        VolumeInformation _volumeInfo;
        public VolumeInformationEventArgs(VolumeInformation info)
        {
            _volumeInfo = info;
        }
        public VolumeInformation VolumeInformation
        {
            get { return _volumeInfo; }
        }
    }
}
