using System;
using System.Net.NetworkInformation;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// A system key of a server, made from one of its network adapters, with the adapter it came
    /// from.
    /// </summary>
    [Serializable]
    public class SystemKeyItem
    {
        public SystemKeyItem(string systemKey, NetworkInterface adapter)
        {
            SystemKey = systemKey;
            AdapterDescription = adapter != null ? adapter.Description : string.Empty;
        }

        public string SystemKey { get; private set; }

        public string AdapterDescription { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(AdapterDescription) ? SystemKey : string.Format("{0} ({1})", SystemKey, AdapterDescription);
        }
    }
}
