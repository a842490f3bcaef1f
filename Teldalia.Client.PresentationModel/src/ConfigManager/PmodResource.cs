/*
 * Lets a configuration page edit the localized names of alarm categories, alarm priorities, alarm
 * statuses and action types. Load clones the rows of the chosen kind from the shared data model
 * into private lists, together with their Resource rows and their per-language ResourceText rows.
 * It then wraps each cloned row in a ResourceItem that reads and writes its text in the current
 * language and in one selected other language. Edits, additions and removals touch only the
 * clones, and ListChanged handlers on the clone lists raise HasChanges. SaveChanges writes all six
 * clone lists in one transaction; SaveChanges and CancelChanges both rebuild the clones and items
 * from the data model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Teldalia.Common.Entities;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodResource: PmodPageBase, IEditableItem
    {
        #region Resource Item Class

        /// <summary>
        /// Wraps one cloned row (category, priority, status or action type) for display and
        /// editing. Its text properties look up ResourceText rows in the owning presentation
        /// model's clone list by the row's resource ID and a language ID. ObjectValue carries the
        /// row's extra column as a string, such as a category's group name or an action type's
        /// localized name, and raises PropertyChanged so the owner can copy it back into the row.
        /// </summary>
        public class ResourceItem: System.ComponentModel.INotifyPropertyChanged, IDisposable
        {
            /// <summary>
            /// Items built with the two-argument constructor keep None, because the field is never
            /// assigned there; the owner's PropertyChanged handler acts only on AlarmCategory and
            /// ActionTaken.
            /// </summary>
            public enum ResourceItemType
            { 
                None,
                AlarmCategory,
                AlarmPriority,
                AlarmStatus,
                ActionTaken
            }

            #region Attributes

            /// <summary>
            /// Owner whose clone lists and languages every text lookup reads; each constructor sets
            /// it, so the text members assume it is not null.
            /// </summary>
            private PmodResource pmodResource;
            /// <summary>
            /// The cloned row being edited; when it is null, CurrentResource is null and the text
            /// properties become no-ops that return empty strings.
            /// </summary>
            private IEditableResource editableResource;
            /// <summary>
            /// Only set through the four-argument constructor or the ObjectValue setter; priority
            /// and status items leave it null.
            /// </summary>
            private string _objectValue;
            private ResourceItemType _resourceItemType; 
            
            #endregion
            
            #region Constructors

            /// <summary>
            /// Used for priorities and statuses: no object value is kept and ResourceType stays
            /// None.
            /// </summary>
            public ResourceItem(PmodResource pmod, IEditableResource resource)
            {
                PresentationModel = pmod;
                this.editableResource = resource;
            }

            /// <summary>
            /// Used for categories and action types; objectValue is the group name or the localized
            /// action-type name shown beside the text.
            /// </summary>
            public ResourceItem(PmodResource pmod, IEditableResource resource, string objectValue, ResourceItemType resourceItemType)
            {
                PresentationModel = pmod;
                this.editableResource = resource;
                _objectValue = objectValue;
                _resourceItemType = resourceItemType;
            }

            #endregion
            
            #region Properties

            protected PmodResource PresentationModel
            {
                get { return pmodResource; }
                set { pmodResource = value; }
            }

            /// <summary>
            /// Null when no row is wrapped; otherwise the Resource object attached to the cloned
            /// row, which is the same object the owner put into its resource clone list.
            /// </summary>
            public Resource CurrentResource
            {
                get
                {
                    if (editableResource == null)
                        return null;
                    else
                        return editableResource.Resource;
                }
            }

            public IEditableResource EditableResource
            {
                get { return editableResource; }
            }

            /// <summary>
            /// Text in the owner's current (user interface) language. The getter falls back through
            /// GetDefaultResourceText when that language has no row. For example, a resource with
            /// only a default-language row "Fire" returns "Fire" even when the current language is
            /// another one.
            /// </summary>
            public string CurrentResourceText
            {
                get
                {
                    if (CurrentResource == null)
                        return string.Empty;
                    // Finds the row for this resource and the current language in the clone list
                    // only, never in the data model.
                    ResourceText resourceText = GetLocalizedResourceText(PresentationModel.CurrentLanguage.ID);
                    if (resourceText == null)
                        return GetDefaultResourceText();
                    else
                        return resourceText.Text;
                }
                // Setting a text for a language that has no row first creates one through
                // AddNewResourceText, so every set leaves exactly one more row or an updated row;
                // a null CurrentResource makes the set a no-op.
                set
                {
                    if (CurrentResource == null)
                        return;
                    ResourceText resourceText = GetLocalizedResourceText(PresentationModel.CurrentLanguage.ID);
                    if (resourceText == null)
                        resourceText = PresentationModel.AddNewResourceText(CurrentResource, PresentationModel.CurrentLanguage.ID);
                    // Only the current-language setter also overwrites the Resource's Description;
                    // the other-language setter leaves it unchanged.
                    CurrentResource.Description = value;
                    resourceText.Text = value;
                }
            }

            /// <summary>
            /// Same lookup and fallback as CurrentResourceText, but for the language chosen in the
            /// owner's SelectedLanguage; with no selected language it returns an empty string and
            /// ignores writes.
            /// </summary>
            public string OtherResourceText
            {
                get
                {
                    if (CurrentResource == null)
                        return string.Empty;
                    if (PresentationModel.SelectedLanguage == null)
                        return string.Empty;
                    ResourceText resourceText = GetLocalizedResourceText(PresentationModel.SelectedLanguage.ID);

                    if (resourceText == null)
                        return GetDefaultResourceText();
                    else
                        return resourceText.Text;
                }
                set
                {
                    if (CurrentResource == null)
                        return;
                    if (PresentationModel.SelectedLanguage == null)
                        return;
                    ResourceText resourceText = GetLocalizedResourceText(PresentationModel.SelectedLanguage.ID);
                    if (resourceText == null)
                        resourceText = PresentationModel.AddNewResourceText(CurrentResource, PresentationModel.SelectedLanguage.ID);
                    resourceText.Text = value;
                }
            }

            /// <summary>
            /// The setter raises PropertyChanged only when the value differs, so assigning the same
            /// string does not make the owner rewrite the rows.
            /// </summary>
            public string ObjectValue
            {
                get { return _objectValue; }
                set 
                {
                    if (_objectValue != value)
                    {
                        _objectValue = value;
                        OnPropertyChanged("ObjectValue");
                    }
                }
            }

            /// <summary>
            /// Read-only; fixed at construction.
            /// </summary>
            public ResourceItemType ResourceType
            {
                get { return _resourceItemType; }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Precondition: CurrentResource is not null, since its ID is read directly; both text
            /// properties check this first. Returns null when no row matches the language.
            /// </summary>
            ResourceText GetLocalizedResourceText(int languageID)
            {
                return PresentationModel.customResourceTexts.Filter(EntityField.ResourceText_ResourceID, CurrentResource.ID).Find(EntityField.ResourceText_LanguageID, languageID);
            }

            /// <summary>
            /// Fallback order: the default-language row's text, otherwise the first row for this
            /// resource in the clone list's order, otherwise an empty string. Example: rows only in
            /// two non-default languages return whichever of them comes first in the list.
            /// </summary>
            string GetDefaultResourceText()
            {
                SortedBindingList<ResourceText> resourceTexts = PresentationModel.customResourceTexts.Filter(EntityField.ResourceText_ResourceID, CurrentResource.ID);
                ResourceText resourceText = resourceTexts.Find(EntityField.ResourceText_LanguageID, PresentationModel.DefaultLanguage.ID);
                if (resourceText == null)
                {
                    if (resourceTexts.Count > 0)
                        return resourceTexts[0].Text;
                    else
                        return string.Empty;
                }
                else
                    return resourceText.Text;
            }

            /// <summary>
            /// Maps an action-type number to its localized display string. The default label shares
            /// the Undefined branch, so any number outside the enum gives the Undefined text.
            /// </summary>
            public static string GetActionTakenTypeResource(int takenType)
            {
                switch (takenType)
                { 
                    default:
                    case (int)ActionTakenType.Undefined:
                        return Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_Undefined;
                    case (int)ActionTakenType.Mistaken:
                        return Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_Mistaken;
                    case (int)ActionTakenType.Incident:
                        return Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_Incident;
                    case (int)ActionTakenType.InternalTest:
                        return Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_InternalTest;
                    case (int)ActionTakenType.Training:
                        return Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_Training;
                }
            }

            /// <summary>
            /// Reverse of GetActionTakenTypeResource: compares the string with each localized label
            /// in turn and returns the matching type. Any string that matches none, including null,
            /// gives Undefined. Round trip example:
            /// GetActionTakenType(GetActionTakenTypeResource((int)ActionTakenType.Training)) yields
            /// Training as long as the labels differ.
            /// </summary>
            public static ActionTakenType GetActionTakenType(string takenTypeString)
            {
                if (takenTypeString == Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_Undefined)
                    return ActionTakenType.Undefined;
                else if (takenTypeString == Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_Mistaken)
                    return ActionTakenType.Mistaken;
                else if (takenTypeString == Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_Incident)
                    return ActionTakenType.Incident;
                else if (takenTypeString == Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_InternalTest)
                    return ActionTakenType.InternalTest;
                else if (takenTypeString == Teldalia.Client.PresentationModel.Properties.Resources.ActionTaken_Training)
                    return ActionTakenType.Training;
                else
                    return ActionTakenType.Undefined;
            }

            #endregion

            #region INotifyPropertyChanged Members

            /// <summary>
            /// The owner subscribes to this only for category and action-type items, and it is
            /// raised only for ObjectValue.
            /// </summary>
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            void OnPropertyChanged(string propName)
            {
                if (PropertyChanged == null)
                    return;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
            }

            #endregion

            public void Dispose()
            {
            }
        }
        #endregion

        /// <summary>
        /// Set by every ListChanged handler below and reset only after a successful save or a
        /// cancel.
        /// </summary>
        private bool hasChanges; 

        /// <summary>
        /// Language of the second edit column; chosen by Load as the first of OtherLanguages.
        /// </summary>
        Language selectedLanguage;
        /// <summary>
        /// Language whose culture name equals the application's current language code, looked up
        /// once in the constructor; the current-language texts and OtherLanguages are based on it.
        /// </summary>
        Language currentLanguage;
        /// <summary>
        /// Language used by GetDefaultResourceText as the first fallback and given the plain "User
        /// Defined N" name when a row is added.
        /// </summary>
        Language defaultLanguage;

        /// <summary>
        /// Clone lists. They hold copies of the data model rows for the kind being edited and are
        /// the only lists changed by editing, additions and removals; SaveChanges writes exactly
        /// these six lists.
        /// </summary>
        SortedBindingList<Resource> customResources = new SortedBindingList<Resource>();
        SortedBindingList<ResourceText> customResourceTexts = new SortedBindingList<ResourceText>();
        SortedBindingList<AlarmCategory> customAlarmCategories = new SortedBindingList<AlarmCategory>();
        SortedBindingList<AlarmPriority> customAlarmPriorities = new SortedBindingList<AlarmPriority>();
        SortedBindingList<AlarmStatus> customAlarmStatuses = new SortedBindingList<AlarmStatus>();
        SortedBindingList<ActionTaken> customActionTakens = new SortedBindingList<ActionTaken>();
        /// <summary>
        /// Every language except the current one; rebuilt on each Load.
        /// </summary>
        SortedBindingList<Language> otherLanguages = new SortedBindingList<Language>();

        /// <summary>
        /// Item lists shown to the page, one per kind; each holds wrappers around rows of the
        /// matching clone list and is rebuilt whenever those clones are rebuilt.
        /// </summary>
        List<ResourceItem> alarmCategoryResourceItems = new List<ResourceItem>();
        List<ResourceItem> alarmPriorityResourceItems = new List<ResourceItem>();
        List<ResourceItem> alarmStatusResourceItems = new List<ResourceItem>();
        List<ResourceItem> actionTakenResourceItems = new List<ResourceItem>();

        #region Constructers

        public PmodResource(PmodConfigManager model) : base(model)
        {
            // Both lookups match on the culture name. If no "en-US" row exists, the current language
            // also serves as the default, so fallbacks and new-name texts use it.
            currentLanguage = DataModel.Languages.Find(EntityField.Language_CultureName, GlobalProperties.CurrentLanguageCode);
            defaultLanguage = DataModel.Languages.Find(EntityField.Language_CultureName, "en-US");
            if (defaultLanguage == null)
                defaultLanguage = currentLanguage;
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// Stored in the base class's SelectedEntity and cast back on read; Load sets it last, and
        /// SaveChanges, CancelChanges, the parameterless AddNewResource and GetResourceItems read
        /// it.
        /// </summary>
        public TeldaliaNodeType SelectedNodeType
        { 
            get { return (TeldaliaNodeType)SelectedEntity; }
            set { SelectedEntity = value; }
        }

        /// <summary>
        /// Assigning the same value again is ignored; any other value, null included, raises
        /// SelectedLanguageChanged after the field is stored, so handlers already read the new
        /// language.
        /// </summary>
        public Language SelectedLanguage
        {
            get { return selectedLanguage; }
            set
            {
                if (selectedLanguage == value)
                    return;

                    selectedLanguage = value;

                OnSelectedLanguageChanged();
            }        
        }

        public Language CurrentLanguage
        {
            get { return currentLanguage; }
        }

        public Language DefaultLanguage
        {
            get { return defaultLanguage; }
        }

        /// <summary>
        /// Public read-only view of HasChanges for the page.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get { return HasChanges; }
        }

        protected bool HasChanges
        {
            get { return hasChanges; }
            set
            {
                // PropertyChanged fires only on a real change, so the many ListChanged calls
                // during editing notify once per transition from false to true.
                if (hasChanges == value)
                    return;

                hasChanges = value;
                OnPropertyChanged("HasChanges");
            }
        }

        /// <summary>
        /// True when at least one language other than the current one exists; meaningful only after
        /// Load has filled OtherLanguages.
        /// </summary>
        public bool SupportMultiLanguage
        {
            get { return otherLanguages.Count > 0; }
        }

        public SortedBindingList<Language> OtherLanguages
        {
            get { return otherLanguages; }
        }

        /// <summary>
        /// The source lists below come straight from the shared data model and are only read here;
        /// edits go to the clone lists instead.
        /// </summary>
        protected SortedBindingList<Language> Languages
        {
            get { return DataModel.Languages; }
        }

        #region Source Datas

        protected SortedBindingList<Resource> Resources
        {
            get { return DataModel.Resources; }
        }

        protected SortedBindingList<ResourceText> ResourceTexts
        {
            get { return DataModel.ResourceTexts; }
        }

        protected SortedBindingList<AlarmPriority> AlarmPriorities
        {
            get { return DataModel.AlarmPriorities; }
        }

        protected SortedBindingList<AlarmCategory> AlarmCategories
        {
            get { return DataModel.AlarmCategories; }
        }

        protected SortedBindingList<AlarmStatus> AlarmStatuses
        {
            get { return DataModel.AlarmStatuses; }
        }

        protected SortedBindingList<ActionTaken> ActionTakens
        {
            get { return DataModel.ActionTakens; }
        }
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Raised only after a save has committed and the clones and items have been rebuilt; a
        /// failed save raises an error message instead.
        /// </summary>
        public event EventHandler SaveChangesFinished;
        
        void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;

            SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised after CancelChanges has rebuilt the clones and items from the data model.
        /// </summary>
        public event EventHandler CancelChangesFinished;
    
        void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;

            CancelChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler SelectedLanguageChanged;
        
        void OnSelectedLanguageChanged()
        {
            if (SelectedLanguageChanged == null)
                return;

            SelectedLanguageChanged(this, EventArgs.Empty);
        }


        #endregion

        #region Methods

        /// <summary>
        /// Turns on change notification and tracking for each clone list and hooks its ListChanged
        /// handler, so every later add or remove marks the page as changed.
        /// </summary>
        protected override void InitPmod()
        {
            InitAlarmPriorities();
            InitAlarmCategories();
            InitAlarmStatuses();
            InitActionTakens();
            InitResources();
            InitResourceTexts();
        }

        void InitResources()
        {
            customResources.EnableChangeNotification(true);
            customResources.EnableListChangeTracking(true);

            customResources.ListChanged += new ListChangedEventHandler(Resources_ListChanged);
        }

        void InitResourceTexts()
        {
            customResourceTexts.EnableChangeNotification(true);
            customResourceTexts.EnableListChangeTracking(true);

            customResourceTexts.ListChanged += new ListChangedEventHandler(ResourceTexts_ListChanged);
        }

        void InitAlarmPriorities()
        {
            customAlarmPriorities.EnableChangeNotification(true);
            customAlarmPriorities.EnableListChangeTracking(true);

            customAlarmPriorities.ListChanged += new ListChangedEventHandler(AlarmPriorities_ListChanged);
        }

        void InitAlarmCategories()
        {
            customAlarmCategories.EnableChangeNotification(true);
            customAlarmCategories.EnableListChangeTracking(true);

            customAlarmCategories.ListChanged += new ListChangedEventHandler(AlarmCategories_ListChanged);
        }

        void InitAlarmStatuses()
        {
            customAlarmStatuses.EnableChangeNotification(true);
            customAlarmStatuses.EnableListChangeTracking(true);
            customAlarmStatuses.ListChanged += new ListChangedEventHandler(AlarmStatuses_ListChanged);
        }

        void InitActionTakens()
        {
            customActionTakens.EnableChangeNotification(true);
            customActionTakens.EnableListChangeTracking(true);
            customActionTakens.ListChanged += new ListChangedEventHandler(ActionTakens_ListChanged);
        }

        /// <summary>
        /// Rebuilds the category clones with list events turned off, so the rebuild itself does not
        /// set HasChanges. It does not clear the resource or text clone lists; MakeClonedDatas
        /// clears those once before calling any of the four rebuild methods, so resources and texts
        /// from several kinds can accumulate in them.
        /// </summary>
        void MakeClonedDatasCategory()
        {
            customAlarmCategories.RaiseListChangedEvents = false;
            customAlarmCategories.Clear();
            foreach (AlarmCategory dataSource in AlarmCategories)
            {
                if (dataSource.Resource == null)
                {
                }
                else
                {
                    AlarmCategory alarmCategory = new AlarmCategory();
                    // The row and its Resource are cloned separately and the cloned Resource is
                    // attached to the cloned row. The same Resource object is then added to
                    // customResources, so a ResourceItem and the save both see one object.
                    alarmCategory = dataSource.Clone();
                    alarmCategory.Resource = dataSource.Resource.Clone();
                    customAlarmCategories.Add(alarmCategory);
                    customResources.Add(alarmCategory.Resource);

                    // Copies every text row whose resource ID equals the category's name resource
                    // ID, one per language present in the data model.
                    foreach (ResourceText resourceText in ResourceTexts.Filter(EntityField.ResourceText_ResourceID, dataSource.CategoryNameResID))
                        customResourceTexts.Add(resourceText.Clone());
                }
            }
            // Categories are ordered by group name; priorities and statuses below are ordered by
            // their IDs and action types by their type.
            customAlarmCategories.Sort(EntityField.AlarmCategory_GroupName);
            // Tracking is cleared while events are still off, so the adds made by the rebuild do
            // not count as pending changes.
            customAlarmCategories.ClearChangeTrackingLists();
            customAlarmCategories.RaiseListChangedEvents = true;
        }


        /// <summary>
        /// Same steps as MakeClonedDatasCategory for priorities; rows without a Resource are
        /// skipped.
        /// </summary>
        void MakeClonedDatasForAlarmPriority()
        {
            customAlarmPriorities.RaiseListChangedEvents = false;
            customAlarmPriorities.Clear();
            foreach (AlarmPriority dataSource in AlarmPriorities)
            {
                if (dataSource.Resource == null)
                    continue;
                {
                    AlarmPriority alarmPriority = dataSource.Clone();
                    alarmPriority.Resource = dataSource.Resource.Clone();
                    customAlarmPriorities.Add(alarmPriority);
                    customResources.Add(alarmPriority.Resource);

                    foreach (ResourceText resourceText in ResourceTexts.Filter(EntityField.ResourceText_ResourceID, dataSource.AlarmPriorityNameResID))
                        customResourceTexts.Add(resourceText.Clone());
                }
            }
            customAlarmPriorities.Sort(EntityField.AlarmPriority_AlarmPriorityID);
            customAlarmPriorities.ClearChangeTrackingLists();
            customAlarmPriorities.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Same steps as MakeClonedDatasCategory for statuses; texts are matched by the status's
        /// name resource ID.
        /// </summary>
        void MakeClonedDatasForAlarmStatus()
        {
            customAlarmStatuses.RaiseListChangedEvents = false;
            customAlarmStatuses.Clear();
            foreach ( AlarmStatus dataSource in AlarmStatuses)
            {
                if (dataSource.Resource == null)
                {
                }
                else
                {
                    AlarmStatus alarmStatuses = dataSource.Clone();
                    alarmStatuses.Resource = dataSource.Resource.Clone();
                    customAlarmStatuses.Add(alarmStatuses);
                    customResources.Add(alarmStatuses.Resource);

                    foreach (ResourceText resourceText in ResourceTexts.Filter(EntityField.ResourceText_ResourceID, dataSource.AlarmStatusNameResID))
                        customResourceTexts.Add(resourceText.Clone());
                }
            }
            customAlarmStatuses.Sort(EntityField.AlarmStatus_AlarmStatusID);
            customAlarmStatuses.ClearChangeTrackingLists();
            customAlarmStatuses.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Same steps as MakeClonedDatasCategory for action types; texts are matched by the action
        /// type's name resource ID.
        /// </summary>
        void MakeClonedDataForActionTaken()
        {
            customActionTakens .RaiseListChangedEvents = false;
            customActionTakens.Clear();
            foreach (ActionTaken dataSource in ActionTakens)
            {
                if (dataSource.Resource == null)
                {
                }
                else
                {
                    ActionTaken category = dataSource.Clone();
                    category.Resource = dataSource.Resource.Clone();
                    customActionTakens.Add(category);
                    customResources.Add(category.Resource);

                    foreach (ResourceText resourceText in ResourceTexts.Filter(EntityField.ResourceText_ResourceID, dataSource.ActionTakenNameResID))
                        customResourceTexts.Add(resourceText.Clone());
                }
            }
            customActionTakens.Sort(EntityField.ActionTaken_TakenType);
            customActionTakens.ClearChangeTrackingLists();
            customActionTakens.RaiseListChangedEvents = true;
        }


        /// <summary>
        /// Events on the shared resource and text lists stay off for the whole rebuild and come
        /// back on only at the end, so neither the clears nor the per-kind adds reach the
        /// ListChanged handlers.
        /// </summary>
        void MakeClonedDatas(TeldaliaNodeType nodeType)
        {
            customResources.RaiseListChangedEvents = false;
            customResourceTexts.RaiseListChangedEvents = false;

            customResources.Clear();
            customResourceTexts.Clear();
            // The tracking lists are cleared both before and after the per-kind rebuild, so the
            // rebuild starts and ends with empty tracking lists.
            customResources.ClearChangeTrackingLists();
            customResourceTexts.ClearChangeTrackingLists();

            switch (nodeType)
            { 
                case TeldaliaNodeType.AlarmCategory:
                    MakeClonedDatasCategory();
                    break;
                case TeldaliaNodeType.AlarmPriority:
                    MakeClonedDatasForAlarmPriority();
                    break;
                case TeldaliaNodeType.AlarmStatus:
                    MakeClonedDatasForAlarmStatus();
                    break;
                case TeldaliaNodeType.ActionTaken:
                    MakeClonedDataForActionTaken();
                    break;
                // Any other node type, including the Undefined value used by the parameterless
                // Load, clones all four kinds into the shared resource and text lists.
                default:
                    MakeClonedDatasCategory();
                    MakeClonedDatasForAlarmPriority();
                    MakeClonedDatasForAlarmStatus();
                    MakeClonedDataForActionTaken();
                    break;
            }
            
            customResources.ClearChangeTrackingLists();
            customResourceTexts.ClearChangeTrackingLists();
            customResources.RaiseListChangedEvents = true;
            customResourceTexts.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Needs currentLanguage; it compares each language's LanguageID with the current
        /// language's ID, so a current language that was not found causes a failure here.
        /// </summary>
        void MakeOtherLanguages()
        {
            otherLanguages.Clear();           
          
            foreach (Language language in Languages)
            {
                if (language.LanguageID != currentLanguage.ID)
                    otherLanguages.Add(language);
            }
        }

        /// <summary>
        /// Disposes and drops the old category items, then wraps each cloned category in clone-list
        /// order with its group name as ObjectValue and subscribes to its changes.
        /// </summary>
        void MakeAlarmCategoryResourceItems()
        {
            ClearResourceItems(alarmCategoryResourceItems);
            foreach (AlarmCategory alarmCategory in customAlarmCategories)
            {
                ResourceItem newResourceItem = new ResourceItem(this, alarmCategory, alarmCategory.GroupName, ResourceItem.ResourceItemType.AlarmCategory);
                alarmCategoryResourceItems.Add(newResourceItem);
                newResourceItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(newResourceItem_PropertyChanged);
            }
        }

        /// <summary>
        /// Priority items get no object value and no PropertyChanged subscription; only their texts
        /// are editable.
        /// </summary>
        void MakeAlarmPriorityResourceItems()
        {
            ClearResourceItems(alarmPriorityResourceItems);
            foreach (AlarmPriority alarmPriority in customAlarmPriorities)
                alarmPriorityResourceItems.Add(new ResourceItem(this, alarmPriority));
        }

        void MakeAlarmStatusResourceItems()
        {
            ClearResourceItems(alarmStatusResourceItems);
            foreach (AlarmStatus alarmStatus in customAlarmStatuses)
                alarmStatusResourceItems.Add(new ResourceItem(this, alarmStatus));
        }

        /// <summary>
        /// The action-type item shows the localized name of the row's type as its ObjectValue,
        /// which the owner converts back with GetActionTakenType when it changes.
        /// </summary>
        void MakeActionTakenResourceItems()
        {
            ClearResourceItems(actionTakenResourceItems);
            foreach (ActionTaken actionTaken in customActionTakens)
            {
                ResourceItem newResourceItem = new ResourceItem(this, actionTaken, ResourceItem.GetActionTakenTypeResource((int)actionTaken.TakenType), ResourceItem.ResourceItemType.ActionTaken);
                actionTakenResourceItems.Add(newResourceItem);
                newResourceItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(newResourceItem_PropertyChanged);
            }
        }

        /// <summary>
        /// Items are only built from the clone lists, so this must follow MakeClonedDatas for the
        /// same node type; Undefined and any other unknown type build all four lists.
        /// </summary>
        void MakeResourceItems(TeldaliaNodeType nodeType)
        {
            switch (nodeType)
            { 
                case TeldaliaNodeType.AlarmPriority:
                    MakeAlarmPriorityResourceItems();
                    break;
                case TeldaliaNodeType.AlarmCategory:
                    MakeAlarmCategoryResourceItems();
                    break;
                case TeldaliaNodeType.AlarmStatus:
                    MakeAlarmStatusResourceItems();
                    break;
                case TeldaliaNodeType.ActionTaken:
                    MakeActionTakenResourceItems();
                    break;
                default:
                    MakeAlarmPriorityResourceItems();
                    MakeAlarmCategoryResourceItems();
                    MakeAlarmStatusResourceItems();
                    MakeActionTakenResourceItems();
                    break;
            }
        }

        /// <summary>
        /// Disposes each item before clearing the list; the PropertyChanged subscriptions made in
        /// the Make methods are not removed here.
        /// </summary>
        void ClearResourceItems(List<ResourceItem> resourceItems)
        {
            foreach (ResourceItem item in resourceItems)
                item.Dispose();
            resourceItems.Clear();
        }

        /// <summary>
        /// Returns the lowest free ID in the user-defined range. IDs below the range start are
        /// skipped, and the lowest ID not used by any row of the kind is returned, whatever the
        /// list's order. Examples: no user-defined rows
        /// gives 81501; 81501, 81502 gives 81503; 81501, 81502, 81504 gives 81503. Any node type
        /// other than categories and action types throws.
        /// </summary>
        int GetNextResourceID(TeldaliaNodeType nodeType)
        {
            int resourceID = 0;
            switch (nodeType)
            { 
                case TeldaliaNodeType.AlarmCategory:
                    resourceID = 81501;
                    bool idTaken = true;
                    // The foreach restarts from the first row after every hit, so the order of the
                    // list does not matter. Trace with rows 81502 then 81501: the first pass hits
                    // 81501 and moves to 81502, the second pass hits 81502 and moves to 81503, and
                    // the third pass finds nothing. The worst case is quadratic in the number of
                    // rows.
                    while (idTaken)
                    {
                        idTaken = false;
                        foreach (AlarmCategory category in customAlarmCategories)
                        {
                            if (category.CategoryNameResID == resourceID)
                            {
                                idTaken = true;
                                resourceID++;
                                break;
                            }
                        }
                    }
                    break;
                case TeldaliaNodeType.ActionTaken:
                    resourceID = 83501;
                    idTaken = true;
                    while (idTaken)
                    {
                        idTaken = false;
                        foreach (ActionTaken actionTaken in customActionTakens)
                        {
                            if (actionTaken.ActionTakenNameResID == resourceID)
                            {
                                idTaken = true;
                                resourceID++;
                                break;
                            }
                        }
                    }
                    break;
                default:
                    throw new InvalidOperationException(string.Format("Can't get next resource id for {0}", nodeType.ToString()));
            }
            return resourceID;
        }

        /// <summary>
        /// Creates a category with a fresh resource ID, a default-language text, an optional
        /// current-language text and an item, and adds them to the clone lists with events on, so
        /// HasChanges becomes true and a later save persists them.
        /// </summary>
        ResourceItem AddNewAlarmCategory()
        {
            AlarmCategory alarmCategory = new AlarmCategory();
            Resource newResource = new Resource();

            #region Prepare Resource
            // The number counts the data model's categories, not the clones. Example: three saved
            // categories give "User Defined 4" and the description "User Defined 4 (Alarm
            // Category)".
            string newName = string.Format("User Defined {0}", AlarmCategories.Count + 1);
            // Must be computed before the new category is added below, since GetNextResourceID
            // scans customAlarmCategories for taken IDs.
            newResource.ResourceID = GetNextResourceID(TeldaliaNodeType.AlarmCategory);
            newResource.Description = string.Format("{0} (Alarm Category)", newName);

            ResourceText newResourceText = new ResourceText();
            newResourceText.Resource = newResource;
            newResourceText.ResourceID = newResource.ID;
            newResourceText.LanguageID = DefaultLanguage.ID;
            newResourceText.Text = newName;
            customResourceTexts.Add(newResourceText);

            // A second text is written only when the current language differs from the default;
            // otherwise the default-language row already covers it.
            if (CurrentLanguage.ID != DefaultLanguage.ID)
            {
                newResourceText = new ResourceText();
                newResourceText.Resource = newResource;
                newResourceText.ResourceID = newResource.ID;
                newResourceText.LanguageID = currentLanguage.ID;
                // This number comes from the clone list's count before the new category is added,
                // whereas the default-language name counts the data model's list, so the two
                // numbers can differ.
                newResourceText.Text = string.Format("{0} {1}", Teldalia.Client.PresentationModel.Properties.Resources.UserDefined, customAlarmCategories.Count + 1);
                customResourceTexts.Add(newResourceText);
            }
            #endregion 

            alarmCategory.CategoryNameResID = newResource.ID;
            alarmCategory.Resource = newResource;

            // Each of these adds raises ListChanged on its clone list, so the page is marked as
            // changed before the item is returned.
            customAlarmCategories.Add(alarmCategory);
            customResources.Add(newResource);

            ResourceItem newItem = new ResourceItem(this, alarmCategory, alarmCategory.GroupName, ResourceItem.ResourceItemType.AlarmCategory);
            alarmCategoryResourceItems.Add(newItem);
            newItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(newResourceItem_PropertyChanged);
            return newItem;
        }

        /// <summary>
        /// Same steps as AddNewAlarmCategory for an action type, using the 83501 ID range and
        /// "(Action Taken)" in the description.
        /// </summary>
        ResourceItem AddNewActionTaken()
        {
            ActionTaken actionTaken = new ActionTaken();
            Resource newResource = new Resource();

            #region Prepare Resource
            string newName = string.Format("User Defined {0}", ActionTakens.Count + 1);
            newResource.ResourceID = GetNextResourceID(TeldaliaNodeType.ActionTaken);
            newResource.Description = string.Format("{0} (Action Taken)", newName);

            ResourceText newResourceText = new ResourceText();
            newResourceText.Resource = newResource;
            newResourceText.ResourceID = newResource.ID;
            newResourceText.LanguageID = DefaultLanguage.ID;
            newResourceText.Text = newName;
            customResourceTexts.Add(newResourceText);

            if (CurrentLanguage.ID != DefaultLanguage.ID)
            {
                newResourceText = new ResourceText();
                newResourceText.Resource = newResource;
                newResourceText.ResourceID = newResource.ID;
                newResourceText.LanguageID = CurrentLanguage.ID;
                // Here the number comes from the count of existing action-type items rather than
                // from a clone list.
                newResourceText.Text = string.Format("{0} {1}", Teldalia.Client.PresentationModel.Properties.Resources.UserDefined, actionTakenResourceItems.Count + 1);
                customResourceTexts.Add(newResourceText);
            }
            #endregion 

            actionTaken.ActionTakenNameResID = newResource.ID;
            actionTaken.Resource = newResource;

            customActionTakens.Add(actionTaken);
            customResources.Add(newResource);

            ResourceItem newItem = new ResourceItem(this, actionTaken, ResourceItem.GetActionTakenTypeResource((int)actionTaken.TakenType), ResourceItem.ResourceItemType.ActionTaken);
            actionTakenResourceItems.Add(newItem);
            newItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(newResourceItem_PropertyChanged);
            return newItem;
        }

        /// <summary>
        /// Saves every clone list, not only the one for the selected kind.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                // Commit is the last call inside the using block; if any list save throws, Commit
                // is not reached and control goes to the catch, which logs and reports the error
                // while leaving HasChanges and the clones as they were, so the user can retry.
                using (TransactionTask taskForTransaction = new TransactionTask(DataModel))
                {
                    taskForTransaction.SaveEntityList<Resource>(customResources);
                    taskForTransaction.SaveEntityList<ResourceText>(customResourceTexts);
                    taskForTransaction.SaveEntityList<AlarmPriority>(customAlarmPriorities);
                    taskForTransaction.SaveEntityList<AlarmCategory>(customAlarmCategories);
                    taskForTransaction.SaveEntityList<AlarmStatus>(customAlarmStatuses);
                    taskForTransaction.SaveEntityList<ActionTaken>(customActionTakens);
                    taskForTransaction.Commit();
                }

                // After the commit, the clones and items are rebuilt from the data model for the
                // selected kind, then the page is marked clean before the finished event fires.
                MakeClonedDatas(SelectedNodeType);
                MakeResourceItems(SelectedNodeType);
                HasChanges = false;
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                // Failures are logged and reported to the page as an error message; nothing is
                // rethrown.
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Teldalia.Client.PresentationModel.Properties.Resources.SaveFailedWithError,
                                     Teldalia.Client.PresentationModel.Properties.Resources.Save, ex);
            }
        }

        /// <summary>
        /// Discards every unsaved edit by rebuilding the clones and items from the data model's
        /// lists, then marks the page clean and notifies.
        /// </summary>
        public void CancelChanges()
        {
            MakeClonedDatas(SelectedNodeType);
            MakeResourceItems(SelectedNodeType);
            HasChanges = false;
            OnCancelChangesFinished();
        }

        public void Load(object objEntity)
        {
            // Only a TeldaliaNodeType is accepted; anything else, including null, throws.
            if (objEntity == null || !(objEntity is TeldaliaNodeType))
                throw new Exception("Not selected entity");

            // The selected kind decides which clone lists and item lists are rebuilt; Undefined
            // rebuilds all four.
            TeldaliaNodeType nodeType = (TeldaliaNodeType)objEntity;

            // Order matters: other languages first, then clones, then items that read the clones,
            // then the selected language, whose change event fires while SelectedNodeType still
            // holds the previous kind.
            MakeOtherLanguages();
            MakeClonedDatas(nodeType);
            MakeResourceItems(nodeType);
            
            // With no other language, SelectedLanguage keeps its earlier value, which is null on
            // the first Load, and OtherResourceText then returns an empty string.
            if (OtherLanguages.Count > 0)
                SelectedLanguage = OtherLanguages[0];

            SelectedNodeType = nodeType;
        }

        /// <summary>
        /// Loads every kind at once by passing Undefined.
        /// </summary>
        public void Load()
        {
            Load(TeldaliaNodeType.Undefined);
        }

        public bool IsSaveOK()
        {
            List<ValidationError> errorList = new List<ValidationError>();

            if(errorList.Count > 0)
            {
                OnValidationError(errorList);
                return false;
            }
               
            return true;
        }

        public override void Dispose()
        {
            otherLanguages.Clear();

            ClearResourceItems(alarmCategoryResourceItems);
            ClearResourceItems(alarmPriorityResourceItems);
            ClearResourceItems(alarmStatusResourceItems);
            ClearResourceItems(actionTakenResourceItems);
        }

        /// <summary>
        /// Creates an empty-text row for the given resource and language and adds it to the text
        /// clone list, which marks the page as changed; the ResourceItem setters then write the
        /// text into the returned row.
        /// </summary>
        public ResourceText AddNewResourceText(Resource resource, int languageID)
        {
            ResourceText resourceText = new ResourceText();
            resourceText.ResourceID = resource.ID; 
            resourceText.LanguageID = languageID;
            customResourceTexts.Add(resourceText);
            resourceText.Resource = resource;
            return resourceText;
        }

        /// <summary>
        /// Only categories and action types can be added; every other kind gets null, which also
        /// keeps GetNextResourceID from being called with a kind it rejects.
        /// </summary>
        public ResourceItem AddNewResource(TeldaliaNodeType nodeType)
        {
            switch (nodeType)
            { 
                case TeldaliaNodeType.AlarmCategory:
                    return AddNewAlarmCategory();
                case TeldaliaNodeType.ActionTaken:
                    return AddNewActionTaken();
                default:
                    return null; // No New 
            }
        }

        public ResourceItem AddNewResource()
        {
            return AddNewResource(SelectedNodeType);
        }

        /// <summary>
        /// Dispatches on the runtime type name of the wrapped row; rows of any other type return at
        /// once without touching texts or resources.
        /// </summary>
        public void RemoveResource(ResourceItem removeItem)
        {
            // check current node type 
            switch (removeItem.EditableResource.GetType().Name)
            { 
                case "AlarmCategory":
                    customAlarmCategories.Remove(removeItem.EditableResource as AlarmCategory);
                    alarmCategoryResourceItems.Remove(removeItem);
                    break;
                case "ActionTaken":
                    customActionTakens.Remove(removeItem.EditableResource as ActionTaken);
                    actionTakenResourceItems.Remove(removeItem);
                    break;
                // After removing the row and its item, the resource's texts are removed by the
                // resource's ID, and the first resource clone with the same ResourceID value is
                // removed.
                default:
                    return;
            }

            // Resource Texts
            foreach (ResourceText resourceText in customResourceTexts.Filter(EntityField.ResourceText_ResourceID, removeItem.CurrentResource.ID))
                customResourceTexts.Remove(resourceText);

            // Remove Resources
            foreach (Resource resource in customResources)
            {
                if (resource.ResourceID == removeItem.CurrentResource.ResourceID)
                {
                    customResources.Remove(resource);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the live item list, so callers see later changes made by AddNewResource and
        /// RemoveResource; any unknown kind gets a fresh empty list that is not kept.
        /// </summary>
        public List<ResourceItem> GetResourceItems(TeldaliaNodeType nodeType)
        {
            switch (nodeType)
            { 
                case TeldaliaNodeType.AlarmCategory:
                    return alarmCategoryResourceItems;
                case TeldaliaNodeType.AlarmPriority:
                    return alarmPriorityResourceItems;
                case TeldaliaNodeType.AlarmStatus:
                    return alarmStatusResourceItems;
                case TeldaliaNodeType.ActionTaken:
                    return actionTakenResourceItems;
                default:
                    return new List<ResourceItem>();
            }
        }

        public List<ResourceItem> GetResourceItems()
        {
            return GetResourceItems(SelectedNodeType);
        }


        /// <summary>
        /// Returns an empty string when the constructor found no language for the current culture
        /// code.
        /// </summary>
        public string GetCurrentLanguageNameForUser()
        {
            if (currentLanguage == null)
                return "";

            return currentLanguage.LanguageName;
        }
        #endregion

        /// <summary>
        /// Each ListChanged handler reacts the same way to any change in its clone list: it marks
        /// the page as changed and tells the page that editable data changed. Changes made during a
        /// rebuild do not reach these handlers because list events are off then.
        /// </summary>
        void Resources_ListChanged(object sender, ListChangedEventArgs e)
        {
            HasChanges = true;
            OnEditableDataChanged();
        }

        void ResourceTexts_ListChanged(object sender, ListChangedEventArgs e)
        {
            HasChanges = true;
            OnEditableDataChanged();
        }

        void AlarmPriorities_ListChanged(object sender, ListChangedEventArgs e)
        {
            HasChanges = true;
            OnEditableDataChanged();
        }

        void AlarmCategories_ListChanged(object sender, ListChangedEventArgs e)
        {
            HasChanges = true;
            OnEditableDataChanged();
        }

        void AlarmStatuses_ListChanged(object sender, ListChangedEventArgs e)
        {
            HasChanges = true;
            OnEditableDataChanged();
        }

        void ActionTakens_ListChanged(object sender, ListChangedEventArgs e)
        {
            HasChanges = true;
            OnEditableDataChanged();
        }

        /// <summary>
        /// Copies the ObjectValue of items back into their rows whenever one item's ObjectValue
        /// changes.
        /// </summary>
        void newResourceItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "ObjectValue")
                return;
            // The sender is only used to choose which kind to sync; every row of that kind is then
            // matched to every item of that kind, so one change rewrites all matching rows.
            if ((sender as ResourceItem).ResourceType == ResourceItem.ResourceItemType.AlarmCategory)
            {
                foreach (AlarmCategory alarmCategory in customAlarmCategories)
                {
                    foreach (ResourceItem resourceItem in alarmCategoryResourceItems)
                    {
                        // A row is matched to an item when the row's name resource ID equals the
                        // ResourceID of the item's resource; a row with no matching item is left
                        // unchanged.
                        if (alarmCategory.CategoryNameResID == resourceItem.CurrentResource.ResourceID)
                            alarmCategory.GroupName = resourceItem.ObjectValue;
                    }
                
                }
            }
            else if ((sender as ResourceItem).ResourceType == ResourceItem.ResourceItemType.ActionTaken)
            {
                foreach (ActionTaken actionTaken in customActionTakens)
                {
                    foreach (ResourceItem resourceItem in actionTakenResourceItems)
                    {
                        // The action type is parsed back from its localized label, so a label that
                        // matches no type sets Undefined.
                        if (actionTaken.ActionTakenNameResID == resourceItem.CurrentResource.ResourceID)
                            actionTaken.TakenType = ResourceItem.GetActionTakenType(resourceItem.ObjectValue);
                    }

                }
            }
        }
    }
}
