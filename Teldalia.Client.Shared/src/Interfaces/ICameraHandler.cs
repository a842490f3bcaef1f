/*
 * Tracks the active camera and keeps registries of PTZ, hotspot and display controls. Each of the
 * three control kinds has a matching Register and Unregister pair. The active camera is set from a
 * tile binding, or from a camera plus a display ID. The interface exposes ActiveCamera, the
 * ActiveCameraChanged event and a settable event service.
 */
using System;

using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ICameraHandler
    {
        void SetActiveCameraTile(TileBinding tb);
        void SetActiveDisplayCamera(Teldalia.Common.Entities.Camera camera, int displayID);
        void RegisterPTZControl(IPTZControl ptz);
        void UnregisterPTZControl(IPTZControl ptz);
        void RegisterHotspotControl(IHotspotControl hotspot);
        void UnregisterHotspotControl(IHotspotControl hotspot);
        void RegisterDisplayControl(IDisplayControl displayControl);
        void UnregisterDisplayControl(IDisplayControl displayControl);

        event EventHandler ActiveCameraChanged;
        Teldalia.Common.Entities.Camera ActiveCamera { get; }
        Teldalia.Common.Interfaces.IBranelorEventService EventService { get; set; }
    }
}
