/*
 * Reads and writes client settings through two LocalSettingsManager stores: one keyed by the
 * application name, and one shared under the name "Common". Each property turns its category and
 * setting enum values into the store's arguments, and an empty stored value falls back to a
 * default. The General properties read only the shared store, while the Login properties read and
 * write the application store. Changes made through setters are kept or dropped with SaveChanges
 * or CancelChanges, and Dispose releases both stores.
 */
using System;
using System.Collections.Specialized;

using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared
{
    public class ClientCommonSettings : IDisposable
    {
        private LocalSettingsManager appSettings;
        private LocalSettingsManager commonSettings;

        /// <summary>
        /// The enum member's name becomes the store name, so each application type gets its own
        /// settings store.
        /// </summary>
        public ClientCommonSettings(ClientApplicationType appType) : this(appType.ToString()) { }

        public ClientCommonSettings(string appName)
        {
            this.appSettings = new LocalSettingsManager(appName, null);
            this.commonSettings = new LocalSettingsManager("Common", null);
        }

        /// <summary>
        /// The category is parsed back from its own name to get a boxed value of its enum type, and
        /// that value's integer becomes the numeric category argument; the category and setting
        /// names are also passed as strings. The three helpers below use the same conversion.
        /// </summary>
        private string GetAppSettingValue(Enum category, Enum setting)
        {
            return appSettings.GetAppSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString());
        }

        private void SetAppSettingValue(Enum category, Enum setting, object value)
        {
            appSettings.SetAppSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), value);
        }

        private string GetCommonSettingValue(Enum category, Enum setting)
        {
            return commonSettings.GetAppSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString());
        }

        private void SetCommonSettingValue(Enum category, Enum setting, object value)
        {
            commonSettings.SetAppSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), value);
        }

        #region "General"
        public string General_SkinName
        {
            get
            {
                // A missing or empty skin name yields the built-in skin "Custom Metropolis Dark1".
                string s = GetCommonSettingValue(ClientCommonSettingCategory.General, GeneralSettings.SkinName);
                if (string.IsNullOrEmpty(s))
                    return "Custom Metropolis Dark1";
                else
                    return s;
            }
        }
        public bool General_SupportRemoteBRANELOR
        {
            get
            {
                return SettingConverter.ToBool(GetCommonSettingValue(ClientCommonSettingCategory.General, GeneralSettings.SupportRemoteBRANELOR), true);
            }
        }

        public string General_AdminName
        {
            get
            {
                string s = GetCommonSettingValue(ClientCommonSettingCategory.General, GeneralSettings.AdminName);
                if (string.IsNullOrEmpty(s))
                    return "administrator";
                else
                    return s;
            }
        }
        #endregion //"General"

        #region "Login"
        public string Login_LastUserName
        {
            get
            {
                // An empty stored name falls back to General_AdminName, which falls back to
                // "administrator" in turn, so with neither value set this returns "administrator".
                string s = GetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.LastUserName);
                if (string.IsNullOrEmpty(s))
                    return General_AdminName;
                else
                    return s;
            }
            set { SetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.LastUserName, value); }
        }

        public string Login_LastBRANELOR
        {
            get 
            {
                string s = GetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.LastBRANELOR);
                // An empty stored value yields "localhost".
                if (string.IsNullOrEmpty(s))
                    return "localhost";
                else
                    return s;
            }
            set { SetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.LastBRANELOR, value); }
        }

        public int Login_LastPort
        {
            get
            {
                return SettingConverter.ToInt(GetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.LastPort), 8738);
            }
            set { SetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.LastPort, value); }
        }

        public StringCollection Login_BranelorServers
        {
            get
            {
                // A fresh collection is built on each read, so edits to the returned collection
                // are stored only when it is assigned back to this property.
                StringCollection c = new StringCollection();

                string s = GetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.BranelorServers);

                if (string.IsNullOrEmpty(s))
                    return c;

                Utilities.DeserializeXml<StringCollection>(s, out c);
                return c;
            }
            set 
            {
                string xml = string.Empty;
                // The XML is written only when serialization reports success; otherwise no write
                // is made and the previous stored value stays.
                if(Utilities.SerializeXml<StringCollection>(value, out xml))
                    SetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.BranelorServers, xml); 
            }
        }

        public int Login_StartUpMonitor
        {
            // The value 1 is passed alongside the stored string, in the same way the port passes
            // 8738.
            get { return SettingConverter.ToInt(GetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.StartUpMonitor), 1); }
            set { SetAppSettingValue(ApplicationSettingCategory.Login, LoginSettings.StartUpMonitor, value); }
        }
        #endregion //"Login"

        /// <summary>
        /// Only the application store is saved, because none of the properties here write to the
        /// common store.
        /// </summary>
        public void SaveChanges()
        {
            appSettings.SaveChanges();
        }

        public void CancelChanges()
        {
            appSettings.CancelChanges();
        }

        public void Dispose()
        {
            // Both stores created in the constructor are disposed here.
            appSettings.Dispose();
            commonSettings.Dispose();
        }
    }
}
