using System;
using System.Runtime.InteropServices;

namespace Org.Mentalis.Utilities
{
	/// <summary>
	/// Logs off, shuts down, reboots, powers off, suspends or hibernates this computer. The
	/// calling process is given the shutdown privilege first.
	/// </summary>
	public class WindowsController
	{
		private const int TOKEN_ADJUST_PRIVILEGES = 0x20;
		private const int TOKEN_QUERY = 0x8;
		private const int SE_PRIVILEGE_ENABLED = 0x2;
		private const int EWX_FORCE = 4;
		private const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

		[DllImport("kernel32.dll")]
		private static extern IntPtr GetCurrentProcess();

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern int OpenProcessToken(IntPtr processHandle, int desiredAccess, ref IntPtr tokenHandle);

		[DllImport("advapi32.dll", EntryPoint = "LookupPrivilegeValueA", CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int LookupPrivilegeValue(string systemName, string name, ref LUID luid);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern int AdjustTokenPrivileges(IntPtr tokenHandle, int disableAllPrivileges, ref TOKEN_PRIVILEGES newState, int bufferLength, ref TOKEN_PRIVILEGES previousState, ref int returnLength);

		[DllImport("kernel32.dll")]
		private static extern int CloseHandle(IntPtr handle);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern int ExitWindowsEx(int flags, int reserved);

		[DllImport("powrprof.dll")]
		private static extern int SetSuspendState(int hibernate, int forceCritical, int disableWakeEvent);

		/// <summary>
		/// Exits Windows the given way; with force, running applications are closed without
		/// asking them.
		/// </summary>
		/// <exception cref="PrivilegeException">The shutdown privilege could not be obtained.</exception>
		public static void ExitWindows(RestartOptions how, bool force)
		{
			EnableShutdownPrivilege();

			if (how == RestartOptions.Suspend || how == RestartOptions.Hibernate)
			{
				SetSuspendState(how == RestartOptions.Hibernate ? 1 : 0, force ? 1 : 0, 0);
				return;
			}

			int flags = (int)how;
			if (force)
				flags |= EWX_FORCE;

			if (ExitWindowsEx(flags, 0) == 0)
				throw new PrivilegeException("ExitWindowsEx failed (error " + Marshal.GetLastWin32Error() + ").");
		}

		private static void EnableShutdownPrivilege()
		{
			IntPtr token = IntPtr.Zero;
			if (OpenProcessToken(GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref token) == 0)
				throw new PrivilegeException("Could not open the process token (error " + Marshal.GetLastWin32Error() + ").");

			try
			{
				LUID luid = new LUID();
				if (LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref luid) == 0)
					throw new PrivilegeException("Could not look up the shutdown privilege (error " + Marshal.GetLastWin32Error() + ").");

				TOKEN_PRIVILEGES newState = new TOKEN_PRIVILEGES();
				newState.PrivilegeCount = 1;
				newState.Privileges.pLuid = luid;
				newState.Privileges.Attributes = SE_PRIVILEGE_ENABLED;

				TOKEN_PRIVILEGES previousState = new TOKEN_PRIVILEGES();
				int returnLength = 0;
				if (AdjustTokenPrivileges(token, 0, ref newState, Marshal.SizeOf(previousState), ref previousState, ref returnLength) == 0)
					throw new PrivilegeException("Could not enable the shutdown privilege (error " + Marshal.GetLastWin32Error() + ").");
			}
			finally
			{
				CloseHandle(token);
			}
		}
	}
}
