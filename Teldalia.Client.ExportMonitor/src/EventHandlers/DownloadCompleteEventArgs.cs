/*
 * Carries the outcome of a finished export task to event handlers. It holds the task GUID, the
 * ExportTaskResult, per-device file lists keyed by an int, and a stop reason. All values are fixed
 * at construction and exposed read-only.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Client.ExportMonitor.EventHandlers
{
    /// <summary>
    /// 下载完成事件
    /// </summary>
    public class DownloadCompleteEventArgs : EventArgs
    {
        private Guid taskGuid = Guid.Empty;


        private ExportTaskResult downloadResult;

        private Dictionary<int, List<FileInformation>> dicFileInformationsForDevice = null;

        private string stopReason = string.Empty;

        /// <summary>
        /// Sets the stop reason to the empty string, so StopReason is never null when this overload
        /// is used.
        /// </summary>
        public DownloadCompleteEventArgs(Guid guid, ExportTaskResult result, Dictionary<int, List<FileInformation>> informations)
        {
            taskGuid = guid;
            downloadResult = result;
            dicFileInformationsForDevice = informations;
            this.stopReason = string.Empty;
        }

        /// <summary>
        /// The stop reason is stored as passed and may be null.
        /// </summary>
        public DownloadCompleteEventArgs(Guid guid, ExportTaskResult result, Dictionary<int, List<FileInformation>> informations, string stopreason)
        {
            taskGuid = guid;
            downloadResult = result;
            dicFileInformationsForDevice = informations;
            this.stopReason = stopreason;
        }

        public Guid TaskGuid
        {
            get { return taskGuid; }
        }

        public ExportTaskResult Result
        {
            get { return downloadResult; }
        }

        /// <summary>
        /// Returns the dictionary given to the constructor, not a copy, so a handler's changes
        /// reach every holder of that reference.
        /// </summary>
        public Dictionary<int, List<FileInformation>> DownloadFileInformations
        {
            get { return dicFileInformationsForDevice; }
        }

        public string StopReason
        {
            get { return stopReason; }
        }
    }
}
