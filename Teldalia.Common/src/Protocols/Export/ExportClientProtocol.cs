/*
 * Drives the client side of a file export exchange over a socket stream. It logs in, requests
 * remote files by ID, writes incoming chunks into per-request SaveFileInformation entries, and
 * reports progress, completion and failure through events. Start resets state, starts a one-second
 * maintenance timer and sends the login, and ProcessReceivedData then dispatches each incoming
 * packet by command. dicSaveFileInformations, keyed by request ID, is shared by the calling
 * thread, the receive path and the save thread. With UseSaveThread on, finished requests are
 * queued in fileSaveList and closed by a background thread that raises FileSaved; otherwise they
 * are closed on the receive path.
 */
namespace Teldalia.Common.Protocols.Export
{
    using Teldalia.Common.Generic;
    using Teldalia.Common.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    public class ExportClientProtocol : ITCPProtocol, IProtocol, ISupportKeepAlive
    {
        private ISocketStreamHandler streamHandler;
        /// <summary>
        /// Seconds. The value is sent to the server in the login, and the maintenance timer uses it
        /// as the send-idle limit and, doubled, as the receive-silence limit.
        /// </summary>
        private uint keepAliveDuration = 60;
        /// <summary>
        /// Refreshed on every received packet. The maintenance timer disconnects once this is more
        /// than twice keepAliveDuration old.
        /// </summary>
        private DateTime lastAliveTime = DateTime.MinValue;
        /// <summary>
        /// Only SendKeepAlive updates this, so ordinary commands do not delay the next keep-alive.
        /// </summary>
        private DateTime lastSentTime = DateTime.MinValue;
        private int exportUserID;
        private Guid exportClientGuid;
        private Timer maintenanceTimer;
        /// <summary>
        /// Downloads keyed by request ID. Every access is under a lock on this dictionary, and
        /// where both locks are taken, fileSaveList is locked first.
        /// </summary>
        private Dictionary<int, SaveFileInformation> dicSaveFileInformations = new Dictionary<int, SaveFileInformation>();
        /// <summary>
        /// The last issued request ID. RequestFile pre-increments it under the dictionary lock, so
        /// the first request gets 1.
        /// </summary>
        private int nextRequestID;
        /// <summary>
        /// IDs whose TransferComplete arrived while UseSaveThread was on, waiting for the save
        /// thread to close their files.
        /// </summary>
        private List<int> fileSaveList = new List<int>();
        private bool useSaveThread;
        private Thread fileSaveThread;

        public event EventHandler LoginFailed;

        public event FileSaveEventHandler FileSaved;

        public event TransmissionCompleteEventHandler FileTransmissionCompleted;

        public event TransmissionEventHandler FileDownloading;

        public event TransmissionEventHandler RequestTransmissionFailed;

        /// <summary>
        /// The save thread starts here whatever UseSaveThread says. It then polls fileSaveList,
        /// which only fills while UseSaveThread is on.
        /// </summary>
        public ExportClientProtocol()
        {
            this.lastAliveTime = DateTime.Now;
            this.StartSaveThread();
        }

        private void StartSaveThread()
        {
            // A new background thread replaces one that is missing, finished or being aborted, so
            // repeated calls never leave two live save threads.
            if (this.fileSaveThread == null || !this.fileSaveThread.IsAlive || ((this.fileSaveThread.ThreadState & ThreadState.AbortRequested) != 0))
            {
                this.fileSaveThread = new Thread(new ThreadStart(this.ThreadMethod));
                this.fileSaveThread.IsBackground = true;
                this.fileSaveThread.Start();
            }
        }

        /// <summary>
        /// The GUID and user ID go into the LoginData that Start sends, together with
        /// keepAliveDuration.
        /// </summary>
        public ExportClientProtocol(Guid clientGuid, int userID) : this()
        {
            this.exportUserID = userID;
            this.exportClientGuid = clientGuid;
        }

        /// <summary>
        /// Handles at most one queued request per call, taking the most recently queued ID first.
        /// The save thread calls this about every millisecond.
        /// </summary>
        private void FileSaveMethod()
        {
            int key;
            lock (this.fileSaveList)
            {
                if (this.fileSaveList.Count <= 0)
                {
                    return;
                }
                key = this.fileSaveList[this.fileSaveList.Count - 1];
                lock (this.dicSaveFileInformations)
                {
                    if (this.dicSaveFileInformations.ContainsKey(key))
                    {
                        string targetFileName = Path.Combine(this.dicSaveFileInformations[key].TargetDirectory, this.dicSaveFileInformations[key].TargetFileName);
                        this.dicSaveFileInformations[key].FileClose();
                        this.dicSaveFileInformations.Remove(key);
                        // FileSaved handlers run while both locks are still held.
                        this.OnFileSaved(new FileSaveEventArgs(key));
                    }
                }
                // The ID leaves the queue even when it has no entry, for example after a failed
                // request or Stop removed it.
                this.fileSaveList.Remove(key);
            }
        }

        /// <summary>
        /// Returns the ID the next RequestFile call would assign, without reserving it. A
        /// RequestFile on another thread in between takes that value.
        /// </summary>
        public int GetNextRequestID()
        {
            return (this.nextRequestID + 1);
        }

        /// <summary>
        /// Runs every second. With keepAliveDuration 60, a keep-alive goes out once 60 s have
        /// passed since the last one, and the connection is dropped once nothing has been received
        /// for 120 s.
        /// </summary>
        private void maintenanceTimerCallBack(object state)
        {
            DateTime now = DateTime.Now;
            if (now > (this.lastSentTime + TimeSpan.FromSeconds(this.keepAliveDuration)))
            {
                this.SendKeepAlive();
            }
            if (now > (this.lastAliveTime + TimeSpan.FromSeconds(this.keepAliveDuration * 2)))
            {
                this.streamHandler.Disconnect();
            }
        }

        private void OnFileDownloading(TransmissionEventArgs e)
        {
            if (this.FileDownloading != null)
            {
                TransmissionEventHandler handler = this.FileDownloading;
                handler(this, e);
            }
        }

        private void OnFileSaved(FileSaveEventArgs e)
        {
            if (this.FileSaved != null)
            {
                FileSaveEventHandler handler = this.FileSaved;
                handler(this, e);
            }
        }

        private void OnFileTransmissionCompleted(TransmissionCompleteEventArgs e)
        {
            if (this.FileTransmissionCompleted != null)
            {
                TransmissionCompleteEventHandler handler = this.FileTransmissionCompleted;
                handler(this, e);
            }
        }

        private void OnLoginFailed()
        {
            if (this.LoginFailed != null)
            {
                EventHandler handler = this.LoginFailed;
                handler(this, EventArgs.Empty);
            }
        }

        private void OnRequestTransmissionFailed(TransmissionEventArgs e)
        {
            if (this.RequestTransmissionFailed != null)
            {
                TransmissionEventHandler handler = this.RequestTransmissionFailed;
                handler(this, e);
            }
        }

        /// <summary>
        /// The timestamps are reset before the timer is created because the timer's first tick
        /// fires at once. With lastSentTime still at MinValue, that tick would send a keep-alive
        /// immediately.
        /// </summary>
        void ITCPProtocol.Start(ISocketStreamHandler handler)
        {
            this.streamHandler = handler;
            this.lastAliveTime = DateTime.Now;
            this.lastSentTime = DateTime.Now;
            // Due time 0 ms, period 1000 ms.
            this.maintenanceTimer = new Timer(new TimerCallback(this.maintenanceTimerCallBack), null, 0, 0x3e8);
            if (this.useSaveThread)
            {
                this.StartSaveThread();
            }
            // Entries from an earlier connection are cleared before the login goes out, so no old
            // request can receive data on the new connection.
            lock (this.dicSaveFileInformations)
            {
                this.dicSaveFileInformations.Clear();
            }
            lock (this.fileSaveList)
            {
                this.fileSaveList.Clear();
            }
            // ProcessReceivedData handles the login reply and reports only a failed one, through
            // LoginFailed.
            this.SendCommand(Command.Login, CommandType.Request, new LoginData(this.exportClientGuid, this.exportUserID, this.keepAliveDuration));
        }

        /// <summary>
        /// Waits for the save thread to drain the queue, aborts it, and closes every file still
        /// open. Each of those requests is then reported through FileTransmissionCompleted with a
        /// false result, after the lock is released.
        /// </summary>
        void ITCPProtocol.Stop()
        {
            List<int> list = new List<int>();
            if (this.fileSaveThread.IsAlive)
            {
                // Spins without a lock until the save thread has emptied fileSaveList. The wait is
                // skipped when the thread is not alive.
                do
                {
                }
                while (this.fileSaveList.Count != 0);
                this.fileSaveThread.Abort();
            }
            lock (this.dicSaveFileInformations)
            {
                foreach (int requestID in this.dicSaveFileInformations.Keys)
                {
                    if (this.dicSaveFileInformations[requestID].IsTargetFileOpened)
                    {
                        list.Add(requestID);
                        this.dicSaveFileInformations[requestID].FileClose();
                    }
                }
                this.dicSaveFileInformations.Clear();
            }
            if (this.maintenanceTimer != null)
            {
                this.maintenanceTimer.Dispose();
                this.maintenanceTimer = null;
            }
            foreach (int requestID in list)
            {
                this.OnFileTransmissionCompleted(new TransmissionCompleteEventArgs(requestID, false));
            }
        }

        /// <summary>
        /// A header is accepted only when its length equals the marshalled size of CommandHeader.
        /// </summary>
        bool ITCPProtocol.IsValidHeader(byte[] headerPart)
        {
            return (headerPart.Length == Marshal.SizeOf(typeof(CommandHeader)));
        }

        bool ITCPProtocol.IsMaintenanceData(byte[] headerPart)
        {
            CommandHeader header = new CommandHeader(headerPart);
            // Commands numbered at or below MinNotification count as maintenance traffic.
            return (header.Command <= Command.MinNotification);
        }

        int ITCPProtocol.GetDataSize(byte[] headerPart)
        {
            CommandHeader header = new CommandHeader(headerPart);
            return header.DataSize;
        }

        bool ITCPProtocol.ProcessReceivedData(byte[] headerPart, byte[] dataPart)
        {
            // Any packet, including the server's keep-alive reply, refreshes lastAliveTime.
            // Commands not listed below fall through and still return true.
            this.lastAliveTime = DateTime.Now;
            CommandHeader header = new CommandHeader(headerPart);
            switch (header.Command)
            {
                case Command.Login:
                {
                    NormalResponseData data = new NormalResponseData(dataPart);
                    if (!data.Result)
                    {
                        this.OnLoginFailed();
                    }
                    return true;
                }
                case Command.RequestFile:
                {
                    // The server's reply carries the request ID in ResultCode, and that value is
                    // the key used here.
                    NormalResponseData requestResponse = new NormalResponseData(dataPart);
                    if (!requestResponse.Result)
                    {
                        lock (this.dicSaveFileInformations)
                        {
                            this.dicSaveFileInformations.Remove(requestResponse.ResultCode);
                        }
                        this.OnRequestTransmissionFailed(new TransmissionEventArgs(requestResponse.ResultCode));
                        return true;
                    }
                    lock (this.dicSaveFileInformations)
                    {
                        // On success the local target file is opened, so the TransferFile packets
                        // that follow can be written to it.
                        this.dicSaveFileInformations[requestResponse.ResultCode].FileOpen();
                    }
                    return true;
                }
                case Command.TransferFile:
                {
                    TransferFileData transferData = new TransferFileData(dataPart);
                    lock (this.dicSaveFileInformations)
                    {
                        // Chunks for an unknown ID, such as a failed, finished or cleared request,
                        // are dropped.
                        if (!this.dicSaveFileInformations.ContainsKey(transferData.RequestID))
                        {
                            return true;
                        }
                        this.dicSaveFileInformations[transferData.RequestID].FileWrite(transferData.FileData, 0, transferData.FileDataSize);
                    }
                    // Raised outside the lock, carrying the chunk size in bytes.
                    this.OnFileDownloading(new TransmissionEventArgs(transferData.RequestID, transferData.FileDataSize));
                    return true;
                }
                case Command.TransferComplete:
                {
                    // The server sends this after the last chunk, on error or on cancel. Result is
                    // false unless the whole file was sent.
                    NormalResponseData completeResponse = new NormalResponseData(dataPart);
                    if (this.useSaveThread)
                    {
                        // In save-thread mode the file is closed later, so
                        // FileTransmissionCompleted below can fire while the file is still open.
                        // FileSaved marks the close.
                        lock (this.fileSaveList)
                        {
                            this.fileSaveList.Add(completeResponse.ResultCode);
                        }
                    }
                    else
                    {
                        // Without the save thread the file is closed here, and FileSaved is never
                        // raised for it.
                        lock (this.dicSaveFileInformations)
                        {
                            if (this.dicSaveFileInformations.ContainsKey(completeResponse.ResultCode))
                            {
                                this.dicSaveFileInformations[completeResponse.ResultCode].FileClose();
                                this.dicSaveFileInformations.Remove(completeResponse.ResultCode);
                            }
                        }
                    }
                    this.OnFileTransmissionCompleted(new TransmissionCompleteEventArgs(completeResponse.ResultCode, completeResponse.Result));
                    return true;
                }
            }
            return true;
        }

        public bool SendCommand(Command command, CommandType commandType, IProtocolData data)
        {
            // The header carries the payload size, so the receiver's GetDataSize knows how many
            // bytes follow.
            CommandHeader header = new CommandHeader(command, commandType, data.GetSize());
            return this.streamHandler.SendData(header.ToByteArray(), data.ToByteArray());
        }

        public bool SendCommand(Command command, CommandType commandType)
        {
            CommandHeader header = new CommandHeader(command, commandType);
            // Sends the header with a null payload, as keep-alives do.
            return this.streamHandler.SendData(header.ToByteArray(), null);
        }

        public int RequestFile(string srcfileName, long srcFilePosition, string target)
        {
            int requestID;
            // The entry is added before the request is sent, so the server's reply and chunks find
            // it. The returned ID is carried by every later event for this download.
            lock (this.dicSaveFileInformations)
            {
                requestID = ++this.nextRequestID;
                this.dicSaveFileInformations.Add(requestID, new SaveFileInformation(srcfileName, srcFilePosition, target));
            }
            this.SendCommand(Command.RequestFile, CommandType.Request, new RequestFileData(requestID, srcfileName, srcFilePosition));
            return requestID;
        }

        public void CancelTransmissionFile(int requestID)
        {
            // Only sends the cancel. The local entry stays until the server's TransferComplete
            // arrives and closes the file.
            this.SendCommand(Command.CancelTransferFile, CommandType.Request, new CancelTransferFileData(requestID));
        }

        public void SendKeepAlive()
        {
            this.lastSentTime = DateTime.Now;
            this.SendCommand(Command.KeepAlive, CommandType.Request);
        }

        private void ThreadMethod()
        {
            // Loops until the thread is aborted, polling the queue every millisecond.
            while (this.fileSaveThread.IsAlive)
            {
                this.FileSaveMethod();
                Thread.Sleep(1);
            }
        }

        public uint KeepAliveDuration
        {
            get
            {
                return this.keepAliveDuration;
            }
            set
            {
                // Takes effect at once in the maintenance timer, but reaches the server only with
                // the next login.
                this.keepAliveDuration = value;
            }
        }

        public DateTime LastAliveTime
        {
            get
            {
                return this.lastAliveTime;
            }
        }

        public bool UseSaveThread
        {
            get
            {
                return this.useSaveThread;
            }
            set
            {
                // Turning this off aborts the save thread, and turning it on starts one if needed.
                // IDs already in fileSaveList stay queued while the thread is stopped.
                this.useSaveThread = value;
                if (!this.useSaveThread)
                {
                    this.fileSaveThread.Abort();
                }
                else
                {
                    this.StartSaveThread();
                }
            }
        }
    }
}
