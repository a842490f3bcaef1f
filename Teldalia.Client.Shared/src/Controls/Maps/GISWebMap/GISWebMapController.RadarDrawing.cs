/*
 * Animates a radar sweep around CurrentRadarPoint on the web map and marks radar tracking points.
 * SetDrawCircle first fills _radarPolygon with perimeter points keyed by angle. OnRadarTimer then
 * runs on each tick: DrawRadarPolygon steps _radarTimerPolygonCount and redraws a thin wedge,
 * tests camera markers against that wedge, and fills the quadrant being swept. DrawRadarCircle
 * then either grows range rings tick by tick or draws fixed rings from _autoRadarSetting. Every
 * shape is drawn under a fixed name through _mapManager, and when isDeleteForCreate is set the old
 * shape is deleted first. SetRadarTrackingLine is a separate path: it joins successive points with
 * red segments, info windows and an alarm marker.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using System.Xml.Schema;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Client.Shared.Controls.Maps.ImageMap;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Client;
using Teldalia.SharedResources;

namespace Teldalia.Client.Shared.Controls.Maps.GISWebMap {
    public partial class GISWebMapController : UserControl {
        #region gis radar setting

        /// <summary>
        /// Stores the point, joins it to the previous one, and, unless _isAutoRadarSetting is set,
        /// adds an info window and the radar alarm marker at it. Which drawing happens depends on
        /// _radarStartingMode.
        /// </summary>
        private void SetRadarTrackingLine(double lat, double lon) {
            // Keys equal the insertion index, so after the add, Count - 2 is the previous point
            // and Count - 1 is the new one. Removing anything but the last key would break this
            // lookup.
            _radarClickLines.Add(_radarClickLines.Count, new MapPoint(lat, lon));
            if (_radarClickLines.Count > 1) {
                string strPoints;
                MapPoint currentPoint1 = _radarClickLines[_radarClickLines.Count - 2];
                strPoints = string.Format("{0},{1};{2},{3}"
                    , currentPoint1.Latitude, currentPoint1.Longitude
                    , lat, lon);

                // Manual mode draws every segment, named by the point count. For example, the
                // third point draws line "3" from key 1 to key 2 and puts a small circle at the
                // new point.
                if (_radarStartingMode == GISCommonUtility.RadarStartingMode.MenualStartRadar) {
                    _mapManager.SetLines(_radarClickLines.Count.ToString(), strPoints
                        , "red", 5, 0.5, "solid");
                    _mapManager.SetCircle(
                        string.Format(GISCommonUtility.String_TrackingLine_Arg
                        , _radarClickLines.Count.ToString()),
                        lat, lon, 4, "red", 2, 0.5, "red", 0.8);
                }
                else if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar) {
                    // This counter advances only when at least two points exist. Its value is used
                    // for the auto-mode info window label further down.
                    _autoRadarPointCount++;
                    // Auto mode keeps at most MapPoints.Count + 1 points. With 3 map points,
                    // points 2 to 4 draw three segments, and a fifth point is removed again right
                    // away without being drawn.
                    if (_radarClickLines.Count <= _autoRadarSetting.MapPoints.Count + 1) {
                        _mapManager.SetLines(_radarClickLines.Count.ToString(), strPoints
                            , "red", 5, 0.5, "solid");
                        _mapManager.SetCircle(
                            string.Format(GISCommonUtility.String_TrackingLine_Arg
                            , _radarClickLines.Count.ToString()),
                            lat, lon, 4, "red", 2, 0.5, "red", 0.8);
                    }
                    else {
                        _radarClickLines.Remove(_radarClickLines.Count - 1);
                    }
                }
                else if (_isAutoRadarSetting) {
                    _mapManager.SetLines(_radarClickLines.Count.ToString(), strPoints
                    , "red", 5, 0.5, "solid");
                    _mapManager.SetCircle(
                        string.Format(GISCommonUtility.String_TrackingLine_Arg
                        , _radarClickLines.Count.ToString()),
                        lat, lon, 4, "red", 2, 0.5, "red", 0.8);
                }
            }

            // In setting mode only the segments are drawn; the info windows and the marker below
            // are skipped.
            if (!_isAutoRadarSetting) {
                if (_radarStartingMode == GISCommonUtility.RadarStartingMode.MenualStartRadar) {
                    // Window names run 1, 2, 3, … in order of arrival. The label shows the current
                    // time with index Count - 1, so the third point reads "time(2)", and the first
                    // point shows the start-radar text instead.
                    var infowindowName = (_trackingInfowindows.Count + 1).ToString();
                    _trackingInfowindows.Add(infowindowName, DateTime.Now);

                    var strInfowindowData = string.Format("{0}({1})"
                        , DateTime.Now.ToLongTimeString()
                        , _trackingInfowindows.Count - 1);
                    if (_trackingInfowindows.Count == 1) {
                        strInfowindowData = Resources.GISStartRadar;
                    }

                    // The default window body is a bordered DIV. Google and Naver maps replace it
                    // with a centred paragraph or with plain text.
                    var contents = String.Format(
                    @"<DIV style=""border-top:1px solid; border-bottom:2px groove black; border-left:1px solid; " +
                        @"border-right:2px groove black;margin-bottom:1px;color:black;background-color:white; " +
                        @"width:auto; height:auto;""><span style=""color: #000000 !important;display: inline-block;font-size: 12px !important;" +
                        @"font-weight: bold !important;letter-spacing: -1px !important;white-space: nowrap !important; padding: 2px 5px 2px 2px !important"">{0}<br /> <span></div>", strInfowindowData);
                    if (_mapManager.WebMapType == GISClientMapType.GoogleMap) {
                        contents = String.Format("<p style=\"text-align:center;width:150px;margin:7px 12px;font-size:12px\">{0}</p>", strInfowindowData);
                    }
                    else if (_mapManager.WebMapType == GISClientMapType.NaverMap) {
                        contents = String.Format("{0}", strInfowindowData); ;
                    }
                    _mapManager.SetInfowindow(infowindowName, lat, lon, contents);
                }
                else if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar) {
                    // The label numbering follows _autoRadarPointCount rather than
                    // _trackingInfowindows. A value of 1 shows the start-radar text.
                    var strInfowindowData = string.Format("{0}({1})",
                        DateTime.Now.ToLongTimeString(), _autoRadarPointCount - 1);
                    if (_autoRadarPointCount == 1) {
                        strInfowindowData = Resources.GISStartRadar;
                    }
                    var contents = String.Format(
                    @"<DIV style=""border-top:1px solid; border-bottom:2px groove black; border-left:1px solid; " +
                        @"border-right:2px groove black;margin-bottom:1px;color:black;background-color:white; " +
                        @"width:auto; height:auto;""><span style=""color: #000000 !important;display: inline-block;font-size: 12px !important;" +
                        @"font-weight: bold !important;letter-spacing: -1px !important;white-space: nowrap !important; padding: 2px 5px 2px 2px !important"">{0}<br /> <span></div>",strInfowindowData);
                   if (_mapManager.WebMapType == GISClientMapType.GoogleMap)
                   {
                       contents = String.Format("<p style=\"text-align:center;width:150px;margin:7px 12px;font-size:12px\">{0}</p>", strInfowindowData);
                   }
                    else if (_mapManager.WebMapType == GISClientMapType.NaverMap) {
                        contents = String.Format("{0}", strInfowindowData);
                    }
                    // Auto mode names the window by _autoRadarSetting.CurrentRadarIndex, so all
                    // points under the same index share one window name. Manual mode instead gives
                    // each point its own number.
                    string infowindowName = string.Format(GISCommonUtility.String_AutoStartRadar_Arg
                        , _autoRadarSetting.CurrentRadarIndex);

                    _mapManager.SetInfowindow(infowindowName, lat, lon, contents);
                }
                
                // The default marker is 36 wide by 42 high. A configured icon matching the
                // police-alarm or water-bridge image is drawn 42 by 36 instead; any other
                // configured icon keeps 36 by 42.
                int iWidth = 36;
                int iHeight = 42;
                string radarMarkerImage = GetImageURL(GISCommonUtility.ImageKind.RadarAlarm);
                if (_gisConfiguration != null
                    && !string.IsNullOrEmpty(_gisConfiguration.RadarAlarmIcon)) {
                    radarMarkerImage = _gisConfiguration.RadarAlarmIcon;
                    if (radarMarkerImage == GetImageURL(GISCommonUtility.ImageKind.RadarAlarmPoliceAlarm)
                        || radarMarkerImage == GetImageURL(GISCommonUtility.ImageKind.RadarAlarmWaterBridge)) {
                        iWidth = 42;
                        iHeight = 36;
                    }
                    else {
                        iWidth = 36;
                        iHeight = 42;
                    }
                }
                var radarMonitoring = Resources.GISRadarMonitoring;
                // The marker is always set under the same resource name, whatever the point.
                _mapManager.SetGISMarker(radarMonitoring, lat, lon, 0, radarMonitoring
                , radarMarkerImage, iWidth, iHeight);
            }
        }

        /// <summary>
        /// Fills _radarPolygon with one perimeter point per INCREASEVALUE step in [0, 360). Each
        /// angle is rounded to one decimal, so repeated additions do not drift. For example, 0.1
        /// added three times becomes 0.3 exactly, which matches the rounded keys that
        /// DrawRadarPolygon looks up.
        /// </summary>
        private void SetDrawCircle() {
            double count = 0;
            while (count < 360) {
                count = Convert.ToDouble(string.Format("{0:0.#}", count));
                DrawCircle(count, count);
                count += INCREASEVALUE;
            }
        }

        /// <summary>
        /// Computes one perimeter point at the given angle, measured counterclockwise from east,
        /// and stores it under key count. The latitude offset is r·|sin(angle)|, taken from sqrt(r²
        /// − (r·cos)²), and its sign is set by the half-circle.
        /// </summary>
        private void DrawCircle(double angle, double count) {
            var start = CurrentRadarPoint;
            // The default radius is 0.009 degrees. Auto mode uses 0.000009 degrees per unit of
            // Radius instead, so a Radius of 400 gives 0.0036 degrees.
            double standardDistance = 0.009;
            double markerLat = start.Latitude;
            double markerLon = start.Longitude + standardDistance;
            if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar) {
                markerLon = start.Longitude + 0.000009 * _autoRadarSetting.Radius;
            }
            double gisRadarX = markerLon - start.Longitude;
            double cosValue = Math.Cos(Math.PI / 180 * angle);
            // The longitude offset is multiplied by GetAlpha so the circle does not look squeezed
            // east–west. At 90° the cosine is 0, so the point sits straight north at latitude
            // start + r.
            double circleCurrLon = gisRadarX * cosValue * GetAlpha(start.Latitude) + start.Longitude;
            double circleCurrLat = start.Latitude;
            // Between 180° and 360° the point lies south, so the offset is subtracted. For
            // example, 270° gives latitude start − r. All other angles, including 0° and 180°, add
            // the offset, and at those two angles the offset is zero.
            if (angle > 180 && angle < 360) {
                circleCurrLat = (start.Latitude - Math.Pow(
                    (gisRadarX * gisRadarX - Math.Pow(gisRadarX * cosValue, 2)), 0.5));
            }
            else {
                circleCurrLat = (start.Latitude
                                 + Math.Pow(
                                     (gisRadarX * gisRadarX
                                      - Math.Pow(gisRadarX * cosValue, 2))
                                     , 0.5));
            }
            _radarPolygon.Add(count, new MapPoint(circleCurrLat, circleCurrLon));
        }

        /// <summary>
        /// _isWorkingForRadar skips a tick that arrives while the previous one is still drawing.
        /// The sweep always runs forward here, and the distance is fixed only in auto mode.
        /// </summary>
        private void OnRadarTimer(object sender, EventArgs e) {
            if (_isWorkingForRadar) {
                return;
            }
            _isWorkingForRadar = true;
            bool fixedDistance = _radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar;
            DrawRadarPolygon(true, fixedDistance);
            DrawRadarCircle(fixedDistance);

            // The counter has already been stepped by DrawRadarPolygon, so a full rotation is
            // counted each time the sweep lands exactly on 90.
            if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar
                    && _autoRadarSetting != null
                    && _autoRadarSetting.UseRadarRotationCount
                    && _radarTimerPolygonCount == 90) {
                _autoRadarSetting.CompareRotationCount++;
            }
            _isWorkingForRadar = false;
        }

        /// <summary>
        /// Draws the wedge between the current sweep angle and the angle 2 degrees ahead, tests
        /// cameras in it, fills the active quadrant, then steps the angle by INCREASEVALUE. Going
        /// forward the angle decreases; going backward it increases.
        /// </summary>
        private void DrawRadarPolygon(bool forwardDirection, bool fixedDistance) {
            int increasedAngle = 2;
            // The angle wraps around: backward, 360 becomes 0; forward, 0 becomes 360. Angle 360
            // is never a key in _radarPolygon, so that tick draws nothing and only steps the
            // counter.
            if (!forwardDirection) {
                if (_radarTimerPolygonCount == 360) {
                    _radarTimerPolygonCount = 0;
                }
            } else if (_radarTimerPolygonCount == 0) {
                _radarTimerPolygonCount = 360;
            }
            double nextPolygonCount = 0;
            MapPoint next, current,
                start = CurrentRadarPoint;
            // No wedge is drawn until _radarPolygon holds the current angle, so SetDrawCircle has
            // to run before the timer.
            if (_radarPolygon.ContainsKey(_radarTimerPolygonCount)) { 
                if (fixedDistance) {
                    current = _radarPolygon[_radarTimerPolygonCount];
                    // The next angle wraps past 360. For example, 359 + 2 becomes 1 and 358 + 2
                    // becomes 0. With a fixed distance, the rounded key must exist in
                    // _radarPolygon, or the indexer lookup fails.
                    if (_radarTimerPolygonCount + increasedAngle >= 360) {
                        nextPolygonCount = Convert.ToDouble(string.Format("{0:0.#}",_radarTimerPolygonCount + increasedAngle - 360));
                        next = _radarPolygon[nextPolygonCount];
                    } else {
                        nextPolygonCount = _radarTimerPolygonCount + increasedAngle;
                        next = _radarPolygon[nextPolygonCount];
                    }

                    // The triangle is centre, current edge point and next edge point, with each
                    // point written as "lat,lon" and separated by ";".
                    var strPolygon = string.Format("{0},{1};{2},{3};{4},{5} ", start.Latitude, start.Longitude,
                        current.Latitude, current.Longitude, next.Latitude, next.Longitude);
                    // With isDeleteForCreate set, the polygon is removed before it is set again
                    // under the same name.
                    if (isDeleteForCreate) {
                        _mapManager.DelPolygon(GISCommonUtility.String_RadarCompassPolygon);
                    }

                    _mapManager.SetPolygon(GISCommonUtility.String_RadarCompassPolygon,
                        strPolygon, "#993333", 2, 0.5, "solid", "#993333", 0.5);
                } else {
                    // Without a fixed distance, the edge points are computed live from the current
                    // ring radius, _radarTimerCircleCount, instead of taken from the cached
                    // points.
                    current = GetCurrentPolygon(_radarTimerPolygonCount, fixedDistance);
                    if (_radarTimerPolygonCount + increasedAngle >= 360) {
                        nextPolygonCount =  Convert.ToDouble(string.Format("{0:0.#}",_radarTimerPolygonCount + increasedAngle - 360));
                        next = GetCurrentPolygon(nextPolygonCount, fixedDistance);
                    } else {
                        nextPolygonCount = _radarTimerPolygonCount + increasedAngle;
                        next = GetCurrentPolygon(nextPolygonCount, fixedDistance);
                    }

                    var strPolygon = string.Format("{0},{1};{2},{3};{4},{5} ", start.Latitude, start.Longitude,
                        current.Latitude, current.Longitude, next.Latitude, next.Longitude);
                    if (isDeleteForCreate) {
                        _mapManager.DelPolygon(GISCommonUtility.String_RadarCompassPolygon);
                    }
                    _mapManager.SetPolygon(GISCommonUtility.String_RadarCompassPolygon,
                        strPolygon, "#993333", 2, 0.5, "solid", "#993333", 0.5);
                }
                // Cameras are tested against the arc from the current angle up to
                // nextPolygonCount. The edge point gives the reach of the sweep.
                EffectMarkerInRadar(nextPolygonCount, _radarTimerPolygonCount, current);
                DrawWidePolygonArea(fixedDistance);
            }
            if (!forwardDirection) {
                _radarTimerPolygonCount += INCREASEVALUE;
            } else {
                _radarTimerPolygonCount -= INCREASEVALUE;
            }
            // Rounding to one decimal keeps the counter equal to the rounded keys in
            // _radarPolygon.
            _radarTimerPolygonCount = Convert.ToDouble(string.Format("{0:0.#}", _radarTimerPolygonCount));
        }

        /// <summary>
        /// With a fixed distance, draws the 200 ring plus one outer ring sized by
        /// _autoRadarSetting.Radius. Otherwise, grows an expanding ring by _radarRadiusSpeed on
        /// each tick.
        /// </summary>
        private void DrawRadarCircle(bool fixedDistance) {
			var start = CurrentRadarPoint;
            if (fixedDistance) {
                string color = "green";
                if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar) {
                    color = "purple";
                    // In auto mode the rings are drawn only while _isDrawAutoRadarCircle is set.
                    // The flag is cleared at the end, so they are drawn once until it is set
                    // again.
                    if (!_isDrawAutoRadarCircle) {
                        return;
                    }
                }

                _mapManager.SetCircle(GISCommonUtility.String_RadarCir1, start.Latitude, start.Longitude, 200, color,
                    2, 0.5, color, 0.1);
                // An outer ring is drawn only when Radius is exactly 400, 600, 800 or 1000; any
                // other value leaves only the 200 ring.
                if (_autoRadarSetting.Radius == 400) {
                    _mapManager.SetCircle(GISCommonUtility.String_RadarCir2, start.Latitude, start.Longitude, 400, color,
                        2, 0.5, color, 0.1);
                } else if (_autoRadarSetting.Radius == 600) {
                    _mapManager.SetCircle(GISCommonUtility.String_RadarCir3, start.Latitude, start.Longitude, 600, color,
                        2, 0.5, color, 0.1);
                } else if (_autoRadarSetting.Radius == 800) {
                    _mapManager.SetCircle(GISCommonUtility.String_RadarCir4, start.Latitude, start.Longitude, 800, color,
                        2, 0.5, color, 0.1);
                } else if (_autoRadarSetting.Radius == 1000) {
                    _mapManager.SetCircle(GISCommonUtility.String_RadarCir5, start.Latitude, start.Longitude, 1000, color,
                        2, 0.5, color, 0.1);
                }
                _isDrawAutoRadarCircle = false;
            } else {
                // Once the ring has passed 1000, the cross lines are redrawn while the count is at
                // most 1001 + speed. The count is then pinned to 1010, so no more rings are drawn.
                if (_radarTimerCircleCount > 1000) {
                    if (_radarTimerCircleCount <= 1001 + _radarRadiusSpeed) {
                        DrawRadarLine(fixedDistance);
                    }
                    _radarTimerCircleCount = 1010;
                } else {
                    // Each band of 200 draws under its own circle name, so earlier rings stay at
                    // the last radius they were drawn with. For example, with speed 50, the count
                    // 250 is the first in band 2 (250 ≤ 251), so Cir2 starts and the cross lines
                    // are redrawn.
                    _radarTimerCircleCount += _radarRadiusSpeed;
                    string rAngStr = GISCommonUtility.String_RadarCir1;
                    if (_radarTimerCircleCount > 200 && _radarTimerCircleCount < 401) {
                        rAngStr = GISCommonUtility.String_RadarCir2;
                        if (_radarTimerCircleCount <= 201 + _radarRadiusSpeed) {
                            DrawRadarLine(fixedDistance);
                        }
                    } else if (_radarTimerCircleCount > 400 && _radarTimerCircleCount < 601) {
                        rAngStr = GISCommonUtility.String_RadarCir3;
                        if (_radarTimerCircleCount <= 401 + _radarRadiusSpeed) {
                            DrawRadarLine(fixedDistance);
                        }
                    } else if (_radarTimerCircleCount > 600 && _radarTimerCircleCount < 801) {
                        rAngStr = GISCommonUtility.String_RadarCir4;
                        if (_radarTimerCircleCount <= 601 + _radarRadiusSpeed) {
                            DrawRadarLine(fixedDistance);
                        }
                    } else if (_radarTimerCircleCount > 800) {
                        rAngStr = GISCommonUtility.String_RadarCir5;
                        if (_radarTimerCircleCount <= 801 + _radarRadiusSpeed) {
                            DrawRadarLine(fixedDistance);
                        }
                    }
                     // In the top band the radius can pass 1000 by up to one step. For example,
                     // with speed 50, the tick after 1000 draws Cir5 at 1050.
                     _mapManager.SetCircle(rAngStr, start.Latitude, start.Longitude,
                         (int)_radarTimerCircleCount, "green", 2, 0.5, "green", 0.1);
                }

            }
        }        

        /// <summary>
        /// Longitude stretch factors by latitude in 5° steps. They grow roughly like
        /// 1/cos(latitude), so 45 gives 1.41 and 60 gives 1.98. Any value not in the table returns
        /// 1.
        /// </summary>
        private double GetAlpha(int latitude) {
            switch (latitude) {
                case 0: { return 1; }
                case 5: { return 1; }
                case 10: { return 1.02; }
                case 15: { return 1.03; }
                case 20: { return 1.05; }
                case 25: { return 1.09; }
                case 30: { return 1.14; }
                case 35: { return 1.21; }
                case 40: { return 1.3; }
                case 45: { return 1.41; }
                case 50: { return 1.54; }
                case 55: { return 1.72; }
                case 60: { return 1.98; }
                case 65: { return 2.32; }
                case 70: { return 2.9; }
                case 75: { return 3.85; }
                case 80: { return 5.85; }
                case 85: { return 12.55; }
                default: { return 1; }
            }
        }

        /// <summary>
        /// Interpolates linearly between table entries, using only the whole degrees of |latitude|.
        /// For example, 37.6 uses 35 and 40: 1.21 + (1.3 − 1.21)·2/5 = 1.246.
        /// </summary>
        private double GetAlpha(double latitude) {
            double absLat = Math.Abs(latitude);
            int minLatitude = ((int)(absLat / 5)) * 5;
            int maxLatitude = minLatitude + 5;

            double gap = GetAlpha(maxLatitude) - GetAlpha(minLatitude);
            return GetAlpha(minLatitude) + gap * ((int)absLat % 5) / 5;
        }

        /// <summary>
        /// Same perimeter formula as DrawCircle, but the radius follows the current mode and the
        /// point is returned, not cached.
        /// </summary>
        private MapPoint GetCurrentPolygon(double angle, bool fixedDistance) {
            MapPoint start = CurrentRadarPoint;
            // Angle 0 is computed as 1°, so the east point sits slightly north of due east.
            if (angle == 0) {
                angle = 1;
            }

            // Without a fixed distance, the radius tracks the animated ring. A count of 400 gives
            // 0.0036 degrees.
            double standardDistance = _radarTimerCircleCount * 0.000009;
            if (fixedDistance) {   
                // The default fixed radius of 0.00909 equals the pinned ring count of 1010 ×
                // 0.000009.
                standardDistance = 0.00909;
               if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar) {
                   // Auto mode reaches 5 units past the configured Radius. For example, 400 gives
                   // 405 × 0.000009 = 0.003645 degrees.
                   standardDistance = (_autoRadarSetting.Radius+5) * 0.000009;
               }
            }
            double markerLat = start.Latitude;
            double markerLon = start.Longitude + standardDistance;
            double gisRadarX = markerLon - start.Longitude;
            double cosValue = Math.Cos(Math.PI / 180 * angle);
            double circleCurrLon = gisRadarX * cosValue * GetAlpha(start.Latitude)
                                   + start.Longitude;
            double circleCurrLat = start.Latitude;
            if (angle > 180 && angle < 360) {
                circleCurrLat = (start.Latitude - Math.Pow(
                    (gisRadarX * gisRadarX - Math.Pow(gisRadarX * cosValue, 2)), 0.5));
            } else {
                circleCurrLat = (start.Latitude
                                 + Math.Pow(
                                     (gisRadarX * gisRadarX
                                       - Math.Pow(gisRadarX * cosValue, 2))
                                     , 0.5));
            }
            return new MapPoint(circleCurrLat, circleCurrLon);
        }

        /// <summary>
        /// Draws four spokes from the centre, one toward each compass point, at the current radius.
        /// They are green, or purple in auto mode.
        /// </summary>
        private void DrawRadarLine(bool fixedDistance) {
			var start = CurrentRadarPoint;
            if (isDeleteForCreate) {
                _mapManager.DelLine(GISCommonUtility.String_RadarLineY);
                _mapManager.DelLine(GISCommonUtility.String_RadarLineY2);
                _mapManager.DelLine(GISCommonUtility.String_RadarLineX);
                _mapManager.DelLine(GISCommonUtility.String_RadarLineX2);
            }
            var seriesName = "green";
            if (_radarStartingMode == GISCommonUtility.RadarStartingMode.AutoStartRadar) {
                seriesName = "purple";
            }
            // At 90° and 270° the cosine is 0, so these ends lie straight north and south of the
            // centre.
            MapPoint northEnd = GetCurrentPolygon(90, fixedDistance);
            MapPoint southEnd = GetCurrentPolygon(270, fixedDistance);
            string strPolygonY = string.Format("{0},{1};{2},{3}"
                , start.Latitude, start.Longitude
                , northEnd.Latitude, northEnd.Longitude);

            string strPolygonY2 = string.Format("{0},{1};{2},{3}"
                , start.Latitude, start.Longitude
                , southEnd.Latitude, southEnd.Longitude);

            // Radar_LineY
            _mapManager.SetLines(GISCommonUtility.String_RadarLineY, strPolygonY, seriesName, 2, 0.5, "solid");
            // Radar_LineY2
            _mapManager.SetLines(GISCommonUtility.String_RadarLineY2, strPolygonY2, seriesName, 2, 0.5, "solid");

            // Angle 0 is turned into 1° inside GetCurrentPolygon, so the east spoke is tilted by
            // one degree; angle 180 gives due west.
            MapPoint eastEnd = GetCurrentPolygon(0, fixedDistance);
            MapPoint westEnd = GetCurrentPolygon(180, fixedDistance);
            string strPolygonX = string.Format("{0},{1};{2},{3}"
                , start.Latitude, start.Longitude
                , eastEnd.Latitude, eastEnd.Longitude);
            string strPolygonX2 = string.Format("{0},{1};{2},{3}"
                , start.Latitude, start.Longitude
                , westEnd.Latitude, westEnd.Longitude);

            // Radar_LineX
            _mapManager.SetLines(GISCommonUtility.String_RadarLineX, strPolygonX, seriesName, 2, 0.5, "solid");
            // Radar_LineX2
            _mapManager.SetLines(GISCommonUtility.String_RadarLineX2, strPolygonX2, seriesName, 2, 0.5, "solid");
        }

        /// <summary>
        /// Highlights each camera found in the current wedge with a circle of radius 50 under one
        /// shared name. The video event is raised only when at least one camera was found.
        /// </summary>
        private void EffectMarkerInRadar(double firstAngle, double secondAngle, MapPoint firstList) {
            List<CamMarkerInfo> cameraList = IsExistCameraInRadar(firstAngle, _radarTimerPolygonCount, firstList);

            foreach (var cameraInfo in cameraList) {
                _mapManager.SetCircle(GISCommonUtility.String_MarkerInRadar
                    , cameraInfo.Marker.Latitude, cameraInfo.Marker.Longitude, 50
                    , "yellow", 1, 0.4, "blue", 0.4);
            }

            if (cameraList.Count > 0) {
                OnRadarVideoEvent(cameraList);
            }
        }

        /// <summary>
        /// Returns the cameras whose distance from the centre is no more than the sweep edge and
        /// whose bearing lies between secondAngle and firstAngle.
        /// </summary>
        private List<CamMarkerInfo> IsExistCameraInRadar(double firstAngle, double secondAngle
            , MapPoint firstList) {
            MapPoint start = CurrentRadarPoint;
            double startLon = start.Longitude;
            double startLat = start.Latitude;

            List<CamMarkerInfo> existCameraList = new List<CamMarkerInfo>();
            foreach (var camera in _camMarkerList) {
                // Both distances divide the longitude difference by GetAlpha, which undoes the
                // east–west stretch used to draw the circle, so they can be compared in one scale.
                double distance1 = Math.Pow(
                    Math.Pow((camera.Marker.Longitude - startLon)
                        / GetAlpha(camera.Marker.Latitude), 2) + Math.Pow(
                        camera.Marker.Latitude - startLat, 2), 0.5);
                double distance2 = Math.Pow(Math.Pow((firstList.Longitude - startLon)
                    / GetAlpha(firstList.Latitude), 2) + Math.Pow(firstList.Latitude - startLat, 2), 0.5);
                if (distance2 >= distance1) {
                    // The arccosine gives a bearing of 0–180°, and cameras south of the centre are
                    // turned into 360 − bearing. A camera exactly at the centre gives 0/0, which
                    // is NaN, and since every comparison with NaN fails it is never listed.
                    double seta = Math.Acos((camera.Marker.Longitude - startLon)
                        / GetAlpha(camera.Marker.Latitude) / distance1);
                    double cameraAngle = seta * 360 / (2 * Math.PI);
                    if (camera.Marker.Latitude < startLat) {
                        cameraAngle = 360 - cameraAngle;
                    }
                    // A normal arc needs secondAngle ≤ bearing ≤ firstAngle. When the arc wraps,
                    // for example from 358 to 0, any bearing of at most 0 or at least 358 matches.
                    if ((firstAngle >= secondAngle && cameraAngle <= firstAngle && cameraAngle >= secondAngle)
                        || (firstAngle < secondAngle && (cameraAngle <= firstAngle || cameraAngle >= secondAngle))) {
                        existCameraList.Add(camera);
                    } 
                }
            }
            return existCameraList;
        }

        /// <summary>
        /// Fills the quadrant the sweep is in with a fan polygon. It starts at the centre and adds
        /// edge points every 10° that exist as keys in _radarPolygon, then reports the cameras in
        /// that area.
        /// </summary>
        private void DrawWidePolygonArea(bool fixedDistance) {
            MapPoint start = CurrentRadarPoint;
            var strPolygonWideArea = string.Format("{0},{1};"
                , start.Latitude, start.Longitude);

            // While the ring is still growing, the quadrant follows the current angle. For
            // example, 300 picks the points at 270–360.
            if (!fixedDistance && _radarTimerCircleCount < 1000) {
                if (_radarTimerPolygonCount <= 360 && _radarTimerPolygonCount > 270) {
                    for (int i = 270; i < 361; i++) {
                        if (i % 10 == 0) {
                            // 360 is never a key, so the closing point is taken from key 0, which
                            // GetCurrentPolygon computes at 1°.
                            if (i == 360 ) {
                                if (_radarPolygon.ContainsKey(0)) {
                                    MapPoint currentData = GetCurrentPolygon(0, fixedDistance);
                                    strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                        , currentData.Latitude
                                        , currentData.Longitude);
                                }
                            } else {
                                if (_radarPolygon.ContainsKey(i)) {
                                    MapPoint currentData = GetCurrentPolygon(i, fixedDistance);
                                    strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                        , currentData.Latitude
                                        , currentData.Longitude);
                                }
                            }
                        }
                    }
                } else if (_radarTimerPolygonCount <= 270 && _radarTimerPolygonCount > 180) {
                    for (int i = 180; i < 271; i++) {
                        if (i % 10 == 0 && _radarPolygon.ContainsKey(i)) {
                            MapPoint currentData = GetCurrentPolygon(i, fixedDistance);
                            strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                , currentData.Latitude
                                , currentData.Longitude);
                        }
                    }
                } else if (_radarTimerPolygonCount <= 180 && _radarTimerPolygonCount > 90) {
                    for (int i = 90; i < 181; i++) {
                        if (i % 10 == 0 && _radarPolygon.ContainsKey(i)) {
                            MapPoint currentData = GetCurrentPolygon(i, fixedDistance);
                            strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                , currentData.Latitude
                                , currentData.Longitude);
                        }
                    }
                } else if (_radarTimerPolygonCount <= 90 && _radarTimerPolygonCount >= 0) {
                    for (int i = 0; i < 91; i++) {
                        if (i % 10 == 0 && _radarPolygon.ContainsKey(i)) {
                            MapPoint currentData = GetCurrentPolygon(i, fixedDistance);
                            strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                , currentData.Latitude
                                , currentData.Longitude);
                        }
                    }
                }
            }
            else {
                // With a fixed distance, or after the ring is pinned, a quadrant is filled only
                // within about 2° of one of its edges. For example, 359 or 272 fills 270–360, and
                // 300 draws nothing.
                if (_radarTimerPolygonCount == 0 || (_radarTimerPolygonCount >= 358 && _radarTimerPolygonCount <= 360)
                    || (_radarTimerPolygonCount >= 271 && _radarTimerPolygonCount <= 273)) {
                    for (int i = 270; i < 361; i++) {
                        if (i % 10 == 0) {
                            if (i == 360) {
                                if (_radarPolygon.ContainsKey(0)) {
                                    MapPoint currentData = GetCurrentPolygon(0, fixedDistance);
                                    strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                        , currentData.Latitude
                                        , currentData.Longitude);
                                }
                            } else {
                                if (_radarPolygon.ContainsKey(i)) {
                                    MapPoint currentData = GetCurrentPolygon(i, fixedDistance);
                                    strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                        , currentData.Latitude
                                        , currentData.Longitude);
                                }
                            }
                        }
                    }
                } else if ((_radarTimerPolygonCount >= 268 && _radarTimerPolygonCount <= 270)
                           || (_radarTimerPolygonCount >= 181 && _radarTimerPolygonCount <= 183)) {
                    for (int i = 180; i < 271; i++) {
                        if (i % 10 == 0 && _radarPolygon.ContainsKey(i)) {
                            MapPoint currentData = GetCurrentPolygon(i, fixedDistance);
                            strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                , currentData.Latitude
                                , currentData.Longitude);
                        }
                    }
                } else if ((_radarTimerPolygonCount >= 178 && _radarTimerPolygonCount <= 180)
                           || (_radarTimerPolygonCount >= 91 && _radarTimerPolygonCount <= 93)) {
                    for (int i = 90; i < 181; i++) {
                        if (i % 10 == 0 && _radarPolygon.ContainsKey(i)) {
                            MapPoint currentData = GetCurrentPolygon(i, fixedDistance);
                            strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                , currentData.Latitude
                                , currentData.Longitude);
                        }
                    }
                } else if ((_radarTimerPolygonCount >= 88 && _radarTimerPolygonCount <= 90)
                           || (_radarTimerPolygonCount >= 1 && _radarTimerPolygonCount <= 3)) {
                    for (int i = 0; i < 91; i++) {
                        if (i % 10 == 0 && _radarPolygon.ContainsKey(i)) {
                            MapPoint currentData = GetCurrentPolygon(i, fixedDistance);
                            strPolygonWideArea = string.Format("{0}{1},{2};", strPolygonWideArea
                                , currentData.Latitude
                                , currentData.Longitude);
                        }
                    }
                }
            }
            // When no edge point was added, the string is still just the centre, and no area is
            // drawn or reported.
            if (strPolygonWideArea != string.Format("{0},{1};"
                , start.Latitude, start.Longitude)) {
                if (isDeleteForCreate) {
                    _mapManager.DelPolygon(GISCommonUtility.String_DrawWidePolygonArea);
                }
                _mapManager.SetPolygon(GISCommonUtility.String_DrawWidePolygonArea, strPolygonWideArea,
                    "yellow", 9, 0.5, "solid", "green", 0.3);

                // The camera list is sent only after the area polygon has been set.
                SendCameraListInWidePolygonArea(fixedDistance);
            }
        }

        #endregion
    }
}
