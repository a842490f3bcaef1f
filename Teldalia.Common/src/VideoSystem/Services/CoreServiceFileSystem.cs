/*
 * Wraps the file-system and recording operations of a video core as numbered commands. Most public
 * methods create a parameter set through teldaliaCore, fill it with named values and send it
 * through ControlService. Every command carries service number ServiceID, execute mode 0 and the
 * lifetime held in DefaultLifeTime, and the wrappers all pass proxy 0. The reply comes back as a
 * CommandResult, and the query methods copy its named values into out or ref arguments, or a
 * returned object, only when the reply reports success. teldaliaCore is the only shared dependency
 * and must be assigned before any instance member is used. Static helpers build the Record_Data
 * folder layout and turn a record file name back into a UTC time.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Entities;

namespace Teldalia.Common.VideoSystem.Services
{
    /// <summary>
    /// Nothing in the class assigns teldaliaCore, so an instance is usable only after outside code
    /// sets that field.
    /// </summary>
    public class CoreServiceFileSystem
    {
        /// <summary>
        /// Each member is cast to int and sent as the command number, so both the explicit values
        /// and the implicit increments after them are what the core receives. CloseFileSystem is
        /// 102, SetMaxRecordingDays 110, CloseRecorder 202 and StopManualRecording 208. Inserting
        /// or reordering a member shifts every later number in its block.
        /// </summary>
        public enum CommandIDs
        {
            OpenFileSystem = 101,
            CloseFileSystem,					// Close file system.
            LoadFileSystem,
            AddStorage,
            DeleteStorage,
            AddRecordSpace,
            DeleteRecordSpace,
            AddDevice,
            DeleteDevice,
            SetMaxRecordingDays,

            /// <summary>
            /// Starts a new block at 121, so SetStorageOption is 122 and SetRecordingDeviceOption
            /// is 123.
            /// </summary>
            SetFileSystemOption = 121,
            SetStorageOption,
            SetRecordingDeviceOption,

            OpenRecorder = 201,
            CloseRecorder,
            SetupPreRecordingTime,				// Setup pre-recording time of device
            StartNormalRecording,				// Manually start 'Normal Recording'. 
            StopNormalRecording,
            BeginEventRecording,
            StartManualRecording,
            StopManualRecording,

            StartAudioRecording = 210,			// Manually start 'Audio Recording'
            StopAudioRecording,					// Stop recording

            /// <summary>
            /// EanbleRecordingPerformanceTest follows as 252 and SetupWriteCache as 253.
            /// EnableRecordingPerformanceTest sends that member exactly as named here.
            /// </summary>
            EnableRecordingEvent = 251,
            EanbleRecordingPerformanceTest,     // Enable/Disable Performance test
            SetupWriteCache,					// Setup write cache size

            //Query
            QueryRecordFileList = 300,			// Show record files by device and date range.
            /// <summary>
            /// Continues from 300, so this is 301 and GetRecordingStatistics is 302.
            /// </summary>
            QueryStorageInformation,				// Show current file system information.
            GetRecordingStatistics
        }

        public enum FileSystemFormat
        {
            TeldaliaFS = 0,
            ArchivedFile = 1
        }

        /// <summary>
        /// Taken by the first OpenFileSystem overload. That overload sends the member name, such as
        /// "Recording", rather than its number, so renaming a member changes what the core
        /// receives.
        /// </summary>
        public enum FileSystemOpenMode
        {
            ReadOnly = 0,
            Recording = 1,
            Backup = 2
        }

        /// <summary>
        /// Passed as the service number in StartService, StopService and every ControlService call,
        /// so all commands here address the same core service.
        /// </summary>
        public const int ServiceID = 4;

        /// <summary>
        /// GetLifeTime reads this field on each call and sends it as the lifetime argument of every
        /// command, so a change affects only commands issued after it.
        /// </summary>
        public int DefaultLifeTime = 0;

        /// <summary>
        /// Public and assigned from outside. Every instance member goes through it, both to create
        /// parameter sets and to send commands.
        /// </summary>
        public Teldalia.Common.VideoSystem.Interfaces.IVideoAdapter teldaliaCore = null;

        /// <summary>
        /// Every other instance member dereferences teldaliaCore without a check. Calling one while
        /// this is false throws NullReferenceException.
        /// </summary>
        public bool IsInitialized
        {
            get { return (teldaliaCore != null); }
        }

        /// <summary>
        /// Returns 0 for every commandID, so all commands are sent with the same execute mode.
        /// </summary>
        private int GetExecuteMode(CommandIDs commandID)
        {
            return 0;
        }

        private int GetLifeTime()
        {
            return this.DefaultLifeTime;
        }

        /// <summary>
        /// Starts the core service numbered ServiceID and passes null as its second argument.
        /// </summary>
        public void StartService()
        {
            teldaliaCore.StartService(CoreServiceFileSystem.ServiceID, null);
        }

        public void StopService()
        {
            teldaliaCore.StopService(CoreServiceFileSystem.ServiceID);
        }

        /// <summary>
        /// Low-level entry point. The caller supplies the proxy and an output parameter set that
        /// the core may fill or replace through ref, and only the command context is returned.
        /// </summary>
        public CommandContext ControlService(int ProxyID, CommandIDs Command, IVideoParameters inputParam, ref IVideoParameters outputParam)
        {
            return teldaliaCore.ControlService(ProxyID, CoreServiceFileSystem.ServiceID, (int)Command, inputParam, ref outputParam, GetExecuteMode(Command), this.GetLifeTime());
        }

        /// <summary>
        /// Every wrapper below goes through this overload. It creates an empty reply parameter set
        /// before the call so the core has an object to fill, then pairs that set with the returned
        /// context.
        /// </summary>
        public CommandResult ControlService(int ProxyID, CommandIDs Command, IVideoParameters inputParam)
        {
            CommandResult result = new CommandResult();

            result.ResultParameters = teldaliaCore.CreateParameter();
            // result.ResultParameters is passed by ref, which C# allows only for a field or
            // variable. Making it a property would stop this line from compiling.
            result.Context = teldaliaCore.ControlService(ProxyID, CoreServiceFileSystem.ServiceID, (int)Command, inputParam, ref result.ResultParameters, GetExecuteMode(Command), this.GetLifeTime());
            return result;
        }

        /// <summary>
        /// Sends FileSystemID and the OpenMode name with no Format key, unlike the overloads that
        /// take the BasicTypes enums.
        /// </summary>
        public CommandResult OpenFileSystem(int FileSystemID, FileSystemOpenMode OpenMode)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("OpenMode", OpenMode.ToString());

            return ControlService(0, CommandIDs.OpenFileSystem, inputParam);
        }

        /// <summary>
        /// Defaults Format to TeldaliaFS.
        /// </summary>
        public CommandResult OpenFileSystem(int FileSystemID, Teldalia.Common.VideoSystem.Types.BasicTypes.FileSystemOpenMode OpenMode)
        {
            return this.OpenFileSystem(FileSystemID, OpenMode, Teldalia.Common.VideoSystem.Types.BasicTypes.FileSystemFormat.TeldaliaFS);
        }

        /// <summary>
        /// Sends all three values. OpenMode and Format go as member names from ToString, for
        /// example "TeldaliaFS", not as numbers.
        /// </summary>
        public CommandResult OpenFileSystem(int FileSystemID, Teldalia.Common.VideoSystem.Types.BasicTypes.FileSystemOpenMode OpenMode, Teldalia.Common.VideoSystem.Types.BasicTypes.FileSystemFormat Format)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("OpenMode", OpenMode.ToString());
            inputParam.SetValue("Format", Format.ToString());

            return ControlService(0, CommandIDs.OpenFileSystem, inputParam);
        }

        public CommandResult CloseFileSystem(int FileSystemID)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);

            return ControlService(0, CommandIDs.CloseFileSystem, inputParam);
        }

        public CommandResult LoadFileSystem(int FileSystemID)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);

            return ControlService(0, CommandIDs.LoadFileSystem, inputParam);
        }

        /// <summary>
        /// Builds StoragePath from the entity. With a NetworkDrive, the path comes from its
        /// NetworkPath and the path, login and password are also sent; otherwise only RootPath is
        /// used. In both cases Record_Data is appended, so a RootPath of "D:\" is sent as
        /// "D:\Record_Data".
        /// </summary>
        public CommandResult AddStorage(int FileSystemID, Teldalia.Common.Entities.RecordingStorage RecordStorage)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("StorageID", RecordStorage.RecordingStorageID);

            if (RecordStorage.NetworkDrive != null)
            {
                inputParam.SetValue("StoragePath", GetRecordTopFolderPath(RecordStorage.NetworkDrive.NetworkPath));
                inputParam.SetValue("NetworkPath", RecordStorage.NetworkDrive.NetworkPath);
                inputParam.SetValue("NetworkLogin", RecordStorage.NetworkDrive.NetworkLogin);
                inputParam.SetValue("NetworkPassword", RecordStorage.NetworkDrive.NetworkPassword);
            }
            else
            {
                inputParam.SetValue("StoragePath", GetRecordTopFolderPath(RecordStorage.RootPath));
            }

            // When the unit type is Size, the limit is multiplied by 1024 twice before sending, so
            // a MaximumRecordSpace of 500 goes out as 524,288,000. Any other unit type sends the
            // value unchanged, and MinimumFreeSpace below follows the same rule.
            if (RecordStorage.MaximumRecordUnitType == AllocationUnitTypeEnum.Size)
            {
                inputParam.SetValue("MaximumRecordingSpaceValue", RecordStorage.MaximumRecordSpace * 1024 * 1024);
            }
            else
            {
                inputParam.SetValue("MaximumRecordingSpaceValue", RecordStorage.MaximumRecordSpace);
            }

            if (RecordStorage.MinimumFreeUnitType == AllocationUnitTypeEnum.Size)
            {
                inputParam.SetValue("MinimumFreeSpaceValue", RecordStorage.MinimumFreeSpace * 1024 * 1024);
            }
            else
            {
                inputParam.SetValue("MinimumFreeSpaceValue", RecordStorage.MinimumFreeSpace);
            }

            // The unit values sent here come from MaximumRecordUnit and MinimumFreeUnit, not from
            // the UnitType fields tested above.
            inputParam.SetValue("MaximumRecordingSpaceUnit", RecordStorage.MaximumRecordUnit);
            inputParam.SetValue("MinimumFreeSpaceUnit", RecordStorage.MinimumFreeUnit);


            return ControlService(0, CommandIDs.AddStorage, inputParam);
        }


        /// <summary>
        /// Sends DataFilename as StoragePath unchanged, with no Record_Data folder appended, plus
        /// DataPosition. No network or space-limit keys are set.
        /// </summary>
        public CommandResult AddStorage(int FileSystemID, int StorageID, string DataFilename, int DataPosition)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("StorageID", StorageID);
            inputParam.SetValue("StoragePath", DataFilename);
            inputParam.SetValue("DataPosition", DataPosition);

            return ControlService(0, CommandIDs.AddStorage, inputParam);
        }

        public CommandResult DeleteStorage(int FileSystemID, int StorageID)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("StorageID", StorageID);

            return ControlService(0, CommandIDs.DeleteStorage, inputParam);
        }

        /// <summary>
        /// Sends the quota and IDs under their own keys, with IncludeOption as its integer value,
        /// and the device IDs as one joined string.
        /// </summary>
        public CommandResult AddRecordingSpace(int FileSystemID, int StorageID, int SpaceID, int RecordingQuota,
                                                    List<int> AssociatedDevices, BasicTypes.QuataDeviceOption IncludeOption)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("StorageID", StorageID);
            inputParam.SetValue("SpaceID", SpaceID);
            inputParam.SetValue("Quota", RecordingQuota);
            inputParam.SetValue("IncludeOption", (int)IncludeOption);

            // Joins the IDs with a semicolon after each one, so devices 3, 7 and 12 give "3;7;12;"
            // and an empty list gives an empty string.
            string associatedDeviceList = "";

            // A null AssociatedDevices throws here, before any command is sent.
            foreach (int DeviceID in AssociatedDevices)
            {
                associatedDeviceList += DeviceID.ToString() + ";";
            }
            inputParam.SetValue("AssosiatedDevices", associatedDeviceList);

            return ControlService(0, CommandIDs.AddRecordSpace, inputParam);
        }

        public CommandResult DeleteRecordingSpace(int FileSystemID, int StorageID, int SpaceID)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("StorageID", StorageID);
            inputParam.SetValue("SpaceID", SpaceID);

            return ControlService(ProxyID: 0, Command: CommandIDs.DeleteRecordSpace, inputParam: inputParam);
        }

        public CommandResult AddDevice(int FileSystemID, int DeviceID)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);

            return ControlService(0, CommandIDs.AddDevice, inputParam);
        }

        public CommandResult DeleteDevice(int FileSystemID, int DeviceID)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);

            return ControlService(0, CommandIDs.DeleteDevice, inputParam);
        }

        /// <summary>
        /// Sets the limit for one device through command 110, separately from SetFileSystemOption
        /// and SetRecordingDeviceOption.
        /// </summary>
        public CommandResult SetMaxRecordingDays(int FileSystemID, int DeviceID, int MaxRecordingDays)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("MaxRecordingDays", MaxRecordingDays);

            return ControlService(ProxyID: 0, Command: CommandIDs.SetMaxRecordingDays, inputParam: inputParam);
        }

        /// <summary>
        /// Sent by name through SetFileSystemOption, so this member goes as the string
        /// "MaximumRecordingDays".
        /// </summary>
        public enum FileSystemOption
        {
            MaximumRecordingDays = 0,


        }

        /// <summary>
        /// Both helpers route to SetStorageOption with the unit name, "MegaBytes" or "Percent".
        /// ToString of these members is never empty, so the Unit key is always sent from these two.
        /// </summary>
        public CommandResult SetMinimumFreeSpace(int FileSystemID, int StorageID, int MinimumFreeSpace, RecordSpaceUnit Unit)
        {
            return SetStorageOption(FileSystemID, StorageID, StorageOption.MinimumFreeSpace, MinimumFreeSpace, Unit.ToString());
        }
        public CommandResult SetMaximumRecordingSpace(int FileSystemID, int StorageID, int MaximumRecordingSpace, RecordSpaceUnit Unit)
        {
            return SetStorageOption(FileSystemID, StorageID, StorageOption.MaximumRecordingSpace, MaximumRecordingSpace, Unit.ToString());
        }

        /// <summary>
        /// Option is sent by name. OptionValue is stored as the object given, with no conversion,
        /// so its type on the wire depends on the caller.
        /// </summary>
        public CommandResult SetFileSystemOption(int FileSystemID, FileSystemOption Option, object OptionValue)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("Option", Option.ToString());
            inputParam.SetValue("OptionValue", OptionValue);

            return ControlService(0, CommandIDs.SetFileSystemOption, inputParam);
        }


        /// <summary>
        /// Sent by name, so renaming a member changes the Option string the core receives.
        /// </summary>
        public enum StorageOption
        {
            MinimumFreeSpace = 0,
            MaximumRecordingSpace = 1

        }

        /// <summary>
        /// Only the member name is used, and it becomes the Unit value in SetStorageOption.
        /// </summary>
        public enum RecordSpaceUnit
        {
            MegaBytes = 0,
            Percent = 1
        }

        /// <summary>
        /// Private; reached only through SetMinimumFreeSpace and SetMaximumRecordingSpace.
        /// </summary>
        private CommandResult SetStorageOption(int FileSystemID, int StorageID, StorageOption Option, object Value, string Unit)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("StorageID", StorageID);
            inputParam.SetValue("Option", Option.ToString());
            inputParam.SetValue("Value", Value);

            // An empty Unit leaves the key out of the parameter set entirely instead of sending an
            // empty value.
            if (Unit != "")
            {
                inputParam.SetValue("Unit", Unit);
            }

            return ControlService(0, CommandIDs.SetStorageOption, inputParam);
        }

        /// <summary>
        /// Copies RootPath, TotalRecordedSize and TotalRecordedFileCount into storageInfo only when
        /// the context state is Success. Otherwise storageInfo stays as the caller passed it.
        /// </summary>
        public CommandResult GetStorageInformation(int FileSystemID, int StorageID, ref Types.StorageInformations.Storage storageInfo)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("StorageID", StorageID);

            CommandResult ret = ControlService(0, CommandIDs.SetStorageOption, inputParam);
            if (ret.Context.State == CommandContext.ContextState.Success) {
                storageInfo.RootPath = ret.ResultParameters.GetAsString("RootPath");
                storageInfo.TotalRecordedSize = ret.ResultParameters.GetAsInt64("TotalRecordedSize");
                storageInfo.TotalRecordedFileCount = ret.ResultParameters.GetAsInt64("TotalRecordedFileCount");
            }

            return ret;
        }

        /// <summary>
        /// Copies each recorder option into a dotted key such as RecordFile.MaxFileSizeMBytes, with
        /// BufferingMode sent as its integer value.
        /// </summary>
        public CommandResult OpenRecorder(int FileSystemID, Types.BasicTypes.RecoderOption Options)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("BufferingMode", (int)Options.BufferingMode);
            inputParam.SetValue("RecordFile.MinFileSizeMBytes", Options.MinFileSizeMBytes);
            inputParam.SetValue("RecordFile.MaxFileSizeMBytes", Options.MaxFileSizeMBytes);
            inputParam.SetValue("RecordFile.MaxTimeMinutes", Options.MaxRecordTimeMinutes);
            inputParam.SetValue("RecordBuffer.MaxGOPCount", Options.MaxGOPBufferCount);
            inputParam.SetValue("RecordBuffer.MaxTimeMiliseconds", Options.MaxBufferingTimeMiliseconds);
            inputParam.SetValue("RecordBuffer.MaxMemorySizeMBytes", Options.MaxBufferingSizeMBytes);

            return ControlService(0, CommandIDs.OpenRecorder, inputParam);
        }

        public CommandResult CloseRecorder(int FileSystemID)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);

            return ControlService(0, CommandIDs.CloseRecorder, inputParam);
        }

        /// <summary>
        /// Sent by name through SetRecordingDeviceOption.
        /// </summary>
        public enum RecordingDeviceOption
        {
            MaximumRecodingDays = 0
        }

        /// <summary>
        /// Unlike the other wrappers, this one sends no FileSystemID. The device ID goes under the
        /// DeviveID key, and OptionValue is passed as the object given.
        /// </summary>
        public CommandResult SetRecordingDeviceOption(int DeviveID, RecordingDeviceOption Option, object OptionValue)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("DeviveID", DeviveID);
            inputParam.SetValue("Option", Option.ToString());
            inputParam.SetValue("OptionValue", OptionValue);

            return ControlService(0, CommandIDs.SetRecordingDeviceOption, inputParam);
        }

        public CommandResult SetupPreRecordingTime(int FileSystemID, int DeviceID, int PreRecordingSec)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("PreRecordingSec", PreRecordingSec);

            return ControlService(0, CommandIDs.SetupPreRecordingTime, inputParam);
        }

        /// <summary>
        /// EventType goes as its integer value and IsAlarm as a bool. The other arguments are sent
        /// under keys of the same name.
        /// </summary>
        public CommandResult BeginEventRecording(int FileSystemID, int DeviceID, int StreamNo, EventTypeEnum EventType, int EventDeviceID,
                                    bool IsAlarm, int PostRecordingTime, int RecordFPS)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("StreamNo", StreamNo);
            inputParam.SetValue("EventType", (int)EventType);
            inputParam.SetValue("EventDeviceID", EventDeviceID);
            inputParam.SetValue("IsAlarm", IsAlarm);
            inputParam.SetValue("PostRecordingTime", PostRecordingTime);
            inputParam.SetValue("RecordFPS", RecordFPS);

            return ControlService(0, CommandIDs.BeginEventRecording, inputParam);
        }

        /// <summary>
        /// Sends the stream number, manual recording time and frame rate for one device.
        /// StopManualRecording later identifies the recording by file system and device only.
        /// </summary>
        public CommandResult StartManualRecording(int FileSystemID, int DeviceID, int StreamNo, int ManualRecordingTime, int RecordFPS)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();


            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("StreamNo", StreamNo);
            inputParam.SetValue("ManualRecordingTime", ManualRecordingTime);
            inputParam.SetValue("RecordFPS", RecordFPS);

            return ControlService(0, CommandIDs.StartManualRecording, inputParam);
        }

        public CommandResult StopManualRecording(int FileSystemID, int DeviceID)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);

            return ControlService(0, CommandIDs.StopManualRecording, inputParam);
        }

        public CommandResult StartNormalRecording(int FileSystemID, int DeviceID, int StreamNo, int RecordFPS)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);
            inputParam.SetValue("RecordFPS", RecordFPS);
            inputParam.SetValue("StreamNo", StreamNo);

            return ControlService(0, CommandIDs.StartNormalRecording, inputParam);
        }

        public CommandResult StopNormalRecording(int FileSystemID, int DeviceID)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);

            return ControlService(0, CommandIDs.StopNormalRecording, inputParam);
        }

        public CommandResult StartAudioRecording(int FileSystemID, int DeviceID)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);

            return ControlService(0, CommandIDs.StartAudioRecording, inputParam);
        }

        public CommandResult StopAudioRecording(int FileSystemID, int DeviceID)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", DeviceID);

            return ControlService(0, CommandIDs.StopAudioRecording, inputParam);
        }

        /// <summary>
        /// Appends Record_Data to the drive or share path with Path.Combine, so "D:\" gives
        /// "D:\Record_Data". AddStorage sends this result as StoragePath.
        /// </summary>
        public static string GetRecordTopFolderPath(string driveName)
        {
            return System.IO.Path.Combine(driveName, "Record_Data");
        }

        /// <summary>
        /// Builds Record_Data\&lt;device&gt;\&lt;yyyyMMdd&gt;\&lt;HH&gt; under driveName, padding
        /// the device ID to eight digits (42 becomes 00000042). The date and hour come from
        /// dateTime converted to local time. A Local value is used as is, while Utc or Unspecified
        /// values are treated as UTC and shifted. The separators are backslashes written into the
        /// string.
        /// </summary>
        public static string GetRecordFolderPath(string driveName, int deviceID, DateTime dateTime)
        {
            return System.IO.Path.Combine(driveName, string.Format(@"Record_Data\{0:D8}\{1}\{2}", deviceID, dateTime.ToLocalTime().ToString("yyyyMMdd"), dateTime.ToLocalTime().ToString("HH")));
        }

        /// <summary>
        /// Reads hour, minute and second from the first six characters of fileName, so "093015"
        /// gives 09:30:15 local time on the day of date, returned as UTC. Only the year, month and
        /// day of date are used. A name shorter than six characters, unparsable digits, an hour
        /// above 23 or a minute or second above 59 all throw.
        /// </summary>
        public static DateTime GetDateTimeByFileName(DateTime date, string fileName)
        {
            int hour = Convert.ToInt32(fileName.Substring(0, 2));
            int minute = Convert.ToInt32(fileName.Substring(2, 2));
            int second = Convert.ToInt32(fileName.Substring(4, 2));

            // Kind Local makes ToUniversalTime shift by the local offset. This matches
            // GetRecordFolderPath, which names folders by local date and hour.
            DateTime dtLocal = new DateTime(date.Year, date.Month, date.Day, hour, minute, second, DateTimeKind.Local);
            return dtLocal.ToUniversalTime();
        }

        /// <summary>
        /// Sends Enable and LogDir with command 252, EanbleRecordingPerformanceTest.
        /// </summary>
        public CommandResult EnableRecordingPerformanceTest(int FileSystemID, bool Enable, string LogDir)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("Enable", Enable);
            inputParam.SetValue("LogDir", LogDir);

            return ControlService(0, CommandIDs.EanbleRecordingPerformanceTest, inputParam);
        }

        /// <summary>
        /// Both sizes are sent unchanged in kilobytes under MaxWriteCacheKBytes and
        /// MaxWriteFrameKBytes.
        /// </summary>
        public CommandResult SetupWriteCache(int FileSystemID, int MaxWriteCacheSizeKBytes, int MaxWriteFrameSizeKBytes)
        {
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("MaxWriteCacheKBytes", MaxWriteCacheSizeKBytes);
            inputParam.SetValue("MaxWriteFrameKBytes", MaxWriteFrameSizeKBytes);

            return ControlService(0, CommandIDs.SetupWriteCache, inputParam);
        }

        /// <summary>
        /// FromDate and ToDate are formatted with BasicTypes.DateTimeToString before sending. The
        /// device and date range select the files.
        /// </summary>
        public CommandResult QueryRecordFileList(int FileSystemID, int deviceID, DateTime fromDate, DateTime toDate, out List<string> recordFiles)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            // Assigned before the command runs, so the out list is never null; on failure it stays
            // empty.
            recordFiles = new List<string>();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("DeviceID", deviceID);
            inputParam.SetValue("FromDate", Teldalia.Common.VideoSystem.Types.BasicTypes.DateTimeToString(fromDate));
            inputParam.SetValue("ToDate", Teldalia.Common.VideoSystem.Types.BasicTypes.DateTimeToString(toDate));

            CommandResult result = ControlService(0, CommandIDs.QueryRecordFileList, inputParam);

            if (result.Context.IsSucceed())
            {
                string fileList = result.ResultParameters.GetAsString("FileList");
                if (!string.IsNullOrEmpty(fileList))
                {
                    // Splits only on "\r\n" and drops empty entries, so "a.dat\r\nb.dat\r\n"
                    // yields two names. Names separated by a lone "\n" stay joined in one entry.
                    foreach (string fileName in fileList.Split(new string[] { "\r\n" }, StringSplitOptions.None))
                    {
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            recordFiles.Add(fileName);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A value type, which is why the query methods take it by ref; on a failed query the
        /// caller's values remain.
        /// </summary>
        public struct StorageInformation
        {
            public string VolumeName;
            public string DriveFormat;
            public long TotalSpace;
            public long FreeSpace;
            public long RecordedSpace;
            public int RecordedFileCount;
            public int RecordedFolderCount;
            public string OldestRecordTime;
            public string LastestRecordTime;

            public long MinimumFreeSpace;
            public long MaximumRecordingSpace;
            public AllocationUnitTypeEnum MinimumFreeUnit;
            public AllocationUnitTypeEnum MaximumRecordingUnit;
        }

        /// <summary>
        /// Looks up storage by storageID. On success it copies every field from the reply, reading
        /// the two space limits as numbers and setting both units to Percent. On failure
        /// storageInformation is left untouched.
        /// </summary>
        public CommandResult QueryStorageInformation(int FileSystemID, int storageID, ref StorageInformation storageInformation)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("StorageID", storageID);

            CommandResult result = ControlService(0, CommandIDs.QueryStorageInformation, inputParam);

            if (result.Context.IsSucceed())
            {
                storageInformation.VolumeName = result.ResultParameters.GetAsString("VolumeName");
                storageInformation.DriveFormat = result.ResultParameters.GetAsString("DriveFormat");
                storageInformation.TotalSpace = result.ResultParameters.GetAsInt64("TotalSpace");
                storageInformation.FreeSpace = result.ResultParameters.GetAsInt64("FreeSpace");
                storageInformation.RecordedSpace = result.ResultParameters.GetAsInt64("RecordedSpace");
                storageInformation.RecordedFileCount = result.ResultParameters.GetAsInteger("RecordedFileCount");
                storageInformation.RecordedFolderCount = result.ResultParameters.GetAsInteger("RecordedFolderCount");
                storageInformation.OldestRecordTime = result.ResultParameters.GetAsString("OldestRecordTime");
                storageInformation.LastestRecordTime = result.ResultParameters.GetAsString("LastestRecordTime");

                storageInformation.MaximumRecordingSpace = result.ResultParameters.GetAsInt64("MaximumRecordingSpace");
                storageInformation.MaximumRecordingUnit = AllocationUnitTypeEnum.Percent;
                storageInformation.MinimumFreeSpace = result.ResultParameters.GetAsInt64("MinimumFreeSpace");
                storageInformation.MinimumFreeUnit = AllocationUnitTypeEnum.Percent;
            }

            return result;
        }

        /// <summary>
        /// Identifies the storage by network path and credentials instead of a storage ID. It uses
        /// the same command (301) and the same reply handling as the overload above.
        /// </summary>
        public CommandResult QueryStorageInformation(int FileSystemID, string networkPath, string networkLogin, string networkPassword, ref StorageInformation storageInformation)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);
            inputParam.SetValue("NetworkPath", networkPath);
            inputParam.SetValue("NetworkLogin", networkLogin);
            inputParam.SetValue("NetworkPassword", networkPassword);

            CommandResult result = ControlService(0, CommandIDs.QueryStorageInformation, inputParam);

            if (result.Context.IsSucceed())
            {
                storageInformation.VolumeName = result.ResultParameters.GetAsString("VolumeName");
                storageInformation.DriveFormat = result.ResultParameters.GetAsString("DriveFormat");
                storageInformation.TotalSpace = result.ResultParameters.GetAsInt64("TotalSpace");
                storageInformation.FreeSpace = result.ResultParameters.GetAsInt64("FreeSpace");
                storageInformation.RecordedSpace = result.ResultParameters.GetAsInt64("RecordedSpace");
                storageInformation.RecordedFileCount = result.ResultParameters.GetAsInteger("RecordedFileCount");
                storageInformation.RecordedFolderCount = result.ResultParameters.GetAsInteger("RecordedFolderCount");
                storageInformation.OldestRecordTime = result.ResultParameters.GetAsString("OldestRecordTime");
                storageInformation.LastestRecordTime = result.ResultParameters.GetAsString("LastestRecordTime");

                storageInformation.MaximumRecordingSpace = result.ResultParameters.GetAsInt64("MaximumRecordingSpace");
                storageInformation.MaximumRecordingUnit = AllocationUnitTypeEnum.Percent;
                storageInformation.MinimumFreeSpace = result.ResultParameters.GetAsInt64("MinimumFreeSpace");
                storageInformation.MinimumFreeUnit = AllocationUnitTypeEnum.Percent;
            }

            return result;
        }

        /// <summary>
        /// Returns a RecordingStatistics built from the reply parameters on success and null on
        /// failure, so callers must check for null and cannot see the failed command's context.
        /// </summary>
        public RecordingStatistics GetRecordingStatistics(int FileSystemID)
        {
            // Set input parameters
            IVideoParameters inputParam = teldaliaCore.CreateParameter();

            inputParam.SetValue("FileSystemID", FileSystemID);

            CommandResult result = ControlService(0, CommandIDs.GetRecordingStatistics, inputParam);
            if (result.Context.IsSucceed())
            {
                return new RecordingStatistics(result.ResultParameters);
            }
            else
            {
                return null;
            }
        }
    }
}
