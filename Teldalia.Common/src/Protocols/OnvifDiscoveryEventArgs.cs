/*
 * Event arguments that carry one NetworkDeviceInformation instance to handlers; it is given at
 * construction and exposed through a getter with no setter.
 */
using System;
using Teldalia.Common.IPFinder;

namespace Teldalia.Common.Protocols
{
    public class OnvifDiscoveryEventArgs : EventArgs
    {
        private NetworkDeviceInformation _info;

        public OnvifDiscoveryEventArgs(NetworkDeviceInformation info)
        {
            _info = info;
        }

        public NetworkDeviceInformation DeviceInformation
        {
            get { return _info; }
        }
    }
}
