/*
 * Wraps the shared LogWriter so that every call is dropped unless the UseLogWrite application
 * setting is true when the call is made. The LogWriter overloads fill the full WriteLogEntry
 * argument list (module, message, exception, type, debug-output flag, include-caller flag) with
 * defaults: an empty module, no exception, Info or Debug type, debug output on, and no caller
 * unless one is passed. The format methods pass their format and arguments unchanged to the
 * matching ErrorWrite, DebugWrite, InfoWrite and WarningWrite.
 */
using System;

using Teldalia.Watchdog.Properties;
using Teldalia.Common.Generic;

namespace Teldalia.Watchdog
{
	public static class WatchdogLogWriter
	{
		public static void LogWriter(Exception ex)
		{
			// The exception-only form passes straight to the single-argument WriteLogEntry, with
			// no module or type chosen here.
			if (Settings.Default.UseLogWrite)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
			}
		}

		public static void LogWriter(String message)
		{
			if (Settings.Default.UseLogWrite)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(message);
			}
		}

		public static void LogWriter(String message, bool includeCaller)
		{
			if (Settings.Default.UseLogWrite)
			{
				// Logged at Info with an empty module; this is the only overload that passes
				// includeCaller through.
				Teldalia.Common.Generic.LogWriter.WriteLogEntry("", message, null, LogType.Info, true, includeCaller);
			}
		}

		public static void LogWriter(String module, String message)
		{
			if (Settings.Default.UseLogWrite)
			{
				// With two strings, the first is taken as the module and the entry is logged at
				// Debug: LogWriter("Net", "up") logs "up" under module "Net".
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(module, message, null, LogType.Debug, true, false);
			}
		}

		public static void LogWriter(String module, String message, LogType logType)
		{
			if (Settings.Default.UseLogWrite)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(module, message, null, logType, true, false);
			}
		}

		public static void LogWriter(String message, Exception ex, LogType logType)
		{
			if (Settings.Default.UseLogWrite)
			{
				// The module is left empty and debug output is forced on.
				Teldalia.Common.Generic.LogWriter.WriteLogEntry("", message, ex, logType, true, false);
			}
		}

		public static void LogWriter(String message, Exception ex, LogType logType, bool isDebugOutput)
		{
			if (Settings.Default.UseLogWrite)
			{
				// This overload and the one below are the only ones that let a caller turn the
				// debug-output flag off.
				Teldalia.Common.Generic.LogWriter.WriteLogEntry("", message, ex, logType, isDebugOutput, false);
			}
		}

		public static void LogWriter(String module, String message, LogType logType, bool isDebugOutput)
		{
			if (Settings.Default.UseLogWrite)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(module, message, null, logType, isDebugOutput, false);
			}
		}

		public static void LogWriter(String module, String message, Exception ex, LogType logType)
		{
			if (Settings.Default.UseLogWrite)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(module, message, ex, logType, true, false);
			}
		}

		public static void ErrorWrite(string format, params object[] args)
		{
			if (Settings.Default.UseLogWrite)
			{
				// args is passed on as the params array, so the format placeholders resolve
				// against the same values.
				Teldalia.Common.Generic.LogWriter.ErrorWrite(format, args);
			}
		}

		public static void DebugWrite(string format, params object[] args)
		{
			if (Settings.Default.UseLogWrite)
			{
				Teldalia.Common.Generic.LogWriter.DebugWrite(format, args);
			}
		}

		public static void InfoWrite(string format, params object[] args)
		{
			if (Settings.Default.UseLogWrite)
			{
				Teldalia.Common.Generic.LogWriter.InfoWrite(format, args);
			}
		}

		public static void WarningWrite(string format, params object[] args)
		{
			if (Settings.Default.UseLogWrite)
			{
				Teldalia.Common.Generic.LogWriter.WarningWrite(format, args);
			}
		}
	}
}
