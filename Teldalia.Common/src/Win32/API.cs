using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// Window messages sent between the programs' windows.
    /// </summary>
    public enum WindowsMessages
    {
    }

    /// <summary>
    /// P/Invoke declarations of the Windows API (kernel32, user32, shell32, mpr, wtsapi32).
    /// </summary>
    public static class API
    {
        public enum SystemErrorCodes
        {
            ERROR_SUCCESS = 0,
            ERROR_INVALID_OPERATION = 4317
        }

        public enum CSIDL
        {
            WINDOWS = 0x0024
        }

        public enum SHGFP
        {
            TYPE_CURRENT = 0
        }

        [Flags]
        public enum SFGAO : uint
        {
        }

        [Flags]
        public enum SHCONTF
        {
        }

        [Flags]
        public enum SHGNO
        {
        }

        public enum PeekMessageRemoveFlags : uint
        {
            Remove = 0x0001
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Message
        {
            public IntPtr hWnd;
            public uint msg;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// Text of a system error code, as Win32Exception gives it.
        /// </summary>
        public static string FormatMessage(uint errorCode)
        {
            return new Win32Exception((int)errorCode).Message;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, uint dwFlags);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDllDirectory(string lpPathName);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        [DllImport("kernel32.dll")]
        public static extern uint WTSGetActiveConsoleSessionId();

        [DllImport("mpr.dll", CharSet = CharSet.Auto)]
        public static extern int WNetAddConnection3(IntPtr hwndOwner, ref NETRESOURCE lpNetResource, string lpPassword, string lpUserName, int dwFlags);

        [DllImport("mpr.dll", CharSet = CharSet.Auto)]
        public static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);

        [DllImport("shell32.dll", CharSet = CharSet.Auto, EntryPoint = "SHGetFolderPath")]
        private static extern int SHGetFolderPathNative(IntPtr hwndOwner, CSIDL nFolder, IntPtr hToken, SHGFP dwFlags, StringBuilder pszPath);

        /// <summary>
        /// shell32 is on Windows only: elsewhere the system's folders lie under the root directory,
        /// which then stands for the Windows folder.
        /// </summary>
        public static int SHGetFolderPath(IntPtr hwndOwner, CSIDL nFolder, IntPtr hToken, SHGFP dwFlags, StringBuilder pszPath)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return SHGetFolderPathNative(hwndOwner, nFolder, hToken, dwFlags, pszPath);
            pszPath.Length = 0;
            pszPath.Append(System.IO.Path.DirectorySeparatorChar);
            return 0;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto, EntryPoint = "SHGetFileInfo")]
        private static extern IntPtr SHGetFileInfoNative(IntPtr pszPath, uint dwFileAttributes, ref Microsoft.API.SHFILEINFO psfi, int cbFileInfo, Microsoft.API.SHGetFileInfoFlags uFlags);

        /// <summary>
        /// Off Windows (no shell32) an item is shown under its own path.
        /// </summary>
        public static IntPtr SHGetFileInfo(IntPtr pszPath, uint dwFileAttributes, ref Microsoft.API.SHFILEINFO psfi, int cbFileInfo, Microsoft.API.SHGetFileInfoFlags uFlags)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return SHGetFileInfoNative(pszPath, dwFileAttributes, ref psfi, cbFileInfo, uFlags);
            psfi.szDisplayName = Marshal.PtrToStringAuto(pszPath);
            return new IntPtr(1);
        }

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, WindowsMessages msg, long wParam, long lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, long wParam, long lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, long lParam);

        [DllImport("user32.dll")]
        public static extern int PostMessage(IntPtr hWnd, WindowsMessages msg, long wParam, long lParam);

        [DllImport("user32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int msg, long wParam, long lParam);

        [DllImport("user32.dll")]
        public static extern bool PostThreadMessage(uint threadId, uint msg, long wParam, long lParam);

        [DllImport("user32.dll")]
        public static extern bool PeekMessageA(out Message lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg);

        [DllImport("user32.dll")]
        public static extern IntPtr DispatchMessage(ref Message lpMsg);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool AllowSetForegroundWindow(int dwProcessId);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern short GetKeyState(System.Windows.Forms.Keys nVirtKey);

        // service control codes and the declarations a service uses to receive them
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
