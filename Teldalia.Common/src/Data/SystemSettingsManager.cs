/*
 * Exposes system-wide configuration as typed properties on top of SettingsManagerBase. Each stored
 * value is looked up by a setting name and, for most properties, a group key from
 * SystemSettingKeys. Stored-value getters call GetSettingValue on every access and turn the text
 * into a typed value through SettingConverter, enum checks, or small parsers for ';'-, ':'- and
 * ','-separated lists and binary flag strings, using a fixed fallback when the text is empty or
 * unrecognised. The setters convert the value back to text and hand it to SetSettingValue, while
 * CreateSettingInstance and SaveSettingInstance move a whole settings object through the base
 * class's load and save routines. Several properties are computed only from other properties, so
 * one stored value can affect more than one result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Common.Entities;

using Teldalia.Common.Generic;
using System.Windows.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.IPFinder;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// The base class's type arguments are fixed to SystemSetting and DefaultSystemSetting, and
    /// every read and write below goes through the inherited GetSettingValue and SetSettingValue;
    /// this class declares no fields of its own.
    /// </summary>
    public class SystemSettingsManager : SettingsManagerBase<SystemSetting, DefaultSystemSetting>
    {
        #region Public Methods

        /// <summary>
        /// Passes the data service to the base class and null as its second argument; nothing else
        /// is set up here, so all state lives in the base.
        /// </summary>
        public SystemSettingsManager(IDataService dataStore)
            : base(dataStore, null)
        {
        }

        public T CreateSettingInstance<T>() where T : class, new()
        {
            // T needs a public parameterless constructor, so a blank instance can be created
            // before any values are loaded into it.
            T setting = new T();
            // LoadSettingsToObject fills the instance in place, scoped by the inherited
            // RelatedEntity; because T is a reference type, the same object that was filled is the
            // one returned.
            LoadSettingsToObject(setting, RelatedEntity);
            return setting;
        }

        public void SaveSettingInstance<T>(T settingInstance) where T : class, new()
        {
            // Counterpart of CreateSettingInstance: the usual order is create an instance, change
            // its properties, then pass that same instance here; unlike loading, no RelatedEntity
            // is passed on the save path.
            SaveObjectToSettings(settingInstance);
        }

        #endregion

        #region SystemSettings

        //내부 테스트용 DB버전
        public string DBVersion
        {
            // Returns the stored text unchanged, with no conversion and no fallback.
            get { return GetSettingValue(SystemSettingNames.DBVersion); }
        }

        //개발 버전 여부
        public bool IsDevelopVersion
        {
            // Uses ToBool without a fallback argument, so the result for unset text is whatever
            // SettingConverter's one-argument overload returns.
            get { return SettingConverter.ToBool(GetSettingValue(SystemSettingNames.IsDevelopVersion)); }
        }

        //카메라 Pan, Tilt, Zoom 명령 간격(ms)
        public int PTZCommandInterval
        {
            // 500 is given as ToInt's fallback argument, in line with the millisecond unit noted
            // above.
            get { return SettingConverter.ToInt(GetSettingValue(SystemSettingNames.PTZCommandInterval), 500); }
        }

        //보안시스템 로그인 비밀번호
        public string SystemLoginHash
        {
            get
            {
                // Reads the stored login value; when it is null or empty, the built-in string
                // below takes its place, so an empty input is never hashed.
                string hash = GetSettingValue(SystemSettingNames.SystemLoginPassword);
                //기본값 설정
                if (string.IsNullOrEmpty(hash))
                    hash = "DEFAULT_LOGIN_PASSWORD";
                // Returns the output of TeldaliaEncryption.GetMd5Hash rather than the stored text,
                // so callers compare against a hash; the hash is computed again on every read.
                return TeldaliaEncryption.GetMd5Hash(hash);
            }
        }

        //움직임 감지 사용 여부
        public bool UseAutoDetectionMove
        {
            get { return SettingConverter.ToBool(GetSettingValue(SystemSettingNames.UseAutoDetectionMove)); }
        }

        //Smart Police(차량번호 인식 연동) 사용 여부
        public bool UsePlatesRecognition
        {
            get { return SettingConverter.ToBool(GetSettingValue(SystemSettingNames.UsePlatesRecognition)); }
        }

        //ClientCode 여부
        public string ClientCode
        {
            // Raw stored text, no conversion or fallback, in the same way as DBVersion.
            get { return GetSettingValue(SystemSettingNames.ClientCode); }
        }

        #endregion

        #region GeneralSystemSettings
        //InteropServer 사용 여부
        public bool General_UseInteropServer
        {
            // From here on, lookups pass SystemSettingKeys.General as the group; true is given as
            // the fallback argument, whereas several General flags below pass none.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseInteropServer, SystemSettingKeys.General), true); }
            // Writes the flag as text through SettingConverter.FromBool under the same name and
            // key the getter reads, so the next get converts back what was set.
            set { SetSettingValue(GeneralSystemSettings.UseInteropServer, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //사용자 그룹 사용 방식
        public CustomGroupUsageType General_CustomGroupUsage
        {
            get
            {
                // Converted with no fallback argument, so unset text yields whatever the
                // one-argument ToInt returns, which is then checked against the enum.
                int value = SettingConverter.ToInt(GetSettingValue(GeneralSystemSettings.CustomGroupUsage, SystemSettingKeys.General));
                // Any number with no matching CustomGroupUsageType member is replaced by
                // OnlyCamera before the cast, so callers only ever see a named member.
                if (!Enum.IsDefined(typeof(CustomGroupUsageType), value))
                {
                    value = (int)CustomGroupUsageType.OnlyCamera;
                }
                return (CustomGroupUsageType)value;
            }
        }

        //DB에서 사용자의 NetAddress 정보로 필터링할 것인지에 대한 여부
        public bool General_UseUserNetAddressFilter
        {
            // No fallback argument; unset text gives the converter's one-argument result.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseUserNetAddressFilter, SystemSettingKeys.General)); }
        }

        //자동 자산 이력 기능 사용 여부
        public bool General_UseAutoAssetHistory
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseAutoAssetHistory, SystemSettingKeys.General)); }
            set { SetSettingValue(GeneralSystemSettings.UseAutoAssetHistory, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //IVCP 연동 여부
        public bool General_UseInterlockIVCP
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseInterlockIVCP, SystemSettingKeys.General)); }
            set { SetSettingValue(GeneralSystemSettings.UseInterlockIVCP, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //주정차 위반 연동 여부
        public bool General_UseInterlockParkingViolation
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseInterlockParkingViolation, SystemSettingKeys.General)); }
            set { SetSettingValue(GeneralSystemSettings.UseInterlockParkingViolation, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //연동 기능이 사용가능한지에 대한 설정
        public bool General_IsInterlockFunctionEnabled
        {
            get
            {
                // Stored nowhere: true when either interlock flag is on; each operand does its own
                // lookup, and || skips the second lookup when the first is already true.
                return General_UseInterlockIVCP || General_UseInterlockParkingViolation;
            }
        }

        //SmartPolice 연동 여부
        public bool General_UseSmartPolice
        {
            // false is passed explicitly as the fallback here and for the auto log-off flag below.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseSmartPolice, SystemSettingKeys.General), false); }
            set { SetSettingValue(GeneralSystemSettings.UseSmartPolice, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //자동 로그오프 기능 사용 여부
        public bool General_UseAutoLogOff
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseAutoLogOff, SystemSettingKeys.General), false); }
            set { SetSettingValue(GeneralSystemSettings.UseAutoLogOff, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //제품 유형
        public int General_ProductType
        {
            // No fallback argument. General_IsPackageType and General_ProductTypeEnum read this
            // value, and InteropServer_SupportRtspServer reads it through General_ProductTypeEnum,
            // so all three follow this one stored number.
            get { return SettingConverter.ToInt(GetSettingValue(GeneralSystemSettings.ProductType, SystemSettingKeys.General)); }
        }

        //Package형 제품 여부
        public bool General_IsPackageType
        {
            get
            {
                // Performs up to two lookups of General_ProductType; codes 1 and 2 count as
                // package products, and every other code does not.
                return (General_ProductType == 1 || General_ProductType == 2);
            }
        }

        //제품 유형
        public ProductTypeEnum General_ProductTypeEnum
        {
            get
            {
                // A plain cast with no Enum.IsDefined check, unlike General_CustomGroupUsage, so a
                // code with no member comes back as an unnamed ProductTypeEnum value.
                return (ProductTypeEnum)General_ProductType;
            }
        }

        //IntelligentMap 사용 여부
        public bool General_UseImageMap
        {
            // true is the fallback argument, as it is for the two alarm manager flags below.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseImageMap, SystemSettingKeys.General), true); }
            set { SetSettingValue(GeneralSystemSettings.UseImageMap, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //RecognitionServer 사용 여부
        public bool General_UseRecognitionServer
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseRecognitionServer, SystemSettingKeys.General)); }
            set { SetSettingValue(GeneralSystemSettings.UseRecognitionServer, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //새로운 Alarm Manager UI 사용 여부
        public bool General_UseNewAlarmManager
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseNewAlarmManager, SystemSettingKeys.General), true); }
            set { SetSettingValue(GeneralSystemSettings.UseNewAlarmManager, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //AlarmManager 사용 여부
        public bool General_UseAlarmManager
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseAlarmManager, SystemSettingKeys.General), true); }
            set { SetSettingValue(GeneralSystemSettings.UseAlarmManager, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //ValidationKey
        public long General_ValidationKey
        {
            // Stored as text through FromLong and read back with ToLong, with 0 given as the
            // fallback.
            get { return SettingConverter.ToLong(GetSettingValue(GeneralSystemSettings.ValidationKey, SystemSettingKeys.General), 0); }
            set { SetSettingValue(GeneralSystemSettings.ValidationKey, SystemSettingKeys.General, SettingConverter.FromLong(value)); }
        }

        //번호판 인식 사용여부
        public bool General_UseLPRDetection
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseLPRDetection, SystemSettingKeys.General)); }
            set { SetSettingValue(GeneralSystemSettings.UseLPRDetection, SystemSettingKeys.General, SettingConverter.FromBool(value)); }
        }

        //OEMCode
        public int General_OEMCode
        {
            // 10 is the fallback argument; General_OEMName turns the resulting code into a display
            // name.
            get { return SettingConverter.ToInt(GetSettingValue(GeneralSystemSettings.OEMCode, SystemSettingKeys.General), 10); }
        }

        //OEM명
        public string General_OEMName
        {
            get
            {
                // Each code listed below returns a fixed name.
                switch (General_OEMCode)
                {
                    case 11:
                        return "Honeywell";
                    case 12:
                        return "LandaTia";
                    case 13:
                        return "Solvimex";
                    case 50001:
                        return "Welbeza";
                    // Any code not listed above, including the fallback 10, ends up here.
                    default:
                        if (!string.IsNullOrEmpty("Brightfield Video"))
                            return "Brightfield Video";
                        else
                            return "Garnebex";
                }
            }
        }

        //Onvif검색 사용 여부
        public bool General_UseOnvifDiscovery
        {
            // No fallback here, while the Win4net flag below passes true, so the two discovery
            // flags can differ when neither is stored.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseOnvifDiscovery, SystemSettingKeys.General)); }
        }

        //Win4net검색 사용 여부
        public bool General_UseWin4netDiscovery
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseWin4netDiscovery, SystemSettingKeys.General), true); }
        }

        //기본 검색 방식
        public DiscoveryMethod General_DefaultDiscoveryMethod
        {
            get
            {
                // 2 is the fallback number; if the stored or fallback number is not a
                // DiscoveryMethod member, IPFinder is used, so the cast below always yields a
                // named member.
                int value = SettingConverter.ToInt(GetSettingValue(GeneralSystemSettings.DefaultDiscoveryMethod, SystemSettingKeys.General), 2);
                if (!Enum.IsDefined(typeof(DiscoveryMethod), value))
                {
                    value = (int)DiscoveryMethod.IPFinder;
                }
                return (DiscoveryMethod)value;
            }
        }

        //Win4net검색 지원 제조사 데이터
        public Dictionary<string, int> General_Win4netDiscoveryManufacturers
        {
            get
            {
                // A new dictionary is built on every read, so callers can change it without
                // affecting the stored setting.
                Dictionary<string, int> manufacturers = new Dictionary<string, int>();
                string value = GetSettingValue(GeneralSystemSettings.Win4netDiscoveryManufacturers, SystemSettingKeys.General);

                // Null or empty text gives an empty dictionary, never null.
                if (string.IsNullOrEmpty(value)) return manufacturers;

                // Expected format is name:number pairs separated by ';'; for example "A:1;B:2"
                // gives A→1 and B→2.
                string[] manufacturePairs = value.Split(';');
                foreach (string manufacturePair in manufacturePairs)
                {
                    string[] Pair = manufacturePair.Split(':');
                    // Pieces without a ':' are skipped, including the empty piece after a trailing
                    // ';'; in "A:1:9" only the first two parts are used. Names are not trimmed, so
                    // " A:1" is stored under " A".
                    if (Pair.Length < 2) continue;
                    int nPair = 0;
                    // A piece whose number does not parse as int is skipped; the same name
                    // appearing twice, as in "A:1;A:2", makes Dictionary.Add throw
                    // ArgumentException.
                    if (int.TryParse(Pair[1], out nPair))
                        manufacturers.Add(Pair[0], nPair);
                }
                return manufacturers;
            }
        }

        //Win4net검색 지원 DSI장비 타입
        public List<ushort> General_DiscoveryDSITypes
        {
            get
            {
                // A new list is returned on every read; unset text gives an empty list, never
                // null.
                List<ushort> DSITypes = new List<ushort>();
                string value = GetSettingValue(GeneralSystemSettings.DiscoveryDSITypes, SystemSettingKeys.General);

                if (string.IsNullOrEmpty(value)) return DSITypes;

                string[] types = value.Split(';');
                foreach (string type in types)
                {
                    ushort typeValue = 0;
                    // Each ';'-separated piece must parse as a ushort; "3;x;70000" gives [3],
                    // because x is not a number and 70000 is above 65535. Order and duplicates are
                    // kept.
                    if (ushort.TryParse(type, out typeValue))
                        DSITypes.Add(typeValue);
                }
                return DSITypes;
            }
        }

        //Discovery할 때 새로운 모델을 지원할 것인지에 대한 설정
        public bool General_SupportNewModelOnDiscovery
        {
            // true is the fallback, whereas the quick-add and usage-purpose flags below pass none.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.SupportNewModelOnDiscovery, SystemSettingKeys.General), true); }
        }

        //Quick Add 지원 여부
        public bool General_UseQuickAdd
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseQuickAdd, SystemSettingKeys.General)); }
        }

        //로그인할 때 사용목적을 체크할 것인지에 대한 설정
        public bool General_CheckUsagePurpose
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.CheckUsagePurpose, SystemSettingKeys.General)); }
        }

        //암호 규칙
        public PasswordRuleKind General_PasswordRuleKind
        {
            get
            {
                // No fallback argument; any number that is not a PasswordRuleKind member,
                // including the converter's result for unset text, becomes Kind1.
                int value = SettingConverter.ToInt(GetSettingValue(GeneralSystemSettings.PasswordRuleKind, SystemSettingKeys.General));
                if (!Enum.IsDefined(typeof(PasswordRuleKind), value))
                {
                    value = (int)PasswordRuleKind.Kind1;
                }
                return (PasswordRuleKind)value;
            }
        }

        //로그오프 사용여부
        public bool General_UseLogOff
        {
            // true is the fallback, so log-off is treated as on when the converter falls back.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseLogOff, SystemSettingKeys.General), true); }
        }

        //장치 로그인을 지원할 것인지에 대한 설정
        public bool General_SupportDeviceLogin
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.SupportDeviceLogin, SystemSettingKeys.General)); }
        }

        //리버아이 연동 여부
        public bool General_UseRiverEye
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseRiverEye, SystemSettingKeys.General)); }
        }

        //온비프 장치 정보 수신 타임아웃
        public int General_OnvifDeviceInfoRecvTimeout
        {
            // 5000 is the fallback argument for the timeout.
            get { return SettingConverter.ToInt(GetSettingValue(GeneralSystemSettings.OnvifDeviceInfoRecvTimeout, SystemSettingKeys.General), 5000); }
        }

        //DeviceCode 사용 여부
        public bool General_UseDeviceCode
        {
            // The device code, asset history and tree option flags fall back to true, while
            // software motion detection falls back to false.
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseDeviceCode, SystemSettingKeys.General), true); }
        }

        //자산이력 사용 여부
        public bool General_UseAssetHistory
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseAssetHistory, SystemSettingKeys.General), true); }
        }

        //소프트웨어 움직임 감지 여부
        public bool General_UseSWMotionDetection
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseSWMotionDetection, SystemSettingKeys.General), false); }
        }

        //트리 옵션 사용(해상도, 전송방식, GOP, Profile, FPS) 여부
        public bool General_UseTreeOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(GeneralSystemSettings.UseTreeOption, SystemSettingKeys.General), true); }
        }

        #endregion

        #region RecognitionSystemSettings
        // 차량 인식 단속 이미지 품질
        public int RecognitionImageQuality
        {
            // From here on, lookups use the RecognitionCommonSetting group; 75 is the fallback
            // quality.
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.RecognitionImageQuality, SystemSettingKeys.RecognitionCommonSetting), 75); }
        }

        //조직 보안 사이트 코드
        public string RecognitionSiteCode
        {
            get
            {
                // Null is turned into string.Empty, so this getter never returns null, unlike
                // DBVersion or Export_DigitalSignatureKey.
                string value = GetSettingValue(RecognitionSystemSettings.RecognitionSiteCode, SystemSettingKeys.RecognitionCommonSetting);
                if (string.IsNullOrEmpty(value))
                    return string.Empty;
                return value;
            }
            // Writes the text as given; a null or empty value set here reads back as string.Empty.
            set { SetSettingValue(RecognitionSystemSettings.RecognitionSiteCode, SystemSettingKeys.RecognitionCommonSetting, value); }
        }

        // 인식 간격 시간(초 단위)
        public int RecognitionTimeInterval1
        {
            // 60 is the fallback for this slot, and the four interval slots below use the same 60.
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.TimeInterval1, SystemSettingKeys.RecognitionCommonSetting), 60); }
        }

        /// <summary>
        /// Same lookup as slot 1 with its own setting name and the same fallback.
        /// </summary>
        public int RecognitionTimeInterval2
        {
            get
            {
                return SettingConverter.ToInt(GetSettingValue(
                    RecognitionSystemSettings.TimeInterval2, SystemSettingKeys.RecognitionCommonSetting), 60);
            }
        }

        public int RecognitionTimeInterval3
        {
            get
            {
                return SettingConverter.ToInt(GetSettingValue(
                    RecognitionSystemSettings.TimeInterval3, SystemSettingKeys.RecognitionCommonSetting), 60);
            }
        }

        public int RecognitionTimeInterval4
        {
            get
            {
                return SettingConverter.ToInt(GetSettingValue(
                    RecognitionSystemSettings.TimeInterval4, SystemSettingKeys.RecognitionCommonSetting), 60);
            }
        }

        public int RecognitionTimeInterval5
        {
            get
            {
                return SettingConverter.ToInt(GetSettingValue(
                    RecognitionSystemSettings.TimeInterval5, SystemSettingKeys.RecognitionCommonSetting), 60);
            }
        }

        // 중앙 인식 장치 줌 Step 설정
        public int RecognitionZoomRate1
        {
            // The five zoom steps pass no fallback argument, unlike the five intervals above.
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.ZoomRate1, SystemSettingKeys.RecognitionCommonSetting)); }
        }

        public int RecognitionZoomRate2
        {
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.ZoomRate2, SystemSettingKeys.RecognitionCommonSetting)); }
        }

        public int RecognitionZoomRate3
        {
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.ZoomRate3, SystemSettingKeys.RecognitionCommonSetting)); }
        }

        public int RecognitionZoomRate4
        {
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.ZoomRate4, SystemSettingKeys.RecognitionCommonSetting)); }
        }

        public int RecognitionZoomRate5
        {
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.ZoomRate5, SystemSettingKeys.RecognitionCommonSetting)); }
        }

        //투어링 간격
        public int RecognitionTourInterval
        {
            // Tour interval, image count, recognition time and both vehicle thresholds below also
            // pass no fallback.
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.TourInterval, SystemSettingKeys.RecognitionCommonSetting)); }
        }

        // 차량 인식 단속 이미지 갯수
        public int RecognitionImageCount
        {
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.ImageCount, SystemSettingKeys.RecognitionCommonSetting)); }
        }

        // 차량 번호 인식 시간
        public int RecognitionInterval
        {
            get { return SettingConverter.ToInt(GetSettingValue(
                RecognitionSystemSettings.RecognitionInterval, SystemSettingKeys.RecognitionCommonSetting)); }
        }

        // 차종구분 트럭 기준
        public int RecognitionTruckVehicleInterval
        {
            get
            {
                return SettingConverter.ToInt(GetSettingValue(
                    RecognitionSystemSettings.RecognitionTruckVehicleInterval, SystemSettingKeys.RecognitionCommonSetting));
            }
        }

        // 차종구분 SUV 기준
        public int RecognitionSUVVehicleInterval
        {
            get
            {
                return SettingConverter.ToInt(GetSettingValue(
                    RecognitionSystemSettings.RecognitionSUVVehicleInterval,
                    SystemSettingKeys.RecognitionCommonSetting));
            }
        }

        /// <summary>
        /// Turns stored text into a Keys value, using the caller's default whenever the text is
        /// unset or any part of it is not a valid Keys name.
        /// </summary>
        protected Keys GetDefinedKey(string keyValue, Keys defaultKey)
        {
            // Null or empty text means the key is unset, so the caller's default applies.
            if (string.IsNullOrEmpty(keyValue))
                return defaultKey;

            Keys retKey = Keys.None;
            // The text is a comma-separated list of Keys member names combined as flags; for
            // example "Control, A" gives Keys.Control | Keys.A.
            foreach (string key in keyValue.Split(','))
            {
                string keyStr = key.Trim();
                // A string passed to Enum.IsDefined is matched only against member names, exactly
                // and case-sensitively, so "a", a numeric string such as "65", or the empty piece
                // in "A," all fail. A single bad piece discards the whole value and returns the
                // default, never a partial combination.
                if (!Enum.IsDefined(typeof(Keys), keyStr))
                    return defaultKey;
                // Parse cannot fail here because the name was just checked; |= accumulates, so a
                // repeated name such as "A,A" adds nothing.
                retKey |= (Keys)Enum.Parse(typeof(Keys), keyStr);
            }
            return retKey;
        }

        // 줌인 키 설정
        public Keys RecognitionZoomInKey
        {
            get
            {
                string value = GetSettingValue(
                    RecognitionSystemSettings.ZoomIn, SystemSettingKeys.RecognitionCommonSetting);
                // Unset or invalid text falls back to A; the hotkeys below work the same way with
                // S, Z, X, Space and T.
                return GetDefinedKey(value, Keys.A);
            }
        }

        // 줌아웃 키 설정
        public Keys RecognitionZoomOutKey
        {
            get
            {
                string value = GetSettingValue(
                    RecognitionSystemSettings.ZoomOut, SystemSettingKeys.RecognitionCommonSetting);
                return GetDefinedKey(value, Keys.S);
            }
        }

        // 포커스인 키 설정
        public Keys RecognitionFocusInKey
        {
            get
            {
                string value = GetSettingValue(
                    RecognitionSystemSettings.FocusIn, SystemSettingKeys.RecognitionCommonSetting);
                return GetDefinedKey(value, Keys.Z);
            }
        }

        // 포커스아웃 키 설정
        public Keys RecognitionFocusOutKey
        {
            get
            {
                string value = GetSettingValue(
                    RecognitionSystemSettings.FocusOut, SystemSettingKeys.RecognitionCommonSetting);
                return GetDefinedKey(value, Keys.X);
            }
        }

        // 인식 키 설정
        public Keys RecognitionKey
        {
            get
            {
                string value = GetSettingValue(
                    RecognitionSystemSettings.Recognition, SystemSettingKeys.RecognitionCommonSetting);
                return GetDefinedKey(value, Keys.Space);
            }
        }
        #region - tv 인식 연동
        public Keys TourAllStartAndStop
        {
            get
            {
                string value = GetSettingValue(
                    RecognitionSystemSettings.TourAllStartAndStop, SystemSettingKeys.RecognitionCommonSetting);
                // Falls back to T when the stored text is unset or any name in it is invalid.
                return GetDefinedKey(value, Keys.T);
            }
        }
        #endregion
        // OSD 자동 확대/축소 사용 여부
        public bool UseOSDFontResize
        {
            get
            {
                // This flag and the other recognition flags below pass no fallback argument to
                // ToBool.
                return SettingConverter.ToBool(GetSettingValue(
                    RecognitionSystemSettings.UseOSDFontResize, SystemSettingKeys.RecognitionCommonSetting));
            }
        }

        // 중앙인식장치 연체 연동 사용 유무
        public bool UseInterlopArrearServer
        {
            get
            {
                return SettingConverter.ToBool(GetSettingValue(
                    RecognitionSystemSettings.UseInterlopArrearServer, SystemSettingKeys.RecognitionCommonSetting));
            }
        }

        // 1차 검색단계 사용 여부
        public bool UseFirstStep
        {
            get
            {
                return SettingConverter.ToBool(GetSettingValue(
                    RecognitionSystemSettings.UseFirstStep, SystemSettingKeys.RecognitionCommonSetting));
            }
        }

        // 전광판 설정에서 그룹 사용 여부
        public bool UseDigitalBoardGroup
        {
            get
            {
                return SettingConverter.ToBool(GetSettingValue(
                    RecognitionSystemSettings.UseDigitalBoardGroup, SystemSettingKeys.RecognitionCommonSetting));
            }
        }

        // TV전광판연동을 위한 바탕이미지 적용옵션
        public bool UseTvDigitalBoard
        {
            get
            {
                return
                    SettingConverter.ToBool(GetSettingValue(RecognitionSystemSettings.UseTvDigitalBoard,
                                                            SystemSettingKeys.RecognitionCommonSetting));
            }
        }
        #endregion

        #region ExportSystemSettings

        // 내보내기 키
        public string Export_DigitalSignatureKey
        {
            // Raw text with no fallback or null handling; the setter stores the value unconverted
            // under the ExportSetting group.
            get { return GetSettingValue(ExportSystemSettings.DigitalSignatureKey, SystemSettingKeys.ExportSetting); }
            set { SetSettingValue(ExportSystemSettings.DigitalSignatureKey, SystemSettingKeys.ExportSetting, value); }
        }

        // 디지털 서명 사용여부
        public bool Export_UseDigitalSignature
        {
            get
            {
                // No fallback argument; the setter writes the flag through FromBool.
                return
                    SettingConverter.ToBool(GetSettingValue(ExportSystemSettings.UseDigitalSignature,
                                                            SystemSettingKeys.ExportSetting));
            }
            set
            {
                SetSettingValue(ExportSystemSettings.UseDigitalSignature, SystemSettingKeys.ExportSetting,
                                SettingConverter.FromBool(value));
            }
        }

        // 영상 내보내기 동영상 Type
        public uint Export_ImageType
        {
            get
            {
                // Unsigned conversion with no fallback argument; the setter writes through
                // FromUInt.
                return
                    SettingConverter.ToUInt(GetSettingValue(ExportSystemSettings.ImageType,
                                                            SystemSettingKeys.ExportSetting));
            }
            set
            {
                SetSettingValue(ExportSystemSettings.ImageType, SystemSettingKeys.ExportSetting,
                                SettingConverter.FromUInt(value));
            }
        }

        // 영상 내보내기 품질
        public uint Export_ImageQuality
        {
            get
            {
                // 100 is the fallback argument for export quality.
                return SettingConverter.ToUInt(GetSettingValue(ExportSystemSettings.ImageQuality,
                    SystemSettingKeys.ExportSetting), 100);
            }
            set
            {
                SetSettingValue(ExportSystemSettings.ImageQuality, SystemSettingKeys.ExportSetting,
                                SettingConverter.FromUInt(value));
            }
        }

        //Export파일 Archive지원 여부
        public bool Export_SupportArchiveFormat
        {
            get
            {
                // This flag and Export_SupportExeFormat read the same UsedExportPage text, so one
                // stored value controls both.
                string value = GetSettingValue(ExportSystemSettings.UsedExportPage, SystemSettingKeys.ExportSetting);
                // Unset text allows archive export.
                if (string.IsNullOrEmpty(value))
                    return true;

                UInt32 setData = 2U;
                // The text is parsed as a base-2 number and the bit worth 2 is tested: "110" is 6,
                // 6 & 2 is nonzero, so true; "100" is 4, so false. Text with any character other
                // than 0 or 1 makes Convert.ToInt32 throw FormatException.
                return Convert.ToBoolean((Convert.ToInt32(value, 2) & setData));
            }
        }

        //Export파일 Exe지원 여부
        public bool Export_SupportExeFormat
        {
            get
            {
                string value = GetSettingValue(ExportSystemSettings.UsedExportPage, SystemSettingKeys.ExportSetting);
                // Unset text means exe export is not allowed, the opposite of the archive default.
                if (string.IsNullOrEmpty(value))
                    return false;

                UInt32 setData = 4U;
                // Tests the bit worth 4 of the same binary text: "110" (6) gives true, and "010"
                // (2) gives false.
                return Convert.ToBoolean((Convert.ToInt32(value, 2) & setData));                
            }
        }

        //KeyGeneration 사용 여부
        public bool Export_UseKeyGeneration
        {
            // true is the fallback argument.
            get { return SettingConverter.ToBool(GetSettingValue(ExportSystemSettings.UseKeyGeneration, SystemSettingKeys.ExportSetting), true); }
        }

        #endregion

        #region ConfigSystemSettings

        //예약 설정 숨김 여부
        public bool Config_HideScheduleSetting
        {
            // Config_ flags use the ConfigSetting group; this one and the other hide/show flags
            // without a second argument rely on ToBool's one-argument result.
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.HideScheduleSetting, SystemSettingKeys.ConfigSetting)); }
        }

        //시스템 설정 숨김 여부
        public bool Config_HideSystemSetting
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.HideSystemSetting, SystemSettingKeys.ConfigSetting)); }
        }

        //지도 설정 숨김 여부
        public bool Config_HideMapSetting
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.HideMapSetting, SystemSettingKeys.ConfigSetting)); }
        }

        //연동 설정 숨김 여부
        public bool Config_HideIntegrationSetting
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.HideIntegrationSetting, SystemSettingKeys.ConfigSetting)); }
        }

        //초기 설정 보기 여부
        public bool Config_HideDefaultPermission
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.HideDefaultPermission, SystemSettingKeys.ConfigSetting)); }
        }

        //마지막 장치 코드 출력 여부
        public bool Config_ShowLastDeviceCode
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.ShowLastDeviceCode, SystemSettingKeys.ConfigSetting)); }
        }

        //암호 정책 숨김 여부
        public bool Config_HidePasswordPolicy
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.HidePasswordPolicy, SystemSettingKeys.ConfigSetting)); }
        }

        //계정 정책 숨김 여부
        public bool Config_HideAccountPolicy
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.HideAccountPolicy, SystemSettingKeys.ConfigSetting)); }
        }

        //IPFinder를 DialogBox로 실행할 것인가에 대한 여부
        public bool Config_UseIPFinder
        {
            // true is the fallback argument; the setter writes back through FromBool under the
            // same name and key.
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.UseIPFinder, SystemSettingKeys.ConfigSetting), true); }
            set { SetSettingValue(ConfigSystemSettings.UseIPFinder, SystemSettingKeys.ConfigSetting, SettingConverter.FromBool(value)); }
        }

        //장치와 하위 장치의 최대개수
        public int Config_MaxChildDeviceCount
        {
            // 128 is the fallback for the maximum number of devices and child devices.
            get { return SettingConverter.ToInt(GetSettingValue(ConfigSystemSettings.MaxChildDeviceCount, SystemSettingKeys.ConfigSetting), 128); }
        }

        //SMTP항목 숨김 여부
        public bool Config_HideSmtpSetting
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.HideSmtpSetting, SystemSettingKeys.ConfigSetting)); }
        }

        //알람 초기설정 출력 여부
        public bool Config_ShowAlarmResources
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.ShowAlarmResources, SystemSettingKeys.ConfigSetting), true); }
        }

        //InteropServer 출력 여부
        public bool Config_ShowInteropServers
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.ShowInteropServers, SystemSettingKeys.ConfigSetting), true); }
        }

        //장치 그룹에 버튼으로 표시할 것인지의 여부
        public bool Config_UseTextButtonInGroup
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.UseTextButtonInGroup, SystemSettingKeys.ConfigSetting), false); }
        }

        //기본 이벤트 라이브 스트림
        public int Config_DefaultLiveStream
        {
            // 0 is the fallback argument, and the video analysis stream below uses the same.
            get { return SettingConverter.ToInt(GetSettingValue(ConfigSystemSettings.DefaultLiveStream, SystemSettingKeys.ConfigSetting), 0); }
        }

        //기본 영상 분석 스트림
        public int Config_DefaultVAStream
        {
            get { return SettingConverter.ToInt(GetSettingValue(ConfigSystemSettings.DefaultVAStream, SystemSettingKeys.ConfigSetting), 0); }
        }

        //기본 비밀번호 변경 여부
        public bool Config_ChangeDefaultPassword
        {
            // true is the fallback, while distinguishing default events below falls back to false.
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.ChangeDefaultPassword, SystemSettingKeys.ConfigSetting), true); }
        }

        //기본 등록 이벤트와 일반 이벤트 구별 여부
        public bool Config_DistinguishDefaultEvent
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.DistinguishDefaultEvent, SystemSettingKeys.ConfigSetting), false); }
        }

        public List<string> Config_SiteInformations
        {
            get
            {
                string value = GetSettingValue(ConfigSystemSettings.SiteInformations, SystemSettingKeys.ConfigSetting);
                // Unlike the other list getters, unset text yields null rather than an empty list,
                // so callers must check for null.
                if (string.IsNullOrEmpty(value))
                    return null;
                List<string> sitelist = new List<string>();

                string[] types = value.Split(';');
                foreach (string type in types)
                {
                    int siteValue = 0;
                    // Each ';'-separated piece must parse as an int and be a defined SiteInfoKind
                    // value; the member's name is what gets added, so "1;x" yields the name of
                    // member 1 if one exists, and x is dropped.
                    if (int.TryParse(type, out siteValue) && Enum.IsDefined(typeof(SiteInfoKind), siteValue))
                        sitelist.Add(((SiteInfoKind)Enum.Parse(typeof(SiteInfoKind), type)).ToString());
                }
                return sitelist;
            }
        }

        //IP Range 입력 방식으로 장치를 추가할 수 있는지에 대한 설정
        public bool Config_UseIPRangeAddition
        {
            // true is the fallback, as it is for showing the device site below.
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.UseIPRangeAddition, SystemSettingKeys.ConfigSetting), true); }
        }

        //장치 관리에서 사이트 정보를 표시할 것인지에 대한 설정
        public bool Config_ShowDeviceSite
        {
            get { return SettingConverter.ToBool(GetSettingValue(ConfigSystemSettings.ShowDeviceSite, SystemSettingKeys.ConfigSetting), true); }
        }

        #endregion

        #region HealthCheckSystemSettings

        //장치 상태 확인 기능 사용 여부
        public bool HealthCheck_UseDeviceHealthCheck
        {
            get
            {
                // From here on, lookups use the HealthCheckSetting group; no fallback argument is
                // given here.
                return SettingConverter.ToBool(GetSettingValue(HealthCheckSystemSettings.UseDeviceHealthCheck,
                                                               SystemSettingKeys.HealthCheckSetting));
            }
        }

        //모든 SunChip 디바이스가 지원하는 마스터 패스워드 유형 설정
        public MasterPasswordType HealthCheck_MasterPasswordType
        {
            get
            {
                string value = GetSettingValue(HealthCheckSystemSettings.MasterPasswordType,
                                               SystemSettingKeys.HealthCheckSetting);
                // The stored text must be a MasterPasswordType member name spelled exactly as
                // declared; a numeric string or any other text returns None, and Parse is only
                // reached after this check passes.
                if (!Enum.IsDefined(typeof(MasterPasswordType), value))
                    return MasterPasswordType.None;

                return (MasterPasswordType)Enum.Parse(typeof(MasterPasswordType), value);
            }
        }

        //Log에서 헬스체크 기능을 사용여부
        public bool HealthCheck_UseSSHealthCheck
        {
            // true is the fallback argument.
            get { return SettingConverter.ToBool(GetSettingValue(HealthCheckSystemSettings.UseSSHealthCheck, SystemSettingKeys.HealthCheckSetting), true); }
        }

        //HealthCheck를 사용할것인지에 대한 설정
        public bool HealthCheck_UseHealthCheck
        {
            // Stored nowhere: true if either the device or the log health check is on; || stops at
            // the first true, so the second setting is looked up only when the first is false.
            get { return HealthCheck_UseDeviceHealthCheck || HealthCheck_UseSSHealthCheck; }
        }

        //HealthCheck에서 장치 암호를 변경할 것인가에 대한 여부
        public bool HealthCheck_ChangeDevicePassword
        {
            get
            {
                return SettingConverter.ToBool(GetSettingValue(HealthCheckSystemSettings.ChangeDevicePassword,
                                                               SystemSettingKeys.HealthCheckSetting));
            }
        }
        //HealthCheck시 DSI정보 수신여부
        public bool HealthCheck_UseDSI
        {
            get { return SettingConverter.ToBool(GetSettingValue(HealthCheckSystemSettings.UseDSI, SystemSettingKeys.HealthCheckSetting)); }
        }
        
        //장애관리(LCD 디스플레이) 사용 여부
        public bool HealthCheck_UseFailureManagement
        {
            // false is the fallback argument.
            get { return SettingConverter.ToBool(GetSettingValue(HealthCheckSystemSettings.UseFailureManagement, SystemSettingKeys.HealthCheckSetting), false); }
        }

        #endregion

        #region InteropServerSettings
        //LogFileWatcher 연동 사용 여부
        public bool InteropServer_UseLogFileWatcher
        {
            // From here on, lookups use the InteropServerSetting group; the log watcher and
            // failure server flags pass no fallback.
            get { return SettingConverter.ToBool(GetSettingValue(InteropServerSettings.UseLogFileWatcher, SystemSettingKeys.InteropServerSetting)); }
        }

        //FailureServer 지원 여부
        public bool InteropServer_SupportFailureServer
        {
            get { return SettingConverter.ToBool(GetSettingValue(InteropServerSettings.SupportFailureServer, SystemSettingKeys.InteropServerSetting)); }
        }

        //UpdateConnectionStatus 사용 여부
        public bool InteropServer_UpdateConnectionStatus
        {
            // true is the fallback argument.
            get { return SettingConverter.ToBool(GetSettingValue(InteropServerSettings.UpdateConnectionStatus, SystemSettingKeys.InteropServerSetting), true); }
        }

        //RtspServer 지원 여부
        public bool InteropServer_SupportRtspServer
        {
            // Stored nowhere: true only when the product type maps to ProductTypeEnum.NVR, so it
            // follows General_ProductType.
            get { return General_ProductTypeEnum == ProductTypeEnum.NVR; }
        }

        //Default RtspServer Port
        public int InteropServer_DefaultRtspPort
        {
            // 554 is the fallback port number.
            get { return SettingConverter.ToInt(GetSettingValue(InteropServerSettings.DefaultRtspPort, SystemSettingKeys.InteropServerSetting), 554); }
        }

        #endregion

        #region GIS Settings

        //2차원 지도 설정
        public string GISSetting_TwoDimensionMaps
        {
            get
            {
                string value = GetSettingValue(
                    GISSettings.TwoDimensionMaps, SystemSettingKeys.GISSetting);
                // When unset, the default is the names of two GISClientMapType members joined by
                // ';', so this getter never returns empty text.
                if (string.IsNullOrEmpty(value))
                    value = GISClientMapType.NaverMap.ToString() + ";" + GISClientMapType.DaumMap.ToString();
                return value;
            }
        }

        public List<GISClientMapType> GISSetting_TwoDimensionMapTypes
        {
            get
            {
                // Builds a new list on each read, starting from the text above, which already
                // includes the default.
                List<GISClientMapType> typeList = new List<GISClientMapType>();
                string value = this.GISSetting_TwoDimensionMaps;
                if (string.IsNullOrEmpty(value))
                    return typeList;
                string[] values = value.Split(';');
                foreach (string tmp in values)
                {
                    // Keeps only pieces that exactly match a GISClientMapType member name;
                    // unknown, numeric or differently cased names are dropped, and duplicates are
                    // kept.
                    if (Enum.IsDefined(typeof(GISClientMapType), tmp))
                        typeList.Add((GISClientMapType)Enum.Parse(typeof(GISClientMapType), tmp));
                }
                return typeList;
            }
        }

        public bool GISSetting_IsSupportTwoDimensionMap(GISClientMapType type)
        {
            // Rebuilds and reparses the list on every call, so each check does a fresh lookup.
            return GISSetting_TwoDimensionMapTypes.Contains(type);
        }

        //3차원 지도 설정
        public string GISSetting_ThreeDimensionMaps
        {
            get
            {
                string value = GetSettingValue(
                    GISSettings.ThreeDimensionMaps, SystemSettingKeys.GISSetting);
                // When unset, the default is a single GISClientMapType member name, so this getter
                // never returns empty text.
                if (string.IsNullOrEmpty(value))
                    value = GISClientMapType.VWorld3DMap.ToString();
                return value;
            }
        }

        public List<GISClientMapType> GISSetting_ThreeDimensionMapTypes
        {
            get
            {
                List<GISClientMapType> typeList = new List<GISClientMapType>();
                string value = this.GISSetting_ThreeDimensionMaps;
                if (string.IsNullOrEmpty(value))
                    return typeList;
                string[] values = value.Split(';');
                foreach (string tmp in values)
                {
                    // Same name-only matching as for two-dimensional maps: unknown or differently
                    // cased names are dropped.
                    if (Enum.IsDefined(typeof(GISClientMapType), tmp))
                        typeList.Add((GISClientMapType)Enum.Parse(typeof(GISClientMapType), tmp));
                }
                return typeList;
            }
        }

        public bool GISSetting_IsSupportThreeDimensionMap(GISClientMapType type)
        {
            // Reparses the three-dimensional list on each call.
            return GISSetting_ThreeDimensionMapTypes.Contains(type);
        }

        #endregion

        #region Client Settings
        //실시간 패널의 타일 갯수
        public int Live_MaxDisplayTileCount
        {
            // 64 is the fallback number of live tiles.
            get { return SettingConverter.ToInt(GetSettingValue(LiveSystemSettings.MaxDisplayTileCount, SystemSettingKeys.Live), 64); }
        }

        public int Live_HighResolutionStreamCount
        {
            // 8 is the fallback number of high-resolution streams.
            get { return SettingConverter.ToInt(GetSettingValue(LiveSystemSettings.HighResolutionStreamCount, SystemSettingKeys.Live), 8); }
        }

        //Live 자동으로스트림 변경 여부
        public bool Live_UseAutoSelectStream
        {
            get { return SettingConverter.ToBool(GetSettingValue(LiveSystemSettings.UseAutoSelectStream, SystemSettingKeys.Live)); }
        }

        //Live Hot Spot PTZ 표시 여부
        public bool Live_ShowHotSpotPtz
        {
            // Hot spot PTZ, auto suspend and client option all fall back to true; the auto stream
            // selection flag above passes no fallback.
            get { return SettingConverter.ToBool(GetSettingValue(LiveSystemSettings.ShowHotSpotPtz, SystemSettingKeys.Live), true); }
        }

        //Live 가시성 여부에 따른 자동 스트림 일시 정지 사용 여부
        public bool Live_AutoSuspendStreaming
        {
            get { return SettingConverter.ToBool(GetSettingValue(LiveSystemSettings.AutoSuspendStreaming, SystemSettingKeys.Live), true); }
        }

        //Live 클라이언트 옵션 표시 여부
        public bool Live_ShowClientOption
        {
            get { return SettingConverter.ToBool(GetSettingValue(LiveSystemSettings.ShowClientOption, SystemSettingKeys.Live), true); }
        }

        public int Search_MaxDisplayTileCount
        {
            // Search settings use the Search group; 16 is the fallback tile count.
            get { return SettingConverter.ToInt(GetSettingValue(SearchSystemSettings.MaxDisplayTileCount, SystemSettingKeys.Search), 16); }
        }

        //Search Time Line Seek 간격
        public int Search_TimeLineSeekInterval
        {
            // 1000 is the fallback seek interval.
            get { return SettingConverter.ToInt(GetSettingValue(SearchSystemSettings.TimeLineSeekInterval, SystemSettingKeys.Search), 1000); }
        }

        //Search 스마트 서치 사용 여부
        public bool Search_UseSmartSearch
        {
            get { return SettingConverter.ToBool(GetSettingValue(SearchSystemSettings.UseSmartSearch, SystemSettingKeys.Search), true); }
        }

        //달력에서 검색 타입을 표시할 것인지 여부
        public bool Search_ShowCalendarSearchLabel
        {
            // Smart search and timeline auto scroll fall back to true, while the calendar search
            // label falls back to false.
            get { return SettingConverter.ToBool(GetSettingValue(SearchSystemSettings.ShowCalendarSearchLabel, SystemSettingKeys.Search), false); }
        }

        //Timeline 자동 이동 사용 여부
        public bool Search_UseTimeLineAutoScroll
        {
            get { return SettingConverter.ToBool(GetSettingValue(SearchSystemSettings.UseTimeLineAutoScroll, SystemSettingKeys.Search), true); }
        }
        //이벤트 모니터에서 실시간 수신 이벤트 표시 여부
        public bool EventMonitor_UseLiveEvent
        {
            // Reads under the EventMonitor group, with true as the fallback.
            get { return SettingConverter.ToBool(GetSettingValue(EventMonitorSystemSettings.UseLiveEvent, SystemSettingKeys.EventMonitor), true); }
        }
        #endregion
    }
}
