/*
 * Runs one TCP connection that carries length-prefixed messages. A background worker reads each
 * message as a four-byte header size, then the rest of the header, then a data part whose length
 * the protocol object reads from the header, and passes both parts to that protocol. Sending
 * writes a header part and an optional data part under a lock on the socket. Both directions feed
 * a one-second byte counter guarded by transferedLocker, which Disconnect also takes. Initialize
 * must run before anything is read or sent, and the receive loop ends by raising Disconnected and
 * closing the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ComponentModel;

using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Generic
{
    public class SyncSocketStreamHandler : ISocketStreamHandler
    {
        /// <summary>
        /// Disconnect sets this to null, and Connected and the endpoint properties treat null as
        /// not connected.
        /// </summary>
        private Socket socket;
        /// <summary>
        /// Created only in Initialize, and both StreamRead and SendData depend on it.
        /// </summary>
        private NetworkStream networkStream;

        private ITCPProtocol socketProtocol;
        /// <summary>
        /// IsBusy on this worker stops Initialize from starting a second receive loop.
        /// </summary>
        private BackgroundWorker receiverWorker = new BackgroundWorker();

        public event EventHandler Disconnected;
        private void OnDisconnected()
        {
            if (Disconnected == null)
            {
                return;
            }
            Disconnected(this, EventArgs.Empty);
        }

        public event EventHandler TransferedDataUpdated;
        private void OnTransferedDataUpdated()
        {
            if (TransferedDataUpdated == null)
            {
                return;
            }
            TransferedDataUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// MinValue means no measuring window is open, so the next transfer opens one.
        /// </summary>
        private DateTime lastTransferedTime = DateTime.MinValue;
        /// <summary>
        /// Holds the bytes counted since the current window began. It still holds the finished
        /// window's total when TransferedDataUpdated fires.
        /// </summary>
        private long transferedSizePerSeconds;
        private object transferedLocker = new object();

        public SyncSocketStreamHandler(Socket sock, ITCPProtocol protocol)
        {
            socket = sock;
            socketProtocol = protocol;

            receiverWorker.DoWork += new DoWorkEventHandler(receiverWorker_DoWork);
        }

        public IPAddress LocalIP
        {
            get
            {
                if (!Connected)
                {
                    return IPAddress.None;
                }
                return ((IPEndPoint)socket.LocalEndPoint).Address;
            }
        }

        public int LocalPort
        {
            get
            {
                if (!Connected)
                {
                    return -1;
                }
                return ((IPEndPoint)socket.LocalEndPoint).Port;
            }
        }

        public IPAddress RemoteIP
        {
            get
            {
                if (!Connected)
                {
                    return IPAddress.None;
                }
                return ((IPEndPoint)socket.RemoteEndPoint).Address;
            }
        }

        public int RemotePort
        {
            get
            {
                if (!Connected)
                {
                    return -1;
                }
                return ((IPEndPoint)socket.RemoteEndPoint).Port;
            }
        }

        public bool Connected
        {
            get
            {
                if (socket == null)
                {
                    return false;
                }
                return socket.Connected;
            }
        }

        public long TransferedSizePerSeconds
        {
            get
            {
                return transferedSizePerSeconds;
            }
        }

        public ITCPProtocol Protocol
        {
            get
            {
                return socketProtocol;
            }
        }

        /// <summary>
        /// NetworkStream.Read may return fewer bytes than asked. This loops until size bytes are in
        /// the buffer or Read returns 0 at end of stream, and returns the count actually read, so a
        /// result below size means the peer closed.
        /// </summary>
        private int StreamRead(byte[] buffer, int offset, int size)
        {
            int readSize = 0;

            int totalReadSize = 0;
            int remainSize = size;
            do
            {
                readSize = networkStream.Read(buffer, offset, remainSize);
                if (readSize <= 0)
                {
                    break;
                }
                totalReadSize += readSize;
                remainSize -= readSize;
                offset += readSize;
            } while (totalReadSize < size);

            return totalReadSize;
        }

        /// <summary>
        /// Returns a buffer of size bytes that starts with a copy of prefix, and sets readSize to
        /// the bytes read, not counting the prefix. The buffer starts at the prefix length plus
        /// 81920 and doubles, so memory grows with the bytes that actually arrive rather than with
        /// the declared size. Example: a prefix of 4 and a size of 200000 give 81924, then 163848,
        /// then 200000 bytes, and readSize is 199996 when all of them arrive.
        /// </summary>
        private byte[] StreamReadBlock(byte[] prefix, int size, out int readSize)
        {
            const int chunkSize = 81920;
            byte[] buffer = new byte[(int)Math.Min(size, (long)prefix.Length + chunkSize)];
            Buffer.BlockCopy(prefix, 0, buffer, 0, prefix.Length);
            int filled = prefix.Length;
            while (filled < size)
            {
                if (filled == buffer.Length)
                {
                    Array.Resize(ref buffer, (int)Math.Min(size, (long)buffer.Length * 2));
                }
                int requested = buffer.Length - filled;
                int read = StreamRead(buffer, filled, requested);
                filled += read;
                // A short read means end of stream. readSize then falls below the expected count,
                // and the caller rejects the message.
                if (read < requested)
                {
                    break;
                }
            }
            readSize = filled - prefix.Length;
            return buffer;
        }

        /// <summary>
        /// Handles one message per pass until the connection drops or ProcessReceivedData returns
        /// false. Any read or validation failure throws, is logged, and ends the loop.
        /// </summary>
        private void ReceiverRoutine()
        {
            try
            {
                while (Connected)
                {
                    int totalReadSize = 0;

                    byte[] headerSizeData = new byte[4];
                    int readSize = StreamRead(headerSizeData, 0, headerSizeData.Length);
                    if (readSize != headerSizeData.Length)
                    {
                        throw new Exception("Received header size is invalid");
                    }

                    totalReadSize += readSize;

                    // The size counts its own four bytes and uses the machine's byte order. A
                    // 16-byte header therefore leaves 12 bytes to read, and any value below 4 is
                    // rejected.
                    int headerSize = BitConverter.ToInt32(headerSizeData, 0);
                    if (headerSize < headerSizeData.Length)
                    {
                        throw new Exception("Received header size is invalid");
                    }

                    int remainHeaderSize = headerSize - headerSizeData.Length;
                    // Passing the size bytes as prefix makes headerData the whole header, size
                    // field included, and that is what every protocol call receives.
                    byte[] headerData = StreamReadBlock(headerSizeData, headerSize, out readSize);
                    if (readSize != remainHeaderSize)
                    {
                        throw new Exception("Received data size of header part is invalid");
                    }

                    if (!socketProtocol.IsValidHeader(headerData))
                    {
                        throw new Exception("Header data is invalid");
                    }
                    totalReadSize += readSize;

					int dataSize = socketProtocol.GetDataSize(headerData);
					// Stays null when the header declares no data part, and ProcessReceivedData
					// then receives null.
					byte[] dataBuffer = null;
                    if (dataSize < 0)
                    {
                        throw new Exception("Received data size of data part is invalid");
                    }
                    if (dataSize > 0)
                    {
                        dataBuffer = StreamReadBlock(new byte[0], dataSize, out readSize);
                        if (readSize != dataSize)
                        {
                            throw new Exception("Received data size of data part is invalid");
                        }
                        totalReadSize += readSize;
                    }

                    if (!socketProtocol.ProcessReceivedData(headerData, dataBuffer))
                    {
                        break;
                    }

                    // Messages that the protocol marks as maintenance are left out of the
                    // throughput count.
                    if (!socketProtocol.IsMaintenanceData(headerData))
                    {
                        UpdateTransferedInfo(totalReadSize);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("[SyncSocketStreamHandler] " + ex);
            }

            // Raised on the worker thread before the socket closes. Disconnect is skipped if it
            // has already run and set socket to null.
            OnDisconnected();

            if (socket != null)
            {
                Disconnect();
            }
        }

        /// <summary>
        /// The first transfer, or one arriving more than a second after the window began, raises
        /// TransferedDataUpdated while the old total is still readable, then opens a new window
        /// with this size. Other transfers add to the open window. Example: 100 bytes at 0 s fires
        /// and sets 100; 50 bytes at 0.5 s makes 150; 30 bytes at 1.2 s fires with 150 readable and
        /// resets to 30.
        /// </summary>
        private void UpdateTransferedInfo(int transferedSize)
        {
            lock (transferedLocker)
            {
                DateTime currentTime = DateTime.Now;
                if (lastTransferedTime == DateTime.MinValue ||
                    lastTransferedTime != DateTime.MinValue && currentTime - lastTransferedTime > TimeSpan.FromSeconds(1))
                {
                    OnTransferedDataUpdated();

                    lastTransferedTime = currentTime;
                    transferedSizePerSeconds = transferedSize;
                }
                else
                {
                    transferedSizePerSeconds += transferedSize;
                }
            }
        }

        private void ResetTransferedInfo()
        {
            lastTransferedTime = DateTime.MinValue;
            transferedSizePerSeconds = 0;
        }

        /// <summary>
        /// Does nothing while the loop is running or the socket is not connected. The stream must
        /// exist before the worker starts, because the loop reads it at once, and the protocol is
        /// started last so it can send through this handler.
        /// </summary>
        public void Initialize()
        {
            if (receiverWorker.IsBusy)
            {
                return;
            }

            if (!Connected)
            {
                return;
            }

            networkStream = new NetworkStream(socket);

            receiverWorker.RunWorkerAsync();

            socketProtocol.Start(this);
        }

        /// <summary>
        /// Holding transferedLocker keeps this from interleaving with a counter update, and a
        /// second call finds socket null and returns. Closing the socket makes the receive loop's
        /// pending Read fail, which ends that loop. Errors are logged, not thrown.
        /// </summary>
        public void Disconnect()
        {
            lock (transferedLocker)
            {
                try
                {
                    if (socket == null)
                    {
                        return;
                    }

                    socketProtocol.Stop();

                    if (networkStream != null)
                    {
                        networkStream.Close();
                    }

                    if (socket.Connected)
                    {
                        socket.Shutdown(SocketShutdown.Both);
                    }
                    socket.Close();
                    socket = null;

                    ResetTransferedInfo();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Returns false, without throwing, when not connected or when a write fails; a failed
        /// write is logged. Locking the socket keeps one call's header and data from interleaving
        /// with the bytes of another caller.
        /// </summary>
        public bool SendData(byte[] headerPart, byte[] dataPart)
        {
            if (!Connected)
            {
                return false;
            }

            try
            {
                int totalSendSize = 0;

                lock(socket)
                {
                    networkStream.Write(headerPart, 0, headerPart.Length);
                    networkStream.Flush();
                    totalSendSize += headerPart.Length;

					if (dataPart != null)
					{
						networkStream.Write(dataPart, 0, dataPart.Length);
						networkStream.Flush();
                        totalSendSize += dataPart.Length;
					}
                }
                if (!socketProtocol.IsMaintenanceData(headerPart))
                {
                    UpdateTransferedInfo(totalSendSize);
                }
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs ReceiverRoutine on the worker's thread for the whole life of the connection.
        /// </summary>
        private void receiverWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ReceiverRoutine();
        }
    }
}
