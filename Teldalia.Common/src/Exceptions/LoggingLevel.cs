/*
 * Logging levels with explicit values from zero through seven, so reordering the names would not
 * change their numbers.
 */
namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Debug is zero.
    /// </summary>
    public enum LoggingLevel
    {
        Debug = 0,
        Production = 1,
        Minimal = 2,
        Normal = 3,
        Full = 4,
        Critical = 5,
        Audit = 6,
        RemoteOnly = 7
    }
}
