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

            StartHeartBeat();
		}

        private SortedBindingList<StorageServer> _servers;

        /// <summary>
        /// One lookup per storage server. Any exception from an unconnected server is swallowed so
        /// the rest are still tried.
        /// </summary>
        private void StartHeartBeat()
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
