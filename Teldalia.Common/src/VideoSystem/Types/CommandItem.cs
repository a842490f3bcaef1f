using System;
using Teldalia.Common;
using Teldalia.Common.VideoSystem.Interfaces;


namespace Teldalia.Common.VideoSystem.Types
{
    #region CommandItem
    /// <summary>
    /// Single command item
    /// </summary>
    /// 
    public class CommandItem
    {
        // Time when the request is made
        private DateTime RequestTime;

        // Context area of command requester
        public CommandContext Context;

        // Context associated with method invocation
        public CommandContext InvocationContext;

        // Reply code
        public Errors.Code ErrorCode;

        // Indentifier of service instance
        public int ProxyID;

        // Identifier of service type
        public int ServiceID;

        // Identifier of method
        public int CommandID;

        // LifeTime (Unit: second)
        public int LifeTime;

        // Parameters
        public IVideoParameters InputParameters;

        // Indicator for non-blocking invocation
        public bool UseNonBlockingInvocation;

        // Constructor
        CommandItem()
        {
            // Stamped with local time when the item is built; the private constructor makes
            // NewCommand the only way to create one.
            RequestTime = DateTime.Now;
        }

        // Create command item
        public static CommandItem NewCommand()
        {
            // Create new command item
            CommandItem cmd = new CommandItem();

            // Return command item
            return cmd;
        }
    }
    #endregion
    #region Error
    /// <summary>
    /// Error code
    /// </summary>
    public class Errors
    {
        #region Error Codes
        /// <summary>
        /// The top nibble 0xF marks failure, and bits 16 to 19 hold the category. Example:
        /// 0xF0020001 is a failure in category 0x2 (device), code 1.
        /// </summary>
        public enum Code : uint
        {
            // Success
            ERR_SUCCESS = 0x00000000,

            // Information
            ERR_INFORMATION = 0x40000000,

            // Warning
            ERR_WARNING = 0x80000000,

            // Fail error
            ERR_FAIL = 0xF0000000,

            // Pending error
            ERR_PENDING = 0x00000001,

            // Invalid argument
            ERR_INVALIDARG = 0xF0000001,

            // Not implemented error
            ERR_NOIMPLEMENTED = 0xF0000002,

            // Not initialized error
            ERR_NOTINITIALIZED = 0xF0000003,

            // Unsupported error
            ERR_NOTSUPPORT = 0xF0000004,

            // Invalid handle error
            ERR_INVALIDHANDLE = 0xF0000005,

            // Not connected error
            ERR_NOTCONNECTED = 0xF0000006,

            // Not opened error
            ERR_NOTOPENED = 0xF0000007,

            // Not started error
            ERR_NOTSTARTED = 0xF0000008,

            // Permission denind
            ERR_PERMISSION_DENIND = 0xF0000009,

            // Fail to initialize resourcees
            ERR_FAIL_TO_INITIALIZE = 0xF000000A,

            // Fail to connect
            ERR_FAIL_TO_CONNECT = 0xF000000B,

            // Fail to open
            ERR_FAIL_TO_OPEN = 0xF000000C,

            // Fail to start
            ERR_FAIL_TO_START = 0xF000000D,

            // Already initialized
            ERR_ALREADY_INITIALIZE = 0xF000000E,

            // Already connected
            ERR_ALREADY_CONNECT = 0xF000000F,

            // Already opened
            ERR_ALREADY_OPEN = 0xF0000010,

            // Already started
            ERR_ALREADY_START = 0xF0000011,

            // Invalid User
            ERR_INVALIDUSER = 0xF0000012,


            // General category
            ERR_CATEGORY_GENERAL = 0xF0010000,

            // Device category
            ERR_CATEGORY_DEVICE = 0xF0020000,

            // Session errors
            ERR_CATEGORY_SESSION = 0xF0030000,

            // Live errors
            ERR_CATEGORY_LIVE = 0xF0040000,

            // Search errors
            ERR_CATEGORY_SEARCH = 0xF0050000,

            // Task errors
            ERR_CATEGORY_TASK = 0xF0060000,

            // Talk errors
            ERR_CATEGORY_TALK = 0xF0070000,

            // Filesystem errors
            ERR_CATEGORY_FILESYSTEM = 0xF0080000,

            // Recording errors
            ERR_CATEGORY_RECORDING = 0xF0090000,

            // Display errors
            ERR_CATEGORY_DISPLAY = 0xF00A0000,



            // GENERAL: fail error
            ERR_FAIL_GENERAL = 0xF0010000,

            // DEVICE: fail error
            ERR_FAIL_DEVICE = 0xF0020000,

            // SESSION: errors
            ERR_FAIL_SESSION = 0xF0030000,

            // LIVE: errors
            ERR_FAIL_LIVE = 0xF0040000,

            // SEARCH: errors
            ERR_FAIL_SEARCH = 0xF0050000,

            // TASK: errors
            ERR_FAIL_TASK = 0xF0060000,

            // TALK: errors
            ERR_FAIL_TALK = 0xF0070000,

            // Filesystem: errors
            ERR_FAIL_FILESYSTEM = 0xF0080000,

            // Recording: errors
            ERR_FAIL_RECORDING = 0xF0090000,

            // Display: errors
            ERR_FAIL_DISPLAY = 0xF00A0000,


            // Invalid arguments
            ERR_GENERAL_INVALIDARG = 0xF0010001,

            // Device not found
            ERR_DEVICE_NOT_FOUND = 0xF0020001,

            // Device exists already
            ERR_DEVICE_ALREADY_EXISTS = 0xF0020002,

            // Device type miss match
            ERR_DEVICE_TYPE_MISMATCH = 0xF0020002,

            // Device has no camera
            ERR_DEVICE_NO_CAMERA = 0xF0020003,

            // Device has no audio in
            ERR_DEVICE_NO_AUDIOIN = 0xF0020004,

            // Device has no audio out
            ERR_DEVICE_NO_AUDIOOUT = 0xF0020005,

            // Device has no sensor
            ERR_DEVICE_NO_SENSOR = 0xF0020006,

            // Device has no relay
            ERR_DEVICE_NO_RELAY = 0xF0020007,

            // Device has no local device
            ERR_DEVICE_NO_LOCAL_DEVICE = 0xF0020008,

            // Device has no remote device
            ERR_DEVICE_NO_REMOTE_DEVICE = 0xF0020009,

            // Device is not connected
            ERR_DEVICE_NOT_CONNECTED = 0xF002000A,

            // Device does not support PTZ
            ERR_DEVICE_PTZ_NOT_SUPPORT = 0xF0020100,

            // Device fails to lock ptz
            ERR_DEVICE_PTZ_LOCK_FAIL = 0xF0020101,

            // Device fails to select ptz camera
            ERR_DEVICE_PTZ_CAMERASELECT_FAIL = 0xF0020102,

            // Device fails to send ptz command
            ERR_DEVICE_PTZ_COMMAND_FAIL = 0xF0020103,


            // Session not found
            ERR_SESSION_NOT_FOUND = 0xF0030001,

            // Session exists already
            ERR_SESSION_ALREADY_EXISTS = 0xF0030002,

            // Session type miss match
            ERR_SESSION_TYPE_MISMATCH = 0xF0030003,

            // Device has no live session
            ERR_SESSION_NO_LIVE = 0xF0030004,

            // Device has no search session
            ERR_SESSION_NO_SEARCH = 0xF0030005,

            // Device has no two-way audio session
            ERR_SESSION_NO_TALK = 0xF0030006,

            // Device has no server session
            ERR_SESSION_NO_SERVERSESSION = 0xF0030007,

            // Device has no remote session
            ERR_SESSION_NO_REMOTESESSION = 0xF0030008,

            // Talk opened by someone else already
            ERR_TALK_ALREADY_OPENED_BY_OTHER = 0xF0070001,

            // Talk opened by self already
            ERR_TALK_ALREADY_OPENED_BY_SELF = 0xF0070002,

            // Talk is not opened
            ERR_TALK_NOT_OPENED = 0xF0070003,

            // Capabilities not supported
            ERR_TALK_CAPS_NOTSUPPORTED = 0xF0070004,

            // Wave format error
            ERR_TALK_WAVEFORMAT_ERROR = 0xF0070005,

            // Not supported audio type (G711 or PCM)
            ERR_TALK_CANNOT_CONNECT_TALK = 0xF0070006,

        }
        #endregion

        /// <summary>
        /// Tests only the 0xF0000000 bits being all clear, so ERR_PENDING (0x1) counts as success,
        /// while ERR_INFORMATION (0x40000000) and ERR_WARNING (0x80000000) are neither successes
        /// here nor failures in Failed.
        /// </summary>
        public Boolean Succeed(Code ErrCode)
        {
            return (ErrCode & Code.ERR_FAIL) == 0;
        }

        /// <summary>
        /// Needs all four top bits set; a code with only some of them, such as ERR_WARNING, is not
        /// a failure.
        /// </summary>
        public Boolean Failed(Code ErrCode)
        {
            return (ErrCode & Code.ERR_FAIL) == Code.ERR_FAIL;
        }

        /// <summary>
        /// Keeps only bits 16 to 19. Example: 0xF0030004 gives 0x00030000, the session category
        /// without its failure bits, so compare it with masked values, not with ERR_CATEGORY_*
        /// directly.
        /// </summary>
        public Code Category(Code ErrCode)
        {
            return ErrCode & (Code)0x000F0000;
        }
    }
    #endregion
}
