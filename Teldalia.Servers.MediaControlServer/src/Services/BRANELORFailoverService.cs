/*
 * Answers remote liveness and version queries for a media control server over .NET Remoting.
 * IsAlive always returns true, so any caller that reaches this object learns the host is up.
 */
using System;

using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Common.Entities;

///////////////////////////////////////////////////////////////////////////////

namespace Teldalia.Servers.MediaControlServer.Services
{
  public class BRANELORFailoverService : MarshalByRefObject, IMCSFailoverService, IServerConnectionService, IRemoteService
  {
    /// <summary>
    /// Reported to callers by GetVersion.
    /// </summary>
    private const double SERVICE_VERSION = 1.0d;
    
    public BRANELORFailoverService()
    {
    }

    public bool IsAlive()
    {
      return true;
    }

    public void RegisterGatewayBRANELOR(Server branelorServerRecord, Server remoteServer, string securityKey)
    {
    }

    public double GetVersion()
    {
      return SERVICE_VERSION;
    }
  }
}
