/*
 * Declares the video contract a client works through, covering the local display and streaming
 * services, integer-keyed sessions, per-device video, network stream sources, capture streams and
 * frame capture. Most members are scoped by a session ID, with the device given either as a Device
 * object or by its ID. Status changes and captured video data reach callers through events.
 */
using System;
using System.Runtime.InteropServices;

using Teldalia.Common.Entities;

using Teldalia.Common.VideoSystem.Services;

using Teldalia.Common.VideoSystem;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;


using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;


namespace Teldalia.Client.Shared.Interfaces
{
	public interface IStreamHandler
	{
    CoreServiceDisplay LocalDisplayService
    {
      get;
    }

    CoreServiceStreaming LocalStreamService
    {
      get;
    }

    /// <summary>
    /// Callers can check this before starting video or sources on the services above.
    /// </summary>
    bool IsVideoServicesIntialized
    {
      get;
    }


    #region Local Device Status Changed
    event EventHandler<DeviceStatusChangedEventArgs> LocalDeviceStatusChanged;

    #endregion



    /// <summary>
    /// The same integer session ID is the key used by every session-scoped member below.
    /// </summary>
    void CloseSession(int sessionID);

    bool IsLiveSession(int sessionID);

    bool IsPlaybackSession(int sessionID);
    
    bool StartVideo(int sessionID, Device device);
    void StopVideo(int sessionID);
    void StopVideo(int sessionID, Device device);
    void StopVideo(int sessionID, int deviceID);
    bool IsVideoStreamStarted(int sessionID, Device device);

    void CreateDevice(int sessionID, Device device);
    void CreateDevice(int sessionID, Device device, DeviceTypeIDs deviceType);
    VideoInformation GetVideoInformation(int sessionID, int deviceID);

    void CreateSource(Device networkDevice);
    /// <summary>
    /// This overload supplies the connection address, port and login explicitly instead of relying
    /// on the device alone.
    /// </summary>
    void CreateSource(Device networkDevice, String address, int port, String loginName, String password);
    void DeleteSource(int deviceID);
    
    /// <summary>
    /// The isLive flag separates live sourcing from playback.
    /// </summary>
    bool StartSource(int sessionID, Device networkDevice, bool isLive);
    bool StartSource(int sessionID, Device networkDevice, bool isLive, bool createSource);
    void StopSource(int sessionID, int deviceID);
    void StopSource(int sessionID, int deviceID, bool deleteSource);
    void StopSource(int sessionID);
    void StopAllSource(int sessionID, Device device);

    /// <summary>
    /// Unlike the other stop members, it takes no session or device, so neither one narrows its
    /// scope.
    /// </summary>
    void StopAllSources();

    bool IsStreamSourceStarted(int sessionID, Device networkDevice);

    bool AutoSelectHighResolution { get; set; }

    event StreamStatusEventHandler StreamStatusChanged;

    event EventHandler<GeneralStreamEventArgs> StopAllSourceRequested;
   
    bool StartCaptureStream(int sessionID, Device device, StreamType streamType);

    void StopCaptureStream(int sessionID, Device device, StreamType streamType);
    void StopCaptureStream(int sessionID, int deviceID, StreamType streamType);

    /// <summary>
    /// Ref parameters carry the width and height in and back out. Any allocated GCHandle must be
    /// released with GCHandle.Free.
    /// </summary>
    bool CaptureToGCHandle(Int32 SessionID, Int32 DeviceID, Int32 ColorFormat, ref Int32 SourceWidth, ref Int32 SourceHeight, out GCHandle gcHandle);
    bool CaptureToGCHandle(Int32 SessionID, Int32 DeviceID, Int32 ColorFormat, out GCHandle gcHandle);
    bool CaptureToGCHandle(Int32 SessionID, Device device, Int32 ColorFormat, out GCHandle gcHandle);

    /// <summary>
    /// Bitmap is IDisposable, so whoever receives it must dispose it.
    /// </summary>
    System.Drawing.Bitmap CaptureToBitmap(int sessionID, int deviceID);

    event StreamVideoDataEventHandler StreamVideoDataCaptured;

	}
}
