/*
 * Builds and drives the right-click menu for a live video tile: on each arrange it shows, hides,
 * checks or rebuilds menu items to match the selected camera, the current user's permissions and
 * the live view's state, and its click handlers turn the user's choice into an action. Most
 * actions go through CommandModel.ExecuteCommand, while stream, relay and output control go to
 * VideoManager, and overlay display goes to the LiveView display control. The relay and resolution
 * submenus are rebuilt from device data on every arrange, and their generated items carry the key
 * that their click handlers read back (the relay name in Caption, the stream number in Tag). The
 * only state kept between calls is enableFullScreen, which EnableFullScreen sets and
 * ArrangeMenuItems reads. Snapshot save and print open modeless forms, and the chosen save folder
 * is written back to the user settings when the save form closes.
 */
#region using

using Teldalia.Client.LiveViewer.Properties;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.SharedResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.Shared.Controls;

#endregion

namespace Teldalia.Client.LiveViewer.TreeViewHandlers
{
    /// <summary>
    /// 实时监控菜单.
    /// </summary>
    public class LiveDisplayPopupHandler : DisplayPopupHandlerBase
    {
        /// <summary>
        /// Shows or hides the close-full-screen item on the next arrange. It stays false until
        /// EnableFullScreen is called.
        /// </summary>
        private bool enableFullScreen;
        /// <summary>
        /// Owns barManager1 and cameraPopupMenu, which are created with it in InitializeComponent,
        /// and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds every bar item of this menu. cameraPopupMenu uses it as its Manager.
        /// </summary>
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// The menu that GetPopupMenu returns. Its Popup and CloseUp events are forwarded to the
        /// base open and close hooks.
        /// </summary>
        private PopupMenu cameraPopupMenu;
        private BarButtonItem bmiStopVideo;
        private BarButtonItem bmiPauseVideo;
        private BarButtonItem bmiResumeVideo;
        private BarButtonItem bmiPTZ;
        private BarButtonItem bmiHotspot;
        private BarButtonItem bmiSearchInLive;
        private BarButtonItem bmiProximityCameras;
        /// <summary>
        /// Submenu whose links are cleared and refilled with one check item per relay each time
        /// SetRelayMenu runs.
        /// </summary>
        private BarSubItem bmiRelayControls;
        /// <summary>
        /// Submenu holding the save and print items. It is hidden when neither child is visible.
        /// </summary>
        private BarSubItem bmiSnapshot;
        /// <summary>
        /// Check item whose Down state mirrors whether the selected camera is recording. Its
        /// caption may name the user who started the recording.
        /// </summary>
        private BarCheckItem bmiInstantRecording;
        private BarSubItem bmiAllCameraTour;
        private BarSubItem bmiVideoAnalysisInformation;
        /// <summary>
        /// Submenu rebuilt on each arrange. It holds the default item, one item per stream, and the
        /// reset-all item.
        /// </summary>
        private BarSubItem bmiSetResolution;
        private BarButtonItem bmiCloseFullScreen;
        private BarButtonItem bmiSnapshotSave;
        private BarButtonItem bmiSnapshotPrint;
        private BarButtonItem bmiCameraTourOn;
        private BarButtonItem bmiCameraTourOff;
        private BarButtonItem bmiVideoAnalysisHide;
        private BarButtonItem bmiVideoAnalysisShow;
        private BarButtonItem bmiVideoAnalysisHideAll;
        private BarButtonItem bmiVideoAnalysisShowAll;
        /// <summary>
        /// Checked when VideoManager reports stream number -1 for the selected camera.
        /// </summary>
        private BarCheckItem bmiResolutionDefault;
        /// <summary>
        /// Re-added as the last link with a group separator each time the resolution submenu is
        /// rebuilt.
        /// </summary>
        private BarButtonItem bmiResolutionAllDefault;
        private BarButtonItem bmiVCARenderOption;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LiveDisplayPopupHandler"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        public LiveDisplayPopupHandler(PmodLiveViewer model)
            : this(null, model)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LiveDisplayPopupHandler"/> class.
        /// </summary>
        /// <param name="containerControl">The container control.</param>
        /// <param name="model">The presentation model.</param>
        public LiveDisplayPopupHandler(ContainerControl containerControl, PmodLiveViewer model)
            : base(containerControl, model, (model == null) ? null : model.CommandsModel, (model == null) ? null : model.DataModel)
        {
            // Must run before the caption lines below, because it creates the bar items they set.
            // When model is null, the base also receives null command and data models.
            this.InitializeComponent();

            //本地化
            bmiSearchInLive.Caption = OEMResourcesEx.GetString("SearchInLive", bmiSearchInLive.Caption);
            // Each caption is looked up by key, and the designer caption is passed as the second
            // argument.
            bmiSnapshot.Caption = OEMResourcesEx.GetString("SnapShot", bmiSnapshot.Caption);
        }

        #endregion

        #region Events

        /// <summary>
        /// Close FullScreen event
        /// </summary>
        public event EventHandler CloseFullScreenEvent;

        /// <summary>
        /// Called when [close full screen event].
        /// </summary>
        private void OnCloseFullScreenEvent()
        {
            // An event with no subscribers is null, so invoking it without this check would throw.
            if (this.CloseFullScreenEvent != null)
            {
                // Raised only from the close-full-screen menu item. The subscriber decides how
                // full screen is left.
                this.CloseFullScreenEvent(this, EventArgs.Empty);
            }
        }
		
		#endregion

        #region Properties

        /// <summary>
        /// Gets the presentation model instance in this handler.
        /// </summary>
        protected PmodLiveViewer PresentationModel
        {
            // The `as` cast yields null if the base model is another type. Connection and
            // VideoManager then dereference that null.
            get { return base.PresentationModel as PmodLiveViewer; }
        }

        /// <summary>
        /// Gets the connection in current presentation model.
        /// </summary>
        protected BRANELORConnection Connection
        {
            // Source of CurrentUser and CurrentSession, which the instant-recording and permission
            // checks use.
            get { return this.PresentationModel.Connection; }
        }

        /// <summary>
        /// Gets the video manager.
        /// </summary>
        /// <value>The video manager.</value>
        protected VideoManager VideoManager
        {
            // Target of the stream, reset and relay output calls made by this handler.
            get { return this.PresentationModel.VideoManager; }
        }

        /// <summary>
        /// Gets the data model instance in current connection.
        /// </summary>
        protected DataModel DataModel
        {
            // The base DataService cast to DataModel. It supplies system settings, user settings
            // and the user list.
            get { return this.DataService as DataModel; }
        }

        /// <summary>
        /// Gets the LiveView DisplayControl instance.
        /// </summary>
        protected Shared.Controls.DisplayControl.LiveView LiveView
        {
            // The base DisplayControl cast to LiveView. It is used for pause state and overlay
            // (meta render) control.
            get { return this.DisplayControl as Shared.Controls.DisplayControl.LiveView; }
        }

        /// <summary>
        /// Gets the audio device.
        /// </summary>
        /// <value>The audio device.</value>
        private Device AudioDevice
        {
            // Finds the first AudioIn node that belongs with the selected camera. It returns null
            // when no camera is selected or no audio input is found.
            get
            {
                if (this.SelectedCamera == null)
                {
                    return null;
                }

                List<Device> deviceList = new List<Device>();

                // A camera with a parent device looks among its siblings, meaning the parent's
                // children. A camera without a parent looks among its own children.
                if (this.SelectedCamera.Device.ParentDevice != null)
                {
                    foreach (Device device in this.SelectedCamera.Device.ParentDevice.ChildNodes)
                    {
                        if (TeldaliaNodeType.AudioIn == device.GetNodeType())
                        {
                            deviceList.Add(device);
                        }
                    }
                }
                else
                {
                    foreach (Device device in this.SelectedCamera.Device.ChildNodes)
                    {
                        if (TeldaliaNodeType.AudioIn == device.GetNodeType())
                        {
                            deviceList.Add(device);
                        }
                    }
                }

                // Only the first match is returned. For example, with two audio inputs under the
                // same parent, the one listed first in ChildNodes wins.
                if (deviceList.Count > 0)
                {
                    return deviceList[0];
                }

                return null;
            }
        }

        #region Current User and Session

        private User CurrentUser
        {
            // Compared with the recorder's user ID to decide the instant-recording caption, and
            // queried for every permission check.
            get { return this.Connection.User; }
        }

        private string CurrentSession
        {
            // Compared with the active instant-recording session ID, and passed to the
            // instant-recording permission check.
            get { return this.Connection.GetSessionID(); }
        }

        #endregion
		
		#endregion

        #region Private Method

        #region For Image Save and Print

        /// <summary>
        /// Shows the save image form.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="imageTime">Image Time</param>
        private void ShowSaveImageForm(Image image, DateTime imageTime)
        {
            // The form starts at the image path stored in the user settings. The cast assumes the
            // user settings are RemoteClientSettings.
            SaveImageForm form = new SaveImageForm(this.DataModel.SystemSettings, ((Teldalia.Client.PresentationModel.RemoteClient.RemoteClientSettings)this.DataModel.UserSettings).ImageFilePath);
            // The device passed here comes from the display control's selected tile. The print
            // path uses SelectedCamera instead.
            form.LoadData(image, true, DisplayControl.SelectedTile.AssignedCamera.Device, imageTime);
            form.StartPosition = FormStartPosition.CenterScreen;
            // Shown modeless, so this method returns at once. The chosen folder is saved later in
            // saveImageForm_FormClosed, not here.
            form.Show();
            form.Activate();
            // The handler is attached after Show. It still runs, because the form can only close
            // later on the UI thread.
            form.FormClosed += new FormClosedEventHandler(saveImageForm_FormClosed);
        }

        /// <summary>
        /// Handles the FormClosed event of the saveImageForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs" /> instance containing the event data.</param>
        private void saveImageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveImageForm form = sender as SaveImageForm;
            // A cancelled form leaves the stored image path unchanged.
            if (form.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            ((Teldalia.Client.PresentationModel.RemoteClient.RemoteClientSettings)this.DataModel.UserSettings).ImageFilePath = form.SavePath;
        }

        /// <summary>
        /// Shows the print form.
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="image">The image.</param>
        /// <param name="imageTime">Image Time</param>
        private void ShowPrintForm(Device device, Image image, DateTime imageTime)
        {
            // Modeless print form with no close handler. Nothing is written back from it.
            ImagePrintForm form = new ImagePrintForm();
            form.LoadData(this.Connection, device, image, imageTime);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Show();
            form.Activate();
        }

        #endregion

        #region Relay Controls

        /// <summary>
        /// Determines whether camera has any relays.
        /// </summary>
        private bool HasRelays(Device device)
        {
            //if is remote connected.
            if (device.StorageServerID <= 0 && !device.IsLocalConnected(ConnectionType.Live))
            {
                // Returns false before touching the network device's relays, so relays of such a
                // device are never listed.
                return false;
            }

            // Counts the relays of the network device, not of the device passed in. A count of
            // zero means no relay submenu.
            return device.GetNetworkDevice().ChildRelays.Count > 0;
        }

        /// <summary>
        /// Gets the relay for selected camera.
        /// </summary>
        /// <param name="device">The device</param>
        /// <param name="relayName">The relay name.</param>
        /// <returns></returns>
        private Relay GetRelay(Device device, string relayName)
        {
            // Same gate as the menu. When HasRelays is false, no name can match.
            if (!this.HasRelays(device))
            {
                return null;
            }

            // Searches the parent's relays when the device has a parent, otherwise the device's
            // own relays. The first exact, case-sensitive name match wins, so duplicate names
            // always resolve to the first one.
            if (device.ParentDevice != null)
            {
                foreach (Relay relay in device.ParentDevice.ChildRelays)
                {
                    if (relay.RelayName == relayName)
                    {
                        return relay;
                    }
                }
            }
            else
            {
                foreach (Relay relay in device.ChildRelays)
                {
                    if (relay.RelayName == relayName)
                    {
                        return relay;
                    }
                }
            }

            // Returned when no relay carries this name.
            return null;
        }

        /// <summary>
        /// Sets the relay menu for selected camera.
        /// </summary>
        /// <param name="device">The device</param>
        private void SetRelayMenu(Device device)
        {
            // Clearing first stops relay items from piling up, because this runs on every arrange
            // that shows the submenu.
            this.bmiRelayControls.ClearLinks();
            foreach (Relay relay in device.GetNetworkDevice().ChildRelays)
            {
                // A new check item is created per relay each time. Its caption is the only link
                // back to the relay when clicked.
                BarCheckItem relayMenuItem = new BarCheckItem();
                relayMenuItem.Caption = relay.RelayName;
                relayMenuItem.ItemClick += new ItemClickEventHandler(this.relay_ItemClick);

                // Shown as checked when the relay is on either remotely or locally.
                // relay_ItemClick uses the same test to choose the toggle direction.
                if (relay.IsRelayOn || relay.IsLocalRelayOn)
                {
                    relayMenuItem.Down = true;
                }
                else
                {
                    relayMenuItem.Down = false;
                }

                this.bmiRelayControls.AddItem(relayMenuItem);
            }
        }

        #endregion

        #region Common

        /// <summary>
        /// Determine whether the commandItem have the visible item.
        /// </summary>
        /// <param name="item">The command item.</param>
        /// <returns>return True when commanditem have any visible item, otherwise return false.</returns>
        protected bool HaveVisibleSubItem(BarSubItem item)
        {
            // Only links whose item is set to Always count. An item with no links, or with every
            // link hidden, returns false.
            foreach (BarItemLink link in item.ItemLinks)
            {
                if (link.Item.Visibility == BarItemVisibility.Always)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #endregion

        #region Override Methods

        /// <summary>
        /// Arranges the menu items.
        /// </summary>
        /// <returns></returns>
        protected override bool ArrangeMenuItems()
        {
            // With no camera on the tile, only the close-full-screen item is set here before the
            // base arranges the rest.
            if (this.SelectedCamera == null)
            {
                this.bmiCloseFullScreen.Visibility = this.ConvertToVisibility(this.enableFullScreen);
                return base.ArrangeMenuItems();
            }

            // Stop Video
            this.bmiStopVideo.Visibility = BarItemVisibility.Always;

            // A remote or a local signal both count as video. This flag gates the pause and
            // snapshot items.
            bool haveVideo = this.SelectedCamera.HasVideoSignal || this.SelectedCamera.HasLocalVideoSignal;
            // A paused tile offers resume even without a signal. Pause is offered only when the
            // tile is not paused and has video. This method never hides either of them.
            if (this.LiveView.IsVideoPaused(this.SelectedTile))
            {
                // Resume Video
                this.bmiResumeVideo.Visibility = BarItemVisibility.Always;
            }
            else if (haveVideo)
            {
                // Pause Video
                this.bmiPauseVideo.Visibility = BarItemVisibility.Always;
            }

            // PTZ
            this.bmiPTZ.Visibility = ConvertToVisibility(this.SelectedCamera.PTZEnabled && this.CurrentUser.CanExecutePTZ(this.SelectedCamera.DeviceID));

            // Search in Live
            this.bmiSearchInLive.Visibility = ConvertToVisibility(this.CurrentUser.HasSystemPermission(PermissionsEnum.System_Search));

            // Proximity Cameras
            this.bmiProximityCameras.Visibility = ConvertToVisibility(this.SelectedCamera.ProximityCameras.Count > 0);

            // Relays
            this.bmiRelayControls.Visibility = ConvertToVisibility(this.HasRelays(this.SelectedCamera.Device.GetNetworkDevice()));
            // The relay submenu is filled only when it is shown, and it is filled from the
            // camera's network device.
            if (this.bmiRelayControls.Visibility == BarItemVisibility.Always)
            {
                this.SetRelayMenu(this.SelectedCamera.Device.GetNetworkDevice());
            }

            // Snapshot
            this.bmiSnapshot.Visibility = ConvertToVisibility(haveVideo);

            // Instant Recording
            bmiInstantRecording.Visibility = ConvertToVisibility(this.SelectedCamera.Device.StorageServerID > 0);
            // Instant recording is offered only for cameras with a storage server ID above zero.
            if (this.bmiInstantRecording.Visibility == BarItemVisibility.Always)
            {
                // The check state follows the camera's recording flag, not the user's last click.
                this.bmiInstantRecording.Down = this.SelectedCamera.IsInstantRecordOn;

                // The plain caption is used when nothing is recording, or when this session and
                // this user started it. For example, if user 5 started recording and user 7 opens
                // the menu, the caption shows user 5's display text in brackets, or stays plain if
                // user 5 is not found.
                if (!this.SelectedCamera.IsInstantRecordOn || (this.SelectedCamera.InstantRecordActiveSessionID == this.CurrentSession && this.SelectedCamera.InstantRecordUserID == this.CurrentUser.ID))
                {
                    this.bmiInstantRecording.Caption = Resources.InstantRecording;
                }
                else
                {
                    User user = this.DataModel.Users.FindByID(this.SelectedCamera.InstantRecordUserID);
                    if (user != null)
                    {
                        this.bmiInstantRecording.Caption = string.Format("{0} ({1})", Resources.InstantRecording, user.DisplayText);
                    }
                    else
                    {
                        this.bmiInstantRecording.Caption = Resources.InstantRecording;
                    }
                }

                // Enabled when a recording is running, so it can be stopped, or when there is a
                // remote signal, subject to the permission check. A camera with only a local
                // signal and no recording gets a disabled item.
                if (this.bmiInstantRecording.Down || this.SelectedCamera.HasVideoSignal)
                {
                    this.bmiInstantRecording.Enabled = this.CurrentUser.CanExecuteInstantRecording(this.CurrentSession, this.SelectedCamera.DeviceID);
                }
                else
                {
                    this.bmiInstantRecording.Enabled = false;
                }
            }

            // Image Print
            this.bmiSnapshotPrint.Visibility = ConvertToVisibility(this.CurrentUser.CanExecuteImagePrint(this.SelectedCamera.DeviceID));
            // Image Save
            this.bmiSnapshotSave.Visibility = ConvertToVisibility(this.CurrentUser.CanExecuteExportImage(this.SelectedCamera.DeviceID));

            // Hide Snapshot Sub-item if no visible item bliew it.
            this.bmiSnapshot.Visibility = ConvertToVisibility(haveVideo && this.HaveVisibleSubItem(this.bmiSnapshot));

            // Set Resolution
            if (this.DataModel.SystemSettings.Live_UseAutoSelectStream && this.SelectedCamera.Device.GetNetworkDevice().DeviceModel.DeviceTypeEnum == DeviceTypeEnum.Camera &&
                this.SelectedCamera.Device.GetNetworkDevice().NetworkDeviceModel.MaxStreamCount > 1 && this.SelectedCamera.Device.GetNetworkDevice().IsLocalConnected(ConnectionType.Live))
            {
                // Reached only when auto-select stream is on, the network device is a camera with
                // more than one stream, and it is locally connected for live. If the query returns
                // no streams, the submenu's visibility and links are left as they were.
                DeviceVideoStreams streams = VideoManager.QueryVideoStreams(this.SelectedCamera.DeviceID);

                if (streams.Streams.Count > 0)
                {
                    this.bmiSetResolution.Visibility = BarItemVisibility.Always;
                    this.bmiSetResolution.ClearLinks();
                    // -1 means no specific stream is chosen. In that case the default item is
                    // checked and the stream items built below stay unchecked.
                    int streamNo = VideoManager.GetVideoStreamNumber(this.SelectedCamera.DeviceID);
                    this.bmiResolutionDefault.Down = streamNo == -1;
                    this.bmiSetResolution.AddItem(this.bmiResolutionDefault);
                    // Each stream adds one check item. Its caption is built from the stream type,
                    // and any type other than the two cases below gets an empty caption.
                    foreach (DeviceVideoStream stream in streams.Streams)
                    {
                        BarCheckItem resolutionItem = new BarCheckItem();
                        string caption = string.Empty;
                        switch (stream.StreamType)
                        {
                            // Shown as the Transcoding text, plus " (W x H)" only when both sizes
                            // are positive. For example, 640 and 480 give "… (640 x 480)", while a
                            // width of 0 drops the size.
                            case DeviceStreamType.Transcoding:
                                StringBuilder transcodingCaption = new StringBuilder();
                                transcodingCaption.Append(Resources.Transcoding);

                                if (stream.Width > 0 && stream.Height > 0)
                                {
                                    transcodingCaption.Append(string.Format(" ({0} x {1})", stream.Width, stream.Height));
                                }

                                caption = transcodingCaption.ToString();
                                break;

                            // Numbered from one, so StreamNo 1 shows as 2. The codec (unless
                            // Unknown), FPS if above zero, and size if both are positive are
                            // joined with ", ". For example, Unknown, 25, 1920 x 1080 gives "… 2
                            // (25, 1920 x 1080)".
                            case DeviceStreamType.StreamProfile:
                                StringBuilder streamCaption = new StringBuilder();
                                streamCaption.Append(string.Format("{0} {1}", Resources.Stream, stream.StreamNo + 1));

                                StringBuilder hwParam = new StringBuilder();
                                if (stream.Codec != DeviceCodec.Unknown)
                                {
                                    hwParam.Append(stream.Codec.ToString());
                                }

                                if (stream.FPS > 0)
                                {
                                    if (hwParam.Length > 0)
                                    {
                                        hwParam.Append(", ");
                                    }

                                    hwParam.Append(stream.FPS);
                                }

                                if (stream.Width > 0 && stream.Height > 0)
                                {
                                    if (hwParam.Length > 0)
                                    {
                                        hwParam.Append(", ");
                                    }

                                    hwParam.Append(string.Format("{0} x {1}", stream.Width, stream.Height));
                                }

                                if (hwParam.Length > 0)
                                {
                                    streamCaption.Append(string.Format(" ({0})", hwParam.ToString()));
                                }

                                caption = streamCaption.ToString();
                                break;
                        }

                        resolutionItem.Caption = caption;
                        resolutionItem.ItemClick += new ItemClickEventHandler(this.resolution_ItemClick);
                        // The check state comes from the device's IsSelected only when a specific
                        // stream is in use.
                        if (streamNo != -1)
                        {
                            resolutionItem.Down = stream.IsSelected;
                        }

                        // Stored as a boxed int. resolution_ItemClick unboxes it with an int cast,
                        // so it must stay an int.
                        resolutionItem.Tag = stream.StreamNo;
                        this.bmiSetResolution.AddItem(resolutionItem);
                    }

                    // Added last with BeginGroup, so a separator sits between the stream items and
                    // the reset-all item.
                    this.bmiSetResolution.AddItem(this.bmiResolutionAllDefault).BeginGroup = true;
                }
            }

            // Video Analysis Information
            if ((this.SelectedCamera.VADetectType == VADetectType.Hardware && this.SelectedCamera.Device.NetworkDeviceModel.SupportVideoAnalysis) ||
                (this.SelectedCamera.VADetectType == VADetectType.SoftwareMotion && this.SelectedCamera.VideoAnalysisSetting != null))
            {
                // Shown for hardware analysis on a model that supports it, or for software motion
                // with a setting present. Exactly one of hide or show is then visible, matching
                // the tile's current overlay state.
                this.bmiVideoAnalysisInformation.Visibility = BarItemVisibility.Always;
                if (this.LiveView.IsMetaRenderEnabled(this.SelectedTile))
                {
                    this.bmiVideoAnalysisHide.Visibility = BarItemVisibility.Always;
                    this.bmiVideoAnalysisShow.Visibility = BarItemVisibility.Never;
                }
                else
                {
                    this.bmiVideoAnalysisHide.Visibility = BarItemVisibility.Never;
                    this.bmiVideoAnalysisShow.Visibility = BarItemVisibility.Always;
                }
            }

            // Set the same way in the no-camera path, so the full-screen flag applies in both
            // cases.
            this.bmiCloseFullScreen.Visibility = this.ConvertToVisibility(this.enableFullScreen);

            // Called last, after every item above has been set.
            return base.ArrangeMenuItems();
        }

        /// <summary>
        /// Gets the source popup menu control.
        /// </summary>
        /// <returns>The menu control which is going to show.</returns>
        protected override PopupMenu GetPopupMenu()
        {
            // Always the designer-built menu. Its items are prepared by ArrangeMenuItems.
            return this.cameraPopupMenu;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Enables or disables the close full screen menu item.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> the item is shown.</param>
        public void EnableFullScreen(bool enable)
        {
            // Only stores the flag. It takes effect the next time ArrangeMenuItems runs.
            this.enableFullScreen = enable;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handle the popup menu open event. 
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cameraPopupMenu_Popup(object sender, EventArgs e)
        {
            // Forwards to the base open hook. What the hook does is defined in the base class.
            this.OnPopupMenuOpened();
        }

        /// <summary>
        /// Handle the popup menu closed event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cameraPopupMenu_CloseUp(object sender, EventArgs e)
        {
            // Forwards to the base close hook.
            this.OnPopupMenuClosed();
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiStopVideo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiStopVideo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The selected tile is passed as the command argument, so only that tile's stream is
            // closed.
            this.CommandModel.ExecuteCommand(this, CommandEnum.CloseVideoStream, this.SelectedTile);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiPauseVideo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiPauseVideo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The argument true means pause. No tile is passed, so the command's receiver decides
            // which tile is affected.
            this.CommandModel.ExecuteCommand(this, CommandEnum.PauseVideo, true);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiResumeVideo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiResumeVideo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The same command as pause, with false to resume.
            this.CommandModel.ExecuteCommand(this, CommandEnum.PauseVideo, false);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiPTZ control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiPTZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the PTZ dock panel. The same pattern follows for the hotspot and search
            // panels.
            this.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.PTZ, true));
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiHotspot control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiHotspot_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.Hotspot, true));
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiSearchInLive control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiSearchInLive_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.Search, true));
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiProximityCameras control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiProximityCameras_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The selected tile is passed so the command can find the cameras near it.
            this.CommandModel.ExecuteCommand(this, CommandEnum.ProximityCameras, this.SelectedTile);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiInstantRecording control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiInstantRecording_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The direction is taken from the camera's current flag rather than the item's check
            // state, so a stale check mark cannot invert the action.
            if (this.SelectedCamera.IsInstantRecordOn)
            {
                // To Stop instant recording
                this.CommandModel.ExecuteCommand(this, CommandEnum.ManualRecording, new ManualRecordingCommandArgs(this.SelectedCamera.Device, false));
            }
            else
            {
                // To Start instant recording
                this.CommandModel.ExecuteCommand(this, CommandEnum.ManualRecording, new ManualRecordingCommandArgs(this.SelectedCamera.Device, true));
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiCloseFullScreen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiCloseFullScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Raises CloseFullScreenEvent. The subscriber performs the change.
            this.OnCloseFullScreenEvent();
        }

        #region Snapshot

        /// <summary>
        /// Handles the ItemClick event of the bmiSnapshotSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiSnapshotSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Captures the selected tile's current frame and its time. A null bitmap, meaning
            // nothing to capture, ends the click silently.
            DateTime imageTime = DateTime.MinValue;
            Bitmap image = this.DisplayControl.SaveImageForSelectedTile(out imageTime);
            if (image == null)
            {
                return;
            }

            this.ShowSaveImageForm(image, imageTime);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiSnapshotPrint control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiSnapshotPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            DateTime imageTime = DateTime.MinValue;
            // The same capture as save. The print form receives SelectedCamera's device.
            Bitmap image = this.DisplayControl.SaveImageForSelectedTile(out imageTime);
            if (image == null)
            {
                return;
            }

            this.ShowPrintForm(this.SelectedCamera.Device, image, imageTime);
        }

        #endregion

        #region Event Handlers - VCA

        /// <summary>
        /// Video Analysis Frame Info
        /// Handles the ItemClick event of the bmiVideoAnalysisHide control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiVideoAnalysisHide_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Hiding passes MetaRenderFlags.All. Showing below uses the overload without flags.
            this.LiveView.EnableMetaRender(this.SelectedTile, false, MetaRenderFlags.All);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiVideoAnalysisShow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiVideoAnalysisShow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Turns the overlay back on for the selected tile only.
            this.LiveView.EnableMetaRender(this.SelectedTile, true);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiVideoAnalysisHideAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiVideoAnalysisHideAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The setting on LiveView, not on a tile, so it affects the whole view.
            this.LiveView.ShowAnalyticsInformation = false;
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiVideoAnalysisShowAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiVideoAnalysisShowAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The view-wide counterpart of hide all.
            this.LiveView.ShowAnalyticsInformation = true;
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiResolutionDefault control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiResolutionDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Resets stream selection for the selected camera only. The next arrange then finds -1
            // and checks the default item.
            VideoManager.ResetSelectVideoStream(this.SelectedCamera.DeviceID);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiResolutionAllDefault control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiResolutionAllDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The overload without arguments resets stream selection for every camera.
            VideoManager.ResetSelectVideoStream();
        }

        #endregion

        #region Event Handlers - Relays

        /// <summary>
        /// Relay item click event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">ItemClick event args.</param>
        private void relay_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The clicked item's caption is the relay name, looked up again from the selected
            // camera's device. It is null when HasRelays is false or no relay has that name.
            Relay relay = this.GetRelay(this.SelectedCamera.Device, e.Item.Caption);
            if (relay == null)
            {
                return;
            }

            // Toggles the relay: one that is on remotely or locally is switched off, otherwise it
            // is switched on. The same test set the check mark in SetRelayMenu.
            if (relay.IsRelayOn || relay.IsLocalRelayOn)
            {
                this.VideoManager.ControlOutput(relay.DeviceID, false);
            }
            else
            {
                this.VideoManager.ControlOutput(relay.DeviceID, true);
            }
        }

        #endregion

        /// <summary>
        /// Handles the ItemClick event of the bmiResolution control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void resolution_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the per-stream items use this handler, and ArrangeMenuItems set each one's Tag
            // to the stream number.
            BarCheckItem item = e.Item as BarCheckItem;
            VideoManager.SelectVideoStream(this.SelectedCamera.DeviceID, (int)item.Tag);
        }

        /// <summary>
        /// Handles the ItemClick event of the bmiVCARenderOption control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void bmiVCARenderOption_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The page edits the user settings object it is given. The dialog is modal, so this
            // method waits for it to close.
            var popupForm = new PopupForm();
            var page = new PageVCARenderOption();
            page.LoadData(this.DataModel.UserSettings);
            popupForm.LoadConfigPage(page);
            popupForm.Text = Resources.VCADisplayOption;
            DialogResult result = popupForm.ShowDialog();
            // Disposed before the result is checked. Only the result value is used afterwards.
            popupForm.Dispose();
            // Any result other than OK skips the refresh.
            if (result != DialogResult.OK)
            {
                return;
            }

            // Re-applies the overlay settings to the live view after OK.
            this.LiveView.UpdateMetaRender();
        }

        #endregion

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds barManager1 and cameraPopupMenu. It is disposed only on the managed
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base is disposed after this class's components.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveDisplayPopupHandler));
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            bmiStopVideo = new DevExpress.XtraBars.BarButtonItem();
            bmiPauseVideo = new DevExpress.XtraBars.BarButtonItem();
            bmiResumeVideo = new DevExpress.XtraBars.BarButtonItem();
            bmiPTZ = new DevExpress.XtraBars.BarButtonItem();
            bmiHotspot = new DevExpress.XtraBars.BarButtonItem();
            bmiSearchInLive = new DevExpress.XtraBars.BarButtonItem();
            bmiProximityCameras = new DevExpress.XtraBars.BarButtonItem();
            bmiRelayControls = new DevExpress.XtraBars.BarSubItem();
            bmiSnapshot = new DevExpress.XtraBars.BarSubItem();
            bmiSnapshotSave = new DevExpress.XtraBars.BarButtonItem();
            bmiSnapshotPrint = new DevExpress.XtraBars.BarButtonItem();
            bmiInstantRecording = new DevExpress.XtraBars.BarCheckItem();
            bmiAllCameraTour = new DevExpress.XtraBars.BarSubItem();
            bmiVideoAnalysisInformation = new DevExpress.XtraBars.BarSubItem();
            bmiVideoAnalysisHide = new DevExpress.XtraBars.BarButtonItem();
            bmiVideoAnalysisShow = new DevExpress.XtraBars.BarButtonItem();
            bmiVideoAnalysisHideAll = new DevExpress.XtraBars.BarButtonItem();
            bmiVideoAnalysisShowAll = new DevExpress.XtraBars.BarButtonItem();
            bmiVCARenderOption = new DevExpress.XtraBars.BarButtonItem();
            bmiSetResolution = new DevExpress.XtraBars.BarSubItem();
            bmiResolutionDefault = new DevExpress.XtraBars.BarCheckItem();
            bmiResolutionAllDefault = new DevExpress.XtraBars.BarButtonItem();
            bmiCloseFullScreen = new DevExpress.XtraBars.BarButtonItem();
            bmiCameraTourOn = new DevExpress.XtraBars.BarButtonItem();
            bmiCameraTourOff = new DevExpress.XtraBars.BarButtonItem();
            cameraPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cameraPopupMenu)).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { bmiStopVideo, bmiPauseVideo, bmiResumeVideo, bmiPTZ, bmiHotspot, bmiSearchInLive, bmiProximityCameras, bmiRelayControls, bmiSnapshot, bmiInstantRecording, bmiAllCameraTour, bmiVideoAnalysisInformation, bmiSetResolution, bmiCloseFullScreen, bmiSnapshotSave, bmiSnapshotPrint, bmiCameraTourOn, bmiCameraTourOff, bmiVideoAnalysisHide, bmiVideoAnalysisShow, bmiVideoAnalysisHideAll, bmiVideoAnalysisShowAll, bmiResolutionDefault, bmiResolutionAllDefault, bmiVCARenderOption });
            barManager1.MaxItemId = 28;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // bmiStopVideo
            // 
            resources.ApplyResources(bmiStopVideo, "bmiStopVideo");
            bmiStopVideo.Id = 0;
            bmiStopVideo.Name = "bmiStopVideo";
            bmiStopVideo.ItemClick += new ItemClickEventHandler(bmiStopVideo_ItemClick);
            // 
            // bmiPauseVideo
            // 
            resources.ApplyResources(bmiPauseVideo, "bmiPauseVideo");
            bmiPauseVideo.Id = 1;
            bmiPauseVideo.Name = "bmiPauseVideo";
            bmiPauseVideo.ItemClick += new ItemClickEventHandler(bmiPauseVideo_ItemClick);
            // 
            // bmiResumeVideo
            // 
            resources.ApplyResources(bmiResumeVideo, "bmiResumeVideo");
            bmiResumeVideo.Id = 2;
            bmiResumeVideo.Name = "bmiResumeVideo";
            bmiResumeVideo.ItemClick += new ItemClickEventHandler(bmiResumeVideo_ItemClick);
            // 
            // bmiPTZ
            // 
            resources.ApplyResources(bmiPTZ, "bmiPTZ");
            bmiPTZ.Id = 3;
            bmiPTZ.Name = "bmiPTZ";
            bmiPTZ.ItemClick += new ItemClickEventHandler(bmiPTZ_ItemClick);
            // 
            // bmiHotspot
            // 
            resources.ApplyResources(bmiHotspot, "bmiHotspot");
            bmiHotspot.Id = 4;
            bmiHotspot.Name = "bmiHotspot";
            bmiHotspot.ItemClick += new ItemClickEventHandler(bmiHotspot_ItemClick);
            // 
            // bmiSearchInLive
            // 
            resources.ApplyResources(bmiSearchInLive, "bmiSearchInLive");
            bmiSearchInLive.Id = 5;
            bmiSearchInLive.Name = "bmiSearchInLive";
            bmiSearchInLive.ItemClick += new ItemClickEventHandler(bmiSearchInLive_ItemClick);
            // 
            // bmiProximityCameras
            // 
            resources.ApplyResources(bmiProximityCameras, "bmiProximityCameras");
            bmiProximityCameras.Id = 6;
            bmiProximityCameras.Name = "bmiProximityCameras";
            bmiProximityCameras.ItemClick += new ItemClickEventHandler(bmiProximityCameras_ItemClick);
            // 
            // bmiRelayControls
            // 
            resources.ApplyResources(bmiRelayControls, "bmiRelayControls");
            bmiRelayControls.Id = 7;
            bmiRelayControls.Name = "bmiRelayControls";
            // 
            // bmiSnapshot
            // 
            resources.ApplyResources(bmiSnapshot, "bmiSnapshot");
            bmiSnapshot.Id = 9;
            bmiSnapshot.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bmiSnapshotSave), new DevExpress.XtraBars.LinkPersistInfo(bmiSnapshotPrint) });
            bmiSnapshot.Name = "bmiSnapshot";
            // 
            // bmiSnapshotSave
            // 
            resources.ApplyResources(bmiSnapshotSave, "bmiSnapshotSave");
            bmiSnapshotSave.Id = 17;
            bmiSnapshotSave.Name = "bmiSnapshotSave";
            bmiSnapshotSave.ItemClick += new ItemClickEventHandler(bmiSnapshotSave_ItemClick);
            // 
            // bmiSnapshotPrint
            // 
            resources.ApplyResources(bmiSnapshotPrint, "bmiSnapshotPrint");
            bmiSnapshotPrint.Id = 18;
            bmiSnapshotPrint.Name = "bmiSnapshotPrint";
            bmiSnapshotPrint.ItemClick += new ItemClickEventHandler(bmiSnapshotPrint_ItemClick);
            // 
            // bmiInstantRecording
            // 
            resources.ApplyResources(bmiInstantRecording, "bmiInstantRecording");
            bmiInstantRecording.Id = 10;
            bmiInstantRecording.Name = "bmiInstantRecording";
            bmiInstantRecording.ItemClick += new ItemClickEventHandler(bmiInstantRecording_ItemClick);
            // 
            // bmiAllCameraTour
            // 
            resources.ApplyResources(bmiAllCameraTour, "bmiAllCameraTour");
            bmiAllCameraTour.Id = 11;
            bmiAllCameraTour.Name = "bmiAllCameraTour";
            // 
            // bmiVideoAnalysisInformation
            // 
            resources.ApplyResources(bmiVideoAnalysisInformation, "bmiVideoAnalysisInformation");
            bmiVideoAnalysisInformation.Id = 12;
            bmiVideoAnalysisInformation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bmiVideoAnalysisHide, true), new DevExpress.XtraBars.LinkPersistInfo(bmiVideoAnalysisShow), new DevExpress.XtraBars.LinkPersistInfo(bmiVideoAnalysisHideAll, true), new DevExpress.XtraBars.LinkPersistInfo(bmiVideoAnalysisShowAll), new DevExpress.XtraBars.LinkPersistInfo(bmiVCARenderOption, true) });
            bmiVideoAnalysisInformation.Name = "bmiVideoAnalysisInformation";
            // 
            // bmiVideoAnalysisHide
            // 
            resources.ApplyResources(bmiVideoAnalysisHide, "bmiVideoAnalysisHide");
            bmiVideoAnalysisHide.Id = 21;
            bmiVideoAnalysisHide.Name = "bmiVideoAnalysisHide";
            bmiVideoAnalysisHide.ItemClick += new ItemClickEventHandler(bmiVideoAnalysisHide_ItemClick);
            // 
            // bmiVideoAnalysisShow
            // 
            resources.ApplyResources(bmiVideoAnalysisShow, "bmiVideoAnalysisShow");
            bmiVideoAnalysisShow.Id = 22;
            bmiVideoAnalysisShow.Name = "bmiVideoAnalysisShow";
            bmiVideoAnalysisShow.ItemClick += new ItemClickEventHandler(bmiVideoAnalysisShow_ItemClick);
            // 
            // bmiVideoAnalysisHideAll
            // 
            resources.ApplyResources(bmiVideoAnalysisHideAll, "bmiVideoAnalysisHideAll");
            bmiVideoAnalysisHideAll.Id = 23;
            bmiVideoAnalysisHideAll.Name = "bmiVideoAnalysisHideAll";
            bmiVideoAnalysisHideAll.ItemClick += new ItemClickEventHandler(bmiVideoAnalysisHideAll_ItemClick);
            // 
            // bmiVideoAnalysisShowAll
            // 
            resources.ApplyResources(bmiVideoAnalysisShowAll, "bmiVideoAnalysisShowAll");
            bmiVideoAnalysisShowAll.Id = 24;
            bmiVideoAnalysisShowAll.Name = "bmiVideoAnalysisShowAll";
            bmiVideoAnalysisShowAll.ItemClick += new ItemClickEventHandler(bmiVideoAnalysisShowAll_ItemClick);
            // 
            // bmiVCARenderOption
            // 
            resources.ApplyResources(bmiVCARenderOption, "bmiVCARenderOption");
            bmiVCARenderOption.Id = 27;
            bmiVCARenderOption.Name = "bmiVCARenderOption";
            this.bmiVCARenderOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiVCARenderOption_ItemClick);
            // 
            // bmiSetResolution
            // 
            resources.ApplyResources(bmiSetResolution, "bmiSetResolution");
            bmiSetResolution.Id = 13;
            bmiSetResolution.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bmiResolutionDefault), new DevExpress.XtraBars.LinkPersistInfo(bmiResolutionAllDefault, true) });
            bmiSetResolution.Name = "bmiSetResolution";
            // 
            // bmiResolutionDefault
            // 
            resources.ApplyResources(bmiResolutionDefault, "bmiResolutionDefault");
            bmiResolutionDefault.Id = 25;
            bmiResolutionDefault.Name = "bmiResolutionDefault";
            this.bmiResolutionDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiResolutionDefault_ItemClick);
            // 
            // bmiResolutionAllDefault
            // 
            resources.ApplyResources(bmiResolutionAllDefault, "bmiResolutionAllDefault");
            bmiResolutionAllDefault.Id = 26;
            bmiResolutionAllDefault.Name = "bmiResolutionAllDefault";
            this.bmiResolutionAllDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiResolutionAllDefault_ItemClick);
            // 
            // bmiCloseFullScreen
            // 
            resources.ApplyResources(bmiCloseFullScreen, "bmiCloseFullScreen");
            bmiCloseFullScreen.Id = 14;
            bmiCloseFullScreen.Name = "bmiCloseFullScreen";
            bmiCloseFullScreen.ItemClick += new ItemClickEventHandler(bmiCloseFullScreen_ItemClick);
            // 
            // bmiCameraTourOn
            // 
            resources.ApplyResources(bmiCameraTourOn, "bmiCameraTourOn");
            bmiCameraTourOn.Id = 19;
            bmiCameraTourOn.Name = "bmiCameraTourOn";
            // 
            // bmiCameraTourOff
            // 
            resources.ApplyResources(bmiCameraTourOff, "bmiCameraTourOff");
            bmiCameraTourOff.Id = 20;
            bmiCameraTourOff.Name = "bmiCameraTourOff";
            // 
            // cameraPopupMenu
            // 
            cameraPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bmiStopVideo), new DevExpress.XtraBars.LinkPersistInfo(bmiPauseVideo), new DevExpress.XtraBars.LinkPersistInfo(bmiResumeVideo), new DevExpress.XtraBars.LinkPersistInfo(bmiPTZ, true), new DevExpress.XtraBars.LinkPersistInfo(bmiHotspot), new DevExpress.XtraBars.LinkPersistInfo(bmiSearchInLive), new DevExpress.XtraBars.LinkPersistInfo(bmiProximityCameras, true), new DevExpress.XtraBars.LinkPersistInfo(bmiRelayControls), new DevExpress.XtraBars.LinkPersistInfo(bmiSnapshot), new DevExpress.XtraBars.LinkPersistInfo(bmiInstantRecording), new DevExpress.XtraBars.LinkPersistInfo(bmiVideoAnalysisInformation), new DevExpress.XtraBars.LinkPersistInfo(bmiSetResolution), new DevExpress.XtraBars.LinkPersistInfo(bmiCloseFullScreen, true) });
            cameraPopupMenu.Manager = barManager1;
            cameraPopupMenu.Name = "cameraPopupMenu";
            cameraPopupMenu.CloseUp += new EventHandler(cameraPopupMenu_CloseUp);
            cameraPopupMenu.Popup += new EventHandler(cameraPopupMenu_Popup);
            // 
            // LiveDisplayPopupHandler
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            resources.ApplyResources(this, "$this");
            Name = "LiveDisplayPopupHandler";
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cameraPopupMenu)).EndInit();
            ResumeLayout(false);

        }

       

        #endregion
    }
}
