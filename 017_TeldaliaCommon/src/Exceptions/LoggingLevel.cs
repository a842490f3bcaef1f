namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Debug is zero.
    /// </summary>
    public enum LoggingLevel
    {
        Debug = 0,
        Production = 1
    }
}
