/*
 * Reports download progress for one device by pairing its int ID with a double percentage, both
 * fixed when constructed.
 */
using System;

namespace Teldalia.Client.ExportMonitor.EventHandlers
{
    /// <summary>
    /// 下载进度事件。
    /// </summary>
    public class DownloadProgressEventArgs : EventArgs
    {
        private int downloadDeviceID;

        /// <summary>
        /// No range check is made, so the value is passed on exactly as given.
        /// </summary>
        private double progressPercent;

        public DownloadProgressEventArgs(int deviceID, double progress)
        {
            downloadDeviceID = deviceID;
            progressPercent = progress;
        }

        public int DeviceID
        {
            get { return downloadDeviceID; }
        }

        public double ProgressPercent
        {
            get { return progressPercent; }
        }
    }
}
