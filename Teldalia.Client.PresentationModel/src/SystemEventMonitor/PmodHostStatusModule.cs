/*
 * Maintains two host views for the host status screen and tells subscribers when either view or a
 * host's state changes. One view is a flat list of every host; the other is a list of group nodes
 * that gather hosts sharing a NetAddress. LoadData builds both views without raising events. After
 * that, host list changes other than connection-state changes set per-view flags in dicViewInfos,
 * and each committed transaction rebuilds the flagged views and raises HostViewChanged or
 * HostGroupViewChanged. A change to a host's IsConnected property, to certain user properties, or
 * a state-only data change raises HostStateChanged instead and leaves the views as they are.
 * HostGroupNode reports a group as connected when any of its children is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Logs;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.PresentationModel.Generic;
using Teldalia.Client.PresentationModel.SystemEventMonitor.Events;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    public class PmodHostStatusModule : PmodClientModuleBase
    {
        #region Event
        public event EventHandler HostViewChanged;
        protected void OnHostViewChanged()
        {
            if (HostViewChanged == null) return;
            HostViewChanged(this, EventArgs.Empty);
        }

        public event EventHandler HostGroupViewChanged;
        protected void OnHostGroupViewChanged()
        {
            if (HostGroupViewChanged == null) return;
            HostGroupViewChanged(this, EventArgs.Empty);
        }

        public event EventHandler<EntityStateChangedEventArgs> HostStateChanged;
        /// <summary>
        /// Wraps one entity in event args so that single-host and multi-host notifications go
        /// through the same event.
        /// </summary>
        protected void OnHostStateChanged(TeldaliaBase entity)
        {
            EntityStateChangedEventArgs e = new EntityStateChangedEventArgs();
            e.Entities.Add(entity);
            OnHostStateChanged(e);
        }
        protected void OnHostStateChanged(EntityStateChangedEventArgs e)
        {
            if (HostStateChanged == null) return;
            HostStateChanged(this, e);
        }
        #endregion Event

        /// <summary>
        /// Created in the constructor and disposed in Dispose; it stores the tree list layout
        /// property below.
        /// </summary>
        private SystemEventMonitorSettings appSettings;

        public PmodHostStatusModule(int moduleCount, IMultiModuleAppModel model)
            : this(moduleCount, model, string.Empty)
        {
        }

        public PmodHostStatusModule(int moduleCount, IMultiModuleAppModel model, string title)
            : base(moduleCount, model, title, new HostStatusCommands())
        {
            this.appSettings = new SystemEventMonitorSettings(ClientApplicationType.SystemEventMonitor, this.Connection.User, this.DataModel);
        }

        #region Ribbon Control
        /// <summary>
        /// Same lookup-and-cast pattern for every ribbon item: the result is null when the stored
        /// item is of another status type.
        /// </summary>
        public ButtonItemStatus<RibbonItemEnum> RibbonFullScreen
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_FullScreen] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonNormalView
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.CheckItem_NormalView] as CheckItemStatus<RibbonItemEnum>; }
        }

        public CheckItemStatus<RibbonItemEnum> RibbonGroupView
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.CheckItem_GroupView] as CheckItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonDeviceLogSearch
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_DeviceLogSearch] as ButtonItemStatus<RibbonItemEnum>; }
        }
         public ButtonItemStatus<RibbonItemEnum> RibbonHostLogSearch
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_HostLogSearch] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonFailureLog
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_FailureLog] as ButtonItemStatus<RibbonItemEnum>; }
        }

        public ButtonItemStatus<RibbonItemEnum> RibbonHealthCheck
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_HealthCheck] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonSave
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_Save] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonDetailInfo
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_DetailInfo] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonLiveEvent
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_LiveEvent] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonMasterPassword
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_MasterPassword] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonLiveVideo
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_LiveVideo] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonSetting
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_Setting] as ButtonItemStatus<RibbonItemEnum>; }
        }
        public ButtonItemStatus<RibbonItemEnum> RibbonRefresh
        {
            get { return this.RibbonStatus.Items[RibbonItemEnum.ButtonItem_Refresh] as ButtonItemStatus<RibbonItemEnum>; }
        }
        #endregion Ribbon Control

        #region HostGroupView / Status Change
        /// <summary>
        /// Throws KeyNotFoundException until LoadData or a rebuild has stored the Host entry in
        /// dicViews.
        /// </summary>
        public List<ITeldaliaTreeNode> HostView
        {
            get { return this.dicViews[HostStatusViewType.Host]; }
        }

        /// <summary>
        /// Has the same precondition as HostView, for the HostGroup entry.
        /// </summary>
        public List<ITeldaliaTreeNode> HostGroupView
        {
            get { return this.dicViews[HostStatusViewType.HostGroup]; }
        }
        #endregion HostGroupView / Status Change

        #region Properties
        public string History_TreeListLayout
        {
            get { return this.appSettings.HostStatusHistory_TreeListLayout; }
            set { this.appSettings.HostStatusHistory_TreeListLayout = value; }
        }
        #endregion Properties


        /// <summary>
        /// Built views keyed by type. Each rebuild replaces the stored list rather than editing it,
        /// so a list already handed out is not changed.
        /// </summary>
        private Dictionary<HostStatusViewType, List<ITeldaliaTreeNode>> dicViews = new Dictionary<HostStatusViewType, List<ITeldaliaTreeNode>>();
        /// <summary>
        /// Per-view rebuild flags, guarded by a lock in both the host list handler and ReloadViews.
        /// There is no entry until the first qualifying host list change, so a commit before that
        /// rebuilds nothing.
        /// </summary>
        private Dictionary<HostStatusViewType, bool> dicViewInfos = new Dictionary<HostStatusViewType, bool>();

        #region Initialize / Uninitialize
        protected override void Initialize()
        {
            base.Initialize();
            if (this.DataModel != null)
            {
                // Change notification is switched on for both the host list and the user list,
                // whose ListChanged events are handled below.
                this.DataModel.GetEntityList<Host>().EnableChangeNotification(true);

                this.DataModel.GetEntityList<Host>().ListChanged += new ListChangedEventHandler(Hosts_ListChanged);
                this.DataModel.Users.EnableChangeNotification(true);
                this.DataModel.Users.ListChanged += new ListChangedEventHandler(Users_ListChanged);
                // DataChanged carries state-only updates, while TransactionComplete drives the
                // view rebuilds.
                this.DataModel.DataChanged += new EntityListChangeHandler(DataModel_DataChanged);
                this.DataModel.TransactionComplete += new TransactionEventHandler(DataModel_TransactionComplete);
            }
        }

        protected override void Uninitialize()
        {
            base.Uninitialize();
            if (this.DataModel != null)
            {
                this.DataModel.GetEntityList<Host>().ListChanged -= new ListChangedEventHandler(Hosts_ListChanged);
                this.DataModel.Users.ListChanged -= new ListChangedEventHandler(Users_ListChanged);
                this.DataModel.DataChanged -= new EntityListChangeHandler(DataModel_DataChanged);
                this.DataModel.TransactionComplete -= new TransactionEventHandler(DataModel_TransactionComplete);
            }
        }
        #endregion Initialize / Uninitialize

        #region Make Views

        /// <summary>
        /// Each host goes into the list as itself, in the order the host entity list enumerates.
        /// </summary>
        protected void MakeHostView(bool fireEvent)
        {
            List<ITeldaliaTreeNode> list = new List<ITeldaliaTreeNode>();
            foreach (var s in this.DataModel.GetEntityList<Host>())
            {
                list.Add(s as ITeldaliaTreeNode);
            }

            this.dicViews[HostStatusViewType.Host] = list;
            if (fireEvent)
                this.OnHostViewChanged();
        }

        /// <summary>
        /// Groups hosts by NetAddress into one HostGroupNode per distinct address, whose children
        /// are the hosts in enumeration order. For example, three hosts whose addresses are a, a
        /// and b give two group nodes, one with two children and one with a single child.
        /// </summary>
        protected void MakeHostGroupView(bool fireEvent)
        {
            Dictionary<string, List<ITeldaliaTreeNode>> dict = new Dictionary<string, List<ITeldaliaTreeNode>>();
            foreach (var site in this.DataModel.GetEntityList<Host>())
            {
                if (!dict.ContainsKey(site.NetAddress))
                    dict[site.NetAddress] = new List<ITeldaliaTreeNode>();
                dict[site.NetAddress].Add(site);
            }

            List<ITeldaliaTreeNode> hostGroupView = new List<ITeldaliaTreeNode>();

            foreach (var name in dict.Keys)
            {
                HostGroupNode groupNode = new HostGroupNode(name);
                groupNode.ChildNodes.AddRange(dict[name]);

                hostGroupView.Add(groupNode);
            }

            this.dicViews[HostStatusViewType.HostGroup] = hostGroupView;
            if (fireEvent)
                this.OnHostGroupViewChanged();
        }

        #endregion Make Views

        #region Load Data
        /// <summary>
        /// Fills both views without raising events, so callers read HostView and HostGroupView
        /// themselves afterwards. Until this runs, the host and user handlers return early because
        /// the Host view is missing.
        /// </summary>
        public void LoadData()
        {
            this.MakeHostView(false);
            MakeHostGroupView(false);
        }
        #endregion Load Data

        #region Delete Hosts
        /// <summary>
        /// Deletes every given host by ID inside one transaction and commits them together. If an
        /// exception is thrown before Commit, the using block still disposes the task.
        /// </summary>
        public void DeleteHosts(List<Host> hosts)
        {
            using (TransactionTask tt = new TransactionTask(DataModel))
            {
                foreach (var host in hosts)
                {
                    tt.DeleteEntity<Host>(host.ID);
                }
                tt.Commit();
            }
        }
        #endregion Delete Hosts

        /// <summary>
        /// The settings object is disposed before base disposal runs.
        /// </summary>
        public override void Dispose()
        {
            this.appSettings.Dispose();
            base.Dispose();
        }

        #region DataModel Events
        private void Hosts_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Changes that arrive before the first LoadData are ignored entirely, so they set no
            // flags.
            if (!dicViews.ContainsKey(HostStatusViewType.Host))
                return;

            // A change to one host's IsConnected property is reported as a state change for that
            // host, and the handler returns without flagging either view.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
            {
                Host host = null;
                // If the index no longer fits the list, host stays null and the event falls
                // through to the flagging below like any other change.
                try { host = this.DataModel.GetEntityList<Host>()[e.NewIndex]; }
                catch { }
                if (host != null && e.PropertyDescriptor != null && (e.PropertyDescriptor.Name == Utilities.GetPropertyName(EntityField.Host_IsConnected)))
                {
                    this.OnHostStateChanged(host);
                    return;
                }
            }
            // Any other change, such as an add, a remove or a change to another property, flags
            // both views for rebuild at the next commit.
            lock (this.dicViewInfos)
            {
                this.dicViewInfos[HostStatusViewType.Host] = true;
                this.dicViewInfos[HostStatusViewType.HostGroup] = true;
            }
        }

        /// <summary>
        /// Reports hosts whose owning user's master password or remote access settings changed, so
        /// subscribers can update those hosts without a view rebuild.
        /// </summary>
        void Users_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!dicViews.ContainsKey(HostStatusViewType.Host))
                return;

            // Only property changes to an existing user row matter here; adds, removes and resets
            // are ignored.
            if (e.ListChangedType != ListChangedType.ItemChanged)
                return;
            if (e.NewIndex < 0)
                return;
            User user = null;
            try { user = this.DataModel.Users[e.NewIndex]; }
            catch { }
            if (user != null && e.PropertyDescriptor != null)
            {
                if (e.PropertyDescriptor.Name == Utilities.GetPropertyName(EntityField.User_MasterPasswordEnabled) ||
                    e.PropertyDescriptor.Name == Utilities.GetPropertyName(EntityField.User_RemoteAccessEnabled) ||
                    e.PropertyDescriptor.Name == Utilities.GetPropertyName(EntityField.User_RemoteAccessUserID))
                {
                    // Scans the flat host view and raises one HostStateChanged for each host whose
                    // UserID matches the changed user.
                    foreach (ITeldaliaTreeNode item in dicViews[HostStatusViewType.Host])
                    {
                        Host host = item as Host;
                        if (host.UserID == user.ID)
                        {
                            this.OnHostStateChanged(host);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects every updated ID that resolves to a host entity and raises a single
        /// HostStateChanged for all of them. IDs that no longer resolve, and entities of other
        /// types, are skipped; nothing is raised when none remain. For example, an update to three
        /// IDs where two resolve to hosts raises one event carrying two entities.
        /// </summary>
        void DataModel_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            if (!e.IsStateChangeOnly)
                return;
            EntityStateChangedEventArgs ee = new EntityStateChangedEventArgs();
            TeldaliaBase entity = null;
            foreach (var id in e.UpdateChanges.Keys)
            {
                entity = DataModel.FindEntityByType(e.EntityType, id);
                if (entity == null || entity.EntityType != EntityType.Host)
                    continue;
                ee.Entities.Add(entity);
            }
            if (ee.Entities.Count > 0)
                this.OnHostStateChanged(ee);
        }

        /// <summary>
        /// Transactions that end without a commit leave the views alone.
        /// </summary>
        void DataModel_TransactionComplete(object sender, TransactionEventArgs e)
        {
            if (e.CompleteType != TransactionCompleteType.Commit)
                return;
            ReloadViews();
        }

        /// <summary>
        /// Rebuilds every view whose flag is true and raises that view's changed event. The lock is
        /// held throughout, so event subscribers run while it is held, and a host list handler on
        /// another thread waits until they finish.
        /// </summary>
        private void ReloadViews()
        {
            lock (this.dicViewInfos)
            {
                foreach (var vType in dicViewInfos.Keys)
                {
                    if (dicViewInfos[vType])
                    {
                        switch (vType)
                        {
                            case HostStatusViewType.Host:
                                MakeHostView(true);
                                break;
                            case HostStatusViewType.HostGroup:
                                MakeHostGroupView(true);
                                break;
                        }
                    }
                }
            }
        }
        #endregion DataModel Events
    }

    /// <summary>
    /// Group node for hosts that share a NetAddress; its connection state is derived from its
    /// children.
    /// </summary>
    public class HostGroupNode : GroupNode, ITeldaliaConnectStateNode
    {
        public HostGroupNode(string groupName)
            : base(groupName, TeldaliaNodeType.Host)
        { }

        #region ITeldaliaConnectStateNode Members

        /// <summary>
        /// Returns OK as soon as any child that implements ITeldaliaConnectStateNode reports OK for
        /// the given connection type. Otherwise, including for an empty group, it returns
        /// Disconnected. For example, children reporting Disconnected and then OK give OK.
        /// </summary>
        public ConnectionStatus GetConnectionStatus(ConnectionType type)
        {
            foreach (var node in this.ChildNodes)
            {
                if ((node as ITeldaliaConnectStateNode) != null && ((ITeldaliaConnectStateNode)node).GetConnectionStatus(type) == ConnectionStatus.OK)
                    return ConnectionStatus.OK;
            }
            return ConnectionStatus.Disconnected;
        }

        /// <summary>
        /// Maps the derived status to its resource text; any other status value gives an empty
        /// string.
        /// </summary>
        public string GetConnectionStatusText(ConnectionType type)
        {
            switch (this.GetConnectionStatus(type))
            {
                case ConnectionStatus.Disconnected:
                    return Resources.ConnectionStatus_Disconnected;
                case ConnectionStatus.OK:
                    return Resources.ConnectionStatus_Connected;
            }
            return "";
        }

        #endregion

        #region ITeldaliaConnectStateNode Members

        /// <summary>
        /// A group node always reports itself as enabled, whatever its children report.
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }

        #endregion
    }
}
