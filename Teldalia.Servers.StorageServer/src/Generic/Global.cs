using System;
using System.IO;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Servers.StorageServer.Generic
{
    /// <summary>
    /// Logging and well-known paths of the Storage Server. Log entries go through LogWriter under
    /// the "SS" module; debug entries are written only when LogWriter's debug output is on.
    /// </summary>
    public static class Global
    {
        private const string LOG_MODULE = "SS";
        private const string LOCAL_CACHE_FILENAME = "StorageDataCache.cfg";

        #region Log
        public static void WriteLog(string message)
        {
            LogWriter.WriteLogEntry(LOG_MODULE, message);
        }

        public static void WriteLog(string message, Exception ex)
        {
            LogWriter.WriteLogEntry(LOG_MODULE, message, ex, LogType.File, false, false);
        }

        public static void WriteLog(string format, params object[] args)
        {
            Exception ex;
            WriteLog(Format(format, args, out ex), ex);
        }

        public static void DebugWrite(string message)
        {
            LogWriter.WriteLogEntry(LOG_MODULE, message, null, LogType.File, true, false);
        }

        public static void DebugWrite(string message, Exception ex)
        {
            LogWriter.WriteLogEntry(LOG_MODULE, message, ex, LogType.File, true, false);
        }

        public static void DebugWrite(string format, params object[] args)
        {
            Exception ex;
            DebugWrite(Format(format, args, out ex), ex);
        }

        /// <summary>
        /// Formats the message with the arguments; an exception given as the last argument beyond
        /// the format's own is handed back to be logged with the message.
        /// </summary>
        private static string Format(string format, object[] args, out Exception ex)
        {
            ex = null;
            if (args == null || args.Length == 0)
                return format;

            if (args[args.Length - 1] is Exception && format.IndexOf("{" + (args.Length - 1)) < 0)
                ex = (Exception)args[args.Length - 1];

            return string.Format(format, args);
        }
        #endregion

        /// <summary>
        /// True (and logged) when an entity read from the cache is missing.
        /// </summary>
        public static bool CheckEntityIsNull(TeldaliaBase entity)
        {
            if (entity == null)
            {
                DebugWrite("Entity not found in the data cache");
                return true;
            }
            return false;
        }

        #region Folders
        public static string StartFolder
        {
            get { return GlobalProperties.StartupFolder; }
        }

        /// <summary>
        /// File that keeps the configuration mirrored from the Media Control Server, for starts
        /// while it cannot be reached.
        /// </summary>
        public static string StorageLocalCacheFilename
        {
            get { return Path.Combine(GlobalProperties.StorageServerDataFolder, LOCAL_CACHE_FILENAME); }
        }

        /// <summary>
        /// Parent folder of the health check data, one sub folder a day.
        /// </summary>
        public static string HealthDataDataFolder
        {
            get { return GlobalProperties.HealthCheckDataFolder; }
        }

        /// <summary>
        /// Today's health check data folder (named year-month-day), created on first use.
        /// </summary>
        public static string CurrentHealthDataDataFolder
        {
            get
            {
                string path = Path.Combine(HealthDataDataFolder, DateTime.Now.ToString("yyyy-MM-dd"));
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }
        #endregion
    }
}
