using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// P/Invoke declarations for finding, closing and messaging other windows.
    /// </summary>
    public static class Win32
    {
        public const int WM_COPYDATA = 0x004A;
        public const uint LMEM_ZEROINIT = 0x0040;

        public enum WM
        {
            WM_SYSCOMMAND = 0x0112
        }

        public enum SC
        {
            SC_CLOSE = 0xF060
        }

        /// <summary>
        /// COPYDATASTRUCT of WM_COPYDATA; Dispose frees the data block got from LocalAlloc.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CopyDataStruct : IDisposable
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;

            public void Dispose()
            {
                if (lpData != IntPtr.Zero)
                {
                    LocalFree(lpData);
                    lpData = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Text of a system error code, as Win32Exception gives it.
        /// </summary>
        public static string GetErrorMessage(uint errorCode)
        {
            return new Win32Exception((int)errorCode).Message;
        }

        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        public static extern IntPtr FindWindowByCaption(IntPtr zeroOnly, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool CloseWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CopyDataStruct lParam);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalAlloc(uint uFlags, int uBytes);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalFree(IntPtr hMem);
    }

    /// <summary>
    /// Service control codes and the P/Invoke declarations a service uses to receive them.
    /// </summary>
    public static class ServiceCommon
    {
        public const int SERVICE_CONTROL_STOP = 0x00000001;
        public const int SERVICE_CONTROL_PAUSE = 0x00000002;
        public const int SERVICE_CONTROL_CONTINUE = 0x00000003;
        public const int SERVICE_CONTROL_INTERROGATE = 0x00000004;
        public const int SERVICE_CONTROL_SHUTDOWN = 0x00000005;
        public const int SERVICE_CONTROL_DEVICEEVENT = 0x0000000B;
        public const int SERVICE_CONTROL_POWEREVENT = 0x0000000D;
        public const int SERVICE_CONTROL_SESSIONCHANGE = 0x0000000E;

        public delegate int ServiceControlHandlerEx(int control, int eventType, IntPtr eventData, IntPtr context);

        public enum DeviceChangeDeviceType
        {
            DeviceInterface = 0x00000005
        }

        [Flags]
        public enum DEVICE_NOTIFY
        {
            DEVICE_NOTIFY_SERVICE_HANDLE = 0x00000001,
            DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 0x00000004
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int Size;
            public DeviceChangeDeviceType DeviceType;
            public int Reserved;
            public Guid ClassGuid;
            public short Name;
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr RegisterServiceCtrlHandlerEx(string lpServiceName, ServiceControlHandlerEx lpHandlerProc, IntPtr lpContext);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr notificationFilter, DEVICE_NOTIFY flags);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterDeviceNotification(IntPtr handle);
    }
}
