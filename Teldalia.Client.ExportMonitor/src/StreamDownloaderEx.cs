using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Entities;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Client.ExportMonitor
{
    /// <summary>
    /// The EXE export: the played-back frames of every camera of the task go into one backup
    /// package (ExeViewerMaker) with the viewer files beside the application packed in front, the
    /// password of the option, and the export information appended at the end. Its row is the
    /// one of the first camera's parent device.
    /// </summary>
    public class StreamDownloaderEx : StreamDownloader
    {
        private ExeViewerMaker exeViewerMaker;
        private string exePath;
        private int reportDeviceID;
        private readonly Dictionary<int, uint> frameCounts = new Dictionary<int, uint>();

        protected override Dictionary<int, List<FileInformation>> OpenTarget(List<Device> devices)
        {
            ExeFormatOption option = (ExeFormatOption)ExportTaskItem.ExportOption;
            exePath = Path.Combine(ExportTaskItem.ExportPath, option.FileName);
            if (!string.Equals(Path.GetExtension(exePath), ".exe", StringComparison.OrdinalIgnoreCase))
                exePath += ".exe";
            Directory.CreateDirectory(Path.GetDirectoryName(exePath));

            exeViewerMaker = new ExeViewerMaker();
            exeViewerMaker.Create(exePath);
            if (option.UseFilePassword)
            {
                using (NxCrypt nxcrypt = new NxCrypt())
                {
                    string password = nxcrypt.ARIAEncrypt(option.FilePassword);
                    if (!string.IsNullOrEmpty(password))
                        exeViewerMaker.SetPassword(password);
                }
                exeViewerMaker.SetPasswordRule(Connection.SystemSettings.General_PasswordRuleKind);
            }

            string strCurDir = Path.GetDirectoryName(Application.ExecutablePath);
            exeViewerMaker.AppendFile(Path.Combine(strCurDir, @"ExeViewerLoader.exe"));
            exeViewerMaker.AppendFile(Path.Combine(strCurDir, @"BackupViewer.zip"));
            exeViewerMaker.AppendFile(Path.Combine(strCurDir, @"BackupViewer.ver"));
            exeViewerMaker.AppendFile(Path.Combine(strCurDir, @"unzip.exe"));

            frameCounts.Clear();
            foreach (Device device in devices)
            {
                exeViewerMaker.AddVideoChannel(device.ID, device.DeviceName);
                frameCounts[device.ID] = 0;
            }

            reportDeviceID = devices.Count > 0 ? (devices[0].ParentDeviceID > 0 ? devices[0].ParentDeviceID : devices[0].ID) : 0;
            Dictionary<int, List<FileInformation>> files = new Dictionary<int, List<FileInformation>>();
            files.Add(reportDeviceID, new List<FileInformation>() { new FileInformation(reportDeviceID, exePath) });
            return files;
        }

        protected override int ReportDeviceID(int deviceID)
        {
            return reportDeviceID;
        }

        protected override void AddFrame(StreamVideoDataEventArgs e)
        {
            if (!frameCounts.ContainsKey(e.DeviceID))
                return;

            ExeViewerMaker.EVMTIMESTAMP timeStamp = new ExeViewerMaker.EVMTIMESTAMP();
            timeStamp.wYear = (ushort)e.StreamTime.Year;
            timeStamp.wMonth = (ushort)e.StreamTime.Month;
            timeStamp.wDay = (ushort)e.StreamTime.Day;
            timeStamp.wHour = (ushort)e.StreamTime.Hour;
            timeStamp.wMinute = (ushort)e.StreamTime.Minute;
            timeStamp.wSecond = (ushort)e.StreamTime.Second;
            timeStamp.wMilisecond = (ushort)e.StreamTime.Millisecond;

            ExeViewerMaker.EVMCodecType codec = (ExeViewerMaker.EVMCodecType)Enum.Parse(typeof(ExeViewerMaker.EVMCodecType), e.StreamDataType.ToString());
            exeViewerMaker.AddVideo(e.DeviceID, codec, e.StreamData, e.StreamDataSize, e.Width, e.Height,
                frameCounts[e.DeviceID] == 0 ? ExeViewerMaker.EVMFrameType.EVM_FT_KEYFRAME : ExeViewerMaker.EVMFrameType.EVM_FT_NORMAL,
                frameCounts[e.DeviceID]++, timeStamp, ExeViewerMaker.EVMDateTimeKind.EVM_DTK_LOCAL,
                ExeViewerMaker.EVMSaveMode.EVM_SM_SCHEDULE, ExeViewerMaker.EVMEventType.EVM_ET_NONE, false);
        }

        /// <summary>
        /// Finishes the package; then the export information (owner, signature) goes after it.
        /// </summary>
        protected override void CloseTarget(bool success)
        {
            if (exeViewerMaker == null)
                return;

            exeViewerMaker.Finalize();
            exeViewerMaker.Close();
            exeViewerMaker = null;

            ExportOption option = ExportTaskItem.ExportOption;
            VideoAdditionalInfo.Write(exePath, ExportTaskItem.TaskOwner.DisplayText, 0,
                option.UseDigitalSignature ? option.DigitalSignature : string.Empty);
        }
    }
}
