/*
 * Wraps an IVideoAdapter held in teldaliaCore and sends numbered commands to the core service,
 * whose id is 0, through the adapter's ControlService. Most command methods follow one pattern:
 * they create an input and an output parameter set from the adapter, fill the input with named
 * values, make the call, then dispose both sets. teldaliaCore must be assigned before any instance
 * method runs. GetServiceCommands lists any service's commands by calling a count query and then
 * one info query per index. Static helpers turn service and command numbers into readable names
 * for debugging.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem.Services
{
    public partial class CoreService
    {
        #region "CommandIDs"

        /// <summary>
        /// These values are sent as plain int command numbers, and GetCommandName casts numbers
        /// back to this enum, so each value must match what the core service expects. The two query
        /// commands sit at 0xFF00 and 0xFF01, apart from the ordinary commands 0–9.
        /// </summary>
        public enum CommandIDs
        {
            ServiceCount = 0,
            ServiceInfo = 1,
            Shutdown = 2,

            EnableCallback = 3,
            EnableEvent = 4,
            EnableDebug = 5,
            EnableMemoryMonitor = 6,
            EnableExceptionTracking = 7,
            SetupLanguage = 8,
            LogonToLocalSystem = 9,

            GetCommandCount = 0x0000FF00,
            GetCommandInfo = 0x0000FF01,
        }

        #endregion

        #region Static functions help debugging

        /// <summary>
        /// Picks the command enum of the matching service and prints the member name with a prefix,
        /// so (0, 2) gives "Core.Shutdown". A number with no enum member prints as digits, so (0,
        /// 42) gives "Core.42". An id that matches no case falls through to the two numbers joined
        /// by ": ".
        /// </summary>
        public static string GetCommandName(int ServiceID, int CommandID)
        {
            // The case labels are the ServiceID constants of the service classes, so those
            // constants must stay distinct compile-time values or this switch will not compile.
            switch (ServiceID)
            {
                case CoreService.ServiceID:
                    return "Core." + ((CoreService.CommandIDs)CommandID).ToString();
                case CoreServiceDevice.ServiceID:
                    return "Device." + ((CoreServiceDevice.CommandIDs)CommandID).ToString();
                case CoreServiceStreaming.ServiceID:
                    return "Streaming." + ((CoreServiceStreaming.CommandIDs)CommandID).ToString();
                case CoreServiceServer.ServiceID:
                    return "Server." + ((CoreServiceServer.CommandIDs)CommandID).ToString();
                case CoreServiceFileSystem.ServiceID:
                    return "FileSystem." + ((CoreServiceFileSystem.CommandIDs)CommandID).ToString();
                case CoreServiceDisplay.ServiceID:
                    return "Display." + ((CoreServiceDisplay.CommandIDs)CommandID).ToString();
                case CoreServiceVideoSystem.ServiceID:
                    return "System." + ((CoreServiceVideoSystem.CommandIDs)CommandID).ToString();
            }
            return ServiceID.ToString()+": "+CommandID.ToString();
        }

        /// <summary>
        /// Uses the same mapping as GetCommandName but without a command. An id that matches no
        /// case comes back as its decimal text.
        /// </summary>
        public static string GetServiceName(int ServiceID)
        {
            switch (ServiceID)
            {
                case CoreService.ServiceID:
                    return "Core";
                case CoreServiceDevice.ServiceID:
                    return "Device";
                case CoreServiceStreaming.ServiceID:
                    return "Streaming";
                case CoreServiceServer.ServiceID:
                    return "Server";
                case CoreServiceFileSystem.ServiceID:
                    return "FileSystem";
                case CoreServiceDisplay.ServiceID:
                    return "Display";
                case CoreServiceVideoSystem.ServiceID:
                    return "System";
            }
            return ServiceID.ToString();
        }

        public static void DisplayCommandError(string Message, int ServiceID, int CommandID, IVideoParameters inputParam, IVideoParameters outputParam)
        {
            string serviceName = ServiceID.ToString();
            string commandName = CommandID.ToString();

            // Either set may be null. Each set is walked only when present, by index from 0 to
            // GetCount() - 1.
            if (inputParam != null)
            {
                string name;
                object obj;
                ParameterTypeIDs type;
                for (int i = 0; i < inputParam.GetCount(); i++)
                {
                    inputParam.GetInformation(i, out name, out obj, out type);
                }
            }
            if (outputParam != null)
            {
                string name;
                object obj;
                ParameterTypeIDs type;
                for (int i = 0; i < outputParam.GetCount(); i++)
                {
                    outputParam.GetInformation(i, out name, out obj, out type);
                }
            }
        }

        #endregion

        #region private parameters & functions

        /// <summary>
        /// Returns 0 for every command. ControlService passes this value to the adapter as the
        /// execute mode.
        /// </summary>
        private int GetExecuteMode(CoreService.CommandIDs commandID)
        {
            return 0;
        }

        /// <summary>
        /// Reads the public DefaultLifeTime field on each call, so a change to that field affects
        /// every later ControlService call made through this class.
        /// </summary>
        private int GetLifeTime()
        {
            return DefaultLifeTime;
        }

        #endregion

        #region internal structure

        /// <summary>
        /// One entry built by GetServiceCommands from the "Command" and "Name" values a service
        /// reports.
        /// </summary>
        public struct CommandInfo
        {
            public string Name;
            public int Command;
        }

        #endregion

        #region general commands -- StartService, StopService
        /// <summary>
        /// ServiceID 0 addresses the core service, and LocalProxy 0 is the proxy the extended
        /// functions send through. Those functions pass 0 for mode and lifetime directly, so
        /// DefaultLifeTime only reaches calls made via ControlService.
        /// </summary>
        public const int ServiceID = 0;
        public const int LocalProxy = 0;
        public int DefaultLifeTime = 0;
        public IVideoAdapter teldaliaCore;

        /// <summary>
        /// Only checks that teldaliaCore is set. Every command method dereferences it, so it must
        /// be assigned before any of them is called.
        /// </summary>
        public bool IsInitialized
        {
            get { return (teldaliaCore != null); }
        }

        /// <summary>
        /// With no parameters given, sends an empty set made by the adapter.
        /// </summary>
        public void StartService(IVideoParameters parameters)
        {
            if (parameters == null) parameters = teldaliaCore.CreateParameter();
            teldaliaCore.StartService(ServiceID, parameters);
            // The set is disposed after the call even when the caller supplied it, so the caller
            // must not use it afterwards.
            parameters.Dispose();
        }

        public void StopService()
        {
            teldaliaCore.StopService(ServiceID);
        }
        #endregion

        #region general commands -- OpenProxy, CloseProxy, ControlService

        public void OpenProxy(int ProxyID, IVideoProxy Proxy)
        {
            VideoParametersCOM input = new VideoParametersCOM();
        }

        public void CloseProxy(int ProxyID)
        {
        }

        /// <summary>
        /// The ServiceID argument hides the class constant, so this overload can target any
        /// service, not just the core. outputParam is passed by ref, so the adapter may hand back a
        /// different set.
        /// </summary>
        public CommandContext ControlService(int ProxyID, int ServiceID, CommandIDs Command, IVideoParameters inputParam, ref IVideoParameters outputParam)
        {
            return teldaliaCore.ControlService(ProxyID, ServiceID, (int)Command, inputParam, ref outputParam, GetExecuteMode(Command), GetLifeTime());
        }

        public CommandContext WaitContext(CommandContext context)
        {
            return context;
        }
        #endregion

        #region CodeGen support
        /// <summary>
        /// Uses a two-phase query. GetCommandCount returns "CommandCount", and then GetCommandInfo
        /// is sent once per index with "Index". For example, a count of 3 gives three calls with
        /// Index 0, 1 and 2 and a list of three entries in that order.
        /// </summary>
        public List<CommandInfo> GetServiceCommands(int ServiceID)
        {
            List<CommandInfo> commands = new List<CommandInfo>();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            IVideoParameters outputParam = teldaliaCore.CreateParameter();
            try
            {
            this.ControlService(0, ServiceID, CommandIDs.GetCommandCount, inputParam, ref outputParam);
            for (int i = 0; i < outputParam.GetCount(); i++)
            {
                string Name;
                object Value;
                ParameterTypeIDs Type;
                outputParam.GetInformation(i, out Name, out Value, out Type);
            }
            int Count = outputParam.GetAsInteger("CommandCount");

            for (int i = 0; i < Count; i++)
            {
                // Both sets are cleared before each request so that no values from the previous
                // index carry over into this one.
                inputParam.Clear();
                outputParam.Clear();
                inputParam.SetValue("Index", i);
                this.ControlService(0, ServiceID, CommandIDs.GetCommandInfo, inputParam, ref outputParam);
                CommandInfo cmd = new CommandInfo();
                cmd.Command = outputParam.GetAsInteger("Command");
                cmd.Name = outputParam.GetAsString("Name");
                commands.Add(cmd);
            }
            }
            finally
            {
                // The finally block disposes both sets even when a call throws. The exception
                // still reaches the caller, and the partial list is lost.
                inputParam.Dispose();
                outputParam.Dispose();
            }
            return commands;
        }
        #endregion

        #region Extended Functions
        /// <summary>
        /// Returns the "SecurityToken" integer from the core. On any exception it disposes both
        /// sets and returns 0, so a 0 result cannot be told apart from a failure.
        /// </summary>
        public int LogonToLocalSystem()
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            IVideoParameters outputParam = teldaliaCore.CreateParameter();
            try
            {
                teldaliaCore.ControlService(CoreService.LocalProxy, CoreService.ServiceID, (int)CommandIDs.LogonToLocalSystem, inputParam, ref outputParam, 0, 0);
                int token = outputParam.GetAsInteger("SecurityToken");
                outputParam.Dispose();
                inputParam.Dispose();
                return token;
            }
            catch
            {
                outputParam.Dispose();
                inputParam.Dispose();
                return 0;
            }
        }
        
        //Core produce library runtime debug information
        public void EnableLibraryDebug(bool IsEnable)
        {
            // Sends only an "Enable" flag with the EnableDebug command.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            IVideoParameters outputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("Enable", IsEnable);
            teldaliaCore.ControlService(CoreService.LocalProxy, CoreService.ServiceID, (int)CoreService.CommandIDs.EnableDebug, inputParam, ref outputParam, 0, 0);
            inputParam.Dispose();
            outputParam.Dispose();
        }

        /// <summary>
        /// Sent to the core as its int value under "LogType".
        /// </summary>
        public enum LogType
        {
            None = 0,
            FileSystem = 1
        }

        /// <summary>
        /// Uses the same EnableDebug command as EnableLibraryDebug, but adds a log type and file
        /// name.
        /// </summary>
        public void EnableDebugLog(LogType logType, bool enable, string logFilename)
        {
            // Both sets start as null so the catch block can dispose only the ones already
            // created. Any exception is swallowed, and the caller gets no sign of failure.
            IVideoParameters inputParam = null;
            IVideoParameters outputParam = null;
            try
            {
                inputParam = teldaliaCore.CreateParameter();
                outputParam = teldaliaCore.CreateParameter();
                inputParam.SetValue("LogType", (int)logType);
                inputParam.SetValue("Enable", enable);
                inputParam.SetValue("LogFilename", logFilename);
                teldaliaCore.ControlService(CoreService.LocalProxy, CoreService.ServiceID, (int)CoreService.CommandIDs.EnableDebug, inputParam, ref outputParam, 0, 0);
                inputParam.Dispose();
                outputParam.Dispose();
            }
            catch
            {
                if (inputParam != null) inputParam.Dispose();
                if (outputParam != null) outputParam.Dispose();
            }
        }

        public void EnableCallback(CallbackType CallbackTypeID, bool IsEnable)
        {
            // The callback type is sent as its int value together with an "OnOff" flag.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            IVideoParameters outputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("CallbackType", (int)CallbackTypeID);
            inputParam.SetValue("OnOff", IsEnable);
            teldaliaCore.ControlService(CoreService.LocalProxy, CoreService.ServiceID, (int)CoreService.CommandIDs.EnableCallback, inputParam, ref outputParam, 0, 0);
            inputParam.Dispose();
            outputParam.Dispose();
        }

        public void EnableEvent(int ServiceID, int EventID, bool IsEnable)
        {
            // The command always goes to the core service, while the ServiceID and EventID inside
            // it name the event to switch, which may belong to any service.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            IVideoParameters outputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("ServiceID", ServiceID);
            inputParam.SetValue("EventID", EventID);
            inputParam.SetValue("OnOff", IsEnable);
            teldaliaCore.ControlService(CoreService.LocalProxy, CoreService.ServiceID, (int)CoreService.CommandIDs.EnableEvent, inputParam, ref outputParam, 0, 0);
            inputParam.Dispose();
            outputParam.Dispose();
        }

        public void EnableMemoryMonitor(int monitorFreqSeconds, string monitorFilename)
        {
            // The monitored ServiceID is always the core's own id, and the frequency is passed
            // through unchanged, in seconds.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            IVideoParameters outputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("ServiceID", CoreService.ServiceID);
            inputParam.SetValue("MonitorFrequence", monitorFreqSeconds);
            inputParam.SetValue("LogFilename", monitorFilename);
            teldaliaCore.ControlService(CoreService.LocalProxy, CoreService.ServiceID, (int)CoreService.CommandIDs.EnableMemoryMonitor, inputParam, ref outputParam, 0, 0);
            inputParam.Dispose();
            outputParam.Dispose();
        }

        /// <summary>
        /// Used to track exceptions occurring in Teldalia.NET by logging exceptions to the specifed log file
        /// </summary>
        /// <param name="logFilename">filename to use for logging exceptions</param>
        public void EnableExceptionTracking(string logFilename)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            IVideoParameters outputParam = teldaliaCore.CreateParameter();
            // Unlike EnableDebugLog, this method does not catch exceptions, so a failing call
            // reaches the caller.
            inputParam.SetValue("ServiceID", CoreService.ServiceID);
            inputParam.SetValue("LogFilename", logFilename);
            teldaliaCore.ControlService(CoreService.LocalProxy, CoreService.ServiceID, (int)CoreService.CommandIDs.EnableExceptionTracking, inputParam, ref outputParam, 0, 0);
            inputParam.Dispose();
            outputParam.Dispose();
        }

        private void SetupLanguage(Teldalia.Common.VideoSystem.Types.BasicTypes.LangaugeID languageID, string param)
        {
            // The only entry point for the SetupLanguage command, shared by the three public
            // language methods below.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            IVideoParameters outputParam = teldaliaCore.CreateParameter();
            // The enum is boxed as object rather than cast to int, unlike the other enum values
            // this class sends.
            inputParam.SetValue("LanguageID", (object)languageID);
            // param goes under "Filename" only for FromFile and under "Texts" only for FromText.
            // For any other id, only "LanguageID" is sent and param is ignored.
            if (languageID == Teldalia.Common.VideoSystem.Types.BasicTypes.LangaugeID.FromFile)
            {
                inputParam.SetValue("Filename", param);
            }
            else if (languageID == Teldalia.Common.VideoSystem.Types.BasicTypes.LangaugeID.FromText)
            {
                inputParam.SetValue("Texts", param);
            }

            teldaliaCore.ControlService(CoreService.LocalProxy, CoreService.ServiceID, (int)CoreService.CommandIDs.SetupLanguage, inputParam, ref outputParam, 0, 0);
            inputParam.Dispose();
            outputParam.Dispose();
        }

        public void LoadLanguageFromFile(string languageFilename)
        {
            SetupLanguage(LangaugeID.FromFile, languageFilename);
        }

        public void LoadLanguageFromText(string languageText)
        {
            SetupLanguage(LangaugeID.FromText, languageText);
        }

        public void SelectLanguage(Teldalia.Common.VideoSystem.Types.BasicTypes.LangaugeID languageID)
        {
            // Passes an empty string as param. If FromFile or FromText is selected here, an empty
            // filename or text is sent.
            SetupLanguage(languageID, "");
        }

        #endregion
    }
}
