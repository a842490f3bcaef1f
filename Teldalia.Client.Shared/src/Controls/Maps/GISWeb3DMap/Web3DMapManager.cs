/*
 * Connects a WinForms WebBrowser that hosts a 3D map page with the rest of the client, in both
 * directions. The constructor points the browser at a URL built from the map type and registers
 * this instance as ObjectForScripting. Page script can then call the public ScriptCallback_
 * methods, which record the last clicked position and altitude and raise the map events. In the
 * other direction, each API method checks that the browser has a Document, calls a named script
 * function through InvokeScript and increments ScriptCount, which raises ChangedScriptCount when
 * script counting is enabled. Script exceptions are swallowed: commands do nothing, and getters
 * return 0, -1 or an empty string.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;

using Teldalia.Client.Shared.Controls.Maps.Interfaces;
using Teldalia.Client.Shared.Controls.Maps;
using Teldalia.Client.Shared.Controls.Maps.Common;

using Teldalia.Common.Client;
using Teldalia.Common.Generic;


namespace Teldalia.Client.Shared.Controls.Maps.GISWeb3DMap
{
    using WebBrowser = System.Windows.Forms.WebBrowser;


    /// <summary>
    /// COM visibility is required for the instance to be assigned to WebBrowser.ObjectForScripting;
    /// without it that assignment throws and the page cannot reach the callbacks.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Web3DMapManager : IWebMapManager
    {
        WebBrowser _webBrowser;

        /// <summary>
        /// Updated by the click, mouse-up and context-menu callbacks but not by double-click, so it
        /// holds the position of the latest of those three.
        /// </summary>
        double _lastLMouseClickLongitude;   //c#函数中维护一个最近发生单击事件的经度
        double _lastLMouseClickLatitude;  //c#函数中维护一个最近发生单击事件的纬度
        /// <summary>
        /// Also overwritten by both GetAltitude overloads, so it reflects whichever happened last:
        /// a click callback or an altitude query.
        /// </summary>
        double _lastAltitude;	//最后的海拔高度

        /// <summary>
        /// Counts script invocations made through this instance; it changes only via the
        /// ScriptCount setter.
        /// </summary>
        double _scriptCount = 0f;

        #region MapEvents

        public event MapClick Click;
        public event MapDblClick DblClick;
        public event MapMouseMove MouseMove;
        public event MapContextMenu ContextMenu;
        public event MapMouseUp MouseUp;
        public event MapMouseOver MouseOver;
        public event MapMouseOut MouseOut;

        public event EventHandler ChangedScriptCount;
        void OnChangedScriptCount()
        {
            if (ChangedScriptCount != null)
                ChangedScriptCount(this, EventArgs.Empty);
        }

        public event EventHandler GoogleStreamingPercent;
        void OnGoogleStreamingPercent(int percent)
        {
            if (GoogleStreamingPercent != null)
                GoogleStreamingPercent(percent, EventArgs.Empty);
        }

        #endregion

        //Variables
        GISClientMapType _webMapType = GISClientMapType.GoogleMap;
        string _basicURL = string.Empty;


        public Web3DMapManager(WebBrowser webBrowser, GISClientMapType webMapType)
        {
            _webBrowser = webBrowser;
            _webMapType = webMapType;

            // The returned URL is kept in BasicURL and written to the log before navigation
            // starts.
            _basicURL = GISCommonUtility.GetMapURL(_webMapType, true);
            LogWriter.WriteLogEntry(string.Format("3D Map basicURL = {0}", _basicURL));

            // Until the browser exposes a Document, every API method below returns early and has
            // no effect.
            _webBrowser.Navigate(_basicURL);

            _webBrowser.ObjectForScripting = this;
        }

        #region Properties

        public double ScriptCount
        {
            get { return _scriptCount; }
            set
            {
                // When counting is disabled, writes are ignored, so ScriptCount++ leaves the value
                // at 0 and raises no event; when enabled, 5 becomes 6 and ChangedScriptCount
                // fires.
                if (GISCommonUtility.VisibleGISScriptCount == false)
                    return;

                _scriptCount = value;
                OnChangedScriptCount();
            }
        }

        public GISClientMapType WebMapType
        {
            get { return _webMapType; }
        }

        public double LastLMouseClickLongitude
        {
            get { return _lastLMouseClickLongitude; }
        }

        public double LastLMouseClickLatitude
        {
            get { return _lastLMouseClickLatitude; }
        }

        public double LastAltitude
        {
            get { return _lastAltitude; }
        }

        public string BasicURL
        {
            get { return _basicURL; }
        }

        #endregion

        #region Methods of API

        public void SetReSize(int sWidth, int sHeight)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("Resize", new object[] { sWidth, sHeight });
                // Reached only when InvokeScript returns without throwing, so failed commands are
                // not counted.
                ScriptCount++;
            }
            catch { }
        }

        public void SetCenter(double sLat, double sLon)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                // The script takes longitude first, so the parameters are swapped: SetCenter(39.9,
                // 116.4) sends (116.4, 39.9).
                _webBrowser.Document.InvokeScript("MoveLonLat", new object[] { sLon, sLat });
                ScriptCount++;
            }
            catch { }
        }

        //Sets the map's (currently displayed) center to the given coordinates
        public void SetCenter(double sLat, double sLon, double sAltitude)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                // Calls the lower-case setCenter, a different script function from MoveLonLat in
                // the two-argument overload, again with longitude before latitude.
                _webBrowser.Document.InvokeScript("setCenter", new object[] { sLon, sLat, sAltitude });
                ScriptCount++;
            }
            catch { }
        }

        public string GetCenter()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return string.Empty;
                // Counted before the call, so a call that throws still increments the counter,
                // unlike the setters.
                ScriptCount++;
                // A null script result makes ToString throw; the catch turns that into an empty
                // string.
                return _webBrowser.Document.InvokeScript("getCenter").ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        //Adds a marker at the given position, with a given icon path, width and height in pixels
        public void SetGISMarker(string sKey, double sLat, double sLng, double altitude, string sMsg,
            string markerIconURL, int width, int height)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                // The key is sent as both of the first two script arguments, followed by
                // longitude, latitude, altitude, icon URL and pixel size.
                _webBrowser.Document.InvokeScript("AddMarker", new object[] { sKey, sKey, sLng, sLat, altitude, markerIconURL, width, height });
                ScriptCount++;
            }
            catch { }
        }

        public void SetMarkerVisible(string markerName, bool isVisible)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("SetMarkerVisible", new object[] { markerName, isVisible });
                ScriptCount++;
            }
            catch { }
        }

        // Remove marker from map
        public void RemoveMarker(string markerName)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                // Removes one marker by the name it was added under; the parameterless overload
                // below calls a separate script function with no arguments.
                _webBrowser.Document.InvokeScript("RemoveMarkerAtID", new object[] { markerName });
                ScriptCount++;
            }
            catch { }
        }
        // Remove marker from map
        public void RemoveMarker()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("RemoveMarker");
                ScriptCount++;
            }
            catch { }
        }

        //Removes all markers from the current map
        public void RemoveAllMarker()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("RemoveAllMarker");
                ScriptCount++;
            }
            catch { }
        }

        //Sets the tilt at the given degree
        public void SetTilt(double tilt)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("SetTilt", new object[] { tilt });
                ScriptCount++;
            }
            catch { }
        }

        //Gets the tilt angle
        public double GetTilt()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return 0;
                ScriptCount++;
                string tilt = _webBrowser.Document.InvokeScript("GetTilt").ToString();

                // The text is parsed with the current culture; a null result, an empty string or
                // text that will not parse all end up as 0.
                if (!string.IsNullOrEmpty(tilt))
                    return Convert.ToDouble(tilt);
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
        }

        //Sets the direction at the given degree
        public void SetDirect(double direct)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("SetDirect", new object[] { direct });
                ScriptCount++;
            }
            catch { }
        }

        //Gets the direction
        public double GetDirect()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return 0;
                ScriptCount++;
                string direct = _webBrowser.Document.InvokeScript("GetDirect").ToString();

                if (!string.IsNullOrEmpty(direct))
                    return Convert.ToDouble(direct);
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
        }

        //Sets the altitude
        public void SetAltitude(double altitude)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("SetAltitude", new object[] { altitude });
                ScriptCount++;
            }
            catch { }
        }

        //Gets the current altitude
        public double GetAltitude()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return 0;
                // Counted after the call here, so a throwing script is not counted, unlike GetTilt
                // and GetDirect.
                string tempAltitude = _webBrowser.Document.InvokeScript("GetAltitude").ToString();
                ScriptCount++;
                if (!string.IsNullOrEmpty(tempAltitude))
                {
                    // A successful read also refreshes LastAltitude, while an empty result returns
                    // 0.0 and leaves the cached value unchanged.
                    _lastAltitude = Convert.ToDouble(tempAltitude);
                    return _lastAltitude;
                }
                else
                    return 0.0;
            }
            catch
            {
                return 0;
            }
        }

        //Gets the altitude of special Point(这里的Latitude是纬度、Longitude是经度)
        public double GetAltitude(double latitude, double longitude)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return -1;

                // The direct cast needs the script to return a number that arrives as a double;
                // anything else throws and yields -1, this overload's failure value, instead of 0.
                _lastAltitude = (double)_webBrowser.Document.InvokeScript("GetAltitudeByPosition", new object[] { longitude, latitude });
                ScriptCount++;

                return _lastAltitude;
            }
            catch
            {
                return -1;
            }
        }

        //Set north towards window
        public void ViewNorth()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("ViewNorth");
                ScriptCount++;
            }
            catch { }
        }

        //Sets the visibility of a special layer
        public void SetLayer(string layerName, bool isVisible)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("SetLayerVisible", new object[] { layerName, isVisible });
                ScriptCount++;
            }
            catch { }
        }

        public void Print()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("Print");
                ScriptCount++;
            }
            catch { }
        }

        public void SaveImage()
        {
            try
            {
                // Skips the Document check that the other commands make; if the browser has no
                // Document, the resulting exception is swallowed by the catch.
                using (SaveFileDialog saveDialog = new SaveFileDialog())
                {
                    saveDialog.Filter = "jpg files|*.jpg|bmp files|*.bmp";
                    saveDialog.ShowDialog();
                    // Cancelling the dialog leaves FileName empty, so nothing is saved and nothing
                    // is counted; the script function receives the chosen path and does the
                    // writing.
                    if (saveDialog.FileName == string.Empty)
                        return;
                    _webBrowser.Document.InvokeScript("SaveImage", new object[] { saveDialog.FileName });
                    ScriptCount++;
                }
            }
            catch { }
        }

        public Image Image
        {
            // Has no try/catch, so failures from the capture propagate to the caller; it uses the
            // browser's window handle and makes no script call.
            get { return GISCommonUtility.CaptureWindow(_webBrowser.Handle); }
        }

        #endregion


        public int InitializeMap()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return -1;
                ScriptCount++;
                // The script result is cast straight to int; a missing Document or any non-int
                // result gives -1.
                return (int)(_webBrowser.Document.InvokeScript("InitializeMap"));
            }
            catch
            {
                return -1;
            }
        }

        //进入距离量算模式
        public void StartDistanceMeasure()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("DistanceMeasure");
                ScriptCount++;
            }
            catch { }
        }

        //进入面积量算模式
        public void StartAreaMeasure()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                _webBrowser.Document.InvokeScript("AreaMeasure");
                ScriptCount++;
            }
            catch { }
        }

        //Stops measuring
        public void StopDistanceMeasure()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                    return;
                // Both measuring modes are ended through this one StopMeasure call, whichever
                // Start method was used.
                _webBrowser.Document.InvokeScript("StopMeasure");
                ScriptCount++;
            }
            catch { }
        }

        #region 3D地图当前不用的功能函数

        /// <summary>
        /// These interface members have empty bodies: calls are accepted, change nothing and leave
        /// ScriptCount untouched.
        /// </summary>
        public void SetLevel(int Level)
        {
        }

        public int GetLevel()
        {
            // Returns a fixed -1 because no zoom level is tracked for the 3D map.
            return -1;
        }

        public void DelPolygon(string sKey)
        {
        }

        public void SetPolygon(string sKey, string sMapLines, string strokeColor, int strokeWidth, double strokeOpacity, string strokeStyle, string fillColor, double fillOpacity)
        {
        }

        public void SetCircle(string sKey, double sLat, double sLng, int radius, string strokeColor, int strokeWidth, double strokeOpacity, string fillColor, double fillOpacity)
        {
        }

        public void DelCircle(string sKey)
        {
        }

        public void SetLines(string sKey, string sMapLines,
            string strokeColor, int strokeWidth, double strokeOpacity, string strokeStyle)
        {
        }

        public void DelLine(string sKey)
        {
        }

        public void SetInfowindow(string sKey, double sLat, double sLng, string sMsg)
        {
        }

        public void DelInfowindow(string sKey)
        {
        }

        public void SetZoomIn()
        {
        }

        public void SetZoomOut()
        {
        }

        public void DelMarker(string sKey)
        {
        }

        #endregion

        #region MapScriptCallback

        #region 3d Google map

        //单击左键触发事件函数，参数是事件名称，coordinate点经度/纬度，Key标志符/编号,altitude高度
        public void ScriptCallback_MapClick(string eventObject, double latitude, double longitude,
            string key, double altitude)
        {
            // The position is stored before the event is raised, so handlers reading
            // LastLMouseClickLatitude, LastLMouseClickLongitude or LastAltitude see this click.
            _lastLMouseClickLatitude = latitude;
            _lastLMouseClickLongitude = longitude;
            _lastAltitude = altitude;

            if (Click != null)
                Click(eventObject, key, latitude, longitude, altitude);
        }

        //鼠标左键双击触发事件
        public void ScriptCallback_MapDblclick(string eventObject, double latitude, double longitude,
            string key, double altitude)
        {
            // Unlike the click, mouse-up and context-menu callbacks, this one leaves the stored
            // last-click position unchanged.
            if (DblClick != null)
                DblClick(eventObject, key, latitude, longitude, altitude);
        }

        //释放Mouseup左键
        public void ScriptCallback_MapMouseup(string eventObject, double latitude, double longitude,
            string key, double altitude)
        {
            _lastLMouseClickLatitude = latitude;
            _lastLMouseClickLongitude = longitude;
            _lastAltitude = altitude;

            if (MouseUp != null)
                MouseUp(eventObject, key, latitude, longitude, altitude);
        }

        //鼠标右键触发事件
        public void ScriptCallback_MapContextmenu(string eventObject, double latitude, double longitude,
            string key, double altitude)
        {
            _lastLMouseClickLatitude = latitude;
            _lastLMouseClickLongitude = longitude;
            _lastAltitude = altitude;

            if (ContextMenu != null)
                ContextMenu(eventObject, key, latitude, longitude, altitude);
        }

        //鼠标进入Marker
        public void ScriptCallback_MapMouseOver(string eventObject, double latitude, double longitude, string key)
        {
            if (MouseOver != null)
                MouseOver(eventObject, key, latitude, longitude);
        }

        //鼠标移出Marker
        public void ScriptCallback_MapMouseOut(string eventObject, double latitude, double longitude, string key)
        {
            if (MouseOut != null)
                MouseOut(eventObject, key, latitude, longitude);
        }

        //鼠标移动，经纬度不为0时触发事件
        public void ScriptCallback_MapMousemove(string eventObject, double latitude, double longitude,
            string key, double altitude)
        {
            // Drops the move if either coordinate is exactly zero: (0.0, 116.4) is dropped, which
            // also drops real points on the equator or the prime meridian.
            if (latitude == 0.0 || longitude == 0.0)
                return;

            if (MouseMove != null)
                MouseMove(eventObject, key, latitude, longitude, altitude);
        }
        #endregion

        public void ScriptCallback_GoogleStreamingPercent(int percent)
        {
            // Called from page script and forwarded unchanged to GoogleStreamingPercent.
            OnGoogleStreamingPercent(percent);
        }
        #endregion
    }
}
