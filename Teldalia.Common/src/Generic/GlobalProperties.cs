/*
 * Central static lookup for timeouts, the current language, application settings and file system
 * locations shared by the program's executables. Paths follow one of two modes chosen by
 * IsInDebugFolder. In a source tree, files are found under RootFolder through each project's build
 * output path. In an install, they are found through a deployment-relative path, with
 * StartupFolder as the last fallback. Machine-wide data folders hang off CommonTeldaliaDataFolder
 * and are created on every read of their properties when missing. Two settings properties rebuild
 * binary files from the settings folder through the nested SettingsBinder, which limits which
 * types may be deserialized.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// GlobalProperties class is used to access the information commonly used in any project. 
    /// It is used to centralize static information used in all projects.
    /// </summary>
    public static class GlobalProperties
    {
        #region Consts fields
        /// <summary>
        /// Default for GenChannelsTimeout, in milliseconds (120000 ms is 120 seconds). It is used
        /// when the InvocationTimeout setting is missing, not a positive integer, or cannot be
        /// converted.
        /// </summary>
        public const int GEN_CHANNELS_TIMEOUT = 120000;
        /// <summary>
        /// Fallback culture name for help files in GetHelpFilePath. It is the same name
        /// currentCulture starts with.
        /// </summary>
        public const string DEFAULT_LANGUAGE_CODE = "en-US";
        /// <summary>
        /// Build output segment placed between a project folder and a file name to form source-tree
        /// paths in GetAppFilePath and GetDbProviderPath. Its leading backslash is the separator
        /// after the project folder.
        /// </summary>
        public const string BIN_DEBUG_FOLDER = "\\bin\\x86\\Debug\\";

        // [WARNING]
        // DO NOT TOUCH/CHANGE ANY GUID YOU SEE HERE!
        // THESE ARE IMPORTANT IDENTIFIERS USED BY THE SOFTWARE.
        // CHANGING ANY ONE OF THEM WILL BREAK EXISTING INSTALLATIONS!
        public const string OldCompanyName = "jaldavik";
        public const string CompanyName = "Garnebex";
        public const string ExportMonitorGuid = "45AEEBE4-2AB8-403f-96CF-9262CF306EA5";
        public const string WatchdogGuid = "34AEEBE4-2AB8-403f-96CF-9262CF306EA5";
        public const string WatchdogSystrayGuid = "243EEBE4-2AB8-403f-96CF-9262CF306EA5";
        public const string BranelorGuid = "56AEEBE4-2AB8-403f-96CF-9262CF306EA5";
        public const string SSGuid = "67AEEBE4-2AB8-403f-96CF-9262CF306EA5";
        public const string RemoteClientGuid = "78AEEBE4-2AB8-403f-96CF-9262CF306EA5";
        public const string ConfigManagerGuid = "89AEEBE4-2AB8-403f-96CF-9262CF306EA5";
        public const string AdminToolGuid = "91AEEBE4-2AB8-403f-96CF-9262CF306EA5";
        public const string MetadataGuid = "36D8679B-E524-406e-B19E-A8B1CD63D5FB";
        public const string DataSynchronizerGuid = "3E80B1EA-8205-4373-8A28-61A6778A27F0";
        public const string InteropServerGuid = "D21E19F8-49E3-4306-8916-FD2652FC4226";
        public const string LPRServerGuid = "91EBA40B-752B-4E8D-B307-B3D77F8177D1";
        public const string SystemEventMonitorGuid = "E0E86BD9-42A1-4a98-820B-1C6E8A87C7E7";
        public const string GISMapClientGuid = "DAA5271A-57A0-4099-B379-C8752E93AE1A";
        public const string EventDashboardGuid = "B99E2A6A-1E54-45FD-B29E-3FD43CB8DBF4";
        #endregion

        #region Properties

        /// <summary>
        /// Reads InvocationTimeout as whole seconds and returns milliseconds: a setting of "30"
        /// gives 30000. Empty, zero, negative or non-numeric text falls back to
        /// GEN_CHANNELS_TIMEOUT. A conversion exception is swallowed by the empty catch and also
        /// gives the default.
        /// </summary>
        public static int GenChannelsTimeout
        {
            get
            {
                int timeout = GEN_CHANNELS_TIMEOUT;

                try
                {
                    string value = GetApplicationSettingByName("InvocationTimeout");
                    // GetApplicationSettingByName returns an empty string rather than null for a
                    // missing setting, so the empty check is what separates "not configured" from
                    // a value to convert.
                    if (value != string.Empty && Convert.ToInt32(value) > 0)
                    {
                        return Convert.ToInt32(value) * 1000;
                    }
                }
                catch
                { }

                return timeout;
            }
        }

        /// <summary>
        /// Process-wide culture with no per-thread copy. Assigning CurrentCulture changes the
        /// language code that GetHelpFilePath looks up for every caller.
        /// </summary>
        private static CultureInfo currentCulture = new CultureInfo("en-US");

        public static string CurrentLanguageCode
        {
            get { return currentCulture.Name; }
        }

        public static CultureInfo CurrentCulture
        {
            get { return currentCulture; }
            set { currentCulture = value; }
        }

        /// <summary>
        /// Parsed with bool.Parse, so only true or false in any letter case is accepted. Other text
        /// throws inside the try, is logged, and gives false, the same result as a missing setting.
        /// </summary>
        public static bool VerboseLogs
        {
            get
            {
                try
                {
                    // check app.config for a value called VerboseLogs, if missing, use this default value
                    string value = GetApplicationSettingByName("VerboseLogs");
                    if (value != "")
                    {
                        return bool.Parse(value);
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
                return false;
            }
        }

        public static bool UseAdvancedVIB
        {
            get;
            set;
        }

        /// <summary>
        /// Gets an application setting based on the setting name provided.
        /// </summary>
        /// <param name="settingName">Setting name</param>
        /// <returns>Value of the setting</returns>
        public static string GetApplicationSettingByName(string settingName)
        {
            // settingValue stays null until a matching setting is found. Null at the end triggers
            // the "could not be read" log and the empty-string return, so the method never hands
            // null to its callers.
            string settingValue = null; // Return null by default

            try
            {
                // Opens the running executable's own .config file; ConfigurationUserLevel.None
                // means no per-user overlay is applied. The same setting name can therefore give
                // different values in each process.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                ConfigurationSectionGroup appSettingSection = null;

                if (config != null)
                {
                    // Only the applicationSettings group is searched, which holds
                    // application-scoped values of generated settings classes; userSettings and
                    // appSettings entries are not read here.
                    appSettingSection = config.GetSectionGroup("applicationSettings");
                } 
                if (appSettingSection != null)
                {
                    // Loop all configuration sections in the app config
                    foreach (ConfigurationSection configSection in appSettingSection.Sections)
                    {
                        // Check whether the section is our Settings class
                        if (configSection.SectionInformation.Name.Contains("Properties.Settings"))
                        {
                            // Only the first section whose name contains Properties.Settings is
                            // searched. The loop breaks after it whether or not the setting was
                            // there, so a setting defined only in a later such section is not
                            // returned.
                            SettingElement setting = ((ClientSettingsSection)configSection).Settings.Get(settingName);

                            if (setting != null && setting.Value != null && setting.Value.ValueXml != null)
                            {
                                // InnerXml returns the value element's content as raw XML text, so
                                // characters XML escapes, such as &, come back in escaped form. An
                                // empty value element gives an empty string.
                                settingValue = setting.Value.ValueXml.InnerXml; // Retrieve the value

                                // Make sure we return String.Empty string if everything else fails. Otherwise, returning null will break the software.
                                // (Note: String.Empty is the same as writing "")
                                if (settingValue == null)
                                {
                                    settingValue = String.Empty;
                                }
                            }

                            break; // Break from the foreach loop
                        }
                    }
                }
                else
                {
                    // A missing section group is logged here and then also reaches the second log
                    // below, since settingValue is still null.
                    LogWriter.WriteLogEntry("ERROR: Unable to open app config file or read application settings. Please ensure the file is present.", true);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            if (settingValue != null)
            {
                return settingValue;
            }

            // Reached when the config cannot be opened, the group or section is absent, the
            // setting is undefined, or an exception was thrown. GenChannelsTimeout and VerboseLogs
            // treat the empty result as "use the default".
            LogWriter.WriteLogEntry(String.Format("ERROR: The setting \"{0}\" could not be read from the application config file.", settingName));
            return "";
        }

        public static string Version
        {
            // Reports the FileVersion resource of the entry executable, not of this library.
            get { return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileVersion; }
        }

        /// <summary>
        /// Directory of the entry executable. It is empty when Assembly.GetEntryAssembly() returns
        /// null, which happens when no managed entry point started the process. IsInDebugFolder
        /// reads an empty value as deployment mode, and the folder properties below then build
        /// relative paths.
        /// </summary>
        public static string StartupFolder
        {
            get
            {
                if (Assembly.GetEntryAssembly() == null)
                {
                    return string.Empty;
                }
                return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }
        }

        /// <summary>
        /// Cache for RootFolder. Empty means not yet resolved, so a failed lookup is tried again on
        /// the next read.
        /// </summary>
        static string rootFolder = string.Empty;
        /// <summary>
        /// Resolves the folder that GetAppFilePath, GetDbProviderPath and GetKSIDirectory combine
        /// relative paths with. The value is computed once and then served from rootFolder.
        /// </summary>
        public static string RootFolder
        {
            get
            {
                if (rootFolder == string.Empty)
                {
                    // Source-tree mode climbs from the entry executable's folder, and at each
                    // level lists the parent's subfolders looking for the common library folder
                    // name. Example: for an executable in Src\App\bin\x86\Debug, the subfolders of
                    // x86, bin and App are listed without a match, then Src contains the folder,
                    // so Src becomes the root.
                    if (IsInDebugFolder() == true)
                    {
                        if (Assembly.GetEntryAssembly() == null)
                        {
                            return string.Empty;
                        }
                        DirectoryInfo currentFolder = new FileInfo(Assembly.GetEntryAssembly().Location).Directory;

                        try
                        {
                            // The loop ends at the top of the drive, where Parent is null. If no
                            // level matches, or listing a folder throws, rootFolder stays empty
                            // and the getter returns an empty string.
                            while (currentFolder != null && currentFolder.Parent != null)
                            {
                                DirectoryInfo[] folders = currentFolder.Parent.GetDirectories();

                                foreach (DirectoryInfo folder in folders)
                                {
                                    if (folder.Name == "Teldalia.Common")
                                    {
                                        rootFolder = currentFolder.Parent.FullName;
                                        return rootFolder;
                                    }
                                }

                                currentFolder = currentFolder.Parent;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                        }
                    }
                    else
                    {
                        // running in deployment mode
                        if (Assembly.GetAssembly(typeof(GlobalProperties)) == null)
                        {
                            return string.Empty;
                        }
                        // Deployment mode starts from the folder this library was loaded from, not
                        // from the executable's folder.
                        string folder = Path.GetDirectoryName(Assembly.GetAssembly(typeof(GlobalProperties)).Location);

                        // if we're running from a support tools EXE, the root will be two levels up
                        DirectoryInfo info = new DirectoryInfo(folder);
                        // When the library sits in the entry executable's folder, that folder is
                        // the root. Otherwise the library folder's parent is used: with the
                        // library in X\Lib and the executable in X\Tools, the root is X. The
                        // FullName comparison is a plain case-sensitive string test.
                        if (string.IsNullOrEmpty(StartupFolder) == false &&
                            info.FullName == new DirectoryInfo(StartupFolder).FullName)
                        {
                            rootFolder = info.FullName;
                            return rootFolder;
                        }
                        else
                        {
                            rootFolder = info.Parent.FullName;
                            return rootFolder;
                        }
                    }
                }

                return rootFolder;
            }
        }

        /// <summary>
        /// Cache for IsInDebugFolder. Only a true result is ever stored, so while it stays null the
        /// folder name is checked again on each call.
        /// </summary>
        static bool? isInDebugFolder = null;
        /// <summary>
        /// Source-tree mode applies when the entry executable's folder is named debug or release,
        /// compared after ToLowerInvariant. Any other name, or an empty StartupFolder, means
        /// deployment mode. This result steers RootFolder, GetAppFilePath, GetDbProviderPath and
        /// GetKSIDirectory.
        /// </summary>
        public static bool IsInDebugFolder()
        {
            if (string.IsNullOrEmpty(StartupFolder))
            {
                return false;
            }
            if (isInDebugFolder == null)
            {
                // we're in debug mode if the Debug folder is present
                string folder = StartupFolder;
                string name = new DirectoryInfo(folder).Name.ToLowerInvariant();
                if (name == "debug")
                {
                    // allow for relative path root
                    isInDebugFolder = true;
                }
                else if (name == "release")
                {
                    // A folder named release is treated exactly like debug, so it also selects
                    // source-tree paths.
                    isInDebugFolder = true;
                }
            }
            // GetValueOrDefault turns a still-null cache into false.
            return isInDebugFolder.GetValueOrDefault();
        }

        public static string GetAppFilePath(ApplicationType appType)
        {
            return GetAppFilePath(appType, ApplicationFileType.Executable);
        }

        public static string GetAppFilePath(ApplicationType appType, ApplicationFileType fileType)
        {
            string file = string.Empty;
            // Builds both candidate paths from the enum name. For RemoteClient, the source path is
            // GetProjectDir's folder plus \bin\x86\Debug\RemoteClient.exe and the deployment path
            // is RemoteClient.exe at the root. ApplicationFileType.Configuration swaps in
            // RemoteClient.exe.config; every other file type gives the .exe.
            switch (fileType)
            {
                case ApplicationFileType.Configuration:
                    file = string.Format("{0}.exe.config", appType.ToString());
                    break;

                default:
                    file = string.Format("{0}.exe", appType.ToString());
                    break;
            }

            return GetAppFilePath(GetProjectDir(appType) + string.Format("{0}{1}", BIN_DEBUG_FOLDER, file), file);
        }

        /// <summary>
        /// Gets the file path to an application based on its deployment and debug path.
        /// </summary>
        /// <param name="relativeSourcePath">The debug path relative to the root folder.</param>
        /// <param name="relativeDeploymentPath">The deployment path relative to the root folder.</param>
        /// <returns></returns>
        public static string GetAppFilePath(string relativeSourcePath, string relativeDeploymentPath)
        {
            string path;
            
            // Resolution order: first the mode-specific path under RootFolder, then the bare file
            // name of the deployment path in StartupFolder. If neither exists, the mode-specific
            // path is still returned, so callers may get a path that does not exist and must check
            // before use.
            if (GlobalProperties.IsInDebugFolder())
            {
                path = Path.Combine(RootFolder, relativeSourcePath);
            }
            else
            {
                path = Path.Combine(RootFolder, relativeDeploymentPath);
            }

            if (File.Exists(path))
            {
                // FileInfo turns an existing path, possibly relative when RootFolder is empty,
                // into a full path.
                FileInfo info = new FileInfo(path);
                return info.FullName;
            }

            // try the startup folder
            string temp = Path.Combine(StartupFolder, Path.GetFileName(relativeDeploymentPath));
            // The fallback keeps only the file name. For the deployment path
            // BackupViewer\BackupViewer.exe it looks for BackupViewer.exe directly in
            // StartupFolder.
            if (File.Exists(temp))
            {
                return new FileInfo(temp).FullName;
            }

            return path;
        }

        /// <summary>
        /// Maps an application type to its project folder relative to the source root; it is only
        /// used for source-tree paths. Types not listed give an empty string.
        /// </summary>
        public static string GetProjectDir(ApplicationType appType)
        {
            switch (appType)
            {
                case ApplicationType.MediaControlServer:
                    return "Teldalia.MediaControlServer";
                case ApplicationType.StorageServer:
                    return "Teldalia.StorageServer";
                case ApplicationType.InteropServer:
                    return "Teldalia.InteropServer";
                case ApplicationType.TimeServerService:
                    return @"Teldalia.Time\Teldalia.Time.Server";
                case ApplicationType.HostSecurityService:
                    return @"Teldalia.HostSecurityService";
                case ApplicationType.ConfigManager:
                    return @"Teldalia.Client\Teldalia.Client.ConfigManager";
                case ApplicationType.RemoteClient:
                    return @"Teldalia.Client\Teldalia.Client.RemoteClient";
                case ApplicationType.AdminTool:
                    return @"Teldalia.Client\Teldalia.Client.AdminTool";
                case ApplicationType.ExportMonitor:
                    return @"Teldalia.Client\Teldalia.Client.ExportMonitor";
                case ApplicationType.GISClient:
                    return @"Teldalia.Client\Teldalia.Client.GISClient";
                case ApplicationType.RecognitionAdminTool:
                    return @"Teldalia.Client\Teldalia.Client.RecognitionAdminTool";
                case ApplicationType.SystemEventMonitor:
                    return @"Teldalia.Client\Teldalia.Client.SystemEventMonitor";
                case ApplicationType.Watchdog:
                    return @"Teldalia.Watchdog\Teldalia.Watchdog";
                case ApplicationType.WatchdogSystray:
                    return @"Teldalia.Watchdog\Teldalia.Watchdog.Systray";
                case ApplicationType.UpdateServer:
                    return @"Support\RemotingUpdater";
                case ApplicationType.UpdateClient:
                    return @"Support\RemotingUpdaterClient";
                case ApplicationType.UpdateService:
                    return @"Support\UpdateService";
                case ApplicationType.LPRServer:
                    return @"Teldalia.LPRServer";
                case ApplicationType.ScreenRecording:
                    return @"Support\ScreenRecording";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// These executable path properties resolve again through GetAppFilePath on every read, so
        /// a file that appears later is found without a restart.
        /// </summary>
        public static string ConfigManagerPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.ConfigManager);
            }
        }
        public static string RemoteClientPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.RemoteClient);
            }
        }
        public static string AdminToolPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.AdminTool);
            }
        }
        public static string GISClientPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.GISClient);
            }
        }
        public static string SystemEventMonitorPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.SystemEventMonitor);
            }
        }
        public static string ExportMonitorPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.ExportMonitor);
            }
        }
        public static string ScreenRecorderPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.ScreenRecording);
            }
        }
        
        public static string MediaControlServerPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.MediaControlServer);
            }
        }
        public static string StorageServerPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.StorageServer);
            }
        }
        public static string WatchdogPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.Watchdog);
            }
        }
        public static string TimeServerPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.TimeServerService);
            }
        }
        public static string WatchdogSystrayPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.WatchdogSystray);
            }
        }
        public static string InteropServerPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.InteropServer);
            }
        }
        public static string LPRServerPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.LPRServer);
            }
        }
        public static string BackupViewerPath
        {
            get
            {
                // This viewer does not follow the project layout, so it passes its own source path
                // (under Resources) and deployment path (a subfolder of the root).
                return GetAppFilePath(@"Resources\BackupViewer\BackupViewer.exe", @"BackupViewer\BackupViewer.exe");
            }
        }	
        
        public static string UpdateServerPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.UpdateServer);
            }
        }
        public static string UpdateClientPath
        {
            get
            {
                return GetAppFilePath(ApplicationType.UpdateClient);
            }
        }
        public static string UpdateServicePath
        {
            get
            {
                return GetAppFilePath(ApplicationType.UpdateService);
            }
        }
        public static string BRANELORFailoverSettingPath
        {
            get
            {
                // Settings files live in UserSettingFolder. Reading the property creates the
                // folder chain when missing, but not the file itself.
                return Path.Combine(UserSettingFolder, "BRANELORFailoverSetting.Config.dat");
            }
        }
        public static string RemoteDesktopConfigurationPath
        {
            get
            {
                return Path.Combine(UserSettingFolder, "RemoteDesktopConfiguration.Config.dat");
            }
        }
        public static string RecognitionMoudleConfigPath
        {
            get
            {
                return Path.Combine(UserSettingFolder, "Recognition.Config.dat");
            }
        }
        public static string RecognitionChannelLimitConfigPath
        {
            get
            {
                return Path.Combine(UserSettingFolder, "RecognitionChannelLimit.dat");
            }
        }

        public static string RecognitionAdminToolConfigPath
        {
            get
            {
                return Path.Combine(UserSettingFolder, "RecognitionAdminTool.Config.dat");
            }
        }
        public static string GISClientConfigPath
        {
            get
            {
                return Path.Combine(UserSettingFolder, "GISClient.Config.dat");
            }
        }

        public static string GISClientSmartCenterPath
        {
            get
            {
                return Path.Combine(UserSettingFolder, "GISClient.SmartCenter.dat");
            }
        }
        
        public static string LiveViewerMoudlePath
        {
            get
            {
                // Client module DLLs: the source path points at the project's build output, while
                // in deployment the DLL is expected directly in RootFolder, with StartupFolder as
                // the fallback.
                string path = @"Teldalia.Client\Teldalia.Client.LiveViewer\bin\x86\Debug\LiveViewer.dll";
                return GetAppFilePath(path, "LiveViewer.dll");
            }
        }

        public static string SearchMoudlePath
        {
            get
            {
                string path = @"Teldalia.Client\Teldalia.Client.Search\bin\x86\Debug\Client.Search.dll";
                return GetAppFilePath(path, "Client.Search.dll");
            }
        }

        public static string AlarmManagerMoudlePath
        {
            get
            {
                string path = @"Teldalia.Client\Teldalia.Client.AlarmManager\bin\x86\Debug\Client.AlarmManager.dll";
                return GetAppFilePath(path, "Client.AlarmManager.dll");
            }
        }

        public static string NewAlarmManagerMoudlePath
        {
            get
            {
                string path = @"Teldalia.Client\Teldalia.Client.NewAlarmManager\bin\x86\Debug\Client.NewAlarmManager.dll";
                return GetAppFilePath(path, "Client.NewAlarmManager.dll");
            }
        }

        public static string MapMoudlePath
        {
            get
            {
                string path = @"Teldalia.Client\Teldalia.Client.Map\bin\x86\Debug\Client.Map.dll";
                return GetAppFilePath(path, "Client.Map.dll");
            }
        }

        public static string RecognitionMoudlePath
        {
            get
            {
                string path = @"Teldalia.Client\Teldalia.Client.Recognition\bin\x86\Debug\Client.Recognition.dll";
                return GetAppFilePath(path, "Client.Recognition.dll");
            }
        }

        public static string DVRSearchMoudlePath
        {
            get
            {
                string path = @"Teldalia.Client\Teldalia.Client.DVRSearch\bin\x86\Debug\Client.DVRSearch.dll";
                return GetAppFilePath(path, "Client.DVRSearch.dll");
            }
        }

        public static string VesMoudlePath
        {
            get
            {
                string path = @"Teldalia.Client\Teldalia.Client.Ves\bin\x86\Debug\Client.Ves.dll";
                return GetAppFilePath(path, "Client.Ves.dll");
            }
        }

        public static string RiverEyeMoudlePath
        {
            get
            {
                string path = @"Teldalia.Client\Teldalia.Client.RiverEye\bin\x86\Debug\Client.RiverEye.dll";
                return GetAppFilePath(path, "Client.RiverEye.dll");
            }
        }

        public static string UpdateServerConfigPath
        {
            get
            {
                return Path.Combine(UserSettingFolder, "UpdateServer.Config.dat");
            }
        }
        public static string UpdateClientConfigPath
        {
            get
            {
                return Path.Combine(UserSettingFolder, "UpdateClient.Config.dat");
            }
        }
        public static string LanguageFilePath
        {
            get
            {
                string path = @"Teldalia.Common\CustomResource\Teldalia.Client.xls";
                // The language workbook comes from the common project's resource folder in a
                // source tree and from the root in deployment.
                return GetAppFilePath(path, "Teldalia.Client.xls");
            }
        }


        public static string SearchMoudleNameSpace
        {
            get
            {
                // Constant full type names, namespace plus class, for the client modules. Nothing
                // here checks them against the module DLLs.
                return "Teldalia.Client.Search.SearchModule";
            }
        }

        public static string AlarmManagerMoudleNameSpace
        {
            get
            {
                return "Teldalia.Client.AlarmManager.AlarmGeneralModule";
            }
        }

        public static string NewAlarmManagerMoudleNameSpace
        {
            get
            {
                return "Teldalia.Client.NewAlarmManager.NewAlarmManagerMoudle";
            }
        }

        public static string AlarmDetailMoudleNameSpace
        {
            get
            {
                return "Teldalia.Client.AlarmManager.AlarmDetailModule";
            }
        }

        public static string RecognitionMoudleNameSpace
        {
            get
            {
                return "Teldalia.Client.Recognition.RecognitionModule";
            }
        }

        public static string MapMoudleNameSpace
        {
            get
            {
                return "Teldalia.Client.Map.MapModule";
            }
        }

        public static string DVRSearchMoudleNameSpace
        {
            get
            {
                return "Teldalia.Client.DVRSearch.DVRSearchModule";
            }
        }

        public static string VesMoudleNameSpace
        {
            get
            {
                return "Teldalia.Client.Ves.VesMoudle";
            }
        }

        public static string RiverEyeMoudleNameSpace
        {
            get
            {
                return "Teldalia.Client.RiverEye.RiverEyeModule";
            }
        }


        public static string ImageFolder
        {
            get
            {
                // Folders beside the entry executable. Unlike the data folders below, these are
                // never created when missing. With an empty StartupFolder, Path.Combine returns
                // just the relative part.
                return Path.Combine(StartupFolder, @"Resources\Images");
            }
        }
        public static string HealthCheckLibFolder
        {
            get
            {
                return Path.Combine(StartupFolder, "HealthCheck");
            }
        }
        public static string DeviceResourceFolder
        {
            get
            {
                return Path.Combine(StartupFolder, "DeviceResources");
            }
        }
        public static string KrResourceFolder
        {
            get
            {
                return Path.Combine(StartupFolder, "ko-KR");
            }
        }
        public static string WatchdogLocalServerDataPath(ServerType serverType)
        {
            // One data file per server type in the watchdog data folder, named after the enum
            // member plus .dat. Reading WatchdogDataFolder creates that folder first.
            return Path.Combine(WatchdogDataFolder, string.Format("{0}.dat", serverType.ToString()));
        }
        /// <summary>
        /// Resolves a database provider assembly. The source path is the provider's project build
        /// output, and the deployment path is DbProvider\&lt;type&gt;\&lt;assembly&gt; under the
        /// root.
        /// </summary>
        public static string GetDbProviderPath(string providerTypeName, string providerAssemblyName)
        {
            // try to load it from project
            string noLoc = GetAppFilePath(@"Teldalia.DbProvider\Teldalia.DbProvider." + providerTypeName + BIN_DEBUG_FOLDER + providerAssemblyName,
                    @"DbProvider\" + providerTypeName + @"\" + providerAssemblyName);

            if (IsInDebugFolder() == true)
            {
                // copy the file to the startup path
                try
                {
                    DirectoryInfo info = new DirectoryInfo(Path.GetDirectoryName(noLoc));
                    // In source-tree mode, copies every file whose name is the assembly base name
                    // followed by a dot. For Foo.dll the pattern Foo.* picks up Foo.dll, Foo.pdb
                    // and Foo.dll.config, overwriting any copies already in StartupFolder.
                    foreach (FileInfo file in info.GetFiles(string.Format("{0}.*", Path.GetFileNameWithoutExtension(providerAssemblyName))))
                    {
                        File.Copy(file.FullName, Path.Combine(StartupFolder, file.Name), true);
                    }
                    // The returned path switches to the copy only after every copy succeeded. Any
                    // failure, such as a locked target or a missing source folder, is swallowed,
                    // and the path resolved above is returned instead.
                    noLoc = Path.Combine(StartupFolder, providerAssemblyName);
                }
                catch
                {
                }
            }
            return noLoc;
        }
        public static string WatchdogReportFolder
        {
            get
            {
                // Data folders under CommonTeldaliaDataFolder check for their folder on every read
                // and ask Utilities.CreateDirectory to create it when missing. Reading the
                // property therefore touches the file system, and the parent chain is made first
                // through CommonTeldaliaDataFolder.
                string path = Path.Combine(CommonTeldaliaDataFolder, @"Watchdog\Reports");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }


        public static string WatchdogDataFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"Watchdog\Datas");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string AdminToolReportFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"AdminTool\Reports");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string StorageServerDataFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"StorageServerData");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string DSICachePath
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"DSICache");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string HealthCheckDataFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"StorageServerData\HealthCheck");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string IPFinderFolder
        {
            get
            {
                return Path.Combine(StartupFolder, "IPFinder");
            }
        }

        public static string DSIFolder
        {
            get
            {
                return Path.Combine(StartupFolder, "DSI");
            }
        }



        public static string TempFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"Temp");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string NewBackupViewerPath
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"BackupViewer");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        

        public static string TempRecognitionFolder
        {
            get
            {
                // Nested under TempFolder, so reading this creates the common data folder, Temp,
                // and then this subfolder, in that order.
                string path = Path.Combine(TempFolder, @"LocalData");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string RecognitionFolder
        {
            get
            {
                string path = Path.Combine(TempFolder, @"Recognition");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string DVRSearchFolder
        {
            get
            {
                string path = Path.Combine(TempFolder, @"DVRSearch");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string TempGISFolder
        {
            get
            {
                string path = Path.Combine(TempFolder, @"GIS");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string SmartCenterFolder
        {
            get
            {
                string path = Path.Combine(TempFolder, @"SmartCenter");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string LPRServerFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"LPRServer");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string WaterLevelFolder
        {
            get
            {
                string path = Path.Combine(TempFolder, @"WaterLevel");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string LogFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"Logs");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string FilesFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"Files");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string BranelorSharedFilesFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"SharedFiles");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string BranelorSavedFilesFolder
        {
            get
            {
                string path;

                // A null or empty BRANELORSavedFilePath selects the common data folder. Any other
                // value gets a SavedFiles subfolder created inside the configured path.
                if (BRANELORSavedFilePath == null || BRANELORSavedFilePath == "" || BRANELORSavedFilePath == string.Empty)
                {
                    path = Path.Combine(CommonTeldaliaDataFolder, @"SavedFiles");
                }
                else
                {
                    path = Path.Combine(BRANELORSavedFilePath, @"SavedFiles");
                }


                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// Null until assigned; BranelorSavedFilesFolder treats null as unset.
        /// </summary>
        public static string BRANELORSavedFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the mutex that keeps a single Media Control Server running on the machine.
        /// </summary>
        public const string BRANELORMutexID = "A99B9278-463D-43B5-B315-E2BD299B261F";

        /// <summary>
        /// Full path of the running Media Control Server executable, set at its start.
        /// </summary>
        public static string BRANELORServicePath
        {
            get;
            set;
        }

        public static string MapFolder
        {
            get
            {
                // Maps sits inside FilesFolder, so both Files and Maps are created on first read.
                string path = Path.Combine(FilesFolder, @"Maps");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string ProcFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"Proc");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }

                return path;
            }
        }

        public static string GetAppProcFilePath(ClientApplicationType type)
        {
            string filename = string.Empty;
            // A process in the active console session uses the plain type name. Any other session
            // gets its session id appended, so for RemoteClient in session 3, with the console in
            // session 1, the file is RemoteClient_3. Processes in the same session share one file.
            if (Process.GetCurrentProcess().SessionId == API.WTSGetActiveConsoleSessionId())
            {
                //  Session 0 or session 1 should just share.
                filename = type.ToString();
            }
            else
            {
                //  > session 2
                filename = string.Format("{0}_{1}", type.ToString(), Process.GetCurrentProcess().SessionId);
            }
            // ProcFolder is created on read, but the file itself is not created here.
            return Path.Combine(ProcFolder, filename);
        }
        public static string LayoutFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"Layouts");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }
        public static string UserSettingFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, @"Settings");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string CommonTeldaliaDataFolder
        {
            get
            {
                // Root of all machine-wide data: a fixed subfolder of
                // Environment.SpecialFolder.CommonApplicationData, shared by every user and
                // process on the machine. Every data folder property above is built from it.
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Teldalia");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string CommonTeldaliaVESFolder
        {
            get
            {
                string path = Path.Combine(CommonTeldaliaDataFolder, "Ves");
                if (Directory.Exists(path) == false)
                {
                    Utilities.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string LocalConfigFile
        {
            get
            {
                // RemoteClient.Config.dat inside FilesFolder, joined with an explicit backslash
                // instead of Path.Combine. FilesFolder is created on read.
                return FilesFolder + @"\RemoteClient.Config.dat";
            }
        }

        public static string GetHelpFolder(string languageCode)
        {
            return Path.Combine(Path.Combine(StartupFolder, "Help"), languageCode);
        }

        public static string GetHelpFileName(ClientApplicationType type)
        {
            // Only these five client types have help files. Any other type gives an empty name,
            // which GetHelpFilePath turns into an empty path.
            switch (type)
            {
                case ClientApplicationType.ConfigManager: return "ConfigManager.chm";
                case ClientApplicationType.RemoteClient: return "RemoteClient.chm";
                case ClientApplicationType.AdminTool: return "AdminTool.chm";
                case ClientApplicationType.ExportMonitor: return "ExportMonitor.chm";
                case ClientApplicationType.Watchdog: return "Watchdog.chm";
                default: return string.Empty;
            }
        }

        public static string GetHelpFilePath(ClientApplicationType type)
        {
            string path = string.Empty;
            if (string.IsNullOrEmpty(GetHelpFileName(type)))
            {
                return string.Empty;
            }
            path = Path.Combine(GetHelpFolder(CurrentLanguageCode), GetHelpFileName(type));
            // Falls back to the default language only when the current one differs. For de-DE, a
            // missing Help\de-DE\AdminTool.chm leads to Help\en-US\AdminTool.chm. If that is also
            // missing, the result is empty rather than a path to a missing file.
            if (File.Exists(path) == false &&
                string.Equals(CurrentLanguageCode, DEFAULT_LANGUAGE_CODE, StringComparison.OrdinalIgnoreCase) == false)
            {
                // use default language code
                path = Path.Combine(GetHelpFolder(DEFAULT_LANGUAGE_CODE), GetHelpFileName(type));
            }
            if (File.Exists(path) == false)
            {
                return string.Empty;
            }
            return path;
        }

        /// <summary>
        /// Gets the path of the keyboard (KS) files, in this order:
        /// 1) RootFolder + "\Teldalia.Keyboard\Bin" 
        /// 2) StartupFolder + "\Keyboard"
        /// </summary>
        /// <returns>Path of the keyboard folder</returns>
        public static string GetKSIDirectory()
        {
            string kscDir = string.Empty;

            // In source-tree mode the keyboard folder under RootFolder is used only if it exists.
            // Otherwise StartupFolder\Keyboard is returned without checking that it exists.
            if (IsInDebugFolder())
            {
                // Locate Keyboard folder in Debug Mode
                kscDir = Path.Combine(RootFolder, "Teldalia.Keyboard\\Bin");
                if (Directory.Exists(kscDir)) // if success, return
                {
                    return kscDir;
                }
            }

            // Otherwise, retrieve the Keyboard folder in release mode
            return Path.Combine(StartupFolder, "Keyboard");
        }

        public static BRANELORFailoverSetting BRANELORFailoverInfo
        {
            get
            {
                BRANELORFailoverSetting setting = null;
                try
                {
                    // The file is read again and a new object built on every access. A missing
                    // file gives null.
                    if (File.Exists(BRANELORFailoverSettingPath) == false)
                    {
                        return null;
                    }

                    using (Stream sr = File.OpenRead(BRANELORFailoverSettingPath))
                    {
                        BinaryFormatter serializer = new BinaryFormatter();
                        // The binder runs in settings mode, so plain objects are refused. A
                        // rejected type throws SerializationException, which the catch below turns
                        // into null, so a rejected file looks the same to callers as a missing
                        // one.
                        serializer.Binder = new SettingsBinder();
                        setting = (BRANELORFailoverSetting)serializer.Deserialize(sr);
                    }
                }
                catch
                {
                    return null;
                }
                return setting;
            }
        }

        public static RemoteDesktopConfiguration RemoteDesktopConfiguration
        {
            get
            {
                RemoteDesktopConfiguration setting = null;

                try
                {
                    if (File.Exists(RemoteDesktopConfigurationPath) == false)
                    {
                        return null;
                    }

                    // Same pattern as BRANELORFailoverInfo: missing file, unreadable data or a
                    // type refused by SettingsBinder all give null.
                    using (Stream sr = File.OpenRead(RemoteDesktopConfigurationPath))
                    {
                        BinaryFormatter serializer = new BinaryFormatter();
                        serializer.Binder = new SettingsBinder();
                        setting = (RemoteDesktopConfiguration)serializer.Deserialize(sr);
                    }
                }
                catch
                {
                    return null;
                }
                return setting;
            }
        }

        public static string GetServiceNameByFileName(string fileName)
        {
            // Expects a bare file name: a full path ending in watchdog.exe does not match.
            // Matching ignores letter case through ToLowerInvariant, unknown names give an empty
            // string, and a null fileName throws.
            switch (fileName.ToLowerInvariant())
            {
                case "mediacontrolserver.exe": return "Teldalia Media Control Server";
                case "storageserver.exe": return "Teldalia Storage Server";
                case "watchdog.exe": return "Teldalia Watchdog";
                case "interopserver.exe": return "Teldalia Interop Server";
                case "lprserver.exe": return "Teldalia LPR Server";
            }
            return "";
        }
        #endregion

        /// <summary>
        /// Restricts deserialized setting files to types of this assembly and basic core framework types.
        /// A data file's binder also takes plain objects, the values of its rows.
        /// </summary>
        public sealed class SettingsBinder : SerializationBinder
        {
            /// <summary>
            /// True only for data files. It lets System.Object through IsAllowedType and changes
            /// the wording of the rejection message.
            /// </summary>
            private readonly bool isDataFile;

            public SettingsBinder(bool isDataFile = false)
            {
                this.isDataFile = isDataFile;
            }

            /// <summary>
            /// Called by the formatter for each type name in the stream. It only vets the name: it
            /// throws to refuse and never substitutes another type.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // AssemblyName parses the full display name down to its simple name, dropping
                // version, culture and key token.
                string name = new AssemblyName(assemblyName).Name;
                bool allowed = name == typeof(GlobalProperties).Assembly.GetName().Name || name == "mscorlib" || name == "System";
                // Three gates in order: the assembly must be this library, mscorlib or System; the
                // type name must not contain Delegate or start with System.Security.; and the
                // resolved type must pass IsAllowedType. A name that cannot be resolved becomes
                // null there and is refused.
                if (allowed == false || typeName.Contains("Delegate") || typeName.StartsWith("System.Security.") ||
                    IsAllowedType(Type.GetType(typeName + ", " + assemblyName, false)) == false)
                {
                    throw new SerializationException(string.Format("Type \"{0}\" is not allowed in a {1}.", typeName, isDataFile ? "data file" : "settings file"));
                }
                // Returning null leaves type loading to the formatter's default resolution, after
                // the checks above have passed.
                return null;
            }

            /// <summary>
            /// Recursive test of a resolved type. Arrays are judged by their element type, and a
            /// generic type passes only if every type argument passes and the type itself
            /// qualifies. Example: List&lt;int&gt; passes, since int is primitive and List lives in
            /// System.Collections.Generic in mscorlib. Dictionary&lt;string, Uri&gt; fails, because
            /// Uri is not in the allowed set.
            /// </summary>
            private bool IsAllowedType(Type type)
            {
                if (type == null || typeof(Delegate).IsAssignableFrom(type))
                {
                    return false;
                }
                if (type.IsArray)
                {
                    return IsAllowedType(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (IsAllowedType(arg) == false)
                        {
                            return false;
                        }
                    }
                }
                // Any type of this library is accepted once its generic arguments have passed,
                // including nested types such as this binder.
                if (type.Assembly == typeof(GlobalProperties).Assembly)
                {
                    return true;
                }
                string name = type.Assembly.GetName().Name;
                if (name != "mscorlib" && name != "System")
                {
                    return false;
                }
                // From mscorlib and System, only these pass: primitives, enums, string, decimal,
                // DateTime, TimeSpan, Guid, DateTimeOffset, Nullable<T>, and types in the
                // System.Collections namespaces. Plain object passes only for data files.
                return type.IsPrimitive || type.IsEnum || (isDataFile && type == typeof(object)) || type == typeof(string) || type == typeof(decimal) ||
                    type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(DateTimeOffset) ||
                    (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)) ||
                    type.Namespace == "System.Collections" || type.Namespace == "System.Collections.Generic";
            }
        }
    }
}
