/*
 * Wraps a native client library loaded at runtime through DynamicLibraryLoader. The constructor
 * picks the library file, loads it and creates a native handle. Each public operation checks that
 * handle, then calls a native export looked up by name and passes the handle as the first
 * argument. Native connect and disconnect notices arrive through a registered callback, are
 * unpacked from an InteropMessage struct and raised again as MessageRaised events. Properties
 * travel as strings and are converted on the managed side, and Dispose closes the handle before
 * the base class disposes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Teldalia.Common.UnmanagedLibraries
{
    public class InteropClient : DynamicLibraryLoader
    {
        public enum InteropProperties
        {
            None = 0,
            ConntectionTimeout = 1,
            TransactionTimeout = 2,
            HostType = 3,
            ContentEncoding = 4,
            AliveCheckPeriod = 5,
            FieldValueType = 6,
            ServerCheckPeriod = 7,
            ReconnectPeriod = 8,
            UseXmlLite = 9,
            Logging = 10,
            ChangePasswordProgram = 11,
        }

        public enum InteropContentEncodingType
        {
            Unknown = 0,
            None = 1,
            Base64 = 2
        }

        public enum InteropErrors
        {
            OK = 200,   			// OK
            UnknownCommand = 400,	// Unknown command
            UnknownContentEncoding = 401,
            InvalidContent = 402,
            InvalidEndSyntax = 403,
            InvalidSyntax = 404,		// syntax error
            AuthorizeFail = 405,		// athorization failed
            Unauthorized = 406,	// unauthorized
            MismatchVersion = 500,	// version is mismatch
            InternalServerError = 501,	// catch a exception from internal server
            DataStoreNotReady = 502,	// data store used by internal server is not ready
            RecvTimeout = 600,	// request timeout
            ConnectFail = 601,	// failed to connect server
            NotConnected = 602,	// NOT connected
            NotFound = 603,	// Can't find
        }

        public enum InteropMessageType
        {
            Unknown = 0,
            Disconnected = 1,
            Connected = 2,
        }

        public enum DisconnectReason
        {
            None = 0,
            Request = 1,
            Peer = 2,
            Error = 3,
            Timeout = 4
        }

        /// <summary>
        /// Packed with no padding and marshaled field by field, so field order, types and each
        /// SizeConst must match the native struct exactly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct IMSServerInfo
        {
            public int StructSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string Address;

            public int Port;
        }

        /// <summary>
        /// Read straight out of native memory by GetIPDevices, and its marshaled size is used as
        /// the stride between records, so any layout change shifts every record after the first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        public struct IPDeviceInfo
        {
            public int StructSize;
            public Int64 DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
            public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string ManufacturerName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string ModelName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string Address;
            public int Port;
            public int SearchPort;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string LoginName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string Password;
            public int VideoInCount;
            public int AudioInCount;
            public int AudioOutCount;
            public int SensorCount;
            public int RelayCount;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string Description;
            [MarshalAs(UnmanagedType.Bool)]
            public bool Enabled;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string DeviceCode;
        }

        /// <summary>
        /// Carries a message code plus one pointer-sized parameter, whose meaning depends on the
        /// code (see OnInteropMessageRaised).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        protected struct InteropMessage
        {
            public int StructSize;
            public int Message;
            public IntPtr MsgParam;
        }

        #region Delegate Defintion
        /// <summary>
        /// Each delegate must match the signature of the native export bound to it in the region at
        /// the end; strings marshal as platform text pointers.
        /// </summary>
        protected delegate int IMSChangePasswordDelegate(IntPtr handle, [MarshalAs(UnmanagedType.LPTStr)] string password);

        protected delegate void IMSCloseDelegate(ref IntPtr handle);

        protected delegate IntPtr IMSCreateDelegate();

        protected delegate int IMSGetIPDeviceDelegate(IntPtr handle, [MarshalAs(UnmanagedType.LPTStr)] string address, IntPtr info);

        protected delegate int IMSGetIPDeviceCountDelegate(IntPtr handle);

        protected delegate IntPtr IMSGetIPDevicesDelegate(IntPtr handle);

        protected delegate long IMSGetPasswordExpirationDate(IntPtr handle);

        protected delegate IntPtr IMSGetPropertyDelegate(IntPtr handle, InteropProperties propType);

        protected delegate bool IMSIsAliveDelegate(IntPtr handle);

        protected delegate bool IMSIsPasswordExpired(IntPtr handle);

        protected delegate int IMSLoginDelegate(IntPtr handle, [MarshalAs(UnmanagedType.LPTStr)] string address, int port, [MarshalAs(UnmanagedType.LPTStr)] string userName, [MarshalAs(UnmanagedType.LPTStr)] string password);

        /// <summary>
        /// The array is passed as a pointer to its first element, with the count sent separately
        /// because native code cannot see the managed length.
        /// </summary>
        protected delegate int IMSLoginWithDelegate(IntPtr handle, IMSServerInfo[] serverInfos, int infoCount, [MarshalAs(UnmanagedType.LPTStr)] string userName, [MarshalAs(UnmanagedType.LPTStr)] string password, bool sync);

        protected delegate void IMSLogoffDelegate(IntPtr handle);

        protected delegate int IMSReportEventDelegate(IntPtr handle, Int64 nDeviceID, [MarshalAs(UnmanagedType.LPTStr)] string eventType, [MarshalAs(UnmanagedType.LPTStr)] string description, long eventTime);

        protected delegate void IMSSetMessageHandlerDelegate(IntPtr handle, InteropMessageHandler handler, IntPtr userParam);

        protected delegate void InteropMessageHandler(IntPtr handle, IntPtr pMsg, IntPtr Param);

        protected delegate void IMSSetPropertyDelegate(IntPtr handle, InteropProperties propType, [MarshalAs(UnmanagedType.LPTStr)] string value);
        #endregion

        /// <summary>
        /// Zero means no native handle; IsCreated and every CheckConditions call depend on this.
        /// </summary>
        private IntPtr ptrHandle;
        /// <summary>
        /// Holds the callback delegate in a field so it stays reachable for the garbage collector
        /// while native code keeps a pointer to it.
        /// </summary>
        private InteropMessageHandler messageHandler;

        public InteropClient()
        {
            debugFileName = "InteropClientD.dll";
            releaseFileName = "InteropClient.dll";

            // If loading fails, the handle stays zero, so IsAlive returns false and every checked
            // operation throws "Not created"; Create itself can still throw if the native create
            // call returns zero.
            if (Load())
                Create();
        }

        public event EventHandler<InteropEventArgs> MessageRaised;

        protected void OnMessageRaised(InteropEventArgs e)
        {
            if (MessageRaised != null)
                MessageRaised(this, e);
        }

        public bool IsCreated
        {
            get { return ptrHandle != IntPtr.Zero; }
        }

        public int ConnectionTimeout
        {
            // A null string converts to 0, while non-numeric text throws FormatException.
            get { return Convert.ToInt32(GetProperty(InteropProperties.ConntectionTimeout)); }
            set { SetProperty(InteropProperties.ConntectionTimeout, value.ToString()); }
        }

        public int TransactionTimeout
        {
            get { return Convert.ToInt32(GetProperty(InteropProperties.TransactionTimeout)); }
            set { SetProperty(InteropProperties.TransactionTimeout, value.ToString()); }
        }

        public string HostType
        {
            get { return GetProperty(InteropProperties.HostType); }
            set { SetProperty(InteropProperties.HostType, value); }
        }

        public InteropContentEncodingType ContentEncoding
        {
            get
            {
                string encoding = GetProperty(InteropProperties.ContentEncoding);
                // IsDefined with a string matches member names only and is case-sensitive, so
                // "Base64" maps to Base64 but "2" or "base64" yields Unknown.
                if (!Enum.IsDefined(typeof(InteropContentEncodingType), encoding))
                    return InteropContentEncodingType.Unknown;

                return (InteropContentEncodingType)Enum.Parse(typeof(InteropContentEncodingType), encoding);
            }
        }

        public int AliveCheckPeriod
        {
            get { return Convert.ToInt32(GetProperty(InteropProperties.AliveCheckPeriod)); }
            set { SetProperty(InteropProperties.AliveCheckPeriod, value.ToString()); }
        }

        public bool IsAlive
        {
            get
            {
                // Unlike the other members, this returns false instead of throwing when there is
                // no handle.
                if (!IsCreated) return false;
                return _IMSIsAlive(ptrHandle);
            }
        }

        protected void CheckConditions()
        {
            if (!IsCreated)
                throw new Exception("Not created");
        }

        protected void SetMessageHandler(InteropMessageHandler handler)
        {
            if (!IsCreated)
                throw new Exception("Not created");

            _IMSSetMessageHandler(ptrHandle, handler, IntPtr.Zero);
        }

        protected void OnInteropMessageRaised(IntPtr handle, IntPtr ptrMsg, IntPtr ptrParam)
        {
            // Runs on whatever thread the native library uses for the callback, so MessageRaised
            // handlers run there as well.
            InteropMessage msg = (InteropMessage)Marshal.PtrToStructure(ptrMsg, typeof(InteropMessage));

            InteropMessageType messageType = (InteropMessageType)msg.Message;

            // Codes other than Disconnected and Connected, including Unknown, fall through and
            // raise no event.
            switch (messageType)
            {
                case InteropMessageType.Disconnected:
                    {
                        // For a disconnect, the pointer-sized parameter holds the reason as a
                        // plain integer, not as an address.
                        OnMessageRaised(new InteropEventArgs(messageType, (DisconnectReason)msg.MsgParam.ToInt32()));
                        break;
                    }
                case InteropMessageType.Connected:
                    {
                        // For a connect, the parameter points to a native string, which is copied
                        // into a managed string.
                        OnMessageRaised(new InteropEventArgs(messageType, Marshal.PtrToStringAuto(msg.MsgParam)));
                        break;
                    }
            }
        }

        protected void Create()
        {
            // Closing first releases any earlier handle, so Create can be called again without
            // leaving the old one open.
            Close();

            ptrHandle = _IMSCreate();
            if (ptrHandle == IntPtr.Zero)
                throw new Exception("Can't create InteropClient resource.");

            // The delegate goes into the field before registration so the instance native code
            // receives is the one being kept alive.
            messageHandler = new InteropMessageHandler(this.OnInteropMessageRaised);
            SetMessageHandler(messageHandler);
        }

        protected void Close()
        {
            if (!IsCreated)
                return;

            // The handle is passed by reference, so IsCreated afterwards depends on the value the
            // native close leaves in it.
            _IMSClose(ref ptrHandle);
        }

        public string GetProperty(InteropProperties property)
        {
            CheckConditions();

            // A zero pointer from the native side becomes null, which the int property getters
            // then turn into 0.
            return Marshal.PtrToStringAuto(_IMSGetProperty(ptrHandle, property));
        }

        public void SetProperty(InteropProperties property, string value)
        {
            CheckConditions();

            _IMSSetProperty(ptrHandle, property, value);
        }

        public InteropErrors Login(string address, int port, string userName, string password)
        {
            CheckConditions();

            return (InteropErrors)_IMSLogin(ptrHandle, address, port, userName, password);
        }

        public InteropErrors LoginWith(IMSServerInfo[] infos, string userName, string password, bool isSync)
        {
            CheckConditions();

            // A null array throws NullReferenceException when its Length is read, before any
            // native call.
            return (InteropErrors)_IMSLoginWith(ptrHandle, infos, infos.Length, userName, password, isSync);
        }

        public void Logoff()
        {
            CheckConditions();

            _IMSLogoff(ptrHandle);
        }

        public List<IPDeviceInfo> GetIPDevices()
        {
            CheckConditions();

            int deviceCount = _IMSGetIPDeviceCount(ptrHandle);
            // A zero or negative count returns an empty list without asking for the device block
            // at all.
            if (deviceCount <= 0)
                return new List<IPDeviceInfo>();

            IntPtr ptr = _IMSGetIPDevices(ptrHandle);
            List<IPDeviceInfo> list = new List<IPDeviceInfo>();

            for (int i = 0; i < deviceCount; ++i)
            {
                // Records lie back to back, so record i starts at base + i × record size; with a
                // size of S bytes, the third record (i = 2) starts at base + 2S.
                IntPtr ptrInfo = new IntPtr(ptr.ToInt64() + (i * Marshal.SizeOf(typeof(IPDeviceInfo))));
                IPDeviceInfo info = (IPDeviceInfo)Marshal.PtrToStructure(ptrInfo, typeof(IPDeviceInfo));
                list.Add(info);
            }

            return list;
        }

        public void ReportEvent(string eventType, int deviceID, string description)
        {
            CheckConditions();
            // The event time is sent as whole seconds from 1970-01-01 UTC to the current UTC time.
            // The division truncates any fraction, so 90.7 seconds becomes 90.
            DateTime startTime = new DateTime(1970, 1, 1);           
            DateTime t = DateTime.UtcNow;
            Int64 epoch = t.Ticks - startTime.Ticks; 
            epoch /= TimeSpan.TicksPerSecond;           
            // The int device id widens to the 64-bit parameter, and any result other than OK
            // becomes an exception.
            InteropErrors result = (InteropErrors)_IMSReportEvent(ptrHandle, deviceID, eventType, description, epoch);
            if (result != InteropErrors.OK)
                throw new Exception("Can't report event");
        }

        public DateTime GetPasswordExpirationDate()
        {
            CheckConditions();

            long epoch = _IMSGetPasswordExpirationDate(ptrHandle);
            // Zero or negative is treated as "no expiration" and returned as DateTime.MaxValue.
            if (epoch <= 0)
                return DateTime.MaxValue;

            // The seconds are added to 1970-01-01 after that date goes through ToLocalTime, so an
            // epoch of 86400 gives one day past that converted start.
            return new DateTime(1970, 1, 1).ToLocalTime() + TimeSpan.FromSeconds(epoch);
        }

        public bool IsPasswordExpired()
        {
            CheckConditions();

            return _IMSIsPasswordExpired(ptrHandle);
        }

        public bool ChangePassword(string password)
        {
            CheckConditions();

            // Any other status returns false rather than throwing.
            return _IMSChangePassword(ptrHandle, password) == 200; // HTTP OK
        }

        public override void Dispose()
        {
            // Close runs before base disposal, so the handle is released through the library's own
            // close export first.
            Close();
            base.Dispose();
        }

        #region DynamicLibraryObject Members

        /// <summary>
        /// Each accessor below asks GetProcAddress for the export by name and casts the result to
        /// its delegate type every time it is read.
        /// </summary>
        protected IMSCreateDelegate _IMSCreate
        {
            get { return (IMSCreateDelegate)GetProcAddress("IMSCreate", typeof(IMSCreateDelegate)); }
        }

        protected IMSCloseDelegate _IMSClose
        {
            get { return (IMSCloseDelegate)GetProcAddress("IMSClose", typeof(IMSCloseDelegate)); }
        }

        protected IMSGetPropertyDelegate _IMSGetProperty
        {
            get { return (IMSGetPropertyDelegate)GetProcAddress("IMSGetProperty", typeof(IMSGetPropertyDelegate)); }
        }

        protected IMSSetPropertyDelegate _IMSSetProperty
        {
            get { return (IMSSetPropertyDelegate)GetProcAddress("IMSSetProperty", typeof(IMSSetPropertyDelegate)); }
        }

        protected IMSLoginDelegate _IMSLogin
        {
            get { return (IMSLoginDelegate)GetProcAddress("IMSLogin", typeof(IMSLoginDelegate)); }
        }

        protected IMSLoginWithDelegate _IMSLoginWith
        {
            get { return (IMSLoginWithDelegate)GetProcAddress("IMSLoginWith", typeof(IMSLoginWithDelegate)); }
        }

        protected IMSLogoffDelegate _IMSLogoff
        {
            get { return (IMSLogoffDelegate)GetProcAddress("IMSLogoff", typeof(IMSLogoffDelegate)); }
        }

        protected IMSGetIPDeviceCountDelegate _IMSGetIPDeviceCount
        {
            get { return (IMSGetIPDeviceCountDelegate)GetProcAddress("IMSGetIPDeviceCount", typeof(IMSGetIPDeviceCountDelegate)); }
        }

        protected IMSGetIPDevicesDelegate _IMSGetIPDevices
        {
            get { return (IMSGetIPDevicesDelegate)GetProcAddress("IMSGetIPDevices", typeof(IMSGetIPDevicesDelegate)); }
        }

        protected IMSGetIPDeviceDelegate _IMSGetIPDevice
        {
            get { return (IMSGetIPDeviceDelegate)GetProcAddress("IMSGetIPDevice", typeof(IMSGetIPDeviceDelegate)); }
        }

        protected IMSReportEventDelegate _IMSReportEvent
        {
            get { return (IMSReportEventDelegate)GetProcAddress("IMSReportEvent", typeof(IMSReportEventDelegate)); }
        }

        protected IMSIsAliveDelegate _IMSIsAlive
        {
            get { return (IMSIsAliveDelegate)GetProcAddress("IMSIsAlive", typeof(IMSIsAliveDelegate)); }
        }

        protected IMSChangePasswordDelegate _IMSChangePassword
        {
            get { return (IMSChangePasswordDelegate)GetProcAddress("IMSChangePassword", typeof(IMSChangePasswordDelegate)); }
        }

        protected IMSGetPasswordExpirationDate _IMSGetPasswordExpirationDate
        {
            get { return (IMSGetPasswordExpirationDate)GetProcAddress("IMSGetPasswordExpirationDate", typeof(IMSGetPasswordExpirationDate)); }
        }

        protected IMSIsPasswordExpired _IMSIsPasswordExpired
        {
            get { return (IMSIsPasswordExpired)GetProcAddress("IMSIsPasswordExpired", typeof(IMSIsPasswordExpired)); }
        }

        protected IMSSetMessageHandlerDelegate _IMSSetMessageHandler
        {
            get { return (IMSSetMessageHandlerDelegate)GetProcAddress("IMSSetMessageHandler", typeof(IMSSetMessageHandlerDelegate)); }
        }
        #endregion
    }
}
