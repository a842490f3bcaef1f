/*
 * Presentation model for editing one user account in the configuration manager. Load or AddNew
 * builds the working state: a clone of the user, cloned copies of that user's role rows, a
 * password rule copy or a default one, an auto log-off setting copied from a UserSettingsManager,
 * and a tree list of custom user groups. Edits to any of these reach OnEditableDataChanged through
 * the event handlers at the end of the class. IsSaveOK validates the working state, then
 * SaveChanges (existing user) or EndNew (new user) writes it in one TransactionTask and reloads
 * the role list. CancelChanges and CancelNew undo edits and reload the working state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.IO;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Common.Client;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// PM for UserControl that managing user entity.
    /// </summary>
    public class PmodUser : PmodPageBase, IEditableItem, IEditableNewItem
    {
        #region Private fields

        /// <summary>
        /// Pattern for username. Contain alphabet in lowercase and uppercase, number, underscore, hyphen and dot. 
        /// Minimum of 1 character.
        /// </summary>
        private const string IDPattern = @"^([\w-\.]+)$";

        /// <summary>
        /// While false, every change to the Password property empties ConfirmPassword, so the user
        /// has to type the confirmation again. Set back to false after each save and cancel.
        /// </summary>
        private bool confirmPasswordReset;
        /// <summary>
        /// Working copy of the user's password rule, either a clone of the stored rule or a new
        /// rule with defaults. The UI edits it; SaveChanges and EndNew write it; its HasChanged
        /// feeds IsUnsavedChanges.
        /// </summary>
        private PasswordRule selectedPasswordRule;
        /// <summary>
        /// Set by the ImageFullPathName setter. When true at save time, the user's shared image
        /// files are replaced inside the save transaction.
        /// </summary>
        private bool _isChangedSharedFile;

        #endregion

        #region Events

        /// <summary>
        /// Raised only after SaveChanges or EndNew has committed and rebuilt the role list; a
        /// failed save raises an error message instead.
        /// </summary>
        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            // Skipping the call when there are no subscribers avoids invoking a null delegate.
            if (SaveChangesFinished == null) return;
            SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised at the end of CancelChanges and CancelNew, after the role list, password rule and
        /// log-off setting have been reloaded.
        /// </summary>
        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null) return;
            CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when MakeCustomCustomGroupView runs with raiseEvent true (AddNew and
        /// UpdateCustomCustomGroupView), but not when Load rebuilds the view.
        /// </summary>
        public event EventHandler CustomCustomGroupViewChanged;
        private void OnCustomCustomGroupViewChanged()
        {
            if (CustomCustomGroupViewChanged != null)
            {
                CustomCustomGroupViewChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Editable copy of the log-off values read from _selectedUserSettingManager. The values go
        /// back to the manager only in SaveLogOffSetting.
        /// </summary>
        private AutoLogOffSetting _logOffSetting;
        /// <summary>
        /// Settings manager for the current user and client application type. It is both the source
        /// and the destination of the log-off values.
        /// </summary>
        private UserSettingsManager _selectedUserSettingManager;
        /// <summary>
        /// Holds clones of the selected user's UserRole rows. Edits are change-tracked here and
        /// written with SaveEntityList, so DataModel.UserRoles is untouched until a save.
        /// </summary>
        private SortedBindingList<UserRole> relatedUserRoles = new SortedBindingList<UserRole>();
        /// <summary>
        /// Local path of the image chosen for the user. An empty string means the user's image is
        /// removed on save.
        /// </summary>
        private string _imageFullPathName = string.Empty;

        /// <summary>
        /// Rows for the group picker: an unassigned node first, then the top-level user groups.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> _customCustomGroupView = new SortedBindingList<ITeldaliaTreeNode>();

        #region Constructors and Destructor

        public PmodUser(PmodConfigManager model)
            : base(model)
        {
            // The DataStore is set once here. MakeRelatedUserRoles later clears and refills this
            // same list instance, so UI bindings and this setting survive every reload.
            relatedUserRoles.DataStore = DataModel;
        }

        #endregion

        #region Protected/internal properties

        /// <summary>
        /// Selected user
        /// </summary>
        public User SelectedUser
        {
            get
            {
                return (User)SelectedEntity;
            }
            set
            {
                SelectedEntity = value;
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Check whether has unsaved changes or not.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                // && binds tighter than ||, so this reads as (user present and changed) or role
                // list changed or (rule present and changed). The role list is checked even when
                // no user is selected.
                if (SelectedUser != null && SelectedUser.HasChanged() || relatedUserRoles.IsListChanged || (selectedPasswordRule != null && selectedPasswordRule.HasChanged()))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Return sorted list of all users.
        /// </summary>
        public SortedBindingList<User> Users
        {
            get
            {
                return DataModel.Users;
            }
        }

        /// <summary>
        /// Return sorted list of all roles.
        /// </summary>
        public SortedBindingList<Role> Roles
        {
            get
            {
                return DataModel.Roles;
            }
        }

        /// <summary>
        /// All UserRole regardless of User.
        /// Have to change access level to public / protected because of UI control.
        /// </summary>
        protected SortedBindingList<UserRole> UserRoles
        {
            get
            {
                return DataModel.UserRoles;
            }
        }

        /// <summary>
        /// Contain only UserRole that has RelatedUser as UserID.
        /// Bind to user role grid.
        /// </summary>
        public SortedBindingList<UserRole> CustomUserRoles
        {
            get
            {
                return relatedUserRoles;
            }
        }

        /// <summary>
        /// API reserved.
        /// </summary>
        protected SortedBindingList<PasswordRule> PasswordRules
        {
            get
            {
                return DataModel.PasswordRules;
            }
        }

        /// <summary>
        /// Return languages.
        /// </summary>
        public SortedBindingList<Language> Languages
        {
            get { return DataModel.Languages; }
        }

        public PasswordRule SelectedPasswordRule
        {
            get
            {
                return selectedPasswordRule;
            }
        }

        /// <summary>
        /// Return or set image full path name.
        /// </summary>
        public string ImageFullPathName
        {
            get { return _imageFullPathName; }
            set
            {
                _isChangedSharedFile = true;
                _imageFullPathName = value;
            }
        }

        /// <summary>
        /// Return value changed shared file or not
        /// </summary>
        public bool IsChangedSharedFile
        {
            get
            {
                return _isChangedSharedFile;
            }
        }
        /// <summary>
        /// Return value remain use password policy all member.
        /// </summary>
        public bool UsePasswordPolicy
        {
            get
            {
                // Returns false when password rules are unsupported or hidden by a system setting.
                // Otherwise administrators are exempt, so the result flips as administrator roles
                // are added to or removed from the working role list.
                if (!Capability.IsSupportPasswordRule || DataModel.SystemSettings.Config_HidePasswordPolicy) return false;

                return !IsAdministrator;
            }
        }

        /// <summary>
        /// Return value, set user is administrator or not by roles that this user used.
        /// </summary>
        public bool IsAdministrator
        {
            get
            {
                // Reads the working role list, not the saved rows, so unsaved role edits count.
                // Rows whose Role is null are skipped.
                foreach (UserRole item in relatedUserRoles)
                {
                    if (item.Role != null && item.Role.Administrator)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public AutoLogOffSetting LogOffSetting
        {
            get { return _logOffSetting; }
        }

        private UserSettingsManager SelectedUserSettingManager
        {
            get { return _selectedUserSettingManager; }
        }

        public Teldalia.Common.Generic.SortedBindingList<CustomGroup> CustomUserGroups
        {
            get
            {
                // Builds a new list on every call by scanning DataModel.CustomGroups and keeping
                // only UserGroup entries. Callers get a fresh copy each time.
                var customGroups = new SortedBindingList<CustomGroup>();
                foreach (var customGroup in DataModel.CustomGroups)
                {
                    if (customGroup.GroupType == CustomGroupType.UserGroup)
                    {
                        customGroups.Add(customGroup);
                    }
                }

                return customGroups;
            }
        }

        public int SelectedCustomGroupID
        {
            get
            {
                // Needs a selected user; with none, reading CustomGroupID on null throws.
                return SelectedUser.CustomGroupID;
            }
            set
            {
                SelectedUser.CustomGroupID = value;
            }
        }

        public SortedBindingList<ITeldaliaTreeNode> CustomCustomGroupView
        {
            get
            {
                return _customCustomGroupView;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Create CustomUserRoles by sepecified user id.
        /// Will not notify to binding object when changes.
        /// </summary>
        private void MakeRelatedUserRoles(User user)
        {
            // Turning list notifications off keeps relatedUserRoles_ListChanged from firing once
            // per cleared or added row, which would mark the page as edited during a reload.
            relatedUserRoles.RaiseListChangedEvents = false;

            relatedUserRoles.Clear();
            // Cloning each row means role edits cannot alter the shared DataModel.UserRoles
            // entries before a save.
            foreach (UserRole item in UserRoles.Filter(EntityField.UserRole_UserID, user.ID))
            {
                relatedUserRoles.Add(item.Clone());
            }

            try
            {
                // Clearing the tracking lists after the refill keeps the reloaded rows from being
                // counted as added items. IsListChanged then starts out false.
                relatedUserRoles.ClearChangeTrackingLists();
                relatedUserRoles.RaiseListChangedEvents = true;

                _selectedUserSettingManager = new UserSettingsManager(ConfigManager.Connection.ClientApplicationType.ToString(), user, DataModel);
                LoadLogOffSetting(user);

                // SelectedUser is set to the passed object here. Load later replaces it with a
                // clone, so at the end of Load this assignment only holds briefly.
                SelectedUser = user;

            }
            catch
            {

            }
        }

        private void LoadPasswordRule(User user)
        {
            // A positive PasswordRuleID means a stored rule exists. It is cloned so edits do not
            // touch the cached rule until saved.
            if (user.PasswordRuleID > 0)
            {
                selectedPasswordRule = user.PasswordRule.Clone();
            }
            else
            {
                selectedPasswordRule = new PasswordRule();
                selectedPasswordRule.ExpirationDate = DateTime.UtcNow;
                selectedPasswordRule.ExpirationMessageDay = 1;
                selectedPasswordRule.ExpirationMessageInterval = 1;
                selectedPasswordRule.ExpirationDuration = 30;
                // The defaults are an expiry date of now (UTC), a 30 duration, and a message day
                // and interval of 1. Resetting the flags afterwards keeps these defaults from
                // counting as user edits, so HasChanged stays false until the user changes
                // something.
                selectedPasswordRule.ResetChangeFlags();
            }

            // Attaches the handler to the new rule object, so any edit to the rule marks the page
            // as changed.
            selectedPasswordRule.PropertyChanged += SelectedPasswordRule_PropertyChanged;
        }

        private void LoadLogOffSetting(User user)
        {
            // Detaching from the old setting first keeps the replaced object from raising
            // OnEditableDataChanged.
            if (_logOffSetting != null)
            {
                _logOffSetting.PropertyChanged -= logOffSetting_PropertyChanged;
            }

            // The existing manager is reused only when it exists and already belongs to this same
            // user ID; otherwise a new one is built.
            if (SelectedUser == null || SelectedUser.ID != user.ID || _selectedUserSettingManager == null)
            {
                _selectedUserSettingManager = new UserSettingsManager(ConfigManager.Connection.ClientApplicationType.ToString(), user, DataModel);
            }

            // A new setting object is created on every call and filled from the manager. Earlier
            // unsaved log-off edits are therefore dropped.
            _logOffSetting = new AutoLogOffSetting();
            _logOffSetting.LogOffType = _selectedUserSettingManager.LogOffType;
            _logOffSetting.AlarmDay = _selectedUserSettingManager.AlarmDay;
            _logOffSetting.AlarmHour = _selectedUserSettingManager.AlarmHour;
            _logOffSetting.DayOfPeriod = _selectedUserSettingManager.DayOfPeriod;
            _logOffSetting.HourOfPeriod = _selectedUserSettingManager.HourOfPeriod;
            _logOffSetting.PropertyChanged += logOffSetting_PropertyChanged;
        }

        protected override void InitPmod()
        {
            InitUserRole();
        }

        private void InitUserRole()
        {
            // Turning on notification and change tracking is what makes IsListChanged,
            // GetAddedItems and SaveEntityList work for the role list.
            relatedUserRoles.EnableChangeNotification(true);
            relatedUserRoles.EnableListChangeTracking(true);
            relatedUserRoles.ListChanged += new ListChangedEventHandler(relatedUserRoles_ListChanged);
        }

        private void SaveLogOffSetting()
        {
            // Values are copied back only when auto log-off is enabled in the system settings;
            // otherwise log-off edits are dropped. The change flags are reset after the copy.
            if (_logOffSetting != null && DataModel.SystemSettings.General_UseAutoLogOff)
            {
                _selectedUserSettingManager.LogOffType = _logOffSetting.LogOffType;
                _selectedUserSettingManager.AlarmDay = _logOffSetting.AlarmDay;
                _selectedUserSettingManager.AlarmHour = _logOffSetting.AlarmHour;
                _selectedUserSettingManager.DayOfPeriod = _logOffSetting.DayOfPeriod;
                _selectedUserSettingManager.HourOfPeriod = _logOffSetting.HourOfPeriod;

                _logOffSetting.ResetChangeFlags();
            }
        }

        private void MakeCustomCustomGroupView(bool raiseEvent)
        {
            // The view is rebuilt from scratch each time. The unassigned node's text is the
            // resource wrapped in square brackets, for example "[Unassigned]" when the resource
            // reads Unassigned.
            _customCustomGroupView.Clear();

            // Unassigned node
            var unassignedNode = new GroupNode(string.Format("[{0}]", Resources.Unassigned), TeldaliaNodeType.Undefined);
            _customCustomGroupView.Add(unassignedNode);

            // Only top-level user groups are added, sorted by DisplayText and exposed as tree
            // nodes after the unassigned node.
            _customCustomGroupView.AddRange(CustomUserGroups.Filter("IsTopLevelCustomGroup", true).Sort("DisplayText").ConvertItemType<ITeldaliaTreeNode>());

            if (raiseEvent)
            {
                OnCustomCustomGroupViewChanged();
            }
        }
        
        #endregion

        #region Public methods

        public void SaveChanges()
        {
            try
            {
                // Only a changed password is hashed. The saved Password already holds the MD5
                // hash, so hashing an unchanged value again would replace it with a hash of a
                // hash. A change to the rule alone also updates PasswordChangedTime.
                if (SelectedUser.PasswordChanged())
                {
                    SelectedUser.Password = TeldaliaEncryption.GetMd5Hash(SelectedUser.Password);
                    SelectedUser.PasswordChangedTime = DateTime.UtcNow;
                    SelectedUser.ResetConfirmPassword();
                }
                else if(Capability.IsSupportPasswordRule && selectedPasswordRule.HasChanged())
                { 
                    SelectedUser.PasswordChangedTime = DateTime.UtcNow;
                }

                // For administrators the rule's expiration method is forced to NotUse before the
                // transaction is written.
                if (IsAdministrator)
                {
                    selectedPasswordRule.ExpirationMethodEnum = ExpirationMethodType.NotUse;
                }

                // All database writes share one transaction, and Commit is the last step inside
                // the using block. An exception before it skips the commit and lands in the catch,
                // which logs the error and reports it.
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    if (Capability.IsSupportPasswordRule && selectedPasswordRule.HasChanged())
                    {
                        selectedPasswordRule.LastUpdated = DateTime.UtcNow;
                        // A new rule (ID 0 or less) is added first, and the returned ID is stored
                        // on the user before UpdateEntity(SelectedUser). This way the user row
                        // references the new rule in the same transaction.
                        if (selectedPasswordRule.PasswordRuleID <= 0)
                        {
                            SelectedUser.PasswordRuleID = transaction.AddEntity(selectedPasswordRule);
                        }
                        else
                        {
                            transaction.UpdateEntity(selectedPasswordRule);
                        }
                    }

                    transaction.UpdateEntity(SelectedUser);
                    transaction.SaveEntityList(relatedUserRoles);
                    
                    // Shared files are touched only when the image path was set since the last
                    // load or save.
                    if (_isChangedSharedFile)
                    {
                        SaveSharedFiles(transaction);
                        _isChangedSharedFile = false;
                    }

                    transaction.Commit();
                }

                // Log-off values are handed to the settings manager after the commit, outside the
                // transaction.
                SaveLogOffSetting();

                // Reloading from DataModel clears the role list's tracking after a successful
                // save, so IsUnsavedChanges no longer reports the saved role edits.
                MakeRelatedUserRoles(SelectedUser);
                confirmPasswordReset = false;

                OnSaveChangesFinished();
            }
            catch (Exception error)
            {
                LogWriter.WriteLogEntry(error);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, error);
            }
        }

        private void SaveSharedFiles(TransactionTask transaction)
        {
            // Both branches delete the user's existing shared files. A non-empty path also adds
            // the new file, so setting an empty path removes the image.
            if (!string.IsNullOrEmpty(ImageFullPathName))
            {
                RemoveSharedFiles(transaction);
                AddSharedFiles(transaction);
            }
            else
            {
                RemoveSharedFiles(transaction);                
            }

            _isChangedSharedFile = true;
        }

        private void AddSharedFiles(TransactionTask transaction)
        {
            // A path that no longer exists on disk adds nothing, so the save only removes the old
            // image. The upload goes through DataModel.UploadSharedFileAsync and is not given the
            // transaction.
            if (File.Exists(ImageFullPathName))
            {
                SharedFile sharedFile = SharedFile.Create(SharedTypeEnum.User, ImageFullPathName, SelectedUser.UserID);
                DataModel.UploadSharedFileAsync(sharedFile);
            }
        }

        private void RemoveSharedFiles(TransactionTask transaction)
        {
            // Each of the user's SharedFiles is deleted by its ID within the save transaction.
            if (SelectedUser.SharedFiles.Count > 0)
            {
                foreach (SharedFile sharedFile in SelectedUser.SharedFiles)
                {
                    transaction.DeleteEntity<SharedFile>(sharedFile.SharedFileID);
                }
            }
        }

        public void CancelChanges()
        {
            try
            {
                // Compares the edited clone with the copy held in Users and applies the resulting
                // fields to the clone. This undoes edits on the same object the UI is bound to. If
                // the lookup or update fails, the error is logged and the reset below still runs.
                User storedUser = Users.FindByID(SelectedUser.ID);
                SelectedUser.UpdateChangedFields(SelectedUser.GetChangedFields(storedUser, false));
            }
            catch (Exception error)
            {
                LogWriter.WriteLogEntry(error);
            }

            SelectedUser.ResetChangeFlags();
            
            MakeRelatedUserRoles(SelectedUser);
            confirmPasswordReset = false;
            _isChangedSharedFile = false;
            LoadPasswordRule(SelectedUser);
            // The rule and log-off setting are recreated from the user, which discards their
            // unsaved edits.
            LoadLogOffSetting(SelectedUser);

            OnCancelChangesFinished();
        }

        public void Load(object objEntity)
        {
            User user = objEntity as User;
            // Anything that is not a User, including null, is rejected with an exception.
            if (user == null) throw new Exception("Not selected entity");

            // Selecting the user that is already loaded (same ID) does nothing, so pending edits
            // on it are kept.
            if (SelectedUser != null && SelectedUser.ID == user.ID) return;

            // Leaves add-new mode, so EndNew and CancelNew return without acting.
            isAddingNew = false;

            LoadLogOffSetting(user);
            MakeRelatedUserRoles(user);
            LoadPasswordRule(user);
            MakeCustomCustomGroupView(false);

            // The UI edits the clone, while DataModel.Users keeps the original that CancelChanges
            // compares against.
            var tempUser = user.Clone();
            tempUser.DataStore = DataModel;
            tempUser.PropertyChanged += SelectedUser_PropertyChanged;
            tempUser.ResetConfirmPassword();
            // When MakeRelatedUserRoles completed, SelectedUser here still refers to the passed-in
            // user, not the clone assigned on the next line.
            _selectedUserSettingManager = new UserSettingsManager(ConfigManager.Connection.ClientApplicationType.ToString(), SelectedUser, DataModel);
            SelectedUser = tempUser;
        }

        public void LoadData(User user)
        {
            Load(user);
        }

        public object AddNew(object objParam)
        {
            User tempUser = new User();
            // New users default to the language whose culture name matches the current application
            // language code.
            tempUser.LanguageID = Languages.Find(EntityField.Language_CultureName, GlobalProperties.CurrentLanguageCode).ID;

            isAddingNew = true;
            MakeRelatedUserRoles(tempUser);
            LoadPasswordRule(tempUser);
            LoadLogOffSetting(tempUser);
            MakeCustomCustomGroupView(true);

            tempUser.PropertyChanged += SelectedUser_PropertyChanged;
            // SelectedUser already refers to tempUser here, set by MakeRelatedUserRoles, so the
            // manager is built for the new user.
            _selectedUserSettingManager = new UserSettingsManager(ConfigManager.Connection.ClientApplicationType.ToString(), SelectedUser, DataModel);

            SelectedUser = tempUser;

            return SelectedUser;
        }

        public object AddNew()
        {
            return AddNew(null);
        }

        public void EndNew()
        {
            if (!IsAddingNew) return;

            try
            {
                // A new user's password is hashed unconditionally, because nothing has been stored
                // for it yet.
                SelectedUser.Password = TeldaliaEncryption.GetMd5Hash(SelectedUser.Password);
                SelectedUser.PasswordChangedTime = DateTime.UtcNow;
                SelectedUser.ResetConfirmPassword();

                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    // A rule is stored for a new user only when rules are supported and an
                    // expiration method other than NotUse was chosen.
                    if (Capability.IsSupportPasswordRule && selectedPasswordRule.ExpirationMethodEnum != ExpirationMethodType.NotUse)
                    {
                        selectedPasswordRule.LastUpdated = DateTime.UtcNow;
                        SelectedUser.PasswordRuleID = transaction.AddEntity(selectedPasswordRule);
                    }

                    transaction.AddEntity(SelectedUser);

                    // Added role rows are stamped with SelectedUser.ID after
                    // AddEntity(SelectedUser), so they carry whatever ID the user holds at that
                    // point.
                    foreach (UserRole item in relatedUserRoles.GetAddedItems())
                    {
                        item.UserID = SelectedUser.ID;
                    }
                    transaction.SaveEntityList(relatedUserRoles);

                    if (_isChangedSharedFile)
                    {
                        SaveSharedFiles(transaction);
                        _isChangedSharedFile = false;
                    }

                    transaction.Commit();
                }

                SaveLogOffSetting();

                MakeRelatedUserRoles(SelectedUser);
                confirmPasswordReset = false;

                OnSaveChangesFinished();
            }
            catch (Exception error)
            {
                LogWriter.WriteLogEntry(error);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, error);
            }
        }

        public void CancelNew()
        {
            if (!IsAddingNew) return;

            SelectedUser.ResetChangeFlags();
            MakeRelatedUserRoles(SelectedUser);

            // The manager's pending changes are cancelled only when auto log-off is enabled and
            // both the setting and the manager exist.
            if (_logOffSetting != null && DataModel.SystemSettings.General_UseAutoLogOff && _selectedUserSettingManager != null)
            {
                _selectedUserSettingManager.CancelChanges();
            }

            confirmPasswordReset = false;
            LoadPasswordRule(SelectedUser);
            LoadLogOffSetting(SelectedUser);

            OnCancelChangesFinished();
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            // The trimmed username is written back to the entity, so leading and trailing spaces
            // are removed even if validation then fails.
            SelectedUser.UserName = SelectedUser.UserName.Trim();
            if (string.IsNullOrEmpty(SelectedUser.UserName))
            {
                errors.Add(new ValidationError("Username",
                    Resources.EmptyUsername));
            }
            else if (!Regex.Match(SelectedUser.UserName, IDPattern).Success)
            {
                // Example: "john.doe" matches the pattern, while "john doe" fails because of the
                // space.
                errors.Add(new ValidationError("Username",
                    Resources.InvalidUsername));
            }
            else
            {
                foreach (User item in DataModel.Users)
                {
                    // The duplicate check ignores case and skips the user itself, so renaming
                    // another user to "ADMIN" when "admin" exists is rejected.
                    if (item.ID != SelectedUser.ID && string.Equals(item.UserName, SelectedUser.UserName, StringComparison.OrdinalIgnoreCase))
                    {
                        errors.Add(new ValidationError("Username", 
                            Resources.MsgDuplicateUsername));
                        break;
                    }
                }
            }
            
            if (!User.IsValidPassword(DataModel.SystemSettings.General_PasswordRuleKind, this.SelectedUser.Password))
            {
                errors.Add(new ValidationError("Password_Invalid",
                    Resources.MsgInvalidPassword));
            }
            else if (!string.IsNullOrEmpty(SelectedUser.Password) && SelectedUser.Password.CompareTo(SelectedUser.ConfirmPassword) != 0)
            {
                errors.Add(new ValidationError("Password_NotMatch",
                    Resources.MsgDoNotMatchPassword));
            }

            if (Capability.IsSupportPasswordRule)
            {
                // Under ValidDate with the newer rule support, the duration must be positive.
                // Without it, only an expiration date that was edited and lies in the past is
                // rejected. ExpireDate always requires a date strictly later than now.
                switch (selectedPasswordRule.ExpirationMethodEnum)
                {
                    case ExpirationMethodType.ValidDate:
                        
                        if (Capability.IsSupportNewPasswordRule)
                        {
                            if (selectedPasswordRule.ExpirationDuration <= 0)
                            {
                                errors.Add(new ValidationError("PasswordRule_InvalidExpirationDuration",
                                Resources.MsgInvalidExpirationDuration));
                            }
                        }
                        else
                        {
                            if (selectedPasswordRule.ExpirationDateChanged() && selectedPasswordRule.ExpirationDate < DateTime.UtcNow)//important: convert utc time
                            {
                                errors.Add(new ValidationError("PasswordRule_InvalidExpirationDuration",
                                Resources.MsgInvalidExpirationDuration));
                            }
                        }
                        
                        break;

                    case ExpirationMethodType.ExpireDate:
                        if (selectedPasswordRule.ExpirationDate <= DateTime.UtcNow) //important: convert utc time
                        {
                            errors.Add(new ValidationError("PasswordRule_InvalidExpirationDate",
                                Resources.MsgInvalidExpirationDate));
                        }
                        break;
                }                
            }

            // All errors found are reported together through OnValidationError rather than
            // stopping at the first.
            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }

            return true;
        }

        public void AddUserRole(int roleID)
        {
            UserRole userRole = new UserRole();
            // Uses the current user ID. For a user that is still being added, EndNew overwrites
            // UserID on the added rows.
            userRole.UserID = SelectedUser.ID;
            userRole.RoleID = roleID;
            relatedUserRoles.Add(userRole);
        }
        
        public void DeleteUserRole(int roleID)
        {
            // Removes every working row that has this RoleID.
            relatedUserRoles.RemoveItems(EntityField.UserRole_RoleID, roleID);
        }

        public override void Dispose()
        {
        }

        public bool IsMemberOf(Role role)
        {
            // Checks the working list, so unsaved additions and removals count.
            return relatedUserRoles.Find(EntityField.UserRole_RoleID, role.ID) != null;
        }

        public bool IsEditableMembership(Role role)
        {
            if (SelectedUser == null) return true;

            // Editing another user, or having no user selected, leaves every membership editable.
            // The logged-in user cannot change their own administrator role memberships.
            if (ConfigManager.Connection.User.ID != SelectedUser.ID) return true;

            return !role.IsAdministrator;
        }

        public CustomGroup GetCustomGroupBySelectedUser()
        {
            if (SelectedUser == null) return null;
            // Looks only among user-type custom groups; a null user gives null.
            return GetCustomGroupByID(SelectedUser.CustomGroupID);
        }

        public CustomGroup GetCustomGroupByID(int id)
        {
            return CustomUserGroups.Find(EntityField.CustomGroup_CustomGroupID, id);
        }

        public void UpdateCustomCustomGroupView()
        {
            MakeCustomCustomGroupView(true);
        }

        #endregion

        #region Event handlers

        private void SelectedUser_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //clear confirm password only when user click other item, not when fired by add new
            if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.User_Password))
            {
                if (!confirmPasswordReset)
                {
                    SelectedUser.ConfirmPassword = string.Empty;
                }
            }

            // Any property change on the user, including a password change, marks the page as
            // edited.
            OnEditableDataChanged();
        }

        private void relatedUserRoles_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        private void relatedPasswordRules_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Changes to the password rule list mark the page as edited.
            OnEditableDataChanged();
        }

        private void SelectedPasswordRule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        void logOffSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Edits to the auto log-off setting mark the page as edited.
            OnEditableDataChanged();
        }
        #endregion
    }
}
