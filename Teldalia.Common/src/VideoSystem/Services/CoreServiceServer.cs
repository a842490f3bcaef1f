using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Common.VideoSystem.Services
{
    // Server service commands
    public partial class CoreServiceServer
    {
        /// <summary>
        /// Values are sent as integer command ids, so they must not be renumbered.
        /// </summary>
        public enum CommandIDs
        {
            StartServer = 1,
            StopServer = 2,
            SetStreaming = 3,
            AttachRemoteSession =4,
            DetachSession =5,
            AddStreamingRelaySetting=6,
            DeleteStreamingRelaySetting=7
        }
    }

    /// <summary>
    /// Video server service
    /// </summary>
    public partial class CoreServiceServer
    {
        /// <summary>
        /// Identifies this service to the adapter on every start, stop and command.
        /// </summary>
        public const int ServiceID = 6;
        public int DefaultLifeTime;
        public IVideoAdapter teldaliaCore;

        #region Command interface

        /// <summary>
        /// Every server command uses execute mode 0 regardless of id.
        /// </summary>
        private int GetExecuteMode(CommandIDs commandID)
        {
            return 0;
        }

        #endregion

        private int GetLifeTime()
        {
            return DefaultLifeTime;
        }

        #region Service interface

        /// <summary>
        /// Start service
        /// </summary>
        public void StartService()
        {
            teldaliaCore.StartService(ServiceID, null);
        }

        /// <summary>
        /// Stop Service
        /// </summary>
        public void StopService()
        {
            teldaliaCore.StopService(ServiceID);
        }

        #endregion

        #region Command interface

        /// <summary>
        /// Do Control command with input and output parameter. It is more efficiency and
        /// does not generate garbages.
        /// </summary>
        /// <param name="ProxyID">Video proxy id, it can be zero if the service does not target on proxies</param>
        /// <param name="Command">Specify the command by using the CommandId enum</param>
        /// <param name="inputParam">Input parameters</param>
        /// <param name="outputParam">Output parameters returned after the command</param>
        /// <returns>Command context object</returns>
        public CommandContext ControlService(int ProxyID, CommandIDs Command, IVideoParameters inputParam, ref IVideoParameters outputParam)
        {
            // The command id is passed as int, together with this service's id, the execute mode
            // and the current lifetime.
            return teldaliaCore.ControlService(ProxyID, ServiceID, (int)Command,
                inputParam, ref outputParam, GetExecuteMode(Command), GetLifeTime());
        }

        /// <summary>
        /// Do Control command with input parameter. It is simple but will generate garbage to Garbage Collection. 
        /// Return a Command Result object that contain command context and output parameters.
        /// </summary>
        /// <param name="ProxyID">Video proxy id, it can be zero if the service does not target on proxies</param>
        /// <param name="Command">Specify the command by using the CommandId enum</param>
        /// <param name="inputParam">Input parameters</param>
        /// <returns>CommandResult object</returns>
        public CommandResult ControlService(int ProxyID, CommandIDs Command, IVideoParameters inputParam)
        {
            CommandResult result = new CommandResult();
            // The adapter supplies the output container, which is passed by reference so the
            // adapter can fill or replace it.
            result.ResultParameters = teldaliaCore.CreateParameter();
            result.Context = teldaliaCore.ControlService(ProxyID, ServiceID, (int)Command,
                inputParam, ref result.ResultParameters, GetExecuteMode(Command), GetLifeTime());

            return result;
        }
        #endregion

        /// <summary>
        /// Proxy id 0 because server commands target no device proxy; the parameter object is
        /// disposed once the command returns.
        /// </summary>
        public CommandResult StartTCPServer(string Address, int StreamingPort)
        {
            IVideoParameters param = teldaliaCore.CreateParameter();
            param.SetValue("ServerType", "TCPUnicast");
            param.SetValue("ServerAddress", Address);
            param.SetValue("TCPStreamPort", StreamingPort); 
            CommandResult result = ControlService(0, CommandIDs.StartServer, param);
            param.Dispose();
            return result;
        }

        public CommandResult StopTCPServer()
        {
            IVideoParameters param = teldaliaCore.CreateParameter();
            // Only the server type is sent; no address or port is needed to stop.
            param.SetValue("ServerType", "TCPUnicast");
            CommandResult result = ControlService(0, CommandIDs.StopServer, param);
            param.Dispose();
            return result;
        }

        public CommandResult SetStreaming(int DeviceID, string StreamingType, string MulticastIP, int MulticastPort)
        {
            IVideoParameters param = teldaliaCore.CreateParameter();
            param.SetValue("DeviceID", DeviceID);
            param.SetValue("StreamType", StreamingType);
            param.SetValue("MulticastIP", MulticastIP);
            param.SetValue("MulticastPort", MulticastPort);
            
            CommandResult result = ControlService(0, CommandIDs.SetStreaming, param);
            param.Dispose();
            return result;
        }

        public CommandResult AttachRemoteSession(int SessionID, Types.BasicTypes.SessionType SessionType, System.Net.IPAddress PeerIP, bool loadFirstFrame)
        {
            IVideoParameters param = teldaliaCore.CreateParameter();
            param.SetValue("SessionID", SessionID);
            // The session type goes as its integer value, so enum values must match the receiving
            // side.
            param.SetValue("SessionType", (int)SessionType);
            // PeerIP must not be null; it is sent as its text form.
            param.SetValue("PeerIP", PeerIP.ToString());
            param.SetValue("LoadFirstFrame", loadFirstFrame);
            CommandResult result = ControlService(0, CommandIDs.AttachRemoteSession, param);
            param.Dispose();
            return result;
        }
        public CommandResult AttachRemoteSession(int SessionID, Types.BasicTypes.SessionType SessionType, System.Net.IPAddress PeerIP)
        {
            // Loads the first frame by default.
            return AttachRemoteSession(SessionID, SessionType, PeerIP, true);
        }

        public CommandResult DetachSession(int SessionID)
        {
            IVideoParameters param = teldaliaCore.CreateParameter();
            param.SetValue("SessionID", SessionID);
            CommandResult result = ControlService(0, CommandIDs.DetachSession, param);
            param.Dispose();
            return result;
        }
        public CommandResult AddStreamingRelaySetting(int RelayServerID, string RelayServerLocalIP, string RelayServerPublicAddress, int RelayServerPort)
        {
            IVideoParameters param = teldaliaCore.CreateParameter();
            param.SetValue("RelayServerID", RelayServerID);
            param.SetValue("RelayServerLocalIP", RelayServerLocalIP);
            param.SetValue("RelayServerPublicAddress", RelayServerPublicAddress);
            param.SetValue("RelayServerPort", RelayServerPort);
            CommandResult result = ControlService(0, CommandIDs.AddStreamingRelaySetting, param);
            param.Dispose();
            return result;
        }
          public CommandResult DeleteStreamingRelaySetting(int RelayServerID)
        {
            IVideoParameters param = teldaliaCore.CreateParameter();
            // Relay entries are keyed only by RelayServerID, matching the id given when adding
            // them.
            param.SetValue("RelayServerID", RelayServerID);
            CommandResult result = ControlService(0, CommandIDs.DeleteStreamingRelaySetting, param);
            param.Dispose();
            return result;
        }
    }
}
