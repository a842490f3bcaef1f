using System;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Tells how the download of a saved or shared file ended.
    /// </summary>
    public class FileDownloadEventArgs : EventArgs
    {
        public FileDownloadEventArgs(DownloadStatus status)
        {
            Status = status;
        }

        public DownloadStatus Status { get; private set; }
    }
}
