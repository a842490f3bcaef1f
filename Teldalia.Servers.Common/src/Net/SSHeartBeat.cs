using System;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Servers.Common.Net
{
    public class SSHeartBeat
	{
		public SSHeartBeat(SortedBindingList<StorageServer> Servers)
		{
            _servers = Servers;

            new Thread(StartHeartBeat) { IsBackground = true }.Start();
		}

        private SortedBindingList<StorageServer> _servers;

        /// <summary>
        /// Every five minutes on its own background thread, one lookup per storage server. Any
        /// exception from an unconnected server is swallowed so the rest are still tried.
        /// </summary>
        private void StartHeartBeat()
        {
            while (true)
            {
                foreach (StorageServer ss in _servers)
                {
                    try
                    {
                        SSTracker.FindServerUri(ss.ServerID);
                    }
                    catch { }
                }

                Thread.Sleep(TimeSpan.FromMinutes(5));
            }
        }
    }
}
