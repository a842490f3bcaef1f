/*
 * Hosts the device group configuration page, which holds several tree lists, one per view type,
 * and shows a settings page for whichever node is selected. Selecting a node publishes it through
 * SelectedObject, picks a settings page by node type and loads it, and refreshes the edit
 * controls. In the system and device model views it also rebuilds the list of disconnected IP
 * devices for the focused node's storage server. Column layouts are written from the system tree
 * into the presentation model as a delimited string and reapplied to every registered tree. The
 * presentation model must be assigned before the data properties or the history methods are used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;

using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using Teldalia.Common.IPFinder;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    public partial class PageDeviceGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        /// <summary>
        /// Backing field for SelectedObject. Assign it through the property so that
        /// SelectedObjectChanged is raised.
        /// </summary>
        private object selectedObject = null;
        /// <summary>
        /// Stays null until a presentation model is assigned. IsInitialized reports exactly this,
        /// and every data and history member dereferences it.
        /// </summary>
        private PmodDeviceGroup pmodDeviceGroup = null;
        private SystemTreePopupHandler systemPopupHandler = null;
        /// <summary>
        /// Gate for RefreshOfflineDevices. While it is false, the offline device list is never
        /// rebuilt or cleared.
        /// </summary>
        private bool expandedOfflineDevices = false;
        /// <summary>
        /// Read only by IsDiscoverredVisible. At its starting value of 0 that property reports
        /// true.
        /// </summary>
        private int discoveredExpandHeight = 0;

        /// <summary>
        /// Maps each view type to the tree list that shows it. ActiveTreeList looks up curViewType
        /// here, so a view type with no registered tree throws KeyNotFoundException on lookup.
        /// </summary>
        private Dictionary<TeldaliaViewType, TeldaliaTreeList> dicTrees
            = new Dictionary<TeldaliaViewType, TeldaliaTreeList>();
        private TeldaliaViewType curViewType = TeldaliaViewType.SystemView;
        /// <summary>
        /// Server whose offline devices treeOfflineDevices currently shows. RefreshOfflineDevices
        /// uses it to skip rebuilds for the same storage server and to decide whether the saved
        /// tree status can be restored.
        /// </summary>
        private Server selectedOfflineServer = null;
        private List<NetworkDeviceInformation> selectedDevice = new List<NetworkDeviceInformation>();
        private List<NetworkDeviceInformation> foundDevices = new List<NetworkDeviceInformation>();

        public event EventHandler SelectedObjectChanged;
        /// <summary>
        /// Raises SelectedObjectChanged with this page as sender. It does nothing when no handler
        /// is attached.
        /// </summary>
        private void OnSelectedObjectChanged()
        {
            if (null == SelectedObjectChanged)
                return;
            SelectedObjectChanged(this, EventArgs.Empty);
        }

        public event EventHandler RefreshEvent;
        /// <summary>
        /// Raises RefreshEvent with this page as sender, only when a handler is attached.
        /// </summary>
        private void OnRefreshEvent()
        {
            if (null != RefreshEvent)
                RefreshEvent(this, EventArgs.Empty);
        }

        public event NodeEventHandler Treeitemchanged;

        /// <summary>
        /// Builds the designer controls first, so that the splitter and layout settings below have
        /// controls to act on.
        /// </summary>
        public PageDeviceGroup()
        {
            InitializeComponent();
            ShowHideSplitter();
            // Starts with layoutControlGroup5 collapsed and layoutControlItem6 hidden, whatever
            // the designer settings were.
            this.layoutControlGroup5.Expanded = false;
            this.layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Uses the localized "Discovered" caption, or keeps the designer text when GetString
            // falls back to its second argument.
            this.layoutControlGroup3.Text = Teldalia.SharedResources
                .OEMResourcesEx.GetString("Discovered", this.layoutControlGroup3.Text);
        }

        /// <summary>
        /// Each shortcut dereferences the presentation model, so it throws NullReferenceException
        /// while IsInitialized is false.
        /// </summary>
        private DataModel DataModel { get { return this.PresentationModel.DataModel; } }
        private ConfigManagerCommands CommandModel { get { return this.PresentationModel.CommandModel; } }
        private PmodConfigManager ConfigManager { get { return this.PresentationModel.ConfigManager; } }

        private PmodDeviceGroup PresentationModel
        {
            get { return this.pmodDeviceGroup; }
            set { pmodDeviceGroup = value; }
        }

        /// <summary>
        /// Tree list for the current view. It returns null when no trees are registered, but
        /// callers in this class dereference it without a check, so trees must be registered before
        /// node selection or focus queries run.
        /// </summary>
        private TeldaliaTreeList ActiveTreeList
        {
            get
            {
                if (0 >= dicTrees.Count)
                {
                    return null;
                }
                return dicTrees[curViewType];
            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so a runtime selection is
        /// never written into designer code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedObject
        {
            get { return this.selectedObject; }
            // Uses a reference comparison, so assigning the same object again raises no event.
            // Only a different object, or null after an object, notifies subscribers.
            protected set
            {
                if (this.selectedObject == value) return;
                this.selectedObject = value;
                OnSelectedObjectChanged();
            }
        }

        /// <summary>
        /// True once a presentation model has been assigned. Nothing here checks that its data
        /// model is populated.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                if (null == this.PresentationModel) return false;
                return true;
            }
        }

        /// <summary>
        /// Pass-through views of the data model's sorted lists. They follow any replacement of
        /// those lists rather than holding copies.
        /// </summary>
        protected SortedBindingList<Device> Devices { get { return this.DataModel.Devices; } }
        protected SortedBindingList<NetworkDeviceModel> NetworkDeviceModels { get { return this.DataModel.NetworkDeviceModels; } }
        protected SortedBindingList<DeviceModel> DeviceModels { get { return this.DataModel.DeviceModels; } }
        protected SortedBindingList<Manufacturer> Manufacturers { get { return this.DataModel.Manufacturers; } }

        /// <summary>
        /// True when discoveredExpandHeight is zero or negative, so it is true until a positive
        /// height is stored.
        /// </summary>
        private bool IsDiscoverredVisible
        {
            get { return discoveredExpandHeight <= 0; }
        }

        #region History
        /// <summary>
        /// Serializes only the system tree's columns, although RestoreHistories applies the string
        /// to every registered tree by matching field names. A hidden column is written with
        /// VisibleIndex -1, for example "Name,-1,100,True,None", and AllowSize is written as True
        /// or False.
        /// </summary>
        private void SaveHistories()
        {
            string strHistory = string.Empty;
            foreach (TreeListColumn c in this.treeSystem.Columns)
            {
                // ColumnName,VisibleIndex,Width,AllowSize,SortOrder;
                if (!string.IsNullOrEmpty(strHistory)) strHistory += ";";
                strHistory += string.Format("{0},{1},{2},{3},{4}",
                        c.FieldName, c.VisibleIndex, c.Width, c.OptionsColumn.AllowSize, c.SortOrder);
            }

            // Stores the layout string and the Discovered group's expanded state in the
            // presentation model, where RestoreHistories reads them back.
            this.PresentationModel.History_TreeListLayout = strHistory;
            this.PresentationModel.History_DiscoverredGroupExpand = this.layoutControlGroup3.Expanded;
        }

        /// <summary>
        /// Applies the saved layout to every registered tree. An empty or missing history leaves
        /// the column layouts untouched, but the Discovered group's expanded state is still
        /// restored.
        /// </summary>
        private void RestoreHistories()
        {
            string strHistory = this.PresentationModel.History_TreeListLayout;
            if (!string.IsNullOrEmpty(strHistory))
            {
                foreach (TeldaliaTreeList tree in this.dicTrees.Values)
                {
                    // Column change handlers are detached for the duration of the restore, so
                    // these programmatic changes do not reach the page's own column handlers. They
                    // are reattached after EndUpdate.
                    tree.ColumnChanged -= this.treeList_ColumnChanged;
                    tree.ColumnWidthChanged -= this.treeList_ColumnWidthChanged;
                    tree.BeginUpdate();
                    // Sorting is cleared first, so only the sort orders named in the history
                    // remain. Columns without a valid sort entry end up unsorted.
                    tree.ClearSorting();

                    Dictionary<string, int> dicVisibleIndex = new Dictionary<string, int>();
                    Dictionary<TreeListColumn, int> dicWidth = new Dictionary<TreeListColumn, int>();
                    // Starts as every column of the tree. Each column found in the history is
                    // removed, so what remains at the end is the set of columns the history does
                    // not mention.
                    var noVisibleColumns = new List<TreeListColumn>();

                    foreach (TreeListColumn c in tree.Columns)
                    {
                        noVisibleColumns.Add(c);
                        // The designer visible index is keyed by column Name, not FieldName, and
                        // is used later to put back any unmentioned column that cannot be hidden.
                        dicVisibleIndex[c.Name] = c.VisibleIndex;
                    }

                    string[] hisList = strHistory.Split(new char[] { ';' });
                    foreach (string hisCol in hisList)
                    {
                        // ColumnName,VisibleIndex,Width,AllowSize,SortOrder;
                        string[] col = hisCol.Split(new char[] { ',' });
                        // Entries whose field name has no column in this tree are skipped. This is
                        // how one string saved from the system tree can be applied to trees with
                        // different columns.
                        var c = tree.Columns.ColumnByFieldName(col[0]);
                        if (null != c)
                        {
                            // A negative index hides the column. For example, "Name,-1,80,True"
                            // hides Name, and its width, AllowSize and sort are not applied.
                            c.Visible = Convert.ToInt32(col[1]) >= 0;
                            c.VisibleIndex = Convert.ToInt32(col[1]);
                            if (c.Visible)
                            {
                                c.OptionsColumn.AllowSize = (col[3] == "True");
                                // Enum.IsDefined is checked before Enum.Parse, so an unknown sort
                                // name is ignored rather than throwing.
                                if (col.Length > 4 && Enum.IsDefined(typeof(SortOrder), col[4]))
                                {
                                    c.SortOrder = (SortOrder)Enum.Parse(typeof(SortOrder), col[4]);
                                }

                                // Widths are collected here and applied only after every column's
                                // visibility and position are settled. A field name that appears
                                // twice in the history makes Add throw ArgumentException.
                                dicWidth.Add(c, Convert.ToInt32(col[2]));
                            }

                            noVisibleColumns.Remove(c);
                        }
                    }

                    // Columns missing from the history are hidden if they may move to the
                    // customization form. Otherwise they get their designer position back, so
                    // columns that must stay visible never disappear.
                    foreach (var c in noVisibleColumns)
                    {
                        if (c.OptionsColumn.AllowMoveToCustomizationForm)
                            c.Visible = false;
                        else
                            c.VisibleIndex = dicVisibleIndex[c.Name];
                    }

                    foreach (var c in dicWidth.Keys)
                    {
                        c.Width = dicWidth[c];
                    }

                    // Redraws once for the whole batch of changes, then reattaches the handlers
                    // that were removed above.
                    tree.EndUpdate();
                    tree.ColumnChanged += this.treeList_ColumnChanged;
                    tree.ColumnWidthChanged += this.treeList_ColumnWidthChanged;
                }
            }

            // Search result status
            if (this.layoutControlGroup3.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                // The group expand handler is detached only while the stored state is applied.
                // This keeps the restore from running layoutControl1_GroupExpandChanged, and it
                // happens only when the Discovered group is shown.
                this.layoutControl1.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged); 
                this.layoutControlGroup3.Expanded = this.PresentationModel.History_DiscoverredGroupExpand;
                this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged); 
            }
        }
        #endregion

        #region About Trees

        /// <summary>
        /// Publishes the node as SelectedObject, picks the settings page for its node type, and
        /// loads it. Nodes whose data record is not an ITeldaliaTreeNode are ignored. Several node
        /// types share one page, registered under a single key type (TeldaliaBRANELOR for servers,
        /// Camera for devices).
        /// </summary>
        private void OnTreeNodeSelected(TreeListNode node)
        {
            if (null == node) return;
            // Reads the node's data record from the current view's tree. Records that are not
            // ITeldaliaTreeNode end the method before SelectedObject or the settings page changes.
            ITeldaliaTreeNode treeNode = this.ActiveTreeList.GetDataRecordByNode(node) as ITeldaliaTreeNode;
            if (null == treeNode) return;

            this.SelectedObject = treeNode;

            IConfigNodePage nodePage = null;

            switch (treeNode.GetNodeType())
            {
                case TeldaliaNodeType.Undefined:
                    {
                        // Undefined covers more than devices. Only a Device record gets the
                        // undefined settings page, and any other record gets the empty page.
                        if (treeNode.GetType() == typeof(Device))
                        {
                            nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageUndefinedSettings>(this.ConfigManager, treeNode.GetNodeType(), this);
                        }
                        else
                        {
                            nodePage = GetConfigNodePage<PageEmpty>(this.ConfigManager, treeNode.GetNodeType(), this);
                        }
                    }
                    break;
                case TeldaliaNodeType.CustomGroup:
                case TeldaliaNodeType.SiteGroup:
                    {
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageCustomGroupSettings>(this.ConfigManager, treeNode.GetNodeType(), this);
                    } break;
                case TeldaliaNodeType.Site:
                    {
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageSiteSettings>(this.ConfigManager, treeNode.GetNodeType(), this);
                    } break;
                case TeldaliaNodeType.MediaControlServer:
                case TeldaliaNodeType.InteropServer:
                case TeldaliaNodeType.StorageServer:
                    {
                        // All three server types are requested under the MediaControlServer key,
                        // so they share one server settings page. The real node type still reaches
                        // LoadData further down.
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageServerSettings>(this.ConfigManager, TeldaliaNodeType.MediaControlServer, this);
                    } break;
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.VideoServer:
                case TeldaliaNodeType.DVR:
                case TeldaliaNodeType.Relay:
                case TeldaliaNodeType.Sensor:
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.AudioOut:
                case TeldaliaNodeType.AVR:
                case TeldaliaNodeType.TrackingGroup:
                    {
                        // Every device-like type, including tracking groups, is requested under
                        // the IPCamera key and shares the device settings page.
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageDeviceSettings>(this.ConfigManager, TeldaliaNodeType.IPCamera, this);
                    } break;
                case TeldaliaNodeType.StorageServerGroup:
                    {
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageSSGroupNode>(this.ConfigManager, TeldaliaNodeType.StorageServerGroup, this);
                    } break;
                case TeldaliaNodeType.Unassigned:
                    {
                        // Unassigned reuses the storage server group page type under its own key,
                        // with the server information part turned off. The cast relies on
                        // GetConfigNodePage returning that page type.
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageSSGroupNode>(this.ConfigManager, TeldaliaNodeType.Unassigned, this);
                        ((Teldalia.Client.ConfigManager.Pages.NodePages.PageSSGroupNode)nodePage).ShowServerInformation = false;
                    }
                    break;
                case TeldaliaNodeType.MediaControlServerGroup:
                    {
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageBRANELORGroupNode>(this.ConfigManager, TeldaliaNodeType.MediaControlServerGroup, this);
                    } break;
                case TeldaliaNodeType.TopCustomGroup:
                    {
                        nodePage = GetConfigNodePage<PageCustomGroupNode>(this.ConfigManager, TeldaliaNodeType.TopCustomGroup, this);
                    } break;
                case TeldaliaNodeType.RemoteGatewayGroup:
                    {
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageRemoteGatewayGroupNode>(this.ConfigManager, TeldaliaNodeType.RemoteGatewayGroup, this);
                    } break;
                case TeldaliaNodeType.RemoteGateway:
                    {
                        nodePage = GetConfigNodePage<Teldalia.Client.ConfigManager.Pages.NodePages.PageRemoteServerSettings>(this.ConfigManager, TeldaliaNodeType.RemoteGateway, this);
                    } break;
                default:
                    {
                        nodePage = GetConfigNodePage<PageEmpty>(this.ConfigManager, treeNode.GetNodeType(), this);
                    } break;
            }

            // Edit controls are updated for the node even when no page could be obtained.
            UpdateEditControls(node);

            if (null != nodePage)
            {
                // Pages are switched before LoadData, and the page is brought to the front last,
                // after it holds the new node's data.
                ShowNodePages(false, nodePage);
                nodePage.LoadData(treeNode.GetNodeType(), treeNode);
                nodePage.BringToFront();
            }

            // Only the system and device model views update the offline device list, and they do
            // it without forcing. Reselecting a node under the same storage server leaves the list
            // as it is.
            switch (this.curViewType)
            {
                case TeldaliaViewType.SystemView:
                case TeldaliaViewType.DeviceModelView:
                    {
                        RefreshOfflineDevices(false);
                    } break;
            }
        }

        /// <summary>
        /// Fills treeOfflineDevices with IP devices that are not connected, taken from the storage
        /// server of the focused node. When bForce is false, nothing is rebuilt if that storage
        /// server is the one already shown.
        /// </summary>
        private void RefreshOfflineDevices(bool bForce)
        {
            if (false == expandedOfflineDevices) return;

            StorageServer storageServer = FindStorageServerOfFocusedNode();
            if (null == storageServer)
            {
                // The focused node has no storage server, for example a site or a group. The list
                // is cleared once and the remembered server is reset, so the next server triggers
                // a full rebuild.
                if (null == this.treeOfflineDevices.DataSource) return;
                this.treeOfflineDevices.ForceInitialize();
                this.treeOfflineDevices.DataSource = null;
                this.selectedOfflineServer = null;
                return;
            }

            if (false == bForce &&
                null != this.selectedOfflineServer &&
                this.selectedOfflineServer.StorageServer.ID == storageServer.ID) return;

            SortedBindingList<Device> offlineDevices = new SortedBindingList<Device>();
            offlineDevices.RaiseListChangedEvents = true;
            // Only IP devices count. A disconnected analog device is never listed here.
            foreach (Device device in storageServer.Devices)
            {
                if (device.IsIPDevice && false == device.IsConnected)
                    offlineDevices.Add(device);
            }

            this.treeOfflineDevices.ForceInitialize();
            // Tree status is saved before the data source is swapped. It is restored only when the
            // same server is shown again, as on a forced refresh, so the focus and expansion
            // survive.
            TreeStatusData oldStatus = this.treeOfflineDevices.SaveTreeStatus();
            this.treeOfflineDevices.DataSource = offlineDevices;
            if (null != this.selectedOfflineServer &&
                this.selectedOfflineServer.ID == storageServer.ServerID)
            {
                this.treeOfflineDevices.RestoreTreeStatus(oldStatus);
            }
            else
            {
                // A different server gets a fresh refresh instead, because the saved status
                // belongs to the previous server's rows.
                this.treeOfflineDevices.CustomRefreshDataSource(false);
            }
            this.selectedOfflineServer = storageServer.Server;
        }

        private StorageServer FindStorageServerOfFocusedNode()
        {
            Server server = FindServerOfFocusedNode();
            if (null == server) return null;
            return server.StorageServer;
        }

        /// <summary>
        /// For a Device this returns the Server of its storage server, or null when the device has
        /// none. For a Server node it returns the node itself, and any other node type gives null.
        /// </summary>
        private Server FindServerOfFocusedNode()
        {
            Server result = null;
            ITeldaliaTreeNode node = this.ActiveTreeList.FocusedTeldaliaTreeNode;
            if (node is Device)
            {
                result = ((Device)node).StorageServer != null ?
                    ((Device)node).StorageServer.Server : null;
            }
            else if (node is Server)
            {
                result = (Server)node;
            }
            return result;
        }

        /// <summary>
        /// Replaces the current selection with the tree nodes found for these records and skips
        /// records that have no node. It then focuses the first record, so the list must hold at
        /// least one item or nodes[0] throws.
        /// </summary>
        private void SelectAddedNodes(List<ITeldaliaTreeNode> nodes)
        {
            this.ActiveTreeList.Selection.Clear();
            foreach (ITeldaliaTreeNode node in nodes)
            {
                TreeListNode dataNode = this.ActiveTreeList.FindNodeByData(node);
                if (null != dataNode)
                {
                    this.ActiveTreeList.Selection.Add(dataNode);
                }
            }

            this.ActiveTreeList.FocusNodeByData(nodes[0]);
        }

        /// <summary>
        /// Single-node form of the overload above. It wraps the node in a one-item list.
        /// </summary>
        private void SelectAddedNodes(ITeldaliaTreeNode node)
        {
            SelectAddedNodes(new List<ITeldaliaTreeNode>() { node });
        }
        #endregion

        #region Add Devices
        /// <summary>
        /// Passes empty start and end addresses to the four-argument overload, for adding under a
        /// given parent.
        /// </summary>
        private void AddNewDevice(TeldaliaNodeType nodeType, ITeldaliaTreeNode parentNode)
        {
            this.AddNewDevice(nodeType, string.Empty, string.Empty, parentNode);
        }

        /// <summary>
        /// Passes a null parent to the four-argument overload, for adding a range of devices by
        /// address.
        /// </summary>
        private void AddNewDevice(TeldaliaNodeType nodeType, string startIP, string endIP)
        {
            this.AddNewDevice(nodeType, startIP, endIP, null);
        }

        System.Windows.Forms.Form waitingForm = null;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LookUpEdit cboViewType;
        /// <summary>
        /// Its columns are the only source that SaveHistories reads for the persisted layout.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeSystem;
        private System.Windows.Forms.Panel panel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar barNodeManage;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonDeleteItem;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonAddItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemProximityCameras;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemRecording;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemDisplayID;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeSites;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSiteDisplayText;
        private DevExpress.Utils.ToolTipController toolTipControllerForIcon;
        private DevExpress.Utils.ToolTipController toolTipControllerForDetailInfo;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonFindCameras;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeParentDevices;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider2;
        private DevExpress.Utils.ImageCollection imageCollectionStatus;
        /// <summary>
        /// Holds the disconnected IP devices. RefreshOfflineDevices replaces its data source each
        /// time it rebuilds the list.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeOfflineDevices;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeNames;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemDeviceCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemCameraCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemDeviceModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSiteID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSiteDeviceCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSiteCameraCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSiteModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameDeviceCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameCameraCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameDeviceModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSiteProximityCameras;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSiteRecording;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameProximityCameras;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameRecording;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSiteAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNameAddress;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider3;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeControlServers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeInteropServers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <summary>
        /// The "Discovered" group. Its caption is localized in the constructor, and its expanded
        /// state is saved to and restored from the presentation model.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpCustomGroups;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpInteropServers;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpServers;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpSystem;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpNames;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpSites;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        /// <summary>
        /// Collapsed in the constructor.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeOrgAll;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemProximityCameras;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemRecording;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemDeviceCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemCameraCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemDeviceModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOrgSystemAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Teldalia.Client.Shared.Pages.PageDiscoverred pageDiscoverred1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        /// <summary>
        /// Hidden in the constructor with LayoutVisibility.Never.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
        private DevExpress.XtraEditors.ButtonEdit txtNetworkAddress;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonEditDevices;
        #endregion
    }
}
