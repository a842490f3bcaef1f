using System;
using System.Runtime.Remoting;

using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;

///////////////////////////////////////////////////////////////////////////////

namespace Teldalia.Servers.MediaControlServer.Services
{
  public partial class BranelorServiceManager
  {
    /// <summary>
    /// Undoes StartGatewayServices: stops registering with the servers, takes the gateway-only
    /// remote services (event, security, video) off the channel, stops the scheduler and the
    /// event and video services. The basic services (data, captain, watcher) stay up, so a
    /// standby server keeps serving them and StartGatewayServices can run again later.
    /// </summary>
    internal void StopGatewayServices()
    {
      if (!IsGatewayServicesStarted)
      {
        return;
      }

      IsGatewayServicesStarted = false;

      try
      {
        branelorCaptain.StopRegisterWithServers();

        if (objrefEvent != null)
        {
          RemotingServices.Disconnect(eventService);
          objrefEvent = null;
        }

        if (objrefSecurity != null)
        {
          RemotingServices.Disconnect(securityService);
          objrefSecurity = null;
        }

        if (objrefLiveStreaming != null)
        {
          RemotingServices.Disconnect(videoService);
          objrefLiveStreaming = null;
        }

        Scheduler.Stop();

        if (videoService != null)
        {
          videoService.Uninitialize();
        }

        if (eventService != null)
        {
          eventService.Uninitialize();
        }

        LogWriter.WriteLogEntry("Gateway services stopped.");
      }
      catch (Exception e)
      {
        LogWriter.WriteLogEntry("Error stopping gateway services.", e);
      }
    }
  }
}
