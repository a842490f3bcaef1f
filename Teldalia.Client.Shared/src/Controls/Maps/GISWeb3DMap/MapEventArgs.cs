/*
 * Declares 3D map mouse delegates that pass the sender and key as strings plus latitude and
 * longitude as doubles.
 */
namespace Teldalia.Client.Shared.Controls.Maps.GISWeb3DMap
{
    public delegate void MapMouseMove(string sender, string key, double latitude, double longitude, double altitude);
    public delegate void MapDblClick(string sender, string key, double latitude, double longitude, double altitude);
    public delegate void MapClick(string sender, string key, double latitude, double longitude, double altitude);
    public delegate void MapContextMenu(string sender, string key, double latitude, double longitude, double altitude);
    /// <summary>
    /// Mouse over and mouse out have no altitude parameter; the other five include it as a double.
    /// </summary>
    public delegate void MapMouseOver(string sender, string key, double latitude, double longitude);
    public delegate void MapMouseOut(string sender, string key, double latitude, double longitude);
    public delegate void MapMouseUp(string sender, string key, double latitude, double longitude, double altitude);
}
