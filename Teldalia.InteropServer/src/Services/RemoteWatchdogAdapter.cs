using System;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;

namespace Teldalia.InteropServer.Services
{
    /// <summary>
    /// Connection to the watchdog (WatchdogMonitor.rem) of the Media Control Server's machine, which
    /// gathers the health data of every server.
    /// </summary>
    public class RemoteWatchdogAdapter : IDisposable
    {
        private object objLock = new object();
        private IWatchdogMonitor watchdogMonitor;
        private RemotingInfo remotingInfo;
        private string address;
        private int port;

        public string Address
        {
            get { return address; }
        }

        public bool IsConnected
        {
            get { return watchdogMonitor != null; }
        }

        /// <summary>
        /// Null while not connected.
        /// </summary>
        public IWatchdogMonitor WatchdogMonitor
        {
            get { return watchdogMonitor; }
        }

        public void Connect(string address, int port)
        {
            lock (objLock)
            {
                if (watchdogMonitor != null)
                    return;

                this.address = address;
                this.port = port;
                try
                {
                    watchdogMonitor = Remoting.ActivateRemotedService<IWatchdogMonitor>(address, port, "WatchdogMonitor.rem", out remotingInfo);
                    LogWriter.InfoWrite(GetType(), "Watchdog connected ({0}:{1}).", address, port);
                }
                catch (Exception ex)
                {
                    // The watchdog is optional: the server runs on without it and connects again on
                    // the next registration.
                    watchdogMonitor = null;
                    LogWriter.ErrorWrite(GetType(), "Can't connect watchdog ({0}:{1}). the error is {2}", address, port, ex.Message);
                }
            }
        }

        public void Disconnect()
        {
            lock (objLock)
            {
                if (watchdogMonitor == null)
                    return;

                try
                {
                    if (remotingInfo != null)
                    {
                        Remoting.DisconnectService(ref remotingInfo, new Exception("Manual disconnect"));
                    }
                }
                catch
                {
                }
                remotingInfo = null;
                watchdogMonitor = null;
            }
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
