/*
 * Lists the objects a web map event can come from, numbered from Map (0) to SpriteMarker (14). The
 * file also declares mouse delegates that pass float coordinates and an int altitude.
 */
namespace Teldalia.Client.Shared.Controls.Maps.GISWebMap
{
    public enum GISEventObject
    {
        Map = 0,
        Marker,
        GroupOverlay,
        MarkerLabel,
        Polyline,
        Polygon,
        Circle,
        InfoWindow,
        ZoomControl,
        MapTypeBtn,
        TrafficMapBtn,
        ThemeMapBtn,
        TrafficGuide,
        BicycleGuide,
        SpriteMarker
    };

    /// <summary>
    /// The GISWeb3DMap namespace declares delegates with the same names but double parameters, so
    /// code importing both namespaces must qualify these names.
    /// </summary>
    public delegate void MapMouseMove(string sender, string key, float latitude, float longitude, int altitude);
    public delegate void MapMouseWheel(string sender, string key, float latitude, float longitude, int altitude);
    public delegate void MapMouseDown(string sender, string key, float latitude, float longitude, int altitude);
    public delegate void MapDblClick(string sender, string key, float latitude, float longitude, int altitude);
    public delegate void MapClick(string sender, string key, float latitude, float longitude, int altitude);
    public delegate void MapContextMenu(string sender, string key, float latitude, float longitude, int altitude);
    public delegate void MapMouseUp(string sender, string key, float latitude, float longitude, int altitude);
}
