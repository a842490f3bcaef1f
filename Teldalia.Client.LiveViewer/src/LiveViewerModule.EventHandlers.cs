/*
 * Routes events from the live viewer's display control, audio control, tree lists, presentation
 * model, full-screen form and dock manager into updates of this page. Handlers that can be raised
 * off the UI thread first re-run themselves on the UI thread through Invoke or BeginInvoke, then
 * return, so control access only happens there. Tile selection and channel assignment changes
 * drive SelectedCamera, and OnSelectedCameraChanged then brings the system viewer focus, PTZ home
 * preset, detection dock panel, ribbon, audio control and custom view listeners in line with that
 * camera. Assignment and page changes write the display control's tile bindings back into the
 * presentation model's view layout. The system viewer handlers paint status icons into status
 * columns and show matching hints under the mouse.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils; // for ToolTipController
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.LiveViewer.TreeViewHandlers;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.LiveViewer
{
    public partial class LiveViewerModule : TeldaliaPageBase, IClientModule, ISupportsSimpleDisplay, IFullScreenable
    {
        //========================================================================
        #region - AudioControl Event Handling - 
        //========================================================================
        void liveDisplayPopupHandler_ChangedAudioEvent(object sender, EventArgs e)
        {
            bool exist = pageAudioControl1.IsExistAudioAndMike;
        } void liveDisplayPopupHandler_CloseFullScreenEvent(object sender, EventArgs e)
        {
            // The null check skips the call when no full-screen form is currently held.
            if (fullScreen != null)
                fullScreen.Close();
        } void pageAudioControl1_ChangedAudioEvent(object sender, EventArgs e)
        {
        }
        void pageAudioControl1_ChangedAudioOutEvent(object sender, EventArgs e)
        {
        }
        //========================================================================
        #endregion - AudioControl Event Handling - 
        //========================================================================

        //========================================================================
        #region CustomViewPopup 이벤트 핸들링
        //========================================================================
        void customViewerPopupHandler_UpdateCustomViews(object sender, EventArgs e)
        {
            // The `as` cast yields null when the focused record of the active list is not a
            // ViewLayout, and that null is what LoadViewLayout then receives.
            LoadViewLayout(ActiveServiceCodeList.FocusedDataRecord as ViewLayout);
        }
        #endregion CustomViewPopup 이벤트 핸들링
        //========================================================================

        //========================================================================
        #region Presentation Model 이벤트 핸들링
        //========================================================================
        void PresentationModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }
        #endregion Presentation Model 이벤트 핸들링
        //========================================================================

        #region #### FullScreen 이벤트 ####
        private void fullScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reapplies the ribbon's Stretching check to the control of the page that is current
            // when full screen ends; the LiveView page also shows panelControl1 again, and pages
            // without a case only reach the step after the switch.
            switch (CurrentPage)
            {
                case TabPage.LiveView:
                    displayControl1.AllowStretching = this.PresentationModel.RibbonStretching.Checked;
                    panelControl1.Visible = true;
                    break;
                case TabPage.Sequence:
                    pageSequenceMain.AllowStretching = this.PresentationModel.RibbonStretching.Checked;
                    break;
            }

            // Full-screen mode is switched off in the popup handler for every page, after the
            // page-specific restore.
            liveDisplayPopupHandler.EnableFullScreen(false);
        }
        #endregion #### FullScreen 이벤트 ####

        //========================================================================
        #region Server Event Registration/Handling
        //========================================================================
        private void Connection_ConnectionGhost(object sender, EventArgs e)
        {
            // Invoke blocks the raising thread until the same handler has run on the UI thread;
            // the return keeps the body from running a second time on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => { Connection_ConnectionGhost(sender, e); }));
                return;
            }
        }
        void Connection_ConnectionRestored(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => { Connection_ConnectionRestored(sender, e); }));
                return;
            }
        }

        /// <summary>
        /// Shows the first entry of e.Messages as a message box owned by this page; the event must
        /// carry at least one message, and any further messages are not shown here.
        /// </summary>
        void PresentationModel_MessageRaised(object sender, Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }
        #endregion Server Event Registration/Handling
        //========================================================================

        //========================================================================
        #region IClientModule Members
        //========================================================================
        void PresentationModel_ModuleActivationChanged(object sender, EventArgs e)
        {
            // Only an explicit true resumes the video stream; false suspends it, so video is held
            // while the module is not active.
            if (this.PresentationModel.ModuleActivation == true)
                displayControl1.ResumeVideoStream();
            else
                displayControl1.SuspendVideoStream();
        }
        #endregion IClientModule Members
        //========================================================================

        #region - Device Changed -
        void PresentationModel_DeviceAdded(object sender, Type entityType, Common.Data.EntityListChangedEventArgs e)
        {
            // BeginInvoke queues the call without waiting, and the same EntityListChangeHandler
            // delegate re-enters this method on the UI thread with the original sender, type and
            // arguments.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Common.Data.EntityListChangeHandler(PresentationModel_DeviceAdded), new object[] { sender, entityType, e });
                return;
            }

            // Focus moves to the first changed entity; when that entity is not an
            // ITeldaliaTreeNode the cast gives null and null is assigned.
            systemViewer1.FocusedNodeData = e.ChangedEntities[0] as ITeldaliaTreeNode;
        }
        #endregion - Device Changed -

        #region - Role, UserDevicePermission Changed -
        void DevicePermissions_DataChanged(object sender, Type entityType, Common.Data.EntityListChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Common.Data.EntityListChangeHandler(DevicePermissions_DataChanged), new object[] { sender, entityType, e });
                return;
            }

            // The ribbon is rebuilt from current state whenever device permissions change.
            UpdateRibbonControl();
        }
        void SystemPermissions_DataChanged(object sender, Type entityType, Common.Data.EntityListChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Common.Data.EntityListChangeHandler(SystemPermissions_DataChanged), new object[] { sender, entityType, e });
                return;
            }

            // This only hides the trigger panel when System_ConfigManager is missing; gaining the
            // permission does not show the panel again here.
            bool hasSystemSettingsPermission = this.PresentationModel.CurrentUser.HasSystemPermission(PermissionsEnum.System_ConfigManager);
            if (!hasSystemSettingsPermission)
                dockToolManager1.HideDockingTool(ClientDockPanelType.TriggerPanel);

        }
        #endregion

        #region #### displayControl Drag Event ####
        private void displayControl1_DragDrop(object sender, DragEventArgs e)
        {
            // Drag events raised by the display control are forwarded to this page's own
            // OnDragDrop, OnDragLeave and OnDragOver, so the page's drag handling also covers
            // drags over the display control.
            this.OnDragDrop(e);
        } private void displayControl1_DragLeave(object sender, EventArgs e)
        {
            this.OnDragLeave(e);
        } private void displayControl1_DragOver(object sender, DragEventArgs e)
        {
            this.OnDragOver(e);
        }
        #endregion #### displayControl Drag Event ####

        #region #### displayControl 이벤트 핸들링 ####
        private void displayControl1_LayoutChanged(object sender, EventArgs e)
        {
            // The page slider follows the display layout: with TotalPage 3 the slider's maximum
            // becomes 3 and the button for CurrentPage is checked.
            horzButtonSliderControl1.MaximumValue = displayControl1.TotalPage;
            horzButtonSliderControl1.SetCheck(displayControl1.CurrentPage, true);

            UpdateRibbonControl();
        } private void displayControl1_ChannelAssignmentChanged(object sender, AssignmentChangedEventArgs e)
        {
            // Returns before any marshalling while the control is being disposed, so no work is
            // queued for controls that are going away.
            if (ControlDisposing) return;

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AssignmentChangedEventHandler(displayControl1_ChannelAssignmentChanged), new object[] { sender, e });
                return;
            }

            // 카메라 Assign/UnAssign시 하던 일

            foreach (AssignmentChangedInfo info in e.Changes)
            {
                // The device is looked up by the changed channel's device ID; the Add branch reads
                // device.Camera and device.GetNetworkDevice(), so the ID must resolve to a device.
                Device device = this.PresentationModel.DataModel.Devices.FindByID(info.DeviceID);
                switch (info.ChangeType)
                {
                    case AssignmentChangeType.Add:
                        #region 카메라 Assign
                        // SelectedCamera changes only when the channel that gained a camera is
                        // bound to the tile that is currently selected.
                        TileBinding tile = displayControl1.GetTileBindingByChannelIndex(info.ChannelIndex);
                        if (tile != null && tile == displayControl1.SelectedTile)
                        {
                            SelectedCamera = device.Camera;
                        }

                        Device networkDevice = device.GetNetworkDevice();
                        // A login prompt is shown only when all three hold: the network device has
                        // no storage server (StorageServerID zero or negative), system settings
                        // allow device login, and the local live connection reports Disconnected.
                        if (networkDevice.StorageServerID <= 0
                            && this.PresentationModel.DataModel.SystemSettings.General_SupportDeviceLogin
                            && networkDevice.GetLocalConnectionStatus(ConnectionType.Live) == ConnectionStatus.Disconnected) // 로컬 접속인데 실패
                        {
                            DeviceLoginForm deviceLoginForm = new DeviceLoginForm();
                            deviceLoginForm.DeviceName = networkDevice.DisplayText;
                            // ShowDialog is modal, so the loop over assignment changes waits here
                            // until the user closes the login form.
                            if (deviceLoginForm.ShowDialog() == DialogResult.OK)
                            {
                                // Credentials go onto a clone that is passed to UpdateEntity, so
                                // networkDevice itself is not edited here; the form is disposed
                                // whether the user pressed OK or cancelled.
                                Device beforeLoginDevice = networkDevice.Clone();
                                beforeLoginDevice.LoginName = deviceLoginForm.LoginName;
                                beforeLoginDevice.Password = deviceLoginForm.Password;
                                this.PresentationModel.DataModel.UpdateEntity(beforeLoginDevice);
                            }
                            deviceLoginForm.Dispose();
                        }
                        #endregion
                        break;
                    case AssignmentChangeType.Remove:
                        #region 카메라 UnAssign
                        // On removal SelectedCamera is cleared only if the emptied channel belongs
                        // to the selected tile; removals on other tiles leave the selection alone.
                        TileBinding tileBinding = displayControl1.GetTileBindingByChannelIndex(info.ChannelIndex);
                        if (tileBinding != null && tileBinding == displayControl1.SelectedTile)
                        {
                            SelectedCamera = null;
                        }
                        #endregion
                        break;
                }
            }

            // After every change has been handled, the tile bindings are written into the selected
            // view layout; when no view layout is selected nothing is saved.
            if (this.PresentationModel.SelectedViewLayout != null)
                this.PresentationModel.UpdateViewLayout(displayControl1.TileBindings);
        } private void displayControl1_TileAssignmentChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            // Audio and microphone are stopped only when one of them is playing for a camera that
            // is no longer assigned to any tile; with no audio camera or nothing playing, a tile
            // change leaves audio untouched.
            if (pageAudioControl1.SelectedCamera != null)
            {
                if (pageAudioControl1.IsAudioPlay || pageAudioControl1.IsMikePlay)
                {
                    if (!displayControl1.IsAssignedCamera(pageAudioControl1.SelectedCamera.ID))
                        pageAudioControl1.StopAudioAndMike();
                }
            }
        }

        /// <summary>
        /// Brings the page in line with the current SelectedCamera; with a null camera the tree
        /// focus and tracking steps are skipped, but the dock panel, ribbon, audio control and
        /// custom view listeners are still updated with null.
        /// </summary>
        private void OnSelectedCameraChanged()
        {
            if (SelectedCamera != null)
            {
                // 해당 카메라를 포함하고 있는 Device를 SystemViewer에서 선택
                systemViewer1.SetFocusNodeByValueNode(selectedCamera.Device);

                #region Tracking
                // The PTZ camera that tracks the selected camera, if any, decides whether the
                // selected camera is sent to its home preset.
                Camera trackingPTZCamera = selectedCamera.TrackingPTZCamera; // ptz가 tracking 기능을 제공하는가?
                // The GotoPreset command is sent only when a tracking PTZ camera exists, it is not
                // currently object tracking, and HomePresetNo is non-zero; for example
                // HomePresetNo 5 sends GotoPreset 5 to the selected camera's own device ID.
                if (trackingPTZCamera != null
                    && trackingPTZCamera.PtzIsStartObjectTracking == false
                    && selectedCamera.HomePresetNo != 0)
                {
                    this.PresentationModel.VideoManager.ExecutePTZCommand(selectedCamera.DeviceID, PTZCommand.GotoPreset, selectedCamera.HomePresetNo);
                }
                #endregion Tracking
            }

            // DetectionCameraDokc에 Camera생성
            if (dockToolManager1.HaveDockPanel(ClientDockPanelType.DetectionCamera))
            {
                // HaveDockPanel is checked first, so GetDockPage is only asked for a panel that
                // exists before it is cast to DetectionCameraDockPanel.
                DetectionCameraDockPanel dockPanel = dockToolManager1.GetDockPage(ClientDockPanelType.DetectionCamera) as DetectionCameraDockPanel;
                dockPanel.LoadData(this.PresentationModel, SelectedCamera);
            }

            UpdateRibbonControl();
            UpdateAudioControl();

            // Listeners of the custom view event receive the camera, or null when none is
            // selected.
            OnChangedCustomViewEvent(new ChangedCustomViewEventArgs(SelectedCamera));
        } private void displayControl1_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            // The dock panel is loaded with the SelectedCamera value from before this change,
            // because SelectedCamera is reassigned only afterwards.
            try
            {
                if (dockToolManager1.HaveDockPanel(ClientDockPanelType.DetectionCamera))
                {
                    DetectionCameraDockPanel dockPanel = dockToolManager1.GetDockPage(ClientDockPanelType.DetectionCamera) as DetectionCameraDockPanel;
                    dockPanel.LoadData(this.PresentationModel, SelectedCamera);
                }

                // With no selected tile SelectedCamera becomes null; any exception is written to
                // the log instead of leaving the display control's event.
                SelectedCamera = displayControl1.SelectedTile != null ? displayControl1.SelectedTile.AssignedCamera : null;
            }
            catch (Exception err)
            {
                LogWriter.WriteLogEntry(err, LogType.Error);
            }
        }
        private void displayControl1_DragDropStopVideo(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    displayControl1_DragDropStopVideo(sender, e);
                }
                    ));

                return;
            }
        }

        private void displayControl1_CurrentPageChanged(object sender, EventArgs e)
        {
            // The slider check follows the new page, and the view layout is saved only when a
            // presentation model is present; unlike assignment changes, this path does not check
            // SelectedViewLayout first.
            horzButtonSliderControl1.SetCheck(displayControl1.CurrentPage, true);
            if (this.PresentationModel != null)
                this.PresentationModel.UpdateViewLayout(displayControl1.TileBindings);
        }

        private void displayControl1_TileItemDropped(object sender, TileBinding tile, DragEventArgs e)
        {
            try
            {
                // The payload is read in the first format the data object lists, including
                // converted formats; a tree list node is replaced by the CustomData held in its
                // Tag, while any other payload is passed on as it is.
                object dragNode = e.Data.GetData(e.Data.GetFormats(true)[0]);
                if (dragNode is TreeListNode)
                {
                    TreeListNode node = (TreeListNode)dragNode;
                    // When the node's Tag is not TreeNodeExtendedData, nodeData is null and
                    // reading CustomData throws; the catch below logs it as an invalid drop type.
                    TreeNodeExtendedData nodeData = ((TreeListNode)dragNode).Tag as TreeNodeExtendedData;
                    dragNode = nodeData.CustomData;
                }

                // Listeners get the unwrapped payload, such as a device or layout object carried
                // by the dragged node.
                OnChangedCustomViewEvent(new ChangedCustomViewEventArgs(dragNode));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry("Invalid drop-type in DisplayControl. Exception: " + ex.Message);
            }
        }

        // DockManagerLive의 Layout을 보존했다가 복구함
        private void DockManagerLiveLayoutUpdate(bool saved)
        {
            try
            {
                // With no dock panels in dockManagerLive, both saving and restoring do nothing,
                // and any existing stream is kept.
                if (dockManagerLive.Count > 0)
                {
                    if (saved == true)
                    {
                        // The stream is created on the first save and reused while it is held.
                        if (layoutMemStream == null)
                            layoutMemStream = new MemoryStream();

                        dockManagerLive.SaveLayoutToStream(layoutMemStream);

                        // Rewinding after saving lets a later restore read the layout from its
                        // start.
                        layoutMemStream.Seek(0, SeekOrigin.Begin);
                    }
                    else
                    {
                        // Restoring consumes the saved layout: the stream is closed, disposed and
                        // set to null, so each restore needs a save before it; a restore with no
                        // saved stream passes null, and any exception is logged.
                        dockManagerLive.RestoreLayoutFromStream(layoutMemStream);

                        if (layoutMemStream != null)
                        {
                            layoutMemStream.Close();
                            layoutMemStream.Dispose();
                            layoutMemStream = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion #### displayControl 이벤트 핸들링 ####

        //========================================================================
        #region treeViews 이벤트 핸들링
        #region #### systemView ####
        private void cboViewType_EditValueChanged(object sender, EventArgs e)
        {
            // Changes are ignored while the page is disposing or before its window handle exists.
            if (ControlDisposing || IsHandleCreated == false)
                return;

            // Each view mode selects its own tab (0, 1 or 2) and points the tree list controller
            // at that tab's tree list; a mode without a case leaves the tab and controller as they
            // were.
            switch ((ServiceCodeViewMode)cboViewType.EditValue)
            {
                case ServiceCodeViewMode.AllServiceCodeLayoutView:
                    xtraTabControlServiceView.SelectedTabPageIndex = 0;
                    treeListControllerEx1.SetTreeList(viewAllServiceTreeList);
                    break;
                case ServiceCodeViewMode.ServiceCodeLayoutView:
                    xtraTabControlServiceView.SelectedTabPageIndex = 1;
                    treeListControllerEx1.SetTreeList(viewServiceTreeList);
                    break;
                case ServiceCodeViewMode.UserViewLayoutView:
                    xtraTabControlServiceView.SelectedTabPageIndex = 2;
                    treeListControllerEx1.SetTreeList(viewUserTreeList);
                    break;
            }
            // The custom view popup handler is set on ActiveServiceCodeList after the tab switch,
            // for every mode.
            ActiveServiceCodeList.PopupHandler = customViewerPopupHandler;
        }

        void systemViewer1_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            // Only analog and IP camera nodes whose device has a camera run ChangeDisplayChannel
            // through this.PresentationModel's command model; double-clicks on any other node type
            // do nothing.
            switch (treeNode.GetNodeType())
            {
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.IPCamera:
                    Device device = treeNode as Device;
                    if (device != null && device.Camera != null)
                        this.PresentationModel.CommandsModel.ExecuteCommand(this, CommandEnum.ChangeDisplayChannel, device);

                    break;
            }
        }
        #endregion #### systemView ####

        #region #### viewView ####
        void treeViewViews_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            // Camera nodes are handled as in the system viewer but through pmodLiveViewer's
            // command model, and view layout nodes run ReturnToLiveViewWithViewLayout with that
            // layout.
            switch (treeNode.GetNodeType())
            {
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.IPCamera:
                    Device device = treeNode as Device;
                    if (device != null && device.Camera != null)
                        pmodLiveViewer.CommandsModel.ExecuteCommand(this, CommandEnum.ChangeDisplayChannel, device);

                    break;
                case TeldaliaNodeType.ViewLayout:
                    ViewLayout viewLayout = treeNode as ViewLayout;
                    if (viewLayout != null)
                        pmodLiveViewer.CommandsModel.ExecuteCommand(this, CommandEnum.ReturnToLiveViewWithViewLayout, viewLayout);

                    break;
            }
        }
        #endregion #### viewView ####

        #region #### SystemViewer ####
        private void systemViewer1_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            // Headers of columns that are not status image columns keep default drawing, because
            // the method returns before e.Handled is set.
            if (this.Disposing || e.Column == null)
                return;

            SystemViewer.StatusImageColumn statusImg = SystemViewer.GetStatusImageColumnByName(e.Column.FieldName);
            if (statusImg == SystemViewer.StatusImageColumn.None)
                return;

            // The default header is painted first, and the column's status image is then drawn
            // centered over it: with a 40-pixel-wide header and a 16-pixel image the image starts
            // 12 pixels from the left edge.
            e.Painter.DrawObject(e.ObjectArgs);

            Image image = null;
            switch (statusImg)
            {
                case SystemViewer.StatusImageColumn.ProximityDevice:
                    image = imageCollection1.Images[3];
                    break;
                case SystemViewer.StatusImageColumn.Relay:
                    image = imageCollection1.Images[2];
                    break;
                case SystemViewer.StatusImageColumn.Assigned:
                    image = imageCollection1.Images[4];
                    break;
                case SystemViewer.StatusImageColumn.OnTour:
                    image = imageCollection1.Images[8];
                    break;
            }

            if (image != null)
                e.Graphics.DrawImage(image,
                    e.Bounds.Left + ((e.Bounds.Width - imageCollection1.ImageSize.Width) / 2),
                    e.Bounds.Top + ((e.Bounds.Height - imageCollection1.ImageSize.Height) / 2),
                    imageCollection1.ImageSize.Width,
                    imageCollection1.ImageSize.Height);

            // 그려지는 이미지를 초기화해줌.
            e.Handled = true;
        }
        private void systemViewer1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (this.Disposing)
                    return;

                // Only rows backed by a data record, and then only Device records, get status
                // icons; any other cell keeps its default drawing.
                ITeldaliaTreeNode data = systemViewer1.GetDataRecordByNode(e.Node);
                if (data == null)
                    return;
                // The centered image position is worked out once per cell and shared by every
                // status column case below.
                int imageLeftPosition = e.Bounds.Left + ((e.Bounds.Width - imageCollection1.ImageSize.Width) / 2);
                int imageTopPosition = e.Bounds.Top + ((e.Bounds.Height - imageCollection1.ImageSize.Height) / 2);

                Device device = data as Device;
                if (device == null)
                    return;

                switch (SystemViewer.GetStatusImageColumnByName(e.Column.FieldName))
                {
                    case SystemViewer.StatusImageColumn.ProximityDevice:
                        // The proximity icon appears only for cameras with at least one proximity
                        // camera.
                        if (device.Camera != null && device.Camera.ProximityCameras.Count > 0)
                            e.Graphics.DrawImage(imageCollection1.Images[3],
                                imageLeftPosition,
                                imageTopPosition,
                                imageCollection1.ImageSize.Width,
                                imageCollection1.ImageSize.Height);
                        break;
                    case SystemViewer.StatusImageColumn.Relay:
                        bool relayOn = false;
                        int onCount = 0;
                        // RelayExistStatus fills relayOn through ref and onCount through out, and
                        // its return value says whether the device has relays at all.
                        bool exist = RelayExistStatus(device, ref relayOn, out onCount);
                        if (exist)
                        {
                            // Relay cells pick one of three images: image 0 when the device is
                            // neither connected nor locally connected for live, image 1 when it is
                            // connected with relayOn true, and image 2 when it is connected with
                            // relayOn false.
                            if (device.IsConnected || device.IsLocalConnected(ConnectionType.Live))
                            {
                                if (relayOn == true)
                                {
                                    e.Graphics.DrawImage(imageCollection1.Images[1],
                                        imageLeftPosition,
                                        imageTopPosition,
                                        imageCollection1.ImageSize.Width,
                                        imageCollection1.ImageSize.Height);
                                }
                                else
                                {
                                    e.Graphics.DrawImage(imageCollection1.Images[2],
                                        imageLeftPosition,
                                        imageTopPosition,
                                        imageCollection1.ImageSize.Width,
                                        imageCollection1.ImageSize.Height);
                                }
                            }
                            else
                            {
                                e.Graphics.DrawImage(imageCollection1.Images[0],
                                    imageLeftPosition,
                                    imageTopPosition,
                                    imageCollection1.ImageSize.Width,
                                    imageCollection1.ImageSize.Height);
                            }

                            // 이렇게 해둔 이유는 TreeViewing은 바뀌지 않는 이상 서버로부터 SetValue를 하지 않는게 원칙이라서 
                            // 이벤트가 발생할 때는 일일이 LastDrawNodeEventArgs로서 화면을 기억해뒀다가 화면이 stable할 때 마다
                            // 그 부분까지 lastDrawNodeEventArgs해주기 위함.
                            lastDrawNodeEventArgs = e;
                        }
                        break;
                    case SystemViewer.StatusImageColumn.Assigned:
                        // The assigned icon appears only for camera devices whose camera is
                        // currently assigned to any tile of the display control.
                        if (device.IsCamera && displayControl1.GetAllAssignedCameras().Contains(device.Camera))
                        {
                            e.Graphics.DrawImage(imageCollection1.Images[4],
                                imageLeftPosition,
                                imageTopPosition,
                                imageCollection1.ImageSize.Width,
                                imageCollection1.ImageSize.Height);
                        }
                        break;
                    case SystemViewer.StatusImageColumn.OnTour:
                        // A PtzActiveTourNumber other than -1 marks a running tour; this image is
                        // drawn at a point at its own size, unlike the other cells, which use the
                        // image collection's size.
                        if (device.IsCamera && device.Camera.PtzActiveTourNumber != -1)
                        {
                            e.Graphics.DrawImage(imageCollection1.Images[8], new Point(imageLeftPosition, imageTopPosition));
                        }
                        break;
                }
            }

            catch (Exception ex)
            {
                // Exceptions during drawing are logged so one cell does not stop the tree list
                // from painting.
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void systemViewer1_TreeMouseMove(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);
            TeldaliaTreeList teldaliaTreeList = sender as TeldaliaTreeList;
            bool reset = true;
            // Hit info is worked out at the mouse position in the tree list's own coordinates, and
            // rows without a Device record hide any hint at once.
            TreeListHitInfo hitInfo = teldaliaTreeList.CalcHitInfo(new Point(e.X, e.Y));
            Device device = teldaliaTreeList.GetDataRecordByNode(hitInfo.Node) as Device;
            if (device == null)
            {
                toolTipControllerRelay.HideHint();
                return;
            }

            // Hints are considered only when the pointer is over a status cell. Anywhere else
            // on a device row, reset stays true and the hint is hidden.
            if (hitInfo.HitInfoType == HitInfoType.Cell)
            {
                // Each case shows a hint and clears reset only when its condition holds; otherwise
                // the hint shown before is hidden below.
                switch (SystemViewer.GetStatusImageColumnByName(hitInfo.Column.FieldName))
                {
                    case SystemViewer.StatusImageColumn.ProximityDevice:
                        // The condition matches the one the proximity icon is drawn under, so this
                        // hint appears only over a drawn icon.
                        if (device.Camera != null && device.Camera.ProximityCameras.Count > 0)
                        {
                            // Control.MousePosition is in screen coordinates, which is where the
                            // hint is placed.
                            toolTipControllerRelay.ShowHint(Properties.Resources.TreeList_ProximityCameras, Control.MousePosition);
                            reset = false;
                        }
                        break;
                    case SystemViewer.StatusImageColumn.Relay:
                        bool relayOn = false;
                        int onCount = 0;
                        bool exist = RelayExistStatus(device, ref relayOn, out onCount);
                        if (exist)
                        {
                            // onCount from RelayExistStatus is formatted into the relay hint text.
                            toolTipControllerRelay.ShowHint(string.Format(Properties.Resources.TreeList_HaveRelay, onCount), Control.MousePosition);
                            reset = false;
                        }
                        break;
                    case SystemViewer.StatusImageColumn.Assigned:
                        // This hint appears for cameras that are not assigned to any tile, the
                        // inverse of the case in which the assigned icon is drawn.
                        if (device.IsCamera && !displayControl1.GetAllAssignedCameras().Contains(device.Camera))
                        {
                            toolTipControllerRelay.ShowHint(Properties.Resources.NotStartLive, Control.MousePosition);
                            reset = false;
                        }
                        break;
                    case SystemViewer.StatusImageColumn.OnTour:
                        if (device.IsCamera && device.Camera.PtzActiveTourNumber != -1)
                        {
                            // The tour hint is shown without an explicit position, unlike the
                            // other hints.
                            toolTipControllerRelay.ShowHint(Properties.Resources.TourRunning);
                            reset = false;
                        }
                        break;
                }
            }

            if (reset)
            {
                toolTipControllerRelay.HideHint();
            }
        }

        private void systemViewer1_TreeMouseLeave(object sender, EventArgs e)
        {
            // Leaving the tree list always hides the hint, since mouse move no longer runs to
            // reset it.
            toolTipControllerRelay.HideHint();
        }
        #endregion #### SystemViewer ####
        #endregion treeViews 이벤트 핸들링
        //========================================================================
    }
}
