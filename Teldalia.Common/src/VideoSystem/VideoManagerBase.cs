/*
 * Defines per-device bookkeeping used by the video manager: reference counts for transcoding
 * streams and high-resolution frames, plus a cache of device properties that reports which ones
 * changed since the last check. It also holds flag enums for device state and changed properties,
 * and a command item that stores an owner object, a method name and arguments, then invokes that
 * method later by reflection. Two event-argument classes carry a device list or a session/device
 * ID pair.
 */
using System;
using System.Collections.Generic;

using System.Security.Principal;
using System.Reflection;

using Belikov.GenuineChannels;

using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Generic;

namespace Teldalia.Common.VideoSystem
{
  public partial class VideoManagerBase : IDisposable
  {
    /// <summary>
    /// Defines types of system's handler of devices 
    /// </summary>
    protected enum CameraHandlerType : int { Live, Search };
    protected delegate void RestartStreamDelegate(Device device);

    /// <summary>
    /// Specifies the metadata of a single devicemodel's stream contained in constructed DeviceCollection.
    /// Provides devices' params. Caches them for faster compare.
    /// Provides functionality for automatic reference count of high resolution stream frames.
    /// Provides functionality for automatic reference count of transcoding streams.
    /// </summary>
    public partial class DeviceInfo
    {
      /// <summary>
      /// Returns true only when a profile entry exists under both the stream number and the profile
      /// ID; the passed profile object plays no part in the result.
      /// </summary>
      public bool IsCreateTransCodingStreamProfile(int streamNo, int profileID, VideoStreamProfile Profile)
      {
        bool result = false;
        lock (transcodingProfile)
        {
          lock (transcodingProfile)
          {
            if (transcodingProfile.ContainsKey(streamNo) && transcodingProfile[streamNo].ContainsKey(profileID))
            {
              result = true;
            }
          }
        }
        return result;
      }




      public int IncreaseTransCodingCount(int streamNo, int profileID)
      {
        lock (transcodingCount)
        {
          if (transcodingCount.ContainsKey(streamNo))
          {
            if (transcodingCount[streamNo].ContainsKey(profileID))
            {
              // The postfix operator returns the count before the increment, so a stored count of
              // 2 returns 2 and leaves 3.
              return transcodingCount[streamNo][profileID]++;
            }
            else
            {
              // A new profile under an already known stream starts at 1 and returns 1, not the
              // earlier count of 0.
              transcodingCount[streamNo].Add(profileID, 1);
              return 1;
            }
          }
          else
          {
            // The stream entry is created with a count of 1 for this first viewer, and 0, the
            // count before it, is returned so that the caller opens the stream.
            transcodingCount.Add(streamNo, new Dictionary<int, int>());
            transcodingCount[streamNo].Add(profileID, 1);
          }
        }
        return 0;
      }

      public int DecreaseTransCodingCount(int streamNo, int profileID)
      {
        lock (transcodingCount)
        {
          if (transcodingCount.ContainsKey(streamNo) && transcodingCount[streamNo].ContainsKey(profileID))
          {
            // Returns the count before the decrement, so 1 returns 1 and leaves 0; an unknown
            // stream or profile returns 0 and creates no entry.
            return transcodingCount[streamNo][profileID]--;
          }
        }
        return 0;
      }

      /// <summary>
      /// Reads the current count without changing it, returning 0 when the stream or profile is
      /// unknown.
      /// </summary>
      public int GetTransCodingReferenceCount(int streamNo, int profileID)
      {
        int result = 0;
        lock (transcodingCount)
        {
          if (transcodingCount.ContainsKey(streamNo) && transcodingCount[streamNo].ContainsKey(profileID))
          {
            result = transcodingCount[streamNo][profileID];
          }
        }
        return result;
      }



      /// <summary>
      /// High is chosen while the high-resolution count is above zero, so one outstanding reference
      /// is enough to keep the high stream.
      /// </summary>
      public StreamResolution GetBestResolution()
      {
        return (highResolutionCount > 0) ? StreamResolution.High : StreamResolution.Default;
      }

      /// <summary>
      /// Both reference methods return the count before the change, so from 0 an increment returns
      /// 0 and leaves 1.
      /// </summary>
      public int IncHighResolutionReference()
      {
        return highResolutionCount++;
      }

      public int DecHighResolutionReference()
      {
        return highResolutionCount--;
      }

      /// <summary>
      /// Compares each cached value with the session device, sets one flag per difference and then
      /// stores the new value. A second call with nothing changed therefore returns None. If the
      /// name and time zone both differ, the result is DeviceName | TimeZone = 2 + 16 = 18.
      /// </summary>
      public DeviceProperty GetChangedDeviceProperty(string deviceName)
      {
        DeviceProperty changeType = DeviceProperty.None;

        if (currentDeviceName != deviceName)
        {
          changeType |= DeviceProperty.DeviceName;
          currentDeviceName = deviceName;
        }

        if (currentTimezone != sessionDevice.TimeZone)
        {
          changeType |= DeviceProperty.TimeZone;
          currentTimezone = sessionDevice.TimeZone;
        }

        if (currentDeviceCode != sessionDevice.DeviceCode)
        {
          changeType |= DeviceProperty.DeviceCode;
          currentDeviceCode = sessionDevice.DeviceCode;
        }

        if (currentCameraCode != sessionDevice.CameraCode)
        {
          changeType |= DeviceProperty.CameraCode;
          currentCameraCode = sessionDevice.CameraCode;
        }

        if (currentStorageServerID != sessionDevice.StorageServerID)
        {
          changeType |= DeviceProperty.StorageServerID;
          currentStorageServerID = sessionDevice.StorageServerID;
        }

        // With no camera the PTZ values are not compared, and the cached PTZ values stay as they
        // were.
        if (sessionDevice.Camera != null)
        {
          if (currentPanTiltState != sessionDevice.Camera.PtzStatusText)
          {
            changeType |= DeviceProperty.PtzState;
            currentPanTiltState = sessionDevice.Camera.PtzStatusText;
          }

          // PTZ counts as enabled only when the camera both supports it and has it turned on.
          if (currentEnablePTZ != (sessionDevice.Camera.SupportsPTZ && sessionDevice.Camera.PTZEnabled))
          {
            changeType |= DeviceProperty.PtzEnabled;
            currentEnablePTZ = sessionDevice.Camera.SupportsPTZ && sessionDevice.Camera.PTZEnabled;
          }
        }
        return changeType;
      }


    }

    [Flags]
    public enum DeviceState : int
    {
      None                = 0,
      StreamStarted       = 1,
      AudioPlayStarted    = 2,
      AudioCaptureStarted = 4,
      NotAvaliable        = 32768
    }

    /// <summary>
    /// Specifies the type of RefCount
    /// </summary>
    public enum DeviceRefCountType : int
    {
      CaptureStream           = 0,
      CaptureStreamRGB        = 1,
      CaptureStreamYUV        = 2,
      CaptureStreamMeta       = 3,
      VideoStream             = 4,
      AudioStream             = 5,
      StreamSource            = 6,
      /// <summary>
      /// Equals the number of values before it.
      /// </summary>
      CountOfType             = 7
    }

    /// <summary>
    /// Each value is a single bit, so several changed properties can be combined and told apart.
    /// </summary>
    [Flags]
    public enum DeviceProperty : byte
    {
      None          = 0,
      Created       = 1,
      DeviceName    = 2,
      DeviceCode    = 4,
      CameraCode    = 8,
      TimeZone      = 16,
      PtzState      = 32,
      PtzEnabled    = 64,
      /// <summary>
      /// With None at zero, these eight flags use every bit of the byte.
      /// </summary>
      StorageServerID = 128
    }
  }

  public class AsyncCommandItem
  {
    int _groupID;
    string _methodName;
    object[] _methodParams;
    object _methodOwner;

    public AsyncCommandItem(object owner, int groupID, string method, object[] param)
    {
      _groupID = groupID;
      _methodOwner = owner;
      _methodName = method;
      _methodParams = param;
    }

    public int GroupID { get { return _groupID; } }
    public string MethodName { get { return _methodName; } }
    public object[] Parameters { get { return _methodParams; } }


    /// <summary>
    /// Builds the lookup signature from the runtime type of each argument, so a null element throws
    /// here and the error reaches the catch in ExecuteMethod.
    /// </summary>
    Type[] GetMethodParamTypes()
    {
      if (_methodParams == null) return null;

      Type[] types = new Type[_methodParams.Length];
      for (int i = 0; i < _methodParams.Length; i++)
      {
        types[i] = _methodParams[i].GetType();
      }
      return types;
    }

    /// <summary>
    /// Resolves the method on the owner's actual type, including non-public instance methods, then
    /// invokes it with the stored arguments. Any failure is logged and not rethrown, including an
    /// overloaded name found without an argument list or an exception thrown inside the target. A
    /// null owner or an unresolved method does nothing.
    /// </summary>
    public void ExecuteMethod()
    {
      try
      {
        if (_methodOwner == null)
          return;
        
        MethodInfo method = null;
        if (_methodParams != null)
        {
          method = _methodOwner.GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy, null, GetMethodParamTypes(), null);
        }
        else
        {
          method = _methodOwner.GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
        }

        if (method != null)
        {
          method.Invoke(_methodOwner, _methodParams);
        }
      }
      catch (System.Exception ex)
      {
        LogWriter.WriteLogEntry(ex);
      }
    }
  }

  public class DeviceStatusChangedEventArgs : EventArgs
  {
    List<Device> _devices = new List<Device>();

    public DeviceStatusChangedEventArgs() : base() { }
    public DeviceStatusChangedEventArgs(List<Device> devices) : this()
    {
      // The devices are copied into this instance's own list, so later changes to the caller's
      // list do not show here; a null list throws.
      _devices.AddRange(devices);
    }

    public List<Device> Devices { get { return _devices; } }
  }

  /// <summary>
  /// Holds a session ID and a device ID, both fixed at construction.
  /// </summary>
  public class GeneralStreamEventArgs : EventArgs
  {
    private int _sessionID;
    private int _deviceID;

    public GeneralStreamEventArgs(int sessionID, int deviceID)
    {
      _sessionID = sessionID;
      _deviceID = deviceID;
    }

    public int SessionID { get { return _sessionID; } }
    public int DeviceID { get { return _deviceID; } }
  }
}
