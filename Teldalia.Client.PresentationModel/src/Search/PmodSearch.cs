using System;
using System.Collections.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.EventSystem;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.Search
{
    /// <summary>
    /// Presentation model of one Search module instance: the search type chosen, the search page
    /// shown, and whether the playback controls may be used (some camera is assigned).
    /// </summary>
    public class PmodSearch : ClientModulePresentationBase
    {
        private SearchTypeEnum searchType;
        private bool enableSearchPlayback;

        public PmodSearch(int moduleCount, IRemoteClientPM remoteModel)
            : base(ClientModuleType.Search, moduleCount, remoteModel,
                   null,
                   new SearchCommands())
        {
            // The module's ribbon items, each of the type its name tells (CheckItem_, SubItem_ or a
            // button), as the main window reads and sets them for this module.
            RibbonStatus<RibbonItemEnum> status = new RibbonStatus<RibbonItemEnum>(this.Count);
            foreach (RibbonItemEnum item in Enum.GetValues(typeof(RibbonItemEnum)))
                status.AddItem(item, item.ToString().Contains(RibbonItemType.CheckItem.ToString()) ? RibbonItemType.CheckItem
                    : item.ToString().Contains(RibbonItemType.SubItem.ToString()) ? RibbonItemType.SubItem : RibbonItemType.ButtonItem);
            remoteModel.RibbonManager.AddClient(ClientModuleType.Search, status);
        }

        public SearchTypeEnum SearchType
        {
            get { return this.searchType; }
            set
            {
                if (this.searchType == value)
                    return;
                if (this.BeforeSearchTypeChange != null)
                    this.BeforeSearchTypeChange(this, new BeforeSearchTypeChangeArgs(this.searchType, value));
                this.searchType = value;
                this.OnPropertyChanged("SearchType");
                if (this.SearchTypeChanged != null)
                    this.SearchTypeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// PmodMediaController mirrors this into its playback controls on PropertyChanged.
        /// </summary>
        public bool EnableSearchPlayback
        {
            get { return this.enableSearchPlayback; }
            set
            {
                if (this.enableSearchPlayback == value)
                    return;
                this.enableSearchPlayback = value;
                this.OnPropertyChanged("EnableSearchPlayback");
            }
        }

        /// <summary>
        /// Raised with the old and new type before the search type changes, so the pages can stop
        /// what they play; SearchTypeChanged follows once it has changed.
        /// </summary>
        public event EventHandler<BeforeSearchTypeChangeArgs> BeforeSearchTypeChange;
        public event EventHandler SearchTypeChanged;

        /// <summary>
        /// Raised by SearchInLive: the Search module opens the device's recording at that time.
        /// </summary>
        public event SearchInLiveHandler SearchInLiveEvent;

        public RibbonStatus<RibbonItemEnum> RibbonStatus
        {
            get { return clientMainModel.RibbonManager.GetRibbonStatus(clientModuleType, this.Count) as RibbonStatus<RibbonItemEnum>; }
        }

        /// <summary>
        /// Instant playback asked from the Live Viewer: the device's recording from searchTime.
        /// </summary>
        public void SearchInLive(Device device, DateTime searchTime)
        {
            if (this.SearchInLiveEvent != null)
                this.SearchInLiveEvent(device, searchTime);
        }

        /// <summary>
        /// The data model's change of its view lists, so the Search module's view list follows.
        /// </summary>
        public event ViewListChangedEventHandler ViewListChanged
        {
            add { this.DataModel.ViewListChanged += value; }
            remove { this.DataModel.ViewListChanged -= value; }
        }

        private readonly Dictionary<SearchPageType, ISearchModule> searchModules = new Dictionary<SearchPageType, ISearchModule>();
        private PmodBookmark pmodBookmark;

        /// <summary>
        /// The navigation bar's state and the tree's layout, kept while the module is open.
        /// </summary>
        public bool History_NavBarExpand { get; set; }
        public int History_NavBarWidth { get; set; }
        public string History_TreeListLayout { get; set; }

        public PmodBookmark PmodBookmark
        {
            get
            {
                if (this.pmodBookmark == null)
                    this.pmodBookmark = new PmodBookmark(this.Connection);
                return this.pmodBookmark;
            }
        }

        public RemoteEventReporter EventReporter
        {
            get { return this.Connection.EventReporter; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonSearchMotion
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_SearchMotion] as CheckItemStatus<RibbonItemEnum>; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonSearchPreview
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_SearchPreview] as CheckItemStatus<RibbonItemEnum>; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonSearchSmart
        {
            get { return RibbonStatus.Items[RibbonItemEnum.CheckItem_SearchSmart] as CheckItemStatus<RibbonItemEnum>; }
        }

        /// <summary>
        /// Failover search is offered only where storage-server failover is set up.
        /// </summary>
        public bool HasFailoverSettings()
        {
            return this.DataModel.SSFailovers.Count > 0;
        }

        public bool HaveSearchModule(SearchPageType type)
        {
            return this.searchModules.ContainsKey(type);
        }

        public ISearchModule GetSearchModule(SearchPageType type)
        {
            ISearchModule module;
            return this.searchModules.TryGetValue(type, out module) ? module : null;
        }

        public T GetSearchModule<T>(SearchPageType type) where T : class, ISearchModule
        {
            return GetSearchModule(type) as T;
        }

        public List<ISearchModule> GetSearchModules()
        {
            return new List<ISearchModule>(this.searchModules.Values);
        }

        public void AddSearchModule(SearchPageType type, ISearchModule module)
        {
            this.searchModules[type] = module;
        }

        public void RemoveSearchModule(SearchPageType type)
        {
            this.searchModules.Remove(type);
        }

        public ISearchModule ActiveSearchPage { get; set; }

        public SearchPageType ActiveSearchPageType
        {
            get { return this.ActiveSearchPage == null ? SearchPageType.None : this.ActiveSearchPage.SearchPageType; }
        }
    }

    public delegate void SearchInLiveHandler(Device searchDevice, DateTime searchTime);

    /// <summary>
    /// The search type being left (Old) and the one being entered (New).
    /// </summary>
    public class BeforeSearchTypeChangeArgs : EventArgs
    {
        public BeforeSearchTypeChangeArgs(SearchTypeEnum oldType, SearchTypeEnum newType)
        {
            this.Old = oldType;
            this.New = newType;
        }

        public SearchTypeEnum Old { get; private set; }
        public SearchTypeEnum New { get; private set; }
    }
}
