/*
 * Delivers the per-device file lists found for an export task, keyed by an int, together with the
 * task GUID. It carries no result or stop reason, and both values are read-only after
 * construction.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Client.ExportMonitor.EventHandlers
{
    /// <summary>
    /// 文件信息事件
    /// </summary>
    public class FileInformationsEventArgs : EventArgs
    {
        private Guid taskGuid = Guid.Empty;


        private Dictionary<int, List<FileInformation>> dicFileInformationsForDevice = null;

        public FileInformationsEventArgs(Guid guid, Dictionary<int, List<FileInformation>> informations)
        {
            taskGuid = guid;
            dicFileInformationsForDevice = informations;
        }

        public Guid TaskGuid
        {
            get { return taskGuid; }
        }

        /// <summary>
        /// Returns the caller's dictionary itself, which may be null.
        /// </summary>
        public Dictionary<int, List<FileInformation>> DownloadFileInformations
        {
            get { return dicFileInformationsForDevice; }
        }
    }
}
