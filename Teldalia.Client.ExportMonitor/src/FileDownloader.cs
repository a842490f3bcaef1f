/*
 * Runs one export task at a time on a BackgroundWorker. It logs in to the BRANELOR once and keeps
 * that connection, asks its VideoManager for the recorded files of each device between the task's
 * start and end times, and groups the answers by server. For each server it sends a ready command,
 * connects syncTCPClient and requests the files one by one, while protocol callbacks mark each
 * file's status and progress. Archive files are saved under the target path, and VF1 files get
 * additional info and optional native encryption; AVI tasks download to temporary paths and append
 * them into one AVI per device. The worker blocks on continueWorkEvent, set by VideoManager and
 * connection callbacks, and on fileTransferEvent, set once per requested file, while progress and
 * completion reports are queued and raised on a separate report thread that StartDownload starts
 * and Dispose stops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teldalia.Common.Protocols;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Entities;
using Teldalia.Client.ExportMonitor.EventHandlers;
using System.Threading;
using Teldalia.Common.VideoSystem;
using Teldalia.Client.Shared.Export;
using System.IO;
using Teldalia.Common.Generic;
using Teldalia.Common.Logs;
using Teldalia.Common.EventSystem;
using System.Net.Sockets;
using System.Xml.Linq;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Protocols.Export;
using Teldalia.Common.Client;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Teldalia.Client.ExportMonitor
{
    /// <summary>
    /// Instance holds the most recently constructed object. GetInstance and the static encryption
    /// callback reach the downloader through it, so a second construction redirects both to the new
    /// object.
    /// </summary>
    public class FileDownloader
    {
        /// <summary>
        /// Native entry point called with the stdcall convention. FileSaved passes the saved file
        /// path first, then the device code in square brackets, a cleaned device name, the task's
        /// encrypt ID and key, and CallBack_EncryptionEnd for the native side to call back. Passing
        /// the delegate held in a static field keeps it reachable for the garbage collector while
        /// native code may still call it.
        /// </summary>
        [DllImport("EncryptVF1.dll", CallingConvention = CallingConvention.StdCall)]
        public extern static bool Encrypt(string ADeviceCode, string AFileName, string ADeviceName, string ID, string Key, CallbackConvertEnd EncCallBack);

        /// <summary>
        /// Raised through OnBeginEncryption just before a VF1 file is handed to Encrypt, with the
        /// task's encrypt ID as the item serial.
        /// </summary>
        public delegate void BeginEncryptionEventHandler(int ItemSerial, string FileName);
        /// <summary>
        /// Raised from EncCallBack after the original file has been deleted, or after its deletion
        /// failed and was logged.
        /// </summary>
        public delegate void EncryptionCompletEventHandler(bool Result, int ItemSerial, string OriginFileName, string EncryptedFileName);
        /// <summary>
        /// Signature of the native completion callback: the result flag, the name of the
        /// unencrypted input file and the name of the output.
        /// </summary>
        public delegate void CallbackConvertEnd(bool bResult, string OrgFileName, string AFileName);

        /// <summary>
        /// Raised from VideoManager_FindRecordDataFinished when a server returns no files for a
        /// device, with the task's owner name and that device ID.
        /// </summary>
        public delegate void DownloadFailedEventHandler(string ownerName, int deviceID);

        #region Fields

        /// <summary>
        /// Static, so GetInstance can build a replacement instance with the handler passed to the
        /// last constructor.
        /// </summary>
        private static ExportActionHandler exportActionHandler;
        /// <summary>
        /// Task set by StartDownload. Nearly every protected property reads it, so those properties
        /// throw a NullReferenceException before the first StartDownload.
        /// </summary>
        private ExportTaskItem exportTaskItem;
        /// <summary>
        /// Server whose files are fetched in the current pass of the worker's server loop; its site
        /// is the last fallback when a file's time zone is resolved.
        /// </summary>
        private Server downloadServer;
        private StorageServer downloadStorageServer;
        /// <summary>
        /// Reset to zero by each StartDownload.
        /// </summary>
        public static int EncryptedFileCount;

        private DownloadCompleteEventHandler downloadCompleted;
        private FileInformationsEventHandler fileInformationsUpdated;
        private DownloadProgressEventHandler downloadProgressChanged;

        /// <summary>
        /// Null until the first worker run logs in. It is then reused by later tasks and set back
        /// to null only by StopDownloadCore(true), which runs from Dispose or a lost connection.
        /// </summary>
        private BRANELORConnection branelorConnection = null;
        /// <summary>
        /// Result built up by the worker and by StopDownload; RunWorkerCompleted reads and rewrites
        /// it through TaskResult.
        /// </summary>
        private ExportTaskResult exportTaskResult = ExportTaskResult.None;
        private BackgroundWorker downloadWorker = new BackgroundWorker();
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne in the worker and is then consumed. It is
        /// set by the find-record and ready-export callbacks, by the connect, connect-fail and
        /// disconnect callbacks, and by StopDownloadCore. The worker tells these apart afterwards
        /// by checking CancellationPending or syncTCPClient.Connected.
        /// </summary>
        private AutoResetEvent continueWorkEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set once per requested file when the protocol reports completion or failure, and also by
        /// StopDownloadCore. Because of this the worker waits for one file at a time.
        /// </summary>
        private AutoResetEvent fileTransferEvent = new AutoResetEvent(false);
        /// <summary>
        /// One client is reused for every server; each connection gets a fresh ExportClientProtocol
        /// from syncTCPClient_BeforeCreateProtocol.
        /// </summary>
        private SyncTCPClient syncTCPClient = new SyncTCPClient();
        /// <summary>
        /// Maps a server ID to the files found on that server. VideoManager_FindRecordDataFinished
        /// fills it, and the worker downloads from these lists.
        /// </summary>
        private Dictionary<int, List<FileInformation>> dicDownloadFilesForServer = new Dictionary<int, List<FileInformation>>();
        /// <summary>
        /// Maps a device ID to its files. It is rebuilt from the per-server lists once every
        /// find-record context has answered, and GetTotalFileSize reads it for the progress
        /// denominator.
        /// </summary>
        private Dictionary<int, List<FileInformation>> dicDownloadFilesForDevice = new Dictionary<int, List<FileInformation>>();
        /// <summary>
        /// Bytes counted per device so far, used as the numerator of GetProgressPercent. A device
        /// gets an entry only once some bytes have been counted for it.
        /// </summary>
        private Dictionary<int, long> dicDownloadedFileSizes = new Dictionary<int, long>();
        /// <summary>
        /// Server IDs in the order they were first seen. Each is added together with its key in
        /// dicDownloadFilesForServer, so serverIndex in the worker walks both collections in step.
        /// </summary>
        private List<int> downloadServers = new List<int>();
        /// <summary>
        /// Context IDs of VideoManager requests still waiting for an answer. The callbacks remove
        /// them and release the worker when the list empties.
        /// </summary>
        private List<int> contextIDs = new List<int>();
        /// <summary>
        /// Maps a request ID to the file being transferred under it. The protocol callbacks carry
        /// only a request ID, and this map lets them find and update the right FileInformation.
        /// </summary>
        private Dictionary<int, FileInformation> dicDownloadingFiles = new Dictionary<int, FileInformation>();
        private long downloadFileCount = 0;
        /// <summary>
        /// Incremented for each transmission that completes with a failed result; it appears only
        /// in log entries.
        /// </summary>
        private long downloadFailCount = 0;
        /// <summary>
        /// Wakes OnReportThread when ReportProgress or ReportCompleted queue something.
        /// </summary>
        private AutoResetEvent reportEvent = new AutoResetEvent(false);
        private Thread reportThread = null;
        private bool isRunningReportThread = false;
        /// <summary>
        /// Pending reports, shared between the producers and the report thread and guarded by
        /// locking the list itself.
        /// </summary>
        private List<ReportData> lstReportDatas = new List<ReportData>();

        #endregion

        /// <summary>
        /// Event that download progress status changed.
        /// </summary>
        public event DownloadProgressEventHandler DownloadProgressChanged
        {
            add { downloadProgressChanged += value; }
            remove { downloadProgressChanged -= value; }
        }

        // Raises the DownloadProgressChanged event.
        private void OnDownloadProgressChanged(DownloadProgressEventArgs e)
        {
            // Only OnReportThread calls this, so subscribers run on the report thread.
            if (downloadProgressChanged != null)
                downloadProgressChanged(this, e);
        }

        /// <summary>
        /// Event that download completed.
        /// </summary>
        public event DownloadCompleteEventHandler DownloadCompleted
        {
            add { downloadCompleted += value; }
            remove { downloadCompleted -= value; }
        }

        // Raises the DownloadCompleted event.
        private void OnDownloadCompleted(DownloadCompleteEventArgs e)
        {
            // Like progress, this is raised only by OnReportThread, after the worker has finished.
            if (downloadCompleted != null)
                downloadCompleted(this, e);
        }

        /// <summary>
        /// Event that file informations updated.
        /// </summary>
        public event FileInformationsEventHandler FileInformationsUpdated
        {
            add { fileInformationsUpdated += value; }
            remove { fileInformationsUpdated -= value; }
        }

        // Raises the FileInformationsUpdated event.
        private void OnFileInformationsUpdated(FileInformationsEventArgs e)
        {
            // Raised directly on the worker thread, unlike progress and completion, which go
            // through the report queue.
            if (fileInformationsUpdated != null)
                fileInformationsUpdated(this, e);
        }

        public event BeginEncryptionEventHandler BeginEncryption;
        public void OnBeginEncryption(int ItemSerial, string FileName)
        {
            // Within this class, only newProtocol_FileSaved calls this.
            if (BeginEncryption != null)
                BeginEncryption(ItemSerial, FileName);
        }
      
        public event EncryptionCompletEventHandler EncryptionCompleted;
        public void OnEncryptCompleted(bool Result, int ItemSerial, string OriginFileName,string EncryptedFileName)
        {
            // Only EncCallBack raises this, reaching the instance through GetInstance.
            if (EncryptionCompleted != null)
                EncryptionCompleted(Result,ItemSerial, OriginFileName, EncryptedFileName);
        }

        public event DownloadFailedEventHandler DownloadFailed;
        public void OnDownloadFailed(string ownerName,int deviceID)
        {
            if (DownloadFailed != null)
                DownloadFailed(ownerName,deviceID);
        }

        /// <summary>
        /// Replaced by every constructor call; GetInstance creates an instance only when none
        /// exists.
        /// </summary>
        private static FileDownloader Instance = null ;
        /// <summary>
        /// The single delegate instance passed to every native Encrypt call.
        /// </summary>
        public static CallbackConvertEnd CallBack_EncryptionEnd = new CallbackConvertEnd(EncCallBack);

        /// <summary>
        /// Constructor for FileDownloader.
        /// </summary>
        public FileDownloader(ExportActionHandler exh)
        {
            // Overwrites any earlier instance, which changes what GetInstance and EncCallBack
            // reach.
            Instance = this;
            // The handler is stored in a static field, so all instances share it.
            exportActionHandler = exh;


            // Needed for CancelAsync, which StopDownloadCore and a failed find-record answer call;
            // without it, CancelAsync throws InvalidOperationException.
            downloadWorker.WorkerSupportsCancellation = true;
            downloadWorker.DoWork += new DoWorkEventHandler(downloadWorker_DoWork);
            downloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(downloadWorker_RunWorkerCompleted);

            // Every connect attempt, whether it succeeds or fails, and every disconnect ends up
            // setting continueWorkEvent through these handlers.
            syncTCPClient.BeforeCreateProtocol += new BeforeCreateProtocolEventHandler(syncTCPClient_BeforeCreateProtocol);
            syncTCPClient.ClientConnected += new System.EventHandler(syncTCPClient_ClientConnected);
            syncTCPClient.ClientConnectFail += new System.EventHandler(syncTCPClient_ClientConnectFail);
            syncTCPClient.ClientDisconnected += new System.EventHandler(syncTCPClient_ClientDisconnected);
        }

        /// <summary>
        /// Return download progress status is active or not.
        /// </summary>
        public bool IsActive
        {
            // True from RunWorkerAsync until the worker has finished; StartDownload ignores calls
            // while it is true.
            get { return downloadWorker.IsBusy; }
        }

        #region Properties

        protected VideoManager VideoManager
        {
            // Throws a NullReferenceException while branelorConnection is null, that is, before
            // the first login and after StopDownloadCore(true).
            get { return branelorConnection.VideoManager as VideoManager; }
        }

        protected IDataService DataService
        {
            get { return branelorConnection.DataService; }
        }

        protected ArchiveFormatOption ExportOption
        {
            // Null when the task's option is not an ArchiveFormatOption. IncludeViewer is read
            // only after the format check for Archive.
            get { return exportTaskItem.ExportOption as ArchiveFormatOption; }
        }

        protected AviFormatOption ExportOption_Avi
        {
            get { return exportTaskItem.ExportOption as AviFormatOption; }
        }

        protected List<Device> DownloadDevices
        {
            // Built anew on every read from the option that matches ExportFormat. Any other format
            // yields an empty list, so no record data is searched.
            get
            {
                List<Device> list = new List<Device>();
                switch (exportTaskItem.ExportFormat)
                {
                    case ExportFormat.Avi:
                        list = ExportOption_Avi.GetAllDevices();
                        break;

                    case ExportFormat.Archive:
                        list = ExportOption.GetAllDevices();
                        break;
                }
                return list;
            }
        }

        protected String BRANELORAddress
        {
            get { return exportTaskItem.ServerAddress; }
        }

        protected Int32 BRANELORPort
        {
            get { return exportTaskItem.ServerPort; }
        }

        protected System.Guid TaskID
        {
            get { return exportTaskItem.TaskID; }
        }

        protected String TargetPath
        {
            get { return exportTaskItem.ExportPath; }
        }

        protected DateTime ExportStartTime
        {
            get { return exportTaskItem.StartTime; }
        }

        protected DateTime ExportEndTime
        {
            get { return exportTaskItem.EndTime; }
        }

        protected User Owner
        {
            get { return exportTaskItem.TaskOwner; }
        }

        protected String DigitalSignature
        {
            get
            {
                // Empty when the option does not use a digital signature.
                // VideoAdditionalInfo.Write then receives the empty string.
                if (exportTaskItem.ExportOption.UseDigitalSignature)
                {
                    return exportTaskItem.ExportOption.DigitalSignature;
                }
                else
                    return String.Empty;
            }
        }

        protected int ExpiredDay
        {
            get
            {
                // Zero when expiry is not used, and that zero is what VideoAdditionalInfo.Write
                // receives.
                if (ExportOption.UseExpiredDay)
                {
                    return ExportOption.ExpiredDay;
                }
                else
                    return 0;
            }
        }

        protected Boolean IncludeViewer
        {
            get { return ExportOption.IncludeViewer; }
        }

        public ExportTaskResult TaskResult
        {
            get { return exportTaskResult; }
            set
            {
                exportTaskResult = value;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// 정보기록
        /// </summary>
        /// <param name="message">메시지</param>
        /// <param name="logType">로그형태</param>
        private void WriteLogEntry(string message, LogType logType)
        {
            // Every entry is tagged with the fixed source name FileDownloader.
            LogWriter.WriteLogEntry("FileDownloader", message, logType);
        }

        /// <summary>
        /// convert file informations group by server to file informations group by device.
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, List<FileInformation>> ConvertToFileInformationsForDevice()
        {
            // Regroups every file of every server by its DeviceID, in the order the server lists
            // are enumerated. Example: server 1 holding A (device 5) and B (device 6), and server
            // 2 holding C (device 5), gives {5: [A, C], 6: [B]}. FileInformation is a reference
            // type, so both groupings hold the same objects and a status set through one is seen
            // through the other.
            Dictionary<int, List<FileInformation>> dicForDevice = new Dictionary<int, List<FileInformation>>();

            foreach (List<FileInformation> serverInformation in dicDownloadFilesForServer.Values)
            {
                foreach (FileInformation fileInformation in serverInformation)
                {
                    lock (dicForDevice)
                    {
                        if (dicForDevice.ContainsKey(fileInformation.DeviceID))
                        {
                            dicForDevice[fileInformation.DeviceID].Add(fileInformation);
                        }
                        else
                        {
                            dicForDevice.Add(fileInformation.DeviceID, new List<FileInformation>() { fileInformation });
                        }
                    }
                }
            }

            return dicForDevice;
        }

        private long GetTotalFileSize(int deviceID)
        {
            long result = 0;

            // Sums FileLength over the device's files in dicDownloadFilesForDevice; a device ID
            // missing there throws KeyNotFoundException.
            foreach (FileInformation fileInformation in dicDownloadFilesForDevice[deviceID])
            {
                result += fileInformation.FileLength;
            }
            return result;
        }
 
        private void ClearDatas()
        {
            downloadServers.Clear();
            dicDownloadFilesForServer.Clear();
            dicDownloadFilesForDevice.Clear();
            dicDownloadingFiles.Clear();
            dicDownloadedFileSizes.Clear();
        }

        /// <summary>
        /// Update downloaded file size.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="size"></param>
        private void UpdateDownloadedFileSize(int deviceID, long size)
        {
            lock (dicDownloadedFileSizes)
            {
                if (dicDownloadedFileSizes.ContainsKey(deviceID))
                {
                    dicDownloadedFileSizes[deviceID] += size;
                }
                else
                {
                    dicDownloadedFileSizes.Add(deviceID, size);
                }
            }

            ReportProgress(deviceID);
        }

        private double GetProgressPercent(int deviceID)
        {
            double progressPercent = 0;
            lock (dicDownloadedFileSizes)
            {
                // A device with no counted bytes reports 0 without touching the totals.
                if (dicDownloadedFileSizes.ContainsKey(deviceID) == false) return 0;
                // Example: 750 bytes counted out of a 1000-byte total gives 75; a count above the
                // total is clamped to 100 below.
                progressPercent = ((double)(dicDownloadedFileSizes[deviceID] * 100)) / ((double)GetTotalFileSize(deviceID));
            }
            if (progressPercent > 100) progressPercent = 100;
            return progressPercent;
        }

        /// <summary>
        /// Only devices with an entry in dicDownloadedFileSizes are checked. A device that never
        /// counted a byte does not hold the result back, and an empty dictionary gives true.
        /// GetProgressPercent takes the same lock again on the same thread, which Monitor allows.
        /// </summary>
        private bool IsAllDownloaded()
        {
            lock (dicDownloadedFileSizes)
            {
                foreach (int deviceID in dicDownloadedFileSizes.Keys)
                {
                    if (GetProgressPercent(deviceID) < 100) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Keeps at most one pending Progress entry, and a newer report replaces it in place. If
        /// device 5 at 40% is still queued when device 6 reports, only device 6's entry is raised.
        /// Completed entries are never replaced. The lock order here is lstReportDatas, then
        /// dicDownloadedFileSizes inside GetProgressPercent.
        /// </summary>
        private void ReportProgress(int deviceID)
        {
            lock (lstReportDatas)
            {
                int Index = -1;
                for (int i = 0; i < lstReportDatas.Count; i++)
                {
                    if (lstReportDatas[i].ReportType == ReportData.ReportTypeEnum.Progress)
                    {
                        Index = i;
                        break;
                    }
                }

                // The percentage is computed at queue time, not when the report thread raises it.
                ReportData rd = new ReportData(ReportData.ReportTypeEnum.Progress, new DownloadProgressEventArgs(deviceID, GetProgressPercent(deviceID)));

                if (Index >= 0)
                {
                    lstReportDatas.RemoveAt(Index);
                    lstReportDatas.Insert(Index, rd);

                }
                else
                    lstReportDatas.Add(rd);
            }
            reportEvent.Set();
        }

        /// <summary>
        /// Always appends, so each completion is raised once, after any entries queued earlier.
        /// </summary>
        private void ReportCompleted(System.Guid guid,ExportTaskResult result, Dictionary<int, List<FileInformation>> informations)
        {
            lock (lstReportDatas)
            {
                DownloadCompleteEventArgs args = new DownloadCompleteEventArgs(guid, result, informations);

                lstReportDatas.Add(new ReportData(ReportData.ReportTypeEnum.Completed, args));
            }
            reportEvent.Set();
        }

        /// <summary>
        /// 이벤트 발생
        /// </summary>
        private void ReportEvent(ExportTaskResult result)
        {
            try
            {
                // No event is sent when there is no connection or reporter, as is the case after a
                // lost connection.
                if (branelorConnection == null || branelorConnection.EventReporter == null) return;
                // The message carries the owner's ID, a description built from the result text,
                // the devices and the export time range, and the connection's session. Any
                // exception is logged and swallowed, so the completion path continues.
                branelorConnection.EventReporter.ReportEvent(new Teldalia.Common.EventSystem.EventMessage((EventTypeEnum)701, EventSourceType.User, Owner.ID
                                                                   , LogDescriptionFormat.DataExported(result.ToString(), DownloadDevices, ExportStartTime, ExportEndTime), string.Empty, null
                                                                   , branelorConnection.GetSession()));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Stop download file.
        /// </summary>
        private void StopDownloadCore()
        {
            StopDownloadCore(false);
        }

        /// <summary>
        /// Stop download file.
        /// </summary>
        private void StopDownloadCore(bool disposeBRANELOR)
        {
            try
            {
                // Locking downloadWorker serialises concurrent stop calls, such as StopDownload
                // and the lost-connection callback.
                lock (downloadWorker)
                {
                    // Pending requests are cancelled only while connected, because the cancel goes
                    // through the current protocol. dicDownloadingFiles is locked so the protocol
                    // callbacks cannot change it during the loop.
                    if (syncTCPClient.Connected)
                    {
                        lock (dicDownloadingFiles)
                        {
                            foreach (int requestID in dicDownloadingFiles.Keys)
                            {
                                ((ExportClientProtocol)syncTCPClient.Protocol).CancelTransmissionFile(requestID);
                            }
                        }
                    }
                    syncTCPClient.Disconnect();
                    WriteLogEntry("StopDownloadCore() - syncTCPClient.Disconnect()", LogType.Info);
                    if (downloadWorker.IsBusy)
                        downloadWorker.CancelAsync();
                    // Both events are set so that a worker blocked in any WaitOne wakes and checks
                    // CancellationPending. They stay signalled if nothing is waiting, which is why
                    // StartDownload resets them.
                    continueWorkEvent.Set();
                    fileTransferEvent.Set();
                    // With the list cleared, late VideoManager answers take the unknown-context
                    // branch of their handlers, which only sets continueWorkEvent.
                    contextIDs.Clear();
                    WriteLogEntry("continueWorkEvent.Set() StopDownloadCore()", LogType.Info);
                    // Unsubscribes and disposes everything set up at login, then nulls the field.
                    // The next worker run therefore logs in and subscribes again rather than
                    // adding second handlers.
                    if (disposeBRANELOR && branelorConnection != null)
                    {
                        VideoManager.FindRecordDataFinished -= new Teldalia.Client.Shared.EventHandlers.RecordDataEventHandler(VideoManager_FindRecordDataFinished);
                        VideoManager.ReadyExportFinished -= new Teldalia.Client.Shared.EventHandlers.GeneralVideoServiceEventHandler(VideoManager_ReadyExportFinished);
                        VideoManager.StopRemoteService();
                        branelorConnection.ConnectionLost -= new EventHandler<Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventArgs>(branelorConnection_ConnectionLost);
                        branelorConnection.Dispose();
                        branelorConnection = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        private string StripFileName(string sPath)
        {
            // Replaces each of the characters \ / : * ? " < > | with an underscore; for example,
            // cam:1? becomes cam_1_.
            return System.Text.RegularExpressions.Regex.Replace(sPath, @"[\\/:*?""<>|]", "_");
        }
        private string StripFileNameEx(string sPath)
        {
            // Replaces every character the platform lists as invalid in file names with an
            // underscore; for example, cam|1 becomes cam_1 on Windows.
            char[] illegal = System.IO.Path.GetInvalidFileNameChars();
            foreach (var c in illegal)
                sPath = sPath.Replace(c, '_');
            return sPath;
        }
        private void RunExportAvi(ExportVf12Avi exportVf12Avi, ExportVf12Avi.TVAAddType VAAddType, string sPath)
        {
            // Overload for steps that need no camera name.
            RunExportAvi(exportVf12Avi, VAAddType, sPath, string.Empty);
        }
        private void RunExportAvi(ExportVf12Avi exportVf12Avi, ExportVf12Avi.TVAAddType VAAddType, string sPath, string sCameraName)
        {
            try
            {
                // Only the file-name part is cleaned, so the directory separators and drive colon
                // stay. Example: D:\Export\cam|1.avi becomes D:\Export\cam_1.avi. A null or empty
                // path, such as the Cancel step passes, is left unchanged.
                if (!string.IsNullOrEmpty(sPath))
                {
                    sPath = Path.Combine(Path.GetDirectoryName(sPath), StripFileNameEx(Path.GetFileName(sPath)));
                }


                // Init opens an output with the task's start and end times as text and the camera
                // name. Add appends a downloaded file if it exists, Finalize closes the output,
                // and Cancel drops it. The worker calls Init once per device output, Add after
                // each transfer, and Finalize when the device reaches 100%.
                switch (VAAddType)
                {
                    case ExportVf12Avi.TVAAddType.Init:
                        exportVf12Avi.ExportAviAdd_Init(sPath, exportTaskItem.StartTime.ToString(), exportTaskItem.EndTime.ToString(), true, sCameraName);
                        break;
                    case ExportVf12Avi.TVAAddType.Finalize:
                        exportVf12Avi.ExportAviAdd_Finalize();
                        // With a signature, the worker wrote the AVI to a .tmp path. AddMarkToAvi
                        // reads that file and targets the same name with an .avi extension; on a
                        // non-zero return, the file at sPath is deleted.
                        if (exportTaskItem.ExportOption.UseDigitalSignature && DigitalSignature != String.Empty)
                        {

                            if (Teldalia.Client.Shared.Export.DigitalSignature.AddMarkToAvi(DigitalSignature, sPath, Path.ChangeExtension(sPath, ".avi")) != 0)
                            {
                                File.Delete(sPath);
                            }
                        }
                        break;
                    case ExportVf12Avi.TVAAddType.Add:
                        if (System.IO.File.Exists(sPath))
                        {
                            exportVf12Avi.ExportAviAdd_Add(sPath);
                        }
                        break;
                    case ExportVf12Avi.TVAAddType.Cancel:
                        exportVf12Avi.ExportAviAdd_Cancel();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from every step are logged and swallowed, so the download loop
                // continues.
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion

        #region Thread
        private void OnReportThread()
        {
            while (isRunningReportThread)
            {
                // The one-second timeout lets the loop notice isRunningReportThread turning false
                // even without a signal.
                if (this.reportEvent.WaitOne(1000) == false)
                {
                    continue;
                }

                // The pending list is copied and cleared under the lock, and handlers run only
                // after the lock is released. Slow subscribers therefore do not block
                // ReportProgress and ReportCompleted.
                List<ReportData> lstReports = new List<ReportData>();
                lock (lstReportDatas)
                {
                    lstReports.AddRange(lstReportDatas);
                    lstReportDatas.Clear();
                }

                if (lstReports.Count <= 0)
                {
                    continue;
                }

                // Entries are raised in queue order, so a Completed entry follows any Progress
                // entry queued before it.
                foreach (var report in lstReports)
                {
                    try
                    {
                        switch (report.ReportType)
                        {
                            case ReportData.ReportTypeEnum.Progress:
                                OnDownloadProgressChanged(report.Arguments as DownloadProgressEventArgs);
                                break;
                            case ReportData.ReportTypeEnum.Completed:
                                OnDownloadCompleted(report.Arguments as DownloadCompleteEventArgs);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing subscriber is logged, and the remaining reports still go out.
                        LogWriter.ErrorWrite("Error raised when call '{0}' event. the error is {1}", report.ReportType, ex);
                    }
                }
            }
            LogWriter.InfoWrite("Report thread stopped.");
        }
        private void StopReportThread()
        {
            // The flag is cleared before the signal, so the woken loop exits instead of waiting
            // again.
            isRunningReportThread = false;
            if (reportThread != null && reportThread.IsAlive)
            {
                this.reportEvent.Set();
                // Waits up to five seconds for the loop to finish, then aborts the thread.
                if (!this.reportThread.Join(5000))
                    this.reportThread.Abort();
            }
            this.reportThread = null;
        }

        private void StartReportThread()
        {
            // A thread that is already running is kept, together with its pending reports.
            if (reportThread != null && reportThread.IsAlive) return;

            isRunningReportThread = true;
            // Reports left over from an earlier stopped thread are dropped.
            lstReportDatas.Clear();
            // Created without setting IsBackground, so it is a foreground thread and keeps the
            // process alive until StopReportThread ends its loop.
            reportThread = new Thread(new ThreadStart(OnReportThread));
            reportThread.Start();
        }
        #endregion

        #region Public methods

        public static FileDownloader GetInstance
        {
            get
            {
                // Returns the last constructed instance, creating one with the stored handler only
                // when none exists yet.
                if (Instance != null) return Instance;
                return Instance = new FileDownloader(exportActionHandler);
            }

        }

        public void Dispose()
        {
            // Stops transfers and drops the BRANELOR connection, then spins until the worker has
            // returned.
            StopDownloadCore(true);
            while (downloadWorker.IsBusy) Thread.Sleep(1);
            downloadWorker.DoWork -= new DoWorkEventHandler(downloadWorker_DoWork);
            downloadWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(downloadWorker_RunWorkerCompleted);

            syncTCPClient.BeforeCreateProtocol -= new BeforeCreateProtocolEventHandler(syncTCPClient_BeforeCreateProtocol);
            syncTCPClient.ClientConnected -= new System.EventHandler(syncTCPClient_ClientConnected);
            syncTCPClient.ClientConnectFail -= new System.EventHandler(syncTCPClient_ClientConnectFail);
            syncTCPClient.ClientDisconnected -= new System.EventHandler(syncTCPClient_ClientDisconnected);
            if (downloadWorker != null)
            {
                downloadWorker.Dispose();
                downloadWorker = null;
            }
            // The report thread is stopped last.
            StopReportThread();
        }

        /// <summary>
        /// To start download video file, call this method.
        /// </summary>
        public void StartDownload(ExportTaskItem taskItem)
        {
            // A second call while a task runs is ignored, leaving the running task's item in
            // place.
            if (IsActive) return;
            EncryptedFileCount = 0;
            this.exportTaskItem = taskItem;
            // StopDownloadCore, which also runs at the end of every task, leaves both events
            // signalled. Without these resets, the worker's first WaitOne would pass at once.
            continueWorkEvent.Reset();
            fileTransferEvent.Reset();
            // Started before the worker, so the worker's first reports have a consumer.
            this.StartReportThread();
            downloadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// To stop download video file, call this method.
        /// </summary>
        public void StopDownload()
        {
            if (IsActive)
            {
                // The task is marked Canceled only while the worker is busy. When called from
                // RunWorkerCompleted, the result computed there is left as it is.
                TaskResult = ExportTaskResult.Canceled;
            }

            // The stop runs even when idle, which disconnects the client and sets both events.
            StopDownloadCore();
        }
        #endregion

        #region Event Processing

        private void downloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Result carries the overall success flag to RunWorkerCompleted. Each skipped server
            // or failed step sets it to false, and nothing after login sets it back to true.
            e.Result = true;
            exportTaskResult = ExportTaskResult.None;

            // BRANELOR login is tried up to three times; the connection is kept and reused across tasks
            // until it is lost or disposed.
            int loginTryCount = 3;
            string exportPath = string.Empty;
            // These counters restart for each task and feed only log entries.
            downloadFileCount = 0;
            downloadFailCount = 0;
            ExportVf12Avi exportVf12Avi = null;

            this.WriteLogEntry("FileDownloader.downloadWorker_DoWork start", LogType.Info);

            // Login happens only when no connection is kept. A reused connection also skips the
            // VideoManager setup, since its handlers are still subscribed.
            if (branelorConnection == null)
            {
                // Up to three tries: each failure is logged and retried, and the first success
                // breaks out of the loop.
                while (loginTryCount-- > 0)
                {
                    try
                    {
                        branelorConnection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ExportMonitor, BRANELORAddress, BRANELORPort, Owner.UserName, "", Owner.Password, false);
                        branelorConnection.ConnectionLost += new EventHandler<Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventArgs>(branelorConnection_ConnectionLost);
                        branelorConnection.UseGhostConnection = false;
                        e.Result = true;
                    }
                    catch (Exception exception)
                    {
                        LogWriter.WriteLogEntry(exception);
                        e.Result = false;
                        continue;
                    }
                    break;
                }

                // After three failures, the worker returns with e.Result false and
                // exportTaskResult still None; RunWorkerCompleted then sets Failed.
                if ((bool)e.Result == false) return;

                try
                {
                    // The remote service is started and the two handlers are subscribed once per
                    // connection; StopDownloadCore(true) undoes both.
                    VideoManager.StartRemoteService();
                    VideoManager.FindRecordDataFinished += new Teldalia.Client.Shared.EventHandlers.RecordDataEventHandler(VideoManager_FindRecordDataFinished);
                    VideoManager.ReadyExportFinished += new Teldalia.Client.Shared.EventHandlers.GeneralVideoServiceEventHandler(VideoManager_ReadyExportFinished);
                }
                catch (Exception exception)
                {
                    LogWriter.WriteLogEntry(exception);
                    exportTaskResult = ExportTaskResult.Failed;
                    e.Result = false;
                    return;
                }
            }
            this.WriteLogEntry("FileDownloader.downloadWorker_DoWork(BRANELOR Connect Success.)", LogType.Info);
            // For each device, the model and any parent device are loaded, then a record search is
            // started. Context IDs are added under the contextIDs lock that
            // VideoManager_FindRecordDataFinished also takes, so an answer arriving on another
            // thread cannot run its lookup while an ID is being added. A context ID of 0 is not
            // tracked.
            foreach (Device findDevice in DownloadDevices)
            {
                Device device = findDevice;
                device.DeviceModel = DataService.FindEntityByID<DeviceModel>(device.DeviceModelID);

                this.WriteLogEntry(String.Format("Find record data : DeviceID = {0}", device.ID), LogType.Info);
                if (device.ParentDeviceID > 0)
                {
                    device.ParentDevice = DataService.FindEntityByID<Device>(device.ParentDeviceID);
                }
                lock (contextIDs)
                {
                    int contextID = VideoManager.FindRecordData(device.ID, ExportStartTime, ExportEndTime);
                    if (contextID != 0) contextIDs.Add(contextID);
                }
            }
            this.WriteLogEntry("Find record data wait from video manager", LogType.Info);
            // Released when the last tracked search has answered, when an unknown context answers,
            // or by StopDownloadCore.
            continueWorkEvent.WaitOne();
            // Cancellation at this point, whether from a stop or a failed search, counts as Failed
            // rather than Canceled.
            if (downloadWorker.CancellationPending == true)
            {
                exportTaskResult = ExportTaskResult.Failed;
                e.Result = false;
            }
            else
            {
                try
                {
                // Servers are visited by index into downloadServers, which was filled in step with
                // dicDownloadFilesForServer, so the count check covers both.
                int serverIndex = 0;
                this.WriteLogEntry(String.Format("Find record data wait from video manager(FileCount = {0})", dicDownloadFilesForServer.Count), LogType.Info);
                while (downloadWorker.CancellationPending == false)
                {
                    if (serverIndex >= dicDownloadFilesForServer.Count)
                    {
                        break;
                    }

                    downloadServer = DataService.FindEntityByID<Server>(downloadServers[serverIndex]);

                    // A server or storage server that cannot be found is skipped and sets the task
                    // result to false, while the other servers still run.
                    if (downloadServer == null)
                    {
                        this.WriteLogEntry("serverIndex=" + serverIndex + " / downloadServer == null", LogType.Info);
                        serverIndex++;
                        e.Result = false;
                        continue;
                    }
                    downloadStorageServer = DataService.FindEntity<StorageServer>(Utilities.GetPropertyNameFromEntityField(EntityField.StorageServer_ServerID), downloadServer.ID);
                    if (downloadStorageServer == null)
                    {
                        this.WriteLogEntry("serverIndex=" + serverIndex + " / downloadStorageServer == null", LogType.Info);
                        serverIndex++;
                        e.Result = false;
                        continue;
                    }
                    // A storage server's streaming address wins; otherwise the server IP is used
                    // unless it is a loopback address, which would point at this machine, so the
                    // BRANELOR address is used.
                    string address = string.IsNullOrEmpty(downloadStorageServer.StreamingAddress) ?
                        (NetUtilities.IsLoopback(downloadServer.IP) == true ? BRANELORAddress : downloadServer.IP)
                        : downloadStorageServer.StreamingAddress;
                    // port appears only in the log; the connection below uses the fixed port 8736.
                    int port = downloadServer.Port;

                    this.WriteLogEntry(string.Format("Send ready command : {0}, {1}", address, port), LogType.Info);
                    // The ready context is tracked like the search contexts, and
                    // VideoManager_ReadyExportFinished releases the wait below when it answers.
                    contextIDs.Add(VideoManager.ReadyExport(downloadServer.ServerID, this.TaskID));
                    continueWorkEvent.WaitOne();
                    if (downloadWorker.CancellationPending == true)
                    {
                        exportTaskResult = ExportTaskResult.Canceled; e.Result = false; break;
                    }

                    this.WriteLogEntry(String.Format("Connect to server : {0}, {1}", address, port), LogType.Info);
                    // A Connect that returns false skips the server. Otherwise, the wait that
                    // follows ends on ClientConnected or ClientConnectFail, and Connected tells
                    // which one occurred.
                    if (!syncTCPClient.Connect(Utilities.GetIpFromHost(address), 8736, typeof(ExportClientProtocol)))
                    {
                        serverIndex++;
                        e.Result = false;
                        continue;
                    }
                    continueWorkEvent.WaitOne();
                    if (!syncTCPClient.Connected)
                    {
                        serverIndex++;
                        e.Result = false;
                        continue;
                    }

                    if (downloadWorker.CancellationPending == true)
                    {
                        exportTaskResult = ExportTaskResult.Canceled; e.Result = false; break;
                    }


                    // A known server with no file entries fails the whole task and ends the server
                    // loop.
                    if (dicDownloadFilesForServer[downloadServers[serverIndex]].Count == 0)
                    {
                        exportTaskResult = ExportTaskResult.Failed; e.Result = false; break;
                    }

                    ExportClientProtocol newProtocol = syncTCPClient.Protocol as ExportClientProtocol;
                    // i walks the server's file list, and a pass ends when i reaches the list's
                    // count; after that, timeoutRetry makes later passes skip files already marked
                    // Success. retrycount counts passes, and the loop stops at three. Example with
                    // four files where file 2 failed: pass two skips files 0, 1 and 3 and requests
                    // only file 2, and pass three requests it again only if it is still not
                    // Success.
                    int i = 0;
                    int requestID = 0;
                    bool timeoutRetry = false;
                    int retrycount = 0;

                    while (syncTCPClient.Connected && dicDownloadFilesForServer[downloadServers[serverIndex]].Count - 1 >= i)
                    {
                        FileInformation info = dicDownloadFilesForServer[downloadServers[serverIndex]][i];
                        Device device = DataService.FindEntityByID<Device>(info.DeviceID);
                        Site siteTemp = null;
                        // On retry passes, a file already marked Success only moves i on; reaching
                        // the end of the list this way also ends the pass.
                        if (timeoutRetry == true)
                        {
                            if (info.DownloadStatus == FileDownloadStatus.Success)
                            {
                                i++;
                                if (i == dicDownloadFilesForServer[downloadServers[serverIndex]].Count)
                                {
                                    i = 0;
                                    retrycount++;
                                }
                                if (retrycount >= 3) break;
                                continue;
                            }
                        }

                        // The time zone comes from the device first, then from the device's site,
                        // then from the download server's site. Example: a device with no zone, on
                        // a site with no zone, under a server whose site has one, uses that server
                        // site's zone.
                        if (device.SiteID != 0)
                        {
                            siteTemp = DataService.FindEntityByID<Site>(device.SiteID);
                        }

                        String siteTimeZone = "";
                        siteTimeZone = device.TimeZone;
                        if (string.IsNullOrEmpty(siteTimeZone))
                        {
                            if (siteTemp != null && !string.IsNullOrEmpty(siteTemp.TimeZone)) siteTimeZone = siteTemp.TimeZone;
                            if (string.IsNullOrEmpty(siteTimeZone))
                            {
                                if (downloadServer.SiteID != 0)
                                {
                                    siteTemp = DataService.FindEntityByID<Site>(downloadServer.SiteID);
                                    if (siteTemp != null && !string.IsNullOrEmpty(siteTemp.TimeZone)) siteTimeZone = siteTemp.TimeZone;
                                }
                            }
                        }
                        System.TimeZoneInfo timeZoneInfo = null;
                        if (!string.IsNullOrEmpty(siteTimeZone))
                        {
                            try
                            {
                                // An unknown zone ID makes FindSystemTimeZoneById throw; the
                                // exception is swallowed and the zone stays null.
                                timeZoneInfo = System.TimeZoneInfo.FindSystemTimeZoneById(siteTimeZone);
                            }
                            catch { }
                        }
                        string filePath = "";
                        // AVI files go to a temporary path to be merged later, without the
                        // protocol's save thread. Archive files go straight to their final path
                        // under TargetPath, built from the device name and time zone, with the
                        // save thread.
                        switch (exportTaskItem.ExportFormat)
                        {
                            case ExportFormat.Avi:
                                filePath = info.GetTempFullPath();
                                newProtocol.UseSaveThread = false;
                                break;
                            case ExportFormat.Archive:
                                filePath = info.GetSaveFullPath(this.TargetPath, device.DeviceName, timeZoneInfo);
                                newProtocol.UseSaveThread = true;
                                break;
                        }
                        // These values are read back later by newProtocol_FileSaved, the AVI Add
                        // step and the completion report.
                        info.TimeZone = timeZoneInfo;
                        info.TargetFilePath = filePath;
                        info.DeviceName = device.DeviceName;
                        // Three trailing path parts are dropped to find the folder that receives
                        // the viewer.
                        string tempFolderName = GetRootFolderPath(filePath, 3);

                        // The viewer is copied only for Archive tasks with IncludeViewer, and only
                        // while BackupViewer.exe is missing from that folder, so later files
                        // sharing the folder skip the copy.
                        if (!File.Exists(tempFolderName + "BackupViewer.exe"))
                        {
                            if (exportTaskItem.ExportFormat == ExportFormat.Archive && this.IncludeViewer == true)
                            {
                                try
                                {
                                    // The resource list beside the export monitor names the files
                                    // and directories to copy. Sources are relative to the
                                    // monitor's folder; destinations are relative to the root
                                    // folder and default to the source name. Existing destination
                                    // files are not overwritten.
                                    string fileInfoPath = Path.Combine(Path.GetDirectoryName(GlobalProperties.ExportMonitorPath), BackupViewerFileInfoName);
                                    if (File.Exists(fileInfoPath))
                                    {
                                        try
                                        {
                                            TextReader xmlReader = new StreamReader(fileInfoPath);
                                            try
                                            {
                                                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(BackupViewerFileResourceXML));
                                                try
                                                {
                                                    BackupViewerFileResourceXML xmlBackupViewerFile = new BackupViewerFileResourceXML();
                                                    xmlBackupViewerFile = (BackupViewerFileResourceXML)xmlSerializer.Deserialize(xmlReader);

                                                    if (xmlBackupViewerFile != null)
                                                    {
                                                        DirectoryInfo directoryInfo = new DirectoryInfo(tempFolderName);
                                                        if (!directoryInfo.Exists)
                                                        {
                                                            directoryInfo.Create();
                                                        }
                                                        if (xmlBackupViewerFile.Files != null)
                                                        {
                                                            foreach (var file in xmlBackupViewerFile.Files.File)
                                                            {
                                                                BackupViewerPathXML xmlInfo = file;
                                                                FileInfo srcFileInfo = new FileInfo(Path.GetDirectoryName(GlobalProperties.ExportMonitorPath) + @"\" + xmlInfo.SrcPath);
                                                                if (srcFileInfo.Exists)
                                                                {
                                                                    string dstFilePath = Path.Combine(directoryInfo.FullName, string.IsNullOrEmpty(xmlInfo.DstPath) ? srcFileInfo.Name : xmlInfo.DstPath);
                                                                    if (!File.Exists(dstFilePath)) srcFileInfo.CopyTo(dstFilePath);
                                                                }
                                                            }
                                                        }
                                                        if (xmlBackupViewerFile.Directories != null)
                                                        {
                                                            foreach (var dir in xmlBackupViewerFile.Directories.Directory)
                                                            {
                                                                BackupViewerPathXML xmlInfo = dir;
                                                                DirectoryInfo srcDirectoryInfo = new DirectoryInfo(Path.GetDirectoryName(GlobalProperties.ExportMonitorPath) + @"\" + xmlInfo.SrcPath);

                                                                if (srcDirectoryInfo.Exists)
                                                                {
                                                                    DirectoryInfo dstDirectoryInfo = new DirectoryInfo(Path.Combine(directoryInfo.FullName, string.IsNullOrEmpty(xmlInfo.DstPath) ? xmlInfo.SrcPath : xmlInfo.DstPath));
                                                                    if (!dstDirectoryInfo.Exists)
                                                                    {
                                                                        dstDirectoryInfo.Create();
                                                                    }
                                                                    CopyDirectories(srcDirectoryInfo, dstDirectoryInfo);
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    xmlReader.Close();
                                                }
                                            }
                                            finally
                                            {
                                                if (xmlReader != null) ((IDisposable)xmlReader).Dispose();
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            LogWriter.WriteLogEntry(exception);
                                        }
                                    }
                                    else
                                    {
                                        // Without the resource list, the whole folder holding the
                                        // viewer is copied, provided the viewer file itself
                                        // exists.
                                        DirectoryInfo directoryBackup = new DirectoryInfo(Path.GetDirectoryName(GlobalProperties.BackupViewerPath));
                                        FileInfo fileBackup = new FileInfo(GlobalProperties.BackupViewerPath);
                                        if (fileBackup.Exists)
                                        {
                                            DirectoryInfo directoryInfo = new DirectoryInfo(tempFolderName);
                                            if (!directoryInfo.Exists) directoryInfo.Create();
                                            DirectoryInfo[] directories = directoryBackup.GetDirectories();
                                            CopyDirectories(directoryBackup, directoryInfo);
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any copy failure is only logged, and the download continues
                                    // without the viewer.
                                    this.WriteLogEntry("Can not copy BackupViewer", LogType.Info);
                                }

                            }
                        }

                        FileInfo tempFileInfo = new FileInfo(filePath);
                        // i is not advanced here; the while condition ends the loop once
                        // StopDownloadCore has disconnected the client.
                        if (downloadWorker.CancellationPending == true)
                        {
                            exportTaskResult = ExportTaskResult.Canceled;
                            info.DownloadStatus = FileDownloadStatus.Failed;

                            if (exportTaskItem.ExportFormat == ExportFormat.Avi)
                            {
                                if (File.Exists(filePath)) File.Delete(filePath);
                            }
                            e.Result = false;
                        }
                        else
                        {
                            // For Archive, a file already present at full length or more is
                            // counted as downloaded and marked Success without a request. For AVI,
                            // the temp file is deleted and fetched again. The Archive branch skips
                            // the end-of-pass check, so when it handles the last file, the while
                            // condition ends the loop without retry passes.
                            if ((tempFileInfo.Exists && tempFileInfo.Length >= info.FileLength))
                            {
                                if (exportTaskItem.ExportFormat == ExportFormat.Avi)
                                {
                                    try
                                    {
                                        File.Delete(filePath);
                                    }
                                    catch (Exception exception)
                                    {
                                        LogWriter.WriteLogEntry(exception);
                                        continue;
                                    }
                                }
                                else
                                {
                                    UpdateDownloadedFileSize(info.DeviceID, info.FileLength);
                                    info.DownloadStatus = FileDownloadStatus.Success;
                                    i++;
                                    continue;
                                }
                            }
                            if (exportTaskItem.ExportFormat == ExportFormat.Avi)
                            {
                                // A new output starts for a device whose progress is 0 or at least
                                // 100. Each later file of a device that is partway through is
                                // appended to the output already open.
                                if (GetProgressPercent(device.DeviceID) <= 0 || GetProgressPercent(device.DeviceID) >= 100)
                                {
                                    exportPath = System.IO.Path.Combine(exportTaskItem.ExportPath, ExportOption_Avi.AviExportFileNames[device.DeviceID]);
                                    int exportCount = 1;
                                    String AviExportName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(exportPath), null);
                                    // Drops a trailing "(n)" suffix of one digit, e.g. "cam1(2)"
                                    // becomes "cam1", so numbering restarts from the base name; a
                                    // name of three characters or fewer is kept as it is.
                                    if (AviExportName.Length > 3 && AviExportName.Substring(AviExportName.Length - 3, 1) == "(")
                                    {
                                        AviExportName = AviExportName.Substring(0, AviExportName.Length - 3);
                                    }

                                    // Finds a free name: if cam1.avi exists, cam1(1).avi, then
                                    // cam1(2).avi and so on are tried in the export folder.
                                    while (System.IO.File.Exists(exportPath))
                                    {

                                        exportPath = string.Format("{0}({1}).avi", System.IO.Path.Combine(exportTaskItem.ExportPath, AviExportName), exportCount);
                                        exportCount++;
                                    }
                                    // With a signature, the output is written as .tmp and turned
                                    // into the signed .avi at Finalize.
                                    if (exportTaskItem.ExportOption.UseDigitalSignature && exportTaskItem.ExportOption.DigitalSignature != String.Empty)
                                        exportPath = Path.ChangeExtension(exportPath, ".tmp");

                                    // One ExportVf12Avi serves every device of the task and is
                                    // disposed in the finally block below.
                                    if (exportVf12Avi == null) exportVf12Avi = new ExportVf12Avi();
                                    // Listeners learn of the single output file for this device
                                    // rather than the downloaded pieces.
                                    Dictionary<int, List<FileInformation>> dicForDevice = new Dictionary<int, List<FileInformation>>();
                                    dicForDevice.Add(device.ID, new List<FileInformation>() { new FileInformation(device.ID, exportPath)
                                    });
                                    OnFileInformationsUpdated(new FileInformationsEventArgs(TaskID, dicForDevice));
                                    RunExportAvi(exportVf12Avi, ExportVf12Avi.TVAAddType.Init, exportPath, device.DeviceName);
                                }
                            }
                            else
                                OnFileInformationsUpdated(new FileInformationsEventArgs(TaskID, ConvertToFileInformationsForDevice()));

                            try
                            {
                                // The request ID is reserved and mapped before RequestFile, so
                                // callbacks for this request can find their FileInformation. An ID
                                // that is already mapped is not replaced.
                                lock (dicDownloadingFiles)
                                {
                                    requestID = newProtocol.GetNextRequestID();
                                    if (dicDownloadingFiles.ContainsKey(requestID) == false) dicDownloadingFiles.Add(requestID, info);
                                    WriteLogEntry(String.Format(" dicDownloadingFiles.Add  requestID={0}", requestID), LogType.Info);
                                }
                                info.DownloadStatus = FileDownloadStatus.Ready;
                                // Requests the whole file from offset 0 into the folder of the
                                // local path. The status stays Ready until a callback sets Success
                                // or Failed.
                                newProtocol.RequestFile(info.FullPath, 0, tempFileInfo.DirectoryName);
                                this.WriteLogEntry(String.Format("ServerIndex={0} - RequestID({1}) Download : {2} ({3}/{4}) / {5}", serverIndex, requestID, info.FullPath, requestID, dicDownloadFilesForServer[downloadServers[serverIndex]].Count, DateTime.Now.ToString()), LogType.Info);
                                i++;

                            }
                            catch (Exception exception)
                            {
                                // A failed request marks the file Failed and removes its mapping.
                                // i is not advanced, so the same file is requested again while the
                                // client is still connected.
                                WriteLogEntry("Exception- / " + exception.Message, LogType.Info);
                                info.DownloadStatus = FileDownloadStatus.Failed;
                                lock (dicDownloadingFiles)
                                {
                                    if (dicDownloadingFiles.ContainsKey(requestID))
                                    {
                                        dicDownloadingFiles.Remove(requestID);
                                        WriteLogEntry(String.Format("----------------- Remove requestID({0})", requestID), LogType.Info);
                                    }
                                }
                                e.Result = false;
                                continue;
                            }
                            // Blocks until the protocol reports this request as completed or
                            // failed, or until StopDownloadCore sets the event.
                            fileTransferEvent.WaitOne();

                            if (exportTaskItem.ExportFormat == ExportFormat.Avi)
                            {
                                // The downloaded temp file is appended to the device's output,
                                // which is finalized once the device reaches 100%.
                                RunExportAvi(exportVf12Avi, ExportVf12Avi.TVAAddType.Add, info.TargetFilePath);
                                if (GetProgressPercent(device.DeviceID) >= 100)
                                {
                                    RunExportAvi(exportVf12Avi, ExportVf12Avi.TVAAddType.Finalize, exportPath);
                                }
                            }
                            // End of a pass after a requested file: the next pass retries only
                            // files not marked Success, and the third completed pass ends the
                            // loop.
                            if (dicDownloadFilesForServer[downloadServers[serverIndex]].Count == i)
                            {
                                timeoutRetry = true;
                                i = 0;
                                retrycount++;
                                if (retrycount >= 3) break;
                            }
                        }
                    }
                    try
                    {
                        syncTCPClient.Disconnect();
                        // Waits for the ClientDisconnected callback before moving on, so the next
                        // Connect starts from a closed client.
                        continueWorkEvent.WaitOne();
                        WriteLogEntry("downloadWorker_DoWork() - syncTCPClient.Disconnect()", LogType.Info);
                    }
                    catch (Exception ex)
                    {
                        WriteLogEntry("downloadWorker_DoWork() - syncTCPClient.Disconnect() : " + ex.Message, LogType.Info);
                    }
                    serverIndex++;
                }
                // Reported cancellation makes RunWorkerCompleted keep the result set below or by
                // StopDownload, instead of deriving one from e.Result.
                e.Cancel = downloadWorker.CancellationPending;

                if (exportTaskResult != ExportTaskResult.Canceled)
                {
                    // Success requires every device with counted bytes to be at 100%.
                    // RunWorkerCompleted may still replace this value based on e.Result and the
                    // per-file statuses.
                    if (IsAllDownloaded())
                    {
                        int itemSerial = Convert.ToInt32(GetInstance.exportTaskItem.EncryptItem.EncryptID);
                        exportTaskResult = ExportTaskResult.Success;
                    }
                    else
                    {
                        exportTaskResult = ExportTaskResult.Failed;
                    }
                }
                else
                {
                    if (exportTaskItem.ExportFormat == ExportFormat.Avi)
                    {
                        // A cancelled AVI task drops the open output.
                        RunExportAvi(exportVf12Avi, ExportVf12Avi.TVAAddType.Cancel, null);
                    }
                }

                }
                finally
                {
                    // Runs on every exit from the server loop, including exceptions, which then
                    // reach RunWorkerCompleted as e.Error.
                    if (exportVf12Avi != null)
                    {
                        exportVf12Avi.Dispose();
                        exportVf12Avi = null;
                    }
                }
            }
        }

        private void CopyDirectories(DirectoryInfo sourceDirectory, DirectoryInfo destDirectory)
        {
            #region 파일 복사

            // Copies each file of the source folder unless a file with that name is already in the
            // destination, then recurses into each subfolder. CreateSubdirectory also returns an
            // existing folder, so repeated copies merge into it.
            FileInfo[] infoFile = sourceDirectory.GetFiles();

            foreach (FileInfo fileItem in infoFile)
            {
                string destFileName = destDirectory.FullName + "\\" + fileItem.Name;

                if (!Directory.Exists(Path.GetDirectoryName(destFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destFileName));
                }

                if (!File.Exists(destFileName))
                {
                    fileItem.CopyTo(destFileName);
                }
            }
            #endregion

            #region 폴더 복사
            DirectoryInfo[] folder = sourceDirectory.GetDirectories();
            foreach (DirectoryInfo folderItem in folder)
            {
                DirectoryInfo NextTargetFolder = destDirectory.CreateSubdirectory(folderItem.Name);
                CopyDirectories(folderItem, NextTargetFolder);
            }
            #endregion
        }

        /// <summary>
        /// Splits on backslash and the system's separator (which Path.Combine puts between the
        /// export folder and the file's backslash folders) and drops the last count parts, keeping
        /// a trailing backslash; with fewer parts than count it returns an empty string.
        /// </summary>
        private string GetRootFolderPath(string sPath, int count)
        {
            // Example with count 3: D:\Export\A\B\f.vf1 splits into five parts, the first two are
            // kept, and the result is D:\Export\.
            String[] paths = sPath.Split(new char[] { '\\', Path.DirectorySeparatorChar });
            String rstPath = "";
            for (int i = 0; i < paths.Length - count; i++) rstPath += paths[i] + '\\';
            return rstPath;
        }

        /// <summary>
        /// Resource list read from the folder of the export monitor.
        /// </summary>
        private const string BackupViewerFileInfoName = "BackupViewerFileInfo.dat";

        /// <summary>
        /// Runs after the worker ends: works out the final result, sends the event to the BRANELOR,
        /// stops the connections and queues the completed report before the file lists are cleared.
        /// </summary>
        private void downloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A worker exception fails the task. A finished, uncancelled worker takes Success
                // or Failed from its bool e.Result, and a cancelled one keeps the current
                // TaskResult.
                if (e.Error != null)
                {
                    LogWriter.WriteLogEntry(e.Error);
                    TaskResult = ExportTaskResult.Failed;
                }
                else if (e.Cancelled == false)
                {
                    TaskResult = (bool)e.Result == true ? ExportTaskResult.Success : ExportTaskResult.Failed;
                }
            }
            catch (Exception) { }

            // 성공하였지만 각각의 파일의 성공여부에 따라 실제 결과는 실패가 될수도 있다.
            if (TaskResult == ExportTaskResult.Success)
            {
                // 각각의 파일에 대해서 모두 성공했는지 확인한다.
                foreach (int deviceID in dicDownloadFilesForDevice.Keys)
                {
                    foreach (FileInformation information in dicDownloadFilesForDevice[deviceID])
                    {
                        if (information.DownloadStatus == FileDownloadStatus.Failed)
                        {
                            //현재의 TaskResult가 Success이지만 각각의 파일 다운로드는 실패가 될수 있다.
                            TaskResult = ExportTaskResult.Failed;
                            break;
                        }
                    }
                    if (TaskResult != ExportTaskResult.Success) break;
                }
            }

            //이벤트메시지서버에 이벤트 결과 전송
            ReportEvent(TaskResult);

            StopDownload();
            ReportCompleted(TaskID,TaskResult, ConvertToFileInformationsForDevice());
            ClearDatas();
        }

        private void syncTCPClient_BeforeCreateProtocol(object sender, BeforeCreateProtocolEventArgs e)
        {
            // Each connection gets its own protocol, bound to the task and the owner's ID, with
            // the four transfer handlers attached.
            ExportClientProtocol newProtocol = new ExportClientProtocol(this.TaskID, Owner.ID);
            newProtocol.FileTransmissionCompleted += new TransmissionCompleteEventHandler(newProtocol_FileTransmissionCompleted);
            newProtocol.RequestTransmissionFailed += new TransmissionEventHandler(newProtocol_RequestTransmissionFailed);
            newProtocol.FileDownloading += new TransmissionEventHandler(newProtocol_FileDownloading);
            newProtocol.FileSaved += new FileSaveEventHandler(newProtocol_FileSaved);
            e.NewProtocol = newProtocol;
        }

        private void newProtocol_FileSaved(object sender, FileSaveEventArgs e)
        {
            FileInformation info = null;
            lock (dicDownloadingFiles)
            {
                // The mapping is removed only when the file is already marked Success; other saved
                // files stay mapped.
                if (dicDownloadingFiles.ContainsKey(e.RequestID))
                {
                    info = dicDownloadingFiles[e.RequestID];
                    if (info.DownloadStatus == FileDownloadStatus.Success)
                        dicDownloadingFiles.Remove(e.RequestID);
                }
            }

            if (info == null) return;
            // Only successful files with a .VF1 extension, in any letter case, get additional info
            // and optional encryption.
            if ((info.DownloadStatus == FileDownloadStatus.Success) && string.Equals(info.FileExtension, ".VF1", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    // Writes the owner's display text, ExpiredDay and DigitalSignature into the
                    // saved file.
                    if (File.Exists(info.TargetFilePath)) VideoAdditionalInfo.Write(info.TargetFilePath, Owner.DisplayText, ExpiredDay, DigitalSignature);

                    // Encryption runs only when both the encrypt ID and the key are set.
                    if (exportTaskItem.EncryptItem.EncryptID != null && exportTaskItem.EncryptItem.EncryptKey != null)
                    {
                        Device device = branelorConnection.Data.GetEntityList<Device>().FindByID(info.DeviceID);
                        string AFileName = device.DeviceCode;
                        // Removes ! & @ # * < > % ~ - / from the device name; for example,
                        // Cam-1/Door #2 becomes Cam1Door 2.
                        string ADeviceName = info.DeviceName.Replace("!", "");
                        ADeviceName = ADeviceName.Replace("&", "");
                        ADeviceName = ADeviceName.Replace("@", "");
                        ADeviceName = ADeviceName.Replace("#", "");
                        ADeviceName = ADeviceName.Replace("*", "");
                        ADeviceName = ADeviceName.Replace("<", "");
                        ADeviceName = ADeviceName.Replace(">", "");
                        ADeviceName = ADeviceName.Replace("%", "");
                        ADeviceName = ADeviceName.Replace("*", "");
                        ADeviceName = ADeviceName.Replace("~", "");
                        ADeviceName = ADeviceName.Replace("-", "");
                        ADeviceName = ADeviceName.Replace("/", "");
                        // Convert.ToInt32 throws for an ID that is not an integer. The exception
                        // is caught below and logged, and Encrypt is not called.
                        OnBeginEncryption(Convert.ToInt32(exportTaskItem.EncryptItem.EncryptID), info.FileName);
                        Encrypt(info.TargetFilePath,"[" + AFileName + "]", ADeviceName , exportTaskItem.EncryptItem.EncryptID, exportTaskItem.EncryptItem.EncryptKey, CallBack_EncryptionEnd);
                        LogWriter.WriteLogEntry("Original FileName : " + info.TargetFilePath);
                    }
                }
                catch (Exception exception)
                {
                    // Any failure in the info write or the encryption start is logged under the
                    // VideoAdditionalInfo.Write text.
                    LogWriter.WriteLogEntry("VideoAdditionalInfo.Write " + exception.Message);
                }
            }
        }

        private void syncTCPClient_ClientConnected(object sender, EventArgs e)
        {
            // All three connection handlers only set continueWorkEvent; the worker checks
            // syncTCPClient.Connected to tell a connect from a failure.
            continueWorkEvent.Set();
            WriteLogEntry("Connected to server continueWorkEvent.Set() syncTCPClient_ClientConnected()", LogType.Info);
        }

        private void syncTCPClient_ClientConnectFail(object sender, EventArgs e)
        {
            continueWorkEvent.Set();
            WriteLogEntry(string.Format("Fail connect to server : {0} continueWorkEvent.Set()", syncTCPClient.ServerIP.ToString()), LogType.Info);
        }

        private void syncTCPClient_ClientDisconnected(object sender, EventArgs e)
        {
            // Releases the worker's wait that follows its own Disconnect call.
            continueWorkEvent.Set();
            WriteLogEntry(string.Format("Disconnected from server : {0}", syncTCPClient.ServerIP.ToString()), LogType.Info);
        }

        private void newProtocol_RequestTransmissionFailed(object sender, TransmissionEventArgs e)
        {
            FileInformation info = null;
            lock (dicDownloadingFiles)
            {
                // Marks the file Failed under the lock, then releases the worker, which moves on
                // to the next file.
                info = dicDownloadingFiles[e.RequestID];
                WriteLogEntry(string.Format("Request transmission failed : {0}", info.FileName), LogType.Info);
                info.DownloadStatus = FileDownloadStatus.Failed;
                WriteLogEntry(String.Format("newProtocol_RequestTransmissionFailed dicDownloadingFiles.Remove : {0}", e.RequestID), LogType.Info);
            }
            fileTransferEvent.Set();
            WriteLogEntry("newProtocol_RequestTransmissionFailed fileTransferEvent.Set()", LogType.Info);
        }

        private void newProtocol_FileTransmissionCompleted(object sender, TransmissionCompleteEventArgs e)
        {
            FileInformation info = null;
            // Read under the same lock as the other handlers that use dicDownloadingFiles.
            lock (dicDownloadingFiles)
            {
                // An unknown request ID leaves info null, but the worker is still released below
                // so it does not wait forever.
                if (dicDownloadingFiles.ContainsKey(e.RequestID))
                {
                    info = dicDownloadingFiles[e.RequestID];
                    // e.Result decides between Success and Failed; FileSaved and the end-of-pass
                    // retries read this status.
                    info.DownloadStatus = e.Result == true ? FileDownloadStatus.Success : FileDownloadStatus.Failed;
                }
            }

            if (info != null && info.DownloadStatus == FileDownloadStatus.Failed)
            {
                downloadFailCount++;
            }

            if (info == null)
            {
                WriteLogEntry(String.Format("-------------------- continueWorkEvent.Set() Transmission completed : Error!! FileInfo is null!!!! requestID={0}", e.RequestID), LogType.Info);
                fileTransferEvent.Set();
                return;
            }
            // Queues a progress report for the file's device.
            ReportProgress(info.DeviceID);
            WriteLogEntry(String.Format("--------- Transmission completed : {0}, {1} - dicDownloadingFilesCount={2} / DownloadFileCount={3} / FailCount={4} requestID={5} ", e.Result == true ? "Success" : "Fail", info.FileName, dicDownloadingFiles.Count, downloadFileCount, downloadFailCount, e.RequestID), LogType.Info);
            fileTransferEvent.Set();
            WriteLogEntry("newProtocol_FileTransmissionCompleted fileTransferEvent.Set()", LogType.Info);
        }

        private static void EncCallBack(bool Result, string OrgFileName, string AFileName)
        {
            // Reaches the downloader through GetInstance and reads the current task's encrypt ID
            // as the item serial.
            int itemSerial = Convert.ToInt32(FileDownloader.GetInstance.exportTaskItem.EncryptItem.EncryptID);
            try
            {
                // Deletes the unencrypted original. A failure is logged, and the completion event
                // is still raised.
                System.IO.File.Delete(OrgFileName);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Ecnryption Complete Error : " + ex.Message);
            }
            FileDownloader.GetInstance.OnEncryptCompleted(Result, itemSerial, OrgFileName, AFileName);

        }

        private void newProtocol_FileDownloading(object sender, TransmissionEventArgs e)
        {
            FileInformation info = null;
            lock (dicDownloadingFiles)
            {
                info = dicDownloadingFiles[e.RequestID];
            }
            if (info != null)
            {
                // Adds each reported TransferedDataSize to the device's counted bytes, which also
                // queues a progress report.
                UpdateDownloadedFileSize(info.DeviceID, e.TransferedDataSize);
            }
        }

        private void VideoManager_FindRecordDataFinished(object sender, RecordDataEventArgs e)
        {
            // The lock order is contextIDs, then dicDownloadFilesForServer, then downloadServers.
            lock (contextIDs)
            {
                // An answer whose context is not tracked, as after StopDownloadCore has cleared
                // the list, only releases the worker.
                if (contextIDs.Contains(e.ContextID) == false)
                {
                    continueWorkEvent.Set();
                    this.WriteLogEntry("continueWorkEvent.Set() VideoManager_FindRecordDataFinished contextIDs.Contains(e.ContextID) == false", LogType.Info);
                    return;
                }

                if (e.IsSucceed)
                {
                    foreach (RecordFileInformations recordFileInformations in e.FileInformations)
                    {
                        lock (dicDownloadFilesForServer)
                        {
                            lock (downloadServers)
                            {
                                // A server is registered in both collections the first time it
                                // appears, which keeps downloadServers aligned with the
                                // dictionary's keys.
                                if (!dicDownloadFilesForServer.ContainsKey(recordFileInformations.ServerID))
                                {
                                    dicDownloadFilesForServer.Add(recordFileInformations.ServerID, new List<FileInformation>());
                                    downloadServers.Add(recordFileInformations.ServerID);
                                }
                                if (recordFileInformations.FileInformations.Count <= 0)
                                {
                                    // An empty answer raises DownloadFailed for the device but
                                    // still registers the server. If no other device adds files to
                                    // that server, the worker later fails the task on it.
                                    OnDownloadFailed(exportTaskItem.ExportOwnerName, e.DeviceID);
                                }

                                FileInformation preInfo = null;
                                for (int i = 0; i < recordFileInformations.FileInformations.Count; i++)
                                {
                                    FileInformation info = recordFileInformations.FileInformations[i];
                                    // Skips a file whose full path equals the previous one,
                                    // ignoring case. Only neighbours are compared, so [a, A, b, a]
                                    // keeps a, b, a.
                                    if (i > 0 && string.Equals(recordFileInformations.FileInformations[i - 1].FullPath, info.FullPath, StringComparison.OrdinalIgnoreCase))
                                    {
                                        continue;
                                    }

                                    lock (dicDownloadFilesForServer)
                                    {
                                        dicDownloadFilesForServer[recordFileInformations.ServerID].Add(info);
                                    }
                                }
                            }
                        }

                        this.WriteLogEntry("VideoManager_FindRecordDataFinished \n\n ServerID : " + recordFileInformations.ServerID + " : Download Total Count : " + recordFileInformations.FileInformations.Count + "\n\n", LogType.Info);
                        this.WriteLogEntry("ServerID : " + recordFileInformations.ServerID + " : Download Total Count : " + recordFileInformations.FileInformations.Count, LogType.Info);
                    }
                }
                else
                {
                    this.WriteLogEntry("FAIL to FindRecordData", LogType.Info);
                    // A failed search cancels the worker, which records Failed after its wait for
                    // the searches ends.
                    downloadWorker.CancelAsync();
                }

                contextIDs.Remove(e.ContextID);
                WriteLogEntry("contextIDs : " + contextIDs.Count, LogType.Info);
                // The last answer builds the per-device grouping that GetTotalFileSize needs
                // before releasing the worker.
                if (contextIDs.Count <= 0)
                {
                    dicDownloadFilesForDevice = ConvertToFileInformationsForDevice();
                    continueWorkEvent.Set();
                    WriteLogEntry("continueWorkEvent.Set() VideoManager_FindRecordDataFinished contextIDs.Count <= 0", LogType.Info);
                }
            }
        }

        private void VideoManager_ReadyExportFinished(object sender, GeneralVideoServiceEventArgs e)
        {
            lock (contextIDs)
            {
                // Follows the same pattern as the search callback: an untracked context just
                // releases the worker, and a tracked one is removed, with the worker released once
                // none remain.
                if (contextIDs.Contains(e.ContextID) == false)
                {
                    continueWorkEvent.Set();
                    WriteLogEntry("continueWorkEvent.Set() VideoManager_ReadyExportFinished contextIDscontextIDs.Contains(e.ContextID) == false", LogType.Info);
                    return;
                }

                contextIDs.Remove(e.ContextID);
                if (contextIDs.Count <= 0)
                {
                    continueWorkEvent.Set();
                    WriteLogEntry("continueWorkEvent.Set() VideoManager_ReadyExportFinished contextIDs.Count <= 0", LogType.Info);
                }
            }
        }

        /// <summary>
        /// A lost BRANELOR connection fails the task and drops the connection, so the next StartDownload
        /// logs in again.
        /// </summary>
        private void branelorConnection_ConnectionLost(object sender, Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventArgs e)
        {
            WriteLogEntry("Connection lost with branelor", LogType.Info);
            TaskResult = ExportTaskResult.Failed;
            StopDownloadCore(true);
        }

        #endregion


    }
}
