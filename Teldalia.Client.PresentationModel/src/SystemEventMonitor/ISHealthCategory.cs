namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    /// <summary>
    /// The categories under which a storage server reports its health data to the watchdog
    /// (looked up by their names).
    /// </summary>
    public enum ISHealthCategory
    {
        Recording,
        Checks
    }
}
