/*
 * Event argument types that carry fixed values from the code that raises an event to its handlers.
 * Values are set once in a constructor and exposed only through getters: session identifiers, an
 * untyped command with its parameter, and a byte buffer to send with a size and a disconnect flag.
 */
using System;

using Teldalia.InteropServer.Data;
using Teldalia.InteropServer.Services;


namespace Teldalia.InteropServer.Interfaces
{
    /// <summary>
    /// The constructor takes masterID and sessionType, and exposes them as ParentSessionID and
    /// SessionName.
    /// </summary>
    public class SessionChangeEventArgs : EventArgs
    {
        private string parentSessionID;
        private string sessionName;
        private int streamSessionID;

        public SessionChangeEventArgs(string masterID, string sessionType, int streamID)
        {
            parentSessionID = masterID;
            sessionName     = sessionType;
            streamSessionID = streamID;
        }

        public string ParentSessionID
        {
            get { return parentSessionID; }
        }

        public string SessionName
        {
            get { return sessionName; }
        }

        public int StreamSessionID
        {
            get { return streamSessionID; }
        }
    }

    /// <summary>
    /// Both values are held as object, so handlers must cast them to the types they expect.
    /// </summary>
    public class ServerCommandEventArgs : EventArgs
    {
        private object serverCommand;
        private object commandParam;

        public ServerCommandEventArgs(object command, object param)
        {
            serverCommand = command;
            commandParam = param;
        }

        public object Command
        {
            get { return serverCommand; }
        }

        public object Param
        {
            get { return commandParam; }
        }
    }

    /// <summary>
    /// Size is stored apart from the buffer, so handlers are given the byte count to send
    /// separately from the array.
    /// </summary>
    public class DataSendEventArgs : EventArgs
    {
        private byte[] sendBuffer;
        private int sendSize;
        private bool afterDisconnect;

        /// <summary>
        /// AfterDisconnect defaults to false.
        /// </summary>
        public DataSendEventArgs(byte[] buf, int size) : this(buf, size, false)
        {
        }

        public DataSendEventArgs(byte[] buf, int size, bool disconnect)
        {
            sendBuffer = buf;
            sendSize = size;
            afterDisconnect = disconnect;
        }

        public byte[] Buffer
        {
            get { return sendBuffer; }
        }

        public int Size
        {
            get { return sendSize; }
        }

        public bool AfterDisconnect
        {
            get { return afterDisconnect; }
        }
    }
}
