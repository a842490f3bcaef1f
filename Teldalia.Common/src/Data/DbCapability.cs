/*
 * Builds a fixed set of read-only flags, once at construction, that say which optional database
 * features the current schema offers. Each flag comes from TeldaliaSchema.IsColumnSupported or
 * TeldaliaSchema.IsEntitySupported, checked against EntityField or EntityType values. Some flags
 * also require the develop-version switch passed to the constructor, and IsSupportGIS is derived
 * from two other flags. The flags hold whatever TeldaliaSchema reported while the constructor ran,
 * so a new instance is needed to see different results. Callers read the public fields to decide
 * whether a feature may be used.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    // Declares the capability of database.
    // Since the same version of database could be executed by 2 or more different versions of server (for local database), 
    // system should declare what capability does the database has.
    public class DbCapability
    {
        /// <summary>
        /// Backs IsDevelopVersion. It is assigned once, first thing in the constructor, and several
        /// flags are gated on it.
        /// </summary>
        bool _isDevelopVersion;
        
        /// <summary>
        /// These flags are readonly, so only the constructor can set them. Every one of them is
        /// assigned there.
        /// </summary>
        public readonly bool IsSupportFailover;
        public readonly bool IsSupportFailoverHistory;
        public readonly bool IsSupportFailoverMaxRecordingCount;
        public readonly bool IsSupportFailoverMaxStreamingCount;
        public readonly bool IsSupportFailoverRecordingOption;
        public readonly bool IsSupportFailoverRecordStreamNo;
        public readonly bool IsSupportFailoverRecordLowFrameRate;
        public readonly bool IsSupportGISBookmark;
        public readonly bool IsSupportGISFacilityMarker;
        public readonly bool IsSupportGIS;
        public readonly bool IsSupportAudioRecordingSchedule;
        public readonly bool IsSupportVCAMetaRecordingSchedule;
        public readonly bool IsSupportMultipleTrackingCamera;
        public readonly bool IsSupportVariableChildDevice;
        public readonly bool IsSupportDeviceCode;
        public readonly bool IsSupportOneClickMove;
        public readonly bool IsSupportVES;
        public readonly bool IsSupportAdministrativeDistrict;
        public readonly bool IsSupportCoordinateType;
        public readonly bool IsSupportVAStreamNo;
        public readonly bool IsSupportPasswordRule;
        public readonly bool IsSchoolZone;
        public readonly bool IsSupportNewPasswordRule;
        public readonly bool IsSupportNetworkAddressFilter;
        public readonly bool IsSupportDeviceDateTimeInstalled;
        public readonly bool IsSupportAssetHistory;
        public readonly bool IsSupportRecognitionServerLog;
        public readonly bool IsSupportRecognitionViolationType;
        public readonly bool IsSupportSmartPolice;
        public readonly bool IsSupportVALineCounter;
        public readonly bool IsSupportExceptionVehicle;
        public readonly bool IsSupportFaceRegistration;
        public readonly bool IsSupportRecognitionIgnoreLine;
        public readonly bool IsSupportUseNonAbsoluteAutoMode;
        public readonly bool IsSupportActionTakenType;
        public readonly bool IsSupportAlarmCategoryGroupName;
        public readonly bool IsSupportSmartPoliceCamera;
        public readonly bool IsSupportUserCostomGroup;
        public readonly bool IsSupportAlarmOrgGroup;
        public readonly bool IsSupportRecognitionSchedule;
        public readonly bool IsSupportHardwareAreaZoom;
        public readonly bool IsSupportCameraHardwareAreaZoom;
        public readonly bool IsSupportRecognitionInterval;
        public readonly bool IsSupportHealthCheck;
        public readonly bool IsSupportElectronicDisplay;

        /// <summary>
        /// The order of steps matters. _isDevelopVersion must be stored before any flag reads
        /// IsDevelopVersion, and the GIS parts must be computed before IsSupportGIS. A field read
        /// before its assignment still holds false, which would silently turn the dependent flags
        /// off.
        /// </summary>
        public DbCapability(bool isDevelopVersion)
        {
            _isDevelopVersion = isDevelopVersion;

            // Failover needs both server columns. If either one is absent the flag is false, for
            // example when FailoverStartOn exists but FailoverCheckDuration does not.
            IsSupportFailover = 
                    TeldaliaSchema.IsColumnSupported(EntityField.Server_FailoverStartOn) &&
                    TeldaliaSchema.IsColumnSupported(EntityField.Server_FailoverCheckDuration);
            // Both the history entity and the device entity must exist. One without the other
            // counts as unsupported.
            IsSupportFailoverHistory =
                    TeldaliaSchema.IsEntitySupported(EntityType.FailoverHistory) &&
                    TeldaliaSchema.IsEntitySupported(EntityType.FailoverDevice);
            // This line and the four below are gated on the develop-version switch. Because &&
            // short-circuits, the schema column is not even queried when isDevelopVersion is
            // false, and the flag is false whatever the schema holds.
            IsSupportFailoverMaxRecordingCount = IsDevelopVersion && TeldaliaSchema.IsColumnSupported(EntityField.StorageServer_MaxFailoverRecording);
            IsSupportFailoverMaxStreamingCount = IsDevelopVersion && TeldaliaSchema.IsColumnSupported(EntityField.StorageServer_MaxFailoverStreaming);
            IsSupportFailoverRecordingOption = IsDevelopVersion && TeldaliaSchema.IsColumnSupported(EntityField.Camera_IsFailoverRecording);
            IsSupportFailoverRecordStreamNo = IsDevelopVersion && TeldaliaSchema.IsColumnSupported(EntityField.Camera_FailoverRecordStreamNo);
            IsSupportFailoverRecordLowFrameRate = IsDevelopVersion && TeldaliaSchema.IsColumnSupported(EntityField.Camera_IsFailoverRecordLowFrameRate);
            IsSupportGISBookmark = TeldaliaSchema.IsEntitySupported(EntityType.GISBookmark);
            // All four checks must pass: the marker's FacilityTypeID column and the FacilityType,
            // FacilityAttribute and FacilityValue entities.
            IsSupportGISFacilityMarker =
                    TeldaliaSchema.IsColumnSupported(EntityField.Marker_FacilityTypeID) &&
                    TeldaliaSchema.IsEntitySupported(EntityType.FacilityType) &&
                    TeldaliaSchema.IsEntitySupported(EntityType.FacilityAttribute) &&
                    TeldaliaSchema.IsEntitySupported(EntityType.FacilityValue);
            // Derived rather than queried, so it relies on the two flags above being assigned
            // first. For example, bookmarks true and facility markers false gives false. Moving
            // this line above them would make it always false.
            IsSupportGIS = IsSupportGISBookmark && IsSupportGISFacilityMarker;
            // The audio and VCA-meta schedule flags each check their own column on the recording
            // schedule and are gated on the develop-version switch.
            IsSupportAudioRecordingSchedule = IsDevelopVersion && TeldaliaSchema.IsColumnSupported(EntityField.RecordingSchedule_IsAudioRecord);
            IsSupportVCAMetaRecordingSchedule = IsDevelopVersion && TeldaliaSchema.IsColumnSupported(EntityField.RecordingSchedule_IsVCAMetaRecord);
            // Requires the TrackingCameraConnection entity as well as the develop-version switch.
            IsSupportMultipleTrackingCamera = IsDevelopVersion && TeldaliaSchema.IsEntitySupported(EntityType.TrackingCameraConnection);
            IsSupportVariableChildDevice = IsDevelopVersion && TeldaliaSchema.IsColumnSupported(EntityField.NetworkDeviceModel_IsVariableUnitCount);
            IsSupportDeviceCode = TeldaliaSchema.IsColumnSupported(EntityField.Device_DeviceCode);
            IsSupportOneClickMove = TeldaliaSchema.IsEntitySupported(EntityType.PTZCalibrationSetting);
            // Depends only on the develop-version switch. No schema check is made.
            IsSupportVES = IsDevelopVersion;
            IsSupportAdministrativeDistrict = TeldaliaSchema.IsEntitySupported(EntityType.AdministrativeDistrict);
            IsSupportCoordinateType = TeldaliaSchema.IsColumnSupported(EntityField.Marker_CoordinateType);
            IsSupportVAStreamNo = TeldaliaSchema.IsColumnSupported(EntityField.Camera_VAStreamNo);
            IsSupportPasswordRule = TeldaliaSchema.IsEntitySupported(EntityType.PasswordRule);
            // Computed independently of IsSupportPasswordRule above. Nothing here ties the column
            // check to the entity check.
            IsSupportNewPasswordRule = TeldaliaSchema.IsColumnSupported(EntityField.PasswordRule_ExpirationDuration);
            // Unlike its neighbours, this name lacks "Support", but it is the same kind of column
            // check on the recognition settings.
            IsSchoolZone = TeldaliaSchema.IsColumnSupported(EntityField.RecognitionSetting_IsSchoolZone);
            IsSupportNetworkAddressFilter = TeldaliaSchema.IsEntitySupported(EntityType.NetAddressFilter);
            IsSupportDeviceDateTimeInstalled = TeldaliaSchema.IsColumnSupported(EntityField.Device_DateTimeInstalled);
            IsSupportAssetHistory = TeldaliaSchema.IsEntitySupported(EntityType.AssetHistory);
            IsSupportRecognitionServerLog = TeldaliaSchema.IsEntitySupported(EntityType.RecognitionServerLog);
            IsSupportRecognitionViolationType = TeldaliaSchema.IsEntitySupported(EntityType.RecognitionViolationType);
            IsSupportSmartPolice = TeldaliaSchema.IsEntitySupported(EntityType.SmartPolice);
            // Line counting is detected by one column on the video analytics log, not by a
            // separate entity.
            IsSupportVALineCounter = TeldaliaSchema.IsColumnSupported(EntityField.VideoAnalyticsLog_ObjLineCount);
            IsSupportExceptionVehicle = TeldaliaSchema.IsEntitySupported(EntityType.ExceptionVehicle);
            IsSupportFaceRegistration = TeldaliaSchema.IsEntitySupported(EntityType.FaceRegistration);
            IsSupportRecognitionIgnoreLine = TeldaliaSchema.IsEntitySupported(EntityType.RecognitionIgnoreLine);
            IsSupportUseNonAbsoluteAutoMode = TeldaliaSchema.IsColumnSupported(EntityField.RecognitionSetting_UseNonAbsoluteAutoMode);
            IsSupportActionTakenType = TeldaliaSchema.IsColumnSupported(EntityField.ActionTaken_TakenType);
            IsSupportAlarmCategoryGroupName = TeldaliaSchema.IsColumnSupported(EntityField.AlarmCategory_GroupName);
            IsSupportSmartPoliceCamera = TeldaliaSchema.IsColumnSupported(EntityField.SmartPolice_CameraID);
            // The name is used as spelled. It reflects the presence of a custom-group column on
            // the user entity.
            IsSupportUserCostomGroup = TeldaliaSchema.IsColumnSupported(EntityField.User_CustomGroupID);
            IsSupportAlarmOrgGroup = TeldaliaSchema.IsEntitySupported(EntityType.AlarmOrgGroup);
            IsSupportRecognitionSchedule = TeldaliaSchema.IsEntitySupported(EntityType.RecognitionSchedule);
            // The model-level column and the camera-level column on the next line are checked
            // separately. One may be true while the other is false.
            IsSupportHardwareAreaZoom = TeldaliaSchema.IsColumnSupported(EntityField.NetworkDeviceModel_SupportHardwareAreaZoom);
            IsSupportCameraHardwareAreaZoom = TeldaliaSchema.IsColumnSupported(EntityField.Camera_IsHardwareAreaZoom);
            IsSupportRecognitionInterval = TeldaliaSchema.IsColumnSupported(EntityField.RecognitionSetting_RecognitionInterval);
            // This and the last flag are plain entity checks with no develop-version gating.
            IsSupportHealthCheck = TeldaliaSchema.IsEntitySupported(EntityType.HealthCheck);
            IsSupportElectronicDisplay = TeldaliaSchema.IsEntitySupported(EntityType.ElectronicDisplay);
        }

        #region Properties

        /// <summary>
        /// Read-only view of the constructor argument. The field is never changed after
        /// construction, so the value stays consistent with the flags gated on it.
        /// </summary>
        public bool IsDevelopVersion
        {
            get { return _isDevelopVersion; }
        }

        #endregion
    }
}
