using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;

using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.LiveViewer.Properties;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.ImageButtonSlider;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols.Keyboard;
using Teldalia.Common.VideoSystem;

namespace Teldalia.Client.LiveViewer
{
    /// <summary>
    /// The module's set-up and tear-down, its display commands (new layout, full screen, view
    /// image) and the handlers its designer and its other parts join.
    /// </summary>
    public partial class LiveViewerModule
    {
        /// <summary>The controller on the PTZ dock panel while it is shown.</summary>
        private PTZController ptzDockController;

        #region Set-up and tear-down
        /// <summary>
        /// The live display joins the session's video with the user's display settings; its tiles'
        /// menu is the live display popup.
        /// </summary>
        private void InitializeDisplayControl()
        {
            displayControl1.InitDisplayControl(PresentationModel.Connection);
            displayControl1.PopupHandler = liveDisplayPopupHandler;
            RemoteClientSettings settings = PresentationModel.ClientConfig;
            if (settings != null)
            {
                displayControl1.AllowStretching = settings.AllowStretching;
                displayControl1.FixedLayout = settings.FixedLayout;
                displayControl1.IsLocked = settings.LockTiles;
            }
        }

        /// <summary>
        /// The view lists the combo box switches between: all views, the service code views and
        /// the user's own views (cboViewType_EditValueChanged shows the one chosen).
        /// </summary>
        private void SetupViewTypes()
        {
            viewTypes.Clear();
            viewTypes.Add(new GenericListItem(Resources.ViewsAllGlobalUser, ServiceCodeViewMode.AllServiceCodeLayoutView));
            viewTypes.Add(new GenericListItem(Resources.ViewsGlobalUser, ServiceCodeViewMode.ServiceCodeLayoutView));
            viewTypes.Add(new GenericListItem(Resources.ViewsOnlyUser, ServiceCodeViewMode.UserViewLayoutView));
            cboViewType.Properties.DataSource = viewTypes;
            cboViewType.Properties.DisplayMember = "DisplayText";
            cboViewType.Properties.ValueMember = "Value";
            cboViewType.EditValue = ServiceCodeViewMode.AllServiceCodeLayoutView;
            cboViewType.EditValueChanged += cboViewType_EditValueChanged;
        }

        /// <summary>
        /// Called as the module is disposed: its histories are kept, the model's and the
        /// session's events left and the display released.
        /// </summary>
        private void Uninitialize()
        {
            if (pmodLiveViewer == null)
                return;
            SaveHistories();

            PresentationModel.Connection.ConnectionRestored -= Connection_ConnectionRestored;
            PresentationModel.Connection.ConnectionGhost -= Connection_ConnectionGhost;
            PresentationModel.PropertyChanged -= PresentationModel_PropertyChanged;
            PresentationModel.ViewListChanged -= PresentationModel_ViewListChanged;
            PresentationModel.SelectedViewLayoutChanged -= PresentationModel_SelectedViewLayoutChanged;
            PresentationModel.CommandExecuted -= PresentationModel_CommandExecuted;
            PresentationModel.ModuleActivationChanged -= PresentationModel_ModuleActivationChanged;
            PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
            PresentationModel.DeviceAdded -= PresentationModel_DeviceAdded;
            PresentationModel.DataModel.GetDataChangeByEntity<DevicePermission>().DataChanged -= DevicePermissions_DataChanged;
            PresentationModel.DataModel.GetDataChangeByEntity<SystemPermission>().DataChanged -= SystemPermissions_DataChanged;
            PresentationModel.Context.KeyboardCommandFired -= Context_KeyboardCommandFired;
            PresentationModel.VideoManager.LocalDeviceStatusChanged -= VideoManager_LocalDeviceStatusChanged;
            PresentationModel.LiveCameraHandler.ActiveCameraChanged -= LiveCameraHandler_ActiveCameraChanged;

            if (pageSequenceMain != null)
                pageSequenceMain.StopSequence();
            displayControl1.UninitDisplayControl();
            PresentationModel.Dispose();
            pmodLiveViewer = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                BeforeDisposeComponents(disposing);
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Display
        /// <summary>
        /// An empty display of the current layout: the view shown is closed with its cameras.
        /// </summary>
        private void NewLayout()
        {
            PresentationModel.LoadViewLayout(null);
            displayControl1.OpenViewLayout(null);
            SelectedCamera = null;
            UpdateRibbonControl();
        }

        private void StopAllVideo()
        {
            displayControl1.StopAllVideo();
            if (pageAudioControl1.IsAudioPlay || pageAudioControl1.IsMikePlay)
                pageAudioControl1.StopAudioAndMike();
        }

        /// <summary>
        /// The display area fills the screen, stretched, without its page bar; closing the form
        /// returns it (fullScreen_FormClosed).
        /// </summary>
        private void ShowFullScreen()
        {
            if (IsFullScreenMode)
                return;
            switch (CurrentPage)
            {
                case TabPage.LiveView:
                    displayControl1.AllowStretching = true;
                    panelControl1.Visible = false;
                    break;
                case TabPage.Sequence:
                    pageSequenceMain.AllowStretching = true;
                    break;
            }
            fullScreen = FullScreen.ShowForm(this.FindForm(), displayArea);
            fullScreen.FormClosed += fullScreen_FormClosed;
            liveDisplayPopupHandler.EnableFullScreen(true);
        }

        /// <summary>
        /// The whole live display as one image, saved through the image form.
        /// </summary>
        private void CapturingViewImage()
        {
            if (displayControl1.Width <= 0 || displayControl1.Height <= 0)
                return;
            Bitmap image = new Bitmap(displayControl1.Width, displayControl1.Height);
            displayControl1.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
            ShowSaveImageForm(image, null);
        }

        private void displayControl1_AllowStretchingChanged(object sender, EventArgs e)
        {
            PresentationModel.RibbonStretching.Checked = displayControl1.AllowStretching;
        }

        private void displayControl1_LockTilesChanged(object sender, EventArgs e)
        {
            PresentationModel.RibbonLockTile.Checked = displayControl1.IsLocked;
        }

        private void displayControl1_FixedLayoutChanged(object sender, EventArgs e)
        {
            PresentationModel.RibbonFixedLayout.Checked = displayControl1.FixedLayout;
        }

        /// <summary>
        /// The page bar's buttons are the display's pages.
        /// </summary>
        private void horzButtonSliderControl1_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            displayControl1.CurrentPage = e.ButtonNumber;
        }

        private void xtraTabControlView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && IsFullScreenMode)
            {
                fullScreen.Close();
                e.Handled = true;
            }
        }

        private void displayArea_BeforeProcessCmdKey(object sender, CmdKeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape && IsFullScreenMode)
            {
                fullScreen.Close();
                e.IsProcesed = true;
            }
        }
        #endregion

        #region Views tree
        private void viewTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            LoadViewLayout(ActiveServiceCodeList.FocusedDataRecord as ViewLayout);
        }

        private void viewTreeList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            ShowHitInfo(ActiveServiceCodeList.CalcHitInfo(e.Location));
        }

        private void viewTreeList_MouseMove(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = ActiveServiceCodeList.CalcHitInfo(e.Location);
            string tag = hitInfo.Node != null && hitInfo.Column != null && hitInfo.Column.Tag != null ? hitInfo.Column.Tag.ToString() : null;
            if (tag == "Del")
                toolTipControllerCustomViews.ShowHint(Resources.View_Delete, Control.MousePosition);
            else if (tag == "Edit")
                toolTipControllerCustomViews.ShowHint(Resources.View_Edit, Control.MousePosition);
            else
                toolTipControllerCustomViews.HideHint();
        }

        private void viewTreeList_MouseLeave(object sender, EventArgs e)
        {
            toolTipControllerCustomViews.HideHint();
        }

        /// <summary>
        /// The edit and delete columns show their images only on the focused view's row.
        /// </summary>
        private void viewTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.Tag == null || (e.Column.Tag.ToString() != "Del" && e.Column.Tag.ToString() != "Edit"))
                return;
            if (e.Node != ((TreeList)sender).FocusedNode)
                e.Handled = true;
        }
        #endregion

        #region System tree
        /// <summary>
        /// The focused device's remote setup is offered from the ribbon.
        /// </summary>
        private void systemViewer1_TreeMouseClick(object sender, MouseEventArgs e)
        {
            Device device = systemViewer1.FocusedNodeData as Device;
            PresentationModel.RibbonRemoteSetup.Enabled = device != null && device.GetNetworkDevice() != null;
        }

        private void systemViewer1_ViewModeChanged(object viewer, SystemViewerMode newViewMode)
        {
            if (ControlDisposing || PresentationModel.ClientConfig == null)
                return;
            PresentationModel.ClientConfig.TreeViewMode = newViewMode;
        }

        private void systemViewer1_QueryNodeSelectImage(object sender, QueryNodeImageEventArgs e)
        {
        }

        /// <summary>
        /// A group dropped on a group moves under it; a device dropped on a group joins it, on a
        /// server moves to its storage server.
        /// </summary>
        private void systemViewer1_NodeDragDropped(ITeldaliaTreeNode source, ITeldaliaTreeNode target, DragDropEffects effects)
        {
            if (source == null || target == null)
                return;
            CommandEnum command;
            if (source is CustomGroup && target is CustomGroup)
                command = CommandEnum.ChangeParentOfCustomGroup;
            else if (source is Device && target is CustomGroup)
                command = CommandEnum.ChangeCustomGroupOfDevice;
            else if (source is Device && target is Server)
                command = CommandEnum.ChangeStorageServerOfDevice;
            else
                return;
            PresentationModel.CommandsModel.ExecuteCommand(this, command, new MoveEntityCommandArgs(source, target));
        }

        private void systemViewer1_TreeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && systemViewer1.FocusedNodeData != null)
            {
                systemViewer1_TreeNodeDoubleClicked(systemViewer1.FocusedNodeData);
                e.Handled = true;
            }
        }

        private void VideoManager_LocalDeviceStatusChanged(object sender, DeviceStatusChangedEventArgs e)
        {
            if (ControlDisposing)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<DeviceStatusChangedEventArgs>(VideoManager_LocalDeviceStatusChanged), sender, e);
                return;
            }
            systemViewer1.Refresh();
            UpdateRibbonControl();
        }

        /// <summary>
        /// Discovery runs while its group is open.
        /// </summary>
        private void layoutControl1_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {
            ShowHideSplitter();
            if (e.Group != layoutDiscoverredGroup || layoutDiscoverredGroup.Visibility != LayoutVisibility.Always)
                return;
            if (e.Group.Expanded)
                pageDiscoverred1.Start();
            else
                pageDiscoverred1.Stop();
        }

        private void pageDiscoverred1_NodeDoubleClicked(object sender, EventArgs e)
        {
            AddDiscoverredDevices(GetSelectedServer());
        }

        private void txtNetworkAddress_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtNetworkAddress.Text))
                return;
            AddDevice(GetSelectedServer(), txtNetworkAddress.Text);
        }

        private void txtNetworkAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Enter || string.IsNullOrEmpty(txtNetworkAddress.Text))
                return;
            AddDevice(GetSelectedServer(), txtNetworkAddress.Text);
            e.Handled = true;
        }

        /// <summary>
        /// An empty box shows the quick-add hint in italics.
        /// </summary>
        private void txtNetworkAddress_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                e.DisplayText = string.Format("{0}) {1} [:{2}]", Resources.QuickAdd, Resources.Address, Resources.WebPort);
                txtNetworkAddress.ToolTip = string.Format(Resources.TipQuickAdd, PresentationModel.DataModel.SystemSettings.General_OEMName);
                if (txtNetworkAddress.Properties.Appearance.Font.Style != FontStyle.Italic)
                {
                    txtNetworkAddress.CustomDisplayText -= txtNetworkAddress_CustomDisplayText;
                    txtNetworkAddress.Properties.Appearance.Font = new Font(txtNetworkAddress.Properties.Appearance.Font, FontStyle.Italic);
                    txtNetworkAddress.CustomDisplayText += txtNetworkAddress_CustomDisplayText;
                }
            }
            else
            {
                txtNetworkAddress.ToolTip = string.Empty;
            }
        }

        private void txtNetworkAddress_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtNetworkAddress.Text) && txtNetworkAddress.Properties.Appearance.Font.Style == FontStyle.Italic)
            {
                txtNetworkAddress.CustomDisplayText -= txtNetworkAddress_CustomDisplayText;
                txtNetworkAddress.Properties.Appearance.Font = new Font(txtNetworkAddress.Properties.Appearance.Font, FontStyle.Regular);
                txtNetworkAddress.CustomDisplayText += txtNetworkAddress_CustomDisplayText;
            }
        }
        #endregion

        #region Navigation and docking
        /// <summary>
        /// The sequence group shows the sequence page (made on its first use), the cameras group
        /// the live display.
        /// </summary>
        private void navBarControl1_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            if (e.Group == navBarGroupSequenceViews)
            {
                if (pageSequenceMain == null)
                {
                    pageSequenceMain = new PageSequenceMain();
                    pageSequenceMain.Dock = DockStyle.Fill;
                    xtraTabPageSequence.Controls.Add(pageSequenceMain);
                    pageSequenceMain.LoadData(PresentationModel);
                    pageSequenceMain.ClickItemEvent += pageSequenceMain_ClickItemEvent;
                    pageSequenceMain.TileClickEvent += pageSequenceMain_TileClickEvent;
                    InitializeViews();
                }
                xtraTabControlView.SelectedTabPageIndex = (int)TabPage.Sequence;
            }
            else
            {
                xtraTabControlView.SelectedTabPageIndex = (int)TabPage.LiveView;
            }
            UpdateRibbonControl();
        }

        private void dockManagerLive_StartDocking(object sender, DockPanelCancelEventArgs e)
        {
            // Tool panels stay where the module docks them.
            e.Cancel = true;
        }

        /// <summary>
        /// A tool panel shown gets its page: the PTZ control of the selected camera, the hotspot,
        /// the detection cameras or the instant playback of the module's model.
        /// </summary>
        private void dockToolManager1_DockPanelAdded(object sender, DockToolEventArgs e)
        {
            Control page = null;
            switch ((ClientDockPanelType)e.Panel.Tag)
            {
                case ClientDockPanelType.PTZ:
                    PTZController ptz = new PTZController();
                    PresentationModel.LiveCameraHandler.RegisterPTZControl(ptz);
                    ptz.LoadData(PresentationModel.Connection, SelectedCamera, PresentationModel.DataModel.SystemSettings.PTZCommandInterval);
                    // The controller follows the active camera, as the hotspot panel's does.
                    ptzDockController = ptz;
                    PresentationModel.LiveCameraHandler.ActiveCameraChanged += LiveCameraHandler_ActiveCameraChanged;
                    e.Panel.Text = Resources.PTZController;
                    // The bottom panel takes the controller's height, so that its groups show.
                    e.Panel.Height = ptz.Height;
                    page = ptz;
                    break;
                case ClientDockPanelType.Hotspot:
                    HotspotDockPanel hotspot = new HotspotDockPanel();
                    hotspot.LoadData(PresentationModel);
                    // The hotspot starts on the selected tile's camera, as the PTZ page does.
                    if (displayControl1.SelectedTile != null && displayControl1.SelectedTile.HasAssignedCamera)
                        hotspot.HotspotControl.SetActiveDisplay(displayControl1.SelectedTile.DisplayID, displayControl1.SelectedTile.AssignedCamera);
                    e.Panel.Text = Resources.Hotspot;
                    // The side panel takes the page's width, so that the hotspot's buttons read whole.
                    e.Panel.Width = hotspot.Width;
                    page = hotspot;
                    break;
                case ClientDockPanelType.DetectionCamera:
                    DetectionCameraDockPanel detection = new DetectionCameraDockPanel();
                    detection.LoadData(PresentationModel, SelectedCamera);
                    e.Panel.Text = Resources.DetectionCameras;
                    page = detection;
                    break;
                case ClientDockPanelType.Search:
                    PageSearchInLiveSearch search = new PageSearchInLiveSearch();
                    search.LoadData(new PmodSearchLiveView(PresentationModel));
                    e.Panel.Text = Resources.SearchInLive;
                    page = search;
                    break;
            }
            if (page != null)
            {
                page.Dock = DockStyle.Fill;
                e.Panel.Controls.Add(page);
                e.Page = page;
            }
        }

        private void dockToolManager1_DockPanelRemoved(object sender, DockToolEventArgs e)
        {
            if (e.Page is PTZController)
            {
                PresentationModel.LiveCameraHandler.ActiveCameraChanged -= LiveCameraHandler_ActiveCameraChanged;
                ptzDockController = null;
                PresentationModel.LiveCameraHandler.UnregisterPTZControl((PTZController)e.Page);
            }
            else if (e.Page is HotspotDockPanel)
                PresentationModel.LiveCameraHandler.UnregisterHotspotControl(((HotspotDockPanel)e.Page).HotspotControl);
        }

        /// <summary>
        /// The PTZ panel shows and drives the camera of the tile selected now (greyed for a camera
        /// without PTZ).
        /// </summary>
        private void LiveCameraHandler_ActiveCameraChanged(object sender, EventArgs e)
        {
            if (ptzDockController != null)
                ptzDockController.LoadData(PresentationModel.Connection, PresentationModel.LiveCameraHandler.ActiveCamera, PresentationModel.DataModel.SystemSettings.PTZCommandInterval);
        }
        #endregion

        #region Keyboard and joystick
        /// <summary>
        /// The keyboard's or joystick's commands act on the active module: a number shows that
        /// camera in the selected tile; the PTZ commands move the selected tile's camera.
        /// </summary>
        private void Context_KeyboardCommandFired(object sender, KeyboardEventArgs e)
        {
            if (ControlDisposing || PresentationModel == null || !PresentationModel.ModuleActivation)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<KeyboardEventArgs>(Context_KeyboardCommandFired), sender, e);
                return;
            }

            if (e.Command == KeyboardViewCommand.NumberInput.ToString())
            {
                Camera camera = PresentationModel.DataModel.FindEntityByID<Camera>(Convert.ToInt32(e.Params[0]));
                if (camera == null)
                    return;
                if (displayControl1.SelectedTile != null)
                    displayControl1.SetTileAssignment(displayControl1.SelectedTile, camera);
                else
                    displayControl1.StartVideoInNextTile(camera, true);
                return;
            }

            Camera selected = displayControl1.SelectedTile != null ? displayControl1.SelectedTile.AssignedCamera : null;
            if (selected == null || !selected.PTZEnabled || !PresentationModel.Connection.User.CanExecutePTZ(selected.DeviceID))
                return;
            int deviceID = selected.DeviceID;
            switch ((KeyboardPtzCommand)Enum.Parse(typeof(KeyboardPtzCommand), e.Command))
            {
                case KeyboardPtzCommand.Stop:
                    PresentationModel.VideoManager.ExecutePTZCommand(deviceID, PTZCommand.Stop);
                    break;
                case KeyboardPtzCommand.PtzMove:
                    PresentationModel.VideoManager.ExecutePTZCommand(deviceID, PTZCommand.Move, (int)(PTZDirection)e.Params[0], e.Params[1]);
                    break;
                case KeyboardPtzCommand.PtzZoom:
                    PresentationModel.VideoManager.ExecutePTZCommand(deviceID, (ZoomDirection)e.Params[0] == ZoomDirection.Zoom_In ? PTZCommand.ZoomIn : PTZCommand.ZoomOut);
                    break;
                case KeyboardPtzCommand.PtzFocus:
                    PresentationModel.VideoManager.ExecutePTZCommand(deviceID, (FocusDirection)e.Params[0] == FocusDirection.Focus_Near ? PTZCommand.FocusIn : PTZCommand.FocusOut);
                    break;
                case KeyboardPtzCommand.GoPreset:
                    PresentationModel.VideoManager.ExecutePTZCommand(deviceID, PTZCommand.GotoPreset, e.Params[0]);
                    break;
                case KeyboardPtzCommand.SetPreset:
                    PresentationModel.VideoManager.ExecutePTZCommand(deviceID, PTZCommand.SetPreset, e.Params[0]);
                    break;
                case KeyboardPtzCommand.AutoPan:
                    PresentationModel.VideoManager.ExecutePTZCommand(deviceID, PTZCommand.StartPresetTour, e.Params[0]);
                    break;
            }
        }
        #endregion
    }
}
