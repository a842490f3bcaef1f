// Stand-in for Interop.NetFwTypeLib, the interop assembly of the Windows Firewall COM library
// (HNetCfg). Only the members that Teldalia.Servers.Common's Security/Firewall.cs calls; the manager keeps the
// applications and ports it is given in memory.
using System.Collections.Generic;

namespace NetFwTypeLib
{
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0,
        NET_FW_SCOPE_LOCAL_SUBNET = 1,
        NET_FW_SCOPE_CUSTOM = 2
    }

    public enum NET_FW_IP_VERSION_
    {
        NET_FW_IP_VERSION_V4 = 0,
        NET_FW_IP_VERSION_V6 = 1,
        NET_FW_IP_VERSION_ANY = 2
    }

    public enum NET_FW_IP_PROTOCOL_
    {
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 17
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        bool Enabled { get; set; }
    }

    public interface INetFwOpenPort
    {
        string Name { get; set; }
        int Port { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
    }

    public interface INetFwAuthorizedApplications
    {
        void Add(INetFwAuthorizedApplication app);
    }

    public interface INetFwOpenPorts
    {
        void Add(INetFwOpenPort port);
    }

    public interface INetFwProfile
    {
        INetFwAuthorizedApplications AuthorizedApplications { get; }
        INetFwOpenPorts GloballyOpenPorts { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    /// <summary>An application allowed through the firewall.</summary>
    public class NetFwAuthorizedApplication : INetFwAuthorizedApplication
    {
        public string Name { get; set; }
        public string ProcessImageFileName { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public NET_FW_IP_VERSION_ IpVersion { get; set; }
        public bool Enabled { get; set; }
    }

    /// <summary>A port opened in the firewall.</summary>
    public class NetFwOpenPort : INetFwOpenPort
    {
        public string Name { get; set; }
        public int Port { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        public NET_FW_IP_VERSION_ IpVersion { get; set; }
    }

    /// <summary>The firewall manager: one profile whose lists keep what is added, keyed by
    /// image path and by port as the firewall does.</summary>
    public class NetFwMgr : INetFwMgr, INetFwPolicy, INetFwProfile, INetFwAuthorizedApplications, INetFwOpenPorts
    {
        private readonly Dictionary<string, INetFwAuthorizedApplication> apps = new Dictionary<string, INetFwAuthorizedApplication>();
        private readonly Dictionary<string, INetFwOpenPort> ports = new Dictionary<string, INetFwOpenPort>();

        public INetFwPolicy LocalPolicy { get { return this; } }
        public INetFwProfile CurrentProfile { get { return this; } }
        public INetFwAuthorizedApplications AuthorizedApplications { get { return this; } }
        public INetFwOpenPorts GloballyOpenPorts { get { return this; } }

        void INetFwAuthorizedApplications.Add(INetFwAuthorizedApplication app)
        {
            lock (apps) apps[app.ProcessImageFileName] = app;
        }

        void INetFwOpenPorts.Add(INetFwOpenPort port)
        {
            lock (ports) ports[port.Protocol + ":" + port.Port] = port;
        }
    }
}
