using System;
using System.Net;
using System.Net.Sockets;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.InteropServer.Security;
using Teldalia.InteropServer.Services;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// The IMSP listener: accepts mobile and OpenAPI clients on this server's external port
    /// (InteropServer_ExternalPort) and gives each connection its own protocol and transporter.
    /// </summary>
    public class InteropServiceManager : IDisposable
    {
        private RemoteServiceAdapter remoteAdapter;
        private RemoteWatchdogAdapter watchdogAdapter;
        private TcpListener listener;
        private object objLock = new object();

        public InteropServiceManager(RemoteServiceAdapter remoteAdapter, RemoteWatchdogAdapter watchdogAdapter)
        {
            this.remoteAdapter = remoteAdapter;
            this.watchdogAdapter = watchdogAdapter;
            StartListener();
        }

        /// <summary>
        /// Listens on the port this server's settings give now; a listener on another port is
        /// closed first.
        /// </summary>
        public void StartListener()
        {
            int port = 0;
            Server server = remoteAdapter.DataStore.FindEntityByID<Server>(remoteAdapter.ServerID);
            if (server != null)
            {
                using (ServerSettingsManager settingsMgr = new ServerSettingsManager(remoteAdapter.DataStore, server))
                {
                    port = settingsMgr.InteropServer_ExternalPort;
                }
            }

            lock (objLock)
            {
                if (listener != null)
                {
                    if (((IPEndPoint)listener.LocalEndpoint).Port == port)
                        return;
                    StopListener();
                }

                if (port <= 0)
                {
                    LogWriter.ErrorWrite("IMSP listener not started: no external port is set for this server.");
                    return;
                }

                listener = new TcpListener(IPAddress.Any, port);
                listener.Start();
                listener.BeginAcceptSocket(new AsyncCallback(AcceptCallback), listener);
                LogWriter.InfoWrite("IMSP listener started on port {0}.", port);
            }
        }

        private void StopListener()
        {
            lock (objLock)
            {
                if (listener == null)
                    return;

                listener.Stop();
                listener = null;
            }
        }

        private void AcceptCallback(IAsyncResult ar)
        {
            TcpListener current = (TcpListener)ar.AsyncState;
            Socket socket;
            try
            {
                socket = current.EndAcceptSocket(ar);
            }
            catch (ObjectDisposedException)
            {
                // The listener was stopped.
                return;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("IMSP accept failed. The error is {0}", ex);
                return;
            }

            try
            {
                current.BeginAcceptSocket(new AsyncCallback(AcceptCallback), current);
            }
            catch (Exception)
            {
                // Stopped between the two calls.
            }

            try
            {
                IMSPProtocol protocol = new IMSPProtocol();
                protocol.RemoteAdapter = remoteAdapter;
                protocol.WatchdogAdapter = watchdogAdapter;
                protocol.EndPoint = (IPEndPoint)socket.RemoteEndPoint;

                Guid sessionID = Guid.NewGuid();
                protocol.Start(sessionID);

                SimpleTcpTransporter transporter = new SimpleTcpTransporter(protocol);
                SessionInfo info = new SessionInfo(sessionID, socket, protocol);
                SessionManager.Add(info);
                LogWriter.InfoWrite("Session# {0} accepted from {1}.", sessionID, socket.RemoteEndPoint);

                transporter.Run(info);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("IMSP session start failed. The error is {0}", ex);
                socket.Close();
            }
        }

        /// <summary>
        /// Stops listening and closes every open session.
        /// </summary>
        public void Dispose()
        {
            StopListener();
            foreach (SessionInfo info in SessionManager.GetSessions())
            {
                SessionManager.Remove(info);
            }
        }
    }
}
