namespace Teldalia.Common.VideoSystem.Services
{
    /// <summary>
    /// How the core runs a command; every command of the services runs blocking.
    /// </summary>
    public enum ExecuteMode
    {
        Blocking = 0
    }

    /// <summary>
    /// Pixel format of a captured image (values as BasicTypes.StreamType).
    /// </summary>
    public enum ImageColorFormat
    {
        ImageFormat_RGB24 = 0,
        ImageFormat_YUV422 = 1
    }
}
