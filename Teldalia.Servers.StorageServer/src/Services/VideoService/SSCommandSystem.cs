/*
 * Answers numbered remote commands for the storage server and returns each answer as a
 * CommandResult. Command 2 reports disk or network volumes with recording figures attached,
 * command 4 lists a device's recorded video or image files within a time range, and command 5
 * registers an export task GUID with the backup subsystem. Each command branch logs on to the
 * local system through VideoCore before any file-system work. The data store and the recording and
 * backup subsystems are resolved in the constructor, and every command reads them from there.
 * Results travel back as serialized text values inside ResultParameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Interfaces;

using Teldalia.Servers.StorageServer.Services.VideoService;
using Teldalia.Servers.StorageServer.Interfaces;

namespace Teldalia.Servers.StorageServer.Services.VideoService
{
    class SSCommandSystem
    {
        private SSCommandHandler _commandHandler;
        private ISSDataStore _dataStore;
        private ISSServerProxy _serverProxy;
        private ISSRecordingSubSystem _recordingSubSystem;
        private ISSBackupSubSystem _backupSubSystem;

        public SSCommandSystem(SSCommandHandler commandHandler, ISSServerProxy serverProxy, ISSDataStore dataStore)
        {
            _commandHandler = commandHandler;

            _serverProxy = serverProxy;

            _dataStore = dataStore;

            // Both subsystems are looked up once from the proxy here, and every later command uses
            // these stored references.
            _recordingSubSystem = serverProxy.LookupSubSystem<ISSRecordingSubSystem>();

            _backupSubSystem = serverProxy.LookupSubSystem<ISSBackupSubSystem>();
        }

        /// <summary>
        /// Dispatches on CommandID: 2 reports storage volumes, 4 lists recorded files and 5
        /// registers an export task GUID. Any other ID, and command 2 with a storage kind it does
        /// not handle, reaches the error context at the end. Every path returns the same
        /// CommandResult that is created first.
        /// </summary>
        public CommandResult ExecuteCommand(SSRemoteBRANELOR remoteBRANELOR, SSRemoteHost remoteHost, int CommandID, IVideoParameters InputParameters)
        {
            CommandResult rtnResult = new CommandResult();

            // ResultParameters is created before the switch, so every return, error ones included,
            // carries a non-null parameter set.
            rtnResult.ResultParameters = new VideoParametersNET();

            switch (CommandID)
            {
                case 2:

                    // The storage kind arrives as an integer parameter and is cast to the enum
                    // without a range check.
                    CoreServiceVideoSystem.StorageInfoEnum StorageInfoKind =
                        (CoreServiceVideoSystem.StorageInfoEnum)InputParameters.GetAsInteger("StorageInfoKind");

                    switch (StorageInfoKind)
                    {
                        case CoreServiceVideoSystem.StorageInfoEnum.LocalDiskInfo:
                        case CoreServiceVideoSystem.StorageInfoEnum.NetworkDriveInfo:

                            VideoCore.Core.LogonToLocalSystem();

                            StorageInformations theStorageInformations = new StorageInformations();

                            Teldalia.Common.Entities.StorageServer rtnCurrentStorageServer = _dataStore.GetCurrentStorageServer();

                            // Local disk info covers fixed and removable drives. Network info
                            // starts from the mapped network drives and then adds entries further
                            // down.
                            if (StorageInfoKind == CoreServiceVideoSystem.StorageInfoEnum.LocalDiskInfo)
                            {
                                theStorageInformations.BuildLocalStorages(new DriveType[] { DriveType.Fixed, DriveType.Removable });
                            }
                            else if (StorageInfoKind == CoreServiceVideoSystem.StorageInfoEnum.NetworkDriveInfo)
                            {
                                theStorageInformations.BuildLocalStorages(new DriveType[] { DriveType.Network });
                            }

                            // Matches each volume against the configured recording storages by
                            // case-insensitive path prefix. For example, a storage rooted at
                            // "E:\Video" matches volume "E:\", and its recording figures are
                            // written into that volume's Storage. Storages with an empty root path
                            // are skipped here. When several storages lie on one volume, each call
                            // writes into the same Storage in turn.
                            foreach (StorageInformations.StorageVolume SingleVolume in theStorageInformations.StorageVolumes)
                            {
                                foreach (RecordingStorage stor in rtnCurrentStorageServer.RecordingStorages)
                                {
                                    if (!string.IsNullOrEmpty(stor.RootPath) && stor.RootPath.StartsWith(SingleVolume.Name, StringComparison.OrdinalIgnoreCase))
                                    {
                                        _recordingSubSystem.GetStorageInformation(stor.RecordingStorageID, ref SingleVolume.Storage);
                                    }
                                }
                            }

                            // Network info is extended in one of two ways. If the input has a
                            // NetworkPath, that single path is queried with the supplied
                            // credentials. Otherwise every configured storage with no root path
                            // but with a network drive is queried.
                            if (StorageInfoKind == CoreServiceVideoSystem.StorageInfoEnum.NetworkDriveInfo)
                            {
                                if (InputParameters.IsContainValue("NetworkPath"))
                                {
                                    string tmpNetworkPath = InputParameters.GetAsString("NetworkPath");
                                    string tmpNetworkLogin = InputParameters.GetAsString("NetworkLogin");
                                    string tmpNetworkPassword = InputParameters.GetAsString("NetworkPassword");

                                    CoreServiceFileSystem.StorageInformation theStorageInformation = new CoreServiceFileSystem.StorageInformation();
                                    {
                                        try
                                        {
                                            // The query fills theStorageInformation through the
                                            // ref argument. Its returned result is read only for
                                            // an OS error code.
                                            CommandResult cmdRslt = VideoCore.FileSystem.QueryStorageInformation(0, tmpNetworkPath, tmpNetworkLogin, tmpNetworkPassword, ref theStorageInformation);

                                            StorageInformations.StorageVolume tmpStorageVolume = new StorageInformations.StorageVolume();

                                            // AvailableFreeSpace and TotalFreeSpace both take the
                                            // single FreeSpace figure from the query.
                                            tmpStorageVolume.AvailableFreeSpace = theStorageInformation.FreeSpace;
                                            tmpStorageVolume.DriveFormat = theStorageInformation.DriveFormat;
                                            tmpStorageVolume.DriveType = DriveType.Network;
                                            tmpStorageVolume.Name = tmpNetworkPath;
                                            tmpStorageVolume.TotalFreeSpace = theStorageInformation.FreeSpace;
                                            tmpStorageVolume.TotalSize = theStorageInformation.TotalSpace;
                                            tmpStorageVolume.VolumeLabel = theStorageInformation.VolumeName;
                                            tmpStorageVolume.DisplayName = tmpNetworkPath;
                                            tmpStorageVolume.IsSystemDrive = false;

                                            // OSErrorCode is set only when the query reported one;
                                            // otherwise the volume keeps its default value.
                                            if (cmdRslt.ResultParameters.IsContainValue("@OSErrorCode"))
                                            {
                                                tmpStorageVolume.OSErrorCode = (UInt32)cmdRslt.ResultParameters.GetAsInteger("@OSErrorCode");
                                            }

                                            tmpStorageVolume.Storage.RootPath = tmpNetworkPath;
                                            tmpStorageVolume.Storage.TotalRecordedFileCount = theStorageInformation.RecordedFileCount;
                                            tmpStorageVolume.Storage.TotalRecordedSize = theStorageInformation.RecordedSpace;

                                            theStorageInformations.StorageVolumes.Add(tmpStorageVolume);
                                        }
                                        catch (Exception ex)
                                        {
                                            // The exception is logged and rethrown, so a failing
                                            // explicit path ends the whole command with that
                                            // exception instead of returning a result.
                                            LogWriter.WriteLogEntry(ex);
                                            throw;
                                        }
                                    }
                                }
                                else
                                {
                                    // Storages with no root path are the ones reached through a
                                    // NetworkDrive entry. They are queried by storage ID rather
                                    // than by path and credentials.
                                    foreach (RecordingStorage stor in rtnCurrentStorageServer.RecordingStorages)
                                    {
                                        if (string.IsNullOrEmpty(stor.RootPath) && stor.NetworkDrive != null)
                                        {
                                            CoreServiceFileSystem.StorageInformation theStorageInformation = new CoreServiceFileSystem.StorageInformation();

                                            try
                                            {
                                                CommandResult cmdRslt = VideoCore.FileSystem.QueryStorageInformation(0, stor.RecordingStorageID, ref theStorageInformation);

                                                StorageInformations.StorageVolume tmpStorageVolume = new StorageInformations.StorageVolume();

                                                tmpStorageVolume.AvailableFreeSpace = theStorageInformation.FreeSpace;
                                                tmpStorageVolume.DriveFormat = theStorageInformation.DriveFormat;
                                                tmpStorageVolume.DriveType = DriveType.Network;
                                                tmpStorageVolume.Name = stor.NetworkDrive.NetworkPath;
                                                tmpStorageVolume.TotalFreeSpace = theStorageInformation.FreeSpace;
                                                tmpStorageVolume.TotalSize = theStorageInformation.TotalSpace;
                                                tmpStorageVolume.VolumeLabel = theStorageInformation.VolumeName;
                                                tmpStorageVolume.DisplayName = stor.NetworkDrive.NetworkPath;
                                                tmpStorageVolume.IsSystemDrive = false;

                                                if (cmdRslt.ResultParameters.IsContainValue("@OSErrorCode"))
                                                {
                                                    tmpStorageVolume.OSErrorCode = (UInt32)cmdRslt.ResultParameters.GetAsInteger("@OSErrorCode");
                                                }

                                                tmpStorageVolume.Storage.RootPath = stor.NetworkDrive.NetworkPath;
                                                tmpStorageVolume.Storage.TotalRecordedFileCount = theStorageInformation.RecordedFileCount;
                                                tmpStorageVolume.Storage.TotalRecordedSize = theStorageInformation.RecordedSpace;

                                                theStorageInformations.StorageVolumes.Add(tmpStorageVolume);
                                            }
                                            catch (Exception ex)
                                            {
                                                // Failures here are logged and swallowed, unlike in
                                                // the explicit-path branch. An unreachable drive is
                                                // simply left out, and the remaining drives are
                                                // still reported.
                                                LogWriter.WriteLogEntry(ex);
                                            }
                                        }
                                    }
                                }
                            }

                            // The whole volume list goes back as one serialized text value under
                            // "StorageInformations".
                            rtnResult.ResultParameters.SetValue("StorageInformations", theStorageInformations.SerializeToText());
                            rtnResult.Context = CommandContext.NewSucceedContext(255, CommandID);
                            return rtnResult;
                    }
                    // Reached only when StorageInfoKind is neither of the two handled kinds.
                    // Control then leaves the switch and falls through to the error result.
                    break;

                case 4:

                    int findDevID = InputParameters.GetAsInteger("DeviceID");

                    Device findDevice = _dataStore.FindEntityByID<Device>(findDevID);

                    // An unknown device ID is logged and answered with an error context, and no
                    // file search is made.
                    if (findDevice == null)
                    {
                        LogWriter.WriteLogEntry(string.Format("FindRecordData ERROR : Device not found! [DeviceID={0}]", findDevID), LogType.File);
                        rtnResult.Context = CommandContext.NewErrorContext(255, CommandID);
                        return rtnResult;
                    }

                    // The start and end times arrive as strings. They are converted to local time
                    // only for the log lines.
                    DateTime StartTime = BasicTypes.StringToDateTime(InputParameters.GetAsString("StartTime"));
                    DateTime EndTime = BasicTypes.StringToDateTime(InputParameters.GetAsString("EndTime"));
                    BasicTypes.RecordFileType recordFileType = (BasicTypes.RecordFileType)InputParameters.GetAsInteger("RecordFileType");

                    LogWriter.WriteLogEntry(string.Format("FindRecordData START : [DeviceID={0}, DeviceName={1}, StartTime={2}, EndTime={3}]", findDevID, findDevice.DeviceName, StartTime.ToLocalTime(), EndTime.ToLocalTime()), LogType.File);

                    VideoCore.Core.LogonToLocalSystem();

                    List<string> rtnFilePathList = null;

                    // The list is tagged with the current server's ID and starts with an empty
                    // FileInformations list. A search with no matches therefore still serializes
                    // as an empty list.
                    RecordFileInformations returnFileInfoList = new RecordFileInformations(_dataStore.GetCurrentServer().ID);
                    returnFileInfoList.FileInformations = new List<FileInformation>();
                    ulong detailFileSize = 0;

                    // Only the Video and Image file types are searched. Any other type returns the
                    // empty list with a success context.
                    if (recordFileType == BasicTypes.RecordFileType.Video)
                    {
                        VideoCore.FileSystem.QueryRecordFileList(0, findDevID, StartTime, EndTime, out rtnFilePathList);

                        foreach (string strFilePath in rtnFilePathList)
                        {
                            // Each path is handled on its own: missing files are skipped silently,
                            // and files that throw while being read are logged and skipped, so one
                            // bad path does not stop the rest. detailFileSize is used only in the
                            // END log line.
                            try
                            {
                                FileInfo info = new FileInfo(strFilePath);
                                if (info.Exists)
                                {
                                    returnFileInfoList.FileInformations.Add(new FileInformation(findDevID, info));
                                    detailFileSize += (ulong)info.Length;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogWriter.WriteLogEntry(strFilePath, ex, LogType.File);
                            }
                        }

                        LogWriter.WriteLogEntry(string.Format("FindRecordData END : [DeviceID={0}, DeviceName={1}, StartTime={2}, EndTime={3}, File Count={4}, File Size={5}]", findDevID, findDevice.DeviceName, StartTime.ToLocalTime(), EndTime.ToLocalTime(), returnFileInfoList.FileInformations.Count, detailFileSize), LogType.File);
                    }
                    else if (recordFileType == BasicTypes.RecordFileType.Image)
                    {
                        string relativeFolderPath = InputParameters.GetAsString("RelativeFolderPath");
                        BasicTypes.PictureType pictureType = (BasicTypes.PictureType)InputParameters.GetAsInteger("PictureType");

                        // Image search probes every drive that reports itself ready and skips the
                        // rest.
                        foreach (System.IO.DriveInfo driveInfo in System.IO.DriveInfo.GetDrives())
                        {
                            if (driveInfo.IsReady == true)
                            {
                                string driveRootPath = driveInfo.RootDirectory.FullName;
                                // GetFullPath resolves "." and ".." segments, and Path.Combine
                                // returns the second argument unchanged when it is rooted. So on
                                // drive "C:\", a relative path "D:\pics" becomes "D:\pics", fails
                                // the prefix test below and is skipped for that drive. The test
                                // keeps each search inside the drive currently being iterated.
                                string folderPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(driveRootPath, relativeFolderPath));

                                if (!folderPath.StartsWith(driveRootPath, StringComparison.OrdinalIgnoreCase))
                                {
                                    continue;
                                }

                                if (System.IO.Directory.Exists(folderPath))
                                {
                                    string combinePath = string.Empty;

                                    // Probes one file name per second from StartTime through
                                    // EndTime inclusive; the name is the timestamp to the second
                                    // plus an extension. A 60-second range checks 61 names per
                                    // drive, and an EndTime before StartTime checks none. Bitmap
                                    // selects "bmp", and every other picture type gets "jpg".
                                    for (DateTime dt = StartTime; dt <= EndTime; dt += TimeSpan.FromSeconds(1))
                                    {
                                        combinePath = System.IO.Path.Combine(folderPath, string.Format("{0}.{1}", dt.ToString("yyyyMMddHHmmss"), pictureType == BasicTypes.PictureType.Bitmap ? "bmp" : "jpg"));

                                        if (System.IO.File.Exists(combinePath))
                                        {
                                            returnFileInfoList.FileInformations.Add(new FileInformation(findDevID, new FileInfo(combinePath)));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The file list is returned as XML text under "FileInformations".
                    rtnResult.ResultParameters.SetValue("FileInformations", XmlUtilites.SerializeToString(returnFileInfoList));
                    rtnResult.Context = CommandContext.NewSucceedContext(255, CommandID);
                    return rtnResult;

                case 5:

                    // The export task ID must be a GUID string. Otherwise the Guid constructor
                    // throws a FormatException, which leaves this method.
                    string exportTaskGUID = InputParameters.GetAsString("ExportTaskID");

                    VideoCore.Core.LogonToLocalSystem();

                    // The GUID is added to the backup subsystem's allowed client list. No other
                    // data is stored for the task here.
                    _backupSubSystem.AddAllowedClientGuid(new Guid(exportTaskGUID));

                    rtnResult.Context = CommandContext.NewSucceedContext(255, CommandID);
                    return rtnResult;
            }

            // Unrecognized command IDs, and command 2 with an unhandled storage kind, end here
            // with an error context.
            rtnResult.Context = CommandContext.NewErrorContext(255, CommandID);

            return rtnResult;
        }
    }
}
