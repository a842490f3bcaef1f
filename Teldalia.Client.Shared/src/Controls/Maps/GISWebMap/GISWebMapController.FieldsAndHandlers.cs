using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Client.Shared.Controls.Maps.EventHandlers;
using Teldalia.Client.Shared.Controls.Maps.ImageMap;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.Maps.GISWebMap
{
    /// <summary>
    /// The part of the web map that the other parts call: its fields, the constructor that makes the
    /// map manager over the browser, the handlers of the map, the browser and the menus, and the
    /// events the hosting page listens to (a marker travels as the sender).
    /// </summary>
    public partial class GISWebMapController : UserControl
    {
        #region 멤버 변수

        /// <summary>Angle step of the radar sweep table, in degrees.</summary>
        private const double INCREASEVALUE = 1;

        /// <summary>Ticks of the emergency blink, as many as a marker's alarm blink.</summary>
        private static readonly int AlarmMaxCount = CamMarkerInfo.ALARM_MAX_COUNT;

        /// <summary>Name of the emergency blink circles and cross lines.</summary>
        private readonly string _objectName = "DeclareMobileAlarm";

        private List<CamMarkerInfo> _camMarkerList = new List<CamMarkerInfo>();
        private Dictionary<double, MapPoint> _radarPolygon = new Dictionary<double, MapPoint>();
        private Dictionary<int, MapPoint> _radarClickLines = new Dictionary<int, MapPoint>();
        private Dictionary<string, DateTime> _trackingInfowindows = new Dictionary<string, DateTime>();
        private List<string> _setLinesString = new List<string>();
        private List<string> _distanceSearchLines = new List<string>();
        private List<FormGISPopup> _popUpList = new List<FormGISPopup>();
        private Dictionary<string, GISSOSItem> _sosItemList = new Dictionary<string, GISSOSItem>();
        private List<SmartPoliceLocalData> _smartPoliceList = new List<SmartPoliceLocalData>();
        private List<string> _sosLayerNames = new List<string>();

        private MapPoint _mouseRClickPoint = new MapPoint(-1, -1);
        private double _radarTimerCircleCount = 195f;
        private double _radarRadiusSpeed = 10;
        private int _autoRadarPointCount = 1;
        private int _aroundDistance = 500;
        private bool isDeleteForCreate = true;

        private System.Windows.Forms.Timer _radarTimer;
        private System.Windows.Forms.Timer _markerTimer;
        private System.Windows.Forms.Timer _declareMobileAlarmTimer;

        private FormGISAirView _gisAirView;

        #endregion

        #region 생성자

        public GISWebMapController()
        {
            InitializeComponent();

            _context = SynchronizationContext.Current;

            _mapManager = new WebGISMapManager(webBrowser1);
            _mapManager.Click += new MapClick(_mapManager_Click);
            _mapManager.DblClick += new MapDblClick(_mapManager_DblClick);
            _mapManager.ContextMenu += new MapContextMenu(_mapManager_ContextMenu);
            _mapManager.MouseMove += new MapMouseMove(_mapManager_MouseMove);
            _mapManager.MouseUp += new MapMouseUp(_mapManager_MouseUp);

            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            webBrowser1.PreviewKeyDown += new PreviewKeyDownEventHandler(webBrowser1_PreviewKeyDown);

            _radarTimer = new System.Windows.Forms.Timer();
            _radarTimer.Interval = 100;
            _radarTimer.Tick += new EventHandler(OnRadarTimer);

            _markerTimer = new System.Windows.Forms.Timer();
            _markerTimer.Interval = 500;
            _markerTimer.Tick += new EventHandler(OnMarkerTimer);

            _declareMobileAlarmTimer = new System.Windows.Forms.Timer();
            _declareMobileAlarmTimer.Interval = 500;
            _declareMobileAlarmTimer.Tick += new EventHandler(OnDeclareMobileAlarmTimer);
        }

        #endregion

        #region Properties

        public WebGISMapManager MapManager
        {
            get { return _mapManager; }
        }

        private DataModel DataService
        {
            get { return _connection.Data; }
        }

        /// <summary>
        /// While set, alarm events leave the markers alone (editing or alarms ignored).
        /// </summary>
        public bool IsGISEditMode
        {
            get { return _isGISEditMode; }
            set { _isGISEditMode = value; }
        }

        /// <summary>Latitude and longitude of the map's centre.</summary>
        public List<double> CenterPoint
        {
            get
            {
                MapPoint center = GetCenter();
                return new List<double>() { center.Latitude, center.Longitude };
            }
        }

        public int MapZoomLevel
        {
            get { return MapManager.GetLevel(); }
        }

        #endregion

        #region 이벤트

        /// <summary>A marker was clicked; the sender is the Marker.</summary>
        public event EventHandler MarkerClickEvent;
        private void OnMarkerClickEvent(Marker marker)
        {
            if (MarkerClickEvent != null)
            {
                MarkerClickEvent(marker, EventArgs.Empty);
            }
        }

        /// <summary>A marker was placed on the map; the sender is the new Marker.</summary>
        public event EventHandler AddedMarkerEvent;
        private void OnAddedMarkerEvent(Marker marker)
        {
            if (AddedMarkerEvent != null)
            {
                AddedMarkerEvent(marker, EventArgs.Empty);
            }
        }

        /// <summary>A marker was taken off the map; the sender is the Marker.</summary>
        public event EventHandler RemoveMarkerEvent;
        private void OnRemoveMarkerEvent(Marker marker)
        {
            if (RemoveMarkerEvent != null)
            {
                RemoveMarkerEvent(marker, EventArgs.Empty);
            }
        }

        private void OnRemoveAllMarkerEvent(List<CamMarkerInfo> markerList)
        {
            foreach (CamMarkerInfo markerInfo in markerList)
            {
                OnRemoveMarkerEvent(markerInfo.Marker);
            }
        }

        /// <summary>The map page finished loading.</summary>
        public event EventHandler MapCompleted;
        private void OnMapCompleted()
        {
            if (MapCompleted != null)
            {
                MapCompleted(this, EventArgs.Empty);
            }
        }

        /// <summary>A mouse button came up on the map (a drag or a zoom may have moved it).</summary>
        public event EventHandler MapMouseUp;
        private void OnMapMouseUp()
        {
            if (MapMouseUp != null)
            {
                MapMouseUp(this, EventArgs.Empty);
            }
        }

        public event AddFacilityEventHandler AddFacilityEvent;
        private void OnAddFacilityEvent(AddFacilityEventArgs e)
        {
            if (AddFacilityEvent != null)
            {
                AddFacilityEvent(this, e);
            }
        }

        /// <summary>Cameras the radar sweep passes over; the sender is the List of CamMarkerInfo.</summary>
        public event EventHandler RadarVideoEvent;
        private void OnRadarVideoEvent(List<CamMarkerInfo> cameraList)
        {
            if (RadarVideoEvent != null)
            {
                RadarVideoEvent(cameraList, EventArgs.Empty);
            }
        }

        /// <summary>Cameras inside the radar's area or around a searched point, nearest first; the
        /// sender is the List of CamMarkerInfo.</summary>
        public event EventHandler RadarAreaCameraListEvent;
        private void OnRadarAreaCameraListEvent(List<CamMarkerInfo> cameraList)
        {
            if (RadarAreaCameraListEvent != null)
            {
                RadarAreaCameraListEvent(cameraList, EventArgs.Empty);
            }
        }

        /// <summary>The menu asks to assign the selected marker's place to a smart police unit;
        /// the sender is the Marker (the SmartCenter module answers it).</summary>
        public event EventHandler AssignSmartPoliceEvent;

        /// <summary>The menu asks to send the selected marker to the smart police units; the sender
        /// is the Marker.</summary>
        public event EventHandler SendSmartPoliceEvent;

        #endregion

        #region Helpers

        private string GetImageURL(GISCommonUtility.ImageKind imageKind)
        {
            return GISCommonUtility.GetImageURL(MapManager.WebMapType, imageKind);
        }

        private string GetImageURL(Marker marker)
        {
            return GISCommonUtility.GetImageURL(GISCommonUtility.GetMapURL(MapManager.WebMapType), marker);
        }

        /// <summary>Marks the point last moved to with the click marker (one on the map).</summary>
        private void SetClickMarker(double lat, double lon)
        {
            MapManager.DelMarker(GISCommonUtility.String_mapClick);
            MapManager.SetGISMarker(GISCommonUtility.String_mapClick, lat, lon, 0, GISCommonUtility.String_mapClick,
                GetImageURL(GISCommonUtility.ImageKind.SelectedPoint), 36, 42);
        }

        /// <summary>The page names the object of an event by its GISEventObject value (or name).</summary>
        private static bool IsMarkerEvent(string eventObject)
        {
            GISEventObject value;
            return Enum.TryParse(eventObject, out value) && value == GISEventObject.Marker;
        }

        private CamMarkerInfo FindMarkerInfo(string markerName)
        {
            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                if (GISCommonUtility.GetMarkerName(markerInfo.Marker) == markerName)
                {
                    return markerInfo;
                }
            }

            return null;
        }

        private CamMarkerInfo FindMarkerInfo(Device device)
        {
            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                if (markerInfo.Marker.Device != null && markerInfo.Marker.Device.DeviceID == device.DeviceID)
                {
                    return markerInfo;
                }
            }

            return null;
        }

        private void SetAroundDistance(int distance)
        {
            _aroundDistance = distance;
        }

        /// <summary>
        /// Compass direction (N, NE, E, SE, S, SW, W, NW) from the first point to the second,
        /// longitude first as the callers pass it.
        /// </summary>
        private string MarkerDirection(double fromLon, double fromLat, double toLon, double toLat)
        {
            double dx = (toLon - fromLon) / GetAlpha(fromLat);
            double dy = toLat - fromLat;
            double angle = Math.Atan2(dx, dy) * 180 / Math.PI;
            if (angle < 0)
            {
                angle += 360;
            }

            string[] directions = new string[] { "N", "NE", "E", "SE", "S", "SW", "W", "NW" };
            return directions[(int)Math.Round(angle / 45) % 8];
        }

        /// <summary>
        /// Circles the searched area and hands on its cameras (already sorted by distance).
        /// </summary>
        private void RadarSurroundSearch(float lat, float lon, int distance, List<CamMarkerInfo> sortedCamMarkers)
        {
            MapManager.DelCircle(GISCommonUtility.String_DistanceSearch);
            MapManager.SetCircle(GISCommonUtility.String_DistanceSearch, lat, lon, distance, "blue", 2, 0.5, "blue", 0.1);

            foreach (CamMarkerInfo camMarkerInfo in sortedCamMarkers)
            {
                MapManager.SetCircle(GISCommonUtility.String_MarkerInRadar, camMarkerInfo.Marker.Latitude, camMarkerInfo.Marker.Longitude, 50,
                    "yellow", 1, 0.4, "blue", 0.4);
            }

            OnRadarAreaCameraListEvent(sortedCamMarkers);
        }

        /// <summary>Cameras within the radius the radar has reached, nearest first.</summary>
        private void SendCameraListInWidePolygonArea(bool fixedDistance)
        {
            MapPoint start = CurrentRadarPoint;
            double radius = _radarTimerCircleCount;
            if (fixedDistance)
            {
                radius = 1010;
                if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar)
                {
                    radius = _autoRadarSetting.Radius;
                }
            }

            List<KeyValuePair<CamMarkerInfo, double>> list = new List<KeyValuePair<CamMarkerInfo, double>>();
            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                if (camMarkerInfo.Marker.MarkerType == MarkerType.GIS_Facility)
                {
                    continue;
                }

                double distance = GISCommonUtility.Distance(start.Latitude, start.Longitude, camMarkerInfo.Marker.Latitude, camMarkerInfo.Marker.Longitude);
                if (distance <= radius)
                {
                    list.Add(new KeyValuePair<CamMarkerInfo, double>(camMarkerInfo, distance));
                }
            }

            list.Sort(delegate(KeyValuePair<CamMarkerInfo, double> first, KeyValuePair<CamMarkerInfo, double> next)
            {
                return first.Value.CompareTo(next.Value);
            });

            List<CamMarkerInfo> cameras = new List<CamMarkerInfo>();
            foreach (KeyValuePair<CamMarkerInfo, double> pair in list)
            {
                pair.Key.CameraDistance = pair.Value;
                cameras.Add(pair.Key);
            }

            OnRadarAreaCameraListEvent(cameras);
        }

        /// <summary>
        /// Writes the points the radar passed (time and place) to the log when it stops.
        /// </summary>
        private void SaveTrackingData()
        {
            foreach (KeyValuePair<int, MapPoint> pair in _radarClickLines)
            {
                LogWriter.WriteLogEntry(string.Format("GIS radar tracking {0}: {1},{2}", pair.Key, pair.Value.Latitude, pair.Value.Longitude));
            }

            foreach (KeyValuePair<string, DateTime> pair in _trackingInfowindows)
            {
                LogWriter.WriteLogEntry(string.Format("GIS radar tracking point {0} at {1}", pair.Key, pair.Value));
            }
        }

        /// <summary>Removes the points and lines drawn while the auto radar was being set.</summary>
        private void StopAutoRadarSetting()
        {
            for (int i = 0; i < _radarClickLines.Count; i++)
            {
                _mapManager.DelLine((i + 1).ToString());
                _mapManager.DelCircle(string.Format(GISCommonUtility.String_TrackingLine_Arg, (i + 1).ToString()));
            }

            _radarClickLines.Clear();
        }

        private void AutoRadarSetting_NextRadarEvent(object sender, EventArgs e)
        {
            if (_radarStartingMode != GISCommonUtility.RadarStartingMode.AutoStartRadar || _autoRadarSetting == null)
            {
                return;
            }

            MapPoint point = _autoRadarSetting.CurrentMapPoint;
            MoveToPoint(point.Latitude, point.Longitude);
            UpdateRadarMonitor();
            SetRadarTrackingLine(point.Latitude, point.Longitude);
            DrawRadarLine(true);
        }

        private void OnMarkerTimer(object sender, EventArgs e)
        {
            bool blinking = false;
            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                if (!markerInfo.AlarmEvent)
                {
                    continue;
                }

                string markerKey = GISCommonUtility.GetMarkerName(markerInfo.Marker);
                markerInfo.BlinkCount++;
                if (markerInfo.BlinkCount >= CamMarkerInfo.ALARM_MAX_COUNT)
                {
                    markerInfo.AlarmEvent = false;
                    markerInfo.BlinkCount = 0;
                    MapManager.SetGISMarker(markerKey, markerInfo.Marker.Latitude, markerInfo.Marker.Longitude, 0, markerKey, GetImageURL(markerInfo.Marker), 36, 42);
                    continue;
                }

                blinking = true;
                string imageURL = markerInfo.BlinkCount % 2 == 1 ? GetImageURL(GISCommonUtility.ImageKind.RadarAlarm) : GetImageURL(markerInfo.Marker);
                MapManager.SetGISMarker(markerKey, markerInfo.Marker.Latitude, markerInfo.Marker.Longitude, 0, markerKey, imageURL, 36, 42);
            }

            if (!blinking)
            {
                _markerTimer.Stop();
            }
        }

        #endregion

        #region SOS

        private void ClearSOSLayer()
        {
            foreach (string name in _sosLayerNames)
            {
                MapManager.DelMarker(name);
                MapManager.DelLine(name);
            }

            _sosLayerNames.Clear();
        }

        /// <summary>The caller's positions as markers joined by a line, the newest last.</summary>
        private void ShowSOSLayer(string emergencyNumber)
        {
            GISSOSItem sosItem;
            if (!_sosItemList.TryGetValue(emergencyNumber, out sosItem))
            {
                return;
            }

            string imageURL = GetImageURL(GISCommonUtility.ImageKind.SOSCallEvent);
            for (int i = 0; i < sosItem.MapPoints.Count; i++)
            {
                MapPoint point = sosItem.MapPoints[i];
                string name = string.Format("SOS_{0}_{1}", emergencyNumber, i);
                _sosLayerNames.Add(name);
                MapManager.SetGISMarker(name, point.Latitude, point.Longitude, 0, emergencyNumber, imageURL, 36, 42);

                if (i > 0)
                {
                    MapPoint prev = sosItem.MapPoints[i - 1];
                    string line = string.Format("{0},{1};{2},{3}", prev.Latitude, prev.Longitude, point.Latitude, point.Longitude);
                    MapManager.SetLines(name, line, "#993333", 5, 0.5, "solid");
                }
            }
        }

        /// <summary>The cameras around the caller's position.</summary>
        private void ShowSOSEventCamera(MapPoint point)
        {
            if (point.Latitude <= 0 || point.Longitude <= 0)
            {
                return;
            }

            List<KeyValuePair<CamMarkerInfo, double>> list = new List<KeyValuePair<CamMarkerInfo, double>>();
            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                if (camMarkerInfo.Marker.MarkerType == MarkerType.GIS_Facility)
                {
                    continue;
                }

                double distance = GISCommonUtility.Distance(point.Latitude, point.Longitude, camMarkerInfo.Marker.Latitude, camMarkerInfo.Marker.Longitude);
                if (distance <= _aroundDistance)
                {
                    list.Add(new KeyValuePair<CamMarkerInfo, double>(camMarkerInfo, distance));
                }
            }

            list.Sort(delegate(KeyValuePair<CamMarkerInfo, double> first, KeyValuePair<CamMarkerInfo, double> next)
            {
                return first.Value.CompareTo(next.Value);
            });

            List<CamMarkerInfo> sortedCamMarkers = new List<CamMarkerInfo>();
            foreach (KeyValuePair<CamMarkerInfo, double> pair in list)
            {
                pair.Key.CameraDistance = pair.Value;
                pair.Key.MarkerDirection = MarkerDirection(point.Longitude, point.Latitude, pair.Key.Marker.Longitude, pair.Key.Marker.Latitude);
                sortedCamMarkers.Add(pair.Key);
            }

            RadarSurroundSearch((float)point.Latitude, (float)point.Longitude, _aroundDistance, sortedCamMarkers);
        }

        #endregion

        #region Connection / data events

        private void Connection_EventFired(object sender, EventFiredArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate() { Connection_EventFired(sender, e); }));
                return;
            }

            if (_isGISEditMode || e.EventInstance == null || !e.EventInstance.IsAlarmEvent)
            {
                return;
            }

            // As on the other maps: a marker blinks when the event's device, its log's device or
            // its parent device is the marker's.
            bool found = false;
            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                Marker marker = markerInfo.Marker;
                if (marker.Device == null)
                {
                    continue;
                }

                if ((e.EventInstance.EventLog != null && e.EventInstance.EventLog.DeviceID == marker.DeviceID) ||
                    e.EventInstance.DeviceID == marker.DeviceID ||
                    (e.EventInstance.Device != null && e.EventInstance.Device.ParentDevice != null && marker.DeviceID == e.EventInstance.Device.ParentDeviceID))
                {
                    markerInfo.AlarmEvent = true;
                    markerInfo.BlinkCount = 0;
                    found = true;
                }
            }

            if (found && !_markerTimer.Enabled)
            {
                _markerTimer.Start();
            }
        }

        private void GISWebMapController_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            CheckedRelayStatus(true);
        }

        #endregion

        #region Browser / map events

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            _isWebBrowserLoading = true;

            if (_mapManager.WebMapType == GISClientMapType.DaumMap &&
                webBrowser1.Document != null && webBrowser1.Document.ActiveElement != null)
            {
                webBrowser1.Document.ActiveElement.MouseDown += new HtmlElementEventHandler(ActiveElement_MouseDown);
                webBrowser1.Document.ActiveElement.MouseUp += new HtmlElementEventHandler(ActiveElement_MouseUp);
            }

            _mapManager.SetReSize(this.Width, this.Height);
            OnMapCompleted();
        }

        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // ESC leaves a measuring or setting mode.
            if (e.KeyCode == Keys.Escape)
            {
                _measureMode = GISCommonUtility.GISMeasureMode.None;
                if (_isAutoRadarSetting)
                {
                    IsAutoRadarSetting = false;
                }
            }
        }

        private void ActiveElement_MouseDown(object sender, HtmlElementEventArgs e)
        {
            _isDel_MouseMoveFlag = true;
        }

        private void ActiveElement_MouseUp(object sender, HtmlElementEventArgs e)
        {
            _isDel_MouseMoveFlag = false;
            OnMapMouseUp();
        }

        private void GISWebMapController_Resize(object sender, EventArgs e)
        {
            if (_mapManager != null)
            {
                _mapManager.SetReSize(this.Width, this.Height);
            }
        }

        private void _mapManager_Click(string sender, string key, float latitude, float longitude, int altitude)
        {
            if (IsMarkerEvent(sender))
            {
                CamMarkerInfo markerInfo = FindMarkerInfo(key);
                if (markerInfo != null)
                {
                    _selectedMarker = markerInfo.Marker;
                    OnMarkerClickEvent(markerInfo.Marker);
                }

                return;
            }

            // Each click of the manual radar or of the auto radar setting adds a point of its track.
            if (_radarStartingMode == GISCommonUtility.RadarStartingMode.MenualStartRadar || _isAutoRadarSetting)
            {
                _mouseRClickPoint.Latitude = latitude;
                _mouseRClickPoint.Longitude = longitude;
                if (_radarStartingMode == GISCommonUtility.RadarStartingMode.MenualStartRadar)
                {
                    UpdateRadarMonitor();
                }

                SetRadarTrackingLine(latitude, longitude);
            }
        }

        private void _mapManager_DblClick(string sender, string key, float latitude, float longitude, int altitude)
        {
            _mouseRClickPoint.Latitude = latitude;
            _mouseRClickPoint.Longitude = longitude;

            if (_mapDisplayMode != GISCommonUtility.MapMode.ConfigManager)
            {
                contextMenuDoubleClickAction.Show(Cursor.Position);
            }
        }

        private void _mapManager_ContextMenu(string sender, string key, float latitude, float longitude, int altitude)
        {
            _mouseRClickPoint.Latitude = latitude;
            _mouseRClickPoint.Longitude = longitude;

            if (IsMarkerEvent(sender))
            {
                CamMarkerInfo markerInfo = FindMarkerInfo(key);
                if (markerInfo == null)
                {
                    return;
                }

                _selectedMarker = markerInfo.Marker;
                bool isFacility = _selectedMarker.MarkerType == MarkerType.GIS_Facility;
                if (_mapDisplayMode == GISCommonUtility.MapMode.ConfigManager)
                {
                    miAddMarker.Enabled = false;
                    miAddFacility.Enabled = false;
                    miRemoveMarker.Enabled = !isFacility;
                    miRemoveFacility.Enabled = isFacility;
                    contextMenu.Show(Cursor.Position);
                }
                else
                {
                    miShowVideo.Enabled = _selectedMarker.Device != null;
                    contextMenuShowItem.Show(Cursor.Position);
                }

                return;
            }

            _selectedMarker = null;
            if (_mapDisplayMode == GISCommonUtility.MapMode.ConfigManager)
            {
                miAddMarker.Enabled = true;
                miAddFacility.Enabled = true;
                miRemoveMarker.Enabled = false;
                miRemoveFacility.Enabled = false;
                contextMenu.Show(Cursor.Position);
            }
            else
            {
                contextMenuRightClickAction.Show(Cursor.Position);
            }
        }

        private void _mapManager_MouseMove(string sender, string key, float latitude, float longitude, int altitude)
        {
            if (_measureMode == GISCommonUtility.GISMeasureMode.None || _isDel_MouseMoveFlag)
            {
                return;
            }

            // While measuring, a line follows the mouse from the last point.
            if (_mouseRClickPoint.Latitude > 0 && _mouseRClickPoint.Longitude > 0)
            {
                string line = string.Format("{0},{1};{2},{3}", _mouseRClickPoint.Latitude, _mouseRClickPoint.Longitude, latitude, longitude);
                _mapManager.SetLines(GISCommonUtility.String_MouseMove, line, "red", 2, 0.5, "solid");
            }
        }

        private void _mapManager_MouseUp(string sender, string key, float latitude, float longitude, int altitude)
        {
            OnMapMouseUp();
        }

        #endregion

        #region Popup

        private void popupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormGISPopup popupForm = sender as FormGISPopup;
            if (popupForm == null)
            {
                return;
            }

            popupForm.FormClosing -= new FormClosingEventHandler(popupForm_FormClosing);
            popupForm.ShowProximityCameraEvent -= new EventHandler(popupForm_ShowProximityCameraEvent);
            _popUpList.Remove(popupForm);
        }

        private void popupForm_ShowProximityCameraEvent(object sender, EventArgs e)
        {
            FormGISPopup popupForm = sender as FormGISPopup;
            if (popupForm == null || popupForm.SelectedDevice == null)
            {
                return;
            }

            CamMarkerInfo markerInfo = FindMarkerInfo(popupForm.SelectedDevice);
            if (markerInfo != null)
            {
                ShowProximityCameras(markerInfo.Marker);
            }
        }

        #endregion

        #region Proximity cameras

        /// <summary>Opens the proximity-camera form around the marker (one at a time).</summary>
        private void ShowProximityCameras(Marker centerMarker)
        {
            if (centerMarker == null || centerMarker.Device == null)
            {
                return;
            }

            if (_formProximityCameras != null && !_formProximityCameras.IsDisposed)
            {
                _formProximityCameras.Close();
            }

            _formProximityCameras = new FormProximityCameras();
            _formProximityCameras.LoadData(_connection, centerMarker);
            _formProximityCameras.SaveProximityCameraEvent += new EventHandler(formProximityCameras_SaveProximityCameraEvent);
            _formProximityCameras.StartPosition = FormStartPosition.CenterScreen;
            _formProximityCameras.Show();
        }

        private void formProximityCameras_SaveProximityCameraEvent(object sender, EventArgs e)
        {
            FormProximityCameras form = sender as FormProximityCameras;
            if (form == null)
            {
                return;
            }

            SaveProximityCameras(form.ProximityCameraList);
            if (miShowProximityOn.Checked)
            {
                DrawProximityLines(form.CenterMarker);
            }
        }

        private void SaveProximityCameras(SortedBindingList<ProximityCamera> proximityCameras)
        {
            try
            {
                using (TransactionTask task = new TransactionTask(_connection.Data))
                {
                    task.SaveEntityList(proximityCameras);
                    task.Commit();
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry(exc);
            }
        }

        private SortedBindingList<ProximityCamera> GetGISProximityCameras(Device device)
        {
            SortedBindingList<ProximityCamera> list = new SortedBindingList<ProximityCamera>();
            if (device == null || device.Camera == null)
            {
                return list;
            }

            foreach (ProximityCamera proximityCamera in device.Camera.ProximityCameras)
            {
                if (proximityCamera.ProximityCameraType == ProximityCamera.ProximityCameraTypeEnum.GIS)
                {
                    list.Add(proximityCamera);
                }
            }

            return list;
        }

        /// <summary>
        /// Makes the (up to eight) nearest camera markers the marker's proximity cameras.
        /// </summary>
        private void SetAutoProximityCameras(CamMarkerInfo centerInfo)
        {
            Device centerDevice = centerInfo.Marker.Device;
            if (centerDevice == null || centerDevice.Camera == null)
            {
                return;
            }

            List<KeyValuePair<CamMarkerInfo, double>> list = new List<KeyValuePair<CamMarkerInfo, double>>();
            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                if (camMarkerInfo == centerInfo || camMarkerInfo.Marker.Device == null || camMarkerInfo.Marker.Device.Camera == null ||
                    camMarkerInfo.Marker.Device.DeviceID == centerDevice.DeviceID)
                {
                    continue;
                }

                double distance = GISCommonUtility.Distance(centerInfo.Marker.Latitude, centerInfo.Marker.Longitude, camMarkerInfo.Marker.Latitude, camMarkerInfo.Marker.Longitude);
                list.Add(new KeyValuePair<CamMarkerInfo, double>(camMarkerInfo, distance));
            }

            list.Sort(delegate(KeyValuePair<CamMarkerInfo, double> first, KeyValuePair<CamMarkerInfo, double> next)
            {
                return first.Value.CompareTo(next.Value);
            });

            SortedBindingList<ProximityCamera> proximityCameras = GetGISProximityCameras(centerDevice);
            proximityCameras.EnableListChangeTracking(true);
            proximityCameras.Clear();
            for (int i = 0; i < list.Count && i < 8; i++)
            {
                Device related = list[i].Key.Marker.Device;
                ProximityCamera p = new ProximityCamera();
                p.CameraID = centerDevice.Camera.CameraID;
                p.Camera = centerDevice.Camera;
                p.RelatedCameraID = related.Camera.CameraID;
                p.RelatedCamera = related.Camera;
                p.Sequence = i + 1;
                p.ProximityCameraType = ProximityCamera.ProximityCameraTypeEnum.GIS;
                proximityCameras.Add(p);
            }

            SaveProximityCameras(proximityCameras);
        }

        /// <summary>Lines from the marker to each of its proximity cameras.</summary>
        private void DrawProximityLines(Marker centerMarker)
        {
            if (centerMarker == null || centerMarker.Device == null)
            {
                return;
            }

            RemoveProximityLines(centerMarker);
            foreach (ProximityCamera proximityCamera in GetGISProximityCameras(centerMarker.Device))
            {
                if (!IsProximityTypeVisible(proximityCamera.RelatedCamera))
                {
                    continue;
                }

                foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
                {
                    if (camMarkerInfo.Marker.Device != null && camMarkerInfo.Marker.Device.Camera != null &&
                        camMarkerInfo.Marker.Device.Camera.CameraID == proximityCamera.RelatedCameraID)
                    {
                        string name = string.Format(GISCommonUtility.String_AutoProximityLine, string.Format("{0}_{1}", centerMarker.MarkerID, proximityCamera.Sequence));
                        string line = string.Format("{0},{1};{2},{3}", centerMarker.Latitude, centerMarker.Longitude, camMarkerInfo.Marker.Latitude, camMarkerInfo.Marker.Longitude);
                        _mapManager.SetLines(name, line, "blue", 3, 0.5, "solid");
                        break;
                    }
                }
            }
        }

        private void RemoveProximityLines(Marker centerMarker)
        {
            for (int i = 1; i <= 8; i++)
            {
                _mapManager.DelLine(string.Format(GISCommonUtility.String_AutoProximityLine, string.Format("{0}_{1}", centerMarker.MarkerID, i)));
            }
        }

        /// <summary>The marker types the "visible type" menu lets through (all when its first item is checked).</summary>
        private bool IsProximityTypeVisible(Camera camera)
        {
            if (miProximityAllCamera.Checked || camera == null)
            {
                return true;
            }

            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                if (camMarkerInfo.Marker.Device != null && camMarkerInfo.Marker.Device.Camera != null &&
                    camMarkerInfo.Marker.Device.Camera.CameraID == camera.CameraID)
                {
                    ToolStripMenuItem item = GetProximityTypeMenu(camMarkerInfo.Marker.MarkerType);
                    return item == null || item.Checked;
                }
            }

            return true;
        }

        private ToolStripMenuItem GetProximityTypeMenu(MarkerType markerType)
        {
            switch (markerType)
            {
                case MarkerType.GIS_CCTV:
                    return miProximityNormalCamera;
                case MarkerType.GIS_IllegalParking:
                    return miProximityRecognitionCamera;
                case MarkerType.GIS_Tracking:
                    return miProximityTrackingCamera;
                case MarkerType.GIS_IllegalTrash:
                    return miProximityWasteCamera;
                case MarkerType.GIS_ChildrenProtection:
                    return miProximityChildrenCamera;
                case MarkerType.GIS_Fire:
                    return miProximityFireCamera;
                case MarkerType.GIS_ForestFire:
                    return miProximityForestFireCamera;
                case MarkerType.GIS_LoadCCTV:
                    return miProximityLoadCamera;
                case MarkerType.GIS_ParkCCTV:
                    return miProximityParkCamera;
                case MarkerType.GIS_MultiPurpose:
                    return miProximityMultiPurposeCamera;
            }

            return null;
        }

        private void RedrawAllProximityLines()
        {
            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                if (miShowProximityOn.Checked)
                {
                    DrawProximityLines(camMarkerInfo.Marker);
                }
                else if (camMarkerInfo.Marker.Device != null)
                {
                    RemoveProximityLines(camMarkerInfo.Marker);
                }
            }
        }

        #endregion

        #region Menu handlers

        private void miAddMarker_Click(object sender, EventArgs e)
        {
            using (CheckedDeviceListForm form = new CheckedDeviceListForm(_connection, false))
            {
                if (form.ShowDialog(this) != DialogResult.OK || form.SelectedDevice == null)
                {
                    return;
                }

                AddMarker(form.SelectedDevice, _mouseRClickPoint.Latitude, _mouseRClickPoint.Longitude, MarkerType.GIS_CCTV);
            }
        }

        private void miRemoveMarker_Click(object sender, EventArgs e)
        {
            if (_selectedMarker == null)
            {
                return;
            }

            Marker marker = _selectedMarker;
            RemoveMarker(marker);
            _selectedMarker = null;
            OnRemoveMarkerEvent(marker);
        }

        private void miAddFacility_Click(object sender, EventArgs e)
        {
            SortedBindingList<FacilityType> facilityTypes = DataService.GetEntityList<FacilityType>();
            if (facilityTypes.Count == 0)
            {
                return;
            }

            List<string> values = new List<string>();
            AddFacility(facilityTypes[0], facilityTypes[0].FacilityTypeName, values, _mouseRClickPoint.Latitude, _mouseRClickPoint.Longitude);
        }

        private void miRemoveFacility_Click(object sender, EventArgs e)
        {
            miRemoveMarker_Click(sender, e);
        }

        private void miRemoveAllMarker_Click(object sender, EventArgs e)
        {
            RemoveAllMarker(true);
        }

        private void miProximitySetting_Click(object sender, EventArgs e)
        {
            ShowProximityCameras(_selectedMarker);
        }

        private void miShowProximityCameras_Click(object sender, EventArgs e)
        {
            DrawProximityLines(_selectedMarker);
        }

        private void miAutoProximitySetting_Click(object sender, EventArgs e)
        {
            if (_selectedMarker == null)
            {
                return;
            }

            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                if (camMarkerInfo.Marker == _selectedMarker)
                {
                    SetAutoProximityCameras(camMarkerInfo);
                    break;
                }
            }
        }

        private void miAllAutoProximitySetting_Click(object sender, EventArgs e)
        {
            foreach (CamMarkerInfo camMarkerInfo in new List<CamMarkerInfo>(_camMarkerList))
            {
                SetAutoProximityCameras(camMarkerInfo);
            }

            RedrawAllProximityLines();
        }

        private void removeAllProximityCamerasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                if (camMarkerInfo.Marker.Device == null || camMarkerInfo.Marker.Device.Camera == null)
                {
                    continue;
                }

                SortedBindingList<ProximityCamera> proximityCameras = GetGISProximityCameras(camMarkerInfo.Marker.Device);
                if (proximityCameras.Count == 0)
                {
                    continue;
                }

                proximityCameras.EnableListChangeTracking(true);
                proximityCameras.Clear();
                SaveProximityCameras(proximityCameras);
                RemoveProximityLines(camMarkerInfo.Marker);
            }
        }

        private void miAutoRadarSetting_Click(object sender, EventArgs e)
        {
            IsAutoRadarSetting = !IsAutoRadarSetting;
            miAutoRadarSetting.Checked = IsAutoRadarSetting;
        }

        private void miShowProximityOn_Click(object sender, EventArgs e)
        {
            miShowProximityOn.Checked = true;
            miShowProximityOff.Checked = false;
            RedrawAllProximityLines();
        }

        private void miShowProximityOff_Click(object sender, EventArgs e)
        {
            miShowProximityOn.Checked = false;
            miShowProximityOff.Checked = true;
            RedrawAllProximityLines();
        }

        private void miProximityAllCamera_Click(object sender, EventArgs e)
        {
            miProximityAllCamera.Checked = !miProximityAllCamera.Checked;
            RedrawAllProximityLines();
        }

        private void miProximityCamera_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                item.Checked = !item.Checked;
                miProximityAllCamera.Checked = false;
            }

            RedrawAllProximityLines();
        }

        private void miShowVideo_Click(object sender, EventArgs e)
        {
            if (_selectedMarker != null && _selectedMarker.Device != null)
            {
                ShowPopup(_selectedMarker.Device.DeviceID);
            }
        }

        private void miShowProperties_Click(object sender, EventArgs e)
        {
            if (_selectedMarker == null)
            {
                return;
            }

            using (FormGISAirViewMarkerProperties form = new FormGISAirViewMarkerProperties())
            {
                form.LoadData(_connection, _selectedMarker);
                form.ShowDialog(this);
            }
        }

        private void showFacilityPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFacilityInRadar(!miShowFacilityProperty.Checked);
            miShowFacilityProperty.Checked = !miShowFacilityProperty.Checked;
        }

        /// <summary>The marker's video in the round air view above the map.</summary>
        private void miSharedVideo_Click(object sender, EventArgs e)
        {
            if (_selectedMarker == null || _selectedMarker.Device == null)
            {
                return;
            }

            if (_gisAirView == null || _gisAirView.IsDisposed)
            {
                _gisAirView = new FormGISAirView();
                _gisAirView.LoadData(_connection, _selectedMarker.Device);
                _gisAirView.Show();
            }
            else
            {
                _gisAirView.SetDevice(_selectedMarker.Device);
            }
        }

        /// <summary>Shows or hides the marker's view range (a circle of the around distance).</summary>
        private void miShowCameraRange_Click(object sender, EventArgs e)
        {
            _isViewCameraRange = !_isViewCameraRange;
            miShowCameraRange.Checked = _isViewCameraRange;
            _mapManager.DelCircle(GISCommonUtility.String_ViewCameraRange);
            if (_isViewCameraRange && _selectedMarker != null)
            {
                _mapManager.SetCircle(GISCommonUtility.String_ViewCameraRange, _selectedMarker.Latitude, _selectedMarker.Longitude, 100,
                    "blue", 1, 0.5, "blue", 0.2);
            }
        }

        private void miSendSMS_Click(object sender, EventArgs e)
        {
            using (SendSMSForm form = new SendSMSForm())
            {
                form.ShowDialog(this);
            }
        }

        private void miAllSendSMS_Click(object sender, EventArgs e)
        {
            miSendSMS_Click(sender, e);
        }

        private void miAssignSmartPolice_Click(object sender, EventArgs e)
        {
            if (_selectedMarker != null && AssignSmartPoliceEvent != null)
            {
                AssignSmartPoliceEvent(_selectedMarker, EventArgs.Empty);
            }
        }

        private void miSendSmartPolice_Click(object sender, EventArgs e)
        {
            if (_selectedMarker != null && SendSmartPoliceEvent != null)
            {
                SendSmartPoliceEvent(_selectedMarker, EventArgs.Empty);
            }
        }

        /// <summary>Searches the camera markers around the double-clicked point.</summary>
        private void distanceSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_formDistanceSearchOfMarker != null && !_formDistanceSearchOfMarker.IsDisposed)
            {
                _formDistanceSearchOfMarker.Close();
            }

            _formDistanceSearchOfMarker = new FormDistanceSearchOfMarker();
            _formDistanceSearchOfMarker.LoadData(_mouseRClickPoint.Latitude, _mouseRClickPoint.Longitude, _camMarkerList);
            _formDistanceSearchOfMarker.ChangedRadiusEvent += new EventHandler(formDistanceSearchOfMarker_ChangedRadiusEvent);
            _formDistanceSearchOfMarker.DeviceClickEvent += new EventHandler(formDistanceSearchOfMarker_DeviceClickEvent);
            _formDistanceSearchOfMarker.FormClosed += new FormClosedEventHandler(formDistanceSearchOfMarker_FormClosed);
            _formDistanceSearchOfMarker.Show();
        }

        private void formDistanceSearchOfMarker_ChangedRadiusEvent(object sender, EventArgs e)
        {
            FormDistanceSearchOfMarker form = sender as FormDistanceSearchOfMarker;
            RemoveDistanceSearchLines();
            _mapManager.DelCircle(GISCommonUtility.String_DistanceSearch);
            _mapManager.SetCircle(GISCommonUtility.String_DistanceSearch, form.Latitude, form.Longitude, form.Radius, "blue", 2, 0.5, "blue", 0.1);

            for (int i = 0; i < form.SearchMarkerList.Count; i++)
            {
                CamMarkerInfo info = form.SearchMarkerList[i];
                string name = string.Format(GISCommonUtility.String_Distance_Arg, i);
                string line = string.Format("{0},{1};{2},{3}", form.Latitude, form.Longitude, info.Marker.Latitude, info.Marker.Longitude);
                _distanceSearchLines.Add(name);
                _mapManager.SetLines(name, line, "blue", 2, 0.5, "solid");
            }
        }

        private void formDistanceSearchOfMarker_DeviceClickEvent(object sender, EventArgs e)
        {
            CamMarkerInfo info = sender as CamMarkerInfo;
            if (info != null && info.Marker.Device != null)
            {
                ShowPopup(info.Marker.Device.DeviceID);
            }
        }

        private void formDistanceSearchOfMarker_FormClosed(object sender, FormClosedEventArgs e)
        {
            RemoveDistanceSearchLines();
            _mapManager.DelCircle(GISCommonUtility.String_DistanceSearch);
            _formDistanceSearchOfMarker = null;
        }

        private void RemoveDistanceSearchLines()
        {
            foreach (string name in _distanceSearchLines)
            {
                _mapManager.DelLine(name);
            }

            _distanceSearchLines.Clear();
        }

        /// <summary>Centres the map on the double-clicked point at street level.</summary>
        private void toolStripMenuItemDaumLoadView_Click(object sender, EventArgs e)
        {
            MoveToPoint(_mouseRClickPoint.Latitude, _mouseRClickPoint.Longitude);
            if (MapManager.WebMapType == GISClientMapType.DaumMap)
            {
                MapManager.SetLevel(1);
            }
        }

        private void menuShowAdministrativeDistricts_Click(object sender, EventArgs e)
        {
            menuShowAdministrativeDistricts.Checked = true;
            menuHideAdministrativeDistricts.Checked = false;
        }

        private void menuHideAdministrativeDistricts_Click(object sender, EventArgs e)
        {
            menuShowAdministrativeDistricts.Checked = false;
            menuHideAdministrativeDistricts.Checked = true;
            _mapManager.DelPolygon(GISCommonUtility.String_AdministrativeDistricts);
        }

        #endregion
    }
}
