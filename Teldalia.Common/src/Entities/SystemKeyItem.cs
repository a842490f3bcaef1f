using System;
using System.Net.NetworkInformation;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// One system key of a server: the key the licence library makes from the physical address of
    /// a network adapter, with the adapter it came from. Only the adapter's name and description
    /// are kept, so the item can travel to the clients that pick the key of a licence.
    /// </summary>
    [Serializable]
    public class SystemKeyItem : ICloneable
    {
        public SystemKeyItem(string systemKey, NetworkInterface adapter)
        {
            SystemKey = systemKey;
            if (adapter != null)
            {
                AdapterName = adapter.Name;
                AdapterDescription = adapter.Description;
            }
        }

        public string SystemKey { get; private set; }

        public string AdapterName { get; private set; }

        public string AdapterDescription { get; private set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", AdapterDescription, SystemKey);
        }
    }
}
