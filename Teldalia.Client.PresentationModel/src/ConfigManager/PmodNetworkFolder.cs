/*
 * Edit model for one network folder (NetworkDrive) that belongs to a storage server. Load works on
 * the object returned by Clone, and AddNew creates a fresh drive for a given storage server.
 * IsSaveOK validates the path before SaveChanges or EndNew commits it in a TransactionTask.
 * TestConnection checks a UNC path in one of two ways: on the server through the video manager,
 * with results matched back by request ID, or on this computer through an asynchronous
 * NetworkFolder session. Both ways finish by raising NetFolderConnectionTestCompleted.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;

using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodNetworkFolder : PmodPageBase, IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// The server whose storage-server drive list FindNetworkDrive searches; set by Load or
        /// AddNew, which must run before IsSaveOK or a server-side TestConnection.
        /// </summary>
        Server selectedServer;
        NetworkFolder networkFolder = new NetworkFolder();
        /// <summary>
        /// The path the drive had when loaded, so IsSaveOK can tell an unchanged path from a
        /// collision with another folder.
        /// </summary>
        string loadedNetworkPath;
        /// <summary>
        /// Maps each pending server request ID to its folder path; it is shared between
        /// TestConnection and the StorageConfigurationReceived handler, and both touch it only
        /// under a lock on the dictionary.
        /// </summary>
        Dictionary<int, string> requestIDs = new Dictionary<int, string>();

        /// <summary>
        /// 서버의 NetFolder 연결테스트 완료 이벤트 처리부
        /// </summary>
        public event EventHandler<NetFolderTestEventArgs> NetFolderConnectionTestCompleted;
        protected void OnNetFolderConnectionTestCompleted(NetFolderTestEventArgs e)
        {
            if (NetFolderConnectionTestCompleted != null)
                NetFolderConnectionTestCompleted(this, e);
        }

        /// <summary>
        /// NetFolder 정보 변경사항 저장완료 이벤트 처리부
        /// </summary>
        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished != null)
                SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished != null)
                CancelChangesFinished(this, EventArgs.Empty);
        }

        public PmodNetworkFolder(PmodConfigManager model) : base(model) { }

        public NetworkDrive SelectedNetworkDrive
        {
            get { return (NetworkDrive)this.SelectedEntity; }
            set { this.SelectedEntity = value; }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                if (SelectedNetworkDrive != null && SelectedNetworkDrive.HasChanged())
                    return true;

                return false;
            }
        }

        /// <summary>
        /// 네트워크 폴더 목록
        /// </summary>
        public SortedBindingList<NetworkDrive> NetworkDrives
        {
            get { return this.DataModel.NetworkDrives; }
        }

        protected VideoManager VideoManager
        {
            get { return this.ConfigManager.VideoManager; }
        }

        /// <summary>
        /// This subscription is the one Dispose removes; server-side test results arrive only while
        /// it is attached.
        /// </summary>
        protected override void InitPmod()
        {
            this.VideoManager.StorageConfigurationReceived += new Teldalia.Client.Shared.EventHandlers.StorageConfigurationEventHandler(VideoManager_StorageConfigurationReceived);
        }
        /// <summary>
        /// Callback for the local OpenSession command; it turns the system error code into the same
        /// completion event the server path raises, so a code of 0 means success.
        /// </summary>
        private void OpenSessionResult(NetworkFolder.ExecuteCommand command, string path, Teldalia.Common.Generic.API.SystemErrorCodes result)
        {
            OnNetFolderConnectionTestCompleted(new NetFolderTestEventArgs(path, (UInt32)result));
        }
        
        public void SaveChanges()
        {
            try
            {
                // SaveChangesFinished is raised only after Commit returns; any exception is logged
                // and reported through OnErrorMessageRaised instead, and the event is not raised.
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    task.UpdateEntity(SelectedNetworkDrive);
                    task.Commit();
                }

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            // Reset acts on the object being edited, the one returned by Clone in Load.
            SelectedNetworkDrive.Reset();
            OnCancelChangesFinished();
        }

        public void Load(object objEntity)
        {
            NetworkDrive networkDrive = objEntity as NetworkDrive;
            if (networkDrive == null)
                throw new Exception("Not selected entity");

            this.isAddingNew = false;
            // Taken before cloning so the server's drive list, which FindNetworkDrive searches, is
            // the one from the entity passed in.
            selectedServer = networkDrive.StorageServer.Server;
            loadedNetworkPath = networkDrive.NetworkPath;
            // Edits go to the object returned by Clone, not to the drive passed in; SaveChanges
            // commits that object through UpdateEntity.
            this.SelectedNetworkDrive = networkDrive.Clone();


            // The handler is attached to the object being edited, so edits made through
            // SelectedNetworkDrive raise EditableDataChanged once unsaved changes exist.
            SelectedNetworkDrive.PropertyChanged += new PropertyChangedEventHandler(SelectedNetworkDrive_PropertyChanged);
        }

        public void LoadData(NetworkDrive networkDrive)
        {
            Load(networkDrive);
        }

        public object AddNew(object objParam)
        {
            Server server = objParam as Server;
            // Anything that is not a Server of type StorageServer is rejected with an exception.
            if (server == null || server.ServerType != ServerType.StorageServer)
                throw new Exception("Invalid Parameters");

            this.selectedServer = server;

            NetworkDrive networkDrive = new NetworkDrive();
            networkDrive.StorageServerID = server.StorageServer.ID;

            isAddingNew = true;
            // The new drive is given the data model as its store and the storage server's ID
            // before it is exposed for editing.
            networkDrive.DataStore = this.DataModel;

            this.SelectedNetworkDrive = networkDrive;

            return this.SelectedNetworkDrive;
        }

        public object AddNew()
        {
            return AddNew(null);
        }

        public void EndNew()
        {
            // Does nothing unless AddNew put the model into adding mode; otherwise it commits with
            // AddEntity, handling errors as SaveChanges does.
            if (IsAddingNew == false)
                return;

            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    task.AddEntity(SelectedNetworkDrive);
                    task.Commit();
                }

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelNew()
        {
            // Only raises CancelChangesFinished when adding; it does not touch the new drive.
            if (IsAddingNew == false)
                return;
            
            OnCancelChangesFinished();
        }

        private NetworkDrive FindNetworkDrive(string path)
        {
            // The comparison ignores case, so a drive stored as \\srv\Share matches \\SRV\share.
            foreach (NetworkDrive network in selectedServer.StorageServer.NetworkDrives)
            {
                if (string.Equals(path, network.NetworkPath, StringComparison.OrdinalIgnoreCase))
                    return network;
            }

            return null;
        }

        public bool IsSaveOK()
        {
            List<Client.Shared.EventHandlers.ValidationError> validationList = new List<Client.Shared.EventHandlers.ValidationError>();

            // The trimmed path is written back into the entity, so surrounding spaces are never
            // saved.
            SelectedNetworkDrive.NetworkPath = SelectedNetworkDrive.NetworkPath.Trim();
            // Only the first failing rule is reported: empty, then not UNC, then duplicate. A
            // duplicate counts when adding, or when an edited path differs from the loaded one.
            // For example, editing a drive loaded as \\srv\a and keeping \\SRV\A finds the drive
            // itself, but it equals loadedNetworkPath ignoring case, so it passes; changing it to
            // \\srv\b, which another drive already uses, fails.
            if (string.IsNullOrEmpty(SelectedNetworkDrive.NetworkPath))
                validationList.Add(new Client.Shared.EventHandlers.ValidationError("NetworkPath", Resources.MsgEmptyNetFolderPath));
            else if (!IsUncPath(SelectedNetworkDrive.NetworkPath))
                validationList.Add(new Client.Shared.EventHandlers.ValidationError("NetworkPath", Resources.MsgInvalidUncPath));
            else if (FindNetworkDrive(SelectedNetworkDrive.NetworkPath) != null
                && (isAddingNew || !string.Equals(SelectedNetworkDrive.NetworkPath, loadedNetworkPath, StringComparison.OrdinalIgnoreCase)))
                validationList.Add(new Client.Shared.EventHandlers.ValidationError("NetworkPath", Resources.MsgAlreadyExistNetFolder));

            // Errors are raised through OnValidationError before false is returned, so the view
            // can mark the NetworkPath field.
            if (validationList.Count > 0)
            {
                OnValidationError(validationList);
                return false;
            }

            return true;
        }

        public override void Dispose()
        {
            // Disposes the local session helper and detaches the storage-configuration handler
            // added in InitPmod.
            networkFolder.Dispose();
            this.VideoManager.StorageConfigurationReceived -= new Teldalia.Client.Shared.EventHandlers.StorageConfigurationEventHandler(VideoManager_StorageConfigurationReceived);
        }
        
        /// <summary>
        /// Unc형식의 경로인가?
        /// </summary>
        /// <param name="path">경로</param>
        /// <returns>UNC형식이면 true 아니면 false</returns>
        public bool IsUncPath(string path)
        {
            Uri uri;
            // Relative or malformed text fails TryCreate and returns false. \\srv\share parses as
            // an absolute UNC file URI and returns true; C:\data parses but is not UNC, so it
            // returns false.
            if (Uri.TryCreate(path, UriKind.Absolute, out uri) == false)
                return false;

            return uri.IsUnc;
        }

        /// <summary>
        /// 서버에 네트워크폴더를 연결테스트를 요청
        /// </summary>
        /// <param name="folderPath">네트워크 폴더 경로</param>
        /// <param name="loginName">로그인명</param>
        /// <param name="loginPassword">비밀번호</param>
        /// <param name="onServer">true면 서버, false면 클라이언트 컴퓨터</param>
        public void TestConnection(string folderPath, string loginName, string loginPassword, bool onServer)
        {
            // Both test modes require a UNC path, and an invalid one throws before any request is
            // sent.
            if (IsUncPath(folderPath) == false)
                throw new Exception("The folder path is invalid.");

            if (onServer == true)
            {
                // The lock spans the request and the Add, so a reply that arrives at once cannot
                // be handled before its ID is recorded.
                lock (requestIDs)
                {
                    int requestID = VideoManager.RequestNetworkStroageInformation(selectedServer.StorageServer.ID, folderPath, loginName, loginPassword);
                    // A request ID of zero or less is treated as a failed request and throws; only
                    // positive IDs are stored.
                    if (requestID <= 0)
                        throw new Exception("Request network storage information failed");
                    // Dictionary.Add throws if the same ID is already pending.
                    requestIDs.Add(requestID, folderPath);
                }
            }
            else
            {
                // Only one local OpenSession per path may run at a time; a second test of the same
                // path throws, while different paths may run side by side.
                if (networkFolder.IsRunningAsyncCommand(NetworkFolder.ExecuteCommand.OpenSession, folderPath))
                    throw new Exception("Already running connection test");

                this.networkFolder.ExecuteAsyncCommand(NetworkFolder.ExecuteCommand.OpenSession,
                    folderPath, loginName, loginPassword, OpenSessionResult);
            }
        }

        void VideoManager_StorageConfigurationReceived(object sender, Teldalia.Client.Shared.EventHandlers.StorageConfigurationEventArgs e)
        {
            string path = string.Empty;

            lock (requestIDs)
            {
                // Replies whose ContextID was not issued by this model are ignored; a matched ID
                // is removed so each reply is handled once.
                if (requestIDs.ContainsKey(e.ContextID))
                {
                    path = requestIDs[e.ContextID];
                    requestIDs.Remove(e.ContextID);
                }
                else
                {
                    return;
                }
            }

            if (e.IsSuccess)
            {
                // On success the OS error code of the first storage volume decides the result, so
                // a nonzero code still reports a failed folder test.
                OnNetFolderConnectionTestCompleted(new NetFolderTestEventArgs(path, e.StorageInformations.StorageVolumes[0].OSErrorCode));
            }
            else
            {
                // Uses the message constructor, so IsSuccess is false and ErrorMessage returns
                // this resource text.
                OnNetFolderConnectionTestCompleted(new NetFolderTestEventArgs(path, Resources.MsgCantGetStorageInformation));
            }
        }

        private void SelectedNetworkDrive_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raises EditableDataChanged only while the edited drive reports changes.
            if (IsUnsavedChanges == false)
                return;

            OnEditableDataChanged();
        }
    }

    /// <summary>
    /// Result of a network folder connection test: either a numeric system error code or a custom
    /// message, with success meaning neither is present.
    /// </summary>
    public class NetFolderTestEventArgs : EventArgs
    {
        string _networkPath;
        UInt32 _errorCode;
        string _customErrorMessage;


        /// <summary>
        /// Constructs a successful result, since the error code is 0 and no message is set.
        /// </summary>
        public NetFolderTestEventArgs(string networkPath) :
            this(networkPath, 0) { }
        /// <summary>
        /// 네트워크폴더 연결테스트 결과
        /// </summary>
        /// <param name="networkPath">대상 네트워크폴더 경로</param>
        /// <param name="errorCode">오류코드</param>
        public NetFolderTestEventArgs(string networkPath, UInt32 errorCode)
        {
            _networkPath = networkPath;
            _errorCode = errorCode;
        }

        /// <summary>
        /// Leaves _errorCode at 0, so the custom message alone marks the failure.
        /// </summary>
        public NetFolderTestEventArgs(string networkPath, string errorMessage)
        {
            _networkPath = networkPath;
            _customErrorMessage = errorMessage;
        }
        /// <summary>
        /// 네트워크폴더 경로
        /// </summary>
        public string NetworkPath
        {
            get { return _networkPath; }
        }

        /// <summary>
        /// 성공여부
        /// </summary>
        public bool IsSuccess
        {
            // True only with no custom message and a code of 0; for example, (path, 5) and (path,
            // "text") are both failures.
            get { return (string.IsNullOrEmpty(_customErrorMessage) && _errorCode.Equals(0)); }
        }

        /// <summary>
        /// 실패 시 오류의 원인
        /// </summary>
        public UInt32 ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// 오류개체로 부터 설명 추출
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                // A custom message takes precedence; otherwise the text is formatted from the
                // numeric code.
                if (string.IsNullOrEmpty(_customErrorMessage) == false)
                    return _customErrorMessage;

                return Teldalia.Common.Generic.API.FormatMessage(ErrorCode);
            }
        }
    }
}
