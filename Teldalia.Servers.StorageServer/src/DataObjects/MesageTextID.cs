namespace Teldalia.Servers.StorageServer.DataObjects
{
    internal enum MesageTextID
    {
        /// <summary>
        /// Only the first member is pinned to 0; every later value is positional, so inserting or
        /// reordering members shifts the numbers of everything after the insertion point.
        /// </summary>
        SUCCEED_INITIALIZE_SYSTEM = 0,
        FAIL_INITIALIZE_SYSTEM,

        LOCALMODE_WARNING,

        // Normal Start Phase
        SUCCEED_START_SERVER_LOCALSYSTEM,
        /// <summary>
        /// The start and fail groups list the same five stages in the same order, so each success
        /// has a matching failure member.
        /// </summary>
        SUCCEED_START_SERVER_CAPTAINSERVIE,
        SUCCEED_START_SERVER_LOCALSERVICES,
        SUCCEED_START_SERVER_SERVERSERVICES,
        SUCCEED_START_SERVER_STREAMSERVER,


        // Retry Start Phase
        FAIL_START_SERVER_LOCALSYSTEM,
        FAIL_START_SERVER_CAPTAINSERVIE,
        FAIL_START_SERVER_LOCALSERVICES,
        FAIL_START_SERVER_SERVERSERVICES,
        FAIL_START_SERVER_STREAMSERVER,
        
        SUCCEED_START_CORE,
        SUCCEED_START_CORE_DEVICE,
        SUCCEED_START_CORE_STREAMING,
        SUCCEED_START_CORE_SERVER,
        SUCCEED_START_CORE_FILESYSTEM,

        START_REGISTER_GATEWAY,

        IGNORE_REGISTER_GATEWAY,

        GATEWAY_ALREADY_CONNECTED,

        SUCCEED_CONNECT_TO_GATEWAY,
        FAIL_CONNECT_TO_GATEWAY,

        START_LOAD_DSIFILES,
        STOP_LOAD_DSIFILES,
        DSIFILE_LOADED,
        
        START_INITIALIZE_FILESYSTEM,

        STOP_INITIALIZE_FILESYSTEM,

        STORAGE_LOADING,
        STORAGE_LOADED,

        RECORD_SAVEMODE_CHANGED,

        RECORD_FILE_ADDED,
        RECORD_FILE_DELETED,
        RECORD_FOLDER_CREATED,
        RECORD_FOLDER_REMOVED,
    }
}
