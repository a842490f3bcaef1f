/*
 * Handles the user events of the device status page and routes most of them to the presentation
 * model pmodDeviceStatus. Docked panels get their page control when added and lose it when
 * removed, with e.Page carrying the control between the two handlers. The device tree handlers
 * manage the multi-selection label, arrow-key expand and collapse, and which context menu items
 * show. They also draw cells and state images, and menu commands act on the focused Server or
 * Device or on GetSelectedDevices. The three failure trees share the OnFailureTree helpers, while
 * treeFailures handles its own button column, Ctrl shortcuts, aging icons and note editing. The
 * waitingForm field blocks a second server restart for as long as it is non-null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.PresentationModel.Generic;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// 장비 상태 모듈을 표시한다.
    /// </summary>
    public partial class DeviceStatusModule : TeldaliaPageBase, IClientModuleEx, IFullScreenable
    {
    #region Events...
        /// <summary>
        /// The unboxing cast needs the panel Tag to hold a boxed ClientDockPanelType. Each known
        /// type sets the caption and tab text from resources and picks an image index. It then
        /// allows docking only on the sides: top, bottom and floating are turned off.
        /// </summary>
        private void dockToolManager1_DockPanelAdded(object sender, DockToolEventArgs e)
        {
            ClientDockPanelType panelType = (ClientDockPanelType)e.Panel.Tag;

            Control desktopControl = null;

            switch (panelType)
            {
                case ClientDockPanelType.LiveEvent:                // 실시간 이벤트
                    e.Panel.Text = Properties.Resources.LiveEvent;
                    e.Panel.TabText = Properties.Resources.LiveEvent;
                    e.Panel.ImageIndex = 2;                       // 알람 모니터링 Tap의  Image Index
                    e.Panel.Options.AllowDockBottom = false;
                    e.Panel.Options.AllowDockTop = false;
                    e.Panel.Options.AllowFloating = false;

                    // The app presentation model is cast with 'as', so the live event page
                    // receives null if that model is not a PmodSystemEventMonitor.
                    desktopControl = new Pages.PageLiveEvent(pmodDeviceStatus.AppPresentationModel as PmodSystemEventMonitor);
                    break;

                case ClientDockPanelType.DetailInfo:  // 세부정보
                    e.Panel.Text = Properties.Resources.DetailInformation;
                    e.Panel.TabText = Properties.Resources.DetailInformation;
                    e.Panel.ImageIndex = 1;
                    e.Panel.Options.AllowDockBottom = false;
                    e.Panel.Options.AllowDockTop = false;
                    e.Panel.Options.AllowFloating = false;

                    // The detail page starts with the focused record. It is null when nothing is
                    // focused or when the record is not a TeldaliaBase.
                    desktopControl = new Pages.PageDeviceDetailInfo { SelectedEntity = treeDevice.FocusedDataRecord as TeldaliaBase };
                    break;

                case ClientDockPanelType.LiveVideo:              //실시간 비디오
                    e.Panel.Text = Properties.Resources.LiveVideo;
                    e.Panel.TabText = Properties.Resources.LiveVideo;
                    e.Panel.ImageIndex = 4;
                    e.Panel.Options.AllowDockBottom = false;
                    e.Panel.Options.AllowDockTop = false;
                    e.Panel.Options.AllowFloating = false;

                    desktopControl = new Pages.PageLiveVideo(pmodDeviceStatus.AppPresentationModel as PmodSystemEventMonitor);
                    break;
            }

            // A panel type with no case leaves desktopControl null, so nothing is attached and
            // e.Page stays unset. Setting e.Page lets DockPanelRemoved find this control later and
            // dispose it.
            if (desktopControl != null)
            {
                e.Page = desktopControl;
                e.Panel.Controls.Add(desktopControl);
                desktopControl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Returns at once for panels that never got any child control, such as a panel whose type
        /// had no case in DockPanelAdded.
        /// </summary>
        private void dockToolManager1_DockPanelRemoved(object sender, DockToolEventArgs e)
        {
            if (e.Panel.Controls.Count <= 0)
            {
                return;
            }

            ClientDockPanelType type = (ClientDockPanelType)e.Panel.Tag;
            Control desktopControl = e.Page;

            switch (type)
            {
                // Only the detail info panel has extra teardown: closing it stops the health
                // checker in the presentation model. Every other type is only disposed.
                case ClientDockPanelType.DetailInfo:  // 세부정보
                    this.pmodDeviceStatus.StopHealthChecker();
                    break;
            }

            if (desktopControl != null)
            {
                desktopControl.Dispose();
            }
        }

        /// <summary>
        /// The label shows only when more than one node is selected. With 3 nodes selected it reads
        /// "(&lt;SelectedItems text&gt; : 3)". When the count drops to 1 the label is hidden and
        /// its old text is left as it was.
        /// </summary>
        private void treeDevice_SelectionChanged(object sender, EventArgs e)
        {
            lblSelectedItems.Visible = treeDevice.Selection.Count > 1;

            if (treeDevice.Selection.Count > 1)
            {
                lblSelectedItems.Text = String.Format("({0} : {1})",
                    Properties.Resources.SelectedItems,
                    treeDevice.Selection.Count);
            }
        }

        /// <summary>
        /// Any double-clicked node runs OpenLogSearch, and the node argument is not passed on to
        /// it.
        /// </summary>
        private void treeDevice_NodeDoubleClicked(object sender, NodeEventArgs e)
        {
            OpenLogSearch();
        }

        /// <summary>
        /// Recomputes the visibility of the menu items every time before the menu opens. Because
        /// &amp;&amp; binds tighter than ||, canExpand holds in DeviceGroup view, or in Device view
        /// when the server list toggle is down.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            this.miServerList.Visibility = this.ConvertVisibility(this.curView == DeviceStatusViewType.Device);

            // 확장 버튼들
            bool canExpand = this.curView == DeviceStatusViewType.DeviceGroup || this.curView == DeviceStatusViewType.Device && this.miServerList.Down;
            
            this.miExpandAll.Visibility = this.ConvertVisibility(canExpand);
            this.miCollapseAll.Visibility = this.ConvertVisibility(canExpand);

            // 컨텍스트 메뉴 준비           
            TreeListHitInfo info = this.treeDevice.CalcHitInfo(this.treeDevice.PointToClient(Control.MousePosition));
           
            // The server items need a node under the cursor, an administrator user, and a node
            // record that is a Server.
            bool isServerNode = info != null && info.Node != null && this.pmodDeviceStatus.CurrentUser.IsAdministrator &&
                this.treeDevice.GetDataRecordByNode(info.Node) is Server;

            // Restart stays hidden while a waiting form exists, which matches the guard in
            // miRestartServer_ItemClick.
            this.miRestartServer.Visibility = ConvertVisibility(isServerNode && this.waitingForm == null);
            this.miRemoteConnection.Visibility = ConvertVisibility(isServerNode);

            if(isServerNode)
            {
                this.miExecuteVNCViewer.Visibility = ConvertVisibility(pmodDeviceStatus.HaveVncViewer());
            }

            // 팝업 메뉴 구성
            Device current = this.treeDevice.FocusedDataRecord as Device;
            
            // isInfoNode needs both a node under the cursor and a focused record that is a Device.
            // Because && short-circuits, current is never dereferenced below when it is null.
            bool isInfoNode = info != null && info.Node != null && current != null;

            this.miChangeStatus.Visibility = ConvertVisibility(isInfoNode && this.pmodDeviceStatus.UseHealthCheck);


            // Reconnect needs the reconnect permission. It also needs either a camera with a
            // storage server id above 0, or an IP device with an interop server id above 0.
            this.miReconnect.Visibility = ConvertVisibility(isInfoNode && this.pmodDeviceStatus.DataModel.PermissionManager.IsAllowed(this.pmodDeviceStatus.CurrentUser, PermissionsEnum.System_ReconnectNetworkDevice) &&
                                            ((current.IsCamera && current.StorageServerID > 0) || (current.IsIPDevice && current.InteropServerID > 0)));

            // Restart needs the restart permission and only applies to cameras with a storage
            // server id above 0.
            this.miRestart.Visibility = ConvertVisibility(isInfoNode && this.pmodDeviceStatus.DataModel.PermissionManager.IsAllowed(this.pmodDeviceStatus.CurrentUser, PermissionsEnum.System_RestartNetworkDevice) &&
                                            current.IsCamera && current.StorageServerID > 0);

            this.miWebSite.Visibility = ConvertVisibility(isInfoNode);

            this.miCheckPing.Visibility = ConvertVisibility(isInfoNode);
        }


        private void treeDevice_VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
        {
           
        }

        /// <summary>
        /// Dispatches drawing by the record type of the node. Device is tested first, and records
        /// of any other type keep the default drawing.
        /// </summary>
        private void treeDevice_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Node == null || e.Column == null)
            {
                return;
            }

            object entity = this.treeDevice.GetDataRecordByNode(e.Node);

            if (entity == null)
            {
                return;
            }

            if (entity is Device)
            {
                OnCustomDrawDeviceNode(entity as Device, e);
            }
            else if(entity is Server)
            {
                OnCustomDrawServerNode(entity as Server, e);
            }
        }

        /// <summary>
        /// The connection, recording and other failure trees share the OnFailureTree helpers for
        /// double-click, child nodes and cell drawing, and each handler only forwards sender and
        /// args.
        /// </summary>
        void treeConnectionFailures_NodeDoubleClicked(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            OnFailureTreeNodeDoubleClicked(sender, e);
        }

        void treeRecordingFailures_NodeDoubleClicked(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            OnFailureTreeNodeDoubleClicked(sender, e);
        }

        private void treeEtcFailures_NodeDoubleClicked(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            OnFailureTreeNodeDoubleClicked(sender, e);
        }

        /// <summary>
        /// Focus changes raised while the page is being disposed are ignored, so the update helper
        /// does not run on controls being torn down.
        /// </summary>
        void treeRecordingFailures_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }

            OnRecordingFailureFocusedNodeChanged();
        }

        void treeEtcFailures_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }

            OnEtcFailureFocusedNodeChanged();
        }

        void treeRecordingFailures_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Left collapses and Right expands the focused node only when it has children. For leaf
        /// nodes and other keys Handled stays false, so the tree's default key handling runs.
        /// </summary>
        private void treeDevice_KeyDown(object sender, KeyEventArgs e)
        {
            if(this.treeDevice.FocusedNode == null)
            {
                return;
            }

            switch(e.KeyCode)
            {
                case Keys.Left:

                    if (this.treeDevice.FocusedNode.HasChildren)
                    {
                        this.treeDevice.FocusedNode.Expanded = false;
                        e.Handled = true;
                    }

                    return;

                case Keys.Right:

                    if (this.treeDevice.FocusedNode.HasChildren)
                    {
                        this.treeDevice.FocusedNode.Expanded = true;
                        e.Handled = true;
                    }

                    return;
            }
         }


        void treeConnectionFailures_VirtualTreeGetChildNodes(object sender, DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo e)
        {
            OnFailureTreeVirtualTreeGetChildNodes(sender, e);
        }

        void treeRecordingFailures_VirtualTreeGetChildNodes(object sender, DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo e)
        {
            OnFailureTreeVirtualTreeGetChildNodes(sender, e);
        }

        void treeEtcFailures_VirtualTreeGetChildNodes(object sender, DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo e)
        {
            OnFailureTreeVirtualTreeGetChildNodes(sender, e);
        }

        private void treeDevice_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// For Device records, the connection-state image is cleared when health checking is off.
        /// Otherwise the image the tree already chose is kept, and non-device records are left
        /// alone.
        /// </summary>
        private void treeDevice_QueryNodeConnectionStateImage(object sender, QueryNodeImageEventArgs e)
        {
            if (this.treeDevice.GetDataRecordByNode(e.Node) is Device == false)
            {
                return;
            }

            if (this.pmodDeviceStatus.UseHealthCheck == false)
            {
                e.Image = null;
            }
        }
        
        /// <summary>
        /// The Plus button expands every node and the Minus button collapses every node. Other
        /// button kinds are ignored.
        /// </summary>
        private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    this.treeDevice.ExpandAll();
                    break;

                case ButtonPredefines.Minus:
                    this.treeDevice.CollapseAll();
                    break;
            }
        }

        private void miCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyDataToClipBoard();
        }

        /// <summary>
        /// Stores the toggle state of the server-list item in the presentation model's
        /// History_ListWithServerShowed.
        /// </summary>
        private void miServerList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.pmodDeviceStatus.History_ListWithServerShowed = this.miServerList.Down;
        }

        /// <summary>
        /// Returns while a waiting form is non-null, so a second restart cannot start while one is
        /// pending. The target is the focused record, and nothing happens if it is not a Server.
        /// </summary>
        private void miRestartServer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(this.waitingForm != null)
            {
                return;
            }

            Server entity = this.treeDevice.FocusedDataRecord as Server;

            if (entity == null)
            {
                return;
            }

            this.pmodDeviceStatus.RestartProcess(entity);

            // The progress form is created after RestartProcess is called, and keeping it in
            // waitingForm also hides the restart menu item.
            this.waitingForm = WaitingFormCreater.Create(WaitingFormStyle.Progress, Properties.Resources.RestartServer, Properties.Resources.MsgRestartingServer);
        }

        private void miExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.treeDevice.ExpandAll();
        }

        private void miCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.treeDevice.CollapseAll();
        }

        //// 원격 제어 - 원격 데스크톱
        private void miRemoteDesktop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Server current = this.treeDevice.FocusedDataRecord as Server;

            if (current == null)
            {
                return;
            }

            // Opens a new modeless remote desktop form for each click, loaded with the focused
            // server and centered on the screen.
            FormRemoteDesktopControl form = new FormRemoteDesktopControl();
            form.LoadData(current);

            form.StartPosition = FormStartPosition.CenterScreen;
            form.Show();
        }

        //// 원격 제어 - VNC
        private void miExecuteVNCViewer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sends the focused server to the presentation model's VNC viewer launcher. The menu
            // item is offered only when HaveVncViewer returns true.
            Server current = this.treeDevice.FocusedDataRecord as Server;

            if (current == null)
            {
                return;
            }

            this.pmodDeviceStatus.ExecuteVNCViewer(current);
        }

        private void miVNC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Server current = this.treeDevice.FocusedDataRecord as Server;

            if (current == null)
            {
                return;
            }

            // Unlike the remote desktop form, this form receives only the server's IP rather than
            // the whole entity.
            FormRemoteVNCControl form = new FormRemoteVNCControl();
            form.LoadData(current.IP);

            form.Show();
        }

        /// <summary>
        /// Restart and reconnect act on every device returned by GetSelectedDevices, not only the
        /// focused one.
        /// </summary>
        private void miRestart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.pmodDeviceStatus.RequestRestartDPL(GetSelectedDevices());
        }

        private void miReconnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.pmodDeviceStatus.RequestReconnectDevice(GetSelectedDevices());
        }

        /// <summary>
        /// The configuration site and ping commands act only on the focused record, and do nothing
        /// unless it is a Device.
        /// </summary>
        private void miWebSite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Device current = this.treeDevice.FocusedDataRecord as Device;

            if (current == null)
            {
                return;
            }

            this.pmodDeviceStatus.ShowConfigurationSite(current);
        }

        private void miCheckPing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Device current = this.treeDevice.FocusedDataRecord as Device;

            if (current == null)
            {
                return;
            }

            this.pmodDeviceStatus.ExecutePing(current);
        }

        /// <summary>
        /// Each status item passes a fixed DeviceStatusType to ChangeDeviceStatus: None, Installing
        /// or Recovering.
        /// </summary>
        private void miStatusNone_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeDeviceStatus(DeviceStatusType.None);
        }

        private void miStatusInstalling_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeDeviceStatus(DeviceStatusType.Installing);
        }

        private void miStatusRecovering_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeDeviceStatus(DeviceStatusType.Recovering);
        }

        private void miUpdateStatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Asks the presentation model to refresh its health data on demand.
            this.pmodDeviceStatus.UpdateHealthData();
        }

        void treeConnectionFailures_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }

            OnConnectionFailureFocusedNodeChanged();
        }

        void treeConnectionFailures_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            OnFailureTreeCustomDrawNodeCell(sender, e);
        }

        void treeRecordingFailures_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            OnFailureTreeCustomDrawNodeCell(sender, e);
        }

        private void treeEtcFailures_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            OnFailureTreeCustomDrawNodeCell(sender, e);
        }

        //// 장애 목록 - 검색 - 초기화
        private void pageFindFilter1_QueryPopupDropDown(object sender, CancelEventArgs e)
        {
            if(this.pageFindFilter1.FindFilterColumn == null)
            {
                e.Cancel = true;
                return;
            }

            switch(this.pageFindFilter1.FindFilterColumn.FieldName)
            {
                case "DeviceStatus":
                case "FailureText":
                    break;
                default:
                    e.Cancel = true;
                    break;
            }
        }

        /// 장애 목록 - 검색 - 목록 배치
        private void pageFindFilter1_QueryDropDownItems(object sender, DropDownItemsEventArgs e)
        {
            // The field names here must match those allowed in QueryPopupDropDown. Each item pairs
            // an image from StatusImages, a resource caption and the enum name as its value, for
            // example DeviceStatusType.Installing gives "Installing". An unmatched field produces
            // an empty list.
            List<TreeListItem> items = new List<TreeListItem>();

            switch (e.SelectedColumn.FieldName)
            {
                case "DeviceStatus":
                    e.ShowItemImage = true;
                    items.Add(new TreeListItem(this.StatusImages.Images[7], Properties.Resources.DeviceStatusNone, DeviceStatusType.None.ToString()));
                    items.Add(new TreeListItem(this.StatusImages.Images[4], Properties.Resources.DeviceStatusInstalling, DeviceStatusType.Installing.ToString()));
                    items.Add(new TreeListItem(this.StatusImages.Images[5], Properties.Resources.DeviceStatusRecovering, DeviceStatusType.Recovering.ToString()));
                    break;

                case "FailureText":
                    e.ShowItemImage = true;
                    items.Add(new TreeListItem(this.StatusImages.Images[1], Properties.Resources.ConnectionFailure, FailureType.Connection.ToString()));
                    items.Add(new TreeListItem(this.StatusImages.Images[9], Properties.Resources.RecordingFailure, FailureType.Recording.ToString()));
                    items.Add(new TreeListItem(this.StatusImages.Images[13], Properties.Resources.VideoLoss, FailureType.VideoLoss.ToString()));
                    items.Add(new TreeListItem(this.StatusImages.Images[11], Properties.Resources.DiskTemperatureWarning, FailureType.DiskTemperature.ToString()));
                    items.Add(new TreeListItem(this.StatusImages.Images[3], Properties.Resources.DiskError, FailureType.DiskOther.ToString()));
                    break;
            }

            e.Items = items;
        }

        private void treeDevice_QueryNodeSelectImage(object sender, QueryNodeImageEventArgs e)
        {
            Device current = this.treeDevice.GetDataRecordByNode(e.Node) as Device;

            if (current == null)
            {
                return;
            }

            // The state image is taken from the network device that owns the node. Only devices
            // with an interop server and no storage server get it. For example, InteropServerID 5
            // with StorageServerID 0 gets the state image, while StorageServerID 3 keeps the
            // default.
            Device networkDevice = current.GetNetworkDevice();
            
            if(networkDevice.InteropServerID <= 0 || networkDevice.StorageServerID > 0)
            {
                return;
            }

            e.Image = this.treeDevice.GetNodeStateImage(current, this.pmodDeviceStatus.GetDeviceStatus(current));
        }

        /// <summary>
        /// Draws the Buttons column as an outlined button. The caption is Close when CheckStatus is
        /// set and Confirm otherwise, and the &amp;X and &amp;A marks match the Ctrl+X and Ctrl+A
        /// keys in treeFailures_KeyDown.
        /// </summary>
        private void treeFailures_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            TreeNodeExtendedData data =  e.Node.Tag as TreeNodeExtendedData;

            if(data.CustomData == null)
            {
                return;
            }

            Failure entity = data.CustomData as Failure;

            switch(e.Column.FieldName)
            {
                case "Buttons":

                    e.CellText = entity.CheckStatus != null ? Properties.Resources.Close + " (&X)" : Properties.Resources.Confirm + " (&A)";

                    Rectangle rectangle = e.Bounds;
                    // Shrinking the rectangle by 1 pixel on each side keeps the outline inside the
                    // cell bounds. Setting Handled afterwards stops the default text from being
                    // drawn over it.
                    rectangle.Inflate(-1, -1);

                    e.Graphics.DrawRectangle(
                        e.Appearance.GetForePen(e.Cache),
                        rectangle);

                    e.Graphics.DrawString(e.CellText,
                                          e.Appearance.Font,
                                          e.Appearance.GetForeBrush(e.Cache),
                                          rectangle,
                                          e.Appearance.TextOptions.GetStringFormat());

                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Only a left click on a Buttons cell of a node does anything. If that node is part of the
        /// selection, GetSelectedFailures turns the action into a batch. Otherwise only the clicked
        /// failure's status changes.
        /// </summary>
        private void treeFailures_MouseClick(object sender, MouseEventArgs e)
        {
            switch(e.Button)
            {
                case MouseButtons.Left:
                    TreeListHitInfo info = this.treeFailures.CalcHitInfo(e.Location);

                    if (info.Node == null)
                    {
                        return;
                    }

                    if (info.Column == null)
                    {
                        return;
                    }

                    switch(info.Column.FieldName)
                    {
                        case "Buttons":
                            TreeNodeExtendedData data = info.Node.Tag as TreeNodeExtendedData;

                            if (data.CustomData == null)
                            {
                                return;
                            }

                            Failure entity = data.CustomData as Failure;

                            if (info.Node.Selected == true)
                            {
                                this.ChangeFailureStatus(this.GetSelectedFailures(entity));
                            }
                            else
                            {
                                this.ChangeFailureStatus(entity);
                            }
                            break;
                    }
                    break;
            }
        }

        private void treeFailures_NodeDoubleClicked(object sender, NodeEventArgs e)
        {
            // Moves the device tree focus to the node whose data is the failure's related entity.
            Failure failure = this.treeFailures.GetDataRecordByNode(e.Node) as Failure;
            this.treeDevice.FocusedNode = this.treeDevice.FindNodeByData(failure.RelatedEntity);
        }

        private void layoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            // The splitter shows only while the failures group is both visible and expanded, and
            // is hidden otherwise.
            this.splitterItem1.Visibility = this.layoutFailuresGroup.Visible && this.layoutFailuresGroup.Expanded ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Sets an aging icon on failure nodes, skipping calls made while disposing or before the
        /// window handle exists.
        /// </summary>
        private void treeFailures_QueryNodeSelectImage(object sender, QueryNodeImageEventArgs e)
        {
            if (this.Disposing || this.IsHandleCreated == false)
            {
                return;
            }

            if (e.Node == null || this.lstWarningLevelImages.Count <= 0)
            {
                return;
            }

            TreeNodeExtendedData data = e.Node.Tag as TreeNodeExtendedData;

            if (data == null)
            {
                return;
            }

            Failure failure = data.CustomData as Failure;

            if (failure == null)
            {
                return;
            }

            // Age is UtcNow minus DateTimeAdded. The checks run in order so a later one overrides
            // an earlier one. For example, a 10-day-old failure passes the 1-day and 7-day checks
            // and gets image [1]. A failure a day old or younger keeps its default image.
            TimeSpan age = DateTime.UtcNow - failure.DateTimeAdded;

            if (age > TimeSpan.FromDays(1))
            {
                e.Image = lstWarningLevelImages[0];
            }

            if (age > TimeSpan.FromDays(7))
            {
                e.Image = lstWarningLevelImages[1];
            }

            if (age > TimeSpan.FromDays(14))
            {
                e.Image = lstWarningLevelImages[2];
            }
        }

        /// <summary>
        /// Ctrl+X closes the focused failure only when it already has a last check, and Ctrl+A
        /// confirms it only when it has none. If the focused node is selected, the whole selection
        /// is changed through GetSelectedFailures. Handled is set only when an action runs.
        /// </summary>
        private void treeFailures_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.X:
                    if (e.Control == false)
                    {
                        return;
                    }

                    if (this.treeFailures.FocusedDataRecord == null)
                    {
                        return;
                    }

                    Failure closingFailure = this.treeFailures.FocusedDataRecord as Failure;

                    if (closingFailure.GetLastFailureCheck() == null)
                    {
                        return;
                    }

                    if(this.treeFailures.FocusedNode.Selected == true)
                    {
                        this.ChangeFailureStatus(this.GetSelectedFailures(closingFailure));
                    }
                    else
                    {
                        this.ChangeFailureStatus(closingFailure);
                    }

                    e.Handled = true;
                    break;
                case Keys.A:
                    if (e.Control == false)
                    {
                        return;
                    }

                    if (this.treeFailures.FocusedDataRecord == null)
                    {
                        return;
                    }

                    Failure confirmingFailure = this.treeFailures.FocusedDataRecord as Failure;

                    if (confirmingFailure.GetLastFailureCheck() != null)
                    {
                        return;
                    }

                    if (this.treeFailures.FocusedNode.Selected == true)
                    {
                        this.ChangeFailureStatus(this.GetSelectedFailures(confirmingFailure));
                    }
                    else
                    {
                        this.ChangeFailureStatus(confirmingFailure);
                    }

                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// The LastNotes editor opens only for failures that already have a last check. Other
        /// columns are never cancelled here.
        /// </summary>
        private void treeFailures_ShowingEditor(object sender, CancelEventArgs e)
        {
            if(this.treeFailures.FocusedNode == null)
            {
                return;
            }

            switch(this.treeFailures.FocusedColumn.FieldName)
            {
                case "LastNotes":

                    Failure failure = this.treeFailures.FocusedDataRecord as Failure;
                    e.Cancel = failure.GetLastFailureCheck() == null;

                    break;
            }
        }
        #endregion
    }
}
