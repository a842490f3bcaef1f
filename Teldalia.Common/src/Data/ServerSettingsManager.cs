/*
 * Exposes per-server configuration as typed properties over string setting values, read and
 * written through the base class's GetSettingValue and SetSettingValue. Each value is addressed by
 * a setting name plus a section key: General, InteropServer, StorageServer or MediaControlServer.
 * Getters turn the stored strings into bool, int or enum values through SettingConverter or Enum,
 * and setters convert back; string properties pass through unchanged. Two defaults, the RTSP port
 * and the log retention period, come from a short-lived SystemSettingsManager on the same
 * DataStore and are cached in instance fields. Because of that, the RTSP port and retention
 * getters may open that second manager on their first read.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Typed view over ServerSetting values handled by ServerSettingsManagerBase. Each instance
    /// also carries two lazily filled caches, so a system-level default that comes back
    /// non-negative is looked up at most once per instance.
    /// </summary>
    public class ServerSettingsManager : ServerSettingsManagerBase<ServerSetting>
    {

        /// <summary>
        /// Chains to the two-argument constructor with relatedEntity set to null. Whatever the base
        /// does without a related entity then applies to every setting read or written through this
        /// instance.
        /// </summary>
        public ServerSettingsManager(IDataService dataStore)
            : this(dataStore, null)
        {
        }

        /// <summary>
        /// -1 marks the cache as not loaded yet. MediaControlServer_DefaultLogRetentionPeriod
        /// replaces it on first read, and since it only ever stores 90 or 0, one lookup per
        /// instance is enough.
        /// </summary>
        int defaultLogRetentionPeriod = -1;
        /// <summary>
        /// Uses the same -1 sentinel for InteropServer_DefaultRtspPort. If the system setting
        /// itself yields a negative number, the sentinel test stays true and every later read
        /// queries SystemSettingsManager again.
        /// </summary>
        int defaultRtspPort = -1;

        /// <summary>
        /// Day bounds exposed to callers for the media control retention periods. The retention
        /// setters in this class do not check values against them, so validation is up to the
        /// caller.
        /// </summary>
        public readonly int MediaControlServer_LogRetentionMinDays = 1;
        public readonly int MediaControlServer_LogRetentionMaxDays = 730; // 2 years

        /// <summary>
        /// Both constructors end here, and the data service and related entity go straight to the
        /// base. The inherited DataStore and the Get/SetSettingValue pair that every property
        /// relies on come from there.
        /// </summary>
        public ServerSettingsManager(IDataService dataStore, TeldaliaBase relatedEntity) : base(dataStore, relatedEntity) { }

        public bool General_UseHostName
        {
            // Stored values are strings, so bools go through SettingConverter.ToBool and FromBool.
            // This read passes no second argument, unlike most of the InteropServer and
            // MediaControlServer reads.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralServerSettingNames.UseHostName, ServerSettingKeys.General)); }
            set { SetSettingValue(GeneralServerSettingNames.UseHostName, ServerSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        public int InteropServer_ExternalPort
        {
            // The second ToInt argument is the shared KnownServiceNames constant rather than a
            // literal like the 21, 60 and 600 used by neighbouring interop reads.
            get { return SettingConverter.ToInt(GetSettingValue(InteropServerSettingNames.ExternalPort, ServerSettingKeys.InteropServer), Interfaces.KnownServiceNames.InteropServerExternalPort); }
            set { SetSettingValue(InteropServerSettingNames.ExternalPort, ServerSettingKeys.InteropServer, SettingConverter.FromInt(value)); }
        }

        public bool InteropServer_EnableLogFileWatcher
        {
            get { return SettingConverter.ToBool(GetSettingValue(InteropServerSettingNames.EnableLogFileWatcher, ServerSettingKeys.InteropServer), false); }
            set { SetSettingValue(InteropServerSettingNames.EnableLogFileWatcher, ServerSettingKeys.InteropServer, SettingConverter.FromBool(value)); }
        }

        public int InteropServer_FtpPort
        {
            get { return SettingConverter.ToInt(GetSettingValue(InteropServerSettingNames.FtpPort, ServerSettingKeys.InteropServer), 21); }
            set { SetSettingValue(InteropServerSettingNames.FtpPort, ServerSettingKeys.InteropServer, SettingConverter.FromInt(value)); }
        }

        public string InteropServer_FtpUploadPath
        {
            // The FTP path, user and password settings, and the store path, are strings held in
            // the InteropServer section. They are returned and stored exactly as held, with no
            // conversion or trimming in this class.
            get { return GetSettingValue(InteropServerSettingNames.FtpUploadPath, ServerSettingKeys.InteropServer); }
            set { SetSettingValue(InteropServerSettingNames.FtpUploadPath, ServerSettingKeys.InteropServer, value); }
        }

        public string InteropServer_FileStorePath
        {
            get { return GetSettingValue(InteropServerSettingNames.FileStorePath, ServerSettingKeys.InteropServer); }
            set { SetSettingValue(InteropServerSettingNames.FileStorePath, ServerSettingKeys.InteropServer, value); }
        }

        public string InteropServer_FtpUser
        {
            get { return GetSettingValue(InteropServerSettingNames.FtpUser, ServerSettingKeys.InteropServer); }
            set { SetSettingValue(InteropServerSettingNames.FtpUser, ServerSettingKeys.InteropServer, value); }
        }

        public string InteropServer_FtpPassword
        {
            get { return GetSettingValue(InteropServerSettingNames.FtpPassword, ServerSettingKeys.InteropServer); }
            set { SetSettingValue(InteropServerSettingNames.FtpPassword, ServerSettingKeys.InteropServer, value); }
        }

        public RetentionPeriodType InteropServer_FileRetentionPeriodType
        {
            get
            {
                // The enum is kept by name. The setter writes value.ToString(), and this getter
                // checks the string with Enum.IsDefined before parsing it.
                string value = GetSettingValue(InteropServerSettingNames.FileRetentionPeriodType, ServerSettingKeys.InteropServer);
                // Enum.IsDefined with a string matches declared member names exactly and
                // case-sensitively. A lower-case name or a digit string therefore counts as
                // unknown and yields Month, even though Enum.Parse alone would accept a digit
                // string.
                if (!Enum.IsDefined(typeof(RetentionPeriodType), value))
                {
                    return RetentionPeriodType.Month;
                }

                // Reached only for an exact member name, so Enum.Parse cannot meet an unknown name
                // here.
                return (RetentionPeriodType)Enum.Parse(typeof(RetentionPeriodType), value);
            }

            // For a declared member, ToString gives its name, which round-trips through the
            // getter. A number cast into the enum that matches no member is written as digits and
            // reads back as Month.
            set { SetSettingValue(InteropServerSettingNames.FileRetentionPeriodType, ServerSettingKeys.InteropServer, value.ToString()); }
        }

        public int InteropServer_FileRetentionPeriod
        {
            get { return SettingConverter.ToInt(GetSettingValue(InteropServerSettingNames.FileRetentionPeriod, ServerSettingKeys.InteropServer), 0); }
            set { SetSettingValue(InteropServerSettingNames.FileRetentionPeriod, ServerSettingKeys.InteropServer, SettingConverter.FromInt(value)); }
        }
        public bool InteropServer_SupportFailureServer
        {
            get { return SettingConverter.ToBool(GetSettingValue(InteropServerSettingNames.SupportFailureServer, ServerSettingKeys.InteropServer), false); }
            set { SetSettingValue(InteropServerSettingNames.SupportFailureServer, ServerSettingKeys.InteropServer, SettingConverter.FromBool(value)); }
        }

        public string InteropServer_FailureReportUrl
        {
            get { return GetSettingValue(InteropServerSettingNames.FailureReportUrl, ServerSettingKeys.InteropServer); }
            set { SetSettingValue(InteropServerSettingNames.FailureReportUrl, ServerSettingKeys.InteropServer, value); }
        }

        public int InteropServer_FailureRefreshInterval
        {
            // Interval values are plain ints, and this class fixes no unit for them. The 60 and
            // 600 literals are simply the second ToInt arguments for these two keys.
            get { return SettingConverter.ToInt(GetSettingValue(InteropServerSettingNames.FailureRefreshInterval, ServerSettingKeys.InteropServer), 60); }
            set { SetSettingValue(InteropServerSettingNames.FailureRefreshInterval, ServerSettingKeys.InteropServer, SettingConverter.FromInt(value)); }
        }

        public int InteropServer_HealthCheckPollingInterval
        {
            get { return SettingConverter.ToInt(GetSettingValue(InteropServerSettingNames.HealthCheckPollingInterval, ServerSettingKeys.InteropServer), 600); }
            set { SetSettingValue(InteropServerSettingNames.HealthCheckPollingInterval, ServerSettingKeys.InteropServer, SettingConverter.FromInt(value)); }
        }

        public bool InteropServer_EnableRtspServer
        {
            get { return SettingConverter.ToBool(GetSettingValue(InteropServerSettingNames.EnableRtspServer, ServerSettingKeys.InteropServer), true); }
            set { SetSettingValue(InteropServerSettingNames.EnableRtspServer, ServerSettingKeys.InteropServer, SettingConverter.FromBool(value)); }
        }

        public int InteropServer_RtspPort
        {
            // C# evaluates arguments before the call, so InteropServer_DefaultRtspPort is read
            // every time, even when a port is stored. On the first read that opens a
            // SystemSettingsManager; later reads use the cached field.
            get { return SettingConverter.ToInt(GetSettingValue(InteropServerSettingNames.RtspPort, ServerSettingKeys.InteropServer), InteropServer_DefaultRtspPort); }
            set { SetSettingValue(InteropServerSettingNames.RtspPort, ServerSettingKeys.InteropServer, SettingConverter.FromInt(value)); }
        }

        // Storage Server
        public bool StorageServer_IsHealthCheckEnabled
        {
            // Storage server reads use the one-argument ToBool and ToInt overloads. An unset value
            // therefore gets whatever SettingConverter returns on its own, not a per-setting value
            // chosen here.
            get { return SettingConverter.ToBool(GetSettingValue(StorageServerSettingNames.IsHealthCheckEnabled, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.IsHealthCheckEnabled, ServerSettingKeys.StorageServer, SettingConverter.FromBool(value)); }
        }

        public int StorageServer_HealthCheckInterval
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HealthCheckInterval, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HealthCheckInterval, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }

        /// <summary>
        /// Each health-check condition in this section is a group of separately stored settings: an
        /// enable flag plus value and/or duration ints. Nothing here keeps a group consistent, so
        /// callers must write each member they change.
        /// </summary>
        public bool StorageServer_IsHCRecordingHoursEnabled
        {
            get { return SettingConverter.ToBool(GetSettingValue(StorageServerSettingNames.IsHCRecordingHoursEnabled, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.IsHCRecordingHoursEnabled, ServerSettingKeys.StorageServer, SettingConverter.FromBool(value)); }
        }

        public int StorageServer_HCRecordingHoursValue
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HCRecordingHoursValue, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HCRecordingHoursValue, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }


        public int StorageServer_HCRecordingHoursDuration
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HCRecordingHoursDuration, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HCRecordingHoursDuration, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }

        public bool StorageServer_IsHCDiskWritingBPSEnabled
        {
            get { return SettingConverter.ToBool(GetSettingValue(StorageServerSettingNames.IsHCDiskWritingBPSEnabled, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.IsHCDiskWritingBPSEnabled, ServerSettingKeys.StorageServer, SettingConverter.FromBool(value)); }
        }

        public int StorageServer_HCDiskWritingBPSValue
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HCDiskWritingBPSValue, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HCDiskWritingBPSValue, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }
        public int StorageServer_HCDiskWritingBPSDuration
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HCDiskWritingBPSDuration, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HCDiskWritingBPSDuration, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }


        public bool StorageServer_IsHCWritingFailEnabled
        {
            get { return SettingConverter.ToBool(GetSettingValue(StorageServerSettingNames.IsHCWritingFailEnabled, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.IsHCWritingFailEnabled, ServerSettingKeys.StorageServer, SettingConverter.FromBool(value)); }
        }
        public int StorageServer_HCWritingFailDuration
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HCWritingFailDuration, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HCWritingFailDuration, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }



        public bool StorageServer_IsHCRecordSignalLossEnabled
        {
            get { return SettingConverter.ToBool(GetSettingValue(StorageServerSettingNames.IsHCRecordSignalLossEnabled, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.IsHCRecordSignalLossEnabled, ServerSettingKeys.StorageServer, SettingConverter.FromBool(value)); }
        }

        public int StorageServer_HCRecordSignalLossDuration
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HCRecordSignalLossDuration, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HCRecordSignalLossDuration, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }



        public bool StorageServer_IsHCRecordingLostEnabled
        {
            get { return SettingConverter.ToBool(GetSettingValue(StorageServerSettingNames.IsHCRecordingLostEnabled, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.IsHCRecordingLostEnabled, ServerSettingKeys.StorageServer, SettingConverter.FromBool(value)); }
        }

        public int StorageServer_HCRecordingLostPercentValue
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HCRecordingLostPercentValue, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HCRecordingLostPercentValue, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }

        public int StorageServer_HCRecordingLostPercentDuration
        {
            get { return SettingConverter.ToInt(GetSettingValue(StorageServerSettingNames.HCRecordingLostPercentDuration, ServerSettingKeys.StorageServer)); }
            set { SetSettingValue(StorageServerSettingNames.HCRecordingLostPercentDuration, ServerSettingKeys.StorageServer, SettingConverter.FromInt(value)); }
        }

        #region MediaControlServer
        public bool MediaControlServer_LimitConfigManager
        {
            // Media control keys all use the MediaControlServer section. Reads pass either false
            // or the computed retention default as the second converter argument.
            get { return SettingConverter.ToBool(GetSettingValue(MediaControlServerSettingNames.LimitConfigManager, ServerSettingKeys.MediaControlServer), false); }
            set { SetSettingValue(MediaControlServerSettingNames.LimitConfigManager, ServerSettingKeys.MediaControlServer, SettingConverter.FromBool(value)); }
        }

        /// <summary>
        /// Get-only and never stored as a server setting. It is computed from the system-level
        /// package flag, 90 for package-type systems and 0 otherwise, then cached for the lifetime
        /// of this instance.
        /// </summary>
        public int MediaControlServer_DefaultLogRetentionPeriod
        {
            get
            {
                if (defaultLogRetentionPeriod < 0)
                {
                    // A separate SystemSettingsManager on the same DataStore is created only for
                    // this lookup. The using block disposes it, so it does not outlive the getter.
                    using (var systemSetting = new SystemSettingsManager(DataStore))
                    {
                        defaultLogRetentionPeriod = systemSetting.General_IsPackageType ? 90 : 0;
                    }
                }
                return defaultLogRetentionPeriod;
            }
        }

        public int InteropServer_DefaultRtspPort
        {
            get
            {
                // Mirrors the system-level InteropServer_DefaultRtspPort into this instance, using
                // the same create, read and dispose pattern as the retention default.
                if (defaultRtspPort < 0)
                {
                    using (var systemSetting = new SystemSettingsManager(DataStore))
                    {
                        defaultRtspPort = systemSetting.InteropServer_DefaultRtspPort;
                    }
                }
                return defaultRtspPort;
            }
        }

        public int MediaControlServer_EventActionRetentionPeriod
        {
            get
            {
                // All three retention getters share the computed default, so on a package-type
                // system the second argument is 90, and on other systems 0. That default is
                // evaluated on every read, even when a value is stored, so the first read may open
                // a SystemSettingsManager.
                return SettingConverter.ToInt(GetSettingValue(MediaControlServerSettingNames.EventActionRetentionPeriod, ServerSettingKeys.MediaControlServer), MediaControlServer_DefaultLogRetentionPeriod);
            }
            set { SetSettingValue(MediaControlServerSettingNames.EventActionRetentionPeriod, ServerSettingKeys.MediaControlServer, SettingConverter.FromInt(value)); }
        }

        public int MediaControlServer_HealthCheckRetentionPeriod
        {
            get
            {
                return SettingConverter.ToInt(GetSettingValue(MediaControlServerSettingNames.HealthCheckRetentionPeriod, ServerSettingKeys.MediaControlServer), MediaControlServer_DefaultLogRetentionPeriod);
            }
            set { SetSettingValue(MediaControlServerSettingNames.HealthCheckRetentionPeriod, ServerSettingKeys.MediaControlServer, SettingConverter.FromInt(value)); }
        }

        public int MediaControlServer_EndPointLogRetentionPeriod
        {
            get
            {
                // Like its two neighbours, this setter stores the int as given. Nothing checks it
                // against MediaControlServer_LogRetentionMinDays or
                // MediaControlServer_LogRetentionMaxDays before it is converted and saved.
                return SettingConverter.ToInt(GetSettingValue(MediaControlServerSettingNames.EndPointLogRetentionPeriod, ServerSettingKeys.MediaControlServer), MediaControlServer_DefaultLogRetentionPeriod);
            }
            set { SetSettingValue(MediaControlServerSettingNames.EndPointLogRetentionPeriod, ServerSettingKeys.MediaControlServer, SettingConverter.FromInt(value)); }
        }
        #endregion

    }
}
