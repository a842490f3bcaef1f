/*
 * Connects to one TCP server in the background and hands the socket to a SyncSocketStreamHandler
 * that uses a new protocol object for each connection. Connect stores the endpoint and protocol
 * type, then starts a worker that creates the protocol, connects and initializes the handler. The
 * worker's completion raises ClientConnected or ClientConnectFail, and the handler's Disconnected
 * is forwarded as ClientDisconnected. Disconnect drops both the worker and the handler, so a later
 * Connect starts fresh.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Generic
{
    public class SyncTCPClient
    {
        private Type taskProtocolType;
        private SyncSocketStreamHandler streamHandler;
        private IPEndPoint serverInfo;
        private Socket clientSocket;
        /// <summary>
        /// Created on the first Connect and then reused; Disconnect disposes it and sets it to
        /// null.
        /// </summary>
        private BackgroundWorker connectWorker;

        public event EventHandler ClientConnected;
        private void OnClientConnected()
        {
            if (ClientConnected == null)
            {
                return;
            }
            ClientConnected(this, EventArgs.Empty);
        }

        public event EventHandler ClientConnectFail;
        private void OnClientConnectFail()
        {
            if (ClientConnectFail == null)
            {
                return;
            }
            ClientConnectFail(this, EventArgs.Empty);
        }

        public event EventHandler ClientDisconnected;
        private void OnClientDisconnected()
        {
            if (ClientDisconnected == null)
            {
                return;
            }
            ClientDisconnected(this, EventArgs.Empty);
        }

        public event BeforeCreateProtocolEventHandler BeforeCreateProtocol;
        private void OnBeforeCreateProtocol(BeforeCreateProtocolEventArgs e)
        {
            if (BeforeCreateProtocol == null)
                return;
            BeforeCreateProtocol(this, e);
        }

        public SyncTCPClient()
        {
        }

        /// <summary>
        /// Stays false while a connection attempt is still running, because the handler's socket is
        /// not yet connected.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (streamHandler == null)
                {
                    return false;
                }
                return streamHandler.Connected;
            }
        }

        public IPAddress ServerIP
        {
            get
            {
                if (serverInfo == null)
                {
                    return IPAddress.None;
                }
                return serverInfo.Address;
            }
        }

        public int ServerPort
        {
            get
            {
                if (serverInfo == null)
                {
                    return -1;
                }
                return serverInfo.Port;
            }
        }

        public ITCPProtocol Protocol
        {
            get
            {
                if (streamHandler == null)
                {
                    return null;
                }
                return streamHandler.Protocol;
            }
        }

        /// <summary>
        /// A BeforeCreateProtocol handler may supply a ready protocol in NewProtocol; otherwise one
        /// is built from the type given to Connect. A failed Connect is logged, not thrown, and
        /// success is judged by the socket's Connected state. On failure the socket is closed and
        /// false is returned.
        /// </summary>
        private bool ConnectToServer()
        {
            ITCPProtocol taskProtocol = null;
            BeforeCreateProtocolEventArgs e = new BeforeCreateProtocolEventArgs();
            OnBeforeCreateProtocol(e);
            taskProtocol = e.NewProtocol as ITCPProtocol;
            if (taskProtocol == null)
            {
                taskProtocol = Activator.CreateInstance(taskProtocolType) as ITCPProtocol;
            }

            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            streamHandler = new SyncSocketStreamHandler(clientSocket, taskProtocol);
            streamHandler.Disconnected += new EventHandler(streamHandler_Disconnected);
            streamHandler.TransferedDataUpdated += new EventHandler(streamHandler_TransferedDataUpdated);
            try
            {
                clientSocket.Connect(serverInfo);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            if (!clientSocket.Connected)
            {
                clientSocket.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true once the attempt is started, not once it succeeds; the outcome arrives
        /// through ClientConnected or ClientConnectFail. If an attempt is already running, no
        /// second one starts, though the stored endpoint and type are still replaced.
        /// </summary>
        public bool Connect(IPAddress serverIP, int serverPort, Type protocolType)
        {
            if (Connected)
            {
                LogWriter.WriteLogEntry("Can't connect to server, becuase already have connection");
                return false;
            }

            serverInfo = new IPEndPoint(serverIP, serverPort);

            taskProtocolType = protocolType;

            if (connectWorker == null)
            {
                connectWorker = new BackgroundWorker();
                connectWorker.DoWork += new DoWorkEventHandler(connectWorker_DoWork);
                connectWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(connectWorker_RunWorkerCompleted);
            }

            if (!connectWorker.IsBusy)
            {
                connectWorker.RunWorkerAsync();
            }

            return true;
        }

        /// <summary>
        /// Because the worker's handlers are removed, an attempt still in progress raises neither
        /// ClientConnected nor ClientConnectFail. The handler's Disconnect closes the socket, which
        /// ends its receive loop.
        /// </summary>
        public void Disconnect()
        {
            if (connectWorker != null)
            {
                connectWorker.DoWork -= new DoWorkEventHandler(connectWorker_DoWork);
                connectWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(connectWorker_RunWorkerCompleted);
                connectWorker.Dispose();
                connectWorker = null;
            }

            if (streamHandler != null)
            {
                streamHandler.Disconnect();
                streamHandler = null;
            }
        }

        /// <summary>
        /// Result is set to true or false on every path, and the cast in the completion handler
        /// relies on that. Initialize, including the protocol's Start, runs here rather than on the
        /// caller's thread.
        /// </summary>
        private void connectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (ConnectToServer())
                {
                    streamHandler.Initialize();

                    e.Result = true;
                }
                else
                {
                    e.Result = false;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                e.Result = false;
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the synchronization context captured when the attempt
        /// began, so with a UI context both events reach the UI thread.
        /// </summary>
        private void connectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((bool)e.Result)
            {
                OnClientConnected();
            }
            else
            {
                OnClientConnectFail();
            }
        }

        /// <summary>
        /// Raised from the handler's receive thread, so ClientDisconnected subscribers run on that
        /// thread.
        /// </summary>
        private void streamHandler_Disconnected(object sender, EventArgs e)
        {
            OnClientDisconnected();
        }

        private void streamHandler_TransferedDataUpdated(object sender, EventArgs e)
        {
        }
    }
}
