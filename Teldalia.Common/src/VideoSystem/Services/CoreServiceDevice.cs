/*
 * Wraps the video engine adapter held in teldaliaCore in typed methods that turn their arguments
 * into named-value commands for service 1. Nearly every method builds an input set from the
 * adapter, stores values under fixed string keys, sends it with a CommandIDs number through one of
 * four ControlService wrappers, disposes the input set, and returns the CommandResult that holds
 * the engine's output set. The wrappers differ only in who supplies the output set and in whether
 * the lifetime is DefaultLifeTime or a fixed 0; the execute mode is 0 for every command. Pan-tilt
 * actions go through PanTiltCommand, which adds one entry per PTZParam, and a few getters copy
 * values out of the result only on success. StartService, StopService, the wrappers, and the DSI,
 * CreateSource, IVCPCreateSource and health-check methods use the adapter without first testing it
 * for null.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Drawing;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Events;

using Teldalia.Common.Entities;

namespace Teldalia.Common.VideoSystem.Services
{
    /// <summary>
    /// Holds no state besides the adapter reference and the lifetime default, so an instance can be
    /// pointed at another adapter by reassigning teldaliaCore between calls; nothing here locks or
    /// copies that field.
    /// </summary>
    public class CoreServiceDevice
    {
        /// <summary>
        /// Each member's numeric value is cast to int and sent as the command number, so the engine
        /// matches on the numbers and not on the names. Changing a value or giving two members the
        /// same value would break that match.
        /// </summary>
        public enum CommandIDs
        {
            //DSI File Management - Start Reserved 100~200
            ReadDSIFiles = 101,
            AddDSIFile = 102,
            GetSupportedDeviceModelCount = 103,
            GetSupportedDeviceModelInfo = 104,

            /// <summary>
            /// These two sit in the DSI block's range and are sent by the InitVAEngine and
            /// GetVAEngineInfo methods near the end of the class, each through ControlService with
            /// proxy 0.
            /// </summary>
            InitVAEngine = 111,
            GetVAEngineInfo = 112,

            // VideoSource Management Command List - Start Reserved 200~300 
            CreateSource = 201,
            DeleteSource = 202,
            StartSource = 203,
            StopSource = 204,
            IsSourceConnected = 205,
            GetSourceChannelCount = 206,
            GetSourceInfo = 207,
            RestartSource = 208,

            // DVR/NVR Only
            IVCPCreateSource = 211,
            IVCPDeleteSource = 212,
            IVCPStartSource = 213,
            IVCPStopSource = 214,

            /// <summary>
            /// DVR/NVR Only
            /// </summary>
            IVCPCreateDevice = 220,
            /// <summary>
            /// DVR/NVR Only
            /// </summary>
            IVCPDeleteDevice = 221,
            /// <summary>
            /// DVR/NVR Only
            /// </summary>
            IVCPOpenDevice = 222,
            /// <summary>
            /// DVR/NVR Only
            /// </summary>
            IVCPCloseDevice = 223,
            /// <summary>
            /// DVR/NVR Only
            /// SettingID : IVCP_AUTO_PTZ , IVCP_METDATA , IVCP_PTZ_PRESET_TOURING
            /// </summary>
            IVCPDeviceSetting = 224,
            /// <summary>
            /// DVR/NVR Only
            /// Not Defined
            /// </summary>
            IVCPDeviceCommand = 225,
            /// <summary>
            /// DVR/NVR Only
            /// Setting Meta Data On/Off
            /// </summary>
            IVCPEnableMetaData = 226,
            /// <summary>
            /// DVR/NVR Only
            /// Goto Preset Touring Class
            /// </summary>
            IVCPPtzGotoPresetTouring = 227,

            /// <summary>
            /// One number carries every health-check mode, because the mode itself travels as the
            /// CheckMode value; Open, Close, Run and Normal all send 231.
            /// </summary>
            RunHealthCheck = 231,

            // VideoDevice Management Command List - Start Reserved 300~400
            CreateDevice = 301,
            DeleteDevice = 302,
            MapDevice = 303,
            DeleteAllDevices = 304,
            SetupTimeZone = 305,

            GetDeviceInfo = 311,
            GetVideoState = 312,
            SetupMotion = 313,
            EnableMotion = 314,

            /// <summary>
            /// SetupDualStreaming and the three LPR commands go out on proxy 0, while
            /// QueryVideoStreams and SelectVideoStream pass the caller's ProxyID through.
            /// </summary>
            SetupDualStreaming = 320,

            SetupLPR = 330,
            StartLPR = 331,
            StopLPR = 332,

            QueryVideoStreams = 350,
            SelectVideoStream = 351,

            ControlOutput = 401,

            /// <summary>
            /// Every pan-tilt action in the class, including both area-zoom methods, is sent as
            /// 402, with the specific action named by a PTZCommand string under the Command key;
            /// SetPanTiltState (450) is the only separate pan-tilt number.
            /// </summary>
            ControlPanTilt = 402,
            SetPanTiltState = 450,


            StartMulticast = 501,
            StopMulticast = 502,

            RunSetupDialog = 520,

            PlaySoundToDevice = 601, // new IVCP Command

            //Property Management Command List - Start Reserved 1000~2000
            SetProperty = 1001,
            GetProperty = 1002,
        }

        /// <summary>
        /// Callers in this class use only the member names, because every use converts the value
        /// with ToString, so DeviceName reaches the engine as the text "DeviceName". Renaming a
        /// member changes what is sent, and the numbers 0 to 4 are never sent from here.
        /// </summary>
        public enum PropertySetIDs
        {
            EnablePTZ = 0,
            DeviceName = 1,
            KeepConnection = 2,
            MinBufferTimeMS = 3,    //Integer
            MaxBufferTimeMS = 4,    //Integer
        }

        /// <summary>
        /// Passed as the service number to StartService, StopService and every ControlService call,
        /// so all commands from this class go to the same engine service.
        /// </summary>
        public const int ServiceID = 1; //for CoreService.

        /// <summary>
        /// Reports only whether an adapter reference is assigned; it says nothing about whether
        /// StartService has been called.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                // Most methods below return an empty CommandResult when teldaliaCore is null,
                // without calling the engine.
                if (teldaliaCore == null) return false;
                return true;
            }
        }

        /// <summary>
        /// Read by GetLifeTime and so used as the lifetime of every non-Sync ControlService call;
        /// the Sync wrappers pass 0 whatever this holds, so changing the field affects only
        /// commands sent through ControlService.
        /// </summary>
        public int DefaultLifeTime = 0; // infinite.

        /// <summary>
        /// Public and assignable at any time, and read anew by each method. Methods that skip the
        /// null test throw NullReferenceException when it is unassigned.
        /// </summary>
        public IVideoAdapter teldaliaCore = null; //변수 - 입력파라메터

        //========================== PTZ 설정 전용 및 필요 Class
        #region
        public class PTZParam
        {
            /// <summary>
            /// ParamName becomes the key and ParamValue the value of one entry in the pan-tilt
            /// input set. The value is passed on as an object, so its runtime type (int or bool
            /// here) is what SetValue receives.
            /// </summary>
            public string ParamName;
            public Object ParamValue;

            public PTZParam(string paramName, Object paramValue)
            {
                ParamName = paramName;
                ParamValue = paramValue;
            }
        }

        #endregion
        //=========================

        int GetExecuteMode(CommandIDs commandID)
        {
            // Returns 0 for every command, so the argument has no effect and all four wrappers
            // send the same execute mode.
            return 0;
        }

        int GetLifeTime()
        {
            // Reads DefaultLifeTime on each call, so a change to the field applies from the next
            // non-Sync command.
            return DefaultLifeTime;
        }

       
        /// <summary>
        /// 145
        /// </summary>
        public void StartService()
        {
            // Starts service 1 on the adapter with null as the second argument; with no null test,
            // teldaliaCore must be assigned before this is called.
            teldaliaCore.StartService(ServiceID,null);
        }

        /// <summary>
        /// 146
        /// </summary>
        public void StopService()
        {
            // Stops the same service number that StartService started, again with no null test.
            teldaliaCore.StopService(ServiceID);
        }

        /// <summary>
        /// 147
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="inputParam"></param>
        /// <param name="outputParam"></param>
        /// <returns></returns>
        public CommandContext ControlService(int ProxyID, CommandIDs Command, IVideoParameters inputParam, ref IVideoParameters outputParam)
        {
            // The caller owns outputParam. It is handed to the adapter by reference and may be
            // replaced there, and this method neither creates nor disposes it.
            return teldaliaCore.ControlService(ProxyID, CoreServiceDevice.ServiceID, (int)Command, inputParam, ref outputParam, GetExecuteMode(Command), GetLifeTime());
        }

        /// <summary>
        /// 148
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="inputParam"></param>
        /// <returns></returns>
        public CommandResult ControlService(int ProxyID, CommandIDs Command, IVideoParameters inputParam)
        {
            CommandResult result = new CommandResult();
            // The output set is created before the call and stored in the result, then the field
            // itself is passed by reference. Whatever the adapter writes into it or puts in its
            // place therefore lands in result.ResultParameters.
            result.ResultParameters = teldaliaCore.CreateParameter();

            result.Context = teldaliaCore.ControlService(ProxyID, CoreServiceDevice.ServiceID, (int)Command, inputParam, ref result.ResultParameters, GetExecuteMode(Command), GetLifeTime());
            // Nothing in this class disposes ResultParameters, so the returned set stays with the
            // caller.
            return result;
        }

        /// <summary>
        /// 149
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="inputParam"></param>
        /// <param name="outputParam"></param>
        /// <returns></returns>
        public CommandContext ControlServiceSync(int ProxyID, CommandIDs Command, IVideoParameters inputParam, ref IVideoParameters outputParam)
        {
            // Matches the ref overload of ControlService except that the lifetime is a literal 0.
            // With DefaultLifeTime left at 0, the two send identical arguments.
            return teldaliaCore.ControlService(ProxyID, CoreServiceDevice.ServiceID, (int)Command, inputParam, ref outputParam, GetExecuteMode(Command), 0);
        }

        /// <summary>
        /// 150
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="inputParam"></param>
        /// <returns></returns>
        public CommandResult ControlServiceSync(int ProxyID, CommandIDs Command, IVideoParameters inputParam)
        {
            CommandResult result = new CommandResult();
            result.ResultParameters = teldaliaCore.CreateParameter();
            // Same output handling as the non-Sync CommandResult overload, but with a fixed
            // lifetime of 0.
            result.Context = teldaliaCore.ControlService(ProxyID, CoreServiceDevice.ServiceID, (int)Command, inputParam, ref result.ResultParameters, GetExecuteMode(Command), 0);
            return result;
        }

        /// <summary>
        /// 151
        /// </summary>
        /// <param name="RootDirectory"></param>
        /// <param name="Recursive"></param>
        /// <returns></returns>
        public CommandResult ReadDSIFiles(string RootDirectory, bool Recursive)
        {
            // Chains through the three-argument overload, so this call sends DisableDPL false and
            // an empty DSICachePath.
            return ReadDSIFiles(RootDirectory, Recursive, false);
        }

        /// <summary>
        /// 152
        /// </summary>
        /// <param name="RootDirectory"></param>
        /// <param name="Recursive"></param>
        /// <param name="DisableDPL"></param>
        /// <returns></returns>
        public CommandResult ReadDSIFiles(string RootDirectory, bool Recursive, bool DisableDPL)
        {
            // The empty cache path is still stored, so the engine receives all four DSI keys
            // whichever overload is used.
            return ReadDSIFiles(RootDirectory, Recursive, DisableDPL, String.Empty);
        }

        /// <summary>
        /// 153
        /// </summary>
        /// <param name="RootDirectory"></param>
        /// <param name="Recursive"></param>
        /// <param name="DisableDPL"></param>
        /// <param name="DSICachePath"></param>
        /// <returns></returns>
        public CommandResult ReadDSIFiles(string RootDirectory, bool Recursive, bool DisableDPL, string DSICachePath)
        {
            // There is no null check on teldaliaCore here, so an adapter must be assigned before
            // calling.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // RootDirectory travels under the key RootDir; the four keys go out together with
            // command 101 on proxy 0.
            inputParam.SetValue("RootDir", RootDirectory);
            inputParam.SetValue("Recursive", Recursive);
            inputParam.SetValue("DisableDPL", DisableDPL);
            //Reserved for IP DPL cache from Server;
            inputParam.SetValue("DSICachePath", DSICachePath);
            // Sent through the Sync wrapper, so the lifetime is 0 even if DefaultLifeTime has been
            // changed.
            CommandResult result = ControlServiceSync(0, CommandIDs.ReadDSIFiles, inputParam);
            // The input set is disposed only after the call returns, because the adapter reads it
            // during the call. The result's parameters are a separate object created in
            // ControlServiceSync and are not disposed here.
            inputParam.Dispose();
            return result;

        }

        /// <summary>
        /// 154
        /// </summary>
        /// <param name="DSIFilename"></param>
        public CommandResult AddDSIFile(string DSIFilename)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // One file name goes under DSIFilename with command 102 and a lifetime of 0.
            inputParam.SetValue("DSIFilename", DSIFilename);
            CommandResult result = ControlServiceSync(0, CommandIDs.AddDSIFile, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 155
        /// </summary>
        /// <returns></returns>
        public int GetSupportedDeviceModelCount()
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            CommandResult result = ControlServiceSync(0, CommandIDs.GetSupportedDeviceModelCount, inputParam);
            inputParam.Dispose();
            // Reads SupportModelCount whether or not the command succeeded. Unlike the two
            // model-info methods below, there is no IsSucceed test before reading the result.
            return result.ResultParameters.GetAsInteger("SupportModelCount");
        }

        /// <summary>
        /// 156
        /// </summary>
        /// <returns></returns>
        public List<SupportDeviceModelInfo> GetSupportedDeviceModelInfos()
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // Sends command 104 with an empty input set; the model list comes back in the result
            // parameters and is parsed by the GetSupportedDeviceModelInfo event class.
            CommandResult result = ControlServiceSync(0, CommandIDs.GetSupportedDeviceModelInfo, inputParam);
            inputParam.Dispose();
            if (result.Context.IsSucceed())
            {
                Events.ResultOfDevice.GetSupportedDeviceModelInfo ev = new Events.ResultOfDevice.GetSupportedDeviceModelInfo(result.ResultParameters);
                return ev.Models;
            }
            // A failed command yields a new empty list rather than null, so callers can iterate
            // the return value without a null test.
            return new List<SupportDeviceModelInfo>();
        }

        /// <summary>
        /// 157
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, Dictionary<int, SupportDeviceModelInfo>> GetDSIDeviceModels()
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // Issues the same command 104 as GetSupportedDeviceModelInfos but regroups the models
            // instead of returning the flat list.
            CommandResult result = ControlServiceSync(0, CommandIDs.GetSupportedDeviceModelInfo, inputParam);
            inputParam.Dispose();
            // The outer key is DeviceType and the inner key is DeviceModel. When the command
            // fails, this empty outer dictionary is what gets returned.
            Dictionary<int, Dictionary<int, SupportDeviceModelInfo>> deviceModels
                = new Dictionary<int, Dictionary<int, SupportDeviceModelInfo>>();

            if (result.Context.IsSucceed())
            {
                Events.ResultOfDevice.GetSupportedDeviceModelInfo gsdmi = new Events.ResultOfDevice.GetSupportedDeviceModelInfo(result.ResultParameters);
                foreach (SupportDeviceModelInfo info in gsdmi.Models)
                {
                    // The inner dictionary is created the first time a device type appears.
                    // Example: models (type 1, model 5), (type 1, model 7) and (type 2, model 5)
                    // give {1: {5, 7}, 2: {5}}.
                    if (!deviceModels.ContainsKey(info.DeviceType))
                    {
                        deviceModels[info.DeviceType] = new Dictionary<int, SupportDeviceModelInfo>();
                    }
                    // The indexer assignment overwrites, so when two entries share both DeviceType
                    // and DeviceModel the later one in the list is kept and no exception is
                    // raised.
                    deviceModels[info.DeviceType][info.DeviceModel] = info;
                }
            }
            return deviceModels;
        }

        // ==================================== [[ Streaming Interface Functions
        /// <summary>
        /// 161
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="DeviceType"></param>
        /// <param name="DeviceModel"></param>
        /// <param name="ServerIP"></param>
        /// <param name="ServerPort"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="StreamCount"></param>
        /// <param name="MaxReconnectInterval"></param>
        /// <returns></returns>
        public CommandResult CreateSource(int SourceID, int DeviceType, int DeviceModel, string ServerIP, int ServerPort, string UserID, string Password, int StreamCount, int MaxReconnectInterval)
        {
            // Forwards every value unchanged and adds IsFailover false.
            return CreateSource(SourceID, DeviceType, DeviceModel, ServerIP, ServerPort, UserID, Password, StreamCount, MaxReconnectInterval, false);
        }

        /// <summary>
        /// 162
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="DeviceType"></param>
        /// <param name="DeviceModel"></param>
        /// <param name="ServerIP"></param>
        /// <param name="ServerPort"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="StreamCount"></param>
        /// <param name="MaxReconnectInterval"></param>
        /// <param name="IsFailover"></param>
        /// <returns></returns>
        public CommandResult CreateSource(int SourceID, int DeviceType, int DeviceModel, string ServerIP, int ServerPort, string UserID, string Password, int StreamCount, int MaxReconnectInterval, bool IsFailover)
        {
            // There is no null check on teldaliaCore here, so an adapter must be assigned first.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("SourceID", SourceID);
            inputParam.SetValue("ServerIP", ServerIP);
            inputParam.SetValue("ServerPort", ServerPort);
            inputParam.SetValue("UserID", UserID);
            // The password goes under the key UserPass, not Password as in the health-check
            // methods; each command's keys must match these exact names.
            inputParam.SetValue("UserPass", Password);
            inputParam.SetValue("DeviceType", DeviceType);
            inputParam.SetValue("DeviceModel", DeviceModel);
            inputParam.SetValue("StreamCount", StreamCount);
            inputParam.SetValue("MaxReconnectInterval", MaxReconnectInterval);
            // IsFailover is always stored, false from the shorter overload, so the engine never
            // sees this key missing for CreateSource.
            inputParam.SetValue("IsFailover", IsFailover);
            // Creation goes through the Sync wrapper with lifetime 0, while the delete, start,
            // stop and restart methods below use ControlService and therefore DefaultLifeTime.
            CommandResult result = ControlServiceSync(0, CommandIDs.CreateSource, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 163
        /// </summary>
        /// <param name="SourceID"></param>
        /// <returns></returns>
        public CommandResult DeleteSource(int SourceID)
        {
            // With no adapter, this returns a new CommandResult without sending anything. Its
            // state comes from CommandResult's own constructor, so callers should read that state
            // rather than assume the delete took place.
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            CommandResult result = ControlService(0, CommandIDs.DeleteSource, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 164
        /// </summary>
        /// <param name="SourceID"></param>
        public CommandResult StartSource(int SourceID)
        {
            // Same single-key pattern as DeleteSource; only the command number, 203, differs.
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            CommandResult result = ControlService(0, CommandIDs.StartSource, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 165
        /// </summary>
        /// <param name="SourceID"></param>
        public CommandResult StopSource(int SourceID)
        {
            // Same single-key pattern with command 204.
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            CommandResult result = ControlService(0, CommandIDs.StopSource, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 166
        /// </summary>
        /// <param name="SourceID"></param>
        public CommandResult RestartSource(int SourceID)
        {
            // Sends only SourceID; the two-argument overload below uses the same RestartSource
            // number and adds a Command value.
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            CommandResult result = ControlService(0, CommandIDs.RestartSource, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 167
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="command"></param>
        public CommandResult RestartSource(int SourceID, int command)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            // The extra integer travels under the key Command, and this class passes it on without
            // any check of its range.
            inputParam.SetValue("Command", command);
            CommandResult result = ControlService(0, CommandIDs.RestartSource, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 168
        /// </summary>
        /// <param name="SourceID"></param>
        /// <returns></returns>
        public CommandResult GetSourceInfo(int SourceID, ref SourceInfo sourceInfo)
        {
            // The null test returns before sourceInfo is touched, so the caller's object is left
            // as it was.
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            CommandResult result = ControlService(0, CommandIDs.GetSourceInfo, inputParam);
            inputParam.Dispose();

            // sourceInfo is handed to SafeParameter.LoadClass together with the result parameters
            // only on success. On failure that call is skipped, and the ref itself is never
            // reassigned here.
            if (result.Context.IsSucceed())
            {
                SafeParameter.LoadClass(result.ResultParameters, sourceInfo);
            }
            return result;
        }

        /// <summary>
        /// 169
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="hwndParent"></param>
        /// <param name="setupURL"></param>
        /// <returns></returns>
        public CommandResult RunSetupDialog(int SourceID, IntPtr hwndParent, ref string setupURL)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            // ToInt32 runs for every handle before the zero test, so in a 64-bit process a handle
            // outside the int range raises OverflowException at this point.
            int param = hwndParent.ToInt32();
            // A zero handle stores 0 explicitly and any other handle stores its 32-bit value, so
            // ParentWindow always reaches the engine as an int.
            if (hwndParent == IntPtr.Zero)
            {
                inputParam.SetValue("ParentWindow", 0);
            }
            else
            {
                inputParam.SetValue("ParentWindow", hwndParent.ToInt32());
            }
            // Cleared before the call, so a failed command leaves the caller with an empty string.
            // The null-adapter return above comes earlier and leaves setupURL unchanged.
            setupURL = string.Empty;
            CommandResult result = ControlService(0, CommandIDs.RunSetupDialog, inputParam);
            inputParam.Dispose();
            if (result.Context.IsSucceed())
            {
                // SetupURL is read only when IsSucceed is true.
                setupURL = result.ResultParameters.GetAsString("SetupURL");
            }
            return result;
        }
        // ==================================== ]] Streaming Interface Functions

        /// <summary>
        /// 181
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult CreateDevice(int SessionID, int DeviceID, DeviceTypeIDs DeviceType, string DeviceName)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();         
            inputParam.SetValue("SessionID", SessionID);
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("DeviceName", DeviceName);
            // DeviceType is cast to int, so the engine receives the enum's numeric value and not
            // its name.
            inputParam.SetValue("DeviceType", (int)DeviceType);
            CommandResult result = ControlService(0, CommandIDs.CreateDevice, inputParam);
            inputParam.Dispose();
            return result;
        }
        /// <summary>
        /// Same as the four-argument overload plus IsFailover. The shorter overload sends no
        /// IsFailover key at all, whereas CreateSource always sends one.
        /// </summary>
        public CommandResult CreateDevice(int SessionID, int DeviceID, DeviceTypeIDs DeviceType, string DeviceName, bool isFailoverDevice)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();         
            inputParam.SetValue("SessionID", SessionID);
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("DeviceName", DeviceName);
            inputParam.SetValue("DeviceType", (int)DeviceType);
            inputParam.SetValue("IsFailover", isFailoverDevice);
            CommandResult result = ControlService(0, CommandIDs.CreateDevice, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 182
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult DeleteDevice(int SessionID, int DeviceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();
            
             IVideoParameters inputParam = teldaliaCore.CreateParameter();         
            inputParam.SetValue("SessionID", SessionID);
            inputParam.SetValue("DeviceID", DeviceID);
            // Sends the same session and device pair that CreateDevice took, under command 302.
            CommandResult result = ControlService(0, CommandIDs.DeleteDevice, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 183
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult MapLocalDevice(int DeviceID, int SourceID, int SourceChannelNo, String streamURL)
        {
            if (teldaliaCore == null)
                return new CommandResult();
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // SessionID is fixed at 0, so this call never carries a caller's session; it ties
            // DeviceID to SourceChannelNo of SourceID under MapDevice.
            inputParam.SetValue("SessionID", 0);
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("SourceID", SourceID);
            inputParam.SetValue("SourceChannelNo", SourceChannelNo);
            // StreamURL is always stored; the three-argument overload below passes an empty string
            // for it.
            inputParam.SetValue("StreamURL", streamURL);
            CommandResult result = ControlService(0, CommandIDs.MapDevice, inputParam); 
            inputParam.Dispose();
            return result;
        }
        public CommandResult MapLocalDevice(int DeviceID, int SourceID, int SourceChannelNo)
        {
            // Passes an empty string, so the StreamURL key is present but empty.
            return MapLocalDevice(DeviceID, SourceID, SourceChannelNo, "");
        }

         /// <summary>
        /// 184
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult SetupTimeZone(int SessionID, int DeviceID, string TimezoneName)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();         
            inputParam.SetValue("SessionID", SessionID);
            inputParam.SetValue("DeviceID", DeviceID);
            // The time-zone name goes under the key TimeZone exactly as given, and nothing here
            // checks it.
            inputParam.SetValue("TimeZone", TimezoneName);
            CommandResult result = ControlService(0, CommandIDs.SetupTimeZone, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 200
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="Port"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="KeepAliveTime"></param>
        /// <param name="IsBackground"></param>
        /// <returns></returns>
        public CommandResult OpenHealthCheck(int SourceID, int Port, string UserID, string Password, int KeepAliveTime, bool IsBackground)
        {
            // The general RunHealthCheck needs an out argument, so this local receives it. In Open
            // mode that method always sets it to empty.
            string resultXML;
            // Open mode sends the connection keys (Port, UserID, Password, KeepAliveTime,
            // IsBackground) but no dates, which is why both date arguments are null.
            return RunHealthCheck(HealthCheckMode.Open, SourceID, Port, UserID, Password, KeepAliveTime, null, null, IsBackground, out resultXML);
        }

        /// <summary>
        /// 201
        /// </summary>
        /// <param name="SourceID"></param>
        /// <returns></returns>
        public CommandResult CloseHealthCheck(int SourceID)
        {
            // Close mode sends only SourceID and the mode. There is no null check on teldaliaCore.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // These two keys are exactly what the general RunHealthCheck would send for Close,
            // since neither of its conditional blocks matches that mode.
            inputParam.SetValue("SourceID", SourceID);
            inputParam.SetValue("CheckMode", (int)HealthCheckMode.Close);
            CommandResult result = ControlService(0, CommandIDs.RunHealthCheck, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 202
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="CheckFrom"></param>
        /// <param name="ResultXML"></param>
        /// <returns></returns>
        public CommandResult RunHealthCheck(int SourceID, DateTime? CheckFrom, out string ResultXML)
        {
            // Run mode ignores Port, UserID, Password, KeepAliveTime and IsBackground, so the 0,
            // empty and false values here never reach the engine. CheckTo is null and is therefore
            // left out.
            return RunHealthCheck(HealthCheckMode.Run, SourceID, 0, string.Empty, string.Empty, 0, CheckFrom, null, false, out ResultXML);
        }


        /// <summary>
        /// 203
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="CheckFrom"></param>
        /// <param name="CheckTo"></param>
        /// <param name="ResultXML"></param>
        /// <returns></returns>
        public CommandResult RunHealthCheck(int SourceID, DateTime? CheckFrom, DateTime? CheckTo, out string ResultXML)
        {
            // Same as the previous overload but can send both bounds; each bound that is null is
            // left out.
            return RunHealthCheck(HealthCheckMode.Run, SourceID, 0, string.Empty, string.Empty, 0, CheckFrom, CheckTo, false, out ResultXML);
        }

        /// <summary>
        /// 204
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="Port"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="KeepAliveTime"></param>
        /// <param name="CheckFrom"></param>
        /// <param name="CheckTo"></param>
        /// <param name="IsBackground"></param>
        /// <param name="ResultXML"></param>
        /// <returns></returns>
        public CommandResult RunHealthCheck(int SourceID, int Port, string UserID, string Password, int KeepAliveTime, DateTime? CheckFrom, DateTime? CheckTo, bool IsBackground, out string ResultXML)
        {
            // Normal mode sends the connection keys and any non-null date bounds, and fills
            // ResultXML when the command succeeds.
            return RunHealthCheck(HealthCheckMode.Normal, SourceID, Port, UserID, Password, KeepAliveTime, CheckFrom, CheckTo, IsBackground, out ResultXML);
        }

        /// <summary>
        /// 205
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="Port"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="KeepAliveTime"></param>
        /// <param name="CheckFrom"></param>
        /// <param name="IsBackground"></param>
        /// <param name="ResultXML"></param>
        /// <returns></returns>
        public CommandResult RunHealthCheck(int SourceID, int Port, string UserID, string Password, int KeepAliveTime, DateTime? CheckFrom, bool IsBackground, out string ResultXML)
        {
            // Normal mode with no upper bound: the CheckTo key is omitted rather than sent empty.
            return RunHealthCheck(HealthCheckMode.Normal, SourceID, Port, UserID, Password, KeepAliveTime, CheckFrom, null, IsBackground, out ResultXML);
        }

        /// <summary>
        /// 206
        /// </summary>
        /// <param name="CheckMode"></param>
        /// <param name="SourceID"></param>
        /// <param name="Port"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="KeepAliveTime"></param>
        /// <param name="CheckFrom"></param>
        /// <param name="CheckTo"></param>
        /// <param name="IsBackground"></param>
        /// <param name="ResultXML"></param>
        /// <returns></returns>
        public CommandResult RunHealthCheck(HealthCheckMode CheckMode, int SourceID, int Port, string UserID, string Password, int KeepAliveTime, DateTime? CheckFrom, DateTime? CheckTo, bool IsBackground, out string ResultXML)
        {
            // The mode decides the keys. Normal sends the connection keys and dates, Open sends
            // the connection keys only, Run sends dates only, and Close sends just CheckMode and
            // SourceID. Example: Run with CheckFrom set and CheckTo null sends CheckMode, SourceID
            // and CheckFrom. There is no null test, so teldaliaCore must be assigned.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("CheckMode", (int)CheckMode);
            inputParam.SetValue("SourceID", SourceID);

            if (CheckMode == HealthCheckMode.Normal || CheckMode == HealthCheckMode.Open)
            {
                inputParam.SetValue("Port", Port);
                inputParam.SetValue("UserID", UserID);
                inputParam.SetValue("Password", Password);
                inputParam.SetValue("KeepAliveTime", KeepAliveTime);
                inputParam.SetValue("IsBackground", IsBackground);
            }

            if (CheckMode == HealthCheckMode.Normal || CheckMode == HealthCheckMode.Run)
            {
                // Each bound is converted by BasicTypes.DateTimeToString, so the engine receives
                // text and not a DateTime. A null bound is simply not stored.
                if (CheckFrom != null)
                    inputParam.SetValue("CheckFrom", BasicTypes.DateTimeToString((DateTime)CheckFrom));
                if (CheckTo != null)
                    inputParam.SetValue("CheckTo", BasicTypes.DateTimeToString((DateTime)CheckTo));
            }

            CommandResult result = ControlService(0, CommandIDs.RunHealthCheck, inputParam);
            inputParam.Dispose();

            // ResultXML is read only for Normal and Run and only when State equals Success. Open
            // and Close always get an empty string, and so does any other state.
            if ((CheckMode == HealthCheckMode.Normal || CheckMode == HealthCheckMode.Run) && result.Context.State == CommandContext.ContextState.Success)
            {
                ResultXML = result.ResultParameters.GetAsString("ResultXML");
            }
            else
            {
                ResultXML = string.Empty;
            }
            return result;
        }


        /// <summary>
        /// 211
        /// </summary>
        /// <param name="SourceID"></param>
        /// <param name="ServerIP"></param>
        /// <param name="ServerPort"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        public CommandResult IVCPCreateSource(int SourceID, string ServerIP, int ServerPort, string UserID, string Password)
        {
            // There is no null check on teldaliaCore here, so an adapter must be assigned first.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            // Unlike CreateSource, this sends no device type, model, stream count, reconnect
            // interval or failover flag; the password again uses the key UserPass. There is no
            // null test on the adapter.
            inputParam.SetValue("SourceID", SourceID);
            inputParam.SetValue("ServerIP", ServerIP);
            inputParam.SetValue("ServerPort", ServerPort);
            inputParam.SetValue("UserID", UserID);
            inputParam.SetValue("UserPass", Password);
            // Sent through the Sync wrapper with lifetime 0, as CreateSource is.
            CommandResult result = ControlServiceSync(0, CommandIDs.IVCPCreateSource, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 212
        /// </summary>
        /// <param name="SourceID"></param>
        public CommandResult IVCPDeleteSource(int SourceID)
        {
            // The IVCP source methods follow the same pattern as their non-IVCP counterparts but
            // use their own command numbers, 212 to 214 here.
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            CommandResult result = ControlService(0, CommandIDs.IVCPDeleteSource, inputParam);
            inputParam.Dispose();
            return result;
        }


        /// <summary>
        /// 213
        /// </summary>
        /// <param name="SourceID"></param>
        public CommandResult IVCPStartSource(int SourceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            CommandResult result = ControlService(0, CommandIDs.IVCPStartSource, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 214
        /// </summary>
        /// <param name="SourceID"></param>
        public CommandResult IVCPStopSource(int SourceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            CommandResult result = ControlService(0, CommandIDs.IVCPStopSource, inputParam);
            inputParam.Dispose();
            return result;
        }


        /// <summary>
        /// 220
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult IVCPCreateDevice(int SourceID, int SourceChannelNo, int DeviceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            // The IVCP device is created from SourceID plus SourceChannelNo, and the later IVCP
            // device calls refer to it only by the DeviceID given here.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SourceID", SourceID);
            inputParam.SetValue("SourceChannelNo", SourceChannelNo);
            inputParam.SetValue("DeviceID", DeviceID);
            CommandResult result = ControlService(0, CommandIDs.IVCPCreateDevice, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 221
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult IVCPDeleteDevice(int DeviceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            // This, IVCPOpenDevice and IVCPCloseDevice each send only DeviceID, differing only in
            // command number (221, 222, 223).
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            CommandResult result = ControlService(0, CommandIDs.IVCPDeleteDevice, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 222
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult IVCPOpenDevice(int DeviceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            CommandResult result = ControlService(0, CommandIDs.IVCPOpenDevice, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 223
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult IVCPCloseDevice(int DeviceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            CommandResult result = ControlService(0, CommandIDs.IVCPCloseDevice, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 224
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="SettingFlag"></param>
        /// <param name="Enable"></param>
        /// <returns></returns>
        public CommandResult IVCPDeviceSetting(int DeviceID, IVCPSettingFlag SettingFlag, bool Enable)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            // SettingFlag is stored as the enum value itself, not cast to int as DeviceType is in
            // CreateDevice, so the engine receives whatever SetValue makes of an enum object.
            inputParam.SetValue("SettingFlag", SettingFlag);
            inputParam.SetValue("Enable", Enable);
            CommandResult result = ControlService(0, CommandIDs.IVCPDeviceSetting, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 225
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="Enable"></param>
        /// <returns></returns>
        public CommandResult IVCPEnableAutoPTZ(int DeviceID, bool Enable)
        {
            // Auto PTZ is switched through the generic setting command 224 with the EnableAutoPTZ
            // flag, whereas metadata below has its own command 226.
            return IVCPDeviceSetting(DeviceID, IVCPSettingFlag.EnableAutoPTZ, Enable);
        }

        /// <summary>
        /// 226
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="Enable"></param>
        public CommandResult IVCPEnableMetaData(int DeviceID, bool Enable)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("Enable", Enable);
            CommandResult result = ControlService(0, CommandIDs.IVCPEnableMetaData, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 227
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="TourGroupNo"></param>
        public CommandResult IVCPPtzGotoPresetTouring(int DeviceID, int TourGroupNo)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            // TourGroupNo is passed on without any check under command 227.
            inputParam.SetValue("TourGroupNo", TourGroupNo);
            CommandResult result = ControlService(0, CommandIDs.IVCPPtzGotoPresetTouring, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 451
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="PropertyID"></param>
        /// <param name="PropertyValue"></param>
        public void SetProperty(int SessionID, int DeviceID, PropertySetIDs PropertyID, Object PropertyValue)
        {
            // Returns silently when there is no adapter. In either case no result reaches the
            // caller, because the CommandContext from ControlService is discarded.
            if (teldaliaCore == null)
                return;
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // A fresh output set is created only to fill the ref parameter, and it is disposed
            // unread after the call.
            IVideoParameters outputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("SessionID", SessionID);
            inputParam.SetValue("DeviceID", DeviceID);
            // The property name becomes the key. Example: SetProperty(s, d,
            // PropertySetIDs.MaxBufferTimeMS, 500) stores 500 under MaxBufferTimeMS alongside
            // SessionID and DeviceID.
            inputParam.SetValue(PropertyID.ToString(), PropertyValue);
            ControlService(0, CommandIDs.SetProperty, inputParam, ref outputParam);
            inputParam.Dispose();
            outputParam.Dispose();
        }

        /// <summary>
        /// 452
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="PropertyID"></param>
        /// <param name="OutputParams"></param>
        public void GetProperty(int SessionID, int DeviceID, PropertySetIDs PropertyID, ref IVideoParameters OutputParams)
        {
            // Returns without touching OutputParams when no adapter is assigned, so the caller's
            // set stays as it was.
            if (teldaliaCore == null)
                return;
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SessionID", SessionID);
            inputParam.SetValue("DeviceID", DeviceID);
            // Here the property name is the value of a PropertyID key, which is the reverse of
            // SetProperty, where the name is the key.
            inputParam.SetValue("PropertyID", PropertyID.ToString());
            // The engine's output goes into the caller's OutputParams by reference. The caller
            // creates and disposes that set, and the returned CommandContext is discarded.
            ControlService(0, CommandIDs.GetProperty, inputParam, ref OutputParams);
            inputParam.Dispose();
        }

        /// <summary>
        /// The engine type is a MotionDetectMode cast to int, and the parameter text goes under
        /// VAEngineParam as given.
        /// </summary>
        public CommandResult InitVAEngine(MotionDetectMode VAEngineType, String VAEngineParam)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("VAEngineType", (int)VAEngineType);
            inputParam.SetValue("VAEngineParam", VAEngineParam);
            CommandResult result = ControlService(0, CommandIDs.InitVAEngine, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// Sends only the engine type; any engine information comes back in the result's
        /// ResultParameters.
        /// </summary>
        public CommandResult GetVAEngineInfo(MotionDetectMode VAEngineType)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("VAEngineType", (int)VAEngineType);
            CommandResult result = ControlService(0, CommandIDs.GetVAEngineInfo, inputParam);
            inputParam.Dispose();
            return result;
        }


        /// <summary>
        /// 285
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="State"></param>
        public CommandResult ControlOutput(int ProxyID, int DeviceID, String State)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("State", State);
            // ProxyID is passed through to the adapter here, whereas most methods fix it at 0;
            // State is sent as the caller's text.
            CommandResult result = ControlService(ProxyID, CommandIDs.ControlOutput, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 350
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <returns></returns>
        public CommandResult QueryVideoStreams(int ProxyID, int DeviceID, DeviceVideoStreams streams)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            CommandResult result = ControlService(ProxyID, CommandIDs.QueryVideoStreams, inputParam);
            // streams is filled through LoadDeviceStreams only on success and is otherwise
            // untouched. It must not be null when the command succeeds, because it is dereferenced
            // then.
            if (result.Context.IsSucceed())
            {
                streams.LoadDeviceStreams(result.ResultParameters);
            }
            return result;
        }

        /// <summary>
        /// 350
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult SelectVideoStream(int ProxyID, int DeviceID, int StreamNo)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            // Sends one stream number for the device under command 351 through the caller's proxy.
            inputParam.SetValue("StreamNo", StreamNo);
            CommandResult result = ControlService(ProxyID, CommandIDs.SelectVideoStream, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 400
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="command"></param>
        /// <param name="PTZParams"></param>
        private CommandResult PanTiltCommand(int ProxyID, int DeviceID, PTZCommand command, params PTZParam[] PTZParams)
        {
            // The PTZCommand value is sent by name (its ToString) under Command, so renaming a
            // PTZCommand member changes the text the engine receives.
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("Command", command.ToString());
           
            // Each non-null PTZParam adds one key in array order, and null slots are skipped, so a
            // caller can pass a fixed-size array that is only partly filled. With no extra
            // arguments, the params array is empty and the loop does nothing.
            for (var i = 0; i < PTZParams.Length; i++)
            {
                PTZParam param = PTZParams[i];
                if (param != null)
                    inputParam.SetValue(param.ParamName, param.ParamValue);
            }

            // Every pan-tilt action uses command 402 through ControlService, so DefaultLifeTime
            // applies to all of them.
            CommandResult result = ControlService(ProxyID, CommandIDs.ControlPanTilt, inputParam);
            inputParam.Dispose();

            return result;
        }

        /// <summary>
        /// 401
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltLock(int ProxyID, int DeviceID)
        {
            // Lock, Unlock, Stop and the other argument-free helpers send only DeviceID and
            // Command.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.Lock);
        }

        /// <summary>
        /// 402
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltUnlock(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.Unlock);
        }

        /// <summary>
        /// 403
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="nDegree"></param>
        public CommandResult PanTiltMove(int ProxyID, int DeviceID, int nDegree)
        {
            // Adds a single Degree key; the speed overload below adds Speed as well.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.Move, new PTZParam("Degree", nDegree));
        }

        /// <summary>
        /// 404
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="nDegree"></param>
        /// <param name="nSpeed"></param>
        public CommandResult PanTiltMove(int ProxyID, int DeviceID, int nDegree, int nSpeed)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.Move, new PTZParam("Degree", nDegree), new PTZParam("Speed", nSpeed));
        }

        /// <summary>
        /// 405
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltStop(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.Stop);
        }

        /// <summary>
        /// 407
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="nPresetNo"></param>
        public CommandResult PanTiltGotoPreset(int ProxyID, int DeviceID, int nPresetNo)
        {
            // Goto, Set and Clear preset all send the number under PresetNo; only the Command name
            // differs.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.GotoPreset, new PTZParam("PresetNo", nPresetNo));
        }

        /// <summary>
        /// 406
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="nPresetNo"></param>
        public CommandResult PanTiltSetPreset(int ProxyID, int DeviceID, int nPresetNo)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.SetPreset, new PTZParam("PresetNo", nPresetNo));
        }

        /// <summary>
        /// 431
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="nPresetNo"></param>
        public CommandResult PanTiltClearPreset(int ProxyID, int DeviceID, int nPresetNo)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.ClearPreset, new PTZParam("PresetNo", nPresetNo));
        }

        /// <summary>
        /// 408
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltZoomIn(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.ZoomIn);
        }

        /// <summary>
        /// 409
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltZoomIn(int ProxyID, int DeviceID, int nSpeed)
        {
            // Zoom and focus helpers without a speed send no Speed key at all rather than a
            // default value.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.ZoomIn, new PTZParam("Speed", nSpeed));
        }

        /// <summary>
        /// 410
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltZoomOut(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.ZoomOut);
        }

        /// <summary>
        /// 411
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltZoomOut(int ProxyID, int DeviceID, int nSpeed)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.ZoomOut, new PTZParam("Speed", nSpeed));
        }

        /// <summary>
        /// 412
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltFocusIn(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.FocusIn);
        }

        /// <summary>
        /// 413
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltFocusOut(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.FocusOut);
        }

        /// <summary>
        /// 414
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltIrisOpen(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.IrisOpen);
        }

        /// <summary>
        /// 415
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltIrisClose(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.IrisClose);
        }

        /// <summary>
        /// 416
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltWiperOn(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.WiperOn);
        }

        /// <summary>
        /// 417
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltWiperOff(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.WiperOff);
        }

        /// <summary>
        /// 418
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltLightOn(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.LightOn);
        }

        /// <summary>
        /// 419
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltLightOff(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.LightOff);
        }

        /// <summary>
        /// 420
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="AuxNo"></param>
        public CommandResult PanTiltAuxOn(int ProxyID, int DeviceID, int AuxNo)
        {
            // The aux number goes under AuxNo for both the on and the off helper.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.AuxOn, new PTZParam("AuxNo", AuxNo));
        }

        /// <summary>
        /// 421
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="AuxNo"></param>
        public CommandResult PanTiltAuxOff(int ProxyID, int DeviceID, int AuxNo)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.AuxOff, new PTZParam("AuxNo", AuxNo));
        }

        /// <summary>
        /// 422
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="Mode"></param>
        public CommandResult PanTiltAutoFocus(int ProxyID, int DeviceID, PTZFocusMode Mode)
        {
            // The focus mode enum is cast to int, so the engine receives its numeric value; the
            // menu helper below does the same with MenuControlType.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.AutoFocus, new PTZParam("Mode", (int)Mode));
        }

        /// <summary>
        /// 423
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="ControlType"></param>
        public CommandResult PanTiltOnScreenMenu(int ProxyID, int DeviceID, PTZMenuControlType ControlType)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.Menu, new PTZParam("MenuControlType", (int)ControlType));
        }

        /// <summary>
        /// 424
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="tourNo"></param>
        public CommandResult PanTiltStartTour(int ProxyID, int DeviceID, TourType tourType, int tourNo)
        {
            // TourType is first translated by BasicTypes.ConvertTourType into a PTZTourType, and
            // the int of that result is sent, not the caller's enum.
            PTZTourType type = BasicTypes.ConvertTourType(tourType);
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.StartTour, new PTZParam("TourType", (int)type), new PTZParam("TourNo", tourNo));
        }

        /// <summary>
        /// 425
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltStopTour(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.StopTour);
        }

        /// <summary>
        /// 426
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="baseImageSize"></param>
        /// <param name="movePoint"></param>
        /// <returns></returns>
        public CommandResult PanTiltAbsoluteMove(int ProxyID, int DeviceID, PTZAbsoluteMoveType type, Size baseImageSize, Point movePoint)
        {
            // Sends five keys: the move type as an int under AbsoluteMoveType, the reference image
            // width and height, and the point's X and Y.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.AbsoluteMove,
                new PTZParam("AbsoluteMoveType", (int)type),
                new PTZParam("BaseImageWidth", baseImageSize.Width),
                new PTZParam("BaseImageHeight", baseImageSize.Height),
                new PTZParam("MovePointX", movePoint.X),
                new PTZParam("MovePointY", movePoint.Y));
        }


        /// <summary>
        /// 427
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="movePoint"></param>
        /// <returns></returns>
        public CommandResult PanTiltAbsoluteMoveTo(int ProxyID, int DeviceID, Point movePoint)
        {
            // Uses SetPosXY with only X and Y. No AbsMoveType key is sent, unlike the pan, tilt,
            // zoom and focus overload of the same name.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.SetPosXY,
                new PTZParam("MovePointX", movePoint.X),
                new PTZParam("MovePointY", movePoint.Y));
        }

        /// <summary>
        /// 432
        /// </summary> 
        /// <param name="DeviceID"></param>
        /// <returns></returns>
        public CommandResult PanTiltAreaZoomMove(int ProxyID, int DeviceID, int ZoomType, 
            int SPointX1, int SPointY1, int EPointX2, int EPointY2
            , int TileWidth, int TileHeight, int ImageWidth, int ImageHeight)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            // Builds the input directly instead of going through PanTiltCommand, but sends the
            // same Command key and command 402.
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("Command", PTZCommand.SetAreaZoomMove.ToString());

            inputParam.SetValue("ZoomType", ZoomType);
            inputParam.SetValue("SPointX1", SPointX1);
            inputParam.SetValue("SPointY1", SPointY1);
            inputParam.SetValue("EPointX2", EPointX2);
            inputParam.SetValue("EPointY2", EPointY2);
            inputParam.SetValue("TileWidth", TileWidth);
            inputParam.SetValue("TileHeight", TileHeight);
            inputParam.SetValue("ImageWidth", ImageWidth);
            inputParam.SetValue("ImageHeight", ImageHeight);
            // This overload always sends UseCorrectValue 0 and none of the correction or position
            // keys of the longer overload.
            inputParam.SetValue("UseCorrectValue", 0);

            CommandResult result = ControlService(ProxyID, CommandIDs.ControlPanTilt, inputParam);
            inputParam.Dispose();

            return result;
        }

        /// <summary>
        /// 432
        /// </summary> 
        /// <param name="DeviceID"></param>
        /// <returns></returns>
        public CommandResult PanTiltAreaZoomMove(int ProxyID, int DeviceID, int ZoomType,
            int SPointX1, int SPointY1, int EPointX2, int EPointY2
            , int TileWidth, int TileHeight, int ImageWidth, int ImageHeight,
            int UseCorrectValue, int ObjectWidth, int ObjectHeight,
            int CorrectPixelX, int CorrectPixelY,
            int PanPosition, int TiltPosition, int ZoomPosition, int ObjectExpansion)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("Command", PTZCommand.SetAreaZoomMove.ToString());

            inputParam.SetValue("ZoomType", ZoomType);
            inputParam.SetValue("SPointX1", SPointX1);
            inputParam.SetValue("SPointY1", SPointY1);
            inputParam.SetValue("EPointX2", EPointX2);
            inputParam.SetValue("EPointY2", EPointY2);
            inputParam.SetValue("TileWidth", TileWidth);
            inputParam.SetValue("TileHeight", TileHeight);
            inputParam.SetValue("ImageWidth", ImageWidth);
            inputParam.SetValue("ImageHeight", ImageHeight);
            // The longer overload sends the caller's UseCorrectValue plus eight more keys, 18 keys
            // in all besides DeviceID and Command.
            inputParam.SetValue("UseCorrectValue", UseCorrectValue);

            inputParam.SetValue("ObjectWidth", ObjectWidth);
            inputParam.SetValue("ObjectHeight", ObjectHeight);
            inputParam.SetValue("CorrectPixelX", CorrectPixelX);
            inputParam.SetValue("CorrectPixelY", CorrectPixelY);
            inputParam.SetValue("PanPosition", PanPosition);
            inputParam.SetValue("TiltPosition", TiltPosition);
            inputParam.SetValue("ZoomPosition", ZoomPosition);
            inputParam.SetValue("ObjectExpansion", ObjectExpansion);

            CommandResult result = ControlService(ProxyID, CommandIDs.ControlPanTilt, inputParam);
            inputParam.Dispose();

            return result;
        }

        /// <summary>
        /// 427
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <returns></returns>
        public CommandResult PanTiltAbsoluteMoveTo(int ProxyID, int DeviceID, int PanPos, int TiltPos, int ZoomPos, int FocusPos, PTZAbsoluteMoveType type)
        {
            // Holds at most four position entries plus AbsMoveType, so five slots always suffice.
            PTZParam[] param = new PTZParam[5];

            //-1을 넣으면 현재 위치값을 유지한다.
            int idx = 0;
            // A -1 leaves that key out. Example: Pan 100, Tilt -1, Zoom 30, Focus -1 puts
            // MovePointX 100 in slot 0, ZoomLevel 30 in slot 1 and AbsMoveType in slot 2, leaving
            // slots 3 and 4 null for PanTiltCommand to skip.
            if (PanPos != -1)
            {
                param[idx] = new PTZParam("MovePointX", PanPos);
                ++idx;
            }
            
            if (TiltPos != -1)
            {
                param[idx] = new PTZParam("MovePointY", TiltPos);
                ++idx;
            }

            if (ZoomPos != -1)
            {
                param[idx] = new PTZParam("ZoomLevel", ZoomPos);
                ++idx;
            }
            if (FocusPos != -1)
            {
                param[idx] = new PTZParam("FocusLevel", FocusPos);
                ++idx;
            }
            // AbsMoveType always goes into the next free slot, which is index 4 when all four
            // positions are given, so it is sent in every case.
            param[idx] = new PTZParam("AbsMoveType", (int)type);

            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.SetPosXY,
                param);
        }

        //호환성을 위해 기본 타입은 소프트웨어로 보낸다.
        public CommandResult PanTiltAbsoluteMoveTo(int ProxyID, int DeviceID, int PanPos, int TiltPos, int ZoomPos, int FocusPos)
        {
            return PanTiltAbsoluteMoveTo(ProxyID, DeviceID, PanPos, TiltPos, ZoomPos, FocusPos, PTZAbsoluteMoveType.Software);
        }

        /// <summary>
        /// 428
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="ZoomLevel"></param>
        /// <returns></returns>
        public CommandResult PanTiltAbsoluteZoomTo(int ProxyID, int DeviceID, int ZoomLevel)
        {
            // Zoom only: SetAbsZoom with ZoomLevel, and no pan or tilt keys.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.SetAbsZoom, new PTZParam("ZoomLevel", ZoomLevel));
        }

        /// <summary>
        /// 429
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltAbsoluteGetPos(int ProxyID, int DeviceID)
        {
            // Sends GetPosXY with no extra keys; any position the engine reports arrives in the
            // returned ResultParameters.
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.GetPosXY);
        }

        /// <summary>
        /// 430
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltStartObjectTracking(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.StartObjectTracking);
        }

        /// <summary>
        /// 431
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult PanTiltStopObjectTracking(int ProxyID, int DeviceID)
        {
            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.StopObjectTracking);
        }

        /// <summary>
        /// 450
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="StateText"></param>
        public CommandResult SetPanTiltState(int DeviceID, String StateText)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("StateText", StateText);
            // StateText goes out under command 450 on proxy 0, separately from the ControlPanTilt
            // commands.
            CommandResult result = ControlService(0, CommandIDs.SetPanTiltState, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// Sends both buffer bounds in one SetProperty command, keyed by the enum names, and
        /// without a SessionID. Nothing here checks that the minimum is below the maximum.
        /// </summary>
        public CommandResult SetVideoBufferingTime(int DeviceID, int MinBufferTimeMS, int MaxBufferTimeMS)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue(PropertySetIDs.MinBufferTimeMS.ToString(), MinBufferTimeMS);
            inputParam.SetValue(PropertySetIDs.MaxBufferTimeMS.ToString(), MaxBufferTimeMS);
            CommandResult result = ControlService(0, CommandIDs.SetProperty, inputParam);
            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// This overload returns the CommandResult and sends no SessionID, unlike the void
        /// four-argument SetProperty, which includes SessionID and discards the result.
        /// </summary>
        public CommandResult SetProperty(int DeviceID, PropertySetIDs PropertyID, Object PropertyValue)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue(PropertyID.ToString(), PropertyValue);
            CommandResult result = ControlService(0, CommandIDs.SetProperty, inputParam);
            inputParam.Dispose();
            return result;
        }


        /// <summary>
        /// 460
        /// </summary>
        /// <param name="DeviceIDs"></param>
        /// <returns></returns>
        public CommandResult GetVideoState(int ProxyID, params int[] DeviceIDs)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            // A single ID goes under DeviceID, and any other count, including zero, goes under
            // DeviceList as comma-separated text. Passing an explicit null array makes Length
            // throw NullReferenceException.
            if (DeviceIDs.Length == 1)
            {
                inputParam.SetValue("DeviceID", DeviceIDs[0]);
            }
            else
            {
                string devList = "";

                // Appends every ID but the last with a trailing comma, then the last one without.
                // Example: IDs 3, 7 and 9 give "3,7," and then "3,7,9". For an empty array, both
                // the loop and the final append are skipped and an empty DeviceList is sent.
                for (var i = 0; i < DeviceIDs.Length - 1; i++)
                    devList += DeviceIDs[i].ToString() + ',';

                if (DeviceIDs.Length > 0)
                    devList += DeviceIDs[DeviceIDs.Length - 1];

                inputParam.SetValue("DeviceList", devList);
            }
            CommandResult result = ControlService(ProxyID, CommandIDs.GetVideoState, inputParam);
            inputParam.Dispose();
            return result;
        }

        public CommandResult PlaySoundToDevice(int ProxyID, int DeviceID, String filename)
        {
            if (teldaliaCore == null)
                return new CommandResult();
            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            // The file name is sent as text under Filename through the given proxy; this class
            // neither opens nor checks the file.
            inputParam.SetValue("Filename", filename);
            CommandResult result = ControlService(ProxyID, CommandIDs.PlaySoundToDevice, inputParam);
            inputParam.Dispose();
            return result;
        }

         /// <summary>
        /// 327
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="DisplaySize"></param>
        /// <param name="FirstPoint"></param>
        /// <param name="LastPoint"></param>
        /// <param name="RenderSize"></param>
        /// <param name="ZoomIn"></param>
        public CommandResult InstantMove(int ProxyID, int DeviceID, Size DisplaySize, Point FirstPoint, Point LastPoint, Size RenderSize, bool ZoomIn)
        {
            // All nine slots are filled, so none is skipped. The slot order, with LastPoint in 2
            // and 3 and FirstPoint in 4 and 5, only sets the order of the SetValue calls; each
            // value still goes under its own key.
            PTZParam[] param = new PTZParam[9];
            param[0] = new PTZParam("DisplayWidth", DisplaySize.Width);
            param[1] = new PTZParam("DisplayHeight", DisplaySize.Height);
            param[4] = new PTZParam("FirstPointX", FirstPoint.X);
            param[5] = new PTZParam("FirstPointY", FirstPoint.Y);
            param[2] = new PTZParam("LastPointX", LastPoint.X);
            param[3] = new PTZParam("LastPointY", LastPoint.Y);
            param[6] = new PTZParam("RenderWidth", RenderSize.Width);
            param[7] = new PTZParam("RenderHeight", RenderSize.Height);
            param[8] = new PTZParam("ZoomIn", ZoomIn);

            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.InstantMove, param);
        }

        public CommandResult InstantZoom(int ProxyID, int DeviceID, int WheelDeltaValue)
        {
            PTZParam[] param = new PTZParam[1];
            // The wheel delta goes under Delta exactly as given, positive or negative.
            param[0] = new PTZParam("Delta", WheelDeltaValue);

            return PanTiltCommand(ProxyID, DeviceID, PTZCommand.InstantZoom, param);
        }
        
        /// <summary>
        /// 321
        /// </summary>
        /// <param name="DeviceID"></param>
        public CommandResult EnableMotionDetect(int SessionID, int DeviceID, MotionDetectMode MotionDetectMode)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SessionID", SessionID);
            inputParam.SetValue("DeviceID", DeviceID);
            // The mode enum is cast to int under MotionDetectMode and sent as command 314.
            inputParam.SetValue("MotionDetectMode", (int)MotionDetectMode);
            CommandResult result = ControlService(0, CommandIDs.EnableMotion, inputParam);

            inputParam.Dispose();
            return result;
        }

        /// <summary>
        /// 320
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="Algorithem"></param>
        /// <param name="MotionDetectData"></param>
        public CommandResult SetupSoftwareMotion(int SessionID, int DeviceID, MotionDetectAlgorithem Algorithem, string MotionDetectData)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("SessionID", SessionID);
            inputParam.SetValue("DeviceID", DeviceID);
            // MotionAlgorithem is the key the engine receives, spelled as here, and the detection
            // data text is passed on unchanged under command 313.
            inputParam.SetValue("MotionAlgorithem", (int)Algorithem);
            inputParam.SetValue("MotionDetectData", MotionDetectData);
            CommandResult result = ControlService(0, CommandIDs.SetupMotion, inputParam);

            inputParam.Dispose();
            return result;
        }

        public CommandResult SetupDualStreaming(int DeviceID, int LiveStreamNo, int RecordStreamNo, int VAStreamNo)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // LiveStreamNo, RecordStreamNo and VAStreamNo are sent together under command 320,
            // with no SessionID.
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("LiveStreamNo", LiveStreamNo);
            inputParam.SetValue("RecordStreamNo", RecordStreamNo);
            inputParam.SetValue("VAStreamNo", VAStreamNo);
            CommandResult result = ControlService(0, CommandIDs.SetupDualStreaming, inputParam);
            inputParam.Dispose();

            return result;
        }

        public CommandResult SetupLPR(int DeviceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            // Setup, start and stop LPR each send only DeviceID, and only the command number (330,
            // 331, 332) tells them apart.
            inputParam.SetValue("DeviceID", DeviceID);
            CommandResult result = ControlService(0, CommandIDs.SetupLPR, inputParam);

            inputParam.Dispose();
            return result;
        }

        public CommandResult StartLPR(int DeviceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            CommandResult result = ControlService(0, CommandIDs.StartLPR, inputParam);

            inputParam.Dispose();
            return result;
        }

        public CommandResult StopLPR(int DeviceID)
        {
            if (teldaliaCore == null)
                return new CommandResult();

            IVideoParameters inputParam = teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", DeviceID);
            CommandResult result = ControlService(0, CommandIDs.StopLPR, inputParam);

            inputParam.Dispose();
            return result;
        }
    }
}
