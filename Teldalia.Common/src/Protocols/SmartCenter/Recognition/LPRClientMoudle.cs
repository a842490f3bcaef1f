/*
 * TCP client that connects with a blocking call and then reads through a chain of asynchronous
 * receives into one 4096-byte buffer. Each completed receive copies the bytes read and raises
 * ReceiveEvent with that copy as the sender. Only after that does it post the next receive, so one
 * receive is outstanding at a time and handlers run on the callback's thread. Disconnect closes
 * the socket and nulls the field; the callback checks that field first.
 */
using System;
using System.Net.Sockets;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Protocols.SmartCenter.Recognition
{
    public class LPRClientMoudle
    {
        private Socket _clientSocket;
        //데이터 크기 4K
        private byte[] byteReceiveMsg = new byte[4096];

        public bool Connected
        {
            get
            {
                if (_clientSocket == null)
                    return false;
                return _clientSocket.Connected;
            }
        }

        public LPRClientMoudle()
        {
        }

        /// <summary>
        /// Receive callback. The state is the shared byteReceiveMsg array; handlers get a copy of
        /// only the bytes this receive read into it.
        /// </summary>
        private void CallBack_ReceiveMsg(IAsyncResult ar)
        {
            // After Disconnect the pending receive still completes. The field is null by then, so
            // the callback stops here.
            if (_clientSocket == null)
                return;

            byte[] receiveData = (byte[])ar.AsyncState;
            int nSize = 0;
            try
            {
                // Example: a 10-byte arrival gives nSize 10 and a 10-byte copy. A read of 0, which
                // the socket returns when the peer closes, raises nothing and posts no receive, so
                // the loop ends while the socket stays open.
                nSize = _clientSocket.EndReceive(ar);

                if (nSize > 0)
                {
                    try
                    {
                        // Handlers run before the next receive is posted and get their own copy of
                        // the bytes read, so the next receive does not overwrite what they keep.
                        byte[] data = new byte[nSize];
                        Buffer.BlockCopy(receiveData, 0, data, 0, nSize);
                        OnReceiveEvent(data);

                        if (_clientSocket != null)
                            _clientSocket.BeginReceive(byteReceiveMsg, 0, byteReceiveMsg.Length, SocketFlags.None, new AsyncCallback(CallBack_ReceiveMsg), byteReceiveMsg);
                    }
                    catch (Exception ex)
                    {
                        // A throwing handler or a failed repost is logged. The loop then ends
                        // without disconnecting.
                        LogWriter.WriteLogEntry(ex);
                    }

                }

            }
            catch (Exception ex)
            {
                // A failed EndReceive is logged and the socket is closed, so Connected then reads
                // false.
                LogWriter.WriteLogEntry(ex);

                Disconnect();
            }
        }

        public bool ConnectToServer(string ipaddress, int port)
        {
            bool bRetVal = true;

            // Each call puts a fresh socket in the field.
            _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                _clientSocket.Connect(ipaddress, port);

                // Posts the first receive; from here the callback keeps reposting.
                _clientSocket.BeginReceive(byteReceiveMsg, 0, byteReceiveMsg.Length, SocketFlags.None, new AsyncCallback(CallBack_ReceiveMsg), byteReceiveMsg);

                if (!_clientSocket.Connected)
                {
                    _clientSocket.Close();
                    _clientSocket = null;
                    bRetVal = false;
                }

            }
            catch (Exception ex)
            {
                // On a failed connect the socket is closed and nulled and false is returned.
                LogWriter.WriteLogEntry(ex);

                if (_clientSocket.Connected)
                    _clientSocket.Disconnect(true);
                _clientSocket.Close();
                _clientSocket = null;
                bRetVal = false;
            }

            return bRetVal;
        }

        public void Send(byte[] bytePSendData)
        {
            // When not connected, nothing is sent and nothing is reported. A send error on a
            // connected socket reaches the caller.
            if (_clientSocket == null || !_clientSocket.Connected)
                return;

            _clientSocket.Send(bytePSendData);
        }

        public void Disconnect()
        {
            try
            {
                if (_clientSocket != null)
                {
                    if (_clientSocket.Connected)
                        _clientSocket.Disconnect(false);

                    _clientSocket.Close();
                    _clientSocket = null;
                }

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        public event EventHandler ReceiveEvent;
        /// <summary>
        /// Handlers must cast sender to byte[]; the EventArgs carry nothing.
        /// </summary>
        private void OnReceiveEvent(byte[] bytePSendData)
        {
            if (ReceiveEvent != null)
                ReceiveEvent(bytePSendData, EventArgs.Empty);
        }
    }
}
