/*
 * Builds a site-by-device list for the asset history screen and loads the asset history log
 * entries for one site. MakeAssetHistoryView rebuilds the site list on LoadData, and also after a
 * committed transaction that followed a change to the data model's Sites or Devices lists. The
 * dataModelChanged flag carries that change from the list handlers to the commit handler. Log
 * entries come from AssetHistoryLogData in one of two ways: synchronously through
 * GetAssetHistoryList, or on a BackgroundWorker through RunSetAssetHistories, which refills the
 * shared assetHistoryList and reports it through AssetHistoryListViewChanged. Initialize must run
 * before either load path, because it creates the log data source and wires the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Logs;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.PresentationModel.Generic;
using Teldalia.Client.PresentationModel.SystemEventMonitor.Events;
using Teldalia.Client.SystemEventMonitor;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    public class PmodAssetHistoryModule : PmodClientModuleBase
    {
        /// <summary>
        /// Signature of AssetHistoryListViewChanged, which passes the loaded log list itself rather
        /// than an event-args object.
        /// </summary>
        public delegate void AssetHistoryChangeEventHandler(List<AssetHistory> e);
        /// <summary>
        /// Raised by OnMainViewChanged after AssetHistoryView has been replaced with a rebuilt
        /// list.
        /// </summary>
        public event EventHandler AssetHistoryViewChanged;

        private SystemEventMonitorSettings settings;

        /// <summary>
        /// Null until MakeAssetHistoryView first runs. Each rebuild assigns a new list instead of
        /// editing the old one, so a reference already handed out keeps its old contents.
        /// </summary>
        private List<SiteInfo> assetHistoryView;
        public List<SiteInfo> AssetHistoryView
        {
            get { return assetHistoryView; }
        }
        /// <summary>
        /// The single list instance that every background load clears, refills and then passes to
        /// AssetHistoryListViewChanged. A subscriber that keeps it will see it refilled by a later
        /// run.
        /// </summary>
        private List<AssetHistory> assetHistoryList = new List<AssetHistory>();

        private AssetHistoryLogData logData;

        /// <summary>
        /// Reused for every background load; RunSetAssetHistories waits for any earlier run to end
        /// before starting it again.
        /// </summary>
        BackgroundWorker getDetailInfoWorker = new BackgroundWorker();

        /// <summary>
        /// Set by either list-change handler and cleared only after a committed transaction has
        /// triggered a rebuild. A rolled-back transaction leaves it set, so the next commit still
        /// rebuilds.
        /// </summary>
        private bool dataModelChanged;

        public PmodAssetHistoryModule(int moduleCount, IMultiModuleAppModel model)
            : this(moduleCount, model, string.Empty)
        {
        }

        public PmodAssetHistoryModule(int moduleCount, IMultiModuleAppModel model, string title)
            : base(moduleCount, model, title, new AssetHistoryCommands())
        {
            settings = new SystemEventMonitorSettings(ClientApplicationType.SystemEventMonitor, this.Connection.User, this.DataModel);
        }

        public event AssetHistoryChangeEventHandler AssetHistoryListViewChanged;

        protected void OnMainViewChanged()
        {
            if (AssetHistoryViewChanged != null)
                AssetHistoryViewChanged(this, EventArgs.Empty);
        }

        protected void OnAssetHistoryViewChanged(List<AssetHistory> e)
        {
            if (AssetHistoryListViewChanged != null)
                AssetHistoryListViewChanged(e);
        }


        protected override void Initialize()
        {
            base.Initialize();
            
            if (this.DataModel != null)
            {
                this.DataModel.Sites.ListChanged += new ListChangedEventHandler(Sites_ListChanged);
                this.DataModel.Devices.ListChanged += new ListChangedEventHandler(Devices_ListChanged);
                
                this.DataModel.TransactionComplete += DataModel_TransactionComplete;
            }

            // Cancellation support is needed because RunSetAssetHistories cancels a run that is
            // still loading for an earlier site.
            getDetailInfoWorker.WorkerReportsProgress = false;
            getDetailInfoWorker.WorkerSupportsCancellation = true;
            getDetailInfoWorker.DoWork += new DoWorkEventHandler(getDetailInfoWorker_DoWork);
            getDetailInfoWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(getDetailInfoWorker_RunWorkerCompleted);
            // Log queries use the connection's provider type and connection string together with
            // the data model.
            logData = new AssetHistoryLogData(this.DataModel, this.Connection.DBProviderType, this.Connection.ConnectionString);           
        }

        protected override void Uninitialize()
        {
            base.Uninitialize();
            if (this.DataModel != null)
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method.
                this.DataModel.Sites.ListChanged -= new ListChangedEventHandler(Sites_ListChanged);
                this.DataModel.Devices.ListChanged -= new ListChangedEventHandler(Devices_ListChanged);

                this.DataModel.TransactionComplete -= DataModel_TransactionComplete;
            }
            
            getDetailInfoWorker.DoWork -= new DoWorkEventHandler(getDetailInfoWorker_DoWork);
            getDetailInfoWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(getDetailInfoWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Pairs each site with its top-level devices, meaning devices with a positive SiteID and a
        /// ParentDeviceID of zero or less. A site with such devices gives one entry per device, and
        /// a site with none gives one site-only entry. For example, a site with two such devices
        /// plus a site with none gives three entries.
        /// </summary>
        protected void MakeAssetHistoryView(bool mainViewChange)
        {
            Dictionary<Site, List<Device>> dicHost = new Dictionary<Site, List<Device>>();
            // Seeding every site first is what lets sites without devices still appear in the
            // view.
            foreach (Site site in this.DataModel.Sites)
                dicHost[site] = new List<Device>();

            foreach (var d in this.DataModel.Devices)
            {
                if (d.SiteID > 0 && d.ParentDeviceID <= 0)
                {
                    Site site = this.DataModel.Sites.FindByID(d.SiteID);
                    dicHost[site].Add(d);
                }
            }

            List<SiteInfo> view = new List<SiteInfo>();
            foreach (var s in dicHost.Keys)
            {
                if (dicHost[s].Count > 0)
                {
                    foreach (var d in dicHost[s])
                    {
                        view.Add(new SiteInfo(s, d));
                    }
                }
                else
                    view.Add(new SiteInfo(s));
            }
            
            this.assetHistoryView = view;

            // Both LoadData and the commit handler pass true, so a rebuild always notifies
            // subscribers.
            if (mainViewChange)
                this.OnMainViewChanged();
        }


        private void Sites_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!dataModelChanged)
                dataModelChanged = true;
        }

        private void Devices_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!dataModelChanged)
                dataModelChanged = true;
        }

        void DataModel_TransactionComplete(object sender, TransactionEventArgs e)
        {
            if (e.CompleteType != TransactionCompleteType.Commit)
                return;

            // The view is rebuilt once per commit, however many list changes came before it.
            if (dataModelChanged)
            {
                this.MakeAssetHistoryView(true);
                dataModelChanged = false;
            }
        }

        #region getDetailInfoWorker
        /// <summary>
        /// A cancelled or failed run raises no event, so subscribers never see a list that was
        /// abandoned for a newer site or left incomplete. A failure is logged.
        /// </summary>
        private void getDetailInfoWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                LogWriter.WriteLogEntry(e.Error);
            if (!e.Cancelled && e.Error == null)
            {
                this.OnAssetHistoryViewChanged(this.assetHistoryList);
            }
        }
        /// <summary>
        /// Runs on a worker thread and fills the shared assetHistoryList in place; any exception
        /// from the log query is passed on to the completion handler as the run's error.
        /// </summary>
        void getDetailInfoWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the site ID that RunSetAssetHistories passed to RunWorkerAsync.
            SetAssetHistoryList(ref assetHistoryList, (int)e.Argument, true);
            if (getDetailInfoWorker.CancellationPending)
                e.Cancel = true;
        }
        
        #endregion

        private void SetAssetHistoryList(ref List<AssetHistory> assetHistorys, int siteID, bool useBackGroundWorker)
        {
            // A background run that is already cancelled skips the query and leaves the list as it
            // was. The synchronous path never looks at the worker.
            if (useBackGroundWorker && getDetailInfoWorker.CancellationPending)
                return;

            // Clearing and refilling in place keeps the same list instance; the ref parameter
            // itself is never reassigned.
            assetHistorys.Clear();
            assetHistorys.AddRange(logData.GetLogs(siteID));
        }

        #region Public Methods
        public void LoadData()
        {
            MakeAssetHistoryView(true);
        }

        /// <summary>
        /// Starts a background load for one site. The results arrive through
        /// AssetHistoryListViewChanged, not as a return value.
        /// </summary>
        public void RunSetAssetHistories(int siteID)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy. So a
            // running load is cancelled, and the UI message loop is pumped with DoEvents until the
            // worker finishes and its completion has been processed.
            if (getDetailInfoWorker.IsBusy)
                getDetailInfoWorker.CancelAsync();

            while (getDetailInfoWorker.IsBusy) System.Windows.Forms.Application.DoEvents();

            getDetailInfoWorker.RunWorkerAsync(siteID);
        }

        /// <summary>
        /// Loads the logs for a site on the calling thread into a new list, leaving both the shared
        /// list and the worker untouched.
        /// </summary>
        public List<AssetHistory> GetAssetHistoryList(int siteID)
        {
            List<AssetHistory> result = new List<AssetHistory>();
            SetAssetHistoryList(ref result, siteID, false);
            return result;
        }
        #endregion

        #region Ribbon Control
        /// <summary>
        /// Each ribbon property looks up its status item by key and casts it with as, giving null
        /// if the stored item has another type.
        /// </summary>
        public ButtonItemStatus<RibbonItemEnum> RibbonFullScreen
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_FullScreen] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonDetailInfo
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_DetailInfo] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonAHSave
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_AHSave] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonAHPrint
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_AHPrint] as ButtonItemStatus<RibbonItemEnum>; }
        }
        #endregion Ribbon Control

        #region AssetHistory Property
        /// <summary>
        /// Reads and writes straight through the settings object built in the constructor.
        /// </summary>
        public bool History_DetailInfoShowed
        {
            get { return this.settings.AssetHistorysHistory_DetainInfoShowed; }
            set { this.settings.AssetHistorysHistory_DetainInfoShowed = value; }
        }
        #endregion AssetHistory Property
    }
}
