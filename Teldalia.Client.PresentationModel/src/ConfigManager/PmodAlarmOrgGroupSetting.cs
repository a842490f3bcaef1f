/*
 * Maintains the links between user custom groups and alarm categories for a configuration page.
 * InitPmod turns on change tracking for a working list of AlarmOrgGroup entities. It then builds
 * three views: a role tree with a root node followed by the top-level user groups, the working
 * list itself, and the alarm category list with every Checked flag cleared. AddNewAlarmOrgGroup
 * and RemoveAlarmOrgGroup change only the working list, and its ListChanged events set HasChanges
 * and notify the page. SaveChanges writes the working list in one transaction. SaveChanges and
 * CancelChanges then rebuild all three views and clear HasChanges, while Load rebuilds the views
 * without touching HasChanges.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodAlarmOrgGroupSetting : PmodPageBase, IEditableItem
    {
        #region Private Member Variables

        /// <summary>
        /// Working list of what Clone returns for each data-model AlarmOrgGroup, plus groups added
        /// through AddNewAlarmOrgGroup; it is the only list SaveChanges writes.
        /// </summary>
        private SortedBindingList<AlarmOrgGroup> _customAlarmOrgGroups = new SortedBindingList<AlarmOrgGroup>();
        /// <summary>
        /// Backing field for HasChanges: set by any ListChanged on the working list, cleared after
        /// a save or cancel.
        /// </summary>
        private bool _hasChanges;
        /// <summary>
        /// Tree source for the role view: the GroupNode root always comes first, followed by the
        /// top-level user groups sorted by DisplayText.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> _customCustomGroupView = new SortedBindingList<ITeldaliaTreeNode>();
        private SortedBindingList<AlarmCategory> _customAlarmCategories = new SortedBindingList<AlarmCategory>();
        /// <summary>
        /// Group whose own AlarmOrgGroups collection FindAlarmOrgGroup searches; only callers
        /// assign it.
        /// </summary>
        private CustomGroup _selectedCustomGroup;

        #endregion Private Member Variables

        #region Constructors and Destructor

        public PmodAlarmOrgGroupSetting(PmodConfigManager presentationModel) : base(presentationModel)
        {
        }

        #endregion Constructors and Destructor

        #region Public Properties

        public CustomGroup SelectedCustomGroup
        {
            get { return _selectedCustomGroup; }
            set { _selectedCustomGroup = value; }
        }

        public bool IsUnsavedChanges
        {
            get { return HasChanges; }
        }

        #endregion Public Properties

        #region Protected Properties

        protected bool HasChanges
        {
            get { return _hasChanges; }
            set
            {
                // The equality guard means PropertyChanged fires only on a real transition, so a
                // run of list edits while already true raises it once.
                if (_hasChanges == value)
                {
                    return;
                }

                _hasChanges = value;
                OnPropertyChanged("HasChanges");
            }
        }

        public SortedBindingList<ITeldaliaTreeNode> CustomUserGroupView
        {
            get { return _customCustomGroupView; }
        }

        public SortedBindingList<CustomGroup> CustomUserGroups
        {
            get
            {
                // A new list is built on every read, keeping only UserGroup entries from
                // DataModel.CustomGroups, so adding to or removing from the result leaves
                // DataModel.CustomGroups unchanged.
                SortedBindingList<CustomGroup> customGroups = new SortedBindingList<CustomGroup>();
                foreach (var userGroup in DataModel.CustomGroups)
                {
                    if (userGroup.GroupType == CustomGroupType.UserGroup)
                    {
                        customGroups.Add(userGroup);
                    }
                }
                return customGroups;
            }
        }

        public SortedBindingList<AlarmCategory> CustomAlarmCategories
        {
            get
            {
                // Fills lazily only while empty; if the data model has no categories, each read
                // rescans. After InitPmod this returns the list MakeAlarmCategories built.
                if (_customAlarmCategories.Count == 0)
                {
                    _customAlarmCategories = new SortedBindingList<AlarmCategory>();
                    foreach (var odt in DataModel.GetEntityList<AlarmCategory>())
                    {
                        odt.Checked = false;
                        _customAlarmCategories.Add(odt);
                    }
                }
                return _customAlarmCategories;
            }
        }

        #endregion Protected Properties

        #region Protected Methods

        protected override void InitPmod()
        {
            // Tracking and the handler are set up once here; MakeAlarmOrgGroups clears and refills
            // this same instance rather than replacing it, so the subscription stays in force
            // across reloads.
            _customAlarmOrgGroups.EnableChangeNotification(true);
            _customAlarmOrgGroups.EnableListChangeTracking(true);
            _customAlarmOrgGroups.ListChanged += CustomAlarmOrgGroups_ListChanged;

            MakeCustomCustomGroupView();
            MakeAlarmOrgGroups();
            MakeAlarmCategories();
        }

        private void MakeCustomCustomGroupView()
        {
            _customCustomGroupView.Clear();

            var oRootNode = new GroupNode(Resources.Role, TeldaliaNodeType.RoleGroup);
            _customCustomGroupView.Add(oRootNode);
            // ConvertItemType lets the CustomGroup items sit beside the GroupNode root in one
            // ITeldaliaTreeNode list.
            _customCustomGroupView.AddRange(CustomUserGroups.Filter("IsTopLevelCustomGroup", true).Sort("DisplayText").ConvertItemType<ITeldaliaTreeNode>());
        }

        private void MakeAlarmOrgGroups()
        {
            try
            {
                // Events are off during the refill so reloading does not run the handler and set
                // HasChanges; ClearChangeTrackingLists then makes the loaded rows the starting
                // point for tracking.
                _customAlarmOrgGroups.RaiseListChangedEvents = false;
                _customAlarmOrgGroups.Clear();
                foreach (var alarmOrgGroup in DataModel.GetEntityList<AlarmOrgGroup>())
                {
                    _customAlarmOrgGroups.Add(alarmOrgGroup.Clone());
                }
                _customAlarmOrgGroups.ClearChangeTrackingLists();
                _customAlarmOrgGroups.RaiseListChangedEvents = true;
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the caller is not told that the list may be partly
                // filled.
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void MakeAlarmCategories()
        {
            // Always a new instance, so anything still bound to the previous CustomAlarmCategories
            // list keeps the old items.
            _customAlarmCategories = new SortedBindingList<AlarmCategory>();
            foreach (var odt in DataModel.GetEntityList<AlarmCategory>())
            {
                odt.Checked = false;
                _customAlarmCategories.Add(odt);
            }
        }

        #endregion Protected Methods

        #region Public Methods

        public void Load()
        {
            Load(TeldaliaNodeType.Undefined);
        }

        public void Load(object objEntity)
        {
            // Any TeldaliaNodeType value passes, including s_None from Load(). The same three
            // views are rebuilt whatever the value is.
            if (objEntity == null || !(objEntity is TeldaliaNodeType))
            {
                // Null or a non-TeldaliaNodeType argument throws before anything is rebuilt.
                throw new Exception("Not selected entity");
            }

            MakeCustomCustomGroupView();
            MakeAlarmOrgGroups();
            MakeAlarmCategories();
        }

        public bool IsSaveOK()
        {
            var oValidationError = new List<ValidationError>();

            if (oValidationError.Count > 0)
            {
                //if there are validation errors, the function will stop here

                OnValidationError(oValidationError);
                return false;
            }

            return true;
        }

        public void AddNewAlarmOrgGroup(int customGroupID, AlarmOrgGroup alarmOrgGroup)
        {
            // Duplicates are detected by the category and customGroupID parameter pair. Example:
            // with (category 5, group 2) present, adding category 5 for group 2 is ignored, but
            // adding it for group 3 goes in and, through ListChanged, sets HasChanges.
            foreach (AlarmOrgGroup group in _customAlarmOrgGroups)
            {
                if (group.AlarmCategoryID == alarmOrgGroup.AlarmCategoryID
                    && group.CustomGroupID == customGroupID)
                {
                    return;
                }
            }
            _customAlarmOrgGroups.Add(alarmOrgGroup);
        }

        public void RemoveAlarmOrgGroup(int customGroupID, AlarmOrgGroup alarmOrgGroup)
        {
            // Matches on both CustomGroupID and ID and removes only the first hit; returning
            // straight after Remove avoids continuing to enumerate a list that has just changed.
            // If nothing matches, nothing happens.
            foreach (AlarmOrgGroup group in _customAlarmOrgGroups)
            {
                if (group.CustomGroupID == customGroupID
                    && group.ID == alarmOrgGroup.ID)
                {
                    _customAlarmOrgGroups.Remove(group);
                    return;
                }
            }
        }

        public AlarmOrgGroup FindAlarmOrgGroup(int alarmCategoryID)
        {
            if (SelectedCustomGroup == null)
            {
                return null;
            }
            // Searches the selected group's own collection, not the working list, so a group added
            // but not yet saved is not found here.
            foreach (AlarmOrgGroup group in SelectedCustomGroup.AlarmOrgGroups)
            {
                if (group.AlarmCategoryID == alarmCategoryID)
                {
                    return group;
                }
            }
            return null;
        }

        public void SaveChanges()
        {
            try
            {
                using (var oTransaction = new TransactionTask(DataModel))
                {
                    // The whole working list goes through one transaction. If saving or Commit
                    // throws, control jumps to the catch, the views are not rebuilt and HasChanges
                    // stays true.
                    oTransaction.SaveEntityList(_customAlarmOrgGroups);

                    oTransaction.Commit();
                }

                // Rebuilding after the commit replaces the working list with what the data model
                // now holds.
                MakeCustomCustomGroupView();
                MakeAlarmOrgGroups();
                MakeAlarmCategories();

                HasChanges = false;

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            // Edits are discarded by reloading all three views from the data model.
            MakeCustomCustomGroupView();
            MakeAlarmOrgGroups();
            MakeAlarmCategories();
            HasChanges = false;

            OnCancelChangesFinished();
        }

        public override void Dispose()
        {
        }

        #endregion Public Methods

        #region Event Handlers

        private void CustomAlarmOrgGroups_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Every kind of list change counts as an edit, including item property changes and
            // removals.
            HasChanges = true;
            OnEditableDataChanged();
        }

        #endregion Event Handlers

        #region Events

        public event EventHandler SaveChangesFinished;

        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished != null)
            {
                SaveChangesFinished(this, EventArgs.Empty);
            }
        }

        public event EventHandler CancelChangesFinished;

        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished != null)
            {
                CancelChangesFinished(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedLanguageChanged;

        private void OnSelectedLanguageChanged()
        {
            if (SelectedLanguageChanged != null)
            {
                SelectedLanguageChanged(this, EventArgs.Empty);
            }
        }

        #endregion Events
    }
}
