/*
 * Holds the constants that client and server code share to reach each other: TCP port numbers,
 * GenuineTCP URI prefixes and local addresses, remoting object URIs, a credential provider name
 * with login values, and the multicast group and ports for event broadcast. Every member is a
 * compile-time const, so its value is copied into each assembly that references it, and a change
 * needs those assemblies rebuilt.
 */
namespace Teldalia.Common.Interfaces
{
    public class KnownServiceNames
    {
        #region Ports
        public const int BRANELORPort = 8738;
        public const int BRANELORFailoverPort = 8798;
        public const int SSPort = 8734;
        public const int WatchdogPort = 8735;
        public const int ExportPort = 8736;
        public const int MetadataPort = 8739;
        public const int SSTCPLivePort = 7000;
        public const int SSTCPPlaybackPort = 7001;
        public const int EmergencyClientPort = 8745;
        public const int InteropServerPort = 8746;
        public const int InteropServerExternalPort = 8747;
        public const int LPRServerPort = 8750;

        //GenuineTCP
        public const string BRANELORPrefix            = "gtcpBRANELOR";
        /// <summary>
        /// Each prefix here is "gtcp" followed by the matching local address below, for example
        /// gtcpSS and SS; InteropServerPrefix has no local-address counterpart.
        /// </summary>
        public const string SSPrefix            = "gtcpSS";
        public const string WatchdogPrefix      = "gtcpWD";
        public const string BRANELORFailoverPrefix   = "gtcpMCF";

        // Local Address
        public const string BRANELORLocalAddress          = "BRANELOR";
        public const string SSLocalAddress              = "SS";
        public const string WatchdogLocalAddress        = "WD";
        public const string BRANELORFailoverAddress          = "MCF";
        public const string InteropServerPrefix = "gtcpIS";
        #endregion

        #region Remote objects
        /// <summary>
        /// Each object URI ends in .rem, the usual .NET Remoting extension for well-known objects.
        /// </summary>
        public const string Captain                     = "CaptainService.rem";
        public const string DataService                 = "DataService.rem";
        public const string SecurityService             = "SecurityService.rem";
        public const string BranelorEventService             = "BranelorEventService.rem";
        public const string RemoteEventReporter         = "RemoteEventReporter.rem";
        public const string WatchdogGateway             = "WatchdogGateway.rem";
        public const string WatchdogMonitor             = "WatchdogMonitor.rem";
        public const string GatewayMonitor              = "GatewayMonitor.rem";
        public const string MonitorProxy                = "Watcher.rem";
        public const string BRANELORVideoService             = "BRANELORVideoService.rem";
        public const string SSVideoService              = "SSVideoService.rem";
        public const string SSActionHandler             = "SSActionHandler.rem";
        public const string SSEventService              = "SSEventService.rem";
        public const string BRANELORFailoverService          = "BRANELORFailoverService.rem";
        #endregion

        #region Credentials
        public const string ZPAAuthorizationSecurityKeyProviderName = "/teldalia/login/ZPA";
        public const string ZPALogin = "YOUR_ZPA_LOGIN";
        public const string ZPAPass = "YOUR_ZPA_PASSWORD";
        #endregion

        #region Multicast
        /// <summary>
        /// Clients and server use the same group but listen on different ports.
        /// </summary>
        public const string EventMulticastGroupIP = "224.0.0.1";
        public const int ClientMulticastPort = 6502;
        public const int ServerMulticastPort = 6503;
        #endregion

    }
}
