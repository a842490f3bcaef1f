/*
 * Queues export tasks per owner, splits each into one detail item per device, and downloads them
 * from a pending queue through a file downloader or one of two stream downloaders, optionally
 * handing encrypted results to an FTP upload queue. AddExportTask fills the owner-keyed dictionary
 * that the UI binds to and appends pending items to the queue. The head of that queue becomes the
 * current item, and StartDownload picks a downloader by export format, option type and
 * storage-server flag. All three downloaders report to the same progress, file-information and
 * completion handlers, which update the current item through the synchronization context. The
 * completion handler purges finished items and starts the next head, so the queue drains in order.
 * For VES tasks, encrypted files become upload items, and when an encryption group ends a
 * last-file marker is queued whose upload completion reports Complete over HTTP and notifies the
 * event receiver.
 */
#region Using directives

using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Export;
using System.Windows.Forms;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Client.ExportMonitor.EventHandlers;
using Teldalia.Client.ExportMonitor.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Client.Shared;

using DevExpress.XtraGrid;

#endregion

namespace Teldalia.Client.ExportMonitor
{
    /// <summary>
    /// Owns three downloaders and the VES uploader for the lifetime of the instance; Dispose
    /// unhooks and releases them.
    /// </summary>
    public class ExportActionHandler : IExportActionHandler
    {
        /// <summary>
        /// Receives the UploadComplete peek event; it must be set through SetNotifyEventReciever
        /// before a VES last-file upload completes, since OnVesStateChanged dereferences it.
        /// </summary>
        private INotifyEventReceiver evtReceiver;
        /// <summary>
        /// Marshals list updates. The default instance created in the constructor runs Send
        /// callbacks synchronously on the calling thread; assigning a UI context through the
        /// property makes them run on the UI thread instead.
        /// </summary>
        private SynchronizationContext syncContext = null;
        /// <summary>
        /// Maps export owner name to that owner's detail items, one per device. Most accesses lock
        /// this dictionary, and RemoveExportTask drops an owner once its list is empty.
        /// </summary>
        private Dictionary<string, SortedBindingList<ExportTaskStatusDetailItem>> dicExportTaskStatusDetailItems = null;
        /// <summary>
        /// Pending queue of detail items still at TaskResult None, in the order they were added.
        /// Index 0 is the item being downloaded or next to download, and items leave only when the
        /// completion handler finds their result set.
        /// </summary>
        private List<ExportTaskStatusDetailItem> exportTaskStatusDetailAddItems = null;
        
        private FileDownloader fileDownloader;
        private StreamDownloader streamDownloader;
        private StreamDownloaderEx streamDownloaderEx;
        /// <summary>
        /// The item currently downloading; every downloader event is applied to it, and it is
        /// replaced by the queue head after each completion.
        /// </summary>
        private ExportTaskStatusDetailItem downloadTaskStatusDetailItem;

        /// <summary>
        /// Created on the first VES task and then reused, so its host comes from that first task.
        /// </summary>
        VESFtpUploader vesftp = null;
        /// <summary>
        /// Created lazily by StartDownload for storage-server archive VES tasks;
        /// vesftp_UploadCompleted uses it to report Complete.
        /// </summary>
        VESHttpRequest veshttp = null;
        /// <summary>
        /// Upload items shown to the user; guarded by its own lock in the encryption and
        /// upload-completion handlers.
        /// </summary>
        SortedBindingList<VESUploadItem> uploadlist = null;
        private bool isRetry = false;

        [NonSerialized]
        private ListChangedEventHandler onExportTaskStatusDetailItems_ListChanged;

        /// <summary>
        /// Re-raises ListChanged from every owner list created by AddExportTask, so a single
        /// subscription covers all owners.
        /// </summary>
        public event ListChangedEventHandler ExportTaskStatusDetailItems_ListChanged
        { add { onExportTaskStatusDetailItems_ListChanged += value; } remove { onExportTaskStatusDetailItems_ListChanged -= value; } }

        /// <summary>
        /// 내부 진행도가 변경되었을 때 발생한다.(수행의 의미가 아님)
        /// </summary>
        public delegate void ProgressChanged();
        /// <summary>
        /// Raised whenever a queued upload item changes a property, such as its progress.
        /// </summary>
        public event ProgressChanged progchange;
        private void OnProgressChanged()
        {
            if (progchange != null)
                progchange();
        }
        /// <summary>
        /// Carries Start when a task is added, DownLoad on the first progress below 100, Failed
        /// from progress, and the final result on completion, with the stop reason or an empty
        /// string.
        /// </summary>
        public delegate void ExportDownloadChanged(ExportTaskResult exportTaskResult, string stopreason);
        public event ExportDownloadChanged exportDownloadChanged;
        private void OnExportDownloadChanged(ExportTaskResult exportTaskResult, string stopreason)
        {
            if (exportDownloadChanged != null)
                exportDownloadChanged(exportTaskResult, stopreason);
        }
        /// <summary>
        /// Stores the grid that fileDownloader_EncryptionCompleted makes visible; it must be set
        /// before any encryption succeeds, because that handler dereferences it.
        /// </summary>
        public void setGridControl(ref GridControl grid)
        {
            grdCtrl = grid;
        }
        
        private GridControl grdCtrl = null;

        #region Constructors

        /// <summary>
        /// All three downloaders share the same completion, file-information and progress handlers,
        /// so those handlers can tell their source apart only through the sender.
        /// </summary>
        public ExportActionHandler()
        {
            syncContext = new SynchronizationContext();
            dicExportTaskStatusDetailItems = new Dictionary<string, SortedBindingList<ExportTaskStatusDetailItem>>();
            exportTaskStatusDetailAddItems = new List<ExportTaskStatusDetailItem>();
            uploadlist = new SortedBindingList<VESUploadItem>();
            
            // Only the file downloader raises encryption and failure events, and it receives this
            // handler.
            fileDownloader = new FileDownloader(this);
            fileDownloader.DownloadCompleted += new DownloadCompleteEventHandler(fileDownloader_DownloadCompleted);
            fileDownloader.FileInformationsUpdated += new FileInformationsEventHandler(fileDownloader_FileInformationsUpdated);
            fileDownloader.DownloadProgressChanged += new DownloadProgressEventHandler(fileDownloader_DownloadProgressChanged);
            fileDownloader.BeginEncryption += new FileDownloader.BeginEncryptionEventHandler(fileDownloader_BeginEncryption);
            fileDownloader.EncryptionCompleted += new FileDownloader.EncryptionCompletEventHandler(fileDownloader_EncryptionCompleted);
            fileDownloader.DownloadFailed += new FileDownloader.DownloadFailedEventHandler(fileDownloader_DownloadFailed);

            streamDownloader = new StreamDownloader();
            streamDownloader.DownloadCompleted += new DownloadCompleteEventHandler(fileDownloader_DownloadCompleted);
            streamDownloader.FileInformationsUpdated += new FileInformationsEventHandler(fileDownloader_FileInformationsUpdated);
            streamDownloader.DownloadProgressChanged += new DownloadProgressEventHandler(fileDownloader_DownloadProgressChanged);

            streamDownloaderEx = new StreamDownloaderEx();
            streamDownloaderEx.DownloadCompleted += new DownloadCompleteEventHandler(fileDownloader_DownloadCompleted);
            streamDownloaderEx.FileInformationsUpdated += new FileInformationsEventHandler(fileDownloader_FileInformationsUpdated);
            streamDownloaderEx.DownloadProgressChanged += new DownloadProgressEventHandler(fileDownloader_DownloadProgressChanged);
        }
        /// <summary>
        /// Null until AddExportTask sees a VES task.
        /// </summary>
        public VESFtpUploader VesFTP { get { return vesftp; } }
        /// <summary>
        /// Replacing the context affects every later Send call, including those made from
        /// downloader event handlers.
        /// </summary>
        public SynchronizationContext SynchronizationContext
        {
            get { return syncContext; }
            set { syncContext = value; }
        }

        public SortedBindingList<VESUploadItem> UploadList
        {
            get { return uploadlist; }
        }
        
        public Dictionary<string, SortedBindingList<ExportTaskStatusDetailItem>> DicExportTaskStatusDetailItems
        {
            get { return dicExportTaskStatusDetailItems; }
        }

        public List<ExportTaskStatusDetailItem> ExportTaskStatusDetailAddItems
        {
            get { return exportTaskStatusDetailAddItems; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Marks the upload queue entry for ItemSerial as having its origin file in encryption; the
        /// failure path in fileDownloader_EncryptionCompleted makes the same call with false.
        /// </summary>
        private void fileDownloader_BeginEncryption(int ItemSerial, string FileName)
        {
            if (vesftp != null)
            {
                vesftp.UpdateUploadOriginFile(ItemSerial, FileName, true);
            }
        }
        /// <summary>
        /// Searches a snapshot of owner names and returns the first detail item whose task ID
        /// matches, or null when none does. The lock is reentrant, so callers already holding it
        /// can call this.
        /// </summary>
        protected ExportTaskStatusDetailItem FindTaskDetailItemByID(Guid taskID)
        {
            lock (dicExportTaskStatusDetailItems)
            {
                string[] users = new string[dicExportTaskStatusDetailItems.Keys.Count];
                dicExportTaskStatusDetailItems.Keys.CopyTo(users, 0);
                foreach (string user in users)
                {
                    foreach (ExportTaskStatusDetailItem d in dicExportTaskStatusDetailItems[user])
                        if (d.ExportTaskItem.TaskID == taskID)
                            return d;
                }
            }
            return null;
        }
        /// <summary>
        /// Sends a Peek event carrying UploadComplete to the receiver with a null sender.
        /// </summary>
        private void OnVesStateChanged()
        {
            evtReceiver.OnNotifyEventFired(null, new NotifyEventArgs(NotifyEventType.Peek, "UploadComplete"));
        }
        /// <summary>
        /// Handlers are removed with new delegate instances, which works because delegate removal
        /// matches on target and method. Each downloader is disposed and set to null, so the
        /// instance is not usable for downloads afterwards.
        /// </summary>
        public void Dispose()
        {
            if (this.fileDownloader != null)
            {
                this.fileDownloader.DownloadCompleted -= new DownloadCompleteEventHandler(fileDownloader_DownloadCompleted);
                this.fileDownloader.FileInformationsUpdated -= new FileInformationsEventHandler(fileDownloader_FileInformationsUpdated);
                this.fileDownloader.DownloadProgressChanged -= new DownloadProgressEventHandler(fileDownloader_DownloadProgressChanged);
                this.fileDownloader.EncryptionCompleted -= new FileDownloader.EncryptionCompletEventHandler(fileDownloader_EncryptionCompleted);
                this.fileDownloader.DownloadFailed -= new FileDownloader.DownloadFailedEventHandler(fileDownloader_DownloadFailed);
                this.fileDownloader.BeginEncryption -= new FileDownloader.BeginEncryptionEventHandler(fileDownloader_BeginEncryption);
                this.fileDownloader.Dispose();
                this.fileDownloader = null;
            }

            if (this.streamDownloader != null)
            {
                this.streamDownloader.DownloadCompleted -= new DownloadCompleteEventHandler(fileDownloader_DownloadCompleted);
                this.streamDownloader.FileInformationsUpdated -= new FileInformationsEventHandler(fileDownloader_FileInformationsUpdated);
                this.streamDownloader.DownloadProgressChanged -= new DownloadProgressEventHandler(fileDownloader_DownloadProgressChanged);
                this.streamDownloader.Dispose();
                this.streamDownloader = null;
            }

            if (this.streamDownloaderEx != null)
            {
                this.streamDownloaderEx.DownloadCompleted -= new DownloadCompleteEventHandler(fileDownloader_DownloadCompleted);
                this.streamDownloaderEx.FileInformationsUpdated -= new FileInformationsEventHandler(fileDownloader_FileInformationsUpdated);
                this.streamDownloaderEx.DownloadProgressChanged -= new DownloadProgressEventHandler(fileDownloader_DownloadProgressChanged);
                this.streamDownloaderEx.Dispose();
                this.streamDownloaderEx = null;
            }

            // The collections are emptied but kept, unlike the downloaders.
            if (dicExportTaskStatusDetailItems.Count > 0)
                dicExportTaskStatusDetailItems.Clear();

            if (exportTaskStatusDetailAddItems.Count > 0)
                exportTaskStatusDetailAddItems.Clear();

            if (vesftp != null)
                vesftp.Disconnect();
            
            if (uploadlist.Count > 0)
                uploadlist.Clear();
        }

        public void SetNotifyEventReciever(
            INotifyEventReceiver eventReceiver)
        {
            evtReceiver = eventReceiver;
        }
        /// <summary>
        /// Task whose encryption group finished last; set by the completion handler when it queues
        /// the last-file marker and cleared by vesftp_UploadCompleted after reporting Complete.
        /// </summary>
        ExportTaskItem vesftpEndTaskItem = null;
        /// <summary>
        /// Splits the task into per-device detail items for its owner, queues the pending ones and
        /// starts the queue head if no downloader is active.
        /// </summary>
        public void AddExportTask(ExportTaskItem taskItem)
        {
            if (taskItem.IsVES)
            {
                // Construction errors are logged and swallowed, leaving vesftp null so that the
                // next VES task tries again.
                if (vesftp == null)
                {
                    try
                    {
                        if (vesftp == null)
                        {
                            vesftp = new VESFtpUploader(taskItem.veshost);
                            vesftp.UploadCompleted += new VESFtpUploader.UploadCompletEventHandler(vesftp_UploadCompleted);
                        }
                    }
                    catch (Exception e) { LogWriter.WriteLogEntry(e); }
                }
            }
            lock (dicExportTaskStatusDetailItems)
            {
                //add export task list
                string ownerName = taskItem.ExportOwnerName;
                ExportTaskStatusDetailItem dItem = null;
                SortedBindingList<ExportTaskStatusDetailItem> dItems = null;

                // The whole split runs through the context so that owner-list changes, and the
                // ListChanged events they fire, happen there. dItems is assigned inside and read
                // after Send returns, which relies on Send being synchronous.
                this.syncContext.Send(delegate(object state)
                {
                    if (dicExportTaskStatusDetailItems.ContainsKey(ownerName))
                    {
                        dItems = dicExportTaskStatusDetailItems[taskItem.ExportOwnerName];
                    }
                    else
                    {
                        // A new owner list gets change notification turned on and forwards its
                        // ListChanged events to this handler's own event before it is stored.
                        dItems = new SortedBindingList<ExportTaskStatusDetailItem>();
                        dItems.EnableChangeNotification(true);
                        dItems.ListChanged += delegate(object sender, ListChangedEventArgs e)
                        {
                            if (onExportTaskStatusDetailItems_ListChanged != null)
                                onExportTaskStatusDetailItems_ListChanged(sender, e);
                        };
                        dicExportTaskStatusDetailItems.Add(taskItem.ExportOwnerName, dItems);
                    }

                    // Collects the per-device copies of the task; the last entry is always the one
                    // being filled.
                    List<ExportTaskItem> drift = new List<ExportTaskItem>();
                    List<Device> devs = taskItem.ExportOption.GetAllDevices();
                    // Exe exports carry one device: the parent of the first device, fetched from
                    // the server over a connection opened with the owner's credentials, then
                    // cloned and detached from its data store. If the parent lookup returns null,
                    // the first device itself is used.
                    if (taskItem.ExportFormat == ExportFormat.Exe)
                    {
                        devs = new List<Device>(); //한대의 카메라의 정보를 전달
                        if (taskItem.ExportOption.GetAllDevices().Count > 0)
                        {
                            Device srcDev = taskItem.ExportOption.GetAllDevices()[0];
                            using (BRANELORConnection conn = BRANELORConnection.GetBRANELORConnection(Common.Client.ClientApplicationType.ExportMonitor, taskItem.ServerAddress, taskItem.ServerPort, taskItem.TaskOwner.UserName, "", taskItem.TaskOwner.Password, false))
                            {
                                srcDev = conn.DataService.FindEntityByID<Device>(srcDev.ParentDeviceID);
                                if (srcDev != null)
                                {
                                    srcDev = srcDev.Clone();
                                    srcDev.DataStore = null;
                                    devs.Add(srcDev);
                                }
                                else
                                {
                                    devs.Add(taskItem.ExportOption.GetAllDevices()[0]);
                                }
                            }
                        }
                    }
                    // Archive exports iterate over the cameras when the option has any; otherwise
                    // they keep the full device list.
                    if (taskItem.ExportFormat == ExportFormat.Archive)
                    {
                        if (taskItem.ExportOption.GetAllCamera().Count > 0)
                        {
                            devs = new List<Device>();
                            devs = taskItem.ExportOption.GetAllCamera();
                        }
                    }
                    // Each device gets its own ExportTaskItem copying time range, server, owner
                    // and path, so one request with three cameras becomes three detail items
                    // queued separately.
                    foreach (Device dev in devs)
                    {
                        Device theDev = dev;
                        drift.Add(new ExportTaskItem(taskItem.ExportFormat, taskItem.ServerAddress, taskItem.ServerPort, taskItem.StartTime, taskItem.EndTime, taskItem.ScheduledTime));
                        drift[drift.Count - 1].TaskOwner = taskItem.TaskOwner;
                        drift[drift.Count - 1].ExportOwnerName = taskItem.ExportOwnerName;
                        drift[drift.Count - 1].ExportPath = taskItem.ExportPath;
                        // A positive StorageServerID marks the device as stored under a storage
                        // server, which StartDownload uses to pick the downloader.
                        drift[drift.Count - 1].IsUnderStorageServer = (theDev.StorageServerID > 0) ? true : false;
                        // VES fields are copied only for VES tasks; otherwise they are left as
                        // constructed.
                        if (taskItem.IsVES)
                        {
                            drift[drift.Count - 1].IsVES = taskItem.IsVES;
                            drift[drift.Count - 1].veshost = taskItem.veshost;
                            drift[drift.Count - 1].EncryptItem = taskItem.EncryptItem;
                        }
                        // The option is rebuilt per device so that each copy names only its own
                        // camera.
                        if (taskItem.ExportOption is AviFormatOption)
                        {
                            AviFormatOption aviOption = (AviFormatOption)taskItem.ExportOption;
                            AviFormatOption newOption = new AviFormatOption();
                            newOption.CameraDevice = theDev;
                            newOption.AttachExportRangeToFileName = aviOption.AttachExportRangeToFileName;
                            newOption.CompressOption = aviOption.CompressOption;
                            newOption.DigitalSignature = aviOption.DigitalSignature;
                            if (string.Compare("Example Vendor".ToLower(), "example vendor", StringComparison.OrdinalIgnoreCase) != 0)
                                newOption.PrefixFileName = theDev.DeviceName;
                            else
                                newOption.PrefixFileName = aviOption.PrefixFileName;
                            newOption.UseDigitalSignature = aviOption.UseDigitalSignature;
                            newOption.UseFastExport = aviOption.UseFastExport;
                            // Only this device's entry is carried over from the source file-name
                            // map.
                            newOption.AviExportFileNames.Add(theDev.ID, aviOption.AviExportFileNames[theDev.ID]);
                            drift[drift.Count - 1].ExportOption = newOption;
                        }
                        else if (taskItem.ExportOption is ArchiveFormatOption)
                        {
                            ArchiveFormatOption archiveOption = (ArchiveFormatOption)taskItem.ExportOption;
                            ArchiveFormatOption newOption = new ArchiveFormatOption();
                            // Each archive copy holds one camera, while the audio devices are
                            // shared with the source option when it has any.
                            newOption.CameraDevices.Add(theDev);
                            if (taskItem.ExportOption.GetAllAudio().Count > 0)
                                newOption.AudioDevices = taskItem.ExportOption.AudioDevices;
                            newOption.DigitalSignature = archiveOption.DigitalSignature;
                            newOption.ExpiredDay = archiveOption.ExpiredDay;
                            newOption.IncludeViewer = archiveOption.IncludeViewer;
                            newOption.UseDigitalSignature = archiveOption.UseDigitalSignature;
                            newOption.UseExpiredDay = archiveOption.UseExpiredDay;
                            drift[drift.Count - 1].ExportOption = newOption;
                        }
                        else if (taskItem.ExportOption is ExeFormatOption)
                        {
                            ExeFormatOption exeOption = (ExeFormatOption)taskItem.ExportOption;
                            ExeFormatOption newOption = new ExeFormatOption();
                            // The Exe copy keeps every device of the source option, not only
                            // theDev; when no file name is set, the device name is used.
                            newOption.CameraDevices.AddRange(taskItem.ExportOption.GetAllDevices());
                            if (string.IsNullOrEmpty(exeOption.FileName))
                                newOption.FileName = theDev.DeviceName;
                            else
                                newOption.FileName = exeOption.FileName;
                            newOption.UseFilePassword = exeOption.UseFilePassword;
                            newOption.FilePassword = exeOption.FilePassword;
                            drift[drift.Count - 1].ExportOption = newOption;
                        }
                        // The detail item pairs the per-device task with theDev, the device that
                        // progress and failure events are matched against by ID.
                        dItem = new ExportTaskStatusDetailItem(drift[drift.Count - 1], theDev);
                        dItems.Add(dItem);
                    }
                }, null);

                // Scans the owner's whole list, not just the new items, and queues each item still
                // at None that is not already queued (compared with ==), so earlier pending items
                // of this owner are not queued twice.
                int i = 0;
                for (i = 0; i <= dItems.Count - 1; i++)
                {
                    if (!exportTaskStatusDetailAddItems.Exists(delegate(ExportTaskStatusDetailItem _detailItem)
                    { return _detailItem == dItems[i]; }))
                    {
                        if (dItems[i].TaskResult == ExportTaskResult.None)
                        {
                            exportTaskStatusDetailAddItems.Add(dItems[i]);
                        }
                    }
                }
                // Starts the queue head only when none of the file and stream downloaders is
                // active. Otherwise the completed handler starts it later.
                if (!fileDownloader.IsActive && !streamDownloader.IsActive && !streamDownloaderEx.IsActive)
                {
                    // The queue head becomes the current item, and it may be an item added earlier
                    // rather than one from this call.
                    downloadTaskStatusDetailItem = exportTaskStatusDetailAddItems[0];
                    StartDownload(downloadTaskStatusDetailItem.ExportTaskItem);
                }
                // Start is raised after every add, whether or not a download began.
                this.OnExportDownloadChanged(ExportTaskResult.Start, string.Empty);
            }
        }

        /// <summary>
        /// Runs for each finished upload: the item is unhooked from progress notification and
        /// dropped from uploadlist. A last-file marker also reports Complete for vesftpEndTaskItem
        /// and notifies the event receiver.
        /// </summary>
        void vesftp_UploadCompleted(VESUploadItem vesitem)
        {
            lock (uploadlist)
            {
                if (vesitem.IsLastFile)
                {
                    // The last-file status is sent once and then retried at most 3 more times
                    // while it returns Fail, so there are at most 4 calls. vesftpEndTaskItem is
                    // cleared afterwards, whatever the outcome.
                    VESResponse res = veshttp.SetVesStatus(vesftpEndTaskItem, vesitem, VESStatus.Complete);
                    int count = 0;
                    while (res == VESResponse.Fail)
                    {
                        if (count >= 3)
                            break;
                        res = veshttp.SetVesStatus(vesftpEndTaskItem, vesitem, VESStatus.Complete);
                        count++;
                    }
                    vesftpEndTaskItem = null;
                    OnVesStateChanged();
                }
                vesitem.PropertyChanged -= new PropertyChangedEventHandler(vu_PropertyChanged);
                uploadlist.Remove(vesitem);
            }
        }

        /// <summary>
        /// Removal runs through the context so that bound lists change there. The item's owner must
        /// be a key in the dictionary, because the indexer throws KeyNotFoundException otherwise;
        /// the owner entry is dropped once its list is empty.
        /// </summary>
        public void RemoveExportTask(ExportTaskStatusDetailItem item)
        {
            lock (dicExportTaskStatusDetailItems)
            {
                SynchronizationContext.Send(delegate(object state)
                {
                    dicExportTaskStatusDetailItems[item.OwnerName].Remove(item);
                    if (dicExportTaskStatusDetailItems[item.OwnerName].Count <= 0)
                    {
                        dicExportTaskStatusDetailItems.Remove(item.OwnerName);
                    }
                }, null);
            }
        }

        /// <summary>
        /// With checkTaskResult true, an item is removed only if it ended as Success, Failed or
        /// Canceled. Either way, the owner key is dropped when its list is empty.
        /// </summary>
        public void RemoveExportTask(ExportTaskStatusDetailItem item, Boolean checkTaskResult)
        {
            lock (dicExportTaskStatusDetailItems)
            {
                SynchronizationContext.Send(delegate(object state)
                {
                    if (checkTaskResult)
                    {
                        if (item.TaskResult == ExportTaskResult.Success || item.TaskResult == ExportTaskResult.Failed || item.TaskResult == ExportTaskResult.Canceled)
                        {
                            dicExportTaskStatusDetailItems[item.OwnerName].Remove(item);
                        }
                    }
                    else
                    {
                        dicExportTaskStatusDetailItems[item.OwnerName].Remove(item);
                    }

                    if (dicExportTaskStatusDetailItems[item.OwnerName].Count <= 0)
                    {
                        dicExportTaskStatusDetailItems.Remove(item.OwnerName);
                    }
                }, null);
            }
        }

        /// <summary>
        /// Looks the item up by task ID and removes it; both calls lock the dictionary again, which
        /// Monitor allows on the same thread.
        /// </summary>
        public void RemoveExportTask(Guid taskID)
        {
            lock (dicExportTaskStatusDetailItems)
            {
                ExportTaskStatusDetailItem item = FindTaskDetailItemByID(taskID);
                RemoveExportTask(item);
            }
        }

        /// <summary>
        /// 완료된 export 작업을 모두 제거한다.
        /// </summary>
        public void RemoveFinishedExportTasks()
        {
            // Iterates over a snapshot of owner names and applies the per-owner removal to each.
            lock (dicExportTaskStatusDetailItems)
            {
                string[] users = new string[dicExportTaskStatusDetailItems.Keys.Count];
                dicExportTaskStatusDetailItems.Keys.CopyTo(users, 0);
                foreach (string user in users)
                    RemoveFinishedExportTasks(user);
            }
        }

        /// <summary>
        /// 해당 사용자의 완료된 export 작업을 제거한다.
        /// </summary>
        public void RemoveFinishedExportTasks(string ownerName)
        {
            // Finished items are collected first and removed in a second pass, because removing
            // from dItems while enumerating it would invalidate the enumerator. Unlike
            // RemoveExportTask, this leaves the owner key in place even when its list becomes
            // empty.
            lock (dicExportTaskStatusDetailItems)
            {
                if (dicExportTaskStatusDetailItems.ContainsKey(ownerName))
                {
                    SortedBindingList<ExportTaskStatusDetailItem> dItems = dicExportTaskStatusDetailItems[ownerName];

                    List<ExportTaskStatusDetailItem> removeItems = new List<ExportTaskStatusDetailItem>();

                    foreach (ExportTaskStatusDetailItem item in dItems)
                    {
                        if (item.TaskResult == ExportTaskResult.Success ||
                            item.TaskResult == ExportTaskResult.Failed ||
                            item.TaskResult == ExportTaskResult.Canceled)
                        {
                            removeItems.Add(item);
                        }
                    }

                    foreach (ExportTaskStatusDetailItem item in removeItems)
                    {
                        dItems.Remove(item);
                    }
                }
            }
        }
        /// <summary>
        /// 작업을 가지고 있는지 판단한다.
        /// </summary>
        /// <returns></returns>
        public bool HasExportTasks()
        {
            // Same result as HasNotCompletedTasks.
            return HasNotCompletedTasks();
        }
        /// <summary>
        /// True while any item waits in the pending queue. Items leave the queue only in the
        /// completion handler, so the current item counts until its completion event is handled.
        /// </summary>
        public bool HasNotCompletedTasks()
        {
            lock (exportTaskStatusDetailAddItems)
            {
                return exportTaskStatusDetailAddItems.Count > 0;
            }
        }

        /// <summary>
        /// Starts download process.
        /// </summary>
        /// <param name="taskItem">Export task item</param>
        public void StartDownload(ExportTaskItem taskItem)
        {

            // Archive tasks outside a storage server are split per camera into AVI downloads on
            // the stream downloader, and storage-server archives go whole to the file downloader.
            // AVI tasks use the file downloader only with fast export under a storage server, Exe
            // tasks use the extended stream downloader, and everything else uses the stream
            // downloader.
            if (taskItem.ExportFormat == ExportFormat.Archive)
            {
                LogWriter.WriteLogEntry("ExportActionHandler", "Start download for archive export.");
                if (!taskItem.IsUnderStorageServer)
                {
                    // Expiry and viewer settings are set on the shared streamDownloader once per
                    // camera rather than on each task, so all cameras of the task see the same
                    // values; ExpiredDays becomes ExpiredDay when UseExpiredDay is set, otherwise
                    // 0.
                    ArchiveFormatOption rootOption = taskItem.ExportOption as ArchiveFormatOption;
                    foreach (Device camera in taskItem.ExportOption.CameraDevices)
                    {
                        ExportTaskItem deviceTaskItem = new ExportTaskItem(
                            taskItem.ExportFormat,
                            taskItem.ServerAddress,
                            taskItem.ServerPort,
                            taskItem.StartTime,
                            taskItem.EndTime,
                            taskItem.ScheduledTime);

                        deviceTaskItem.TaskOwner = taskItem.TaskOwner;
                        deviceTaskItem.ExportOwnerName = taskItem.ExportOwnerName;
                        deviceTaskItem.ExportPath = taskItem.ExportPath;
                        deviceTaskItem.IsUnderStorageServer = (camera.StorageServerID > 0) ? true : false;
                        if (taskItem.IsVES)
                        {
                            deviceTaskItem.IsVES = taskItem.IsVES;
                            deviceTaskItem.veshost = taskItem.veshost;
                            deviceTaskItem.EncryptItem = taskItem.EncryptItem;
                        }
                        // Each camera becomes an AVI task with the range attached to the file
                        // name, a default compression option, fast export off, and the camera name
                        // without spaces as prefix, so "Lobby Cam" becomes "LobbyCam".
                        AviFormatOption deviceOption = new AviFormatOption();
                        deviceOption.CameraDevice = camera;
                        deviceOption.AttachExportRangeToFileName = true;
                        if (rootOption.UseExpiredDay)
                            streamDownloader.ExpiredDays = rootOption.ExpiredDay;
                        else
                            streamDownloader.ExpiredDays = 0;
                        streamDownloader.IncludeViewer = rootOption.IncludeViewer;
                        deviceOption.CompressOption = new AviCompressOption();
                        deviceOption.PrefixFileName = camera.DeviceName.Replace(" ", "");

                        // The signature text is copied only when signing is on; otherwise it is
                        // emptied.
                        deviceOption.UseDigitalSignature = taskItem.ExportOption.UseDigitalSignature;
                        if (taskItem.ExportOption.UseDigitalSignature)
                            deviceOption.DigitalSignature = taskItem.ExportOption.DigitalSignature;
                        else
                            deviceOption.DigitalSignature = string.Empty;

                        deviceOption.UseFastExport = false;
                        // The export file name for the camera is its full device name, spaces
                        // kept.
                        deviceOption.AviExportFileNames.Add(camera.ID, camera.DeviceName);

                        deviceTaskItem.ExportOption = deviceOption;

                        streamDownloader.StartDownload(deviceTaskItem);
                    }
                }
                else
                {
                    fileDownloader.StartDownload(taskItem);
                    if (taskItem.IsVES)
                    {
                        if (veshttp == null)
                            veshttp = new VESHttpRequest();

                        // Only the storage-server archive path reports Processing to the upload
                        // service. veshttp is created here on first use.
                        veshttp.SetVesStatus(taskItem, taskItem.EncryptItem, VESStatus.Processing);
                    }
                }
            }
            else
            {
                LogWriter.WriteLogEntry("ExportActionHandler", "Start download for avi export.");

                if (taskItem.ExportOption is AviFormatOption)
                {
                    // Fast export needs both the option flag and a storage-server device; if
                    // either is missing, the task goes to the stream downloader.
                    if ((taskItem.ExportOption as AviFormatOption).UseFastExport && taskItem.IsUnderStorageServer)
                    {
                        fileDownloader.StartDownload(taskItem);
                    }
                    else
                        streamDownloader.StartDownload(taskItem);
                }
                else
                {
                    if (taskItem.ExportOption is ExeFormatOption)
                        streamDownloaderEx.StartDownload(taskItem);
                    else
                        streamDownloader.StartDownload(taskItem);
                }
            }
        }

        /// <summary>
        /// Sets the current item's result path from the first device entry in the event only, then
        /// stops. ExistDownloadFiles is cleared when the event has no entry for the current device,
        /// and nothing here sets it back to true.
        /// </summary>
        void fileDownloader_FileInformationsUpdated(object sender, FileInformationsEventArgs e)
        {
            if (downloadTaskStatusDetailItem == null)
                return;

            if (!(e.DownloadFileInformations.ContainsKey(downloadTaskStatusDetailItem.Device.ID)))
                downloadTaskStatusDetailItem.ExistDownloadFiles = false;

            this.syncContext.Send(delegate(object state)
            {
                foreach (int i in e.DownloadFileInformations.Keys)
                {
                    // For file-downloader archives, the path is the last segment of ExportPath
                    // plus the first file's base directory name; otherwise it is the first file's
                    // folder name plus its file name, so C:\Export\Cam1 and a.avi give Cam1\a.avi.
                    if (sender is FileDownloader && downloadTaskStatusDetailItem.ExportFormat == ExportFormat.Archive)
                        downloadTaskStatusDetailItem.ResultPath = Path.Combine(Path.GetFileName(downloadTaskStatusDetailItem.ExportPath), e.DownloadFileInformations[i][0].GetBaseDirectoryName());
                    else
                        downloadTaskStatusDetailItem.ResultPath = Path.Combine(Path.GetFileName(e.DownloadFileInformations[i][0].DirectoryName), e.DownloadFileInformations[i][0].FileNameWithExtension);
                    break;
                }
            }, null);
        }

        private void fileDownloader_DownloadCompleted(object sender, DownloadCompleteEventArgs e)
        {
            LogWriter.WriteLogEntry("ExportActionHandler", string.Format("Download is completed : {0}", e.Result.ToString()));

            if (downloadTaskStatusDetailItem == null)
                return;

            // Error files are gathered only when the result is not Failed and the event holds an
            // entry for the current device; each file with status Error goes into the item's
            // ErrorFileInformations.
            ExportTaskResult exporttaskresult = e.Result;
            isRetry = false;
            if (exporttaskresult != ExportTaskResult.Failed)
            {
                if (e.DownloadFileInformations.ContainsKey(downloadTaskStatusDetailItem.Device.ID))
                {
                    List<FileInformation> errorFileInformations = new List<FileInformation>();

                    foreach (FileInformation fileInfo in e.DownloadFileInformations[downloadTaskStatusDetailItem.Device.ID])
                    {
                        if (fileInfo.DownloadStatus == FileDownloadStatus.Error)
                        {
                            errorFileInformations.Add(fileInfo);
                        }
                    }
                    downloadTaskStatusDetailItem.ErrorFileInformations = errorFileInformations;
                }
            }
            this.syncContext.Send(delegate(object state)
            {
                downloadTaskStatusDetailItem.TaskResult = exporttaskresult;

                #region remove empty task

                // Every queued item whose result is no longer None is purged, not just the current
                // one, so items marked Failed by fileDownloader_DownloadFailed or Success by the
                // progress handler also leave the queue here.
                List<ExportTaskStatusDetailItem> removeItem = new List<ExportTaskStatusDetailItem>();
                foreach (ExportTaskStatusDetailItem item in exportTaskStatusDetailAddItems)
                {
                    if (item.TaskResult != ExportTaskResult.None)
                    {
                        removeItem.Add(item);
                    }
                }
                for (int i = removeItem.Count-1; i >=0 ; i--)
                {
                    exportTaskStatusDetailAddItems.Remove(removeItem[i]);
                }

                #endregion
                
                // When no queued item shares the finished item's EncryptID, the group is done: its
                // task is kept in vesftpEndTaskItem, and a last-file marker with the EncryptID as
                // RequestNo is queued for upload.
                if (downloadTaskStatusDetailItem.ExportTaskItem.IsVES)
                {
                    List<ExportTaskStatusDetailItem> findItem = exportTaskStatusDetailAddItems.FindAll(item => item.ExportTaskItem.EncryptItem.EncryptID == downloadTaskStatusDetailItem.ExportTaskItem.EncryptItem.EncryptID);
                    if (findItem.Count <= 0)
                    {
                        vesftpEndTaskItem = downloadTaskStatusDetailItem.ExportTaskItem;
                        VESUploadItem vesitem = new VESUploadItem();
                        vesitem.RequestNo = Convert.ToInt32(downloadTaskStatusDetailItem.ExportTaskItem.EncryptItem.EncryptID);
                        vesitem.IsLastFile = true;
                        vesftp.AddUploadFile(vesitem);
                    }
                }
                // start next download;
                if (exportTaskStatusDetailAddItems.Count > 0)
                {
                    // The new head becomes the current item before its download starts, so that
                    // the events it produces are applied to it.
                    downloadTaskStatusDetailItem = exportTaskStatusDetailAddItems[0];
                    StartDownload(downloadTaskStatusDetailItem.ExportTaskItem);
                }
                else
                {
                    // With an empty queue, the current item is cleared after Failed, or after
                    // Success for non-VES tasks; other results, and VES successes, leave it set so
                    // that later handlers still find it.
                    switch (exporttaskresult)
                    {
                        case ExportTaskResult.Success:
                            if(!downloadTaskStatusDetailItem.ExportTaskItem.IsVES)
                                downloadTaskStatusDetailItem = null;
                            break;
                        case ExportTaskResult.Failed:
                            downloadTaskStatusDetailItem = null;
                            break;
                    }
                }
            }, null);
            // A StopReason that is null or empty is passed on as an empty string, so subscribers
            // never receive null.
            if(string.IsNullOrEmpty(e.StopReason))
                this.OnExportDownloadChanged(exporttaskresult, string.Empty);
            else
                this.OnExportDownloadChanged(exporttaskresult, e.StopReason);
        }

        /// <summary>
        /// Progress from a device other than the current item's switches the current item to the
        /// first queued item with that device ID, and the event is ignored when no such item is
        /// queued.
        /// </summary>
        private void fileDownloader_DownloadProgressChanged(object sender, DownloadProgressEventArgs e)
        {
            if (downloadTaskStatusDetailItem == null)
                return;

            if (downloadTaskStatusDetailItem.Device.ID != e.DeviceID)
            {
                ExportTaskStatusDetailItem item = exportTaskStatusDetailAddItems.Find(delegate(ExportTaskStatusDetailItem _detailItem)
                { return _detailItem.Device.ID == e.DeviceID; });
                if (item != null)
                    downloadTaskStatusDetailItem = item;
                else
                    return;
            }
            
            this.syncContext.Send(delegate(object state)
            {
                // The branch is chosen by fileDownloader.TaskResult for events from all three
                // downloaders.
                if (fileDownloader.TaskResult != ExportTaskResult.Canceled && fileDownloader.TaskResult != ExportTaskResult.Failed)
                {
                    downloadTaskStatusDetailItem.ProgressPercent = e.ProgressPercent;

                    // Reaching 100 sets Success without raising an event. The first progress below
                    // 100 sets DownLoad and raises it once, since later reports find DownLoad
                    // already set.
                    if (downloadTaskStatusDetailItem.ProgressPercent >= 100)
                    {
                        downloadTaskStatusDetailItem.TaskResult = ExportTaskResult.Success;
                    }
                    else if (downloadTaskStatusDetailItem.TaskResult != ExportTaskResult.DownLoad)
                    {
                        downloadTaskStatusDetailItem.TaskResult = ExportTaskResult.DownLoad;
                        this.OnExportDownloadChanged(downloadTaskStatusDetailItem.TaskResult, string.Empty);
                    }
                }
                else if (fileDownloader.TaskResult == ExportTaskResult.Canceled)
                {
                    foreach (ExportTaskStatusDetailItem item in dicExportTaskStatusDetailItems[downloadTaskStatusDetailItem.OwnerName])
                    {
                        if (item.TaskResult != ExportTaskResult.Success && item.TaskResult != ExportTaskResult.Failed)
                        {
                            item.TaskResult = ExportTaskResult.Canceled;
                        }
                    }
                }
                else
                {
                    // The remaining case is Failed, which is copied to the item and raised.
                    downloadTaskStatusDetailItem.TaskResult = fileDownloader.TaskResult;
                    this.OnExportDownloadChanged(downloadTaskStatusDetailItem.TaskResult, string.Empty);
                }
            }, null);
        }

        /// <summary>
        /// On success, the encrypted file becomes an upload item with progress 0 whose property
        /// changes raise progchange. It is queued on vesftp under the uploadlist lock, which
        /// vesftp_UploadCompleted also takes, and the grid is then shown. On failure, the
        /// origin-file entry is updated with false.
        /// </summary>
        private void fileDownloader_EncryptionCompleted(bool Result, int ItemSerial, string OriginFileName, string EncryptedFileName)
        {
            if (Result)
            {
                if (vesftp != null)
                {
                    lock (uploadlist)
                    {
                        VESUploadItem vu = new VESUploadItem();
                        vu.RequestNo = ItemSerial;
                        vu.OriginFileName = OriginFileName;
                        vu.FileName = EncryptedFileName;
                        vu.ProgressPercent = 0;
                        vu.PropertyChanged += new PropertyChangedEventHandler(vu_PropertyChanged);
                        uploadlist.Add(vu);
                        vesftp.AddUploadFile(vu);
                    }
                }
                // The grid is shown on success even when vesftp is null.
                if (!grdCtrl.Visible)
                {
                    grdCtrl.Visible = true;
                }
            }
            else
            {
                if (vesftp != null)
                {
                    vesftp.UpdateUploadOriginFile(ItemSerial, OriginFileName, false);
                }
            }
        }
        void vu_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnProgressChanged();
        }
        /// <summary>
        /// Marks the first still-pending item of the owner for that device as Failed; the
        /// completion handler later purges it from the queue. The owner must be a key in the
        /// dictionary.
        /// </summary>
        private void fileDownloader_DownloadFailed(string ownerName, int deviceID)
        {
            syncContext.Send(delegate(object state)
            {
                foreach( ExportTaskStatusDetailItem item in dicExportTaskStatusDetailItems[ownerName])
                {
                    if( item.Device.ID == deviceID && item.TaskResult == ExportTaskResult.None )
                    {
                        item.TaskResult = ExportTaskResult.Failed;
                        break;
                    }
                }
            }, null);
        }

        /// <summary>
        /// Stops every active downloader; the queue and the current item are left unchanged here.
        /// </summary>
        public void StopDownload()
        {
            if (fileDownloader.IsActive)
            {
                fileDownloader.StopDownload();
            }
            if (streamDownloader.IsActive)
            {
                streamDownloader.StopDownload();
            }
            if (streamDownloaderEx.IsActive)
            {
                streamDownloaderEx.StopDownload();
            }
        }

        /// <summary>
        /// Drops the owner's whole list regardless of task results; an owner that is not a key is
        /// ignored.
        /// </summary>
        public void ClearExportTaskStatusDetailItemList(string ownerName)
        {
            if (dicExportTaskStatusDetailItems.ContainsKey(ownerName))
            {
                dicExportTaskStatusDetailItems[ownerName].Clear();
                dicExportTaskStatusDetailItems.Remove(ownerName);
            }
        }

        /// <summary>
        /// successCnt counts every finished item, Failed and Canceled included; for example, items
        /// at Success, Failed and None give totalCnt 3 and successCnt 2.
        /// </summary>
        public void ExportItemCount(ref int totalCnt, ref int successCnt)
        {
            totalCnt = 0;
            successCnt = 0;

            foreach (KeyValuePair<string, SortedBindingList<ExportTaskStatusDetailItem>> item in dicExportTaskStatusDetailItems)
            {
                foreach (ExportTaskStatusDetailItem detailItem in item.Value)
                {
                    totalCnt += 1;
                    if (detailItem.TaskResult == ExportTaskResult.Success ||
                        detailItem.TaskResult == ExportTaskResult.Failed ||
                        detailItem.TaskResult == ExportTaskResult.Canceled)
                    {
                        successCnt += 1;
                    }
                }
            }
        }
        #endregion        
    }
}
