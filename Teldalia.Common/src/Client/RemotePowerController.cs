/*
 * Serializable record of one remote power controller's IP address, port, device name and device
 * id. The only constructor takes all four, and each stays settable afterwards.
 */
using System;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class RemotePowerController
  {
    public RemotePowerController(string ip, int port, string deviceName, int deviceID)
    {
      this.IPAddress = ip;
      this.Port = port;
      this.DeviceName = deviceName;
      this.DeviceID = deviceID;
    }

    public string IPAddress { get; set; }

    public int Port { get; set; }

    public string DeviceName { get; set; }

    public int DeviceID { get; set; }
  }
}
