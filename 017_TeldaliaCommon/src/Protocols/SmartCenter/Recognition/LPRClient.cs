using System;
using System.Runtime.Remoting.Messaging;

namespace Teldalia.Common.Protocols.SmartCenter.Recognition
{
    /// <summary>
    /// A static wrapper over a single module instance shared by the whole process.
    /// </summary>
    public class LPRClient
    {
        private static LPRClientMoudle _LPRClientMoudle = null;

        /// <summary>
        /// The old module is unsubscribed before it is disconnected, so nothing it still receives
        /// reaches ReceiveEvent. The new module is returned unconnected.
        /// </summary>
        public static LPRClientMoudle CreateMoudle()
        {
            if (_LPRClientMoudle != null)
            {
                _LPRClientMoudle.ReceiveEvent -= new EventHandler(_LPRClientMoudle_ReceiveEvent);
                _LPRClientMoudle.Disconnect();
            }
            _LPRClientMoudle = new LPRClientMoudle();
            _LPRClientMoudle.ReceiveEvent += new EventHandler(_LPRClientMoudle_ReceiveEvent);
            return _LPRClientMoudle;
        }

        /// <summary>
        /// Passes the received buffer on as the sender of the static event.
        /// </summary>
        private static void _LPRClientMoudle_ReceiveEvent(object sender, EventArgs e)
        {
            if (ReceiveEvent != null)
                OnReceiveEvent(sender);
        }

        /// <summary>
        /// Returns false when CreateMoudle has not been called yet.
        /// </summary>
        public static bool Connect(string address, int port)
        {
            if (_LPRClientMoudle != null)
                return _LPRClientMoudle.ConnectToServer(address, port);
            return false;
        }

        public static void Disconnect()
        {
            if (_LPRClientMoudle != null)
                _LPRClientMoudle.Disconnect();
        }

        public static void SendData(byte[] sendData)
        {
            if (_LPRClientMoudle != null)
                _LPRClientMoudle.Send(sendData);
        }

        public static bool Connected
        {
            get { return _LPRClientMoudle != null && _LPRClientMoudle.Connected; }
        }

        public static event EventHandler ReceiveEvent = null;
        /// <summary>
        /// The sender argument carries the received byte array.
        /// </summary>
        private static void OnReceiveEvent(object byteData)
        {
            if (ReceiveEvent != null)
                ReceiveEvent(byteData, EventArgs.Empty);
        }
    }
}
