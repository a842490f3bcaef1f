/*
 * Drives a search page that plays recorded video from the cameras assigned to the tiles of
 * searchView, with a timeline in pageVideoInformation1 showing record data and the current search
 * time. Ribbon and context-menu commands arrive through the presentation model's CommandExecuted
 * event, are moved to the UI thread and routed to the Command* methods, which act on the view, the
 * media controller and the timeline. The presentation model holds the search time:
 * PresentationModel_SearchTimeChanged seeks the view and updates the controller and timeline, and
 * when a playing stream reports its time that handler is detached while the time is written back.
 * The public Initialize(PmodSearch, IMediaController) must run before LoadData, and disposal
 * detaches every handler through Uninitialize.
 */
namespace Teldalia.Client.Search.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using Teldalia.Client.PresentationModel;
    using Teldalia.Client.PresentationModel.Interfaces;
    using Teldalia.Client.PresentationModel.RemoteClient;
    using Teldalia.Client.PresentationModel.Search;
    using Teldalia.Client.Search.Properties;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Commands;
    using Teldalia.Client.Shared.Controls.DisplayControl;
    using Teldalia.Client.Shared.Controls.TimeLine;
    using Teldalia.Client.Shared.EventHandlers;
    using Teldalia.Client.Shared.Export;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Client.Shared.Generic;
    using Teldalia.Client.Shared.Interfaces;
    using Teldalia.Client.Shared.Pages;
    using Teldalia.Common.Client;
    using Teldalia.Common.Data;
    using Teldalia.Common.Entities;
    using Teldalia.Common.EventSystem;
    using Teldalia.Common.Generic;
    using Teldalia.Common.Logs;
    using static Teldalia.Common.VideoSystem.Types.BasicTypes;
    using Teldalia.SharedResources;

    public partial class PageStatusSearch : PageSearchModuleBase, IDisplayControlPopupHandler, ISearchModule, IDisposable
    {
        // Fields
        private const int DefaultMotionRowCount = 2;
        /// <summary>
        /// Row counts the timeline shows before the splitter is moved, or after a double click
        /// resets it; motion search starts with 2 rows and every other search type with 4.
        /// </summary>
        private const int DefaultNormalRowCount = 4;
        /// <summary>
        /// Set by the public Initialize once this page has built its own PmodStatusSearch;
        /// Uninitialize disposes the presentation model only when this is true.
        /// </summary>
        private bool presentationModelCreated;
        private PmodStatusSearch pmodStatusSearch;
        private Camera selectedCamera;
        private IMediaController mediaController;
        /// <summary>
        /// Command group used for every seek this page issues; it holds -1 until the private
        /// Initialize obtains an ID from the video manager.
        /// </summary>
        private int seekCommandGroupID = -1;
        /// <summary>
        /// Timeline height computed while the splitter is dragged; a value of zero or less makes
        /// SplitterMoved ignore the move, and a double click resets it to zero.
        /// </summary>
        private int splitterMovedHeight;
        /// <summary>
        /// Remembered row counts, one for motion search and one for every other search type, so
        /// each type keeps its own timeline height when LoadData switches between them.
        /// </summary>
        private int motionRowCount = DefaultMotionRowCount;
        private int normalRowCount = DefaultNormalRowCount;
        /// <summary>
        /// Devices whose streams were stopped when the search type changed away from instant
        /// playback; they are started again, and the list cleared, when instant playback is entered
        /// again.
        /// </summary>
        private List<Device> stoppedVideos = new List<Device>();
        /// <summary>
        /// True while the timeline is being dragged, so the StreamStopped caused by stopping play
        /// for the drag does not reset the play mode.
        /// </summary>
        private bool recoverPlay;
        /// <summary>
        /// Time of the last seek issued during timeline dragging or scrolling, used to space those
        /// seeks by the configured interval.
        /// </summary>
        private DateTime lastScrollTime;

        public event EventHandler SelectedCameraChanged;
        /// <summary>
        /// Raises SelectedCameraChanged; the SelectedCamera setter calls it only when the assigned
        /// value differs from the current one.
        /// </summary>
        private void OnSelectedCameraChanged()
        {
            if (this.SelectedCameraChanged == null) return;
            this.SelectedCameraChanged(this, EventArgs.Empty);
        }
        public event EventHandler AssignedDevicesChanged;
        /// <summary>
        /// Raised at the end of every channel assignment change, after the timeline has been handed
        /// the new device list when tiles are not switching.
        /// </summary>
        private void OnAssignedDevicesChanged()
        {
            if (this.AssignedDevicesChanged == null) return;
            this.AssignedDevicesChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Initializes a new instance of the PageStatusSearch class.
        /// </summary>
        public PageStatusSearch()
        {
            this.InitializeComponent();
            // Turns paging off on the search view after the designer has set CurrentPage and the
            // other view properties.
            this.searchView.AllowPaging = false;
        }

        protected PmodStatusSearch PresentationModel
        {
            get
            {
                return this.pmodStatusSearch;
            }
            set
            {
                this.pmodStatusSearch = value;
            }
        }

        /// <summary>
        /// Gets the search time of the search view.
        /// </summary>
        public DateTime SearchTime
        {
            get
            {
                // Reads through to the presentation model, so PresentationModel must have been
                // created by Initialize before this is used.
                return this.PresentationModel.SearchTime;
            }
        }

        protected IMediaController MediaController
        {
            get
            {
                return this.mediaController;
            }
            set
            {
                this.mediaController = value;
            }
        }

        /// <summary>
        /// Gets or sets selected camera of the search view.
        /// </summary>
        public Camera SelectedCamera
        {
            get
            {
                return this.selectedCamera;
            }
            protected set
            {
                // Assigning the same camera again returns early, so SelectedCameraChanged fires
                // only when the selection changes.
                if (this.selectedCamera == value) return;

                this.selectedCamera = value;
                this.OnSelectedCameraChanged();
            }
        }

        /// <summary>
        /// Gets a display control of the search view.
        /// </summary>
        public IDisplayControl DisplayControl
        {
            get
            {
                return this.searchView;
            }
        }

        /// <summary>
        /// Gets search page type
        /// </summary>
        public SearchPageType SearchPageType
        {
            get
            {
                // Always Status, identifying this page to ISearchModule users.
                return SearchPageType.Status;
            }
        }

        protected bool IsPlaying
        {
            get
            {
                // Any play mode other than None, forward or backward, counts as playing; this
                // reads MediaController, so it must be set.
                return !(this.MediaController.PlayMode == PlayModeEnum.None);
            }
        }

        /// <summary>
        /// Set images to MenuItems.
        /// </summary>
        private void InitializeMenuControlImage()
        {
            // Icons are assigned at runtime from the shared resource set; called at the end of the
            // private Initialize, after designer setup.
            this.miUnassign.Image = SharedResourcesEx.GetImage(SharedIcon.Unassign);
            this.miHotspot.Image = SharedResourcesEx.GetImage(SharedIcon.Hot_Spot);
            this.miAssociatedAudios.Image = SharedResourcesEx.GetImage(SharedIcon.Audio);
            this.miPrint.Image = SharedResourcesEx.GetImage(SharedIcon.Print);
            this.miExportImage.Image = SharedResourcesEx.GetImage(SharedIcon.ExportImage);
            this.miExportVideoClip.Image = SharedResourcesEx.GetImage(SharedIcon.ExportVideo);
            this.miVideoClip.Image = SharedResourcesEx.GetImage(SharedIcon.ExportVideo);
            this.miAddBookmark.Image = SharedResourcesEx.GetImage(SharedIcon.bookmark);
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Called from Dispose before the designer components are disposed; the disposing flag
            // is stored first, then Uninitialize detaches the model and view handlers and tears
            // down the display control.
            this.controlDisposing = disposing;
            this.Uninitialize();
        }

        /// <summary>
        /// Initialize CVR Status Search module.
        /// </summary>
        private void Initialize()
        {
            // Model handlers are attached before the view is wired; each subscription made here
            // has a matching removal in Uninitialize, so a handler added here must also be removed
            // there.
            this.PresentationModel.CommandExecuted += new Shared.EventHandlers.CommandEventHandler(PresentationModel_CommandExecuted);
            this.PresentationModel.SearchTimeChanged += new EventHandler(PresentationModel_SearchTimeChanged);
            this.PresentationModel.BeforeSearchTypeChange += new EventHandler<BeforeSearchTypeChangeArgs>(PresentationModel_BeforeSearchTypeChange);
            // Device permission changes refresh the ribbon, which recomputes whether print and
            // export are allowed for the selected camera.
            this.PresentationModel.DataModel.GetDataChangeByEntity<DevicePermission>().DataChanged += new EntityListChangeHandler(DevicePermissions_DataChanged);

            // Search page
            this.searchView.InitDisplayControl(this.PresentationModel.Connection);
            // Tile context menus are routed to this page through DisplayContextMenu.
            this.searchView.PopupHandler = this;
            this.searchView.StreamTimeChanged += new StreamStatusEventHandler(searchView_StreamTimeChanged);
            this.searchView.SelectedTileChanged += new TileChangeHandler(searchView_SelectedTileChanged);
            this.searchView.StreamStopped += new StreamStatusEventHandler(searchView_StreamStopped);
            this.searchView.ChannelAssignmentChanged += new AssignmentChangedEventHandler(searchView_ChannelAssignmentChanged);
            this.searchView.TileAssignmentChanged += new TileChangeHandler(searchView_TileAssignmentChanged);
            this.searchView.TileSwitched += new EventHandler(searchView_TileSwitched);

            // The view starts in the 1x1 layout, found by its description among the data model's
            // layouts.
            string layoutDescription = Teldalia.Common.Entities.Layout.GetLayoutDescription(LayoutEnum.Layout1x1);
            this.searchView.UpdateDisplayLayout(this.PresentationModel.DataModel.Layouts.Find(EntityField.Layout_Description, layoutDescription), false);

            // Reserves one command group ID for this page's seeks and hands the video manager to
            // the resize controller.
            this.seekCommandGroupID = this.PresentationModel.VideoManager.GetNextCommandGroupID();
            this.actualSizeController1.InitializeController(this.PresentationModel.VideoManager);

            this.InitializeMenuControlImage();
        }

        private void Uninitialize()
        {
            // PresentationModel is null on the first call from the public Initialize, so model
            // handlers are detached only when a model exists; DataModel is checked separately
            // before the permission handler is removed.
            if (this.PresentationModel != null)
            {
                this.PresentationModel.CommandExecuted -= new Shared.EventHandlers.CommandEventHandler(PresentationModel_CommandExecuted);
                this.PresentationModel.SearchTimeChanged -= new EventHandler(PresentationModel_SearchTimeChanged);
                this.PresentationModel.BeforeSearchTypeChange -= new EventHandler<BeforeSearchTypeChangeArgs>(PresentationModel_BeforeSearchTypeChange);
                if (this.PresentationModel.DataModel != null)
                {
                    this.PresentationModel.DataModel.GetDataChangeByEntity<DevicePermission>().DataChanged -= new EntityListChangeHandler(DevicePermissions_DataChanged);
                }
                // Only a model this page built itself is disposed.
                if (this.presentationModelCreated)
                {
                    this.PresentationModel.Dispose();
                }
            }

            // The controller reference is dropped here without any call on the controller; the
            // display control is uninitialised before its handlers are removed.
            this.MediaController = null;

            this.searchView.UninitDisplayControl();
            this.searchView.StreamTimeChanged -= new StreamStatusEventHandler(searchView_StreamTimeChanged);
            this.searchView.SelectedTileChanged -= new TileChangeHandler(searchView_SelectedTileChanged);
            this.searchView.StreamStopped -= new StreamStatusEventHandler(searchView_StreamStopped);
            this.searchView.ChannelAssignmentChanged -= new AssignmentChangedEventHandler(searchView_ChannelAssignmentChanged);
            this.searchView.TileAssignmentChanged -= new TileChangeHandler(searchView_TileAssignmentChanged);
            this.searchView.TileSwitched -= new EventHandler(searchView_TileSwitched);
        }

        /// <summary>
        /// Update media controller to search view.
        /// </summary>
        private void UpdateMediaController()
        {
            if (this.MediaController == null)
                return;
            // Resize controls are disabled only for a multi-view whose base size is not 1 and
            // enabled in every other case; the controller's resize percent is always copied from
            // the resize controller afterwards.
            if (this.searchView.BaseSize != 1 && this.searchView.IsMultiView)
            {
                this.MediaController.EnableResizeControls = false;
            }
            else
            {
                this.MediaController.EnableResizeControls = true;
            }
            this.MediaController.ResizePercent = this.actualSizeController1.ResizeRate;
        }

        /// <summary>
        /// Update Search view search time and timeline time.
        /// </summary>
        /// <param name="seekTime">Can seek time or not.</param>
        private void UpdateSearchTime(bool seekTime)
        {
            // A seek happens only when requested and when at least one tile has a camera. While
            // the timeline is dragged or scrolled, seeks are spaced by the configured interval:
            // with 200 ms, moves 80 ms and 150 ms after the last seek are skipped and one at 210
            // ms seeks again. Outside dragging and scrolling every call seeks.
            if (seekTime && this.searchView.IsExistAssignedCameraOnTileBindings())
            {
                bool isScrolling = (this.pageVideoInformation1.IsDragging || this.pageVideoInformation1.IsScrolling);
                if (!isScrolling || DateTime.Now - lastScrollTime >= TimeSpan.FromMilliseconds(this.PresentationModel.DataModel.SystemSettings.Search_TimeLineSeekInterval))
                {
                    // The seek range runs from SearchTime to the last millisecond of its second:
                    // for 10:15:30.250 the end is 10:15:30.250 plus 749 ms, which is 10:15:30.999.
                    this.searchView.SeekTimeRange(this.seekCommandGroupID, this.SearchTime, this.SearchTime + TimeSpan.FromMilliseconds(999 - this.SearchTime.Millisecond), true);
                    lastScrollTime = DateTime.Now;
                }
            }
            // The controller and timeline are updated even when no seek is issued, so both show
            // the model's search time after every call.
            this.MediaController.SearchTime = this.SearchTime;
            this.pageVideoInformation1.SearchTime = this.SearchTime;
        }

        /// <summary>
        /// Stores the play mode on the media controller and enables the search-time controls only
        /// when the mode is None. Forward and backward play lock the timeline threshold and any
        /// other mode unlocks it. BeforeSearchTypeChange passes false to skip the ribbon refresh.
        /// </summary>
        private void SetPlayMode(PlayModeEnum mode, bool isUpdateRibbon)
        {
            MediaController.PlayMode = mode;
            MediaController.EnableSearchTimeControls = (mode == PlayModeEnum.None);
            switch (mode)
            {
                case PlayModeEnum.Backward:
                    this.pageVideoInformation1.LockThreshold = true;
                    break;
                case PlayModeEnum.Forward:
                    this.pageVideoInformation1.LockThreshold = true;
                    break;
                default:
                    this.pageVideoInformation1.LockThreshold = false;
                    break;
            }

            if (isUpdateRibbon)
            {
                UpdateRibbonControl();
            }
        }

        private void EnableSnapShot(bool enable)
        {
            // Toggles export image and print together; UpdateRibbonControl sets the same two items
            // from the selected camera.
            this.PresentationModel.RibbonExportImage.Enabled = enable;
            this.PresentationModel.RibbonPrint.Enabled = enable;
        }

        /// <summary>
        /// Recomputes every ribbon item this page owns from the current view state; called after
        /// layout, tile, assignment, permission and search time changes.
        /// </summary>
        private void UpdateRibbonControl()
        {
            this.PresentationModel.RibbonLayout.Enabled = true;
            this.PresentationModel.RibbonLayout["CurrentLayout"] = this.searchView.Layout;

            this.PresentationModel.RibbonStretching.Enabled = true;
            this.PresentationModel.RibbonStretching.Checked = this.searchView.AllowStretching;

            // Fixed layout can be toggled only for a standard layout; a null layout disables it.
            this.PresentationModel.RibbonFixedLayout.Enabled = (this.searchView.Layout != null) && (this.searchView.Layout.IsStandardLayout);
            this.PresentationModel.RibbonFixedLayout.Checked = this.searchView.FixedLayout;

            this.PresentationModel.RibbonClearAll.Enabled = true;
            this.PresentationModel.RibbonHotspot.Enabled = (this.SelectedCamera != null);
            this.PresentationModel.RibbonBookmark.Enabled = true;

            // Video export needs at least one camera assigned anywhere in the view, while image
            // export, print and hotspot need a selected camera.
            this.PresentationModel.RibbonExportVideo.Enabled = this.searchView.GetAllAssignedCameras().Count > 0;
            this.PresentationModel.RibbonExportImage.Enabled = (this.SelectedCamera != null);
            this.PresentationModel.RibbonPrint.Enabled = (this.SelectedCamera != null);

            // Permission flags are recomputed only when a camera is selected; with no selection
            // they keep their earlier values, while image export and print are already disabled
            // above.
            if (this.SelectedCamera != null)
            {
                this.PresentationModel.RibbonPrint.IsAllowed = this.PresentationModel.Connection.User.CanExecuteImagePrint(this.SelectedCamera.DeviceID);
                this.PresentationModel.RibbonExportVideo.IsAllowed = this.PresentationModel.Connection.User.CanExecuteExportVideo(this.SelectedCamera.DeviceID);
                this.PresentationModel.RibbonExportImage.IsAllowed = this.PresentationModel.Connection.User.CanExecuteExportImage(this.SelectedCamera.DeviceID);
            }
        }

        /// <summary>
        /// Change search view display layout function.
        /// </summary>
        private void CommandChangeDisplayLayout(Teldalia.Common.Entities.Layout layout)
        {
            // After the layout changes the media controller is refreshed, since whether its resize
            // controls are enabled depends on the view's multi-view state and base size.
            this.searchView.UpdateDisplayLayout(layout, true);
            this.UpdateMediaController();
        }

        /// <summary>
        /// Change search view allow stretching function.
        /// </summary>
        private void CommandChangeDisplayAllowStretching(bool stretching)
        {
            this.searchView.AllowStretching = stretching;
        }

        /// <summary>
        /// Change search view fixed layout function.
        /// </summary>
        private void CommandChangeDisplayFixedLayout(bool fixedLayout)
        {
            this.searchView.FixedLayout = fixedLayout;
        }

        /// <summary>
        /// Change search view search time function.
        /// </summary>
        private void CommandChangeSearchTime(DateTime dateTime)
        {
            // The ribbon is refreshed after the model's time is set, unlike ChangeSearchTime,
            // which only sets the time.
            this.PresentationModel.SearchTime = dateTime;
            this.UpdateRibbonControl();
        }

        /// <summary>
        /// Excute search view search play function.
        /// </summary>
        private bool CommandSearchPlay(Device audioDevice)
        {
            // Returns false without changing the play mode when no tile has a camera, and the
            // caller stores the result in e.Result. Otherwise the view's stream session is
            // restarted, the controller's speed and the timeline's motion thresholds are applied,
            // and forward play starts with the given audio device, which is null when the command
            // value is not a Device.
            if (!this.searchView.IsExistAssignedCameraOnTileBindings()) return false;

            this.PresentationModel.VideoManager.RestartStreams(this.searchView.StreamSessionID);

            this.searchView.SetPlaybackSpeed(this.MediaController.PlaySpeed);
            this.searchView.SetMotionThresholds(this.pageVideoInformation1.GetThresholds());

            this.searchView.PlayForward(audioDevice);

            this.SetPlayMode(PlayModeEnum.Forward, true);
            return true;
        }

        /// <summary>
        /// Same sequence as CommandSearchPlay but plays backward and takes no audio device.
        /// </summary>
        private bool CommandSearchBackPlay()
        {
            if (!this.searchView.IsExistAssignedCameraOnTileBindings()) return false;

            this.PresentationModel.VideoManager.RestartStreams(this.searchView.StreamSessionID);

            this.searchView.SetPlaybackSpeed(this.MediaController.PlaySpeed);
            this.searchView.SetMotionThresholds(this.pageVideoInformation1.GetThresholds());

            this.searchView.PlayBackward();

            this.SetPlayMode(PlayModeEnum.Backward, true);
            return true;
        }

        /// <summary>
        /// Stop status search play function.
        /// </summary>
        private void CommandSearchPlayStop()
        {
            // Returns at once when already stopped, so a repeated stop neither calls StopPlay nor
            // refreshes the ribbon again.
            if (MediaController.PlayMode == PlayModeEnum.None)
                return;

            this.searchView.StopPlay();
            this.SetPlayMode(PlayModeEnum.None, true);
        }

        /// <summary>
        /// Excute status search seek function.
        /// </summary>
        private void CommandSeekNextFrame()
        {
            // Frame stepping needs an assigned camera and leaves the page in play mode None; the
            // key-frame steps below do not change the play mode.
            if (!this.searchView.IsExistAssignedCameraOnTileBindings()) return;
            this.searchView.NextFrame();
            this.SetPlayMode(PlayModeEnum.None, true);
        }

        public void CommandSeekNextKeyFrame()
        {
            if (!this.searchView.IsExistAssignedCameraOnTileBindings()) return;
            this.searchView.NextKeyFrame();
        }
        public void CommandSeekBackKeyFrame()
        {
            if (!this.searchView.IsExistAssignedCameraOnTileBindings()) return;
            this.searchView.BackKeyFrame();
        }

        /// <summary>
        /// Excute status search seek function.
        /// </summary>
        private void CommandSeekPreviousFrame()
        {
            if (!this.searchView.IsExistAssignedCameraOnTileBindings()) return;
            this.searchView.PreviousFrame();
            this.SetPlayMode(PlayModeEnum.None, true);
        }

        /// <summary>
        /// Change search play speed function.
        /// </summary>
        private void CommandChangeSearchPlaySpeed(int speed)
        {
            // The speed is stored on the controller first and read back from it for the view, so
            // the view receives the value the controller holds.
            this.MediaController.PlaySpeed = speed;
            this.searchView.SetPlaybackSpeed(this.MediaController.PlaySpeed);
        }

        /// <summary>
        /// Clear all assigned camera on search view function.
        /// </summary>
        private void CommandClearAllAssignedCameras()
        {
            this.searchView.StopAllVideo();
        }

        /// <summary>
        /// Export image from search view to designate place.
        /// </summary>
        private void CommandExportImage()
        {
            // The pre-check and a null bitmap show the same warning, so a capture that fails after
            // the check is handled too.
            if (!this.searchView.CanSaveImageForSelectedTile())
            {
                CustomMessageBox.Show(Resources.ImageDataEmpty, Resources.SaveImage,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DateTime imageTime = DateTime.MinValue;
            System.Drawing.Bitmap bitmap = this.searchView.SaveImageForSelectedTile(out imageTime);
            if (bitmap == null)
            {
                CustomMessageBox.Show(Resources.ImageDataEmpty, Resources.SaveImage,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The save dialog starts in the image path kept in user settings, which are cast to
            // RemoteClientSettings here and again when the path is saved.
            SaveImageForm saveForm = new SaveImageForm(this.PresentationModel.DataModel.SystemSettings,
                                                                ((RemoteClientSettings)this.PresentationModel.DataModel.UserSettings).ImageFilePath);
            saveForm.StartPosition = FormStartPosition.CenterParent;
            // The device for the image, and for the log entry below, is the first camera returned
            // by GetAssignedCameraOnTile.
            saveForm.LoadData(bitmap, true,
                this.searchView.GetAssignedCameraOnTile()[0].Device,
                imageTime);

            // Any result other than Cancel logs a DataExported event stamped with the current
            // search time and stores the chosen folder as the next starting path.
            if (saveForm.ShowDialog() != DialogResult.Cancel)
            {
                /// Writes a log item.
                this.PresentationModel.Connection.EventReporter.ReportEvent(new EventMessage(
                    EventTypeEnum.DataExported, EventSourceType.User, this.PresentationModel.CurrentUser.ID,
                    LogDescriptionFormat.DataExported(saveForm.ExportResult, this.searchView.GetAssignedCameraOnTile()[0].Device, this.SearchTime),
                    string.Empty, (DateTime?)null, this.PresentationModel.Connection.GetSession()));

                /// Save image file path
                ((RemoteClientSettings)this.PresentationModel.DataModel.UserSettings).ImageFilePath = saveForm.SavePath;
            }

            // Form and bitmap are disposed on both outcomes; the early returns above happen before
            // the form exists and, in the second case, with no bitmap.
            saveForm.Dispose();
            bitmap.Dispose();
        }

        /// <summary>
        /// Print image from search view.
        /// </summary>
        private void CommandPrintImage()
        {
            if (!this.searchView.CanSaveImageForSelectedTile())
            {
                CustomMessageBox.Show(Resources.ImageDataEmpty, Resources.PrintImage,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DateTime imageTime = DateTime.MinValue;
            System.Drawing.Bitmap bitmap = this.searchView.SaveImageForSelectedTile(out imageTime);
            if (bitmap == null)
            {
                CustomMessageBox.Show(Resources.ImageDataEmpty, Resources.PrintImage,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ImagePrintForm printForm = new ImagePrintForm();
            printForm.StartPosition = FormStartPosition.CenterParent;
            // Unlike image export, printing takes the device from the selected tile's assigned
            // camera.
            printForm.LoadData(this.PresentationModel.Connection, this.searchView.SelectedTile.AssignedCamera.Device, bitmap, imageTime);
            printForm.ShowDialog();
            printForm.Dispose();
            bitmap.Dispose();
        }

        /// <summary>
        /// Export video from search view to designate place.
        /// </summary>
        private void CommandExportVideo()
        {
            // The external export monitor is started when it is not already running; if it cannot
            // be started an error is shown and no export happens.
            if (!ExportMonitorHandler.IsExportMonitorAlive())
            {
                if (!ExportMonitorHandler.RunExportMonitor())
                {
                    CustomMessageBox.Show(Resources.ExecuteExportProgramError, Resources.ExportTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Only assigned devices the user may export are passed on; if none remain the
            // permission error is shown and the export form is not opened.
            List<Device> devices = new List<Device>();
            foreach (Device device in this.GetAssignedDevices())
            {
                // Check export permission.
                if (this.PresentationModel.HasExportPermission(device.DeviceID))
                {
                    devices.Add(device);
                }
            }

            // All devices have not export permission.            
            if (devices.Count == 0)
            {
                ErrorForm errorForm = new ErrorForm(Properties.Resources.PermissionProblem, Properties.Resources.ExportPermissionDeny);
                errorForm.StartPosition = FormStartPosition.CenterParent;
                errorForm.ShowDialog();
                errorForm.Dispose();
                return;
            }

            // Without a timeline selection the clip covers ten seconds from the search time,
            // 10:00:00 to 10:00:10 for example. With a selection one timeline step is added to its
            // end, so 09:00 to 09:30 with a one-minute step gives 09:00 to 09:31.
            DateTime endTime = this.SearchTime + TimeSpan.FromSeconds(10d);
            DateTime startTime = this.SearchTime;
            if (this.pageVideoInformation1.HaveSelectionRange)
            {
                startTime = pageVideoInformation1.SelectionStartTime;
                endTime = pageVideoInformation1.SelectionEndTime + pageVideoInformation1.GetTimeSpanForStep();
            }

            NewExportVideoForm form = new NewExportVideoForm();
            form.StartPosition = FormStartPosition.CenterParent;

            // The form receives the connection cast to IMCSConnecter, the computed range and the
            // permitted devices.
            form.LoadData((IMCSConnecter)this.PresentationModel.Connection, startTime, endTime, devices);
            form.ShowDialog();

            form.Dispose();
        }

        /// <summary>
        /// Resize image from search view function.
        /// </summary>
        private void CommandResizeSearchImage(int rate)
        {
            this.actualSizeController1.ResizeRate = rate;
        }

        /// <summary>
        /// Make resized image from search view return original function.
        /// </summary>
        private void CommandResetResizedSearchImage()
        {
            this.actualSizeController1.ResetResize();
        }

        /// <summary>
        /// Multi Open bookmakr in one tile function.
        /// </summary>
        private void CommandOpenBookmark(Bookmark bookmark)
        {
            // A null bookmark is ignored. Only the bookmark's first view layout is opened, then
            // the search time moves to its local start and the timeline selection spans its local
            // start and end.
            if (bookmark == null) return;

            this.searchView.OpenViewLayout(bookmark.ViewLayouts[0]);
            this.PresentationModel.SearchTime = bookmark.LocalStartTime;
            this.pageVideoInformation1.SetSelectionRange(bookmark.LocalStartTime, bookmark.LocalEndTime);
        }

        private void CommandOpenVideoStream(Device device)
        {
            // Puts the device's camera into the next tile of the view.
            this.searchView.StartVideoInNextTile(device.Camera, true);
        }

        private void CommandOpenVideoStream(CustomGroup customGroup)
        {
            // Opens every camera of the custom group in the view.
            this.searchView.OpenCameraGroup(customGroup.GetAllCameras());
        }

        private void CommandCloseVideoStream(Object objParam)
        {
            this.searchView.StopVideo(objParam);
        }
        #region Public Method

        /// <summary>
        /// Initialize page as CVR Status Search module.
        /// </summary>
        /// <param name="model">Presentation model.</param>
        /// <param name="mediaController">Media controller.</param>
        public void Initialize(PmodSearch model, IMediaController mediaController)
        {
            // Uninitialize runs first, so handlers from an earlier initialization are removed and
            // a model built earlier is disposed before a new one is created.
            Uninitialize();

            // The shared search model is wrapped in a PmodStatusSearch that this page owns and
            // later disposes.
            this.presentationModelCreated = true;
            this.PresentationModel = new PmodStatusSearch(model);
            // The controller must be set before the private Initialize and any
            // UpdateMediaController call; it receives the timeline's record summary data.
            this.MediaController = mediaController;
            this.MediaController.RecordSummaryData = this.pageVideoInformation1.RecordSummaryData;
            this.Initialize();
            this.pageVideoInformation1.Initialize(model.VideoManager, model.CommandsModel, this.searchView.StreamSessionID);

            // Defaults used when the AllowTimeLineScales setting cannot be read; a read failure is
            // logged and the defaults remain.
            string allowedTimeScales = "0,1,2,3,5,6";
            int maximumTimeScale = 6;
            try
            {
                allowedTimeScales = GlobalProperties.GetApplicationSettingByName("AllowTimeLineScales");
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            // Each comma-separated entry is converted to a timeline scale; entries greater than
            // the maximum of 6 are dropped and entries that fail to convert are logged and
            // skipped, so "0,2,7,x" yields scales 0 and 2.
            string[] timeScales = allowedTimeScales.Split(new[] { ',' });
            List<TimeScaleTypeEnum> allowedScales = new List<TimeScaleTypeEnum>();
            int scaleValue;
            foreach (string scale in timeScales)
            {
                try
                {
                    scaleValue = Convert.ToInt32(scale);
                    if (scaleValue <= maximumTimeScale)
                    {
                        allowedScales.Add((TimeScaleTypeEnum)scaleValue);
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
            pageVideoInformation1.SetAllowTimeScales(allowedScales);

            // Small ticks are hidden, and the splitter is enabled only while the timeline is
            // expanded, the same rule ExpandChanged applies later.
            this.pageVideoInformation1.ShowSmallTicks = false;

            this.splitterControl1.Enabled = this.pageVideoInformation1.IsExpanded;
        }

        /// <summary>
        /// Loads specified search data.
        /// </summary>
        /// <param name="type">Type of the search.</param>
        /// <param name="searchTime">Search time.</param>
        /// <param name="camera">Camera for initial search.</param>
        public void LoadData(SearchTypeEnum type, DateTime searchTime, Camera camera)
        {
            // LoadData requires the public Initialize to have run first.
            if (this.PresentationModel == null)
                throw new Exception("Did not initialized page");

            this.PresentationModel.LoadData(type, searchTime);
            // The model is loaded before the timeline with the same type and time; timeline
            // auto-scroll comes from the system settings.
            this.pageVideoInformation1.UseTimeLineAutoScroll = PresentationModel.DataModel.SystemSettings.Search_UseTimeLineAutoScroll;
            this.pageVideoInformation1.LoadData(type, searchTime);

            // Each search type restores its own remembered row count: motion uses motionRowCount
            // and every other type uses normalRowCount.
            switch (type)
            {
                case SearchTypeEnum.Motion:
                    this.pageVideoInformation1.MaximumVisibleRowCount = this.motionRowCount;
                    break;
                default:
                    this.pageVideoInformation1.MaximumVisibleRowCount = this.normalRowCount;
                    break;
            }

            this.UpdateMediaController();

            // The camera's tile is selected after the controller refresh, and the ribbon then
            // reflects that selection.
            this.searchView.SelectTile(camera);
            this.UpdateRibbonControl();
        }

        public void SetFailoverSearchTime(DateTime dateTime)
        {
            // Writes the given time to both the model and the media controller.
            this.PresentationModel.SearchTime = dateTime;
            this.MediaController.SearchTime = dateTime;
        }


        /// <summary>
        /// Override Context Menu
        /// </summary>
        /// <param name="tb">The tile information to display the context menu.</param>
        /// <param name="location">Displays the menu in the specified location.</param>
        public void DisplayContextMenu(TileBinding tb, Point location)
        {
            // Nothing is shown for a null binding or a tile without a camera.
            if (tb == null || tb.AssignedCamera == null) return;

            #region Manage Associated Audios

            // The audio submenu is rebuilt on each opening from the camera's audio connections:
            // connections without audio are skipped, each item carries its device in Tag, and the
            // item matching the controller's selected audio is checked. With no connections the
            // submenu is hidden.
            if (tb.AssignedCamera.CameraAudioConnections.Count > 0)
            {
                this.miAssociatedAudios.Visible = true;
                this.miAssociatedAudios.DropDownItems.Clear();

                Device audioDevice;
                ToolStripMenuItem menuItemAudio;
                foreach (CameraAudioConnection connection in tb.AssignedCamera.CameraAudioConnections)
                {
                    if (connection.Audio == null) continue;

                    audioDevice = connection.Audio.Device;
                    menuItemAudio = new ToolStripMenuItem();
                    menuItemAudio.Text = audioDevice.FullPath;
                    menuItemAudio.Click += new EventHandler(menuAssociatedCamera_Click);
                    menuItemAudio.Tag = audioDevice;

                    if (MediaController.SelectedAudio != null && audioDevice == MediaController.SelectedAudio)
                    {
                        menuItemAudio.Checked = true;
                    }

                    this.miAssociatedAudios.DropDownItems.Add(menuItemAudio);
                }
            }
            else
            {
                this.miAssociatedAudios.Visible = false;
            }

            #endregion

            // Export image and print are enabled only when the view can save an image of the
            // selected tile, then the menu opens at the given location.
            bool isAllowExportImage = this.searchView.CanSaveImageForSelectedTile();
            this.miExportImage.Enabled = isAllowExportImage;
            this.miPrint.Enabled = isAllowExportImage;

            this.menuSearchView.Show(location);
        }

        /// <summary>
        /// Provides the devices of the current camera loaded on search view.
        /// </summary>
        /// <returns>Devices loaded to the search view.</returns>
        public List<Device> GetAssignedDevices()
        {
            // Returns one device per assigned camera in the order the view reports them; an empty
            // view gives an empty list.
            List<Device> devices = new List<Device>();
            foreach (Camera camera in this.searchView.GetAllAssignedCameras())
            {
                devices.Add(camera.Device);
            }
            return devices;
        }

        public void ChangedSelectTile(Device device)
        {
            // Selects the first tile whose camera belongs to the given device and refreshes the
            // ribbon; if no tile matches, nothing changes.
            foreach (TileBinding tb in this.searchView.TileBindings)
            {
                if (tb.AssignedCamera != null && tb.AssignedCamera.Device == device)
                {
                    this.searchView.SelectedTile = tb;
                    this.UpdateRibbonControl();
                    break;
                }
            }
        }

        public void ChangeSearchTime(DateTime datetime)
        {
            // Only the model's time is set here, without the ribbon refresh that
            // CommandChangeSearchTime adds.
            this.PresentationModel.SearchTime = datetime;
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Handles status search presentation model CommandExecuted events.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Command event args.</param>
        private void PresentationModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            // Calls from other threads are re-posted with BeginInvoke, so the command runs later
            // on the UI thread and the calling thread returns at once.
            if (this.InvokeRequired)
            {
                BeginInvoke(new CommandEventHandler(PresentationModel_CommandExecuted), sender, e);
                return;
            }

            /// Command only processed in the current search page.
            switch (e.Command)
            {
                // Closing a device is handled whatever search type is active; every other command
                // is ignored unless the model's current search type is this page's search type.
                case CommandEnum.SearchCloseDevice:
                    this.CommandCloseVideoStream(e.Value);
                    break;
                default:
                    if (this.PresentationModel.CurrentSearchType != this.PresentationModel.SearchType)
                    {
                        return;
                    }

                    switch (e.Command)
                    {

                        #region Display Region

                        case CommandEnum.ChangeDisplayLayout:
                            // A value that is not a Layout breaks out of the inner switch and the
                            // command does nothing.
                            if (!(e.Value is Common.Entities.Layout)) break;
                            this.CommandChangeDisplayLayout(e.Value as Common.Entities.Layout);
                            return;
                        case CommandEnum.ChangeDisplayAllowStretching:
                            // The stretching and fixed layout commands flip the view's current
                            // value; the command value is not read.
                            this.CommandChangeDisplayAllowStretching(!this.searchView.AllowStretching);
                            return;
                        case CommandEnum.ChangeDisplayFixedLayout:
                            this.CommandChangeDisplayFixedLayout(!this.searchView.FixedLayout);
                            return;
                        case CommandEnum.ClearAllAssignedCameras:
                            this.CommandClearAllAssignedCameras();
                            return;
                        #endregion

                        #region Play Region

                        case CommandEnum.ChangeSearchTime:
                            this.CommandChangeSearchTime((DateTime)e.Value);
                            return;

                        case CommandEnum.SearchPlay:
                            // Timeline scrolling is stopped before play starts; the play result,
                            // true or false, goes back to the caller in e.Result.
                            this.pageVideoInformation1.StopHorzScrolling();
                            e.Result = this.CommandSearchPlay(e.Value as Device);
                            return;

                        case CommandEnum.SearchBackPlay:
                            this.pageVideoInformation1.StopHorzScrolling();
                            e.Result = this.CommandSearchBackPlay();
                            return;

                        case CommandEnum.SearchPlayStop:
                            this.CommandSearchPlayStop();
                            this.pageVideoInformation1.StopHorzScrolling();
                            return;

                        case CommandEnum.SeekNextFrame:
                            this.pageVideoInformation1.StopHorzScrolling();                            
                            this.CommandSeekNextFrame();      
                            return;

                        case CommandEnum.SeekPreviousFrame:
                            this.pageVideoInformation1.StopHorzScrolling();                            
                            this.CommandSeekPreviousFrame();  
                            return;

                        case CommandEnum.ChangeSearchPlaySpeed:
                            // The command value is unboxed as an int, so it must carry an int.
                            this.CommandChangeSearchPlaySpeed((int)e.Value);
                            return;
                        #endregion

                        #region Image and Video

                        case CommandEnum.ExportImage:
                            this.CommandExportImage();
                            return;
                        case CommandEnum.PrintImage:
                            this.CommandPrintImage();
                            return;
                        case CommandEnum.ExportVideo:
                            this.CommandExportVideo();
                            return;

                        case CommandEnum.ResizeSearchImage:
                            this.CommandResizeSearchImage((int)e.Value);
                            return;
                        case CommandEnum.SearchDefaultImage:
                            this.CommandResetResizedSearchImage();
                            return;
                        #endregion

                        #region Device Controlling

                        /// Bookmark in selcted tile
                        case CommandEnum.OpenBookmark:
                            this.CommandOpenBookmark(e.Value as Bookmark);
                            return;

                        /// Add Open in selcted tile
                        case CommandEnum.SearchOpenDevices:
                        case CommandEnum.AssignDeviceToTile:
                            // Accepts a single device, a list of cameras, a list of devices of
                            // which only cameras are opened, or a custom group; any other value is
                            // ignored. Each camera goes to the next tile.
                            if (e.Value is Device)
                            {
                                this.CommandOpenVideoStream(e.Value as Device);
                            }
                            else if (e.Value is SortedBindingList<Camera>)
                            {
                                SortedBindingList<Camera> cameras = e.Value as SortedBindingList<Camera>;
                                foreach (Camera camera in cameras)
                                {
                                    this.CommandOpenVideoStream(camera.Device);
                                }
                            }
                            else if (e.Value is SortedBindingList<Device>)
                            {
                                foreach (Device device in e.Value as SortedBindingList<Device>)
                                {
                                    if (device.IsCamera)
                                    {
                                        this.CommandOpenVideoStream(device);
                                    }
                                }
                            }
                            else if (e.Value is CustomGroup)
                            {
                                this.CommandOpenVideoStream(e.Value as CustomGroup);
                            }
                            return;

                        /// Audio play / stop
                        case CommandEnum.SearchAudioPlay:
                            // Audio play and stop act on this view's stream session; a value that
                            // is not a Device reaches PlayAudio as null.
                            this.PresentationModel.VideoManager.PlayAudio(this.searchView.StreamSessionID, e.Value as Device);
                            return;

                        case CommandEnum.SearchAudioPlayStop:
                            this.PresentationModel.VideoManager.StopAudio(this.searchView.StreamSessionID);
                            return;
                        #endregion

                        #region Bookmark Region

                        case CommandEnum.SearchExportBookmark:
                            // Requests record summary data for one month minus a day from the
                            // given start: 1 March gives 1 March to 31 March, and 15 January gives
                            // 15 January to 14 February.
                            if (!(e.Value is DateTime)) break;

                            DateTime startTime = (DateTime)e.Value;
                            this.pageVideoInformation1.RequestRecordSummaryData(
                                this.searchView.StreamSessionID, startTime, startTime.AddMonths(1).AddDays(-1));
                            break;
                        #endregion
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles status search presentation model SearchTimeChanged events.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs</param>
        private void PresentationModel_SearchTimeChanged(object sender, EventArgs e)
        {
            // Every search time change received here asks UpdateSearchTime to seek; times coming
            // from a playing stream detach this handler before they are written.
            this.UpdateSearchTime(true);
        }

        /// <summary>
        /// Handles status search presentation model BeforeSearchTypeChange events.
        /// </summary>
        private void PresentationModel_BeforeSearchTypeChange(object sender, BeforeSearchTypeChangeArgs e)
        {
            // Scrolling stops on every type change. With cameras assigned, any playback is stopped
            // without a ribbon refresh.
            this.pageVideoInformation1.StopHorzScrolling();
            if (this.searchView.IsExistAssignedCameraOnTileBindings() == false) return;

            if (MediaController.PlayMode != PlayModeEnum.None)
            {
                this.searchView.StopPlay();
                this.SetPlayMode(PlayModeEnum.None, false);
            }

            // Entering instant playback starts the devices stopped earlier, and the list is
            // cleared so each is started only once.
            if (e.New == SearchTypeEnum.Instant_Playback && this.stoppedVideos.Count > 0)
            {
                // Start playback from Motion
                foreach (Device device in stoppedVideos)
                {
                    this.PresentationModel.VideoManager.StartVideo(this.searchView.StreamSessionID, device);
                }
                this.stoppedVideos.Clear();
            }
            // Changing to any other type, and only while nothing is stored, stops every assigned
            // camera except the selected one and records it; with no selection all are stopped.
            // The Count check keeps a second change between non-instant types from stopping and
            // recording them twice.
            if (e.New != SearchTypeEnum.Instant_Playback && this.stoppedVideos.Count == 0)
            {
                // Stop playback to Motion
                foreach (Camera camera in this.searchView.GetAllAssignedCameras())
                {
                    if (this.SelectedCamera == null || this.SelectedCamera.ID != camera.ID)
                    {
                        this.stoppedVideos.Add(camera.Device);
                        this.PresentationModel.VideoManager.StopVideo(this.searchView.StreamSessionID, camera.Device);
                    }
                }
            }
        }

        /// <summary>
        /// Handles search view StreamTimeChanged events.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">StreamStatusEventArgs.</param>
        private void searchView_StreamTimeChanged(object sender, StreamStatusEventArgs e)
        {
            if (!this.searchView.IsExistAssignedCameraOnTileBindings())
                return;

            // Only reported times that move in the play direction are accepted: during forward
            // play or skip a time not later than the current one is ignored, during backward play
            // or skip a time not earlier; any other command is ignored. Times are compared in UTC.
            switch (e.Command)
            {
                case PlayCommand.PlayFWD:
                case PlayCommand.SkipFWD:
                    if (this.PresentationModel.SearchTime.ToUniversalTime() >= e.DateTime.ToUniversalTime())
                        return;
                    break;
                case PlayCommand.PlayBWD:
                case PlayCommand.SkipBWD:
                    if (this.PresentationModel.SearchTime.ToUniversalTime() <= e.DateTime.ToUniversalTime())
                        return;
                    break;
                default:
                    return;
            }

            // The handler is detached while the stream time is written, so no seek is issued from
            // PresentationModel_SearchTimeChanged for the stream that reported it;
            // UpdateSearchTime(false) updates only the controller and timeline, then the handler
            // is attached again.
            this.PresentationModel.SearchTimeChanged -= PresentationModel_SearchTimeChanged;
            this.PresentationModel.SearchTime = e.DateTime;
            this.UpdateSearchTime(false);
            this.PresentationModel.SearchTimeChanged += PresentationModel_SearchTimeChanged;
        }

        private void searchView_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            // Ignored during disposal. A null binding leaves the selected camera unchanged but
            // still refreshes the ribbon; otherwise timeline and page receive the tile's camera,
            // which may be null.
            if (this.ControlDisposing)
                return;

            if (tileBinding != null)
            {
                pageVideoInformation1.SelectedCamera = tileBinding.AssignedCamera;
                SelectedCamera = tileBinding.AssignedCamera;
            }
            this.UpdateRibbonControl();
        }

        private void searchView_StreamStopped(object sender, Shared.EventHandlers.StreamStatusEventArgs e)
        {
            // Stops caused by a timeline drag, or with the reason ExceedRange, keep the current
            // play mode; any other stop resets it to None.
            if (this.recoverPlay || e.StopReason == PlayStopReason.PlayStopReason_ExceedRange)
                return;

            this.SetPlayMode(PlayModeEnum.None, true);
        }

        private void searchView_TileAssignmentChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (this.ControlDisposing) return;

            // When device login is supported and the assigned camera's network device reports a
            // problem on its live connection, the user is asked for credentials; on OK a clone of
            // that device with the new login name and password is saved through the data model.
            if (tileBinding.HasAssignedCamera && PresentationModel.DataModel.SystemSettings.General_SupportDeviceLogin)
            {
                /// Check device's login
                Device networkDevice = tileBinding.AssignedCamera.Device.GetNetworkDevice();
                if (networkDevice.GetLocalConnectionStatus(ConnectionType.Live) == ConnectionStatus.Problem)
                {
                    DeviceLoginForm form = new DeviceLoginForm();
                    form.DeviceName = networkDevice.DisplayText;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        Device updatedDevice = (Device)networkDevice.Clone();
                        updatedDevice.LoginName = form.LoginName;
                        updatedDevice.Password = form.Password;
                        PresentationModel.DataModel.UpdateEntity(updatedDevice);
                    }
                    form.Dispose();
                }
            }

            // If the change left no camera in the view, playback is stopped.
            if (!displayControl.IsExistAssignedCameraOnTileBindings())
            {
                this.CommandSearchPlayStop();
            }
            this.UpdateRibbonControl();
        }

        private void searchView_ChannelAssignmentChanged(object sender, AssignmentChangedEventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // The selected tile's camera is pushed to the timeline and the page before the ribbon
            // refresh.
            if (this.searchView.SelectedTile != null)
            {
                pageVideoInformation1.SelectedCamera = this.searchView.SelectedTile.AssignedCamera;
                SelectedCamera = this.searchView.SelectedTile.AssignedCamera;
            }

            this.UpdateRibbonControl();

            // While tiles are switching the timeline's device list is left alone, and TileSwitched
            // updates it afterwards. When the timeline had no devices but the view now has some, a
            // seek to the current second is issued first. AssignedDevicesChanged is raised in
            // every case.
            if (!searchView.IsTileSwitching)
            {
                if (this.pageVideoInformation1.GetAssignedDevices().Count <= 0 && this.GetAssignedDevices().Count > 0)
                {
                    this.searchView.SeekTimeRange(
                        this.seekCommandGroupID, this.SearchTime,
                        this.SearchTime + TimeSpan.FromMilliseconds(999 - this.SearchTime.Millisecond), true);
                }
                this.pageVideoInformation1.SetAssignedDevices(this.GetAssignedDevices());
            }
            this.OnAssignedDevicesChanged();
        }
        void searchView_TileSwitched(object sender, EventArgs e)
        {
            this.pageVideoInformation1.SetAssignedDevices(this.GetAssignedDevices());
        }
        void searchView_MultiViewChanged(object sender, EventArgs e)
        {
            // Multi-view changes decide whether resize controls are enabled, so the controller is
            // refreshed unless the control is disposing.
            if (this.ControlDisposing)
                return;

            this.UpdateMediaController();
        }
        #endregion

        #region Context menu event handler

        private void miHotspot_Click(object sender, EventArgs e)
        {
            // Asks the model to show the hotspot dock panel for the selected tile.
            this.PresentationModel.ExecuteCommand(this, CommandEnum.ShowSearchHostpotPanel,
                new ShowDockPanelEventArgs(ClientDockPanelType.Hotspot, true, this.searchView.SelectedTile));
        }

        private void miUnassign_Click(object sender, EventArgs e)
        {
            // Stops the selected tile's video.
            searchView.StopVideoByTileBinding(searchView.SelectedTile);
        }

        private void miAddBookmark_Click(object sender, EventArgs e)
        {
            // The bookmark spans the timeline selection and carries the view; the command result
            // is cast to bool and only true shows the success message.
            BookmarkCommandArgs cmd = new BookmarkCommandArgs(
                this.pageVideoInformation1.SelectionStartTime,
                this.pageVideoInformation1.SelectionEndTime,
                this.searchView);

            bool result = (bool)this.PresentationModel.ExecuteCommand(this, CommandEnum.AddBookmark, cmd);
            if (result)
            {
                CustomMessageBox.Show(Resources.SuccessBookmarkAdded, Resources.Bookmark,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void miVideoClip_Click(object sender, EventArgs e)
        {
            this.CommandExportVideo();
        }

        private void miClearSelection_Click(object sender, EventArgs e)
        {
            this.pageVideoInformation1.ResetSelection();
        }

        private void menuAssociatedCamera_Click(object sender, EventArgs e)
        {
            // Only items built in DisplayContextMenu carry a device in Tag; a sender without a Tag
            // is ignored.
            ToolStripItem item = sender as ToolStripItem;
            if (item == null || item.Tag == null) return;

            this.MediaController.SelectedAudio = item.Tag as Device;

            // The new audio is switched immediately only during forward play with audio play
            // enabled; otherwise it is only stored on the controller.
            if (this.MediaController.PlayMode == PlayModeEnum.Forward && this.MediaController.UseAudioPlay)
            {
                this.PresentationModel.VideoManager.StopAudio(this.searchView.StreamSessionID);
                this.PresentationModel.VideoManager.PlayAudio(this.searchView.StreamSessionID, this.MediaController.SelectedAudio);
            }
        }

        #endregion

        #region miExport_Click, miPrint_Click

        private void miPrint_Click(object sender, EventArgs e)
        {
            this.CommandPrintImage();
        }

        private void miExportImage_Click(object sender, EventArgs e)
        {
            this.CommandExportImage();
        }

        private void miExportVideoClip_Click(object sender, EventArgs e)
        {
            this.CommandExportVideo();
        }
        #endregion

        #region Other control event handler

        private void actualSizeController1_ResizeRateChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // Unlike the other marshalled handlers this one uses Invoke, so the raising thread
            // waits until the controller is updated.
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(actualSizeController1_ResizeRateChanged), new object[] { sender, e });
                return;
            }

            UpdateMediaController();
        }

        private void splitterControl1_SplitterMoving(object sender, SplitterEventArgs e)
        {
            // New timeline height is the current height plus how far the splitter moved up: a
            // height of 120 at Y 400 dragged to SplitY 350 gives 170, and dragging down shrinks
            // it.
            this.splitterMovedHeight = this.pageVideoInformation1.Height +
                (this.pageVideoInformation1.Location.Y - e.SplitY);
        }

        private void splitterControl1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // A height of zero or less, including the zero left by a double click, is ignored.
            // Otherwise the height becomes a row count stored for the current search type, so
            // LoadData restores it later.
            if (splitterMovedHeight <= 0) return;

            this.pageVideoInformation1.MaximumVisibleRowCount =
                this.pageVideoInformation1.CalcVisibleRowCount(this.splitterMovedHeight);

            if (this.PresentationModel.SearchType == SearchTypeEnum.Motion)
            {
                this.motionRowCount = this.pageVideoInformation1.MaximumVisibleRowCount;
            }
            else
            {
                this.normalRowCount = this.pageVideoInformation1.MaximumVisibleRowCount;
            }
        }

        private void splitterControl1_DoubleClick(object sender, EventArgs e)
        {
            // Resets the stored height and the row count of the current search type to its
            // default, 2 for motion and 4 for the others.
            this.splitterMovedHeight = 0;
            switch (this.PresentationModel.SearchType)
            {
                case SearchTypeEnum.Motion:
                    this.motionRowCount = DefaultMotionRowCount;
                    this.pageVideoInformation1.MaximumVisibleRowCount = this.motionRowCount;
                    break;
                default:
                    this.normalRowCount = DefaultNormalRowCount;
                    this.pageVideoInformation1.MaximumVisibleRowCount = this.normalRowCount;
                    break;
            }
        }

        private void pageVideoInformation1_ExpandChanged(object sender, EventArgs e)
        {
            // The splitter is usable only while the timeline is expanded.
            this.splitterControl1.Enabled = this.pageVideoInformation1.IsExpanded;
        }

        private void pageVideoInformation1_TimeLineDragStarted(object sender, EventArgs e)
        {
            // recoverPlay is set before StopPlay, so the resulting StreamStopped leaves the play
            // mode intact and the drag's end can resume play in the same direction.
            this.recoverPlay = true;
            this.searchView.StopPlay();
        }

        private void pageVideoInformation1_TimeLineDragFinished(object sender, EventArgs e)
        {
            // Seeks to the dropped time, resumes play in the mode still held by the controller,
            // then clears recoverPlay.
            this.UpdateSearchTime(true);
            if (this.MediaController.PlayMode == PlayModeEnum.Forward)
            {
                this.searchView.PlayForward();
            }
            else if (this.MediaController.PlayMode == PlayModeEnum.Backward)
            {
                this.searchView.PlayBackward();
            }
            this.recoverPlay = false;
        }

        private void pageVideoInformation1_HorzScrollStarted(object sender, EventArgs e)
        {
            // Scrolling the timeline stops playback and resets the play mode; the seek happens
            // when scrolling finishes.
            this.CommandSearchPlayStop();
        }

        private void pageVideoInformation1_HorzScrollFinished(object sender, EventArgs e)
        {
            this.UpdateSearchTime(true);
        }

        private void searchView_LayoutChanged(object sender, EventArgs e)
        {
            this.UpdateRibbonControl();
        }
        #endregion

        #region Checking status event handling

        private void DevicePermissions_DataChanged(object sender, Type entityType, Common.Data.EntityListChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Permission changes raised off the UI thread are re-posted with BeginInvoke
                // before the ribbon is refreshed.
                BeginInvoke(new Common.Data.EntityListChangeHandler(DevicePermissions_DataChanged), new object[] { sender, entityType, e });
                return;
            }

            UpdateRibbonControl();
        }
        #endregion

        #region ISearchModule 멤버


        void Shared.Interfaces.ISearchModule.BringToFront()
        {
            // The explicit ISearchModule members forward to the control's own BringToFront and
            // Focus.
            base.BringToFront();
        }

        bool Teldalia.Client.Shared.Interfaces.ISearchModule.Focus()
        {
            return base.Focus();
        }

        #endregion
    }
}
