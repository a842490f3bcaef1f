using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// Writes the application's log: one file a day and application, in a folder a day under
    /// GlobalProperties.LogFolder. Entries are written at once, or queued and written by a
    /// background thread between StartLoggingWithBackground and StopLoggingWithBackground.
    /// </summary>
    public static class LogWriter
    {
        private static readonly object lockObj = new object();
        private static readonly Queue<string> pending = new Queue<string>();
        private static Thread backgroundThread;
        private static bool backgroundRunning;
        private static string appName;

        /// <summary>
        /// Name of the application; names its log file. Defaults to the entry assembly's name.
        /// </summary>
        public static string AppName
        {
            get
            {
                if (string.IsNullOrEmpty(appName))
                {
                    Assembly entry = Assembly.GetEntryAssembly();
                    appName = entry != null ? entry.GetName().Name : Process.GetCurrentProcess().ProcessName;
                }
                return appName;
            }
            set { appName = value; }
        }

        /// <summary>
        /// When false, DebugWrite and debug-only entries are not written.
        /// </summary>
        public static bool EnableDebugWrite { get; set; }

        /// <summary>
        /// Called after each entry is written.
        /// </summary>
        public static LogWriterEventHandler AfterLoggingHandler { get; set; }

        /// <summary>
        /// Folder of today's logs, ending with a directory separator.
        /// </summary>
        public static string CurrentLogFolder
        {
            get
            {
                string path = Path.Combine(GlobalProperties.LogFolder, DateTime.Now.ToString("yyyy-MM-dd"));
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path + Path.DirectorySeparatorChar;
            }
        }

        public static string GetLogFileNameForAppByDate(string application, DateTime date)
        {
            return string.Format("{0}_{1}.log", application, date.ToString("yyyyMMdd"));
        }

        public static string GetLogFileNameForApp(string application)
        {
            return GetLogFileNameForAppByDate(application, DateTime.Now);
        }

        #region WriteLogEntry

        public static void WriteLogEntry(string message)
        {
            WriteLogEntry(null, message, null, LogType.File, false, false);
        }

        public static void WriteLogEntry(string message, bool includeCaller)
        {
            WriteLogEntry(null, message, null, LogType.File, false, includeCaller);
        }

        public static void WriteLogEntry(string message, LogType logType)
        {
            WriteLogEntry(null, message, null, logType, false, false);
        }

        public static void WriteLogEntry(Exception ex)
        {
            WriteLogEntry(null, null, ex, LogType.File, false, false);
        }

        public static void WriteLogEntry(Exception ex, LogType logType)
        {
            WriteLogEntry(null, null, ex, logType, false, false);
        }

        public static void WriteLogEntry(string message, Exception ex)
        {
            WriteLogEntry(null, message, ex, LogType.File, false, false);
        }

        public static void WriteLogEntry(string module, string message)
        {
            WriteLogEntry(module, message, null, LogType.File, false, false);
        }

        public static void WriteLogEntry(string module, string message, LogType logType)
        {
            WriteLogEntry(module, message, null, logType, false, false);
        }

        public static void WriteLogEntry(string message, Exception ex, LogType logType)
        {
            WriteLogEntry(null, message, ex, logType, false, false);
        }

        public static void WriteLogEntry(string module, string message, LogType logType, bool isDebugOutput)
        {
            WriteLogEntry(module, message, null, logType, isDebugOutput, false);
        }

        public static void WriteLogEntry(string module, string message, Exception ex, LogType logType, bool isDebugOutput, bool includeCaller)
        {
            if ((isDebugOutput || logType == LogType.DebugOnly) && !EnableDebugWrite)
                return;

            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            sb.AppendFormat(" [{0}]", Thread.CurrentThread.ManagedThreadId);
            if (!string.IsNullOrEmpty(module))
                sb.AppendFormat(" {0}:", module);
            if (includeCaller)
            {
                StackFrame frame = new StackFrame(2, false);
                MethodBase method = frame.GetMethod();
                if (method != null && method.DeclaringType != null)
                    sb.AppendFormat(" {0}.{1}:", method.DeclaringType.Name, method.Name);
            }
            if (!string.IsNullOrEmpty(message))
                sb.Append(" ").Append(message);
            if (ex != null)
                sb.Append(" ").Append(ex.ToString());

            string line = sb.ToString();
            if (isDebugOutput || logType == LogType.DebugOnly)
                Debug.WriteLine(line);
            if (logType != LogType.DebugOnly)
                Write(line);

            LogWriterEventHandler handler = AfterLoggingHandler;
            if (handler != null)
                handler(module, message, ex, logType, isDebugOutput, includeCaller);
        }

        #endregion

        #region Formatted writes

        public static void ErrorWrite(string format, params object[] args)
        {
            WriteLogEntry("ERROR", Format(format, args));
        }

        public static void ErrorWrite(Type type, string format, params object[] args)
        {
            WriteLogEntry("ERROR", type.Name + ": " + Format(format, args));
        }

        public static void WarningWrite(string format, params object[] args)
        {
            WriteLogEntry("WARNING", Format(format, args));
        }

        public static void WarningWrite(Type type, string format, params object[] args)
        {
            WriteLogEntry("WARNING", type.Name + ": " + Format(format, args));
        }

        public static void InfoWrite(string format, params object[] args)
        {
            WriteLogEntry("INFO", Format(format, args));
        }

        public static void InfoWrite(Type type, string format, params object[] args)
        {
            WriteLogEntry("INFO", type.Name + ": " + Format(format, args));
        }

        public static void DebugWrite(string format, params object[] args)
        {
            WriteLogEntry("DEBUG", Format(format, args), null, LogType.File, true, false);
        }

        public static void DebugWrite(Type type, string format, params object[] args)
        {
            WriteLogEntry("DEBUG", type.Name + ": " + Format(format, args), null, LogType.File, true, false);
        }

        private static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0)
                return format;
            return string.Format(format, args);
        }

        #endregion

        public static void WriteEmptyLine()
        {
            Write(string.Empty);
        }

        /// <summary>
        /// Writes a line to the day's temporary log of the application.
        /// </summary>
        public static void WriteTmpLog(string message)
        {
            lock (lockObj)
            {
                File.AppendAllText(Path.Combine(CurrentLogFolder, AppName + "_Tmp.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Keeps the frames of a stack trace that are the program's own, dropping framework frames.
        /// </summary>
        public static string CleanException(string trace)
        {
            if (string.IsNullOrEmpty(trace))
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (string line in trace.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string t = line.Trim();
                if (t.StartsWith("at System.") || t.StartsWith("at Microsoft.") || t.StartsWith("at Belikov."))
                    continue;
                sb.AppendLine(line.TrimEnd());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sends the trace output of the remoting transport to its own log file of the day.
        /// </summary>
        public static void EnableGenuineChannelLogs()
        {
            string path = Path.Combine(CurrentLogFolder, AppName + "_GenuineChannels.log");
            TextWriterTraceListener listener = new TextWriterTraceListener(path, "GenuineChannels");
            Trace.Listeners.Add(listener);
            Trace.AutoFlush = true;
        }

        #region Background writing

        public static void StartLoggingWithBackground()
        {
            lock (lockObj)
            {
                if (backgroundRunning)
                    return;
                backgroundRunning = true;
                backgroundThread = new Thread(BackgroundWrite);
                backgroundThread.IsBackground = true;
                backgroundThread.Name = "LogWriter";
                backgroundThread.Start();
            }
        }

        public static void StopLoggingWithBackground()
        {
            Thread thread;
            lock (lockObj)
            {
                if (!backgroundRunning)
                    return;
                backgroundRunning = false;
                thread = backgroundThread;
                backgroundThread = null;
                Monitor.PulseAll(lockObj);
            }
            thread.Join();
        }

        private static void BackgroundWrite()
        {
            while (true)
            {
                string[] lines;
                bool running;
                lock (lockObj)
                {
                    while (backgroundRunning && pending.Count == 0)
                        Monitor.Wait(lockObj);
                    lines = pending.ToArray();
                    pending.Clear();
                    running = backgroundRunning;
                }
                if (lines.Length > 0)
                    AppendLines(lines);
                if (!running)
                    return;
            }
        }

        #endregion

        private static void Write(string line)
        {
            lock (lockObj)
            {
                if (backgroundRunning)
                {
                    pending.Enqueue(line);
                    Monitor.PulseAll(lockObj);
                    return;
                }
            }
            AppendLines(new string[] { line });
        }

        private static void AppendLines(string[] lines)
        {
            try
            {
                lock (pending)
                {
                    string path = Path.Combine(CurrentLogFolder, GetLogFileNameForApp(AppName));
                    File.AppendAllText(path, string.Join(Environment.NewLine, lines) + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
