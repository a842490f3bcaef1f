/*
 * Integer result codes, one per failure outcome, with zero meaning the run completed normally.
 */
namespace Teldalia.Support.DBConfig
{
    public enum ExitCode : int
    {
        Normal = 0,
        CreateDB_Failed = 1,
        NoDbSpecified = 2,
        DatabaseExists = 3,
        InvalidDataFile = 4,
        DbInitializationFailed = 5,
        ServerUpdateFailed = 6,
        ServerConnectFail = 7,
        UnknownError = 8,
    }
}
