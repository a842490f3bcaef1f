/*
 * Gives the interop server its application settings through the ServerAppSettings base, with one
 * shared instance built on first access under the name "InteropServer".
 */
using System.Configuration;
using Teldalia.Common.Data;

namespace Teldalia.InteropServer
{
    /// <summary>
    /// Represents the local settings.
    /// </summary>
    public class LocalSettings : ServerAppSettings
    {
        public LocalSettings(string appName)
            : base(appName)
        { }

        #region Default Setting
        private static LocalSettings defaultSetting;

        /// <summary>
        /// Default settings.
        /// </summary>
        public static LocalSettings Default
        {
            get
            {
                // Built lazily on first read with no lock, then returned on every later call.
                if (defaultSetting == null)
                {
                    defaultSetting = new LocalSettings("InteropServer");
                }
                return defaultSetting;
            }
        }
        #endregion
    }
}
