/*
 * Listens for TCP clients on one port and gives each accepted socket its own
 * SyncSocketStreamHandler and protocol object, kept in a list that is locked on every access.
 * Start launches a cancellable listener worker and a one-second maintenance timer that drops
 * clients whose keep-alive has lapsed. Handlers remove themselves from the list when their receive
 * loop ends. Stop cancels the worker and closes the listening socket, which breaks the blocking
 * Accept; the worker then disconnects the remaining clients, and its completion raises
 * ServerStopped.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Generic
{
    public class SyncTCPServer
    {
        private Type taskProtocolType;
        /// <summary>
        /// The listener, timer and receive threads all reach this list, so every access locks the
        /// list itself.
        /// </summary>
        private List<SyncSocketStreamHandler> clients = new List<SyncSocketStreamHandler>();

        private Socket listenerSocket;

        private BackgroundWorker listenerWorker;
        private int listenPort;
        private Timer maintenanceTimer;

        public event EventHandler ServerStarted;
        private void OnServerStarted()
        {
            if (ServerStarted == null)
            {
                return;
            }
            ServerStarted(this, EventArgs.Empty);
        }

        public event EventHandler ServerStopped;
        private void OnServerStopped()
        {
            if (ServerStopped == null)
            {
                return;
            }
            ServerStopped(this, EventArgs.Empty);
        }

        public event BeforeCreateProtocolEventHandler BeforeCreateProtocol;
        private void OnBeforeCreateProtocol(BeforeCreateProtocolEventArgs e)
        {
            if (BeforeCreateProtocol == null)
                return;
            BeforeCreateProtocol(this, e);
        }

        /// <summary>
        /// Read only when listening begins, so a change takes effect from the next Start.
        /// </summary>
        private int listenBacklog = 100;

        public SyncTCPServer()
        {
        }

        public int ListenBacklog
        {
            get
            {
                return listenBacklog;
            }
            set
            {
                listenBacklog = value;
            }
        }

        public int ListenPort
        {
            get
            {
                return listenPort;
            }
        }

        public int ClientsCount
        {
            get
            {
                int count = 0;
                lock (clients)
                {
                    count = clients.Count;
                }

                return count;
            }
        }

        /// <summary>
        /// Binds to every IPv4 interface and accepts until cancelled. A failure while setting up
        /// one client closes only that socket, and the loop keeps running. The exception Accept
        /// throws when Stop closes the socket is expected, so it is logged only without a
        /// cancellation request. However the loop ends, all clients are disconnected and cleared.
        /// </summary>
        private void StartToListen(DoWorkEventArgs e)
        {
            Socket tempListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Exposed so Stop can close it; the loop keeps its own reference, so Stop nulling the
            // field does not affect the loop.
            listenerSocket = tempListener;
            try
            {
                tempListener.Bind(new IPEndPoint(IPAddress.Any, listenPort));
                tempListener.Listen(listenBacklog);
                while (!listenerWorker.CancellationPending)
                {
                    Socket clientSocket = tempListener.Accept();
                    try
                    {
                        CreateNewStreamManager(clientSocket);
                    }
                    catch (Exception clientEx)
                    {
                        LogWriter.WriteLogEntry(clientEx);
                        clientSocket.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                if (!listenerWorker.CancellationPending)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }

            tempListener.Close();
            tempListener = null;

            e.Cancel = listenerWorker.CancellationPending;

            lock (clients)
            {
                // Disconnect does not raise Disconnected itself. The handler's receive thread
                // raises it, and the removal handler waits for this lock, so the list stays
                // unchanged while it is walked.
                foreach (SyncSocketStreamHandler streamHandler in clients)
                {
                    streamHandler.Disconnect();
                }
                clients.Clear();
            }
        }

        /// <summary>
        /// If Initialize throws, the handler is never added, and the caller closes the socket.
        /// </summary>
        private void CreateNewStreamManager(Socket socket)
        {
            ITCPProtocol taskProtocol = null;
            BeforeCreateProtocolEventArgs e = new BeforeCreateProtocolEventArgs();
            OnBeforeCreateProtocol(e);
            taskProtocol = e.NewProtocol as ITCPProtocol;
            if (taskProtocol == null)
            {
                taskProtocol = Activator.CreateInstance(taskProtocolType) as ITCPProtocol;
            }

            SyncSocketStreamHandler streamHandler = new SyncSocketStreamHandler(socket, taskProtocol);
            streamHandler.Disconnected += new EventHandler(streamHandler_Disconnected);
            streamHandler.TransferedDataUpdated += new EventHandler(streamHandler_TransferedDataUpdated);

            streamHandler.Initialize();

            lock (clients)
            {
                clients.Add(streamHandler);
            }
        }

        /// <summary>
        /// A client whose protocol supports keep-alive with a nonzero duration is dropped after
        /// twice that many seconds without a sign of life. With a duration of 30, that means more
        /// than 60 seconds past LastAliveTime. The locking in StartToListen likewise keeps the list
        /// stable here.
        /// </summary>
        private void maintenanceTimerCallBack(object state)
        {
            DateTime currentTime = DateTime.Now;
            lock (clients)
            {
                foreach (SyncSocketStreamHandler streamHandler in clients)
                {
                    ISupportKeepAlive supportKeepAlive = streamHandler.Protocol as ISupportKeepAlive;

                    if (supportKeepAlive != null
                        && supportKeepAlive.KeepAliveDuration != 0
                        && currentTime > supportKeepAlive.LastAliveTime + TimeSpan.FromSeconds(supportKeepAlive.KeepAliveDuration * 2))
                    {
                        streamHandler.Disconnect();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false while a listener is still running. ServerStarted fires as soon as the
        /// worker is launched, before bind or listen run, so a bind failure appears only as a log
        /// entry and ServerStopped.
        /// </summary>
        public bool Start(int port, Type protocolType)
        {
            if (listenerWorker != null && listenerWorker.IsBusy)
            {
                LogWriter.WriteLogEntry("Can't start export server because already server is running");
                return false;
            }

            listenPort = port;

            taskProtocolType = protocolType;

            if (maintenanceTimer != null)
            {
                maintenanceTimer.Dispose();
            }
            // A due time of 0 runs the first check at once, then one every 1000 ms.
            maintenanceTimer = new Timer(maintenanceTimerCallBack, null, 0, 1000);

            listenerWorker = new BackgroundWorker();
            listenerWorker.WorkerSupportsCancellation = true;
            listenerWorker.DoWork += new DoWorkEventHandler(listenerWorker_DoWork);
            listenerWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(listenerWorker_RunWorkerCompleted);
            listenerWorker.RunWorkerAsync();

            OnServerStarted();

            return true;
        }

        /// <summary>
        /// Does nothing unless a listener is running. Clients are disconnected later, on the
        /// listener worker, once Accept fails.
        /// </summary>
        public void Stop()
        {
            if (listenerWorker == null || !listenerWorker.IsBusy)
            {
                return;
            }

            listenerWorker.CancelAsync();

            if (listenerSocket != null)
            {
                listenerSocket.Close();
                listenerSocket = null;
            }

            if (maintenanceTimer != null)
            {
                maintenanceTimer.Dispose();
                maintenanceTimer = null;
            }
        }

        private void listenerWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            StartToListen(e);
        }

        private void listenerWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnServerStopped();
        }

        /// <summary>
        /// Runs on the receive thread of the handler that stopped. Removing a handler that was
        /// already cleared from the list does nothing.
        /// </summary>
        private void streamHandler_Disconnected(object sender, EventArgs e)
        {
            lock (clients)
            {
                SyncSocketStreamHandler disconnectedHandler = sender as SyncSocketStreamHandler;
                clients.Remove(disconnectedHandler);
            }
        }

        private void streamHandler_TransferedDataUpdated(object sender, EventArgs e)
        {
        }
    }
}
