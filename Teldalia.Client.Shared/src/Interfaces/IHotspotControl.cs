/*
 * Hotspot control lifecycle: InitializeControl binds a connection, mode and session and reports
 * success as a bool, ReInitializeControl binds them again, and UnInitializeControl releases them.
 * A display and camera are set as active, and zoom, pause, resume and the four tracker moves act
 * on the hotspot. Commands come out through HotspotCommandFired. IsInitialized, IsRunningHotspot,
 * IsNeedActivate and StreamSessionID expose its state.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IHotspotControl
    {
        event HotspotCommandHandler HotspotCommandFired;

        bool InitializeControl(IMCSConnecter connection, HotspotMode mode, int sessionID);
        void ReInitializeControl(IMCSConnecter connection, HotspotMode mode, int sessionID);
        void UnInitializeControl();
        void SetActiveDisplay(int displayID, Camera camera);
        
        void ActivateHotspot();
        void ClearHotspot();

        Camera GetActiveCamera();
        int GetActiveDisplayID();
        void ZoomIn();
        void ZoomOut();
        void Pause();
        void Resume();
        
        bool IsRunningHotspot { get; }
        bool IsNeedActivate { get; }
        bool IsInitialized { get; }
        int StreamSessionID { get; }

        void TrackerMoveUp();
        void TrackerMoveDown();
        void TrackerMoveLeft();
        void TrackerMoveRight();
    }
}
