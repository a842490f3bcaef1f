/*
 * Keeps two lists of client-side settings, one for the application and one for the current related
 * entity, each with a dictionary keyed by attribute for lookups, and stores them as XML files in
 * the user setting folder. Construction and the load methods read the files into the lists and
 * rebuild the dictionaries. The add, get and remove overrides use the user pair when an entity is
 * passed and the application pair when it is null. Saving first merges what is already on disk
 * into the in-memory list, keeping the newer value per attribute, then overwrites the file. List
 * changes go to OnListChanged and, when auto-saving is on, trigger a save of both files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// 클라이언트에서 실행될 때, 응용프로그램 및 사용자 설정을 처리하는 관리자 클래스
    /// </summary>
    public class LocalSettingsManager : SingleSettingsManagerBase<TeldaliaBase>
    {
        #region Members

        /// <summary>
        /// Holds the single instance returned by GetLocalSettingsManager; it is created on the
        /// first call and reused after that.
        /// </summary>
        protected static LocalSettingsManager _localSettingManager;

        /// <summary>
        /// 응용 프로그램 이름
        /// </summary>
        protected string _appName;
        /// <summary>
        /// 설정 정보를 자동으로 저장하는 여부
        /// </summary>
        protected bool _autoSaving;
        /// <summary>
        /// 사용자 설정
        /// </summary>
        protected SortedBindingList<LocalClientSetting> _userSettings = new SortedBindingList<LocalClientSetting>();
        /// <summary>
        /// 사용자 설정을 빠르게 검색하기 위한 색인
        /// </summary>
        protected Dictionary<string, LocalClientSetting> _dicUserSettingIndex = new Dictionary<string, LocalClientSetting>();
        /// <summary>
        /// 응용프로그램 설정
        /// </summary>
        protected SortedBindingList<LocalClientSetting> _appSettings = new SortedBindingList<LocalClientSetting>();
        /// <summary>
        /// 응용프로그램 설정을 빠르게 검색하기 위한 색인
        /// </summary>
        protected Dictionary<string, LocalClientSetting> _dicAppSettingIndex = new Dictionary<string, LocalClientSetting>();

        #endregion Members

        #region Constructors

        /// <summary>
        /// 응용프로그램 이름과 관련객체를 이용하여 클래스를 초기화한다.
        /// </summary>
        /// <param name="appName">응용 프로그램 이름</param>
        /// <param name="relatedEntity">관련 Teldalia 객체</param>
        public LocalSettingsManager(string appName, TeldaliaBase relatedEntity)
            : base(relatedEntity)
        {
            // The app name must be set before loading, since both file paths are built from it.
            _appName = appName;

            // Subscribing here covers the initial empty lists; each load method may replace its
            // list and then re-attaches the handler to the list it ends up with.
            _userSettings.EnableChangeNotification(true);
            _userSettings.ListChanged += new ListChangedEventHandler(_settings_ListChanged);
            LoadUserSettings();
            _appSettings.EnableChangeNotification(true);
            _appSettings.ListChanged += new ListChangedEventHandler(_settings_ListChanged);
            LoadAppSettings();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// 응용 프로그램 이름
        /// </summary>
        public string AppName
        {
            get { return _appName; }
        }
        /// <summary>
        /// 사용자 설정
        /// </summary>
        public SortedBindingList<LocalClientSetting> UserSettings
        {
            get { return _userSettings; }
        }
        /// <summary>
        /// 응용프로그램 설정
        /// </summary>
        public SortedBindingList<LocalClientSetting> AppSettings
        {
            get { return _appSettings; }
        }
        /// <summary>
        /// 설정 정보를 자동으로 저장하는 여부
        /// </summary>
        public bool UseAutoSaving
        {
            get { return _autoSaving; }
            set { _autoSaving = value; }
        }
        /// <summary>
        /// 설정과 관련된 객체
        /// </summary>
        public override TeldaliaBase RelatedEntity
        {
            get
            {
                return base.RelatedEntity;
            }
            set
            {
                // Two entities with the same ID count as the same, so the user file is not
                // reloaded and unsaved user edits are kept; any other change, including null to
                // null, goes on to reload.
                if (base.RelatedEntity != null && value != null && base.RelatedEntity.ID == value.ID) return;

                // Only user settings depend on the entity, so application settings are left as
                // they are.
                base.RelatedEntity = value;

                // 관련 객체가 달라졌으므로
                LoadUserSettings();
            }
        }

        /// <summary>
        /// 사용자 설정 파일의 경로
        /// </summary>
        protected string UserSettingFilePath
        {
            // Needs a non-null RelatedEntity because its ID is part of the name; for app name
            // "Viewer" and ID 7 the file is "Viewer_User7.dat" in the user setting folder.
            get { return Path.Combine(GlobalProperties.UserSettingFolder, string.Format("{0}_User{1}.dat", _appName, RelatedEntity.ID)); }
        }
        /// <summary>
        /// 응용프로그램 설정 파일의 경로
        /// </summary>
        protected string AppSettingFilePath
        {
            // One application file per app name, such as "Viewer_App.dat", shared by every related
            // entity.
            get { return Path.Combine(GlobalProperties.UserSettingFolder, string.Format("{0}_App.dat", _appName)); }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// 설정 파일에 저장된 설정 목록을 읽어온다.
        /// </summary>
        /// <param name="settingFile">설정 파일 경로</param>
        /// <returns>설정 목록</returns>
        protected SortedBindingList<LocalClientSetting> DeserializeSettings(string settingFile)
        {
            // Returns null when the file is absent and also, after logging, when reading or XML
            // deserialization fails, so callers treat both the same.
            if (!File.Exists(settingFile)) return null;

            SortedBindingList<LocalClientSetting> settings = null;
            try
            {
                string serializedString = string.Empty;

                serializedString = File.ReadAllText(settingFile);

                if (!Teldalia.Common.Generic.Utilities.DeserializeXml<SortedBindingList<LocalClientSetting>>(serializedString, out settings))
                    throw new Exception(string.Format("Can't deserialize settings.({0})", settingFile));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            return settings;
        }

        /// <summary>
        /// Opens with FileShare.ReadWrite so the file can be read while another handle has it open
        /// for writing; disposing the StreamReader also closes the FileStream.
        /// </summary>
        protected string ReadAllText(string path)
        {
            string serializedString = string.Empty;

            FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using (StreamReader sr = new StreamReader(fs))
            {
                serializedString = sr.ReadToEnd();
            }
            return serializedString;
        }

        protected void WriteText(string path, string text)
        {
            // FileMode.Create truncates an existing file or creates a new one, so the whole
            // content is replaced by text; FileShare.Read lets others read during the write.
            FileStream fs = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            using (StreamWriter writer = new StreamWriter(fs))
            {
                writer.Write(text);
            }
        }
        /// <summary>
        /// 사용자 설정 기본값을 파일로 부터 읽어온다.
        /// </summary>
        protected void LoadUserSettings()
        {
            // With no entity or no user file, the old list is detached from the handler and the
            // list and index are replaced by empty ones, so a previous entity's settings do not
            // carry over.
            if (RelatedEntity == null || !File.Exists(UserSettingFilePath))
            {
                _userSettings.ListChanged -= new ListChangedEventHandler(_settings_ListChanged);
                _userSettings = new SortedBindingList<LocalClientSetting>();
                _dicUserSettingIndex = new Dictionary<string, LocalClientSetting>();
            }
            // Without an entity there is no user file path, so loading stops after the reset.
            if (RelatedEntity == null)
                return;

            string userFilePath = UserSettingFilePath;
            if (File.Exists(userFilePath))
            {
                try
                {
                    string serializedString = string.Empty;

                    // A read or deserialize failure is logged, and the list and index that were
                    // there before stay in place.
                    serializedString = ReadAllText(userFilePath);    

                    SortedBindingList<LocalClientSetting> settings = null;
                    if (!Teldalia.Common.Generic.Utilities.DeserializeXml<SortedBindingList<LocalClientSetting>>(serializedString, out settings))
                        throw new Exception(string.Format("Can't deserialize user settings.({0})", userFilePath));
                    _userSettings = settings;

                    // The index is rebuilt from the loaded list; with duplicate attributes the
                    // later entry in the list wins, because the indexer overwrites.
                    Dictionary<string, LocalClientSetting> dicIndex = new Dictionary<string, LocalClientSetting>();
                    foreach (LocalClientSetting s in _userSettings)
                        dicIndex[s.Attribute] = s;
                    _dicUserSettingIndex = dicIndex;
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
            _userSettings.EnableChangeNotification(true);
            // Removing before adding leaves the handler attached once, even when the list is the
            // same object that was already subscribed.
            _userSettings.ListChanged -= new ListChangedEventHandler(_settings_ListChanged);
            _userSettings.ListChanged += new ListChangedEventHandler(_settings_ListChanged);
        }
         
        /// <summary>
        /// 사용자 설정을 파일에 저장한다.
        /// </summary>
        protected void SaveUserSettings()
        {
            // User settings are saved only for a related entity, since the path needs its ID.
            if (RelatedEntity == null)
                return;

            string userFilePath = UserSettingFilePath;
            try
            {
                // Nothing is written when there is neither a file nor any setting, so no empty
                // file gets created.
                if (!File.Exists(userFilePath) && _userSettings.Count <= 0)
                    return;

                // 이미 저장된 설정 파일이 있다면
                // 파일에 기록된 설정 값에 대해
                // 현재 목록에 반영한다.
                SynchronizeSettings(userFilePath, _userSettings);

                string serializedString = string.Empty;
                // Serialization runs after the merge, so the file receives the merged list,
                // including entries that were only on disk.
                if (!Teldalia.Common.Generic.Utilities.SerializeXml<SortedBindingList<LocalClientSetting>>(_userSettings, out serializedString))
                    throw new Exception("Can't serialize user settings.");

                WriteText(userFilePath, serializedString);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// 설정 파일의 설정과 로컬 설정을 동기화한다.
        /// </summary>
        /// <param name="settingFile">설정 파일 경로</param>
        /// <param name="targetSettings">동기화 할 설정 목록</param>
        protected void SynchronizeSettings(string settingFile, SortedBindingList<LocalClientSetting> targetSettings)
        {
            // A missing or unreadable file leaves the target list untouched.
            SortedBindingList<LocalClientSetting> settings = DeserializeSettings(settingFile);
            if (settings == null) return;

            Dictionary<string, LocalClientSetting> dicIndex = new Dictionary<string,LocalClientSetting>();
            foreach (LocalClientSetting c in settings)
            {
                // Add throws on a duplicate attribute in the file; the saving method's catch logs
                // it, and that save writes nothing.
                dicIndex.Add(c.Attribute, c);
            }
            foreach (LocalClientSetting s in targetSettings)
            {
                if (dicIndex.ContainsKey(s.Attribute))
                {
                    // If the in-memory entry is at least as new as the stored one, it is kept.
                    // Example: stored "Grid.Width" at time 5 with "300" and in memory at time 3
                    // with "250" gives "300"; with in-memory time 8 it stays "250".
                    if (dicIndex[s.Attribute].LastUpdatedTime <= s.LastUpdatedTime)
                    {
                        dicIndex.Remove(s.Attribute);
                        continue;
                    }
                    // 이미 저장된 값이 최근에 업데이트된 경우
                    // 그 값을 현재 설정에 반영한다.
                    s.Value = dicIndex[s.Attribute].Value;
                    dicIndex.Remove(s.Attribute);
                }
            }
            // 변경된 설정 값에는 없지만, 미리 저장되어 있는 설정 파일에는 존재하는 경우
            // 추가 시킨다.
            Dictionary<string, LocalClientSetting> targetIndex = (targetSettings == _userSettings) ? _dicUserSettingIndex : _dicAppSettingIndex;
            // Entries left in the dictionary exist only in the file; they are appended to the list
            // and to the index, which is chosen by comparing the list reference with the user
            // list.
            foreach (LocalClientSetting s in dicIndex.Values)
            {
                targetIndex[s.Attribute] = s;
                // Each Add raises ListChanged on the list, which is handled by
                // _settings_ListChanged.
                targetSettings.Add(s);
            }
        }

        /// <summary>
        /// 응용프로그램 기본값을 파일에 저장한다.
        /// </summary>
        protected void SaveAppSettings()
        {
            // Unlike the user file, the application file is saved with or without a related
            // entity.
            string appSettingFile = AppSettingFilePath;
            try
            {
                if (!File.Exists(appSettingFile) && _appSettings.Count <= 0)
                    return;

                SynchronizeSettings(appSettingFile, _appSettings);

                string serializedString = string.Empty;
                if (!Teldalia.Common.Generic.Utilities.SerializeXml<SortedBindingList<LocalClientSetting>>(_appSettings, out serializedString))
                    throw new Exception("Can't serialize app settings.");

                if (File.Exists(appSettingFile))
                {
                    // File.Open with FileMode.Create throws UnauthorizedAccessException on a
                    // read-only file, so the read-only flag is cleared first and the other
                    // attributes are kept.
                    FileAttributes attr = File.GetAttributes(appSettingFile);
                    // 읽기 전용 속성으로 되어 있는 경우
                    if (Convert.ToBoolean(attr & FileAttributes.ReadOnly))
                        // 읽기 전용 속성 제거
                        File.SetAttributes(appSettingFile, attr & ~FileAttributes.ReadOnly);
                }


                WriteText(appSettingFile, serializedString);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        /// <summary>
        /// 응용프로그램 기본값을 파일로 부터 읽어온다.
        /// </summary>
        protected void LoadAppSettings()
        {
            string appSettingFile = AppSettingFilePath;
            // When the file is missing, the current list and index are kept, unlike
            // LoadUserSettings, which clears them; CancelChanges therefore keeps app settings
            // added in memory while no app file exists.
            if (File.Exists(appSettingFile))
            {
                try
                {
                    string serializedString = string.Empty;

                    serializedString = ReadAllText(appSettingFile);

                    SortedBindingList<LocalClientSetting> settings = null;
                    if (!Teldalia.Common.Generic.Utilities.DeserializeXml<SortedBindingList<LocalClientSetting>>(serializedString, out settings))
                        throw new Exception(string.Format("Can't deserialize app settings.({0})", appSettingFile));
                    _appSettings = settings;

                    Dictionary<string, LocalClientSetting> dicIndex = new Dictionary<string, LocalClientSetting>();
                    foreach (LocalClientSetting s in _appSettings)
                        dicIndex[s.Attribute] = s;
                    _dicAppSettingIndex = dicIndex;
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
            // As in LoadUserSettings, the handler is detached and re-attached so that it is
            // subscribed once to the current list.
            _appSettings.EnableChangeNotification(true);
            _appSettings.ListChanged -= new ListChangedEventHandler(_settings_ListChanged);
            _appSettings.ListChanged += new ListChangedEventHandler(_settings_ListChanged);
        }

        /// <summary>
        /// 설정 값을 추가한다.
        /// </summary>
        /// <param name="relatedEntity">관련 객체</param>
        /// <param name="category">항목군</param>
        /// <param name="settingName">설정 이름</param>
        /// <param name="key">관련된 키</param>
        /// <param name="valueType">값의 형식</param>
        /// <param name="value">설정 값</param>
        protected override void AddSettingValue(int category, string settingName, string key, SettingValueType valueType, string value, TeldaliaBase relatedEntity)
        {
            // Key "Grid" and name "Width" give "Grid.Width", and an empty key gives "Width"; a
            // null key is not treated as empty and gives ".Width". Category is stored but is not
            // part of the attribute.
            string attribute = (key == "" ? settingName : key + "." + settingName);

            LocalClientSetting setting = new LocalClientSetting();
            setting.Attribute = attribute;
            setting.Value = value;
            setting.ValueType = valueType;
            setting.Category = category;

            // Any non-null entity selects the user list. The index indexer overwrites, so adding
            // an existing attribute leaves two list entries, with the index pointing to the new
            // one.
            if (relatedEntity != null)
            {
                _userSettings.Add(setting);
                _dicUserSettingIndex[setting.Attribute] = setting;
            }
            else
            {
                _appSettings.Add(setting);
                _dicAppSettingIndex[setting.Attribute] = setting;
            }
        }

        /// <summary>
        /// 설정 값을 변경한다.
        /// </summary>
        /// <param name="relatedEntity">관련 객체</param>
        /// <param name="category">항목군</param>
        /// <param name="name">설정 이름</param>
        /// <param name="key">관련된 키</param>
        /// <param name="value">설정 값</param>
        protected override void UpdateSettingValue(int category, string name, string key, string value, TeldaliaBase relatedEntity)
        {
            // The setting must already exist, because GetSetting returns null for an unknown
            // attribute and the assignment then throws NullReferenceException.
            ISetting setting = GetSetting(category, name, key, relatedEntity);
            setting.Value = value;
        }

        /// <summary>
        /// 설정값을 조회한다.
        /// <param name="category">항목군</param>
        /// <param name="settingName">설정 이름</param>
        /// <param name="key">관련된 키</param>
        /// </summary>
        protected override ISetting GetSetting(int category, string settingName, string key, TeldaliaBase relatedEntity)
        {
            // Category takes no part in the lookup, so the same name and key in two categories
            // resolve to one entry.
            string attribute = GetAttributeName(settingName, key);
            if (relatedEntity != null)
            {
                if (!_dicUserSettingIndex.ContainsKey(attribute))
                    return null;

                return _dicUserSettingIndex[attribute];
            }
            else
            {
                if (!_dicAppSettingIndex.ContainsKey(attribute))
                    return null;

                return _dicAppSettingIndex[attribute];
            }
        }

        /// <summary>
        /// Must build the same attribute as AddSettingValue, or settings that were added could not
        /// be found.
        /// </summary>
        protected string GetAttributeName(string settingName, string key)
        {
            return (key == "" ? settingName : key + "." + settingName);
        }

        protected override void RemoveSetting(ISetting setting, TeldaliaBase relatedEntity)
        {
            // A null setting does nothing. A setting that is not a LocalClientSetting becomes null
            // after the cast, and the index is changed only when the cast succeeds.
            if (setting == null) return;

            LocalClientSetting local = setting as LocalClientSetting;
            if (relatedEntity != null)
            {
                _userSettings.Remove(local);
                // The index entry is removed only if it refers to this same object, so removing an
                // older duplicate leaves the newer one findable.
                if (local != null && _dicUserSettingIndex.ContainsKey(local.Attribute) && _dicUserSettingIndex[local.Attribute] == local)
                    _dicUserSettingIndex.Remove(local.Attribute);
            }
            else
            {
                _appSettings.Remove(local);
                if (local != null && _dicAppSettingIndex.ContainsKey(local.Attribute) && _dicAppSettingIndex[local.Attribute] == local)
                    _dicAppSettingIndex.Remove(local.Attribute);
            }
        }

        /// <summary>
        /// (해당 시스템 개체, 공통)사용자 설정값을 설정한다.
        /// </summary>
        /// <param name="settingName">설정 항목 이름</param>
        /// <param name="value">설정 값</param>
        public virtual void SetUserSettingValue(string settingName, string value)
        {
            // Each user setter does nothing without a related entity, since the user pair is
            // selected by a non-null entity.
            if (RelatedEntity == null) return;

            SetSettingValue(GetSetting(settingName, string.Empty, RelatedEntity), settingName, string.Empty, value, RelatedEntity);
        }
        /// <summary>
        /// (해당 시스템 개체, 특정 key)사용자 설정값을 설정한다.
        /// </summary>
        /// <param name="settingName">설정 항목 이름</param>
        /// <param name="key">키</param>
        /// <param name="value">설정 값</param>
        public virtual void SetUserSettingValue(string settingName, string key, string value)
        {
            if (RelatedEntity == null) return;

            SetSettingValue(GetSetting(settingName, key, RelatedEntity), settingName, key, value, RelatedEntity);
        }
        public virtual void SetUserSettingValue(int category, string settingName, object value)
        {
            if (RelatedEntity == null) return;

            // The object overloads get the value type and the string form from SettingConverter
            // before storing.
            SetSettingValue(GetSetting(category, settingName, string.Empty, RelatedEntity), category, settingName, string.Empty, SettingConverter.GetSettingValueType(value), SettingConverter.ConvertFrom(value), RelatedEntity);
        }
        public virtual void SetUserSettingValue(ISetting setting, string settingName, string key, string value)
        {
            if (RelatedEntity == null) return;

            // Passes SettingValueType.Undefined, since only a string value is given.
            SetSettingValue(setting, settingName, key, SettingValueType.Undefined, value, RelatedEntity);
        }

        /// <summary>
        /// (해당 시스템 개체, 공통)사용자 설정값을 조회한다.
        /// </summary>
        /// <param name="settingName">설정 항목 이름</param>
        public virtual string GetUserSettingValue(string settingName)
        {
            // Getters return an empty string without a related entity, so a missing setting and a
            // missing entity look the same to callers.
            if (RelatedEntity == null) return string.Empty;

            return GetSettingValue(settingName, string.Empty, RelatedEntity);
        }
        /// <summary>
        /// (해당 시스템 개체, 특정 key)사용자 설정값을 조회한다.
        /// </summary>
        /// <param name="settingName">설정 항목 이름</param>
        /// <param name="key">키</param>
        public virtual string GetUserSettingValue(string settingName, string key)
        {
            if (RelatedEntity == null) return string.Empty;

            // This overload passes category 0.
            return GetSettingValue(0, settingName, key, RelatedEntity);
        }
        public virtual string GetUserSettingValue(int category, string settingName)
        {
            if (RelatedEntity == null) return string.Empty;

            return GetSettingValue(category, settingName, string.Empty, RelatedEntity);
        }
        public virtual string GetUserSettingValue(int category, string settingName, string key)
        {
            if (RelatedEntity == null) return string.Empty;

            // Goes through GetSettingValueCore and returns the raw value, or an empty string when
            // no setting is found.
            ISetting setting = GetSettingValueCore(category, settingName, key, RelatedEntity);
            if (setting != null) return setting.Value;

            return string.Empty;
        }

        /// <summary>
        /// (공통)응용 프로그램 설정값을 설정한다.
        /// </summary>
        /// <param name="settingName">설정 항목 이름</param>
        /// <param name="value">설정 값</param>
        public virtual void SetAppSettingValue(string settingName, string value)
        {
            // Passing null as the entity sends every app-value call to the application list and
            // index.
            SetSettingValue(GetSetting(settingName, string.Empty, null), settingName, string.Empty, value, null);
        }
        /// <summary>
        /// (특정 key)응용 프로그램 설정값을 설정한다.
        /// </summary>
        /// <param name="settingName">설정 항목 이름</param>
        /// <param name="key">키</param>
        /// <param name="value">설정 값</param>
        public virtual void SetAppSettingValue(string settingName, string key, string value)
        {
            SetSettingValue(GetSetting(settingName, key, null), settingName, key, value, null);
        }
        public virtual void SetAppSettingValue(int category, string settingName, object value)
        {
            SetSettingValue(GetSetting(category, settingName, string.Empty, null), category, settingName, string.Empty, SettingConverter.GetSettingValueType(value), SettingConverter.ConvertFrom(value), null);
        }
        public virtual void SetAppSettingValue(int category, string settingName, string key, object value)
        {
            SetSettingValue(GetSetting(category, settingName, key, null), category, settingName, key, SettingConverter.GetSettingValueType(value), SettingConverter.ConvertFrom(value), null);
        }
        public virtual void SetAppSettingValue(ISetting setting, string settingName, string key, string value)
        {
            SetSettingValue(setting, settingName, key, SettingValueType.Undefined, value, null);
        }

        /// <summary>
        /// (공통)응용 프로그램 설정값을 조회한다.
        /// </summary>
        /// <param name="settingName">설정 항목 이름</param>
        public virtual string GetAppSettingValue(string settingName)
        {
            return GetSettingValue(settingName, string.Empty, null);
        }
        /// <summary>
        /// (특정 key)응용 프로그램 설정값을 조회한다.
        /// </summary>
        /// <param name="settingName">설정 항목 이름</param>
        /// <param name="key">키</param>
        public virtual string GetAppSettingValue(string settingName, string key)
        {
            return GetSettingValue(0, settingName, key, null);
        }
        public virtual string GetAppSettingValue(int category, string settingName)
        {
            return GetSettingValue(category, settingName, string.Empty, null);
        }
        public virtual string GetAppSettingValue(int category, string settingName, string key)
        {
            ISetting setting = GetSettingValueCore(category, settingName, key, null);
            if (setting != null) return setting.Value;

            return string.Empty;
        }

        /// <summary>
        /// Without an entity, the returned instance keeps whatever entity it already had.
        /// </summary>
        public static LocalSettingsManager GetLocalSettingsManager(string appName)
        {
            return GetLocalSettingsManager(appName, null);
        }

        public static LocalSettingsManager GetLocalSettingsManager(string appName, TeldaliaBase relatedEntity)
        {
            // The app name takes effect only on the first call; later calls with another name get
            // the existing instance and its files.
            if (_localSettingManager == null)
            {
                _localSettingManager = new LocalSettingsManager(appName, relatedEntity);
            }
            if (relatedEntity != null)
            {
                // A different ID swaps the entity through the RelatedEntity setter, which reloads
                // the user settings.
                if (_localSettingManager.RelatedEntity == null || _localSettingManager.RelatedEntity.ID != relatedEntity.ID)
                {
                    _localSettingManager.RelatedEntity = relatedEntity;
                }
            }
            return _localSettingManager;
        }

        public override void Dispose()
        {
            // Writes both files before the base class disposes.
            SaveChanges();

            base.Dispose();
        }

        /// <summary>
        /// 설정 값을 저장한다.
        /// </summary>
        public void SaveChanges()
        {
            // Each save catches and logs its own errors, so a failed user save does not stop the
            // app save.
            SaveUserSettings();
            SaveAppSettings();
        }

        public void CancelChanges()
        {
            // Reloads from disk and drops unsaved edits wherever a file backs the list.
            LoadUserSettings();
            LoadAppSettings();
        }

        public void Load()
        {
            // Same steps as CancelChanges; both files are read again.
            LoadUserSettings();
            LoadAppSettings();
        }
        #endregion Methods

        #region Events

        void _settings_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Every change in either list is reported through OnListChanged before any save.
            OnListChanged(e);

            // With auto-saving on, each list change writes both files, including the merge with
            // what is on disk.
            if (_autoSaving)
                SaveChanges();
        }

        #endregion Events
    }

}
