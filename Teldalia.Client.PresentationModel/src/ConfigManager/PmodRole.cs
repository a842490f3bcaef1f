/*
 * Edits one role at a time: the role, its user memberships and its password rule are held as
 * working copies apart from the data model's shared lists. Load or AddNew builds these copies.
 * Edits to the role, the membership list or the rule call OnEditableDataChanged through the
 * handlers at the end of the class. SaveChanges or EndNew writes the copies in one
 * TransactionTask, rebuilds the memberships and raises SaveChangesFinished, while CancelChanges or
 * CancelNew restores them and raises CancelChangesFinished. IsSaveOK validates the name and the
 * rule before a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodRole : PmodPageBase, IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// Working copy of the role's password rule, either cloned or newly built by
        /// LoadPasswordRule. It stays null until Load or AddNew runs, and SaveChanges, EndNew and
        /// IsSaveOK dereference it whenever password rules are supported.
        /// </summary>
        private Teldalia.Common.Entities.PasswordRule selectedPasswordRule;
        // Set by an edit of the loaded rule. A new rule's defaults already mark it changed.
        private bool passwordRuleEdited;
        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null) return;
            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null) return;
            CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Clones of the selected role's UserRole rows. Adds and removals stay here, and the data
        /// model's UserRoles list is untouched until SaveEntityList runs inside a transaction.
        /// </summary>
        private SortedBindingList<UserRole> relatedUserRoles = new SortedBindingList<UserRole>();

        public PmodRole(PmodConfigManager model) : base(model)
        {
            this.relatedUserRoles.DataStore = this.DataModel;
        }

        public Role SelectedRole
        {
            get
            {
                return (Role)this.SelectedEntity;
            }
            set
            {
                // The handler is detached from the previous copy so that a replaced role no longer
                // reports edits. The new value is dereferenced before it is stored, so it must not
                // be null.
                if (this.SelectedEntity != null)
                    ((Role)this.SelectedEntity).PropertyChanged -= new PropertyChangedEventHandler(this.SelectedRole_PropertyChanged);
                value.PropertyChanged += new PropertyChangedEventHandler(this.SelectedRole_PropertyChanged);
                this.SelectedEntity = value;
            }
        }

        protected SortedBindingList<PasswordRule> PasswordRules
        {
            get
            {
                return this.DataModel.PasswordRules;
            }
        }

        public int SelectedRoleIndex
        {
            get
            {
                return this.Roles.IndexOf(this.SelectedRole);
            }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // The && binds tighter than ||, so the role test needs a selected role, while the
                // membership test stands alone. The rule test counts only after an edit since
                // loading. Example: a new role with an untouched default rule has
                // passwordRuleEdited false, so it reads as unchanged even though its defaults make
                // HasChanged true. Testing the flag first also keeps a still-null rule from being
                // dereferenced before any load.
                if (this.SelectedRole != null && this.SelectedRole.HasChanged() || this.relatedUserRoles.IsListChanged
                    || (Capability.IsSupportPasswordRule && this.passwordRuleEdited && this.selectedPasswordRule.HasChanged()))
                    return true;
                else
                    return false;
            }
        }

        public SortedBindingList<Role> Roles
        {
            get
            {
                return this.DataModel.Roles;
            }
        }

        public SortedBindingList<UserRole> UserRoles
        {
            get
            {
                return this.DataModel.UserRoles;
            }
        }

        public SortedBindingList<User> Users
        {
            get
            {
                // Only users of the Normal kind are offered for membership.
                return this.DataModel.Users.Filter(EntityField.User_UserKind, UserKindEnum.Normal);
            }
        }

        public Teldalia.Common.Entities.PasswordRule SelectedPasswordRule
        {
            get
            {
                return this.selectedPasswordRule;
            }
        }

        protected override void InitPmod()
        {
            this.InitUserRole();
        }

        private void InitUserRole()
        {
            // Change tracking lets GetAddedItems and SaveEntityList know which rows were added or
            // removed, and ListChanged marks the page as edited.
            this.relatedUserRoles.EnableChangeNotification(true);
            this.relatedUserRoles.EnableListChangeTracking(true);
            this.relatedUserRoles.ListChanged += new ListChangedEventHandler(this.relatedUserRoles_ListChanged);
        }

        private void MakeRelatedUserRoles(Role role)
        {
            // Events are switched off during the rebuild so that reloading does not look like a
            // user edit.
            this.relatedUserRoles.RaiseListChangedEvents = false;

            this.relatedUserRoles.Clear();
            foreach(UserRole user_role in this.UserRoles.Filter(EntityField.UserRole_RoleID, role.ID))
            {
                // Cloning keeps edits out of the shared UserRole entries until they are saved.
                UserRole item = user_role.Clone();
                this.relatedUserRoles.Add(item);
            }

            // Clearing the tracking lists makes the loaded rows the baseline, so they are not
            // later saved as additions.
            this.relatedUserRoles.ClearChangeTrackingLists();
            this.relatedUserRoles.RaiseListChangedEvents = true;
        }

        private void LoadPasswordRule(Role role)
        {
            // A positive PasswordRuleID means the role already has a stored rule, and a clone of
            // it is edited. Otherwise a fresh rule with default values is built.
            if (role.PasswordRuleID > 0)
                this.selectedPasswordRule = role.PasswordRule.Clone();
            else
            {
                this.selectedPasswordRule = new PasswordRule();
                this.selectedPasswordRule.ExpirationMessageDay = 1;
                this.selectedPasswordRule.ExpirationMessageInterval = 1;
                this.selectedPasswordRule.ExpirationDuration = 30;
            }

            // The flag is reset and the handler is attached only after the defaults are set, so
            // the defaults do not count as a user edit.
            this.passwordRuleEdited = false;
            this.selectedPasswordRule.PropertyChanged += new PropertyChangedEventHandler(this.SelectedPasswordRule_PropertyChanged);
        }

        #region Edit Members
        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(this.DataModel))
                {
                    // The rule is written only when it has changed. A rule without an ID is added,
                    // and the returned ID is put on the role before the role is updated on the
                    // next steps, so this order matters.
                    if (Capability.IsSupportPasswordRule && this.selectedPasswordRule.HasChanged())
                    {
                        this.selectedPasswordRule.LastUpdated = DateTime.UtcNow;
                        if (selectedPasswordRule.PasswordRuleID <= 0)
                            this.SelectedRole.PasswordRuleID = transaction.AddEntity<PasswordRule>(selectedPasswordRule);
                        else
                            transaction.UpdateEntity<PasswordRule>(selectedPasswordRule);
                    }

                    transaction.UpdateEntity<Role>(this.SelectedRole);
                    transaction.SaveEntityList<UserRole>(this.relatedUserRoles);

                    transaction.Commit();
                }

                // Rebuilding from the saved data resets the membership change tracking. If the
                // save throws, the error is logged and reported, and SaveChangesFinished is not
                // raised.
                this.MakeRelatedUserRoles(this.SelectedRole);
                this.OnSaveChangesFinished();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                this.OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
            }

        }

        public void CancelChanges()
        {
            try
            {
                // The stored role with the same ID supplies the values that are copied back onto
                // the working copy. A failure here is only logged, and the reset below still runs.
                Role role = this.Roles.FindByID(this.SelectedRole.ID);
                this.SelectedRole.UpdateChangedFields(this.SelectedRole.GetChangedFields(role, false));
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }

            this.SelectedRole.ResetChangeFlags();
            this.MakeRelatedUserRoles(this.SelectedRole);
            this.LoadPasswordRule(this.SelectedRole);
            this.OnCancelChangesFinished();
        }

        public void Load(object objEntity)
        {
            Role role = objEntity as Role;
            // A null argument or an object that is not a Role throws.
            if (role == null)
                throw new Exception("Not selected entity");

            //Load data into presentation model
            this.isAddingNew = false;
            // Memberships and the rule are built from the passed role. The role itself is cloned,
            // so edits do not reach the data model's list until a save.
            this.MakeRelatedUserRoles(role);
            this.LoadPasswordRule(role);

            Role item = role.Clone();
            item.DataStore = this.DataModel;
            this.SelectedRole = item;
        }

        public void LoadData(Role role)
        {
            Load(role);
        }

        public object AddNew(object objParam)
        {
            Role item = new Role();

            // This flag gates EndNew and CancelNew, which do nothing unless it is set.
            this.isAddingNew = true;
            this.MakeRelatedUserRoles(item);
            this.LoadPasswordRule(item);
            this.SelectedRole = item;

            return this.SelectedRole;
        }

        public object AddNew()
        {
            return this.AddNew(null);
        }

        public void EndNew()
        {
            if (!this.IsAddingNew)
                return;

            try
            {
                using (TransactionTask transaction = new TransactionTask(this.DataModel))
                {
                    // Unlike SaveChanges, a new role stores a rule whenever its expiration method
                    // is anything but NotUse, whether or not it was edited.
                    if (Capability.IsSupportPasswordRule && selectedPasswordRule.ExpirationMethodEnum != ExpirationMethodType.NotUse)
                    {
                        this.selectedPasswordRule.LastUpdated = DateTime.UtcNow;
                        this.SelectedRole.PasswordRuleID = transaction.AddEntity<PasswordRule>(selectedPasswordRule);
                    }

                    transaction.AddEntity<Role>(this.SelectedRole);
                    // This runs after the role is added, so each added membership takes the role's
                    // ID as it stands after AddEntity. Rows from AddUserRole carried the ID the
                    // role had when they were created.
                    foreach (UserRole item in this.relatedUserRoles.GetAddedItems())
                    {
                        item.RoleID = this.SelectedRole.ID;
                    }
                    transaction.SaveEntityList<UserRole>(this.relatedUserRoles);

                    transaction.Commit();
                }

                this.MakeRelatedUserRoles(this.SelectedRole);
                this.OnSaveChangesFinished();
                // Cleared after the event: PageRole's handler reads IsAddingNew to close the
                // new-role popup with OK.
                this.isAddingNew = false;
            }
            catch (Exception e)
            {
                // On failure isAddingNew stays set, so EndNew can be called again.
                LogWriter.WriteLogEntry(e);
                this.OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
            }
        }

        public void CancelNew()
        {
            if (!this.IsAddingNew)
                return;

            // isAddingNew is left set here, so the new role stays in adding mode after the cancel.
            this.SelectedRole.ResetChangeFlags();
            this.MakeRelatedUserRoles(this.SelectedRole);
            this.LoadPasswordRule(this.SelectedRole);
            this.OnCancelChangesFinished();
        }


        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            // The trimmed name is written back onto the role, so a name of only spaces counts as
            // empty.
            this.SelectedRole.RoleName = this.SelectedRole.RoleName.Trim();

            if (string.IsNullOrEmpty(this.SelectedRole.RoleName))
                errors.Add(new ValidationError(EntityField.Role_RoleName, Resources.MsgEmptyRoleName));
            else
            {
                foreach (Role role in this.DataModel.Roles)
                {
                    // The comparison ignores case and skips the role itself. Example: "Admin"
                    // clashes with an existing "admin" under another ID. The break keeps the error
                    // list to one duplicate error.
                    if (role.ID != this.SelectedRole.ID && string.Equals(role.RoleName, this.SelectedRole.RoleName, StringComparison.OrdinalIgnoreCase))
                    {
                        errors.Add(new ValidationError(EntityField.Role_RoleName, Resources.MsgDuplicateRoleName));
                        break;
                    }
                }
            }

            if(Capability.IsSupportPasswordRule)
            {
                switch (this.selectedPasswordRule.ExpirationMethodEnum)
                {
                    case ExpirationMethodType.ValidDate:
                        // With the newer rule support, ValidDate needs a positive duration.
                        // Without it, a past ExpirationDate is rejected only if that date was
                        // changed.
                        if (Capability.IsSupportNewPasswordRule)
                        {
                            if (this.selectedPasswordRule.ExpirationDuration <= 0)
                                errors.Add(new ValidationError("PasswordRule_InvalidExpirationDuration", Resources.MsgInvalidExpirationDuration));
                        }
                        else
                        {
                            if (this.selectedPasswordRule.ExpirationDateChanged())
                            {
                                if (this.selectedPasswordRule.ExpirationDate < DateTime.UtcNow)
                                {
                                    errors.Add(new ValidationError("PasswordRule_InvalidExpirationDuration", Resources.MsgInvalidExpirationDuration));
                                }
                            }
                        }
                        break;
                    case ExpirationMethodType.ExpireDate:
                        // ExpireDate must lie strictly after the current UTC time.
                        if (this.selectedPasswordRule.ExpirationDate <= DateTime.UtcNow)
                        {
                            errors.Add(new ValidationError("PasswordRule_InvalidExpirationDate", Resources.MsgInvalidExpirationDate));
                        }
                        break;
                    default:
                        break;
                }
            }

            // All errors are collected first and then reported in one OnValidationError call.
            if (errors.Count > 0)
            {
                this.OnValidationError(errors);
                return false;
            }

            return true;
        }
        #endregion

        public void AddUserRole(int userID)
        {
            UserRole userRole = new UserRole();
            
            // The row takes the role's current ID, which EndNew replaces for rows added to a new
            // role.
            userRole.RoleID = this.SelectedRole.ID;
            userRole.UserID = userID;
            this.relatedUserRoles.Add(userRole);
        }

        public void DeleteUserRole(int userID)
        {
            // Every working row for that user is removed.
            this.relatedUserRoles.RemoveItems(EntityField.UserRole_UserID, userID);
        }

        #region IDispose
        public override void Dispose()
        {
        }
        #endregion

        public bool IsMember(User user)
        {
            return this.relatedUserRoles.Find(EntityField.UserRole_UserID, user.ID) != null;
        }

        public bool IsEditableMembership(User user)
        {
            // Only the connected user's own membership in an administrator role is locked. Any
            // other user, any non-administrator role, or no selected role leaves it editable.
            if (this.SelectedRole == null)
                return true;

            if (this.ConfigManager.Connection.User.ID != user.ID)
                return true;

            return !this.SelectedRole.IsAdministrator;
        }

        #region Event Handlers
        private void SelectedRole_PropertyChanged(object sender, PropertyChangedEventArgs e) { this.OnEditableDataChanged(); }

        private void relatedUserRoles_ListChanged(object sender, ListChangedEventArgs e) { this.OnEditableDataChanged(); }

        /// <summary>
        /// Only this handler sets passwordRuleEdited, which is what lets a changed rule count in
        /// IsUnsavedChanges.
        /// </summary>
        private void SelectedPasswordRule_PropertyChanged(object sender, PropertyChangedEventArgs e) { this.passwordRuleEdited = true; this.OnEditableDataChanged(); }
        #endregion 
    }
}
