/*
 * Shows failover history records in a tree list with a detail panel, and lets the user narrow the
 * list to one device chosen from a popup device tree. LoadData(connection) must run first: it
 * stores the connection, subscribes to search results and recording details, binds both trees and
 * loads every stored record synchronously. A device search runs on the server instead, and its
 * rows arrive through the connection's LogSearchResult event in batches. They are collected into a
 * shared list under a lock and bound to the tree only when the batch marked finished arrives. The
 * searchID and searchActive fields decide which batches belong to the current search.
 * Recording-detail events flag rows whose active time lies before the earliest recorded time, and
 * a double-click raises SelectedFailoverServerEvent with the focused entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Teldalia.Client.Search.Properties;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Interfaces;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;

namespace Teldalia.Client.Search.Pages
{
    /// <summary>
    /// Holds two trees: lstFailoverHistory lists failover records, and lstDevices sits inside the
    /// popup and supplies the device used to filter them.
    /// </summary>
    public class PageFailoverHistory : XtraUserControl
    {
        /// <summary>
        /// Null until LoadData(connection) runs; the parameterless LoadData, the search button and
        /// the recording handler all dereference it without a check.
        /// </summary>
        private BRANELORConnection _connection;
        /// <summary>
        /// Set by the focus handler and read only by the double-click handler, so it always
        /// reflects the most recent focus change.
        /// </summary>
        private FailoverHistory _selectedFailoverHistory = null;
        /// <summary>
        /// Collects rows across the partial batches of one search; every read and write happens
        /// under a lock on this list, and the search and reset buttons clear it.
        /// </summary>
        private SortedBindingList<FailoverHistory> failoverHistoryResults = new SortedBindingList<FailoverHistory>();
        /// <summary>
        /// Holds the ID the event service returned for the latest search started here; it starts at
        /// 0 until the first search.
        /// </summary>
        private int searchID;
        /// <summary>
        /// Written on the UI thread and read in the result handler, which may run on another
        /// thread; while false, the handler adds no rows and publishes no list.
        /// </summary>
        private volatile bool searchActive;
        /// <summary>
        /// Null until a device is picked in the popup or passed to SetSelectedDevice; while it is
        /// null the search button does nothing.
        /// </summary>
        private Teldalia.Common.Entities.Device selectedDevice;

        #region Waiting Form

        /// <summary>
        /// Holds the wait form that is currently open; it is set back to null each time the form is
        /// closed, so StartLoadingForm only closes a form that is still open.
        /// </summary>
        Form waitForm;
        private TeldaliaTreeList lstFailoverHistory;
        private TreeListColumn colFailoverStartTime;
        private TreeListColumn colFailoverStopTime;
        private GroupControl groupControl1;
        private XtraTabControl tabInfo;
        private XtraTabPage xtraTabPage1;
        private XtraUserControl panelControlInfo;
        private LabelControl labelControlFst;
        private LabelControl labelControlFet;
        private LabelControl lblActiveTime;
        private LabelControl labelControlFat;
        private LabelControl lblEndedTime;
        private LabelControl labelControlFsr;
        private LabelControl lblStartedTime;
        private TreeListColumn colFailoverActiveTime;
        private TreeListColumn colFailoverStartReason;
        private TreeListColumn colFailoverStopReason;
        private TreeListColumn colFailedSSID;
        private TreeListColumn colFailoverSSID;
        private TreeListColumn colDescription;
        private LabelControl lblStopReason;
        private LabelControl labelControlFst2;
        private LabelControl lblStartReason;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblDescription;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController treeListController1;
        private System.Windows.Forms.Panel panel1;
        private PopupContainerControl popupContainerControl;
        private PopupContainerEdit popupContainer;
        private SimpleButton btnSearch;
        private TeldaliaTreeList lstDevices;
        private TreeListColumn colDisplayText;
        private TreeListColumn colProximity;
        private TreeListColumn colRelay;
        private TreeListColumn colRecording;
        private TreeListColumn colAssignment;
        private TreeListColumn colDisplayID;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController treeListControllerDevices;
        private TreeListColumn colIsNotExistVideo;
        private SimpleButton btnReset;
        private System.ComponentModel.IContainer components;


        #endregion


        /// <summary>
        /// Only builds the controls; nothing is bound or subscribed until LoadData(connection) is
        /// called.
        /// </summary>
        public PageFailoverHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads data for the tree list control
        /// </summary>
        private void LoadData()
        {
            StartLoadingForm();
            this.lstFailoverHistory.Nodes.Clear();
            // The filter ID greater than zero selects every stored failover record, so this is the
            // unfiltered list shown on open and after reset.
            SortedBindingList<FailoverHistory> data = this._connection.Data.GetFilteredEntityList<FailoverHistory>(
            new EntityFilterCriteria[] { new EntityFilterCriteria(EntityField.FailoverHistory_FailoverHistoryID, 0, DbComparison.GreaterThan) }, null, null);
            data.DataStore = this._connection.Data;
            lstFailoverHistory.TreeData = data;

            // Focusing the first node fills the detail labels through the focus-changed handler;
            // with an empty list the labels keep their previous text.
            if (data.Count > 0)
            {
                lstFailoverHistory.SetFocusedNode(this.lstFailoverHistory.Nodes[0]);
            }
            WaitingFormCreater.Close(waitForm);
            this.waitForm = null;
        }

        /// <summary>
        /// Wired to the history tree's FocusedNodeChanged event, so it runs for user clicks and for
        /// SetFocusedNode calls alike.
        /// </summary>
        void lstFailoverHistory_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // A focused record that is not a failover entry leaves the labels unchanged but clears
            // the entry reported on double-click.
            this._selectedFailoverHistory = lstFailoverHistory.FocusedDataRecord as FailoverHistory;

            if (this._selectedFailoverHistory != null)
            {
                this.lblStartedTime.Text = _selectedFailoverHistory.FailoverStartTime.ToString();
                this.lblEndedTime.Text = _selectedFailoverHistory.FailoverStopTime.ToString();
                this.lblActiveTime.Text = _selectedFailoverHistory.FailoverActiveTime.ToString();
                this.lblStartReason.Text = _selectedFailoverHistory.FailoverStartReason.ToString();
                this.lblStopReason.Text = _selectedFailoverHistory.FailoverStopReason.ToString();
                this.lblDescription.Text = _selectedFailoverHistory.Description;
            }
        }
        /// <summary>
        /// Runs when the device popup closes, whether the popup was dismissed or closed by a
        /// double-click in the device tree.
        /// </summary>
        private void UpdateContainer()
        {
            // Only a device node updates the choice; closing the popup on a site, camera or other
            // node keeps the previously chosen device.
            if (lstDevices.FocusedNode == null) return;

            if (lstDevices.FocusedDataRecord is Device)
            {
                selectedDevice = lstDevices.FocusedDataRecord as Device;
                if (selectedDevice != null)
                {
                    // Only the editor text changes here; the search reads selectedDevice and never
                    // the text.
                    popupContainer.EditValue = selectedDevice.DeviceName;
                }
            }
        }
        /// <summary>
        /// Closes any wait form that is still open before creating a new one, so a second load or
        /// search never leaves two wait forms open.
        /// </summary>
        private void StartLoadingForm()
        {
            if (waitForm != null)
            {
                WaitingFormCreater.Close(waitForm);
            }
            waitForm = WaitingFormCreater.AsyncCreate(Teldalia.Client.Shared.Forms.WaitingFormStyle.Circle, Resources.LoadingData, Resources.PleaseWait);
        }

        /// <summary>
        /// Unsubscribes from the connection so a disposed page no longer receives search results or
        /// recording updates.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            if (_connection != null)
            {
                _connection.LogSearchResult -= new EventHandler<LogSearchEventArgs>(_connection_LogSearchResult);
                if (_connection.VideoManager != null)
                {
                    _connection.VideoManager.StatusDataSource.RecordDetailReceived -= new RecordDetailReceivedHandler(StatusDataSource_RecordDetailReceived);
                }
            }
        }

        #region Public Methods

        /// <summary>
        /// Must be called once before the page is used: it stores the connection, subscribes the
        /// search and recording handlers, binds both trees and loads the full history; calling it
        /// again subscribes the handlers a second time.
        /// </summary>
        public void LoadData(BRANELORConnection connection)
        {
            // Each call adds another subscription, and Dispose removes only one, so this overload
            // is meant to run once per page.
            _connection = connection;
            _connection.LogSearchResult += new EventHandler<LogSearchEventArgs>(_connection_LogSearchResult);
            // VideoManager is dereferenced without a null check here, unlike in
            // BeforeDisposeComponents.
            _connection.VideoManager.StatusDataSource.RecordDetailReceived += new RecordDetailReceivedHandler(StatusDataSource_RecordDetailReceived);
            
            // The detail panel has a single tab page, so its header is hidden.
            tabInfo.ShowTabHeader = DefaultBoolean.False;
            this.lblStartedTime.Text = string.Empty;
            this.lblEndedTime.Text = string.Empty;
            this.lblActiveTime.Text = string.Empty;
            this.lblStartReason.Text = string.Empty;
            this.lblStopReason.Text = string.Empty;
            // treeListController1
            this.treeListController1.SetTreeList(this.lstFailoverHistory);
            this.treeListControllerDevices.SetTreeList(this.lstDevices);
            // Restricts the popup tree to these node types; UpdateContainer still accepts only
            // records that are Device instances.
            this.lstDevices.AllowedDisplayTypes.AddRange(new TeldaliaNodeType[] {
                TeldaliaNodeType.Site, 
                TeldaliaNodeType.VideoServer, 
                TeldaliaNodeType.AnalogCamera, 
                TeldaliaNodeType.Sensor, 
                TeldaliaNodeType.Relay
            });

            // Binds the popup tree to the system site view, and then refreshes it so the nodes
            // appear at once.
            this.lstDevices.TreeData = this._connection.Data.GetView(TeldaliaViewType.SystemSiteView);
            this.lstDevices.CustomRefreshDataSource(false);
            this.lstDevices.UseDefaultImage = true;
            this.lstDevices.UseCustomCellDrawing = true;
            // The popup is made as tall as the history list, keeping its own width.
            this.popupContainerControl.Size = new System.Drawing.Size(this.popupContainerControl.Size.Width, this.lstFailoverHistory.Height);
            // Loads every record unfiltered, with the wait form shown while the load runs.
            LoadData();
        }
        /// <summary>
        /// Chooses the device in code instead of through the popup; the next search then uses this
        /// device or its parent.
        /// </summary>
        public void SetSelectedDevice(Teldalia.Common.Entities.Device device)
        {
            this.selectedDevice = device;
            // Focusing the node in the popup tree means that closing the popup later keeps this
            // device chosen, because UpdateContainer reads the focused node.
            lstDevices.FocusNodeByData(device);
            // A null device throws here after the field has already been set.
            popupContainer.EditValue = device.DeviceName;
        }
        /// <summary>
        /// Called from the recording-detail handler with the earliest first recorded time across
        /// all devices.
        /// </summary>
        public void SetFirstTimeLine(DateTime firstTimeLine)
        {
            // Locking the tree only serialises callers that also lock it; the node walk itself
            // runs on the UI thread through Invoke.
            lock (this.lstFailoverHistory)
            {
                // Control.Invoke waits until the delegate has run on the UI thread, so the caller
                // keeps holding the lock for the whole walk.
                this.Invoke(new VoidDelegate(() =>
                {
                    // BeginUpdate and EndUpdate wrap the walk so the tree repaints once, and the
                    // finally makes EndUpdate run even if a conversion throws.
                    this.lstFailoverHistory.BeginUpdate();
                    try
                    {
                        DateTime actTime;
                        foreach (TreeListNode node in this.lstFailoverHistory.Nodes)
                        {
                            // A node is flagged when its active time is earlier than the given
                            // time; the flag drives the second format condition, which recolours
                            // the whole row.
                            actTime = Convert.ToDateTime(node.GetValue(this.colFailoverActiveTime));
                            // Example: with a first time line of 10:00, a row active at 09:30 is
                            // flagged, and a row active at 10:30 is left as it is.
                            if (actTime < firstTimeLine)
                            {
                                // Flags are only ever set to true here, never cleared, so a later
                                // call with an earlier time leaves earlier flags in place until
                                // the list is rebound.
                                node.SetValue(this.colIsNotExistVideo, true);
                            }
                        }
                    }
                    finally
                    {
                        this.lstFailoverHistory.EndUpdate();
                    }
                }));
            }
        }
        #endregion

        /// <summary>
        /// Wired to the popup editor's Closed event; the chosen device changes only through
        /// UpdateContainer.
        /// </summary>
        private void popupContainer_Closed(object sender, ClosedEventArgs e)
        {
            UpdateContainer();
        }

        /// <summary>
        /// Closing the popup raises its Closed event, which takes the focused device as the new
        /// choice.
        /// </summary>
        private void lstDevices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            popupContainer.ClosePopup();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Without a chosen device the search does nothing and no wait form is shown.
            if (selectedDevice == null)
            {
                return;
            }

            StartLoadingForm();

            lock (this.failoverHistoryResults)
            {
                // The flag is cleared before the list is emptied, inside the same lock, so a batch
                // from the previous search cannot add rows between the two steps.
                this.searchActive = false;
                failoverHistoryResults.Clear();
            }
            // The tree stays empty until the finished batch of the new search is bound.
            this.lstFailoverHistory.TreeData = null;

            int deviceID = selectedDevice.DeviceID;

            // A device with a parent is searched by its parent's ID, so picking a child device
            // gives the history of the parent.
            if (selectedDevice.ParentDevice != null)
            {
                deviceID = selectedDevice.ParentDeviceID;
            }

            // The returned ID is stored before any results are accepted, and is how the result
            // handler tells this search from any other.
            this.searchID = this._connection.EventService.StartFailoverHistorySearch(100000, -1, deviceID);
            this.searchActive = true;
        }

        /// <summary>
        /// Raised by the connection for each batch of every search on it, possibly off the UI
        /// thread; zero or more partial batches are followed by one batch with IsFinished set.
        /// </summary>
        private void _connection_LogSearchResult(object sender, LogSearchEventArgs e)
        {
            try
            {
                // Results arrive for every search started on the connection; only those tagged
                // with the ID of the latest search started here are used, so a reply to an earlier
                // search is ignored once a new one begins.
                if (e.ID != searchID)
                {
                    return;
                }
                if (e.DataSet != null)
                {
                    //build a failover record from each result row and add it to the result set
                    List<Dictionary<string, object>> data = e.DataSet as List<Dictionary<string, object>>;
                    FailoverHistory failoverHistory;
                    // Each key is read by name; a missing key throws, the whole batch is logged
                    // and skipped, and rows already added from it stay in the results.
                    foreach (Dictionary<string, object> record in data)
                    {
                        failoverHistory = new FailoverHistory();
                        failoverHistory.FailoverHistoryID = Convert.ToInt32(record["FailoverHistoryID"]);
                        failoverHistory.FailoverStartTime = Convert.ToDateTime(record["FailoverStartTime"]);
                        failoverHistory.FailoverStopTime = Convert.ToDateTime(record["FailoverStopTime"]);
                        // The reasons arrive as integers and are cast straight to their enum types
                        // without a range check.
                        failoverHistory.FailoverStartReason = (FailStartReasonType)Convert.ToInt32(record["FailoverStartReason"]);
                        failoverHistory.FailoverStopReason = (FailStopReasonType)Convert.ToInt32(record["FailoverStopReason"]);
                        failoverHistory.FailoverActiveTime = Convert.ToDateTime(record["FailoverActiveTime"]);
                        failoverHistory.FailedSSID = Convert.ToInt32(record["FailedSSID"]);
                        failoverHistory.FailoverSSID = Convert.ToInt32(record["FailoverSSID"]);
                        failoverHistory.Description = Convert.ToString(record["Description"]);
                        lock (this.failoverHistoryResults)
                        {
                            // The ID and the flag are checked again under the lock, because a
                            // newer search or a reset may have started while this row was being
                            // built.
                            if (e.ID == searchID && searchActive)
                            {
                                this.failoverHistoryResults.Add(failoverHistory);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            // Finishing runs outside the try block, so the list is still published and the wait
            // form still closed even when building the rows from a result set threw and was
            // logged.
            if (e.IsFinished)
            {
                // The tree gets a new list holding a snapshot of the collected results, so the
                // field can be cleared by the next search or by reset without changing what is
                // bound.
                var failoverHistories = new SortedBindingList<FailoverHistory>();
                lock (this.failoverHistoryResults)
                {
                    // A finished batch for a search that has been replaced or reset returns here,
                    // and leaves the wait form to the newer search that owns it.
                    if (e.ID != searchID || !searchActive)
                    {
                        return;
                    }
                    failoverHistories.AddRange(failoverHistoryResults);
                }
                // A freshly created list has no data store, so it gets the connection's, just as
                // the unfiltered load does.
                if (failoverHistories.DataStore == null)
                    failoverHistories.DataStore = this._connection.Data;

                // The result event may be raised off the UI thread, so binding and focusing are
                // marshalled through Invoke.
                this.Invoke(new VoidDelegate(() =>
                {
                    this.lstFailoverHistory.TreeData = failoverHistories;
                    if (failoverHistories.Count > 0)
                    {
                        lstFailoverHistory.SetFocusedNode(this.lstFailoverHistory.Nodes[0]);
                    }
                }));


                // The wait form is closed once per search, when the finished flag arrives; partial
                // batches leave it open.
                WaitingFormCreater.Close(waitForm);
                this.waitForm = null;
            }
        }

        /// <summary>
        /// Clears the collected rows and the active flag under the lock, so any batches still
        /// arriving from a running search are dropped.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            lock (this.failoverHistoryResults)
            {
                this.searchActive = false;
                failoverHistoryResults.Clear();
            }
            this.lstFailoverHistory.TreeData = null;
            // Reset reloads every record, dropping the device filter; the chosen device stays set
            // for the next search.
            this.LoadData();
        }

        #region Events
        #region FailoverServerEvent
        /// <summary>
        /// Raised with the focused FailoverHistory as the sender, not the page, and with empty
        /// event arguments.
        /// </summary>
        public event EventHandler SelectedFailoverServerEvent;

        /// <summary>
        /// The handler is copied to a local first so a subscriber leaving between the check and the
        /// call cannot cause a null invocation.
        /// </summary>
        private void OnSelectedFailoverServerEvent(FailoverHistory failoverHistory)
        {
            EventHandler failoverServerEventClone;
            failoverServerEventClone = SelectedFailoverServerEvent;
            if (failoverServerEventClone != null)
            {
                // The failover entry is passed as the sender, and may be null when no entry is
                // focused.
                failoverServerEventClone(failoverHistory, EventArgs.Empty);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Fires for a double-click anywhere in the history tree and passes on the entry from the
        /// last focus change.
        /// </summary>
        private void lstFailoverHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnSelectedFailoverServerEvent(this._selectedFailoverHistory);
        }

        /// <summary>
        /// Subscribed in LoadData(connection) and removed in BeforeDisposeComponents; it may run
        /// off the UI thread, which is why SetFirstTimeLine marshals through Invoke.
        /// </summary>
        private void StatusDataSource_RecordDetailReceived(RecordDetailEventArgs e)
        {
            // Each record detail received recomputes the earliest first recorded time across all
            // devices and reapplies the highlight to the whole list.
            DateTime smallestRecordedTime = this._connection.VideoManager.StatusDataSource.GetSmallestFirstRecordedTimeForAllDevices;
            this.SetFirstTimeLine(smallestRecordedTime);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before the components are disposed, so no event arrives while
            // the controls are being torn down.
            BeforeDisposeComponents(disposing);
            // components exists only when the designer created components that need disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageFailoverHistory));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colFailoverStopTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIsNotExistVideo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lstFailoverHistory = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colFailoverStartTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailoverActiveTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailoverStartReason = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailoverStopReason = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailedSSID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailoverSSID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tabInfo = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControlInfo = new DevExpress.XtraEditors.XtraUserControl();
            this.lblDescription = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.lblStopReason = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFst2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStartReason = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFst = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFet = new DevExpress.XtraEditors.LabelControl();
            this.lblActiveTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFat = new DevExpress.XtraEditors.LabelControl();
            this.lblEndedTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFsr = new DevExpress.XtraEditors.LabelControl();
            this.lblStartedTime = new DevExpress.XtraEditors.LabelControl();
            this.treeListController1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.popupContainer = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.lstDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colProximity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRelay = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecording = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAssignment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDisplayID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListControllerDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController();
            ((System.ComponentModel.ISupportInitialize)(this.lstFailoverHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabInfo)).BeginInit();
            this.tabInfo.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.panelControlInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).BeginInit();
            this.popupContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDevices)).BeginInit();
            this.SuspendLayout();
            // colFailoverStopTime
            resources.ApplyResources(this.colFailoverStopTime, "colFailoverStopTime");
            this.colFailoverStopTime.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverStopTime.AppearanceCell.GradientMode")));
            this.colFailoverStopTime.AppearanceCell.Image = null;
            this.colFailoverStopTime.AppearanceCell.Options.UseTextOptions = true;
            this.colFailoverStopTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverStopTime.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverStopTime.AppearanceHeader.GradientMode")));
            this.colFailoverStopTime.AppearanceHeader.Image = null;
            this.colFailoverStopTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailoverStopTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverStopTime.FieldName = "FailoverStopTime";
            this.colFailoverStopTime.Name = "colFailoverStopTime";
            this.colFailoverStopTime.OptionsColumn.AllowEdit = false;
            this.colFailoverStopTime.OptionsColumn.AllowMove = false;
            this.colFailoverStopTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailoverStopTime.OptionsColumn.ReadOnly = true;
            // colIsNotExistVideo
            resources.ApplyResources(this.colIsNotExistVideo, "colIsNotExistVideo");
            this.colIsNotExistVideo.FieldName = "IsNotExistVideo";
            this.colIsNotExistVideo.Name = "colIsNotExistVideo";
            // lstFailoverHistory
            this.lstFailoverHistory.AccessibleDescription = null;
            this.lstFailoverHistory.AccessibleName = null;
            this.lstFailoverHistory.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstFailoverHistory, "lstFailoverHistory");
            this.lstFailoverHistory.BackgroundImage = null;
            this.lstFailoverHistory.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstFailoverHistory.CheckboxColumn = null;
            this.lstFailoverHistory.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFailoverStartTime,
            this.colFailoverStopTime,
            this.colFailoverActiveTime,
            this.colFailoverStartReason,
            this.colFailoverStopReason,
            this.colFailedSSID,
            this.colFailoverSSID,
            this.colDescription,
            this.colIsNotExistVideo});
            this.lstFailoverHistory.Font = null;
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            styleFormatCondition1.Appearance.Image = null;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colFailoverStopTime;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Less;
            styleFormatCondition1.Value1 = 50;
            styleFormatCondition2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
            styleFormatCondition2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
            styleFormatCondition2.Appearance.Image = null;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colIsNotExistVideo;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.lstFailoverHistory.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.lstFailoverHistory.Name = "lstFailoverHistory";
            this.lstFailoverHistory.OptionsBehavior.AutoMoveRowFocus = true;
            this.lstFailoverHistory.OptionsBehavior.DragNodes = true;
            this.lstFailoverHistory.OptionsBehavior.Editable = false;
            this.lstFailoverHistory.OptionsBehavior.PopulateServiceColumns = true;
            this.lstFailoverHistory.OptionsBehavior.ResizeNodes = false;
            this.lstFailoverHistory.OptionsMenu.EnableColumnMenu = false;
            this.lstFailoverHistory.OptionsMenu.EnableFooterMenu = false;
            this.lstFailoverHistory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFailoverHistory.OptionsView.ShowFocusedFrame = false;
            this.lstFailoverHistory.OptionsView.ShowHorzLines = false;
            this.lstFailoverHistory.OptionsView.ShowIndicator = false;
            this.lstFailoverHistory.OptionsView.ShowRoot = false;
            this.lstFailoverHistory.OptionsView.ShowVertLines = false;
            this.lstFailoverHistory.PopupHandler = null;
            this.lstFailoverHistory.ReadOnly = false;
            this.lstFailoverHistory.UseCustomCellDrawing = false;
            this.lstFailoverHistory.UseDefaultImage = false;
            this.lstFailoverHistory.UsePreFocus = false;
            this.lstFailoverHistory.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstFailoverHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFailoverHistory_MouseDoubleClick);
            this.lstFailoverHistory.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstFailoverHistory_FocusedNodeChanged);
            // colFailoverStartTime
            resources.ApplyResources(this.colFailoverStartTime, "colFailoverStartTime");
            this.colFailoverStartTime.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverStartTime.AppearanceCell.GradientMode")));
            this.colFailoverStartTime.AppearanceCell.Image = null;
            this.colFailoverStartTime.AppearanceCell.Options.UseFont = true;
            this.colFailoverStartTime.AppearanceCell.Options.UseTextOptions = true;
            this.colFailoverStartTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverStartTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailoverStartTime.AppearanceHeader.Font")));
            this.colFailoverStartTime.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverStartTime.AppearanceHeader.GradientMode")));
            this.colFailoverStartTime.AppearanceHeader.Image = null;
            this.colFailoverStartTime.AppearanceHeader.Options.UseFont = true;
            this.colFailoverStartTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailoverStartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverStartTime.FieldName = "FailoverStartTime";
            this.colFailoverStartTime.Name = "colFailoverStartTime";
            this.colFailoverStartTime.OptionsColumn.AllowEdit = false;
            this.colFailoverStartTime.OptionsColumn.AllowMove = false;
            this.colFailoverStartTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailoverStartTime.OptionsColumn.ReadOnly = true;
            // colFailoverActiveTime
            resources.ApplyResources(this.colFailoverActiveTime, "colFailoverActiveTime");
            this.colFailoverActiveTime.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverActiveTime.AppearanceCell.GradientMode")));
            this.colFailoverActiveTime.AppearanceCell.Image = null;
            this.colFailoverActiveTime.AppearanceCell.Options.UseTextOptions = true;
            this.colFailoverActiveTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverActiveTime.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverActiveTime.AppearanceHeader.GradientMode")));
            this.colFailoverActiveTime.AppearanceHeader.Image = null;
            this.colFailoverActiveTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailoverActiveTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverActiveTime.FieldName = "FailoverActiveTime";
            this.colFailoverActiveTime.Name = "colFailoverActiveTime";
            this.colFailoverActiveTime.OptionsColumn.AllowEdit = false;
            this.colFailoverActiveTime.OptionsColumn.AllowMove = false;
            this.colFailoverActiveTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailoverActiveTime.OptionsColumn.ReadOnly = true;
            // colFailoverStartReason
            resources.ApplyResources(this.colFailoverStartReason, "colFailoverStartReason");
            this.colFailoverStartReason.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverStartReason.AppearanceCell.GradientMode")));
            this.colFailoverStartReason.AppearanceCell.Image = null;
            this.colFailoverStartReason.AppearanceCell.Options.UseTextOptions = true;
            this.colFailoverStartReason.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverStartReason.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverStartReason.AppearanceHeader.GradientMode")));
            this.colFailoverStartReason.AppearanceHeader.Image = null;
            this.colFailoverStartReason.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailoverStartReason.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverStartReason.FieldName = "FailoverStartReason";
            this.colFailoverStartReason.Name = "colFailoverStartReason";
            this.colFailoverStartReason.OptionsColumn.AllowEdit = false;
            this.colFailoverStartReason.OptionsColumn.AllowMove = false;
            this.colFailoverStartReason.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailoverStartReason.OptionsColumn.ReadOnly = true;
            // colFailoverStopReason
            resources.ApplyResources(this.colFailoverStopReason, "colFailoverStopReason");
            this.colFailoverStopReason.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverStopReason.AppearanceCell.GradientMode")));
            this.colFailoverStopReason.AppearanceCell.Image = null;
            this.colFailoverStopReason.AppearanceCell.Options.UseTextOptions = true;
            this.colFailoverStopReason.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverStopReason.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverStopReason.AppearanceHeader.GradientMode")));
            this.colFailoverStopReason.AppearanceHeader.Image = null;
            this.colFailoverStopReason.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailoverStopReason.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverStopReason.FieldName = "FailoverStopReason";
            this.colFailoverStopReason.Name = "colFailoverStopReason";
            this.colFailoverStopReason.OptionsColumn.AllowEdit = false;
            this.colFailoverStopReason.OptionsColumn.AllowMove = false;
            this.colFailoverStopReason.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailoverStopReason.OptionsColumn.ReadOnly = true;
            // colFailedSSID
            resources.ApplyResources(this.colFailedSSID, "colFailedSSID");
            this.colFailedSSID.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailedSSID.AppearanceCell.GradientMode")));
            this.colFailedSSID.AppearanceCell.Image = null;
            this.colFailedSSID.AppearanceCell.Options.UseTextOptions = true;
            this.colFailedSSID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailedSSID.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailedSSID.AppearanceHeader.GradientMode")));
            this.colFailedSSID.AppearanceHeader.Image = null;
            this.colFailedSSID.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailedSSID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailedSSID.FieldName = "FailedServerName";
            this.colFailedSSID.Name = "colFailedSSID";
            this.colFailedSSID.OptionsColumn.AllowEdit = false;
            this.colFailedSSID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailedSSID.OptionsColumn.ReadOnly = true;
            // colFailoverSSID
            resources.ApplyResources(this.colFailoverSSID, "colFailoverSSID");
            this.colFailoverSSID.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverSSID.AppearanceCell.GradientMode")));
            this.colFailoverSSID.AppearanceCell.Image = null;
            this.colFailoverSSID.AppearanceCell.Options.UseTextOptions = true;
            this.colFailoverSSID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverSSID.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFailoverSSID.AppearanceHeader.GradientMode")));
            this.colFailoverSSID.AppearanceHeader.Image = null;
            this.colFailoverSSID.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailoverSSID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailoverSSID.FieldName = "FailoverSSID";
            this.colFailoverSSID.Name = "colFailoverSSID";
            this.colFailoverSSID.OptionsColumn.AllowEdit = false;
            this.colFailoverSSID.OptionsColumn.AllowMove = false;
            this.colFailoverSSID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailoverSSID.OptionsColumn.ReadOnly = true;
            // colDescription
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDescription.AppearanceCell.GradientMode")));
            this.colDescription.AppearanceCell.Image = null;
            this.colDescription.AppearanceCell.Options.UseTextOptions = true;
            this.colDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDescription.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDescription.AppearanceHeader.GradientMode")));
            this.colDescription.AppearanceHeader.Image = null;
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            // groupControl1
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tabInfo);
            this.groupControl1.Name = "groupControl1";
            // tabInfo
            this.tabInfo.AccessibleDescription = null;
            this.tabInfo.AccessibleName = null;
            resources.ApplyResources(this.tabInfo, "tabInfo");
            this.tabInfo.BackgroundImage = null;
            this.tabInfo.Font = null;
            this.tabInfo.Images = null;
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.SelectedTabPage = this.xtraTabPage1;
            this.tabInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // xtraTabPage1
            this.xtraTabPage1.AccessibleDescription = null;
            this.xtraTabPage1.AccessibleName = null;
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.BackgroundImage = null;
            this.xtraTabPage1.Controls.Add(this.panelControlInfo);
            this.xtraTabPage1.Font = null;
            this.xtraTabPage1.Name = "xtraTabPage1";
            // panelControlInfo
            this.panelControlInfo.AccessibleDescription = null;
            this.panelControlInfo.AccessibleName = null;
            resources.ApplyResources(this.panelControlInfo, "panelControlInfo");
            this.panelControlInfo.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControlInfo.Appearance.BackColor")));
            this.panelControlInfo.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControlInfo.Appearance.GradientMode")));
            this.panelControlInfo.Appearance.Image = null;
            this.panelControlInfo.Appearance.Options.UseBackColor = true;
            this.panelControlInfo.BackgroundImage = null;
            this.panelControlInfo.Controls.Add(this.lblDescription);
            this.panelControlInfo.Controls.Add(this.lblStopReason);
            this.panelControlInfo.Controls.Add(this.labelControlFst2);
            this.panelControlInfo.Controls.Add(this.lblStartReason);
            this.panelControlInfo.Controls.Add(this.labelControlFst);
            this.panelControlInfo.Controls.Add(this.labelControlFet);
            this.panelControlInfo.Controls.Add(this.lblActiveTime);
            this.panelControlInfo.Controls.Add(this.labelControlFat);
            this.panelControlInfo.Controls.Add(this.lblEndedTime);
            this.panelControlInfo.Controls.Add(this.labelControlFsr);
            this.panelControlInfo.Controls.Add(this.lblStartedTime);
            this.panelControlInfo.Name = "panelControlInfo";
            // lblDescription
            this.lblDescription.AccessibleDescription = null;
            this.lblDescription.AccessibleName = null;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Appearance.DisabledImage = null;
            this.lblDescription.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblDescription.Appearance.GradientMode")));
            this.lblDescription.Appearance.HoverImage = null;
            this.lblDescription.Appearance.Image = null;
            this.lblDescription.Appearance.PressedImage = null;
            this.lblDescription.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.AutoMultiLine = true;
            this.lblDescription.Name = "lblDescription";
            // lblStopReason
            this.lblStopReason.AccessibleDescription = null;
            this.lblStopReason.AccessibleName = null;
            resources.ApplyResources(this.lblStopReason, "lblStopReason");
            this.lblStopReason.Appearance.DisabledImage = null;
            this.lblStopReason.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblStopReason.Appearance.ForeColor")));
            this.lblStopReason.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblStopReason.Appearance.GradientMode")));
            this.lblStopReason.Appearance.HoverImage = null;
            this.lblStopReason.Appearance.Image = null;
            this.lblStopReason.Appearance.PressedImage = null;
            this.lblStopReason.AutoEllipsis = true;
            this.lblStopReason.Name = "lblStopReason";
            // labelControlFst2
            this.labelControlFst2.AccessibleDescription = null;
            this.labelControlFst2.AccessibleName = null;
            resources.ApplyResources(this.labelControlFst2, "labelControlFst2");
            this.labelControlFst2.Appearance.DisabledImage = null;
            this.labelControlFst2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlFst2.Appearance.ForeColor")));
            this.labelControlFst2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControlFst2.Appearance.GradientMode")));
            this.labelControlFst2.Appearance.HoverImage = null;
            this.labelControlFst2.Appearance.Image = null;
            this.labelControlFst2.Appearance.PressedImage = null;
            this.labelControlFst2.Name = "labelControlFst2";
            // lblStartReason
            this.lblStartReason.AccessibleDescription = null;
            this.lblStartReason.AccessibleName = null;
            resources.ApplyResources(this.lblStartReason, "lblStartReason");
            this.lblStartReason.Appearance.DisabledImage = null;
            this.lblStartReason.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblStartReason.Appearance.ForeColor")));
            this.lblStartReason.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblStartReason.Appearance.GradientMode")));
            this.lblStartReason.Appearance.HoverImage = null;
            this.lblStartReason.Appearance.Image = null;
            this.lblStartReason.Appearance.PressedImage = null;
            this.lblStartReason.AutoEllipsis = true;
            this.lblStartReason.Name = "lblStartReason";
            // labelControlFst
            this.labelControlFst.AccessibleDescription = null;
            this.labelControlFst.AccessibleName = null;
            resources.ApplyResources(this.labelControlFst, "labelControlFst");
            this.labelControlFst.Appearance.DisabledImage = null;
            this.labelControlFst.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlFst.Appearance.ForeColor")));
            this.labelControlFst.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControlFst.Appearance.GradientMode")));
            this.labelControlFst.Appearance.HoverImage = null;
            this.labelControlFst.Appearance.Image = null;
            this.labelControlFst.Appearance.PressedImage = null;
            this.labelControlFst.Name = "labelControlFst";
            // labelControlFet
            this.labelControlFet.AccessibleDescription = null;
            this.labelControlFet.AccessibleName = null;
            resources.ApplyResources(this.labelControlFet, "labelControlFet");
            this.labelControlFet.Appearance.DisabledImage = null;
            this.labelControlFet.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlFet.Appearance.ForeColor")));
            this.labelControlFet.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControlFet.Appearance.GradientMode")));
            this.labelControlFet.Appearance.HoverImage = null;
            this.labelControlFet.Appearance.Image = null;
            this.labelControlFet.Appearance.PressedImage = null;
            this.labelControlFet.Name = "labelControlFet";
            // lblActiveTime
            this.lblActiveTime.AccessibleDescription = null;
            this.lblActiveTime.AccessibleName = null;
            resources.ApplyResources(this.lblActiveTime, "lblActiveTime");
            this.lblActiveTime.Appearance.DisabledImage = null;
            this.lblActiveTime.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblActiveTime.Appearance.ForeColor")));
            this.lblActiveTime.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblActiveTime.Appearance.GradientMode")));
            this.lblActiveTime.Appearance.HoverImage = null;
            this.lblActiveTime.Appearance.Image = null;
            this.lblActiveTime.Appearance.PressedImage = null;
            this.lblActiveTime.AutoEllipsis = true;
            this.lblActiveTime.Name = "lblActiveTime";
            // labelControlFat
            this.labelControlFat.AccessibleDescription = null;
            this.labelControlFat.AccessibleName = null;
            resources.ApplyResources(this.labelControlFat, "labelControlFat");
            this.labelControlFat.Appearance.DisabledImage = null;
            this.labelControlFat.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlFat.Appearance.ForeColor")));
            this.labelControlFat.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControlFat.Appearance.GradientMode")));
            this.labelControlFat.Appearance.HoverImage = null;
            this.labelControlFat.Appearance.Image = null;
            this.labelControlFat.Appearance.PressedImage = null;
            this.labelControlFat.Name = "labelControlFat";
            // lblEndedTime
            this.lblEndedTime.AccessibleDescription = null;
            this.lblEndedTime.AccessibleName = null;
            resources.ApplyResources(this.lblEndedTime, "lblEndedTime");
            this.lblEndedTime.Appearance.DisabledImage = null;
            this.lblEndedTime.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblEndedTime.Appearance.ForeColor")));
            this.lblEndedTime.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblEndedTime.Appearance.GradientMode")));
            this.lblEndedTime.Appearance.HoverImage = null;
            this.lblEndedTime.Appearance.Image = null;
            this.lblEndedTime.Appearance.PressedImage = null;
            this.lblEndedTime.Name = "lblEndedTime";
            // labelControlFsr
            this.labelControlFsr.AccessibleDescription = null;
            this.labelControlFsr.AccessibleName = null;
            resources.ApplyResources(this.labelControlFsr, "labelControlFsr");
            this.labelControlFsr.Appearance.DisabledImage = null;
            this.labelControlFsr.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlFsr.Appearance.ForeColor")));
            this.labelControlFsr.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControlFsr.Appearance.GradientMode")));
            this.labelControlFsr.Appearance.HoverImage = null;
            this.labelControlFsr.Appearance.Image = null;
            this.labelControlFsr.Appearance.PressedImage = null;
            this.labelControlFsr.Name = "labelControlFsr";
            // lblStartedTime
            this.lblStartedTime.AccessibleDescription = null;
            this.lblStartedTime.AccessibleName = null;
            resources.ApplyResources(this.lblStartedTime, "lblStartedTime");
            this.lblStartedTime.Appearance.DisabledImage = null;
            this.lblStartedTime.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblStartedTime.Appearance.ForeColor")));
            this.lblStartedTime.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblStartedTime.Appearance.GradientMode")));
            this.lblStartedTime.Appearance.HoverImage = null;
            this.lblStartedTime.Appearance.Image = null;
            this.lblStartedTime.Appearance.PressedImage = null;
            this.lblStartedTime.Name = "lblStartedTime";
            // treeListController1
            this.treeListController1.AccessibleDescription = null;
            this.treeListController1.AccessibleName = null;
            this.treeListController1.AllowCustomGrouping = false;
            this.treeListController1.AllowNodeTypeSelection = false;
            resources.ApplyResources(this.treeListController1, "treeListController1");
            this.treeListController1.BackgroundImage = null;
            this.treeListController1.Name = "treeListController1";
            // panel1
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.popupContainer);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // btnReset
            this.btnReset.AccessibleDescription = null;
            this.btnReset.AccessibleName = null;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.BackgroundImage = null;
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // btnSearch
            this.btnSearch.AccessibleDescription = null;
            this.btnSearch.AccessibleName = null;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackgroundImage = null;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // popupContainer
            resources.ApplyResources(this.popupContainer, "popupContainer");
            this.popupContainer.BackgroundImage = null;
            this.popupContainer.EditValue = null;
            this.popupContainer.Name = "popupContainer";
            this.popupContainer.Properties.AccessibleDescription = null;
            this.popupContainer.Properties.AccessibleName = null;
            this.popupContainer.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainer.Properties.Appearance.Font")));
            this.popupContainer.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupContainer.Properties.Appearance.GradientMode")));
            this.popupContainer.Properties.Appearance.Image = null;
            this.popupContainer.Properties.Appearance.Options.UseFont = true;
            this.popupContainer.Properties.AutoHeight = ((bool)(resources.GetObject("popupContainer.Properties.AutoHeight")));
            this.popupContainer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainer.Properties.Buttons"))))});
            this.popupContainer.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupContainer.Properties.Mask.AutoComplete")));
            this.popupContainer.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupContainer.Properties.Mask.BeepOnError")));
            this.popupContainer.Properties.Mask.EditMask = resources.GetString("popupContainer.Properties.Mask.EditMask");
            this.popupContainer.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupContainer.Properties.Mask.IgnoreMaskBlank")));
            this.popupContainer.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupContainer.Properties.Mask.MaskType")));
            this.popupContainer.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupContainer.Properties.Mask.PlaceHolder")));
            this.popupContainer.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupContainer.Properties.Mask.SaveLiteral")));
            this.popupContainer.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupContainer.Properties.Mask.ShowPlaceHolders")));
            this.popupContainer.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupContainer.Properties.Mask.UseMaskAsDisplayFormat")));
            this.popupContainer.Properties.NullValuePrompt = resources.GetString("popupContainer.Properties.NullValuePrompt");
            this.popupContainer.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("popupContainer.Properties.NullValuePromptShowForEmptyValue")));
            this.popupContainer.Properties.PopupControl = this.popupContainerControl;
            this.popupContainer.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainer_Closed);
            // popupContainerControl
            this.popupContainerControl.AccessibleDescription = null;
            this.popupContainerControl.AccessibleName = null;
            resources.ApplyResources(this.popupContainerControl, "popupContainerControl");
            this.popupContainerControl.Controls.Add(this.lstDevices);
            this.popupContainerControl.Controls.Add(this.treeListControllerDevices);
            this.popupContainerControl.Name = "popupContainerControl";
            // lstDevices
            this.lstDevices.AccessibleDescription = null;
            this.lstDevices.AccessibleName = null;
            this.lstDevices.AllowCopyByDragDrop = false;
            this.lstDevices.AllowDrop = true;
            resources.ApplyResources(this.lstDevices, "lstDevices");
            this.lstDevices.BackgroundImage = null;
            this.lstDevices.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstDevices.CheckboxColumn = null;
            this.lstDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText,
            this.colProximity,
            this.colRelay,
            this.colRecording,
            this.colAssignment,
            this.colDisplayID});
            this.lstDevices.Font = null;
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.OptionsBehavior.DragNodes = true;
            this.lstDevices.OptionsBehavior.Editable = false;
            this.lstDevices.OptionsBehavior.ShowToolTips = false;
            this.lstDevices.OptionsMenu.EnableColumnMenu = false;
            this.lstDevices.OptionsMenu.EnableFooterMenu = false;
            this.lstDevices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstDevices.OptionsView.ShowColumns = false;
            this.lstDevices.OptionsView.ShowHorzLines = false;
            this.lstDevices.OptionsView.ShowIndicator = false;
            this.lstDevices.OptionsView.ShowVertLines = false;
            this.lstDevices.PopupHandler = null;
            this.lstDevices.ReadOnly = false;
            this.lstDevices.ShowConnectionStatus = true;
            this.lstDevices.UseCustomCellDrawing = false;
            this.lstDevices.UseDefaultImage = true;
            this.lstDevices.UsePreFocus = false;
            this.lstDevices.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstDevices.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstDevices_MouseDoubleClick);
            // colDisplayText
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            // colProximity
            resources.ApplyResources(this.colProximity, "colProximity");
            this.colProximity.FieldName = "Proximity";
            this.colProximity.Name = "colProximity";
            this.colProximity.OptionsColumn.AllowFocus = false;
            this.colProximity.OptionsColumn.FixedWidth = true;
            // colRelay
            resources.ApplyResources(this.colRelay, "colRelay");
            this.colRelay.FieldName = "Relay";
            this.colRelay.Name = "colRelay";
            this.colRelay.OptionsColumn.AllowFocus = false;
            this.colRelay.OptionsColumn.FixedWidth = true;
            // colRecording
            resources.ApplyResources(this.colRecording, "colRecording");
            this.colRecording.FieldName = "Recording";
            this.colRecording.Name = "colRecording";
            this.colRecording.OptionsColumn.AllowFocus = false;
            this.colRecording.OptionsColumn.FixedWidth = true;
            // colAssignment
            resources.ApplyResources(this.colAssignment, "colAssignment");
            this.colAssignment.FieldName = "Assignment";
            this.colAssignment.Name = "colAssignment";
            this.colAssignment.OptionsColumn.AllowFocus = false;
            this.colAssignment.OptionsColumn.FixedWidth = true;
            // colDisplayID
            resources.ApplyResources(this.colDisplayID, "colDisplayID");
            this.colDisplayID.FieldName = "ID";
            this.colDisplayID.Name = "colDisplayID";
            this.colDisplayID.OptionsColumn.AllowFocus = false;
            this.colDisplayID.OptionsColumn.FixedWidth = true;
            // treeListControllerDevices
            this.treeListControllerDevices.AccessibleDescription = null;
            this.treeListControllerDevices.AccessibleName = null;
            this.treeListControllerDevices.AllowCustomGrouping = false;
            this.treeListControllerDevices.AllowNodeTypeSelection = false;
            resources.ApplyResources(this.treeListControllerDevices, "treeListControllerDevices");
            this.treeListControllerDevices.BackgroundImage = null;
            this.treeListControllerDevices.Name = "treeListControllerDevices";
            // PageFailoverHistory
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.popupContainerControl);
            this.Controls.Add(this.lstFailoverHistory);
            this.Controls.Add(this.treeListController1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.panel1);
            this.Name = "PageFailoverHistory";
            ((System.ComponentModel.ISupportInitialize)(this.lstFailoverHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabInfo)).EndInit();
            this.tabInfo.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.panelControlInfo.ResumeLayout(false);
            this.panelControlInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).EndInit();
            this.popupContainerControl.ResumeLayout(false);
            this.popupContainerControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDevices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
