/*
 * Keeps an editable working copy of the system permissions for one user or role, and writes that
 * copy back in a single transaction. Loading an owner builds the copy from the catalogue of system
 * permissions. Stored entries are cloned, and the remaining permissions get inherited
 * placeholders. List-change tracking is then switched on, so edits raise EditableDataChanged.
 * Tree-node callbacks and the bulk toggle change only the copy. SaveChanges deletes, updates or
 * adds each entry by its level and ID, while CancelChanges discards the edits; both rebuild the
 * copy from SelectedOwner, which Load sets.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;

using Resources = Teldalia.Client.PresentationModel.Properties.Resources;

#endregion

namespace Teldalia.Client.PresentationModel.ConfigManager
{
  /// <summary>
  /// Three-way choice for one permission node, which UpdatePrivilege turns into a SystemPermission
  /// privilege level.
  /// </summary>
  public enum SystemPrivilegeState
  {
    Deny,
    Allow,
    Inherited
  }

  public class PmodSystemPermission : PmodPageBase, IEditableItem
  {

    #region Events

    public event EventHandler SaveChangesFinished;
    public event EventHandler CancelChangesFinished;
    public event EventHandler SystemPermissionsChanged;
    public event EventHandler EditableDataChanged;
    private void OnSaveChangesFinished()
    {
      if(SaveChangesFinished == null) return;
      this.SaveChangesFinished(this, EventArgs.Empty);
    }
    private void OnCancelChangesFinished()
    {
      if(CancelChangesFinished == null) return;
      this.CancelChangesFinished(this, EventArgs.Empty);
    }
    private void OnSystemPermissionsChanged()
    {
      if(SystemPermissionsChanged == null) return;
      this.SystemPermissionsChanged(this, EventArgs.Empty);
    }
    private void OnEditableDataChanged()
    {
      if(EditableDataChanged == null) return;
      this.EditableDataChanged(this, EventArgs.Empty);
    }

    #endregion

		#region Private data
    /// <summary>
    /// Working copy shown for editing. MakePermissions replaces it with a new list each time, and
    /// SystemPermissionsChanged tells holders of the old reference to fetch it again.
    /// </summary>
    private SortedBindingList<SystemPermission> copiedPermissions = new SortedBindingList<SystemPermission>();

    #endregion

    #region Public properties

    public PmodSystemPermission(PmodConfigManager model)
		  : base(model)
    {
    }

    public IPrivilegeOwner SelectedOwner
    {
      get { return (IPrivilegeOwner)SelectedEntity; }
      set { SelectedEntity = value; }
    }
    public SortedBindingList<SystemPermission> SystemPermissions
    {
      get { return copiedPermissions; }
    }

    /// <summary>
    /// Reflects the list's change tracking, which is switched on only after the copy is built, so
    /// the initial adds do not count; a successful save clears it.
    /// </summary>
    public bool IsUnsavedChanges
    {
      get
      {
        if(copiedPermissions.IsListChanged)
        {
          return true;
        }
        else
          return false;
      }
    }

    #endregion
    
		#region Private methods

    /// <summary>
    /// Builds a fresh copy for the owner: one entry for each visible system permission, taken from
    /// the owner's stored entry if there is one, otherwise a placeholder set to inherited.
    /// </summary>
    private void MakePermissions(IPrivilegeOwner owner)
    {
      SortedBindingList<SystemPermission> ownersPermissions = null;
      // Any owner type other than User is looked up as a role.
      if (owner.OwnerType == PrivilegeOwnerType.User)
        ownersPermissions = DataModel.SystemPermissions.Filter(EntityField.SystemPermission_UserID, owner.ID);
      else
        ownersPermissions = DataModel.SystemPermissions.Filter(EntityField.SystemPermission_RoleID, owner.ID);

      copiedPermissions = new SortedBindingList<SystemPermission>();
      copiedPermissions.DataStore = DataModel;

      // making all system permissions
      SortedBindingList<Permission> allPermissions = DataModel.Permissions.Filter(EntityField.Permission_PermissionType,PermissionTypeEnum.System);
      foreach(Permission perm in allPermissions)
      {
        // if permission is not for user then continue
        if(String.IsNullOrEmpty(perm.DisplayName) || !perm.IsListPermission || !perm.IsEditableByDefault)
          continue;

        // if the related feature is disabled in system settings, skip the permission
        switch (perm.PermissionEnum)
        {
          // Permissions tied to a feature that is switched off in system settings are left out of
          // the copy.
          case PermissionsEnum.PlatesAccess:
            if (!DataModel.SystemSettings.UsePlatesRecognition) continue;
            break;
          case PermissionsEnum.ImageMapCalibration:
            if (!DataModel.SystemSettings.General_UseImageMap) continue;
            break;
          case PermissionsEnum.SystemAllowArchiveRecordings:
            if (!DataModel.SystemSettings.Export_SupportArchiveFormat) continue;
            break;
        }
        // The Medium product type hides four more permissions, whatever the feature settings are.
        if(DataModel.SystemSettings.General_ProductTypeEnum == ProductTypeEnum.Medium)
          switch (perm.PermissionEnum)
          {
            case PermissionsEnum.RunPropertyManager:          continue;
            case PermissionsEnum.SystemAllowArchiveRecordings:     continue;
            case PermissionsEnum.RunForensicMode:             continue;
            case PermissionsEnum.RunForensicSearchManager:    continue;
          }

        // if permission is not set then set it to inherited
        SystemPermission existingPerms = ownersPermissions.Find(
          EntityField.SystemPermission_PermissionID, perm.ID);
        // Stored entries are cloned, so edits stay off the data model's entity until SaveChanges
        // writes them.
        if(existingPerms!=null)
          copiedPermissions.Add(existingPerms.Clone());
        else
        {
          SystemPermission newPerm = new SystemPermission();
          newPerm.SetPrivilegeOwner(owner);
          newPerm.PermissionID = perm.ID;
          newPerm.PrivLevel = SystemPermission.PrivilegeLevelInherited;
          newPerm.Permission = perm;
          // Clears the change flags set above, so a fresh placeholder does not look modified.
          newPerm.ResetChangeFlags();

          copiedPermissions.Add(newPerm);
        }
      }
      // Notification and tracking start only after the list is filled, so building it does not
      // mark the copy as changed.
      copiedPermissions.EnableChangeNotification(true);
      copiedPermissions.EnableListChangeTracking(true);
      // The handler is attached to each new list; earlier lists are dropped but keep their
      // subscription.
      copiedPermissions.ListChanged += SystemPermissions_ListChanged;
      this.OnSystemPermissionsChanged();
    }

    #endregion

		#region PmodPageBase

		protected override void InitPmod()
		{                                     
		}

		public void SaveChanges()
		{
      try
      {
        // All deletes, updates and adds commit together. If any step throws, the catch logs the
        // error and reports it, and the copy keeps its edits and tracking state.
        using (TransactionTask task = new TransactionTask(DataModel))
        {
          foreach (SystemPermission copiedPerm in copiedPermissions)
          {
            // Example: a stored entry with ID 12 set back to inherited is deleted, while a
            // placeholder with ID 0 that is still inherited is skipped.
            if (copiedPerm.PrivLevel == SystemPermission.PrivilegeLevelInherited)
            {
              // if permission was added and later had changed to inherited
              // no need to add it to datastore
              // if it was in datastore then delete it
              if(copiedPerm.ID>0)
                task.DeleteEntity<SystemPermission>(copiedPerm.ID);
              continue;
            }
            // A positive ID marks an entry that already exists in the store; any other value is
            // inserted as new.
            if (copiedPerm.ID > 0)
            {
              task.UpdateEntity(copiedPerm);
            }
            else
            {
              task.AddEntity(copiedPerm);
            }
          }
          task.Commit();
        }
        // Tracking is cleared before the finished event fires, so listeners see no unsaved
        // changes; the copy is then rebuilt from the data model.
        copiedPermissions.ClearChangeTrackingLists();
        this.OnSaveChangesFinished();
        MakePermissions(this.SelectedOwner);
      }
      catch(Exception e)
      {
        LogWriter.WriteLogEntry(e);
        OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
      }
		}

		/// <summary>
		/// Discards all edits by rebuilding the copy for the current owner, without touching the
		/// store.
		/// </summary>
		public void CancelChanges()
		{
      this.OnCancelChangesFinished();
      MakePermissions(this.SelectedOwner);
		}

    public void LoadData(IPrivilegeOwner owner)
    {
      this.Load(owner);
    }
    /// <summary>
    /// Throws if the object is null, and the cast throws if it is not an IPrivilegeOwner. Because
    /// MakePermissions runs first, SelectedOwner still holds the previous owner while
    /// SystemPermissionsChanged is raised.
    /// </summary>
    public void Load(object objEntity)
    {
      IPrivilegeOwner entity = (IPrivilegeOwner)objEntity;
      if (entity == null) throw new Exception("Not selected entity");

      this.MakePermissions(entity);
      this.SelectedOwner = entity;
    }

		/// <summary>
		/// The error list is never filled, so this always returns true.
		/// </summary>
		public bool IsSaveOK()
		{
      List<ValidationError> errors = new List<ValidationError>();
      // no validation anymore
      
      if (errors.Count > 0)
      {
        OnValidationError(errors);
        return false;
      }
      return true;
		}

		public override void Dispose()
		{
		}

		#endregion

    #region IEditableItem

    /// <summary>
    /// Unchecked denies, Checked allows, and the indeterminate state sets inherited but leaves
    /// IsAllow as it was. The summary event fires once at the end, and only when tracking reports
    /// changes.
    /// </summary>
    public void AllowAllPermissions(CheckState allow)
    {
      foreach (SystemPermission perm in this.SystemPermissions)
      {
        switch (allow)
        {
          case CheckState.Unchecked:
            perm.PrivLevel = SystemPermission.PrivilegeLevelDeny;
            perm.IsAllow = false;
            break;
          case CheckState.Checked:
            perm.PrivLevel = SystemPermission.PrivilegeLevelAllow;
            perm.IsAllow = true;
            break;
          default:
            perm.PrivLevel = SystemPermission.PrivilegeLevelInherited;
            break;
        }
      }
      if (this.IsUnsavedChanges)
        this.OnEditableDataChanged();
    }

    /// <summary>
    /// Sets only IsAllow, not PrivLevel, on every copied entry with the node's PermissionID. The
    /// node must be a SystemPermission.
    /// </summary>
    public void UpdatePrivilege(ITeldaliaTreeNode node, bool allow)
    {
      SystemPermission selectedPermission = node as SystemPermission;
      foreach (SystemPermission copiedPerm in SystemPermissions)
      {
        if (copiedPerm.PermissionID == selectedPermission.PermissionID)
        {
          copiedPerm.IsAllow = allow;
        }
      }
    }

    /// <summary>
    /// Sets PrivLevel on every copied entry that matches the node's PermissionID; the node must be
    /// a SystemPermission.
    /// </summary>
    public void UpdatePrivilege(ITeldaliaTreeNode node, SystemPrivilegeState checkedstate)
    {
      SystemPermission selectedPermission = node as SystemPermission;
      foreach (SystemPermission copiedPerm in SystemPermissions)
      {
        if (copiedPerm.PermissionID == selectedPermission.PermissionID)
        {
          // The state follows the declaration order of SystemPrivilegeState: 0 is Deny, 1 is Allow, and
          // any other value means inherited. Reordering the enum changes this mapping.
          switch((int)checkedstate)
          {
            case ((int)SystemPrivilegeState.Deny):
              copiedPerm.PrivLevel = SystemPermission.PrivilegeLevelDeny;
              break;
            case ((int)SystemPrivilegeState.Allow):
              copiedPerm.PrivLevel = SystemPermission.PrivilegeLevelAllow;
              break;
            default:
              copiedPerm.PrivLevel = SystemPermission.PrivilegeLevelInherited;
              break;
          }
        }
      }
    }

    /// <summary>
    /// Reads the stored state through PermissionManager rather than the working copy. It returns
    /// null when the owner has no explicit privilege, otherwise true only for Allow.
    /// </summary>
    public bool? GetNodeInitialValue(ITeldaliaTreeNode node)
    {
      SystemPermission selectedPermission = node as SystemPermission;
      if (DataModel.PermissionManager.IsExplicitPrivilegeDefined(SelectedOwner,
        selectedPermission.Permission.PermissionEnum, 0))
      {
        return (DataModel.PermissionManager.GetPrivilegeLevel(SelectedOwner, 
          selectedPermission.Permission.PermissionEnum) == SystemPermission.PrivilegeLevelAllow);
      }
      return null;
    }

    /// <summary>
    /// True only when the level the owner would inherit is Allow; a deny or any other level gives
    /// false.
    /// </summary>
    public bool? GetNodeDefaultValue(ITeldaliaTreeNode node)
    {
      SystemPermission selectedPermission = node as SystemPermission;
      return (DataModel.PermissionManager.GetInheritedPrivilegeLevel(SelectedOwner,
         selectedPermission.Permission.PermissionEnum) == SystemPermission.PrivilegeLevelAllow);
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// Sorting also raises ListChanged, so the dirty event is raised only when tracking reports
    /// real changes.
    /// </summary>
    void SystemPermissions_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
    {
      // if sorting, don't show IsDirty flag
      if (!this.IsUnsavedChanges) return;

      // otherwise, raise event that data in editable control was changed
      this.OnEditableDataChanged(); 
    }

    #endregion
  }
}
