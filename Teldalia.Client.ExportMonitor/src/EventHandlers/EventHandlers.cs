/*
 * Declares the delegate signatures for download progress, download completion and file information
 * events, each taking a sender and typed event arguments.
 */
namespace Teldalia.Client.ExportMonitor.EventHandlers
{
    public delegate void DownloadProgressEventHandler(object sender, DownloadProgressEventArgs e);
    public delegate void DownloadCompleteEventHandler(object sender, DownloadCompleteEventArgs e);
    public delegate void FileInformationsEventHandler(object sender, FileInformationsEventArgs e);
}
