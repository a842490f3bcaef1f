/*
 * Represents one row of the Users table as an editable, change-tracked entity, and answers
 * permission, password-expiry, Active Directory and login-address questions about that user. Field
 * values come in through the constructors, LoadFromDataReader or the deserializing constructor,
 * and go out through GetObjectData. Each column setter checks IsEditable, records the change with
 * TrackFieldValueChange when tracking is on, sets EntityChanged and a per-field flag, then raises
 * PropertyChanged. Parent objects and child lists are fetched lazily from DataStore and cached
 * with an UpdatedTime stamp that CheckEntityChangedTime compares before any reload. Permission
 * checks go through DataStore.PermissionManager, and most return a fixed answer when the store or
 * manager is absent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.DirectoryServices;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;

using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using static Teldalia.Common.Resources;
using Teldalia.Common.Interfaces;
using System.Net;

namespace Teldalia.Common.Entities
{
    #region User
    /// <summary>
    /// description for User
    /// </summary>
    [Serializable]
    [TableName("Users")]
    public class User : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode, IPrivilegeOwner, IActionRelatedEntity
    {
        #region State
        /// <summary>
        /// Fixed to EntityType.User for every instance. No field backs it, so it takes no part in
        /// serialization or in AreFieldsEqual.
        /// </summary>
        public override EntityType EntityType
        {
            get { return EntityType.User; }
        }
        
        #endregion State

        #region Data Members

        /// <summary>
        /// Used as the log source name when the Active Directory group lookup in
        /// GetActiveDirectoryGroups fails.
        /// </summary>
        public const string TypeName = "User";

		/// <summary>
		/// These limits match the FieldLength values on the DataColumn attributes below, for
		/// example UserName 30 and Password 32. The setters in this class do not check them, so a
		/// longer string is accepted here.
		/// </summary>
		public const int MaxLengthUserName = 30;
		public const int MaxLengthPassword = 32;
		public const int MaxLengthFirstName = 20;
		public const int MaxLengthLastName = 20;
		public const int MaxLengthDescription = 100;
		public const int MaxLengthEmail = 100;
		public const int MaxLengthTelephone = 30;
		public const int MaxLengthMobile = 30;

        /// <summary>
        /// Each column has a backing field and a Changed flag. Within this class the flag is set
        /// only by that column's public setter and cleared by ResetChangeFlags. Constructors,
        /// LoadFromDataReader and the ID property write the backing field directly and leave the
        /// flag alone.
        /// </summary>
        private int _UserID;
        private bool _UserIDChanged = false;
        /// <summary>
        /// String fields start as string.Empty rather than null. GetObjectData treats string.Empty
        /// as the default and leaves those fields out, and the deserializing constructor then keeps
        /// this same initializer value.
        /// </summary>
        private string _UserName = string.Empty;
        private bool _UserNameChanged = false;
        private string _Password = string.Empty;
        private bool _PasswordChanged = false;
        private string _FirstName = string.Empty;
        private bool _FirstNameChanged = false;
        private string _LastName = string.Empty;
        private bool _LastNameChanged = false;
        private string _Description = string.Empty;
        private bool _DescriptionChanged = false;
        private bool _ActiveDirectoryLogin = false;
        private bool _ActiveDirectoryLoginChanged = false;
        private int _LanguageID;
        private bool _LanguageIDChanged = false;
        /// <summary>
        /// Cached parent object for LanguageID. Because it is NonSerialized, a deserialized user
        /// holds null here until the Language getter reloads it from DataStore.
        /// </summary>
        [NonSerialized]
        private Language _Language;
        /// <summary>
        /// Stamp passed by ref to CheckEntityChangedTime. It starts at MinValue, and both the
        /// LanguageID setter and ResetRelatedRefreshTimes put it back to MinValue, so the next
        /// Language read compares against that starting point again.
        /// </summary>
        private DateTime _LanguageUpdatedTime = DateTime.MinValue;
        private string _Email = string.Empty;
        private bool _EmailChanged = false;
        private string _Telephone = string.Empty;
        private bool _TelephoneChanged = false;
        private string _Mobile = string.Empty;
        private bool _MobileChanged = false;
        private DateTime _DateTimeAdded;
        private bool _DateTimeAddedChanged = false;
        private bool _IsDeleted = false;
        private bool _IsDeletedChanged = false;
        private int _PasswordRuleID;
        private bool _PasswordRuleIDChanged = false;
        [NonSerialized]
        private PasswordRule _PasswordRule;
        private DateTime _PasswordRuleUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue here means no password change is recorded. In that case
        /// CalcPasswordExpirationDate counts from DateTimeAdded instead.
        /// </summary>
        private DateTime _PasswordChangedTime;
        private bool _PasswordChangedTimeChanged = false;
        private int _SmartPoliceID;
        private bool _SmartPoliceIDChanged = false;
        [NonSerialized]
        private SmartPolice _SmartPolice;
        private DateTime _SmartPoliceUpdatedTime = DateTime.MinValue;
        private int _CustomGroupID;
        private bool _CustomGroupIDChanged = false;
        [NonSerialized]
        private CustomGroup _CustomGroup;
        private DateTime _CustomGroupUpdatedTime = DateTime.MinValue;

//sub tables
        [NonSerialized]
        private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
        /// <summary>
        /// Child lists are NonSerialized and start as new empty lists. A deserialized or unsaved
        /// user therefore shows empty collections until its UserID is positive and the matching
        /// getter loads from DataStore. Each list has its own stamp, starting at MinValue, that
        /// works like the parent-object stamps.
        /// </summary>
        private DateTime _ActionItemsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Bookmark> _Bookmarks = new SortedBindingList<Bookmark>();
        private DateTime _BookmarksUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<DevicePermission> _DevicePermissions = new SortedBindingList<DevicePermission>();
        private DateTime _DevicePermissionsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Event> _Events = new SortedBindingList<Event>();
        private DateTime _EventsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<FailureCheck> _FailureChecks = new SortedBindingList<FailureCheck>();
        private DateTime _FailureChecksUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<GISSchedule> _GISSchedules = new SortedBindingList<GISSchedule>();
        private DateTime _GISSchedulesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Host> _Hosts = new SortedBindingList<Host>();
        private DateTime _HostsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<MacroPermission> _MacroPermissions = new SortedBindingList<MacroPermission>();
        private DateTime _MacroPermissionsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Macro> _Macros = new SortedBindingList<Macro>();
        private DateTime _MacrosUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<NetAddressFilter> _NetAddressFilters = new SortedBindingList<NetAddressFilter>();
        private DateTime _NetAddressFiltersUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<SearchVideoAnalysisSetting> _SearchVideoAnalysisSettings = new SortedBindingList<SearchVideoAnalysisSetting>();
        private DateTime _SearchVideoAnalysisSettingsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<SendGroupAssignment> _SendGroupAssignments = new SortedBindingList<SendGroupAssignment>();
        private DateTime _SendGroupAssignmentsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Sequence> _Sequences = new SortedBindingList<Sequence>();
        private DateTime _SequencesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<SharedFile> _SharedFiles = new SortedBindingList<SharedFile>();
        private DateTime _SharedFilesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<SitePermission> _SitePermissions = new SortedBindingList<SitePermission>();
        private DateTime _SitePermissionsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<SystemPermission> _SystemPermissions = new SortedBindingList<SystemPermission>();
        private DateTime _SystemPermissionsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<UserRole> _UserRoles = new SortedBindingList<UserRole>();
        private DateTime _UserRolesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<UserSetting> _UserSettings = new SortedBindingList<UserSetting>();
        private DateTime _UserSettingsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<ViewLayoutPermission> _ViewLayoutPermissions = new SortedBindingList<ViewLayoutPermission>();
        private DateTime _ViewLayoutPermissionsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<ViewLayout> _ViewLayouts = new SortedBindingList<ViewLayout>();
        private DateTime _ViewLayoutsUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Unlike the other fields, UserKind is serialized even at its default value.
        /// LoadFromDataReader maps a NULL column to UserKindEnum.Normal.
        /// </summary>
        private UserKindEnum _UserKind;
        private bool _UserKindChanged = false;

        #endregion Data Members

        #region Constructor
        /// <summary>
        /// Instantiates a new <see cref="User"/> object
        /// </summary>
        public User()
        {
            // Object initializers such as the one in CreateSystemUser use this constructor. Only
            // CustomConstructor runs here, so every field keeps its initializer value and no
            // change flag is set.
            CustomConstructor();
        }

        /// <summary>
        /// Instantiates a new <see cref="User"/> object with the given field values
        /// </summary>
        public User(
			string __UserName,
			string __Password,
			string __FirstName,
			string __LastName,
			string __Description,
			bool? __ActiveDirectoryLogin,
			int? __LanguageID,
			string __Email,
			string __Telephone,
			string __Mobile,
			int? __PasswordRuleID,
			DateTime? __PasswordChangedTime,
			int? __SmartPoliceID,
			int? __CustomGroupID,
			UserKindEnum? __UserKind)
        {
            // CustomConstructor runs first, so the assignments below overwrite anything it sets.
            // Fields are written directly instead of through the setters, so no change flag,
            // EntityChanged or PropertyChanged results. UserID, DateTimeAdded and IsDeleted are
            // not parameters and keep their initializers.
            CustomConstructor();
			
			_UserName = __UserName;
			_Password = __Password;
			_FirstName = __FirstName;
			_LastName = __LastName;
			_Description = __Description;
			// GetValueOrDefault turns a null argument into false, 0, DateTime.MinValue or the
			// enum's zero value. A null __LanguageID gives 0, so the Language getter never queries
			// DataStore. A null __PasswordChangedTime later reads as no recorded change.
			_ActiveDirectoryLogin = __ActiveDirectoryLogin.GetValueOrDefault();
			_LanguageID = __LanguageID.GetValueOrDefault();
			_Email = __Email;
			_Telephone = __Telephone;
			_Mobile = __Mobile;
			_PasswordRuleID = __PasswordRuleID.GetValueOrDefault();
			_PasswordChangedTime = __PasswordChangedTime.GetValueOrDefault();
			_SmartPoliceID = __SmartPoliceID.GetValueOrDefault();
			_CustomGroupID = __CustomGroupID.GetValueOrDefault();
			_UserKind = __UserKind.GetValueOrDefault();
		}

        /// <summary>
        /// Called by .NET Framework to deserialize an object
        /// </summary>
        public User(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary keyed by name so that each field can test for
            // its own key. GetObjectData leaves out fields that hold defaults, and an absent key
            // leaves the field at its initializer value.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                dictionary[entry.Name] = entry.Value;
            }
            // Each field has its own try block. A value that Convert.ChangeType cannot convert
            // leaves only that field at its default, and the remaining fields still load.
            try
            {
				if (dictionary.ContainsKey("UserID"))
				{
					// Example: a serialized UserID of 42 is restored as 42. If the sender's UserID
					// was 0, the key was never written and the field stays 0.
					_UserID = (int)Convert.ChangeType(dictionary["UserID"], typeof(int));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("UserName"))
				{
					_UserName = (string)Convert.ChangeType(dictionary["UserName"], typeof(string));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("Password"))
				{
					_Password = (string)Convert.ChangeType(dictionary["Password"], typeof(string));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("FirstName"))
				{
					_FirstName = (string)Convert.ChangeType(dictionary["FirstName"], typeof(string));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("LastName"))
				{
					_LastName = (string)Convert.ChangeType(dictionary["LastName"], typeof(string));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("Description"))
				{
					_Description = (string)Convert.ChangeType(dictionary["Description"], typeof(string));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("ActiveDirectoryLogin"))
				{
					// GetObjectData writes ActiveDirectoryLogin only when it is true, so a missing
					// key leaves the false initializer in place.
					_ActiveDirectoryLogin = (bool)Convert.ChangeType(dictionary["ActiveDirectoryLogin"], typeof(bool));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("LanguageID"))
				{
					_LanguageID = (int)Convert.ChangeType(dictionary["LanguageID"], typeof(int));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("Email"))
				{
					_Email = (string)Convert.ChangeType(dictionary["Email"], typeof(string));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("Telephone"))
				{
					_Telephone = (string)Convert.ChangeType(dictionary["Telephone"], typeof(string));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("Mobile"))
				{
					_Mobile = (string)Convert.ChangeType(dictionary["Mobile"], typeof(string));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("DateTimeAdded"))
				{
					// GetObjectData writes DateTimeAdded unconditionally, so any stream it
					// produced contains this key, even when the value is DateTime.MinValue.
					_DateTimeAdded = (DateTime)Convert.ChangeType(dictionary["DateTimeAdded"], typeof(DateTime));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("IsDeleted"))
				{
					_IsDeleted = (bool)Convert.ChangeType(dictionary["IsDeleted"], typeof(bool));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("PasswordRuleID"))
				{
					_PasswordRuleID = (int)Convert.ChangeType(dictionary["PasswordRuleID"], typeof(int));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("PasswordChangedTime"))
				{
					_PasswordChangedTime = (DateTime)Convert.ChangeType(dictionary["PasswordChangedTime"], typeof(DateTime));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("SmartPoliceID"))
				{
					_SmartPoliceID = (int)Convert.ChangeType(dictionary["SmartPoliceID"], typeof(int));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("CustomGroupID"))
				{
					_CustomGroupID = (int)Convert.ChangeType(dictionary["CustomGroupID"], typeof(int));
				}
            }
            catch {}
            try
            {
				if (dictionary.ContainsKey("UserKind"))
				{
					// UserKind is always written by GetObjectData, so this branch runs for every
					// stream produced by that method.
					_UserKind = (UserKindEnum)Convert.ChangeType(dictionary["UserKind"], typeof(UserKindEnum));
				}
            }
            catch {}

            //always restore last
            bool entityChanged = (bool)Convert.ChangeType(dictionary["EntityChanged"], typeof(bool));
            // RestoreCustomObjectData receives the whole dictionary, including the field keys
            // already used above, so custom keys share one name space with them. The EntityChanged
            // key was read just before without a ContainsKey check; GetObjectData always writes
            // it.
            RestoreCustomObjectData(dictionary);
            // Change flags are cleared so restored values do not count as edits; EntityChanged
            // then takes the value that was sent.
            ResetChangeFlags();
            EntityChanged = entityChanged;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Called by .NET Framework to serialize an object
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
			// Fields equal to their initializer default are left out: UserID 0, string.Empty
			// strings, false booleans and zero foreign IDs. The deserializing constructor leaves
			// absent keys at those same defaults, so values survive the round trip. A null string
			// is not equal to string.Empty and is written as null.
			if (_UserID != 0)
			{
			    info.AddValue("UserID", _UserID);
			}
			if (_UserName != string.Empty)
			{
			    info.AddValue("UserName", _UserName);
			}
			if (_Password != string.Empty)
			{
			    info.AddValue("Password", _Password);
			}
			if (_FirstName != string.Empty)
			{
			    info.AddValue("FirstName", _FirstName);
			}
			if (_LastName != string.Empty)
			{
			    info.AddValue("LastName", _LastName);
			}
			if (_Description != string.Empty)
			{
			    info.AddValue("Description", _Description);
			}
			if (_ActiveDirectoryLogin == true)
			{
			    info.AddValue("ActiveDirectoryLogin", _ActiveDirectoryLogin);
			}
			if (_LanguageID != 0)
			{
			    info.AddValue("LanguageID", _LanguageID);
			}
			if (_Email != string.Empty)
			{
			    info.AddValue("Email", _Email);
			}
			if (_Telephone != string.Empty)
			{
			    info.AddValue("Telephone", _Telephone);
			}
			if (_Mobile != string.Empty)
			{
			    info.AddValue("Mobile", _Mobile);
			}
                // DateTimeAdded and PasswordChangedTime are written unconditionally, including
                // DateTime.MinValue, which this class uses for an unset time.
                info.AddValue("DateTimeAdded", _DateTimeAdded);
			if (_IsDeleted == true)
			{
			    info.AddValue("IsDeleted", _IsDeleted);
			}
			if (_PasswordRuleID != 0)
			{
			    info.AddValue("PasswordRuleID", _PasswordRuleID);
			}
                info.AddValue("PasswordChangedTime", _PasswordChangedTime);
			if (_SmartPoliceID != 0)
			{
			    info.AddValue("SmartPoliceID", _SmartPoliceID);
			}
			if (_CustomGroupID != 0)
			{
			    info.AddValue("CustomGroupID", _CustomGroupID);
			}
            // UserKind is written even when it holds the enum's default value.
            info.AddValue("UserKind", _UserKind);

            // EntityChanged must always be present because the deserializing constructor reads it
            // without checking for the key. GetCustomObjectData receives the same info after all
            // the field keys are in place.
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }
 
        /// <summary>
        /// This method is called to populate an object with the data from an database datareader
        /// </summary>
        /// <param name="dr">an initialized IDataReader that is ready to have the Read() method called</param>        
        public override void LoadFromDataReader(IDataReader dr)
        {
            // Each column is read in its own try block. A missing column or a failed cast leaves
            // that field with the value it already held, and the other columns still load. UserID
            // and UserName are cast directly, so a DBNull there fails the cast and leaves the
            // field unchanged. The other nullable columns map DBNull to string.Empty, 0 or false.
            try { _UserID = (int)dr["UserID"]; } catch { }
            try { _UserName = (string)dr["UserName"]; } catch { }
            try { _Password = dr["Password"] == DBNull.Value ? String.Empty : (string)dr["Password"]; } catch { }
            try { _FirstName = dr["FirstName"] == DBNull.Value ? String.Empty : (string)dr["FirstName"]; } catch { }
            try { _LastName = dr["LastName"] == DBNull.Value ? String.Empty : (string)dr["LastName"]; } catch { }
            try { _Description = dr["Description"] == DBNull.Value ? String.Empty : (string)dr["Description"]; } catch { }
            // Bit columns go through Convert.ToBoolean, so a bool true or a nonzero number both
            // read as true, and DBNull reads as false.
            try { _ActiveDirectoryLogin = dr["ActiveDirectoryLogin"] != DBNull.Value && Convert.ToBoolean(dr["ActiveDirectoryLogin"]); } catch { }
            try { _LanguageID = dr["LanguageID"] == DBNull.Value ? 0 : (int)dr["LanguageID"]; } catch { }
            try { _Email = dr["Email"] == DBNull.Value ? String.Empty : (string)dr["Email"]; } catch { }
            try { _Telephone = dr["Telephone"] == DBNull.Value ? String.Empty : (string)dr["Telephone"]; } catch { }
            try { _Mobile = dr["Mobile"] == DBNull.Value ? String.Empty : (string)dr["Mobile"]; } catch { }
            // DBNull and SqlDateTime.MinValue, the smallest value a SQL Server datetime can hold,
            // both become DateTime.MinValue. CalcPasswordExpirationDate and GetObjectData then see
            // one marker for an unset time.
            try { _DateTimeAdded = dr["DateTimeAdded"] == DBNull.Value ? DateTime.MinValue : SqlDateTime.MinValue.Value == (DateTime)dr["DateTimeAdded"] ? DateTime.MinValue : (DateTime)dr["DateTimeAdded"]; } catch { }
            try { _IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]); } catch { }
            try { _PasswordRuleID = dr["PasswordRuleID"] == DBNull.Value ? 0 : (int)dr["PasswordRuleID"]; } catch { }
            try { _PasswordChangedTime = dr["PasswordChangedTime"] == DBNull.Value ? DateTime.MinValue : SqlDateTime.MinValue.Value == (DateTime)dr["PasswordChangedTime"] ? DateTime.MinValue : (DateTime)dr["PasswordChangedTime"]; } catch { }
            try { _SmartPoliceID = dr["SmartPoliceID"] == DBNull.Value ? 0 : (int)dr["SmartPoliceID"]; } catch { }
            try { _CustomGroupID = dr["CustomGroupID"] == DBNull.Value ? 0 : (int)dr["CustomGroupID"]; } catch { }
            // A NULL UserKind becomes UserKindEnum.Normal. Any other value is unboxed straight
            // from the column into the enum.
            try { _UserKind = dr["UserKind"] == DBNull.Value ? UserKindEnum.Normal : (UserKindEnum)dr["UserKind"]; } catch { }

            // CustomLoadFromReader runs after every column, so it sees the loaded values. Change
            // flags are not reset in this method.
            CustomLoadFromReader();
        }

        /// <summary>
        /// Only the four parent-object stamps are reset; the child-list stamps keep their values.
        /// After this call, the next read of Language, PasswordRule, SmartPolice or CustomGroup
        /// passes DateTime.MinValue to CheckEntityChangedTime.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _LanguageUpdatedTime = DateTime.MinValue;
            _PasswordRuleUpdatedTime = DateTime.MinValue;
            _SmartPoliceUpdatedTime = DateTime.MinValue;
            _CustomGroupUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

		/// <summary>
		/// ID can be assigned only while the current value is 0 or negative, so a new entity
		/// receives its identity once. Example: a new user at 0 set to 42 stores 42 and calls
		/// OnIdChanged(42); a second assignment of 43 throws InvalidRequestException. Unlike the
		/// UserID setter, this path skips IsEditable, change tracking and PropertyChanged.
		/// </summary>
		public override int ID
		{
			get { return _UserID; }
			set 
			{
			    if (_UserID <= 0)
				    {_UserID = value; OnIdChanged(value);}
			    else
				    {throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "User", "attempt to change ID value");}
			}
		}

        /// <summary>
        /// Creates a copy of this instance of the <see cref="User"/> object.
        /// </summary>
        /// <returns>A new <see cref="User"/> object.</returns>
        new public User Clone()
        {
            // Declared with new, so this typed Clone is used only through a User reference. A call
            // through a base-class reference goes straight to base.Clone, whose result this method
            // merely casts.
            return (User) base.Clone();
        }

        /// <summary>
        /// The class's own flags are cleared first, and then ResetCustomChangeFlags runs. The
        /// deserializing constructor relies on this method to clear flags after restoring values.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();

            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with every per-field flag, so after a reset the
            // entity reports no pending edits at all.
            EntityChanged = false;
            _UserIDChanged = false;
            _UserNameChanged = false;
            _PasswordChanged = false;
            _FirstNameChanged = false;
            _LastNameChanged = false;
            _DescriptionChanged = false;
            _ActiveDirectoryLoginChanged = false;
            _LanguageIDChanged = false;
            _EmailChanged = false;
            _TelephoneChanged = false;
            _MobileChanged = false;
            _DateTimeAddedChanged = false;
            _IsDeletedChanged = false;
            _PasswordRuleIDChanged = false;
            _PasswordChangedTimeChanged = false;
            _SmartPoliceIDChanged = false;
            _CustomGroupIDChanged = false;
            _UserKindChanged = false;
        }

        #endregion Methods

        #region Properties

        #region UserID

        /// <summary>
        /// Gets or sets the value of the UserID property
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int UserID
        {
            get { return _UserID; }
            set 
            {
                // Every column setter begins with this check. A non-editable item throws before
                // any field, flag or tracking entry is touched.
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // Assigning the current value does nothing: no tracking entry, no change flag and
                // no PropertyChanged event.
                if (_UserID != value) 
                {
                    // The old value is passed before the field is overwritten, so
                    // TrackFieldValueChange receives both the old and the new value.
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("UserID", _UserID, value);
                    }

                    // EntityChanged, the field and its flag are all set before OnPropertyChanged.
                    // Handlers that read the property or the flag therefore see the new state.
                    EntityChanged = true;
                    _UserID = value;
                    _UserIDChanged = true;

                    OnPropertyChanged("UserID");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool UserIDChanged()
        {
            // Reports whether the UserID setter changed the value since the last ResetChangeFlags.
            // An assignment through ID does not set this flag.
            return _UserIDChanged;
        }
        #endregion UserID

        #region UserName

        /// <summary>
        /// Gets or sets the value of the UserName property
        /// </summary>
        [NodeColumn("User Name")]
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 30)]
        [DefaultSortProperty]
        public string UserName
        {
            get { return _UserName; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // The comparison handles a null current value: null to null is no change, while
                // any non-null value counts as a change. String.Equals is ordinal and
                // case-sensitive, so "admin" to "Admin" is an edit, and so is "x" to null.
                if (((_UserName == null) ? (value != null)  : !_UserName.Equals(value))) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("UserName", _UserName, value);
                    }

                    EntityChanged = true;
                    _UserName = value;
                    _UserNameChanged = true;

                    OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool UserNameChanged()
        {
            return _UserNameChanged;
        }

        #endregion UserName

        #region Password

        /// <summary>
        /// Gets or sets the value of the Password property
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 32)]
        public string Password
        {
            get { return _Password; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // Same null-aware comparison as UserName. The column is a nullable VarChar of
                // length 32, which matches MaxLengthPassword.
                if (((_Password == null) ? (value != null)  : !_Password.Equals(value))) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Password", _Password, value);
                    }

                    EntityChanged = true;
                    _Password = value;
                    // IsChangedPassword reports this flag, so it stays true until the next
                    // ResetChangeFlags.
                    _PasswordChanged = true;

                    OnPropertyChanged("Password");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool PasswordChanged()
        {
            return _PasswordChanged;
        }

        #endregion Password

        #region FirstName

        /// <summary>
        /// Gets or sets the value of the FirstName property
        /// </summary>
        [NodeColumn("First Name")]
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 20)]
        public string FirstName
        {
            get { return _FirstName; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // FirstName and LastName feed FullName and ToString. A change here alters that
                // derived text, but only the FirstName property-change event is raised.
                if (((_FirstName == null) ? (value != null)  : !_FirstName.Equals(value))) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("FirstName", _FirstName, value);
                    }

                    EntityChanged = true;
                    _FirstName = value;
                    _FirstNameChanged = true;

                    OnPropertyChanged("FirstName");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool FirstNameChanged()
        {
            return _FirstNameChanged;
        }

        #endregion FirstName

        #region LastName

        /// <summary>
        /// Gets or sets the value of the LastName property
        /// </summary>
        [NodeColumn("Last Name")]
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 20)]
        public string LastName
        {
            get { return _LastName; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // FullName puts LastName first, so this value leads the displayed name whenever it
                // is non-empty.
                if (((_LastName == null) ? (value != null)  : !_LastName.Equals(value))) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LastName", _LastName, value);
                    }

                    EntityChanged = true;
                    _LastName = value;
                    _LastNameChanged = true;

                    OnPropertyChanged("LastName");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool LastNameChanged()
        {
            return _LastNameChanged;
        }

        #endregion LastName

        #region Description

        /// <summary>
        /// Gets or sets the value of the Description property
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public string Description
        {
            get { return _Description; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (((_Description == null) ? (value != null)  : !_Description.Equals(value))) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Description", _Description, value);
                    }

                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;

                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool DescriptionChanged()
        {
            return _DescriptionChanged;
        }

        #endregion Description

        #region ActiveDirectoryLogin

        /// <summary>
        /// Gets or sets the value of the ActiveDirectoryLogin property
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Bit, AllowNull = true)]
        public bool ActiveDirectoryLogin
        {
            get { return _ActiveDirectoryLogin; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // A plain value comparison. LoadActiveDirectory does its directory lookup only
                // while this flag is true.
                if (_ActiveDirectoryLogin != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ActiveDirectoryLogin", _ActiveDirectoryLogin, value);
                    }

                    EntityChanged = true;
                    _ActiveDirectoryLogin = value;
                    _ActiveDirectoryLoginChanged = true;

                    OnPropertyChanged("ActiveDirectoryLogin");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool ActiveDirectoryLoginChanged()
        {
            return _ActiveDirectoryLoginChanged;
        }

        #endregion ActiveDirectoryLogin

        #region LanguageID

        /// <summary>
        /// Gets or sets the value of the LanguageID property
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Language), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int LanguageID
        {
            get { return _LanguageID; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_LanguageID != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LanguageID", _LanguageID, value);
                    }

                    EntityChanged = true;
                    _LanguageID = value;
                    _LanguageIDChanged = true;
                    // Resetting the stamp makes the next Language read compare from
                    // DateTime.MinValue instead of reusing the time that belonged to the old ID.
                    _LanguageUpdatedTime = DateTime.MinValue;
                    // With ID 0 the Language getter never queries DataStore, so the old object is
                    // dropped here. For a non-zero ID the old object stays cached until the next
                    // getter reload replaces it.
                    if (value == 0) {_Language = null;}

                    OnPropertyChanged("LanguageID");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool LanguageIDChanged()
        {
            return _LanguageIDChanged;
        }


        /// <summary>
        /// Gets the parent Language object (if any) for the LanguageID property
        /// </summary>
        [ForeignKey("LanguageID", typeof(Language))]
        public Language Language
        {
            get 
            {
                DateTime lastEntityUpdateTime = _LanguageUpdatedTime;
                // A reload happens only when a store is attached, the ID is positive and
                // CheckEntityChangedTime returns true. Otherwise the cached object, which may be
                // null, is returned. The stamp is copied to a local so the field is updated only
                // after a reload.
                if (DataStore != null && _LanguageID > 0 
                    && CheckEntityChangedTime<Language>(ref lastEntityUpdateTime))
                {
                    _Language = DataStore.FindEntityByID<Language>(_LanguageID);
                    // The value CheckEntityChangedTime left in the local becomes the new stamp, so
                    // the next read compares against it.
                    _LanguageUpdatedTime = lastEntityUpdateTime;
                }
                return _Language; 
            }
            // Setting the object also sets the ID through the checked setter, so this throws on a
            // non-editable item before _Language is replaced.
            set { LanguageID = value == null ? 0 : value.ID; _Language = value; }
        }
        #endregion LanguageID

        #region Email

        /// <summary>
        /// Gets or sets the value of the Email property
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public string Email
        {
            get { return _Email; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (((_Email == null) ? (value != null)  : !_Email.Equals(value))) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Email", _Email, value);
                    }

                    EntityChanged = true;
                    _Email = value;
                    _EmailChanged = true;

                    OnPropertyChanged("Email");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool EmailChanged()
        {
            return _EmailChanged;
        }

        #endregion Email

        #region Telephone

        /// <summary>
        /// Gets or sets the value of the Telephone property
        /// </summary>
        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 30)]
        public string Telephone
        {
            get { return _Telephone; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (((_Telephone == null) ? (value != null)  : !_Telephone.Equals(value))) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Telephone", _Telephone, value);
                    }

                    EntityChanged = true;
                    _Telephone = value;
                    _TelephoneChanged = true;

                    OnPropertyChanged("Telephone");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool TelephoneChanged()
        {
            return _TelephoneChanged;
        }

        #endregion Telephone

        #region Mobile

        /// <summary>
        /// Gets or sets the value of the Mobile property
        /// </summary>
        [DataColumn(ColIndex = 10, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 30)]
        public string Mobile
        {
            get { return _Mobile; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (((_Mobile == null) ? (value != null)  : !_Mobile.Equals(value))) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Mobile", _Mobile, value);
                    }

                    EntityChanged = true;
                    _Mobile = value;
                    _MobileChanged = true;

                    OnPropertyChanged("Mobile");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool MobileChanged()
        {
            return _MobileChanged;
        }

        #endregion Mobile

        #region DateTimeAdded

        /// <summary>
        /// Gets or sets the value of the DateTimeAdded property
        /// </summary>
        [DataColumn(ColIndex = 11, SqlDataType = SqlDbType.DateTime, AllowNull = false, IsReadOnly = true)]
        public DateTime DateTimeAdded
        {
            // The column attribute marks DateTimeAdded IsReadOnly, but this setter applies the
            // same IsEditable check as the other columns and still accepts writes.
            get { return _DateTimeAdded; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_DateTimeAdded != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value);
                    }

                    EntityChanged = true;
                    _DateTimeAdded = value;
                    _DateTimeAddedChanged = true;

                    OnPropertyChanged("DateTimeAdded");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool DateTimeAddedChanged()
        {
            return _DateTimeAddedChanged;
        }

        #endregion DateTimeAdded

        #region IsDeleted

        /// <summary>
        /// Gets or sets the value of the IsDeleted property
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(typeof(bool), "false")]
        [DataColumn(ColIndex = 12, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool IsDeleted
        {
            // GetObjectData writes IsDeleted only when it is true, and LoadFromDataReader reads a
            // NULL column as false.
            get { return _IsDeleted; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_IsDeleted != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    }

                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;

                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool IsDeletedChanged()
        {
            return _IsDeletedChanged;
        }

        #endregion IsDeleted

        #region PasswordRuleID

        /// <summary>
        /// Gets or sets the value of the PasswordRuleID property
        /// </summary>
        [DataColumn(ColIndex = 13, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(PasswordRule), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int PasswordRuleID
        {
            get { return _PasswordRuleID; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_PasswordRuleID != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("PasswordRuleID", _PasswordRuleID, value);
                    }

                    EntityChanged = true;
                    _PasswordRuleID = value;
                    _PasswordRuleIDChanged = true;
                    // Same cache invalidation as LanguageID. PasswordExpirationDate and
                    // FindExpirationRuleForMessge read PasswordRule, so after a new ID they use
                    // whatever rule the next getter call fetches.
                    _PasswordRuleUpdatedTime = DateTime.MinValue;
                    if (value == 0) {_PasswordRule = null;}

                    OnPropertyChanged("PasswordRuleID");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool PasswordRuleIDChanged()
        {
            return _PasswordRuleIDChanged;
        }


        /// <summary>
        /// Gets the parent PasswordRule object (if any) for the PasswordRuleID property
        /// </summary>
        [ForeignKey("PasswordRuleID", typeof(PasswordRule))]
        public PasswordRule PasswordRule
        {
            get 
            {
                DateTime lastEntityUpdateTime = _PasswordRuleUpdatedTime;
                // Same lazy reload as Language. A rule ID of 0 leaves PasswordRule null, which
                // makes PasswordExpirationDate fall back to the role rules.
                if (DataStore != null && _PasswordRuleID > 0 
                    && CheckEntityChangedTime<PasswordRule>(ref lastEntityUpdateTime))
                {
                    _PasswordRule = DataStore.FindEntityByID<PasswordRule>(_PasswordRuleID);
                    _PasswordRuleUpdatedTime = lastEntityUpdateTime;
                }
                return _PasswordRule; 
            }
            // Assigning a rule goes through PasswordRuleID, so assigning null clears both the ID
            // and the cached object.
            set { PasswordRuleID = value == null ? 0 : value.ID; _PasswordRule = value; }
        }
        #endregion PasswordRuleID

        #region PasswordChangedTime

        /// <summary>
        /// Gets or sets the value of the PasswordChangedTime property
        /// </summary>
        [DataColumn(ColIndex = 14, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public DateTime PasswordChangedTime
        {
            get { return _PasswordChangedTime; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // The Password setter does not touch this time, so the password and its change
                // time are updated independently.
                if (_PasswordChangedTime != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("PasswordChangedTime", _PasswordChangedTime, value);
                    }

                    EntityChanged = true;
                    _PasswordChangedTime = value;
                    _PasswordChangedTimeChanged = true;

                    OnPropertyChanged("PasswordChangedTime");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool PasswordChangedTimeChanged()
        {
            return _PasswordChangedTimeChanged;
        }

        #endregion PasswordChangedTime

        #region SmartPoliceID

        /// <summary>
        /// Gets or sets the value of the SmartPoliceID property
        /// </summary>
        [DataColumn(ColIndex = 15, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(SmartPolice), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int SmartPoliceID
        {
            get { return _SmartPoliceID; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_SmartPoliceID != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SmartPoliceID", _SmartPoliceID, value);
                    }

                    EntityChanged = true;
                    _SmartPoliceID = value;
                    _SmartPoliceIDChanged = true;
                    // Same pattern as LanguageID. The column attribute uses NoAction on delete
                    // here, whereas LanguageID and PasswordRuleID use SetNull.
                    _SmartPoliceUpdatedTime = DateTime.MinValue;
                    if (value == 0) {_SmartPolice = null;}

                    OnPropertyChanged("SmartPoliceID");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool SmartPoliceIDChanged()
        {
            return _SmartPoliceIDChanged;
        }


        /// <summary>
        /// Gets the parent SmartPolice object (if any) for the SmartPoliceID property
        /// </summary>
        [ForeignKey("SmartPoliceID", typeof(SmartPolice))]
        public SmartPolice SmartPolice
        {
            get 
            {
                DateTime lastEntityUpdateTime = _SmartPoliceUpdatedTime;
                // Same lazy reload as the other parent properties, keyed on SmartPoliceID.
                if (DataStore != null && _SmartPoliceID > 0 
                    && CheckEntityChangedTime<SmartPolice>(ref lastEntityUpdateTime))
                {
                    _SmartPolice = DataStore.FindEntityByID<SmartPolice>(_SmartPoliceID);
                    _SmartPoliceUpdatedTime = lastEntityUpdateTime;
                }
                return _SmartPolice; 
            }
            set { SmartPoliceID = value == null ? 0 : value.ID; _SmartPolice = value; }
        }
        #endregion SmartPoliceID

        #region CustomGroupID

        /// <summary>
        /// Gets or sets the value of the CustomGroupID property
        /// </summary>
        [DataColumn(ColIndex = 16, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(CustomGroup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int CustomGroupID
        {
            get { return _CustomGroupID; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_CustomGroupID != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("CustomGroupID", _CustomGroupID, value);
                    }

                    EntityChanged = true;
                    _CustomGroupID = value;
                    _CustomGroupIDChanged = true;
                    // Same invalidation as the other foreign keys; a 0 ID drops the cached
                    // CustomGroup because the getter will no longer look one up.
                    _CustomGroupUpdatedTime = DateTime.MinValue;
                    if (value == 0) {_CustomGroup = null;}

                    OnPropertyChanged("CustomGroupID");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool CustomGroupIDChanged()
        {
            return _CustomGroupIDChanged;
        }


        /// <summary>
        /// Gets the parent CustomGroup object (if any) for the CustomGroupID property
        /// </summary>
        [ForeignKey("CustomGroupID", typeof(CustomGroup))]
        public CustomGroup CustomGroup
        {
            get 
            {
                DateTime lastEntityUpdateTime = _CustomGroupUpdatedTime;
                // Same lazy reload, keyed on CustomGroupID and the CustomGroup stamp.
                if (DataStore != null && _CustomGroupID > 0 
                    && CheckEntityChangedTime<CustomGroup>(ref lastEntityUpdateTime))
                {
                    _CustomGroup = DataStore.FindEntityByID<CustomGroup>(_CustomGroupID);
                    _CustomGroupUpdatedTime = lastEntityUpdateTime;
                }
                return _CustomGroup; 
            }
            set { CustomGroupID = value == null ? 0 : value.ID; _CustomGroup = value; }
        }
        #endregion CustomGroupID

        #region UserKind

        /// <summary>
        /// Gets or sets the value of the UserKind property
        /// </summary>
        [DataColumn(ColIndex = 17, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public UserKindEnum UserKind
        {
            get { return _UserKind; }
            set 
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // UserKind is a value comparison on the enum. Unlike the string setters, it has no
                // null case to handle.
                if (_UserKind != value) 
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("UserKind", _UserKind, value);
                    }

                    EntityChanged = true;
                    _UserKind = value;
                    _UserKindChanged = true;

                    OnPropertyChanged("UserKind");
                }
            }
        }

        /// <summary>
        /// returns true if the property has been changed
        /// </summary>
        public bool UserKindChanged()
        {
            return _UserKindChanged;
        }

        #endregion UserKind
        
        #region Child Objects


        /// <summary>
        /// Child collections are rebuilt from DataStore.GetEntityList and filtered on the child's
        /// UserID field. A user with ID 0 or less, or one without a store, gets the cached list,
        /// which starts out empty.
        /// </summary>
        [ForeignKey("UserID", typeof(ActionItem))]
        public SortedBindingList<ActionItem> ActionItems
        {
            get
            {
                DateTime lastEntityUpdateTime = _ActionItemsUpdatedTime;
                // With an ID of 0 no filter runs, so an unsaved user never collects rows whose
                // UserID column happens to be 0.
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<ActionItem>(ref lastEntityUpdateTime))
                {
                    // The Filter result replaces the cached reference, so a list obtained from an
                    // earlier read is not the one returned after a reload.
                    _ActionItems = DataStore.GetEntityList<ActionItem>().Filter(EntityField.ActionItem_UserID, _UserID);
                    _ActionItemsUpdatedTime = lastEntityUpdateTime;
                }
                return _ActionItems;
            }
            // The setter replaces the cache but leaves the stamp. A later getter call may
            // overwrite the assigned list whenever CheckEntityChangedTime returns true.
            set { _ActionItems = value; }
        }


        [ForeignKey("UserID", typeof(Bookmark))]
        public SortedBindingList<Bookmark> Bookmarks
        {
            get
            {
                DateTime lastEntityUpdateTime = _BookmarksUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<Bookmark>(ref lastEntityUpdateTime))
                {
                    _Bookmarks = DataStore.GetEntityList<Bookmark>().Filter(EntityField.Bookmark_UserID, _UserID);
                    _BookmarksUpdatedTime = lastEntityUpdateTime;
                }
                return _Bookmarks;
            }
            set { _Bookmarks = value; }
        }


        [ForeignKey("UserID", typeof(DevicePermission))]
        public SortedBindingList<DevicePermission> DevicePermissions
        {
            get
            {
                DateTime lastEntityUpdateTime = _DevicePermissionsUpdatedTime;
                // HasDevicePermission does not read this list; device checks go to
                // PermissionManager. This property only exposes the stored rows.
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<DevicePermission>(ref lastEntityUpdateTime))
                {
                    _DevicePermissions = DataStore.GetEntityList<DevicePermission>().Filter(EntityField.DevicePermission_UserID, _UserID);
                    _DevicePermissionsUpdatedTime = lastEntityUpdateTime;
                }
                return _DevicePermissions;
            }
            set { _DevicePermissions = value; }
        }


        [ForeignKey("UserID", typeof(Event))]
        public SortedBindingList<Event> Events
        {
            get
            {
                DateTime lastEntityUpdateTime = _EventsUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<Event>(ref lastEntityUpdateTime))
                {
                    _Events = DataStore.GetEntityList<Event>().Filter(EntityField.Event_UserID, _UserID);
                    _EventsUpdatedTime = lastEntityUpdateTime;
                }
                return _Events;
            }
            set { _Events = value; }
        }


        [ForeignKey("UserID", typeof(FailureCheck))]
        public SortedBindingList<FailureCheck> FailureChecks
        {
            get
            {
                DateTime lastEntityUpdateTime = _FailureChecksUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<FailureCheck>(ref lastEntityUpdateTime))
                {
                    _FailureChecks = DataStore.GetEntityList<FailureCheck>().Filter(EntityField.FailureCheck_UserID, _UserID);
                    _FailureChecksUpdatedTime = lastEntityUpdateTime;
                }
                return _FailureChecks;
            }
            set { _FailureChecks = value; }
        }


        [ForeignKey("UserID", typeof(GISSchedule))]
        public SortedBindingList<GISSchedule> GISSchedules
        {
            get
            {
                DateTime lastEntityUpdateTime = _GISSchedulesUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<GISSchedule>(ref lastEntityUpdateTime))
                {
                    _GISSchedules = DataStore.GetEntityList<GISSchedule>().Filter(EntityField.GISSchedule_UserID, _UserID);
                    _GISSchedulesUpdatedTime = lastEntityUpdateTime;
                }
                return _GISSchedules;
            }
            set { _GISSchedules = value; }
        }


        [ForeignKey("UserID", typeof(Host))]
        public SortedBindingList<Host> Hosts
        {
            get
            {
                DateTime lastEntityUpdateTime = _HostsUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<Host>(ref lastEntityUpdateTime))
                {
                    _Hosts = DataStore.GetEntityList<Host>().Filter(EntityField.Host_UserID, _UserID);
                    _HostsUpdatedTime = lastEntityUpdateTime;
                }
                return _Hosts;
            }
            set { _Hosts = value; }
        }


        [ForeignKey("UserID", typeof(MacroPermission))]
        public SortedBindingList<MacroPermission> MacroPermissions
        {
            get
            {
                DateTime lastEntityUpdateTime = _MacroPermissionsUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<MacroPermission>(ref lastEntityUpdateTime))
                {
                    _MacroPermissions = DataStore.GetEntityList<MacroPermission>().Filter(EntityField.MacroPermission_UserID, _UserID);
                    _MacroPermissionsUpdatedTime = lastEntityUpdateTime;
                }
                return _MacroPermissions;
            }
            set { _MacroPermissions = value; }
        }


        [ForeignKey("UserID", typeof(Macro))]
        public SortedBindingList<Macro> Macros
        {
            get
            {
                DateTime lastEntityUpdateTime = _MacrosUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<Macro>(ref lastEntityUpdateTime))
                {
                    _Macros = DataStore.GetEntityList<Macro>().Filter(EntityField.Macro_UserID, _UserID);
                    _MacrosUpdatedTime = lastEntityUpdateTime;
                }
                return _Macros;
            }
            set { _Macros = value; }
        }


        /// <summary>
        /// IsNetAddressFilterAllowed reads this property on each call, so a reload here changes the
        /// next login-address decision.
        /// </summary>
        [ForeignKey("UserID", typeof(NetAddressFilter))]
        public SortedBindingList<NetAddressFilter> NetAddressFilters
        {
            get
            {
                DateTime lastEntityUpdateTime = _NetAddressFiltersUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<NetAddressFilter>(ref lastEntityUpdateTime))
                {
                    _NetAddressFilters = DataStore.GetEntityList<NetAddressFilter>().Filter(EntityField.NetAddressFilter_UserID, _UserID);
                    _NetAddressFiltersUpdatedTime = lastEntityUpdateTime;
                }
                return _NetAddressFilters;
            }
            set { _NetAddressFilters = value; }
        }


        [ForeignKey("UserID", typeof(SearchVideoAnalysisSetting))]
        public SortedBindingList<SearchVideoAnalysisSetting> SearchVideoAnalysisSettings
        {
            get
            {
                DateTime lastEntityUpdateTime = _SearchVideoAnalysisSettingsUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<SearchVideoAnalysisSetting>(ref lastEntityUpdateTime))
                {
                    _SearchVideoAnalysisSettings = DataStore.GetEntityList<SearchVideoAnalysisSetting>().Filter(EntityField.SearchVideoAnalysisSetting_UserID, _UserID);
                    _SearchVideoAnalysisSettingsUpdatedTime = lastEntityUpdateTime;
                }
                return _SearchVideoAnalysisSettings;
            }
            set { _SearchVideoAnalysisSettings = value; }
        }


        [ForeignKey("UserID", typeof(SendGroupAssignment))]
        public SortedBindingList<SendGroupAssignment> SendGroupAssignments
        {
            get
            {
                DateTime lastEntityUpdateTime = _SendGroupAssignmentsUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<SendGroupAssignment>(ref lastEntityUpdateTime))
                {
                    _SendGroupAssignments = DataStore.GetEntityList<SendGroupAssignment>().Filter(EntityField.SendGroupAssignment_UserID, _UserID);
                    _SendGroupAssignmentsUpdatedTime = lastEntityUpdateTime;
                }
                return _SendGroupAssignments;
            }
            set { _SendGroupAssignments = value; }
        }


        [ForeignKey("UserID", typeof(Sequence))]
        public SortedBindingList<Sequence> Sequences
        {
            get
            {
                DateTime lastEntityUpdateTime = _SequencesUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<Sequence>(ref lastEntityUpdateTime))
                {
                    _Sequences = DataStore.GetEntityList<Sequence>().Filter(EntityField.Sequence_UserID, _UserID);
                    _SequencesUpdatedTime = lastEntityUpdateTime;
                }
                return _Sequences;
            }
            set { _Sequences = value; }
        }


        [ForeignKey("UserID", typeof(SharedFile))]
        public SortedBindingList<SharedFile> SharedFiles
        {
            get
            {
                DateTime lastEntityUpdateTime = _SharedFilesUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<SharedFile>(ref lastEntityUpdateTime))
                {
                    _SharedFiles = DataStore.GetEntityList<SharedFile>().Filter(EntityField.SharedFile_UserID, _UserID);
                    _SharedFilesUpdatedTime = lastEntityUpdateTime;
                }
                return _SharedFiles;
            }
            set { _SharedFiles = value; }
        }


        [ForeignKey("UserID", typeof(SitePermission))]
        public SortedBindingList<SitePermission> SitePermissions
        {
            get
            {
                DateTime lastEntityUpdateTime = _SitePermissionsUpdatedTime;
                // IsSitePermitted and PermittedSites ask PermissionManager and do not read this
                // list.
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<SitePermission>(ref lastEntityUpdateTime))
                {
                    _SitePermissions = DataStore.GetEntityList<SitePermission>().Filter(EntityField.SitePermission_UserID, _UserID);
                    _SitePermissionsUpdatedTime = lastEntityUpdateTime;
                }
                return _SitePermissions;
            }
            set { _SitePermissions = value; }
        }


        [ForeignKey("UserID", typeof(SystemPermission))]
        public SortedBindingList<SystemPermission> SystemPermissions
        {
            get
            {
                DateTime lastEntityUpdateTime = _SystemPermissionsUpdatedTime;
                // HasSystemPermission asks PermissionManager directly and does not read this list.
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<SystemPermission>(ref lastEntityUpdateTime))
                {
                    _SystemPermissions = DataStore.GetEntityList<SystemPermission>().Filter(EntityField.SystemPermission_UserID, _UserID);
                    _SystemPermissionsUpdatedTime = lastEntityUpdateTime;
                }
                return _SystemPermissions;
            }
            set { _SystemPermissions = value; }
        }


        /// <summary>
        /// IsAdministrator, PasswordExpirationDate and FindExpirationRuleForMessge loop over this
        /// property, and each read goes through the reload check.
        /// </summary>
        [ForeignKey("UserID", typeof(UserRole))]
        public SortedBindingList<UserRole> UserRoles
        {
            get
            {
                DateTime lastEntityUpdateTime = _UserRolesUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<UserRole>(ref lastEntityUpdateTime))
                {
                    _UserRoles = DataStore.GetEntityList<UserRole>().Filter(EntityField.UserRole_UserID, _UserID);
                    _UserRolesUpdatedTime = lastEntityUpdateTime;
                }
                return _UserRoles;
            }
            set { _UserRoles = value; }
        }


        [ForeignKey("UserID", typeof(UserSetting))]
        public SortedBindingList<UserSetting> UserSettings
        {
            get
            {
                DateTime lastEntityUpdateTime = _UserSettingsUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<UserSetting>(ref lastEntityUpdateTime))
                {
                    _UserSettings = DataStore.GetEntityList<UserSetting>().Filter(EntityField.UserSetting_UserID, _UserID);
                    _UserSettingsUpdatedTime = lastEntityUpdateTime;
                }
                return _UserSettings;
            }
            set { _UserSettings = value; }
        }


        [ForeignKey("UserID", typeof(ViewLayoutPermission))]
        public SortedBindingList<ViewLayoutPermission> ViewLayoutPermissions
        {
            get
            {
                DateTime lastEntityUpdateTime = _ViewLayoutPermissionsUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<ViewLayoutPermission>(ref lastEntityUpdateTime))
                {
                    _ViewLayoutPermissions = DataStore.GetEntityList<ViewLayoutPermission>().Filter(EntityField.ViewLayoutPermission_UserID, _UserID);
                    _ViewLayoutPermissionsUpdatedTime = lastEntityUpdateTime;
                }
                return _ViewLayoutPermissions;
            }
            set { _ViewLayoutPermissions = value; }
        }


        [ForeignKey("UserID", typeof(ViewLayout))]
        public SortedBindingList<ViewLayout> ViewLayouts
        {
            get
            {
                DateTime lastEntityUpdateTime = _ViewLayoutsUpdatedTime;
                if (DataStore != null && _UserID > 0
                    && CheckEntityChangedTime<ViewLayout>(ref lastEntityUpdateTime))
                {
                    _ViewLayouts = DataStore.GetEntityList<ViewLayout>().Filter(EntityField.ViewLayout_UserID, _UserID);
                    _ViewLayoutsUpdatedTime = lastEntityUpdateTime;
                }
                return _ViewLayouts;
            }
            set { _ViewLayouts = value; }
        }

        #endregion Child Objects

        #endregion Properties

        #region Related Properties



	    #endregion Related Properties

        #region IEntity Members
        /// <summary>
        /// Compares the passed object and determines if each field is equal. If includeCustomFields
        /// is true then it also compares the custom fields.
        /// </summary>
        public override bool AreFieldsEqual(Object obj, bool includeCustomFields)
        {
            // The as operator yields null for a null argument or one that is not a User, and the
            // method then returns false.
            User target = obj as User;

            if (target != null)
            {
                // Strings are compared with ==, which is value equality, so equal text in distinct
                // instances matches. Only column values are compared; cached parents, child lists,
                // ConfirmPassword and Active Directory data are ignored.
                if (
                    UserID == target.UserID
                    &&
                    UserName == target.UserName
                    &&
                    Password == target.Password
                    &&
                    FirstName == target.FirstName
                    &&
                    LastName == target.LastName
                    &&
                    Description == target.Description
                    &&
                    ActiveDirectoryLogin == target.ActiveDirectoryLogin
                    &&
                    LanguageID == target.LanguageID
                    &&
                    Email == target.Email
                    &&
                    Telephone == target.Telephone
                    &&
                    Mobile == target.Mobile
                    &&
                    DateTimeAdded == target.DateTimeAdded
                    &&
                    IsDeleted == target.IsDeleted
                    &&
                    PasswordRuleID == target.PasswordRuleID
                    &&
                    PasswordChangedTime == target.PasswordChangedTime
                    &&
                    SmartPoliceID == target.SmartPoliceID
                    &&
                    CustomGroupID == target.CustomGroupID
                    &&
                    UserKind == target.UserKind
                    )
                {
                    // Custom fields are compared only after every column matches, and only when
                    // the caller asks for it.
                    if (!includeCustomFields) return true;
                    return AreCustomFieldsEqual(obj);

                }
                return false;
            }
            return false;
        }

				/// <summary>
				/// Joins UserName and FullName in parentheses. Example: UserName "op1", LastName
				/// "Last" and FirstName "First" give "op1(Last First)". With both names empty the
				/// result is "op1()".
				/// </summary>
				public override string ToString()
            {
				return UserName + "(" + FullName + ")";
			}

        #endregion
        // Start of user code "InsertToStringSupport"
        public string LanguageName
        {
            // Reading Language may trigger a DataStore lookup. The result is an empty string when
            // no language resolves.
            get
            {
                if (Language != null)
                {
                    return Language.LanguageName;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Puts LastName before FirstName with one space between them; either part alone is
        /// returned without padding. Example: an empty LastName with FirstName "First" gives
        /// "First", and both empty give "".
        /// </summary>
        public string FullName
        {
            get
            {
            	string fullname = "";
                if (!string.IsNullOrEmpty(LastName))
                {
                    fullname = LastName;
                }
                if (!string.IsNullOrEmpty(FirstName))
                {
                    if (string.IsNullOrEmpty(fullname))
                    {
                        fullname = FirstName;
                    }
                    else
                    {
                        fullname += string.Format(" {0}", FirstName);
                    }
                }
                return fullname;
            }
        }



        /// <summary>
        /// The object initializer uses the public setters, so the returned user has EntityChanged
        /// and the UserName, Password, Description and LanguageID change flags set. Those setters
        /// throw if a fresh User is not editable.
        /// </summary>
        public static User CreateSystemUser(string password)
        {
            return new User()
                       {
                           UserName = "SystemUser",
                           Password = password,
                           Description = "System login user.",
                           LanguageID = 1
                       };
        }

        /// <summary>
        /// The system user is recognized only by the exact, case-sensitive UserName that
        /// CreateSystemUser assigns. No ID or UserKind is checked.
        /// </summary>
        public bool IsSystemUser
        {
            get
            {
                return UserName == "SystemUser";
            }
        }


        /// <summary>
        /// Returns -1 when there is no store or permission manager, when the device is unknown, or
        /// when the device has no positive SiteID. Otherwise the level comes from the device's site
        /// rather than from the device itself.
        /// </summary>
        public int GetPtzAccessLevel(int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return -1;
            }
            // The device is looked up in the store on every call; nothing is cached between calls.
            Device device = DataStore.FindEntityByID<Device>(deviceID);
            if (device != null && device.SiteID > 0)
            {
                return DataStore.PermissionManager.GetPrivilegeLevel(this, PermissionsEnum.Site_PTZLockAccessLevel, device.SiteID);
            }
            return -1;
        }

        /// <summary>
        /// Same lookup as GetPtzAccessLevel, but for the instant-recording level. Its -1 results
        /// feed the comparison in CanExecuteInstantRecording.
        /// </summary>
        public int GetInstantRecordAccessLevel(int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return -1;
            }
            Device device = DataStore.FindEntityByID<Device>(deviceID);
            if (device != null && device.SiteID > 0)
            {
                return DataStore.PermissionManager.GetPrivilegeLevel(this, PermissionsEnum.Site_InstantRecordingAccessLevel, device.SiteID);
            }
            return -1;
        }

        /// <summary>
        /// Without a store or permission manager, every application type is allowed. With one,
        /// ConfigManager and AdminTool each need their matching system permission, and any other
        /// type is allowed.
        /// </summary>
        public bool CanExecuteApplication(ClientApplicationType type)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return true;
            }
            switch (type)
            {
                case ClientApplicationType.ConfigManager:
                    return HasSystemPermission(PermissionsEnum.System_ConfigManager);

                case ClientApplicationType.AdminTool:
                    return HasSystemPermission(PermissionsEnum.System_AdminTool);
            }
            return true;
        }

        /// <summary>
        /// Decides whether this user may take or keep the exclusive PTZ lock on a device. The
        /// device permission is checked first. The lock then counts as free when no user holds it
        /// or when it was applied automatically, and as already held by the caller when both
        /// session and user match.
        /// </summary>
        public bool CanExecuteExclusiveLock(string sessionID, int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }

            if (!HasDevicePermission(PermissionsEnum.Device_PTZExclusiveLock, deviceID))
            {
                // Without the device permission, the camera's lock state is never examined.
                return false;
            }

            Device device = DataStore.FindEntityByID<Device>(deviceID);
            if (device == null || device.Camera == null)
            {
                // A device with no Camera has no lock fields to inspect, so the answer is false.
                return false;
            }

            //
            // If lock is not applied, return true
            //
            if (device.Camera.PtzUserID <= 0)
            {
                return true;
            }

            //
            // If lock is automatically applied, return true
            //
            if (!device.Camera.PtzIsManualLock)
            {
                return true;
            }

            //
            // If the current session and current user are same as lock, return true
            //
            if (sessionID == device.Camera.PtzActiveSessionID && UserID == device.Camera.PtzUserID)
            {
                return true;
            }

            // A lock held by a user who is not found in the store is treated as free.
            User lockUser = DataStore.FindEntityByID<User>(device.Camera.PtzUserID);
            if (lockUser == null)
            {
                return true;
            }

            //
            // If current user's access level is higher than currently locked user's access,
            // return true.
            //
            if (GetPtzAccessLevel(deviceID) < lockUser.GetPtzAccessLevel(deviceID))
            {
                // A lower level number counts as higher access here. Example: this user at 1 and
                // the holder at 3 gives 1 < 3, so true. Equal levels fall through to false,
                // including both at -1 for a device without a site.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirrors CanExecuteExclusiveLock for instant recording, except that there is no
        /// automatic-lock case. Any recorded holder other than this session and user blocks the
        /// request, unless this user's level number is lower.
        /// </summary>
        public bool CanExecuteInstantRecording(string sessionID, int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }

            if (!HasDevicePermission(PermissionsEnum.Device_InstantRecording, deviceID))
            {
                return false;
            }

            Device device = DataStore.FindEntityByID<Device>(deviceID);
            if (device == null || device.Camera == null)
            {
                return false;
            }

            //
            // If lock is not applied, return true
            //
            if (device.Camera.InstantRecordUserID <= 0)
            {
                // No recorded holder means recording can start without further checks.
                return true;
            }

            //
            // If the current session and current user are same as lock, return true
            //
            if (sessionID == device.Camera.InstantRecordActiveSessionID && UserID == device.Camera.InstantRecordUserID)
            {
                // Both the session ID and the user must match the holder. The same user in a
                // different session goes on to the level comparison.
                return true;
            }

            User lockUser = DataStore.FindEntityByID<User>(device.Camera.InstantRecordUserID);
            if (lockUser == null)
            {
                return true;
            }

            //
            // If current user's access level is higher than currently locked user's access,
            // return true.
            //
            if (GetInstantRecordAccessLevel(deviceID) < lockUser.GetInstantRecordAccessLevel(deviceID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the per-device print permission is needed; lock state is not consulted.
        /// </summary>
        public bool CanExecuteImagePrint(int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }

            if (!HasDevicePermission(PermissionsEnum.Device_PrintImages, deviceID))
            {
                return false;
            }

            return true;	
        }

        /// <summary>
        /// First asks the permission manager's HavePermission, with no user argument, whether
        /// Device_ExportImage is available. If it is not, the user's Device_ExportVideo permission
        /// on the device decides; otherwise the user's Device_ExportImage permission decides.
        /// </summary>
        public bool CanExecuteExportImage(int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }

            if (!DataStore.PermissionManager.HavePermission(PermissionsEnum.Device_ExportImage))
            {
                return HasDevicePermission(PermissionsEnum.Device_ExportVideo, deviceID);
            }

            return HasDevicePermission(PermissionsEnum.Device_ExportImage, deviceID);
        }

        /// <summary>
        /// Needs only the per-device export-video permission; like printing, no lock is involved.
        /// </summary>
        public bool CanExecuteExportVideo(int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }

            if (!HasDevicePermission(PermissionsEnum.Device_ExportVideo, deviceID))
            {
                return false;
            }

            return true;	
        }

        /// <summary>
        /// Covers ordinary PTZ control only. Taking the exclusive lock is a separate decision made
        /// in CanExecuteExclusiveLock.
        /// </summary>
        public bool CanExecutePTZ(int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }

            if (!HasDevicePermission(PermissionsEnum.Device_PTZControl, deviceID))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// The device and system checks in this class all go through these two IsAllowed overloads.
        /// Each returns false when the store or manager is missing.
        /// </summary>
        public bool HasDevicePermission(PermissionsEnum devicePermission, int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }
            return DataStore.PermissionManager.IsAllowed(this, devicePermission, deviceID);
        }

        public bool HasSystemPermission(PermissionsEnum systemPermission)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }
            return DataStore.PermissionManager.IsAllowed(this, systemPermission);
        }

        /// <summary>
        /// Asks about visibility of the whole device, as opposed to one named permission on it.
        /// </summary>
        public bool IsDevicePermitted(int deviceID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }
            return DataStore.PermissionManager.IsDevicePermitted(this, deviceID);
        }

        /// <summary>
        /// Asks about visibility of the whole site. PermittedSites calls the same manager method
        /// for every site.
        /// </summary>
        public bool IsSitePermitted(int siteID)
        {
            if (DataStore == null || DataStore.PermissionManager == null)
            {
                return false;
            }
            return DataStore.PermissionManager.IsSitePermitted(this, siteID);
        }

        /// <summary>
        /// Builds a new list on each read by testing every Site in the store, so the cost grows
        /// with the number of sites. Changes to the returned list do not affect the user.
        /// </summary>
        public SortedBindingList<Site> PermittedSites
        {
            get 
            {
                SortedBindingList<Site> sites = new SortedBindingList<Site>();
                foreach (Site site in DataStore.GetEntityList<Site>())
                {
                    if (DataStore.PermissionManager.IsSitePermitted(this, site.ID))
                    {
                        sites.Add(site);
                    }
                }
                return sites;
            }
        }

        /// <summary>
        /// Has no DataColumn attribute and no change flag, and is not among the keys GetObjectData
        /// writes. Its setter raises PropertyChanged but skips the IsEditable check.
        /// </summary>
        private string confirmPassword;
        public string ConfirmPassword
        {
            get { return confirmPassword; }
            set
            {
                if (confirmPassword != value)
                {
                    confirmPassword = value;
                    OnPropertyChanged("ConfirmPassword");
                }
            }
        }

        /// <summary>
        /// True from a Password setter change until the next ResetChangeFlags. Values loaded by the
        /// constructors or the reader do not set it.
        /// </summary>
        public bool IsChangedPassword
        {
            get
            {
                return PasswordChanged();
            }
        }

        /// <summary>
        /// Makes ConfirmPassword equal to the current Password. string.Clone returns the same
        /// instance, and no PropertyChanged is raised. Password must not be null here, since Clone
        /// is called on it.
        /// </summary>
        public void ResetConfirmPassword()
        {
            confirmPassword = (string)Password.Clone();
        }

        /// <summary>
        /// Returns the domain of the account running this process, not anything stored for this
        /// user.
        /// </summary>
        public string Domain
        {
            get { return Environment.UserDomainName; }
            
        }

        public string ActiveDirectoryPath { get; set; }

        /// <summary>
        /// Set by LoadActiveDirectory. As a public field it raises no change notification.
        /// </summary>
        public bool HasActiveDirectoryAccount = false;

        public SortedBindingList<string> ActiveDirectoryGroups { get; set; }

        public string ActiveDirectoryFullname { get; set; }

        /// <summary>
        /// Runs only for users flagged ActiveDirectoryLogin. It searches the process's domain by
        /// ambiguous name resolution on the escaped UserName, stores the first hit's path and cn,
        /// and then loads the groups. Any exception, including the null result when nothing
        /// matches, leaves HasActiveDirectoryAccount false and reaches no caller.
        /// </summary>
        public void LoadActiveDirectory()
        {
            if (ActiveDirectoryLogin)
            {
                try
                {
                    using (DirectoryEntry entry = new DirectoryEntry("LDAP://" + Environment.UserDomainName))
                    using (DirectorySearcher searcher = new DirectorySearcher(entry))
                    {
                        searcher.Filter = "(anr= " + EscapeLdapFilterValue(_UserName) + ")";
                        SearchResult result = searcher.FindOne();
                        using (DirectoryEntry resultEntry = result.GetDirectoryEntry())
                        {
                            ActiveDirectoryPath = resultEntry.Path;
                        }
                        // Only the first cn value is kept. GetActiveDirectoryGroups uses it as its
                        // search key.
                        ActiveDirectoryFullname = (string)result.Properties["cn"][0];
                        // The flag is set before the groups load. GetActiveDirectoryGroups logs
                        // errors from its own search, so such a failure leaves the account flagged
                        // with a partial or empty group list.
                        HasActiveDirectoryAccount = true;
                    }
                    GetActiveDirectoryGroups();
                }
                catch
                {
                    HasActiveDirectoryAccount = false;
                }
            }
        }

        private void GetActiveDirectoryGroups()
        {
            // A second search, keyed on the cn found by LoadActiveDirectory, that loads only
            // memberOf. ActiveDirectoryGroups is replaced with a new empty list before the search,
            // so a failed search leaves it empty.
            using (DirectorySearcher _search = new DirectorySearcher("LDAP://" + Environment.UserDomainName))
            {
            _search.Filter = "(cn=" + EscapeLdapFilterValue(ActiveDirectoryFullname) + ")";
            _search.PropertiesToLoad.Add("memberOf");
            ActiveDirectoryGroups = new SortedBindingList<string>();
            try
            {
                SearchResult result = _search.FindOne();
                int groupNames = result.Properties["memberOf"].Count;
                string dn;
                int equalsIndex, commaIndex;
                for (int propertyCounter = 0; propertyCounter < groupNames; propertyCounter++)
                {
                    dn = (string)result.Properties["memberOf"][propertyCounter];
                    // Takes the first attribute value of each distinguished name, and both
                    // searches start at index 1. Example: "CN=Admins,OU=Groups" gives equalsIndex
                    // 2 and commaIndex 9, so Substring(3, 6) is "Admins". A name with no comma
                    // gives commaIndex -1, Substring throws, and the catch below logs it.
                    equalsIndex = dn.IndexOf("=", 1, StringComparison.Ordinal);
                    commaIndex = dn.IndexOf(",", 1, StringComparison.Ordinal);
                    if (-1 == equalsIndex)
                    {
                        // An entry without "=" ends the loop and the method; groups added before
                        // it are kept.
                        return;
                    }
                    ActiveDirectoryGroups.Add(dn.Substring((equalsIndex + 1), (commaIndex - equalsIndex) - 1));
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the file log under TypeName and are not rethrown, so the
                // caller continues normally.
                LogWriter.WriteLogEntry(TypeName, "Error obtaining group names. " + ex.Message, LogType.File);
            }
            }
            
        }

        /// <summary>
        /// Replaces backslash, asterisk, both parentheses and NUL with a backslash and two hex
        /// digits, so these characters are matched literally instead of acting as filter syntax.
        /// Example: "a*b" becomes "a\2ab". Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder escaped = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\\': escaped.Append("\\5c"); break;
                    case '*': escaped.Append("\\2a"); break;
                    case '(': escaped.Append("\\28"); break;
                    case ')': escaped.Append("\\29"); break;
                    case '\0': escaped.Append("\\00"); break;
                    default: escaped.Append(ch); break;
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// The tree text and Name both show UserName, so renaming the user changes both.
        /// </summary>
        public string DisplayText
        {
            get { return UserName; }
        }

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.User;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        /// <summary>
        /// ChildNodes starts as null and holds whatever list a caller assigns.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return childNodes; }
            set { childNodes = value; }
        }

        public ITeldaliaTreeNode ParentNode { get; set; }

        public string Name
        {
            get { return UserName; }
        }

        public PrivilegeOwnerType OwnerType
        {
            get { return PrivilegeOwnerType.User; }
        }

        /// <summary>
        /// True when any of the user's roles has Administrator set. Entries whose Role is null are
        /// skipped, and reading UserRoles may reload the list from DataStore.
        /// </summary>
        public bool IsAdministrator
        {
            get
            {
                foreach (UserRole userRole in UserRoles)
                {
                    if (userRole.Role != null && userRole.Role.Administrator)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Ignores specificGroup and returns a new empty list on every call.
        /// </summary>
        public SortedBindingList<ActionItem> GetSpecificActions(ActionGroupEnum specificGroup)
        {
            return new SortedBindingList<ActionItem>();
        }

        /// <summary>
        /// DateTime.MaxValue means the password never expires. Any other date is compared with the
        /// current UTC time, so a date ending at 23:59:59 counts as expired from the following
        /// second.
        /// </summary>
        public bool IsPasswordExpired
        {
            get
            {
                if (PasswordExpirationDate == DateTime.MaxValue) return false;
                return DateTime.UtcNow > PasswordExpirationDate;
            }
        }

        /// <summary>
        /// rule must not be null; its ExpirationMethod integer is cast to ExpirationMethodType.
        /// NotUse never expires. ValidDate counts ExpirationDuration days from the last password
        /// change, or from DateTimeAdded if none is recorded, and ends at 23:59:59 on the last day.
        /// Every other method returns the fixed rule.ExpirationDate.
        /// </summary>
        public static DateTime CalcPasswordExpirationDate(User user, PasswordRule rule)
        {
            switch ((ExpirationMethodType) rule.ExpirationMethod)
            {
                case ExpirationMethodType.NotUse :
                    return DateTime.MaxValue;

                case ExpirationMethodType.ValidDate :
                    // Without the PasswordChangedTime column the start day cannot be read, so the
                    // fixed ExpirationDate is used even for ValidDate.
                    if (!TeldaliaSchema.IsColumnSupported(EntityField.User_PasswordChangedTime))
                    {
                        return rule.ExpirationDate;
                    }
                    if (user.PasswordChangedTime == DateTime.MinValue)
                    {
                        // The start day itself counts as the first day. Example: a user added on
                        // day D at 10:00 with ExpirationDuration 30 expires on day D+29 at
                        // 23:59:59; a duration of 1 ends at the close of day D.
                        DateTime expiredDay = user.DateTimeAdded.AddDays(rule.ExpirationDuration - 1);
                        return expiredDay.Date + new TimeSpan(23, 59, 59);
                    }
                    else
                    {
                        DateTime expiredDay = user.PasswordChangedTime.AddDays(rule.ExpirationDuration - 1);
                        return expiredDay.Date + new TimeSpan(23, 59, 59);
                    }
                default :
                    return rule.ExpirationDate;
            }
        }

        public DateTime PasswordExpirationDate
        {
            get
            {
                // The user's own rule wins whenever it uses expiration. Otherwise the earliest
                // date across all role rules applies, or MaxValue when no role has a rule.
                if (PasswordRule != null && PasswordRule.ExpirationMethodEnum != ExpirationMethodType.NotUse)
                {
                    return CalcPasswordExpirationDate(this, PasswordRule);
                }
                else
                {
                    DateTime leastDate = DateTime.MaxValue;
                    DateTime expirationDate = DateTime.MaxValue;
                    foreach (UserRole userRole in UserRoles)
                    {
                        if (userRole.Role == null || userRole.Role.PasswordRule == null)
                            continue;

                        // Example: role rules that give day 40 and day 25 produce day 25. A NotUse
                        // role rule gives MaxValue and never lowers the result.
                        expirationDate = CalcPasswordExpirationDate(this, userRole.Role.PasswordRule);
                        if (expirationDate < leastDate)
                            leastDate = expirationDate;
                    }
                    return leastDate;
                }
            }
        }

        /// <summary>
        /// Chooses which rule's expiry message to show. When the user's own rule expires, the
        /// answer is that rule or null depending on its ShowExpirationMessage, and role rules are
        /// not consulted.
        /// </summary>
        public PasswordRule FindExpirationRuleForMessge()
        {
            if (PasswordRule != null && PasswordRule.ExpirationMethodEnum != ExpirationMethodType.NotUse)
            {
                if (!PasswordRule.ShowExpirationMessage)
                    return null;
                else
                    return PasswordRule;
            }
            else
            {
                PasswordRule resultRule = null;
                DateTime leastDate = DateTime.MaxValue;
                DateTime expirationDate = DateTime.MaxValue;
                foreach (UserRole userRole in UserRoles)
                {
                    if (userRole.Role == null || userRole.Role.PasswordRule == null)
                        continue;

                    if(!userRole.Role.PasswordRule.ShowExpirationMessage)
                        continue;

                    expirationDate = CalcPasswordExpirationDate(this, userRole.Role.PasswordRule);
                    // Rules that never expire cannot produce a message, so they are skipped before
                    // the comparison.
                    if (expirationDate == DateTime.MaxValue) continue;

                    // The candidate's expiry minus its ExpirationMessageDay is compared with
                    // leastDate, which holds the unshifted expiry of the previous pick. Example:
                    // the first pick expires on day 40; a second rule expiring on day 45 with 7
                    // message days gives 38 < 40, so it replaces the first and leastDate becomes
                    // 45.
                    if (expirationDate.AddDays(-userRole.Role.PasswordRule.ExpirationMessageDay) < leastDate) 
                    {
                        leastDate = expirationDate;
                        resultRule = userRole.Role.PasswordRule;
                    }
                }
                return resultRule;
            }
        }

        /// <summary>
        /// A static pass-through to UserPasswordRule; no state of this user is involved.
        /// </summary>
        public static bool IsValidPassword(PasswordRuleKind kind, string password)
        {
            return UserPasswordRule.IsValidPassword(kind, password);
        }

        /// <summary>
        /// Checks IP address whether this user can login from that IP address
        /// Any NetAddressFilter does not registrated, return true
        /// 
        /// NetAddressFilter is ordered like firewall policy which adds with DataStore.AddEntity method
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool IsNetAddressFilterAllowed(string address)
        {
            // Null, empty or unparseable text becomes IPAddress.None, which is 255.255.255.255.
            // That address still goes through the filters instead of being rejected here.
            IPAddress clientAddress = IPAddress.None;
            if (string.IsNullOrEmpty(address) || !IPAddress.TryParse(address, out clientAddress))
            {
                clientAddress = IPAddress.None;
            }
            return IsNetAddressFilterAllowed(clientAddress);
        }
        
        /// <summary>
        /// Checks IP address whether this user can login from that IP address
        /// Any NetAddressFilter does not registrated, return true
        /// 
        /// NetAddressFilter is ordered like firewall policy which adds with DataStore.AddEntity method
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool IsNetAddressFilterAllowed(IPAddress address)
        {
            // With no filters, every address is allowed. Otherwise filters are tried from the
            // highest Order down, and the first whose Contain matches decides: Allow permits, any
            // other method denies. Example: an Order 5 Deny and an Order 1 Allow that both match
            // give deny. When none match, the address is denied.
            if (NetAddressFilters.Count <= 0) return true;

            foreach (NetAddressFilter filter in NetAddressFilters.Sort(EntityField.NetAddressFilter_Order, ListSortDirection.Descending))
            {
                if (filter.Contain(address))
                {
                    return filter.FilterMethod == FilterMethodType.Allow;
                }
            }
            return false;
        }
    }

    #endregion User
}
