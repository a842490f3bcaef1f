/*
 * Edits one site record for the site setup page: Load works on a clone of an existing Site, AddNew
 * creates a Site with defaults and an optional parent site group, and Save routes to SaveChanges
 * or EndNew, each writing through a TransactionTask. Alongside the entity it keeps lists of
 * countries, states and cities taken from the other sites, plus the system time zones. Property
 * changes on the edited site raise an editable-data notification, and a change of CustomGroupID
 * also raises CustomGroupChanged. Cancel routes to CancelChanges, which resets the edited site, or
 * CancelNew.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.Properties;
using TimeZoneInfo = System.TimeZoneInfo;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodSiteInfo : PmodPageBase, IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// IEditableItemEditor Interface
        /// </summary>
        public event EventHandler SaveChangesFinished;

        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
            {
                return;
            }

            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;

        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
            {
                return;
            }

            CancelChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CustomGroupChanged;

        private void OnCustomGroupChanged()
        {
            if (CustomGroupChanged == null)
            {
                return;
            }

            CustomGroupChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// MakeAddressDatas replaces these with new lists instead of clearing them, so a caller
        /// holding a list from Countries, States or Cities keeps the old contents and must read the
        /// property again.
        /// </summary>
        private List<string> countries = new List<string>();
        private List<string> states = new List<string>();
        private List<string> cities = new List<string>();
        
        /// <summary>
        /// Filled in InitPmod and kept as the same instance afterwards.
        /// </summary>
        private List<TimeZoneInfo> timeZones = new List<TimeZoneInfo>();

        public PmodSiteInfo(PmodConfigManager model)
            : base(model)
        {
        }

        public Site SelectedSite
        {
            get
            {
                return (Site)SelectedEntity;
            }

            set
            {
                SelectedEntity = value;
            }
        }

        public CustomGroup SelectedSiteGroup
        {
            get
            {
                // SelectedSiteGroup and SelectedSiteGroupID read through SelectedSite, so they
                // need a selected site.
                return SelectedSite.CustomGroup;
            }
        }

        public int SelectedSiteGroupID
        {
            get
            {
                return SelectedSite.CustomGroupID;
            }
            set
            {
                SelectedSite.CustomGroupID = value;
            }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // With no selected site there are no unsaved changes, even in add mode; otherwise
                // a new site counts as unsaved before any edit.
                if (SelectedSite != null)
                {
                    if (isAddingNew || SelectedSite.HasChanged())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public List<string> Countries
        {
            get
            {
                return countries;
            }
        }

        public List<string> States
        {
            get
            {
                return states;
            }
        }

        public List<string> Cities
        {
            get
            {
                return cities;
            }
        }

        public List<TimeZoneInfo> TimeZones
        {
            get
            {
                return timeZones;
            }
        }

        public SortedBindingList<Site> Sites
        {
            get
            {
                return DataModel.Sites;
            }
        }

        public List<ITeldaliaTreeNode> SiteGroupView
        {
            get
            {
                List<ITeldaliaTreeNode> viewList = new List<ITeldaliaTreeNode>();
                
                // The list is built anew on each read: the unassigned entry first, then the
                // top-level site groups.
                GroupNode unassignedNode = new GroupNode(string.Format("[{0}]", Resources.Unassigned), TeldaliaNodeType.Undefined);
                viewList.Add(unassignedNode);

                SortedBindingList<CustomGroup> topLevelSiteGroups = SiteGroups.Filter("IsTopLevelCustomGroup", true);

                viewList.AddRange(topLevelSiteGroups.ConvertItemType<ITeldaliaTreeNode>());

                return viewList;
            }
        }

        protected SortedBindingList<CustomGroup> SiteGroups
        {
            get
            {
                // Filtered again on every access, so it follows changes in DataModel.CustomGroups.
                return DataModel.CustomGroups.Filter(EntityField.CustomGroup_GroupType, CustomGroupType.SiteGroup);
            }
        }

        protected override void InitPmod()
        {
            MakeTimeZones();
        }

        /// <summary>
        /// Collects distinct non-empty values from every site except the one with exceptedSiteID,
        /// so the edited site does not supply its own values; for Country values France, France and
        /// empty, the result is just France. Matching is exact, so values that differ in case are
        /// kept as separate entries.
        /// </summary>
        private void MakeAddressDatas(int exceptedSiteID)
        {
            countries = new List<string>();
            states = new List<string>();
            cities = new List<string>();

            foreach (var site in DataModel.Sites)
            {
                if (site.ID != exceptedSiteID)
                {
                    if (!string.IsNullOrEmpty(site.Country) && !countries.Contains(site.Country))
                    {
                        countries.Add(site.Country);
                    }

                    if (!string.IsNullOrEmpty(site.State) && !states.Contains(site.State))
                    {
                        states.Add(site.State);
                    }

                    if (!string.IsNullOrEmpty(site.City) && !cities.Contains(site.City))
                    {
                        cities.Add(site.City);
                    }
                }
            }            
        }

        private void MakeTimeZones()
        {
            timeZones.Clear();
            // Taken from the system, not from the sites.
            timeZones.AddRange(TimeZoneInfo.GetSystemTimeZones());
        }

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transTask = new TransactionTask(DataModel))
                {
                    transTask.UpdateEntity<Site>(SelectedSite);

                    transTask.Commit();
                }

                OnSaveChangesFinished();
                // The lists are rebuilt only after a successful commit and SaveChangesFinished,
                // still leaving out the saved site.
                MakeAddressDatas(SelectedSite.ID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            // Reset reverts the pending edits on the edited site before listeners are told.
            SelectedSite.Reset();

            OnCancelChangesFinished();
        }

        /// <summary>
        /// IEditableItemEdtior Interface
        /// </summary>
        /// <param name="objEntity"></param>
        public void Load(object objEntity)
        {
            Site site = objEntity as Site;

            if (site == null)
            {
                // Input that is not a Site, including null, throws instead of being ignored.
                throw new Exception("Not selected entity");
            }

            isAddingNew = false;

            // The page edits this copy, and SaveChanges writes it through a transaction.
            Site clonedSite = site.Clone();

            clonedSite.DataStore = DataModel;
            // Attached before SelectedSite is set, so every later edit is reported.
            clonedSite.PropertyChanged += new PropertyChangedEventHandler(SelectedSite_PropertyChanged);

            MakeAddressDatas(clonedSite.ID);

            SelectedSite = clonedSite;
        }

        public void LoadData(Site site)
        {
            Load(site);
        }

        public object AddNew(object objParam)
        {
            AddNewArgs args = objParam as AddNewArgs;

            Site newSite = new Site();

            // Both the group object and its ID are set, so SelectedSiteGroup and
            // SelectedSiteGroupID agree from the start; without args or a parent group, no group
            // is set.
            if (args != null && args.ParentSiteGroup != null)
            {
                newSite.CustomGroup = args.ParentSiteGroup;
                newSite.CustomGroupID = args.ParentSiteGroup.ID;
            }

            // Defaults are the local machine's time zone ID and today's UTC date with no time
            // part, which near midnight can differ from the local calendar date.
            newSite.TimeZone = TimeZoneInfo.Local.Id;
            newSite.DateTimeOpened = DateTime.UtcNow.Date;

            // Add mode makes IsUnsavedChanges true once SelectedSite is set, and routes Save to
            // EndNew.
            isAddingNew = true;
            newSite.PropertyChanged += new PropertyChangedEventHandler(SelectedSite_PropertyChanged);

            MakeAddressDatas(newSite.ID);
            SelectedSite = newSite;

            return SelectedSite;
        }

        public object AddNew(CustomGroup group)
        {
            return AddNew(new AddNewArgs(group));
        }

        // Create new Site info
        public void EndNew()
        {
            // Outside add mode this does nothing.
            if (!IsAddingNew)
            {
                return ;
            }

            try
            {
                using (TransactionTask transTask = new TransactionTask(DataModel))
                {
                    transTask.AddEntity<Site>(SelectedSite);

                    transTask.Commit();
                }

                OnSaveChangesFinished();
                
                MakeAddressDatas(SelectedSite.ID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(
                    string.Format(Resources.SaveFailedWithError, Resources.Save),
                    Resources.SiteSetup,
                    ex);
            }
        }

        public void CancelNew()
        {
            if (!IsAddingNew)
            {
                return;
            }

            OnCancelChangesFinished();
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            // Trims the name on the entity itself, so a name made only of spaces becomes empty and
            // fails; for example, "  Lab  " is stored as "Lab".
            SelectedSite.Name = SelectedSite.Name.Trim();

            if (string.IsNullOrEmpty(SelectedSite.Name))
            {
                errors.Add(new ValidationError(EntityField.Site_Name, Resources.MsgEmptySiteName));
            }
            
            // Only the name is checked; any error goes out through one OnValidationError call and
            // the method returns false.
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

        /// <summary>
        /// IPmodPage Interface
        /// </summary>
        public void Save()
        {
            // Nothing is saved without pending changes; otherwise add mode chooses EndNew and edit
            // mode chooses SaveChanges.
            if (!IsUnsavedChanges)
            {
                return;
            }

            if (IsAddingNew)
            {
                EndNew();
            }
            else
            {
                SaveChanges();
            }
        }

        public void Cancel()
        {
            if (!IsUnsavedChanges)
            {
                return;
            }

            if (IsAddingNew)
            {
                CancelNew();
            }
            else
            {
                CancelChanges();
            }
        }

        private void SelectedSite_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name is derived from the EntityField, so the check follows that field's
            // mapping; CustomGroupChanged is raised before the general editable-data notification.
            if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.Site_CustomGroupID))
            {
                OnCustomGroupChanged();
            }

            OnEditableDataChanged();
        }

        /// <summary>
        /// Carries the optional parent site group into AddNew(object); AddNew(CustomGroup) wraps
        /// its argument in this type.
        /// </summary>
        public class AddNewArgs
        {
            private CustomGroup parentSiteGroup;

            public AddNewArgs(CustomGroup group)
            {
                this.parentSiteGroup = group;
            }

            public CustomGroup ParentSiteGroup
            {
                get
                {
                    return parentSiteGroup;
                }
            }
        }
    }
}
