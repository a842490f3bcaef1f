/*
 * A Windows Forms user control that shows a map inside an embedded web browser, draws a selected
 * Map's markers through an IMapManager, and turns browser mouse, key and drop events into map
 * actions and control events. LoadData is the entry point: it stores the map, marker and
 * connecter, subscribes to the connecter's events and calls MapLoading, which disposes and
 * rebuilds the manager dictionary, reads three system settings, sets zoom and markers and centers
 * the map. Mouse moves and clicks are hit-tested against the manager's marker list in client
 * pixels to show tooltips, context menus, live-play popups or linked-map windows. Alarm events
 * from the connecter make matching markers signal on the map, and the selectedMarker field carries
 * the last chosen marker from LoadData or a click to the menu handlers and Refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.Maps.Interfaces;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls.WebBrowser.Events;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Client.Shared.Controls.Maps.Common;

namespace Teldalia.Client.Shared.Controls.Maps.YahooMap
{
    public class YahooMapController : UserControl
    {
        #region event

        /// <summary>
        /// Raised by the SelectedMap setter; note that the sender passed to handlers is the new map
        /// (possibly null), not this control.
        /// </summary>
        public event EventHandler ChangedSelectedMap;

        protected void OnChangedSelectedMap()
        {
            if (this.ChangedSelectedMap != null)
                this.ChangedSelectedMap(this.SelectedMap, EventArgs.Empty);
        }

        public delegate void ShowMapLinkHandler(MapLinkArgs mapArgs);
        /// <summary>
        /// Lets a host open a linked map itself; OnShowMapLink reports whether anyone handled it,
        /// so callers can fall back to their own window.
        /// </summary>
        public event ShowMapLinkHandler ShowMapLink;

        /// <summary>
        /// Returns false when no handler is attached, and true once the handlers have run, so a
        /// caller can tell whether it still has to show the map itself.
        /// </summary>
        private bool OnShowMapLink(MapLinkArgs mapArgs)
        {
            if (this.ShowMapLink == null)
                return false ;

            this.ShowMapLink(mapArgs);

            return true;
        }

        /// <summary>
        /// occurs when browser context is complete.
        /// </summary>
        public event EventHandler BrowserComplete;

        /// <summary>
        /// Raised from delayTimer_Tick, so hosts hear about it one timer interval after the browser
        /// reports its document complete.
        /// </summary>
        private void OnBrowserComplete()
        {
            if (this.BrowserComplete != null)
                this.BrowserComplete(this, EventArgs.Empty);
        }

        /// <summary>
        /// occurs when script has error.
        /// </summary>
        public event EventHandler ScriptError;

        private void OnScriptError()
        {
            if (this.ScriptError != null)
                this.ScriptError(this, EventArgs.Empty);
        }

        /// <summary>
        /// ECS key down 
        /// </summary>
        public event EventHandler ESCKeyDownEvent;

        /// <summary>
        /// Raised from webBrowser_WBKeyDown only for the Escape key; other keys are ignored.
        /// </summary>
        private void OnESCKeyDownEvent()
        {
            if (this.ESCKeyDownEvent != null)
                this.ESCKeyDownEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// occurs when Alarm event is fired
        /// </summary>
        public event EventHandler AlarmEventCall;

        /// <summary>
        /// Raised once per matching marker in branelorConnect_EventFired, so a single alarm can
        /// fire it several times.
        /// </summary>
        private void OnAlarmEventCall()
        {
            if (this.AlarmEventCall == null)
                return;

            this.AlarmEventCall(this, EventArgs.Empty);
        }

        /// <summary>
        /// occurs when drag drop event is occured
        /// </summary>
        public event EventHandler DragDropEvent;

        /// <summary>
        /// The drop arguments are passed as the sender and the event args are empty, so handlers
        /// must cast the sender to WBDropEventArgs to read the drop data.
        /// </summary>
        private void OnDragDropEvent(WBDropEventArgs e)
        {
            if (this.DragDropEvent == null)
                return;

            this.DragDropEvent(e, EventArgs.Empty);
        }

        #endregion

        #region member

        /// <summary>
        /// Map managers keyed by node type; MapLoading disposes and clears it on every load, and
        /// the MapManager property reads only the YahooMap entry.
        /// </summary>
        private Dictionary<TeldaliaNodeType, IMapManager> DicMapManagers = new Dictionary<TeldaliaNodeType, IMapManager>();
        /// <summary>
        /// One-shot delay between the browser's document-complete and BrowserComplete; each Tick
        /// stops it again.
        /// </summary>
        private System.Windows.Forms.Timer delayTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Open live-play popups, at most one per device ID; entries are added by ShowDisplay and
        /// removed by liveplay_Disposed.
        /// </summary>
        private List<PopUpLivePlay> popupForms = new List<PopUpLivePlay>();

        #region 대기 폼
        private WaitingForm waitingForm;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser;
        private ContextMenuStrip menuRClickEdit;
        private ToolStripMenuItem MenuItemProperties;
        private ToolStripMenuItem MenuItemDisplay;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private ContextMenuStrip menuNewMapTab;
        private ToolStripMenuItem openANewMapTabToolStripMenuItem;

        #endregion

        #region constructor
        /// <summary>
        /// The browser's context menu is switched off here, after InitializeComponent has set it
        /// on, so this order decides the final setting.
        /// </summary>
        public YahooMapController()
        {
            this.InitializeComponent();

            webBrowser.Navigate("about:blank");
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.MouseWheel += new MouseEventHandler(webBrowser_MouseWheelEvent);

            this.delayTimer.Tick += new EventHandler(delayTimer_Tick);
            // 10 ms interval; the Windows Forms timer ticks on the UI thread, so the tick handler
            // may touch controls directly.
            this.delayTimer.Interval = 10;

        }

        ~YahooMapController()
        {

        }
        #endregion

        #region property

        /// <summary>
        /// Returns null while the dictionary is empty; otherwise the entry under
        /// TeldaliaNodeType.YahooMap.
        /// </summary>
        private IMapManager MapManager
        {
            get
            {
                if (this.DicMapManagers.Count == 0)
                    return null;

                return this.DicMapManagers[TeldaliaNodeType.YahooMap];
            }
        }

        /// <summary>
        /// get or set control's reference BRANELORConnecter
        /// </summary>
        private IMCSConnecter branelorConnecter; 

        /// <summary>
        /// enable or disable drag map
        /// </summary>
        public bool EnableDragMap
        {
            // Forwards straight to the current manager, so it expects LoadData to have run first.
            set
            {
                this.MapManager.EnableDragMap(value);
            }
        }

        private Map selectedMap;

        public Map SelectedMap
        {
            get { return selectedMap; }
            set 
            {
                // Raises ChangedSelectedMap when the new value is null, the old value is null, or
                // the IDs differ; assigning another map object with the same ID keeps the old
                // reference and raises nothing.
                if (value == null || this.selectedMap == null || this.selectedMap.ID != value.ID)
                {
                    this.selectedMap = value;
                    this.OnChangedSelectedMap();
                }
            }
        }

        /// <summary>
        /// The marker last given to LoadData or hit by a left or right click; the menu handlers and
        /// Refresh act on it.
        /// </summary>
        private Marker selectedMarker;

        #endregion

        #region method

        /// <summary>
        /// Rebuilds the map: disposes and drops every existing manager, returns if no map is
        /// selected, and otherwise sets the map address, version and key, zoom and markers before
        /// choosing a center point.
        /// </summary>
        private void MapLoading(Marker marker, bool isSelectedMap)
        {
            foreach (TeldaliaNodeType key in this.DicMapManagers.Keys)
                this.DicMapManagers[key].Dispose();

            this.DicMapManagers.Clear();

            if (this.SelectedMap == null)
                return;

            // With no markers on the map there is nothing to center on, so the passed marker is
            // dropped and the map center is used.
            if (this.SelectedMap.Markers == null || this.SelectedMap.Markers.Count == 0)
                marker = null;

            this.MapManager.BeginInit();

            // Each setting is looked up by its key in the connecter's SystemSetting list; any
            // failure is only logged, and loading goes on with whatever values were set before the
            // failure.
            try
            {
                this.MapManager.MapAddress = branelorConnecter.Data.GetEntityList<SystemSetting>().Find(SystemSetting.SEARCH_KEY, "YahooMapSetting.MapAddress").Value;
                this.MapManager.MapVersion = branelorConnecter.Data.GetEntityList<SystemSetting>().Find(SystemSetting.SEARCH_KEY, "YahooMapSetting.MapVersion").Value;
                this.MapManager.MapApplicationID = branelorConnecter.Data.GetEntityList<SystemSetting>().Find(SystemSetting.SEARCH_KEY, "YahooMapSetting.MapKey").Value;
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
            this.MapManager.EndInit();
            
            this.MapManager.MapZoomLevel = this.SelectedMap.ZoomLevel;

            this.MapManager.LoadMarkers(this.SelectedMap.Markers, false, TeldaliaNodeType.YahooMap, this.SelectedMap.LocalImagePath);

            // The marker is used as the center only when both coordinates exceed 1 and
            // isSelectedMap is false. For example, a marker at 37.5, 127.0 with isSelectedMap
            // false centers there, while a marker at -33.9, 151.2 or any call with isSelectedMap
            // true falls back to the map's CenterLat and CenterLong.
            if (marker != null && marker.Latitude > 1 && marker.Longitude > 1 && (!isSelectedMap))
                this.MapManager.LoadMap(new GeoPoint(marker.Latitude, marker.Longitude));
            else
                this.MapManager.LoadMap(new GeoPoint(this.SelectedMap.CenterLat, this.SelectedMap.CenterLong));

            this.ShowWaitingForm();
        }

        private void ShowWaitingForm()
        {
        }

        private void HideWaitingForm()
        {
            if (this.waitingForm == null)
                return;

            this.waitingForm.Close();
        }

        /// <summary>
        /// Brings an existing popup for the same device ID to the top instead of opening a second
        /// one; otherwise it opens a new centered, top-most popup and tracks it until it is
        /// disposed.
        /// </summary>
        private void ShowDisplay(Device device)
        {
            if (device == null)
                return;

            foreach (PopUpLivePlay live in popupForms)
            {
                if (live.SelectedDevice.DeviceID == device.DeviceID)
                {
                    live.TopMost = true;
                    return;
                }
            }

            PopUpLivePlay liveplay = new PopUpLivePlay(this.branelorConnecter , device);
            popupForms.Add(liveplay);
            liveplay.Disposed += new EventHandler(liveplay_Disposed);
            liveplay.TopMost = true;
            liveplay.StartPosition = FormStartPosition.CenterScreen;
            liveplay.Show();
        }

        /// <summary>
        /// Removes the first tracked popup whose device ID matches; the break is required because
        /// changing the list while the foreach enumerator is still in use would throw on the next
        /// step.
        /// </summary>
        private void liveplay_Disposed(object sender, EventArgs e)
        {
            PopUpLivePlay live = sender as PopUpLivePlay;
            if (live.SelectedDevice == null)
                return;

            foreach (PopUpLivePlay liveplay in popupForms)
            {
                if (liveplay.SelectedDevice.DeviceID == live.SelectedDevice.DeviceID)
                {
                    popupForms.Remove(liveplay);
                    break;
                }
            }
        }

        /// <summary>
        /// Finds the first marker whose screen point lies within a box from 10 pixels left and
        /// above to 16 pixels right and below. For a marker at (100, 200), a mouse at (110, 195)
        /// hits and one at (116, 195) misses. On a hit it shows the marker's network address and
        /// camera name as a hint; on a miss it hides the hint.
        /// </summary>
        private void ShowToolTip(HTMLMouseEventArgs e)
        {
            if (MapManager == null)
                return;

            Point markerPt;
            int selectedIndex = -1;
            bool select = false;

            int count = this.MapManager.MarkerList.Count;
            for (int i = 0; i < count; i++)
            {
                markerPt = this.MapManager.Yahoomap.ConvertLatLonXY(new GeoPoint(this.MapManager.MarkerList[i].Latitude, this.MapManager.MarkerList[i].Longitude));

                if (e.ClientX > markerPt.X - 10 && e.ClientX < markerPt.X + 16 && e.ClientY > markerPt.Y - 10 && e.ClientY < markerPt.Y + 16)
                {
                    select = true;
                    selectedIndex = i;
                    break;
                }
            } 

            if (select)
            {
                Marker setmarker = this.MapManager.MarkerList[selectedIndex].Marker;
                toolTipController1.ShowHint(GetNetworkAddress(setmarker), GetCameraName(setmarker), this.PointToScreen(e.ClientPoint));
            }
            else
            {
                toolTipController1.HideHint();
            }

            // On a miss this passes -1 with false, so the manager is told about the hover state on
            // every mouse move.
            this.MapManager.UpdateMouseOverLabel(selectedIndex, select);
        }

        /// <summary>
        /// Uses the device name only when the display text is empty and a device is attached;
        /// otherwise it returns the display text as stored.
        /// </summary>
        public string GetCameraName(Marker marker)
        {
            if (marker == null)
                return "";

            if (marker.DisplayText == "" && marker.Device != null)
                return marker.Device.DeviceName;
            else
                return marker.DisplayText;
        }

        /// <summary>
        /// Cameras attached under a parent device report the parent's network address; standalone
        /// devices report their own.
        /// </summary>
        public string GetNetworkAddress(Marker marker)
        {
            if (marker == null || marker.Device == null)
                return "";

            if (marker.Device.ParentDevice == null)
                return marker.Device.NetAddress;
            else
                return marker.Device.ParentDevice.NetAddress;
        }

        #region unintialize method

        /// <summary>
        /// Detaches from the connecter and the browser wheel, disposes every map manager and clears
        /// references. Setting SelectedMap to null here raises ChangedSelectedMap with a null
        /// sender.
        /// </summary>
        private void UnInitialize()
        {
            if (branelorConnecter != null)
                this.branelorConnecter.EventFired -= new EventHandler<EventFiredArgs>(branelorConnect_EventFired);

            if (this.webBrowser != null)
            {
                this.webBrowser.MouseWheel -= new MouseEventHandler(webBrowser_MouseWheelEvent);
                this.webBrowser = null;
            }

            if(this.DicMapManagers != null)
                foreach(TeldaliaNodeType key in this.DicMapManagers.Keys)
                    this.DicMapManagers[key].Dispose();

            this.DicMapManagers = null;

            this.waitingForm = null;
            this.SelectedMap = null;
            this.selectedMarker = null;
            this.branelorConnecter = null;
        }


        #endregion

        #region Implement IMapController

        /// <summary>
        /// Removing the handler before adding it keeps a single subscription when LoadData is
        /// called again with the same connecter. The marker used for centering is the given marker
        /// if it has a device, else the map's first marker, else none. Reading map.Markers.Count
        /// needs a non-null map and marker list whenever the given marker has no device.
        /// </summary>
        public void LoadData(IMCSConnecter connecter, Map map , Marker selectedMarker , bool isSelectedMap)
        {
            this.SelectedMap = map;
            this.selectedMarker = selectedMarker;
            this.branelorConnecter = connecter;

            this.branelorConnecter.EventFired -= new EventHandler<EventFiredArgs>(branelorConnect_EventFired);
            this.branelorConnecter.EventFired += new EventHandler<EventFiredArgs>(branelorConnect_EventFired);

            if (selectedMarker != null && selectedMarker.Device != null)
                this.MapLoading(selectedMarker, isSelectedMap);
            else if (map.Markers.Count > 0)
                this.MapLoading(map.Markers[0], isSelectedMap);
            else
                this.MapLoading(null, isSelectedMap);
        }

        /// <summary>
        /// Does nothing without a selected marker. It always passes isSelectedMap true, so after a
        /// refresh MapLoading centers on the map's own center rather than on the marker.
        /// </summary>
        public void Refresh()
        {
            if (this.selectedMarker == null)
                return;

            if (this.selectedMarker.Device != null)
                this.MapLoading(this.selectedMarker, true);
            else
                this.MapLoading(this.SelectedMap.Markers[0], true);
        }

        #endregion

        /// <summary>
        /// show map search dialog
        /// </summary>
        public void MapSearch()
        {
            // The search dialog is modeless and receives the current manager, which may be null if
            // no map has been loaded.
            FormYahooMapSearch mapSearch = new FormYahooMapSearch();
            mapSearch.LoadData(this.MapManager);
            mapSearch.StartPosition = FormStartPosition.CenterScreen;
            mapSearch.TopMost = true;
            mapSearch.Show();
        }

        #endregion

        #region webbrowser event handler

        /// <summary>
        /// Stopping first makes each Start produce a single tick, which hides the waiting form and
        /// raises BrowserComplete.
        /// </summary>
        private void delayTimer_Tick(object sender, EventArgs e)
        {
            this.delayTimer.Stop();

            this.HideWaitingForm();

            this.OnBrowserComplete();
        }

        private void webBrowser_DocumentComplete(object sender, DocumentCompleteEventArgs e)
        {
            this.delayTimer.Start();
        }

        /// <summary>
        /// Hides the waiting form so a script error does not leave it open, then lets hosts react.
        /// </summary>
        private void webBrowser_ScriptError(object sender, ScriptErrorEventArgs e)
        {
            this.HideWaitingForm();

            this.OnScriptError();
        }

        /// <summary>
        /// Uses the same hit test as the tooltip, but the right and bottom edges grow to the size
        /// of the marker's user icon when that file exists. For example, a 32 by 24 icon at (100,
        /// 200) accepts clicks with x from 91 to 131 and y from 191 to 223. The first marker hit
        /// wins.
        /// </summary>
        private void webBrowser_LButtonClick(object sender, HTMLMouseEventArgs e)
        {
            try
            {
                if (MapManager == null)
                    return;

                bool select = false;
                float W = 16;
                float H = 16;
                int selectedIndex = 0;


                int count = this.MapManager.MarkerList.Count;
                for (int i = 0; i < count; i++)
                {
                    Marker setmarker = this.MapManager.MarkerList[i].Marker;
                    W = 16;
                    H = 16;
                    // The image is opened only to read its size and is disposed at once, so the
                    // file is not kept open between clicks.
                    if (setmarker.UserIcon != null && File.Exists(setmarker.UserIcon.SharedFile.LocalPath))
                    {
                        Image tmpimg = Image.FromFile(setmarker.UserIcon.SharedFile.LocalPath);
                        W = tmpimg.Width;
                        H = tmpimg.Height;
                        tmpimg.Dispose();
                    }
                    Point markerPt = this.MapManager.Yahoomap.ConvertLatLonXY(new GeoPoint(this.MapManager.MarkerList[i].Latitude, this.MapManager.MarkerList[i].Longitude));

                    if (e.ClientX > markerPt.X - 10 && e.ClientX < markerPt.X + W && e.ClientY > markerPt.Y - 10 && e.ClientY < markerPt.Y + H)
                    {
                        select = true;
                        selectedIndex = i;
                        break;
                    }
                }

                if (select)
                {
                    this.selectedMarker = this.MapManager.MarkerList[selectedIndex].Marker;

                    Map map = this.selectedMarker.RelatedEntity as Map;

                    if (this.selectedMarker == null)
                        return;

                    // A map-linked marker opens its linked map; a plain marker opens the live view
                    // of its device.
                    if (this.MapManager.MarkerList[selectedIndex].Maplinked == true)
                    {
                        // A listener gets the first chance only when the link points to a
                        // different map; if it handles it, no popup is shown here.
                        if (this.SelectedMap.ID != this.selectedMarker.TargetMap.ID)
                        {
                            // if the marker links to another map, let a listener show it.
                            if (this.OnShowMapLink(new MapLinkArgs(map, this.MapManager.MarkerList[selectedIndex].Marker, false)) == true)
                                return;
                        }

                        PopupForm popup = new PopupForm();

                        popup.MaximizeBox = true;
                        popup.FormBorderStyle = FormBorderStyle.Sizable;
                        popup.Text = Teldalia.Client.Shared.Properties.Resources.MapView;
                        // The popup opens at half the primary screen's width and height, for
                        // example 960 by 540 on a 1920 by 1080 screen.
                        popup.Size = new Size(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);

                        // The kind of window depends on the linked map's node type: a nested
                        // controller of this class loaded with isSelectedMap true, an image map in
                        // viewer mode whose display requests come back to ShowDisplay, or a URL
                        // map browsing to the map name.
                        if (map.GetNodeType() == TeldaliaNodeType.YahooMap)
                        {
                            YahooMapController controller = new YahooMapController();
                            controller.LoadData(this.branelorConnecter, map, this.MapManager.MarkerList[selectedIndex].Marker, true);
                            popup.LoadConfigPage(controller);
                        }
                        else if (map.GetNodeType() == TeldaliaNodeType.ImageMap)
                        {
                            ImageMap.ImageMapController imagePage = new ImageMap.ImageMapController();
                            imagePage.ShowDisplayEvent += new ImageMap.ShowDisplayHandler(imagePage_ShowDisplayEvent);
                            imagePage.LoadData(this.branelorConnecter, map, ImageMap.ImageMapController.ModeType.ViewerMode);
                            popup.LoadConfigPage(imagePage);
                        }
                        else if (map.GetNodeType() == TeldaliaNodeType.URLMap)
                        {
                            Controls.Maps.URLMap.URLMapController map2 = new Controls.Maps.URLMap.URLMapController();
                            map2.Navigate(map.MapName);
                            popup.LoadConfigPage(map2);
                        }

                        // The popup is modal; it is disposed here only when it closes with OK or
                        // Cancel.
                        DialogResult result = popup.ShowDialog();
                        if (result == DialogResult.OK || result == DialogResult.Cancel)
                            popup.Dispose();

                    }
                    else
                        this.ShowDisplay(selectedMarker.Device);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the click is logged with the Companion log type instead of
                // reaching the browser's event source.
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex, Teldalia.Common.Generic.LogType.Companion);
            }
        }

        /// <summary>
        /// call when display is showed.
        /// </summary>
        /// <param name="device">selected device</param>
        private void imagePage_ShowDisplayEvent(Device device)
        {
            ShowDisplay(device);
        }

        private void webBrowser_WBMouseMove(object sender, HTMLMouseEventArgs e)
        {
            ShowToolTip(e);
        }

        /// <summary>
        /// Uses the same 16-pixel hit test as the tooltip and stores the hit marker for the menu
        /// handlers. Plain markers get the properties and display menu, and map-linked markers get
        /// the new-tab menu; a miss shows no menu.
        /// </summary>
        private void webBrowser_RButtonClick(object sender, HTMLMouseEventArgs e)
        {
            try
            {
                if (MapManager == null)
                    return;

                Point markerPt;
                int selectedIndex = 0;
                bool select = false;

                int count = this.MapManager.MarkerList.Count;
                for (int i = 0; i < count; i++)
                {
                    markerPt = this.MapManager.Yahoomap.ConvertLatLonXY(new GeoPoint(this.MapManager.MarkerList[i].Latitude, this.MapManager.MarkerList[i].Longitude));

                    if (e.ClientX > markerPt.X - 10 && e.ClientX < markerPt.X + 16 && e.ClientY > markerPt.Y - 10 && e.ClientY < markerPt.Y + 16)
                    {
                        select = true;
                        selectedIndex = i;
                        break;
                    }
                }

                if (select)
                {
                    this.selectedMarker = this.MapManager.MarkerList[selectedIndex].Marker;

                    if (!this.MapManager.MarkerList[selectedIndex].Maplinked)
                        this.menuRClickEdit.Show(this.PointToScreen(e.ClientPoint));
                    else
                        this.menuNewMapTab.Show(this.PointToScreen(e.ClientPoint));

                }
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex, Teldalia.Common.Generic.LogType.Companion);
            }
        }

        /// <summary>
        /// A positive delta (wheel away from the user) lowers the zoom level and a negative delta
        /// raises it, each only when the new level stays within the manager's minimum and maximum.
        /// For example, with levels 1 to 16 a wheel-up at level 5 gives 4, and at level 1 nothing
        /// changes.
        /// </summary>
        private void webBrowser_MouseWheelEvent(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0 && MapManager.MapZoomLevel - 1 <= this.MapManager.GetMaxZoomLevel() && MapManager.MapZoomLevel - 1 >= this.MapManager.GetMinZoomLevel())
            {
                MapManager.MapZoomLevel -= 1;
            }
            else if (e.Delta < 0 && MapManager.MapZoomLevel + 1 <= MapManager.GetMaxZoomLevel() && MapManager.MapZoomLevel + 1 >= MapManager.GetMinZoomLevel())
            {
                MapManager.MapZoomLevel += 1;
            }
        }

        private void webBrowser_WBKeyDown(object sender, WBKeyDownEventArgs e)
        {
            if(e.keycode == Keys.Escape)
                this.OnESCKeyDownEvent();
        }

        private void webBrowser_WBDragDrop(object sender, WBDropEventArgs e)
        {
            this.OnDragDropEvent(e);
        }

        /// <summary>
        /// Opens a modal information dialog for the marker chosen by the last click.
        /// </summary>
        private void MenuItemProperties_Click(object sender, EventArgs e)
        {
            if (selectedMarker == null)
                return;

            PopupMapInformation form = new PopupMapInformation(this.selectedMarker);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }

        /// <summary>
        /// ShowDisplay ignores a null device, so markers without a device open nothing.
        /// </summary>
        private void MenuItemDisplay_Click(object sender, EventArgs e)
        {
            this.ShowDisplay(this.selectedMarker.Device);
        }

        #endregion
        
        #region branelorConnecter event handler

        /// <summary>
        /// Nothing happens when no map is selected; with a map selected, only alarm events go on. A
        /// marker matches when its device ID equals the event log's device, the event's device, or
        /// the parent of the event's device. Each matching marker is signalled on the map and
        /// raises AlarmEventCall separately.
        /// </summary>
        private void branelorConnect_EventFired(object sender, EventFiredArgs e)
        {
            if (this.SelectedMap == null && e.EventInstance.EventLog == null )
                return;

            if (this.SelectedMap != null)
            {
                if (!e.EventInstance.IsAlarmEvent || this.SelectedMap == null) return;
                foreach (Marker marker in this.SelectedMap.Markers)
                {
                    // 2013-01-28, 파라메터 조건이 하나라도 일치하는 카메라 존재시 깜빡임
                    if (
                        (e.EventInstance.EventLog != null && e.EventInstance.EventLog.DeviceID == marker.DeviceID) ||
                        e.EventInstance.DeviceID == marker.DeviceID ||
                        (e.EventInstance.Device != null && e.EventInstance.Device.ParentDevice != null && marker.DeviceID == e.EventInstance.Device.ParentDeviceID)) //EventParameter Alarm 설정시 ParentDevice에 값이 있을 수 있음
                    {
                        this.MapManager.AlarmEventCall(marker.Device);
                        this.OnAlarmEventCall();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The true flag marks a request for a new map tab rather than a click; if no listener is
        /// attached the request has no effect.
        /// </summary>
        private void openANewMapTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OnShowMapLink(new MapLinkArgs(this.selectedMarker.TargetMap, this.selectedMarker, true));
        }

        #region dispose and layout

        /// <summary>
        /// UnInitialize runs on every call, whether or not disposing is true; the designer
        /// container is disposed only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.UnInitialize();

            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the browser, both context menus, their Click wiring and the tooltip controller,
        /// then applies the resource values stored for this type. It sets the browser's context
        /// menu to enabled, which the constructor then turns off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YahooMapController));
            this.menuRClickEdit = new ContextMenuStrip(this.components);
            this.MenuItemProperties = new ToolStripMenuItem();
            this.MenuItemDisplay = new ToolStripMenuItem();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.menuNewMapTab = new ContextMenuStrip(this.components);
            this.openANewMapTabToolStripMenuItem = new ToolStripMenuItem();
            this.menuRClickEdit.SuspendLayout();
            this.menuNewMapTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuRClickEdit
            // 
            this.menuRClickEdit.Items.AddRange(new ToolStripItem[] {
                this.MenuItemProperties,
                this.MenuItemDisplay});
            this.menuRClickEdit.Name = "menuDevice";
            resources.ApplyResources(this.menuRClickEdit, "menuRClickEdit");
            this.toolTipController1.SetSuperTip(this.menuRClickEdit, null);
            // 
            // MenuItemProperties
            // 
            this.MenuItemProperties.Name = "MenuItemProperties";
            resources.ApplyResources(this.MenuItemProperties, "MenuItemProperties");
            this.MenuItemProperties.Click += new EventHandler(this.MenuItemProperties_Click);
            // 
            // MenuItemDisplay
            // 
            this.MenuItemDisplay.Name = "MenuItemDisplay";
            resources.ApplyResources(this.MenuItemDisplay, "MenuItemDisplay");
            this.MenuItemDisplay.Click += new EventHandler(this.MenuItemDisplay_Click);
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.DocumentText = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
            this.webBrowser.IsWebBrowserContextMenuEnabled = true;
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ObjectForScripting = null;
            this.webBrowser.ScrollBarsEnabled = true;
            this.toolTipController1.SetSuperTip(this.webBrowser, null);
            // 
            // toolTipController1
            // 
            this.toolTipController1.ShowShadow = false;
            this.toolTipController1.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopCenter;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.Standard;
            // 
            // menuNewMapTab
            // 
            this.menuNewMapTab.Items.AddRange(new ToolStripItem[] {
                this.openANewMapTabToolStripMenuItem});
            this.menuNewMapTab.Name = "menuNewMapTab";
            resources.ApplyResources(this.menuNewMapTab, "menuNewMapTab");
            this.toolTipController1.SetSuperTip(this.menuNewMapTab, null);
            // 
            // openANewMapTabToolStripMenuItem
            // 
            this.openANewMapTabToolStripMenuItem.Name = "openANewMapTabToolStripMenuItem";
            resources.ApplyResources(this.openANewMapTabToolStripMenuItem, "openANewMapTabToolStripMenuItem");
            this.openANewMapTabToolStripMenuItem.Click += new EventHandler(this.openANewMapTabToolStripMenuItem_Click);
            // 
            // YahooMapController
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.Black;
            this.Controls.Add(this.webBrowser);
            this.Name = "YahooMapController";
            this.toolTipController1.SetSuperTip(this, null);
            this.menuRClickEdit.ResumeLayout(false);
            this.menuNewMapTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }




}
