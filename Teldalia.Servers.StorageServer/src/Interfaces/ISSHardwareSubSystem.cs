using System;
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.EventSystem;
using System.Drawing;


namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Device control contract: sources, child devices, PTZ, tours, relays, talk audio and motion
    /// detection.
    /// </summary>
    public interface ISSHardwareSubSystem : ISSBaseSubSystem
    {
        // Analytics Engine
        bool InitializeUDPAnalyticsEngine();

        Dictionary<String, Object> GetVAEngineInfo(VADetectType vaEngineType);

        bool AddSourceDevice(Device device);
        bool UpdateSourceDevice(Device device);
        bool DeleteSourceDevice(int deviceID);


        /// <summary>
        /// The flag chooses whether standby sources or active sources are started or stopped.
        /// </summary>
        void StartAllSources(bool isStandByDevice);
        void StopAllSources(bool isStandByDevice);

        /// <summary>
        /// Standby sources are grouped by storage server, so they can be started for one failed
        /// server only.
        /// </summary>
        void StartStandbySources(int storageServerID);
        void StopStandbySources(int storageServerID);

        void StopAllStandbySources();

        bool StartSource(int sourceID);
        /// <summary>
        /// Overload that also records whether the start was requested manually.
        /// </summary>
        bool StartSource(int sourceID, bool manualStart);
        bool StopSource(int sourceID);
        bool RestartSource(int sourceID);
        /// <summary>
        /// The integer command selects how the restart is carried out.
        /// </summary>
        bool RestartSource(int sourceID, int command);


        bool AddCamera(Camera camera);
        bool AddAudio(Audio audio);
        bool AddSensor(Sensor sensor);
        bool AddRelay(Relay relay);

        bool AddChildDevice(Device device);
        bool UpdateChildDevice(Device device);
        bool DeleteChildDevice(int deviceID);

        void LoadDevices(Teldalia.Common.Entities.StorageServer thisStorageServer);
        void LoadStandbyDevices(Teldalia.Common.Entities.StorageServer thisStorageServer);

        /// <summary>
        /// Talk sessions are keyed by both session and device, and StopTalkByRemoteID ends every
        /// session of one remote host.
        /// </summary>
        CommandResult StartTalkListener(int sessionID, int deviceID, SSRemoteHost remoteHost);
        CommandResult StopTalkListener(int sessionID, int deviceID, SSRemoteHost remoteHost);
        void StopTalkByRemoteID(string remoteHostID);
        
        /// <summary>
        /// Unlike the PTZ calls, which return CommandResult, tour start reports only a bool.
        /// </summary>
        bool StartTour(Int32 deviceID, TourType tourType, Int32 tourNumber, SSRemoteHost remoteHost, String actionDescription);
        void StopTour(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        /// <summary>
        /// Tours can be stopped per user or per remote host, for when a session ends.
        /// </summary>
        void StopToursByUser(Int32 userID);
        void StopToursByRemoteHostID(String remoteHostID);

        bool IsTourStarted(Int32 deviceID);
        /// <summary>
        /// Releases every PTZ lock held by the given host.
        /// </summary>
        void PTZUnlockByHost(String hostID);

        /// <summary>
        /// Most PTZ calls take the requesting host and an action description, so each command can
        /// be tied to who sent it and why.
        /// </summary>
        CommandResult PTZLock(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZUnlock(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZMove(Int32 deviceID, Int32 degree, Int32 speed, SSRemoteHost remoteHost, String actionDescription);
        /// <summary>
        /// Same move without a speed argument.
        /// </summary>
        CommandResult PTZMove(Int32 deviceID, Int32 degree, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZStop(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZGotoPreset(Int32 deviceID, Int32 presetNumber, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZSetPreset(Int32 deviceID, Int32 presetNumber, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZClearPreset(Int32 deviceID, Int32 presetNumber, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZStartTour(Int32 deviceID, TourType tourType, Int32 tourNumber, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZStopTour(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZPauseTour(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        /// <summary>
        /// Passes coordinates for the selected area, tile and image sizes, correction values and
        /// the current pan, tilt and zoom positions in one call.
        /// </summary>
        CommandResult PTZAreaZoomMove(Int32 DeviceID, Int32 ZoomType, Int32 SPointX1, Int32 SPointY1, Int32 EPointX2, Int32 EPointY2,
                                        Int32 TileWidth, Int32 TileHeight, Int32 ImageWidth, Int32 ImageHeight, Int32 UseCorrectValue, Int32 ObjectWidth,
                                        Int32 ObjectHeight, Int32 CorrectPixelX, Int32 CorrectPixelY, Int32 PanPosition,
                                        Int32 TiltPosition, Int32 ZoomPosition, Int32 ObjectExpansion, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZAbsoluteMove(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);
        /// <summary>
        /// absMoveType selects the kind of absolute move; the shorter overload leaves it out.
        /// </summary>
        CommandResult PTZAbsoluteMoveTo(Int32 deviceID, Int32 panPos, Int32 tiltPos, Int32 zoomPos,Int32 focusPos, Int32 absMoveType, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZAbsoluteMoveTo(Int32 deviceID, Int32 panPos, Int32 tiltPos, Int32 zoomPos,Int32 focusPos, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZAbsoluteZoomTo(Int32 deviceID, Int32 ZoomLevel, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZAbsoluteGetPos(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZZoomIn(Int32 deviceID, Int32 speed, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZZoomOut(Int32 deviceID, Int32 speed, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZFocusIn(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZFocusOut(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZIrisOpen(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZIrisClose(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZLightOn(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZLightOff(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZWiperOn(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZWiperOff(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZAuxOn(Int32 deviceID, Int32 auxNo, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZAuxOff(Int32 deviceID, Int32 auxNo, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZAutoFocus(Int32 deviceID, PTZFocusMode mode, SSRemoteHost remoteHost, String actionDescription);
        CommandResult PTZMenu(Int32 deviceID, PTZMenuControlType control, SSRemoteHost remoteHost, String actionDescription);

        CommandResult PTZStartObjectTracking(Int32 deviceID);
        /// <summary>
        /// The timeout is given in seconds.
        /// </summary>
        CommandResult PTZStopObjectTracking(Int32 deviceID, Int32 autoRestartTimeoutSecs);

        CommandResult RelayOn(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);
        CommandResult RelayOff(Int32 deviceID, SSRemoteHost remoteHost, String actionDescription);


        bool PlaySoundToDevice(Int32 deviceID, String filename);


        void SetupMotionDetection(Camera camera);
        void DisableSoftwareMotionDetection(Camera camera);

       /// <summary>
       /// Points and render size are given in display coordinates, so the displayed area can be
       /// turned into a camera move.
       /// </summary>
       CommandResult InstantMove(Int32 deviceID, Size displaySize, Point firstPoint, Point lastPoint, Size renderSize, bool zoomIn, SSRemoteHost remoteHost);

       /// <summary>
       /// Zooms by a mouse-wheel delta.
       /// </summary>
       CommandResult InstantZoom(Int32 deviceID, Int32 wheelDeltaValue, SSRemoteHost remoteHost);
   }
}
