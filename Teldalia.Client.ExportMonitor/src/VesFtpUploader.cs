/*
 * Uploads queued files to an FTP server one at a time on a BackgroundWorker, placing each file in
 * a directory named after its request number under videodata. AddUploadFile appends to a shared
 * list and then wakes or starts the worker. The worker uploads the head item, deletes the local
 * copy, removes the item, raises UploadCompleted, and waits on an AutoResetEvent once the list is
 * empty. An item flagged IsLastFile uploads nothing and is held back until UpdateUploadOriginFile
 * has cleared every origin file name registered for its request. Disconnect closes the client,
 * releases a waiting worker and requests cancellation.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using Teldalia.Common.Generic;
using System.Threading;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Net.FtpClient;
using System.ComponentModel;

namespace Teldalia.Client.ExportMonitor
{
    public class VESFtpUploader
    {

        /// <summary>
        /// Absolute remote path that DoWork compares with the client's RemotePath to decide whether
        /// it still has to create and enter videodata; it reaches that directory with relative
        /// ChangeDir calls.
        /// </summary>
        readonly string FTP_UPLOAD_PATH = "/var/www/html/data/videodata";


        public delegate void UploadCompletEventHandler(VESUploadItem vesitem);
        private UploadCompletEventHandler uploadCompletedHandler;
        public event UploadCompletEventHandler UploadCompleted
        {
            add { uploadCompletedHandler += value; }
            remove { uploadCompletedHandler -= value; }
        }

        readonly int FTP_DEFAULT_PORT = 21;

        /// <summary>
        /// Origin file names still pending, keyed by request number and guarded by a lock on the
        /// dictionary itself; a key exists only while its list is non-empty, and that is what holds
        /// back the request's IsLastFile item in DoWork.
        /// </summary>
        private Dictionary<int, List<string>> vesAddUploadOriginFiles = new Dictionary<int, List<string>>();

        /// <summary>
        /// Upload queue shared by callers and the worker; additions and removals take a lock on the
        /// list itself.
        /// </summary>
        List<VESUploadItem> vesUploadItems = null;
        BackgroundWorker backGroundWorker = null;

        /// <summary>
        /// Wakes a worker that has drained the queue; AddUploadFile and Disconnect set it.
        /// </summary>
        AutoResetEvent contiuneWorkerEvent = new AutoResetEvent(false);

        FtpInfo ftpInfo;
        string FTPHost { get { return ftpInfo.Host; } }
        string FTPLoginID { get { return ftpInfo.ID; } }
        string FTPLogInPW { get { return ftpInfo.PW; } }
        int FTPPort { get { return ftpInfo.Port; } }
        int FTPTimeOutSecond { get { return ftpInfo.TimeOutSecond; } }
        /// <summary>
        /// False when no worker exists, otherwise the worker's IsBusy; RunUpload uses it so that it
        /// never starts a second run.
        /// </summary>
        bool IsRunBackgroundWorker
        {
            get
            {
                if (backGroundWorker == null)
                    return false;
                else
                    return backGroundWorker.IsBusy;
            }
        }

        FtpClient ftpClient = null;
        VESUploadItem currentUploadItem = null;

        /// <summary>
        /// Copies the host's FTP settings, using port 21 when VesFtpPort is 0 and a fixed 60-second
        /// timeout, and wires the worker and transfer events. It then logs in on a background
        /// thread so that construction does not wait on the network; a failed login is only logged.
        /// </summary>
        public VESFtpUploader(VESHostInfo veshost)
        {
            ftpInfo.Host = veshost.VesFtpHost;
            ftpInfo.ID = veshost.VesFtpID;
            ftpInfo.PW = veshost.VesFtpPW;
            ftpInfo.Port = (veshost.VesFtpPort == 0 ? FTP_DEFAULT_PORT : veshost.VesFtpPort);
            ftpInfo.TimeOutSecond = 60;

            vesUploadItems = new List<VESUploadItem>();

            backGroundWorker = new BackgroundWorker();
            backGroundWorker.WorkerSupportsCancellation = true;

            backGroundWorker.DoWork += new DoWorkEventHandler(bgwUploader_DoWork);

            backGroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgwUploader_RunWorkerCompleted);

            ftpClient = new FtpClient(FTPHost, FTPLoginID, FTPLogInPW, FTPTimeOutSecond, FTPPort);
            ftpClient.SetEncoder("EUC-KR");
            ftpClient.SetDataPort(55550, 55600);

            ftpClient.Transferring += new EventHandler<FtpTransferEventArgs>(ftp_Transferring);

            new Thread(new ThreadStart(RunLoginThread)) { IsBackground = true }.Start();

            currentUploadItem = null;
        }

        private void RunLoginThread()
        {
            try
            {
                if (ftpClient != null)
                    ftpClient.Login();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }


        private void _sftpClient_OnTransferProgress(string src, string dst, int transferredBytes, int totalBytes, string message)
        {
            if (currentUploadItem != null)
            {
                currentUploadItem.ProgressPercent = ((double)transferredBytes / (double)totalBytes) * 100.0f;
            }
        }


        /// <summary>
        /// Runs when DoWork returns. Unless the run was cancelled, a new run starts for items
        /// queued after the loop last saw an empty list; otherwise the current item is cleared.
        /// </summary>
        private void _bgwUploader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled == false && vesUploadItems.Count > 0)
            {
                RunUpload();
            }
            else
            {
                currentUploadItem = null;
            }
        }


        private void OnUploadCompleted(VESUploadItem vesitem)
        {
            if (uploadCompletedHandler == null)
                return;

            uploadCompletedHandler(vesitem);
        }

        private void RunUpload()
        {
            if (IsRunBackgroundWorker == false)
            {
                // Cleared before the run starts, so a Set left over from an earlier call cannot
                // release the new run's first wait on an empty queue.
                contiuneWorkerEvent.Reset();
                backGroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Queues the item at the tail, wakes a worker blocked on an empty queue, and starts a run
        /// if none is active; uploads follow arrival order apart from the IsLastFile swap in
        /// DoWork.
        /// </summary>
        public void AddUploadFile(VESUploadItem vesUploadItem)
        {
            lock (vesUploadItems)
            {
                vesUploadItems.Add(vesUploadItem);
            }

            contiuneWorkerEvent.Set();

            RunUpload();
        }

        struct FtpInfo
        {
            public string Host;
            public string ID;
            public string PW;
            public int Port;
            public int TimeOutSecond;
        }

        /// <summary>
        /// Cancellation is checked by DoWork at the top of each iteration; the Set releases a
        /// worker blocked on an empty queue, and the loop condition then ends the run.
        /// </summary>
        public void Disconnect()
        {
            if (ftpClient != null)
            {
                ftpClient.Close();
            }

            contiuneWorkerEvent.Set();

            if (backGroundWorker.IsBusy)
                backGroundWorker.CancelAsync();
        }

        /// <summary>
        /// With isAdd true, appends fileName to the request's list and creates the list on first
        /// use; duplicates are kept. With isAdd false, removes one matching entry and drops the key
        /// once the list is empty, so a later IsLastFile item for that request can complete.
        /// Exceptions are logged, not thrown.
        /// </summary>
        public void UpdateUploadOriginFile(int requestNo, string fileName, bool isAdd)
        {

            try
            {
                lock (vesAddUploadOriginFiles)
                {
                    if (isAdd)
                    {
                        List<string> uploadOriginFiles = null;
                        if (vesAddUploadOriginFiles.ContainsKey(requestNo))
                        {
                            uploadOriginFiles = vesAddUploadOriginFiles[requestNo];
                        }
                        else
                        {
                            uploadOriginFiles = new List<string>();
                            vesAddUploadOriginFiles.Add(requestNo, uploadOriginFiles);
                        }

                        uploadOriginFiles.Add(fileName);
                    }
                    else
                    {
                        if (vesAddUploadOriginFiles.ContainsKey(requestNo))
                        {
                            List<string> uploadOrignFiles = vesAddUploadOriginFiles[requestNo];
                            // The match is exact and case-sensitive against Path.GetFileName, so
                            // only entries stored as bare names match; for example, removing
                            // C:\out\a.avi matches a stored a.avi.
                            var exitFile = uploadOrignFiles.Find(fn => fn == Path.GetFileName(fileName));
                            if (!string.IsNullOrEmpty(exitFile))
                            { 
                                uploadOrignFiles.Remove(exitFile);
                            }

                            if (uploadOrignFiles.Count <= 0)
                                vesAddUploadOriginFiles.Remove(requestNo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }


        }

        /// <summary>
        /// Progress as a percentage of the current item: 512 of 2048 bytes gives 25.0.
        /// </summary>
        private void ftp_Transferring(object sender, FtpTransferEventArgs e)
        {
            currentUploadItem.ProgressPercent = ((double)e.TransferSize / (double)e.TotalSize) * 100.0f;
        }

        /// <summary>
        /// Works through the queue until it is empty or cancellation is requested. Each pass either
        /// uploads one file or, for an IsLastFile item, checks whether its request still has origin
        /// files pending. It then removes and reports the item, and blocks when nothing is left.
        /// </summary>
        private void bgwUploader_DoWork(object sender, DoWorkEventArgs e)
        {

            while (vesUploadItems.Count > 0)
            {
                if (backGroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                lock (vesUploadItems)
                {
                    try
                    {
                        int pos = 0;
                        VESUploadItem item = vesUploadItems[pos];

                        // A last-file marker yields to the next item when that item has the same
                        // request: a queue of [R5 last, R5 a.avi] uploads a.avi first, so the
                        // marker is not reported before its request's file.
                        if (item.IsLastFile == true)
                        {
                            if (vesUploadItems.Count > pos + 1)
                            {
                                if (item.RequestNo == vesUploadItems[pos + 1].RequestNo)
                                {
                                    pos++;
                                    item = vesUploadItems[pos];
                                }
                            }
                        }

                        if (currentUploadItem != item)
                        {
                            currentUploadItem = item;

                        }
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                }

                // The marker uploads nothing; while origin files remain pending for its request,
                // the loop continues without removing it and checks again on the next pass.
                if (currentUploadItem.IsLastFile == true)
                {
                    bool hasOriginFiles;
                    lock (vesAddUploadOriginFiles)
                    {
                        hasOriginFiles = vesAddUploadOriginFiles.ContainsKey(currentUploadItem.RequestNo) == true && vesAddUploadOriginFiles[currentUploadItem.RequestNo].Count > 0;
                    }
                    if (hasOriginFiles)
                    {
                        continue;
                    }

                }
                else
                {
                    try
                    {
                        // Enters videodata only when the client is not already there; a MakeDir
                        // failure, for example when the directory exists, is logged and ChangeDir
                        // still runs.
                        if (ftpClient.RemotePath != FTP_UPLOAD_PATH)
                        {
                            try
                            {
                                ftpClient.MakeDir("videodata");
                            }
                            catch (Exception ex)
                            {
                                LogWriter.WriteLogEntry(ex);
                            }

                            ftpClient.ChangeDir("videodata");
                        }

                        // Each request gets its own subdirectory; a failure anywhere in this block
                        // is logged, and the upload below still runs in whatever directory the
                        // client is in.
                        ftpClient.MakeDir(currentUploadItem.RequestNo.ToString());

                        //디렉토리 권한변경
                        ftpClient.ChangePermission("777", currentUploadItem.RequestNo.ToString());

                        ftpClient.ChangeDir(currentUploadItem.RequestNo.ToString());

                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }

                    try
                    {
                        // Removes any remote file of the same name, uploads, returns to videodata,
                        // and deletes the local file only if every step before it succeeded; a
                        // failure skips the remaining steps and keeps the local file.
                        ftpClient.DeleteFile(Path.GetFileName(currentUploadItem.FileName));
                        ftpClient.Upload(currentUploadItem.FileName);
                        ftpClient.ChangeDir("..");

                        if (File.Exists(currentUploadItem.FileName))
                            File.Delete(currentUploadItem.FileName);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                    // Clears this file's origin entry whether or not the upload succeeded, which
                    // is what lets the request's last-file marker complete.
                    UpdateUploadOriginFile(currentUploadItem.RequestNo, currentUploadItem.OriginFileName, false);
                }

                lock (vesUploadItems)
                {
                    // Removal is by reference, so the item is taken out even when the swap above
                    // chose index 1.
                    if (vesUploadItems.Exists(item => item == currentUploadItem) == true)
                        vesUploadItems.Remove(currentUploadItem);
                }

                // Raised on the worker thread for uploaded files and for completed markers alike.
                OnUploadCompleted(currentUploadItem);

                bool isEmpty;
                lock (vesUploadItems)
                {
                    isEmpty = vesUploadItems.Count == 0;
                }
                // Blocks until AddUploadFile or Disconnect sets the event; the loop condition then
                // decides whether to go on.
                if (isEmpty)
                    contiuneWorkerEvent.WaitOne();
            }

        }
    }


}
