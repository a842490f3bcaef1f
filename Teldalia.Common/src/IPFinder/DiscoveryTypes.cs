using System;

namespace Teldalia.Common.IPFinder
{
    /// <summary>
    /// Ways network devices are discovered; several may be combined.
    /// </summary>
    [Flags]
    public enum DiscoveryMethod
    {
        None = 0,
        IPFinder = 1,
        Win4Net = 2,
        Onvif = 4
    }

    public delegate void FindDeviceEventHandler(object sender, FindDeviceEventArgs e);
}
