/*
 * Gives typed access to one user's settings. The string store and its lookups come from
 * SettingsManagerBase. Each getter reads a string by setting name and key, mostly
 * UserSettingKeys.ClientOption, and converts it with SettingConverter. Each setter converts the
 * value back to a string before writing it. Computed members combine several of these stored
 * values: OSD fonts are built from the name, size and style strings, and OSDKind flag sets from
 * the show options. A LocalSettingsManager is attached only when the constructor gets a non-empty
 * application name, and every local wrapper checks for it first. SaveAllChanges and
 * CancelAllChanges act on the base store first and then the local one, while Dispose saves only
 * the local store before disposing the base.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// User Setting을 읽고 쓰기 위한 별도의 매니저
    /// </summary>
	public class UserSettingsManager : SettingsManagerBase<UserSetting, DefaultUserSetting>
    {
        // Client 옵션
        // event

        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool NonAlarmEventOption
        {
            // No explicit fallback is passed to ToBool here, so when nothing is stored the result
            // depends on GetSettingValue and SettingConverter rather than on this getter.
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.NonAlarmEventOption, UserSettingKeys.ClientOption)); }
            // Booleans are written through SettingConverter.FromBool, so the stored text always
            // has the form that ToBool reads back.
            set { SetSettingValue(UserSettingNames.NonAlarmEventOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        // security

        /// <summary>설정된 값이 없는 경우 기본값은 0</summary>
        public int AllPermittedDeviceOption
        {
            // The int comes from SettingConverter.ToInt without a default argument, so an unset
            // value resolves through the base lookup and the converter.
            get { return SettingConverter.ToInt(GetSettingValue(UserSettingNames.AllPermittedDeviceOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.AllPermittedDeviceOption, UserSettingKeys.ClientOption, SettingConverter.FromInt(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 빈 문자열("")</summary>
        public string PermittedDevices
        {
            // This is the raw '|'-separated list of device ids that GetPermittedDevices parses.
            // The setter stores the text unchanged and does not check it.
            get { return GetSettingValue(UserSettingNames.PermittedDevices, UserSettingKeys.ClientOption); }
            set { SetSettingValue(UserSettingNames.PermittedDevices, UserSettingKeys.ClientOption, value); }
        }
        /// <summary>PermittedDevices의 텍스트로 부터 Device Lists를 가져온다.</summary>
        public List<Device> GetPermittedDevices()
        {
            // This reads the stored PermittedDevices text once and resolves it with the overload
            // below, so both overloads share one parsing rule.
            return GetPermittedDevices(PermittedDevices);
        }
        /// <summary>PermittedDevices의 텍스트로 부터 Device Lists를 가져온다.</summary>
        public List<Device> GetPermittedDevices(string devicesText)
        {
            // A missing DataStore or empty text yields a new empty list rather than null, so
            // callers can iterate the result without a check.
            if (DataStore == null || string.IsNullOrEmpty(devicesText))
                return new List<Device>();

            List<Device> devices = new List<Device>();
            // The text is split on '|'. For example, "3||7" gives "3", "" and "7", the empty piece
            // is skipped, and ids 3 and 7 are looked up.
            foreach (string id in devicesText.Split('|'))
            {
                // Empty pieces from leading, trailing or doubled separators are skipped before
                // conversion, because Convert.ToInt32 would throw a FormatException on them.
                if (string.IsNullOrEmpty(id))
                    continue;
                // Each piece is converted with Convert.ToInt32, so a non-numeric piece throws
                // instead of being skipped. A repeated id is looked up once for each time it
                // appears.
                Device device = DataStore.FindEntityByID<Device>(Convert.ToInt32(id));
                // Ids with no matching Device in the DataStore are dropped silently, so the list
                // can be shorter than the number of ids in the text.
                if (device != null)
                    devices.Add(device);
            }
            return devices;
        }

        // view

        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool TopMostOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.TopMostOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.TopMostOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool TaskbarAlarmOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.TaskbarAlarmOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.TaskbarAlarmOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool PopupAlarmFilterEnableOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.PopupAlarmFilterEnableOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.PopupAlarmFilterEnableOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 빈 문자열("")</summary>
        public string PopupAlarmFilterOption
        {
            get { return GetSettingValue(UserSettingNames.PopupAlarmFilterOption, UserSettingKeys.ClientOption); }
            set { SetSettingValue(UserSettingNames.PopupAlarmFilterOption, UserSettingKeys.ClientOption, value); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool TaskbarBlinkOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.TaskbarBlinkOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.TaskbarBlinkOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool PlayBeepOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.PlayBeepOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.PlayBeepOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool PlayWaveOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.PlayWaveOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.PlayWaveOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 0</summary>
        public int PlayWaveSharedFileID
        {
            // Stored as a plain int that identifies a shared file; no check is made here that such
            // a file exists.
            get { return SettingConverter.ToInt(GetSettingValue(UserSettingNames.PlayWaveSharedFileID, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.PlayWaveSharedFileID, UserSettingKeys.ClientOption, SettingConverter.FromInt(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool PopupMessageOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.PopupMessageOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.PopupMessageOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool AutoCloseOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.AutoCloseOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.AutoCloseOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 10</summary>
        public int AutoCloseSecondOption
        {
            // The seconds value is not range-checked in either direction, so zero or a negative
            // number is stored and returned as given.
            get { return SettingConverter.ToInt(GetSettingValue(UserSettingNames.AutoCloseSecondOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.AutoCloseSecondOption, UserSettingKeys.ClientOption, SettingConverter.FromInt(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool LiveBlinkOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.LiveBlinkOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.LiveBlinkOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool UserFontOption
        {
            // The font and GDI flags are keyed by OSDUserSettings names rather than
            // UserSettingNames. RemoveOSDSettings clears by the OSDUserSettings type, so that
            // removal is what reaches these values.
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.UserFontOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.UserFontOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool GDIModeOption
        {
            // False is passed explicitly as the ToBool fallback, so an unset or unreadable value
            // gives false at this point regardless of any other default.
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.GDIModeOption, UserSettingKeys.ClientOption), false); }
            set { SetSettingValue(OSDUserSettings.GDIModeOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }   // GDI 모드에 대한 Default Setting이 없기 때문에, 강제로 False;
        }
        #region OSD

        /// <summary>설정된 값이 없는 경우 기본값은 Tahoma</summary>
        public string OSDFontNameOption
        {
            get 
            { 
                // Missing or empty text falls back to "Tahoma" here. IsExistDisplaySetting reads
                // the raw value instead, so it can still tell whether anything was stored.
                string fontName = GetSettingValue(OSDUserSettings.OSDFontNameOption, UserSettingKeys.ClientOption);
                if (string.IsNullOrEmpty(fontName))
                    return "Tahoma";
                return fontName;
            }
            set { SetSettingValue(OSDUserSettings.OSDFontNameOption, UserSettingKeys.ClientOption, value); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 9</summary>
        public int OSDFontSizeOption
        {
            // 9 is the explicit fallback for a missing or unreadable size. The setter does not
            // validate the value, and CurrentUserFont later passes it straight into a Font.
            get { return SettingConverter.ToInt(GetSettingValue(OSDUserSettings.OSDFontSizeOption, UserSettingKeys.ClientOption), 9); }
            set { SetSettingValue(OSDUserSettings.OSDFontSizeOption, UserSettingKeys.ClientOption, SettingConverter.FromInt(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 Regular</summary>
        public string OSDFontStyleOption
        {
            get 
            { 
                // The text is returned as stored, apart from the "Regular" fallback. GetFontStyle
                // later parses it as a comma-separated list of FontStyle names.
                string fontStyle = GetSettingValue(OSDUserSettings.OSDFontStyleOption, UserSettingKeys.ClientOption);
                if (string.IsNullOrEmpty(fontStyle))
                    return "Regular";
                return fontStyle;
            }
            set { SetSettingValue(OSDUserSettings.OSDFontStyleOption, UserSettingKeys.ClientOption, value); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 White</summary>
        public string OSDFontColorOption
        {
            get 
            { 
                string fontColor = GetSettingValue(OSDUserSettings.OSDFontColorOption, UserSettingKeys.ClientOption);
                if (string.IsNullOrEmpty(fontColor))
                    return "White";
                return fontColor;
            }
            set { SetSettingValue(OSDUserSettings.OSDFontColorOption, UserSettingKeys.ClientOption, value); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowOSDOption
        {
            // True is passed as the fallback, so the OSD shows by default when nothing is stored
            // or the text cannot be read.
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowOSDOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowOSDOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowCameraNameOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowCameraNameOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowCameraNameOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool ShowDeviceCodeOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowDeviceCodeOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.ShowDeviceCodeOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 Channel</summary>
        public VisibleDeviceCodeType DeviceCodeType
        {
            // The int is cast straight to VisibleDeviceCodeType. An unrecognised number becomes an
            // undefined enum value without an error, so code that switches on it needs a default
            // branch.
            get { return (VisibleDeviceCodeType)SettingConverter.ToInt(GetSettingValue(OSDUserSettings.DeviceCodeType, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.DeviceCodeType, UserSettingKeys.ClientOption, SettingConverter.FromInt((int)value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowFPSOption
        {
            // Unlike ShowDateOption and ShowTimeOption, no true fallback is passed here. An unset
            // value therefore follows SettingConverter.ToBool's own behaviour, which the summary
            // above does not control.
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowFPSOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.ShowFPSOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowBPSOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowBPSOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.ShowBPSOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowDateOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowDateOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowDateOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowTimeOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowTimeOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowTimeOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>일시 표시 옵션, ShowDateOption과 ShowTimeOption이 동시에 수정됩니다.</summary>
        public bool ShowDateTimeOption
        {
            // Only the date flag is read, so if the date and time settings were written separately
            // and differ, this reports the date setting alone.
            get { return ShowDateOption; }
            // One assignment writes both underlying settings through their own setters, which
            // keeps them equal for CurrentOSDKind. That property reads only the date flag and sets
            // both the Date and Time bits from it.
            set
            {
                ShowDateOption = value;
                ShowTimeOption = value;
            }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowResolutionOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowResolutionOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowResolutionOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowRecordingModeOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowRecordingModeOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowRecordingModeOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }

        #endregion
        #region Search OSD(VideoOverlayInformation)

        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSearchOSDOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchOSDOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowSearchOSDOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSearchCameraNameOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchCameraNameOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowSearchCameraNameOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool ShowSearchDeviceCodeOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchDeviceCodeOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.ShowSearchDeviceCodeOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 Channel</summary>
        public VisibleDeviceCodeType SearchDeviceCodeType
        {
            get { return (VisibleDeviceCodeType)SettingConverter.ToInt(GetSettingValue(OSDUserSettings.SearchDeviceCodeType, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.SearchDeviceCodeType, UserSettingKeys.ClientOption, SettingConverter.FromInt((int)value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSearchFPSOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchFPSOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.ShowSearchFPSOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSearchBPSOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchBPSOption, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.ShowSearchBPSOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSearchDateOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchDateOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowSearchDateOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSearchTimeOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchTimeOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowSearchTimeOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>일시 표시 옵션, ShowSearchDateOption과 ShowSearchTimeOption이 동시에 수정됩니다.</summary>
        public bool ShowSearchDateTimeOption
        {
            // The search-view pair works like ShowDateTimeOption: the getter reflects only
            // ShowSearchDateOption, and the setter writes both values.
            get { return ShowSearchDateOption; }
            set
            {
                ShowSearchDateOption = value;
                ShowSearchTimeOption = value;
            }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSearchResolutionOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchResolutionOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowSearchResolutionOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSearchRecordingModeOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.ShowSearchRecordingModeOption, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(OSDUserSettings.ShowSearchRecordingModeOption, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }

        // Recognition options
        /// <summary>설정된 값이 없는 경우 기본값은 빈 문자열("")</summary>
        public string LPRAddress
        {
            // Recognition server addresses live under the ClientOption key, unlike
            // LPRServerUsedArrearInterlock, which uses RecognitionOption. Moving a setting between
            // keys would leave earlier stored values behind.
            get { return GetSettingValue(RecognitionSettings.LPRServerAddress, UserSettingKeys.ClientOption); }
            set { SetSettingValue(RecognitionSettings.LPRServerAddress, UserSettingKeys.ClientOption, value); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 0</summary>
        public int LPRPort
        {
            // 0 is passed as the fallback when no port is stored, and the setter does not
            // range-check the value.
            get { return SettingConverter.ToInt(GetSettingValue(RecognitionSettings.LPRServerPort, UserSettingKeys.ClientOption), 0); }
            set { SetSettingValue(RecognitionSettings.LPRServerPort, UserSettingKeys.ClientOption, SettingConverter.FromInt(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 빈 문자열("")</summary>
        public string FaceRecognitionAddress
        {
            get { return GetSettingValue(RecognitionSettings.FaceRecognitionAddress, UserSettingKeys.ClientOption); }
            set { SetSettingValue(RecognitionSettings.FaceRecognitionAddress, UserSettingKeys.ClientOption, value); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 0</summary>
        public int FaceRecognitionPort
        {
            get { return SettingConverter.ToInt(GetSettingValue(RecognitionSettings.FaceRecognitionPort, UserSettingKeys.ClientOption), 0); }
            set { SetSettingValue(RecognitionSettings.FaceRecognitionPort, UserSettingKeys.ClientOption, SettingConverter.FromInt(value)); }
        }
        #endregion

        #region MetaData
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowMetaUse
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaUse, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaUse, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>
        /// The MetaRenderSettings flags from here on all pass true as the ToBool fallback, so every
        /// meta overlay element is on until a user turns it off.
        /// </summary>
        public bool ShowMetaNonAlarmed
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaNonAlarmed, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaNonAlarmed, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaHeights
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaHeights, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaHeights, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaSpeed
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaSpeed, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaSpeed, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaZones
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaZones, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaZones, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaMasking
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaMasking, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaMasking, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaArea
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaArea, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaArea, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaClassification
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaClassification, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaClassification, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaCounters
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaCounters, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaCounters, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaColSig
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaColSig, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaColSig, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        public bool ShowMetaMultipleColors
        {
            get { return SettingConverter.ToBool(GetSettingValue(MetaRenderSettings.ShowMetaMultipleColors, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(MetaRenderSettings.ShowMetaMultipleColors, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        #endregion

        #region Alarm Statistics
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowMotionDetected
        {
            // Each alarm statistics flag passes true as its fallback, so an unset category counts
            // as shown.
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowMotionDetected, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowMotionDetected, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowObjectPresense
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowObjectPresense, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowObjectPresense, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowObjectEntered
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowObjectEntered, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowObjectEntered, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowObjectExited
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowObjectExited, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowObjectExited, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowObjectAppear
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowObjectAppear, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowObjectAppear, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowObjectDisappear
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowObjectDisappear, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowObjectDisappear, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowObjectStopped
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowObjectStopped, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowObjectStopped, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowDwell
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowDwell, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowDwell, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowDirectionViolation
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowDirectionViolation, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowDirectionViolation, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSpeedViolation
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowSpeedViolation, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowSpeedViolation, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowTailgating
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowTailgating, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowTailgating, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowCameraTamper
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowCameraTamper, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowCameraTamper, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSmoke
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowSmoke, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowSmoke, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowFire
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowFire, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowFire, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowLineCounterA
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowLineCounterA, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowLineCounterA, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowLineCounterB
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowLineCounterB, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowLineCounterB, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowFalling
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowFalling, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowFalling, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowCrashing
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowCrashing, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowCrashing, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowRemoved
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowRemoved, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowRemoved, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 True</summary>
        public bool ShowSensorAck
        {
            get { return SettingConverter.ToBool(GetSettingValue(AlarmStatisticsSettings.ShowSensorAck, UserSettingKeys.ClientOption), true); }
            set { SetSettingValue(AlarmStatisticsSettings.ShowSensorAck, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }

        #endregion

        /// <summary>설정된 값이 없는 경우 기본값은 False</summary>
        public bool UseCameraNameOSDColor
        {
            // Whether a separate camera-name colour is used is stored apart from the colour text
            // itself, so setting CameraNameOSDColor alone leaves this flag unchanged.
            get { return SettingConverter.ToBool(GetSettingValue(OSDUserSettings.UseCameraNameOSDColor, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(OSDUserSettings.UseCameraNameOSDColor, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        /// <summary>설정된 값이 없는 경우 기본값은 White</summary>
        public string CameraNameOSDColor
        {
            get 
            { 
                // Missing or empty colour text returns "White". The value is a name string, and
                // converting it to a Color is left to the caller.
                string colorText = GetSettingValue(OSDUserSettings.CameraNameOSDColor, UserSettingKeys.ClientOption);
                if (string.IsNullOrEmpty(colorText))
                    return "White";
                return colorText; 
            }
            set { SetSettingValue(OSDUserSettings.CameraNameOSDColor, UserSettingKeys.ClientOption, value); }
        }

        #region calculate properties

        /// <summary>
        /// Reports whether any of the three font settings is stored for this user, judged from the
        /// raw values before the getters' fallbacks are applied.
        /// </summary>
        public bool IsExistDisplaySetting
        {
            get
            {
                // It returns false only when all three are absent: no font name, a size that
                // converts to 0, and no style. For example, name "" with size "12" is enough to
                // return true.
                if (string.IsNullOrEmpty(GetSettingValue(OSDUserSettings.OSDFontNameOption, UserSettingKeys.ClientOption))
                    && SettingConverter.ToInt(GetSettingValue(OSDUserSettings.OSDFontSizeOption, UserSettingKeys.ClientOption)) == 0
                    && string.IsNullOrEmpty(GetSettingValue(OSDUserSettings.OSDFontStyleOption, UserSettingKeys.ClientOption)))
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// 사용자가 설정한 OSD 폰트를 가져온다.
        /// use 'using' for this property
        /// </summary>
        public Font CurrentUserFont
        {
            get
            {
                // Each read builds a new Font from the fallback-applied name, size and style, so
                // the caller owns the instance and must dispose it.
                return new Font(OSDFontNameOption, OSDFontSizeOption, GetFontStyle(OSDFontStyleOption));
            }
        }

        /// <summary>
        /// 기본 OSD 폰트를 가져온다.
        /// use 'using' for this property
        /// </summary>
        public Font DefaultFont
        {
            get
            {
                // The same fallbacks as the user getters are applied to the default-setting
                // values, so an empty default table still gives Tahoma, 9, Regular.
                string fontName = GetDefaultSettingValue(OSDUserSettings.OSDFontNameOption, UserSettingKeys.ClientOption);
                if (string.IsNullOrEmpty(fontName))
                    fontName = "Tahoma";

                // ToInt with 9 covers a missing or unreadable default size, matching
                // OSDFontSizeOption's fallback.
                int fontSize = SettingConverter.ToInt(GetDefaultSettingValue(OSDUserSettings.OSDFontSizeOption, UserSettingKeys.ClientOption), 9);

                string fontStyle = GetDefaultSettingValue(OSDUserSettings.OSDFontStyleOption, UserSettingKeys.ClientOption);
                if (string.IsNullOrEmpty(fontStyle))
                    fontStyle = "Regular";

                // A new Font is returned on every read, so as with CurrentUserFont, the caller
                // must dispose it.
                return new Font(fontName, fontSize, GetFontStyle(fontStyle));
            }
        }

        /// <summary>
        /// 사용자 설정에 위한 OSD 종류를 가져온다.
        /// </summary>
        public OSDKind CurrentOSDKind
        {
            get
            {
                // The flag set starts empty and gains one bit for each enabled option. Each getter
                // is called again on every read, so the result always reflects the current
                // settings.
                OSDKind kind = OSDKind.None;
                // 0x0001 : Camera Name, Channel
                if (ShowCameraNameOption || ShowDeviceCodeOption)
                    kind |= OSDKind.DeviceName;
                // 0x0002 : Date
                // 0x0004 : Time
                if (ShowDateOption)
                {
                    // ShowDateOption alone controls both bits, and ShowTimeOption is not
                    // consulted, which is why ShowDateTimeOption writes the date and time flags
                    // together.
                    kind |= OSDKind.Date;
                    kind |= OSDKind.Time;
                }
                // 0x0008 : Frame Rate
                if (ShowFPSOption)
                    kind |= OSDKind.FrameRate;
                // 0x0010 : Data Rate
                if (ShowBPSOption)
                    kind |= OSDKind.BitRate;
                // 0x0020 : record
                // 0x0040 : resolution
                if (ShowResolutionOption)
                    kind |= OSDKind.Resolution;
                // RecordingMode is set from ShowRecordingModeOption, which passes true as its
                // fallback, so it is on unless the user disabled it.
                if (ShowRecordingModeOption)
                    kind |= OSDKind.RecordingMode;

                // FirstShow is added unconditionally, so even with every option off, the result is
                // FirstShow rather than None.
                kind |= OSDKind.FirstShow;

                return kind;
            }
        }

        /// <summary>
        /// 사용자 설정에 위한 Search OSD 종류를 가져온다.
        /// </summary>
        public OSDKind CurrentSearchOSDKind
        {
            get
            {
                // This mirrors CurrentOSDKind but reads the ShowSearch options, so live and search
                // overlays can differ.
                OSDKind kind = OSDKind.None;
                // 0x0001 : Camera Name, Channel
                if (ShowSearchCameraNameOption || ShowSearchDeviceCodeOption)
                    kind |= OSDKind.DeviceName;
                // 0x0002 : Date
                // 0x0004 : Time
                if (ShowSearchDateOption)
                {
                    // ShowSearchDateOption alone decides both the Date and Time bits, just as in
                    // the live version.
                    kind |= OSDKind.Date;
                    kind |= OSDKind.Time;
                }
                // 0x0008 : Frame Rate
                if (ShowSearchFPSOption)
                    kind |= OSDKind.FrameRate;
                // 0x0010 : Data Rate
                if (ShowSearchBPSOption)
                    kind |= OSDKind.BitRate;
                // 0x0020 : record
                // 0x0040 : resolution
                if (ShowSearchResolutionOption)
                    kind |= OSDKind.Resolution;
                if (ShowSearchRecordingModeOption)
                    kind |= OSDKind.RecordingMode;

                // FirstShow is always set here too, so the search result is never just None.
                kind |= OSDKind.FirstShow;

                return kind;
            }
        }

        #region helper methods

        /// <summary>
        /// Parses a style string in the "Bold, Italic" form that a combined FontStyle's ToString
        /// produces. Unknown names are ignored, and "Regular" contributes no bit.
        /// </summary>
        private FontStyle GetFontStyle(string style)
        {
            FontStyle fs = FontStyle.Regular;
            // String.Split always returns at least one element. For "Bold, Italic" this gives
            // "Bold" and " Italic".
            string[] styles = style.Split(',');
            if (styles.Length > 0)
            {
                for (int i = 0; i < styles.Length; i++)
                {
                    string s = styles[i];
                    // Pieces after the first start with the space left by ", ", so their first
                    // character is dropped. For example, " Italic" becomes "Italic". An empty
                    // later piece, as in "Bold,", would make Substring(1) throw.
                    if (i > 0)
                        s = s.Substring(1);// &가 앞에 들어갔기 때문에

                    // The comparison is an exact, case-sensitive match against the enum name, so
                    // "bold" or a name with trailing spaces adds nothing.
                    if (s == FontStyle.Bold.ToString())
                        fs |= FontStyle.Bold;
                    if (s == FontStyle.Italic.ToString())
                        fs |= FontStyle.Italic;
                    if (s == FontStyle.Strikeout.ToString())
                        fs |= FontStyle.Strikeout;
                    if (s == FontStyle.Underline.ToString())
                        fs |= FontStyle.Underline;
                }
            }
            else
            {
                if (style == FontStyle.Bold.ToString())
                    fs |= FontStyle.Bold;
                if (style == FontStyle.Italic.ToString())
                    fs |= FontStyle.Italic;
                if (style == FontStyle.Strikeout.ToString())
                    fs |= FontStyle.Strikeout;
                if (style == FontStyle.Underline.ToString())
                    fs |= FontStyle.Underline;
            }
            return fs;
        }

        /// <summary>
        /// 사용자의 OSD 설정을 제거한다.
        /// </summary>
        public void RemoveOSDSettings()
        {
            // Removes the OSD settings that this user stored under the ClientOption key. The OSD
            // getters then fall back to their built-in defaults or to the base lookup.
            RemoveSettings(typeof(OSDUserSettings), UserSettingKeys.ClientOption);
        }
        
        #endregion

        #endregion

        #region TreeNode Information Temp == > Calculate

        public bool TreeOption_ShowDeviceCode
        {
            // The tree view options use the separate TreeOption key, so they are independent of
            // the OSD ShowDeviceCodeOption even though the names match.
            get { return SettingConverter.ToBool(GetSettingValue(TreeUserSettings.ShowDeviceCode, UserSettingKeys.TreeOption)); }
            set { SetSettingValue(TreeUserSettings.ShowDeviceCode, UserSettingKeys.TreeOption, SettingConverter.FromBool(value)); }
        }
        public VisibleDeviceCodeType TreeOption_DeviceCodeType
        {
            // As with DeviceCodeType, the stored int is cast without checking, so any number
            // yields a value of the enum type.
            get { return (VisibleDeviceCodeType)SettingConverter.ToInt(GetSettingValue(TreeUserSettings.DeviceCodeType, UserSettingKeys.TreeOption)); }
            set { SetSettingValue(TreeUserSettings.DeviceCodeType, UserSettingKeys.TreeOption, SettingConverter.FromInt((int)value)); }
        }

        #endregion TreeNode Information Temp == > Calculate

        #region Client Warning

        public bool ShowCPUWarning
        {
            // These CPU warning values use ClientOption with no explicit fallback, so their unset
            // state depends on the base lookup.
            get { return SettingConverter.ToBool(GetSettingValue(UserSettingNames.ShowCPUWarning, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.ShowCPUWarning, UserSettingKeys.ClientOption, SettingConverter.FromBool(value)); }
        }
        
        public int CpuThreshold
        {
            // The threshold is stored and returned as a raw int, and no range such as 0 to 100 is
            // enforced here.
            get { return SettingConverter.ToInt(GetSettingValue(UserSettingNames.CpuThreshold, UserSettingKeys.ClientOption)); }
            set { SetSettingValue(UserSettingNames.CpuThreshold, UserSettingKeys.ClientOption, SettingConverter.FromInt(value)); }
        }

        #endregion

        #region LPRInterlock
        public string LPRServerUsedArrearInterlock
        {
            // The string is stored under the RecognitionOption key, unlike the LPR address and
            // port, and is passed through as text in both directions.
            get { return GetSettingValue(RecognitionSettings.LPRServerUsedInterlockServer, UserSettingKeys.RecognitionOption); }
            set { SetSettingValue(RecognitionSettings.LPRServerUsedInterlockServer, UserSettingKeys.RecognitionOption, value); }
        }

        #endregion

        #region Problem Notification

        public bool GetEnableNotification(NotificationTypes type)
        {
            // The same setting name, EnableProblemNotification, is reused for every notification
            // type, with the NotificationTypes value as the key. This gives each type its own
            // flag.
            return SettingConverter.ToBool(GetSettingValue(UserSettingNames.EnableProblemNotification, type));
        }

        public void SetEnableNotification(NotificationTypes type, bool value)
        {
            // Writes the flag for one notification type only; the other types stored under the
            // same name are untouched.
            SetSettingValue(UserSettingNames.EnableProblemNotification, type, SettingConverter.FromBool(value));
        }

        public bool EnableVideoLossNotification
        {
            get { return this.GetEnableNotification(NotificationTypes.VideoLossNotification); }
            set { this.SetEnableNotification(NotificationTypes.VideoLossNotification, value); }
        }

        public int VideoLossPeriod
        {
            // The period for each notification type also shares one setting name,
            // ProblemNotificationPeriod, and is told apart by the NotificationTypes key.
            get { return SettingConverter.ToInt(GetSettingValue(UserSettingNames.ProblemNotificationPeriod, NotificationTypes.VideoLossNotification)); }
            set { SetSettingValue(UserSettingNames.ProblemNotificationPeriod, NotificationTypes.VideoLossNotification, SettingConverter.FromInt(value)); }
        }

        public bool EnableDeviceConnectionLostNotification
        {
            get { return this.GetEnableNotification(NotificationTypes.DeviceConnectionLostNotification); }
            set { this.SetEnableNotification(NotificationTypes.DeviceConnectionLostNotification, value); }
        }

        public int DeviceConnecionLostPeriod
        {
            get { return SettingConverter.ToInt(GetSettingValue(UserSettingNames.ProblemNotificationPeriod, NotificationTypes.DeviceConnectionLostNotification)); }
            set { SetSettingValue(UserSettingNames.ProblemNotificationPeriod, NotificationTypes.DeviceConnectionLostNotification, SettingConverter.FromInt(value)); }
        }

        public bool EnableSSConnectionLostNotification
        {
            get { return this.GetEnableNotification(NotificationTypes.SSConnectionLostNotification); }
            set { this.SetEnableNotification(NotificationTypes.SSConnectionLostNotification, value); }
        }

        public int SSConnectionLostPeriod
        {
            get { return SettingConverter.ToInt(GetSettingValue(UserSettingNames.ProblemNotificationPeriod, NotificationTypes.SSConnectionLostNotification)); }
            set { SetSettingValue(UserSettingNames.ProblemNotificationPeriod, NotificationTypes.SSConnectionLostNotification, SettingConverter.FromInt(value)); }
        }

        #endregion

        public AutoLogOffType LogOffType
        {
            // The auto log-off values are grouped under UserSettingKeys.AutoLogOff. The type is
            // cast from its stored int without checking that it is defined.
            get { return (AutoLogOffType)SettingConverter.ToInt(GetSettingValue(AutoLogSettings.LogOffType, UserSettingKeys.AutoLogOff)); }
            set { SetSettingValue(AutoLogSettings.LogOffType, UserSettingKeys.AutoLogOff, SettingConverter.FromInt((int)value)); }
        }

        public int AlarmDay
        {
            get { return SettingConverter.ToInt(GetSettingValue(AutoLogSettings.AlarmDay, UserSettingKeys.AutoLogOff)); }
            set { SetSettingValue(AutoLogSettings.AlarmDay, UserSettingKeys.AutoLogOff, SettingConverter.FromInt(value)); }
        }

        public int AlarmHour
        {
            get { return SettingConverter.ToInt(GetSettingValue(AutoLogSettings.AlarmHour, UserSettingKeys.AutoLogOff)); }
            set { SetSettingValue(AutoLogSettings.AlarmHour, UserSettingKeys.AutoLogOff, SettingConverter.FromInt(value)); }
        }

        public int DayOfPeriod
        {
            get { return SettingConverter.ToInt(GetSettingValue(AutoLogSettings.DayOfPeriod, UserSettingKeys.AutoLogOff)); }
            set { SetSettingValue(AutoLogSettings.DayOfPeriod, UserSettingKeys.AutoLogOff, SettingConverter.FromInt(value)); }
        }

        public int HourOfPeriod
        {
            get { return SettingConverter.ToInt(GetSettingValue(AutoLogSettings.HourOfPeriod, UserSettingKeys.AutoLogOff)); }
            set { SetSettingValue(AutoLogSettings.HourOfPeriod, UserSettingKeys.AutoLogOff, SettingConverter.FromInt(value)); }
        }

        #region 초기화 & 정리

        /// <summary>
        /// Passes an empty application name, so this instance has no local settings. Every
        /// GetLocalSettingValue then returns string.Empty, and the Set, Remove, Save and Load
        /// wrappers do nothing.
        /// </summary>
        public UserSettingsManager(User user, IDataService dataStore)
            : this(string.Empty, user, dataStore)
        {
        }

        /// <summary>
        /// The base class gets the data service and the user first. The local manager is created
        /// only when appName is non-empty, so localSettings stays null otherwise.
        /// </summary>
        public UserSettingsManager(string appName, User user, IDataService dataStore)
            : base(dataStore, user)
        {
            applicationName = appName;
            if (!string.IsNullOrEmpty(appName))
                localSettings = LocalSettingsManager.GetLocalSettingsManager(appName, user);
        }

        #endregion

        #region UserSettingsManager에 Local Setting을 이어 붙임(!!) - 꼬임 방지

        /// <summary>
        /// This holds the name given to the constructor, including an empty string. It is exposed
        /// as ApplicationName but not read anywhere else in this class.
        /// </summary>
        private string applicationName;

        public string ApplicationName
        {
            get { return applicationName; }
        }

        /// <summary>
        /// This stays null when no application name was supplied. Every local wrapper below checks
        /// it first.
        /// </summary>
        private LocalSettingsManager localSettings;

        public LocalSettingsManager LocalSettings
        {
            get { return localSettings; }
        }

        public string GetLocalSettingValue(string settingName)
        {
            // Without local settings, this returns string.Empty rather than null, so a missing
            // store and an unset value look the same to callers.
            if (localSettings == null)
                return string.Empty;
            // Overloads without a relatedEntity argument use the base class's RelatedEntity, which
            // scopes the local value the same way as the server-side one.
            return localSettings.GetSettingValue(settingName, RelatedEntity);
        }

        public string GetLocalSettingValue(string settingName, TeldaliaBase relatedEntity)
        {
            if (localSettings == null)
                return string.Empty;
            return localSettings.GetSettingValue(settingName, relatedEntity);
        }
        
        public string GetLocalSettingValue(string settingName, string key)
        {
            if (localSettings == null)
                return string.Empty;
            // This passes the key through and still scopes the value to RelatedEntity. The
            // overload below lets a caller scope it to a different entity.
            return localSettings.GetSettingValue(settingName, key, RelatedEntity);
        }

        public string GetLocalSettingValue(string settingName, string key, TeldaliaBase relatedEntity)
        {
            if (localSettings == null)
                return string.Empty;
            return localSettings.GetSettingValue(settingName, key, relatedEntity);
        }

        public string GetLocalSettingValue(int category, string settingName)
        {
            if (localSettings == null)
                return string.Empty;
            return localSettings.GetSettingValue(category, settingName, RelatedEntity);
        }

        public string GetLocalSettingValue(int category, string settingName, string key)
        {
            if (localSettings == null)
                return string.Empty;
            return localSettings.GetSettingValue(category, settingName, key, RelatedEntity);
        }

        public string GetLocalSettingValue(int category, string settingName, string key, TeldaliaBase relatedEntity)
        {
            if (localSettings == null)
                return string.Empty;
            return localSettings.GetSettingValue(category, settingName, key, relatedEntity);
        }

        public void SetLocalSettingValue(string settingName, string value)
        {
            if (localSettings == null)
                return;
            // A write goes only to the local manager. It takes effect in storage only after
            // SaveLocalSettings, SaveAllChanges or Dispose.
            localSettings.SetSettingValue(settingName, value, RelatedEntity);
        }

        public void SetLocalSettingValue(ISetting setting, string settingName, string key, string value)
        {
            if (localSettings == null)
                return;
            localSettings.SetSettingValue(setting, settingName, key, value, RelatedEntity);
        }

        public void SetLocalSettingValue(string settingName, string key, string value)
        {
            if (localSettings == null)
                return;
            localSettings.SetSettingValue(settingName, key, value, RelatedEntity);
        }

        public void SetLocalSettingValue(string settingName, string key, string value, TeldaliaBase relatedEntity)
        {
            if (localSettings == null)
                return;
            localSettings.SetSettingValue(settingName, key, value, relatedEntity);
        }

        public void SetLocalSettingValue(string settingName, string value, TeldaliaBase relatedEntity)
        {
            if (localSettings == null)
                return;
            localSettings.SetSettingValue(settingName, value, relatedEntity);
        }

        public void SetLocalSettingValue(int category, string settingName, string key, object value)
        {
            if (localSettings == null)
                return;
            // The value is passed as an object, and any conversion to text is left to
            // LocalSettingsManager.SetSettingValue.
            localSettings.SetSettingValue(category, settingName, key, value, RelatedEntity);
        }

        public void SetLocalSettingValue(int category, string settingName, string key, object value, TeldaliaBase relatedEntity)
        {
            if (localSettings == null)
                return;
            localSettings.SetSettingValue(category, settingName, key, value, relatedEntity);
        }

        public void RemoveLocalSetting(string settingName)
        {
            if (localSettings == null)
                return;
            localSettings.RemoveSetting(settingName, RelatedEntity);
        }

        public void RemoveLocalSetting(string settingName, string key)
        {
            if (localSettings == null)
                return;
            localSettings.RemoveSetting(settingName, key, RelatedEntity);
        }

        public void SaveLocalSettings()
        {
            if (localSettings == null)
                return;
            // Does nothing when no local manager exists. Base-class changes are not saved here;
            // SaveAllChanges does both.
            localSettings.SaveChanges();
        }

        public void CancelLocalSettings()
        {
            if (localSettings == null)
                return;
            localSettings.CancelChanges();
        }

        public void SaveObjectToLocalSettings(object objectToSave)
        {
            if (localSettings == null)
                return;
            // The object's properties are written into the local store scoped to RelatedEntity. As
            // with single writes, they take effect in storage only after a save.
            localSettings.SaveObjectToSettings(objectToSave, RelatedEntity);
        }

        public void LoadLocalSettingsToObject(object objectToLoad)
        {
            if (localSettings == null)
                return;
            localSettings.LoadSettingsToObject(objectToLoad, RelatedEntity);
        }

        public T CreateDefaultSettingInstance<T>() where T : class, new()
        {
            // The instance is filled from the default settings rather than the user's values, so
            // it shows what a fresh user would get.
            T t = new T();
            LoadDefaultSettingsToObject(t);
            return t;
        }

        public void SaveAllChanges()
        {
            // The base store is saved before the local one. If SaveChanges throws, the local
            // changes are not saved by this call.
            SaveChanges();
            SaveLocalSettings();
        }

        public void CancelAllChanges()
        {
            // Both stores are rolled back, base first, and local cancellation is skipped when no
            // local manager exists.
            CancelChanges();
            CancelLocalSettings();
        }

        #endregion

        #region Dispose() overrides

        /// <summary>
        /// Pending local changes are saved on dispose, so a caller that wants to discard them must
        /// call CancelLocalSettings or CancelAllChanges first. Unsaved base-class changes are not
        /// saved here.
        /// </summary>
        public override void Dispose()
        {
            // Local Setting도 저장
            SaveLocalSettings();
            base.Dispose();
        }

        #endregion
    }
}
