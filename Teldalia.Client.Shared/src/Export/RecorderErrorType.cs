namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// 녹화중 에러가 발생한 경우이다.
    /// </summary>
    public enum RecorderErrorType
    {
        /// <summary>
        /// None is 0 and therefore the default value of this type.
        /// </summary>
        None,
        FileSizeLimited,
        DiskFull
    }
}
