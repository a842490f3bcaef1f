/*
 * Names single user settings, valued from 0 in declared order on a uint base, so no value can be
 * negative.
 */
namespace Teldalia.Common.Entities
{
    public enum UserSettingNames : uint
    {
        InterfaceSkin,
        NonAlarmEventOption,
        AllPermittedDeviceOption,
        PermittedDevices,
        TopMostOption,
        TaskbarAlarmOption,
        PopupAlarmFilterOption,
        PopupAlarmFilterEnableOption,
        TaskbarBlinkOption,
        PlayBeepOption,
        PlayWaveOption,
        PlayWaveSharedFileID,
        PopupMessageOption,
        AutoCloseOption,
        AutoCloseSecondOption,
        LiveBlinkOption,
        ShowCPUWarning,
        CpuThreshold,
        EnableProblemNotification,
        ProblemNotificationPeriod,
        ThumbnailsSize,
        RecognitionChannelSize,
        RecognitionChannelMode,
        Language,
        ImageFilePath,
        AutoSelectHighResolution,
        /// <summary>
        /// Buffering bounds come as min/max pairs for PTZ and fixed cameras. LiveTileStyle, the
        /// last of the 32 members, is 31.
        /// </summary>
        MinPTZCameraBufferingTime,
        MaxPTZCameraBufferingTIme,
        MinFixCameraBufferingTime,
        MaxFixCameraBufferingTime,
        AlarmManagerTileSize,
        LiveTileStyle

    }
}
