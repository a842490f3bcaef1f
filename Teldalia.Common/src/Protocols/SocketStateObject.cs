/*
 * Per-socket receive state: a socket, a fixed 20480-byte buffer, a count of bytes already held,
 * and a free-form tag. FreeLength is derived as the buffer size minus DataLength; for example,
 * 20480 minus 5000 gives 15480. Nothing here keeps DataLength within 0 to 20480, so the caller
 * must.
 */
using System.Net.Sockets;

namespace Teldalia.Common.Protocols
{
    public class SocketStateObject
    {
        private Socket _socket;
        private byte[] _buffer = new byte[20480];
        private int _dataLength;
        private object _tag;

        public SocketStateObject(Socket sock)
        {
            _socket = sock;
        }

        public byte[] Buffer
        {
            get { return _buffer; }
        }

        public int BufferLength
        {
            get { return _buffer.Length; }
        }

        public Socket Socket
        {
            get { return _socket; }
        }

        public int DataLength
        {
            get { return _dataLength; }
            set { _dataLength = value; }
        }

        public int FreeLength
        {
            get { return BufferLength - DataLength; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
