/*
 * Reads and writes server application settings through a LocalSettingsManager obtained for the
 * given application name. Each setting is addressed by a category enum and a setting enum. The
 * category goes in both as its integer value and as its name, and the setting goes in as its name.
 * SaveChanges, CancelChanges, Load and Dispose forward to the same manager, and subclasses can
 * override them.
 */
using System;

namespace Teldalia.Common.Data
{
    public class ServerAppSettings : IDisposable
    {
        /// <summary>
        /// Every member works through this manager, and it is assigned only in the constructor.
        /// </summary>
        private LocalSettingsManager settings;
        
        public ServerAppSettings(string appName)
        {
            settings = LocalSettingsManager.GetLocalSettingsManager(appName);                                    
        }

        protected string GetServerAppSettingValue(Enum category, Enum setting)
        {
            // Parsing the category's own name gives back the same enum value, and Convert.ToInt32
            // then yields its underlying number. For example, a category Logger with value 3 sends
            // 3, the setting's name, and "Logger".
            return settings.GetAppSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString());
        }

        protected void SetServerAppSettingValue(Enum category, Enum setting, object value)
        {
            settings.SetAppSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), value);
        }

        public bool Logger_EnableDebugWrite
        {
            // The stored value is read through the Logger category. False is passed to
            // SettingConverter.ToBool as the fallback value.
            get { return SettingConverter.ToBool(GetServerAppSettingValue(ServerAppSettingCategory.Logger, ServerAppGeneralSettings.EnableDebugWrite), false); }
            set { SetServerAppSettingValue(ServerAppSettingCategory.Logger, ServerAppGeneralSettings.EnableDebugWrite, value); }
        }
        /// <summary>
        /// Saves the changes.
        /// </summary>
        public virtual void SaveChanges()
        {            
            settings.SaveChanges();
        }

        /// <summary>
        /// Cancels the changes.
        /// </summary>
        public virtual void CancelChanges()
        {            
            settings.CancelChanges();
        }

        /// <summary>
        /// Loads this instance.
        /// </summary>
        public virtual void Load()
        {            
            settings.Load();
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public virtual void Dispose()
        {            
            settings.Dispose();
        }
    }
}
