/*
 * Holds the parameters needed for one download. The constructor fixes the task, storage server,
 * device, target path and time range. File name, file size and UTC base time are filled in later
 * through their setters. The public properties are plain get/set pass-throughs with no validation,
 * so the server or device can be replaced at any time after construction.
 */
using System;

using Teldalia.Common.Entities;

namespace Teldalia.Client.ExportMonitor
{
    /// <summary>
    /// 下载时使用的信息结构，用来存储下载的必须参数。
    /// </summary>
    public class DownloadFileInformation
    {
        /// <summary>
        /// Task ID, target path and the start and end times are set only by the constructor, and
        /// this class exposes no property for them.
        /// </summary>
        private Guid downloadTaskID;

        private Device downloadDevice;

        private Server downloadServer;

        private string downloadPath;

        private DateTime downloadStartTime;

        private DateTime downloadEndTime;

        /// <summary>
        /// Stays DateTime.MinValue until UtcFileBaseTime is assigned, which marks the base time as
        /// not yet set.
        /// </summary>
        private DateTime utcFileBaseTime = DateTime.MinValue;

        /// <summary>
        /// The constructor sets neither name nor size, so they stay null and 0 until the FileName
        /// and FileSize setters run.
        /// </summary>
        private string downloadFileName;

        private Int64 downloadFileSize;

        /// <summary>
        /// No argument is checked, and null values are stored as given.
        /// </summary>
        public DownloadFileInformation(Guid taskID, Server storageServer, Device device, string targetPath, DateTime startTime, DateTime endTime)
        {
            this.downloadTaskID = taskID;
            this.downloadServer = storageServer;
            this.downloadDevice = device;
            this.downloadPath = targetPath;
            this.downloadStartTime = startTime;
            this.downloadEndTime = endTime;
        }

        public Server DownloadServer
        {
            get { return downloadServer; }
            set { downloadServer = value; }
        }

        /// <summary>
        /// 设备信息，包括逻辑通道号，名称等。
        /// </summary>
        public Device Device
        {
            get { return downloadDevice; }
            set { downloadDevice = value; }
        }

        /// <summary>
        /// 文件名，不含路径
        /// </summary>
        public string FileName
        {
            get { return downloadFileName; }
            set { downloadFileName = value; }
        }

        /// <summary>
        /// 文件大小，如果不知道设置为-1.
        /// </summary>
        public Int64 FileSize
        {
            get { return downloadFileSize; }
            set { downloadFileSize = value; }
        }

        public DateTime UtcFileBaseTime
        {
            get { return utcFileBaseTime; }
            set { utcFileBaseTime = value; }
        }
    }
}
