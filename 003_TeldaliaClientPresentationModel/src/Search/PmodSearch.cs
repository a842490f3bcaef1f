using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.Interfaces;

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
                   Global.GetClientModuleTypeDisplayName(ClientModuleType.Search) + ((moduleCount > 1) ? " - " + moduleCount : ""),
                   new SearchCommands())
        {
        }

        public SearchTypeEnum SearchType
        {
            get { return this.searchType; }
            set
            {
                if (this.searchType == value)
                    return;
                this.searchType = value;
                this.OnPropertyChanged("SearchType");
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

        public ISearchModule ActiveSearchPage { get; set; }

        public SearchPageType ActiveSearchPageType
        {
            get { return this.ActiveSearchPage == null ? SearchPageType.None : this.ActiveSearchPage.SearchPageType; }
        }
    }
}
