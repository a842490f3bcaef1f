/*
 * Static front over one shared LPRClientMoudle. CreateMoudle must run first: until it does,
 * Connect returns false, Disconnect and SendData do nothing, and Connected is false. Data received
 * by the module is passed on through the static ReceiveEvent, with the byte array as the sender.
 */
using System;
using System.Runtime.Remoting.Messaging;

namespace Teldalia.Common.Protocols.SmartCenter.Recognition
{
    public class LPRClient
    {
        private static LPRClientMoudle _lprClientModule = null;

        /// <summary>
        /// Calling this again first unhooks and disconnects the previous module, so only one module
        /// at a time feeds the static event.
        /// </summary>
        public static LPRClientMoudle CreateMoudle()
        {
            if (_lprClientModule != null)
            {
                _lprClientModule.ReceiveEvent -= new EventHandler(LPRClientModule_ReceiveEvent);
                _lprClientModule.Disconnect();
            }
            _lprClientModule = new LPRClientMoudle();
            _lprClientModule.ReceiveEvent += new EventHandler(LPRClientModule_ReceiveEvent);
            return _lprClientModule;
        }

        /// <summary>
        /// The module raises its event with the received bytes as sender, and that object is
        /// forwarded unchanged.
        /// </summary>
        private static void LPRClientModule_ReceiveEvent(object sender, EventArgs e)
        {
            if (ReceiveEvent != null)
                OnReceiveEvent(sender);
        }

        public static bool Connect(string address, int port)
        {
            if (_lprClientModule != null)
                return _lprClientModule.ConnectToServer(address, port);
            return false;
        }

        public static void Disconnect()
        {
            if (_lprClientModule != null)
                _lprClientModule.Disconnect();
        }

        public static void SendData(byte[] sendData)
        {
            if (_lprClientModule != null)
                _lprClientModule.Send(sendData);
        }

        public static bool Connected
        {
            get { return _lprClientModule != null && _lprClientModule.Connected; }
        }

        public static event EventHandler ReceiveEvent = null;
        private static void OnReceiveEvent(object byteData)
        {
            if (ReceiveEvent != null)
                ReceiveEvent(byteData, EventArgs.Empty);
        }
    }
}
