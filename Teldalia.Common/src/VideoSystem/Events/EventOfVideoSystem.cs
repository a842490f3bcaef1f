/*
 * Gives readable names for event ids across services, and decodes video-system events about
 * storage servers and recovered devices from IVideoParameters bags. GetEventName picks a label
 * prefix by service id and turns the event id into an enum member name. The storage server events
 * derive from BaseStorageServerEvent, which reads ServerID, and DeviceRecovered reads its stream
 * endpoints with fallbacks. ResultOfCommand separately decodes the error codes returned for a
 * command.
 */
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using System.Net;

namespace Teldalia.Common.VideoSystem.Events
{
    using System;
    using Teldalia.Common.VideoSystem.Types;

    public class EventOfVideoSystem
    {
        /// <summary>
        /// Returns a prefix plus the enum member name, for example "VideoSystem : DeviceRemoved"
        /// for the video-system service with event id 3. An id with no named member prints as its
        /// number, since Enum.ToString does that. An unrecognized service falls through to
        /// "ServiceID: EventID", such as "99: 4".
        /// </summary>
        public static string GetEventName(int ServiceID, int EventID)
        {
            switch (ServiceID)
            {
                case Services.CoreServiceDevice.ServiceID:
                    return "Device : " + ((EventOfDevice.EventIDs)EventID).ToString();
                case Services.CoreServiceStreaming.ServiceID:
                    return "Streaming: " + ((EventOfDevice.EventIDs)EventID).ToString();
                case Services.CoreServiceFileSystem.ServiceID:
                    return "FileSystem: " + ((EventOfDevice.EventIDs)EventID).ToString();
                case Services.CoreServiceDisplay.ServiceID:
                    return "Display: " + ((EventOfDevice.EventIDs)EventID).ToString();
                case Services.CoreServiceVideoSystem.ServiceID:
                    return "VideoSystem : " + ((EventIDs)EventID).ToString();
                default:
                    break;
            }
            return ServiceID.ToString() + ": " + EventID.ToString();
        }

        public enum EventIDs
        {
            StorageServerStarted = 0,
            StorageServerStopped = 1,
            StorageServerRestarted = 2,

            DeviceRemoved = 3,
            /// <summary>장비 복구됨</summary>
            DeviceRecovered = 4,
        }

        public enum StorageServerState
        {
            Offline = 0,
            Online = 1,
            ConnectFail = 2,
        }

        #region Definitions
        public class BaseStorageServerEvent
        {
            /// <summary>
            /// Read without a fallback and set before any derived constructor body runs; the
            /// restarted and stopped events add nothing else.
            /// </summary>
            public readonly int ServerID;
            public BaseStorageServerEvent(IVideoParameters parameters)
            {
                ServerID = parameters.GetAsInteger("ServerID");
            }
        }
        #endregion

        public class StorageServerRestarted : BaseStorageServerEvent
        {
            public StorageServerRestarted(IVideoParameters parameters)
                : base(parameters)
            {
            }

            public static StorageServerRestarted Convert(IVideoParameters parameters)
            {
                return new StorageServerRestarted(parameters);
            }
            public delegate void EventHandler(StorageServerRestarted result);
        }

        public class StorageServerStopped : BaseStorageServerEvent
        {
            public StorageServerStopped(IVideoParameters parameters)
                : base(parameters)
            {
            }

            public static StorageServerStopped Convert(IVideoParameters parameters)
            {
                return new StorageServerStopped(parameters);
            }
            public delegate void EventHandler(StorageServerStopped result);
        }

        public class DeviceRecovered
        {
            /// <summary>해당 스트리밍 형식</summary>
            public readonly BasicTypes.StreamConnectionType StreamType;
            public readonly IPAddress ServerIP;
            public readonly int ServerPort;
            public readonly IPAddress MulticastIP;
            public readonly int MulticastPort;
            public readonly int SessionID;
            public DeviceRecovered(IVideoParameters parameters)
            {
                // 0 is the fallback passed to SafeParameter for the stream type, both ports and
                // SessionID.
                StreamType = (BasicTypes.StreamConnectionType)SafeParameter.AsInteger(parameters, "StreamType", 0);
                // The loopback text is the fallback string. If the resulting text does not parse,
                // TryParse writes null into the field and its false return is ignored, so handlers
                // may see a null ServerIP or MulticastIP.
                IPAddress.TryParse(SafeParameter.AsString(parameters, "ServerIP", IPAddress.Loopback.ToString()), out ServerIP);
                ServerPort = SafeParameter.AsInteger(parameters, "ServerPort", 0);
                IPAddress.TryParse(SafeParameter.AsString(parameters, "MulticastIP", IPAddress.Loopback.ToString()), out MulticastIP);
                MulticastPort = SafeParameter.AsInteger(parameters, "MulticastPort", 0);
                SessionID = SafeParameter.AsInteger(parameters, "SessionID", 0);
            }
            public static DeviceRecovered Convert(IVideoParameters parameters)
            {
                return new DeviceRecovered(parameters);
            }
            public delegate void EventHandler(DeviceRecovered result);
        }
    }

    /// <summary>
    /// Decodes the status carried by a command reply; Context is a plain public field that the
    /// constructor does not set.
    /// </summary>
    public class ResultOfCommand
    {
        public readonly bool IsError;
        public readonly bool IsCOMError;
        public readonly Int32 ErrorCode;
        public readonly Int32 COMErrorCode;
        public Types.CommandContext Context;
        public ResultOfCommand(IVideoParameters parameters)
        {
            // A missing Error key leaves ErrorCode at 0 and IsError false, while Error=5 gives
            // ErrorCode 5 and IsError true. COMError is handled the same way but independently, so
            // both flags can be true at once.
            if (parameters.IsContainValue("Error"))
                ErrorCode = parameters.GetAsInteger("Error");
            IsError = ErrorCode != 0;

            if (parameters.IsContainValue("COMError"))
                COMErrorCode = parameters.GetAsInteger("COMError");
            IsCOMError = COMErrorCode != 0;
        }
    }
}
