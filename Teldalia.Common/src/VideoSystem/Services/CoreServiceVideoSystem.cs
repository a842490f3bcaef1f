/*
 * Sends numbered commands to a video service through the adapter held in teldaliaCore. Each public
 * helper gets an input parameter set from the adapter and fills named keys. It then sends the set
 * through ControlService with proxy 0 and the default lifetime, disposes the input, and returns a
 * CommandResult. ControlService casts the command to its enum number and forwards it to the
 * adapter with service 0xff, execute mode 0, and a lifetime. teldaliaCore must be assigned before
 * any command is sent, and DefaultLifeTime is read on each call.
 */
namespace Teldalia.Common.VideoSystem.Services
{
    using System;
    using Teldalia.Common.VideoSystem.Interfaces;
    using Teldalia.Common.VideoSystem.Types;

    public class CoreServiceVideoSystem
    {
        // Methods
        private int GetExecuteMode(CommandIDs commandID)
        {
            // Every command gets execute mode 0, whatever its ID.
            return 0;
        }

        private int GetLifeTime()
        {
            // Read on each call, so a change to DefaultLifeTime affects only later commands.
            return DefaultLifeTime;
        }

        public Teldalia.Common.VideoSystem.Types.CommandContext ControlService(int ProxyID, CommandIDs Command, Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam, ref Teldalia.Common.VideoSystem.Interfaces.IVideoParameters outputParam)
        {
            // Here the caller supplies the output set and gets only the context back. The adapter
            // may fill or replace outputParam through the ref argument.
            return this.teldaliaCore.ControlService(ProxyID, ServiceID, (int) Command, inputParam, ref outputParam, this.GetExecuteMode(Command), this.GetLifeTime());
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult ControlService(int ProxyID, CommandIDs Command, Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam)
        {
            // Uses DefaultLifeTime as the lifetime.
            return this.ControlService(ProxyID, Command, inputParam, this.GetLifeTime());
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult ControlService(int ProxyID, CommandIDs Command, Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam, int lifeTime)
        {
            Teldalia.Common.VideoSystem.Types.CommandResult result = new Teldalia.Common.VideoSystem.Types.CommandResult();
            // The adapter creates the result set, which is passed by ref into the same call, so
            // ResultParameters holds whatever the adapter leaves there. This class never disposes
            // it.
            result.ResultParameters = this.teldaliaCore.CreateParameter();
            // 0xff is the same value as ServiceID, so both overloads address the same service.
            result.Context = this.teldaliaCore.ControlService(ProxyID, 0xff, (int) Command, inputParam, ref result.ResultParameters, this.GetExecuteMode(Command), lifeTime);
            return result;
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult AcguireSSAdminPermission(int StorageServerID)
        {
            Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam = this.teldaliaCore.CreateParameter();
            inputParam.SetValue("StorageServerID", StorageServerID);
            // The input set is disposed once the call returns; the result keeps its own separate
            // parameter set.
            Teldalia.Common.VideoSystem.Types.CommandResult result = this.ControlService(0, CommandIDs.AcguireSSAdminPermission, inputParam);
            inputParam.Dispose();
            return result;
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult ReleaseSSSAdminPermission(int StorageServerID)
        {
            Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam = this.teldaliaCore.CreateParameter();
            inputParam.SetValue("StorageServerID", StorageServerID);
            Teldalia.Common.VideoSystem.Types.CommandResult result = this.ControlService(0, CommandIDs.ReleaseSSAdminPermission, inputParam);
            inputParam.Dispose();
            return result;
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult GetStorageConfiguration(int StorageServerID, StorageInfoEnum StorageInfoKind)
        {
            Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam = this.teldaliaCore.CreateParameter();
            inputParam.SetValue("StorageServerID", StorageServerID);
            inputParam.SetValue("StorageInfoKind", (int) StorageInfoKind);
            Teldalia.Common.VideoSystem.Types.CommandResult result = this.ControlService(0, CommandIDs.GetStorageConfiguration, inputParam);
            inputParam.Dispose();
            return result;
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult GetStorageConfiguration(int StorageServerID, string networkPath, string networkLogin, string networkPassword)
        {
            Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam = this.teldaliaCore.CreateParameter();
            inputParam.SetValue("StorageServerID", StorageServerID);
            // The literal 1 equals (int)StorageInfoEnum.NetworkDriveInfo because that enum counts
            // from 0. This overload therefore always asks for network drive information and sends
            // the credentials with it.
            inputParam.SetValue("StorageInfoKind", 1);
            inputParam.SetValue("NetworkPath", networkPath);
            inputParam.SetValue("NetworkLogin", networkLogin);
            inputParam.SetValue("NetworkPassword", networkPassword);
            Teldalia.Common.VideoSystem.Types.CommandResult result = this.ControlService(0, CommandIDs.GetStorageConfiguration, inputParam);
            inputParam.Dispose();
            return result;
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult FindRecordData(int deviceID, DateTime startTime, DateTime endTime)
        {
            Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam = this.teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", deviceID);
            // Both bounds go out as strings formatted by BasicTypes.DateTimeToString, not as
            // DateTime values.
            inputParam.SetValue("StartTime", BasicTypes.DateTimeToString(startTime));
            inputParam.SetValue("EndTime", BasicTypes.DateTimeToString(endTime));
            inputParam.SetValue("RecordFileType", BasicTypes.RecordFileType.Video);
            Teldalia.Common.VideoSystem.Types.CommandResult result = this.ControlService(0, CommandIDs.FindRecordData, inputParam);
            inputParam.Dispose();
            return result;
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult FindImageData(int deviceID, DateTime startTime, DateTime endTime, BasicTypes.PictureType type)
        {
            Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam = this.teldaliaCore.CreateParameter();
            inputParam.SetValue("DeviceID", deviceID);
            inputParam.SetValue("StartTime", BasicTypes.DateTimeToString(startTime));
            inputParam.SetValue("EndTime", BasicTypes.DateTimeToString(endTime));
            // Image searches go out under the same FindRecordData command and differ in
            // RecordFileType and the picture type asked for.
            inputParam.SetValue("RecordFileType", BasicTypes.RecordFileType.Image);
            inputParam.SetValue("PictureType", (int) type);
            Teldalia.Common.VideoSystem.Types.CommandResult result = this.ControlService(0, CommandIDs.FindRecordData, inputParam);
            inputParam.Dispose();
            return result;
        }

        public Teldalia.Common.VideoSystem.Types.CommandResult ReadyExport(int serverID, Guid taskID)
        {
            Teldalia.Common.VideoSystem.Interfaces.IVideoParameters inputParam = this.teldaliaCore.CreateParameter();
            inputParam.SetValue("ServerID", serverID);
            // Guid.ToString() gives the hyphenated 32-digit form, so the service receives the task
            // ID as text.
            inputParam.SetValue("ExportTaskID", taskID.ToString());
            Teldalia.Common.VideoSystem.Types.CommandResult result = this.ControlService(0, CommandIDs.ReadyExport, inputParam);
            inputParam.Dispose();
            return result;
        }

        // Properties
        public bool IsInitialized
        {
            get
            {
                // True once an adapter has been assigned; the command methods use teldaliaCore
                // without checking this.
                return (this.teldaliaCore != null);
            }
        }

        // Fields
        public int DefaultLifeTime;
        public const int ServiceID = 0xff;
        public Teldalia.Common.VideoSystem.Interfaces.IVideoAdapter teldaliaCore;

        // Nested Types
        public enum CommandIDs
        {
            /// <summary>
            /// Members are sent as their int values 0 to 5, so inserting or reordering members
            /// changes what the service receives; for example, FindRecordData is sent as 4.
            /// </summary>
            AcguireSSAdminPermission,
            ReleaseSSAdminPermission,
            GetStorageConfiguration,
            SetStorageConfiguration,
            FindRecordData,
            ReadyExport
        }

        public enum StorageInfoEnum
        {
            /// <summary>
            /// Sent cast to int under StorageInfoKind, so LocalDiskInfo goes out as 0.
            /// </summary>
            LocalDiskInfo,
            NetworkDriveInfo
        }
    }
}
