/*
 * Log sink signature: module, message, exception and LogType, plus debug-output and caller flags.
 */
using System;

namespace Teldalia.Common.Generic
{
	public delegate void LogWriterEventHandler(string module, string message, Exception ex, LogType logType, bool isDebugOutput, bool includeCaller);
}
