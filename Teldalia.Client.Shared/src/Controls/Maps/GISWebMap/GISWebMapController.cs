/*
 * Runs the radar-sweep and emergency-alarm displays of a web map control by sending named circles,
 * lines, polygons, markers and info windows to a map manager and later deleting them by the same
 * names. StartRadarMonitor sets the sweep mode, builds an ordered point sequence for automatic
 * sweeps, adds facility info windows and starts the radar timer; PauseRadarMonitor toggles that
 * timer, and StopRadarMonitor stops it and removes every overlay the sweep created.
 * ShowDeclareMobileAlarm centres the map on the first alarm, starts a radar search, collects
 * nearby cameras, drops an "Emergency" marker and can start a blink timer whose handler
 * alternately draws and erases a target shape. SetDeclareMobileAlarmLines draws the alarm's
 * movement path, and CloseDeclareAlarm tears all of this down. Overlay names are kept in lists or
 * rebuilt from the same format strings, so a name used to draw something must match the name later
 * used to delete it.
 */
#pragma warning disable 1591

namespace Teldalia.Client.Shared.Controls.Maps.GISWebMap
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    using DevExpress.Data;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    using Teldalia.Client.Shared.Controls.Maps.Common;
    using Teldalia.Client.Shared.Controls.Maps.EventHandlers;
    using Teldalia.Client.Shared.Controls.Maps.ImageMap;
    using Teldalia.Client.Shared.HelperClass;
    using Teldalia.Client.Shared.HelperClass.JSon;
    using Teldalia.Common;
    using Teldalia.Common.Client;
    using Teldalia.Common.Entities;
    using Teldalia.Common.Generic;
    using Teldalia.SharedResources;

    using DevExpress.XtraGrid.Views.Layout;

    using WebBrowser = System.Windows.Forms.WebBrowser;
    using JSonWebAlarm = Teldalia.Client.Shared.HelperClass.JSon.JSonWebAlarm.JSonWebAlarm;

    public partial class GISWebMapController : UserControl
    {
        /// <summary>
        /// First entry of the latest alarm list passed to ShowDeclareMobileAlarm; only this entry
        /// is ever shown, and any further entries are ignored.
        /// </summary>
        private HelperClass.JSon.JSonWebAlarm.List _declareMobileAlarm;

        /// <summary>
        /// Counts blink-timer ticks: odd values draw the alarm circles and crosshair, even values
        /// erase them. ClearDeclareAlarm resets it to zero.
        /// </summary>
        private int _declareMobileAlarmBlinkCount;

        /// <summary>
        /// Parsed alarm position, used as the blink centre and as the start of a single-point path
        /// line. ShowCameraAroundMobile treats a value of zero or below in either coordinate as no
        /// position.
        /// </summary>
        private double _declareMobileLatitude;

        private double _declareMobileLongitude;

        /// <summary>
        /// Path points drawn most recently. It is created lazily, and its count is compared with
        /// the incoming list's count to decide whether to redraw or which points are new.
        /// </summary>
        private List<MapPoint> _declareMobileLocations;

        /// <summary>
        /// Set to 90 when a sweep starts; StopRadarMonitor uses it together with INCREASEVALUE to
        /// rebuild the names of the sweep polygons it deletes.
        /// </summary>
        private double _radarTimerPolygonCount;

        /// <summary>
        /// Stop means no sweep is running, and StopRadarMonitor returns at once in that mode.
        /// AutoStartRadar makes CurrentRadarPoint follow the automatic sequence instead of the
        /// clicked point.
        /// </summary>
        private GISCommonUtility.RadarStartingMode _radarStartingMode = GISCommonUtility.RadarStartingMode.Stop;

        /// <summary>
        /// Set to true after each UpdateRadarMonitor redraw once the old radar circles have been
        /// removed.
        /// </summary>
        private bool _isDrawAutoRadarCircle;

        /// <summary>
        /// True only while UpdateRadarMonitor is clearing and redrawing the radar overlays.
        /// </summary>
        private bool _isWorkingForRadar;
        private bool _isAutoRadarSetting;
        /// <summary>
        /// Created fresh on each automatic start; holds the sequence points in ascending sequence
        /// order plus the radius, interval and rotation settings.
        /// </summary>
        private AutoRadarSetting _autoRadarSetting;

        private bool _isWebBrowserLoading;

        private WebGISMapManager _mapManager;

        private BRANELORConnection _connection;

        private GISCommonUtility.MapMode _mapDisplayMode = GISCommonUtility.MapMode.None;

        private Marker _selectedMarker;

        private GISPTZController _ptzController;
        private SynchronizationContext _context;

        private GISClientConfiguration _gisConfiguration;

        private GISClientSmartCenter _smartCenterLocalData;

        private FormProximityCameras _formProximityCameras;

        private bool isVisibleLabel = false;

        private GISCommonUtility.GISMeasureMode _measureMode = GISCommonUtility.GISMeasureMode.None;

        private FormDistanceSearchOfMarker _formDistanceSearchOfMarker;

        private bool _isViewCameraRange;
        private bool _isViewSmartPolice;

        private System.Threading.Timer _showMobileTimer;

        private bool _isGISEditMode;

        private bool _isDel_MouseMoveFlag;

        private WebBrowser webBrowser1;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem miAddMarker;
        private ToolStripMenuItem miRemoveMarker;
        private ContextMenuStrip contextMenuShowItem;
        private ToolStripMenuItem miShowVideo;
        private ToolStripMenuItem miShowProperties;
        private ToolStripMenuItem miRemoveAllMarker;
        private ToolStripMenuItem miProximitySetting;
        private ToolStripMenuItem miShowProximityCameras;
        private ToolStripMenuItem miAddFacility;
        private ToolStripMenuItem miRemoveFacility;
        private ToolStripMenuItem miAutoRadarSetting;
        private ContextMenuStrip contextMenuDoubleClickAction;
        private ToolStripMenuItem distanceSearchToolStripMenuItem;
        private ToolStripMenuItem miSharedVideo;
        private ToolStripMenuItem miShowProximitySetting;
        private ToolStripMenuItem miShowProximityOn;
        private ToolStripMenuItem miShowProximityOff;
        private ToolStripMenuItem miProximityVisibleType;
        private ToolStripMenuItem miProximityAllCamera;
        private ToolStripMenuItem miProximityNormalCamera;
        private ToolStripMenuItem miProximityRecognitionCamera;
        private ToolStripMenuItem miProximityTrackingCamera;
        private ToolStripMenuItem miProximityWasteCamera;
        private ToolStripMenuItem miProximityChildrenCamera;
        private ToolStripMenuItem miProximityFireCamera;
        private ToolStripMenuItem miProximityForestFireCamera;
        private ToolStripMenuItem miProximityLoadCamera;
        private ToolStripMenuItem miProximityParkCamera;
        private ToolStripMenuItem miProximityMultiPurposeCamera;
        private ContextMenuStrip contextMenuRightClickAction;
        private ToolStripMenuItem administrativeDistrictsToolStripMenuItem;
        private ToolStripMenuItem menuShowAdministrativeDistricts;
        private ToolStripMenuItem menuHideAdministrativeDistricts;
        private ToolStripMenuItem toolStripMenuItemDaumLoadView;
        private ToolStripMenuItem miShowCameraRange;
        private ToolStripMenuItem miShowFacilityProperty;
        private ToolStripMenuItem miSendSMS;
        private ToolStripMenuItem miAllSendSMS;
        private ToolStripMenuItem miAssignSmartPolice;
        private ToolStripMenuItem miAutoProximitySetting;
        private ToolStripMenuItem miSendSmartPolice;
        private ToolStripMenuItem miAllAutoProximitySetting;
        private ToolStripMenuItem removeAllProximityCamerasToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;

        /// <summary>
        /// 자동 순찰 설정
        /// </summary>
        public bool IsAutoRadarSetting
        {
            get
            {
                return _isAutoRadarSetting;
            }
            // Turning the setting on or off also switches GIS edit mode to the same value. Turning
            // it off also calls StopAutoRadarSetting, so the setup drawing is removed whenever the
            // setting mode ends, including when StartRadarMonitor begins a sweep.
            set
            {
                _isAutoRadarSetting = value;
                IsGISEditMode = value;
                if (value == false)
                {
                    // 설정모드를 종료하면 모든 것 다시 지우기.
                    StopAutoRadarSetting();
                }
            }
        }

        public GISCommonUtility.RadarStartingMode RadarStartingMode
        {
            get { return _radarStartingMode; }
        }

        /// <summary>
        /// In AutoStartRadar mode this returns the automatic sequence's current point; in other
        /// modes it returns the right-click point. Right after StartRadarMonitor in a manual mode
        /// that point is (-1, -1) until a click or SyncRadarTrackingMove sets it.
        /// </summary>
        private MapPoint CurrentRadarPoint
        {
            get
            {
                double lat = _mouseRClickPoint.Latitude;
                double lon = _mouseRClickPoint.Longitude;
                if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar)
                {
                    lat = _autoRadarSetting.CurrentMapPoint.Latitude;
                    lon = _autoRadarSetting.CurrentMapPoint.Longitude;
                }

                return new MapPoint(lat, lon);
            }
        }

        /// <summary>
        /// Resets the sweep for a new centre: it clears the polygon list, resets the circle counter
        /// to its starting value, calls SetDrawCircle, and then deletes the five fixed-name radar
        /// circles and four crosshair lines, so the previous centre's rings and axes are gone
        /// before the next drawing.
        /// </summary>
        private void UpdateRadarMonitor()
        {
            _isWorkingForRadar = true;
            _radarPolygon.Clear();

            _radarTimerCircleCount = 195f;
            SetDrawCircle();
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir1);
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir2);
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir3);
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir4);
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir5);
            _isDrawAutoRadarCircle = true;


            _mapManager.DelLine(GISCommonUtility.String_RadarLineY);
            _mapManager.DelLine(GISCommonUtility.String_RadarLineY2);
            _mapManager.DelLine(GISCommonUtility.String_RadarLineX);
            _mapManager.DelLine(GISCommonUtility.String_RadarLineX2);

            _isWorkingForRadar = false;
        }

        /// <summary>
        /// The sequence group is read only in the AutoStartRadar branch, so callers using another
        /// mode may pass null, as ShowDeclareMobileAlarm does with RadarSearch. The radar timer is
        /// started here only for automatic sweeps; manual modes rely on StartManualRadarTimer or on
        /// the timer already running.
        /// </summary>
        public void StartRadarMonitor(GISCommonUtility.RadarStartingMode startingMode, GISRadarSequenceGroup gisRadarSequenceGroup)
        {
            // 자동 설정 중지
            IsAutoRadarSetting = false;

            _radarStartingMode = startingMode;
            // A coordinate pair of -1, -1 marks that no centre has been clicked yet for the new
            // sweep.
            _mouseRClickPoint.Latitude = -1;
            _mouseRClickPoint.Longitude = -1;

            // Both sweep counters go back to their starting values, so a restarted sweep does not
            // continue from where the last one stopped.
            _radarTimerPolygonCount = 90;
            _radarTimerCircleCount = 195f;

            if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar)
            {
                _autoRadarSetting = new AutoRadarSetting();

                //사용자가 설정한 몇 바퀴를 돌건인지
                _autoRadarSetting.RadarName = gisRadarSequenceGroup.SequenceGroupName;
                _autoRadarSetting.Radius = gisRadarSequenceGroup.Radius;               
                _autoRadarSetting.TimeInterval = gisRadarSequenceGroup.Interval;
                _autoRadarSetting.RadarRotationCount = gisRadarSequenceGroup.RadarRotationCount;
                _autoRadarSetting.UseRadarRotationCount = gisRadarSequenceGroup.UseRadarRotationCount;

                // The sequences are sorted by their Sequence field, ascending, so the automatic
                // sweep visits points in configured order regardless of list order; for example,
                // entries with Sequence 3, 1, 2 are added as 1, 2, 3.
                SortedBindingList<GISRadarSequence> sequences = gisRadarSequenceGroup.GISRadarSequences.Sort(EntityField.GISRadarSequence_Sequence, ListSortDirection.Ascending);
                foreach (GISRadarSequence gisRadarSequence in sequences)
                {
                    _autoRadarSetting.MapPoints.Add(new MapPoint(gisRadarSequence.Latitude, gisRadarSequence.Longitude));
                }

                // Removing the handler before adding it keeps exactly one subscription on the new
                // object, so each NextRadarEvent fires the handler once.
                _autoRadarSetting.NextRadarEvent -= AutoRadarSetting_NextRadarEvent;
                _autoRadarSetting.NextRadarEvent += AutoRadarSetting_NextRadarEvent;
                _autoRadarSetting.StartRadar();
            }

            // When the configuration enables it, each facility marker gets an info window whose
            // header row holds the marker name and whose following rows hold its facility values.
            // Camera markers are left out.
            if (_gisConfiguration != null && _gisConfiguration.ShowFacilityInRadar)
            {
                foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
                {
                    if (camMarkerInfo.Marker.MarkerType == MarkerType.GIS_Facility)
                    {
                        SortedBindingList<FacilityValue> facilityValues = _connection.Data.GetEntityList<FacilityValue>().Filter(EntityField.FacilityValue_MarkerID, camMarkerInfo.Marker.MarkerID);

                        string filter = string.Empty;
                        // Only the Daum map gets the CSS alpha filter, which renders the info
                        // window half transparent.
                        if (_mapManager.WebMapType == GISClientMapType.DaumMap)
                        {
                            filter = "filter:alpha(opacity=50);";
                        }
                        string body = string.Format(@"<div id=""{0}"" style=""font-size:1.00em; width:150px; {1}"">", GISCommonUtility.GetMarkerName(camMarkerInfo.Marker), filter);
                        body += string.Format(@"    <ul class=""top-level"" style=""margin:0px; padding:0px;"">");
                        body += string.Format(@"    <li style=""background:#666; color: #fff; cursor: pointer; height:25px; line-height: 25px; text-indent: 10px; text-decoration:none; width:100%;"">{0}</li>", GISCommonUtility.GetMarkerName(camMarkerInfo.Marker));


                        foreach (FacilityValue facilityValue in facilityValues)
                        {
                            // Values are shown only when the value has attributes and its text is
                            // not empty; a facility with no qualifying values still gets a window
                            // with just the header row.
                            if (facilityValue.FacilityAttributes != null && facilityValue.Value != string.Empty)
                            {
                                string value = string.Format("{0}", facilityValue.Value);
                                body += string.Format(@"    <li style=""background:yellow; color: blue; cursor: pointer; height:25px; line-height: 25px; text-indent: 10px; text-decoration:none; width:100%;"">{0}</li>", value);
                            }
                        }

                        body += string.Format(@"    </ul>");
                        body += string.Format(@"</div>");

                        // The window is keyed by the marker name, the same key StopRadarMonitor
                        // uses to delete it when the sweep ends.
                        _mapManager.SetInfowindow(GISCommonUtility.GetMarkerName(camMarkerInfo.Marker), camMarkerInfo.Marker.Latitude, camMarkerInfo.Marker.Longitude, body);
                    }
                }
            }

            // Order matters here: the map is moved first, then the old overlays are cleared, then
            // the tracking line and radar line are drawn at the new centre, and only then is the
            // timer started, so the first tick finds a drawn sweep.
            if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar)
            {
                MoveToPoint(_autoRadarSetting.CurrentMapPoint.Latitude, _autoRadarSetting.CurrentMapPoint.Longitude);

                UpdateRadarMonitor();
                SetRadarTrackingLine(_autoRadarSetting.CurrentMapPoint.Latitude, _autoRadarSetting.CurrentMapPoint.Longitude);

                DrawRadarLine(true);

                _radarTimer.Start();
            }
        }

        /// <summary>
        /// 현재 진행되고 있는 레이더를 잠시 멈춘다.
        /// </summary>
        /// <returns></returns>
        public bool PauseRadarMonitor()
        {
            // The automatic sequence is paused on every call whenever it exists, both when this
            // call stops the timer and when it restarts it.
            if (_gisConfiguration != null && _autoRadarSetting != null)
            {
                _autoRadarSetting.PauseRadar();
            }

            // Acts as a toggle: it returns true when the call stopped a running timer and false
            // when it restarted a stopped one.
            if (_radarTimer.Enabled == true)
            {
                _radarTimer.Stop();
                return true;
            }
            else
            {
                _radarTimer.Start();
                return false;
            }
        }

        /// <summary>
        /// 현재 진행되고 있는 레이더를 강제로 중지시킴.
        /// </summary>
        public void StopRadarMonitor()
        {
            // Calling this again after a stop does nothing, because the mode is already Stop.
            if (_radarStartingMode == GISCommonUtility.RadarStartingMode.Stop)
            {
                return;
            }

            // 타이머를 중지
            if (_radarTimer != null)
            {
                // The timer is stopped before the tracking data is saved, so no tick changes the
                // sweep while it is being saved or torn down.
                _radarTimer.Stop();
            }

            SaveTrackingData();

            _radarStartingMode = GISCommonUtility.RadarStartingMode.Stop;

            // 자동 레이더가 설정된 상황에서만 초기화
            if (_gisConfiguration != null && _autoRadarSetting != null)
            {
                // The handler is detached before stopping, so stopping the sequence cannot raise
                // another step into this control.
                _autoRadarSetting.NextRadarEvent -= AutoRadarSetting_NextRadarEvent;
                _autoRadarSetting.StopRadar();
            }

            _mapManager.DelPolygon(GISCommonUtility.String_RadarCompassPolygon);

            // 클릭한 좌표들 모두 지우기
            foreach (int pointKey in _radarClickLines.Keys)
            {
                // Click lines are named by their key plus one, so key 0 deletes the line named
                // "1".
                _mapManager.DelLine((pointKey+1).ToString());
            }

            // Tracking circles are named from index 1 up to the click-line count, so they must be
            // deleted before the dictionary is cleared, which sets that count to zero.
            for (int i=0; i < _radarClickLines.Count; i++)
            {
                _mapManager.DelCircle(String.Format(GISCommonUtility.String_TrackingLine_Arg, (i + 1).ToString()));
            }
            _radarClickLines.Clear();

            foreach (string pointKey in _trackingInfowindows.Keys)
            {
                _mapManager.DelInfowindow(pointKey);
            }
            _trackingInfowindows.Clear();

            // The automatic point counter goes back to 1 for the next sweep.
            _autoRadarPointCount = 1;

            // Deletes the two polygons on either side of the current sweep position. When
            // subtracting INCREASEVALUE would go below zero, the lower name is taken from the end
            // of the polygon list instead.
            if (_radarTimerPolygonCount - INCREASEVALUE < 0)
            {
                _mapManager.DelPolygon((_radarPolygon.Count - INCREASEVALUE).ToString());
                _mapManager.DelPolygon(INCREASEVALUE.ToString());
            }
            else
            {
                _mapManager.DelPolygon((_radarTimerPolygonCount - INCREASEVALUE).ToString());
                _mapManager.DelPolygon((_radarTimerPolygonCount + INCREASEVALUE).ToString());
            }

            // These fixed names match the ones UpdateRadarMonitor deletes before each redraw, so
            // the last rings and crosshair drawn are removed.
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir1);
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir2);
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir3);
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir4);
            _mapManager.DelCircle(GISCommonUtility.String_RadarCir5);

            _mapManager.DelLine(GISCommonUtility.String_RadarLineY);
            _mapManager.DelLine(GISCommonUtility.String_RadarLineY2);
            _mapManager.DelLine(GISCommonUtility.String_RadarLineX);
            _mapManager.DelLine(GISCommonUtility.String_RadarLineX2);


            _mapManager.DelPolygon(GISCommonUtility.String_DrawWidePolygonArea);
            _mapManager.DelCircle(GISCommonUtility.String_MarkerInRadar);


            // --------------------------------------------------------------------------
            // 자동 레이더를 수행하면서 추가된 정보들 삭제
            // --------------------------------------------------------------------------
            // 라인
            for (int i = 0; i < _radarClickLines.Count; i++)
            {
                _mapManager.DelCircle(String.Format(GISCommonUtility.String_TrackingLine_Arg, (i + 1).ToString()));
            }
            _radarClickLines.Clear();

            // 각 위치에 대한 인포 윈도우
            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                if (camMarkerInfo.Marker.MarkerType == MarkerType.GIS_Facility)
                {
                    // Deletes the facility info windows StartRadarMonitor created, using the same
                    // marker-name key.
                    _mapManager.DelInfowindow(GISCommonUtility.GetMarkerName(camMarkerInfo.Marker));
                }
            }
            // 표시된 마커들
            _mapManager.DelMarker("레이더 감시");

            // 레이더를 돌면서 각 지점에 표시된 인포윈도우
            if (_autoRadarSetting != null)
            {
                // Info windows for automatic points are named with indices from 0 to the point
                // count minus one through the shared format string.
                for (int i = 0; i < _autoRadarSetting.MapPoints.Count; i++)
                {
                    string strObject = string.Format(GISCommonUtility.String_AutoStartRadar_Arg, i);
                    _mapManager.DelInfowindow(strObject);
                }
            }

            // 사용한 거리 측정 라인
            foreach (string distanceLine in _distanceSearchLines)
            {
                // Removes each distance-measure line recorded in the list, then the search circle
                // drawn around the searched point.
                _mapManager.DelLine(distanceLine);
            }

            // 주위에 있는 카메라 찾기 위해서 설정했던 표시 원삭제
            _mapManager.DelCircle(GISCommonUtility.String_DistanceSearch);
        }

        /// <summary>
        /// DumyClient와 같이 수동 조정으로만 돌리는 타이머를 시작한다.
        /// DumyClient는 수동 조정만 하기 때문에 타이머가 최초 실행되도록 한다.
        /// </summary>
        public void StartManualRadarTimer()
        {
            // Starts the timer only when it exists and is stopped; calling it while the timer runs
            // does nothing.
            if (_radarTimer != null &&
                _radarTimer.Enabled == false)
            {
                _radarTimer.Start();
            }
        }

        /// <summary>
        /// DumyClient의 레이더 위치를 동기화 하는 부분
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lon"></param>
        public void SyncRadarTrackingMove(double lat, double lon)
        {
            // Setting the click point first makes CurrentRadarPoint return this position in
            // non-automatic modes before the sweep is redrawn and the tracking line is set here.
            _mouseRClickPoint.Latitude = lat;
            _mouseRClickPoint.Longitude = lon;

            UpdateRadarMonitor();
            SetRadarTrackingLine(lat, lon);
        }

        /// <summary>
        /// 비상버튼을 눌렀을 때 동작함.
        /// </summary>
        /// <param name="declareAlarm"></param>
        /// <param name="isAlarm"></param>
        public void ShowDeclareMobileAlarm(List<HelperClass.JSon.JSonWebAlarm.List> declareAlarm, bool isAlarm)
        {
            try
            {
                // Any blink still running from an earlier alarm is stopped before the new one is
                // handled, even when the new list turns out to be empty.
                if (_declareMobileAlarmTimer.Enabled)
                {
                    _declareMobileAlarmTimer.Stop();
                }

                //비상버튼은 무조건 하나만 들어온다....혹시나 프로그램 개발 잘못으로 여러개의 비상버튼이 들어왔을 상황을 대비해서....
                if (declareAlarm == null || declareAlarm.Count == 0)
                {
                    return;
                }

                _declareMobileAlarm = declareAlarm[0];
                _declareMobileLatitude = Convert.ToDouble(_declareMobileAlarm.Lat);
                _declareMobileLongitude = Convert.ToDouble(_declareMobileAlarm.Lng);

                MoveToPoint(_declareMobileLatitude, _declareMobileLongitude);
                // The zoom level is chosen per map type, and other map types keep their current
                // zoom.
                if (MapManager.WebMapType == GISClientMapType.GoogleMap)
                {
                    MapManager.SetLevel(11);
                }
                else if (MapManager.WebMapType == GISClientMapType.DaumMap)
                {
                    MapManager.SetLevel(4);
                }

                //비상버튼을 누르면, 멀티 레이더를 실시간 비상 정보로 이동 시킴.
                StartRadarMonitor(GISCommonUtility.RadarStartingMode.RadarSearch, null);

                //지정된 거리(500M)
                SetAroundDistance(500);

                //주변카메라 조회 및 도출
                ShowCameraAroundMobile();

                // 비상 깜박 마커 그리기
                string iconImageURL = GetImageURL(GISCommonUtility.ImageKind.SOSCallEvent);
                string labelName = string.Format("Emergency");
                // The marker uses the label "Emergency", the same name CloseDeclareAlarm deletes.
                MapManager.SetGISMarker(labelName, _declareMobileLatitude, _declareMobileLongitude, 0, labelName, iconImageURL, 36, 42);

                // The blink starts only when the caller asks for an alarm; otherwise the marker
                // and the nearby-camera search are shown without the flashing shape.
                if (isAlarm)
                {
                    _declareMobileAlarmTimer.Start();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the display may be left partly updated.
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// 비상버튼을 누르고 사용자들이 이용하느라, 비상버튼 기준으로 이동한 루트를 지도 위에 선으로 표시한다.
        /// </summary>
        /// <param name="mapPoints"></param>
        public void SetDeclareMobileAlarmLines(List<MapPoint> mapPoints)
        {
            // Null or empty input leaves the current path unchanged.
            if (mapPoints == null || mapPoints.Count == 0)
            {
                return;
            }


            if (_declareMobileLocations == null)
            {
                _declareMobileLocations = new List<MapPoint>();
            }

            // A list of the same length as the stored one is treated as unchanged and nothing is
            // redrawn.
            if (_declareMobileLocations.Count == mapPoints.Count)
            {
                return;
            }

            _declareMobileLocations.Clear();
            _declareMobileLocations.AddRange(mapPoints);

            // The new points replace the stored list and the previous path lines are removed
            // before the new ones are drawn, so only one path is shown at a time.
            RemoveDelLines();

            // With one point, a single line joins the alarm position to that point; with n points,
            // n-1 segments join neighbouring points. For example, three points give segments 0 to
            // 1 and 1 to 2.
            if (_declareMobileLocations.Count == 1)
            {
                string name = string.Format("SetLine_FirstAlarm");
                string lines = string.Format("{0},{1};{2},{3}", _declareMobileLatitude, _declareMobileLongitude, mapPoints[0].Latitude, mapPoints[0].Longitude);
                _setLinesString.Add(name);
                MapManager.SetLines(name, lines, "#993333", 5, 0.5, "solid");
            }
            else
            {
                for (int i = 0; i < _declareMobileLocations.Count; i++)
                {
                    if (i + 1 < _declareMobileLocations.Count)
                    {
                        // Segment names combine the index with the current day and time down to
                        // the millisecond, and each name is recorded so RemoveDelLines can delete
                        // it later.
                        string name = string.Format("SetLine{0}_{1}_{2}_{3}_{4}_{5}", i, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
                        string lines = string.Format("{0},{1};{2},{3}", _declareMobileLocations[i].Latitude, _declareMobileLocations[i].Longitude, _declareMobileLocations[i + 1].Latitude,
                                                     _declareMobileLocations[i + 1].Longitude);
                        _setLinesString.Add(name);
                        MapManager.SetLines(name, lines, "#993333", 5, 0.5, "solid");
                    }
                }
            }
        }

        /// <summary>
        /// 서버에 요청한 MapPoint가 도착했을 때 호출 됨.
        /// </summary>
        /// <param name="mapPoints"></param>
        /// <returns></returns>
        private List<MapPoint> GetDeclareMobileAlarmLines(List<MapPoint> mapPoints)
        {
            // Returns only the points not yet stored: the whole list when nothing is stored, and
            // null when the incoming list is not longer than the stored one. With 3 stored and 5
            // incoming it returns the last 2, from index 3.
            if (_declareMobileLocations == null)
            {
                _declareMobileLocations = new List<MapPoint>();
            }

            if (_declareMobileLocations.Count == 0)
            {
                return mapPoints;
            }

            if (_declareMobileLocations.Count == mapPoints.Count)
            {
                return null;
            }

            if (_declareMobileLocations.Count > mapPoints.Count)
            {
                return null;
            }

            try
            {
                // 새로 들어온 위치들을 반환
                return mapPoints.GetRange(_declareMobileLocations.Count, mapPoints.Count - _declareMobileLocations.Count);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

        /// <summary>
        /// Stops the blink and removes the two circles and four crosshair lines, using the names
        /// the blink handler draws with. Resetting the count makes the next blink start again from
        /// the first draw.
        /// </summary>
        public void ClearDeclareAlarm()
        {
            if (_declareMobileAlarmTimer.Enabled)
            {
                _declareMobileAlarmTimer.Stop();
            }

            _declareMobileAlarmBlinkCount = 0;

            MapManager.DelCircle(_objectName);
            MapManager.DelCircle(_objectName + "1");

            MapManager.DelLine(string.Format("{0}Y1", _objectName));
            MapManager.DelLine(string.Format("{0}Y2", _objectName));
            MapManager.DelLine(string.Format("{0}X1", _objectName));
            MapManager.DelLine(string.Format("{0}X2", _objectName));
        }

        /// <summary>
        /// Teardown runs in this order: the radar sweep and its overlays, the blink shapes, the
        /// path lines, the marker, and then the stored path. Clearing the stored points makes the
        /// next path list count as entirely new.
        /// </summary>
        public void CloseDeclareAlarm()
        {
            // 레이더를 중지한다.
            StopRadarMonitor();

            // 표시된 비상 알림을 지운다.
            ClearDeclareAlarm();

            // 설정했던 path를 모두 지운다.
            RemoveDelLines();

            MapManager.DelMarker("Emergency");
            if (_declareMobileLocations != null)
            {
                _declareMobileLocations.Clear();
            }
        }

        /// <summary>
        /// Deletes every path line name recorded by SetDeclareMobileAlarmLines, then forgets them
        /// all.
        /// </summary>
        private void RemoveDelLines()
        {
            // 기존 라인 지우기
            foreach (string setLinesString in _setLinesString)
            {
                MapManager.DelLine(setLinesString);
            }

            _setLinesString.Clear();
        }

        /// <summary>
        /// 현재 비상 버튼을 누른 사용자의 위치 주변 카메라를 조회한다.
        /// </summary>
        private void ShowCameraAroundMobile()
        {
            // Without a position above zero in both coordinates there is nothing to search around.
            if (_declareMobileLatitude <= 0 || _declareMobileLongitude <= 0)
            {
                return;
            }

            Dictionary<CamMarkerInfo, double> cameraMakers = new Dictionary<CamMarkerInfo, double>();
            double tempDistance;
            foreach (CamMarkerInfo camMarkerInfo in _camMarkerList)
            {
                // Facility markers are skipped, so only cameras within the around distance, set by
                // the caller beforehand, are collected.
                if (camMarkerInfo.Marker.MarkerType == MarkerType.GIS_Facility)
                {
                    continue;
                }

                tempDistance = GISCommonUtility.Distance(_declareMobileLatitude, _declareMobileLongitude, camMarkerInfo.Marker.Latitude, camMarkerInfo.Marker.Longitude);
                if (tempDistance <= _aroundDistance)
                {
                    cameraMakers.Add(camMarkerInfo, tempDistance);
                }
            }

            // 거리를 기준으로 정렬 작업
            List<KeyValuePair<CamMarkerInfo, double>> list = new List<KeyValuePair<CamMarkerInfo, double>>(cameraMakers);
            // Sorts by distance, ascending, so the nearest camera comes first; for example,
            // cameras at 320 and 90 end up in the order 90, 320.
            list.Sort
                (
                    delegate (KeyValuePair<CamMarkerInfo, double> firstPair, KeyValuePair<CamMarkerInfo, double> nextPair)
                        {
                            return firstPair.Value.CompareTo(nextPair.Value);
                        }
                );

            List<CamMarkerInfo> sortedCamMarkers = new List<CamMarkerInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                // Each camera keeps its distance and its direction from the alarm. MarkerDirection
                // receives longitude before latitude for both points.
                list[i].Key.CameraDistance = list[i].Value;
                list[i].Key.MarkerDirection = MarkerDirection(_declareMobileLongitude, _declareMobileLatitude, list[i].Key.Marker.Longitude, list[i].Key.Marker.Latitude);

                // The sorted list is handed on with the centre converted to float, which drops
                // precision from the coordinates.
                sortedCamMarkers.Add(list[i].Key);
            }

            // 도로에 표시된 마커를 획득함.
            RadarSurroundSearch((float)_declareMobileLatitude, (float)_declareMobileLongitude, _aroundDistance, sortedCamMarkers);
        }

        /// <summary>
        /// Each tick advances the blink until the count reaches AlarmMaxCount - 1; the tick after
        /// that clears the alarm and stops the timer. The first tick sets the count to 1 and draws,
        /// the second erases, and so on.
        /// </summary>
        private void OnDeclareMobileAlarmTimer(object sender, EventArgs e)
        {
            if (_declareMobileAlarmBlinkCount < AlarmMaxCount - 1)
            {
                _declareMobileAlarmBlinkCount++;

                if (_declareMobileAlarmBlinkCount % 2 == 0)
                {
                    MapManager.DelCircle(_objectName);
                    MapManager.DelCircle(_objectName + "1");

                    MapManager.DelLine(string.Format("{0}Y1", _objectName));
                    MapManager.DelLine(string.Format("{0}Y2", _objectName));
                    MapManager.DelLine(string.Format("{0}X1", _objectName));
                    MapManager.DelLine(string.Format("{0}X2", _objectName));
                }
                else
                {
                    // Two concentric circles with radii 50 and 100 mark the alarm, drawn under
                    // names that ClearDeclareAlarm and the erase branch delete.
                    MapManager.SetCircle(_objectName, _declareMobileLatitude, _declareMobileLongitude, 50, "yellow", 2, 0.3, "red", 0.3);
                    MapManager.SetCircle(_objectName + "1", _declareMobileLatitude, _declareMobileLongitude, 100, "#993333", 2, 0.3, "red", 0.3);

                    string lines;
                    // The north and south arms extend 0.0009 degrees of latitude from the centre.
                    lines = string.Format("{0},{1};{2},{3}", _declareMobileLatitude, _declareMobileLongitude, _declareMobileLatitude + 0.0009, _declareMobileLongitude);
                    MapManager.SetLines(string.Format("{0}Y1", _objectName), lines, "#993333", 2, 0.5, "solid");

                    lines = string.Format("{0},{1};{2},{3}", _declareMobileLatitude, _declareMobileLongitude, _declareMobileLatitude - 0.0009, _declareMobileLongitude);
                    MapManager.SetLines(string.Format("{0}Y2", _objectName), lines, "#993333", 2, 0.5, "solid");

                    // The east and west arms use the same 0.0009 offset multiplied by GetAlpha of
                    // the alarm latitude.
                    lines = string.Format("{0},{1};{2},{3}", _declareMobileLatitude, _declareMobileLongitude, _declareMobileLatitude, _declareMobileLongitude + 0.0009 * GetAlpha(_declareMobileLatitude));
                    MapManager.SetLines(string.Format("{0}X1", _objectName), lines, "#993333", 2, 0.5, "solid");

                    lines = string.Format("{0},{1};{2},{3}", _declareMobileLatitude, _declareMobileLongitude, _declareMobileLatitude, _declareMobileLongitude - 0.0009 * GetAlpha(_declareMobileLatitude));
                    MapManager.SetLines(string.Format("{0}X2", _objectName), lines, "#993333", 2, 0.5, "solid");
                }
            }
            else
            {
                // Clearing here stops the timer, so the blink ends after its fixed number of ticks
                // without further calls.
                ClearDeclareAlarm();
            }
        }
    }
}

#pragma warning restore 1591
