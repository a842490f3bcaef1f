/*
 * Maps one row of the Languages table to an object that tracks edits, has its own binary
 * serialization, and exposes the related resource texts and users. Rows arrive through
 * LoadFromDataReader or the constructors, which write the backing fields directly and raise no
 * change events. Later edits go through the property setters, which check IsEditable, record
 * per-field flags and set EntityChanged. GetObjectData writes only non-default fields plus
 * EntityChanged, and the serialization constructor reads them back loosely before clearing the
 * flags. The localized name and the two child lists are filled lazily from DataStore when read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Summary description for Language.
    /// </summary>
    [Serializable]
    [TableName("Languages")]
    public class Language : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "Language";
        /// <summary>
        /// Matches the FieldLength of 15 declared on the CultureName column; the CultureName setter
        /// does not check it.
        /// </summary>
        public const int MaxLengthCultureName = 15;

        private int _LanguageID;
        private string _CultureName = string.Empty;
        private int _LanguageNameResID;
        /// <summary>
        /// Per-column edit flags: they are set only by the property setters and cleared together by
        /// ResetChangeFlags.
        /// </summary>
        private bool _LanguageIDChanged;
        private bool _CultureNameChanged;
        private bool _LanguageNameResIDChanged;

        public Language() { CustomConstructor(); }
        /// <summary>
        /// Writes the fields directly, so no change flag, EntityChanged or PropertyChanged is
        /// raised and IsEditable is not checked; a null resource ID is stored as 0.
        /// </summary>
        public Language(int __LanguageID, string __CultureName, int? __LanguageNameResID)
        {
            CustomConstructor();
            _LanguageID = __LanguageID;
            _CultureName = __CultureName;
            _LanguageNameResID = __LanguageNameResID.GetValueOrDefault();
        }

        #region TeldaliaBase Members

        public override EntityType EntityType
        {
            get { return EntityType.Language; }
        }

        #endregion

        #region Serialization Constructor
        
        /// <summary>
        /// Entries are copied into a dictionary first so absent keys can be tested. Each field is
        /// read in its own try, so a missing entry or a failed conversion leaves the default. This
        /// matches GetObjectData, which skips zero and empty values.
        /// </summary>
        public Language(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
                values[entry.Name] = entry.Value;

            try { if (values.ContainsKey("LanguageID")) _LanguageID = (int)Convert.ChangeType(values["LanguageID"], typeof(int)); }
            catch { }

            try { if (values.ContainsKey("CultureName")) _CultureName = (string)Convert.ChangeType(values["CultureName"], typeof(string)); }
            catch { }

            try { if (values.ContainsKey("LanguageNameResID")) _LanguageNameResID = (int)Convert.ChangeType(values["LanguageNameResID"], typeof(int)); }
            catch { }

            // EntityChanged is read without a key check, so the stream must hold it; GetObjectData
            // always writes it. It is kept in a local because ResetChangeFlags below sets
            // EntityChanged to false.
            bool entityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
            RestoreCustomObjectData(values);
            // Change flags are cleared after the custom data is restored, so a freshly
            // deserialized entity starts with every field flag false; EntityChanged is then set to the stored value.
            ResetChangeFlags();
            EntityChanged = entityChanged;
        }

        /// <summary>
        /// Only non-default values are written, so a language with ID 0 and no culture name stores
        /// just EntityChanged plus whatever GetCustomObjectData adds.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_LanguageID != 0) info.AddValue("LanguageID", _LanguageID);
            if (_CultureName != String.Empty) info.AddValue("CultureName", _CultureName);
            if (_LanguageNameResID != 0) info.AddValue("LanguageNameResID", _LanguageNameResID);
            
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        #endregion

        #region LoadFromDataReader

        /// <summary>
        /// Each column is read in its own try, so a missing column or a wrong type leaves that
        /// field as it was. Change flags and EntityChanged are not touched.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // There is no DBNull test here; a null ID fails the cast, and the catch keeps the
            // previous value.
            try { _LanguageID = (int)dr["LanguageID"]; }
            catch { }

            try { _CultureName = (dr["CultureName"] == DBNull.Value) ? String.Empty : (string)dr["CultureName"]; }
            catch { }

            try { _LanguageNameResID = (dr["LanguageNameResID"] == DBNull.Value) ? 0 : (int)dr["LanguageNameResID"]; }
            catch { }

            // Runs after all three fields are set, so the hook sees the loaded values.
            CustomLoadFromReader();
        }

        #endregion

        #region ResetRelatedRefreshTimes

        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }

        #endregion

        #region ID && Clone && Resetter

        /// <summary>
        /// The setter only assigns while the current ID is 0 or negative. Once it is positive, any
        /// assignment throws, even of the same value. Unlike the LanguageID property, it sets no
        /// change flag and no EntityChanged; it calls OnIdChanged instead.
        /// </summary>
        public override int ID
        {
            get { return _LanguageID; }
            set
            {
                if (_LanguageID <= 0)
                {
                    _LanguageID = value;
                    OnIdChanged(value);
                }
                else throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Language", "attempt to change ID value");
            }
        }

        /// <summary>
        /// Hides the base Clone only to return the typed result of base.Clone.
        /// </summary>
        public new Language Clone() { return (Language)base.Clone(); }

        /// <summary>
        /// Clears this class's flags, including EntityChanged, before the custom ones.
        /// </summary>
        public override void ResetChangeFlags() { _ResetChangeFlags(); ResetCustomChangeFlags(); }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _LanguageIDChanged = false;
            _CultureNameChanged = false;
            _LanguageNameResIDChanged = false;
        }

        #endregion

        #region DataColumns

        [DataColumn(ColIndex = 0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true)]
        public int LanguageID
        {
            get { return _LanguageID; }
            set
            {
		        // The editability check comes before the equality test, so even assigning the
		        // current value throws on a non-editable item.
		        if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_LanguageID != value)
                {
                    // The old value is recorded before the field is overwritten, and only while
                    // IsTrackingFieldChanges is on.
                    if (IsTrackingFieldChanges) TrackFieldValueChange("LanguageID", _LanguageID, value);
	                EntityChanged = true;
	                _LanguageID = value;
	                _LanguageIDChanged = true;
	                OnPropertyChanged("LanguageID");
                }
            }
        }
        public bool LanguageIDChanged() { return _LanguageIDChanged; }

        [DataColumn(ColIndex = 1, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=15)]
        public string CultureName
        {
            get { return _CultureName; }
            set
            {
		        if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                // String equality here compares values, so assigning an equal string raises no
                // event and sets no flag.
                if (_CultureName != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("CultureName", _CultureName, value);
	                EntityChanged = true;
	                _CultureName = value;
	                _CultureNameChanged = true;
	                OnPropertyChanged("CultureName");
                }
            }
        }
        public bool CultureNameChanged() { return _CultureNameChanged; }

        [DataColumn(ColIndex = 2, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int LanguageNameResID
        {
            get { return _LanguageNameResID; }
            set
            {
		        if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_LanguageNameResID != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("LanguageNameResID", _LanguageNameResID, value);
	                EntityChanged = true;
	                _LanguageNameResID = value;
	                // Clears the cached localized name so the next LanguageName read looks up the
	                // text for the new resource ID.
	                _LanguageName = string.Empty;
	                _LanguageNameResIDChanged = true;
	                OnPropertyChanged("LanguageNameResID");
                }
            }
        }
        public bool LanguageNameResIDChanged() { return _LanguageNameResIDChanged; }

        #endregion

        #region ResourceField

        private string _LanguageName = string.Empty;

        [LocalizedResource()]
        public string LanguageName
        {
            get 
            {
                // The text is fetched on the first read and cached. An empty result is not cached,
                // so each read then looks it up again.
                if (_LanguageName == string.Empty)
                    _LanguageName = Utilities.GetLocalizedResourceText(DataStore, _LanguageNameResID);

                return _LanguageName;
            }
        }

        #endregion

        #region EntityList

        private DateTime _ResourceTextsUpdatedTime = DateTime.MinValue;
        [NonSerialized()]
        private SortedBindingList<ResourceText> _ResourceTexts = new SortedBindingList<ResourceText>();
        
        [ForeignKey("LanguageID", typeof(ResourceText))]
        public SortedBindingList<ResourceText> ResourceTexts
        {
            get 
            {
                DateTime utime = _ResourceTextsUpdatedTime;
                // The list is rebuilt only when a DataStore is attached, the language has a
                // positive ID, and CheckEntityChangedTime returns true. It receives the last
                // refresh time by ref and may update it.
                if (DataStore != null && _LanguageID > 0 && CheckEntityChangedTime<ResourceText>(ref utime))
                {
                    // Filters the store's full ResourceText list on this language's ID; the
                    // updated time is saved only after the new list is in place.
                    _ResourceTexts = DataStore.GetEntityList<ResourceText>().Filter(EntityField.ResourceText_LanguageID, _LanguageID);
                    _ResourceTextsUpdatedTime = utime;
                }
                return _ResourceTexts;
            }
            set
            {
                // A list set here is returned until the next read finds the refresh condition
                // true, which replaces it.
                _ResourceTexts = value;
            }
        }

        #endregion

        #region EntityList

        private DateTime _UsersUpdatedTime = DateTime.MinValue;
        [NonSerialized()]
        private SortedBindingList<User> _Users = new SortedBindingList<User>();
        
        [ForeignKey("LanguageID", typeof(User))]
        public SortedBindingList<User> Users
        {
            get 
            {
                DateTime utime = _UsersUpdatedTime;
                // Same refresh rule as ResourceTexts, applied to the store's User list and its
                // LanguageID field.
                if (DataStore != null && _LanguageID > 0 && CheckEntityChangedTime<User>(ref utime))
                {
                    _Users = DataStore.GetEntityList<User>().Filter(EntityField.User_LanguageID, _LanguageID);
                    _UsersUpdatedTime = utime;
                }
                return _Users;
            }
            set
            {
                _Users = value;
            }
        }

        #endregion

        /// <summary>
        /// Compares the three column values through their properties. Custom fields join the
        /// comparison only when includeCustomFields is true, through AreCustomFieldsEqual.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // Both sides are cast to TeldaliaBase so that the base type's null comparison is used;
            // an object of another type or null gives false.
            if ((obj as Language) != null) {
                Language other = obj as Language;
                if (this.LanguageID == other.LanguageID &&
                    this.CultureName == other.CultureName &&
                    this.LanguageNameResID == other.LanguageNameResID) {
                        if (!includeCustomFields) return true;
                        return AreCustomFieldsEqual(obj);
                }
                else return false;
            }
            else return false;
        }
    }
}
