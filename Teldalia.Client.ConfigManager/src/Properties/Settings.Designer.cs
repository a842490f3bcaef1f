namespace Teldalia.Client.ConfigManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public bool GenuineChannelsLogs {
            get {
                return ((bool)(this["GenuineChannelsLogs"]));
            }
        }
        
        /// <summary>
        /// Show/hide Loading form at start up.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool HideLoadingWindow {
            get {
                return ((bool)(this["HideLoadingWindow"]));
            }
        }
        
        /// <summary>
        /// Specify to enable or disable verbose logging.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool VerboseLogs {
            get {
                return ((bool)(this["VerboseLogs"]));
            }
        }
        
        /// <summary>
        /// Specify mode for decoding video engine.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MultiThreadDecodingCount {
            get {
                return ((int)(this["MultiThreadDecodingCount"]));
            }
        }
        
        /// <summary>
        /// Specify to enable or disable application exception tracking event handler for generic core engine message transfer.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool CoreEnableExceptionTracking {
            get {
                return ((bool)(this["CoreEnableExceptionTracking"]));
            }
        }
        
        /// <summary>
        /// Application use or don't use message error popups.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowErrorMessage {
            get {
                return ((bool)(this["ShowErrorMessage"]));
            }
        }
        
        /// <summary>
        /// Hide/Show Predefine Event type section in filter tab in AddEvent form.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowPredefineEventType {
            get {
                return ((bool)(this["ShowPredefineEventType"]));
            }
        }
        
        /// <summary>
        /// Set StartUp Monitor Location parameter
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UseStartUpMonitor {
            get {
                return ((bool)(this["UseStartUpMonitor"]));
            }
        }
        
        /// <summary>
        /// Set StartUp Monitor Location parameter
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StartUpMonitor {
            get {
                return ((int)(this["StartUpMonitor"]));
            }
        }
        
        /// <summary>
        /// Specify auto refresh the preview thumbnail images at launch time.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool RefreshPreviewImages {
            get {
                return ((bool)(this["RefreshPreviewImages"]));
            }
        }

        /// <summary>
        /// Sets frequency for memory usage report in debug output.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CoreMemoryMonitorFreq {
            get {
                return ((int)(this["CoreMemoryMonitorFreq"]));
            }
        }

        /// <summary>
        /// Show or hide reconnect menu for device on popup menu of tree list.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Show or hide reconnect menu for device on popup menu of tree list.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UseDeviceReconnection {
            get {
                return ((bool)(this["UseDeviceReconnection"]));
            }
        }
        
        /// <summary>
        /// Support network media as record storage.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Support network media as record storage.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool GS_SupportNetworkMedias {
            get {
                return ((bool)(this["GS_SupportNetworkMedias"]));
            }
        }
        
        /// <summary>
        /// Sets period day for log file.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Sets period day for log file.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LogPeriodDay {
            get {
                return ((int)(this["LogPeriodDay"]));
            }
        }
        
        /// <summary>
        /// Enable or disable auto remove function for log file.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Enable or disable auto remove function for log file.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AutoRemoveLog {
            get {
                return ((bool)(this["AutoRemoveLog"]));
            }
        }
        
        /// <summary>
        /// Draw video use by gdi on video setting.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Draw video use by gdi on video setting.")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool DrawUseGDI {
            get {
                return ((bool)(this["DrawUseGDI"]));
            }
        }
        
        /// <summary>
        /// Onvif discovery period.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("60000")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int OnvifDiscoveryPeriod {
            get {
                return ((int)(this["OnvifDiscoveryPeriod"]));
            }
        }
        
        /// <summary>
        /// Using the minimize mode in the application
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UseMinimizeMode {
            get {
                return ((bool)(this["UseMinimizeMode"]));
            }
        }
        
        /// <summary>
        /// Use Fixed port for web
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UseWebPort {
            get {
                return ((bool)(this["UseWebPort"]));
            }
        }
    }
}
