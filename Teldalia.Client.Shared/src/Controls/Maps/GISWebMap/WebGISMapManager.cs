/*
 * Runs a map web page inside a WinForms WebBrowser. LoadData records the map type, navigates to
 * the URL that GISCommonUtility builds for it, and makes this object the page's script host. After
 * that, the other methods call named JavaScript functions through Document.InvokeScript. The
 * script wrappers do nothing while there is no browser or document, swallow script errors, and
 * count their calls in ScriptCount, which raises ChangedScriptCount only when
 * GISCommonUtility.VisibleGISScriptCount is on. In the other direction, the page's script calls
 * the public ScriptCallback_ methods, which pass mouse activity on to the C# events. The click,
 * context-menu and mouse-up callbacks also record the last position and zoom.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Client.Shared.Controls.Maps.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.Maps.GISWebMap
{
    using WebBrowser = System.Windows.Forms.WebBrowser;

    #region delegates

    #endregion

    /// <summary>
    /// The WebBrowser only accepts an ObjectForScripting whose class is COM-visible, so this
    /// attribute is what lets LoadData register the instance and lets page script reach the
    /// ScriptCallback_ methods through window.external.
    /// </summary>
    [ComVisible(true)]
    public class WebGISMapManager : IWebMapManager
    {
        #region 생성자
        /// <summary>
        /// Only stores the browser; no page is loaded and no script host is set until LoadData is
        /// called.
        /// </summary>
        public WebGISMapManager(WebBrowser webBrowser)
        {
            _webBrowser = webBrowser;
        }
        #endregion

        #region  Properties

        /// <summary>웹맵의 타입을 반환함</summary>
        public GISClientMapType WebMapType
        {
            // Stays GoogleMap until LoadData assigns the type the caller asks for.
            get { return _webMapType; }
        }

        /// <summary>웹맵을 트레킹하기위한 위도변수</summary>
        public float LastLatitude { get; set; }

        /// <summary>웹맵을 트레킹하기위한 경도변수</summary>
        public float LastLongitude { get; set; }

        /// <summary>웹맵을 트레킹하기위한 줌변수</summary>
        public int LastZoomLevel { get; set; }

        /// <summary>최초 생서되는 정보를 담고있는 문자열</summary>
        public string BasicURL
        {
            get { return _basicURL; }
        }

        #endregion

        #region 이벤트

        ///<summary>맵을 클릭하는 경우에 발생하는 이벤트</summary>
        public event MapClick Click;

        /// <summary>맵을 더블클릭하는 경우에 발생하는 이벤트</summary>
        public event MapDblClick DblClick;

        /// <summary>맵위에서 마우스가 움직이는경우에 발생하는 이벤트</summary>
        public event MapMouseMove MouseMove;

        ///<summary>맵위에서 마우스 오른쪽 메뉴가 호출되는 경우에 발생하는 이벤트</summary>
        public event MapContextMenu ContextMenu;

        /// <summary>맵위에서 마우스휠을 움직이는 경우에 발생하는 이벤트</summary>
        public event MapMouseWheel MouseWheel;

        /// <summary>맵에서 마우스 버튼을 누르는 경우에 발생하는 이벤트</summary>
        public event MapMouseDown MouseDown;

        /// <summary>맵에서 마우스 버튼을 누른후 올라오는 경우에 발생하는 이벤트</summary>
        public event MapMouseUp MouseUp;

        /// <summary>웹맵스크립트에의한 이벤트가 발생된경우 타는 이벤트</summary>
        public event EventHandler ChangedScriptCount;

        /// <summary>ScriptCount_Changed</summary>
        void OnChangedScriptCount()
        {
            // Raising the event on a null delegate would throw, so nothing happens when no handler
            // is attached.
            if (ChangedScriptCount != null)
            {
                ChangedScriptCount(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>웹맵의 타입을 가지고 있는 변수</summary>
        private GISClientMapType _webMapType = GISClientMapType.GoogleMap;

        /// <summary>최초로 맵을 생성하는 경우 필요한 기본경로값을 가지고 있는 변수</summary>
        string _basicURL = string.Empty;

        /// <summary>웹브라우져를 가리킴</summary>
        WebBrowser _webBrowser;

        /// <summary>웹맵에 대한 script수를 나타내는 변수</summary>
        double _scriptCount = 0;

        /// <summary>변수의 속성</summary>
        public double ScriptCount
        {
            // Every wrapper bumps the count with this.ScriptCount++, which reads here and then
            // writes through the setter below.
            get
            {
                return _scriptCount;
            }
            // When VisibleGISScriptCount is off, the write is dropped and no event fires, so the
            // count stays where it was. For example, with the flag on, a count of 5 becomes 6 and
            // ChangedScriptCount is raised once.
            set
            {
                if (GISCommonUtility.VisibleGISScriptCount)
                {
                    _scriptCount = value;
                    OnChangedScriptCount();
                }
            }
        }

        /// <summary>웹맵에 파일을 호출하는 경우 호출되는 메서드</summary>
        public void LoadData(GISClientMapType webMapType)
        {
            // The type must be stored first, because GetMapURL builds the start URL from
            // _webMapType.
            _webMapType = webMapType;

            // 웹맵의 기본경로를 불러들임
            _basicURL = GISCommonUtility.GetMapURL(_webMapType, true);
            // Logs the resolved start URL so the page that was actually requested can be checked
            // later.
            Teldalia.Common.Generic.LogWriter.WriteLogEntry(string.Format("WebMap basicURL = {0}", _basicURL));

            // 웹페이지를 이동
            _webBrowser.Navigate(_basicURL);
            // Registering this object as the script host is what routes the page's calls into the
            // ScriptCallback_ methods; without it, map clicks never reach the C# events.
            _webBrowser.ObjectForScripting = this;
        }

        /// <summary>Script 사이즈를 바꾸는경우 호출되는 메서드(setReSize)</summary>
        public void SetReSize(int sWidth, int sHeight)
        {
            try
            {
                // Every script wrapper opens with this guard. With no browser or no loaded
                // document, the call silently does nothing, and the empty catch below also
                // discards any error the script throws.
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // Width and height are passed in that order to the page's Resize function.
                _webBrowser.Document.InvokeScript("Resize", new object[] { sWidth, sHeight });
                // The count only rises after InvokeScript has returned without throwing; a failed
                // call leaves it unchanged.
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 중심위치를 설정(setCenter)</summary>
        public void SetCenter(double sLat, double sLon)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // The Last* fields are written only after the script call succeeds. They are
                // floats, so a double such as 37.5665123456 is kept to about seven significant
                // digits.
                _webBrowser.Document.InvokeScript("setCenter", new object[] { sLat, sLon });
                this.LastLatitude = (float)sLat;
                this.LastLongitude = (float)sLon;
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 중심위치를 가져옴(getCenter)</summary>
        public string GetCenter()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return string.Empty;
                }

                // The count is bumped before the script runs, so it rises even when the call
                // fails. If the script returns nothing, ToString throws and the catch returns an
                // empty string.
                this.ScriptCount++;
                return _webBrowser.Document.InvokeScript("getCenter", new object[] { }).ToString();
            }
            catch { return string.Empty; }
        }

        /// <summary>웹맵의 줌인(setZoomIn)</summary>
        public void SetZoomIn()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // Zooming in or out by a step does not touch LastZoomLevel; only SetLevel and some
                // of the click callbacks update it.
                _webBrowser.Document.InvokeScript("ZoomIn", new object[] { });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 줌아웃(SetZoomOut)</summary>
        public void SetZoomOut()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("ZoomOut", new object[] { });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 직선을 생성(setLine)</summary>
        public void SetLines(string sKey, string sMapLines, string strokeColor, int strokeWidth, double strokeOpacity, string strokeStyle)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // The arguments are positional, so their order must match the parameters of the
                // page's setLine function. sKey names the line for a later DelLine.
                _webBrowser.Document.InvokeScript("setLine", new object[] { sKey, sMapLines, strokeColor, strokeWidth, strokeOpacity, strokeStyle });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 직선을 삭제(delLine)</summary>
        public void DelLine(string sKey)
        {
            try
            {
                // A null or empty key is rejected before the browser is even checked, so nothing
                // is counted for it. The other key-based Del methods behave the same way, except
                // DelTextMarker.
                if (string.IsNullOrEmpty(sKey))
                {
                    return;
                }

                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("delLine", new object[] { sKey });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 마커생성(setGISMarker)</summary>
        public void SetGISMarker(string sKey, double sLat, double sLng, double altitude, string sMsg, string markerURL, int width, int height)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // The marker is stored under sKey, which DelMarker and VisibleMarker use later to
                // find it.
                _webBrowser.Document.InvokeScript("setGISMarker", new object[] { sKey, sLat, sLng, sMsg, markerURL, width, height });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 마커삭제(delMarker)</summary>
        public void DelMarker(string sKey)
        {
            try
            {
                if (string.IsNullOrEmpty(sKey))
                {
                    return;
                }

                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("delMarker", new object[] { sKey });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 써클을 생성(setCircle)</summary>
        public void SetCircle(string sKey, double sLat, double sLng, int radius, string strokeColor, int strokeWidth, double strokeOpacity, string fillColor, double fillOpacity)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // The radius is passed as an integer, along with separate stroke and fill styling.
                _webBrowser.Document.InvokeScript("setCircle", new object[] { sKey, sLat, sLng, radius, strokeColor, strokeWidth, strokeOpacity, fillColor, fillOpacity });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 써클을 삭제(delCircle)</summary>
        public void DelCircle(string sKey)
        {
            try
            {
                if (string.IsNullOrEmpty(sKey))
                {
                    return;
                }

                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("delCircle", new object[] { sKey });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 폴리곤을 생성(setPolygon)</summary>
        public void SetPolygon(string sKey, string sMapLines, string strokeColor, int strokeWidth, double strokeOpacity, string strokeStyle, string fillColor, double fillOpacity)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // The arguments are those of SetLines plus fill colour and opacity, in the order
                // setPolygon expects.
                _webBrowser.Document.InvokeScript("setPolygon", new object[] { sKey, sMapLines, strokeColor, strokeWidth, strokeOpacity, strokeStyle, fillColor, fillOpacity });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 폴리곤을 삭제(delPolygon)</summary>
        public void DelPolygon(string sKey)
        {
            try
            {
                if (string.IsNullOrEmpty(sKey))
                {
                    return;
                }

                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("delPolygon", new object[] { sKey });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 줌레벨을 가져옴(getLevel)</summary>
        public int GetLevel()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return 1;
                }

                this.ScriptCount++;
                // The script's result is converted to text and parsed as an integer. A value such
                // as "12.5", or no result at all, throws, so the catch returns 1. This is the same
                // value returned when no document is loaded.
                return int.Parse(_webBrowser.Document.InvokeScript("getLevel", new object[] { }).ToString());
            }
            catch { return 1; }
        }

        /// <summary>웹맵의 줌레벨을 셋팅(setLevel)</summary>
        public void SetLevel(int Level)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("setLevel", new object[] { Level });
                // LastZoomLevel follows the requested level only once the script call has gone
                // through.
                LastZoomLevel = Level;
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 인포윈도우를 생성(setInfoWindow)</summary>
        public void SetInfowindow(string sKey, double sLat, double sLng, string sMsg)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // Calls setInfoWindow with four arguments. SetInfowindowGoogleMap calls the same
                // function with a fifth, markerName.
                _webBrowser.Document.InvokeScript("setInfoWindow", new object[] { sKey, sLat, sLng, sMsg });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 인포윈도우를 삭제(delInfoWindow)</summary>
        public void DelInfowindow(string sKey)
        {
            try
            {
                if (string.IsNullOrEmpty(sKey))
                {
                    return;
                }

                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("delInfoWindow", new object[] { sKey });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 인포윈도우를 생성(setInfoWindow)</summary>
        public void SetInfowindowGoogleMap(string sKey, double sLat, double sLng, string sMsg, string markerName)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // Uses the same script function as SetInfowindow but adds markerName as a fifth
                // argument.
                _webBrowser.Document.InvokeScript("setInfoWindow", new object[] { sKey, sLat, sLng, sMsg, markerName });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵의 인포윈도우를 삭제(delInfoWindow)</summary>
        public void DelInfowindowGoogleMap(string sKey, string markerName)
        {
            try
            {
                if (string.IsNullOrEmpty(sKey))
                {
                    return;
                }

                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // Removes the window by key and marker name, to match how SetInfowindowGoogleMap
                // created it.
                _webBrowser.Document.InvokeScript("delInfoWindow", new object[] { sKey, markerName });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>다음 좌표계를 WGS좌표계로 전환(getTMtoWGS)</summary>
        public string GetTMtoWGS(int MapX, int MapY)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return string.Empty;
                }

                this.ScriptCount++;
                // Returns whatever text the page's conversion function produces. Any failure,
                // including a null result, gives an empty string.
                return _webBrowser.Document.InvokeScript("getTMtoWGS", new object[] { MapX, MapY }).ToString();
            }
            catch { return string.Empty; }
        }

        /// <summary>WGS좌표계를 다음 좌표계로 전환(getWGStoTM)</summary>
        public string GetWGStoTM(float lat, float lon)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return string.Empty;
                }

                this.ScriptCount++;
                // The float latitude and longitude are passed unchanged, and the converted result
                // comes back as the script's string.
                return _webBrowser.Document.InvokeScript("getWGStoTM", new object[] { lat, lon }).ToString();
            }
            catch { return string.Empty; }
        }

        ///<summary>마커에 부여된 인포윈도우를 활성화 또는 비활성화(VisibleMarkerInfo)</summary>
        public void VisibleMarkerInfo(int isVisible, string sKey)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // Visibility is passed here as an integer, while VisibleMarker passes a bool to
                // its script function.
                _webBrowser.Document.InvokeScript("VisibleMarkerInfo", new object[] { isVisible, sKey });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>마커를 활성화 또는 비활성화(VisibleMarker)</summary>
        public void VisibleMarker(Boolean isVisible, string sKey)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("VisibleMarker", new object[] { isVisible, sKey });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵을 SatMap, HybridMap, RoadMap으로 변경(mapMode)</summary>
        public void SetMapMode(int mapMode)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // The mode number is passed through as is; how it maps to a map style is decided
                // by the page's setMapMode.
                _webBrowser.Document.InvokeScript("setMapMode", new object[] { mapMode });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>다음맵 또는 구글맵의 트레픽맵을 활성화 또는 비활성화(activateTrafficMap)</summary>
        public void ActivateTrafficMap(Boolean flag)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("activateTrafficMap", new object[] { flag });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>웹맵 인쇄</summary>
        public void Print()
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }
                // Printing goes through the browser's own preview dialog, not through a script
                // call, so ScriptCount is not bumped.
                _webBrowser.ShowPrintPreviewDialog();
            }
            catch { }
        }

        /// <summary>웹맵 이미지저장</summary>
        public void SaveImage()
        {
            try
            {
                // Unlike the script wrappers, this method shows any failure to the user in a
                // message box instead of ignoring it.
                using (System.Windows.Forms.SaveFileDialog save = new SaveFileDialog())
                {
                    save.Filter = "jpg files|*.jpg";
                    // The dialog's result is not checked. Cancelling leaves FileName empty, which
                    // the next check catches.
                    save.ShowDialog();

                    if (save.FileName == string.Empty)
                    {
                        return;
                    }

                    // The map is captured from the browser's window handle and written as JPEG to
                    // the chosen path. The image is disposed once it has been saved.
                    using (Image sImage = GISCommonUtility.CaptureWindow(_webBrowser.Handle))
                    {
                        sImage.Save(save.FileName, ImageFormat.Jpeg);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>웹맵 화면의 이미지를 반환함</summary>
        public Image Image
        {
            // Each read makes a fresh CaptureWindow call on the browser handle, with no null check
            // on _webBrowser.
            get { return GISCommonUtility.CaptureWindow(_webBrowser.Handle); }
        }

        /// <summary>면적(평)을 반환함(getPolygonArea)</summary>
        public object PolygonArea(string sKey)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return null;
                }

                this.ScriptCount++;
                // Returns the script's raw result unconverted. It is null when there is no
                // document or the call throws.
                return _webBrowser.Document.InvokeScript("getPolygonArea", new object[] { sKey });
            }
            catch { return null; }
        }

        /// <summary>길이를 반환함(getPolygonLength)</summary>
        public object PolygonLength(string sKey)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return null;
                }

                this.ScriptCount++;
                return _webBrowser.Document.InvokeScript("getPolygonLength", new object[] { sKey });
            }
            catch { return null; }
        }

        /// <summary>다음맵에서 텍스트 마커를 생성</summary>
        public void SetDaumSimpleTextMarker(string sKey, double sLat, double sLng, string sMsg, bool isFacility)
        {
            try
            {
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                // Convert.ToInt32 turns the flag into 1 for true and 0 for false before it reaches
                // the script.
                _webBrowser.Document.InvokeScript("SetDaumSimpleTextMarker", new object[] { sKey, sLat, sLng, sMsg, Convert.ToInt32(isFacility) });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>텍스트 마커를 삭제</summary>
        public void DelTextMarker(string sKey)
        {
            try
            {
                // This method has no empty-key check, so an empty or null key still reaches
                // DelTextMarker in the page.
                if (_webBrowser == null || _webBrowser.Document == null)
                {
                    return;
                }

                _webBrowser.Document.InvokeScript("DelTextMarker", new object[] { sKey });
                this.ScriptCount++;
            }
            catch { }
        }

        /// <summary>맵에서 클릭시 Click 이벤트를 발생시킴(javascript에서 호출)</summary>
        public void ScriptCallback_MapClick(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            // Page script calls this through window.external. The click position and zoom are
            // stored before Click is raised, so handlers already see them. The double altitude is
            // truncated when used as the zoom, so 12.9 becomes 12.
            LastLatitude = latitude;
            LastLongitude = longitude;
            LastZoomLevel = (int)altitude;

            if (Click != null)
            {
                Click(eventObject, eventKey, latitude, longitude, (int)altitude);
            }
        }

        /// <summary>맵에서 DblClick이 일어나면 DblClick 이벤트를 발생시킴(javascript에서 호출)</summary>
        public void ScriptCallback_MapDblclick(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            // Unlike click, context menu and mouse-up, this callback only forwards the event and
            // leaves the Last* fields unchanged.
            if (DblClick != null)
            {
                DblClick(eventObject, eventKey, latitude, longitude, (int)altitude);
            }
        }

        /// <summary>맵의 MouseMove 이벤트를 발생시킴(javascript에서 호출)</summary>
        public void ScriptCallback_MapMousemove(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            // Mouse moves are forwarded without updating the Last* fields, so frequent hover
            // events never change the tracked position.
            if (MouseMove != null)
            {
                MouseMove(eventObject, eventKey, latitude, longitude, (int)altitude);
            }
        }

        /// <summary>맵에서 ContextMenu 이벤트를 발생시킴(javascript에서 호출)</summary>
        public void ScriptCallback_MapContextmenu(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            // A context-menu event records position and zoom the same way a click does, so a menu
            // handler can read them.
            LastLatitude = latitude;
            LastLongitude = longitude;
            LastZoomLevel = (int)altitude;

            if (ContextMenu != null)
            {
                ContextMenu(eventObject, eventKey, latitude, longitude, (int)altitude);
            }
        }

        /// <summary>맵에서 MouseWheel 이벤트를 발생시킴(javascript에서 호출)</summary>
        public void ScriptCallback_MapMousewheel(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            if (MouseWheel != null)
            {
                MouseWheel(eventObject, eventKey, latitude, longitude, (int)altitude);
            }
        }

        /// <summary>맵에서 MouseDown 이벤트를 발생시킴(javascript에서 호출)</summary>
        public void ScriptCallback_MapMousedown(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            if (MouseDown != null)
            {
                MouseDown(eventObject, eventKey, latitude, longitude, (int)altitude);
            }
        }

        /// <summary>맵에서 MouseUp 이벤트를 발생시킴(javascript에서 호출)</summary>
        public void ScriptCallback_MapMouseup(string eventObject, float latitude, float longitude, string eventKey, double altitude)
        {
            // A mouse-up also refreshes the tracked position and zoom before MouseUp handlers run.
            LastLatitude = latitude;
            LastLongitude = longitude;
            LastZoomLevel = (int)altitude;

            if (MouseUp != null)
            {
                MouseUp(eventObject, eventKey, latitude, longitude, (int)altitude);
            }
        }
    }
}
