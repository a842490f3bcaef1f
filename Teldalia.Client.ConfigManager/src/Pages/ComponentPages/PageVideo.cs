using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.DrawingControl;
using Teldalia.Client.Shared.Controls.KeyMaps;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoAnalysis.UDP;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.SharedResources;
using UDPModule = Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// One instance serves one selected device at a time. The model, the stream flags and the
    /// native handle are rebuilt by each Initialize or mode switch, while the fields created inline
    /// below live as long as the page.
    /// </summary>
    public class PageVideo : ConfigPageBase, IConfigPage, IUnloadable
    {
        /// <summary>
        /// Settings page hosted in the software-motion drop-down; it receives the current model
        /// each time the popup opens.
        /// </summary>
        private readonly PageSoftwareMotionSetting pageSWMotionSetting = new PageSoftwareMotionSetting();
        /// <summary>
        /// Device tree shown inside the tracking camera popup; clicking a node sets the tracking
        /// PTZ camera.
        /// </summary>
        private readonly PageTreeView pageTreeView1 = new PageTreeView();
        /// <summary>
        /// Built in code rather than by the designer, and added to panContainer in the constructor
        /// so the tracking editor can open it.
        /// </summary>
        private readonly PopupContainerControl popupContainerControlTracking = new PopupContainerControl();
        /// <summary>
        /// Guards vmdLibrary, which is created and closed on the UI thread but read by the live
        /// view's capture callback and by the tracker paint handler.
        /// </summary>
        private readonly object lockVmdLibrary = new object();
        /// <summary>
        /// Guards redrawOverlay, which shape handlers and the capture callback set and the
        /// display's query and draw callbacks read and clear.
        /// </summary>
        private readonly object lockRedraw = new object();
        /// <summary>
        /// Holds the native configurator handle (0 when no module exists) and the last
        /// configuration XML sent to or read from it.
        /// </summary>
        private readonly UDPAnalysisModule udpModule = new UDPAnalysisModule();
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread; it is started only once a
        /// native module has been created.
        /// </summary>
        private readonly Timer vcaUpdateTimer = new Timer();
        /// <summary>
        /// Starts true so the first display pass draws the overlay before any shape or motion event
        /// has marked it dirty.
        /// </summary>
        private bool redrawOverlay = true;
        /// <summary>
        /// Latest analysis metadata text from the stream; until the first VA_XML sample arrives an
        /// empty payload is sent with each frame.
        /// </summary>
        private string _vcaMetadata = "";

        private Teldalia.Client.PresentationModel.ConfigManager.PmodVideo pmodVideo;
        /// <summary>
        /// Null except while manual software motion is active; created lazily in
        /// chkSoftwareMotion_CheckedChanged and closed when that mode is left or the page is torn
        /// down.
        /// </summary>
        private VMDLibrary vmdLibrary;
        /// <summary>
        /// While false, the next RenderVCA call sends image info to the native module before
        /// drawing.
        /// </summary>
        private bool initVA;
        /// <summary>
        /// Guard so StartLiveVideo and StopLiveVideo each act once per start and stop cycle.
        /// </summary>
        private bool startLiveVideo;
        /// <summary>
        /// Guard for the fixed-session analysis stream; the stream video handler passes frames to
        /// RenderVCA only while it is set.
        /// </summary>
        private bool startVAVideo;
        /// <summary>
        /// Stream type last reported to the native module; it also picks the bytes per pixel for
        /// placeholder frames.
        /// </summary>
        private StreamVideoDataEventArgs.StreamDataTypeEnum StreamType;
        /// <summary>
        /// Tracking camera ID captured before a cancel, compared after CancelChangesFinished to see
        /// whether the revert changed it.
        /// </summary>
        private int prevTrackingCameraID;
        /// <summary>
        /// Pin for the configurator-change delegate handed to native code; allocated only after a
        /// successful create and freed only after destroy.
        /// </summary>
        private GCHandle GCConfigOnChange;

        private const string VA_METADATA = "VCA_MetaDataSample.xml";
        private const string VA_CONFIG = "VCAConf1.xml";
        /// <summary>
        /// Value placed in biCompression for non-colour frames in RenderVCA; colour frames send 0
        /// instead.
        /// </summary>
        private const uint FOURCC = 844715353;
        /// <summary>
        /// Session used by the analysis path for device creation and capture, separate from the
        /// live view's own StreamSessionID.
        /// </summary>
        private const int SESSIONID = 0;
        /// <summary>
        /// Default configuration sent when the stored setting is empty: channel disabled, no zones,
        /// events or counters, calibration values, and four classifications (Person, Vehicle,
        /// Clutter, Group of People) each with area and speed thresholds.
        /// </summary>
        private const string defVCAConfig = "<Root schema_version=\"1.3\"><ChannelSettings Enable=\"0\" EnableStb=\"0\" EnableAbObj=\"1\" EnableMovObj=\"1\" EnableCntLine=\"0\" EnableSmokeFire=\"1\" DetectionPoint=\"0\" TrackMode=\"surv\" MetadataFormat=\"631\" RetrigTime=\"5\" MeasurementUnits=\"1\" StatHoldonTime=\"60\" MinObjectArea=\"10\" AlarmDwell=\"2000\" FadeoutDwell=\"1000\" TotalLicenses=\"0\"></ChannelSettings><ZoneSettings TotalZones=\"0\"></ZoneSettings><EventSettings TotalEvents=\"0\"></EventSettings><CounterSettings TotalCounters=\"0\"></CounterSettings><CalibrationSettings Mode=\"2\" TiltAngle=\"87.000000\" RollAngle=\"0.000000\" PanAngle=\"0.000000\" CamHeight=\"15.000000\" FOV=\"86.000000\"></CalibrationSettings><ClassificationSettings TotalClassifications=\"4\"><Classification Id=\"0\" Name=\"Person\" Enable=\"1\" Position=\"0\"><Area LowerThreshold=\"5.000000\" UpperThreshold=\"20.000000\"></Area><Speed LowerThreshold=\"0.000000\" UpperThreshold=\"20.000000\"></Speed></Classification><Classification Id=\"1\" Name=\"Vehicle\" Enable=\"1\" Position=\"1\"><Area LowerThreshold=\"40.000000\" UpperThreshold=\"1000.000000\"></Area><Speed LowerThreshold=\"0.000000\" UpperThreshold=\"200.000000\"></Speed></Classification><Classification Id=\"2\" Name=\"Clutter\" Enable=\"1\" Position=\"2\"><Area LowerThreshold=\"0.000000\" UpperThreshold=\"4.000000\"></Area><Speed LowerThreshold=\"0.000000\" UpperThreshold=\"50.000000\"></Speed></Classification><Classification Id=\"3\" Name=\"Group of People\" Enable=\"1\" Position=\"3\"><Area LowerThreshold=\"21.000000\" UpperThreshold=\"39.000000\"></Area><Speed LowerThreshold=\"0.000000\" UpperThreshold=\"20.000000\"></Speed></Classification></ClassificationSettings></Root>";

        /// <summary>
        /// Bit flags for configuration sections; each named value is a single bit, and ALL is the
        /// uint maximum, so every bit is set.
        /// </summary>
        [Flags]
        private enum VCA5_XMLCFG_FLAGS : uint
        {
            CHANNEL = 1u,
            ZONE = 2u,
            EVENT = 4u,
            COUNTER = 8u,
            CLASSIFICATION = 16u,
            CALIBRATION = 32u,
            BIA = 64u,
            TAMPER = 128u,
            ALL = 4294967295u,
        }

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because every control referenced below is created
        /// there.
        /// </summary>
        public PageVideo()
        {
            InitializeComponent();

            // for show SWMotion controls
            standaloneBarDockControl_MotionControls.DataBindings.Add("Visible", this.cameraBindingSource,
                "IsEnabledSoftwareMotionDetection", true, DataSourceUpdateMode.OnPropertyChanged);

            // initialize popupcontrol for SWMotion
            popupControlContainer1.Controls.Add(this.pageSWMotionSetting);
            // The popup takes the settings page's designed size before docking fills it.
            popupControlContainer1.Size = this.pageSWMotionSetting.Size;
            // Docking is set after the size copy; setting Fill first would size the page from the
            // still-empty popup instead.
            this.pageSWMotionSetting.Dock = DockStyle.Fill;

            // initialize popupcontainercontrol for tracking camera selection
            this.popupContainerControlTracking.BeginInit();
            // Begin and Suspend are paired with EndInit and ResumeLayout at the end of this block
            // so property changes are applied in one pass.
            this.popupContainerControlTracking.SuspendLayout();
            // popupContainerControlTracking
            this.panContainer.Controls.Add(this.popupContainerControlTracking);
            // The tracking camera editor opens the tree popup built below.
            this.popupContainerEditTrackingPTZCamera.Properties.PopupControl = this.popupContainerControlTracking;

            // pageTreeView1
            this.popupContainerControlTracking.Controls.Add(this.pageTreeView1);
            this.popupContainerControlTracking.Name = "popupContainerControlTracking";
            // The tree popup is a fixed 300 by 400.
            this.popupContainerControlTracking.Width = 300;
            this.popupContainerControlTracking.Height = 400;

            // The tree is configured by hand below instead of taking its shared defaults.
            this.pageTreeView1.Name = "pageTreeView1";
            this.pageTreeView1.UseDefaultSettings = false;
            this.pageTreeView1.Dock = DockStyle.Fill;
            // Both lists are emptied before AddRange so that only the two types added next remain
            // allowed.
            this.pageTreeView1.TreeList.AllowedDisplayTypes.Clear();
            this.pageTreeView1.TreeList.AllowedFocusTypes.Clear();
            // Only devices and cameras are shown and focusable in the tracking camera tree.
            this.pageTreeView1.TreeList.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType>(new TeldaliaNodeType[] { TeldaliaNodeType.Device, TeldaliaNodeType.Camera }));
            this.pageTreeView1.TreeList.AllowedFocusTypes.AddRange(new List<TeldaliaNodeType>(new TeldaliaNodeType[] { TeldaliaNodeType.Device, TeldaliaNodeType.Camera }));
            // Root nodes are shown so the operator can expand devices from the top of the tree.
            this.pageTreeView1.TreeList.OptionsView.ShowRoot = true;
            // This subscription is the only path by which the popup tree changes the tracking
            // camera.
            this.pageTreeView1.TreeList.TreeNodeClicked += new TeldaliaTreeList.TreeNodeEventHandler(TreeList_TreeNodeClicked);

            // Closes the BeginInit and SuspendLayout pair opened above; layout is resumed without
            // an immediate pass.
            this.popupContainerControlTracking.EndInit();
            this.popupContainerControlTracking.ResumeLayout(false);

            // 33 ms gives about 30 placeholder redraws per second while no live frame arrives.
            vcaUpdateTimer.Interval = 33;
            // Ticks only matter while a native module exists; InitUDPAnalysisModule starts the
            // timer and UninitUDPAnalysisModule and StopVAVideo stop it.
            vcaUpdateTimer.Tick += new EventHandler(vcaUpdateTimer_Tick);
        }

        /// <summary>
        /// Passing null makes RenderVCA build a synthetic frame from videoBuffer, or a zero-filled
        /// 640x480 colour buffer when no frame has been seen yet.
        /// </summary>
        void vcaUpdateTimer_Tick(object sender, EventArgs e)
        {
            RenderVCA(null);
        }

        /// <summary>
        /// The base class uses this to decide tab-stop recurrence, and it is true only while edits
        /// are unsaved.
        /// </summary>
        protected override bool RecurrenceTabStop
        {
            get { return this.PresentationModel.IsUnsavedChanges; }
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Null before the first LoadData and after Uninitialize; handlers that may run during
        /// teardown test it before use.
        /// </summary>
        protected PmodVideo PresentationModel
        {
            get { return pmodVideo; }
            set { pmodVideo = value; }
        }

        #endregion // Properties

        #region Operations

        /// <summary>
        /// Each binding source is given a one-item list, so bound editors read and write the
        /// selected camera and the model itself rather than copies.
        /// </summary>
        private void InitDataBindingSource()
        {
            // set bindingsources with current data
            SafeSetBindingListToBindingSource(this.cameraBindingSource, new BindingList<Camera>() { this.PresentationModel.SelectedCamera });
            SafeSetBindingListToBindingSource(this.pmodBindingSource, new BindingList<PmodVideo>() { this.PresentationModel });
        }

        /// <summary>
        /// Ribbon tooltips are set only after the base load, once resources and bar items are
        /// ready.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.InitRibbonControl();

            // Extra height is added after load, before stretching is enabled.
            this.liveView1.Height += 10;
            // Stretching is switched on after the height change so the new height is used when the
            // tile is laid out.
            this.liveView1.AllowStretching = true;
        }

        /// <summary>
        /// Called back from native code on any configurator page change; the page argument is not
        /// used, and every change enables Apply and Cancel.
        /// </summary>
        private void VCAEvent_OnVCAConfiguratorChange(UDPAnalysisModule.TABPAGE page)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Creates the native configurator as a child of the given window and opens the given page.
        /// Exceptions are logged and not rethrown, so callers continue whether or not a module
        /// exists afterwards.
        /// </summary>
        private void InitUDPAnalysisModule(IntPtr hwndParent, UDPAnalysisModule.TABPAGE tabPage)
        {
            // IVCP cameras are configured without the native module, so no handle, pin or timer is
            // created for them.
            if (this.PresentationModel.SupportIVCP)
                return;

            // Creation only happens when no module exists, so repeated calls (tab changes, mode
            // re-entry) do not stack native instances. Callers must uninit first to rebuild on
            // another parent window.
            if (udpModule.VCAHandle == 0)
            {
                // Clearing initVA makes the first frame after creation send
                // VCAConf_ChangeImageInfo before any image is drawn.
                initVA = false;
                try
                {
                    // VCA Module Create
                    udpModule.VCAHandle = UDPAnalysisModule.VCAConf_Create(
                        hwndParent,
                        UDPAnalysisModule.DISPLAY_STYLE._4_3,
                        this.PresentationModel.Connection.User.Language.CultureName);

                    if (udpModule.VCAHandle != 0)
                    {

                        // VCA Module
                        UDPAnalysisModule.VCAEvent_OnVCAConfiguratorChange vCAEvent_OnVCAConfiguratorChange = new UDPAnalysisModule.VCAEvent_OnVCAConfiguratorChange(VCAEvent_OnVCAConfiguratorChange);
                        // The native module keeps only a raw function pointer, so the delegate is
                        // pinned by this handle to stop the GC from collecting it. The handle must
                        // stay allocated until VCAConf_Destroy has run in UninitUDPAnalysisModule.
                        GCConfigOnChange = GCHandle.Alloc(vCAEvent_OnVCAConfiguratorChange);
                        // The function pointer stays valid only while the delegate is alive, which
                        // the GCHandle above guarantees.
                        IntPtr iP = Marshal.GetFunctionPointerForDelegate(vCAEvent_OnVCAConfiguratorChange);
                        UDPAnalysisModule.VCAConf_RegisterEvent(udpModule.VCAHandle, UDPAnalysisModule.CONFIGURATOR_EVENT.PAGE_CHANGED, iP);                        

                        // Set VCA config
                        UpdateVideoAnalysisSetup();
                        // The module is shown before the page switch so the requested tab is
                        // displayed at once.
                        UDPAnalysisModule.VCAConf_Show(udpModule.VCAHandle, true);
                        UDPAnalysisModule.VCAConf_ChangePage(udpModule.VCAHandle, tabPage);

                        // The timer feeds placeholder frames through RenderVCA(null) until real
                        // video arrives, so the native configurator still paints without a stream.
                        vcaUpdateTimer.Start();
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Destroys the native module if one exists and resets image state. With no module it only
        /// stops the timer and resets the size fields.
        /// </summary>
        private void UninitUDPAnalysisModule()
        {
            // The timer is stopped first so a tick cannot render into a handle that is about to be
            // destroyed. Zeroing width/height forces image info to be resent on the next create.
            vcaUpdateTimer.Stop();
            width = 0;
            height = 0;
            initVA = false;

            if (udpModule.VCAHandle != 0)
            {
                try
                {
                    // The handle is destroyed before the callback pin is freed, so the native side
                    // can no longer call into the delegate once it becomes collectable.
                    UDPAnalysisModule.VCAConf_Destroy(udpModule.VCAHandle);
                    udpModule.VCAHandle = 0;
                    // This runs only when a module existed, which matches the only place the pin
                    // is allocated.
                    GCConfigOnChange.Free();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Builds the model from the config manager, subscribes every model event this page
        /// handles, registers the binding sources and readies the live view and PTZ controller.
        /// </summary>
        private void Initialize(PmodConfigManager model)
        {
            // Each Initialize creates a new model and subscribes to its events; Uninitialize
            // releases them and disposes the model.
            this.PresentationModel = new PmodVideo(model);

            this.PresentationModel.SelectedObjectChanged += new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
            this.PresentationModel.EditableDataChanged += new EventHandler(PresentationModel_EditableDataChanged);
            this.PresentationModel.ValidationError += new ValidationErrorHandler(PresentationModel_ValidationError);
            this.PresentationModel.SaveChangesFinished += new EventHandler(PresentationModel_SaveChangesFinished);
            this.PresentationModel.CancelChangesFinished += new EventHandler(PresentationModel_CancelChangesFinished);
            this.PresentationModel.SelectedVASettingChanged += new EventHandler(PresentationModel_SelectedVASettingChanged);
            this.PresentationModel.CameraVideoSignalChanged += new EventHandler(PresentationModel_CameraVideoSignalChanged);
            this.PresentationModel.MessageRaised += new MessageRaisedEventHandler(PresentationModel_MessageRaised);
            this.PresentationModel.StreamVideoDataCaptured += new StreamVideoDataEventHandler(PresentationModel_StreamVideoDataCaptured);
            this.PresentationModel.StreamMetaDataCaptured += new StreamMetaDataEventHandler(PresentationModel_StreamMetaDataCaptured);

            // These registrations are undone by the matching RemoveBindingSourceInstance calls in
            // Uninitialize.
            this.AddBindingSourceInstance<Device>(this.cameraBindingSource);
            this.AddBindingSourceInstance<VideoAnalysisSetting>(this.vaSettingBindingSource);
            this.AddBindingSourceInstance<PmodVideo>(this.pmodBindingSource);

            this.liveView1.InitDisplayControl(this.PresentationModel.Connection, false);
            // The designer layout has a single tile, and the drawing, paint and redraw code all
            // work on this selected tile.
            this.liveView1.SelectedTile = this.liveView1.TileBindings[0];

            // With GDI drawing set, direct draw is turned off for this display so overlays drawn
            // on the DC are shown.
            if (Settings.Default.DrawUseGDI)
                this.PresentationModel.VideoManager.SetUseDirectDraw(this.liveView1.DisplayID, false, true);

            // The PTZ key controller sends commands through the same connection and live view, and
            // ProcessCmdKey and ProcessKeyPreview forward keys to it.
            this.ptzKeyController1.Initialize(this.PresentationModel.Connection, this.liveView1);
        }

        /// <summary>
        /// Releases the model, bindings, VMD library and native module. disposing is false from
        /// UnloadData, which keeps the display control for reuse, and true from Dispose.
        /// </summary>
        private void Uninitialize(bool disposing)
        {
            // The PTZ dock panel is hidden before the model is disposed, because the command runs
            // through that model.
            if (this.PresentationModel != null)
            {
                ((PmodPageBase) this.PresentationModel)
                    .CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel,
                                                 new ShowDockPanelEventArgs(ClientDockPanelType.PTZControlPanel, false));

                // Removing with a new delegate works because delegates compare equal when target
                // and method match, so each line detaches the handler added in Initialize.
                this.PresentationModel.SelectedObjectChanged -= new ObjectEventHandler(PresentationModel_SelectedObjectChanged);
                this.PresentationModel.EditableDataChanged -= new EventHandler(PresentationModel_EditableDataChanged);
                this.PresentationModel.ValidationError -= new ValidationErrorHandler(PresentationModel_ValidationError);
                this.PresentationModel.SaveChangesFinished -= new EventHandler(PresentationModel_SaveChangesFinished);
                this.PresentationModel.CancelChangesFinished -= new EventHandler(PresentationModel_CancelChangesFinished);
                this.PresentationModel.SelectedVASettingChanged -= new EventHandler(PresentationModel_SelectedVASettingChanged);
                this.PresentationModel.CameraVideoSignalChanged -= new EventHandler(PresentationModel_CameraVideoSignalChanged);
                this.PresentationModel.MessageRaised -= new MessageRaisedEventHandler(PresentationModel_MessageRaised);
                this.PresentationModel.StreamVideoDataCaptured -= new StreamVideoDataEventHandler(PresentationModel_StreamVideoDataCaptured);
                this.PresentationModel.StreamMetaDataCaptured -= new StreamMetaDataEventHandler(PresentationModel_StreamMetaDataCaptured);

                // Setting the property to null afterwards makes the next LoadData run Initialize
                // again with a fresh model.
                this.PresentationModel.Dispose();
                this.PresentationModel = null;
            }

            // The binding source registrations are removed even when no model existed, so this
            // part runs on every call.
            this.RemoveBindingSourceInstance<Device>();
            this.RemoveBindingSourceInstance<VideoAnalysisSetting>();
            this.RemoveBindingSourceInstance<PmodVideo>();

            if (disposing)
                this.liveView1.UninitDisplayControl();

            // The VMD library is closed under its lock so the capture thread cannot use it during
            // teardown.
            lock (lockVmdLibrary)
            {
                if (vmdLibrary != null)
                {
                    vmdLibrary.Close();
                    vmdLibrary = null;
                }
            }

            // The native module goes last, after streams, bindings and the VMD library have been
            // released.
            UninitUDPAnalysisModule();
        }

        /// <summary>
        /// ControlDisposing is set before teardown so redraw and popup handlers that fire during it
        /// return early.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            Uninitialize(disposing);
        }

        /// <summary>
        /// Native configurator callbacks may arrive off the UI thread, so enabling the buttons is
        /// marshalled.
        /// </summary>
        private void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Invoke blocks until the UI thread has run the call, so the buttons are updated when
            // this method returns.
            if (InvokeRequired)
            {
                ChangeButtonCallback d = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(d, enableApply, enableCancel);
                return;
            }

            // Apply and Cancel are switched together in every caller: both on after an edit, both
            // off after load, save or cancel.
            this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
            this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }

        /// <summary>
        /// The flag makes a repeated start a no-op. Capture is started on the live view's own
        /// session so frames reach the VMD handler.
        /// </summary>
        private void StartLiveVideo(Device device)
        {
            if (startLiveVideo)
                return;
            startLiveVideo = true;
            // The same camera is shown in the selected tile, and capture is asked for all stream
            // types so both colour and monochrome frames reach the VMD handler.
            this.liveView1.StartVideoInSpecifiedTileWithOverlay(device.Camera, new Point(1, 1), true);
            this.PresentationModel.VideoManager.StartCaptureStream(this.liveView1.StreamSessionID, device, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.AllStream);

            // Shapes are drawn over the tile's parent control, which exists only after video
            // starts.
            this.drawingControl1.DrawAreaControl = this.liveView1.SelectedTile.ParentControl;
        }

        private void StopLiveVideo()
        {
            // The flag is cleared before the model check, so a later start works even if stopping
            // was skipped.
            if (!startLiveVideo)
                return;
            startLiveVideo = false;

            if (this.PresentationModel == null)
                return;
            // The stop uses the model's SelectedDevice, not the device passed to StartLiveVideo.
            this.PresentationModel.VideoManager.StopCaptureStream(this.liveView1.StreamSessionID, this.PresentationModel.SelectedDevice, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.AllStream);
            this.liveView1.StopAllVideo();
        }

        /// <summary>
        /// The VA path uses the fixed session SESSIONID and starts video and metadata capture
        /// separately, because RenderVCA needs both.
        /// </summary>
        private void StartVAVideo(Device device)
        {
            if (startVAVideo)
                return;
            if (this.PresentationModel.SupportIVCP)
                return;
            startVAVideo = true;

            // The device is created on the fixed session before either capture stream starts;
            // StartVideo runs last.
            this.PresentationModel.VideoManager.CreateDevice(SESSIONID, device);
            this.PresentationModel.VideoManager.StartCaptureStream(SESSIONID, device, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.Video);
            this.PresentationModel.VideoManager.StartCaptureStream(SESSIONID, device, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.Metadata);
            this.PresentationModel.VideoManager.StartVideo(SESSIONID, device);
        }

        private void StopVAVideo()
        {
            if (!startVAVideo)
                return;
            startVAVideo = false;

            // The placeholder timer stops and the frame buffer is dropped, so the next start sizes
            // its buffer afresh.
            vcaUpdateTimer.Stop();
            videoBuffer = null;

            if (this.PresentationModel == null)
                return;
            // Streams are stopped in the reverse of the order they were started, and the video
            // stop comes last.
            this.PresentationModel.VideoManager.StopCaptureStream(SESSIONID, this.PresentationModel.SelectedDevice, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.Metadata);
            this.PresentationModel.VideoManager.StopCaptureStream(SESSIONID, this.PresentationModel.SelectedDevice, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.Video);
            this.PresentationModel.VideoManager.StopVideo(SESSIONID, this.PresentationModel.SelectedDevice);
        }

        /// <summary>
        /// Setting ActiveTool can raise ActiveToolChanged, whose handler keeps the toolbar buttons
        /// in step.
        /// </summary>
        private void ChangeDrawTool(DrawToolType toolType)
        {
            this.drawingControl1.ActiveTool = toolType;
        }

        /// <summary>
        /// Rebuilds drawn shapes from the stored setting in Manual mode only. Handlers are detached
        /// while loading so the reload is not reported back as user edits.
        /// </summary>
        private void LoadDrawAreaData()
        {
            // Other modes have no stored shapes to load, so the drawing control is left as it is.
            if (this.PresentationModel.VADetectType != VADetectType.Manual)
                return;
            this.drawingControl1.DrawObjectAdded -= drawingControl1_DrawObjectAdded;
            this.drawingControl1.DrawObjectRemoved -= drawingControl1_DrawObjectRemoved;
            this.drawingControl1.DrawObjectMoved -= drawingControl1_DrawObjectMoved;
            this.drawingControl1.DrawObjectResized -= drawingControl1_DrawObjectResized;
            this.drawingControl1.BeforeDrawTracker -= drawingControl1_BeforeDrawTracker;
            this.drawingControl1.ActiveToolChanged -= drawingControl1_ActiveToolChanged;

            // Existing shapes are removed without events, so the clear is not written to the model
            // as a user edit before reloading.
            this.drawingControl1.RemoveAllObjectWithoutEvent();

            if (this.PresentationModel.SelectedVADetailSetting != null)
            {
                foreach (VASetupItem item in this.PresentationModel.SelectedVADetailSetting.VAItems)
                {
                    if (item != null)
                    {
                        // Points are scaled to the current tile size, so shapes match the
                        // displayed video.
                        this.drawingControl1.LoadAreaFrom(ChangeShapeTypeToDrawType(item.ShapeType), item.Name, this.PresentationModel.SelectedVADetailSetting.GetVideoAnalysisPoints(item, this.liveView1.SelectedTile.Width, this.liveView1.SelectedTile.Height), false);
                    }
                }
            }

            // Marked dirty so the reloaded shapes are painted on the next display pass.
            redrawOverlay = true;
            this.drawingControl1.InvalidateDrawAreaControl(false);

            this.drawingControl1.DrawObjectAdded += drawingControl1_DrawObjectAdded;
            this.drawingControl1.DrawObjectRemoved += drawingControl1_DrawObjectRemoved;
            this.drawingControl1.DrawObjectMoved += drawingControl1_DrawObjectMoved;
            this.drawingControl1.DrawObjectResized += drawingControl1_DrawObjectResized;
            this.drawingControl1.BeforeDrawTracker += drawingControl1_BeforeDrawTracker;
            this.drawingControl1.ActiveToolChanged += drawingControl1_ActiveToolChanged;

            // The shape tools are enabled or disabled for how many shapes were loaded.
            EnableDrawTools(this.drawingControl1.CanAddDrawObject);
        }

        /// <summary>
        /// Maps a stored shape type to the drawing tool that recreates it; for example Polyline
        /// loads with the Polygon tool.
        /// </summary>
        private DrawToolType ChangeShapeTypeToDrawType(VAShapeType type)
        {
            // Shape types without a mapping load with the Select tool.
            DrawToolType result = DrawToolType.Select;
            switch (type)
            {
                case VAShapeType.Ellipse:
                    result = DrawToolType.Ellipse;
                    break;
                case VAShapeType.Rectangle:
                    result = DrawToolType.Rectangle;
                    break;
                case VAShapeType.Polyline:
                    result = DrawToolType.Polygon;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes the shapes in the drawing control into the model, scaled against the current tile
        /// size, then pushes the resulting XML to the VMD library. Returns early when the model has
        /// been released.
        /// </summary>
        private void ApplyChangedArea()
        {
            if (this.PresentationModel == null)
                return;
            // The model converts the shapes using this width and height, so the tile size at save
            // time sets the scale of the stored points.
            this.PresentationModel.UpdateAnalyzerData(this.liveView1.SelectedTile.Width, this.liveView1.SelectedTile.Height, this.drawingControl1.GraphicsList);
            UpdateMotionSetupToVMD();
        }

        private void InitControlsRange()
        {
        }

        /// <summary>
        /// Sends the selected setting's analyzer XML to the VMD library in Manual mode. Nothing
        /// happens if the library has not been created yet or no setting is selected.
        /// </summary>
        private void UpdateMotionSetupToVMD()
        {
            if (this.PresentationModel.VADetectType != VADetectType.Manual)
                return;
            lock (lockVmdLibrary)
            {
                if (vmdLibrary != null && this.PresentationModel.SelectedVASetting != null)
                {
                    vmdLibrary.SetSetupDataByXml(this.PresentationModel.SelectedVASetting.AnalyzerDataXml);
                }
            }
        }

        /// <summary>
        /// Only the three shape tools are switched; Select, Full area, Erase and Erase All stay as
        /// they are.
        /// </summary>
        private void EnableDrawTools(bool enable)
        {
            this.barItemRectangle.Enabled = enable;
            this.barItemEllipse.Enabled = enable;
            this.barItemPolygon.Enabled = enable;
        }

        /// <summary>
        /// Sends the selected setting's XML and the license feature mask to the native module.
        /// Works only in Software mode with a selected setting; any exception is logged.
        /// </summary>
        private void UpdateVideoAnalysisSetup()
        {
            if (this.PresentationModel.VADetectType != VADetectType.Software ||
                this.PresentationModel.SelectedVASetting == null)
                return;

            udpModule.VCAConfXml = this.PresentationModel.SelectedVASetting.AnalyzerDataXml;

            try
            {
                // A setting that has never been configured stores an empty string, and the
                // built-in defVCAConfig is sent in its place.
                if (udpModule.VCAConfXml == "")
                {
                    udpModule.VCAConfXml = defVCAConfig;
                }

                // The mask starts with no feature bits, and bits are added from each license
                // below.
                UDPAnalysisModule.VCA5_FEATURE_TYPE_E V1 = 0;
                int num = 0;

                // Feature bits from every storage-server license that has engines are OR-ed
                // together, and engine counts are summed.
                if (this.PresentationModel.SelectedDevice.StorageServer != null)
                {
                    // For example, licenses with 2 engines and 0 engines give num 2 and only the
                    // first license's feature bits; the second is skipped.
                    foreach (UDPAnalysisRegisteredLicense license in this.PresentationModel.SelectedDevice.StorageServer.VCA5License.Licenses)
                    {
                        if (license.NumOfEngine > 0)
                        {
                            num += license.NumOfEngine;
                            V1 |= license.Features;
                        }
                    }
                }

                // With no engines licensed, the mask is cast from -1, which sets every bit of the
                // feature enum.
                if (num == 0)
                {
                    V1 = (UDPAnalysisModule.VCA5_FEATURE_TYPE_E)(-1);
                }

                // The string goes through the ANSI code page first and is then converted to UTF-8
                // for the native call. Characters the ANSI code page cannot represent are lost in
                // that first step.
                byte[] byteString = System.Text.Encoding.Default.GetBytes(udpModule.VCAConfXml);
                byte[] utf8String = System.Text.Encoding.Convert(System.Text.Encoding.Default, System.Text.Encoding.UTF8, byteString);
                // The byte length passed is the converted UTF-8 length, not the character count of
                // the string.
                UDPAnalysisModule.VCAConf_SetVCAConfig(udpModule.VCAHandle, utf8String, utf8String.Length, V1, UDPAnalysisModule.VMA_FEATURE_TYPE_E.EC_DEMO);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

        }

        /// <summary>
        /// Copies the child named nodeName from one XML document into another, replacing an
        /// existing child of that name or appending one. The element and its attributes are rebuilt
        /// with the target OwnerDocument because nodes cannot be moved between documents. If the
        /// source lacks the node, the target is left untouched.
        /// </summary>
        private void MergeVCAConfigXml(System.Xml.XmlNode xmlRootDirty, System.Xml.XmlNode xmlRootOriginal, string nodeName)
        {
            // SelectSingleNode treats nodeName as an XPath relative to the dirty root, so a plain
            // name matches the first child element with that name.
            System.Xml.XmlNode XmlNodeDirty = xmlRootDirty.SelectSingleNode(nodeName);
            if (XmlNodeDirty != null)
            {
                // The replacement element is created by the original document, the only document
                // it can be inserted into.
                System.Xml.XmlNode XmlNodeOriginal = xmlRootOriginal.OwnerDocument.CreateElement(nodeName);
                foreach (System.Xml.XmlAttribute attrib in XmlNodeDirty.Attributes)
                {
                    // Each attribute is recreated by name and value in the target document;
                    // SetNamedItem replaces an attribute of the same name.
                    System.Xml.XmlAttribute attr = xmlRootOriginal.OwnerDocument.CreateAttribute(attrib.Name);
                    attr.Value = attrib.Value;
                    XmlNodeOriginal.Attributes.SetNamedItem(attr);
                }
                // InnerXml is reparsed in the target document, so child elements come along
                // without importing them.
                XmlNodeOriginal.InnerXml = XmlNodeDirty.InnerXml;

                // Only the first matching child in the target is replaced; ReplaceChild keeps its
                // position, while AppendChild adds at the end.
                System.Xml.XmlNode xmlOldNode = xmlRootOriginal.SelectSingleNode(nodeName);
                if (xmlOldNode != null)
                {
                    xmlRootOriginal.ReplaceChild(XmlNodeOriginal, xmlOldNode);
                }
                else
                {
                    xmlRootOriginal.AppendChild(XmlNodeOriginal);
                }
            }
        }

        /// <summary>
        /// Reads the full configuration back from the native module into
        /// SelectedVASetting.AnalyzerDataXml. This does nothing when there is no setting or no
        /// module handle.
        /// </summary>
        private void SaveVideoAnalysisSetup()
        {
            // Without a selected setting there is nowhere to store the XML, so the native module
            // is not queried.
            if (this.PresentationModel.SelectedVASetting != null)
            {
                IntPtr ip = IntPtr.Zero;
                int length = 0;
                try
                {
                    if (udpModule.VCAHandle == 0)
                    {
                        return;
                    }
                    // The native side fills ip and length; when it returns false the stored XML is
                    // left as it was.
                    if (UDPAnalysisModule.VCAConf_GetVCAConfigAll(udpModule.VCAHandle, ref ip, ref length))
                    {
                        // The byte count comes from the native length, and the whole buffer is
                        // copied before conversion.
                        byte[] bytes = new byte[length];
                        Marshal.Copy(ip, bytes, 0, bytes.Length);
                        // This reverses the UTF-8 encoding used in UpdateVideoAnalysisSetup and
                        // stores the result as ANSI text.
                        byte[] ansiString = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Default, bytes);
                        udpModule.VCAConfXml = System.Text.Encoding.Default.GetString(ansiString);
                        // The native buffer can carry trailing NUL bytes, and those would
                        // otherwise end up in the saved XML.
                        udpModule.VCAConfXml = udpModule.VCAConfXml.TrimEnd('\0');
                        // The trimmed text is kept both on the module and on the setting, so a
                        // later UpdateVideoAnalysisSetup resends the same XML.
                        this.PresentationModel.SelectedVASetting.AnalyzerDataXml = udpModule.VCAConfXml;
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Size last sent to the native module; 0 means none has been sent, which forces image info
        /// to be resent on the next frame.
        /// </summary>
        private int width = 0, height = 0;
        /// <summary>
        /// Copy of the last frame, reused by timer ticks; dropped by StopVAVideo so the next stream
        /// sizes it afresh.
        /// </summary>
        private byte[] videoBuffer = null;

        /// <summary>
        /// Draws one frame plus the latest metadata into the native configurator. A null argument
        /// means a timer tick with no real frame, and the last size (or 640x480 colour when no
        /// frame has been seen) is used with the zeroed buffer.
        /// </summary>
        private void RenderVCA(StreamVideoDataEventArgs e)
        {
            // Frames arrive on a capture thread while the native calls and the timer are tied to
            // the UI thread, so the work is marshalled there synchronously.
            if (this.InvokeRequired)
            {
                this.Invoke(new VoidDelegate(
                    () =>
                    {
                        RenderVCA(e);
                    }));
                return;
            }

            // Checked after marshalling, because the module may have been destroyed while the call
            // waited for the UI thread.
            if (udpModule.VCAHandle == 0)
                return;

            InteropBuffer interopBuffer = null;
            int bufferSize;
            int imageWidth, imageHeight;
            if (e == null)
            {
                // With no saved frame there is no known format, so the placeholder uses colour at
                // 640x480.
                if (videoBuffer == null)
                {
                    StreamType = StreamVideoDataEventArgs.StreamDataTypeEnum.Colour;
                    imageWidth = 640;
                    imageHeight = 480;
                }
                else
                {
                    // Otherwise the placeholder keeps the last real frame's size, so ticks between
                    // frames do not resend image info.
                    imageWidth = width;
                    imageHeight = height;
                }

                // Colour frames take 3 bytes per pixel and other types take 2. At 640x480 that
                // gives 921600 bytes for colour and 614400 otherwise.
                if (StreamType == StreamVideoDataEventArgs.StreamDataTypeEnum.Colour)
                    bufferSize = imageWidth * imageHeight * 3;
                else
                    bufferSize = imageWidth * imageHeight * 2;
            }
            else
            {
                // A real frame supplies its own byte size and dimensions.
                bufferSize = e.StreamDataSize;
                imageWidth = e.Width;
                imageHeight = e.Height;
            }

            // The buffer is reallocated only when the byte size changes, so steady streams reuse
            // one array.
            if (videoBuffer == null || videoBuffer.Length != bufferSize)
            {
                // A new array is zero-filled, so a placeholder drawn before any real frame holds
                // all-zero pixels.
                videoBuffer = new byte[bufferSize];
            }

            if (e == null)
            {
                // A synthetic event wraps videoBuffer so the native draw call gets a valid pointer
                // of the expected size.
                interopBuffer = new InteropBuffer(videoBuffer);
                // The synthetic event carries StreamType as its data type, so on a tick the image
                // info test below only fires when the size differs.
                e = new StreamVideoDataEventArgs(this.PresentationModel.VideoManager,
                    SESSIONID, this.PresentationModel.SelectedDevice.ID, imageWidth, imageHeight,
                    DateTime.Now, (int)StreamType, videoBuffer.Length, interopBuffer.IntPtr, PlayCommand.Play);
            }
            else
            {
                // Real frames are copied into videoBuffer so a later timer tick can redraw the
                // last image.
                Marshal.Copy(e.StreamData, videoBuffer, 0, videoBuffer.Length);
            }

            // Image info is resent on first use and whenever the stream type or frame size
            // changes. Otherwise the native side would read the buffer with stale dimensions.
            if (!initVA || StreamType != e.StreamDataType
                || width != e.Width || height != e.Height)
            {
                // The flag is set before the native call, so it stays set even if the call throws.
                initVA = true;
                try
                {
                    UDPAnalysisModule.BITMAPINFOHEADER bi = new UDPAnalysisModule.BITMAPINFOHEADER();
                    // The bit count stays 24 for both formats and only biCompression tells them
                    // apart. Colour is sent as uncompressed (0), and the other format uses the
                    // FOURCC constant.
                    bi.biBitCount = 24;
                    if (e.StreamDataType == StreamVideoDataEventArgs.StreamDataTypeEnum.Colour)
                        bi.biCompression = 0;
                    else
                        bi.biCompression = FOURCC;
                    bi.biWidth = e.Width;
                    bi.biHeight = e.Height;
                    bi.biPlanes = 1;
                    // biSize must equal the marshalled struct size for the native reader to accept
                    // the header.
                    bi.biSize = (uint)Marshal.SizeOf(bi);
                    // biSizeImage is the byte size of the frame being drawn, 921600 for a 640x480
                    // colour placeholder.
                    bi.biSizeImage = (uint)e.StreamDataSize;
                    UDPAnalysisModule.VCAConf_ChangeImageInfo(udpModule.VCAHandle, ref bi);
                    // The cached type and size are updated only after the native call returned
                    // without throwing.
                    StreamType = e.StreamDataType;
                    width = e.Width;
                    height = e.Height;
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }

            try
            {
                // _vcaMetadata holds the newest VA XML from the metadata stream. It is resent with
                // every frame, including placeholder frames.
                byte[] byteString = System.Text.Encoding.UTF8.GetBytes(_vcaMetadata);
                // Metadata is set before the frame is drawn, so each drawn image shows the newest
                // analysis overlay.
                UDPAnalysisModule.VCAConf_SetMetadata(udpModule.VCAHandle, byteString, byteString.Length);
                UDPAnalysisModule.VCAConf_DrawImage(udpModule.VCAHandle, e.StreamData);

                //For GetVCAStatusXml exception protection
                vcaUpdateTimer.Stop();
                // Restarting pushes the next tick 33 ms past the last draw, so placeholder frames
                // are drawn only when real frames stop coming.
                vcaUpdateTimer.Start();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// In Software mode, pending native edits are applied and read back into the setting before
        /// the model saves. The model save runs even if the native steps throw, because those
        /// exceptions are only logged.
        /// </summary>
        private void SaveChanges()
        {
            // Runs the page-side save steps, then the model save. The detect type is read from the
            // selected camera.
            try
            {
                if (this.PresentationModel.SelectedCamera.VADetectType == VADetectType.Software)
                {
                    if (this.PresentationModel.HaveTrackingSettings)
                    {
                        // The tracking page commits its own edits in both branches before the
                        // model saves.
                        this.pageVideoTracking1.BeforeSaveChange();
                    }

                    if (udpModule.VCAHandle != 0)
                    {
                        // VCAConf_Apply must come before SaveVideoAnalysisSetup, or edits still
                        // pending in the configurator are missing from the XML that is read back.
                        UDPAnalysisModule.VCAConf_Apply(udpModule.VCAHandle);
                    }
                    SaveVideoAnalysisSetup();
                }
                else
                {
                    if (this.PresentationModel.HaveTrackingSettings)
                    {
                        this.pageVideoTracking1.BeforeSaveChange();
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            // The model save runs outside the try, so a failure in the steps above does not stop
            // it.
            this.PresentationModel.SaveChanges();
        }

        /// <summary>
        /// Reverts the model, then pushes the reverted analysis XML to the native module so its
        /// display matches.
        /// </summary>
        private void CancelChanges()
        {
            // The tracking camera ID is recorded before cancel so that CancelChangesFinished can
            // tell whether the revert changed it and the mode needs restarting.
            prevTrackingCameraID = this.PresentationModel.TrackingPTZCameraID;
            this.PresentationModel.CancelChanges();
            // UpdateVideoAnalysisSetup returns at once outside Software mode or without a selected
            // setting.
            UpdateVideoAnalysisSetup();
        }

        /// <summary>
        /// For IVCP cameras in analysis mode the configurator tabs are hidden and a message label
        /// is shown in their place.
        /// </summary>
        private void CheckInterlockingDevice()
        {
            if (this.chkVideoAnalysis.Checked && this.PresentationModel.SupportIVCP)
            {
                this.tabVCASettings.Visible = false;
                this.labelControlMessage.Visible = true;
            }
            else
            {
                this.tabVCASettings.Visible = true;
                this.labelControlMessage.Visible = false;
            }
        }

        /// <summary>
        /// Recomputes which panels and tabs are shown for the current detect mode, support flags
        /// and tracking camera.
        /// </summary>
        private void UpdateControls()
        {
            // The IVCP check runs first so the tab control's visibility is settled before its
            // pages are changed.
            CheckInterlockingDevice();

            // analysis view
            this.panView.Visible = 
                (
                this.PresentationModel.VADetectType == VADetectType.Software // video analysis
                || (this.PresentationModel.VADetectType == VADetectType.Hardware // motion detection
                && this.PresentationModel.SupportVideoAnalysis
                && this.PresentationModel.TrackingPTZCamera != null));

            // tab selection
            this.tabVCASettings.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabVCASettings_SelectedPageChanged);
            this.tabVCASettings.SelectedPageChanging -= new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabVCASettings_SelectedPageChanging);
            // Tab handlers are detached while pages are shown or hidden, so visibility changes
            // cannot run the apply, save and rebuild steps in the Changing and Changed handlers.
            this.tabZoneAndRule.PageVisible = (this.PresentationModel.VADetectType == VADetectType.Software);
            this.tabCalibration.PageVisible = (this.PresentationModel.VADetectType == VADetectType.Software);
            this.tabAdvanced.PageVisible = (this.PresentationModel.VADetectType == VADetectType.Software);
            this.tabClassification.PageVisible = (this.PresentationModel.VADetectType == VADetectType.Software);
            this.tabTamper.PageVisible = (this.PresentationModel.VADetectType == VADetectType.Software);
            // The tracking tab needs a tracking camera, and then either Software mode or Hardware
            // mode with analysis supported.
            this.tabVideoTracking.PageVisible = 
                (this.PresentationModel.TrackingPTZCamera != null &&
                 ((this.PresentationModel.VADetectType == VADetectType.Software) ||
                  (this.PresentationModel.VADetectType == VADetectType.Hardware 
                    && this.PresentationModel.SupportVideoAnalysis 
                    && this.PresentationModel.TrackingPTZCamera != null)));
            // Clearing the selection makes the next explicit SelectedTabPage assignment raise
            // SelectedPageChanged even when the same page is chosen again.
            this.tabVCASettings.SelectedTabPage = null;
            this.tabVCASettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabVCASettings_SelectedPageChanged);
            this.tabVCASettings.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabVCASettings_SelectedPageChanging);

            // view area selection
            this.panTrackingCamera.Visible = 
                (
                (this.PresentationModel.VADetectType == VADetectType.Hardware && this.PresentationModel.SupportVideoAnalysis) // motion detection
                || this.PresentationModel.VADetectType == VADetectType.Software // video analysis
                );
            // The live preview is shown only for modes that do not use the analysis view. The two
            // conditions are meant to be mutually exclusive with panView.
            this.panPreview.Visible = 
                (
                this.PresentationModel.VADetectType == VADetectType.None // disabled
                || this.PresentationModel.VADetectType == VADetectType.Manual // manual
                || (this.PresentationModel.VADetectType == VADetectType.Hardware // motion detection
                && (!this.PresentationModel.SupportVideoAnalysis || this.PresentationModel.TrackingPTZCamera == null))
                );
            // The event handling panel holds the motion ignore time bar and follows the same rule
            // as the preview, except that it stays hidden when motion is disabled.
            this.panEventHandling.Visible = 
                (
                this.PresentationModel.VADetectType == VADetectType.Manual // manual
                || (this.PresentationModel.VADetectType == VADetectType.Hardware // motion detection
                && (!this.PresentationModel.SupportVideoAnalysis || this.PresentationModel.TrackingPTZCamera == null))
                );

            // manual area setting control
            this.drawingControl1.Enabled = this.PresentationModel.VADetectType == VADetectType.Manual;
            // Shapes are shown and editable only in Manual mode; other modes keep any shapes
            // hidden.
            this.drawingControl1.ShowFigures = this.PresentationModel.VADetectType == VADetectType.Manual;

            // The tracking editor text and clear button are refreshed last, after the panel
            // holding them has been shown or hidden.
            UpdateTrackingPopupContainer();
        }

        /// <summary>
        /// Shows the tracking camera's device path in the editor, or an empty text when none is
        /// set.
        /// </summary>
        private void UpdateTrackingPopupContainer()
        {
            if (this.PresentationModel.TrackingPTZCamera != null)
            {
                popupContainerEditTrackingPTZCamera.EditValue = this.PresentationModel.TrackingPTZCamera.Device.FullPath;
            }
            else
            {
                popupContainerEditTrackingPTZCamera.EditValue = string.Empty;
            }

            // Buttons[1] is the clear button and is enabled only when a tracking camera is set.
            this.popupContainerEditTrackingPTZCamera.Properties.Buttons[1].Enabled = (this.PresentationModel.TrackingPTZCamera != null);
        }

        /// <summary>
        /// The PTZ controller sees command keys first; a key it handles does not reach the base
        /// page.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ptzKeyController1.ProcessCmdKey(ref msg, keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x101 is WM_KEYUP. Key releases are forwarded to the PTZ controller so that a
            // movement started on key-down is ended.
            if (m.Msg == 0x101) // WM_KEYUP
                this.ptzKeyController1.ProcessCmdKey(ref m);
            return base.ProcessKeyPreview(ref m);
        }

        #endregion // Operations

        #region Public Methods

        /// <summary>
        /// On the first call this builds the model and subscriptions. When the current device has
        /// unsaved edits, loading another device is ignored so the edits are kept.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            if (this.PresentationModel == null)
            {
                Initialize(model);
            }
            else if (this.PresentationModel.IsUnsavedChanges) return;

            // PTZ permission and button state are worked out after the model has loaded the new
            // device.
            this.PresentationModel.LoadData(device);
            // PTZ control needs both a PTZ-capable camera and the user's PTZ permission on this
            // device.
            if (this.PresentationModel.SelectedCamera.PTZEnabled && this.PresentationModel.ConfigManager.Connection.User.HasDevicePermission(PermissionsEnum.PTZControl, device.DeviceID))
            {
                this.barItemPTZ.Enabled = true;
            }
            else
            {
                this.barItemPTZ.Enabled = false;
            }

            // A freshly loaded device has no edits, so Apply and Cancel start disabled.
            ChangeButtonStatus(false, false);
        }

        /// <summary>
        /// The video paths are stopped before Uninitialize so their Stop calls still have a model
        /// and selected device.
        /// </summary>
        public void UnloadData()
        {
            StopVAVideo();
            StopLiveVideo();
            this.pageVideoTracking1.UnloadData();
            Uninitialize(false);
            initVA = false;
        }

        #endregion // Public Methods

        #region Event Handlers for PresentationModel

        /// <summary>
        /// Only the first message in the list is shown, in a box owned by this page.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        /// <summary>
        /// The binding source is rebuilt with the new setting so bound editors follow the
        /// selection.
        /// </summary>
        private void PresentationModel_SelectedVASettingChanged(object sender, EventArgs e)
        {
            this.SafeSetBindingListToBindingSource(this.vaSettingBindingSource, new BindingList<VideoAnalysisSetting>() { this.PresentationModel.SelectedVASetting });
        }

        /// <summary>
        /// Commits and refreshes the bindings after a save, disables the buttons and moves focus
        /// off them.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), sender, e);
                return;
            }

            // EndEdit commits the current values before Reset refreshes the bound editors from the
            // saved data.
            this.EndEditBindingSources();
            this.ResetEditBindingSources();
            ChangeButtonStatus(false, false);
            this.Focus();
            // Focus moves to the control after the buttons, so a disabled button does not keep
            // focus.
            this.SelectNextControl(this.pageButtons1, true, true, true, true);

            // The VMD library gets the saved area XML; outside Manual mode this does nothing.
            UpdateMotionSetupToVMD();
        }

        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            // Model callbacks can come from worker threads, and binding sources and controls must
            // be touched on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), sender, e);
                return;
            }

            // Drawing events are detached while bindings are reverted, so the reverted shapes are
            // not written back through ApplyChangedArea.
            this.drawingControl1.DrawObjectAdded -= drawingControl1_DrawObjectAdded;
            this.drawingControl1.DrawObjectRemoved -= drawingControl1_DrawObjectRemoved;
            this.drawingControl1.DrawObjectMoved -= drawingControl1_DrawObjectMoved;

            this.CancelEditBindingSources();
            this.ResetEditBindingSources();

            this.drawingControl1.DrawObjectAdded += drawingControl1_DrawObjectAdded;
            this.drawingControl1.DrawObjectRemoved += drawingControl1_DrawObjectRemoved;
            this.drawingControl1.DrawObjectMoved += drawingControl1_DrawObjectMoved;

            // Disposal can begin during the cancel. After this point the handlers touch controls
            // and start video.
            if (this.Disposing) return;

            // The tracking editor is refreshed from the reverted model before the mode may be
            // rerun.
            UpdateTrackingPopupContainer();

            // If the revert changed the tracking camera, the current mode handler is rerun so live
            // video or the tracking tab matches the restored camera.
            if (prevTrackingCameraID != this.PresentationModel.TrackingPTZCameraID)
            {
                switch (this.PresentationModel.VADetectType)
                {
                    case VADetectType.Hardware:
                        chkHardwareMotion_CheckedChanged(this, EventArgs.Empty);
                        break;
                    case VADetectType.Software:
                        this.checkVideoAnalysis_CheckedChanged(this, EventArgs.Empty);
                        break;
                }
            }

            // Shapes are rebuilt from the reverted setting, with their own event detach inside
            // LoadDrawAreaData.
            LoadDrawAreaData();
            ChangeButtonStatus(false, false);

            this.Focus();
            this.SelectNextControl(this.pageButtons1, true, true, true, true);
        }

        /// <summary>
        /// Any edit in the model enables both Apply and Cancel.
        /// </summary>
        private void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Runs when the model selects a device: resets motion state, shows the mode options the
        /// camera supports, rebinds editors and refreshes PTZ and tracking controls.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            Device device = (Device)selectedObject;
            // The motion buffer is cleared so motion from the previous device is not carried into
            // the new one.
            lock (lockVmdLibrary)
            {
                if (vmdLibrary != null)
                {
                    vmdLibrary.ClearBuffer();
                }
            }

            // if support vca then show vca options
            bool supportVCA = this.PresentationModel.SupportsVCADectectionLicense;
            bool supportIVCP = this.PresentationModel.SupportIVCP;
            // Each mode checkbox is shown only when the camera supports it.
            this.chkHardwareMotion.Visible = (this.PresentationModel.SupportsHWMotionDetection);
            this.chkVideoAnalysis.Visible = (supportVCA || supportIVCP);
            // A camera without a VCA license and without IVCP cannot stay in Software mode, so it
            // is forced back to None.
            if(!supportVCA && !supportIVCP && this.PresentationModel.VADetectType == VADetectType.Software)
                this.PresentationModel.ChangeMotionDetectionType(VADetectType.None, true);

            InitControlsRange();
            
            // Bindings are rebuilt after any forced mode change, so editors show the final state.
            InitDataBindingSource();

            // The PTZ toolbar appears only for PTZ-capable cameras.
            if (device.Camera.SupportsPTZ)
                this.standaloneBarDockControl1.Visible = true;
            else this.standaloneBarDockControl1.Visible = false;

            // Each newly selected device starts with the Select draw tool.
            this.barItemSelect.Down = true;
            ChangeDrawTool(DrawToolType.Select);

            // The popup tree is filled with the model's list of cameras that can be used for
            // tracking.
            this.pageTreeView1.TreeList.TreeData = this.PresentationModel.TrackingCameras;

            UpdateTrackingPopupContainer();
            // The PTZ key controller reloads its state for the newly selected device.
            this.ptzKeyController1.Load();
        }

        /// <summary>
        /// Only the first validation error is shown, as an information box.
        /// </summary>
        private void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            CustomMessageBox.Show(errorList[0].ErrorMessage,
                        Resources.MsgTitleInformation, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
        }
        #endregion // Event Handlers for PresentationModel

        #region UI Event Handlers

        private void PresentationModel_CameraVideoSignalChanged(object sender, EventArgs e)
        {
            // This checks the signal before marshalling, so only signal loss reaches the UI
            // thread, where the motion buffer is cleared.
            if (this.PresentationModel.SelectedCamera.HasVideoSignal)
                return;

            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CameraVideoSignalChanged), sender, e);
                return;
            }

            lock (lockVmdLibrary)
            {    
                if (vmdLibrary != null && vmdLibrary.MotionBuffer != null)
                {
                    vmdLibrary.ClearBuffer();
                }
            }
        }

        /// <summary>
        /// Only frames for the selected device reach the native renderer, and only while the
        /// analysis view is visible and the VA stream has been started.
        /// </summary>
        private void PresentationModel_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            if (!panView.Visible)
                return;

            // The model field is read directly; a frame from any other device is dropped.
            if (this.pmodVideo.SelectedDevice.DeviceID != e.DeviceID)
                return;

            if (startVAVideo)
            {
                RenderVCA(e);
            }
        }

        /// <summary>
        /// Only VA_XML metadata is kept. It is converted ANSI to UTF-8 and stored for the next
        /// RenderVCA call.
        /// </summary>
        private void PresentationModel_StreamMetaDataCaptured(object sender, StreamMetaDataEventArgs e)
        {
            // Other metadata types are ignored, and _vcaMetadata keeps its previous text.
            if (e.MetadataType == MetadataType.VA_XML)
            {
                byte[] ansiString = System.Text.Encoding.Default.GetBytes(e.MetaXML);
                _vcaMetadata = System.Text.Encoding.UTF8.GetString(ansiString);
            }
        }

        /// <summary>
        /// Runs when focus leaves the page with unsaved changes. Yes saves, No reverts, and Cancel
        /// keeps focus here. For a new item no prompt is shown and the result stays No, so the
        /// edits are reverted.
        /// </summary>
        private void PageVideo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Nothing is asked or done when there is no model or nothing has been edited.
            if (this.PresentationModel == null || !this.PresentationModel.IsUnsavedChanges) return;

            CustomDialogResult result = CustomDialogResult.No;
            if (!this.PresentationModel.IsAddingNew)
                result = CustomMessageBox.Show(Resources.ChangedPropertySaveIt,
                    Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            switch (result)
            {
                case CustomDialogResult.Yes:
                    // A failed model check blocks leaving the page, so the operator can correct
                    // the input.
                    if (!this.PresentationModel.IsSaveOK())
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Without video analysis, a tracking camera is not saved. It is cleared and
                    // the current mode handler is rerun before saving, matching the Apply button.
                    if (!chkVideoAnalysis.Checked)
                    {
                        this.PresentationModel.TrackingPTZCameraID = 0;
                        UpdateTrackingPopupContainer();
                        switch (this.PresentationModel.VADetectType)
                        {
                            case VADetectType.Hardware:
                                chkHardwareMotion_CheckedChanged(this, EventArgs.Empty);
                                break;
                            case VADetectType.Software:
                                this.checkVideoAnalysis_CheckedChanged(this, EventArgs.Empty);
                                break;
                        }
                    }
                    // Same save path as Apply, with its native apply and read-back steps.
                    SaveChanges();
                    break;
                case CustomDialogResult.No:
                    // No reverts through CancelChanges, so CancelChangesFinished later runs the
                    // cancel handler.
                    CancelChanges();
                    break;
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        private void barItemSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeDrawTool(DrawToolType.Select);
        }

        private void barItemRectangle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeDrawTool(DrawToolType.Rectangle);
        }

        private void barItemEllipse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeDrawTool(DrawToolType.Ellipse);
        }

        private void barItemPolygon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeDrawTool(DrawToolType.Polygon);
        }

        private void barItemErase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Removes only the shape currently selected in the drawing control.
            this.drawingControl1.RemoveSelectedObject();
        }

        private void barItemEraseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.drawingControl1.RemoveAllObject();
        }

        private void barItemFull_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.drawingControl1.MakeWholeArea(true);
        }

        private void barItemPTZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the PTZ dock panel for the selected device; Uninitialize closes it again.
            this.PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel,
                                         new ShowDockPanelEventArgs(ClientDockPanelType.PTZControlPanel, true, this.PresentationModel.SelectedDevice));
        }

        /// <summary>
        /// Runs after the operator finishes a new shape: optionally asks for its title, writes all
        /// shapes to the model and VMD library, then updates tools and the redraw flag.
        /// </summary>
        private void drawingControl1_DrawObjectAdded(object sender, ObjectChangedEventArgs e)
        {
            // show titlebar
            if (this.drawingControl1.ShowTitle)
            {
                PopupForm popupForm = new PopupForm();
                PageAreaTitle page = new PageAreaTitle();
                // Screen coordinates are used because the prompt is a separate top-level form.
                Rectangle rcDisplayControl = this.liveView1.RectangleToScreen(this.liveView1.DisplayRectangle);

                popupForm.FormBorderStyle = FormBorderStyle.None;
                popupForm.StartPosition = FormStartPosition.Manual;
                // The title prompt spans the live view width and sits 5 pixels above its bottom
                // edge.
                popupForm.Location = new System.Drawing.Point(rcDisplayControl.X,rcDisplayControl.Y + rcDisplayControl.Height - page.Height - 5);
                popupForm.Size = new Size(rcDisplayControl.Width, page.Height);
                // The title page is hosted in the form before it is shown modally.
                popupForm.LoadConfigPage(page);

                if (popupForm.ShowDialog() == DialogResult.OK)
                {
                    // A new shape gets a title only when the prompt returns OK.
                    e.ChangedObjects[0].ObjectTitle = page.AreaTitle;
                }
                // The form is disposed right after the dialog closes, whatever the result.
                popupForm.Dispose();
            }

            // Every shape change is written to the model at the current tile size and pushed to
            // the VMD library, then the overlay is marked for redraw.
            ApplyChangedArea();
            // Shape tools are disabled once the drawing control can take no more shapes.
            EnableDrawTools(this.drawingControl1.CanAddDrawObject);
            lock (lockRedraw)
            {
                redrawOverlay = true;
            }
        }

        /// <summary>
        /// Removing a shape can free room for another, so the shape tools are re-evaluated here,
        /// unlike for move and resize.
        /// </summary>
        private void drawingControl1_DrawObjectRemoved(object sender, ObjectChangedEventArgs e)
        {
            ApplyChangedArea();
            EnableDrawTools(this.drawingControl1.CanAddDrawObject);
            lock (lockRedraw)
            {
                redrawOverlay = true;
            }
        }

        /// <summary>
        /// Resizing changes points but not the shape count, so only the model, VMD library and
        /// redraw flag are updated.
        /// </summary>
        void drawingControl1_DrawObjectResized(object sender, ObjectChangedEventArgs e)
        {
            ApplyChangedArea();
            lock (lockRedraw)
            {
                redrawOverlay = true;
            }
        }

        /// <summary>
        /// Same as resizing: the moved shape is written out and the overlay redrawn, and tool
        /// enabling is left alone.
        /// </summary>
        void drawingControl1_DrawObjectMoved(object sender, ObjectChangedEventArgs e)
        {
            ApplyChangedArea();
            lock (lockRedraw)
            {
                redrawOverlay = true;
            }
        }

        /// <summary>
        /// Keeps the check buttons, which share GroupIndex 1, in step with the tool the drawing
        /// control reports; other tools leave the buttons unchanged.
        /// </summary>
        private void drawingControl1_ActiveToolChanged(object sender, EventArgs e)
        {
            switch(this.drawingControl1.ActiveTool)
            {
                case DrawToolType.Select:
                    this.barItemSelect.Down = true;
                    break;
                case DrawToolType.Rectangle:
                    this.barItemRectangle.Down = true;
                    break;
                case DrawToolType.Ellipse:
                    this.barItemEllipse.Down = true;
                    break;
                case DrawToolType.Polygon:
                    this.barItemPolygon.Down = true;
                    break;
            }
        }

        /// <summary>
        /// Apply validates, clears the tracking camera when video analysis is off, then saves;
        /// Cancel reverts.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // When the model rejects the data, nothing is changed or saved and the buttons
                    // stay enabled.
                    if (!this.PresentationModel.IsSaveOK()) return;
                    if (!chkVideoAnalysis.Checked)
                    {
                        this.PresentationModel.TrackingPTZCameraID = 0;
                        UpdateTrackingPopupContainer();
                        switch (this.PresentationModel.VADetectType)
                        {
                            case VADetectType.Hardware:
                                chkHardwareMotion_CheckedChanged(this, EventArgs.Empty);
                                break;
                            case VADetectType.Software:
                                this.checkVideoAnalysis_CheckedChanged(this, EventArgs.Empty);
                                break;
                        }
                    }
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Acts only on becoming checked; leaving this mode is handled by the newly checked mode's
        /// handler.
        /// </summary>
        private void chkDisableMotion_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDisableMotion.Checked)
            {
                this.PresentationModel.ChangeMotionDetectionType(VADetectType.None);
                UpdateControls();
                // StartLiveVideo is a no-op when the preview is already running from the previous
                // mode.
                StartLiveVideo(this.PresentationModel.SelectedDevice);

                // The preview shows live video here, so PTZ keys are enabled.
                this.ptzKeyController1.Enabled = true;
            }
        }

        private void chkHardwareMotion_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkHardwareMotion.Checked)
            {
                // Tracking data is unloaded before the mode switch so a stale tracking page is not
                // left loaded.
                this.pageVideoTracking1.UnloadData();
                this.PresentationModel.ChangeMotionDetectionType(VADetectType.Hardware);
                UpdateControls();

                // Hardware mode shows the live preview unless analysis is supported and a tracking
                // camera is set. In that case video stops and the tracking tab takes over, with
                // PTZ keys disabled.
                if (!this.PresentationModel.SupportVideoAnalysis
                    || this.PresentationModel.TrackingPTZCamera == null)
                {
                    StartLiveVideo(this.PresentationModel.SelectedDevice);
                    this.ptzKeyController1.Enabled = true;
                }
                else
                {
                    StopLiveVideo();
                    this.tabVCASettings.SelectedTabPage = this.tabVideoTracking;
                    this.ptzKeyController1.Enabled = false;
                }
            }
            else
            {
                this.pageVideoTracking1.UnloadData();
                return;
            }
        }

        /// <summary>
        /// Enters Manual mode by creating the VMD library, starting the preview and loading or
        /// creating areas. Leaving it closes the library and removes shapes.
        /// </summary>
        private void chkSoftwareMotion_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSoftwareMotion.Checked)
            {
                this.PresentationModel.ChangeMotionDetectionType(VADetectType.Manual);
                UpdateControls();

                // The VMD library is created lazily under the same lock the frame handler uses, so
                // frames never see a half-built instance.
                lock (lockVmdLibrary)
                {
                    if (vmdLibrary == null)
                    {
                        vmdLibrary = new VMDLibrary();
                        vmdLibrary.UseMotionBuffer = true;
                    }
                }

                // The live preview's capture callback feeds frames to the library created above.
                StartLiveVideo(this.PresentationModel.SelectedDevice);

                // Stored areas are loaded when any exist; otherwise the whole frame becomes one
                // area by default.
                if (this.PresentationModel.SelectedVADetailSetting != null && this.PresentationModel.SelectedVADetailSetting.VAItems.Count > 0)
                    LoadDrawAreaData();
                else
                    this.drawingControl1.MakeWholeArea(true);

                // The area XML is pushed after the shapes exist, so detection starts with the
                // current areas.
                UpdateMotionSetupToVMD();
                // PTZ keys stay usable in Manual mode because the preview shows live video.
                this.ptzKeyController1.Enabled = true;
            }
            else
            {
                // Leaving Manual mode closes the library under the lock before clearing shapes, so
                // the capture thread stops detecting first.
                lock (lockVmdLibrary)
                {
                    if (vmdLibrary != null)
                    {
                        vmdLibrary.Close();
                        vmdLibrary = null;
                    }
                }
                this.drawingControl1.RemoveAllObject();
            }
        }

        private void checkVideoAnalysis_CheckedChanged(object sender, EventArgs e)
        {
            // The binding can raise this before LoadData or after Uninitialize, when there is no
            // model.
            if (this.PresentationModel == null)
                return;

            if (this.chkVideoAnalysis.Checked)
            {
                // Live video stops before switching, because Software mode renders frames through
                // the native configurator instead of the preview.
                StopLiveVideo();
                this.PresentationModel.ChangeMotionDetectionType(VADetectType.Software);
                UpdateControls();

                // Because UpdateControls cleared the selection, this assignment raises
                // SelectedPageChanged, which may already build the module; the
                // InitUDPAnalysisModule call below then finds a handle and returns.
                this.tabVCASettings.SelectedTabPage = this.tabZoneAndRule;
                // The model refreshes its analysis data before any native module reads
                // SelectedVASetting.
                this.PresentationModel.UpdateVideoAnalysisData();

                // The module and VA stream start only once, and never for IVCP cameras, which are
                // configured elsewhere.
                if (!this.startVAVideo && !this.PresentationModel.SupportIVCP)
                {
                    // The native module is parented to the selected tab page's window handle, so
                    // each tab owns its own instance.
                    InitUDPAnalysisModule(this.tabVCASettings.SelectedTabPage.Handle, GetTabPage(this.tabVCASettings.SelectedTabPage));
                    StartVAVideo(this.PresentationModel.SelectedDevice);
                }
                // PTZ keys are disabled while the native configurator owns the view.
                this.ptzKeyController1.Enabled = false;
            }
            else
            {
                // The analysis stream and timer stop before the module is destroyed, so no frame
                // is rendered into a closing handle.
                StopVAVideo();
                UninitUDPAnalysisModule();
                this.pageVideoTracking1.UnloadData();
            }
        }

        private void popupControlContainer1_Popup(object sender, EventArgs e)
        {
            // The settings page is reloaded with the current model each time the popup opens, so
            // it never shows a previous device.
            this.pageSWMotionSetting.LoadData(this.PresentationModel);
        }

        /// <summary>
        /// Paints the VMD motion bitmap over the whole tile; any drawing exception is logged and
        /// the paint continues.
        /// </summary>
        private void drawingControl1_BeforeDrawTracker(object sender, PaintEventArgs e)
        {
            try
            {
                lock (lockVmdLibrary)
                {
                    // All checks and the draw run under the VMD lock, because the capture thread
                    // can replace or close the library at the same time.
                    if (vmdLibrary == null || vmdLibrary.MotionBitmap == null
                        || this.liveView1.SelectedTile == null)
                        return;
                    // The motion bitmap is stretched to the whole tile, whatever the detection
                    // resolution is.
                    e.Graphics.DrawImage(vmdLibrary.MotionBitmap,
                            new Rectangle(0, 0, this.liveView1.SelectedTile.Width, this.liveView1.SelectedTile.Height));
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Redraws the shapes when the live view itself is painted; exceptions are logged so
        /// painting does not stop.
        /// </summary>
        private void liveView1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.liveView1.SelectedTile == null) return;
                this.drawingControl1.DrawObjects();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Runs on the capture thread. The lock spans the device check and detection so Close
        /// cannot run mid-frame. Other stream types are ignored.
        /// </summary>
        private void liveView1_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            bool motionDetected = false;

            // A local copy is taken because Uninitialize can set the field to null on the UI
            // thread while this callback runs.
            PmodVideo model = pmodVideo;
            if (model == null) return;

            lock (lockVmdLibrary)
            {
                if (model.SelectedDevice.DeviceID != e.DeviceID)
                    return;

                if (vmdLibrary == null)
                    return;

                switch (e.StreamDataType)
                {
                    case StreamVideoDataEventArgs.StreamDataTypeEnum.Colour:
                        // A positive result means motion was found in this frame.
                        motionDetected = vmdLibrary.DetectMotion(VMDLibrary.BufferFormatType.RGB24,
                            e.Width, e.Height, e.StreamData) > 0;
                        break;
                    case StreamVideoDataEventArgs.StreamDataTypeEnum.Monochrome:
                        motionDetected = vmdLibrary.DetectMotion(VMDLibrary.BufferFormatType.Monochrome,
                            e.Width, e.Height, e.StreamData) > 0;
                        break;
                }
            }
            // The overlay is marked dirty only when motion was found, keeping overlay redraws tied
            // to changes.
            if (motionDetected)
            {
                lock (lockRedraw)
                {
                    redrawOverlay = true;
                }
            }
        }

        /// <summary>
        /// Draws shapes straight onto the display DC and then clears the dirty flag, which
        /// QueryRedrawOverlay reads under the same lock.
        /// </summary>
        private void liveView1_BeforeDisplayStream(object sender, StreamDisplayEventArgs e)
        {
            // The DC belongs to the display; only the Graphics wrapper is disposed by the using
            // block.
            using (Graphics g = Graphics.FromHdcInternal(e.DCHandle))
            {
                this.drawingControl1.DrawObjects(g);
                lock (lockRedraw)
                {
                    // The flag is cleared after drawing, so a mark set during the draw may be lost
                    // until the next event sets it again.
                    redrawOverlay = false;
                }
            }
        }

        /// <summary>
        /// Answers whether the overlay must be redrawn for this display pass.
        /// </summary>
        private void liveView1_QueryRedrawOverlay(object sender, BeforeStreamDisplayEventArgs e)
        {
            // Other displays and a page being disposed get no answer, leaving e.Redraw unchanged.
            if (this.ControlDisposing || this.liveView1.SelectedTile == null || this.liveView1.SelectedTile.DisplayID != e.DisplayID)
                return;
            lock (lockRedraw)
            {
                // A redraw is also requested while a shape is being drawn, so the rubber band
                // follows the mouse.
                e.Redraw = (redrawOverlay || drawingControl1.IsDrawing);
            }
        }

        private void panPreview_Resize(object sender, EventArgs e)
        {
            // Keeps the preview at 4:3; for example, a width of 800 gives a height of 600.
            this.liveView1.Height = (int)(this.panPreview.Width / (4.0 / 3.0));
            lock (lockRedraw)
            {
                redrawOverlay = true;
            }
        }
        #endregion // UI Event Handlers

        #region Bindingsource Event handler

        private void chkDisableMotion_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Switching to disabled while motion recording is in use asks for confirmation first,
            // and "No" cancels the change.
            if (Convert.ToBoolean(e.NewValue) && this.PresentationModel.VADetectType != VADetectType.None && this.PresentationModel.IsMotionRecording)
            {
                e.Cancel = CustomMessageBox.Show(
                    this, Resources.MsgMotionSettingChanged, Resources.TitleVideoSetting,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == CustomDialogResult.No;
            }
        }

        /// <summary>
        /// Before the popup opens, the tree focuses the current tracking camera's device, or clears
        /// focus when none is set.
        /// </summary>
        private void popupContainerEditTrackingPTZCamera_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (this.ControlDisposing) return;
            if (this.PresentationModel.TrackingPTZCamera != null)
            {
                this.pageTreeView1.TreeList.FocusNodeByData(this.PresentationModel.TrackingPTZCamera.Device);
            }
            else
            {
                this.pageTreeView1.TreeList.FocusedNode = null;
            }
        }

        /// <summary>
        /// The tree allows only Device and Camera nodes. Setting the same camera again does not
        /// restart the mode.
        /// </summary>
        private void TreeList_TreeNodeClicked(ITeldaliaTreeNode treeNode)
        {
            // Only Device nodes carry the camera ID used below.
            Device device = treeNode as Device;

            bool changed = false;
            // Compares camera IDs so picking the current camera again leaves the mode untouched.
            if (this.PresentationModel.TrackingPTZCameraID != device.Camera.ID)
            {
                this.PresentationModel.TrackingPTZCameraID = device.Camera.ID;
                changed = true;
            }
            // The popup closes after any click, changed or not.
            this.popupContainerEditTrackingPTZCamera.ClosePopup();
            if (changed)
            {
                switch (this.PresentationModel.VADetectType)
                {
                    case VADetectType.Hardware:
                        chkHardwareMotion_CheckedChanged(this, EventArgs.Empty);
                        break;
                    case VADetectType.Software:
                        this.checkVideoAnalysis_CheckedChanged(this, EventArgs.Empty);
                        break;
                }

                // The clear button is enabled once a tracking camera has been set.
                this.popupContainerEditTrackingPTZCamera.Properties.Buttons[1].Enabled = (this.PresentationModel.TrackingPTZCamera != null);
            }
        }

        /// <summary>
        /// The editor text is taken from the model's tracking camera rather than from the focused
        /// tree node.
        /// </summary>
        private void popupContainerEditTrackingPTZCamera_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (this.ControlDisposing) return;
            if (this.PresentationModel.TrackingPTZCamera != null)
            {
                e.Value = this.PresentationModel.TrackingPTZCamera.Device.FullPath;
            }
            else
            {
                e.Value = string.Empty;
            }
        }

        private void popupContainerEditTrackingPTZCamera_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only index 1, the clear button, is handled here. When no camera is set there is
            // nothing to clear.
            if (e.Button.Index != 1) return;

            // An ID of 0 or less means no tracking camera, so the clear is skipped and the mode is
            // not rerun.
            if (this.PresentationModel.TrackingPTZCameraID <= 0) return;

            this.PresentationModel.TrackingPTZCameraID = 0;
            UpdateTrackingPopupContainer();
            switch (this.PresentationModel.VADetectType)
            {
                case VADetectType.Hardware:
                    chkHardwareMotion_CheckedChanged(this, EventArgs.Empty);
                    break;
                case VADetectType.Software:
                    this.checkVideoAnalysis_CheckedChanged(this, EventArgs.Empty);
                    break;
            }
        }
        #endregion // Bindingsource Event handler

        #region Ribbon Control

        /// <summary>
        /// Ribbon setup currently consists of assigning the tooltips.
        /// </summary>
        private void InitRibbonControl()
        {
            InitRibbonToolTips();
        }


        /// <summary>
        /// Title-only form; passes an empty content string, so no body item is added.
        /// </summary>
        private void SetRibbonItemSupperToolTip(DevExpress.XtraBars.BarItem barItem, string title)
        {
            SetRibbonItemSupperToolTip(barItem, title, string.Empty);
        }

        /// <summary>
        /// Existing SuperTip items are cleared first, so calling this again replaces the tooltip. A
        /// null or empty title or contents adds no item for that part; contents are indented by 6.
        /// </summary>
        private void SetRibbonItemSupperToolTip(DevExpress.XtraBars.BarItem barItem, string title, string contents)
        {
            DevExpress.Utils.ToolTipTitleItem toolTiptitleItem;
            DevExpress.Utils.ToolTipItem toolTipItem;
            barItem.SuperTip.Items.Clear();
            if (!string.IsNullOrEmpty(title))
            {
                toolTiptitleItem = new DevExpress.Utils.ToolTipTitleItem();
                toolTiptitleItem.Text = title;
                barItem.SuperTip.Items.Add(toolTiptitleItem);
            }
            if (!string.IsNullOrEmpty(contents))
            {
                toolTipItem = new DevExpress.Utils.ToolTipItem();
                toolTipItem.LeftIndent = 6;
                toolTipItem.Text = contents;
                barItem.SuperTip.Items.Add(toolTipItem);
            }
        }


        /// <summary>
        /// Tooltips for the PTZ button, all drawing tools and the software-motion settings button,
        /// with titles and texts from resources.
        /// </summary>
        private void InitRibbonToolTips()
        {
            SetRibbonItemSupperToolTip(this.barItemPTZ, Resources.barItemPTZToolbar, Resources.barItemPTZToolTip);

            SetRibbonItemSupperToolTip(this.barItemSelect, Resources.barItemSelectToolbar, Resources.barItemSelectToolTip);
            SetRibbonItemSupperToolTip(this.barItemRectangle, Resources.barItemRectangleToolbar, Resources.barItemRectangleToolTip);
            SetRibbonItemSupperToolTip(this.barItemEllipse, Resources.barItemEllipseToolbar, Resources.barItemEllipseToolTip);
            SetRibbonItemSupperToolTip(this.barItemPolygon, Resources.barItemPolygonToolbar, Resources.barItemPolygonToolTip);
            SetRibbonItemSupperToolTip(this.barItemFull, Resources.barItemFullToolbar, Resources.barItemFullToolTip);
            SetRibbonItemSupperToolTip(this.barItemErase, Resources.barItemEraseToolbar, Resources.barItemEraseToolTip);
            SetRibbonItemSupperToolTip(this.barItemEraseAll, Resources.barItemEraseAllToolbar, Resources.barItemEraseAllToolTip);

            SetRibbonItemSupperToolTip(this.barItemSWMotionSettings, Resources.barItemSWMotionSettingsToolbar, Resources.barItemSWMotionSettingsToolTip);
        }

        #endregion // Ribbon Control

        #region Tab Page

        /// <summary>
        /// Maps the tab pages to native configurator pages. Any other page, including tracking,
        /// maps to Main.
        /// </summary>
        private UDPAnalysisModule.TABPAGE GetTabPage(DevExpress.XtraTab.XtraTabPage page)
        {
            if (page == this.tabZoneAndRule)
                return UDPAnalysisModule.TABPAGE.Zone;
            else if (page == this.tabCalibration)
                return UDPAnalysisModule.TABPAGE.Installation;
            else if (page == this.tabAdvanced)
                return UDPAnalysisModule.TABPAGE.Object;
            else if (page == this.tabClassification)
                return UDPAnalysisModule.TABPAGE.Classification;
            else if (page == this.tabTamper)
                return UDPAnalysisModule.TABPAGE.Tamper;

            return UDPAnalysisModule.TABPAGE.Main;
        }

        private void tabVCASettings_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The tracking tab loads its own page. Other tabs build a native module on the newly
            // shown page's handle.
            if(e.Page == this.tabVideoTracking)
            {
                this.pageVideoTracking1.LoadData(this.PresentationModel.ConfigManager, this.PresentationModel);
            }
            else if (this.PresentationModel.SelectedCamera.IsEnabledVideoAnalysisDetection)
            {
                // A module is built only while the camera has video analysis enabled, and on the
                // page just shown.
                InitUDPAnalysisModule(e.Page.Handle, GetTabPage(e.Page));
            }
        }

        /// <summary>
        /// The outgoing tab's native module is applied and read back before it is destroyed, so
        /// edits survive switching tabs. The incoming tab then creates a fresh module.
        /// </summary>
        private void tabVCASettings_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.PrevPage == this.tabVideoTracking)
            {
                this.pageVideoTracking1.UnloadData();
            }
            else if (udpModule.VCAHandle != 0)
            {
                UDPAnalysisModule.VCAConf_Apply(udpModule.VCAHandle);
                SaveVideoAnalysisSetup();
                UninitUDPAnalysisModule();
            }
        }
        #endregion // Tab Page

        #region Component Designer generated code

        /// <summary>
        /// Designer container for non-visual components; disposed in Dispose after page teardown.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl grpLive;
        /// <summary>
        /// Standalone dock for the PTZ bar; shown only for PTZ-capable cameras in
        /// SelectedObjectChanged.
        /// </summary>
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Dock for the drawing tools bar; its visibility is bound to the camera's software motion
        /// flag in the constructor.
        /// </summary>
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl_MotionControls;
        private DevExpress.XtraBars.Bar barControls;
        private DevExpress.XtraBars.BarButtonItem barItemSelect;
        private DevExpress.XtraBars.BarButtonItem barItemRectangle;
        private DevExpress.XtraBars.BarButtonItem barItemEllipse;
        private DevExpress.XtraBars.BarButtonItem barItemErase;
        /// <summary>
        /// Bound to a one-item list holding the selected camera; the mode radios and ignore-time
        /// bar bind to it.
        /// </summary>
        private System.Windows.Forms.BindingSource cameraBindingSource;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barItemEraseAll;
        private DevExpress.XtraBars.BarButtonItem barItemPolygon;
        private DevExpress.XtraBars.BarButtonItem barItemPTZ;
        /// <summary>
        /// Holds the live preview; its Resize handler keeps the view at 4:3.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panPreview;
        private DevExpress.XtraEditors.PanelControl panMotion;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar2;
        private DevExpress.XtraBars.BarButtonItem barItemFull;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutLeft;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        /// <summary>
        /// The four mode check edits share RadioGroupIndex 0, so checking one unchecks the others.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkHardwareMotion;
        private DevExpress.XtraEditors.CheckEdit chkDisableMotion;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit chkSoftwareMotion;
        /// <summary>
        /// Bound to the selected video analysis setting through SelectedVASettingChanged.
        /// </summary>
        private System.Windows.Forms.BindingSource vaSettingBindingSource;
        /// <summary>
        /// Bound to a one-item list holding the page model itself.
        /// </summary>
        private System.Windows.Forms.BindingSource pmodBindingSource;
        private DevExpress.XtraBars.BarButtonItem barItemSWMotionSettings;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        /// <summary>
        /// Bound to the camera's MotionIgnoreSeconds with a range of 1 to 60.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarIgnoreTime;
        /// <summary>
        /// Single-tile live view; its capture, paint, query and display events feed motion
        /// detection and the shape overlay.
        /// </summary>
        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveView1;
        /// <summary>
        /// Shape editor drawn over the live tile; its change events write areas to the model and
        /// VMD library.
        /// </summary>
        private Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl drawingControl1;
        private ConfigPagePanel panContainer;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider2;
        private DevExpress.XtraEditors.CheckEdit chkVideoAnalysis;
        /// <summary>
        /// Holds the analysis tabs and the IVCP message; shown in Software mode or in Hardware mode
        /// with analysis support and a tracking camera.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panView;
        private System.Windows.Forms.Panel panelMotion;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Tab pages map to native configurator pages through GetTabPage; its handlers are detached
        /// and reattached in UpdateControls.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabVCASettings;
        private DevExpress.XtraTab.XtraTabPage tabZoneAndRule;
        private DevExpress.XtraTab.XtraTabPage tabCalibration;
        private DevExpress.XtraTab.XtraTabPage tabAdvanced;
        private DevExpress.XtraTab.XtraTabPage tabClassification;
        private DevExpress.XtraTab.XtraTabPage tabTamper;
        private DevExpress.XtraTab.XtraTabPage tabVideoTracking;
        private PageVideoTracking pageVideoTracking1;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar1;
        private DevExpress.XtraEditors.PanelControl panTrackingCamera;
        private DevExpress.XtraEditors.PanelControl panEventHandling;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Its second button, index 1, is the clear button handled in its ButtonClick handler.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditTrackingPTZCamera;
        /// <summary>
        /// Receives keys from ProcessCmdKey and ProcessKeyPreview; enabled or disabled per mode.
        /// </summary>
        private Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController ptzKeyController1;
        /// <summary>
        /// Shown instead of the analysis tabs for IVCP cameras in analysis mode.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlMessage;

        /// <summary>
        /// Page teardown runs before the designer components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Page resources (model, video, VMD, native module) are released before designer
            // components are disposed, while the controls they touch still exist.
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the controls, bar items and resource images, binds the mode
        /// radios and ignore-time bar to the camera binding source, and wires the live view,
        /// drawing, tab, popup and validation events used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageVideo));
            Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance optionAppearance1 = new Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance();
            Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance optionAppearance2 = new Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem5 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem6 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem7 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem8 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem9 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem10 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem11 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem12 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem13 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem14 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem15 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem16 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem17 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem18 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.grpLive = new DevExpress.XtraEditors.GroupControl();
            this.liveView1 = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.standaloneBarDockControl_MotionControls = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.panView = new DevExpress.XtraEditors.PanelControl();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.tabVCASettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabZoneAndRule = new DevExpress.XtraTab.XtraTabPage();
            this.tabCalibration = new DevExpress.XtraTab.XtraTabPage();
            this.tabAdvanced = new DevExpress.XtraTab.XtraTabPage();
            this.tabClassification = new DevExpress.XtraTab.XtraTabPage();
            this.tabTamper = new DevExpress.XtraTab.XtraTabPage();
            this.tabVideoTracking = new DevExpress.XtraTab.XtraTabPage();
            this.pageVideoTracking1 = new PageVideoTracking();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panMotion = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panTrackingCamera = new DevExpress.XtraEditors.PanelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEditTrackingPTZCamera = new DevExpress.XtraEditors.PopupContainerEdit();
            this.subTitleBar1 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.panEventHandling = new DevExpress.XtraEditors.PanelControl();
            this.subTitleBar3 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.trkBarIgnoreTime = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.cameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutLeft = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panelMotion = new System.Windows.Forms.Panel();
            this.subTitleBar2 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkVideoAnalysis = new DevExpress.XtraEditors.CheckEdit();
            this.chkDisableMotion = new DevExpress.XtraEditors.CheckEdit();
            this.chkHardwareMotion = new DevExpress.XtraEditors.CheckEdit();
            this.chkSoftwareMotion = new DevExpress.XtraEditors.CheckEdit();
            this.panPreview = new DevExpress.XtraEditors.PanelControl();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barItemPTZ = new DevExpress.XtraBars.BarButtonItem();
            this.barControls = new DevExpress.XtraBars.Bar();
            this.barItemSelect = new DevExpress.XtraBars.BarButtonItem();
            this.barItemRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.barItemEllipse = new DevExpress.XtraBars.BarButtonItem();
            this.barItemPolygon = new DevExpress.XtraBars.BarButtonItem();
            this.barItemFull = new DevExpress.XtraBars.BarButtonItem();
            this.barItemErase = new DevExpress.XtraBars.BarButtonItem();
            this.barItemEraseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barItemSWMotionSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.vaSettingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.drawingControl1 = new Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl(this.components);
            this.panContainer = new ConfigPagePanel();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.ptzKeyController1 = new Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpLive)).BeginInit();
            this.grpLive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panView)).BeginInit();
            this.panView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabVCASettings)).BeginInit();
            this.tabVCASettings.SuspendLayout();
            this.tabVideoTracking.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panMotion)).BeginInit();
            this.panMotion.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTrackingCamera)).BeginInit();
            this.panTrackingCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditTrackingPTZCamera.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEventHandling)).BeginInit();
            this.panEventHandling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).BeginInit();
            this.layoutLeft.SuspendLayout();
            this.panelMotion.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkVideoAnalysis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableMotion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHardwareMotion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSoftwareMotion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPreview)).BeginInit();
            this.panPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vaSettingBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            this.SuspendLayout();

            // grpLive
            this.grpLive.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.grpLive, "grpLive");
            this.grpLive.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpLive.Controls.Add(this.liveView1);
            this.grpLive.Controls.Add(this.standaloneBarDockControl_MotionControls);
            this.grpLive.Controls.Add(this.standaloneBarDockControl1);
            this.grpLive.Name = "grpLive";
            this.grpLive.ShowCaption = false;

            // liveView1
            this.liveView1.AllowDrag = true;
            this.liveView1.BaseSize = 1;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView1.CaptureStreamData = true;
            this.liveView1.CurrentPage = 1;
            resources.ApplyResources(this.liveView1, "liveView1");
            this.liveView1.EnableRender = true;
            this.liveView1.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Black;
            this.liveView1.LayoutString = "1;";
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Black;
            this.liveView1.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Black;
            this.liveView1.PopupHandler = null;
            this.liveView1.PTZKeyMapEnabled = true;
            this.liveView1.SelectionColor = System.Drawing.Color.Transparent;
            this.liveView1.TileKeyMapEnabled = true;
            this.liveView1.QueryRedrawOverlay += new Teldalia.Client.Shared.EventHandlers.BeforeStreamDisplayEventHandler(this.liveView1_QueryRedrawOverlay);
            this.liveView1.Paint += new System.Windows.Forms.PaintEventHandler(this.liveView1_Paint);
            this.liveView1.BeforeDisplayStream += new Teldalia.Client.Shared.EventHandlers.StreamDisplayEventHandler(this.liveView1_BeforeDisplayStream);
            this.liveView1.StreamVideoDataCaptured += new Teldalia.Client.Shared.EventHandlers.StreamVideoDataEventHandler(this.liveView1_StreamVideoDataCaptured);

            // standaloneBarDockControl_MotionControls
            this.standaloneBarDockControl_MotionControls.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl_MotionControls, "standaloneBarDockControl_MotionControls");
            this.standaloneBarDockControl_MotionControls.Name = "standaloneBarDockControl_MotionControls";

            // standaloneBarDockControl1
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";

            // panView
            this.panView.Appearance.Options.UseFont = true;
            this.panView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panView.Controls.Add(this.labelControlMessage);
            this.panView.Controls.Add(this.tabVCASettings);
            resources.ApplyResources(this.panView, "panView");
            this.panView.Name = "panView";

            // labelControlMessage
            this.labelControlMessage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlMessage.Appearance.Font")));
            this.labelControlMessage.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlMessage.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControlMessage, "labelControlMessage");
            this.labelControlMessage.Name = "labelControlMessage";

            // tabVCASettings
            this.tabVCASettings.Appearance.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.Header.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabVCASettings.AppearancePage.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabVCASettings, "tabVCASettings");
            this.tabVCASettings.MinimumSize = new System.Drawing.Size(890, 552);
            this.tabVCASettings.Name = "tabVCASettings";
            this.tabVCASettings.SelectedTabPage = this.tabZoneAndRule;
            this.tabVCASettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabZoneAndRule,
            this.tabCalibration,
            this.tabAdvanced,
            this.tabClassification,
            this.tabTamper,
            this.tabVideoTracking});
            this.tabVCASettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabVCASettings_SelectedPageChanged);
            this.tabVCASettings.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabVCASettings_SelectedPageChanging);

            // tabZoneAndRule
            resources.ApplyResources(this.tabZoneAndRule, "tabZoneAndRule");
            this.tabZoneAndRule.Name = "tabZoneAndRule";

            // tabCalibration
            resources.ApplyResources(this.tabCalibration, "tabCalibration");
            this.tabCalibration.Name = "tabCalibration";

            // tabAdvanced
            this.tabAdvanced.Name = "tabAdvanced";
            resources.ApplyResources(this.tabAdvanced, "tabAdvanced");

            // tabClassification
            this.tabClassification.Name = "tabClassification";
            resources.ApplyResources(this.tabClassification, "tabClassification");

            // tabTamper
            this.tabTamper.Name = "tabTamper";
            resources.ApplyResources(this.tabTamper, "tabTamper");

            // tabVideoTracking
            this.tabVideoTracking.Controls.Add(this.pageVideoTracking1);
            this.tabVideoTracking.Name = "tabVideoTracking";
            resources.ApplyResources(this.tabVideoTracking, "tabVideoTracking");

            // pageVideoTracking1
            this.pageVideoTracking1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageVideoTracking1, "pageVideoTracking1");
            this.pageVideoTracking1.Name = "pageVideoTracking1";

            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panMotion, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.layoutLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lineControl1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // panMotion
            resources.ApplyResources(this.panMotion, "panMotion");
            this.panMotion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panMotion.Controls.Add(this.tableLayoutPanel3);
            this.panMotion.Name = "panMotion";

            // tableLayoutPanel3
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panTrackingCamera, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panEventHandling, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";

            // panTrackingCamera
            this.panTrackingCamera.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panTrackingCamera.Controls.Add(this.labelControl5);
            this.panTrackingCamera.Controls.Add(this.popupContainerEditTrackingPTZCamera);
            this.panTrackingCamera.Controls.Add(this.subTitleBar1);
            resources.ApplyResources(this.panTrackingCamera, "panTrackingCamera");
            this.panTrackingCamera.Name = "panTrackingCamera";

            // labelControl5
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";

            // popupContainerEditTrackingPTZCamera
            resources.ApplyResources(this.popupContainerEditTrackingPTZCamera, "popupContainerEditTrackingPTZCamera");
            this.popupContainerEditTrackingPTZCamera.Name = "popupContainerEditTrackingPTZCamera";
            this.popupContainerEditTrackingPTZCamera.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.popupContainerEditTrackingPTZCamera.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEditTrackingPTZCamera.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEditTrackingPTZCamera.Properties.Buttons1"))))});
            this.popupContainerEditTrackingPTZCamera.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEditTrackingPTZCamera_ButtonClick);
            this.popupContainerEditTrackingPTZCamera.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEditTrackingPTZCamera_QueryResultValue);
            this.popupContainerEditTrackingPTZCamera.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEditTrackingPTZCamera_QueryPopUp);

            // subTitleBar1
            this.subTitleBar1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subTitleBar1.Appearance.Font")));
            this.subTitleBar1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.subTitleBar1, "subTitleBar1");
            this.subTitleBar1.Name = "subTitleBar1";
            this.subTitleBar1.TabStop = false;

            // panEventHandling
            this.panEventHandling.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panEventHandling.Controls.Add(this.subTitleBar3);
            this.panEventHandling.Controls.Add(this.trkBarIgnoreTime);
            resources.ApplyResources(this.panEventHandling, "panEventHandling");
            this.panEventHandling.Name = "panEventHandling";

            // subTitleBar3
            this.subTitleBar3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("subTitleBar3.Appearance.BackColor")));
            this.subTitleBar3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subTitleBar3.Appearance.Font")));
            this.subTitleBar3.Appearance.Options.UseBackColor = true;
            this.subTitleBar3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.subTitleBar3, "subTitleBar3");
            this.subTitleBar3.Name = "subTitleBar3";
            this.subTitleBar3.TabStop = false;

            // trkBarIgnoreTime
            resources.ApplyResources(this.trkBarIgnoreTime, "trkBarIgnoreTime");
            this.trkBarIgnoreTime.Appearance.Options.UseFont = true;
            this.trkBarIgnoreTime.CurrentValue = 1;
            this.trkBarIgnoreTime.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.cameraBindingSource, "MotionIgnoreSeconds", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarIgnoreTime.Maximum = 60;
            this.trkBarIgnoreTime.Minimum = 1;
            this.trkBarIgnoreTime.Name = "trkBarIgnoreTime";
            this.trkBarIgnoreTime.VisibleNameLabel = true;
            this.trkBarIgnoreTime.VisibleRangeLabel = true;
            this.trkBarIgnoreTime.VisibleUnitLabel = true;

            // cameraBindingSource
            this.cameraBindingSource.AllowNew = false;
            this.cameraBindingSource.DataSource = typeof(Teldalia.Common.Entities.Camera);

            // layoutLeft
            resources.ApplyResources(this.layoutLeft, "layoutLeft");
            this.layoutLeft.Controls.Add(this.panelMotion, 0, 0);
            this.layoutLeft.Controls.Add(this.panPreview, 0, 1);
            this.layoutLeft.Name = "layoutLeft";

            // panelMotion
            this.panelMotion.Controls.Add(this.subTitleBar2);
            this.panelMotion.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panelMotion, "panelMotion");
            this.panelMotion.Name = "panelMotion";

            // subTitleBar2
            this.subTitleBar2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subTitleBar2.Appearance.Font")));
            this.subTitleBar2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.subTitleBar2, "subTitleBar2");
            this.subTitleBar2.Name = "subTitleBar2";
            this.subTitleBar2.TabStop = false;

            // tableLayoutPanel2
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.chkVideoAnalysis, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.chkDisableMotion, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkHardwareMotion, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkSoftwareMotion, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            // chkVideoAnalysis
            resources.ApplyResources(this.chkVideoAnalysis, "chkVideoAnalysis");
            this.chkVideoAnalysis.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "IsEnabledVideoAnalysisDetection", true));
            this.chkVideoAnalysis.Name = "chkVideoAnalysis";
            this.chkVideoAnalysis.Properties.Appearance.Options.UseFont = true;
            this.chkVideoAnalysis.Properties.AutoWidth = true;
            this.chkVideoAnalysis.Properties.Caption = resources.GetString("chkVideoAnalysis.Properties.Caption");
            this.chkVideoAnalysis.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkVideoAnalysis.Properties.RadioGroupIndex = 0;
            this.chkVideoAnalysis.TabStop = false;
            this.chkVideoAnalysis.CheckedChanged += new System.EventHandler(this.checkVideoAnalysis_CheckedChanged);

            // chkDisableMotion
            resources.ApplyResources(this.chkDisableMotion, "chkDisableMotion");
            this.chkDisableMotion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "IsDisabledMotionDetection", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkDisableMotion.Name = "chkDisableMotion";
            this.chkDisableMotion.Properties.Appearance.Options.UseFont = true;
            this.chkDisableMotion.Properties.AutoWidth = true;
            this.chkDisableMotion.Properties.Caption = resources.GetString("chkDisableMotion.Properties.Caption");
            this.chkDisableMotion.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkDisableMotion.Properties.RadioGroupIndex = 0;
            this.chkDisableMotion.TabStop = false;
            this.chkDisableMotion.CheckedChanged += new System.EventHandler(this.chkDisableMotion_CheckedChanged);
            this.chkDisableMotion.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.chkDisableMotion_EditValueChanging);

            // chkHardwareMotion
            resources.ApplyResources(this.chkHardwareMotion, "chkHardwareMotion");
            this.chkHardwareMotion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "IsEnabledHardwareMotionDetection", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkHardwareMotion.Name = "chkHardwareMotion";
            this.chkHardwareMotion.Properties.Appearance.Options.UseFont = true;
            this.chkHardwareMotion.Properties.AutoWidth = true;
            this.chkHardwareMotion.Properties.Caption = resources.GetString("chkHardwareMotion.Properties.Caption");
            this.chkHardwareMotion.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkHardwareMotion.Properties.RadioGroupIndex = 0;
            this.chkHardwareMotion.TabStop = false;
            this.chkHardwareMotion.CheckedChanged += new System.EventHandler(this.chkHardwareMotion_CheckedChanged);

            // chkSoftwareMotion
            resources.ApplyResources(this.chkSoftwareMotion, "chkSoftwareMotion");
            this.chkSoftwareMotion.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "IsEnabledSoftwareMotionDetection", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSoftwareMotion.Name = "chkSoftwareMotion";
            this.chkSoftwareMotion.Properties.Appearance.Options.UseFont = true;
            this.chkSoftwareMotion.Properties.AutoWidth = true;
            this.chkSoftwareMotion.Properties.Caption = resources.GetString("chkSoftwareMotion.Properties.Caption");
            this.chkSoftwareMotion.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSoftwareMotion.Properties.RadioGroupIndex = 0;
            this.chkSoftwareMotion.TabStop = false;
            this.chkSoftwareMotion.CheckedChanged += new System.EventHandler(this.chkSoftwareMotion_CheckedChanged);

            // panPreview
            this.panPreview.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panPreview.Controls.Add(this.grpLive);
            resources.ApplyResources(this.panPreview, "panPreview");
            this.panPreview.Name = "panPreview";
            this.layoutLeft.SetRowSpan(this.panPreview, 2);
            this.panPreview.Resize += new System.EventHandler(this.panPreview_Resize);

            // lineControl1
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.FitLineToArea = false;
            this.lineControl1.LineColor = System.Drawing.Color.DarkGray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Vertical;
            this.lineControl1.LineWidth = 2;
            this.lineControl1.Name = "lineControl1";

            // pmodBindingSource
            this.pmodBindingSource.AllowNew = false;
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodVideo);

            // popupControlContainer1
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.popupControlContainer1, "popupControlContainer1");
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Popup += new System.EventHandler(this.popupControlContainer1_Popup);

            // barManager1
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.barControls});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl_MotionControls);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barItemSelect,
            this.barItemRectangle,
            this.barItemEllipse,
            this.barItemPolygon,
            this.barItemFull,
            this.barItemErase,
            this.barItemEraseAll,
            this.barItemPTZ,
            this.barItemSWMotionSettings});
            this.barManager1.LargeImages = this.imageCollection2;
            this.barManager1.MaxItemId = 12;

            // bar1
            this.bar1.BarName = "PTZTools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemPTZ)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar1, "bar1");

            // barItemPTZ
            resources.ApplyResources(this.barItemPTZ, "barItemPTZ");
            this.barItemPTZ.Id = 8;
            this.barItemPTZ.ImageIndex = 0;
            this.barItemPTZ.LargeImageIndex = 0;
            this.barItemPTZ.Name = "barItemPTZ";
            this.barItemPTZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemPTZ_ItemClick);

            // barControls
            this.barControls.BarName = "DrawTools";
            this.barControls.DockCol = 0;
            this.barControls.DockRow = 0;
            this.barControls.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barControls.FloatLocation = new System.Drawing.Point(215, 441);
            this.barControls.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemSelect, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemEllipse),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemPolygon),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemFull, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemErase, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemEraseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemSWMotionSettings, true)});
            this.barControls.OptionsBar.AllowQuickCustomization = false;
            this.barControls.OptionsBar.DrawDragBorder = false;
            this.barControls.OptionsBar.UseWholeRow = true;
            this.barControls.StandaloneBarDockControl = this.standaloneBarDockControl_MotionControls;
            resources.ApplyResources(this.barControls, "barControls");

            // barItemSelect
            this.barItemSelect.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemSelect, "barItemSelect");
            this.barItemSelect.Down = true;
            this.barItemSelect.GroupIndex = 1;
            this.barItemSelect.Id = 1;
            this.barItemSelect.ImageIndex = 1;
            this.barItemSelect.Name = "barItemSelect";
            this.barItemSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemSelect_ItemClick);

            // barItemRectangle
            this.barItemRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemRectangle, "barItemRectangle");
            this.barItemRectangle.GroupIndex = 1;
            this.barItemRectangle.Id = 2;
            this.barItemRectangle.ImageIndex = 7;
            this.barItemRectangle.Name = "barItemRectangle";
            this.barItemRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRectangle_ItemClick);

            // barItemEllipse
            this.barItemEllipse.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemEllipse, "barItemEllipse");
            this.barItemEllipse.GroupIndex = 1;
            this.barItemEllipse.Id = 3;
            this.barItemEllipse.ImageIndex = 3;
            this.barItemEllipse.Name = "barItemEllipse";
            this.barItemEllipse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemEllipse_ItemClick);

            // barItemPolygon
            this.barItemPolygon.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemPolygon, "barItemPolygon");
            this.barItemPolygon.GroupIndex = 1;
            this.barItemPolygon.Id = 4;
            this.barItemPolygon.ImageIndex = 6;
            this.barItemPolygon.Name = "barItemPolygon";
            this.barItemPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemPolygon_ItemClick);

            // barItemFull
            resources.ApplyResources(this.barItemFull, "barItemFull");
            this.barItemFull.Id = 9;
            this.barItemFull.ImageIndex = 2;
            this.barItemFull.Name = "barItemFull";
            this.barItemFull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemFull_ItemClick);

            // barItemErase
            resources.ApplyResources(this.barItemErase, "barItemErase");
            this.barItemErase.Id = 5;
            this.barItemErase.ImageIndex = 4;
            this.barItemErase.Name = "barItemErase";
            this.barItemErase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemErase_ItemClick);

            // barItemEraseAll
            resources.ApplyResources(this.barItemEraseAll, "barItemEraseAll");
            this.barItemEraseAll.Id = 6;
            this.barItemEraseAll.ImageIndex = 5;
            this.barItemEraseAll.Name = "barItemEraseAll";
            this.barItemEraseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemEraseAll_ItemClick);

            // barItemSWMotionSettings
            this.barItemSWMotionSettings.ActAsDropDown = true;
            this.barItemSWMotionSettings.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barItemSWMotionSettings, "barItemSWMotionSettings");
            this.barItemSWMotionSettings.DropDownControl = this.popupControlContainer1;
            this.barItemSWMotionSettings.Id = 10;
            this.barItemSWMotionSettings.ImageIndex = 8;
            this.barItemSWMotionSettings.LargeImageIndex = 8;
            this.barItemSWMotionSettings.Name = "barItemSWMotionSettings";

            // barDockControlTop
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");

            // barDockControlBottom
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");

            // barDockControlLeft
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");

            // barDockControlRight
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");

            // imageCollection1
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));

            // imageCollection2
            resources.ApplyResources(this.imageCollection2, "imageCollection2");
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));

            // pageButtons1
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);

            // vaSettingBindingSource
            this.vaSettingBindingSource.AllowNew = false;
            this.vaSettingBindingSource.DataSource = typeof(Teldalia.Common.Entities.VideoAnalysisSetting);

            // drawingControl1
            this.drawingControl1.DrawAreaControl = null;
            optionAppearance1.Alpha = 0.3F;
            optionAppearance1.BrushColor = System.Drawing.Color.Blue;
            optionAppearance1.Color = System.Drawing.Color.Blue;
            this.drawingControl1.OptionNormalAppearance = optionAppearance1;
            optionAppearance2.Alpha = 1F;
            this.drawingControl1.OptionSelectAppearance = optionAppearance2;
            this.drawingControl1.DrawObjectMoved += new Teldalia.Client.Shared.Controls.DrawingControl.ObjectChangedEventHandler(this.drawingControl1_DrawObjectMoved);
            this.drawingControl1.DrawObjectAdded += new Teldalia.Client.Shared.Controls.DrawingControl.ObjectChangedEventHandler(this.drawingControl1_DrawObjectAdded);
            this.drawingControl1.DrawObjectRemoved += new Teldalia.Client.Shared.Controls.DrawingControl.ObjectChangedEventHandler(this.drawingControl1_DrawObjectRemoved);
            this.drawingControl1.BeforeDrawTracker += new System.Windows.Forms.PaintEventHandler(this.drawingControl1_BeforeDrawTracker);
            this.drawingControl1.DrawObjectResized += new Teldalia.Client.Shared.Controls.DrawingControl.ObjectChangedEventHandler(this.drawingControl1_DrawObjectResized);
            this.drawingControl1.ActiveToolChanged += new System.EventHandler(this.drawingControl1_ActiveToolChanged);

            // panContainer
            this.panContainer.Controls.Add(this.panView);
            this.panContainer.Controls.Add(this.tableLayoutPanel1);
            this.panContainer.Controls.Add(this.popupControlContainer1);
            this.panContainer.Controls.Add(this.pageButtons1);
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.MaximumSize = new System.Drawing.Size(900, 800);
            this.panContainer.Name = "panContainer";

            // resourceProvider1
            this.resourceProvider1.ImageCollection = this.imageCollection2;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = Teldalia.SharedResources.SharedResources.PTZ;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = Teldalia.SharedResources.SharedResources.DrawTool_Select;
            resourceImageItem2.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = Teldalia.SharedResources.SharedResources.DrawTool_AllSelect;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Ellipse;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem5.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Erase;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = Teldalia.SharedResources.SharedResources.DrawTool_EraseAll;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem7.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Polygon;
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem8.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Rectangle;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem9.Icon = Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem9.Image = null;
            resourceImageItem9.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem8);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem9);

            // resourceProvider2
            this.resourceProvider2.ImageCollection = this.imageCollection1;
            this.resourceProvider2.ImageList = null;
            resourceImageItem10.Icon = Teldalia.SharedResources.SharedResources.PTZ;
            resourceImageItem10.Image = null;
            resourceImageItem10.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem11.Icon = null;
            resourceImageItem11.Image = Teldalia.SharedResources.SharedResources.DrawTool_Select;
            resourceImageItem11.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem12.Icon = Teldalia.SharedResources.SharedResources.DrawTool_AllSelect;
            resourceImageItem12.Image = null;
            resourceImageItem12.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem13.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Ellipse;
            resourceImageItem13.Image = null;
            resourceImageItem13.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem14.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Erase;
            resourceImageItem14.Image = null;
            resourceImageItem14.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem15.Icon = Teldalia.SharedResources.SharedResources.DrawTool_EraseAll;
            resourceImageItem15.Image = null;
            resourceImageItem15.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem16.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Polygon;
            resourceImageItem16.Image = null;
            resourceImageItem16.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem17.Icon = Teldalia.SharedResources.SharedResources.DrawTool_Rectangle;
            resourceImageItem17.Image = null;
            resourceImageItem17.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem18.Icon = Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem18.Image = null;
            resourceImageItem18.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem10);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem11);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem12);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem13);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem14);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem15);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem16);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem17);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem18);

            // ptzKeyController1
            this.ptzKeyController1.Enabled = true;
            this.ptzKeyController1.EnableKey = Teldalia.Client.Shared.Controls.KeyMaps.EnableKeys.None;
            this.ptzKeyController1.TargetControl = null;

            // PageVideo
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(913, 750);
            this.Name = "PageVideo";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageVideo_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.grpLive)).EndInit();
            this.grpLive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panView)).EndInit();
            this.panView.ResumeLayout(false);
            this.panView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabVCASettings)).EndInit();
            this.tabVCASettings.ResumeLayout(false);
            this.tabVideoTracking.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panMotion)).EndInit();
            this.panMotion.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTrackingCamera)).EndInit();
            this.panTrackingCamera.ResumeLayout(false);
            this.panTrackingCamera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditTrackingPTZCamera.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEventHandling)).EndInit();
            this.panEventHandling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).EndInit();
            this.layoutLeft.ResumeLayout(false);
            this.panelMotion.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkVideoAnalysis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisableMotion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHardwareMotion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSoftwareMotion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPreview)).EndInit();
            this.panPreview.ResumeLayout(false);
            this.panPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vaSettingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion // Component Designer generated code
    }
}
