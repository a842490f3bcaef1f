using System;
using System.IO.Ports;

namespace Teldalia.Common.Protocols
{
    /// <summary>
    /// A link to an outside device (a serial port) that reports the data it receives.
    /// </summary>
    public interface IDeviceAdapter
    {
        event EventHandler<DataReceivedEventArgs> DataReceived;
        event EventHandler AdapterStopped;
    }

    /// <summary>
    /// Settings of a serial port.
    /// </summary>
    [Serializable]
    public class SerialPortSetting
    {
        public string PortName = "COM1";
        public int BaudRates = 9600;
        public Parity Parity = Parity.None;
        public int DataBits = 8;
        public StopBits StopBits = StopBits.One;
    }
}
