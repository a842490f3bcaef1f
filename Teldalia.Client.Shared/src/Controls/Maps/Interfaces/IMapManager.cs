/*
 * Declares what a map manager offers its callers: map settings (address, version, application ID,
 * center point, zoom level), a marker list, events for view, marker and drawing changes, and
 * methods to load, move, mark, refresh and search the map. BeginInit/EndInit and
 * BeginLockEvent/EndLockEvent are declared as pairs.
 */
using System.Collections.Generic;
using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Controls.Maps.YahooMap;
using Teldalia.Common.Entities;
using System.Drawing;
using Teldalia.Client.Shared.Controls.Maps.EventHandlers;

namespace Teldalia.Client.Shared.Controls.Maps.Interfaces
{
    public interface IMapManager
    {
        string MapAddress { get; set; }
        string MapVersion { get; set; }
        string MapApplicationID { get; set; }
        GeoPoint CenterLocationPoint { get; set; }
        int MapZoomLevel { get; set; }
        /// <summary>
        /// Read-only, so callers can use the YahooMap instance but cannot replace it through this
        /// interface.
        /// </summary>
        YahooMap.YahooMap Yahoomap { get; }
        List<MarkerInfo> MarkerList { get; set; }

        /// <summary>
        /// Looks up by the same string ID that RemoveMarker takes.
        /// </summary>
        MarkerInfo GetMarkerInfoByID(string id);

        event CenterLocationChangedEventHandler CenterLocationChanged;

        event ZoomLevelChangedEventHandler ZoomLevelChanged;

        event MapTypeChangedEventHandler MapTypeChanged;

        event AddingMarkerEventHandler AddingMarker;

        event AddedMarkerEventHandler AddedMarker;

        event RemovedMarkerEventHandler RemovedMarker;

        event MarkerMouseClickEventHandler MarkerMouseClick;

        event MarkerMouseOverEventHandler MarkerMouseOver;

        event MarkerMouseOutEventHandler MarkerMouseOut;

        event EndMapDrawEventHandler EndMapDraw;

        void BeginLockEvent();

        void EndLockEvent();

        void BeginInit();

        void EndInit();

        void LoadMap(GeoPoint point);

        void MoveToGeoPoint(GeoPoint point);

        void RemoveMarker(string id);

        void RemoveAllMarkers();

        void AddMarker(int x, int y, object objEntity,string BgImage);

        void LoadMarkers(SortedBindingList<Marker> mapMarkers, bool applyToMap, TeldaliaNodeType CurrentNodeType,
                                 string ImageBgName);
        void ReLoadDeviceTurn(int rotation, int selectMarker);

        /// <summary>
        /// Takes rotation after selectMarker, the reverse of ReLoadDeviceTurn's order, so check the
        /// argument order when calling.
        /// </summary>
        void MarakerIconChanged(string markerPath, int selectMarker,int rotation);

        void AddLinkedMap(Point point, Map linkmap, int selectMarker);

        void UpdateMouseOverLabel(int selectMarker, bool isMouseOver);

        void RefreshMap();

        void AlarmEventCall(Device device);

        void EnableDragMap(bool enable);

        void DisableKeyControls();

        /// <summary>
        /// Declared here rather than through IDisposable, so code holding only an IMapManager can
        /// release the map.
        /// </summary>
        void Dispose();

        int GetMaxZoomLevel();

        int GetMinZoomLevel();

        
        List<SearchResult> Search(string query);
    }
}
