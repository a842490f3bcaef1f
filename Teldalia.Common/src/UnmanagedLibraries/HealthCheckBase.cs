/*
 * Wraps a dynamically loaded native health-check library behind a managed object tied to one
 * device. The constructor derives release and debug file names from the given path, loads the
 * library, creates a native handle and registers a managed callback through which the native side
 * reports messages. Each native export is looked up by name through GetProcAddress every time its
 * property is read. Connection state lives in connectionStatus, which is updated by native
 * callbacks, by Connect and Disconnect, and by polling in ConnectionStatus and IsConnected.
 * Connect, Disconnect, GetProperty and SetProperty throw unless a handle exists, and Dispose
 * closes the handle before calling the base Dispose.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.UnmanagedLibraries
{
    public class HealthCheckBase : DynamicLibraryLoader
    {
        /// <summary>
        /// Result codes from HCConnect; Connect only tells OK apart from every other value.
        /// </summary>
        public enum ErrorType
        {
            OK = 0,

            Connect = 601,
            NotConnected = 602,
            Exception = 603,
            AllocateResource = 604,
            InvalidParameter = 605,

            UserNotFound = 650,
            PasswordIncorrect = 651,
        }

        /// <summary>
        /// Passed to HCCreate as an int through the Kind property, which subclasses can override.
        /// </summary>
        public enum InstanceKind
        {
            Checker = 0,
            Setup = 1,
        }

        // Supporting functions.
        public enum Capability
        {
            ExportLog = 0,
        }

        public enum PropertyType
        {
            None = 0,

            SyncMode = 1,
            Logging = 100,
        }

        // Structs / Delegates to interop.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        protected struct HCMessage
        {
            /// <summary>
            /// Field order and types must match the native message struct; Pack = 1 removes padding
            /// between the two ints and the pointer.
            /// </summary>
            public int StructSize;
            public int Message;
            public IntPtr MsgParam;
        }
        /// <summary>
        /// SetMessageHandler always registers this with IntPtr.Zero as the user parameter.
        /// </summary>
        protected delegate void HCMessageHandler(IntPtr handle, IntPtr pMsg, IntPtr Param);

        protected delegate IntPtr HCCreateDelegate(int type);
        /// <summary>
        /// The handle is passed by ref, so the native side can write a new value back into
        /// ptrHandle, which IsCreated reads.
        /// </summary>
        protected delegate void HCCloseDelegate(ref IntPtr handle);

        protected delegate IntPtr HCGetPropertyDelegate(IntPtr handle, PropertyType type);
        /// <summary>
        /// LPTStr marshals the string with the platform's character width, matching CharSet.Auto
        /// and PtrToStringAuto.
        /// </summary>
        protected delegate void HCSetPropertyDelegate(IntPtr handle, PropertyType type,
            [param: MarshalAs(UnmanagedType.LPTStr)] string value);
        protected delegate int HCConnectDelegate
        (
            IntPtr handle,
            [param: MarshalAs(UnmanagedType.LPTStr)] string address, int port,
            [param: MarshalAs(UnmanagedType.LPTStr)] string user, [param: MarshalAs(UnmanagedType.LPTStr)] string password
        );
        protected delegate void HCDisconnectDelegate(IntPtr handle);
        protected delegate bool HCIsConnectedDelegate(IntPtr handle);

        protected delegate void HCSetMessageHandlerDelegate(IntPtr handle, HCMessageHandler handler, IntPtr userParam);


        // Member variables
        protected IntPtr ptrHandle;
        /// <summary>
        /// Holding the delegate in a field keeps it reachable, so the garbage collector cannot free
        /// it while native code still holds its function pointer.
        /// </summary>
        protected HCMessageHandler messageHandler;

        protected object objTag;
        protected Device targetDevice;

        protected string deviceAddress;
        protected int devicePort;
        protected string deviceUser;
        protected string devicePassword;

        protected HCConnectionStatus connectionStatus = HCConnectionStatus.NotConnected;

        public event EventHandler<HealthCheckEventArgs> MessageRaised;



        // Methods
        protected void OnMessageRaised(HealthCheckMessage message)
        {
            OnMessageRaised(message, null);
        }
        /// <summary>
        /// When no one subscribes, the message is dropped; param is null for the one-argument
        /// overload.
        /// </summary>
        protected void OnMessageRaised(HealthCheckMessage message, object param)
        {
            if (MessageRaised == null)
                return;

            MessageRaised(this, new HealthCheckEventArgs(message, param));
        }
        /// <summary>
        /// Stays DateTime.MinValue until Connect is first called.
        /// </summary>
        protected DateTime connectRequestedTime = DateTime.MinValue;

        public HealthCheckBase(Device device, string filePath)
            : base()
        {
            this.targetDevice = device;
            this.directoryPath = Path.GetDirectoryName(filePath);
            this.releaseFileName = Path.GetFileName(filePath);
            // For example, a path ending in hc.dll gives releaseFileName "hc.dll" and
            // debugFileName "hcD.dll".
            this.debugFileName = Path.GetFileNameWithoutExtension(releaseFileName) + "D" + Path.GetExtension(releaseFileName);

            // If Load fails, no handle is created, IsCreated stays false and later calls through
            // CheckConditions throw; Create itself throws if HCCreate returns a zero handle.
            if (Load())
                Create();
        }


        // Properties
        public int DeviceID { get { return targetDevice.DeviceID; } }

        public bool IsCreated { get { return ptrHandle != IntPtr.Zero; } }

        /// <summary>
        /// Virtual so a subclass can redefine what counts as connected in the comparisons below.
        /// </summary>
        protected virtual bool IsConnectionStatusConnected { get { return connectionStatus == HCConnectionStatus.Connected; } }
        public HCConnectionStatus ConnectionStatus
        {
            get
            {
                // Polls the native side on every read; when that result differs from the stored
                // status, the status is updated and Connected or Disconnected is raised, so
                // reading this property can fire MessageRaised.
                bool isConnected = _HCIsConnected(ptrHandle);
                if (IsConnectionStatusConnected != isConnected)
                {
                    if (isConnected)
                    {
                        ChangeConnectionStatus(HCConnectionStatus.Connected);
                        OnMessageRaised(HealthCheckMessage.Connected);
                    }
                    else
                    {
                        ChangeConnectionStatus(HCConnectionStatus.NotConnected);
                        OnMessageRaised(HealthCheckMessage.Disconnected, 0);
                    }
                }

                return connectionStatus;
            }
        }
        public bool IsConnected
        {
            get
            {
                // Same reconciliation as ConnectionStatus, but the result compares the stored
                // status directly with Connected instead of using the virtual check.
                bool isConnected = _HCIsConnected(ptrHandle);
                if (IsConnectionStatusConnected != isConnected)
                {
                    if (isConnected)
                    {
                        ChangeConnectionStatus(HCConnectionStatus.Connected);
                        OnMessageRaised(HealthCheckMessage.Connected);
                    }
                    else
                    {
                        ChangeConnectionStatus(HCConnectionStatus.NotConnected);
                        OnMessageRaised(HealthCheckMessage.Disconnected, 0);
                    }
                }

                return connectionStatus == HCConnectionStatus.Connected;
            }
        }

        public DateTime ConnectRequestedTime { get { return connectRequestedTime; } }

        public object Tag { get { return objTag; } set { objTag = value; } }

        public string Address { get { return deviceAddress; } }
        public int Port { get { return devicePort; } }
        public string LoginName { get { return deviceUser; } }
        public string Password { get { return devicePassword; } }

        protected virtual InstanceKind Kind { get { return InstanceKind.Checker; } }

        // Delegates
        protected HCCreateDelegate _HCCreate { get { return (HCCreateDelegate)GetProcAddress("HCCreate", typeof(HCCreateDelegate)); } }
        protected HCCloseDelegate _HCClose { get { return (HCCloseDelegate)GetProcAddress("HCClose", typeof(HCCloseDelegate)); } }


        
        protected HCGetPropertyDelegate _HCGetProperty { get { return (HCGetPropertyDelegate)GetProcAddress("HCGetProperty", typeof(HCGetPropertyDelegate)); } }
        protected HCSetPropertyDelegate _HCSetProperty { get { return (HCSetPropertyDelegate)GetProcAddress("HCSetProperty", typeof(HCSetPropertyDelegate)); } }

        protected HCConnectDelegate _HCConnect { get { return (HCConnectDelegate)GetProcAddress("HCConnect", typeof(HCConnectDelegate)); } }
        protected HCDisconnectDelegate _HCDisconnect { get { return (HCDisconnectDelegate)GetProcAddress("HCDisconnect", typeof(HCDisconnectDelegate)); } }
        protected HCIsConnectedDelegate _HCIsConnected { get { return (HCIsConnectedDelegate)GetProcAddress("HCIsConnected", typeof(HCIsConnectedDelegate)); } }

        protected HCSetMessageHandlerDelegate _HCSetMessageHandler { get { return (HCSetMessageHandlerDelegate)GetProcAddress("HCSetMessageHandler", typeof(HCSetMessageHandlerDelegate)); } }


        // Methods
        protected void CheckConditions()
        {
            if (!IsCreated)
                throw new Exception("Did not created.");
        }

        protected void SetMessageHandler(HCMessageHandler handler)
        {
            _HCSetMessageHandler(ptrHandle, handler, IntPtr.Zero);
        }
        protected virtual void OnMessageHandler(IntPtr handle, IntPtr ptrMsg, IntPtr ptrParam)
        {
            // The native message is copied into a managed struct, and Message is cast to
            // HealthCheckMessage without a range check, so unlisted values go to the default
            // branch.
            HCMessage msg = (HCMessage)Marshal.PtrToStructure(ptrMsg, typeof(HCMessage));

            HealthCheckMessage hcMsg = (HealthCheckMessage)msg.Message;
            switch (hcMsg)
            {
                case HealthCheckMessage.Connected:
                    ChangeConnectionStatus(HCConnectionStatus.Connected);
                    OnMessageRaised(hcMsg);
                    break;

                case HealthCheckMessage.Disconnected:
                    ChangeConnectionStatus(HCConnectionStatus.NotConnected);
                    // For Disconnected the parameter is passed on as an int, as in the polling
                    // path; every other message passes the raw pointer.
                    OnMessageRaised(hcMsg, (int)msg.MsgParam);
                    break;

                default:
                    OnMessageRaised(hcMsg, msg.MsgParam);  
                    break;
            }
        }

        protected void Create()
        {
            // Closing first means calling Create again releases any previous handle before a new
            // one is made.
            Close();

            ptrHandle = _HCCreate((int)Kind);
            if (ptrHandle == IntPtr.Zero)
                throw new Exception("Can't create HealthCheck resource.");

            // The delegate is stored in the field before it is registered, so it stays alive as
            // long as this object does.
            messageHandler = new HCMessageHandler(this.OnMessageHandler);
            SetMessageHandler(messageHandler);
        }
        protected void Close()
        {
            if (!IsCreated)
                return;

            // ptrHandle is not cleared here; after this call IsCreated reflects whatever value the
            // native call leaves in it.
            _HCClose(ref ptrHandle);
        }

        /// <summary>
        /// Every status change in this class goes through this virtual hook, so an override sees
        /// them all.
        /// </summary>
        protected virtual void ChangeConnectionStatus(HCConnectionStatus status)
        {
            connectionStatus = status;
        }

        public virtual bool Connect(string address, int port, string user, string password)
        {
            CheckConditions();

            // The time is recorded before the attempt, so it is set even when the connect fails.
            connectRequestedTime = DateTime.UtcNow;

            deviceAddress = address;
            devicePort = port;
            deviceUser = user;
            devicePassword = password;

            // The status is Connecting during the native call. A non-OK code sets NotConnected and
            // returns false. On OK the result is true only if the Connected callback already
            // arrived during HCConnect; otherwise it returns false and the status stays
            // Connecting.
            ChangeConnectionStatus(HCConnectionStatus.Connecting);
            ErrorType error = (ErrorType)_HCConnect(ptrHandle, address, port, user, password);
            if (error != ErrorType.OK)
            {
                ChangeConnectionStatus(HCConnectionStatus.NotConnected);
                
                return false;
            }

            return IsConnectionStatusConnected;
        }
        public virtual void Disconnect()
        {
            CheckConditions();

            // The status is set before the native disconnect, so a Disconnected callback raised
            // during the call sets it again and still raises its message.
            ChangeConnectionStatus(HCConnectionStatus.NotConnected);
            _HCDisconnect(ptrHandle);
        }

        public string GetProperty(PropertyType property)
        {
            CheckConditions();

            // The native call returns a string pointer; PtrToStringAuto returns null when it is
            // zero.
            return Marshal.PtrToStringAuto(_HCGetProperty(ptrHandle, property));
        }
        public void SetProperty(PropertyType property, string value)
        {
            CheckConditions();

            // The value is marshaled as LPTStr for the duration of the call.
            _HCSetProperty(ptrHandle, property, value);
        }

        public override void Dispose()
        {
            // Close runs first because it looks up HCClose through the loader before the base
            // Dispose runs.
            Close();

            base.Dispose();
        }
    }
}
