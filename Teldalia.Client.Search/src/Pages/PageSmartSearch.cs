/*
 * Runs a motion search over recorded video from one camera. The user draws regions on the video
 * tile, and the page turns them into a motion-detection setup for a detector object. It plays or
 * captures the recording, scores each captured frame, and groups the scores under whole-second
 * keys in the presentation model's MotionResult. When the search ends, those seconds become a
 * per-hour histogram on the timeline and in a dock panel. The public Initialize must run before
 * LoadData: it tears down any previous model and wires every handler. A search then starts and
 * stops through the option page's start event, the end of the time range, or a stopped stream.
 */
namespace Teldalia.Client.Search.Pages
{
    using DevExpress.XtraLayout.Utils;

    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Management;
    using System.Windows.Forms;
    using System.Reflection;


    using Teldalia.Common.Generic;
    using Teldalia.Common.VideoSystem;
    using Teldalia.Client.Shared.Controls.DisplayControl;
    using Teldalia.Common.Entities;
    using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
    using Teldalia.Client.PresentationModel.Search;
    using Teldalia.Client.Shared.Interfaces;
    using Teldalia.Client.Search.Controls;
    using Teldalia.Client.Shared.EventHandlers;
    using static Teldalia.Common.VideoSystem.Types.BasicTypes;
    using Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes;
    using Teldalia.Client.Shared.Controls.DrawingControl;
    using Teldalia.Client.PresentationModel.Interfaces;
    using Teldalia.Client.Shared.Controls.TimeLine;
    using Teldalia.Client.PresentationModel.RemoteClient;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Generic;
    using Teldalia.Client.Shared.Forms;
    using Teldalia.Client.Search.Properties;
    using Teldalia.Client.Shared.Commands;

    /// <summary>
    /// Serves as the smart-search page of the search module. SearchTime, SelectedCamera and
    /// DisplayControl all read through PresentationModel, so they need Initialize to have run and
    /// fail after Uninitialize has nulled the model.
    /// </summary>
    public class PageSmartSearch : PageSearchModuleBase, ISearchModule
    {
        #region Fields
        /// <summary>
        /// Session opened by DisplayAssignment through OpenSessionForSearch(-1) and used to start
        /// and stop capture streams; it stays 0 until LoadData has run.
        /// </summary>
        private int SearchSessionID = 0;

        /// <summary>
        /// Sensitivity, noise filter and frames-per-second cap, overwritten from the option page on
        /// every start or stop. DetectionLevel and NoiseMinSize reach the detector only through
        /// ChangedArea.
        /// </summary>
        private int DetectionLevel = 10;
        private int NoiseMinSize = 40;
        /// <summary>
        /// Caps how many scores are stored for one second; a value of 30 or more disables trimming
        /// in searchView_StreamVideoDataCaptured.
        /// </summary>
        private int FrameAnalysis = 30;

        /// <summary>
        /// Created in Initialize, or lazily in drawingControl_BeforeDrawTracker, and closed and
        /// nulled in Uninitialize; its MotionDetected callback rebuilds motionBitmap.
        /// </summary>
        private VMDLibrary vmdLibrary = null;
        private IMediaController mediaController = null;

        private PmodSmartSearch pmodSmartSearch = null;
        /// <summary>
        /// Red-rectangle overlay from the last detection, drawn under the tracker; it is set to
        /// null whenever the regions change, results are published, or quiet frames call for a
        /// clean redraw.
        /// </summary>
        private Image motionBitmap = null;
        private Pen smartPen = new Pen(Color.Red, 2.0f);
        /// <summary>
        /// Width and height of the last captured frame, used as the overlay bitmap size so detector
        /// coordinates map onto it before it is scaled to the tile.
        /// </summary>
        private Point streamPoint = new Point(0, 0);
        private DateTime initTime = DateTime.MinValue;
        /// <summary>
        /// The whole second, with milliseconds stripped, whose scores are being collected in
        /// detectMotionList.
        /// </summary>
        private DateTime compareDateTime = new DateTime();
        private List<int> detectMotionList = new List<int>();
        /// <summary>
        /// Reused by SendResultTimeLine, which clears it and fills it with one date entry before
        /// handing it to the timeline.
        /// </summary>
        private List<CustomDateDetailData> newDateDatas = new List<CustomDateDetailData>();

        private SmartNonDisplayForm nonDisplayForm = null;

        /// <summary>
        /// One-shot request consumed by searchView_QueryRedrawOverlay, which reports it for the
        /// selected tile and resets it to false.
        /// </summary>
        private bool isReDraw = true;
        /// <summary>
        /// Taken once from the video manager in Initialize and passed to every SeekTimeRange issued
        /// by Seek.
        /// </summary>
        private int seekCommandGroupID = -1;
        /// <summary>
        /// Furthest whole second already handled by ResultPlay; DateTime.MinValue means nothing has
        /// been handled, which MotionStop and ResultPlayStop restore.
        /// </summary>
        private DateTime forwardSeekDateTime = DateTime.MinValue;
        /// <summary>
        /// Rectangles from the previous detection, compared element by element with the next set to
        /// decide whether the overlay changed.
        /// </summary>
        private List<Rectangle> drawRects = new List<Rectangle>();

        /// <summary>
        /// Time of the last seek issued by Seek, used to throttle seeks while the timeline is
        /// dragged or scrolled.
        /// </summary>
        private DateTime lastScrollTime = DateTime.MinValue;

        /// <summary>
        /// Set when detected rectangles differ from the previous set; the next recorded motion
        /// frame turns it into a redraw request and clears it.
        /// </summary>
        private bool isBeforeMotionCompare;
        /// <summary>
        /// Quiet-frame counter with three states: -1 after a motion frame, 0 after the first quiet
        /// frame, and 1 after the second. The move from 0 to 1 clears the overlay and asks for a
        /// redraw. For example, the scores 5, 0, 0, 0 give -1, 0, 1, 1, so only the second quiet
        /// frame clears.
        /// </summary>
        private int invalidateFlag;

        private IContainer components = null;
        private PageSmartOption pageSmartOption1;
        private Teldalia.Client.Shared.Controls.DisplayControl.SearchView searchView;
        private Teldalia.Client.Search.Controls.DrawingTools drawingTools;
        private Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl drawingControl;
        private Teldalia.Client.Shared.Controls.TimeLine.PageVideoInformation pageVideoInformation1;
        private Teldalia.Client.Shared.Controls.DisplayControl.ActualSizeController actualSizeController;
        private System.Windows.Forms.ContextMenuStrip menuTimeLineSelecter;
        private System.Windows.Forms.ToolStripMenuItem miVideoClip;
        private System.Windows.Forms.ToolStripMenuItem miAddBookmark;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem miClearSelection;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private DevExpress.XtraTab.XtraTabControl xtraTabSmart;
        private DevExpress.XtraTab.XtraTabPage xtraTabSmartOption;
        private DevExpress.XtraTab.XtraTabPage xtraTabInformation;
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpDrawingTool;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSmartSearch"/> class.
        /// </summary>
        public PageSmartSearch()
        {
            // Builds the child controls only; models, the detector and most event handlers come
            // later in Initialize(model, mediaController, sessionID).
            this.InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Occurs when [changed dock control].
        /// </summary>
        public event EventHandler ChangedDockControl;


        /// <summary>
        /// Occurs when [changed smart status].
        /// </summary>
        public event EventHandler ChangedSmartStatus;


        #region OnEvents
        /// <summary>
        /// Called when [changed dock control].
        /// </summary>
        protected void OnChangedDockControl()
        {
            // Raised after a successful start or stop of the search and after MotionStop ends a
            // search, with empty arguments.
            if (this.ChangedDockControl != null) this.ChangedDockControl(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when [changed smart status].
        /// </summary>
        protected void OnChangedSmartStatus()
        {
            if (this.ChangedSmartStatus != null) this.ChangedSmartStatus(this, EventArgs.Empty);
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the PresentationModel.
        /// </summary>
        /// <value>The PresentationModel.</value>
        public PmodSmartSearch PresentationModel
        {
            // Null before Initialize and again after Uninitialize; most members dereference it
            // without a check.
            get
            {
                return this.pmodSmartSearch;
            }
            set
            {
                this.pmodSmartSearch = value;
            }
        }

        /// <summary>
        /// Gets or sets the media controller.
        /// </summary>
        /// <value>The media controller.</value>
        protected IMediaController MediaController
        {
            // Supplied by the public Initialize and also handed to the presentation model, so both
            // drive the same play-mode and time controls.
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
        /// Gets a value indicating whether this instance is page actived.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is page actived; otherwise, <c>false</c>.
        /// </value>
        protected bool IsPageActive
        {
            get
            {
                // Compares the model's active page with SearchPageType.Smart; MotionStop returns
                // immediately while another search page is active.
                if (this.PresentationModel.SearchModel.ActiveSearchPageType == this.SearchPageType)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the OS is Windows 7 or Vista.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if Windows 7 or Vista; otherwise, <c>false</c>.
        /// </value>
        private bool IsWindows7AndVista
        {
            get
            {
                // Queries WMI on every read for the caption of each Win32_OperatingSystem instance
                // on the local machine. It returns true as soon as a caption contains either name,
                // and the searcher and collection are disposed on both return paths.
                ConnectionOptions connection = new ConnectionOptions();

                ManagementScope scope = new ManagementScope("\\\\localhost\\root\\cimv2", connection);
                ObjectQuery objectQuery = new ObjectQuery("SELECT Caption FROM Win32_OperatingSystem");
                ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher(scope, objectQuery);

                ManagementObjectCollection collection = mgmtSearcher.Get();

                foreach (ManagementObject mgmt in collection)
                {
                    string osName = mgmt["Caption"].ToString();

                    if (osName.LastIndexOf("Windows 7", StringComparison.Ordinal) > 0 || osName.LastIndexOf("Windows Vista", StringComparison.Ordinal) > 0)
                    {
                        mgmtSearcher.Dispose();
                        collection.Dispose();

                        return true;
                    }
                }

                mgmtSearcher.Dispose();
                collection.Dispose();

                return false;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Creates a fresh presentation model around the search model, binds the view to the
        /// connection and session, and subscribes every handler that Uninitialize later removes.
        /// The two lists must stay in step, or a handler would fire into a disposed model after
        /// re-initialization.
        /// </summary>
        private void Initialize(PmodSearch model, int sessionID)
        {
            this.PresentationModel = new PmodSmartSearch(model);

            if (this.vmdLibrary == null)
            {
                this.vmdLibrary = new VMDLibrary();
                this.vmdLibrary.MotionDetected += new MotionDetectEventHandler(this.vmdLibrary_MotionDetected);
                // The detector is created at most once here; later calls keep the existing
                // instance and its subscription.
                this.vmdLibrary.UseMotionBuffer = false;
            }

            // The view is bound first because pageVideoInformation1.Initialize reads
            // searchView.StreamSessionID, which this call establishes.
            this.searchView.InitDisplayControl(this.PresentationModel.Connection, sessionID, true, true);

            this.pageVideoInformation1.Initialize(model.VideoManager, model.CommandsModel, this.searchView.StreamSessionID);
            this.pageVideoInformation1.DataDisplayType = DataDisplayTypeEnum.SearchOptionCustom;
            this.pageVideoInformation1.ExpandChanged += new EventHandler(this.pageVideoInformation1_ExpandChanged);
            this.pageVideoInformation1.ThresholdChangeFinished += new EventHandler(this.pageVideoInformation1_ThresholdChangeFinished);
            this.pageVideoInformation1.TimeLineDragStarted += new EventHandler(this.pageVideoInformation1_TimeLineDragStarted);
            this.pageVideoInformation1.TimeLineDragFinished += new EventHandler(this.pageVideoInformation1_TimeLineDragFinished);
            this.pageVideoInformation1.HorzScrollStarted += new EventHandler(this.pageVideoInformation1_HorzScrollStarted);
            this.pageVideoInformation1.HorzScrollFinished += new EventHandler(this.pageVideoInformation1_HorzScrollFinished);
            // The timeline starts collapsed, leaving the option panel as the visible working area
            // until a result is published.
            this.pageVideoInformation1.ExpandPage(false);


            this.PresentationModel.ChangedSelectedCamera += new EventHandler(this.PresentationModel_ChangedSelectedDevice);
            this.PresentationModel.ChangedSearchDateTime += new EventHandler(this.PresentationModel_ChangedSearchDateTime);
            this.PresentationModel.PlayStopEvent += new EventHandler(this.PresentationModel_PlayStopEvent);
            this.PresentationModel.BookmarkSelectedEvent += new PmodSmartSearch.BookmarkSelectedHandler(this.PresentationModel_BookmarkSelectedEvent);
            this.PresentationModel.SearchTypeChanged += new EventHandler(this.PresentationModel_SearchTypeChanged);
            this.PresentationModel.CompletedSmartResult += new EventHandler(PresentationModel_CompletedSmartResult);
            this.PresentationModel.PlayStatusChanged += new EventHandler(this.PresentationModel_PlayStatusChanged);

            // Lets the model drive playback, such as PlayForward in SmartStart, on this page's
            // view.
            this.PresentationModel.DisplayControl = this.searchView;

            this.searchView.BeforeDisplayStream += new StreamDisplayEventHandler(this.searchView_BeforeDisplayStream);
            this.searchView.StreamVideoDataCaptured += new StreamVideoDataEventHandler(this.searchView_StreamVideoDataCaptured);
            this.searchView.StreamTimeChanged += new StreamStatusEventHandler(this.searchView_StreamTimeChanged);
            this.searchView.QueryRedrawOverlay += new BeforeStreamDisplayEventHandler(this.searchView_QueryRedrawOverlay);
            this.searchView.StreamStopped += new StreamStatusEventHandler(this.searchView_StreamStopped);

            this.pageSmartOption1.SmartSearchStartEvent += new SmartSearchStart(this.pageSmartOption1_SmartSearchStartEVent);
            this.pageSmartOption1.ChangedSearchTime += new EventHandler(this.pageSmartOption1_ChangedSearchTime);
            this.pageSmartOption1.ChangedSmartOption += new EventHandler(this.pageSmartOption1_ChangedSmartOption);


            this.drawingTools.ChangedDrawEraseAllEvent += new EventHandler(this.drawingTools_ChangedDrawEraseAllEvent);
            this.drawingTools.ChangedDrawEraseEvent += new EventHandler(this.drawingTools_ChangedDrawEraseEvent);
            this.drawingTools.ChangedDrawFullEvent += new EventHandler(this.drawingTools_ChangedDrawFullEvent);
            this.drawingTools.ChangedDrawToolEvent += new ChangedDrawTool(this.drawingTools_ChangedDrawToolEvent);

            this.drawingControl.DrawObjectAdded += new ObjectChangedEventHandler(this.drawingControl_DrawObjectAdded);
            this.drawingControl.DrawObjectRemoved += new ObjectChangedEventHandler(this.drawingControl_DrawObjectRemoved);
            this.drawingControl.DrawObjectMoved += new ObjectChangedEventHandler(this.drawingControl_DrawObjectMoved);
            this.drawingControl.DrawObjectResized += new ObjectChangedEventHandler(this.drawingControl_DrawObjectResized);

            this.drawingControl.BeforeDrawTracker += new PaintEventHandler(this.drawingControl_BeforeDrawTracker);
            this.drawingControl.ActiveToolChanged += new EventHandler(this.drawingControl_ActiveToolChanged);
            this.drawingControl.InvalidateDrawAreaControl(false);

            this.drawingControl.ShowFigures = true;
            // Loads thresholds from the timeline into the model; with MotionResult still empty,
            // nothing is sent to the histogram panel.
            this.SetForThreshold();
            // One group ID per page lifetime, so every seek issued by Seek belongs to the same
            // command group.
            this.seekCommandGroupID = this.PresentationModel.VideoManager.GetNextCommandGroupID();
        }


        /// <summary>
        /// 특별하게 처리해야 되는 event들만 제거를 해서 Reset처럼 동작하도록...
        /// </summary>
        private void Uninitialize()
        {
            // The public Initialize calls this first on every call, including the very first, so
            // the control steps here run even when nothing was initialized. Only the form, the
            // model and the detector are guarded by null checks.
            this.pageVideoInformation1.ExpandChanged -= new EventHandler(this.pageVideoInformation1_ExpandChanged);
            this.pageVideoInformation1.ThresholdChangeFinished -= new EventHandler(this.pageVideoInformation1_ThresholdChangeFinished);
            this.pageVideoInformation1.TimeLineDragStarted -= new EventHandler(this.pageVideoInformation1_TimeLineDragStarted);
            this.pageVideoInformation1.TimeLineDragFinished -= new EventHandler(this.pageVideoInformation1_TimeLineDragFinished);
            this.pageVideoInformation1.HorzScrollStarted -= new EventHandler(this.pageVideoInformation1_HorzScrollStarted);
            this.pageVideoInformation1.HorzScrollFinished -= new EventHandler(this.pageVideoInformation1_HorzScrollFinished);


            // Detaches the view from its stream session before its handlers are removed.
            this.searchView.UninitDisplayControl();

            this.searchView.BeforeDisplayStream -= new StreamDisplayEventHandler(this.searchView_BeforeDisplayStream);
            this.searchView.StreamVideoDataCaptured -= new StreamVideoDataEventHandler(this.searchView_StreamVideoDataCaptured);
            this.searchView.StreamTimeChanged -= new StreamStatusEventHandler(this.searchView_StreamTimeChanged);
            this.searchView.QueryRedrawOverlay -= new BeforeStreamDisplayEventHandler(this.searchView_QueryRedrawOverlay);
            this.searchView.StreamStopped -= new StreamStatusEventHandler(this.searchView_StreamStopped);

            this.pageSmartOption1.SmartSearchStartEvent -= new SmartSearchStart(this.pageSmartOption1_SmartSearchStartEVent);
            this.pageSmartOption1.ChangedSearchTime -= new EventHandler(this.pageSmartOption1_ChangedSearchTime);
            this.pageSmartOption1.ChangedSmartOption -= new EventHandler(this.pageSmartOption1_ChangedSmartOption);


            this.drawingTools.ChangedDrawEraseAllEvent -= new EventHandler(this.drawingTools_ChangedDrawEraseAllEvent);
            this.drawingTools.ChangedDrawEraseEvent -= new EventHandler(this.drawingTools_ChangedDrawEraseEvent);
            this.drawingTools.ChangedDrawFullEvent -= new EventHandler(this.drawingTools_ChangedDrawFullEvent);
            this.drawingTools.ChangedDrawToolEvent -= new ChangedDrawTool(this.drawingTools_ChangedDrawToolEvent);

            this.drawingControl.DrawObjectAdded -= new ObjectChangedEventHandler(this.drawingControl_DrawObjectAdded);
            this.drawingControl.DrawObjectRemoved -= new ObjectChangedEventHandler(this.drawingControl_DrawObjectRemoved);
            this.drawingControl.DrawObjectMoved -= new ObjectChangedEventHandler(this.drawingControl_DrawObjectMoved);
            this.drawingControl.DrawObjectResized -= new ObjectChangedEventHandler(this.drawingControl_DrawObjectResized);

            this.drawingControl.BeforeDrawTracker -= new PaintEventHandler(this.drawingControl_BeforeDrawTracker);
            this.drawingControl.ActiveToolChanged -= new EventHandler(this.drawingControl_ActiveToolChanged);
            // Drops every drawn region without raising the object events, so ChangedArea is not
            // invoked during teardown.
            this.drawingControl.RemoveAllObjectWithoutEvent();


            // Closes any background-search form left from a previous run.
            if (this.nonDisplayForm != null)
                this.nonDisplayForm.Dispose();

            if (this.PresentationModel != null)
            {
                //메인화면에서 히스토그램을 사라지게함.
                this.PresentationModel.CommandsModel.ExecuteCommand(
                    this.PresentationModel.MotionResult, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.SmartSearch, false));

                this.PresentationModel.ChangedSelectedCamera -= new EventHandler(this.PresentationModel_ChangedSelectedDevice);
                this.PresentationModel.ChangedSearchDateTime -= new EventHandler(this.PresentationModel_ChangedSearchDateTime);
                this.PresentationModel.PlayStopEvent -= new EventHandler(this.PresentationModel_PlayStopEvent);
                this.PresentationModel.SearchTypeChanged -= new EventHandler(this.PresentationModel_SearchTypeChanged);
                this.PresentationModel.BookmarkSelectedEvent -= new PmodSmartSearch.BookmarkSelectedHandler(this.PresentationModel_BookmarkSelectedEvent);
                this.PresentationModel.CompletedSmartResult -= new EventHandler(PresentationModel_CompletedSmartResult);
                this.PresentationModel.PlayStatusChanged -= new EventHandler(this.PresentationModel_PlayStatusChanged);

                // Play mode is reset before disposal so the shared media controller does not stay
                // in a play state tied to a disposed model.
                this.PresentationModel.UpdateMediaControlMode(PlayModeEnum.None);

                this.PresentationModel.Dispose();
                // Leaving the model null is what makes the public Initialize build a new one on
                // every call.
                this.PresentationModel = null;
            }

            if (this.vmdLibrary != null)
            {
                this.vmdLibrary.MotionDetected -= new MotionDetectEventHandler(this.vmdLibrary_MotionDetected);
                // Closing the detector also ends its MotionDetected callbacks, which are
                // unsubscribed just before.
                this.vmdLibrary.Close();
                this.vmdLibrary = null;
            }

        }

        #region Smart

        /// <summary>
        /// Smarts the start.
        /// </summary>
        /// <param name="smartSearchEvt">The smart search evt.</param>
        /// <returns></returns>
        private bool SmartStart(SmartSearchStartEventArgs smartSearchEvt)
        {
            //models
            this.PresentationModel.MotionResult.Clear();

            this.PresentationModel.StartDateTime = smartSearchEvt.StartTime;
            this.PresentationModel.EndDateTime = smartSearchEvt.EndTime;

            //from option
            this.searchView.SeekTime(this.PresentationModel.StartDateTime, true);

            this.searchView.Focus();


            // At least one drawn region is required; the option page is reset to its stopped state
            // before the message is shown.
            if (this.drawingControl.GraphicsList.Count == 0)
            {
                this.pageSmartOption1.StopMotion();

                CustomMessageBox.Show(Resources.EmptyMotionAreaMessage, Resources.SmartSearchTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return false;
            }

            if (smartSearchEvt.NonDisplay)
            {
                // Any previous form is disposed first, so the following null check always succeeds
                // and a fresh form is created for each background search.
                if (this.nonDisplayForm != null)
                {
                    this.nonDisplayForm.Dispose();
                    this.nonDisplayForm = null;
                }

                if (this.nonDisplayForm == null)
                {
                    this.pageSmartOption1.UpdateStatus(true);

                    this.nonDisplayForm = new SmartNonDisplayForm();
                    // The form receives the connection, view size, detector, camera and search
                    // arguments, and runs the analysis itself rather than through this page's
                    // frame handler.
                    this.nonDisplayForm.LoadData(this.PresentationModel.Connection, this.searchView.Size, this.vmdLibrary, this.SelectedCamera, smartSearchEvt);

                    this.nonDisplayForm.FinishedSearch += new EventHandler(this.smartNonDisplayForm_FinishedSearch);
                    this.nonDisplayForm.Disposed += new EventHandler(this.nonDisplayForm_Disposed);
                    this.nonDisplayForm.StartPosition = FormStartPosition.CenterParent;
                    // ShowDialog blocks until the form is hidden or closed;
                    // smartNonDisplayForm_FinishedSearch hides it after copying the results.
                    this.nonDisplayForm.ShowDialog();
                }
            }

            else
            {
                // When playback is already running, the capture stream is stopped and then
                // restarted below; otherwise forward playback is started first.
                if (this.PresentationModel.Playing == true)
                    this.PresentationModel.Connection.VideoManager.StopCaptureStream(this.SearchSessionID, this.PresentationModel.SelectedCamera.Device, StreamType.AllStream);

                else
                {
                    this.PresentationModel.Playing = true;
                    this.PresentationModel.DisplayControl.PlayForward();
                    this.PresentationModel.UpdateMediaControlMode(PlayModeEnum.Forward);
                }


                this.PresentationModel.SearchTime = smartSearchEvt.StartTime;

                //scroll 이 비정상적으로 동작하기 때문에 actual size 사용을 하지 않는다.
                this.PresentationModel.UseActualSize = false;

                this.pageVideoInformation1.Enabled = false;

                // Starting the capture stream is what makes searchView_StreamVideoDataCaptured
                // receive frames for scoring.
                this.PresentationModel.VideoManager.StartCaptureStream(this.SearchSessionID, this.PresentationModel.SelectedCamera.Device, StreamType.AllStream);
            }

            // Deselects all regions, so no resize handles sit over the video while it is analysed.
            UpdateDrawingControl();
            // Region editing is locked while searching, so the analysed regions cannot change
            // mid-search. SmartStop, the end of the range or a finished background search
            // unlocks it.
            this.drawingControl.Enabled = false;
            this.drawingTools.Enabled = false;
            // Clears any pending overlay redraw; new redraw requests come from motion frames and
            // quiet-frame transitions.
            this.isReDraw = false;

            return true;
        }

        /// <summary>
        /// Smarts the stop.
        /// </summary>
        /// <param name="smartSearchEvt">The smart search evt.</param>
        /// <returns></returns>
        private bool SmartStop(SmartSearchStartEventArgs smartSearchEvt)
        {
            if (drawingControl.GraphicsList.Count == 0 || pageSmartOption1.OptionStatus == false)
                return false;

            drawingControl.Enabled = true;
            drawingTools.Enabled = true;
            isReDraw = true;

            MotionStop(true, smartSearchEvt.StartTime);

            return true;
        }

        /// <summary>
        /// Displays the assignment.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        private void DisplayAssignment(Device device, DateTime startTime, DateTime endTime)
        {
            this.SearchSessionID = this.PresentationModel.Connection.VideoManager.OpenSessionForSearch(-1);

            if (this.searchView.IsExistAssignedCameraOnTileBindings() == false)
                this.searchView.StartVideoInSpecifiedTileWithOverlay(SelectedCamera, new Point(1, 1), true);

            //정지

            if (this.PresentationModel.Playing)
            {
                this.PresentationModel.UpdateMediaControlMode(PlayModeEnum.None);
                this.PresentationModel.Playing = false;
                this.searchView.StopPlay();
            }


            // A zero-length range, or any range while no motion search runs, seeks a single time;
            // only a running search seeks the whole range with MatchedTime.
            if (startTime == endTime)
                this.searchView.SeekTime(startTime, true);
            else
            {
                if (this.PresentationModel.MotionSearchStatus == false)
                    this.searchView.SeekTime(startTime, true);

                else
                    this.searchView.SeekTimeRange(startTime, endTime, SeekOption.MatchedTime);
            }


            if (this.searchView.SelectedTile == null)
                this.searchView.SelectedTile = this.searchView.TileBindings[0];

            // Regions are drawn on the tile's parent control, so their coordinates are in that
            // tile's pixel space.
            this.drawingControl.DrawAreaControl = this.searchView.SelectedTile.ParentControl;


            // Zoom is forced back to 100% while actual size is turned off.
            if (this.PresentationModel.UseActualSize == false && this.PresentationModel.ActualSizeController != null)
            {
                //scroll 이 비정상적으로 동작하기 때문에 actual size 사용을 하지 않는다.
                this.PresentationModel.ActualSizeController.ResizeRate = 100;
            }
        }

        /// <summary>
        /// Changeds the area.
        /// </summary>
        private void ChangedArea()
        {
            List<VASetupItem> vaItems = new List<VASetupItem>();

            // Walks the list from last to first, so the items reach the detector in reverse
            // drawing order.
            for (int i = this.drawingControl.GraphicsList.Count - 1; i >= 0; i--)
            {
                DrawObject dob = (DrawObject)this.drawingControl.GraphicsList[i];
                VASetupItem item = new VASetupItem();
                item.VAType = VideoAnalysisTypeEnum.MotionDetection;
                item.ShapeType = ChangeDrawToolTypeToVAShapeType(dob.DrawToolType);
                item.ShapeMergeMethod = VAShapeMergeMethod.Or;
                item.SetVideoAnalysisPoints(dob.Points);
                item.Name = dob.ObjectTitle;

                vaItems.Add(item);
            }

            if (this.searchView.SelectedTile != null)
                this.UpdateAnalyzerData(this.searchView.SelectedTile.Width, this.searchView.SelectedTile.Height, this.DetectionLevel, this.NoiseMinSize, vaItems);

            this.motionBitmap = null;
            this.isReDraw = true;
        }

        /// <summary>
        /// Updates the drawing control.
        /// </summary>
        private void UpdateDrawingControl()
        {
            if (this.drawingControl.GraphicsList == null)
                return;

            int cnt = this.drawingControl.GraphicsList.Count;

            for (int i = cnt - 1; i >= 0; i--)
            {
                DrawObject dob = (DrawObject)this.drawingControl.GraphicsList[i];
                dob.Selected = false;
            }

            this.drawingControl.InvalidateDrawAreaControl(false);
        }

        /// <summary>
        /// Changes the draw tool type to VA shape type.
        /// </summary>
        /// <param name="toolType">Type of the tool.</param>
        /// <returns></returns>
        private VAShapeType ChangeDrawToolTypeToVAShapeType(DrawToolType toolType)
        {
            // Maps drawing tools to detector shapes: Line to Line, Rectangle to Polygon, Ellipse
            // to Grid. Pointer and any other tool become None.
            switch (toolType)
            {
                case DrawToolType.Line:
                    return VAShapeType.Line;

                case DrawToolType.Rectangle:
                    return VAShapeType.Polygon;

                case DrawToolType.Ellipse:
                    return VAShapeType.Grid;

                default:
                    return VAShapeType.None;
            }
        }

        /// <summary>
        /// Updates the analyzer data.
        /// </summary>
        /// <param name="paletteWidth">Width of the palette.</param>
        /// <param name="paletteHeight">Height of the palette.</param>
        /// <param name="detectionLevel">The detection level.</param>
        /// <param name="minSize">Size of the min.</param>
        /// <param name="vaItems">The va items.</param>
        protected void UpdateAnalyzerData(int paletteWidth, int paletteHeight, int detectionLevel, int minSize, List<VASetupItem> vaItems)
        {
            // Builds a running detection setup for the first camera assigned to a tile, which must
            // exist because index 0 is read directly. The setup is serialised through
            // VideoAnalysisSetting.AnalyzerDataXml and loaded into the detector. A null item list
            // gives a setup with no regions.
            SortedBindingList<Camera> assignedCameras = this.searchView.GetAssignedCameraOnTile();
            VASetup vaSetup = new VASetup();
            vaSetup.BeRunning = true;
            vaSetup.Channel = assignedCameras[0].CameraID;
            vaSetup.DetectionLevel = detectionLevel;
            vaSetup.MinSize = minSize;
            vaSetup.Width = paletteWidth;
            vaSetup.Height = paletteHeight;

            if (vaItems != null) vaSetup.VAItems.AddRange(vaItems);

            VideoAnalysisSetting vas = new VideoAnalysisSetting();
            vas.VideoAnalysisDetailSetting = vaSetup;
            this.vmdLibrary.SetSetupDataByXml(vas.AnalyzerDataXml);
        }

        #endregion

        /// <summary>
        /// Updates the media controller.
        /// </summary>
        private void UpdateMediaController()
        {
            // Binds the page's actual-size controller to the model once, at 100%. Resize controls
            // on the media controller are enabled only when no motion search is running and
            // UseActualSize is true, and in that case the controller's current rate is copied
            // across first.
            if (this.PresentationModel.ActualSizeController == null)
            {
                this.PresentationModel.ActualSizeController = this.actualSizeController;
                this.actualSizeController.InitializeController(this.PresentationModel.VideoManager);

                this.actualSizeController.ResizeRate = 100;
            }


            if (this.PresentationModel.MotionSearchStatus == false)
            {
                if (this.PresentationModel.UseActualSize == true)
                {
                    this.MediaController.ResizePercent = this.actualSizeController.ResizeRate;
                    this.MediaController.EnableResizeControls = true;
                }

                else
                    this.MediaController.EnableResizeControls = false;
            }

            else
                this.MediaController.EnableResizeControls = false;
        }

        /// <summary>
        /// Sends the result time line.
        /// </summary>
        private void SendResultTimeLine(DateTime startTime)
        {
            // Turns MotionResult into timeline data: one date entry anchored at startTime holding
            // one hour entry per hour value met while enumerating the keys. Each key fills the
            // slot for its second within the hour, minute times 60 plus second, with the largest
            // of its scores cast to byte. For example, 14:05:07 with scores 3, 9 and 5 puts 9 into
            // slot 307. It returns at once when there are no results.
            if (this.PresentationModel.MotionResult.Count == 0)
                return;

            newDateDatas.Clear();

            int currentHour = -1;
            CustomDateDetailData newMinuteDateData = new CustomDateDetailData(startTime);
            CustomHourDetailData newHourData = new CustomHourDetailData(TimeScaleTypeEnum.None);

            foreach (DateTime key in this.PresentationModel.MotionResult.Keys)
            {
                if (currentHour == -1)
                    currentHour = key.Hour;

                // An hour entry is added when the hour value changes, so keys must arrive grouped
                // by hour for each hour to be added only once.
                if (currentHour != key.Hour)
                {
                    newMinuteDateData.HourDatas.Add(currentHour, newHourData);

                    currentHour = key.Hour;
                    newHourData = new CustomHourDetailData(TimeScaleTypeEnum.None);
                }


                // Only the slot equal to the key's second within the hour is touched; every other
                // value of j skips.
                for (int j = 0; j < 3600; j++)
                {
                    int minutes = (key.Minute * 60) + key.Second;

                    if (j == minutes)
                    {
                        for (int i = 0; i < this.PresentationModel.MotionResult[key].Count; i++)
                        {
                            if (newHourData.Datas[j].MaxMotionLevel < this.PresentationModel.MotionResult[key][i])
                                newHourData.Datas[j].MaxMotionLevel = (byte)this.PresentationModel.MotionResult[key][i];
                        }
                    }
                }
            }

            // Adds the hour still open after the loop, unless that hour value is already present.
            if (newMinuteDateData.HourDatas.ContainsKey(currentHour) == false)
                newMinuteDateData.HourDatas.Add(currentHour, newHourData);

            newDateDatas.Add(newMinuteDateData);

            // Replaces the timeline's custom data for this camera with the new results.
            this.pageVideoInformation1.ClearCustomData();
            this.pageVideoInformation1.AddCustomData(
                this.PresentationModel.SelectedCamera.Device,
                newDateDatas);

            //메인화면에서 히스토그램을 보여지게함.
            this.PresentationModel.CommandsModel.ExecuteCommand(
                this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.SmartSearch, true, this.PresentationModel.MotionResult));


            this.motionBitmap = null;
            this.pageSmartOption1.ShowOption(false);
            // The option panel is hidden and the timeline expanded, so the results replace the
            // search settings on screen.
            this.pageVideoInformation1.ExpandPage(true);
        }

        /// <summary>
        /// Sets the threshold.
        /// </summary>
        private void SetForThreshold()
        {
            // Reloads thresholds from the timeline into the model. When results exist, only the
            // first threshold value is sent to the histogram panel, because the loop breaks after
            // one send. Without results the loop sends nothing.
            this.PresentationModel.Thresholds = pageVideoInformation1.GetThresholds();

            if (this.PresentationModel.Thresholds != null && this.PresentationModel.Thresholds.Count > 0)
            {
                int level;
                foreach (byte range in this.PresentationModel.Thresholds.Values)
                {
                    level = range;

                    if (this.PresentationModel.MotionResult.Count > 0)
                    {
                        this.PresentationModel.CommandsModel.ExecuteCommand(this, 
                            CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.SmartSearch, true, level));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the threshold.
        /// </summary>
        /// <returns></returns>
        private int GetThreshold()
        {
            // Returns the first threshold value from the timeline, or 0 when there is none, in
            // which case every recorded score passes in ResultPlay.
            this.PresentationModel.Thresholds = pageVideoInformation1.GetThresholds();

            if (this.PresentationModel.Thresholds != null && this.PresentationModel.Thresholds.Count > 0)
            {
                int level;
                foreach (byte range in this.PresentationModel.Thresholds.Values)
                {
                    level = range;

                    return level;
                }
            }

            return 0;
        }

        /// <summary>
        /// Moves playback to the next detected motion at or above the threshold.
        /// </summary>
        /// <param name="searchViewDate">The current display time.</param>
        private void ResultPlay(DateTime searchViewDate)
        {
            searchViewDate = new DateTime(searchViewDate.Year, searchViewDate.Month, searchViewDate.Day, searchViewDate.Hour, searchViewDate.Minute, searchViewDate.Second, 0);

            // forwardSeekDateTime records the furthest time already handled. Frames at or before
            // it are ignored, so one seek does not trigger another for the same second.
            if (this.forwardSeekDateTime >= searchViewDate)
                return;

            int threshold = this.GetThreshold();

            if (this.forwardSeekDateTime < searchViewDate)
                this.forwardSeekDateTime = searchViewDate;

            // When the current second has a result, it is shown if any of its scores passes;
            // otherwise playback jumps to the next later key that passes.
            if (this.PresentationModel.MotionResult.ContainsKey(searchViewDate))
            {
                foreach (DateTime key in this.PresentationModel.MotionResult.Keys)
                {
                    if (key != searchViewDate)
                        continue;

                    foreach (int level in this.PresentationModel.MotionResult[key])
                    {
                        if (level >= threshold)
                        {
                            this.PresentationModel.CommandsModel.ExecuteCommand(this,
                                CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.SmartSearch, true, key));
                            return;
                        }
                    }
                }

                foreach (DateTime key in this.PresentationModel.MotionResult.Keys)
                {
                    if (key <= this.forwardSeekDateTime)
                        continue;

                    foreach (int level in this.PresentationModel.MotionResult[key])
                    {
                        if (level >= threshold)
                        {
                            this.searchView.SeekTime(key, true);
                            this.forwardSeekDateTime = key;
                            this.PresentationModel.CommandsModel.ExecuteCommand(this,
                                CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.SmartSearch, true, key));
                            return;
                        }
                    }
                }

                // No later second passes, so playback stops one second before the current one; the
                // argument is evaluated before ResultPlayStop resets forwardSeekDateTime.
                this.ResultPlayStop(this.forwardSeekDateTime.AddSeconds(-1));
            }
            else
            {
                foreach (DateTime key in this.PresentationModel.MotionResult.Keys)
                {
                    if (key < searchViewDate)
                        continue;

                    foreach (int level in this.PresentationModel.MotionResult[key])
                    {
                        if (level >= threshold && this.forwardSeekDateTime < key)
                        {
                            this.forwardSeekDateTime = key;
                            this.searchView.SeekTime(key, true);
                            this.PresentationModel.CommandsModel.ExecuteCommand(this,
                                CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.SmartSearch, true, key));
                            return;
                        }
                    }
                }

                // With a threshold of 0 and no later key, playback continues rather than stopping.
                if (threshold > 0)
                    this.ResultPlayStop(this.forwardSeekDateTime);
            }
        }

        /// <summary>
        /// Stops the result playback at the given time.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        private void ResultPlayStop(DateTime dateTime)
        {
            // Resets the forward marker first, so the next ResultPlay call starts from scratch
            // after this seek.
            this.forwardSeekDateTime = DateTime.MinValue;

            this.PresentationModel.Playing = false;
            this.PresentationModel.UpdateMediaControlMode(PlayModeEnum.None);
            this.searchView.StopPlay();
            this.searchView.SeekTime(dateTime, true);
        }

        private void BeforeDisposeComponents(bool disposing)
        {
            // Runs before the components are disposed, so every handler is detached and the model
            // released while the controls still exist.
            controlDisposing = disposing;
            this.Uninitialize();
        }

        private void UpdateRibbonControl()
        {
            // Layout, effect, clear, stretch, bookmark and hotspot commands are switched off for
            // this page, while export and print stay enabled.
            this.PresentationModel.RibbonLayout.Enabled = false;

            this.PresentationModel.RibbonFixedLayout.Enabled = false;
            this.PresentationModel.RibbonFixedLayout.Checked = false;

            this.PresentationModel.RibbonEffects.Enabled = false;
            this.PresentationModel.RibbonClearAll.Enabled = false;
            this.PresentationModel.RibbonStretching.Enabled = false;
            this.PresentationModel.RibbonBookmark.Enabled = false;
            this.PresentationModel.RibbonHotspot.IsAllowed = false;

            this.PresentationModel.RibbonExportImage.Enabled = true;
            this.PresentationModel.RibbonPrint.Enabled = true;
            this.PresentationModel.RibbonExportVideo.Enabled = true;

            // Permissions come from the current user for the selected camera's device; with no
            // camera selected, the IsAllowed values keep whatever they held before.
            if (SelectedCamera != null)
            {
                this.PresentationModel.RibbonPrint.IsAllowed = this.PresentationModel.Connection.User.CanExecuteImagePrint(SelectedCamera.DeviceID);
                this.PresentationModel.RibbonExportVideo.IsAllowed = this.PresentationModel.Connection.User.CanExecuteExportVideo(SelectedCamera.DeviceID);
                this.PresentationModel.RibbonExportImage.IsAllowed = this.PresentationModel.Connection.User.CanExecuteExportImage(SelectedCamera.DeviceID);
            }
        }

        #endregion 

       



        /// <summary>
        /// Initializes the page.
        /// </summary>
        /// <param name="model">The Model.</param>
        /// <param name="mediaController">The media controller.</param>
        /// <param name="sessionID">The session ID.</param>
        public void Initialize(PmodSearch model, IMediaController mediaController, int sessionID)
        {
            // Uninitialize always leaves PresentationModel null, so every call builds a new model,
            // detector wiring and handler set before the media controller is attached.
            this.Uninitialize();

            if (this.PresentationModel == null)
            {
                this.Initialize(model, sessionID);
            }

            this.MediaController = mediaController;

            this.PresentationModel.MediaController = this.MediaController;
            this.PresentationModel.UpdateMediaControlMode(PlayModeEnum.None);

            // Search-time controls on the media controller are disabled while this page owns it.
            this.MediaController.EnableSearchTimeControls = false;
        }


        /// <summary>
        /// Loads a camera and time in a set order. The model gets the camera before
        /// DisplayAssignment uses it, and EndDateTime comes from the model as it stands rather than
        /// being set here. DisplayAssignment also guarantees a selected tile, which the direct-draw
        /// call reads.
        /// </summary>
        public void LoadData(Camera selectedCamera, DateTime dateTime)
        {
            this.initTime = dateTime;

            this.PresentationModel.SelectedCamera = selectedCamera;
            this.PresentationModel.LoadData(SearchTypeEnum.AllEvents, dateTime);

            this.PresentationModel.StartDateTime = dateTime;
            this.MediaController.SearchTime = dateTime;

            this.DisplayAssignment(this.PresentationModel.SelectedCamera.Device, this.PresentationModel.StartDateTime, this.PresentationModel.EndDateTime);

            this.pageSmartOption1.LoadData(dateTime, this.PresentationModel);
            this.pageVideoInformation1.UseTimeLineAutoScroll = this.PresentationModel.DataModel.SystemSettings.Search_UseTimeLineAutoScroll;
            this.pageVideoInformation1.LoadData(SearchTypeEnum.AllEvents, dateTime);
            this.pageVideoInformation1.SetAssignedDevices(new List<Device>() { this.PresentationModel.SelectedCamera.Device });

            // On those two systems direct draw is turned off for the selected tile's display; each
            // check runs a WMI query.
            if (this.IsWindows7AndVista)
            {
                this.PresentationModel.VideoManager.SetUseDirectDraw(this.searchView.SelectedTile.DisplayID, false);
            }

            this.MediaController.PlaySpeed = 100;
            this.UpdateMediaController();

            this.UpdateRibbonControl();
        }

        /// <summary>
        /// Seeks the existing view and reloads the timeline without reassigning the camera or
        /// opening a new session.
        /// </summary>
        public void LoadData(DateTime dateTime)
        {
            this.searchView.SeekTime(dateTime, true);
            this.pageVideoInformation1.LoadData(SearchTypeEnum.AllEvents, dateTime);

            this.UpdateRibbonControl();
        }


        /// <summary>
        /// Updates the time only in the model and the media controller; no seek is issued.
        /// </summary>
        public void SetFailoverSearchTime(DateTime dateTime)
        {
            this.PresentationModel.SearchTime = dateTime;
            this.MediaController.SearchTime = dateTime;
        }

        #region Interface Events

        #region Controls

        #region Smart

        /// <summary>
        /// One event drives both start and stop, chosen by SmartStart. Settings, MotionSearchStatus
        /// and a cleared per-second buffer are applied before UpdateMediaController, so the resize
        /// controls reflect the new state. The change events are raised only when the start or stop
        /// succeeded.
        /// </summary>
        void pageSmartOption1_SmartSearchStartEVent(SmartSearchStartEventArgs smartSearchEvt)
        {
            //Search Option
            DetectionLevel = smartSearchEvt.Sensitivity;
            NoiseMinSize = smartSearchEvt.NoiseFilter;
            FrameAnalysis = smartSearchEvt.FrameAnalysis;
            this.PresentationModel.MotionSearchStatus = smartSearchEvt.SmartStart;
            this.detectMotionList.Clear();

            UpdateMediaController();

            if (smartSearchEvt.SmartStart == true)
            {
                if (this.SmartStart(smartSearchEvt) == false)
                    return;
            }
            else
            {
                if (this.SmartStop(smartSearchEvt) == false)
                    return;
            }

            this.OnChangedDockControl();
            this.OnChangedSmartStatus();
        }

        /// <summary>
        /// Marshals to the UI thread, then copies the form's results into the model and publishes
        /// them through MotionStop from the form's start time. Hiding the form ends its modal
        /// dialog. It does nothing when the form is already hidden, so a repeated finish is
        /// ignored.
        /// </summary>
        void smartNonDisplayForm_FinishedSearch(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.smartNonDisplayForm_FinishedSearch), new object[] { sender, e });
                return;
            }
            if (this.nonDisplayForm.Visible == false)
                return;

            this.PresentationModel.MotionResult = ((SmartNonDisplayForm)sender).MotionResult;

            this.MotionStop(true, ((SmartNonDisplayForm)sender).StartTime);

            this.nonDisplayForm.Hide();

            this.drawingControl.Enabled = true;
            this.drawingTools.Enabled = true;
        }

        void nonDisplayForm_Disposed(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Copies the option page's range into the model. While the option status is on and the
        /// selected tile shows a camera, it seeks to the start and then requests the whole range
        /// with MatchedTime.
        /// </summary>
        void pageSmartOption1_ChangedSearchTime(object sender, EventArgs e)
        {
            if (this.PresentationModel.StartDateTime != this.pageSmartOption1.StartTime)
                this.PresentationModel.StartDateTime = this.pageSmartOption1.StartTime;


            if (this.PresentationModel.EndDateTime != this.pageSmartOption1.EndTime)
                this.PresentationModel.EndDateTime = this.pageSmartOption1.EndTime;

            if (this.pageSmartOption1.OptionStatus == true)
            {
                if (this.searchView.SelectedTile == null || this.searchView.SelectedTile.AssignedCamera == null) return;

                this.searchView.SeekTime(this.PresentationModel.StartDateTime, true);

                this.searchView.SeekTimeRange(this.PresentationModel.StartDateTime, this.PresentationModel.EndDateTime, SeekOption.MatchedTime);
            }
        }

        /// <summary>
        /// Shows the options tab while the option status is on; otherwise it shows the information
        /// tab with the timeline expanded.
        /// </summary>
        void pageSmartOption1_ChangedSmartOption(object sender, EventArgs e)
        {
            if (this.pageSmartOption1.OptionStatus == true)
                this.xtraTabSmart.SelectedTabPage = xtraTabSmartOption;

            else
            {
                this.xtraTabSmart.SelectedTabPage = xtraTabInformation;
                this.pageVideoInformation1.ExpandPage(true);
            }
        }

        #endregion

        #region Page Option

        /// <summary>
        /// An expanded timeline hides the option panel and disables the drawing wizard, so regions
        /// cannot be edited while results are shown.
        /// </summary>
        private void pageVideoInformation1_ExpandChanged(object sender, EventArgs e)
        {
            this.pageSmartOption1.ShowOption(!this.pageVideoInformation1.IsExpanded);
            this.wizard1.Enabled = !this.pageVideoInformation1.IsExpanded;
        }

        void pageVideoInformation1_ThresholdChangeFinished(object sender, EventArgs e)
        {
            // Sends the newly chosen threshold to the histogram panel when results exist.
            this.SetForThreshold();
        }
        #endregion

        #region Motion Area

        void drawingTools_ChangedDrawEraseAllEvent(object sender, EventArgs e)
        {
            // After removing every region, ChangedArea sends an empty region set to the detector.
            this.drawingControl.RemoveAllObject();
            ChangedArea();
        }

        void drawingTools_ChangedDrawToolEvent(DrawToolType toolType)
        {
            this.drawingControl.ActiveTool = toolType;

            // Switching to the pointer deselects all regions.
            if (toolType == DrawToolType.Pointer)
                UpdateDrawingControl();
        }

        void drawingTools_ChangedDrawFullEvent(object sender, EventArgs e)
        {
            this.drawingControl.MakeWholeArea(true);
        }

        void drawingTools_ChangedDrawEraseEvent(object sender, EventArgs e)
        {
            this.drawingControl.RemoveSelectedObject();
            ChangedArea();
        }

        void drawingControl_DrawObjectAdded(object sender, ObjectChangedEventArgs e)
        {
            ChangedArea();
        }

        void drawingControl_DrawObjectRemoved(object sender, ObjectChangedEventArgs e)
        {
            ChangedArea();
        }

        void drawingControl_DrawObjectResized(object sender, ObjectChangedEventArgs e)
        {
            ChangedArea();
        }

        void drawingControl_DrawObjectMoved(object sender, ObjectChangedEventArgs e)
        {
            ChangedArea();
        }
      
        /// <summary>
        /// The detector's coordinate space is the tile size, so a resize rebuilds the setup.
        /// </summary>
        private void PageSmartSearch_SizeChanged(object sender, EventArgs e)
        {
            ChangedArea();
        }

        /// <summary>
        /// Errors while drawing regions are logged and not rethrown, so painting continues.
        /// </summary>
        private void searchView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.searchView.SelectedTile == null)
                    return;

                this.drawingControl.DrawObjects();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Paints the motion overlay, scaled from the frame size to the tile size, before the
        /// tracker is drawn. If the detector is missing it is recreated and nothing is drawn in
        /// that pass; a null overlay also draws nothing.
        /// </summary>
        private void drawingControl_BeforeDrawTracker(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.vmdLibrary == null)
                {
                    this.vmdLibrary = new VMDLibrary();
                    this.vmdLibrary.MotionDetected += new MotionDetectEventHandler(this.vmdLibrary_MotionDetected);
                    this.vmdLibrary.UseMotionBuffer = false;
                    return;
                }

                if (this.motionBitmap == null) return;

                if (this.searchView.SelectedTile != null)
                    e.Graphics.DrawImage(this.motionBitmap, new Rectangle(0, 0, this.searchView.SelectedTile.Width, searchView.SelectedTile.Height));

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void drawingControl_ActiveToolChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Builds a new overlay for each alarm that has data. The bitmap uses the last frame size,
        /// or the view size before any frame arrives. Each item's rectangle takes its top-left from
        /// point 0, width from point 1 and height from point 2, so items need at least three
        /// points. For example, (10,20), (50,20), (10,60) gives 10,20,40,40.
        /// </summary>
        private void vmdLibrary_MotionDetected(object sender, MotionDetectEventArgs e)
        {
            try
            {
                if (e.MotionAlarm == null) return;

                this.motionBitmap = null;

                if (streamPoint.X > 0 && streamPoint.Y > 0)
                    motionBitmap = new Bitmap(streamPoint.X, streamPoint.Y);

                else
                    this.motionBitmap = new Bitmap(this.searchView.Size.Width, this.searchView.Size.Height);

                List<Rectangle> drawRects = new List<Rectangle>();

                foreach (VAAlarmItem vaAlarm in e.MotionAlarm.VAItems)
                {
                    using (Graphics g = Graphics.FromImage(motionBitmap))
                    {
                        int x = vaAlarm.VAPoints[0].X;
                        int y = vaAlarm.VAPoints[0].Y;
                        int width = vaAlarm.VAPoints[1].X - vaAlarm.VAPoints[0].X;
                        int height = vaAlarm.VAPoints[2].Y - vaAlarm.VAPoints[0].Y;

                        Rectangle drawRectangle = new Rectangle(x, y, width, height);

                        g.DrawRectangle(this.smartPen, drawRectangle);

                        drawRects.Add(drawRectangle);
                    }
                }

                // Any change in count or in any rectangle marks the overlay as changed; a set
                // identical to the previous one leaves the flag as it was.
                if (this.drawRects.Count == drawRects.Count)
                {
                    for (int i = 0; i < this.drawRects.Count; i++)
                    {
                        if (this.drawRects[i].X == drawRects[i].X &&
                           this.drawRects[i].Y == drawRects[i].Y &&
                           this.drawRects[i].Width == drawRects[i].Width &&
                           this.drawRects[i].Height == drawRects[i].Height)
                        {
                            continue;
                        }

                        this.isBeforeMotionCompare = true;
                    }
                }

                else
                {
                    this.isBeforeMotionCompare = true;
                }

                // Keeps the new set for comparison with the next detection.
                this.drawRects.Clear();
                this.drawRects.AddRange(drawRects);

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
                   
        /// <summary>
        /// Scores each captured frame while a displayed search is playing; frames in other formats
        /// keep the score -1. A score above 1 counts as motion and is charted on the UI thread.
        /// Scores are grouped per whole second, and a second is stored in MotionResult only when a
        /// motion frame from a later second arrives.
        /// </summary>
        private void searchView_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            try
            {
                if (this.vmdLibrary != null &&
                    this.PresentationModel.Playing == true &&
                    this.PresentationModel.MotionSearchStatus == true)
                {
                    int motionResult = -1;

                    switch (e.StreamDataType)
                    {
                        case StreamVideoDataEventArgs.StreamDataTypeEnum.RGB24:
                            motionResult = vmdLibrary.DetectMotion(VMDLibrary.BufferFormatType.FormatRGB, e.Width, e.Height, e.StreamData);
                            break;

                        case StreamVideoDataEventArgs.StreamDataTypeEnum.YUV422:
                            motionResult = vmdLibrary.DetectMotion(VMDLibrary.BufferFormatType.FormatYUV422, e.Width, e.Height, e.StreamData);
                            break;
                    }

                    // Recorded before the score is handled, so the next overlay bitmap matches
                    // this frame's size.
                    this.streamPoint = new Point(e.Width, e.Height);

                    if (motionResult > 1)
                    {
                        if (this.drawingTools.InvokeRequired)
                        {
                            this.drawingTools.Invoke(new MethodInvoker(delegate { this.drawingTools.AddMotionGraph(motionResult, this.PresentationModel.MotionSearchStatus); }));
                        }
                        else
                        {
                            this.drawingTools.AddMotionGraph(motionResult, this.PresentationModel.MotionSearchStatus);
                        }

                        // A motion frame restarts the quiet-frame count described at
                        // invalidateFlag.
                        this.invalidateFlag = -1;
                    }
                    else
                    {
                        if (this.invalidateFlag < 0)
                        {
                            this.invalidateFlag = 0;
                        }
                        else if (this.invalidateFlag == 0)
                        {
                            this.invalidateFlag = 1;
                            this.isReDraw = true;
                            this.motionBitmap = null;
                        }
                    }

                    // With an empty list, the first frame scoring above 1 opens a new second.
                    if (this.detectMotionList.Count == 0)
                    {
                        if (motionResult > 1)
                        {
                            compareDateTime = new DateTime(e.StreamTime.Year, e.StreamTime.Month, e.StreamTime.Day, e.StreamTime.Hour, e.StreamTime.Minute, e.StreamTime.Second, 0);
                            this.detectMotionList.Add(motionResult);

                            if (this.isBeforeMotionCompare)
                            {
                                this.isReDraw = true;
                                this.isBeforeMotionCompare = false;
                            }
                        }
                    }

                    else
                    {
                        // Frames scoring 0, 1 or -1 end processing here once the buffer holds
                        // scores.
                        if (motionResult < 2)
                            return;

                        DateTime nowDateTime = new DateTime(e.StreamTime.Year, e.StreamTime.Month, e.StreamTime.Day, e.StreamTime.Hour, e.StreamTime.Minute, e.StreamTime.Second, 0);

                        if (this.compareDateTime == nowDateTime)
                        {
                            detectMotionList.Add(motionResult);

                            if (isBeforeMotionCompare)
                            {
                                this.isReDraw = true;
                                this.isBeforeMotionCompare = false;
                            }
                        }
                        else
                        {
                            // The finished second is stored under compareDateTime, and this frame
                            // opens the next second. Only one list is stored per whole-second key,
                            // because Dictionary-style Add would throw on a duplicate key. If the
                            // key already exists, the collected samples are not recorded.
                            if (this.PresentationModel.MotionResult.ContainsKey(this.compareDateTime) == false)
                            {
                                // Keeps only the first FrameAnalysis scores of the finished
                                // second. For example, with FrameAnalysis 10 and 15 scores
                                // collected, the last five are removed before storing; with 30 or
                                // more, every score is kept.
                                if (this.FrameAnalysis < 30 && this.detectMotionList.Count > this.FrameAnalysis)
                                {
                                    while (true)
                                    {
                                        if (this.detectMotionList.Count == this.FrameAnalysis)
                                            break;

                                        this.detectMotionList.RemoveAt(this.detectMotionList.Count - 1);
                                    }
                                }

                                // A copy is stored, because detectMotionList is cleared and reused
                                // for the next second.
                                List<int> datas = new List<int>();
                                datas.AddRange(this.detectMotionList);

                                this.PresentationModel.MotionResult.Add(this.compareDateTime, datas);
                            }
                            this.detectMotionList.Clear();
                            this.compareDateTime = nowDateTime;
                            this.detectMotionList.Add(motionResult);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion

        #region SearchView

        /// <summary>
        /// Draws the regions straight onto the stream's device context before each frame is shown.
        /// While idle, neither searching nor playing, it asks for an overlay redraw on every frame.
        /// </summary>
        void searchView_BeforeDisplayStream(object sender, StreamDisplayEventArgs e)
        {
            using (Graphics g = Graphics.FromHdcInternal(e.DCHandle))
            {
                this.drawingControl.DrawObjects(g);
            }

            if (this.PresentationModel.MotionSearchStatus == false && this.PresentationModel.Playing == false)
                isReDraw = true;
        }

        void searchView_StreamTimeChanged(object sender, StreamStatusEventArgs e)
        {
            // The model's time-change handler is detached while the stream time is pushed out and
            // reattached at the end, so a ChangedSearchDateTime raised meanwhile does not trigger
            // a Seek.
            this.PresentationModel.ChangedSearchDateTime -= new EventHandler(this.PresentationModel_ChangedSearchDateTime);
            this.MediaController.SearchTime = e.DateTime;

            // The timeline follows the stream only during playback, so stepping or seeking does
            // not move it.
            if (this.PresentationModel.Playing == true)
                this.pageVideoInformation1.SearchTime = e.DateTime;

            //서치 시간이 End 도달한 경우
            if (this.PresentationModel.StartDateTime != this.PresentationModel.EndDateTime)
            {
                // Reaching the end of a non-empty, ordered range during a search ends it and
                // publishes the results from the range start.
                if (e.DateTime >= this.PresentationModel.EndDateTime && this.PresentationModel.MotionSearchStatus == true &&
                    this.PresentationModel.StartDateTime < this.PresentationModel.EndDateTime)
                {
                    MotionStop(true, this.PresentationModel.StartDateTime);
                    this.drawingControl.Enabled = true;
                    this.drawingTools.Enabled = true;
                }
            }

            this.PresentationModel.ChangedSearchDateTime += new EventHandler(this.PresentationModel_ChangedSearchDateTime);
        }

        /// <summary>
        /// Answers only for the selected tile's display and consumes the request, so one isReDraw
        /// produces one redraw.
        /// </summary>
        void searchView_QueryRedrawOverlay(object sender, BeforeStreamDisplayEventArgs e)
        {
            if (this.searchView.SelectedTile == null || e.DisplayID != this.searchView.SelectedTile.DisplayID) return;
            e.Redraw = this.isReDraw;
            this.isReDraw = false;
        }

        void searchView_StreamStopped(object sender, StreamStatusEventArgs e)
        {
            // Builds stop arguments from the option page's current values with both flags false;
            // SmartStop ignores them when no search is reported as running.
            this.SmartStop(new SmartSearchStartEventArgs(this.pageSmartOption1.StartTime, this.pageSmartOption1.EndTime, this.pageSmartOption1.Sensitivity, this.pageSmartOption1.NoiseFilter, this.pageSmartOption1.FrameAnalysis, false, false));
        }

        #endregion

        #region PresentationModel

        private void PresentationModel_ChangedSelectedDevice(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Seeks to the one-second window from StartDateTime to the same second's 999 ms. While the
        /// timeline is dragged or scrolled, seeks are throttled to one per
        /// Search_TimeLineSeekInterval milliseconds. For example, with 200 ms and events at 0, 120
        /// and 250 ms, seeks run at 0 and 250; outside dragging, every call seeks.
        /// </summary>
        private void Seek()
        {
            bool isScroll = this.pageVideoInformation1.IsDragging || this.pageVideoInformation1.IsScrolling;

            if (!isScroll || DateTime.Now - this.lastScrollTime >= TimeSpan.FromMilliseconds(this.PresentationModel.DataModel.SystemSettings.Search_TimeLineSeekInterval))
            {
                this.searchView.SeekTimeRange(this.seekCommandGroupID, this.PresentationModel.StartDateTime, new DateTime(this.PresentationModel.StartDateTime.Year, this.PresentationModel.StartDateTime.Month, this.PresentationModel.StartDateTime.Day, this.PresentationModel.StartDateTime.Hour, this.PresentationModel.StartDateTime.Minute, this.PresentationModel.StartDateTime.Second, 999), true);
                this.lastScrollTime = DateTime.Now;
            }
        }

        void PresentationModel_ChangedSearchDateTime(object sender, EventArgs e)
        {
            this.Seek();
        }

        void PresentationModel_PlayStatusChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing while another page is active. Otherwise it always stops playback and the
        /// capture stream. With isMotionStop true it also ends the search: it restores the timeline
        /// and actual size, resets the option page, publishes any results from startTime, clears
        /// the motion graph and raises both change events.
        /// </summary>
        private void MotionStop(bool isMotionStop, DateTime startTime)
        {
            if (this.IsPageActive == false) return;

            this.forwardSeekDateTime = DateTime.MinValue;

            this.PresentationModel.Playing = false;
            this.PresentationModel.UpdateMediaControlMode(PlayModeEnum.None);
            searchView.StopPlay();
            this.PresentationModel.VideoManager.StopCaptureStream(this.SearchSessionID, this.PresentationModel.SelectedCamera.Device, StreamType.AllStream);

            if (isMotionStop == true)
            {
                this.PresentationModel.MotionSearchStatus = false;

                this.pageVideoInformation1.Enabled = true;
                this.PresentationModel.UseActualSize = true;

                this.pageSmartOption1.UpdateStatus(false);

                if (this.PresentationModel.MotionResult.Count > 0)
                    SendResultTimeLine(startTime);

                this.drawingTools.Clear();

                this.OnChangedDockControl();
                this.OnChangedSmartStatus();
            }

            // Zoom returns to 100% whenever no search is running after the stop, including plain
            // playback stops.
            if (this.PresentationModel.MotionSearchStatus == false)
            {
                //재생이 끝나면 카메라 사이즈 초기화
                this.actualSizeController.ResizeRate = 100;
            }
        }

        private void PresentationModel_PlayStopEvent(object sender, EventArgs e)
        {
            // A plain stop of playback: it passes false, so the search state and results are left
            // untouched.
            MotionStop(false, DateTime.MinValue);
        }

        private void PresentationModel_BookmarkSelectedEvent(Bookmark bookmark)
        {
            // Ignored during a search. A view layout linked to the bookmark takes precedence;
            // otherwise the bookmark's camera, when present, goes into tile (1,1).
            if (this.PresentationModel.MotionSearchStatus == true) return;

            //ViewLayout 인지 확인해서 viewLayout를 전송함.
            ViewLayout viewLayout = this.PresentationModel.Connection.Data.GetEntityList<ViewLayout>().Find(EntityField.ViewLayout_BookmarkID, bookmark.ID);

            if (viewLayout != null)
                this.searchView.OpenViewLayout(viewLayout);

            else
            {
                if (bookmark.Camera != null)
                    this.searchView.StartVideoInSpecifiedTileWithOverlay(bookmark.Camera, new Point(1, 1), true);
            }
        }

        private void PresentationModel_SearchTypeChanged(object sender, EventArgs e)
        {
            // A change of search type stops playback and resets the play mode.
            this.PresentationModel.Playing = false;
            this.PresentationModel.UpdateMediaControlMode(PlayModeEnum.None);
            searchView.StopPlay();
        }

        void PresentationModel_CompletedSmartResult(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks run in order: disposal and a missing model end the call, and a disabled actual
        /// size forces the rate back to 100 before any thread switch. Only then is the call
        /// marshalled to the UI thread to update the media controller.
        /// </summary>
        void actualSizeController_ResizeRateChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) return;
            if (this.PresentationModel == null)
                return;
            if (this.PresentationModel.UseActualSize == false)
            {
                this.PresentationModel.ActualSizeController.ResizeRate = 100;
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.actualSizeController_ResizeRateChanged), new object[] { sender, e });
                return;
            }

            this.UpdateMediaController();
        }

        #endregion

        #region Menu Strip Command

        private void miVideoClip_Click(object sender, EventArgs e)
        {
            this.PresentationModel.ShowExportVideo();
        }

        private void miAddBookmark_Click(object sender, EventArgs e)
        {
            // Bookmarks the timeline selection for the selected camera; the confirmation appears
            // only when the command returns true.
            BookmarkCommandArgs bookmarkCommand = new BookmarkCommandArgs(this.pageVideoInformation1.SelectionStartTime, this.pageVideoInformation1.SelectionEndTime, this.SelectedCamera);
            bool result = (bool)this.PresentationModel.ExecuteCommand(this, CommandEnum.AddBookmark, bookmarkCommand);

            if (result == true)
            {
                CustomMessageBox.Show(Resources.SuccessBookmarkAdded, Resources.Bookmark, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void miClearSelection_Click(object sender, EventArgs e)
        {
            this.pageVideoInformation1.ResetSelection();
        }

        #endregion

        #region PageVideoInformation Event


        /// <summary>
        /// Playback pauses while the timeline is dragged; the drag-finished handler resumes it.
        /// </summary>
        private void pageVideoInformation1_TimeLineDragStarted(object sender, EventArgs e)
        {
            searchView.StopPlay();
        }

        private void pageVideoInformation1_TimeLineDragFinished(object sender, EventArgs e)
        {
            // Seeks first, then resumes in whichever direction the media controller was set to, so
            // a stopped controller stays stopped.
            this.Seek();
            if (this.MediaController.PlayMode == PlayModeEnum.Forward)
            {
                this.searchView.PlayForward();
            }
            else if (this.MediaController.PlayMode == PlayModeEnum.Backward)
            {
                this.searchView.PlayBackward();
            }
        }

        private void pageVideoInformation1_HorzScrollStarted(object sender, EventArgs e)
        {
            this.searchView.StopPlay();
            // Setting PlayMode to None here means the scroll-finished handler only seeks and does
            // not resume playback.
            this.MediaController.PlayMode = PlayModeEnum.None;
        }

        private void pageVideoInformation1_HorzScrollFinished(object sender, EventArgs e)
        {
            this.Seek();
        }

        #endregion

        #endregion

        #endregion

        #region Interfaces

        #region ISearchModule

        public DateTime SearchTime
        {
            get
            {
                // Reports the search start time, not the position currently shown.
                return this.PresentationModel.StartDateTime;
            }
        }

        public Camera SelectedCamera
        {
            get
            {
                return this.PresentationModel.SelectedCamera;
            }
        }

        public IDisplayControl DisplayControl
        {
            get
            {
                // Returns null during a motion search, so callers cannot drive the view while
                // frames are being scored.
                if (this.PresentationModel.MotionSearchStatus == true)
                    return null;
                
                return this.searchView;
            }
        }

        public SearchPageType SearchPageType
        {
            get
            {
                return SearchPageType.Smart;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Releases the resources used by the page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers and the model are torn down first, whether or not disposing is true, before
            // the designer components and the base control.
            this.BeforeDisposeComponents(disposing);

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialize Component

        /// <summary>
        /// Builds and lays out the child controls. Only the view's Paint, the menu clicks, the
        /// resize-rate change and the page resize are wired here; every other handler is added in
        /// Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageSmartSearch));
            OptionAppearance optionAppearance1 = new OptionAppearance();
            OptionAppearance optionAppearance2 = new OptionAppearance();
            this.pageSmartOption1 = new Teldalia.Client.Search.Pages.PageSmartOption();
            this.searchView = new Teldalia.Client.Shared.Controls.DisplayControl.SearchView();
            this.drawingTools = new Teldalia.Client.Search.Controls.DrawingTools();
            this.drawingControl = new Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl(this.components);
            this.pageVideoInformation1 = new Teldalia.Client.Shared.Controls.TimeLine.PageVideoInformation();
            this.menuTimeLineSelecter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miVideoClip = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miClearSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.actualSizeController = new Teldalia.Client.Shared.Controls.DisplayControl.ActualSizeController(this.components);
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabSmart = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabSmartOption = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabInformation = new DevExpress.XtraTab.XtraTabPage();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpDrawingTool = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.menuTimeLineSelecter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabSmart)).BeginInit();
            this.xtraTabSmart.SuspendLayout();
            this.xtraTabSmartOption.SuspendLayout();
            this.xtraTabInformation.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wpDrawingTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageSmartOption1
            // 
            resources.ApplyResources(this.pageSmartOption1, "pageSmartOption1");
            this.pageSmartOption1.Name = "pageSmartOption1";
            // 
            // searchView
            // 
            this.searchView.AllowDrag = true;
            this.searchView.BaseSize = 1;
            this.searchView.CaptureStreamData = true;
            this.searchView.CurrentPage = 1;
            resources.ApplyResources(this.searchView, "searchView");
            this.searchView.EnableRender = true;
            this.searchView.HiddenBackgroundImage = Shared.VideoManagerBackgroundImage.White;
            this.searchView.LayoutString = "1;";
            this.searchView.LoadingBackgroundImage = Shared.VideoManagerBackgroundImage.Gray;
            this.searchView.Name = "searchView";
            this.searchView.NormalBackgroundImage = Shared.VideoManagerBackgroundImage.White;
            this.searchView.NoSignalBackgroundImage = Shared.VideoManagerBackgroundImage.White;
            this.searchView.PopupHandler = null;
            this.searchView.SelectionColor = System.Drawing.Color.Transparent;
            this.searchView.TileKeyMapEnabled = true;
            this.searchView.Paint += new System.Windows.Forms.PaintEventHandler(this.searchView_Paint);
            // 
            // drawingTools
            // 
            this.drawingTools.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("drawingTools.Appearance.ForeColor")));
            this.drawingTools.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.drawingTools, "drawingTools");
            this.drawingTools.Name = "drawingTools";
            // 
            // drawingControl
            // 
            this.drawingControl.DrawAreaControl = null;
            optionAppearance1.Alpha = 0.5F;
            optionAppearance1.BrushColor = System.Drawing.Color.Blue;
            optionAppearance1.Color = System.Drawing.Color.Blue;
            this.drawingControl.OptionNormalAppearance = optionAppearance1;
            optionAppearance2.Alpha = 1F;
            this.drawingControl.OptionSelectAppearance = optionAppearance2;
            // 
            // pageVideoInformation1
            // 
            this.pageVideoInformation1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageVideoInformation1, "pageVideoInformation1");
            this.pageVideoInformation1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageVideoInformation1.CollapseImage = global::Teldalia.SharedResources.SharedResources.Etc_ExpandDown;
            this.pageVideoInformation1.CurrentTimeScale = Shared.Controls.TimeLine.TimeScaleTypeEnum.None;
            this.pageVideoInformation1.CustomDataType = Shared.Controls.TimeLine.DataDisplayTypeEnum.SearchOptionCustom;
            this.pageVideoInformation1.DataDisplayType = Shared.Controls.TimeLine.DataDisplayTypeEnum.Both;
            this.pageVideoInformation1.ExpandImage = global::Teldalia.SharedResources.SharedResources.Etc_ExpandUp;
            this.pageVideoInformation1.LockThreshold = false;
            this.pageVideoInformation1.Name = "pageVideoInformation1";
            this.pageVideoInformation1.ResizeByDataRowCount = true;
            this.pageVideoInformation1.SelecterContextMenu = this.menuTimeLineSelecter;
            this.pageVideoInformation1.SelectionScale = 8760;
            this.pageVideoInformation1.ShowTimeScale = false;
            this.pageVideoInformation1.TimeLineRowCount = 1;
            this.pageVideoInformation1.TimeLineRowHeight = 40;
            // 
            // menuTimeLineSelecter
            // 
            this.menuTimeLineSelecter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVideoClip,
            this.miAddBookmark,
            this.toolStripMenuItem2,
            this.miClearSelection});
            this.menuTimeLineSelecter.Name = "contextMenuStrip1";
            resources.ApplyResources(this.menuTimeLineSelecter, "menuTimeLineSelecter");
            // 
            // miVideoClip
            // 
            resources.ApplyResources(this.miVideoClip, "miVideoClip");
            this.miVideoClip.Name = "miVideoClip";
            this.miVideoClip.Click += new System.EventHandler(this.miVideoClip_Click);
            // 
            // miAddBookmark
            // 
            resources.ApplyResources(this.miAddBookmark, "miAddBookmark");
            this.miAddBookmark.Name = "miAddBookmark";
            this.miAddBookmark.Click += new System.EventHandler(this.miAddBookmark_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // miClearSelection
            // 
            this.miClearSelection.Name = "miClearSelection";
            resources.ApplyResources(this.miClearSelection, "miClearSelection");
            this.miClearSelection.Click += new System.EventHandler(this.miClearSelection_Click);
            // 
            // actualSizeController
            // 
            this.actualSizeController.DisplayControl = this.searchView;
            this.actualSizeController.ResizeRateChanged += new System.EventHandler(this.actualSizeController_ResizeRateChanged);
            // 
            // panelMain
            // 
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMain.Controls.Add(this.searchView);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            // 
            // xtraTabSmart
            // 
            resources.ApplyResources(this.xtraTabSmart, "xtraTabSmart");
            this.xtraTabSmart.Name = "xtraTabSmart";
            this.xtraTabSmart.SelectedTabPage = this.xtraTabSmartOption;
            this.xtraTabSmart.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabSmartOption,
            this.xtraTabInformation});
            // 
            // xtraTabSmartOption
            // 
            this.xtraTabSmartOption.Controls.Add(this.pageSmartOption1);
            resources.ApplyResources(this.xtraTabSmartOption, "xtraTabSmartOption");
            this.xtraTabSmartOption.Name = "xtraTabSmartOption";
            // 
            // xtraTabInformation
            // 
            this.xtraTabInformation.Controls.Add(this.pageVideoInformation1);
            resources.ApplyResources(this.xtraTabInformation, "xtraTabInformation");
            this.xtraTabInformation.Name = "xtraTabInformation";
            // 
            // wizard1
            // 
            this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.Controls.Add(this.wpDrawingTool);
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Shared.Controls.Wizard.WizardPage[] {
            this.wpDrawingTool});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            // 
            // wpDrawingTool
            // 
            this.wpDrawingTool.Controls.Add(this.drawingTools);
            resources.ApplyResources(this.wpDrawingTool, "wpDrawingTool");
            this.wpDrawingTool.IsFinishPage = false;
            this.wpDrawingTool.Name = "wpDrawingTool";
            // 
            // PageSmartSearch
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.wizard1);
            this.Controls.Add(this.xtraTabSmart);
            this.Name = "PageSmartSearch";
            resources.ApplyResources(this, "$this");
            this.SizeChanged += new System.EventHandler(this.PageSmartSearch_SizeChanged);
            this.menuTimeLineSelecter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabSmart)).EndInit();
            this.xtraTabSmart.ResumeLayout(false);
            this.xtraTabSmartOption.ResumeLayout(false);
            this.xtraTabInformation.ResumeLayout(false);
            this.xtraTabInformation.PerformLayout();
            this.wizard1.ResumeLayout(false);
            this.wpDrawingTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region ISearchModule Members


        void ISearchModule.BringToFront()
        {
            // Forwards the interface call to the base control's BringToFront.
            base.BringToFront();
        }

        bool ISearchModule.Focus()
        {
            // Forwards to the base control's Focus and returns its result.
            return base.Focus();
        }

        #endregion
    }
}
