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
}
