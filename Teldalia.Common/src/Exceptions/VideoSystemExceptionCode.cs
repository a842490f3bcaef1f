/*
 * Error codes valued from 0 in declared order, with blank lines grouping command, session, task
 * and callback codes. Adding one mid-list renumbers everything after it.
 */
namespace Teldalia.Common.Exceptions
{
    public enum VideoSystemExceptionCode
    {
        UndefinedException,
        GeneralCommandFail,
        InvalidCommandRequest,
        InvalidParamter,
        ParameterNotFound,
        PermissionDenind,
        PermissionIsLow,
        CommandNotSupported,
        RemoteHostNotRegistered,

        SessionAlreadyExists,
        SessionNotFound,
        CanNotFoundDeviceConnectionFromStorageServers,
        CanNotOpenSession,

        TaskNotFound,
        TaskAlreadyExists,

        CallbackNotRegistered
    }
}
