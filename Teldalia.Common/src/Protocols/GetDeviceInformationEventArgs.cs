/*
 * Carries a device's IP address and port as event data; the address may be given as an IPAddress
 * or as text that is parsed at construction.
 */
using System;
using System.Net;

namespace Teldalia.Common.Protocols
{
    public class GetDeviceInformationEventArgs : EventArgs
    {
        private IPAddress _deviceIP;
        private int _devicePort;
        public GetDeviceInformationEventArgs(IPAddress deviceIP, int devicePort)
        {
            _deviceIP = deviceIP;
            _devicePort = devicePort;
        }
        public GetDeviceInformationEventArgs(string deviceIP, int devicePort)
        {
            // IPAddress.Parse throws on null or malformed text, so a bad address fails here, not
            // when it is later read.
            _deviceIP = IPAddress.Parse(deviceIP);
            _devicePort = devicePort;
        }

        public IPAddress DeivceIP
        {
            get
            {
                return _deviceIP;
            }
        }

        public int DevicePort
        {
            get
            {
                return _devicePort;
            }
        }
    }
}
