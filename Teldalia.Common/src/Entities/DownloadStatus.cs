/*
 * Download states: Unavailable (0, the default), Downloading, Available and Error.
 */
namespace Teldalia.Common.Entities
{
    public enum DownloadStatus
    {
        Unavailable = 0,
        Downloading = 1,
        Available = 2,
        Error = 3
    }
}
