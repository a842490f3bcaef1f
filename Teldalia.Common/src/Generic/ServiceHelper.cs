/*
 * Reads and changes Windows service settings through advapi32 calls, on top of a
 * ServiceController. ChangeStartMode and QueryStartMode each open the service control manager on
 * the local machine and then open the named service with only the rights they need. Each makes one
 * configuration call and closes both handles, on success and on each failure path after a handle
 * was opened. GetServiceProcessId works differently: it uses the controller's own handle and a
 * two-step size probe to read the process status. The marshalled classes mirror native layouts, so
 * their field order must not change.
 */
using System;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// Helpers for Windows service configuration
    /// </summary>
    public static class ServiceHelper
    {
        /// <summary>
        /// Passing this leaves that setting unchanged.
        /// </summary>
        private const uint SERVICE_NO_CHANGE = 0xFFFFFFFF;
        /// <summary>
        /// These access rights are combined bitwise for OpenService: ChangeStartMode asks for both,
        /// and QueryStartMode asks only for query.
        /// </summary>
        private const uint SERVICE_QUERY_CONFIG = 0x00000001;
        private const uint SERVICE_CHANGE_CONFIG = 0x00000002;

        private const uint SC_MANAGER_ALL_ACCESS = 983103;
        private const uint GENERIC_READ = 2147483648U;

        /// <summary>
        /// GetServiceProcessId compares the last Win32 error with this value to recognise a
        /// successful size probe.
        /// </summary>
        public const int ERROR_INSUFFICIENT_BUFFER = 122;
        /// <summary>
        /// This is the info level for QueryServiceStatusEx that selects the SERVICE_STATUS_PROCESS
        /// layout.
        /// </summary>
        public const int SC_STATUS_PROCESS_INFO = 0;

        /// <summary>
        /// This is a class rather than a struct, so PtrToStructure fills an instance that is
        /// already allocated. The string fields are read from pointers inside the same buffer that
        /// QueryServiceConfig filled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class QUERY_SERVICE_CONFIG
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwServiceType;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwStartType;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwErrorControl;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpBinaryPathName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpLoadOrderGroup;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwTagID;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpDependencies;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpServiceStartName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpDisplayName;
        }

        /// <summary>
        /// Dependencies are passed as a char array because the native list is a sequence of
        /// null-terminated strings. SetLastError lets callers read the failure code with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "ChangeServiceConfig", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool ChangeServiceConfig(IntPtr hService, uint nServiceType, uint nStartType, uint nErrorControl, string lpBinaryPathName, string lpLoadOrderGroup, IntPtr lpdwTagId, [In] char[] lpDependencies, string lpServiceStartName, string lpPassword, string lpDisplayName);

        [DllImport("advapi32.dll", EntryPoint = "QueryServiceConfig", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool QueryServiceConfig(IntPtr hService, IntPtr intPtrQueryConfig, uint cbBufSize,
            out uint pcbBytesNeeded);

        /// <summary>
        /// This returns IntPtr.Zero on failure, and both callers check for it before going on.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "OpenService", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

        [DllImport("advapi32.dll", EntryPoint = "OpenSCManagerW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr OpenSCManager(string machineName, string databaseName, uint dwAccess);

        /// <summary>
        /// Callers ignore the returned value, so a failed close is not reported.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "CloseServiceHandle")]
        public static extern int CloseServiceHandle(IntPtr hSCObject);

        /// <summary>
        /// These are nine 32-bit fields in native order. Only dwProcessId is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SERVICE_STATUS_PROCESS
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwServiceType;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwCurrentState;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwControlsAccepted;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwWin32ExitCode;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwServiceSpecificExitCode;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwCheckPoint;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwWaitHint;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwProcessId;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwServiceFlags;
        }

        /// <summary>
        /// The handle is a SafeHandle, matching what ServiceController.ServiceHandle returns. No
        /// CharSet is set because no strings cross this call.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "QueryServiceStatusEx", SetLastError = true)]
        public static extern bool QueryServiceStatusEx(SafeHandle hService, int infoLevel,
            IntPtr lpBuffer,
            UInt32 cbBufSize, out UInt32 pcbBytesNeeded);

        /// <summary>
        /// The cast to uint relies on ServiceStartMode values using the native start-type numbers.
        /// For example, Disabled passes 4.
        /// </summary>
        public static void ChangeStartMode(ServiceController svc, ServiceStartMode mode)
        {
            var scManagerHandle = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
            if (scManagerHandle == IntPtr.Zero)
            {
                throw new ExternalException("Open Service Manager Error");
            }

            var serviceHandle = OpenService(scManagerHandle, svc.ServiceName, SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG);

            if (serviceHandle == IntPtr.Zero)
            {
                CloseServiceHandle(scManagerHandle);
                throw new ExternalException("Open Service Error");
            }

            // Only the start type is changed. Null strings and a zero tag pointer leave the other
            // settings as they are.
            var result = ChangeServiceConfig(
                serviceHandle,
                SERVICE_NO_CHANGE,
                (uint)mode,
                SERVICE_NO_CHANGE,
                null,
                null,
                IntPtr.Zero,
                null,
                null,
                null,
                null);

            if (result == false)
            {
                // The error code is read before the handles are closed, so those calls cannot
                // overwrite the last error.
                var nError = Marshal.GetLastWin32Error();
                var win32Exception = new Win32Exception(nError);
                CloseServiceHandle(serviceHandle);
                CloseServiceHandle(scManagerHandle);
                throw new ExternalException("Could not change service start type: " + win32Exception.Message);
            }

            CloseServiceHandle(serviceHandle);
            CloseServiceHandle(scManagerHandle);
        }

        /// <summary>
        /// The manager is opened with read access only, and the service with query access, because
        /// nothing is changed here.
        /// </summary>
        public static ServiceStartMode QueryStartMode(ServiceController svc)
        {
            var scManagerHandle = OpenSCManager(null, null, GENERIC_READ);
            if (scManagerHandle == IntPtr.Zero)
            {
                throw new ExternalException("Open Service Manager Error");
            }

            var serviceHandle = OpenService(scManagerHandle, svc.ServiceName, SERVICE_QUERY_CONFIG);

            if (serviceHandle == IntPtr.Zero)
            {
                CloseServiceHandle(scManagerHandle);
                throw new ExternalException("Open Service Error");
            }

            uint bytesNeeded = 0;

            // Fixed 4096-byte buffer. If the configuration needs more, the query fails and this
            // throws instead of retrying with bytesNeeded.
            IntPtr ptr = Marshal.AllocHGlobal(4096);
            var queryResult = QueryServiceConfig(
                serviceHandle,
                ptr,
                4096,
                out bytesNeeded);

            if (queryResult == false)
            {
                var nError = Marshal.GetLastWin32Error();
                var win32Exception = new Win32Exception(nError);
                Marshal.FreeHGlobal(ptr);
                CloseServiceHandle(serviceHandle);
                CloseServiceHandle(scManagerHandle);
                throw new ExternalException("Could not query service start type: " + win32Exception.Message);
            }

            // The result is read only after the query succeeds, so the buffer holds a valid
            // structure.
            var queryServiceConfig = new QUERY_SERVICE_CONFIG();

            // The strings are copied into managed memory here, before the buffer is freed.
            Marshal.PtrToStructure(ptr, queryServiceConfig);
            Marshal.FreeHGlobal(ptr);

            CloseServiceHandle(serviceHandle);
            CloseServiceHandle(scManagerHandle);

            // The native start type maps back through the same numbering that ChangeStartMode uses
            // when it writes.
            return (ServiceStartMode)queryServiceConfig.dwStartType;
        }

        /// <summary>
        /// This is an extension method. Unlike the two methods above, it opens no handles of its
        /// own and closes none, because the controller owns sc.ServiceHandle.
        /// </summary>
        public static int GetServiceProcessId(this ServiceController sc)
        {
            if (sc == null)
                throw new ArgumentNullException("sc");

            IntPtr zero = IntPtr.Zero;

            try
            {
                uint bytesNeeded;
                // This first call passes no buffer and is expected to fail with
                // ERROR_INSUFFICIENT_BUFFER, which reports the size needed in bytesNeeded.
                QueryServiceStatusEx(sc.ServiceHandle, SC_STATUS_PROCESS_INFO, zero, 0, out bytesNeeded);
                // If the probe fails with any other error, no buffer is allocated and control
                // falls through to return -1.
                if (Marshal.GetLastWin32Error() == ERROR_INSUFFICIENT_BUFFER)
                {
                    // The size comes from the probe, so the buffer fits whatever the system
                    // reports for this info level.
                    zero = Marshal.AllocHGlobal((int)bytesNeeded);
                    if (QueryServiceStatusEx(sc.ServiceHandle, SC_STATUS_PROCESS_INFO, zero, bytesNeeded, out bytesNeeded))
                    {
                        var ssp = new SERVICE_STATUS_PROCESS();
                        Marshal.PtrToStructure(zero, ssp);
                        // 0 when the service is not running.
                        return (int)ssp.dwProcessId;
                    }
                }
            }
            finally
            {
                // The finally block frees the buffer on every path, including the early return of
                // the process id.
                if (zero != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(zero);
                }
            }
            // -1 when the size probe fails for another reason or the second query fails.
            return -1;
        }
    }
}
