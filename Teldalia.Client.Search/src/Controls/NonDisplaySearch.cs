/*
 * Runs a motion search over one camera's recorded video without showing it: an off-screen
 * SearchView plays the requested time range, and each captured frame goes to a cloned VMD library
 * for detection. LoadData must be called before StartPlay, because StartPlay and the frame handler
 * use the camera, times and options that LoadData stores. Each frame with a positive detection
 * result updates the progress properties and raises UpdateSmartSearch. Those results are grouped
 * by whole second into MotionResult as each group closes. A frame past the end time from the
 * selected camera's device, or the stream stopping, stops playback and raises FinishedSearch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.DrawingControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Client.Search.Pages;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.Search.Controls
{
    public class NonDisplaySearch
    {
        /// <summary>
        /// Created in InitializeDisplay and never put on a form here; CaptureStreamData is set so
        /// decoded frames reach searchView_StreamVideoDataCaptured.
        /// </summary>
        private SearchView searchView = null;
        private BRANELORConnection connection = null;
        private DrawingControl drawingControl1 = null;
        private Camera selectedCamera = null;
        /// <summary>
        /// Set by LoadData from motionLib.Clone(); while it is null, frame handling returns before
        /// detection.
        /// </summary>
        VMDLibrary vmdLibrary = null;
        SmartSearchStartEventArgs smartOption = null;

        private DateTime startTime = DateTime.MinValue;
        private DateTime endTime = DateTime.MinValue;
        /// <summary>
        /// The second, with milliseconds zeroed, of the group currently held in detectMotionList;
        /// it is the key the group gets in dicMotionResult.
        /// </summary>
        private DateTime compareDateTime = DateTime.MinValue;

        /// <summary>
        /// Holds the values of the group still being collected; it is cleared when a group is
        /// closed by a motion frame in a later second.
        /// </summary>
        private List<int> detectMotionList = new List<int>();
        /// <summary>
        /// Maps the second of each closed group to that group's detection results; if a second is
        /// already a key, the new group is not stored and the existing entry stays.
        /// </summary>
        private Dictionary<DateTime, List<int>> dicMotionResult = new Dictionary<DateTime, List<int>>();


        /// <summary>
        /// EndTime minus StartTime of smartOption, set at the end of StartPlay; UpdateControl
        /// divides by its whole seconds.
        /// </summary>
        private TimeSpan totalTime;
        /// <summary>
        /// Set by StopPlay; once true, the capture handler ignores every later frame.
        /// </summary>
        private bool isSmartStop;

        /// <summary>
        /// Seconds from the search start to the stream time of the latest frame with motion.
        /// </summary>
        private double currentPosition;
        private double currentPercent;
        int currentResult;
        DateTime currentStreamTime = DateTime.MinValue;

        public NonDisplaySearch(BRANELORConnection connection)
        {
            this.connection = connection;
            InitializeDisplay();
        }

        public Dictionary<DateTime, List<int>> MotionResult
        {
            get { return dicMotionResult; }
        }

        public double CurrentPosition
        {
            get { return this.currentPosition; }
        }

        public double CurrentPercent
        {
            get { return currentPercent; }
        }

        public int CurrentResult
        {
            get { return this.currentResult; }
        }

        public DateTime CurrentStreamTime
        {
            get { return this.currentStreamTime; }
        }

        public DateTime StartTime
        {
            get { return startTime;  }
        }

        /// <summary>
        /// Subscribes all four shape events to ChangedArea and the view's stop and capture events;
        /// Dispose removes the same six handlers.
        /// </summary>
        private void InitializeDisplay()
        {
            this.drawingControl1 = new DrawingControl();
            this.drawingControl1.DrawObjectAdded += new ObjectChangedEventHandler(drawingControl1_DrawObjectAdded);
            this.drawingControl1.DrawObjectRemoved += new ObjectChangedEventHandler(drawingControl1_DrawObjectRemoved);
            this.drawingControl1.DrawObjectMoved += new ObjectChangedEventHandler(drawingControl1_DrawObjectMoved);
            this.drawingControl1.DrawObjectResized += new ObjectChangedEventHandler(drawingControl1_DrawObjectResized);

            this.searchView = new SearchView();
            this.searchView.AllowDrag = true;
            this.searchView.AllowStretching = true;
            this.searchView.BaseSize = 1;
            this.searchView.CaptureStreamData = true;
            this.searchView.CurrentPage = 1;
            this.searchView.EnableRender = true;
            this.searchView.LayoutString = "1;";
            this.searchView.StreamStopped += new StreamStatusEventHandler(searchView_StreamStopped);
            this.searchView.StreamVideoDataCaptured += new StreamVideoDataEventHandler(searchView_StreamVideoDataCaptured);
        }

        private void ChangedArea()
        {
            List<VASetupItem> tempVADatas = new List<VASetupItem>();
            // Each drawn shape becomes one MotionDetect item combined with And, keeping the
            // shape's points and title as its name.
            for (int i = drawingControl1.GraphicsList.Count - 1; i >= 0; i--)
            {
                DrawObject drawObject = drawingControl1.GraphicsList[i];
                VASetupItem vaItem = new VASetupItem();
                vaItem.VAType = VideoAnalysisTypeEnum.MotionDetect;
                vaItem.ShapeType = ChangeDrawToolTypeToVAShapeType(drawObject.DrawToolType);
                vaItem.ShapeMergeMethod = VAShapeMergeMethod.And;
                vaItem.SetVideoAnalysisPoints(drawObject.Points);
                vaItem.Name = drawObject.ObjectTitle;
                tempVADatas.Add(vaItem);

                // The area is loaded back into the drawing control from the item's points, so the
                // control's shape matches what the analyzer receives.
                this.drawingControl1.LoadAreaFrom(drawObject.DrawToolType, vaItem.Name, vaItem.GetVideoAnalysisPoints(), false);
            }

            // Uses the selected tile's size as the analysis palette, the sensitivity from
            // smartOption and a minimum size of 40, so smartOption and a selected tile must exist
            // before any shape event fires.
            UpdateAnalyzerData(this.searchView.SelectedTile.Width, this.searchView.SelectedTile.Height, this.smartOption.Sensitivity, 40, tempVADatas);
        }

        /// <summary>
        /// Builds a running VASetup on the camera's ID as channel, wraps it in a
        /// VideoAnalysisSetting and hands its XML to the library; with null vaItems the setup goes
        /// out with no items.
        /// </summary>
        private void UpdateAnalyzerData(int paletteWidth, int paletteHeight, int detectionLevel, int minSize, List<VASetupItem> vaItems)
        {
            // Prepare detail setting
            VASetup vaSetup = new VASetup();
            vaSetup.BeRunning = true;
            vaSetup.Channel = selectedCamera.CameraID;
            vaSetup.DetectionLevel = detectionLevel;
            vaSetup.MinSize = minSize;
            vaSetup.Width = paletteWidth;
            vaSetup.Height = paletteHeight;
            if (vaItems != null)
            {
                vaSetup.VAItems.AddRange(vaItems);
            }
            VideoAnalysisSetting videoAnalysisSetting = new VideoAnalysisSetting();
            videoAnalysisSetting.VideoAnalysisDetailSetting = vaSetup;
            this.vmdLibrary.SetSetupDataByXml(videoAnalysisSetting.AnalyzerDataXml);
        }

        /// <summary>
        /// Ellipse, polyline and rectangle map to their VA shapes; any other tool type falls back
        /// to Polygon.
        /// </summary>
        private VAShapeType ChangeDrawToolTypeToVAShapeType(DrawToolType toolType)
        {
            switch (toolType)
            {
                case DrawToolType.Ellipse:
                    return VAShapeType.Ellipse;
                case DrawToolType.Polyline:
                    return VAShapeType.Path;
                case DrawToolType.Rectangle:
                    return VAShapeType.Rectangle;
                default:
                    return VAShapeType.Polygon;
            }
        }

        /// <summary>
        /// Example: with a range from 10:00:00 to 10:10:00, totalTime is 600 s; a frame at 10:02:30
        /// gives compareTime 450 s, position 600 - 450 = 150 and percent (int)(15000 / 600) = 25.
        /// The percent is truncated to a whole number before it is stored.
        /// </summary>
        private void UpdateControl(int motionResult, DateTime streamTime)
        {
            TimeSpan compareTime = this.smartOption.EndTime - streamTime;

            currentResult = motionResult;
            currentStreamTime = streamTime;
            currentPosition = (int)totalTime.TotalSeconds - compareTime.TotalSeconds;
            currentPercent = (int)((currentPosition * 100) / (int)totalTime.TotalSeconds);

            OnUpdateSmartSearch();
        }

        /// <summary>
        /// Stores a clone of the library, the camera and the options; StartPlay relies on all of
        /// them.
        /// </summary>
        public void LoadData(Size displaySize, VMDLibrary motionLib, Camera camera, SmartSearchStartEventArgs smartOption)
        {
            this.vmdLibrary = motionLib.Clone();
            this.selectedCamera = camera;
            this.smartOption = smartOption;

            startTime = smartOption.StartTime;
            endTime = smartOption.EndTime;

            this.searchView.Size = new Size(displaySize.Width, displaySize.Height);
        }

        public void SeekTime(DateTime startTime)
        {
            this.searchView.SeekTime(startTime, true);
        }

        /// <summary>
        /// Starts the camera in tile (1,1), seeks the stored range with playback starting, then
        /// sets speed and forward play. Only after this does SelectedTile exist to host the drawing
        /// area.
        /// </summary>
        public void StartPlay()
        {
            this.searchView.InitDisplayControl(this.connection);
            this.searchView.StartVideoInSpecifiedTile(this.selectedCamera, new Point(1, 1), true);
            searchView.SeekTimeRange(this.startTime, this.endTime, SeekOption.StartPlaying);
            searchView.SetPlaybackSpeed(100);
            searchView.PlayForward();
            drawingControl1.DrawAreaControl = this.searchView.SelectedTile.ParentControl;
            
            totalTime = smartOption.EndTime - smartOption.StartTime;
        }

        /// <summary>
        /// Sets the flag after stopping, so frames still delivered afterwards are dropped by the
        /// capture handler.
        /// </summary>
        public void StopPlay()
        {
            searchView.StopPlay();
            isSmartStop = true;
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegate equality compares target and
        /// method, so these match the handlers added in InitializeDisplay.
        /// </summary>
        public void Dispose()
        {
            this.searchView.StreamVideoDataCaptured -= new StreamVideoDataEventHandler(searchView_StreamVideoDataCaptured);
            this.searchView.StreamStopped -= new StreamStatusEventHandler(searchView_StreamStopped);
            this.drawingControl1.DrawObjectAdded -= new ObjectChangedEventHandler(drawingControl1_DrawObjectAdded);
            this.drawingControl1.DrawObjectRemoved -= new ObjectChangedEventHandler(drawingControl1_DrawObjectRemoved);
            this.drawingControl1.DrawObjectMoved -= new ObjectChangedEventHandler(drawingControl1_DrawObjectMoved);
            this.drawingControl1.DrawObjectResized -= new ObjectChangedEventHandler(drawingControl1_DrawObjectResized);

            this.searchView.Dispose();
        }

        // -------------------------------------------------------------------------//
        // Event
        // -------------------------------------------------------------------------//

        public event EventHandler FinishedSearch;
        /// <summary>
        /// Raised only when a subscriber exists; it carries no data, so listeners read MotionResult
        /// and the progress properties.
        /// </summary>
        private void OnFinishedSearch()
        {
            if (FinishedSearch != null)
                FinishedSearch(this, EventArgs.Empty);
        }

        public event EventHandler UpdateSmartSearch;
        /// <summary>
        /// Raised from UpdateControl once per frame with a positive result, after the progress
        /// fields are updated.
        /// </summary>
        private void OnUpdateSmartSearch()
        {
            if (UpdateSmartSearch != null)
                UpdateSmartSearch(this, EventArgs.Empty);
        }

        // -------------------------------------------------------------------------//
        // Event Handler
        // -------------------------------------------------------------------------//
        private void drawingControl1_DrawObjectAdded(object sender, ObjectChangedEventArgs e)
        {
            ChangedArea();
        }

        private void drawingControl1_DrawObjectRemoved(object sender, ObjectChangedEventArgs e)
        {
            ChangedArea();
        }

        private void drawingControl1_DrawObjectResized(object sender, ObjectChangedEventArgs e)
        {
            ChangedArea();
        }

        private void drawingControl1_DrawObjectMoved(object sender, ObjectChangedEventArgs e)
        {
            ChangedArea();
        }

        /// <summary>
        /// A stream that stops for any reason ends the search the same way as passing the end time.
        /// </summary>
        private void searchView_StreamStopped(object sender, StreamStatusEventArgs e)
        {
            StopPlay();
            OnFinishedSearch();
        }

        private void searchView_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            if (isSmartStop)
                return;

            // Only frames from the selected camera's device can end the search; frames past the
            // end time from another device go on to detection.
            if (e.StreamTime > this.endTime && e.DeviceID == this.selectedCamera.DeviceID)
            {
                StopPlay();
                OnFinishedSearch();
                return;
            }
            
            #region -- Detect Motion --
            if (this.vmdLibrary == null)
                return;

            // Stays -1 for stream formats other than YUV422 and RGB24, so such frames never count
            // as motion.
            int result = -1;

            switch (e.StreamDataType)
            {
                case StreamVideoDataEventArgs.StreamDataTypeEnum.YUV422:
                    result = this.vmdLibrary.DetectMotion(VMDLibrary.BufferFormatType.FormatYUV422, e.Width, e.Height, e.StreamData);
                    break;
                case StreamVideoDataEventArgs.StreamDataTypeEnum.RGB24:
                    result = this.vmdLibrary.DetectMotion(VMDLibrary.BufferFormatType.FormatRGB, e.Width, e.Height, e.StreamData);
                    break;
                default:                    
                    break;
            }


            // Progress only moves on frames where motion was detected; frames without motion leave
            // the position and percent unchanged.
            if (result > 0)
            {
                UpdateControl(result, e.StreamTime);
            }

            // With no open group, the first positive frame opens one keyed to its second;
            // non-positive frames are skipped.
            if (detectMotionList.Count == 0)
            {
                if (result > 0)
                {
                    compareDateTime = new DateTime(e.StreamTime.Year, e.StreamTime.Month, e.StreamTime.Day, e.StreamTime.Hour, e.StreamTime.Minute, e.StreamTime.Second, 0);
                    detectMotionList.Add(result);
                }
            }
            else
            {
                // While a group is open, frames without motion neither extend it nor close it.
                if (result < 1)
                    return;

                // Example: a group at 10:02:30 holds [3, 5]. A frame at 10:02:30.800 with result 2
                // joins it. A frame at 10:02:31.100 with result 4 stores [3, 5, 2] under 10:02:30
                // and opens [4] at 10:02:31.
                DateTime currentTime = new DateTime(e.StreamTime.Year, e.StreamTime.Month, e.StreamTime.Day, e.StreamTime.Hour, e.StreamTime.Minute, e.StreamTime.Second, 0);
                if (compareDateTime == currentTime)
                {
                    detectMotionList.Add(result);
                }
                else
                {
                    // The finished group is stored under compareDateTime, and the new frame
                    // opens the next group in its own second.
                    if (dicMotionResult.ContainsKey(compareDateTime) == false)
                    {
                        // Copied because detectMotionList is cleared right after and reused for
                        // the next group.
                        List<int> tempList = new List<int>();
                        tempList.AddRange(detectMotionList);
                        dicMotionResult.Add(compareDateTime, tempList);
                    }
                    this.detectMotionList.Clear();
                    compareDateTime = currentTime;
                    detectMotionList.Add(result);
                }
            }

            #endregion
        }
    }
}
