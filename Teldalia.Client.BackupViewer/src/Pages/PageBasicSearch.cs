/*
 * Plays back recorded video from a set of target devices: a tile view (searchView1) sits above a
 * timeline panel (pageVideoInformation1), with a splitter between them. Initialize must run first.
 * It builds the presentation model, wires the command, tile and stream events, opens the devices
 * and seeks to a start time. Commands from the shared command model drive play, stop, frame step,
 * speed, search time and image export. A new model SearchTime goes through UpdateSearchTime into a
 * throttled seek on the view and is pushed to the media controller and the timeline. Stream time
 * reports from the view flow back into SearchTime with the change handler detached, and Dispose
 * unhooks the handlers wired in Initialize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.BackupViewer.PresentationModel;
using Teldalia.Client.BackupViewerResources;
using Teldalia.Client.PresentationModel.Interfaces;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.BackupViewer.Pages
{
    public class PageBasicSearch : XtraUserControl
    {
        #region Constant / Enum

        /// <summary>
        /// Starting value of normalRowCount, matching the designer's MaximumVisibleRowCount of 4.
        /// </summary>
        private const int DefaultNormalRowCount = 4;

        #endregion Constant / Enum

        #region Member Variables

        private PmodPageBasicSearch pmodPageBasicSearch;
        private IMediaController mediaController;
        private Camera selectedCamera;
        /// <summary>
        /// Height the timeline panel would have at the splitter's current drag position, set by
        /// SplitterMoving; it stays 0 until the first drag, so SplitterMoved ignores moves before
        /// then.
        /// </summary>
        private int splitterMovedHeight;
        private int normalRowCount = DefaultNormalRowCount;
        /// <summary>
        /// Stays -1 until Initialize fetches a group ID from the video manager; every timeline seek
        /// in UpdateSearchTime is sent under this ID.
        /// </summary>
        private int seekCommandGroupID = -1;
        private bool checkedPassword;
        /// <summary>
        /// Time of the last seek sent by UpdateSearchTime, used to space out seeks while the
        /// timeline is dragged or scrolled; it starts at DateTime.MinValue, so the first seek
        /// always passes.
        /// </summary>
        private DateTime lastScrollTime;

        #endregion Member Variables

        #region Designer Variables

        private IContainer components;
        private PageVideoInformation pageVideoInformation1;
        private SplitterControl splitterControl1;
        private SearchView searchView1;
        private ContextMenuStrip videoInformationMenu;
        private ToolStripMenuItem miExportAvi;
        private ToolStripMenuItem miExportExe;

        #endregion Designer Variables

        #region Constructor

        public PageBasicSearch()
            : base()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Public Variables

        public PmodPageBasicSearch PresentationModel
        {
            get
            {
                return pmodPageBasicSearch;
            }
        }

        public IMediaController MediaController
        {
            get
            {
                return mediaController;
            }
            set
            {
                mediaController = value;
            }
        }

        /// <summary>
        /// Maps each camera the view reports as assigned to its Device, in the view's order;
        /// duplicates are kept as returned.
        /// </summary>
        public List<Device> GetAssignedDevices()
        {
            List<Device> devices = new List<Device>();
            foreach (Camera camera in searchView1.GetAllAssignedCameras())
                devices.Add(camera.Device);

            return devices;
        }

        public Camera SelectedCamera
        {
            get
            {
                return selectedCamera;
            }
            protected set
            {
                if (selectedCamera == value)
                    return;

                selectedCamera = value;
            }
        }

        /// <summary>
        /// Reads through PresentationModel, so it throws a NullReferenceException before Initialize
        /// creates the model or after UnInitialize clears it.
        /// </summary>
        public DateTime SearchTime
        {
            get { return this.PresentationModel.SearchTime; }
        }

        #endregion Public Variables

        #region Event Handlers

        private void PresentationModel_SearchTimeChanged(object sender, EventArgs e)
        {
            UpdateSearchTime(true);
        }

        /// <summary>
        /// The command model may raise this off the UI thread, so the call is re-posted with
        /// BeginInvoke using the same sender and args and then handled on the UI thread.
        /// </summary>
        private void CommandModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CommandEventHandler(CommandModel_CommandExecuted), new object[] { sender, e });
                return;
            }


            switch (e.Command)
            {
                case CommandEnum.SearchPlay:
                    {
                        searchView1.PlayForward();
                        SetPlayMode(PlayModeEnum.Forward);
                        break;
                    }
                case CommandEnum.SearchBackPlay:
                    {
                        // Backward play and frame stepping first stop any horizontal timeline
                        // scrolling; forward play does not.
                        pageVideoInformation1.StopHorzScrolling();
                        searchView1.PlayBackward();
                        SetPlayMode(PlayModeEnum.Backward);
                        break;
                    }
                case CommandEnum.SearchPlayStop:
                    {
                        // Stopping when already stopped returns early, so the view is not stopped
                        // twice and the play mode is left untouched.
                        if (MediaController.PlayMode == PlayModeEnum.None)
                            return;

                        searchView1.StopPlay();
                        SetPlayMode(PlayModeEnum.None);
                        break;
                    }
                case CommandEnum.SeekNextFrame:
                    {
                        pageVideoInformation1.StopHorzScrolling();
                        // Frame stepping needs at least one tile with a camera; without one, only
                        // the scroll stop above has happened and the play mode stays as it was.
                        if (false == searchView1.IsExistAssignedCameraOnTileBindings())
                            return;

                        searchView1.NextFrame();
                        // After a single step the mode is None, which re-enables the search time
                        // controls through SetPlayMode.
                        SetPlayMode(PlayModeEnum.None);
                        break;
                    }
                case CommandEnum.SeekPreviousFrame:
                    {
                        pageVideoInformation1.StopHorzScrolling();
                        if (false == searchView1.IsExistAssignedCameraOnTileBindings())
                            return;

                        searchView1.PreviousFrame();
                        SetPlayMode(PlayModeEnum.None);
                        break;
                    }
                case CommandEnum.ChangeSearchTime:
                    {
                        CommandChangeSearchTime((DateTime)e.Value);
                        break;
                    }
                case CommandEnum.ChangeSearchPlaySpeed:
                    {
                        CommandChangeSearchPlaySpeed((int)e.Value);
                        break;
                    }

                case CommandEnum.ExportImage:
                    {
                        // Playback is stopped through the same SearchPlayStop command before the
                        // frame is grabbed, so the play mode and controls are reset as for a user
                        // stop.
                        this.PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.SearchPlayStop, null);

                        DateTime saveTime = DateTime.MinValue;
                    
                        // Requires a selected tile with an assigned camera; that camera's device
                        // and the grabbed frame's time are handed to the save dialog.
                        Device saveDevice = searchView1.SelectedTile.AssignedCamera.Device;
                        Image image = searchView1.SaveImageForSelectedTile(out saveTime);

                        // The save dialog starts in the process's current working directory.
                        SaveImageForm form = new SaveImageForm(this.PresentationModel.MainContext.Data.SystemSettings, Environment.CurrentDirectory);
                        form.StartPosition = FormStartPosition.CenterParent;

                        form.LoadData(image, true, saveDevice, saveTime);

                        form.ShowDialog();

                        break;
                    }

            }
        }

        private void CommandChangeSearchTime(DateTime dateTime)
        {
            this.PresentationModel.SearchTime = dateTime;
        }

        private void CommandChangeSearchPlaySpeed(int speed)
        {
            // The view is given the value read back from the controller after assignment, not the
            // raw argument.
            this.MediaController.PlaySpeed = speed;

            searchView1.SetPlaybackSpeed(MediaController.PlaySpeed);
        }

        /// <summary>
        /// Lays out a square grid for the target devices, whose side is the ceiling of the square
        /// root of the count: 5 devices give sqrt 2.236, floor 2, plus 1, so the string is "3;",
        /// and 4 devices give "2;". With no devices, the value is 0, the designer's "2;" stays, and
        /// no device group is opened.
        /// </summary>
        private void InitTileControl()
        {
            double value = Math.Sqrt(this.PresentationModel.TargetDevices.Count);

            if (value > 0)
                searchView1.LayoutString = string.Format("{0};", (int)Math.Floor(value) + (value > Math.Floor(value) ? 1 : 0));

            if (this.PresentationModel.TargetDevices.Count > 0)
                searchView1.OpenDeviceGroup(this.PresentationModel.TargetDevices);

            pageVideoInformation1.MaximumVisibleRowCount = this.PresentationModel.TargetDevices.Count;

            // With no start time supplied, the earliest FirstRecordedTime is taken among devices
            // whose first and last recorded times differ. For example, devices starting at 10:00
            // and 09:30 give 09:30, and if no device qualifies, StartDateTime stays MinValue.
            if (this.PresentationModel.StartDateTime <= DateTime.MinValue) 
            {
                foreach (Device device in this.PresentationModel.TargetDevices) 
                {
                    RecordDetailDataOfDevice RDD = this.PresentationModel.VideoManager.StatusDataSource.StatusData.Data[device.ID];

                    if (RDD.FirstRecordedTime != RDD.LastRecordedTime) 
                    {
                        // The MinValue test lets the first qualifying device set the time; later
                        // devices replace it only with an earlier time.
                        if (RDD.FirstRecordedTime < this.PresentationModel.StartDateTime || this.PresentationModel.StartDateTime == DateTime.MinValue)
                            this.PresentationModel.StartDateTime = RDD.FirstRecordedTime;
                    }
                }
            }
           
            this.PresentationModel.SearchTime = this.PresentationModel.StartDateTime;
            
            // Seeks the view's stream session to the chosen time directly, in addition to whatever
            // the SearchTime assignment above triggers.
            this.PresentationModel.VideoManager.SeekTime(searchView1.StreamSessionID, this.PresentationModel.SearchTime, true);
        }

        /// <summary>
        /// Keeps the timeline's and this control's selected camera in step with the selected tile.
        /// The timeline's device list is refreshed only while no tile switch is in progress.
        /// </summary>
        private void searchView1_ChannelAssignmentChanged(object sender, AssignmentChangedEventArgs e)
        {
            if (searchView1.SelectedTile != null)
            {
                pageVideoInformation1.SelectedCamera = searchView1.SelectedTile.AssignedCamera;
                SelectedCamera = searchView1.SelectedTile.AssignedCamera;
            }
            
            if (searchView1.IsTileSwitching == false)
            {
                pageVideoInformation1.SetAssignedDevices(GetAssignedDevices());
            }
        }

        /// <summary>
        /// Accepts only stream times that move in the play direction, compared in UTC. With
        /// SearchTime 10:00:05 and forward play, a report of 10:00:06 is taken, while 10:00:05 or
        /// 10:00:04 is ignored. Reports from other commands are ignored too.
        /// </summary>
        private void searchView1_StreamTimeChanged(object sender, StreamStatusEventArgs e)
        {
            switch (e.Command)
            {
                case PlayCommand.PlayFWD:
                case PlayCommand.SkipFWD:
                    {
                        if (this.PresentationModel.SearchTime.ToUniversalTime() < e.DateTime.ToUniversalTime())
                            break;
                        return;
                    }
                case PlayCommand.PlayBWD:
                case PlayCommand.SkipBWD:
                    {
                        if (this.PresentationModel.SearchTime.ToUniversalTime() > e.DateTime.ToUniversalTime())
                            break;
                        return;
                    }
                default:
                    return;
            }

            // Detached while the time is copied from the stream, so that any SearchTimeChanged
            // raised here does not reach UpdateSearchTime(true) and seek the playing streams;
            // UpdateSearchTime(false) is called directly instead.
            this.PresentationModel.SearchTimeChanged -= PresentationModel_SearchTimeChanged;

            // When no search time has been set yet, the session is first sought to the reported
            // time.
            if (this.PresentationModel.SearchTime <= DateTime.MinValue)
                this.PresentationModel.VideoManager.SeekTime(searchView1.StreamSessionID, e.DateTime, true);

            // Set search time
            this.PresentationModel.SearchTime = e.DateTime;
            UpdateSearchTime(false);

            this.PresentationModel.SearchTimeChanged += PresentationModel_SearchTimeChanged;
        }

        private void searchView1_StreamStopped(object sender, StreamStatusEventArgs e)
        {
            // A NotSearchable stop is ignored and the play mode is kept; any other stop reason
            // resets the mode through SearchPlayStop.
            if (e.StopReason == PlayStopReason.NotSearchable)
            {
                return;
            }
            this.PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.SearchPlayStop, null);
        }

        private void searchView1_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (tileBinding != null)
            {
                pageVideoInformation1.SelectedCamera = tileBinding.AssignedCamera;
                this.SelectedCamera = tileBinding.AssignedCamera;
            }
        }

        /// <summary>
        /// With seekTime true and at least one camera assigned, this seeks from SearchTime to the
        /// end of the same second, so 10:15:30.250 requests 10:15:30.250 to 10:15:30.999. The
        /// controller and timeline always receive the time, even when the seek is skipped.
        /// </summary>
        private void UpdateSearchTime(bool seekTime)
        {
            if (seekTime == true &&  searchView1.IsExistAssignedCameraOnTileBindings() == true)
            {
                // Limit seek request count when scrolling
                bool isTryScrolling =
                    pageVideoInformation1.IsDragging || pageVideoInformation1.IsScrolling;

                    // While the timeline is dragged or scrolled, a seek is sent only once the
                    // configured interval in milliseconds has passed since the last one. With a
                    // 200 ms interval, a drag sends at most one seek every 200 ms, and
                    // intermediate times update only the displays.
                    if (isTryScrolling == false ||
                        DateTime.Now - lastScrollTime >= TimeSpan.FromMilliseconds(this.PresentationModel.DataStore.SystemSettings.Search_TimeLineSeekInterval))
                {
                    searchView1.SeekTimeRange(
                        seekCommandGroupID,
                        this.SearchTime, 
                        new DateTime(
                            SearchTime.Year, SearchTime.Month, SearchTime.Day, SearchTime.Hour, SearchTime.Minute, SearchTime.Second, 999),
                        true);
                    lastScrollTime = DateTime.Now;
                }
            }
            this.MediaController.SearchTime = this.SearchTime;
            pageVideoInformation1.SearchTime = this.SearchTime;
        }

        /// <summary>
        /// The search time controls are enabled only while stopped. LockThreshold is on during
        /// either playback direction and off otherwise.
        /// </summary>
        private void SetPlayMode(PlayModeEnum mode)
        {
            this.MediaController.PlayMode = mode;
            this.MediaController.EnableSearchTimeControls = (mode == PlayModeEnum.None);

            switch (mode)
            {
                case PlayModeEnum.Backward:
                    {
                        pageVideoInformation1.LockThreshold = true;
                        break;
                    }
                case PlayModeEnum.Forward:
                    {
                        pageVideoInformation1.LockThreshold = true;
                        break;
                    }
                default:
                    {
                        pageVideoInformation1.LockThreshold = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Works after a partial or missing Initialize, because the model is null-checked and
        /// removing a handler that was never added does nothing. The model's events are detached
        /// before it is disposed, and clearing the field makes a second call skip the model.
        /// </summary>
        private void UnInitialize()
        {
            if (pmodPageBasicSearch != null)
            {
                this.PresentationModel.SearchTimeChanged -= PresentationModel_SearchTimeChanged;
                this.PresentationModel.CommandModel.CommandExecuted -= new CommandEventHandler(CommandModel_CommandExecuted);
            }

            searchView1.UninitDisplayControl();

            searchView1.SelectedTileChanged -= new TileChangeHandler(searchView1_SelectedTileChanged);
            searchView1.StreamStopped -= new StreamStatusEventHandler(searchView1_StreamStopped);
            searchView1.StreamTimeChanged -= new StreamStatusEventHandler(searchView1_StreamTimeChanged);
            searchView1.ChannelAssignmentChanged -= new AssignmentChangedEventHandler(searchView1_ChannelAssignmentChanged);

            if (pmodPageBasicSearch != null)
            {
                pmodPageBasicSearch.Dispose();
                pmodPageBasicSearch = null;
            }
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            UnInitialize();
        }

        private void splitterControl1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Ignores the move when no drag height has been recorded.
            if (this.splitterMovedHeight <= 0)
                return;

            pageVideoInformation1.MaximumVisibleRowCount = pageVideoInformation1.CalcVisibleRowCount(this.splitterMovedHeight);
            this.normalRowCount = pageVideoInformation1.MaximumVisibleRowCount;
        }

        private void splitterControl1_SplitterMoving(object sender, SplitterEventArgs e)
        {
            // Timeline top plus its height, minus the splitter's Y: at Y 400 with height 200,
            // dragging to 350 gives 250, and dragging to 450 gives 150.
            this.splitterMovedHeight =
                pageVideoInformation1.Height + (pageVideoInformation1.Location.Y - e.SplitY);
        }

        #endregion Event Handlers

        #region Public Functions

        /// <summary>
        /// Order matters here. The controller and model are set before anything reads
        /// PresentationModel. The display control is initialized before its StreamSessionID goes to
        /// the timeline. The SearchTimeChanged handler and the seek group ID are in place before
        /// InitTileControl sets the start time. Any exception is logged and swallowed, leaving the
        /// page partly initialized.
        /// </summary>
        public void Initialize(PmodSearchModule _pmodSearchModule, IMediaController mediaController)
        {
            try
            {
                this.MediaController = mediaController;

                pmodPageBasicSearch = new PmodPageBasicSearch(_pmodSearchModule);
                pmodPageBasicSearch.CommandModel.CommandExecuted +=new CommandEventHandler(CommandModel_CommandExecuted);

                searchView1.FileSystemID = this.PresentationModel.MainContext.FileSystemID;
                searchView1.InitDisplayControl(this.PresentationModel.Connection);
                searchView1.SelectedTileChanged += new TileChangeHandler(searchView1_SelectedTileChanged);
                searchView1.StreamStopped += new StreamStatusEventHandler(searchView1_StreamStopped);
                searchView1.StreamTimeChanged += new StreamStatusEventHandler(searchView1_StreamTimeChanged);
                searchView1.ChannelAssignmentChanged += new AssignmentChangedEventHandler(searchView1_ChannelAssignmentChanged);

                pageVideoInformation1.Initialize(this.PresentationModel.VideoManager, this.PresentationModel.CommandModel, searchView1.StreamSessionID);
                pageVideoInformation1.ShowSmallTicks = false;

                seekCommandGroupID = this.PresentationModel.VideoManager.GetNextCommandGroupID();
                
                this.PresentationModel.SearchTimeChanged += PresentationModel_SearchTimeChanged;

                InitTileControl();
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);                
                return;
            }
        }

        #endregion Public Functions

        /// <summary>
        /// Stops playback, then opens the export dialog for the timeline's current selection using
        /// the three-argument constructor.
        /// </summary>
        private void miExportAvi_Click(object sender, EventArgs e)
        {
            this.PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.SearchPlayStop, null);

            ExportForm form = new ExportForm(this.PresentationModel.MainContext, pageVideoInformation1.SelectionStartTime, pageVideoInformation1.SelectionEndTime);
            form.ShowDialog();
        }

        /// <summary>
        /// Same as the AVI export but passes ExportType.etExe.
        /// </summary>
        private void miExportExe_Click(object sender, EventArgs e)
        {
            this.PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.SearchPlayStop, null);
        
            ExportForm form = new ExportForm(this.PresentationModel.MainContext, pageVideoInformation1.SelectionStartTime, pageVideoInformation1.SelectionEndTime, ExportType.etExe);
            form.ShowDialog();
        }

        /// <summary>
        /// Stops the view directly without changing PlayMode, so the drag-finished handler can
        /// resume in the same direction.
        /// </summary>
        private void pageVideoInformation1_TimeLineDragStarted(object sender, EventArgs e)
        {                     
            searchView1.StopPlay();
        }

        /// <summary>
        /// Seeks to the dropped time, which is still subject to the scroll throttle, then restarts
        /// playback in whichever direction PlayMode still records.
        /// </summary>
        private void pageVideoInformation1_TimeLineDragFinished(object sender, EventArgs e)
        {
            UpdateSearchTime(true);

            if (MediaController.PlayMode == PlayModeEnum.Forward)
                searchView1.PlayForward();
            else if (MediaController.PlayMode == PlayModeEnum.Backward)
                searchView1.PlayBackward();
        }

        #region Designer

        /// <summary>
        /// UnInitialize runs only on explicit disposal and before the components are disposed, so
        /// the view is uninitialized and unhooked while its controls still exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the view starts as a 2-wide grid until InitTileControl replaces it. The
        /// splitter's moving and moved events feed the row-count logic, and the timeline's
        /// selection context menu holds the two export items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageBasicSearch));
            this.splitterControl1 = new SplitterControl();
            this.searchView1 = new SearchView();
            this.pageVideoInformation1 = new PageVideoInformation();
            this.videoInformationMenu = new ContextMenuStrip(this.components);
            this.miExportAvi = new ToolStripMenuItem();
            this.miExportExe = new ToolStripMenuItem();
            this.videoInformationMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            this.splitterControl1.SplitterMoving += new SplitterEventHandler(this.splitterControl1_SplitterMoving);
            this.splitterControl1.SplitterMoved += new SplitterEventHandler(this.splitterControl1_SplitterMoved);
            // 
            // searchView1
            // 
            this.searchView1.AllowDrag = true;
            this.searchView1.AllowStretching = true;
            this.searchView1.BaseSize = 2;
            this.searchView1.CurrentPage = 1;
            resources.ApplyResources(this.searchView1, "searchView1");
            this.searchView1.FixedLayout = true;
            this.searchView1.HiddenBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.searchView1.LayoutString = "2;";
            this.searchView1.LoadingBackgroundImage = VideoManagerBackgroundImage.Loading;
            this.searchView1.Name = "searchView1";
            this.searchView1.NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            this.searchView1.NoSignalBackgroundImage = VideoManagerBackgroundImage.NoSignal;
            this.searchView1.PopupHandler = null;
            this.searchView1.TileKeyMapEnabled = true;
            // 
            // pageVideoInformation1
            // 
            this.pageVideoInformation1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageVideoInformation1, "pageVideoInformation1");
            this.pageVideoInformation1.BorderStyle = BorderStyle.FixedSingle;
            this.pageVideoInformation1.CollapseImage = LocalResources.Etc_ExpandDown;
            this.pageVideoInformation1.CurrentTimeScale = TimeScaleTypeEnum.Hour;
            this.pageVideoInformation1.DataDisplayType = DataDisplayTypeEnum.Horz;
            this.pageVideoInformation1.ExpandImage = LocalResources.Etc_ExpandUp;
            this.pageVideoInformation1.LockThreshold = false;
            this.pageVideoInformation1.MaximumVisibleRowCount = 4;
            this.pageVideoInformation1.Name = "pageVideoInformation1";
            this.pageVideoInformation1.SelecterContextMenu = this.videoInformationMenu;
            this.pageVideoInformation1.SelectionScale = 8760;
            this.pageVideoInformation1.TimeLineRowCount = 0;
            this.pageVideoInformation1.TimeLineRowHeight = 23;
            this.pageVideoInformation1.TimeLineDragFinished += new EventHandler(this.pageVideoInformation1_TimeLineDragFinished);
            this.pageVideoInformation1.TimeLineDragStarted += new EventHandler(this.pageVideoInformation1_TimeLineDragStarted);
            // 
            // videoInformationMenu
            // 
            this.videoInformationMenu.Items.AddRange(new ToolStripItem[] {
            this.miExportAvi,
            this.miExportExe});
            this.videoInformationMenu.Name = "videoInformationMenu";
            this.videoInformationMenu.ShowImageMargin = false;
            resources.ApplyResources(this.videoInformationMenu, "videoInformationMenu");
            // 
            // miExportAvi
            // 
            this.miExportAvi.Name = "miExportAvi";
            resources.ApplyResources(this.miExportAvi, "miExportAvi");
            this.miExportAvi.Click += new EventHandler(this.miExportAvi_Click);
            // 
            // miExportExe
            // 
            this.miExportExe.Name = "miExportExe";
            resources.ApplyResources(this.miExportExe, "miExportExe");
            this.miExportExe.Click += new EventHandler(this.miExportExe_Click);
            // 
            // PageBasicSearch
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.searchView1);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.pageVideoInformation1);
            this.Name = "PageBasicSearch";
            resources.ApplyResources(this, "$this");
            this.videoInformationMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
