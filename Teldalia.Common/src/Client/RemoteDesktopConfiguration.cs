/*
 * A serializable holder for a list of RemoteDesktopServerInfo entries; the list stays null until
 * it is assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Client
{
    [Serializable]
    public class RemoteDesktopConfiguration
    {
        public RemoteDesktopConfiguration() { }

        public List<RemoteDesktopServerInfo> RemoteDesktopServerInfos { get; set; }

    }

}
