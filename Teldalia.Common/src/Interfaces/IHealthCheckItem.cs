namespace Teldalia.Common
{
    /// <summary>
    /// One checked item of a device (a video channel, an archive disk).
    /// </summary>
    public interface IHealthCheckItem
    {
    }
}
