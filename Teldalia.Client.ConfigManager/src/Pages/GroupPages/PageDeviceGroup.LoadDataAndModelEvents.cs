/*
 * Hosts the device-group configuration page: it builds the view-type trees on first load, wires
 * the discovery panel and view selector, and turns presentation-model commands and notifications
 * into tree, dialog and model updates. LoadData keeps one-time setup (tree dictionary, discovery
 * wiring, column removal) behind a check that PresentationModel is still null, while the view
 * lookup and button styling run on every call. Command handlers mostly gather the active tree's
 * selected records through GetSelectedItems and pass them to a PresentationModel method.
 * Notifications that may arrive off the UI thread re-invoke themselves on it before touching
 * controls, and one waiting form is shared between the save-start and save-end handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.Data.Filtering;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;

using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.Security;
using Teldalia.Common.IPFinder;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    public partial class PageDeviceGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        #region Private Method

        /// <summary>
        /// Builds the list from the tree's selection and then adds the focused record too, so a
        /// command still acts on the focused row when the selection does not include it. Nodes
        /// whose record is not of type T are skipped in the loop. The focused record itself is
        /// skipped the same way when it is not a T.
        /// </summary>
        private List<T> GetSelectedItems<T>(TeldaliaTreeList control) where T : class
        {
            List<T> result = new List<T>();

            // Tracks whether the focused node was already met in the selection, so the focused
            // record is not added twice; for example, selection A,B with focus on C yields A,B,C,
            // while the same selection focused on A yields A,B.
            bool added = false;
            TreeListNode node;
            T entity;
            for (int i = 0; i < control.Selection.Count; i++)
            {
                node = control.Selection[i];
                if (control.FocusedNode != null && node == control.FocusedNode)
                    added = true;

                entity = control.GetDataRecordByNode(node) as T;
                if (entity != null)
                    result.Add(entity);
            }

            if (control.FocusedNode != null && added == false)
            {
                entity = control.FocusedDataRecord as T;
                if (entity != null)
                    result.Add(entity);
            }

            return result;
        }

        /// <summary>
        /// Compares only DeviceName against the foundDevices list by linear scan, so two devices at
        /// different addresses with equal names count as already present; inputDevice must not be
        /// null because its name is read on each pass.
        /// </summary>
        private bool CheckExist(NetworkDeviceInformation inputDevice)
        {
            foreach (NetworkDeviceInformation device in foundDevices)
            {
                if (device.DeviceName == inputDevice.DeviceName)
                    return true;
            }

            return false;
        }

        private void ShowHideSplitter()
        {
            // Only direct children of the layout root are examined, and a group counts only when
            // it is visible, has its expand button shown and is expanded, so an expanded group
            // without an expand button still leaves the splitter hidden.
            bool haveExpandedGroup = false;
            foreach (BaseLayoutItem item in layoutControl1.Root.Items)
            {
                if (item is LayoutControlGroup && item.Visible)
                {
                    LayoutControlGroup group = (LayoutControlGroup)item;
                    if (group.ExpandButtonVisible && group.Expanded)
                    {
                        haveExpandedGroup = true;
                        break;
                    }
                }
            }
            splitterItem1.Visibility = haveExpandedGroup ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        private void AddDiscoveredDevices(Server server)
        {
            // The dialog receives the discovered-tree selection plus its focused row, and the
            // devices it returns (frm.Devices) are what get added, not this list.
            List<NetworkDeviceInformation> selectedItems = GetSelectedItems<NetworkDeviceInformation>(pageDiscoverred1.TreeList);
            using (EnterIDandPWForm frm = new EnterIDandPWForm(this.PresentationModel.DataModel, server, selectedItems))
            {
                // Cancelling leaves both the discovered page and the model untouched.
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;

                // The server chosen in the dialog replaces the caller's argument; when none is
                // chosen, 0 is passed as the storage server ID.
                server = frm.TargetServer;
                // The discovered page is updated from the dialog's devices before the model adds
                // them.
                pageDiscoverred1.UpdateOnvifDeviceInformation(frm.Devices);
                this.PresentationModel.AddDiscoverredDevices(server == null ? 0 : server.StorageServer.ID, frm.Devices);
            }
        }

        /// <summary>
        /// Builds a flag set from two system settings: both off gives None, both on gives Win4Net |
        /// Onvif, and either alone gives just that flag.
        /// </summary>
        private DiscoveryMethod GetDiscoveryMethod()
        {
            DiscoveryMethod result = DiscoveryMethod.None;
            if (this.PresentationModel.DataModel.SystemSettings.General_UseWin4netDiscovery)
                result |= DiscoveryMethod.Win4Net;
            if (this.PresentationModel.DataModel.SystemSettings.General_UseOnvifDiscovery)
                result |= DiscoveryMethod.Onvif;

            return result;
        }

        #endregion

        #region IConfigGroupPage interface methods

        public void LoadData(PmodConfigManager model, Control container, ConfigManagerNavGroup group)
        {
            // View reloads are switched off for the whole load and switched back on in the finally
            // block, so an exception during loading still passes true again.
            model.DataModel.EnableReloadViews(false);

            try
            {
                // PresentationModel is null only before the first load; Initialize must set it,
                // since the next lines read it, and this guard keeps the dictionary Adds from
                // running twice and throwing on duplicate keys.
                if (this.PresentationModel == null)
                {
                    Initialize(model, group);

                    // In package mode treeSystem is registered as the device-model view and the
                    // control- and interop-server trees are added; otherwise the same tree serves
                    // the plain system view. The key added for treeSystem is also the starting
                    // view.
                    if (this.PresentationModel.DataModel.SystemSettings.General_IsPackageType)
                    {
                        dicTrees.Add(TeldaliaViewType.DeviceModelView, treeSystem);
                        dicTrees.Add(TeldaliaViewType.ControlServerView, treeControlServers);
                        dicTrees.Add(TeldaliaViewType.InteropServerView, treeInteropServers);
                        dicTrees.Add(TeldaliaViewType.SystemCustomGroupView, treeOrgAll);
                        dicTrees.Add(TeldaliaViewType.SystemSiteView, treeSites);
                        dicTrees.Add(TeldaliaViewType.DeviceNameView, treeNames);

                        curViewType = TeldaliaViewType.DeviceModelView;
                    }
                    else
                    {
                        dicTrees.Add(TeldaliaViewType.SystemView, treeSystem);
                        dicTrees.Add(TeldaliaViewType.SystemCustomGroupView, treeOrgAll);
                        dicTrees.Add(TeldaliaViewType.SystemSiteView, treeSites);
                        dicTrees.Add(TeldaliaViewType.DeviceNameView, treeNames);

                        curViewType = TeldaliaViewType.SystemView;
                    }                    

                    if (this.PresentationModel.SupportDiscovery)
                    {
                        pageDiscoverred1.DiscoveryHardwareTypes.AddRange(this.PresentationModel.DataModel.SystemSettings.General_DiscoveryDSITypes);
                        pageDiscoverred1.LoadData(this.PresentationModel.DataModel, GetDiscoveryMethod(), this.PresentationModel.DataModel.SystemSettings.General_DefaultDiscoveryMethod);
                        pageDiscoverred1.TreeList.NodeDoubleClicked += TreeList_NodeDoubleClicked;
                    }

                    layoutControlItem6.Visibility = this.PresentationModel.DataModel.SystemSettings.General_UseQuickAdd ? LayoutVisibility.Always : LayoutVisibility.Never;
                    // This only ever hides the discovery group: when it starts visible it stays so
                    // only if discovery is supported, and when it starts hidden it is left hidden.
                    if (layoutControlGroup3.Visibility == LayoutVisibility.Always)
                    {
                        if (this.PresentationModel.SupportDiscovery)
                            layoutControlGroup3.Visibility = LayoutVisibility.Always;
                        else 
                            layoutControlGroup3.Visibility = LayoutVisibility.Never;
                    }

                    // Each device-code column is removed with treeList_ColumnChanged detached and
                    // then reattached, so that handler is not raised for these removals.
                    if(!this.PresentationModel.DataModel.SystemSettings.General_UseDeviceCode)
                    {
                        treeSystem.ColumnChanged -= treeList_ColumnChanged;
                        treeSystem.Columns.Remove(colSystemDeviceCode);
                        treeSystem.ColumnChanged += treeList_ColumnChanged;
                        treeNames.ColumnChanged -= treeList_ColumnChanged;
                        treeNames.Columns.Remove(colNameDeviceCode);
                        treeNames.ColumnChanged += treeList_ColumnChanged;
                        treeSites.ColumnChanged -= treeList_ColumnChanged;
                        treeSites.Columns.Remove(colSiteDeviceCode);
                        treeSites.ColumnChanged += treeList_ColumnChanged;
                        treeOrgAll.ColumnChanged -= treeList_ColumnChanged;
                        treeOrgAll.Columns.Remove(colOrgSystemDeviceCode);
                        treeOrgAll.ColumnChanged += treeList_ColumnChanged;
                    }

                }

                // Runs on every load, not just the first, so returning to the page restarts
                // discovery when its panel is shown and expanded.
                if (layoutControlGroup3.Visibility == LayoutVisibility.Always && layoutControlGroup3.Expanded)
                    pageDiscoverred1.Start();

                // The model's data is loaded before InitTreeControls, which then works against
                // that loaded data.
                this.PresentationModel.LoadData();
                nodePageContainer = container;
                InitTreeControls();

                ShowHideSplitter();
            }
            finally
            {
                model.DataModel.EnableReloadViews(true);
            }

            // The lookup is wired up after the finally block, outside the first-load guard; the
            // column and the EditValueChanged handler are each attached only once.
            // Setting EditValue last raises that handler for the starting view.
            if (cboViewType.Properties.Columns["DisplayText"] == null)
                cboViewType.Properties.Columns.Add(new LookUpColumnInfo("DisplayText"));
            // The lookup shows DisplayText and stores Tag, so its EditValue holds a view type
            // comparable with curViewType.
            cboViewType.Properties.DisplayMember = "DisplayText";
            cboViewType.Properties.DataSource = this.PresentationModel.ViewTypes;
            cboViewType.Properties.ValueMember = "Tag";
            // Removing before adding keeps exactly one handler subscribed however many times
            // LoadData runs.
            cboViewType.EditValueChanged -= new EventHandler(cboViewType_EditValueChanged);
            cboViewType.EditValueChanged += new EventHandler(cboViewType_EditValueChanged);
            // Assigning the value after the handler is attached raises it for the starting view,
            // not only for later user changes.
            cboViewType.EditValue = curViewType;
            
            // set the button display type
            if (this.PresentationModel.DataModel.SystemSettings.Config_UseTextButtonInGroup)
            {
                // An image index of -1 leaves the button with no image, so the caption set by
                // UpdateButtonTexts is what shows.
                this.barButtonAddItem.ImageIndex = -1;
                this.barButtonAddItem.LargeImageIndex = -1;
                this.barButtonAddItem.ShowCaptionOnBar = true;
                this.barButtonAddItem.Border = BorderStyles.NoBorder;

                this.barButtonDeleteItem.ImageIndex = -1;
                this.barButtonDeleteItem.LargeImageIndex = -1;
                this.barButtonDeleteItem.ShowCaptionOnBar = true;
                this.barButtonDeleteItem.Border = BorderStyles.NoBorder;

                this.barButtonEditDevices.ImageIndex = -1;
                this.barButtonEditDevices.LargeImageIndex = -1;
                this.barButtonEditDevices.ShowCaptionOnBar = true;
                this.barButtonEditDevices.Border = BorderStyles.NoBorder;

                this.UpdateButtonTexts(this.curViewType);
            }

            // Visibility of the IP finder button is read through pmodDeviceGroup rather than
            // PresentationModel.
            this.barButtonFindCameras.Visibility = this.pmodDeviceGroup.DataModel.SystemSettings.Config_UseIPFinder ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public Control GetControlType()
        {
            // Returns the page itself as the control the container hosts.
            return this;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Dispatches on e.Command; e.Value must be the argument type each case casts to with as,
        /// otherwise the following member access throws a NullReferenceException.
        /// </summary>
        private void PresentationModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            switch (e.Command)
            {
                case CommandEnum.AddEntity:
                    AddEntityCommandArgs args = e.Value as AddEntityCommandArgs;
                    // Entity types are matched by their Name string, so an unlisted type falls
                    // through every case and nothing happens.
                    switch (args.EntityType.Name)
                    {
                        case "Site":
                            AddNewSite(args.ParentEntity as CustomGroup);
                            break;
                        case "CustomGroup":
                            AddNewCustomGroup(args.ParentEntity as CustomGroup, args.NodeType);
                            break;
                        case "Device":
                        case "Server":
                            AddNewDevice(args.NodeType, args.ParentEntity as ITeldaliaTreeNode);
                            break;
                    }
                    break;

                case CommandEnum.DeleteEntity:
                    DeleteSelectedNode();
                    break;

                case CommandEnum.EditEntity:
                    EditEntityCommandArgs editArgs = e.Value as EditEntityCommandArgs;
                    switch (editArgs.Entity.GetType().Name)
                    {
                        case "Site":
                        case "CustomGroup":
                        case "Device":
                        case "Server":
                            SelectTreeNode(editArgs.Entity as ITeldaliaTreeNode);
                            break;
                    }
                    break;

                case CommandEnum.MoveDeviceToSite:
                    MoveEntityCommandArgs moveArgs = e.Value as MoveEntityCommandArgs;
                    // SourceEntity only decides whether servers or devices are moved; the records
                    // actually moved come from the active tree's selection plus its focused row.
                    if (moveArgs.SourceEntity is Server)
                        this.PresentationModel.ChangeSiteOfServer(GetSelectedItems<Server>(this.ActiveTreeList), moveArgs.DestinationEntity);                    
                    else
                        this.PresentationModel.ChangeSiteOfDevice(GetSelectedItems<Device>(this.ActiveTreeList), moveArgs.DestinationEntity);
                    break;

                case CommandEnum.MoveSiteToSiteGroup:
                    MoveEntityCommandArgs siteMoveArgs = e.Value as MoveEntityCommandArgs;
                    this.PresentationModel.ChangeSiteGroupOfSite(GetSelectedItems<Site>(this.ActiveTreeList), siteMoveArgs.DestinationEntity);
                    break;

                case CommandEnum.MoveSiteGroupToSiteGroup:
                    MoveEntityCommandArgs siteGroupMoveArgs = e.Value as MoveEntityCommandArgs;
                    this.PresentationModel.ChangeSiteGroupOfSiteGroup(GetSelectedItems<CustomGroup>(this.ActiveTreeList), siteGroupMoveArgs.DestinationEntity);
                    break;

                case CommandEnum.MoveCustomGroupToCustomGroup:
                    MoveEntityCommandArgs customGroupMoveArgs = e.Value as MoveEntityCommandArgs;
                    this.PresentationModel.ChangeParentOfCustomGroup(GetSelectedItems<CustomGroup>(this.ActiveTreeList), customGroupMoveArgs.DestinationEntity);
                    break;

                case CommandEnum.MoveDeviceToCustomGroup:
                    MoveEntityCommandArgs deviceToGroupArgs = e.Value as MoveEntityCommandArgs;
                    this.PresentationModel.ChangeCustomGroupOfDevice(GetSelectedItems<Device>(this.ActiveTreeList), deviceToGroupArgs.DestinationEntity);
                    break;

                case CommandEnum.MoveDeviceToServer:
                    MoveEntityCommandArgs deviceToServerArgs = e.Value as MoveEntityCommandArgs;
                    var source = deviceToServerArgs.SourceEntity;
                    // A null destination clears the storage server; a destination server of any
                    // type other than storage or interop is ignored.
                    if (deviceToServerArgs.DestinationEntity == null)
                        this.PresentationModel.ChangeStorageServerOfDevice(GetSelectedItems<Device>(this.ActiveTreeList), null);
                    else
                    {
                        switch (((Server)deviceToServerArgs.DestinationEntity).ServerType)
                        {
                            case ServerType.StorageServer:
                                this.PresentationModel.ChangeStorageServerOfDevice(GetSelectedItems<Device>(this.ActiveTreeList), deviceToServerArgs.DestinationEntity);
                                break;
                            case ServerType.InteropServer:
                                this.PresentationModel.ChangeInteropServerOfDevice(GetSelectedItems<Device>(this.ActiveTreeList), deviceToServerArgs.DestinationEntity);
                                break;
                        }
                    }
                    break;

                case CommandEnum.MoveDeviceToInteropServer:
                    MoveEntityCommandArgs deviceToInteropArgs = e.Value as MoveEntityCommandArgs;
                    var source2 = deviceToInteropArgs.SourceEntity;
                    // With no destination, a new Server whose ServerID is 0 is passed in place of
                    // null to the interop-server change.
                    if (deviceToInteropArgs.DestinationEntity == null)
                    {
                        Server server = new Server();
                        server.ServerID = 0;
                        this.PresentationModel.ChangeInteropServerOfDevice(GetSelectedItems<Device>(this.ActiveTreeList), server);
                    }
                    else
                        this.PresentationModel.ChangeInteropServerOfDevice(GetSelectedItems<Device>(this.ActiveTreeList), deviceToInteropArgs.DestinationEntity);
                    break;

                case CommandEnum.AddDiscoverDevices:
                    {
                        AddEntityCommandArgs discoverArgs = e.Value as AddEntityCommandArgs;
                        // The exact type is compared, so a subclass of NetworkDeviceInformation is
                        // rejected and the handler returns without adding anything.
                        if (discoverArgs.SourceEntity.GetType() != typeof(NetworkDeviceInformation))
                            return;
                        AddDiscoveredDevices(discoverArgs.ParentEntity as Server);
                    }
                    break;

                case CommandEnum.CopyDeviceToServer:
                    CopyEntityCommandArgs copyEntityArgs = e.Value as CopyEntityCommandArgs;
                    this.PresentationModel.CopyDeviceToServer(this.GetSelectedItems<Device>(this.ActiveTreeList), copyEntityArgs.DestinationEntity);
                    break;

                case CommandEnum.SetGatewayBRANELOR:
                    EditEntityCommandArgs editGatewayArgs = e.Value as EditEntityCommandArgs;
                    // The entity must implement ITeldaliaBase; only its ID reaches the model.
                    this.PresentationModel.SetGatewayBRANELOR(((ITeldaliaBase)editGatewayArgs.Entity).ID);
                    break;

                case CommandEnum.AddSpecificChildDevices:
                    AddEntityCommandArgs childDevicesArgs = e.Value as AddEntityCommandArgs;
                    this.PresentationModel.AddAllSpecificChildDevices(this.GetSelectedItems<Device>(this.ActiveTreeList), childDevicesArgs.NodeType);
                    break;

                case CommandEnum.AddAllChildDevices:
                    this.PresentationModel.AddAllChildDevices(this.GetSelectedItems<Device>(this.ActiveTreeList));
                    break;

                case CommandEnum.AddMultipleDevices:
                    AddMultipleDevices();
                    break;

                case CommandEnum.InvalidateTreeNode:
                    // A null value repaints the whole active tree; otherwise only the node bound
                    // to that record is invalidated.
                    if (e.Value == null)
                        this.ActiveTreeList.Refresh();
                    else
                        this.ActiveTreeList.InvalidateNode(this.ActiveTreeList.FindNodeByData(e.Value));

                    break;

                case CommandEnum.IPFinder:
                    ExecuteIPFinder();
                    break;

                case CommandEnum.AddIPDeviceByIPRange:
                    this.AddIPDevicesByIPRange();
                    break;

                case CommandEnum.EnableSS:
                    EditEntityCommandArgs enableSSArgs = e.Value as EditEntityCommandArgs;
                    // DetailParam must hold a boxed bool, since it is unboxed directly; the same
                    // applies to EnableDevice below.
                    this.PresentationModel.EnableSS(GetSelectedItems<Server>(this.ActiveTreeList), (bool)enableSSArgs.DetailParam);
                    break;

                case CommandEnum.EnableDevice:
                    EditEntityCommandArgs enableDeviceArgs = e.Value as EditEntityCommandArgs;
                    this.PresentationModel.EnableDevice(GetSelectedItems<Device>(this.ActiveTreeList), (bool)enableDeviceArgs.DetailParam);
                    break;

                case CommandEnum.SetTop:
                    EditEntityCommandArgs setTopArgs = e.Value as EditEntityCommandArgs;
                    // Set-top passes null as the new parent; the CustomGroup node type
                    // deliberately matches but makes no change.
                    switch (setTopArgs.NodeType)
                    {
                        case TeldaliaNodeType.CustomGroup:
                            break;
                        case TeldaliaNodeType.SiteGroup:
                            this.PresentationModel.ChangeSiteGroupOfSite(GetSelectedItems<Site>(this.ActiveTreeList), null);
                            break;
                        case TeldaliaNodeType.TopSiteGroup:
                            this.PresentationModel.ChangeSiteGroupOfSiteGroup(GetSelectedItems<CustomGroup>(this.ActiveTreeList), null);
                            break;
                        case TeldaliaNodeType.TopCustomGroup:
                            this.PresentationModel.ChangeParentOfCustomGroup(GetSelectedItems<CustomGroup>(this.ActiveTreeList), null);
                            break;
                    }
                    break;

                case CommandEnum.RequestDeviceReconnect:
                    EditEntityCommandArgs reconnectArgs = e.Value as EditEntityCommandArgs;
                    // Reconnect and kill-process differ only in the restart mode passed: Soft
                    // here, Hard below.
                    this.PresentationModel.VideoManager.RestartSourceDevice(reconnectArgs.Entity as Device, RestartSourceCmd.Soft);
                    break;

                case CommandEnum.RequestKillProcess:
                    EditEntityCommandArgs killProcessArgs = e.Value as EditEntityCommandArgs;
                    this.PresentationModel.VideoManager.RestartSourceDevice(killProcessArgs.Entity as Device, RestartSourceCmd.Hard);
                    break;

                case CommandEnum.DeviceCopy:
                    this.PresentationModel.CopyDevices(this.GetSelectedItems<Device>(this.ActiveTreeList));
                    break;

                case CommandEnum.CheckPING:
                    {
                        var cams = this.GetSelectedItems<Device>(this.ActiveTreeList);
                        foreach (var cam in cams)
                        {
                            // Appending string.Empty turns a null IP into an empty string, and
                            // stripping double quotes keeps the address from closing the quoted
                            // argument early; one ping window opens per selected device and, with
                            // -t, keeps pinging until closed.
                            string address = (cam.IP + string.Empty).Replace("\"", string.Empty);
                            var psi = new ProcessStartInfo("ping.exe", string.Format("-t \"{0}\"", address));
                            Process.Start(psi);
                        }
                    }
                    break;

                case CommandEnum.ServerInfo:
                    ShowServerInfo();
                    break;

                case CommandEnum.AllServerInfo:
                    ShowAllServerInfo();
                    break;

                case CommandEnum.ConfigPasswordChanged:
                    break;

                case CommandEnum.EnableCamera:
                    break;

                case CommandEnum.ResetOnvifPassword:
                    break;
            }
        }
        
        /// <summary>
        /// Marshals onto the UI thread before showing anything; only the first message in
        /// e.Messages is displayed, so the list must not be empty.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MessageRaisedEventHandler(this.PresentationModel_MessageRaised), new object[] { sender, e });
                return;
            }
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_NavGroupSelected(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            if (this.ActiveTreeList == null)
                return;

            // Re-raises selection for the currently focused node so anything driven by tree
            // selection is updated when the group becomes active again.
            this.OnTreeNodeSelected(this.ActiveTreeList.FocusedNode);

            // Pairs with the Stop in the unselected handler: discovery runs only while this group
            // is selected and its panel is visible and expanded.
            if (layoutControlGroup3.Visibility == LayoutVisibility.Always && layoutControlGroup3.Expanded)
                pageDiscoverred1.Start();
        }

        private void PresentationModel_NavGroupUnselected(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // Tree customization is torn down on leaving the group; discovery is stopped whether
            // or not a tree is active.
            if (this.ActiveTreeList != null)
                this.ActiveTreeList.DestroyCustomization();

            pageDiscoverred1.Stop();
        }

        private void PresentationModel_SaveChangesStarted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesStarted), new object[] { sender, e });
                return;
            }

            // Only one waiting form is kept: if the previous one still has a live handle, no
            // second one is created.
            if (this.waitingForm != null && this.waitingForm.IsHandleCreated)
                return;

            this.waitingForm = WaitingFormCreater.Create(WaitingFormStyle.Progress, Properties.Resources.SaveChanges, Properties.Resources.PleaseWaitForServerSave, true);
        }

        private void PresentationModel_SaveChangesEnded(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.PresentationModel_SaveChangesEnded), new object[] { sender, e });
                return;
            }
            // Closes the form only while its handle is live, so an end event with no matching
            // start, or a repeated one, does nothing.
            if (this.waitingForm == null || !this.waitingForm.IsHandleCreated)
                return;
            this.waitingForm.Close();
        }

        /// <summary>
        /// Shows a modal picker and returns the chosen Server, or null when the dialog ends with
        /// anything but OK; DialogValue is read before the form is disposed.
        /// </summary>
        private Server PresentationModel_ChangeGatewayBRANELOR()
        {
            PopupForm popupForm = new PopupForm();
            PageSelectGatewayBRANELOR pageSelectGatewayBRANELOR = new PageSelectGatewayBRANELOR();
            Server gatewayMsc = null;

            pageSelectGatewayBRANELOR.LoadData(this.PresentationModel.ConfigManager, true);

            popupForm.Text = Properties.Resources.ChangeGatewayBRANELOR;
            popupForm.LoadConfigPage(pageSelectGatewayBRANELOR);

            if (popupForm.ShowDialog() == DialogResult.OK)
                gatewayMsc = popupForm.DialogValue as Server;
            
            popupForm.Dispose();

            return gatewayMsc;
        }

        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            // Events for other view types are dropped before any thread switch, so they cost no
            // Invoke.
            if (e.ViewType != this.curViewType)
                return;

            // Invoke needs a created handle, so without one, or while disposing, the event is
            // ignored rather than marshalled.
            if (!this.IsHandleCreated || this.ControlDisposing)
                return;

            if (this.InvokeRequired)
            {
                this.Invoke(new ViewListChangedEventHandler(this.PresentationModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            // if this event is connect/disconnect, then refresh state display
            if (e.IsChangedStatusData)
            {
                TreeListNode node;

                foreach (object changedData in (List<object>)e.ChangedItems)
                {
                    node = this.ActiveTreeList.FindNodeByData(changedData);
                    if (node != null)
                        this.ActiveTreeList.InvalidateNode(node);

                    switch (this.curViewType)
                    {
                        case TeldaliaViewType.SystemView:
                        case TeldaliaViewType.DeviceModelView:
                            // The offline list is kept in step only in the system and device-model
                            // views, and only while it is expanded for a selected server and the
                            // changed record is an IP device stored on that server.
                            if (expandedOfflineDevices && selectedOfflineServer != null)
                            {
                                Device device = changedData as Device;
                                if (device != null && device.IsIPDevice && selectedOfflineServer.ID == device.StorageServer.ServerID)
                                {
                                    TreeListNode offlineNode = treeOfflineDevices.FindNodeByData(changedData);
                                    if (offlineNode != null)
                                    {
                                        // A device that has connected is removed from the offline
                                        // tree; a disconnected device not yet listed is added to
                                        // its SortedBindingList source, and a disconnected device
                                        // already listed is left alone.
                                        if (device.IsConnected)
                                            treeOfflineDevices.Nodes.Remove(offlineNode);
                                    }
                                    else if (!device.IsConnected)
                                        ((SortedBindingList<Device>)treeOfflineDevices.DataSource).Add(device);
                                }
                            }
                            break;
                    }
                }
            }
            else
            {
                this.RefreshTreeList();
            }

        }           

        #endregion
    }
}
