/*
 * Keeps the markers drawn on the web map in step with a local list, _camMarkerList, of
 * CamMarkerInfo entries. Adding a marker appends an entry and draws it through
 * MapManager.SetGISMarker under a key, and removing one deletes that key from the map and drops
 * the entry. LoadData stores the connection and display mode that most other methods read, and it
 * subscribes the handlers that BeforeDisposeComponents later removes. Mobile unit positions come
 * from a System.Threading.Timer started by ShowSmartPolice: its callback fills _smartPoliceList
 * under a lock, then redraws moved units on the UI thread. Relay state, facility info windows,
 * popups, SOS events and radar timing act on the same list and map manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.EventSystem;


using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Client.Shared.Controls.Maps.ImageMap;
using Teldalia.Client.Shared.Controls.Maps.EventHandlers;
using Teldalia.Client.Shared.EventSystem;
using Teldalia.Common.Data;
using System.Threading;
using DevExpress.XtraNavBar;


namespace Teldalia.Client.Shared.Controls.Maps.GISWebMap
{
    public partial class GISWebMapController : UserControl
    {
        #region 멤버 함수

        #region Mobile Location

        /// <summary>
        /// Redraws each tracked mobile unit whose live position differs from the position cached on
        /// its SmartPoliceLocalData. Units that have not moved are left untouched. It walks the
        /// shared _smartPoliceList rather than the argument.
        /// </summary>
        private void ShowMobileLocation(List<SmartPoliceLocalData> smartPoliceList)
        {
            // OnShowMobileTimer runs on a thread-pool thread, so the call is re-run on the
            // control's UI thread before the map is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    this.ShowMobileLocation(smartPoliceList);
                }));
                return;
            }

            // Taken on the UI thread. This works because the timer callback releases the same lock
            // before calling here; if it still held it, the blocking Invoke and this lock would
            // wait on each other.
            lock (_smartPoliceList)
            {
                foreach (SmartPoliceLocalData smartPoliceItem in _smartPoliceList)
                {
                    if (smartPoliceItem.SmartPolice == null)
                    {
                        continue;
                    }

                    // The cached Latitude and Longitude mark the last drawn position. Only a
                    // mismatch, for example a cached 37.50 against a live 37.51, causes a redraw.
                    if (smartPoliceItem.SmartPolice.Latitude != smartPoliceItem.Latitude ||
                        smartPoliceItem.SmartPolice.Longitude != smartPoliceItem.Longitude)
                    {
                        smartPoliceItem.Latitude = smartPoliceItem.SmartPolice.Latitude;
                        smartPoliceItem.Longitude = smartPoliceItem.SmartPolice.Longitude;

                        // Fills in the unit's DataStore from the current connection when it has
                        // none yet.
                        if (smartPoliceItem.SmartPolice.DataStore == null)
                        {
                            smartPoliceItem.SmartPolice.DataStore = _connection.Data;
                        }

                        // Units flagged IsSmartPolice get the police car image at 36x42. Any other
                        // unit gets the mobile image at 32x32, chosen here and again when the
                        // marker is set.
                        string imageUrl = this.GetImageURL(GISCommonUtility.ImageKind.RadarAlarmPoliceCar);
                        if (!smartPoliceItem.SmartPolice.IsSmartPolice)
                        {
                            imageUrl = this.GetImageURL(GISCommonUtility.ImageKind.Mobile);
                        }

                        string markerKey = GISCommonUtility.GetMarkerName(smartPoliceItem);
                        if (!string.IsNullOrEmpty(markerKey))
                        {
                            // The old marker under the same key is deleted before the new position
                            // is drawn.
                            this.MapManager.DelMarker(markerKey);
                            if (!smartPoliceItem.SmartPolice.IsSmartPolice)
                                this.MapManager.SetGISMarker(markerKey, smartPoliceItem.Latitude, smartPoliceItem.Longitude, 0, markerKey, imageUrl, 32, 32);
                            else
                            {               
                                this.MapManager.SetGISMarker(markerKey, smartPoliceItem.Latitude, smartPoliceItem.Longitude, 0, markerKey, imageUrl, 36, 42);
                            }      
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Timer callback. It merges the connection's SmartPolice entities into _smartPoliceList,
        /// then redraws them. Any exception is logged, so a failure never escapes onto the timer
        /// thread.
        /// </summary>
        private void OnShowMobileTimer(object sender)
        {
            try
            {
                bool exist;

                lock (_smartPoliceList)
                {
                    // Stops doing anything once ShowSmartPolice(false) has cleared the flag, even
                    // if a callback was already queued.
                    if (!_isViewSmartPolice)
                    {
                        return;
                    }

                    // Guarantees the list walked below exists. If LoadSmartCenterData was never
                    // called, _smartCenterLocalData is null here, and the exception is caught and
                    // logged by the outer handler.
                    if (_smartCenterLocalData.SmartPolices == null)
                    {
                        _smartCenterLocalData.SmartPolices = new List<SmartPoliceLocalData>();
                    }

                    foreach (SmartPolice smartPolice in _connection.Data.GetEntityList<SmartPolice>())
                    {
                        exist = false;
                        // Checks by ID whether this entity is already tracked, so repeated ticks
                        // do not add duplicates.
                        foreach (SmartPoliceLocalData smartPoliceItem in _smartPoliceList)
                        {
                            if (smartPoliceItem.SmartPolice.ID == smartPolice.ID)
                            {
                                exist = true;
                                break;
                            }
                        }

                        // A unit with both coordinates above zero is tracked as soon as it is
                        // seen. Zero or negative values count as having no position.
                        if (smartPolice.Latitude > 0 &&
                            smartPolice.Longitude > 0)
                        {
                            if (!exist)
                            {
                                _smartPoliceList.Add(new SmartPoliceLocalData(smartPolice, false));
                            }
                        }
                        else
                        {
                            try
                            {
                                // A unit without a usable position is tracked only if the
                                // smart-center data lists its ID and it is not already tracked.
                                foreach (SmartPoliceLocalData smartPoliceItem in _smartCenterLocalData.SmartPolices)
                                {
                                    if (smartPoliceItem.SmartPolice.ID == smartPolice.ID)
                                    {
                                        if (exist)
                                        {
                                            break;
                                        }

                                        _smartPoliceList.Add(new SmartPoliceLocalData(smartPolice, false));
                                        break;
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                LogWriter.WriteLogEntry(exc);
                            }
                        }
                    }
                }

                // Called after the lock is released; see ShowMobileLocation.
                this.ShowMobileLocation(_smartPoliceList);
            }
            catch (Exception exc)
            {
                LogWriter.WriteLogEntry(exc);
            }
        }



        #endregion Mobile Location

        #region 릴레이

        /// <summary>
        /// Re-evaluates every relay known to the data service against the marker list. The sound
        /// flag is passed through unchanged.
        /// </summary>
        private void CheckedRelayStatus(bool sound)
        {
            foreach (Relay relay in this.DataService.GetEntityList<Relay>())
            {
                CheckedRelayStatus(relay, sound);
            }
        }

        /// <summary>
        /// Finds the first marker whose device, or that device's parent, is the relay's parent
        /// device and whose relay display differs from relay.IsRelayOn, then updates that one
        /// marker. Markers already showing the right state are skipped, and the search continues
        /// past them.
        /// </summary>
        private void CheckedRelayStatus(Relay relay, bool sound)
        {
            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                // The try/catch sits inside the loop, so a marker with broken data is logged and
                // the remaining markers are still checked.
                try
                {
                    // Facility markers and markers with no device cannot be tied to a relay.
                    if (markerInfo.Marker.MarkerType == MarkerType.GIS_Facility)
                    {
                        continue;
                    }

                    if (markerInfo.Marker.Device == null)
                    {
                        continue;
                    }

                    // Markers on a child device are compared through the parent. For example, a
                    // camera whose parent is device 7 matches a relay whose ParentDeviceID is 7.
                    Device rootDevice = markerInfo.Marker.Device;
                    if (markerInfo.Marker.Device.ParentDevice != null)
                    {
                        rootDevice = markerInfo.Marker.Device.ParentDevice;
                    }

                    if (rootDevice.DeviceID == relay.Device.ParentDeviceID)
                    {
                        // Skips the marker when its IsVisibleRelay already equals the relay state,
                        // so an unchanged relay causes no redraw.
                        if (relay.IsRelayOn)
                        {
                            if (markerInfo.IsVisibleRelay)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (!markerInfo.IsVisibleRelay)
                            {
                                continue;
                            }
                        }

                        VisibleRelay(markerInfo, relay.IsRelayOn, sound);
                        // Stops after the first marker changed for this relay.
                        break;
                    }
                }
                catch (Exception exc)
                {
                    LogWriter.WriteLogEntry(exc);
                }
            }
        }

        /// <summary>
        /// Switches a marker between its relay image and its normal image on the UI thread. It
        /// records the new state in IsVisibleRelay, which CheckedRelayStatus compares against
        /// later.
        /// </summary>
        private void VisibleRelay(CamMarkerInfo markerInfo, bool status, bool sound)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    this.VisibleRelay(markerInfo, status, sound);
                }));
                return;
            }

            markerInfo.IsVisibleRelay = status;
            if (status)
            {
                // Relay on: the image depends only on the marker type, through GetRelayImageURL.
                string imageUrl = GISCommonUtility.GetRelayImageURL(markerInfo.Marker.MarkerType);
                string markerKey = GISCommonUtility.GetMarkerName(markerInfo.Marker);

                this.MapManager.SetGISMarker(markerKey, markerInfo.Marker.Latitude, markerInfo.Marker.Longitude, 0, markerKey, imageUrl, 36, 42);
            }
            else
            {
                // Relay off: the marker gets back the image GetImageURL picks for that marker,
                // under the same key and size.
                string imageURL = GetImageURL(markerInfo.Marker);
                string markerKey = GISCommonUtility.GetMarkerName(markerInfo.Marker);

                this.MapManager.SetGISMarker(markerKey, markerInfo.Marker.Latitude, markerInfo.Marker.Longitude, 0, markerKey, imageURL, 36, 42);
            }
        }

        #endregion 릴레이

        #region BeforeDispose

        /// <summary>
        /// Tears down everything this control set up before it is disposed. This covers popups and
        /// radar monitoring, the four timers, and the handlers attached to the map manager,
        /// connection and browser.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.AllClosePopup();
            this.StopRadarMonitor();

            // Each timer is stopped, disposed and nulled, so later code can tell by the null that
            // it is gone.
            if (_radarTimer != null)
            {
                _radarTimer.Stop();
                _radarTimer.Dispose();
                _radarTimer = null;
            }

            if (_markerTimer != null)
            {
                _markerTimer.Stop();
                _markerTimer.Dispose();
                _markerTimer = null;
            }

            if (_declareMobileAlarmTimer != null)
            {
                _declareMobileAlarmTimer.Stop();
                _declareMobileAlarmTimer.Dispose();
                _declareMobileAlarmTimer = null;
            }

            // The threading timer has no Stop, so disposing it is what ends the callbacks.
            if (_showMobileTimer != null)
            {
                _showMobileTimer.Dispose();
                _showMobileTimer = null;
            }

            if (_mapManager != null)
            {
                _mapManager.Click -= new MapClick(_mapManager_Click);
                _mapManager.DblClick -= new MapDblClick(_mapManager_DblClick);
                _mapManager.ContextMenu -= new MapContextMenu(_mapManager_ContextMenu);
                _mapManager.MouseMove -= new MapMouseMove(_mapManager_MouseMove);
                _mapManager.MouseUp -= new MapMouseUp(_mapManager_MouseUp);
            }

            if (_connection != null)
            {
                // Uses the same display-mode test as LoadData, so EventFired is removed only in
                // the modes where it was added.
                if (_mapDisplayMode == GISCommonUtility.MapMode.RemoteClient ||
                      _mapDisplayMode == GISCommonUtility.MapMode.GIS)
                {
                    this._connection.EventFired -= new EventHandler<Teldalia.Common.EventSystem.EventFiredArgs>(Connection_EventFired);
                }
                this._connection.Data.GetDataChangeByEntity<Relay>().DataChanged -= new Teldalia.Common.Data.EntityListChangeHandler(GISWebMapController_DataChanged);
            }

            if (webBrowser1 != null)
            {
                webBrowser1.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
                webBrowser1.PreviewKeyDown -= new PreviewKeyDownEventHandler(webBrowser1_PreviewKeyDown);

                // The active element's mouse handlers are removed only for the Daum map type, and
                // only when a document and active element exist. This check reads _mapManager, so
                // it must run before _mapManager is nulled below.
                if (_mapManager != null)
                {
                    if (_mapManager.WebMapType == GISClientMapType.DaumMap)
                    {
                        if (webBrowser1.Document != null && webBrowser1.Document.ActiveElement != null)
                        {
                            webBrowser1.Document.ActiveElement.MouseDown -= new HtmlElementEventHandler(ActiveElement_MouseDown);
                            webBrowser1.Document.ActiveElement.MouseUp -= new HtmlElementEventHandler(ActiveElement_MouseUp);
                        }
                    }
                }
            }

            _mapManager = null;

            if (_gisAirView != null)
            {
                _gisAirView.Dispose();
                _gisAirView = null;
            }
        }

        #endregion BeforeDispose

        #endregion 멤버 함수        
       
        #region 멤버 함수

        #region Load GIS Data

        /// <summary>
        /// Must run before the methods that read _connection or _mapDisplayMode. It stores them,
        /// loads the chosen web map type, and subscribes the handlers that BeforeDisposeComponents
        /// removes.
        /// </summary>
        public void LoadData(BRANELORConnection connection, GISCommonUtility.MapMode mapDisplayMode, GISClientMapType webMapType)
        {
            _connection = connection;
            _mapDisplayMode = mapDisplayMode;

            this.MapManager.LoadData(webMapType);

            // Connection events are subscribed only in RemoteClient or GIS mode. Relay data
            // changes are subscribed in every mode.
            if (this._mapDisplayMode == GISCommonUtility.MapMode.RemoteClient ||
                  this._mapDisplayMode == GISCommonUtility.MapMode.GIS)
            {
                this._connection.EventFired += new EventHandler<Teldalia.Common.EventSystem.EventFiredArgs>(Connection_EventFired);
            }

            this.DataService.GetDataChangeByEntity<Relay>().DataChanged += new Teldalia.Common.Data.EntityListChangeHandler(GISWebMapController_DataChanged);
        }

        #endregion Load GIS Data

        #region Load Marker From DB

        /// <summary>
        /// Replaces every drawn marker with the given set.
        /// </summary>
        public void LoadMarkers(SortedBindingList<Marker> mapMarkers)       
        {
            // Nothing is loaded until _isWebBrowserLoading is set.
            if(!_isWebBrowserLoading)
            {
                return;
            }

            try
            {
                // Each existing marker is removed from the map before the list is cleared.
                // Otherwise the map would keep markers the list no longer knows about.
                foreach(CamMarkerInfo markerInfo in _camMarkerList)
                {
                    this.MapManager.DelMarker(GISCommonUtility.GetMarkerName(markerInfo.Marker));                  
                }
                
                _camMarkerList.Clear();

                foreach (Marker markerItem in mapMarkers)
                {
                    this.AddMarker(markerItem);

                    // After each marker is added, its info label is hidden (0) in GIS mode and
                    // shown (1) in other modes.
                    if (this._mapDisplayMode == GISCommonUtility.MapMode.GIS)
                        this.MapManager.VisibleMarkerInfo(0, GISCommonUtility.GetMarkerName(markerItem));
                    else
                        this.MapManager.VisibleMarkerInfo(1, GISCommonUtility.GetMarkerName(markerItem));
                }                
            }
            catch (Exception exc)
            {
                // A failure part-way leaves only the markers added so far, and the error is
                // logged.
                LogWriter.WriteLogEntry(exc, LogType.Error);
            }
        }

        /// <summary>
        /// Replaces the marker with the same MarkerID, or simply adds it when none matches. The new
        /// entry takes its map, marker and rotation from the given marker.
        /// </summary>
        public void UpdateMarker(Marker marker)
        {
            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                if (markerInfo.Marker.MarkerID == marker.MarkerID)
                {
                    this.MapManager.DelMarker(GISCommonUtility.GetMarkerName(marker));     
                    // Removing from _camMarkerList inside its own foreach is only allowed because
                    // the loop breaks at once. Another iteration step would throw.
                    _camMarkerList.Remove(markerInfo);    
                    break;
                }
            }

            CamMarkerInfo newMarkerInfo = new CamMarkerInfo();
            newMarkerInfo.ParentMap = marker.Map;
            newMarkerInfo.Marker = marker;
            newMarkerInfo.Rotation = marker.Rotation;
            _camMarkerList.Add(newMarkerInfo);

            // Unlike AddMarker, the image here is always the marker's own image, whatever the
            // proximity menu state.
            string imageURL = GetImageURL(marker);
            string markerKey = GISCommonUtility.GetMarkerName(marker);

            MapManager.SetGISMarker(markerKey, marker.Latitude, marker.Longitude, 0, markerKey, imageURL, 36, 42);       
        }

        /// <summary>
        /// Draws an existing Marker and tracks it. No added-marker event is raised, unlike the
        /// entity overload below.
        /// </summary>
        public void AddMarker(Marker marker)
        {
            CamMarkerInfo markerInfo = new CamMarkerInfo();
            markerInfo.ParentMap = marker.Map;
            markerInfo.Marker = marker;
            markerInfo.Rotation = marker.Rotation;
            _camMarkerList.Add(markerInfo);

            string imageURL = GetImageURL(marker);
            string markerKey = GISCommonUtility.GetMarkerName(marker);

            // While the proximity view menu item is checked, new markers get the image GetImageURL
            // returns for null instead of their own.
            if (miShowProximityOn.Checked)
            {
                imageURL = GetImageURL(null);
            }

            MapManager.SetGISMarker(markerKey, marker.Latitude, marker.Longitude, 0, markerKey, imageURL, 36, 42);       
        }

        /// <summary>
        /// Builds a new Marker for a Device, a Camera or a Map at the given position, tracks and
        /// draws it, then raises the added-marker event. An object of any other type still produces
        /// a marker, with no device or target map.
        /// </summary>
        public void AddMarker(object objEntity, double latitude, double longitude, MarkerType markerType)
        {
            Marker marker = new Marker();
            
            if (objEntity is Device)
            {
                marker.Device = objEntity as Device;
                marker.DeviceID = (objEntity as Device).DeviceID;

                // In GIS mode a device marker takes the caller's markerType. In other modes the
                // type is Sensor for sensor nodes and Camera for everything else.
                if (_mapDisplayMode == GISCommonUtility.MapMode.GIS)
                {
                    marker.MarkerType = markerType;
                }
                else
                {
                    if ((objEntity as Device).GetNodeType() == TeldaliaNodeType.Sensor)
                    {
                        marker.MarkerType = MarkerType.Sensor;
                    }
                    else
                    {
                        marker.MarkerType = MarkerType.Camera;
                    }
                }
            }
            else if (objEntity is Camera)
            {
                // A camera marker takes the camera's device, but its DeviceID is not set here.
                marker.Device = (objEntity as Camera).Device;
                marker.MarkerType = MarkerType.Camera;
            }
            else if (objEntity is Map)
            {
                marker.TargetMap = objEntity as Map;
                marker.TargetMapID = (objEntity as Map).ID;
                marker.MarkerType = MarkerType.MapLink;
            }

            marker.Latitude = latitude;
            marker.Longitude = longitude;

            // When the server supports coordinate types, VWorld3D maps store WGS84 and every other
            // map type stores WCONGNAMUL. Otherwise CoordinateType is left as the Marker default.
            if (_connection.Capabilty.IsSupportCoordinateType)
            {
                if (MapManager.WebMapType == GISClientMapType.VWorld3DMap)
                {
                    marker.CoordinateType = CoordinateType.WGS84;
                }
                else
                {
                    marker.CoordinateType = CoordinateType.WCONGNAMUL;
                }
            }  

            CamMarkerInfo markerInfo = new CamMarkerInfo();
            markerInfo.ParentMap = marker.Map;
            markerInfo.Marker = marker;
            markerInfo.Rotation = marker.Rotation;
            _camMarkerList.Add(markerInfo);

            string markerKey = GISCommonUtility.GetMarkerName(marker);
            string imageURL = GetImageURL(marker);
            if (miShowProximityOn.Checked)
            {
                imageURL = GetImageURL(null);
            }

            MapManager.SetGISMarker(markerKey, marker.Latitude, marker.Longitude, 0, markerKey, imageURL, 36, 42);       

            // Raised after the marker is already in the list and on the map.
            this.OnAddedMarkerEvent(marker);
        }

        /// <summary>
        /// Tracks and draws a facility marker from an event argument. The map key is the facility's
        /// Attribute string, not GetMarkerName.
        /// </summary>
        public void AddFacility(AddFacilityEventArgs facilityInfo)
        {
            CamMarkerInfo markerInfo = new CamMarkerInfo();
            markerInfo.ParentMap = facilityInfo.Marker.Map;
            markerInfo.Marker = facilityInfo.Marker;
            markerInfo.Rotation = facilityInfo.Marker.Rotation;
            _camMarkerList.Add(markerInfo);

            string imageURL = GetImageURL(markerInfo.Marker);
            string markerKey = facilityInfo.Attribute;

            MapManager.SetGISMarker(markerKey, markerInfo.Marker.Latitude, markerInfo.Marker.Longitude, 0, markerKey, imageURL, 36, 42);       
        }

        /// <summary>
        /// Removes the marker that owns the given facility attribute. A null attribute or one
        /// without values does nothing.
        /// </summary>
        public void DeleteFacility(FacilityAttribute facilityAttribute)
        {
            if (facilityAttribute == null)
            {
                return;
            }

            // Only the first FacilityValue's MarkerID is used. It stays -1 when there are none,
            // and the > 0 test then skips the lookup.
            int markerID = -1;
            foreach (FacilityValue facilityValue in facilityAttribute.FacilityValues)
            {
                markerID = facilityValue.MarkerID;
                break;
            }

            if (markerID > 0)
            {
                Marker markerItem = this.DataService.FindEntityByID<Marker>(markerID);
                if (markerItem != null)
                {
                    this.RemoveMarker(markerItem);
                }
            }
        }

        /// <summary>
        /// Creates a new facility marker at the given position, draws it, and raises
        /// OnAddFacilityEvent so listeners receive the attribute and values.
        /// </summary>
        public void AddFacility(FacilityType selectedFacility, string attribute, List<string> values, double latitude, double longitude)
        {
            Marker marker = new Marker();
            marker.MarkerType = MarkerType.GIS_Facility;
            marker.Latitude = latitude;
            marker.Longitude = longitude;

            if (_connection.Capabilty.IsSupportCoordinateType)
            {
                if (MapManager.WebMapType == GISClientMapType.VWorld3DMap)
                {
                    marker.CoordinateType = CoordinateType.WGS84;
                }
                else
                {
                    marker.CoordinateType = CoordinateType.WCONGNAMUL;
                }
            }  

            // The marker keeps a clone of the facility type. The event below still carries the
            // caller's original selectedFacility.
            marker.FacilityType = selectedFacility.Clone();
            marker.FacilityTypeID = selectedFacility.FacilityTypeID;

            CamMarkerInfo markerInfo = new CamMarkerInfo();
            markerInfo.ParentMap = marker.Map;
            markerInfo.Marker = marker;
            markerInfo.Rotation = marker.Rotation;
            _camMarkerList.Add(markerInfo);

            string markerKey = marker.DisplayText;
            // MarkerType is always GIS_Facility here, so the key always ends up as the attribute
            // text, and DisplayText only serves as the initial value.
            if (marker.MarkerType == MarkerType.GIS_Facility)
            {
                markerKey = string.Format("{0}", attribute);
            }

            string imageURL = GetImageURL(marker);
            MapManager.SetGISMarker(markerKey, marker.Latitude, marker.Longitude, 0, markerKey, imageURL, 36, 42);       

            OnAddFacilityEvent(new AddFacilityEventArgs(marker, selectedFacility, attribute, values));            
        }

        /// <summary>
        /// Deletes the map marker first, then drops the first list entry with the same Marker.ID.
        /// Breaking straight after Remove keeps the foreach from stepping over a modified list.
        /// </summary>
        public void RemoveMarker(CamMarkerInfo marker)
        {
            MapManager.DelMarker(GISCommonUtility.GetMarkerName(marker.Marker));

            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                if (markerInfo.Marker.ID == marker.Marker.ID)
                {
                    _camMarkerList.Remove(markerInfo);
                    break;
                }
            }
        }

        /// <summary>
        /// Same steps as the CamMarkerInfo overload, matching on the Marker's ID.
        /// </summary>
        public void RemoveMarker(Marker marker)
        {
            MapManager.DelMarker(GISCommonUtility.GetMarkerName(marker));            

            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                if (markerInfo.Marker.ID == marker.ID)
                {
                    _camMarkerList.Remove(markerInfo);
                    break;
                }
            }
        }

        /// <summary>
        /// The event gets the live list before it is cleared, so handlers see every marker still
        /// present.
        /// </summary>
        public void RemoveAllMarker(bool isEvent)
        {
            if (isEvent)
            {
                this.OnRemoveAllMarkerEvent(_camMarkerList);
            }

            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                MapManager.DelMarker(GISCommonUtility.GetMarkerName(markerInfo.Marker));                
            }

            _camMarkerList.Clear();
        }

        #endregion Load Marker From DB

        #region CenterMove

        /// <summary>
        /// Coordinates at or below zero are ignored. For example, the (0,0) that GetCenter returns
        /// on failure does not move the map or set a click marker.
        /// </summary>
        public void MoveToPoint(double centerLat, double centerLon)
        {
            if (centerLat > 0 && centerLon > 0)
            {
                this.MapManager.SetCenter(centerLat, centerLon);
                this.SetClickMarker(centerLat, centerLon);
            }
        }

        #endregion CenterMove

        #region VisibleMarkerInfo

        public void VisibleMarkerInfo(int isVisible, string sKey)
        {
            this.MapManager.VisibleMarkerInfo(isVisible, sKey);
        }

        /// <summary>
        /// Stores the label setting, then applies it to each tracked marker. Showing only affects
        /// markers with IsVisible set, while hiding affects all of them.
        /// </summary>
        public void VisibleAllMarkerInfo(bool isVisible)
        {
            isVisibleLabel = isVisible;

            string markerName;
            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                markerName = GISCommonUtility.GetMarkerName(markerInfo.Marker);
                if (isVisible)
                {
                    if (markerInfo.IsVisible)
                    {
                        // The Daum map type draws labels as separate text markers, with a flag for
                        // facility markers. Other map types toggle the marker's own info with 1 or
                        // 0.
                        if (MapManager.WebMapType == GISClientMapType.DaumMap)
                        {
                            this.MapManager.SetDaumSimpleTextMarker(
                                markerName,
                                markerInfo.Marker.Latitude,
                                markerInfo.Marker.Longitude,
                                markerName,
                                markerInfo.Marker.MarkerType == MarkerType.GIS_Facility ? true : false);
                        }
                        else
                        {
                            this.MapManager.VisibleMarkerInfo(1, markerName);
                        }
                    }
                }
                else
                {
                    if (MapManager.WebMapType == GISClientMapType.DaumMap)
                    {
                        this.MapManager.DelTextMarker(markerName);
                    }
                    else
                    {
                        this.MapManager.VisibleMarkerInfo(0, markerName);
                    }
                }
            }
        }

        #endregion VisibleMarkerInfo           

        #region GetCenter

        public MapPoint GetCenter()
        {
            string sCenter = MapManager.GetCenter();
            if (sCenter != null)
            {
                try
                {
                    string[] sPos = sCenter.Split(new char[] { ',' });
                    MapPoint newCenter = new MapPoint(Convert.ToDouble(sPos[0]), Convert.ToDouble(sPos[1]));

                    return newCenter;
                }
                catch
                {
                    return new MapPoint(0, 0);
                }
            }
            else
            {
                return new MapPoint(0, 0);
            }
        }

        #endregion GetCenter

        #region AllClosePopup

        /// <summary>
        /// Closes the PTZ controller and every open popup.
        /// </summary>
        public void AllClosePopup()
        {
            if (_ptzController != null)
            {
                _ptzController.Close();
                _ptzController = null;
            }

            // Each popup's FormClosing handler is detached before Close, so popupForm_FormClosing
            // does not run while this loop drains the list itself. The loop always removes index 0
            // until the count reaches zero.
            while (true)
            {
                if (this._popUpList.Count == 0)
                {
                    break;
                }

                (this._popUpList[0] as Form).FormClosing -= new FormClosingEventHandler(popupForm_FormClosing);
                (this._popUpList[0] as Form).Close();
                _popUpList.RemoveAt(0);
            }

            this._popUpList.Clear();
        }

        #endregion AllClosePopup

        #endregion 멤버 함수

        #region Gis Configuration

        /// <summary>
        /// Applies a client configuration. AlarmIgnore becomes the edit mode, and RadarDetectSpeed
        /// becomes the radar timer interval. It needs _radarTimer, which BeforeDisposeComponents
        /// sets to null.
        /// </summary>
        public void LoadGISConfiguration(GISClientConfiguration configuration)
        {
            _gisConfiguration = configuration;
            this.IsGISEditMode = _gisConfiguration.AlarmIgnore;

            // Speed 5 gives 100. Below 5 each step adds 200, so 3 gives (5-3)*200 = 400. Above 5
            // the interval is (10-speed)*20 with a floor of 1, so 8 gives 40 and 10 or more gives
            // 1.
            int detectSpeed = 100;
            if (_gisConfiguration.RadarDetectSpeed < 5)    //속도가 slow
            {
                detectSpeed = (5 - _gisConfiguration.RadarDetectSpeed) * 200;
            }
            else if (_gisConfiguration.RadarDetectSpeed > 5)
            {
                detectSpeed = Math.Max(1, (10 - _gisConfiguration.RadarDetectSpeed) * 20);
            }

            _radarTimer.Interval = detectSpeed;
        }

        #endregion Gis Configuration

        #region SmartPolice

        /// <summary>
        /// Turns the mobile unit layer on or off.
        /// </summary>
        public void ShowSmartPolice(bool show)
        {
            _isViewSmartPolice = show;
            if (show)
            {
                // The threading timer first fires after 1000 ms, then every 10000 ms, on a
                // thread-pool thread.
                _showMobileTimer = new System.Threading.Timer(OnShowMobileTimer, null, 1000, 10000);
            }
            else
            {
                //마크관련 지우기
                lock (_smartPoliceList)
                {
                    // Under the same lock the timer callback uses, each tracked unit's marker is
                    // deleted and the list is emptied. The next show therefore rebuilds it from
                    // scratch.
                    foreach (SmartPoliceLocalData smartPoliceItem in _smartPoliceList)
                    {
                        if (!string.IsNullOrEmpty(GISCommonUtility.GetMarkerName(smartPoliceItem)))
                        {
                            this.MapManager.DelMarker(GISCommonUtility.GetMarkerName(smartPoliceItem));
                        }
                    }

                    _smartPoliceList.Clear();
                }

                if (_showMobileTimer != null)
                {
                    _showMobileTimer.Dispose();
                    _showMobileTimer = null;
                }
            }
        }

        /// <summary>
        /// Supplies the smart-center unit list that OnShowMobileTimer uses to decide which units
        /// without a position are still tracked.
        /// </summary>
        public void LoadSmartCenterData(GISClientSmartCenter smartCenterLocalData)
        {
            _smartCenterLocalData = smartCenterLocalData;
        }

        #endregion SmartPolice

        #region Radar

        /// <summary>
        /// Only stores the value.
        /// </summary>
        public void SetRadarRadiusSpeed(double speedValue)
        {
            this._radarRadiusSpeed = speedValue;
        }

        #endregion 레이더 모니터링

        #region 감지 속도 조정

        /// <summary>
        /// Sets the radar timer interval directly, bypassing the speed mapping in
        /// LoadGISConfiguration.
        /// </summary>
        public void SetDetectSpeed(int detectSpeed)
        {
            _radarTimer.Interval = detectSpeed;
        }

        #endregion 감지 속도 조정

        #region PopUp

        /// <summary>
        /// Opens a detail popup for the device with this ID, or returns when the device is not
        /// found. The form is built first and then discarded if a popup for the same device is
        /// already open.
        /// </summary>
        public void ShowPopup(int deviceID)
        {
            Device device = this._connection.Data.FindEntityByID<Device>(deviceID);
            if (device == null)
            {
                return;
            }

            FormGISPopup popupForm = new FormGISPopup(this._connection, device, _gisConfiguration, false);
            popupForm.ShowProximityCameraEvent += new EventHandler(popupForm_ShowProximityCameraEvent);
            popupForm.FormClosing += new FormClosingEventHandler(popupForm_FormClosing);
            popupForm.Tag = "Single";
            popupForm.StartPosition = FormStartPosition.CenterScreen;

            bool isExist = true;
            // Tag == compares object references. Both tags come from the same "Single" literal,
            // which is interned, so popups tagged by this method match. isExist stays true only
            // when no such popup shows this DeviceID.
            foreach (FormGISPopup form in _popUpList)
            {
                if (form.Tag == popupForm.Tag &&
                    popupForm.Tag.ToString() == "Single")
                {
                    if (form.SelectedDevice.DeviceID == popupForm.SelectedDevice.DeviceID)
                    {
                        isExist = false;
                    }
                }
            }
            
            if (isExist)
            {
                _popUpList.Add(popupForm);
                popupForm.Show();
            }
            else
            {
                // A duplicate form is disposed without being shown, and the open one is left as it
                // is.
                popupForm.Dispose();
            }
        }

        #endregion PopUp

        #region 레이다 발생시 시설물 표시

        /// <summary>
        /// Shows or removes an info window listing the attribute values of every facility marker.
        /// It does nothing while the radar starting mode is Stop.
        /// </summary>
        public void ShowFacilityInRadar(bool isVisible)
        {
            if (_radarStartingMode == GISCommonUtility.RadarStartingMode.Stop)
            {
                return;
            }

            foreach (CamMarkerInfo markerInfo in _camMarkerList)
            {
                if (markerInfo.Marker.MarkerType == MarkerType.GIS_Facility)
                {
                    if (isVisible)
                    {
                        // Only the values whose MarkerID is this marker's are listed.
                        SortedBindingList<FacilityValue> facilityValueList =
                            _connection.Data.GetEntityList<FacilityValue>().Filter(EntityField.FacilityValue_MarkerID, markerInfo.Marker.MarkerID);

                        string alpha = string.Empty;
                        // On the Daum map type the box gets an opacity filter style. Other map
                        // types get no extra style.
                        if (this.MapManager.WebMapType == GISClientMapType.DaumMap)
                        {
                            alpha = "filter:alpha(opacity=50);";
                        }

                        string html = string.Format("<div id=\"{0}\" style=\"font-size:1.00em; width:150px; {1}\">",
                            GISCommonUtility.GetMarkerName(markerInfo.Marker), alpha);
                        html += string.Format("    <ul class=\"top-level\" style=\"margin:0px; padding:0px;\">");
                        html += string.Format("    <li style=\"background:#666; color: #fff; cursor: pointer; height:25px; line-height: 25px; text-indent: 10px; text-decoration:none; width:100%;\">{0}</li>",
                            GISCommonUtility.GetMarkerName(markerInfo.Marker));

                        foreach (FacilityValue facilityValueItem in facilityValueList)
                        {
                            // Values without attributes, or with an empty string, get no row. The
                            // others are HTML-encoded before being placed in a list item.
                            if (facilityValueItem.FacilityAttributes != null &&
                                facilityValueItem.Value != string.Empty)
                            {
                                string val = System.Net.WebUtility.HtmlEncode(string.Format("{0}", facilityValueItem.Value));
                                html += string.Format("    <li style=\"background:yellow; color: blue; cursor: pointer; height:25px; line-height: 25px; text-indent: 10px; text-decoration:none; width:100%;\">{0}</li>",
                                    val);
                            }
                        }
                        html += string.Format("    </ul>");
                        html += string.Format("</div>");

                        // The window is keyed by the marker name, so the removal branch can delete
                        // it by the same key.
                        this.MapManager.SetInfowindow(GISCommonUtility.GetMarkerName(markerInfo.Marker), markerInfo.Marker.Latitude, markerInfo.Marker.Longitude, html);
                    }
                    else
                    {
                        MapManager.DelInfowindow(GISCommonUtility.GetMarkerName(markerInfo.Marker));
                    }
                }
            }
        }

        #endregion 레이다 발생시 시설물 표시        

        #region SOS

        /// <summary>
        /// Handles an incoming SOS. The map is centred on the report's own coordinate when one is
        /// given, otherwise on the SOS position stored on the safety service.
        /// </summary>
        public void ExternalCallEvent(GISSafetyService gisSafetyService, GISSOSCoordinate gisSOSCoordinate)
        {
            MapPoint point = null;
            if (gisSOSCoordinate != null)
            {
                point = new MapPoint(gisSOSCoordinate.GISLatitude, gisSOSCoordinate.GISLongitude);
            }
            else
            {
                point = new MapPoint(gisSafetyService.SOSLatitude, gisSafetyService.SOSLongitude);
            }

            this.MoveToPoint(point.Latitude, point.Longitude);

            // SOS items are keyed by emergency number. The first report creates an item, and later
            // reports with the same number add their coordinate to it, even when that coordinate
            // is null.
            if (!_sosItemList.ContainsKey(gisSafetyService.SOSEmergencyNumber))
            {
                _sosItemList.Add(gisSafetyService.SOSEmergencyNumber, new GISSOSItem(gisSafetyService, gisSOSCoordinate));
            }
            else
            {
                _sosItemList[gisSafetyService.SOSEmergencyNumber].AddCoordinate(gisSOSCoordinate);
            }

            // The SOS layer is cleared before drawing, so only this emergency number's layer is
            // shown. Cameras are then shown around the chosen point.
            ClearSOSLayer();
            ShowSOSLayer(gisSafetyService.SOSEmergencyNumber);
            ShowSOSEventCamera(point);
        }
        #endregion SOS
    }
}
