/*
 * Gives the Watchdog service its settings object, a ServerAppSettings built for the application
 * name "Watchdog".
 */
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

namespace Teldalia.Watchdog
{
    /// <summary>
    /// Extends base settings for Watchdog service
    /// </summary>
    public class LocalSettings : ServerAppSettings
    {
        private static LocalSettings defaultSetting;

        public static LocalSettings Default
        {
            get
            {
                // Created on the first read of Default and reused by every later read.
                if (defaultSetting == null)
                    defaultSetting = new LocalSettings("Watchdog");

                return defaultSetting;
            }
        }

        public LocalSettings(string appName)
            : base(appName)
        {
        }
    }
}
