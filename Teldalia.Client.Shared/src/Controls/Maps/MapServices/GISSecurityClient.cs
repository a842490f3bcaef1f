/*
 * Wraps one connected socket for a GISSecurityServerManager under a client ID. It keeps one
 * asynchronous receive posted, hands each received buffer to the manager's ReceiveMsg, and sends
 * raw bytes or encoded strings asynchronously. A zero-length receive or send, or a socket error,
 * ends in Disconnect. Disconnect closes the socket and asks the manager to remove the ID.
 */
using System;
using System.Text;
using System.Net.Sockets;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.Maps.MapServices
{
    public class GISSecurityClient
    {
        private Socket _clientSocket;
        /// <summary>
        /// Disconnect sets this to null, and ReceiveCallBack uses that to stop working after the
        /// connection is gone.
        /// </summary>
        private GISSecurityServerManager _serverManager;

        private string _clientID = "";

        public GISSecurityClient(Socket soc, String id, GISSecurityServerManager serverManager)
        {
            this._clientSocket = soc;
            this._serverManager = serverManager;
            this._clientID = id;
            // Only one receive is posted here. ReceiveCallBack re-arms it after each packet is
            // handed to the manager.
            this.Receive();
        }

        private void Receive()
        {
            try
            {
                // Each receive gets a new 4096-byte array, passed as the async state so the
                // callback reads the same array the data was written into.
                byte[] m_data = new byte[4096];
                this._clientSocket.BeginReceive(m_data, 0, 4096, SocketFlags.None, new AsyncCallback(this.ReceiveCallBack), m_data);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void ReceiveCallBack(IAsyncResult ar)
        {
            // A receive that completes after Disconnect finds the manager cleared and returns
            // without touching the closed socket.
            if (_serverManager == null)
            {
                return;
            }

            try
            {
                byte[] data = (byte[])ar.AsyncState;
                int iLen = this._clientSocket.EndReceive(ar);
                // Zero bytes read means the remote side closed the connection, so the client
                // disconnects instead of posting another receive.
                if (iLen == 0)
                {
                    this.Disconnect();
                    return;
                }
                this._serverManager.ReceiveMsg(_clientID, data);
                // The receive is re-posted only if Disconnect has not cleared the socket in the
                // meantime.
                if (this._clientSocket != null)
                {
                    this.Receive();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                this.Disconnect();
            }
        }

        private void SendCallBack(IAsyncResult ar)
        {
            try
            {
                int iSend = this._clientSocket.EndSend(ar);
                // A send that completes with zero bytes is treated as a lost connection.
                if (iSend == 0)
                {
                    this.Disconnect();
                }
            }
            catch
            {
                Disconnect();
            }
        }

        public void ClientSendData(byte[] bytePSendData)
        {
            try
            {
                this._clientSocket.BeginSend(bytePSendData, 0, bytePSendData.Length, SocketFlags.None, new AsyncCallback(SendCallBack), bytePSendData);
            }
            catch
            {
                this.Disconnect();
            }
        }

        public void ClientSend(string msg)
        {
            try
            {
                // Encoding.Default is the system's ANSI code page on .NET Framework, so the
                // receiver has to decode with the same code page.
                Encoding encoding = Encoding.Default;
                byte[] data = encoding.GetBytes(msg);
                this._clientSocket.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(this.SendCallBack), data);
            }
            catch
            {
                Disconnect();
            }
        }

        public void Disconnect()
        {
            try
            {
                // Because the socket is set to null, a second call does nothing, so RemoveUser
                // runs at most once for this client ID.
                if (this._clientSocket != null)
                {
                    this._clientSocket.Close();
                    this._clientSocket = null;
                    this._serverManager.RemoveUser(this._clientID);
                    this._serverManager = null;
                }
            }
            catch
            {
            }
        }
    }
}
