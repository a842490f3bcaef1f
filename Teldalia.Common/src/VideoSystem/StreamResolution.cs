namespace Teldalia.Common.VideoSystem
{
    /// <summary>
    /// Resolution of the stream a display asks for.
    /// </summary>
    public enum StreamResolution
    {
        Default,
        Low,
        High
    }
}
