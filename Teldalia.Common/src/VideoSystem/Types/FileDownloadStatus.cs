namespace Teldalia.Common.Generic
{
    /// <summary>
    /// State of one file of an export download.
    /// </summary>
    public enum FileDownloadStatus
    {
        Ready,
        Success,
        Failed,
        Error
    }
}
