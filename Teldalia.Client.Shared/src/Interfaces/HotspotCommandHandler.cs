/*
 * Callback that receives a hotspot command with a zoom percent and center coordinates.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    public delegate void HotspotCommandHandler(HotspotCommand command, int zoomPercent, int centerX, int centerY);
}
