using System;
using System.Collections.Generic;

using Teldalia.Common.Entities;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem
{
  /// <summary>
  /// Main part of VideoManagerBase: the session table with the DeviceInfo of each device opened in
  /// a session, session and command group IDs, and Dispose.
  /// </summary>
  public partial class VideoManagerBase
  {
    public partial class DeviceInfo
    {
      private Device sessionDevice;
      private DeviceState state = DeviceState.None;
      private int[] refCounts = new int[(int)DeviceRefCountType.CountOfType];

      // streamNo -> profileID -> profile / reference count
      private Dictionary<int, Dictionary<int, VideoStreamProfile>> transcodingProfile = new Dictionary<int, Dictionary<int, VideoStreamProfile>>();
      private Dictionary<int, Dictionary<int, int>> transcodingCount = new Dictionary<int, Dictionary<int, int>>();
      private int highResolutionCount = 0;

      // Cached values compared by GetChangedDeviceProperty.
      private string currentDeviceName;
      private string currentTimezone;
      private string currentDeviceCode;
      private string currentCameraCode;
      private int currentStorageServerID;
      private string currentPanTiltState;
      private bool currentEnablePTZ;

      /// <summary>
      /// The caches start empty, so the first GetChangedDeviceProperty reports every value set.
      /// </summary>
      public DeviceInfo(Device device)
      {
        sessionDevice = device;
      }

      public Device Device
      {
        get { return sessionDevice; }
        set { sessionDevice = value; }
      }

      public int DeviceID { get { return sessionDevice.DeviceID; } }

      public DeviceState State
      {
        get { return state; }
        set { state = value; }
      }

      public int IncreaseRefCount(DeviceRefCountType type)
      {
        lock (refCounts) { return ++refCounts[(int)type]; }
      }

      /// <summary>
      /// Returns the count after the decrement; it stops at zero.
      /// </summary>
      public int DecreaseRefCount(DeviceRefCountType type)
      {
        lock (refCounts)
        {
          if (refCounts[(int)type] > 0) refCounts[(int)type]--;
          return refCounts[(int)type];
        }
      }

      public int GetRefCount(DeviceRefCountType type)
      {
        lock (refCounts) { return refCounts[(int)type]; }
      }

      public void AddTransCodingStreamProfile(int streamNo, int profileID, VideoStreamProfile profile)
      {
        lock (transcodingProfile)
        {
          if (!transcodingProfile.ContainsKey(streamNo))
            transcodingProfile.Add(streamNo, new Dictionary<int, VideoStreamProfile>());
          transcodingProfile[streamNo][profileID] = profile;
        }
      }

      public void RemoveTransCodingStreamProfile(int streamNo, int profileID)
      {
        lock (transcodingProfile)
        {
          if (transcodingProfile.ContainsKey(streamNo))
            transcodingProfile[streamNo].Remove(profileID);
        }
      }
    }

    private static readonly object idLock = new object();
    // Session IDs must not clash between clients of one server, so each process starts from a
    // random base.
    private static int lastSessionID = new Random().Next(1, 0x40000000);
    private static int lastCommandGroupID = 0;

    private readonly Dictionary<int, Dictionary<int, DeviceInfo>> sessionDevices = new Dictionary<int, Dictionary<int, DeviceInfo>>();
    private bool disposed = false;

    protected bool IsDisposed { get { return disposed; } }

    public int GetNextSessionID()
    {
      lock (idLock)
      {
        if (lastSessionID >= int.MaxValue - 1) lastSessionID = 0;
        return ++lastSessionID;
      }
    }

    public int GetNextCommandGroupID()
    {
      lock (idLock)
      {
        if (lastCommandGroupID >= int.MaxValue - 1) lastCommandGroupID = 0;
        return ++lastCommandGroupID;
      }
    }

    protected void AddSession(int sessionID)
    {
      lock (sessionDevices)
      {
        if (!sessionDevices.ContainsKey(sessionID))
          sessionDevices.Add(sessionID, new Dictionary<int, DeviceInfo>());
      }
    }

    protected bool ContainsSession(int sessionID)
    {
      lock (sessionDevices) { return sessionDevices.ContainsKey(sessionID); }
    }

    protected void RemoveSession(int sessionID)
    {
      lock (sessionDevices) { sessionDevices.Remove(sessionID); }
    }

    /// <summary>
    /// Returns the DeviceInfo of the device in the session, adding the session and the device when
    /// they are new; a known device gets the given entity as its current one.
    /// </summary>
    protected DeviceInfo AddDeviceInfo(int sessionID, Device device)
    {
      lock (sessionDevices)
      {
        AddSession(sessionID);
        Dictionary<int, DeviceInfo> devices = sessionDevices[sessionID];
        DeviceInfo info;
        if (devices.TryGetValue(device.DeviceID, out info))
        {
          info.Device = device;
          return info;
        }
        info = new DeviceInfo(device);
        devices.Add(device.DeviceID, info);
        return info;
      }
    }

    protected DeviceInfo FindDeviceInfo(int sessionID, int deviceID)
    {
      lock (sessionDevices)
      {
        Dictionary<int, DeviceInfo> devices;
        DeviceInfo info;
        if (sessionDevices.TryGetValue(sessionID, out devices) && devices.TryGetValue(deviceID, out info))
          return info;
        return null;
      }
    }

    protected DeviceInfo RemoveDeviceInfo(int sessionID, int deviceID)
    {
      lock (sessionDevices)
      {
        DeviceInfo info = FindDeviceInfo(sessionID, deviceID);
        if (info != null) sessionDevices[sessionID].Remove(deviceID);
        return info;
      }
    }

    protected List<DeviceInfo> GetDeviceInfos(int sessionID)
    {
      lock (sessionDevices)
      {
        Dictionary<int, DeviceInfo> devices;
        if (sessionDevices.TryGetValue(sessionID, out devices))
          return new List<DeviceInfo>(devices.Values);
        return new List<DeviceInfo>();
      }
    }

    protected List<int> GetSessionIDs()
    {
      lock (sessionDevices) { return new List<int>(sessionDevices.Keys); }
    }

    public void Dispose()
    {
      if (disposed) return;
      Dispose(true);
      disposed = true;
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Derived managers close their sessions here before the table is cleared.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      lock (sessionDevices) { sessionDevices.Clear(); }
    }
  }
}
