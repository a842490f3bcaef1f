/*
 * Static lookup helpers that map a service type to its remoting endpoint, its executable path, a
 * fixed identifier string and its names. GetServiceAppName and GetServiceName both start from
 * GetServiceExecutablePath. A type with no path therefore gets empty results from all three.
 */
using System;
using System.IO;
using System.ServiceProcess;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using System.Net.Sockets;

namespace Teldalia.Common.Watchdog
{
    public class WatchdogUtil
    {

        /// <summary>
        /// Every branch, the default included, returns "localhost". Unlisted types fall back to the
        /// media control port with the bare "gtcp" prefix.
        /// </summary>
        public static void GetProcessRemotingInfo(WatchableServiceType process, out string address, out int port, out string channelPrefix)
        {
            //For future implementations, the logic for this method should handle modified ports that were set
            //local and remote.  For now, we will hardcode the default values for port numbers.  For port state messages,
            //establish a new TCP listener (watchdog service) that picks and handles a new message 
            switch (process)
            {
                case WatchableServiceType.MediaControlServer:
                    port = Interfaces.KnownServiceNames.BRANELORPort;
                    address = "localhost";
                    channelPrefix = "gtcpBRANELOR";
                    break;
                case WatchableServiceType.StorageServer:
                    port = Interfaces.KnownServiceNames.SSPort;
                    address = "localhost";
                    channelPrefix = "gtcpSS";
                    break;
                case WatchableServiceType.InteropServer:         
                    port = Interfaces.KnownServiceNames.InteropServerPort;
                    address = "localhost";
                    channelPrefix = "gtcpIS";
                    break;
                default:
                    port = Interfaces.KnownServiceNames.BRANELORPort;
                    address = "localhost";
                    channelPrefix = "gtcp";
                    break;
            }
        }

        public static WatchableServiceType GetServiceTypeForServer(ServerType serverType)
        {
            switch (serverType)
            {
                case ServerType.StorageServer:
                    return WatchableServiceType.StorageServer;
                case ServerType.MediaControlServer:
                    return WatchableServiceType.MediaControlServer;
                case ServerType.InteropServer:
                    return WatchableServiceType.InteropServer;
                // Any unmatched server type maps to MediaControlServer.
                default:
                    return WatchableServiceType.MediaControlServer;
            }
        }

        public static String GetServiceExecutablePath(WatchableServiceType serviceType)
        {
            switch (serviceType)
            {
                case WatchableServiceType.MediaControlServer:
                    return GlobalProperties.MediaControlServerPath;
                case WatchableServiceType.StorageServer:
                    return GlobalProperties.StorageServerPath;
                case WatchableServiceType.InteropServer:
                    return GlobalProperties.InteropServerPath;
                case WatchableServiceType.LPRServer:
                    return GlobalProperties.LPRServerPath;
                // Unlisted types return an empty string, which the name helpers below pass on as
                // an empty result.
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Only two service types have an identifier string; all others return empty.
        /// </summary>
        public static String GetServiceAppGuid(WatchableServiceType serviceType)
        {
            switch (serviceType)
            {
                case WatchableServiceType.MediaControlServer:
                    return "56AEEBE4-2AB8-403f-96CF-9262CF306EA5";
                case WatchableServiceType.StorageServer:
                    return "67AEEBE4-2AB8-403f-96CF-9262CF306EA5";
                default:
                    return String.Empty;
            }
        }

        public static String GetServiceAppName(WatchableServiceType serviceType)
        {
            // Path.GetFileNameWithoutExtension returns an empty string for an empty path, so
            // unlisted types yield empty here.
            string filePath = GetServiceExecutablePath(serviceType);
            return Path.GetFileNameWithoutExtension(filePath);
        }

        public static string GetServiceName(WatchableServiceType serviceType)
        {
            string filePath = GetServiceExecutablePath(serviceType);
            // The file name is split off at the last backslash only; a path without a backslash
            // returns empty instead of doing a lookup.
            int slash = filePath.LastIndexOf('\\');
            if (slash < 0)
            {
                return String.Empty;
            }

            // The lookup key keeps its extension; a path ending in "\Srv\Media.exe" passes
            // "Media.exe".
            string fileName = filePath.Substring(slash + 1);
            return GlobalProperties.GetServiceNameByFileName(fileName);
        }
    }
}
