/*
 * Declares commands for a map shown in a web view: resizing, centering, zoom steps and levels,
 * printing and saving an image. Lines, GIS markers, circles, polygons and info windows are keyed
 * overlays: a Set method draws one under sKey, and the matching Del method takes that same key.
 */
namespace Teldalia.Client.Shared.Controls.Maps.Interfaces
{
    public interface IWebMapManager
    {
        double ScriptCount { get; set; }
        void SetReSize(int sWidth, int sHeight);

        void SetCenter(double sLat, double sLon);

        /// <summary>
        /// Returns the center as a string, not as numbers, so callers parse it to get latitude and
        /// longitude.
        /// </summary>
        string GetCenter();

        void SetZoomIn();

        void SetZoomOut();

        void SetLines(string sKey, string sMapLines, string strokeColor, int strokeWidth, double strokeOpacity, string strokeStyle);

        void DelLine(string sKey);

        void SetGISMarker(string sKey, double sLat, double sLng, double altitude, string sMsg, string markerURL, int width, int height);

        void DelMarker(string sKey);

        void SetCircle(string sKey, double sLat, double sLng, int radius, string strokeColor, int strokeWidth, double strokeOpacity, string fillColor, double fillOpacity);

        void DelCircle(string sKey);

        void SetPolygon(string sKey, string sMapLines, string strokeColor, int strokeWidth, double strokeOpacity, string strokeStyle, string fillColor, double fillOpacity);

        void DelPolygon(string sKey);

        void SetInfowindow(string sKey, double sLat, double sLng, string sMsg);

        void DelInfowindow(string sKey);

        int GetLevel();

        void SetLevel(int Level);

        void Print();
        void SaveImage();
    }
}
