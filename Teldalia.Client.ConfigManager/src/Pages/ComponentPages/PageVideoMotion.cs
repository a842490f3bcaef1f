/*
 * Shows one camera's live video, lets the user draw motion-detection areas over it, and feeds each
 * captured frame to a software motion detector. LoadData sets the model and subscribes to its
 * events. It then starts the stream, creates or closes the detector to match the detect type, and
 * rebuilds the areas. UnloadData and Dispose undo these steps. Each add, remove, move or resize of
 * an area writes the areas back to the model in tile pixels and pushes the analyzer XML to the
 * detector. The capture callback runs DetectMotion under lockVmdLibrary and sets redrawOverlay
 * under lockRedraw. The display callbacks read that flag to decide whether to repaint the overlay
 * on a frame, and clear it after painting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DrawingControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	/// <summary>
	/// Config sub-page for video motion. LoadData and UnloadData do the real work of the sub-page
	/// contract. SaveChanges, CancelChanges, SelectedObject and PropertyChanged are empty, so
	/// saving, cancelling and device switches are handled through the model's events instead.
	/// </summary>
	public class PageVideoMotion : ConfigPageBase, IConfigSubPage, IConfigPage, IUnloadable
	{
		#region Members

        /// <summary>
        /// Windows message code for a key release. ProcessKeyPreview matches it to pass key-ups to
        /// the PTZ controller.
        /// </summary>
        private const int WM_KEYUP = 0x0101;

        /// <summary>
        /// Set in LoadData before any other step reads it. Later calls expect it to be present.
        /// </summary>
        private PmodVideo pmodVideo = null;
        /// <summary>
        /// Null whenever the detect type is not SoftwareMotion or the page has been unloaded. It is
        /// created in UpdateCurrentVADetectType, and closed there or in Uninitialize.
        /// </summary>
        private VMDLibrary vmdLibrary = null;
	    /// <summary>
	    /// True between StartLiveVideo and StopLiveVideo. It makes a repeated start or stop do
	    /// nothing.
	    /// </summary>
	    private bool startLiveVideo = false;
        /// <summary>
        /// Created once with the page and reused for its whole life. The constructor puts it in the
        /// popup, and it is reloaded each time the popup opens.
        /// </summary>
        private PageSoftwareMotionSetting pageSWMotionSetting = new PageSoftwareMotionSetting();

        /// <summary>
        /// Guards vmdLibrary, which is created, closed and used from the capture callback, paint
        /// handlers and UI events. Every read and write of the field goes through this lock.
        /// </summary>
        private object lockVmdLibrary = new object ();
        /// <summary>
        /// Guards redrawOverlay between the capture callback, the display callbacks and UI
        /// handlers.
        /// </summary>
        private object lockRedraw = new object();

        /// <summary>
        /// Starts true so the first frame paints the overlay. Any change to the areas, a resize or
        /// detected motion sets it again.
        /// </summary>
        private bool redrawOverlay = true;

        #endregion

	    /// <summary>
	    /// Tab stops recur only while there are unsaved changes.
	    /// </summary>
	    protected override bool RecurrenceTabStop { get { return this.PresentationModel.IsUnsavedChanges; } }

        /// <summary>
        /// Builds the controls and wires the motion toolbar and the settings popup. No model is
        /// attached until LoadData runs.
        /// </summary>
        public PageVideoMotion()
		{
			// The controls must exist before the binding and popup setup below can refer to them.
			InitializeComponent();

            // The motion toolbar is shown only while software motion detection is enabled on the
            // camera.
            standaloneBarDockControl_MotionControls.DataBindings.Add(new Binding("Visible", this.cameraBindingSource, "IsEnabledSoftwareMotionDetection", true, DataSourceUpdateMode.OnPropertyChanged));

            //add page
            this.popupControlContainer1.Controls.Add(pageSWMotionSetting);
            // The popup takes its size from the settings page before that page is docked to fill
            // it.
            this.popupControlContainer1.Size = this.pageSWMotionSetting.Size;
            this.pageSWMotionSetting.Dock = DockStyle.Fill;
		}

        #region Properties

        /// <summary>
        /// Reads and writes the same pmodVideo field, so LoadData setting the field is enough for
        /// every PresentationModel reader.
        /// </summary>
        protected PmodVideo PresentationModel { get { return pmodVideo; } set { pmodVideo = value; } }

	    #endregion

        #region Initialize / Uninitialize

	    /// <summary>
	    /// Runs on load and again on each device switch, so the bindings follow the newly selected
	    /// camera.
	    /// </summary>
	    private void InitDataBindingSource()
	    {
            // Each binding source gets a one-item list, so it always points at the currently
            // selected camera and model.
            SafeSetBindingListToBindingSource(cameraBindingSource, new BindingList<Camera>() { this.PresentationModel.SelectedCamera });
            SafeSetBindingListToBindingSource(this.pmodBindingSource, new BindingList<PmodVideo>() { this.PresentationModel });
	    }

        protected override void OnLoad(EventArgs e)
	    {
	        base.OnLoad(e);

	        // Only the bar item tooltips are set up here.
	        this.InitRibbonControl();

            // The live view is made 10 pixels taller and allowed to stretch. The panel resize
            // handler then sets the final height.
            this.liveView1.Height += 10;
            this.liveView1.AllowStretching = true;
	    }

	    /// <summary>
	    /// Hooks the model events, registers the binding sources, and prepares the display tile and
	    /// PTZ keys. It reads PresentationModel, so LoadData must set pmodVideo before calling it.
	    /// </summary>
	    private void Initialize ( PmodConfigManager model )
		{
            //subscribe events
            this.PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            this.PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            this.PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            this.PresentationModel.VADetectTypeChanged += PresentationModel_VADetectTypeChanged;
            this.PresentationModel.SelectedVASettingChanged += PresentationModel_SelectedVASettingChanged;
            this.PresentationModel.CameraVideoSignalChanged += PresentationModel_CameraVideoSignalChanged;

            //setup binding sources' current instances
		    AddBindingSourceInstance<Camera>(cameraBindingSource);
            // Each source registered here is removed again by type in Uninitialize.
            AddBindingSourceInstance<VideoAnalysisSetting>(vaSettingBindingSource);
		    AddBindingSourceInstance<PmodVideo>(pmodBindingSource);

            // The tile is selected right after the display control is set up. Later code reads
            // SelectedTile for sizes and display ID.
            this.liveView1.InitDisplayControl(this.PresentationModel.Connection, false);
            this.liveView1.SelectedTile = this.liveView1.TileBindings[0];

		    // Turns off DirectDraw for this display when the GDI setting is on.
		    if (Teldalia.Client.ConfigManager.Properties.Settings.Default.DrawUseGDI)
		    {
		        this.PresentationModel.VideoManager.SetUseDirectDraw(this.liveView1.DisplayID, false, true);
		    }

            // Binds the PTZ keys to this live view. ProcessCmdKey and ProcessKeyPreview then
            // forward keyboard input to this controller.
            this.ptzKeyController1.Initialize(this.PresentationModel.Connection, this.liveView1);
		}

        /// <summary>
        /// Hides the PTZ panel and unhooks model events, then removes binding instances and closes
        /// the detector. The display control is torn down only on a real dispose. UnloadData passes
        /// false so the page can be loaded again.
        /// </summary>
        private void Uninitialize(bool disposing)
        {
            // Covers UnloadData or Dispose running before LoadData has ever set a model.
            if (this.PresentationModel != null)
            {
                // Closes the PTZ dock panel that barItemPTZ opens, so it does not stay open for a
                // page that has left.
                this.PresentationModel.CommandModel.ExecuteCommand ( this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs ( ClientDockPanelType.PTZ, false ) );

                //unsubscribe events
                this.PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                this.PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                this.PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                this.PresentationModel.VADetectTypeChanged -= PresentationModel_VADetectTypeChanged;
                this.PresentationModel.SelectedVASettingChanged -= PresentationModel_SelectedVASettingChanged;
                this.PresentationModel.CameraVideoSignalChanged -= PresentationModel_CameraVideoSignalChanged;
            }

            //remove binding sources' current instances
            this.RemoveBindingSourceInstance<Camera>();
            this.RemoveBindingSourceInstance<VideoAnalysisSetting>();
            this.RemoveBindingSourceInstance<PmodVideo>();

            if (disposing)
            {
                this.liveView1.UninitDisplayControl();
            }

            // The detector is closed under its lock. A capture callback already inside
            // DetectMotion finishes first, and later callbacks see null and return.
            lock (this.lockVmdLibrary)
            {
                if (this.vmdLibrary != null)
                {
                    this.vmdLibrary.Close();
                    this.vmdLibrary = null;
                }
            }
	    }

        /// <summary>
        /// Sets ControlDisposing before the teardown, so QueryRedrawOverlay stops answering while
        /// controls are being released.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
	    {
            this.ControlDisposing = disposing;

            Uninitialize(disposing);
	    }

        /// <summary>
        /// Starts the live stream once. A second call is ignored until StopLiveVideo clears the
        /// flag. The drawing surface is attached to the tile only after the video is started in it.
        /// </summary>
        private void StartLiveVideo(Device device)
        {
            if (this.startLiveVideo)
            {
                return;
            }

            this.startLiveVideo = true;

            this.liveView1.StartVideoInSpecifiedTileWithOverlay(device.Camera, new Point(1, 1), true);
            // Starts the RGB24 capture that raises StreamVideoDataCaptured for the detector. It
            // uses the live view's session ID from the video started just above.
            this.PresentationModel.VideoManager.StartCaptureStream(this.liveView1.StreamSessionID, device, StreamType.RGB24);
            this.drawingControl1.DrawAreaControl = this.liveView1.SelectedTile.ParentControl;
        }

        /// <summary>
        /// Stops the stream only if one was started. If the model is already gone, the flag is
        /// still cleared so a later start is not blocked.
        /// </summary>
        private void StopLiveVideo()
        {
            if (!this.startLiveVideo)
            {
                return;
            }
            this.startLiveVideo = false;

            if (this.PresentationModel == null)
            {
                return;
            }

            // The session ID is read here, before StopAllVideo stops the tile's video.
            this.PresentationModel.VideoManager.StopCaptureStream(this.liveView1.StreamSessionID, this.PresentationModel.SelectedDevice, StreamType.RGB24);
            this.liveView1.StopAllVideo();
        }

        /// <summary>
        /// PTZ needs both camera support and the user's permission for this device. The drawing
        /// tools and the motion bar are enabled only in Motion mode.
        /// </summary>
        private void UpdateControls()
        {
            if (this.PresentationModel.SelectedCamera.PTZEnabled &&
            this.PresentationModel.ConfigManager.Connection.User.HasDevicePermission(PermissionsEnum.Device_PTZControl, this.PresentationModel.SelectedDevice.ID))
            {
                barItemPTZ.Enabled = true;
            }
            else
            {
                barItemPTZ.Enabled = false;
            }

            // Both flags follow the same test, so outside Motion mode the areas are neither
            // editable nor shown.
            this.drawingControl1.Enabled  = this.PresentationModel.VADetectType == VADetectType.SoftwareMotion;
            this.drawingControl1.ShowFigures = this.PresentationModel.VADetectType == VADetectType.SoftwareMotion;

            // This tests SupportsPTZ, while the button above tests PTZEnabled and permission. So
            // the PTZ bar can be visible while its button is disabled.
            if (this.PresentationModel.SelectedCamera.SupportsPTZ)
            {
                standaloneBarDockControl1.Visible = true;
            }
            else
            {
                standaloneBarDockControl1.Visible = false;
            }

            // Sets visibility directly from the detect type, in addition to the Visible binding
            // added in the constructor.
            this.standaloneBarDockControl_MotionControls.Visible = this.PresentationModel.VADetectType == VADetectType.SoftwareMotion;
        }

        /// <summary>
        /// Creates the detector when the detect type is Motion, loads the stored areas and pushes
        /// the settings to it. For any other type it clears the areas and closes the detector, so
        /// motion is never run or drawn outside Motion mode.
        /// </summary>
        private void UpdateCurrentVADetectType()
        {
            if (this.PresentationModel.VADetectType == VADetectType.SoftwareMotion)
            {
                //初始化vmdLibrary
                lock (this.lockVmdLibrary)
                {
                    if (this.vmdLibrary == null)
                    {
                        // A new detector starts without setup. The areas and XML are pushed to it
                        // just below.
                        this.vmdLibrary = new VMDLibrary();

                        // The motion buffer is what ClearBuffer and MotionBuffer act on elsewhere
                        // on this page.
                        this.vmdLibrary.UseMotionBuffer = true;
                    }
                }

                // The areas are loaded before the settings are pushed, so the detector receives
                // the XML for the current setting.
                LoadDrawAreaData();

                //motion, load analyzer settings to VMD (x only)
                UpdateMotionSetupToVMD();
            }
            else
            {
                // Removing without events keeps this clear-out from writing an empty area list to
                // the model through ApplyChangedArea.
                this.drawingControl1.RemoveAllObjectWithoutEvent();
                this.drawingControl1.InvalidateDrawAreaControl(true);

                lock (this.lockVmdLibrary)
                {
                    if (this.vmdLibrary != null)
                    {
                        this.vmdLibrary.Close();
                        this.vmdLibrary = null;
                    }
                }
            }
        }

        private void ChangeDrawTool(DrawToolType toolType)
        {
            this.drawingControl1.ActiveTool = toolType;
        }

        /// <summary>
        /// Rebuilds the drawn areas from the selected detail setting. Stored points are scaled to
        /// the tile's current width and height. With no setting or no items, one area covering the
        /// whole picture is made instead, so motion is always watched somewhere.
        /// </summary>
        private void LoadDrawAreaData()
        {
            // No areas are built outside Motion mode.
            if (this.PresentationModel.VADetectType != VADetectType.SoftwareMotion)
            {
                return;
            }

            //load area data from the selected VA detail setting
            if (this.PresentationModel.SelectedVADetailSetting != null &&
                this.PresentationModel.SelectedVADetailSetting.VAItems.Count > 0)
            {
                // Objects are removed without events, so clearing before a reload does not write
                // an empty area list back to the model.
                this.drawingControl1.RemoveAllObjectWithoutEvent();

                if (this.PresentationModel.SelectedVADetailSetting != null)
                {
                    // Each non-null item becomes one area, drawn with the tool its stored shape
                    // type maps to.
                    foreach (var saItem in this.PresentationModel.SelectedVADetailSetting.VAItems)
                    {
                        if (saItem != null)
                        {
                            this.drawingControl1.LoadAreaFrom(this.ChangeShapeTypeToDrawType(saItem.ShapeType), saItem.Name,
                                this.PresentationModel.SelectedVADetailSetting.GetVideoAnalysisPoints(saItem, 
                                this.liveView1.SelectedTile.Width, this.liveView1.SelectedTile.Height), false);
                        }
                    }
                }
            }
            else
            {
                // Same call as the Full button, so a setting with no items behaves as if Full had
                // been pressed.
                this.drawingControl1.MakeWholeArea(true);
            }

            // Ensures the next QueryRedrawOverlay on the selected display asks for a repaint with
            // the new areas.
            this.redrawOverlay = true;
            this.drawingControl1.InvalidateDrawAreaControl(false);

            // The shape tools stay enabled only while the drawing control can accept another
            // object.
            this.EnableDrawTools(this.drawingControl1.CanAddDrawObject);
        }

        /// <summary>
        /// Maps a stored shape to a drawing tool. An unknown shape type falls back to Select.
        /// </summary>
        private DrawToolType ChangeShapeTypeToDrawType(VAShapeType type)
        {
            // Pointer is the default. Any shape type not listed in the switch keeps it, while
            // Polygon, Rectangle and Ellipse map to their matching tools.
            DrawToolType res = DrawToolType.Pointer;

            switch (type)
            {
                case VAShapeType.Polygon:
                    res = DrawToolType.Polygon;
                    break;
                case VAShapeType.Rectangle:
                    res = DrawToolType.Rectangle;
                    break;
                case VAShapeType.Ellipse:
                    res = DrawToolType.Ellipse;
                    break;
            }

            return res;
        }

        /// <summary>
        /// Writes the drawn areas back to the model in the tile's current pixel size. The new XML
        /// is then pushed to the detector at once, so the overlay reflects the edit before anything
        /// is saved.
        /// </summary>
        private void ApplyChangedArea()
        {
            // Area events can fire before LoadData has set a model. Then there is nothing to write
            // to.
            if (this.PresentationModel == null)
            {
                return;
            }

            // The tile width and height are sent with the shapes. LoadDrawAreaData later scales
            // stored points to the same tile size.
            this.PresentationModel.UpdateAnalyzerData(
                this.liveView1.SelectedTile.Width, this.liveView1.SelectedTile.Height, this.drawingControl1.GraphicsList);

            //直接做快顯回應
            this.UpdateMotionSetupToVMD();
        }

        /// <summary>
        /// Loads the selected setting's analyzer XML into the detector. This does nothing outside
        /// Motion mode, while no detector exists, or while no setting is selected.
        /// </summary>
        private void UpdateMotionSetupToVMD()
        {
            if (this.PresentationModel.VADetectType != VADetectType.SoftwareMotion)
            {
                return;
            }

            //motion only: load setting to VMDLibrary form XML String
            lock (this.lockVmdLibrary)
            {
                // The detector exists only after UpdateCurrentVADetectType has run in Motion mode.
                // The setting comes from the model and may be unset.
                if (this.vmdLibrary != null && this.PresentationModel.SelectedVASetting != null)
                {
                    // Runs under the detector lock, so a frame is never analysed while the setup
                    // is being replaced.
                    this.vmdLibrary.SetSetupDataByXml(this.PresentationModel.SelectedVASetting.AnalyzerDataXml);

                }
            }
        }

        /// <summary>
        /// Only the shape tools are switched. Select, Full, Erase and Erase all stay enabled, so
        /// areas can still be edited or removed once the limit is reached.
        /// </summary>
        private void EnableDrawTools(bool enable)
        {
            this.barItemRectangle.Enabled = enable;
            this.barItemEllipse.Enabled = enable;
            this.barItemPolygon.Enabled = enable;
        }

        #endregion

        #region override

        /// <summary>
        /// PTZ keys are handled first. A key the controller consumes goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.ptzKeyController1.ProcessCmdKey(ref msg, keyData))
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Key-up messages go to the PTZ controller too, so a move started on key-down can end. The
        /// message still continues to the base handler.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                // The return value is ignored, so the message always continues to the base handler
                // below.
                this.ptzKeyController1.ProcessCmdKey(ref m);
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region IConfigSubPage

        /// <summary>
        /// The stream stops first, so no capture callback is feeding the detector when Uninitialize
        /// closes it.
        /// </summary>
        public void UnloadData()
        {
            StopLiveVideo();

            Uninitialize(false);
        }

        /// <summary>
        /// Order matters here. The model must be set before Initialize subscribes to it, and the
        /// stream must be running before the detect type is applied, because LoadDrawAreaData sizes
        /// the areas from the selected tile.
        /// </summary>
        public void LoadData(PmodConfigManager pmodConfMng, object dataObject)
        {
            // The cast throws InvalidCastException if the data object is not a PmodVideo.
            this.pmodVideo = (PmodVideo) dataObject;

            Initialize(pmodConfMng);

            StartLiveVideo(this.PresentationModel.SelectedDevice);

            UpdateCurrentVADetectType();

            // Bindings are set after the detector and areas exist. UpdateControls then sets
            // control state from the same model.
            InitDataBindingSource();
            UpdateControls();
        }

        /// <summary>
        /// Saving is handled through SaveChangesFinished, not here.
        /// </summary>
        public void SaveChanges()
        {
        }

        /// <summary>
        /// Rollback is handled through CancelChangesFinished, not here.
        /// </summary>
        public void CancelChanges()
        {
        }

        /// <summary>
        /// Device switches arrive through SelectedObjectChanged instead.
        /// </summary>
        public void SelectedObject(object dataObject)
        {
        }

        public void PropertyChanged()
        {
        }

        #endregion

        #region Bind Data's Events

        /// <summary>
        /// Marshals to the UI thread, commits the edits, then reloads the detector from the saved
        /// setting.
        /// </summary>
        private void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // Save may finish on another thread. Invoke blocks that thread until the UI-thread
            // call returns.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            this.EndEditBindingSources();
            this.ResetEditBindingSources();

            this.Focus();

             //更新快顯
            UpdateMotionSetupToVMD();
        }

        /// <summary>
        /// When changes are cancelled, the area events are unhooked while the binding sources roll
        /// back and the detect type and areas are rebuilt from the restored data. Reloading the
        /// areas from the restored setting must not call ApplyChangedArea and write them back as
        /// new edits.
        /// </summary>
        private void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            // A cancel that arrives while the page is disposing is ignored, since the controls may
            // already be torn down.
            if (this.Disposing)
            {
                return;
            }

            this.drawingControl1.DrawObjectAdded -= drawingControl1_DrawObjectAdded;
            this.drawingControl1.DrawObjectRemoved -= drawingControl1_DrawObjectRemoved;
            // DrawObjectResized stays subscribed during the rollback. Only added, removed and
            // moved are unhooked.
            this.drawingControl1.DrawObjectMoved -= drawingControl1_DrawObjectMoved;

            this.CancelEditBindingSources();
            this.ResetEditBindingSources();

            // Rebuilds the detector and areas from the restored values, including a detect type
            // that the cancel may have restored.
            UpdateCurrentVADetectType();

            this.drawingControl1.DrawObjectAdded += drawingControl1_DrawObjectAdded;
            this.drawingControl1.DrawObjectRemoved += drawingControl1_DrawObjectRemoved;
            this.drawingControl1.DrawObjectMoved += drawingControl1_DrawObjectMoved;

            this.Focus();
        }

        /// <summary>
        /// On a device switch, stale motion history is cleared first, then bindings are rebound and
        /// the stream is restarted on the new device. The Select tool is restored so no half-drawn
        /// shape carries over.
        /// </summary>
        private void PresentationModel_SelectedObjectChanged ( object selectedObject )
        {
            // The cast throws if the selected object is not a Device.
            Device device = (Device)selectedObject;

            lock (this.lockVmdLibrary)
            {
                if (this.vmdLibrary != null)
                {
                    this.vmdLibrary.ClearBuffer();
                }
            }

            InitDataBindingSource();
            // Stop comes before start, because StartLiveVideo ignores calls while the started flag
            // is still set.
            StopLiveVideo();
            StartLiveVideo(device);
            UpdateControls();

            this.barItemSelect.Down = true;
            this.ChangeDrawTool(DrawToolType.Pointer);

            this.ptzKeyController1.Load();
        }

        private void PresentationModel_VADetectTypeChanged(object sender, EventArgs e)
        {
            // Detector and areas are updated first, then control state, both from the same new
            // detect type.
            UpdateCurrentVADetectType();

            UpdateControls();
        }

        private void PresentationModel_SelectedVASettingChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A detector is only touched when the signal is lost. The check runs before marshalling,
        /// so frames with a signal cost no cross-thread Invoke.
        /// </summary>
        private void PresentationModel_CameraVideoSignalChanged(object sender, EventArgs e)
        {
            if (this.PresentationModel.SelectedCamera.HasVideoSignal)
            {
                return;
            }

            if (InvokeRequired)
            {
                Invoke(new EventHandler(PresentationModel_CameraVideoSignalChanged), new object[] { sender, e });
                return;
            }

            lock (this.lockVmdLibrary)
            {
                if (this.vmdLibrary != null && this.vmdLibrary.MotionBuffer != null)
                {
                    this.vmdLibrary.ClearBuffer();
                }
            }
        }

        #endregion

        #region Bar Element's Events

        private void barItemSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ChangeDrawTool(DrawToolType.Pointer);
        }

        private void barItemRectangle_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ChangeDrawTool(DrawToolType.Rectangle);
        }

        private void barItemEllipse_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ChangeDrawTool(DrawToolType.Ellipse);
        }

        private void barItemPolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ChangeDrawTool(DrawToolType.Polygon);
        }

        private void barItemErase_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.drawingControl1.RemoveSelectedObject();
        }

        private void barItemEraseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.drawingControl1.RemoveAllObject();
        }

        private void barItemFull_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.drawingControl1.MakeWholeArea(true);
        }

        private void barItemPTZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the PTZ panel for the selected device. Uninitialize closes the same panel type
            // when the page leaves.
            this.PresentationModel.CommandModel.ExecuteCommand(
                this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.PTZ, true, this.PresentationModel.SelectedDevice));
        }

        #endregion

        #region Program Event

        /// <summary>
        /// When titles are shown, a borderless modal box is placed along the bottom of the video, 5
        /// pixels above its lower edge. The title is applied only on OK. The area is committed
        /// whatever the dialog result.
        /// </summary>
        private void drawingControl1_DrawObjectAdded(object sender, ObjectChangedEventArgs e)
	    {
            if (this.drawingControl1.ShowTitle)
            {
                var areaTitleForm = new PopupForm();

                var areaTitleUC = new PageAreaTitle();

                // Converted to screen coordinates, because the popup form is placed on the screen
                // and not inside this page.
                var r = this.liveView1.RectangleToScreen(this.liveView1.DisplayRectangle);

                areaTitleForm.FormBorderStyle = FormBorderStyle.None;
                areaTitleForm.StartPosition = FormStartPosition.Manual;
                // Example: a view at screen y 100 with height 480 and a title control 40 pixels
                // high puts the form at y 535, which is 100 + 480 - 40 - 5.
                areaTitleForm.Location = new Point(r.X, r.Y + r.Height - areaTitleUC.Height - 5);
                areaTitleForm.Size = new Size(r.Width, areaTitleUC.Height);

                areaTitleForm.LoadConfigPage(areaTitleUC);

                if (areaTitleForm.ShowDialog() == DialogResult.OK)
                {
                    // Only the first changed object receives the title.
                    e.ChangedObjects[0].ObjectTitle = areaTitleUC.AreaTitle;
                }

                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                areaTitleForm.Dispose();
            }

	        // Runs after the title dialog, so any title is already on the object when the areas
	        // are written back.
	        ApplyChangedArea();

            // A new area may reach the drawing control's object limit, which turns the shape tools
            // off.
            this.EnableDrawTools(this.drawingControl1.CanAddDrawObject);

            lock (this.lockRedraw)
            {
                redrawOverlay = true;
            }
	    }

	    private void drawingControl1_DrawObjectRemoved(object sender, ObjectChangedEventArgs e)
	    {
            ApplyChangedArea();

            // Removing an area can free room again and re-enable the shape tools.
            this.EnableDrawTools(this.drawingControl1.CanAddDrawObject);

            lock (this.lockRedraw)
            {
                redrawOverlay = true;
            }
        }

        /// <summary>
        /// A resize keeps the area count the same, so the tool buttons are left as they are.
        /// </summary>
        private void drawingControl1_DrawObjectResized(object sender, ObjectChangedEventArgs e)
        {
            ApplyChangedArea();

            lock (this.lockRedraw)
            {
                redrawOverlay = true;
            }
        }

	    private void drawingControl1_DrawObjectMoved(object sender, ObjectChangedEventArgs e)
	    {
            ApplyChangedArea();

            lock (this.lockRedraw)
            {
                redrawOverlay = true;
            }
        }

        /// <summary>
        /// Keeps the toggle buttons in step when the tool changes from inside the drawing control.
        /// </summary>
        private void drawingControl1_ActiveToolChanged(object sender, EventArgs e)
        {
            // All four buttons are check buttons in GroupIndex 1. Setting Down on one releases the
            // others, and an unlisted tool leaves the buttons unchanged.
            switch (this.drawingControl1.ActiveTool)
            {
                case DrawToolType.Ellipse:
                    this.barItemEllipse.Down = true;
                    break;

                case DrawToolType.Polygon:
                    this.barItemPolygon.Down = true;
                    break;

                case DrawToolType.Rectangle:
                    this.barItemRectangle.Down = true;
                    break;

                case DrawToolType.Pointer:
                    this.barItemSelect.Down = true;
                    break;
            }
        }

        /// <summary>
        /// The settings page is reloaded on every open, so it shows the current model's values.
        /// </summary>
        private void popupControlContainer1_Popup(object sender, EventArgs e)
        {
            this.pageSWMotionSetting.LoadData(this.PresentationModel);
        }

        /// <summary>
        /// Draws the detector's motion bitmap scaled to the whole tile, under the areas and their
        /// trackers. It holds the detector lock while drawing, so the bitmap cannot be released
        /// mid-draw. Exceptions are logged and not rethrown, because throwing from a paint handler
        /// would break every later repaint.
        /// </summary>
        private void drawingControl1_BeforeDrawTracker(object sender, PaintEventArgs e)
        {
            try
            {
                lock (this.lockVmdLibrary)
                {
                    // The tile check protects the size used for the destination rectangle below.
                    if (this.vmdLibrary == null || this.vmdLibrary.MotionBitmap == null || this.liveView1.SelectedTile == null)
                    {
                        return;
                    }

                    // Example: a 320x240 motion bitmap on a 640x480 tile is drawn at twice its
                    // size.
                    e.Graphics.DrawImage(
                        this.vmdLibrary.MotionBitmap,
                        new Rectangle(0, 0, this.liveView1.SelectedTile.Width, this.liveView1.SelectedTile.Height)
                        );
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Repaints the areas on ordinary control paints. Errors are logged, not thrown, for the
        /// same reason as the tracker painter.
        /// </summary>
        private void liveView1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.liveView1.SelectedTile == null)
                {
                    return;
                }

                // Draws through the drawing control's own target. BeforeDisplayStream instead
                // draws on the device context of the video frame.
                this.drawingControl1.DrawObjects();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Runs on each captured frame and feeds it to the motion detector. The detector lock is
        /// taken before the device check, so the detector cannot be closed by another thread
        /// between the null test and DetectMotion.
        /// </summary>
        private void liveView1_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            var isMotion = false;

            // Checked before any lock. A mode switch during a frame is caught by the detector null
            // check inside the lock.
            if (this.PresentationModel.VADetectType != VADetectType.SoftwareMotion)
            {
                return;
            }

            if (this.pmodVideo == null)
            {
                return;
            }

            lock (this.lockVmdLibrary)
            {
                // Frames from a device other than the selected one are dropped, so a stream still
                // running after a camera switch does not feed the new camera's detector.
                if (this.pmodVideo.SelectedDevice.DeviceID != e.DeviceID)
                {
                    return;
                }

                // Null after leaving Motion mode or after unload, so frames are then dropped.
                if (this.vmdLibrary == null)
                {
                    return;
                }

                switch (e.StreamDataType)
                {
                    case StreamVideoDataEventArgs.StreamDataTypeEnum.RGB24:

                        // Bitmap frames go in as RGB24 and YUV frames as YUV422. Any other data
                        // type leaves isMotion false. A result above zero counts as motion and
                        // asks for an overlay repaint.
                        isMotion = this.vmdLibrary.DetectMotion(VMDLibrary.BufferFormatType.FormatRGB, e.Width, e.Height, e.StreamData) > 0;

                        break;
                    case StreamVideoDataEventArgs.StreamDataTypeEnum.YUV422:

                        isMotion = this.vmdLibrary.DetectMotion(VMDLibrary.BufferFormatType.FormatYUV422, e.Width, e.Height, e.StreamData) > 0;

                        break;
                }
            }

            // The redraw flag is set outside the detector lock, so the two locks are never held
            // together on this path.
            if (isMotion)
            {
                lock (this.lockRedraw)
                {
                    redrawOverlay = true;
                }
            }
        }


        /// <summary>
        /// Paints the areas straight onto the device context of the frame about to be shown.
        /// Clearing the flag afterwards means frames with no new motion and no edit skip the
        /// overlay work until something sets it again.
        /// </summary>
        private void liveView1_BeforeDisplayStream(object sender, StreamDisplayEventArgs e)
        {
            // The Graphics wraps the device context handed in by the display callback and is
            // disposed before the callback returns.
            using (var g = Graphics.FromHdcInternal(e.DCHandle))
            {
                this.drawingControl1.DrawObjects(g);

                lock (this.lockRedraw)
                {
                    redrawOverlay = false;
                }
            }
        }

        /// <summary>
        /// Answers the display loop's question of whether the overlay must be repainted for this
        /// frame. Only the selected tile's display is answered. While the page is disposing,
        /// e.Redraw is left at whatever the caller set. A shape still being drawn forces a redraw
        /// even when no flag is pending.
        /// </summary>
        private void liveView1_QueryRedrawOverlay(object sender, BeforeStreamDisplayEventArgs e)
        {
            if (this.ControlDisposing || this.liveView1.SelectedTile == null || this.liveView1.SelectedTile.DisplayID != e.DisplayID)
            {
                return;
            }

            lock (this.lockRedraw)
            {
                e.Redraw = redrawOverlay || this.drawingControl1.IsDrawing;
            }
        }

        /// <summary>
        /// Keeps the video at a 4:3 aspect from the panel width. For example, a width of 800 gives
        /// a height of 600. The overlay is flagged for repaint at the new size.
        /// </summary>
        private void panPreview_Resize(object sender, EventArgs e)
        {
            // The cast truncates. A width of 801 gives 600.75, which becomes 600.
            this.liveView1.Height = (int)(this.panPreview.Width * 3 / 4.0);

            lock (this.lockRedraw)
            {
                redrawOverlay = true;
            }
        }

        #endregion

        #region Ribbon Control Codes

        private void InitRibbonControl()
    	{
            this.InitRibbonToolTips();
    	}

        /// <summary>
        /// Passes an empty body, which the full overload skips, so only the title line is added.
        /// </summary>
        private void SetRibbonItemSupperToolTip(BarItem barItem, string title)
        {
            SetRibbonItemSupperToolTip(barItem, title, string.Empty);
        }

        /// <summary>
        /// Rebuilds an item's super tip from a title and optional body text. Items without a super
        /// tip are left untouched, and empty strings add no line.
        /// </summary>
        private void SetRibbonItemSupperToolTip(BarItem barItem, string title, string contents)
        {
            DevExpress.Utils.ToolTipTitleItem toolTipTitle = null;
            DevExpress.Utils.ToolTipItem toolTipItem = null;

            if (barItem.SuperTip == null)
            {
                return;
            }

            // Old lines are dropped first, so setting the tip twice does not duplicate them.
            barItem.SuperTip.Items.Clear();

            if (!string.IsNullOrEmpty(title))
            {
                toolTipTitle = new DevExpress.Utils.ToolTipTitleItem();
                toolTipTitle.Text = title;

                barItem.SuperTip.Items.Add(toolTipTitle);
            }

            if (!string.IsNullOrEmpty(contents))
            {
                toolTipItem = new DevExpress.Utils.ToolTipItem();
                // Indents the body text 6 units against the title line.
                toolTipItem.LeftIndent = 6;
                toolTipItem.Text = contents;

                barItem.SuperTip.Items.Add(toolTipItem);
            }
        }

        /// <summary>
        /// Each item's title and body text come from the project resources.
        /// </summary>
        private void InitRibbonToolTips()
        {
            SetRibbonItemSupperToolTip(barItemPTZ, Resources.barItemPTZToolbar, Resources.barItemPTZToolTip);

            SetRibbonItemSupperToolTip(barItemSelect, Resources.barItemSelectToolbar, Resources.barItemSelectToolTip);

            SetRibbonItemSupperToolTip(barItemRectangle, Resources.barItemRectangleToolbar, Resources.barItemRectangleToolTip);

            SetRibbonItemSupperToolTip(barItemEllipse, Resources.barItemEllipseToolbar, Resources.barItemEllipseToolTip);

            SetRibbonItemSupperToolTip(barItemPolygon, Resources.barItemPolygonToolbar, Resources.barItemPolygonToolTip);

            SetRibbonItemSupperToolTip(barItemFull, Resources.barItemFullToolbar, Resources.barItemFullToolTip);

            SetRibbonItemSupperToolTip(barItemErase, Resources.barItemEraseToolbar, Resources.barItemEraseToolTip);

            SetRibbonItemSupperToolTip(barItemEraseAll, Resources.barItemEraseAllToolbar, Resources.barItemEraseAllToolTip);

            SetRibbonItemSupperToolTip(barItemSWMotionSettings, Resources.barItemSWMotionSettingsToolbar, Resources.barItemSWMotionSettingsToolTip);
        }

    	#endregion

        #region Windows Form Designer generated code

		/// <summary>
		/// The page teardown runs before the container components are disposed, so the stream,
		/// bindings and detector are released while their controls still exist.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            BeforeDisposeComponents(disposing);

            if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout. The preview panel holds the live view and two standalone toolbars,
		/// one for PTZ and one for drawing tools. This method also wires the live view, drawing
		/// control, popup and bar item events to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageVideoMotion));
            Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance optionAppearance1 = new Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance();
            Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance optionAppearance3 = new Teldalia.Client.Shared.Controls.DrawingControl.OptionAppearance();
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
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.cameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panPreview = new DevExpress.XtraEditors.PanelControl();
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
            this.drawingControl1 = new Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.ptzKeyController1 = new Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController(this.components);
            this.panEventHandling = new DevExpress.XtraEditors.PanelControl();
            this.subTitleBar3 = new Teldalia.Client.Shared.Controls.SubTitleBar();
            this.trkBarIgnoreTime = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.vaSettingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpLive)).BeginInit();
            this.grpLive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPreview)).BeginInit();
            this.panPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEventHandling)).BeginInit();
            this.panEventHandling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vaSettingBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLive
            // 
            this.grpLive.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.grpLive, "grpLive");
            this.grpLive.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpLive.Controls.Add(this.liveView1);
            this.grpLive.Controls.Add(this.standaloneBarDockControl_MotionControls);
            this.grpLive.Controls.Add(this.standaloneBarDockControl1);
            this.grpLive.Name = "grpLive";
            this.grpLive.ShowCaption = false;
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = true;
            this.liveView1.BaseSize = 1;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView1.CaptureStreamData = true;
            this.liveView1.CurrentPage = 1;
            resources.ApplyResources(this.liveView1, "liveView1");
            this.liveView1.EnableRender = true;
            this.liveView1.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.NoSignal;
            this.liveView1.LayoutString = "1;";
            this.liveView1.LoadingBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Loading;
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.NoSignal;
            this.liveView1.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.NoSignal;
            this.liveView1.PopupHandler = null;
            this.liveView1.PTZKeyMapEnabled = true;
            this.liveView1.SelectionColor = System.Drawing.Color.Transparent;
            this.liveView1.TileKeyMapEnabled = true;
            this.liveView1.QueryRedrawOverlay += new Teldalia.Client.Shared.EventHandlers.BeforeStreamDisplayEventHandler(this.liveView1_QueryRedrawOverlay);
            this.liveView1.Paint += new System.Windows.Forms.PaintEventHandler(this.liveView1_Paint);
            this.liveView1.BeforeDisplayStream += new Teldalia.Client.Shared.EventHandlers.StreamDisplayEventHandler(this.liveView1_BeforeDisplayStream);
            this.liveView1.StreamVideoDataCaptured += new Teldalia.Client.Shared.EventHandlers.StreamVideoDataEventHandler(this.liveView1_StreamVideoDataCaptured);
            // 
            // standaloneBarDockControl_MotionControls
            // 
            this.standaloneBarDockControl_MotionControls.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl_MotionControls, "standaloneBarDockControl_MotionControls");
            this.standaloneBarDockControl_MotionControls.Name = "standaloneBarDockControl_MotionControls";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cameraBindingSource
            // 
            this.cameraBindingSource.AllowNew = false;
            this.cameraBindingSource.DataSource = typeof(Teldalia.Common.Entities.Camera);
            // 
            // panPreview
            // 
            this.panPreview.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panPreview.Controls.Add(this.grpLive);
            resources.ApplyResources(this.panPreview, "panPreview");
            this.panPreview.Name = "panPreview";
            this.panPreview.Resize += new System.EventHandler(this.panPreview_Resize);
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.AllowNew = false;
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodVideo);
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.popupControlContainer1, "popupControlContainer1");
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Popup += new System.EventHandler(this.popupControlContainer1_Popup);
            // 
            // barManager1
            // 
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
            // 
            // bar1
            // 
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
            // 
            // barItemPTZ
            // 
            resources.ApplyResources(this.barItemPTZ, "barItemPTZ");
            this.barItemPTZ.Id = 8;
            this.barItemPTZ.ImageIndex = 0;
            this.barItemPTZ.LargeImageIndex = 0;
            this.barItemPTZ.Name = "barItemPTZ";
            this.barItemPTZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemPTZ_ItemClick);
            // 
            // barControls
            // 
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
            // 
            // barItemSelect
            // 
            this.barItemSelect.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemSelect, "barItemSelect");
            this.barItemSelect.Down = true;
            this.barItemSelect.GroupIndex = 1;
            this.barItemSelect.Id = 1;
            this.barItemSelect.ImageIndex = 1;
            this.barItemSelect.Name = "barItemSelect";
            this.barItemSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemSelect_ItemClick);
            // 
            // barItemRectangle
            // 
            this.barItemRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemRectangle, "barItemRectangle");
            this.barItemRectangle.GroupIndex = 1;
            this.barItemRectangle.Id = 2;
            this.barItemRectangle.ImageIndex = 7;
            this.barItemRectangle.Name = "barItemRectangle";
            this.barItemRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRectangle_ItemClick);
            // 
            // barItemEllipse
            // 
            this.barItemEllipse.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemEllipse, "barItemEllipse");
            this.barItemEllipse.GroupIndex = 1;
            this.barItemEllipse.Id = 3;
            this.barItemEllipse.ImageIndex = 3;
            this.barItemEllipse.Name = "barItemEllipse";
            this.barItemEllipse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemEllipse_ItemClick);
            // 
            // barItemPolygon
            // 
            this.barItemPolygon.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemPolygon, "barItemPolygon");
            this.barItemPolygon.GroupIndex = 1;
            this.barItemPolygon.Id = 4;
            this.barItemPolygon.ImageIndex = 6;
            this.barItemPolygon.Name = "barItemPolygon";
            this.barItemPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemPolygon_ItemClick);
            // 
            // barItemFull
            // 
            resources.ApplyResources(this.barItemFull, "barItemFull");
            this.barItemFull.Id = 9;
            this.barItemFull.ImageIndex = 2;
            this.barItemFull.Name = "barItemFull";
            this.barItemFull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemFull_ItemClick);
            // 
            // barItemErase
            // 
            resources.ApplyResources(this.barItemErase, "barItemErase");
            this.barItemErase.Id = 5;
            this.barItemErase.ImageIndex = 4;
            this.barItemErase.Name = "barItemErase";
            this.barItemErase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemErase_ItemClick);
            // 
            // barItemEraseAll
            // 
            resources.ApplyResources(this.barItemEraseAll, "barItemEraseAll");
            this.barItemEraseAll.Id = 6;
            this.barItemEraseAll.ImageIndex = 5;
            this.barItemEraseAll.Name = "barItemEraseAll";
            this.barItemEraseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemEraseAll_ItemClick);
            // 
            // barItemSWMotionSettings
            // 
            this.barItemSWMotionSettings.ActAsDropDown = true;
            this.barItemSWMotionSettings.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barItemSWMotionSettings, "barItemSWMotionSettings");
            this.barItemSWMotionSettings.DropDownControl = this.popupControlContainer1;
            this.barItemSWMotionSettings.Id = 10;
            this.barItemSWMotionSettings.ImageIndex = 8;
            this.barItemSWMotionSettings.LargeImageIndex = 8;
            this.barItemSWMotionSettings.Name = "barItemSWMotionSettings";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // imageCollection2
            // 
            resources.ApplyResources(this.imageCollection2, "imageCollection2");
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // drawingControl1
            // 
            this.drawingControl1.DrawAreaControl = null;
            optionAppearance1.Alpha = 0.3F;
            optionAppearance1.BrushColor = System.Drawing.Color.Blue;
            optionAppearance1.Color = System.Drawing.Color.Blue;
            this.drawingControl1.OptionNormalAppearance = optionAppearance1;
            optionAppearance3.Alpha = 1F;
            this.drawingControl1.OptionSelectAppearance = optionAppearance3;
            this.drawingControl1.DrawObjectMoved += new Teldalia.Client.Shared.Controls.DrawingControl.ObjectChangedEventHandler(this.drawingControl1_DrawObjectMoved);
            this.drawingControl1.DrawObjectAdded += new Teldalia.Client.Shared.Controls.DrawingControl.ObjectChangedEventHandler(this.drawingControl1_DrawObjectAdded);
            this.drawingControl1.DrawObjectRemoved += new Teldalia.Client.Shared.Controls.DrawingControl.ObjectChangedEventHandler(this.drawingControl1_DrawObjectRemoved);
            this.drawingControl1.BeforeDrawTracker += new System.Windows.Forms.PaintEventHandler(this.drawingControl1_BeforeDrawTracker);
            this.drawingControl1.DrawObjectResized += new Teldalia.Client.Shared.Controls.DrawingControl.ObjectChangedEventHandler(this.drawingControl1_DrawObjectResized);
            this.drawingControl1.ActiveToolChanged += new System.EventHandler(this.drawingControl1_ActiveToolChanged);
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection2;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = global::Teldalia.SharedResources.SharedResources.PTZ;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = global::Teldalia.SharedResources.SharedResources.DrawTool_Select;
            resourceImageItem2.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_AllSelect;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Ellipse;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem5.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Erase;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_EraseAll;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem7.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Polygon;
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem8.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Rectangle;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem9.Icon = global::Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem9.Image = null;
            resourceImageItem9.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem8);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem9);
            // 
            // resourceProvider2
            // 
            this.resourceProvider2.ImageCollection = this.imageCollection1;
            this.resourceProvider2.ImageList = null;
            resourceImageItem10.Icon = global::Teldalia.SharedResources.SharedResources.PTZ;
            resourceImageItem10.Image = null;
            resourceImageItem10.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem11.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Select1;
            resourceImageItem11.Image = null;
            resourceImageItem11.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem12.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_AllSelect;
            resourceImageItem12.Image = null;
            resourceImageItem12.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem13.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Ellipse;
            resourceImageItem13.Image = null;
            resourceImageItem13.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem14.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Erase;
            resourceImageItem14.Image = null;
            resourceImageItem14.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem15.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_EraseAll;
            resourceImageItem15.Image = null;
            resourceImageItem15.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem16.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Polygon;
            resourceImageItem16.Image = null;
            resourceImageItem16.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem17.Icon = global::Teldalia.SharedResources.SharedResources.DrawTool_Rectangle;
            resourceImageItem17.Image = null;
            resourceImageItem17.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem18.Icon = global::Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem18.Image = null;
            resourceImageItem18.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem10);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem11);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem12);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem13);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem14);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem15);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem16);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem17);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem18);
            // 
            // ptzKeyController1
            // 
            this.ptzKeyController1.Enabled = true;
            this.ptzKeyController1.EnableKey = Teldalia.Client.Shared.Controls.KeyMaps.EnableKeys.None;
            this.ptzKeyController1.TargetControl = null;
            // 
            // panEventHandling
            // 
            this.panEventHandling.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panEventHandling.Controls.Add(this.subTitleBar3);
            this.panEventHandling.Controls.Add(this.trkBarIgnoreTime);
            resources.ApplyResources(this.panEventHandling, "panEventHandling");
            this.panEventHandling.Name = "panEventHandling";
            // 
            // subTitleBar3
            // 
            this.subTitleBar3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("subTitleBar3.Appearance.Font")));
            this.subTitleBar3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.subTitleBar3, "subTitleBar3");
            this.subTitleBar3.Name = "subTitleBar3";
            this.subTitleBar3.TabStop = false;
            // 
            // trkBarIgnoreTime
            // 
            resources.ApplyResources(this.trkBarIgnoreTime, "trkBarIgnoreTime");
            this.trkBarIgnoreTime.Appearance.Options.UseFont = true;
            this.trkBarIgnoreTime.CurrentValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.trkBarIgnoreTime.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.pmodBindingSource, "MotionIgnoreTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarIgnoreTime.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.pmodBindingSource, "MaximumIgnoreTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarIgnoreTime.DataBindings.Add(new System.Windows.Forms.Binding("Minimum", this.pmodBindingSource, "MinimumIgnoreTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarIgnoreTime.Maximum = 60;
            this.trkBarIgnoreTime.Minimum = 5;
            this.trkBarIgnoreTime.Name = "trkBarIgnoreTime";
            this.trkBarIgnoreTime.VisibleNameLabel = true;
            this.trkBarIgnoreTime.VisibleRangeLabel = true;
            this.trkBarIgnoreTime.VisibleUnitLabel = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // vaSettingBindingSource
            // 
            this.vaSettingBindingSource.AllowNew = false;
            this.vaSettingBindingSource.DataSource = typeof(Teldalia.Common.Entities.VideoAnalysisSetting);
            // 
            // PageVideoMotion
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panEventHandling);
            this.Controls.Add(this.panPreview);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(896, 466);
            this.Name = "PageVideoMotion";
            ((System.ComponentModel.ISupportInitialize)(this.grpLive)).EndInit();
            this.grpLive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panPreview)).EndInit();
            this.panPreview.ResumeLayout(false);
            this.panPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEventHandling)).EndInit();
            this.panEventHandling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vaSettingBindingSource)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl grpLive;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl_MotionControls;
        private DevExpress.XtraBars.Bar barControls;
        private DevExpress.XtraBars.BarButtonItem barItemSelect;
        private DevExpress.XtraBars.BarButtonItem barItemRectangle;
        private DevExpress.XtraBars.BarButtonItem barItemEllipse;
        private DevExpress.XtraBars.BarButtonItem barItemErase;
        private System.Windows.Forms.BindingSource cameraBindingSource;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barItemEraseAll;
        private DevExpress.XtraBars.BarButtonItem barItemPolygon;
        private DevExpress.XtraBars.BarButtonItem barItemPTZ;
        private DevExpress.XtraEditors.PanelControl panPreview;
        private DevExpress.XtraBars.BarButtonItem barItemFull;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource pmodBindingSource;
        private DevExpress.XtraBars.BarButtonItem barItemSWMotionSettings;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        /// <summary>
        /// Hosts the video tile. Its SelectedTile size drives area scaling, and its display ID
        /// filters overlay queries.
        /// </summary>
        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveView1;
        /// <summary>
        /// Draws and edits the areas over the tile control that StartLiveVideo assigns.
        /// </summary>
        private Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl drawingControl1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider2;
        /// <summary>
        /// Receives key input from ProcessCmdKey and ProcessKeyPreview once Initialize has bound it
        /// to the live view.
        /// </summary>
        private Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController ptzKeyController1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.PanelControl panEventHandling;
        private Teldalia.Client.Shared.Controls.SubTitleBar subTitleBar3;
        /// <summary>
        /// Bound to the model's ignore time and to its minimum and maximum. The designer values of
        /// 5 and 60 apply until the binding supplies its own.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarIgnoreTime;
        /// <summary>
        /// Registered in Initialize as the VideoAnalysisSetting instance source and removed in
        /// Uninitialize.
        /// </summary>
        private System.Windows.Forms.BindingSource vaSettingBindingSource;
	}
}
