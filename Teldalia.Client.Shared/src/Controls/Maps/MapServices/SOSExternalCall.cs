using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.Maps.MapServices
{
    /// <summary>
    /// represents an external SOS call handler
    /// </summary>
    /// <param name="gisSafetyService">safety service</param>
    /// <param name="gisSOSCoordinate">SOS coordinate</param>
    public delegate void SOSExternalCall(GISSafetyService gisSafetyService, GISSOSCoordinate gisSOSCoordinate);
}
