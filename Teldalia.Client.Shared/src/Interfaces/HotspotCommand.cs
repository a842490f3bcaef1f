/*
 * Commands a hotspot raises: set the hotspot zoom, reset the zoom, or stop.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    public enum HotspotCommand
    {
        SetHotspotZoom,
        ResetZoom,
        HotspotStop
    }
}
