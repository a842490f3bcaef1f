using System;
using System.Runtime.Remoting;
using Belikov.GenuineChannels.GenuineTcp;
using Teldalia.Common.Generic;

namespace Teldalia.InteropServer.Services
{
    /// <summary>
    /// Remoted services that the Interop Server itself provides on its server channel (8746):
    /// CaptainService.rem for the Media Control Server and Watcher.rem for the watchdog.
    /// </summary>
    public class LocalServiceManager : IDisposable
    {
        private const string SERVER_CHANNEL_NAME = "InteropServer";
        private const int SERVER_CHANNEL_PORT = 8746;

        private ServerCaptainService captainService = new ServerCaptainService();
        private ServerMonitorProxy monitorProxy = new ServerMonitorProxy();
        private GenuineTcpChannel channel = null;
        private bool isStarted = false;

        public LocalServiceManager()
        {
            RegisterChannel();
        }

        public ServerCaptainService CaptainService
        {
            get { return captainService; }
        }

        public ServerMonitorProxy MonitorProxy
        {
            get { return monitorProxy; }
        }

        private void RegisterChannel()
        {
            try
            {
                channel = Remoting.RegisterServerChannel(SERVER_CHANNEL_PORT,
                    SERVER_CHANNEL_NAME,
                    RemotingChannelType.TCP) as GenuineTcpChannel;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "FAILED to Register Server Channels! the error is {0}", ex);
            }
        }

        private void UnregisterChannel()
        {
            if (channel == null)
                return;

            try
            {
                Remoting.UnregisterChannel(channel);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Can't unregister channel. the error is {0}", ex);
            }
            channel = null;
        }

        public void StartServices()
        {
            if (isStarted)
                return;

            RemotingServices.Marshal(captainService, "CaptainService.rem");
            RemotingServices.Marshal(monitorProxy, "Watcher.rem");

            isStarted = true;
            LogWriter.InfoWrite(GetType(), "Local services started");
        }

        public void StopServices()
        {
            if (!isStarted)
                return;

            RemotingServices.Disconnect(captainService);
            RemotingServices.Disconnect(monitorProxy);
            isStarted = false;
            LogWriter.InfoWrite(GetType(), "Local services stopped");
        }

        public void Dispose()
        {
            StopServices();
            UnregisterChannel();
        }
    }
}
