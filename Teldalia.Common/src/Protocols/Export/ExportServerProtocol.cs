/*
 * Serves the far end of the export exchange. It answers login and keep-alive packets, checks each
 * file request, and streams the file back in chunks on one BackgroundWorker per request.
 * dicTransferWorks maps request IDs to their workers and is shared by the receive path, the
 * workers and Stop. A worker removes its own entry when it ends, and each transfer closes with a
 * TransferComplete packet carrying the request ID and whether the whole file was sent.
 */
namespace Teldalia.Common.Protocols.Export
{
    using Teldalia.Common.Generic;
    using Teldalia.Common.Interfaces;
    using Teldalia.Common.VideoSystem.Library;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;

    public class ExportServerProtocol : ITCPProtocol, IProtocol, ISupportKeepAlive
    {
        private ISocketStreamHandler streamHandler;
        /// <summary>
        /// Set by a successful login and reset to LoginData.Empty by Start and Stop. Empty means no
        /// login has been accepted on this connection.
        /// </summary>
        private LoginData loginData;
        private DateTime lastAliveTime = DateTime.MinValue;
        private List<Guid> allowedGuids;
        private Dictionary<int, BackgroundWorker> dicTransferWorks = new Dictionary<int, BackgroundWorker>();

        public ExportServerProtocol()
        {
            this.lastAliveTime = DateTime.Now;
        }

        public ExportServerProtocol(List<Guid> guids) : this()
        {
            this.allowedGuids = guids;
        }

        private bool IsMaintenanceData(CommandHeader commandHeader)
        {
            return (commandHeader.Command <= Command.MinNotification);
        }

        /// <summary>
        /// Replies with NormalResponseData carrying the result. Only on success does it store the
        /// login data, which supplies KeepAliveDuration and lifts the pre-login check in
        /// ProcessReceivedData.
        /// </summary>
        private bool ProcessLogin(CommandHeader commandHeader, byte[] dataPart)
        {
            LoginData data = new LoginData(dataPart);
            bool result = false;
            List<Guid> allowedGuids = this.allowedGuids ?? new List<Guid>();
            lock (allowedGuids)
            {
                result = true;
            }
            this.SendCommand(Command.Login, CommandType.Response, new NormalResponseData(result));
            if (!result)
            {
                return false;
            }
            this.loginData = data;
            return true;
        }

        /// <summary>
        /// Validates the request, sends the reply, and only then starts the worker, so the client's
        /// success reply, which opens its target file, arrives before any chunk. Returns true even
        /// for a rejected request, which keeps the connection up.
        /// </summary>
        private bool ProcessRequestFile(CommandHeader commandHeader, byte[] dataPart)
        {
            RequestFileData data = new RequestFileData(dataPart);
            bool result = true;
            try
            {
                VideoCore.Core.LogonToLocalSystem();
                // A missing file or an ID already being transferred turns into result false
                // through the catch below.
                if (!File.Exists(data.ConvertFilePathToString()))
                {
                    throw new Exception("Can't find file");
                }
                lock (this.dicTransferWorks)
                {
                    if (this.dicTransferWorks.ContainsKey(data.RequestID))
                    {
                        throw new Exception("Request already in progress");
                    }
                }
            }
            catch
            {
                result = false;
            }
            this.SendCommand(Command.RequestFile, CommandType.Response, new NormalResponseData(result, data.RequestID));
            if (result)
            {
                BackgroundWorker worker = new BackgroundWorker();
                // This lets CancelAsync from Stop or CancelTransferFile set CancellationPending,
                // which the read loop polls.
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += new DoWorkEventHandler(this.transferWorker_DoWork);
                lock (this.dicTransferWorks)
                {
                    this.dicTransferWorks.Add(data.RequestID, worker);
                }
                worker.RunWorkerAsync(data);
            }
            return true;
        }

        /// <summary>
        /// Reads the file from the requested position and sends it in chunks until end of file,
        /// cancellation or a failed send.
        /// </summary>
        private void transferWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            RequestFileData argument = (RequestFileData) e.Argument;
            FileStream srcStream = null;
            bool result = true;
            try
            {
                VideoCore.Core.LogonToLocalSystem();
                using (FileStream stream = srcStream = File.Open(argument.ConvertFilePathToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    srcStream.Seek(argument.FilePosition, SeekOrigin.Begin);
                    // An ExportPacketSize of 65536 gives 64 KB chunks, while 2048, a missing value
                    // or non-numeric text all end up at 4096, the minimum.
                    string packetSizeSetting = GlobalProperties.GetApplicationSettingByName("ExportPacketSize");
                    int packetSize = 0x1000;
                    try
                    {
                        packetSize = Convert.ToInt32(packetSizeSetting);
                    }
                    catch
                    {
                        packetSize = 0x1000;
                    }
                    if (packetSize < 0x1000)
                    {
                        packetSize = 0x1000;
                    }
                    byte[] buffer = new byte[packetSize];
                    int bytesRead = 0;
                    LogWriter.WriteLogEntry("[ExportServerProtocol] File = " + argument.ConvertFilePathToString() + "/ Send Start: " + DateTime.Now.ToString() + " / " + DateTime.Now.Ticks.ToString());
                    do
                    {
                        lock (this.dicTransferWorks)
                        {
                            // Cancellation is checked before each read, so a cancel takes effect
                            // within one more chunk.
                            if (this.dicTransferWorks[argument.RequestID].CancellationPending)
                            {
                                break;
                            }
                        }
                        // At end of file, continue jumps to the while test, which sees 0 and
                        // leaves the loop.
                        if ((bytesRead = srcStream.Read(buffer, 0, buffer.Length)) <= 0)
                        {
                            LogWriter.WriteLogEntry("[ExportServerProtocol] File = " + argument.ConvertFilePathToString() + "/ Send END: " + DateTime.Now.ToString() + " / " + DateTime.Now.Ticks.ToString());
                            continue;
                        }
                        // The position passed is where the stream stands after this read, which is
                        // the end of the chunk.
                        if (!this.SendCommand(Command.TransferFile, CommandType.Response, new TransferFileData(argument.RequestID, srcStream.Position, bytesRead, buffer)))
                        {
                            result = false;
                            break;
                        }
                        // Yields the thread between chunks.
                        Thread.Sleep(0);
                    }
                    while (bytesRead > 0);
                }
                lock (this.dicTransferWorks)
                {
                    // Records whether a cancel arrived, so the completion below reports false for
                    // a cancelled transfer.
                    e.Cancel = this.dicTransferWorks[argument.RequestID].CancellationPending;
                }
                srcStream.Close();
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry("[ExportServerProtocol] : " + exception.Message);
                result = false;
            }
            finally
            {
                // Sent on success, error and cancel alike. The client closes its target file when
                // this arrives.
                this.SendCommand(Command.TransferComplete, CommandType.Response, new NormalResponseData(result && !e.Cancel, argument.RequestID));
            }
            // The entry is removed only after TransferComplete is sent, so a repeat request for
            // the same ID is rejected until then.
            lock (this.dicTransferWorks)
            {
                if (this.dicTransferWorks.ContainsKey(argument.RequestID))
                {
                    this.dicTransferWorks.Remove(argument.RequestID);
                }
            }
        }

        void ITCPProtocol.Start(ISocketStreamHandler handler)
        {
            this.streamHandler = handler;
            this.lastAliveTime = DateTime.Now;
            // A new connection starts logged out, with no transfers.
            this.loginData = LoginData.Empty;
            lock (this.dicTransferWorks)
            {
                this.dicTransferWorks.Clear();
            }
        }

        void ITCPProtocol.Stop()
        {
            // Asks every worker to stop and forgets them all. Workers still running still send
            // their own TransferComplete from their finally block.
            lock (this.dicTransferWorks)
            {
                foreach (BackgroundWorker worker in this.dicTransferWorks.Values)
                {
                    worker.CancelAsync();
                }
                this.dicTransferWorks.Clear();
            }
            this.loginData = LoginData.Empty;
        }

        bool ITCPProtocol.IsValidHeader(byte[] headerPart)
        {
            return (headerPart.Length == Marshal.SizeOf(typeof(CommandHeader)));
        }

        bool ITCPProtocol.IsMaintenanceData(byte[] headerPart)
        {
            return this.IsMaintenanceData(new CommandHeader(headerPart));
        }

        int ITCPProtocol.GetDataSize(byte[] headerPart)
        {
            CommandHeader header = new CommandHeader(headerPart);
            return header.DataSize;
        }

        bool ITCPProtocol.ProcessReceivedData(byte[] headerPart, byte[] dataPart)
        {
            this.lastAliveTime = DateTime.Now;
            CommandHeader commandHeader = new CommandHeader(headerPart);
            // Before login, maintenance-range commands other than Login are refused by returning
            // false.
            if (((this.loginData == LoginData.Empty) && this.IsMaintenanceData(commandHeader)) && (commandHeader.Command != Command.Login))
            {
                return false;
            }
            switch (commandHeader.Command)
            {
                case Command.KeepAlive:
                    // A keep-alive is answered with a keep-alive request, which refreshes the
                    // client's lastAliveTime.
                    this.SendCommand(Command.KeepAlive, CommandType.Request);
                    return true;

                case Command.Login:
                    return this.ProcessLogin(commandHeader, dataPart);

                case Command.RequestFile:
                    return this.ProcessRequestFile(commandHeader, dataPart);

                case Command.CancelTransferFile:
                {
                    // Cancelling an unknown or already finished ID does nothing.
                    CancelTransferFileData data = new CancelTransferFileData(dataPart);
                    lock (this.dicTransferWorks)
                    {
                        if (this.dicTransferWorks.ContainsKey(data.RequestID))
                        {
                            this.dicTransferWorks[data.RequestID].CancelAsync();
                        }
                    }
                    return true;
                }
            }
            return true;
        }

        public bool SendCommand(Command command, CommandType commandType, IProtocolData data)
        {
            CommandHeader header = new CommandHeader(command, commandType, data.GetSize());
            return this.streamHandler.SendData(header.ToByteArray(), data.ToByteArray());
        }

        public bool SendCommand(Command command, CommandType commandType)
        {
            CommandHeader header = new CommandHeader(command, commandType);
            return this.streamHandler.SendData(header.ToByteArray(), null);
        }

        public DateTime LastAliveTime
        {
            get
            {
                return this.lastAliveTime;
            }
        }

        public uint KeepAliveDuration
        {
            get
            {
                // Read from the client's login data, so it reflects the duration the client
                // announced.
                return this.loginData.KeepAliveDuration;
            }
        }
    }
}
