/*
 * Builds the add-item dialogs and sets up the tree views of the device group page. Each
 * dialog-based add method creates a PopupForm, loads a page into it after calling that page's
 * LoadNewData, and shows it modally. When the result is OK, it passes the form's DialogValue to
 * SelectAddedNodes and then disposes the form. One AddNewDevice overload instead probes an address
 * with SysInfoReader, checks the reply field by field, and passes a filled
 * NetworkDeviceInformation through the ID/password form to the presentation model.
 * UpdateEditControls enables the toolbar buttons for a tree node, and InitTreeControls runs one
 * initializer per tree list before calling RefreshTreeList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;
using Teldalia.Common.IPFinder;

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    public partial class PageDeviceGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        #region "State Control"
        /// <summary>
        /// Opens the add dialog that matches nodeType, with parent context taken from the tree. A
        /// CustomGroup or Site parent fills orgGroup or site from the focused node of the active
        /// tree. Any other parent type resolves the server through FindServerOfFocusedNode. A null
        /// parentNode leaves all three null. Node types without a case show nothing, and the form
        /// is still disposed at the end.
        /// </summary>
        private void AddNewDevice(TeldaliaNodeType nodeType, string startIP, string endIP, ITeldaliaTreeNode parentNode)
        {
            PopupForm popupForm = new PopupForm();
            Control control = null;

            Server server = null;
            CustomGroup orgGroup = null;
            Site site = null;
            Device parentDevice = null;

            //initialize parent data according to parent node type
            if (parentNode != null)
            {
                switch (parentNode.GetNodeType())
                {
                    case TeldaliaNodeType.CustomGroup:
                        {
                            // The as-cast leaves orgGroup null if the focused node is not a
                            // CustomGroup, and LoadNewData then receives no group.
                            orgGroup = ActiveTreeList.FocusedTeldaliaTreeNode as CustomGroup;
                        }
                        break;
                    case TeldaliaNodeType.Site:
                        {
                            site = ActiveTreeList.FocusedTeldaliaTreeNode as Site;
                        }
                        break;
                    default:
                        // For any parent type other than group or site, the server comes from the
                        // focused node and not from parentNode itself.
                        server = FindServerOfFocusedNode();
                        break;
                }
            }

            switch (nodeType)
            {
                // The four network device types share one connection page and also receive the
                // startIP/endIP range. parentDevice is still null at this point, because it is
                // only looked up in the child-device branch below.
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.VideoServer:
                case TeldaliaNodeType.DVR:
                case TeldaliaNodeType.AVR:
                    {
                        var pageQuickAdd = new PageDeviceConnection();
                        pageQuickAdd.LoadNewData(this.ConfigManager, nodeType, server, orgGroup, site, parentDevice, startIP, endIP);
                        control = pageQuickAdd;

                        switch (nodeType)
                        {
                            case TeldaliaNodeType.DVR:
                                // The recorder title is looked up by the "AddNewRecorder" key in
                                // OEMResourcesEx, with the built-in resource passed as the second
                                // argument. The other titles use resources directly.
                                popupForm.Text = OEMResourcesEx.GetString("AddNewRecorder", Properties.Resources.AddNewRecorder);
                                break;
                            case TeldaliaNodeType.VideoServer:
                                popupForm.Text = Properties.Resources.AddNewVideoServer;
                                break;
                            case TeldaliaNodeType.IPCamera:
                                popupForm.Text = Properties.Resources.AddNewIPCamera;
                                break;
                            case TeldaliaNodeType.AVR:
                                popupForm.Text = Properties.Resources.AddNewAVR;
                                break;
                        }

                        popupForm.LoadConfigPage(control);
                        if (popupForm.ShowDialog() == DialogResult.OK)
                        {
                            // This page can add several devices at once, so DialogValue is read as
                            // a List<Device> and converted to tree nodes before selection. The
                            // as-cast yields null if the value is of another type.
                            this.SelectAddedNodes(
                                Utilities.ConvertListTo<Device, ITeldaliaTreeNode>(popupForm.DialogValue as List<Device>));
                        }
                    }
                    break;
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.AudioOut:
                case TeldaliaNodeType.TrackingGroup:
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.Relay:
                case TeldaliaNodeType.Sensor:
                    {
                        // Child devices hang under a device, so the parent is found in
                        // DataModel.Devices by the ID of the focused tree node.
                        // FocusedTeldaliaTreeNode is dereferenced here, so a node must be focused
                        // when this branch runs.
                        parentDevice = DataModel.Devices.Find(EntityField.Device_DeviceID, ActiveTreeList.FocusedTeldaliaTreeNode.ID);

                        var pageQuickAdd = new PageChildDeviceConnection();
                        pageQuickAdd.LoadNewData(this.ConfigManager, nodeType, server, parentDevice);
                        control = pageQuickAdd;

                        popupForm.Text = Properties.Resources.AddNewDevice;
                        popupForm.LoadConfigPage(control);
                        if (popupForm.ShowDialog() == DialogResult.OK)
                        {
                            // This dialog, like the server dialogs below, returns a single node,
                            // so DialogValue is cast to one ITeldaliaTreeNode rather than a list.
                            this.SelectAddedNodes(popupForm.DialogValue as ITeldaliaTreeNode);
                        }
                    }
                    break;
                // The storage server, media control server, interop server and remote gateway each
                // use their own page. None of them receives the server, group or site gathered
                // above.
                case TeldaliaNodeType.StorageServer:
                    {
                        var pageQuickAdd = new PageSSConnection();
                        pageQuickAdd.LoadNewData(this.ConfigManager, nodeType);
                        control = pageQuickAdd;

                        popupForm.Text = Properties.Resources.AddNewStorageServer;
                        popupForm.LoadConfigPage(control);
                        if (popupForm.ShowDialog() == DialogResult.OK)
                        {
                            this.SelectAddedNodes(popupForm.DialogValue as ITeldaliaTreeNode);
                        }
                    }
                    break;
                case TeldaliaNodeType.MediaControlServer:
                    {
                        var pageQuickAdd = new PageBRANELORConnection();
                        pageQuickAdd.LoadNewData(this.ConfigManager);
                        control = pageQuickAdd;

                        popupForm.Text = Properties.Resources.AddNewMediaControlServer;
                        popupForm.LoadConfigPage(control);
                        if (popupForm.ShowDialog() == DialogResult.OK)
                        {
                            this.SelectAddedNodes(popupForm.DialogValue as ITeldaliaTreeNode);
                        }
                    }
                    break;
                case TeldaliaNodeType.InteropServer:
                    {
                        var pageQuickAdd = new PageISConnection();
                        pageQuickAdd.LoadNewData(this.ConfigManager);
                        control = pageQuickAdd;

                        popupForm.Text = Properties.Resources.AddNewInteropServer;
                        popupForm.LoadConfigPage(control);
                        if (popupForm.ShowDialog() == DialogResult.OK)
                        {
                            this.SelectAddedNodes(popupForm.DialogValue as ITeldaliaTreeNode);
                        }
                    }
                    break;
                case TeldaliaNodeType.RemoteGateway:
                    {
                        var pageQuickAdd = new PageRemoteBRANELOR();
                        pageQuickAdd.LoadNewData(this.ConfigManager, nodeType);
                        control = pageQuickAdd;

                        popupForm.Text = Properties.Resources.AddNewRemoteMediaControlServer;
                        popupForm.LoadConfigPage(control);
                        if (popupForm.ShowDialog() == DialogResult.OK)
                        {
                            this.SelectAddedNodes(popupForm.DialogValue as ITeldaliaTreeNode);
                        }
                    }
                    break;
                default:
                    break;
            }

            // Disposal runs after every branch, including the default one where the form was never
            // shown.
            popupForm.Dispose();
        }

        /// <summary>
        /// Adds one device by probing an address written as ip or ip:port. The reply is checked in
        /// this order: any reply at all, manufacturer, model, command port, then interface type and
        /// model. The first failed check shows its error and stops. On success the reply fills a
        /// NetworkDeviceInformation, which the user completes in EnterIDandPWForm before the
        /// presentation model registers it.
        /// </summary>
        private void AddNewDevice(Server server, string address)
        {
            var device = new NetworkDeviceInformation();
            var deviceSystemInfo = SysInfoData.Empty;

            string ip = string.Empty;

            using (var sysinfoReader = new SysInfoReader())
            {
                // Splitting on ':' turns "host:8080" into ip "host" and port 8080. "host" alone or
                // "host:abc" falls back to port 80, and any tokens after the second are ignored.
                string[] addressToken = address.Split(':');

                ip = addressToken[0];

                int portInit = 80;
                if (addressToken.Length <= 1 || !int.TryParse(addressToken[1], out portInit))
                {
                    // TryParse writes 0 to portInit when it fails, so the default has to be
                    // assigned again here.
                    portInit = 80;
                }

                // The reader is disposed as soon as Read returns, and only the returned data is
                // used afterwards.
                deviceSystemInfo = sysinfoReader.Read(ip, portInit);
            }

            // Read's result is compared with SysInfoData.Empty, the same value the variable
            // started with. A match is reported as unknown system info.
            if (deviceSystemInfo == SysInfoData.Empty)
            {
                CustomMessageBox.Show(Properties.Resources.MsgUnknownSysInfo, Properties.Resources.QuickAdd,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (string.IsNullOrEmpty(deviceSystemInfo.Manufacturer))
            {
                CustomMessageBox.Show(Properties.Resources.MsgUnknownManufacturer, Properties.Resources.QuickAdd,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (string.IsNullOrEmpty(deviceSystemInfo.ModelName))
            {
                CustomMessageBox.Show(Properties.Resources.MsgUnknownDeviceModel, Properties.Resources.QuickAdd,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (deviceSystemInfo.CommandPort <= 0)
            {
                CustomMessageBox.Show(Properties.Resources.MsgUnknownPort, Properties.Resources.QuickAdd,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (deviceSystemInfo.DSIDeviceType <= 0 || deviceSystemInfo.DSIDeviceModel <= 0)
            {
                CustomMessageBox.Show(Properties.Resources.MsgUnknownInterface, Properties.Resources.QuickAdd,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                device.IPAddress = ip;
                device.ManufacturerName = deviceSystemInfo.Manufacturer;
                device.DeviceModelName = deviceSystemInfo.ModelName;
                device.DSIDeviceType = deviceSystemInfo.DSIDeviceType;
                device.DSIDeviceModel = deviceSystemInfo.DSIDeviceModel;
                device.CommandPort = deviceSystemInfo.CommandPort;

                // SupportPtz is nullable. When it is null, IsSupportingPTZ keeps the default of
                // the new NetworkDeviceInformation.
                if (deviceSystemInfo.SupportPtz != null)
                {
                    device.IsSupportingPTZ = (bool)deviceSystemInfo.SupportPtz;
                }

                // Channel limits are copied only when the reply reports at least one video
                // channel; otherwise all four Max counts keep their defaults. The audio, relay and
                // sensor counts are copied even when they are zero.
                if (deviceSystemInfo.VideoCount > 0)
                {
                    device.MaxCameraCount = deviceSystemInfo.VideoCount;
                    device.MaxAudioInCount = deviceSystemInfo.AudioInCount;
                    device.MaxRelayCount = deviceSystemInfo.RelayCount;
                    device.MaxSensorCount = deviceSystemInfo.SensorCount;
                }

                // Recorder types that end up with one camera or fewer get all four limits set to
                // 16. For example, a recorder reporting VideoCount 1 is copied as 1 above and then
                // raised to 16 here. IsRecorderDevice decides the type from the IPFinder folder.
                if (Teldalia.Common.IPFinder.IPFinder.IsRecorderDevice(GlobalProperties.IPFinderFolder, device.DSIDeviceType) &&
                    device.MaxCameraCount <= 1)
                {
                    device.MaxCameraCount = 16;
                    device.MaxAudioInCount = 16;
                    device.MaxRelayCount = 16;
                    device.MaxSensorCount = 16;
                }

                // The form gets the server as a target only when that server has a StorageServer;
                // otherwise it gets null.
                var enterIdandPw = new EnterIDandPWForm(PresentationModel.DataModel,
                    server != null && server.StorageServer != null ? server : null,
                    new List<NetworkDeviceInformation> { device });

                // Cancel disposes the form and returns without adding anything. Any other result
                // goes on to registration.
                if (enterIdandPw.ShowDialog() == DialogResult.Cancel)
                {
                    enterIdandPw.Dispose();
                    return;
                }

                // The storage server ID and the device list are both read from the form after it
                // closes, not from the arguments. With no target server the ID passed is 0.
                this.PresentationModel.AddDiscoverredDevices(
                    enterIdandPw.TargetServer != null ? enterIdandPw.TargetServer.StorageServer.ID : 0,
                    enterIdandPw.Devices);

                enterIdandPw.Dispose();
            }
        }

        /// <summary>
        /// Opens PageCustomGroup for either a plain custom group or a site group under parent, and
        /// nodeType tells the page which one. Any other nodeType leaves the popup title unset but
        /// still shows the dialog.
        /// </summary>
        private void AddNewCustomGroup(CustomGroup parent, TeldaliaNodeType nodeType)
        {
            PopupForm popupForm = new PopupForm();
            var pageControl = new PageCustomGroup();
            pageControl.LoadNewData(this.ConfigManager, parent, nodeType);
            switch (nodeType)
            {
                case TeldaliaNodeType.CustomGroup:
                    popupForm.Text = Properties.Resources.AddNewCustomGroup;
                    break;

                case TeldaliaNodeType.SiteGroup:
                    popupForm.Text = OEMResourcesEx.GetString("AddSite", Properties.Resources.AddNewSiteGroup);
                    break;
            }

            popupForm.LoadConfigPage(pageControl);
            if (popupForm.ShowDialog() == DialogResult.OK)
            {
                // A DialogValue that is not a CustomGroup reaches SelectAddedNodes as null.
                this.SelectAddedNodes(popupForm.DialogValue as CustomGroup);
            }

            popupForm.Dispose();
        }

        /// <summary>
        /// Adds a site under siteGroup through PageSiteInfo. The page's button setup is applied
        /// before LoadNewData and before the page is loaded into the popup.
        /// </summary>
        private void AddNewSite(CustomGroup siteGroup)
        {
            PopupForm popupForm = new PopupForm();
            var pageControl = new PageSiteInfo();
            // The page shows both its Apply and Cancel buttons, and either one closes the page.
            pageControl.PageButtonsType = PageButtonsType.CancelApply;
            pageControl.PageButtonsForClosePage.AddRange(new List<PageButton>() { PageButton.Apply, PageButton.Cancel });
            pageControl.LoadNewData(this.ConfigManager, siteGroup);
            popupForm.Text = OEMResourcesEx.GetString("AddSite", Properties.Resources.AddNewSite);
            popupForm.LoadConfigPage(pageControl);
            if (popupForm.ShowDialog() == DialogResult.OK)
            {
                this.SelectAddedNodes(popupForm.DialogValue as Site);
            }

            popupForm.Dispose();
        }
        #endregion

        #region "View Handling"
        /// <summary>
        /// Maps the tree node and its parent to their data records, then asks the popup handler
        /// whether add or delete menu items exist for that pair; the two buttons mirror those
        /// answers. A root node has no parent, so the handler receives null for it. Find Cameras is
        /// enabled only when a storage server is found for the focused node.
        /// </summary>
        private void UpdateEditControls(TreeListNode treeNode)
        {
            var viewTreeNode = ActiveTreeList.GetDataRecordByNode(treeNode) as ITeldaliaTreeNode;
            ITeldaliaTreeNode parentViewTreeNode = null;
            if (treeNode.ParentNode != null)
            {
                parentViewTreeNode = ActiveTreeList.GetDataRecordByNode(treeNode.ParentNode) as ITeldaliaTreeNode;
            }

            this.barButtonAddItem.Enabled = systemPopupHandler.ExistAddMenuItems(viewTreeNode, parentViewTreeNode);
            this.barButtonDeleteItem.Enabled = systemPopupHandler.ExistDeleteMenuItems(viewTreeNode, parentViewTreeNode);
            barButtonFindCameras.Enabled = FindStorageServerOfFocusedNode() != null;
        }

        /// <summary>
        /// Sets up the main system tree. Package-type systems use the device model view and all
        /// others the system view, and that choice drives the drag-drop types, selection types and
        /// popup handler.
        /// </summary>
        private void InitDeviceView()
        {
            TeldaliaViewType viewType = PresentationModel.DataModel.SystemSettings.General_IsPackageType ? TeldaliaViewType.DeviceModelView : TeldaliaViewType.SystemView;

            // The focus handler is detached before the tree is reconfigured and reattached at the
            // end, so focus changes raised in between are not handled. Removing it first also
            // avoids a second subscription if this method runs again.
            treeSystem.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            treeSystem.ClearAllowedDragDropTypes();
            treeSystem.AddAllowedDragDropTypes(TeldaliaNodeTypeInfo.GetViewDragDropTypes(viewType));
            // On top of the view's own drag-drop types, an extra rule pairs the DVR, IP camera and
            // video server types with the storage server, custom group and Undefined types.
            treeSystem.AddAllowedDragDropTypes(new List<TeldaliaNodeType> { TeldaliaNodeType.DVR, TeldaliaNodeType.IPCamera, TeldaliaNodeType.VideoServer },
                new List<TeldaliaNodeType> { TeldaliaNodeType.StorageServer, TeldaliaNodeType.CustomGroup, TeldaliaNodeType.Undefined });
            treeSystem.AllowedSelectionTypes.Clear();
            treeSystem.AllowedSelectionTypes.AddRange(TeldaliaNodeTypeInfo.GetViewSelectionTypes(viewType));
            // Copy by drag-drop is turned on only here and in the device name tree.
            treeSystem.AllowCopyByDragDrop = true;
            SystemTreePopupHandler popupHandler = new SystemTreePopupHandler(this, this.ConfigManager, viewType);
            treeSystem.PopupHandler = popupHandler;
            treeSystem.NodeDragDropped += new TreeNodeDragDropHandler(treeList_NodeDragDropped);
            treeSystem.KeyDown += new KeyEventHandler(treeList_KeyDown);
            treeSystem.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);

            treeSystem.UseCustomCellDrawing = true;
        }

        /// <summary>
        /// The control server tree gets a popup handler and event wiring, but no drag-drop,
        /// selection or display rules.
        /// </summary>
        private void InitControlServerView()
        {
            treeControlServers.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            SystemTreePopupHandler popupHandler = new SystemTreePopupHandler(this, this.ConfigManager, TeldaliaViewType.ControlServerView);
            treeControlServers.PopupHandler = popupHandler;
            treeControlServers.NodeDragDropped += new TreeNodeDragDropHandler(treeList_NodeDragDropped);
            treeControlServers.KeyDown += new KeyEventHandler(treeList_KeyDown);
            treeControlServers.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);

            treeControlServers.UseCustomCellDrawing = true;
        }

        private void InitInteropServerView()
        {
            treeInteropServers.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            SystemTreePopupHandler popupHandler = new SystemTreePopupHandler(this, this.ConfigManager, TeldaliaViewType.InteropServerView);
            treeInteropServers.PopupHandler = popupHandler;

            // In the interop server tree, Undefined nodes cannot take focus, and drag-drop follows
            // the interop view's rules.
            treeInteropServers.DeniedFocusTypes.Clear();
            treeInteropServers.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.Undefined });
            treeInteropServers.ClearAllowedDragDropTypes();
            treeInteropServers.AddAllowedDragDropTypes(TeldaliaNodeTypeInfo.GetViewDragDropTypes(TeldaliaViewType.InteropServerView));
            treeInteropServers.NodeDragDropped += new TreeNodeDragDropHandler(treeList_NodeDragDropped);
            treeInteropServers.KeyDown += new KeyEventHandler(treeList_KeyDown);
            treeInteropServers.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);

            treeInteropServers.UseCustomCellDrawing = true;
        }

        private void InitCustomGroupView()
        {
            treeOrgAll.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            SystemTreePopupHandler popupHandler = new SystemTreePopupHandler(this, this.ConfigManager, TeldaliaViewType.SystemCustomGroupView);
            treeOrgAll.PopupHandler = popupHandler;
            treeOrgAll.ClearAllowedDragDropTypes();
            treeOrgAll.AddAllowedDragDropTypes(TeldaliaNodeTypeInfo.GetViewDragDropTypes(TeldaliaViewType.SystemCustomGroupView));
            treeOrgAll.AllowedDisplayTypes.Clear();

            // Display types depend on the system settings as well as the view, so the node kinds
            // shown in the group tree can change with configuration.
            treeOrgAll.AllowedDisplayTypes.AddRange(TeldaliaNodeTypeInfo.GetViewDisplayTypes(PresentationModel.DataModel.SystemSettings, TeldaliaViewType.SystemCustomGroupView));
            treeOrgAll.DeniedFocusTypes.Clear();
            // Top custom group nodes and Undefined nodes cannot take focus in this tree.
            treeOrgAll.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.TopCustomGroup, TeldaliaNodeType.Undefined });
            treeOrgAll.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            treeOrgAll.NodeDragDropped += new TreeNodeDragDropHandler(treeList_NodeDragDropped);
            treeOrgAll.KeyDown += new KeyEventHandler(treeList_KeyDown);

            treeOrgAll.UseCustomCellDrawing = true;
        }

        /// <summary>
        /// The site tree takes its display types from the system settings, like the group tree.
        /// Only Undefined nodes are denied focus.
        /// </summary>
        private void InitSiteView()
        {
            treeSites.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            SystemTreePopupHandler popupHandler = new SystemTreePopupHandler(this, this.ConfigManager, TeldaliaViewType.SystemSiteView);

            treeSites.PopupHandler = popupHandler;
            treeSites.AllowedDisplayTypes.Clear();
            treeSites.AllowedDisplayTypes.AddRange(TeldaliaNodeTypeInfo.GetViewDisplayTypes(PresentationModel.DataModel.SystemSettings, TeldaliaViewType.SystemSiteView));

            treeSites.DeniedFocusTypes.Clear();
            treeSites.DeniedFocusTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.Undefined });
            treeSites.ClearAllowedDragDropTypes();
            treeSites.AddAllowedDragDropTypes(TeldaliaNodeTypeInfo.GetViewDragDropTypes(TeldaliaViewType.SystemSiteView));
            treeSites.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            treeSites.NodeDragDropped += new TreeNodeDragDropHandler(treeList_NodeDragDropped);
            treeSites.KeyDown += new KeyEventHandler(treeList_KeyDown);

            treeSites.UseCustomCellDrawing = true;
        }

        /// <summary>
        /// The device name tree gets its own selection and drag-drop rules and allows copying by
        /// drag-drop.
        /// </summary>
        private void InitDeviceNameView()
        {
            treeNames.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            SystemTreePopupHandler popupHandler = new SystemTreePopupHandler(this, this.ConfigManager, TeldaliaViewType.DeviceNameView);
            treeNames.PopupHandler = popupHandler;
            treeNames.ClearAllowedDragDropTypes();
            treeNames.AddAllowedDragDropTypes(TeldaliaNodeTypeInfo.GetViewDragDropTypes(TeldaliaViewType.DeviceNameView));
            treeNames.AllowedSelectionTypes.Clear();
            treeNames.AllowedSelectionTypes.AddRange(TeldaliaNodeTypeInfo.GetViewSelectionTypes(TeldaliaViewType.DeviceNameView));
            treeNames.AllowCopyByDragDrop = true;
            treeNames.NodeDragDropped += new TreeNodeDragDropHandler(treeList_NodeDragDropped);
            treeNames.KeyDown += new KeyEventHandler(treeList_KeyDown);
            treeNames.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
            treeNames.UseCustomCellDrawing = true;

            // The Device change subscription exists only when this view is supported, because
            // InitTreeControls calls this method conditionally.
            DataModel.GetDataChangeByEntity<Device>().DataChanged +=
                new EntityListChangeHandler(PageDeviceGroup_DeviceDataChanged);
        }

        /// <summary>
        /// The parent-device filter tree clears its drag-drop rules and allows only IP device node
        /// types to be selected. Its SelectionChanged handler is detached first and attached again
        /// afterwards.
        /// </summary>
        private void InitFilterTreeListView()
        {
            treeParentDevices.SelectionChanged -= new System.EventHandler(treeParentDevices_SelectionChanged);
            treeParentDevices.ClearAllowedDragDropTypes();
            treeParentDevices.AllowedSelectionTypes.Clear();
            treeParentDevices.AllowedSelectionTypes.AddRange(TeldaliaNodeTypeInfo.GetIPDeviceNodes());
            treeParentDevices.SelectionChanged += new System.EventHandler(treeParentDevices_SelectionChanged);

            treeParentDevices.UseCustomCellDrawing = true;
        }

        private void InitOfflineTreeView()
        {
            // no root
            treeOfflineDevices.OptionsView.ShowRoot = false;

            // The offline device tree gets no popup handler, drag-drop rules or event handlers
            // here.
            treeOfflineDevices.UseCustomCellDrawing = true;
        }

        /// <summary>
        /// RefreshTreeList runs last, after every tree has its rules and handlers. The tree display
        /// option page replaces the controller's existing option pages only when device codes are
        /// supported and the tree option setting is on; otherwise those pages are left unchanged.
        /// </summary>
        private void InitTreeControls()
        {
            if (ConfigManager.Capabilty.IsSupportDeviceCode && PresentationModel.DataModel.SystemSettings.General_UseTreeOption)
            {
                treeListControllerEx1.ClearOptionPages();
                treeListControllerEx1.AddOptionPage(
                    new TreeDisplayOption(PresentationModel.DataModel));
            }

            InitDeviceView();
            InitControlServerView();
            InitInteropServerView();
            InitCustomGroupView();
            InitSiteView();
            // The device name view is initialized only when the presentation model supports it.
            if (this.PresentationModel.IsSupportViewType(TeldaliaViewType.DeviceNameView))
            {
                InitDeviceNameView();
            }
            InitFilterTreeListView();
            InitOfflineTreeView();

            RefreshTreeList();
        }
        #endregion
    }
}
