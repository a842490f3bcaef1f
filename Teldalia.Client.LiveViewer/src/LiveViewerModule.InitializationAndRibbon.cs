/*
 * Prepares the live viewer page and keeps its ribbon in step with what the user selects. OnLoad
 * updates the ribbon, asks the command model to initialize devices, focuses an optional start-up
 * view layout, loads the PTZ and tile key controllers and, when allowed, starts hardware
 * discovery. InitializeTreeList sets which node types the device tree shows, its drag-and-drop
 * rules, status columns and popup handlers, and binds the layout tree lists. UpdateRibbonControl
 * and EnableSnapShot set the enabled, checked and allowed state of ribbon items from the current
 * tab, the selected camera, the display layout and the user's permissions. Smaller helpers count a
 * device's relays, show or hide the audio control, and run the save-image dialog, which reports an
 * export event.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;

using Teldalia.SharedResources;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.IPFinder;
using Teldalia.Common.Logs;
using Teldalia.Common.VideoSystem;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Controls.KeyMaps;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Properties;
using Teldalia.Client.PresentationModel.RemoteClient;

using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.LiveViewer.Properties;
using Teldalia.Client.LiveViewer.TreeViewHandlers;

namespace Teldalia.Client.LiveViewer {
    public partial class LiveViewerModule : TeldaliaPageBase, IClientModule, ISupportsSimpleDisplay, IFullScreenable {
        #region Methods

        /// <summary>
        /// The first start-up setting applies only when PresentationModel.Count is 1 and the second
        /// only when it is 2. Any other count, a cleared flag, or an ID that no longer resolves to
        /// a ViewLayout leaves the tree focus unchanged.
        /// </summary>
        private void InitializeStartingViewer() {
            if((PresentationModel.DataModel.UserSettings as  RemoteClientSettings).StartingViewer && PresentationModel.Count == 1) {
                ViewLayout viewLayout = PresentationModel.DataModel.FindEntityByID<ViewLayout>((PresentationModel.DataModel.UserSettings as RemoteClientSettings).StartingViewerID);
                if(viewLayout != null) {
                    ActiveServiceCodeList.FocusNodeByData(viewLayout);
                }
            } else if((PresentationModel.DataModel.UserSettings as RemoteClientSettings).StartingSecondLiveViewer && PresentationModel.Count==2) {
                ViewLayout viewLayout = PresentationModel.DataModel.FindEntityByID<ViewLayout>((PresentationModel.DataModel.UserSettings as RemoteClientSettings).StartingSecondLiveViewerID);
                if (viewLayout != null) {
                    ActiveServiceCodeList.FocusNodeByData(viewLayout);
                }
            }
            // A flag becomes true only when its setting string equals bool.TrueString exactly, so
            // "true" in lower case reads as false. An exception from the lookup is swallowed, and
            // any flag not yet assigned keeps its earlier value.
            try {
                useTurkmenistanModule = GlobalProperties.GetApplicationSettingByName("Recognition_UseTurkmenistan") == bool.TrueString;
                useInpegModule = GlobalProperties.GetApplicationSettingByName("Recognition_UseInpegMoudle") == bool.TrueString;
            } catch {}
        }

        /// <summary>
        /// Package-type systems get separate visible-type lists for the custom group and service
        /// tree modes. Other systems get one list through the overload without a mode, plus
        /// connection status on whichever tree lists exist.
        /// </summary>
        private void InitializeTreeList() {
            if(PresentationModel.DataModel.SystemSettings.General_IsPackageType) {
                systemViewer1.SetAllowedNodeTypes(SystemViewerMode.CustomGroupView, SystemViewer.AllowedType.Visible, new List<TeldaliaNodeType> { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.AudioIn, TeldaliaNodeType.LPRMotionData, TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.IPCamera, TeldaliaNodeType.VideoServer, TeldaliaNodeType.View });
                systemViewer1.SetAllowedNodeTypes(SystemViewerMode.ServiceTree, SystemViewer.AllowedType.Visible, new List<TeldaliaNodeType> { TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.IPCamera, TeldaliaNodeType.VideoServer, TeldaliaNodeType.View });
            }else{
                systemViewer1.SetAllowedNodeTypes(SystemViewer.AllowedType.Visible, new List<TeldaliaNodeType> { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.IPCamera, TeldaliaNodeType.VideoServer, TeldaliaNodeType.View, TeldaliaNodeType.Map, TeldaliaNodeType.StorageServer });
				// Each mode's tree list is null-checked before use, because the lookup can return
				// nothing for a mode.
				if(systemViewer1.GetTreeListByViewMode(SystemViewerMode.CustomGroupView)!=null){
					systemViewer1.GetTreeListByViewMode(SystemViewerMode.CustomGroupView).ShowConnectionStatus = true;
				}
				if(systemViewer1.GetTreeListByViewMode(SystemViewerMode.ServiceTree)!=null){
					systemViewer1.GetTreeListByViewMode(SystemViewerMode.ServiceTree).ShowConnectionStatus = true;
				}
				if(systemViewer1.GetTreeListByViewMode(SystemViewerMode.AllServiceTree)!=null){
					systemViewer1.GetTreeListByViewMode(SystemViewerMode.AllServiceTree).ShowConnectionStatus = true;
				}
            }
            // With device editing, groups and maps can be dragged, cameras, audio and LPR nodes
            // can be dropped onto groups, views or the root, and views or video servers onto
            // views. Without editing, one source list is given and no target list.
            if(PresentationModel.SupportEditDevices) {
                systemViewer1.AddAllowedDragDropTypes( new List<TeldaliaNodeType> { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.Map });
                systemViewer1.AddAllowedDragDropTypes(new List<TeldaliaNodeType> { TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.IPCamera, TeldaliaNodeType.AudioIn, TeldaliaNodeType.LPRMotionData }, new List<TeldaliaNodeType> { TeldaliaNodeType.CustomGroup, TeldaliaNodeType.View, TeldaliaNodeType.Root });
                systemViewer1.AddAllowedDragDropTypes(new List<TeldaliaNodeType> { TeldaliaNodeType.View, TeldaliaNodeType.VideoServer }, new List<TeldaliaNodeType> { TeldaliaNodeType.View });
            }else {
                systemViewer1.AddAllowedDragDropTypes(new List<TeldaliaNodeType> { TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.IPCamera, TeldaliaNodeType.LPRMotionData, TeldaliaNodeType.AudioIn, TeldaliaNodeType.VideoServer,TeldaliaNodeType.View,TeldaliaNodeType.CustomGroup,TeldaliaNodeType.Map });
            }
            (systemViewer1.GetTreeListByViewMode(SystemViewerMode.CustomGroupView) as DevExpress.XtraTreeList.TreeList).OptionsSelection.MultiSelect = true;
            (systemViewer1.GetTreeListByViewMode(SystemViewerMode.ServiceTree) as DevExpress.XtraTreeList.TreeList).OptionsSelection.MultiSelect = true;
            // The LPR flag column is always shown, while the status column is hidden for
            // package-type systems.
            systemViewer1.ShowStatusImageColumns(new List<SystemViewer.StatusImageColumn> { SystemViewer.StatusImageColumn.LprFlag }, true);
            systemViewer1.ShowStatusImageColumns(new List<SystemViewer.StatusImageColumn> { SystemViewer.StatusImageColumn.Status }, !PresentationModel.DataModel.SystemSettings.General_IsPackageType);
            // The viewer gets the data model before popup handlers are attached and the data
            // source is refreshed. Each handler receives this page, the model and displayControl1,
            // so menu actions can reach the display tiles.
            systemViewer1.Initialize(PresentationModel.DataModel);
            systemViewer1.SetPopupHandler(SystemViewerMode.SystemView, new SystemTreePopupHandler(this, this.PresentationModel, displayControl1, TeldaliaViewType.SystemView));
            systemViewer1.SetPopupHandler(SystemViewerMode.CustomGroupView, new SystemTreePopupHandler(this, this.PresentationModel, displayControl1, TeldaliaViewType.CustomGroupView));
            systemViewer1.SetPopupHandler(SystemViewerMode.SystemSiteView, new SystemTreePopupHandler(this, this.PresentationModel, displayControl1, TeldaliaViewType.SystemSiteView));

            systemViewer1.RefreshDataSource();
            // The Owl product type leaves the tree collapsed; every other type expands it to level
            // 1.
            if(PresentationModel.DataModel.SystemSettings.General_ProductTypeEnum != ProductTypeEnum.Owl) {
                systemViewer1.ExpandByLevel(1);
            }
            // The all-service layout tree is always bound and handed to treeListControllerEx1. The
            // service and user layout trees are bound only when plate recognition is used;
            // otherwise the title panel and the controller are hidden.
            viewAllServiceTreeList.TreeData = this.PresentationModel.AllServiceLayoutView;
            viewAllServiceTreeList.ExpandAll();
            treeListControllerEx1.SetTreeList(viewAllServiceTreeList);
            if(PresentationModel.DataModel.SystemSettings.UsePlatesRecognition) {
                viewServiceTreeList.TreeData = this.PresentationModel.ServiceLayoutView;
                viewServiceTreeList.ExpandAll();
                viewUserTreeList.TreeData = this.PresentationModel.UserLayoutView;
                viewUserTreeList.ExpandAll();
            } else {
                panelTitle.Visible = false;
                treeListControllerEx1.Visible = false;
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            layoutDiscoverredGroup.Text = OEMResourcesEx.GetString("Discovered", layoutDiscoverredGroup.Text);
            // UpdateRibbonControl returns early when PresentationModel is null, so this call is
            // safe before the null check below.
            UpdateRibbonControl();
            if(this.PresentationModel != null) {
                // Devices are initialized before the start-up view is focused, so FocusNodeByData
                // can find the node. InitializeStartingViewer reads PresentationModel directly, so
                // it runs only inside this null check.
                this.PresentationModel.CommandsModel.ExecuteCommand(this.PresentationModel, CommandEnum.InitializeDevices, this);
                InitializeStartingViewer();
            }
            // The PTZ and tile key controllers load whether or not a presentation model is
            // present.
            this.ptzKeyController1.Load();
            tileKeyController1.Load();
            // Discovery needs a model that supports both device editing and discovery. The page is
            // loaded with the configured hardware types and methods, but scanning starts only when
            // the discovered group is always visible and expanded.
            if(PresentationModel != null && PresentationModel.SupportEditDevices && PresentationModel.SupportDiscovery) {
                pageDiscoverred1.DiscoveryHardwareTypes.AddRange(PresentationModel.DataModel.SystemSettings.General_DiscoveryDSITypes);
                pageDiscoverred1.LoadData(PresentationModel.DataModel, GetDiscoveryMethod(), PresentationModel.DataModel.SystemSettings.General_DefaultDiscoveryMethod);
                if(layoutDiscoverredGroup.Visibility == LayoutVisibility.Always && layoutDiscoverredGroup.Expanded) {
                    pageDiscoverred1.Start();
                }
            }
        }

        /// <summary>
        /// Combines the two settings as flags: both on gives Win4Net | Onvif, only ONVIF gives
        /// Onvif, and neither gives None.
        /// </summary>
        private DiscoveryMethod GetDiscoveryMethod() {
            return (PresentationModel.DataModel.SystemSettings.General_UseWin4netDiscovery ? DiscoveryMethod.Win4Net : DiscoveryMethod.None) | (PresentationModel.DataModel.SystemSettings.General_UseOnvifDiscovery ? DiscoveryMethod.Onvif : DiscoveryMethod.None);
        }
        
        /// <summary>
        /// Relays are matched on their device's ParentDeviceID against the device's parent ID, or
        /// against the device's own ID when it has no parent. relayStatus is only ever set to true,
        /// never reset, so the caller must initialize it. Example: two matching relays, one of them
        /// locally on, give relayCount 2, relayStatus true and a result of true.
        /// </summary>
        private bool RelayExistStatus(Device device,ref bool relayStatus, out int relayCount) {
            relayCount = 0;
            int deviceId = device.ID;
            if(device.ParentDevice != null) {
                deviceId = device.ParentDevice.ID;
            }
            foreach(Relay relay in pmodLiveViewer.DataModel.GetEntityList<Relay>()) {
                if(relay.Device.ParentDeviceID == deviceId) {
                    if(relay.IsRelayOn || relay.IsLocalRelayOn) {
                        relayStatus = true;
                    }
                    relayCount++;
                }
            }
            return relayCount > 0;
        }

        private void ShowRelayControl(Device device) {
        }

        #region UpdateAudioControl
        /// <summary>
        /// Data is reloaded only while neither audio nor microphone is playing, so changing the
        /// selection does not cut off active playback. The control is visible only when the loaded
        /// device has audio and a microphone.
        /// </summary>
        private void UpdateAudioControl() {
            if(PresentationModel == null) {
                return;
            }
            if(SelectedCamera != null) {
                if(!pageAudioControl1.IsAudioPlay && !pageAudioControl1.IsMikePlay) {
                    pageAudioControl1.LoadData(SelectedCamera.Device, PresentationModel.Connection);
                }
                if(pageAudioControl1.IsExistAudioAndMike) {
                    pageAudioControl1.Visible = true;
                } else {
                    pageAudioControl1.Visible = false;
                }
            } else {
                pageAudioControl1.Visible = false;
            }
        }
        #endregion

        #region BeforeDisposeComponents
        private void BeforeDisposeComponents(bool disposing) {
            // The disposing flag is stored before Uninitialize runs, so teardown can tell whether
            // managed components are being disposed.
            this.ControlDisposing = disposing;
            this.Uninitialize();
        }
        #endregion

        #endregion

        #region UpdateRibbonControl
        /// <summary>
        /// Only the live view and sequence tabs change ribbon state; any other page leaves every
        /// item as it was.
        /// </summary>
        private void UpdateRibbonControl() {
            if(PresentationModel == null) {
                return;
            }
            switch(CurrentPage) {
                case TabPage.LiveView:
                    this.PresentationModel.RibbonLayout.Enabled = true;
                    this.PresentationModel.RibbonStretching.Enabled = true;
                    this.PresentationModel.RibbonLockTile.Enabled = true;
                    // Fixed layout can be toggled only while the display uses a standard layout.
                    this.PresentationModel.RibbonFixedLayout.Enabled = this.displayControl1.Layout.IsStandardLayout;
                    this.PresentationModel.RibbonRecognitions.Enabled = true;
                    // In full-screen mode the stretching check mark is left unchanged instead of
                    // being copied from the display control.
                    if(!IsFullScreenMode) {
                        this.PresentationModel.RibbonStretching.Checked = displayControl1.AllowStretching;
                    }
                    this.PresentationModel.RibbonClearAll.Enabled = true;
                    // Hotspot, PTZ and direct LPR need a selected camera. The LPR server, face
                    // recognition and LPR target items follow the direct LPR enabled state.
                    this.PresentationModel.RibbonHotspot.Enabled = this.SelectedCamera != null;
                    this.PresentationModel.RibbonLivePTZ.Enabled = this.SelectedCamera != null; //如果有选中的摄像机
                    this.PresentationModel.RibbonDirectLPR.Enabled = SelectedCamera != null;
                    this.PresentationModel.RibbonLPRServer.Enabled = this.PresentationModel.RibbonDirectLPR.Enabled;
                    this.PresentationModel.RibbonFaceRecognition.Enabled = this.PresentationModel.RibbonDirectLPR.Enabled;
                    this.PresentationModel.RibbonLPRTarget.Enabled = this.PresentationModel.RibbonDirectLPR.Enabled;
                    this.PresentationModel.RibbonFixedLayout.Checked = this.displayControl1.FixedLayout;
                    this.PresentationModel.RibbonSaveLayout.Enabled = true;
                    this.PresentationModel.RibbonExportViewImage.Enabled = true;
                    // PTZ permission is checked against the selected camera, and the PTZ dock tool
                    // is hidden when it is denied. With no camera selected, IsAllowed keeps its
                    // last value.
                    if(SelectedCamera != null) {
                        this.PresentationModel.RibbonLivePTZ.IsAllowed = PresentationModel.Connection.User.CanExecutePTZ(SelectedCamera.DeviceID);
                        if(!PresentationModel.RibbonLivePTZ.IsAllowed) {
                            dockToolManager1.HideDockingTool(ClientDockPanelType.PTZ);
                        }
                    }
                    PresentationModel.RibbonExportViewImage.IsAllowed = PresentationModel.Connection.User.HasSystemPermission(PermissionsEnum.System_ExportViewImage);
                    EnableSnapShot(SelectedCamera != null);
                    // The ribbon layout item receives the display's current layout under the
                    // "CurrentLayout" key.
                    this.PresentationModel.RibbonLayout["CurrentLayout"] = this.displayControl1.Layout;
                    if(PresentationModel.IsTrackingMode) {
                        PresentationModel.RibbonAutoTracking.Visible = true;
                        PresentationModel.RibbonManualTracking.Visible = true;
                    } else {
                        PresentationModel.RibbonAutoTracking.Visible = false;
                        PresentationModel.RibbonManualTracking.Visible = false;
                    }

                    // Stream choice needs a selected camera whose network device is a camera,
                    // supports more than one stream and is connected locally for live video.
                    bool alowStreamSet = SelectedCamera != null &&
                        SelectedCamera.Device.GetNetworkDevice().DeviceModel.DeviceTypeEnum == DeviceTypeEnum.Camera &&
                        SelectedCamera.Device.GetNetworkDevice().NetworkDeviceModel.MaxStreamCount > 1 &&
                        SelectedCamera.Device.GetNetworkDevice().IsLocalConnected(ConnectionType.Live);
                    // -1 marks the default stream, while 0 and 1 mark streams one and two. If
                    // GetVideoStreamNumber returns 1, only Stream2 is checked. When stream choice
                    // is not allowed, the value stays -1, so Default is checked but disabled.
                    int streamNumber = -1;
                    if(alowStreamSet) {
                        streamNumber = this.PresentationModel.VideoManager.GetVideoStreamNumber(SelectedCamera.DeviceID);
                    }

                    this.PresentationModel.RibbonDefaultStream.Enabled = alowStreamSet;
                    this.PresentationModel.RibbonDefaultStream.Checked = streamNumber == -1;

                    this.PresentationModel.RibbonStream1.Enabled = alowStreamSet;
                    this.PresentationModel.RibbonStream1.Checked = streamNumber == 0;

                    this.PresentationModel.RibbonStream2.Enabled = alowStreamSet;
                    this.PresentationModel.RibbonStream2.Checked = streamNumber == 1;

                    this.PresentationModel.RibbonAllDefaultStream.Enabled = alowStreamSet;
                    break;
                // The sequence tab disables the layout, tile and recognition items and clears the
                // stretching and fixed-layout check marks. It then hands the sequence-specific
                // items to UpdateSequenceRibbonControl with the sequence page's current state.
                case TabPage.Sequence:
                    this.PresentationModel.RibbonLayout.Enabled = false;
                    this.PresentationModel.RibbonStretching.Enabled = false;
                    this.PresentationModel.RibbonStretching.Checked = false;
                    this.PresentationModel.RibbonClearAll.Enabled = false;
                    this.PresentationModel.RibbonHotspot.Enabled = false;
                    this.PresentationModel.RibbonLivePTZ.Enabled = false;
                    this.PresentationModel.RibbonFixedLayout.Enabled = false;
                    this.PresentationModel.RibbonFixedLayout.Checked = false;
                    this.PresentationModel.RibbonSaveLayout.Enabled = false;
                    this.PresentationModel.RibbonLockTile.Enabled = false;
                    this.PresentationModel.RibbonRecognitions.Enabled = false;
                    this.UpdateSequenceRibbonControl(pageSequenceMain.CurrentEnum);
                    EnableSnapShot(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Export and print share one enabled state. Their IsAllowed permissions are refreshed only
        /// when a tile is selected and has a camera, and are checked against that tile's assigned
        /// camera.
        /// </summary>
        private void EnableSnapShot(bool enable) {
            this.PresentationModel.RibbonExportImage.Enabled = enable;
            this.PresentationModel.RibbonPrint.Enabled = enable;
            if(enable&& displayControl1.SelectedTile != null && displayControl1.SelectedTile.HasAssignedCamera) {
                PresentationModel.RibbonPrint.IsAllowed = PresentationModel.Connection.User.CanExecuteImagePrint(displayControl1.SelectedTile.AssignedCamera.DeviceID);
                PresentationModel.RibbonExportImage.IsAllowed = PresentationModel.Connection.User.CanExecuteExportImage(displayControl1.SelectedTile.AssignedCamera.DeviceID);
            }
        }
        #endregion UpdateRibbonControl

        #region Methods
        private void ShowSaveImageForm(Image image, Device device) {
            // Uses the current local time as the image time.
            ShowSaveImageForm(image, DateTime.Now, device);
        }

        private void ShowSaveImageForm(Image image, DateTime imageTime, Device device) {
            // The form starts from the image path saved in the user settings.
            SaveImageForm form = new SaveImageForm(PresentationModel.DataModel.SystemSettings, (PresentationModel.DataModel.UserSettings as RemoteClientSettings).ImageFilePath);
            form.LoadData(image, true, device, imageTime);
            // Without a device, the OSD option on the form is switched off.
            if(device==null) {
                form.CheckEditOSD = false;
            }
            form.StartPosition = FormStartPosition.CenterParent;
            // Any result other than Cancel counts as an export. It reports a DataExported event
            // with the export result, device and image time, then saves the chosen path for the
            // next dialog.
            if(form.ShowDialog() != DialogResult.Cancel) {
                PresentationModel.Connection.EventReporter.ReportEvent(
                    new EventMessage(EventTypeEnum.DataExported,
                        EventSourceType.User,
                        PresentationModel.CurrentUser.ID,
                        LogDescriptionFormat.DataExported(form.ExportResult, device, imageTime),
                        string.Empty,
                        null,
                        PresentationModel.Connection.GetSession()));
                (PresentationModel.DataModel.UserSettings as RemoteClientSettings).ImageFilePath = form.SavePath;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            form.Dispose();
        }
        #endregion

    }
}
