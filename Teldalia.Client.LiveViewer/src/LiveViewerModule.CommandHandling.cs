/*
 * Routes commands from the presentation model to this live-viewer page. A single handler reads the
 * command kind and sends it to the right target: the tile display control for live video, the
 * sequence page, the docking tool manager, the system tree viewer, modal forms, or the
 * presentation model and its video manager. Several branches depend on which tab is current, so
 * one command can act on the live tiles or on the sequence page. Settings changed on the live-view
 * tab are written to the user settings and saved at once; the sequence-page versions only change
 * the page. Some branches write back through e.Result so the caller knows the command was handled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.LiveViewer.Properties;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem;


namespace Teldalia.Client.LiveViewer
{
    public partial class LiveViewerModule : TeldaliaPageBase, IClientModule, 
        ISupportsSimpleDisplay, IFullScreenable
    {
        /// <summary>
        /// Central dispatcher for every command this page reacts to; a command with no matching
        /// case reaches default and changes nothing. Nothing follows the switch, so a return inside
        /// a case has the same effect as a break. e.Result is the only way back to the raiser:
        /// BarFile sets it to this page, and the PTZ and screen-controller branches set it to true
        /// only once a command has really been sent or applied.
        /// </summary>
        private void PresentationModel_CommandExecuted(object sender, CommandEventArgs e)
        {

            // The command can arrive on a thread other than the one that created the controls, and
            // Windows Forms controls may only be touched on their owning thread. The call is
            // therefore posted back to the UI thread and this invocation stops here.
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once. The same sender and args object
                // are passed, so the queued run sees the same Command and Value, but the raiser
                // does not wait for it and cannot read e.Result set by that later run.
                this.BeginInvoke(new CommandEventHandler(this.PresentationModel_CommandExecuted), sender, e);
                return;
            }

            switch (e.Command)
            {
                case CommandEnum.BarFile:
                    {
                        // The page answers with itself, so whoever raised BarFile gets this module
                        // back through e.Result.
                        e.Result = this;
                        break;
                    }
                case CommandEnum.ChangeDisplayLayout:
                    {
                        // The payload must be a Layout; a null value or any other type makes the
                        // as-cast yield null and the case ends with the tiles unchanged.
                        Layout layout = e.Value as Layout;
                        if(layout == null)
                        {
                            break;
                        }

                        // The focused node in ActiveServiceCodeList is cleared before the new
                        // layout is applied, so no node stays focused across the layout change.
                        this.ActiveServiceCodeList.FocusedNode = null;

                        displayControl1.UpdateDisplayLayout(layout, true);

                        break;
                    }
                // Toggle pattern shared with the next two commands. On the live-view tab the
                // display-control flag is flipped, copied into the user settings and saved. On the
                // sequence tab only the sequence page's flag is flipped and nothing is saved. Any
                // other tab ignores the command.
                case CommandEnum.ChangeDisplayAllowStretching:
                    {
                        switch (CurrentPage)
                        {
                            case TabPage.LiveView:
                                {
                                    // The flag is flipped before it is copied, so the saved value
                                    // is the new state. For example, AllowStretching false becomes
                                    // true, and true is what SaveChanges writes.
                                    displayControl1.AllowStretching = !displayControl1.AllowStretching;
                                    (this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).AllowStretching = displayControl1.AllowStretching;
                                    (this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SaveChanges();
                                    break;
                                }
                            case TabPage.Sequence:
                                {
                                    pageSequenceMain.AllowStretching = !pageSequenceMain.AllowStretching;
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                case CommandEnum.All1For1View:
                    {
                        // Same toggle as stretching, but for the one-for-one fixed layout:
                        // FixedLayout flips on the current tab and is saved only from the
                        // live-view tab.
                        switch (CurrentPage)
                        {
                            case TabPage.LiveView:
                                {
                                    displayControl1.FixedLayout = !displayControl1.FixedLayout;
                                    (this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).FixedLayout = displayControl1.FixedLayout;
                                    (this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SaveChanges();
                                    break;
                                }
                            case TabPage.Sequence:
                                {
                                    pageSequenceMain.FixedLayout = !pageSequenceMain.FixedLayout;
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                case CommandEnum.ChangeDisplayLockTiles:
                    {
                        // Tile locking uses the same pattern. The display control calls the flag
                        // IsLocked while the saved setting is named LockTiles, and the sequence
                        // page has its own LockTiles property that is not saved.
                        switch (CurrentPage)
                        {
                            case TabPage.LiveView:
                                {
                                    displayControl1.IsLocked = !displayControl1.IsLocked;
                                    (this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).LockTiles = displayControl1.IsLocked;
                                    (this.PresentationModel.DataModel.UserSettings as RemoteClientSettings).SaveChanges();
                                    break;
                                }
                            case TabPage.Sequence:
                                {
                                    pageSequenceMain.LockTiles = !pageSequenceMain.LockTiles;
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }

                // Both full-screen commands share one handler, so the one-for-one variant does
                // nothing beyond plain full screen here.
                case CommandEnum.All1For1ViewFullScreen:
                case CommandEnum.FullScreen:
                    {
                        ShowFullScreen();
                        break;
                    }
                case CommandEnum.ClearAllAssignedCameras:
                    {
                        // Only NewLayout runs here. The next command, ClearAllTilesOpenGroups,
                        // also calls StopAllVideo first and refreshes the tree.
                        NewLayout();
                        break;
                    }
                case CommandEnum.ClearAllTilesOpenGroups:
                    {
                        // Video is stopped before the layout is reset, then the system tree viewer
                        // is redrawn so it reflects the cleared tiles.
                        StopAllVideo();
                        NewLayout();
                        systemViewer1.Refresh();
                        break;
                    }
                case CommandEnum.ShowDockPanel:
                    {
                        // IsShow picks between showing and hiding. When showing, the panel type
                        // decides the docking side: right for browsing panels, bottom for PTZ.
                        // TakePhoto and any type not listed show nothing.
                        ShowDockPanelEventArgs args = e.Value as ShowDockPanelEventArgs;
                        if(args.IsShow)
                        {
                            switch(args.ClientDockPanelType)
                            {
                                case ClientDockPanelType.TakePhoto:
                                    {
                                        //don't show album to left
                                        return;
                                    }
                                case ClientDockPanelType.Bookmarks:
                                case ClientDockPanelType.CustomGroup:
                                case ClientDockPanelType.ImageList:
                                case ClientDockPanelType.SystemView:
                                case ClientDockPanelType.Hotspot:
                                case ClientDockPanelType.DetectionCamera:
                                    {
                                        // Browsing panels, the hotspot and the detection cameras
                                        // are docked to the right.
                                        dockToolManager1.ShowDockingTool(args.ClientDockPanelType, DevExpress.XtraBars.Docking.DockingStyle.Right);
                                        return;
                                    }
                                case ClientDockPanelType.PTZ:
                                    {
                                        // The PTZ panel is the only one docked along the bottom
                                        // edge.
                                        dockToolManager1.ShowDockingTool(args.ClientDockPanelType, DevExpress.XtraBars.Docking.DockingStyle.Bottom);
                                        return;
                                    }
                            }
                        }
                        else
                        {
                            // Hiding does not check the panel type, so every type can be hidden,
                            // including TakePhoto, which the show path never opens.
                            dockToolManager1.HideDockingTool(args.ClientDockPanelType);            
                        }

                        break;
                    }

                case CommandEnum.OpenVideoStream://open items
                    {
                        // Branches are picked by exact runtime type, since GetType() ==
                        // typeof(...) does not match subclasses. The order tried is a Device, a
                        // CustomGroup, a sorted list of devices, a sorted list of cameras, then a
                        // tree node. A payload of any other type opens nothing.
                        if(e.Value.GetType() == typeof(Device))
                        {
                            Device device = e.Value as Device;
                            // Storage servers open nothing. Cameras go into the next free tile.
                            // A video server opens all of its child cameras as a group.
                            switch(device.GetNodeType())
                            {
                                case TeldaliaNodeType.StorageServer:
                                    {
                                       
                                       break;
                                    }
                                // Device node types not listed here, like the storage server
                                // above, fall out of the switch and open nothing.
                                case TeldaliaNodeType.AnalogCamera:
                                case TeldaliaNodeType.IPCamera:
                                    {
                                        // A single analog or IP camera is placed into the next
                                        // free tile through its Camera object, not the Device.
                                        this.displayControl1.StartVideoInNextTile(device.Camera, true);
                                        break;
                                    }
                                case TeldaliaNodeType.VideoServer:
                                    {
                                        this.displayControl1.OpenCameraGroup(device.GetChildCameras());
                                        break;
                                    }
                            }
                        }
                        else if(e.Value.GetType() == typeof(CustomGroup))
                        {
                            CustomGroup customGroup = e.Value as CustomGroup;
                                    {
                                        // All cameras collected by the custom group are opened
                                        // together as one group of tiles.
                                        this.displayControl1.OpenCameraGroup(customGroup.GetAllCameras());
                                    }
                            
                        }
                        else if (e.Value.GetType() == typeof(SortedBindingList<Device>))
                        {
                            SortedBindingList<Device> basesAdded = e.Value as SortedBindingList<Device>;
                            if (basesAdded == null)
                            {
                                return;
                            }

                            // A list of devices goes to OpenDeviceGroup, while the camera-list
                            // branch below uses OpenCameraGroup, so each list type has its own
                            // opening path.
                            displayControl1.OpenDeviceGroup(basesAdded);
                        }
                        else if (e.Value.GetType() == typeof(SortedBindingList<Camera>))
                        {
                            SortedBindingList<Camera> basesAdded = e.Value as SortedBindingList<Camera>;
                            if (basesAdded == null)
                            {
                                return;
                            }

                            displayControl1.OpenCameraGroup(basesAdded);
                        }
                        else if(e.Value.GetType() == typeof(TreeListNode))
                        {
                            if (null != e.Value)
                            {
                                TreeListNode node = e.Value as TreeListNode;
                                // A tree node only opens something when it has child nodes; the
                                // whole node, not its children, is passed to OpenServerGroup. A
                                // leaf node does nothing.
                                if (node.Nodes.Count > 0)
                                {
                                    displayControl1.OpenServerGroup(node);
                                }
                            }
                        }
                   
                        break;
                    }
                case CommandEnum.CloseVideoStream:
                    {
                        // A TileBinding payload goes to the tile overload of StopVideo; any other
                        // payload, including null, goes to the overload that takes the raw value.
                        TileBinding currentTiles = e.Value as TileBinding;

                        if (currentTiles != null)
                        {

                            displayControl1.StopVideo(currentTiles);
                        }
                        else
                        {
                            displayControl1.StopVideo(e.Value);
                        }
                        // The audio control is hidden after every close, whichever stream or tile
                        // was stopped.
                        pageAudioControl1.Visible = false;
                        break;
                    }
                case CommandEnum.PauseDisplay:
                    {
                        // The payload is a boxed bool: true pauses and false resumes, applied to
                        // the live tiles or the sequence page by current tab. Other tabs ignore
                        // it, and the cast runs only inside the two handled tabs.
                        switch (CurrentPage)
                        {
                            case TabPage.LiveView:
                                {
                                    if ((bool)e.Value)
                                    {
                                        displayControl1.PauseDisplay();
                                    }
                                    else
                                    {
                                        displayControl1.ResumeDisplay();
                                    }
                                    break;
                                }
                            case TabPage.Sequence:
                                {
                                    if ((bool)e.Value)
                                    {
                                        pageSequenceMain.PauseDisplay();
                                    }
                                    else
                                    {
                                        pageSequenceMain.ResumeDisplay();
                                    }
                                    break;
                                }
                        }

                        break;
                    }
                case CommandEnum.ChangeViewLayout:
                    {
                        // The payload must be a ViewLayout; anything else ends the case without
                        // opening a layout.
                        ViewLayout viewLayout = e.Value as ViewLayout;
                        if (viewLayout == null)
                        {
                            break;
                        }

                        displayControl1.OpenViewLayout(viewLayout);
                        break;
                    }
                case CommandEnum.ManualRecording:
                    {
                        // IsStart chooses the direction. Starting needs the device itself and its
                        // current video information, while stopping only needs DeviceID.
                        ManualRecordingCommandArgs commandArgs = e.Value as ManualRecordingCommandArgs;

                        if (commandArgs.IsStart)
                        {
                            // The display control supplies the information for the device's shown
                            // video. When it returns null, recording is not started and the
                            // handler ends.
                            VideoInformation info = this.displayControl1.GetVideoInformation(commandArgs.Device);
                            if (info == null)
                            {
                                return;
                            }

                            // The recording start is stamped with info.StreamTime, the time
                            // carried by the shown stream, not the local clock.
                            this.PresentationModel.StartManualRecording(commandArgs.Device, info.StreamTime);
                        }
                        else
                        {
                            this.PresentationModel.StopManualRecording(commandArgs.DeviceID);
                        }

                        break;
                    }

                case CommandEnum.ProximityCameras:
                    {
                        TileBinding tile = e.Value as TileBinding;

                        // A popup opens only for a tile that has a camera with proximity cameras;
                        // in every other case the command does nothing.
                        if (tile != null && tile.AssignedCamera != null)
                        {
                            if (tile.AssignedCamera.HasProximityCameras)
                            {
                                PageProximityCamera page = new PageProximityCamera();
                                PopupForm popup = new PopupForm();

                                // The page gets the popup before the popup hosts the page, so the
                                // page can refer to its container. The popup then opens with Show,
                                // which is non-modal, so the handler returns while it stays open.
                                page.LoadData(this.PresentationModel.Connection, tile.AssignedCamera, popup);
                                popup.LoadConfigPage(page);
                                popup.Show();
                            }
                        }
                       
                        break;
                    }

                case CommandEnum.MoveFocusBetweenTiles:
                    {
                        // In spite of its name, this command moves the hotspot tracker, not the
                        // tile focus. It acts only in single-tile view, with a selected tile and
                        // at least one camera assigned to it.
                        if (!this.displayControl1.IsMultiView && null != this.displayControl1.SelectedTile && this.displayControl1.GetAssignedCameraOnTile().Count > 0)
                        {
                            if (this.HotspotControl == null)
                            {
                                break;
                            }

                            // While the hotspot still needs activation, arrow movement is ignored.
                            // ScreenDisplayTileController below is the branch that activates it.
                            if (this.HotspotControl.IsNeedActivate)
                            {
                                break;
                            }

                            // The payload is unboxed straight to MoveDirection; a direction not
                            // listed moves nothing.
                            MoveDirection direction = (MoveDirection)e.Value;
                            switch (direction)
                            {
                                case MoveDirection.Left:
                                    {
                                        this.HotspotControl.TrackerMoveLeft();
                                        break;
                                    }
                                case MoveDirection.Up:
                                    {
                                        this.HotspotControl.TrackerMoveUp();
                                        break;
                                    }
                                case MoveDirection.Right:
                                    {
                                        this.HotspotControl.TrackerMoveRight();
                                        break;
                                    }
                                case MoveDirection.Down:
                                    {
                                        this.HotspotControl.TrackerMoveDown();
                                        break;
                                    }
                            }
                        }

                        break;
                    }

                case CommandEnum.AddNewViewLayout:
                case CommandEnum.LayoutSave:
                    {
                        // The current tiles are saved as a new view layout first, then NewLayout
                        // resets them. In this order the save runs before the tiles are cleared.
                        // LayoutSave shares this exact path.
                        this.AddNewViewLayout();
                        this.NewLayout();
                        break;
                    }
                case CommandEnum.UndockClientModule:
                    {
                        // Undocking is asked of the main client model only when this module allows
                        // it; otherwise the command is ignored.
                        if(this.IsUndockClientModule)
                        {
                            this.PresentationModel.ClientMainModel.UndockClientModule();
                        }
                        break;
                    }
                case CommandEnum.FocusTile:
                    {
                        // With at least one tile, the first is selected; focus moves to the
                        // display control even when there are no tiles.
                        if (this.displayControl1.TileBindings.Count > 0)
                        {
                            this.displayControl1.SelectedTile = this.displayControl1.TileBindings[0];
                        }
                        this.displayControl1.Focus();
                        break;
                    }
                case CommandEnum.FocusLastTile:
                    {
                        if (this.displayControl1.TileBindings.Count > 0)
                        {
                            // The last tile is at index Count - 1; with nine tiles that is index
                            // 8. The Count > 0 check keeps the index from becoming -1.
                            this.displayControl1.SelectedTile = this.displayControl1.TileBindings[this.displayControl1.TileBindings.Count -1];            
                        }

                        this.displayControl1.Focus();
                        break;
                    }
                case CommandEnum.FocusTablePage:
                    {
                        // Only keyboard focus moves; the selected tile stays as it was.
                        this.displayControl1.Focus();
                        break;
                    }
                case CommandEnum.AddDiscoverDevices:
                    {
                        AddEntityCommandArgs args = e.Value as AddEntityCommandArgs;

                        // The parent is passed only when the payload is AddEntityCommandArgs and
                        // its ParentEntity is a Server. In every other case, including a null
                        // payload, null is passed.
                        this.AddDiscoverredDevices(args != null ? args.ParentEntity as Server : null);

                        break;
                    }
                case CommandEnum.ChangeParentOfCustomGroup:
                    {
                        MoveEntityCommandArgs args = e.Value as MoveEntityCommandArgs;

                        // The items moved are not in the payload: they are the custom groups
                        // selected in the system viewer's active tree list. The payload only
                        // supplies the destination.
                        this.PresentationModel.ChangeParentOfCustomGroup(this.GetSelectedItems<CustomGroup>(this.systemViewer1.ActiveTreeList), args.DestinationEntity);
                        break;
                    }
                case CommandEnum.ChangeCustomGroupOfDevice:
                    {
                        MoveEntityCommandArgs args = e.Value as MoveEntityCommandArgs;

                        // Same approach for devices: the selected devices in the active tree list
                        // are moved to the destination custom group from the payload.
                        this.PresentationModel.ChangeCustomGroupOfDevice(this.GetSelectedItems<Device>(this.systemViewer1.ActiveTreeList), args.DestinationEntity);
                        break;
                    }

                case CommandEnum.ChangeStorageServerOfDevice:
                    {
                        MoveEntityCommandArgs args = e.Value as MoveEntityCommandArgs;

                        // The selected devices are reassigned to the storage server given as
                        // destination.
                        this.PresentationModel.ChangeStorageServerOfDevice(this.GetSelectedItems<Device>(this.systemViewer1.ActiveTreeList), args.DestinationEntity);
                        break;
                    }
                case CommandEnum.EditEntity:
                    {
                        EditEntityCommandArgs args = e.Value as EditEntityCommandArgs;

                        FormRename form = new FormRename();
                        // The entity is cast to TeldaliaBase before loading; an entity of another
                        // type reaches the form as null.
                        form.LoadData(this.PresentationModel.DataModel, args.Entity as TeldaliaBase);

                        form.StartPosition = FormStartPosition.Manual;
                        // MousePosition is in screen coordinates. Windows Forms honours Location
                        // only with StartPosition Manual, so the rename box opens at the pointer.
                        // ShowDialog blocks until it closes, and the form is disposed right after.
                        form.Location = MousePosition;
                        form.ShowDialog();
                        form.Dispose();
                        break;
                    }
                case CommandEnum.DeleteEntity:
                    {
                        try
                        {
                            // The payload is expected to be List<TeldaliaBase>. Any other type
                            // arrives as null.
                            this.PresentationModel.DeleteEntities(e.Value as List<TeldaliaBase>);
                        }
                        catch(Exception ex)
                        {
                            // The failure is logged together with the exception and the user sees
                            // a message box. The exception is not rethrown, so the handler
                            // completes normally.
                            LogWriter.ErrorWrite("Error raised while delete items. the error is {0}", ex);
                            CustomMessageBox.Show(Resources.MsgDeleteItems, Resources.Delete, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                    }
                case CommandEnum.AddEntity:
                    {
                        AddEntityCommandArgs args = e.Value as AddEntityCommandArgs;

                        // Only CustomGroup is handled; every other node type falls through and
                        // nothing opens.
                        switch (args.NodeType)
                        {
                            case TeldaliaNodeType.CustomGroup:
                                {
                                    FormAddGroup form = new FormAddGroup();
                                    form.StartPosition = FormStartPosition.Manual;
                                    form.Location = MousePosition;
                                    form.LoadData(this.PresentationModel.DataModel, args.ParentEntity as CustomGroup);
                                    if (form.ShowDialog() == DialogResult.OK)
                                    {
                                        // The new group is kept in addedCustomGroup only when the
                                        // dialog ends with OK. Cancelling leaves the field as it
                                        // was.
                                        this.addedCustomGroup = form.AddNewGroup;
                                    }
                                    form.Dispose();
                                    break;
                                }
                        }
                       
                        break;
                    }
                case CommandEnum.CancelEditEntity:
                    {
                        EditEntityCommandArgs args = e.Value as EditEntityCommandArgs;

                        // Cancelling an edit runs the matching move again for the selected items
                        // with a null destination. Cameras go through the device-group change and
                        // custom groups through the parent change; other node types do nothing.
                        switch(args.NodeType)
                        {
                            case TeldaliaNodeType.AnalogCamera:
                            case TeldaliaNodeType.IPCamera:
                                {
                                    this.PresentationModel.ChangeCustomGroupOfDevice(this.GetSelectedItems<Device>(this.systemViewer1.ActiveTreeList), null);
                                    break;
                                }
                            case TeldaliaNodeType.CustomGroup:
                                {
                                    this.PresentationModel.ChangeParentOfCustomGroup(this.GetSelectedItems<CustomGroup>(this.systemViewer1.ActiveTreeList), null);
                                    break;
                                }
                           
                        }
                        break;
                    }
                case CommandEnum.SelectPlaySequenceTimes:
                case CommandEnum.ChangeStream:
                    {
                        // Stream selection runs only when a camera is selected and its network
                        // device has a local Normal connection. The ribbon is refreshed either
                        // way, so its state always matches the current selection.
                        // SelectPlaySequenceTimes shares this path.
                        if (null != this.SelectedCamera && this.SelectedCamera.Device.GetNetworkDevice().IsLocalConnected(ConnectionType.Normal))
                        {
                            // Convert.ToInt32 accepts a boxed int or a numeric string. For
                            // example, "2" selects stream 2 for the selected camera, and -1 asks
                            // for automatic selection.
                            int streamID = Convert.ToInt32(e.Value);
                            if (streamID == -1)//auto select
                            {
                                this.PresentationModel.VideoManager.ResetSelectVideoStream(this.SelectedCamera.DeviceID);
                            }
                            else
                            {
                                this.PresentationModel.VideoManager.SelectVideoStream(this.SelectedCamera.DeviceID, streamID);
                            }
                        }
                        this.UpdateRibbonControl();
                        break;
                    }
                case CommandEnum.CancelSelectPlaySequenceTimes:
                case CommandEnum.ChangeAllStream:
                    {
                        if (null != this.SelectedCamera && this.SelectedCamera.Device.GetNetworkDevice().IsLocalConnected(ConnectionType.Normal))
                        {
                            // The parameterless overload is used here, unlike the per-device reset
                            // above, and it is guarded by the same connection check on the
                            // selected camera.
                            this.PresentationModel.VideoManager.ResetSelectVideoStream();
                        }
                        this.UpdateRibbonControl();
                        break;
                    }
                case CommandEnum.CapturingView:
                    {
                        CapturingViewImage();
                        break;
                    }
                case CommandEnum.ZoomIn:
                case CommandEnum.PrintImage:
                    {
                        // ZoomIn and PrintImage share the print path: a snapshot from the current
                        // tab goes to the print form along with its capture time and source
                        // device.
                        switch (CurrentPage)
                        {
                            case TabPage.LiveView:
                                {
                                    // A missing tile or a tile without a camera is skipped.
                                    if (displayControl1.SelectedTile == null || displayControl1.SelectedTile.AssignedCamera == null)
                                    {
                                        // With no selected tile or no camera on it, the case
                                        // simply ends.
                                        break;
                                    }
                                    else if (displayControl1.SelectedTile.AssignedCamera.Device.GetConnectionStatus(ConnectionType.Normal) != ConnectionStatus.OK)
                                    {
                                        return;
                                    }
                                    // The start value is only a placeholder;
                                    // SaveImageForSelectedTile sets the real capture time through
                                    // the out parameter.
                                    DateTime saveImageTime = DateTime.MinValue;
                                    Bitmap image = this.displayControl1.SaveImageForSelectedTile(out saveImageTime);

                                    this.ShowPrintForm(image, saveImageTime, this.displayControl1.SelectedTile.AssignedCamera.Device);
                                    break;
                                }
                            case TabPage.Sequence:
                                {
                                    // The sequence tab uses the page's own selected camera instead
                                    // of a tile, and its image can be missing, which is checked
                                    // after capture.
                                    if (this.pageSequenceMain.SelectedCamera == null)
                                    {
                                        break;
                                    }
                                    else if (this.pageSequenceMain.SelectedCamera.Device.GetConnectionStatus(ConnectionType.Normal) !=
                                        ConnectionStatus.OK)
                                    {
                                        return;
                                    }

                                    DateTime saveImageTime = DateTime.MinValue;
                                    Image img = this.pageSequenceMain.GetSelectedImage(out saveImageTime);
                                    if (img == null)
                                    {
                                        return;
                                    }

                                    ShowPrintForm(img, saveImageTime, this.pageSequenceMain.SelectedCamera.Device);
                                    break;
                                }
                        }
                        break;
                    }
                case CommandEnum.PrintView:
                case CommandEnum.ExportImage:
                    {
                        // PrintView and ExportImage share this path. It uses the same guards as
                        // printing, but the snapshot goes to the save-image form.
                        switch (CurrentPage)
                        {
                            case TabPage.LiveView:
                                {
                                    if (displayControl1.SelectedTile == null || displayControl1.SelectedTile.AssignedCamera == null)
                                    {
                                        break;
                                    }
                                    else if (displayControl1.SelectedTile.AssignedCamera.Device.GetConnectionStatus(ConnectionType.Normal) != ConnectionStatus.OK)
                                    {
                                        return;
                                    }

                                    DateTime saveImageTime = DateTime.MinValue;
                                    Bitmap image = this.displayControl1.SaveImageForSelectedTile(out saveImageTime);
                                    ShowSaveImageForm(image, saveImageTime, this.displayControl1.SelectedTile.AssignedCamera.Device);
                                    break;
                                }
                            case TabPage.Sequence:
                                {
                                    if (this.pageSequenceMain.SelectedCamera == null)
                                    {
                                        break;
                                    }
                                    else if (this.pageSequenceMain.SelectedCamera.Device.GetConnectionStatus(ConnectionType.Normal) !=
                                        ConnectionStatus.OK)
                                    {
                                        return;
                                    }

                                    DateTime saveImageTime = DateTime.MinValue;
                                    Image img = this.pageSequenceMain.GetSelectedImage(out saveImageTime);
                                    if (img == null)
                                    {
                                        return;
                                    }

                                    ShowSaveImageForm(img, saveImageTime, this.pageSequenceMain.SelectedCamera.Device);
                                    break;
                                }
                        }
                        break;
                    }
                case CommandEnum.PTZFocus:
                    {
                        // Each PTZ command below runs the same chain of checks: a selected tile,
                        // an assigned camera, PTZ enabled on that camera, and a user who is an
                        // administrator or has PTZ rights for that DeviceID. The first failure
                        // ends the handler without setting e.Result.
                        if (this.displayControl1.SelectedTile == null)
                        {
                            break;
                        }
                        else if (!this.displayControl1.SelectedTile.HasAssignedCamera)
                        {
                            return;
                        }
                        else if (!this.displayControl1.SelectedTile.AssignedCamera.PTZEnabled)
                        {
                            return;
                        }
                        else if (!this.PresentationModel.Connection.User.IsAdministrator && !this.PresentationModel.Connection.User.CanExecutePTZ(this.displayControl1.SelectedTile.AssignedCamera.DeviceID))
                        {
                            return;
                        }
                        // In and Out map to FocusIn and FocusOut with a zero argument. Any other
                        // value sends nothing and leaves e.Result unset, so true means a command
                        // was really sent.
                        FocusControl focusControl = (FocusControl)e.Value;
                        switch (focusControl)
                        {
                            case FocusControl.In:
                                {
                                    this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.FocusIn, 0);
                                    e.Result = true;
                                    break;

                                }
                            case FocusControl.Out:
                                {
                                    this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.FocusOut, 0);
                                    e.Result = true;
                                    break;

                                }
                            default:
                                break;
                        }
                        break;
                    }
                case CommandEnum.PTZZoom:
                    {
                        if (this.displayControl1.SelectedTile == null)
                        {
                            break;
                        }
                        else if (!this.displayControl1.SelectedTile.HasAssignedCamera)
                        {
                            return;
                        }
                        else if (!this.displayControl1.SelectedTile.AssignedCamera.PTZEnabled)
                        {
                            return;
                        }
                        else if (!this.PresentationModel.Connection.User.IsAdministrator && !this.PresentationModel.Connection.User.CanExecutePTZ(this.displayControl1.SelectedTile.AssignedCamera.DeviceID))
                        {
                            return;
                        }
                        // Zoom follows the same mapping as focus: In and Out become ZoomIn and
                        // ZoomOut with argument 0, and e.Result is set only for those two values.
                        ZoomControl zoomControl = (ZoomControl)e.Value;
                        switch (zoomControl)
                        {
                            case ZoomControl.In:
                                {
                                    this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.ZoomIn, 0);
                                    e.Result = true;
                                    break;
                                }
                            case ZoomControl.Out:
                                {
                                    this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.ZoomOut, 0);
                                    e.Result = true;
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                case CommandEnum.FocusAdvance:
                    {
                        if (this.displayControl1.SelectedTile == null)
                        {
                            break;
                        }
                        else if (!this.displayControl1.SelectedTile.HasAssignedCamera)
                        {
                            return;
                        }
                        else if (!this.displayControl1.SelectedTile.AssignedCamera.PTZEnabled)
                        {
                            return;
                        }
                        else if (!this.PresentationModel.Connection.User.IsAdministrator && !this.PresentationModel.Connection.User.CanExecutePTZ(this.displayControl1.SelectedTile.AssignedCamera.DeviceID))
                        {
                            return;
                        }
                        // Auto focus passes the payload as its argument, so the value must be a
                        // boxed int for the unboxing cast to work.
                        this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.AutoFocus, (int)e.Value);
                        e.Result = true;
                        break;
                    }
                case CommandEnum.PTZIris:
                    {
                        if (this.displayControl1.SelectedTile == null)
                        {
                            break;
                        }
                        else if (!this.displayControl1.SelectedTile.HasAssignedCamera)
                        {
                            return;
                        }
                        else if (!this.displayControl1.SelectedTile.AssignedCamera.PTZEnabled)
                        {
                            return;
                        }
                        else if (!this.PresentationModel.Connection.User.IsAdministrator && !this.PresentationModel.Connection.User.CanExecutePTZ(this.displayControl1.SelectedTile.AssignedCamera.DeviceID))
                        {
                            return;
                        }
                        // Close and Open map to IrisClose and IrisOpen; any other iris value sends
                        // nothing.
                        IrisControl irisControl = (IrisControl)e.Value;
                        switch (irisControl)
                        {
                            case IrisControl.Close:
                                {
                                    this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.IrisClose, 0);
                                    e.Result = true;
                                    break;
                                }
                            case IrisControl.Open:
                                {
                                    this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.IrisOpen, 0);
                                    e.Result = true;
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                case CommandEnum.PtzSpeed:
                    {
                        if (this.displayControl1.SelectedTile == null)
                        {
                            break;
                        }
                        else if (!this.displayControl1.SelectedTile.HasAssignedCamera)
                        {
                            return;
                        }
                        else if (!this.displayControl1.SelectedTile.AssignedCamera.PTZEnabled)
                        {
                            return;
                        }
                        else if (!this.PresentationModel.Connection.User.IsAdministrator && !this.PresentationModel.Connection.User.CanExecutePTZ(this.displayControl1.SelectedTile.AssignedCamera.DeviceID))
                        {
                            return;
                        }
                        // The speed value in the payload goes straight to the PtzSpeed command,
                        // again unboxed as int.
                        this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.PtzSpeed, (int)e.Value);
                        e.Result = true;
                        break;
                    }
               
                case CommandEnum.PTZTour:
                    {
                        if (this.displayControl1.SelectedTile == null)
                        {
                            break;
                        }
                        else if (!this.displayControl1.SelectedTile.HasAssignedCamera)
                        {
                            return;
                        }
                        else if (!this.displayControl1.SelectedTile.AssignedCamera.PTZEnabled)
                        {
                            return;
                        }
                        else if (!this.PresentationModel.Connection.User.IsAdministrator && !this.PresentationModel.Connection.User.CanExecutePTZ(this.displayControl1.SelectedTile.AssignedCamera.DeviceID))
                        {
                            return;
                        }
                        // Start sends StartPresetTour and Stop sends StopTour, both with the
                        // argument 1.
                        TourControl tourControl = (TourControl)e.Value;
                        switch (tourControl)
                        {
                            case TourControl.Start:
                                {
                                    this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.StartPresetTour, 1);
                                    e.Result = true;
                                    break;
                                }
                            case TourControl.Stop:
                                {
                                    this.PresentationModel.VideoManager.ExecutePTZCommand(this.displayControl1.SelectedTile.AssignedCamera.DeviceID, PTZCommand.StopTour, 1);
                                    e.Result = true;
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                case CommandEnum.ScreenDisplayControl:
                    {
                        // Switching between multi-view and single view needs a selected tile;
                        // without one, e.Result stays unset.
                        if (displayControl1.SelectedTile == null)
                        {
                            break;
                        }
                        displayControl1.IsMultiView = !displayControl1.IsMultiView;
                        e.Result = true;
                        break;
                    }
                case CommandEnum.ScreenDisplayTileController:
                    {
                        // In multi-view the value only steps through tiles: 0 selects the previous
                        // tile and anything else selects the next. e.Result is true even when no
                        // tile was selected and nothing moved.
                        if (this.displayControl1.IsMultiView)
                        {
                            if (Convert.ToInt32(e.Value) == 0)
                            {
                                if (null != this.displayControl1.SelectedTile)
                                {
                                    this.displayControl1.SelectPreviousTile(false);
                                }
                            }
                            else
                            {
                                if (null != this.displayControl1.SelectedTile)
                                {
                                    this.displayControl1.SelectNextTile(false);
                                }
                            }

                            e.Result = true;
                            break;
                        }

                        // In single view the same value drives the hotspot zoom instead, which
                        // needs a selected tile with a camera and an existing hotspot control.
                        if (this.displayControl1.SelectedTile == null || !this.displayControl1.SelectedTile.HasAssignedCamera)
                        {
                            break;
                        }

                        if (this.HotspotControl == null)
                        {
                            break;
                        }

                        // When the hotspot's active camera differs from the selected tile's
                        // camera, the hotspot is rebound to that tile's display and camera before
                        // zooming, so the zoom acts on the shown video.
                        if (this.HotspotControl.GetActiveCamera() != this.displayControl1.SelectedTile.AssignedCamera)
                        {
                            this.HotspotControl.SetActiveDisplay(this.displayControl1.SelectedTile.DisplayID,
                                this.displayControl1.SelectedTile.AssignedCamera);
                        }

                        // Activation comes before the zoom call, so the first zoom on a fresh
                        // hotspot also takes effect and arrow movement works from then on.
                        if (this.HotspotControl.IsNeedActivate)
                        {
                            this.HotspotControl.ActivateHotspot();
                        }


                        // A value of 0 zooms out; any other value zooms in.
                        if (Convert.ToInt32(e.Value) == 0)
                        {
                            this.HotspotControl.ZoomOut();
                        }
                        else
                        {
                            this.HotspotControl.ZoomIn();
                        }

                        break;
                    }
                case CommandEnum.StopAllSelectedItemsVideoStream:
                    {
                        // Every tile that has a camera gets a StopVideo call for its device under
                        // the display control's stream session.
                        foreach (TileBinding bind in this.displayControl1.TileBindings)
                        {
                            if (bind.AssignedCamera != null)
                            {
                                this.PresentationModel.VideoManager.StopVideo(this.displayControl1.StreamSessionID, bind.AssignedCamera.Device);
                            }
                        }

                        if (this.displayControl1.IsMultiView || this.displayControl1.SelectedTile == null || this.displayControl1.SelectedTile.AssignedCamera == null)
                        {
                            break;
                        }
                        this.PresentationModel.VideoManager.StopVideo(this.displayControl1.StreamSessionID, this.displayControl1.SelectedTile.AssignedCamera.Device);
                        break;
                    }

                case CommandEnum.StartAllSelectedItemsVideoStream:
                    {
                        // In multi-view, video starts on every tile that has a camera. In single
                        // view, only the selected tile's camera starts, and a missing tile or
                        // camera starts nothing.
                        if (this.displayControl1.IsMultiView)
                        {
                            foreach (TileBinding bind in this.displayControl1.TileBindings)
                            {
                                if (bind.AssignedCamera != null)
                                {
                                    this.PresentationModel.VideoManager.StartVideo(this.displayControl1.StreamSessionID, bind.AssignedCamera.Device);
                                }
                            }

                            break;
                        }

                        if (this.displayControl1.SelectedTile == null || this.displayControl1.SelectedTile.AssignedCamera == null)
                        {
                            break;
                        }
                        this.PresentationModel.VideoManager.StartVideo(this.displayControl1.StreamSessionID, this.displayControl1.SelectedTile.AssignedCamera.Device);
                        break;
                    }

                case CommandEnum.UnLock:
                    {
                        // Unlocking only clears the display control's flag. Unlike
                        // ChangeDisplayLockTiles, the LockTiles user setting is neither changed
                        // nor saved.
                        this.displayControl1.IsLocked = false;
                        break;
                    }

                case CommandEnum.OpenRecognitionForm:
                    {
                        // A missing tile or a tile without a camera is skipped.
                        if (this.displayControl1.SelectedTile == null || this.displayControl1.SelectedTile.AssignedCamera == null)
                            break;
                        // Recognition starts for the camera on the selected tile.
                        this.StartRecognition(this.displayControl1.SelectedTile.AssignedCamera);
                        break;
                    }

                case CommandEnum.ShowAndHideAllCamerasPTZController:
                    {
                        // The boolean payload goes straight to AllCameraTour.
                        this.AllCameraTour((bool)e.Value);
                        break;
                    }

                case CommandEnum.Show1For1ViewPTZController:
                    {
                        // The controller is enabled or disabled by the payload first. The move
                        // type is chosen only when enabling with a camera on the selected tile;
                        // when disabling, AbsoluteMoveType keeps its previous value.
                        this.screenPTZController1.Enabled = (bool)e.Value;

                        if ((bool)e.Value && this.displayControl1.SelectedTile != null && this.displayControl1.SelectedTile.AssignedCamera != null)
                        {
                            Camera current = this.displayControl1.SelectedTile.AssignedCamera;
                            // When the connection lacks hardware area zoom, Hardware is chosen
                            // only if this module is enabled and the camera has PTZ calibration.
                            // When it has it, Hardware is chosen if the camera itself does area
                            // zoom or has calibration. Otherwise the type is None. For example, a
                            // calibrated camera on a connection without that capability, with the
                            // module enabled, gets Hardware.
                            if (!this.PresentationModel.Connection.Capabilty.IsSupportHardwareAreaZoom)
                            {
                                if (this.Enabled && current.PTZCalibrationSetting != null)
                                {
                                    this.screenPTZController1.AbsoluteMoveType = AbsoluteMoveType.Hardware;
                                }
                                else
                                {
                                    this.screenPTZController1.AbsoluteMoveType = AbsoluteMoveType.None;
                                }
                            }
                            else
                            {
                                if (current.IsHardwareAreaZoom || current.PTZCalibrationSetting != null)
                                {
                                    this.screenPTZController1.AbsoluteMoveType = AbsoluteMoveType.Hardware;
                                }
                                else
                                {
                                    this.screenPTZController1.AbsoluteMoveType = AbsoluteMoveType.None;
                                }
                            }
                        }
                        break;
                    }

                case CommandEnum.OpenSearchObjectForm:
                    {
                        // The device comes from the selected tile's camera. Without one, or when
                        // the device is neither connected nor locally connected, the form does not
                        // open.
                        Device device = this.displayControl1.SelectedTile != null && this.displayControl1.SelectedTile.AssignedCamera != null ? this.displayControl1.SelectedTile.AssignedCamera.Device : null;
                        if (device == null)
                        {
                            break;
                        }
                        else if (!device.IsConnected && !device.IsLocalConnected(ConnectionType.Normal))
                        {
                            break;
                        }
                        DateTime saveImageTime = DateTime.MinValue;
                        // The current frame of the selected tile is captured and handed to the
                        // recognition form as the search image.
                        Bitmap img = this.displayControl1.SaveImageForSelectedTile(out saveImageTime);

                        FormRecognitionServer form = new FormRecognitionServer();
                        form.LoadData(this.PresentationModel.Connection, device, img, true);

                        // The form is modal. Once it closes, both the form and the captured bitmap
                        // are disposed, since this case created them.
                        form.ShowDialog();
                        form.Dispose();
                        if (img != null)
                        {
                            img.Dispose();
                        }
                        break;
                    }

                case CommandEnum.AnalyseObject:
                    {
                        Device device = this.displayControl1.SelectedTile != null && this.displayControl1.SelectedTile.AssignedCamera != null ? this.displayControl1.SelectedTile.AssignedCamera.Device : null;
                        if (device == null)
                        {
                            break;
                        }
                        else if (!device.IsConnected && !device.IsLocalConnected(ConnectionType.Normal))
                        {
                            break;
                        }
                        DateTime saveImageTime = DateTime.MinValue;
                        Bitmap img = this.displayControl1.SaveImageForSelectedTile(out saveImageTime);

                        FormRecognitionServer form = new FormRecognitionServer();
                        // Object analysis reuses the recognition form with a fixed 715 by 700 size
                        // and false as the last LoadData argument, where the search command passes
                        // true.
                        form.Width = 715;
                        form.Height = 700;
                        form.LoadData(this.PresentationModel.Connection, device, img, false);

                        form.ShowDialog();
                        form.Dispose();
                        if (img != null)
                        {
                            img.Dispose();
                        }
                        break;
                    }
                case CommandEnum.ScreenTargetPTZController:
                    {
                        // The boolean payload turns the controller's target mode on or off.
                        this.screenPTZController1.EnabledTarget = (bool)e.Value;
                        break;
                    }
                case CommandEnum.MetaRenderUpdate:
                    {
                        // Asks the display control to refresh its meta rendering.
                        this.displayControl1.UpdateMetaRender();
                        break;
                    }
                case CommandEnum.ChangedCameraNameOSDColor:
                    {
                        // Asks the display control to apply the updated camera-name OSD colour.
                        this.displayControl1.UpdateCameraNameOSDColor();
                        break;
                    }
                case CommandEnum.Setup:
                    {
                        // The focused tree node's data is used only if it is a Device; otherwise
                        // null is passed. The page's window handle goes along with it to remote
                        // setup.
                        Device dev = this.systemViewer1.FocusedNodeData as Device;
                        this.PresentationModel.RunRemoteSetup(dev, base.Handle);
                        break;
                    }
                // Commands not handled by this page end here with no effect and no e.Result.
                default:

                    break;
            }

}
    }
}
