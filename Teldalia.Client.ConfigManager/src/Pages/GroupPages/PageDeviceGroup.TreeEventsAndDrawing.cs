/*
 * Wires the device group page's tree lists to the rest of the client and custom-paints their
 * status columns. Data-change and device-added notifications are moved onto the UI thread before
 * they touch the tree. Keyboard shortcuts, drag-drop results and toolbar clicks become
 * CommandModel commands or PresentationModel calls, and ActiveTreeList, wizard1.PageIndex and
 * curViewType decide which one applies. Columns whose Tag contains "Virtual" get centered icons
 * from imageCollectionStatus in both the header and the cells. The mouse-move handler shows
 * matching hints, and GetRecordingScheduleState is shared by cell drawing and hints so both
 * classify a camera the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

using Teldalia.Client.ConfigManager.Properties;

using DevExpress.XtraTreeList;
using Teldalia.Common.IPFinder;
using Teldalia.Client.Shared.Forms;


namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    public partial class PageDeviceGroup : ConfigGroupPageBase, IConfigGroupPage
    {
        #region Event Handling

        /// <summary>
        /// Refreshes the tree when the device list changes, but only while the device-name view is
        /// shown; other views ignore the notification.
        /// </summary>
        private void PageDeviceGroup_DeviceDataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            // The event can be raised off the UI thread. BeginInvoke re-posts this same handler
            // with its arguments and returns at once, so the raising thread is not blocked.
            if (InvokeRequired)
            {
                BeginInvoke(new EntityListChangeHandler(PageDeviceGroup_DeviceDataChanged), new object[] { sender, entityType, e });
                return;
            }

            if (curViewType != TeldaliaViewType.DeviceNameView)
            {
                return;
            }

            // Times the refresh. The finally block disposes the checker even if RefreshTreeList
            // throws, and Check runs only on success.
            PerformanceChecker pc = new PerformanceChecker("ViewListChanged");

            try
            {
                RefreshTreeList();

                pc.Check();
            }
            finally
            {
                if ((pc != null))
                {
                    ((IDisposable)(pc)).Dispose();
                }
            }
        }

        /// <summary>
        /// Selects the newly added devices in the tree after the presentation model reports them.
        /// </summary>
        private void PresentationModel_DevicesAdded(object sender, PmodDeviceGroup.DevicesAddedEventArgs e)
        {
            // Unlike the data-change handler, this uses the synchronous Invoke, so the raising
            // thread waits until the nodes have been selected.
            if (InvokeRequired)
            {
                Invoke(new EventHandler<PmodDeviceGroup.DevicesAddedEventArgs>(PresentationModel_DevicesAdded), new object[] { sender, e });
                return;
            }

            // SelectAddedNodes takes tree nodes, so each Device is added to a list typed as
            // ITeldaliaTreeNode.
            List<ITeldaliaTreeNode> trees = new List<ITeldaliaTreeNode>();

            foreach (Device device in e.Devices)
            {
                trees.Add(device);
            }

            SelectAddedNodes(trees);
        }

        /// <summary>
        /// Maps keys pressed in the tree to actions. Delete shares DeleteSelectedNode with the
        /// toolbar button, and Right and Left expand or collapse the focused node.
        /// </summary>
        private void treeList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    DeleteSelectedNode();
                    break;

                case Keys.Right:
                    // These keys do nothing when no node has focus.
                    if (ActiveTreeList.FocusedNode != null) { ActiveTreeList.FocusedNode.Expanded = true; }
                    break;

                case Keys.Left:
                    if (ActiveTreeList.FocusedNode != null) { ActiveTreeList.FocusedNode.Expanded = false; }
                    break;

                // Ctrl+C puts the selected devices on the clipboard as a List<Device>. Ctrl+V
                // reads that same type back, so clipboard data of any other type is ignored.
                case Keys.C:
                    if (e.Control)
                    {
                        List<Device> devices = GetSelectedItems<Device>(ActiveTreeList);
                        Clipboard.SetDataObject(devices);
                    }
                    break;

                case Keys.V:
                    if (e.Control)
                    {
                        // Ctrl+V does nothing unless a focused record implements
                        // ITeldaliaTreeNode.
                        ITeldaliaTreeNode curNode = ActiveTreeList.FocusedDataRecord as ITeldaliaTreeNode;

                        List<Device> devices = Clipboard.GetDataObject().GetData(typeof(List<Device>)) as List<Device>;

                        if (devices == null || curNode == null)
                        {
                            return;
                        }

                        // Drops pasted devices that no longer exist in DataModel, for example ones
                        // deleted since the copy. The loop runs backwards so RemoveAt does not
                        // shift items that are still to be checked.
                        for (int i = devices.Count - 1; i >= 0; i--)
                        {
                            if ((DataModel.Devices.FindByID(devices[i].ID) == null))
                            {
                                devices.RemoveAt(i);
                            }
                        }

                        // The paste target decides the destination server. A storage or interop
                        // server node receives the devices directly. A device node forwards them
                        // to its own storage server, and nothing happens if it has none. Any other
                        // node type ignores the paste.
                        switch (curNode.GetNodeType())
                        {
                            case TeldaliaNodeType.StorageServer:
                            case TeldaliaNodeType.InteropServer:
                                PresentationModel.CopyDeviceToServer(devices, curNode as Server);
                                break;

                            case TeldaliaNodeType.DVR:
                            case TeldaliaNodeType.IPCamera:
                            case TeldaliaNodeType.VideoServer:
                            case TeldaliaNodeType.Decoder:
                            case TeldaliaNodeType.Relay:
                            case TeldaliaNodeType.AudioIn:
                            case TeldaliaNodeType.AudioOut:
                                Device device = curNode as Device;
                                if ((device.StorageServer != null))
                                {
                                    PresentationModel.CopyDeviceToServer(devices, device.StorageServer.Server);
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Switches the tree view and tries to keep the same record focused across the switch.
        /// </summary>
        private void cboViewType_EditValueChanged(object sender, EventArgs e)
        {
            if (ControlDisposing) { return; }

            // The focused record is captured before ChangeViewType, because after the view changes
            // the old node may not exist; the record is found again by its data.
            object curNode = ActiveTreeList.FocusedDataRecord;
            ChangeViewType((TeldaliaViewType)(cboViewType.EditValue));

            if ((curNode != null))
            {
                ActiveTreeList.FocusNodeByData(curNode);
            }

            // A negative FocusedNodeID means no node could be re-focused, for example when the
            // record is not in the new view, so focus falls back to the first node.
            if (ActiveTreeList.FocusedNodeID < 0)
            {
                ActiveTreeList.FocusFirstNode();
            }
        }

        /// <summary>
        /// Turns a completed drag-drop into a command. The choice depends on the drag effect, the
        /// target node type, the runtime type of the source and, for some drops, the current wizard
        /// page.
        /// </summary>
        private void treeList_NodeDragDropped(ITeldaliaTreeNode source, ITeldaliaTreeNode target, DragDropEffects effects)
        {
            if (source == null) { return; }

            switch (effects)
            {
                case DragDropEffects.Move:
                    // A null target means the drop landed on empty space. The type checks use
                    // exact GetType equality, so subclasses of Device or NetworkDeviceInformation
                    // do not match.
                    if (target == null)
                    {
                        if (source.GetType() == typeof(Device))
                        {
                            switch (((TabTreePages)wizard1.PageIndex))
                            {
                                case TabTreePages.PageSystem:
                                    // The warning text is chosen from the number of devices
                                    // selected in the active tree, not from the dragged source.
                                    // One or none shows the singular message, and two or more show
                                    // the plural one.
                                    List<Device> devices = GetSelectedItems<Device>(ActiveTreeList);
                                    CustomDialogResult res;

                                    if (devices.Count <= 1)
                                    {
                                        res = CustomMessageBox.Show(Resources.DragandDropWarnningStorageToEmpty, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (res != CustomDialogResult.Yes) { return; }
                                    }
                                    else
                                    {
                                        res = CustomMessageBox.Show(Resources.DragandDropWarnningStorageToEmpty2, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (res != CustomDialogResult.Yes) { return; }
                                    }

                                    // Runs only after the user answers Yes. The null target is
                                    // passed on to the command.
                                    CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToServer, new MoveEntityCommandArgs(source, target));
                                    break;

                                case TabTreePages.PageInteropServer:
                                    CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToInteropServer, new MoveEntityCommandArgs(source, target));
                                    break;
                            }
                        }
                        else if (source.GetType() == typeof(NetworkDeviceInformation))
                        {
                            // A discovered network device dropped on empty space is added as a new
                            // Device. The parent is target cast to ITeldaliaBase, which is null on
                            // this path.
                            CommandModel.ExecuteCommand(this, CommandEnum.AddDiscoverDevices, new AddEntityCommandArgs(typeof(Device), source.GetNodeType(), target as ITeldaliaBase, source));
                        }

                        break;
                    }

                    // From here on target is non-null, because the null case always breaks or
                    // returns above.
                    switch (target.GetNodeType())
                    {
                        case TeldaliaNodeType.Site:
                            CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToSite, new MoveEntityCommandArgs(source, target));
                            break;

                        case TeldaliaNodeType.SiteGroup:    // Move storage to recording group
                            // The command depends on what is being dropped on the site group. A
                            // site or a top-level site group is regrouped. Anything else goes
                            // through the same device-to-site move used for a Site target.
                            switch (source.GetNodeType())
                            {
                                case TeldaliaNodeType.Site:
                                    CommandModel.ExecuteCommand(this, CommandEnum.MoveSiteToSiteGroup, new MoveEntityCommandArgs(source, target));
                                    break;

                                case TeldaliaNodeType.TopSiteGroup:
                                    CommandModel.ExecuteCommand(this, CommandEnum.MoveSiteGroupToSiteGroup, new MoveEntityCommandArgs(source, target));
                                    break;

                                default:
                                    CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToSite, new MoveEntityCommandArgs(source, target));
                                    break;
                            }
                            
                            break;

                        case TeldaliaNodeType.TopSiteGroup:
                            // A site dropped on a top-level group is moved as a site. Every other
                            // source is treated as a site group.
                            if (source.GetNodeType() == TeldaliaNodeType.Site)
                            {
                                CommandModel.ExecuteCommand(this, CommandEnum.MoveSiteToSiteGroup, new MoveEntityCommandArgs(source, target));
                            }
                            else
                            {
                                CommandModel.ExecuteCommand(this, CommandEnum.MoveSiteGroupToSiteGroup, new MoveEntityCommandArgs(source, target));
                            }

                            break;

                        case TeldaliaNodeType.RecordingStorage:
                        case TeldaliaNodeType.CustomGroup:
                            // A RecordingStorage source is moved as a device into the group, and
                            // every other source is moved as a custom group.
                            if (source.GetNodeType() == TeldaliaNodeType.RecordingStorage)
                            {
                                CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToCustomGroup, new MoveEntityCommandArgs(source, target));
                            }
                            else
                            {
                                CommandModel.ExecuteCommand(this, CommandEnum.MoveCustomGroupToCustomGroup, new MoveEntityCommandArgs(source, target));
                            }

                            break;

                        case TeldaliaNodeType.StorageServer:   // move device to Nectar Server
                            if (source.GetType() == typeof(Device))
                            {
                                // Uses the same singular or plural confirmation as a drop on empty
                                // space, with the opposite messages, before moving the device to
                                // the storage server.
                                List<Device> devices = GetSelectedItems<Device>(ActiveTreeList);
                                CustomDialogResult res;

                                if (devices.Count <= 1)
                                {
                                    res = CustomMessageBox.Show(Resources.DragandDropWarnningEmptyToStorage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    if (res != CustomDialogResult.Yes) { return; }
                                }
                                else
                                {
                                    res = CustomMessageBox.Show(Resources.DragandDropWarnningEmptyToStorage2, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    if (res != CustomDialogResult.Yes) { return; }
                                }

                                CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToServer, new MoveEntityCommandArgs(source, target));
                            }
                            else if (source.GetType() == typeof(NetworkDeviceInformation))
                            {
                                CommandModel.ExecuteCommand(this, CommandEnum.AddDiscoverDevices, new AddEntityCommandArgs(typeof(Device), source.GetNodeType(), target as ITeldaliaBase, source));
                            }
                            break;

                        case TeldaliaNodeType.Unassigned:
                            // Dropping on the Unassigned node clears the assignment by passing a
                            // null target. The command depends on the current wizard page, and
                            // pages not listed do nothing.
                            switch (((TabTreePages)wizard1.PageIndex))
                            {
                                case TabTreePages.PageInteropServer:
                                    CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToInteropServer, new MoveEntityCommandArgs(source, null));
                                    break;

                                case TabTreePages.PageOrgAll:
                                    CommandModel.ExecuteCommand(this, CommandEnum.MoveCustomGroupToCustomGroup, new MoveEntityCommandArgs(source, null));
                                    break;

                                case TabTreePages.PageLocations:
                                    CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToSite, new MoveEntityCommandArgs(source, null));
                                    break;
                            }

                            break;

                        case TeldaliaNodeType.InteropServer:
                            // Only Device sources can be moved to an interop server, and other
                            // sources are ignored.
                            if (source.GetType() == typeof(Device))
                            {
                                CommandModel.ExecuteCommand(this, CommandEnum.MoveDeviceToInteropServer, new MoveEntityCommandArgs(source, target));
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                // A copy needs a real target and is only acted on when that target is a storage
                // server.
                case DragDropEffects.Copy:
                    if (target == null) { return; }

                    switch (target.GetNodeType())
                    {
                        case TeldaliaNodeType.StorageServer:
                            CommandModel.ExecuteCommand(this, CommandEnum.CopyDeviceToServer, new CopyEntityCommandArgs(source, target));
                            break;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Reports the newly focused node to OnTreeNodeSelected.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (ControlDisposing) { return; }

            // BeginInvoke defers the call until this event has finished. The lambda reads
            // ActiveTreeList.FocusedNode when it runs, not from e, so it gets whatever node has
            // focus at that moment.
            BeginInvoke(new MethodInvoker(() => OnTreeNodeSelected(ActiveTreeList.FocusedNode)));
        }

        private void barButtonAddItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the add-item menu for the focused node and its parent at the mouse position.
            // If no menu is shown, the toggle button is released here; otherwise
            // systemPopupHandler_PopupMenuClosed releases it.
            if (!systemPopupHandler.DisplayContextMenu(null, ActiveTreeList.FocusedTeldaliaTreeNode,
                ActiveTreeList.FocusedParentTeldaliaTreeNode, MousePosition, PopupMenuItemsType.AddItem))
            {
                barButtonAddItem.Down = false;
            }
        }

        private void barButtonDeleteItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteSelectedNode();
        }

        private void barButtonFindCameras_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExecuteIPFinder();
        }

        private void systemPopupHandler_PopupMenuOpened(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the Add toggle button pressed only while its popup is open.
        /// </summary>
        private void systemPopupHandler_PopupMenuClosed(object sender, EventArgs e)
        {
            barButtonAddItem.Down = false;
        }

        #region *** Tree List Virtual Column related ***

        /// <summary>
        /// Paints the headers of virtual columns. All other columns keep their default header
        /// drawing.
        /// </summary>
        private void treeList_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            if (ControlDisposing) { return; }

            if ((e.Column == null) || (e.Column.Tag == null) || !((string)e.Column.Tag).Contains("Virtual")) { return; }

            // The default header is drawn first so the background and borders stay, then the icon
            // is drawn over it. Handled = true stops a second default draw that would cover the
            // icon.
            e.Painter.DrawObject(e.ObjectArgs);
            
            Image img = null;

            // Request: Please keep "Prox" and "Rec" column headers but replaced text to icon images - when we have room to add more virtual column
            switch (e.Column.FieldName)
            {
                case "VirtualProximityCameras":
                    img = imageCollectionStatus.Images[0];
                    break;

                case "VirtualRecording":
                    img = imageCollectionStatus.Images[2];
                    break;
            }

            if ((img != null))
            {
                // Centers the icon in the header. With Left 100, Width 40 and an image width of
                // 16, x = 100 + (40 - 16) / 2 = 112. Virtual columns not listed in the switch get
                // only the default background.
                e.Graphics.DrawImage(img, e.Bounds.Left + (e.Bounds.Width - imageCollectionStatus.ImageSize.Width) / 2, 
                    e.Bounds.Top + (e.Bounds.Height - imageCollectionStatus.ImageSize.Height) / 2, imageCollectionStatus.ImageSize.Width, imageCollectionStatus.ImageSize.Height);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Draws status icons in virtual-column cells for camera and storage-server nodes. Any
        /// exception is caught and logged so one bad node does not break painting.
        /// </summary>
        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (ControlDisposing) { return; }

                if ((e.Column.Tag == null) || !((string)e.Column.Tag).Contains("Virtual") || (e.Node == null)) { return; }

                // The node is fetched through the TeldaliaTreeList that raised the event rather
                // than through ActiveTreeList.
                TeldaliaTreeList treeList = sender as TeldaliaTreeList;
                ITeldaliaTreeNode node = treeList.GetDataRecordByNode(e.Node) as ITeldaliaTreeNode;

                if ((node == null)) { return; }

                // Computes the same centering as in the header, applied to the cell bounds.
                int x = e.Bounds.Left + (e.Bounds.Width - imageCollectionStatus.ImageSize.Width) / 2;
                int y = e.Bounds.Top + (e.Bounds.Height - imageCollectionStatus.ImageSize.Height) / 2;

                if (string.Equals(e.Column.FieldName, "VirtualProximityCameras"))
                {
                    switch (node.GetNodeType())
                    {
                        case TeldaliaNodeType.IPCamera:
                        case TeldaliaNodeType.AnalogCamera:
                            Device device = node as Device;

                            // Proximity Camera: A. if proximity cameras found, display the light blue “Eye” icon. 
                            //                   B. If no proximity camera found, do not display any icon
                            if ((device.Camera != null) && (device.Camera.ProximityCameras.Count > 0))
                            {
                                e.Graphics.DrawImage(imageCollectionStatus.Images[0], x, y, imageCollectionStatus.ImageSize.Width, imageCollectionStatus.ImageSize.Height);
                            }
                            break;
                    }
                }
                else if (string.Equals(e.Column.FieldName, "VirtualRecording"))
                {
                    // Device nodes get an icon only when they have a camera and a positive
                    // StorageServerID. The Active state leaves img null, so an actively recording
                    // camera shows no icon.
                    switch (node.GetNodeType())
                    {
                        case TeldaliaNodeType.IPCamera:
                        case TeldaliaNodeType.AnalogCamera:
                            Device device = node as Device;

                            //if no device, no camera, no storageserver, don't draw anything
                            if ((device == null) || (device.Camera == null) || (device.StorageServerID <= 0)) { break; }

                            Image img = null;
                           
                            switch (GetRecordingScheduleState(device.Camera))
                            {
                                case CameraRecSchedState.NoRecSchedules:
                                    // NoRecSchedules and NotActiveNoStorage share image 5, and
                                    // NotActive uses image 4.
                                    img = imageCollectionStatus.Images[5];
                                    break;

                                case CameraRecSchedState.Active:
                                    break;

                                case CameraRecSchedState.NotActive:
                                    img = imageCollectionStatus.Images[4];
                                    break;

                                case CameraRecSchedState.NotActiveNoStorage:
                                    img = imageCollectionStatus.Images[5];
                                    break;
                            }

                            if ((img != null))
                            {
                                e.Graphics.DrawImage(img, x, y, imageCollectionStatus.ImageSize.Width, imageCollectionStatus.ImageSize.Height);
                            }
                            break;

                        case TeldaliaNodeType.StorageServer:
                            Server svr = node as Server;

                            // if severs don't have any recording storage, display the orange "R" icon
                            if ((svr != null) && (svr.StorageServer != null) && !svr.StorageServer.HasRecordingStorages)
                            {
                                e.Graphics.DrawImage(imageCollectionStatus.Images[5], x, y, imageCollectionStatus.ImageSize.Width, imageCollectionStatus.ImageSize.Height);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Classifies a camera's recording setup for drawing and tooltips. A null camera or a
        /// device without a storage server counts as NoRecSchedules.
        /// </summary>
        private CameraRecSchedState GetRecordingScheduleState(Camera camera)
        {
            if ((camera == null)) { return CameraRecSchedState.NoRecSchedules; }
            if ((camera.Device.StorageServer == null)) { return CameraRecSchedState.NoRecSchedules; }

            RecordingSchedule schedule = camera.ActiveRecordingSchedule;
            
            // An active schedule that records gives Active when the storage server has recording
            // storages, and NotActiveNoStorage when it has none.
            if ((schedule != null) && !schedule.IsNoRecording)
            {
                return (!camera.Device.StorageServer.HasRecordingStorages ? CameraRecSchedState.NotActiveNoStorage : CameraRecSchedState.Active);
            }
            else
            {
                // If there is no active schedule, or it records nothing, NotActive is returned as
                // soon as any schedule does record. For example, schedules of "no recording" and
                // "weekdays" give NotActive, and only "no recording" entries give NoRecSchedules.
                foreach (RecordingSchedule rSchedule in camera.RecordingSchedules)
                {
                    if (!rSchedule.IsNoRecording) { return CameraRecSchedState.NotActive; }
                }
            }

            return CameraRecSchedState.NoRecSchedules; // OFF
        }

        #endregion

        /// <summary>
        /// Shows a hint for the virtual-column icon under the mouse. The hit test uses the current
        /// cursor position converted to tree coordinates, not the event's point.
        /// </summary>
        private void treeList_MouseMove(object sender, MouseEventArgs e)
        {
            if (ControlDisposing) { return; }

            TreeListHitInfo info = ActiveTreeList.CalcHitInfo(ActiveTreeList.PointToClient(Control.MousePosition));

            ITeldaliaTreeNode node = ActiveTreeList.GetDataRecordByNode(info.Node) as ITeldaliaTreeNode;
            
            // Stays true unless a branch shows a hint, and the hint is hidden at the end in that
            // case.
            bool hideToolTip = true;

            if ((info.Column == null) || (node == null))
            {
                toolTipControllerForIcon.HideHint();
                return;
            }

            if (string.Equals(info.Column.FieldName, "VirtualProximityCameras"))
            {
                switch (node.GetNodeType())
                {
                    case TeldaliaNodeType.IPCamera:
                    case TeldaliaNodeType.AnalogCamera:
                        Device device = node as Device;

                        // Matches the cell-drawing condition, so this hint appears only where the
                        // proximity icon is drawn.
                        if ((device.Camera != null) && (device.Camera.ProximityCameras.Count > 0))
                        {
                            toolTipControllerForIcon.ShowHint(Resources.TipProximityCameras, Control.MousePosition);
                            hideToolTip = false;
                        }
                        break;
                }
            }
            else if (string.Equals(info.Column.FieldName, "VirtualRecording"))
            {
                switch (node.GetNodeType())
                {
                    case TeldaliaNodeType.IPCamera:
                    case TeldaliaNodeType.AnalogCamera:
                        Device camDevice = node as Device;

                        //if no camera, no storageserver, don't show anything
                        if ((camDevice.Camera == null) || (camDevice.StorageServerID <= 0)) { break; }

                        string recSchedState = "";
                        switch (GetRecordingScheduleState(camDevice.Camera))
                        {
                            case CameraRecSchedState.NoRecSchedules:
                                recSchedState = Resources.TipRecSchedule_NoRecordingSet;
                                break;

                            case CameraRecSchedState.Active:
                                // Active is only returned when ActiveRecordingSchedule is
                                // non-null, so its name can be read here without a check.
                                recSchedState = string.Format(Resources.TipRecSchedule_RecordingActive, camDevice.Camera.ActiveRecordingSchedule.ScheduleName);
                                break;

                            case CameraRecSchedState.NotActive:
                                // NotActive can come from a null active schedule or one that
                                // records nothing, so the hint falls back to Resources.None when
                                // there is none.
                                if (camDevice.Camera.ActiveRecordingSchedule != null)
                                {
                                    recSchedState = string.Format(Resources.TipRecSchedule_RecordingNotActive, camDevice.Camera.ActiveRecordingSchedule.ScheduleName);
                                }
                                else
                                {
                                    recSchedState = string.Format(Resources.TipRecSchedule_RecordingNotActive, Resources.None);
                                }
                                break;

                            case CameraRecSchedState.NotActiveNoStorage:
                                if (camDevice.Camera.ActiveRecordingSchedule != null)
                                {
                                    recSchedState = string.Format(Resources.TipRecSchedule_RecordingNotActive, camDevice.Camera.ActiveRecordingSchedule.ScheduleName);
                                    // For NotActiveNoStorage, the missing-storage hint is appended
                                    // on a new line after the not-active text.
                                    recSchedState += string.Format("\n{0}", Resources.TipHaveNotRecordingStroages);
                                }
                                else
                                {
                                    recSchedState = string.Format(Resources.TipRecSchedule_RecordingNotActive, Resources.None);
                                    recSchedState += string.Format("\n{0}", Resources.TipHaveNotRecordingStroages);
                                }
                                break;
                        }

                        toolTipControllerForIcon.ShowHint(recSchedState, Control.MousePosition);
                        hideToolTip = false;
                        break;

                    case TeldaliaNodeType.StorageServer:
                        // Shows the missing-storage hint only where cell drawing puts image 5 on a
                        // storage server.
                        Server svr = node as Server;

                        if ((svr.StorageServer != null) && !svr.StorageServer.HasRecordingStorages) 
                        {
                            toolTipControllerForIcon.ShowHint(Resources.TipHaveNotRecordingStroages, Control.MousePosition);
                            hideToolTip = false;
                        }
                        break;
                }

            }

            if (hideToolTip) { toolTipControllerForIcon.HideHint(); }

        }

        /// <summary>
        /// Hides any icon hint when the mouse leaves the tree, since MouseMove no longer fires to
        /// clear it.
        /// </summary>
        private void treeList_MouseLeave(object sender, EventArgs e)
        {
            toolTipControllerForIcon.HideHint();
        }

        #endregion
    }
}
