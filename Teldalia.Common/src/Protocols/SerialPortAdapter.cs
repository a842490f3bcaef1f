/*
 * Provides two independent ways to use a serial port. SerialComPort wraps one SerialPort set to 8
 * data bits, no parity, one stop bit and no handshake. It forwards each SerialPort DataReceived
 * burst through its Rx_Data_Receive event and logs failures instead of throwing them.
 * SerialPortAdapter implements IDeviceAdapter: Start opens a port from a SerialPortSetting and
 * runs a background thread that reads one byte at a time and raises DataReceived. Stop closes the
 * port, waits for that thread and raises AdapterStopped.
 */
using System;

using System.IO.Ports;
using System.Threading;

namespace Teldalia.Common.Protocols
{
    /// <summary>
    /// Serial Communication Port class
    /// </summary>
    public class SerialComPort
    {
        /// <summary>
        /// Created once with the object and reused across OpenPort and ClosePort, so the name and
        /// settings remain between openings.
        /// </summary>
        private SerialPort portControl = new SerialPort();

        #region Event handler for Receive data
        /// <summary>
        /// Serial
        /// </summary>
        /// <param name="nData_Length"></param>
        /// <param name="Recev_Data"></param>
        public delegate void HandleEvent(int nData_Length, byte[] Recev_Data);
        public event HandleEvent Rx_Data_Receive;

        #endregion Event handler for Receive data


        /// <summary>
        /// Construction
        /// </summary>
        public SerialComPort()
        { }

        /// <summary>
        /// Open serail port.
        /// </summary>
        /// <param name="nPort_Num">Port number</param>
        /// <param name="nBaudRate">baud rate</param>
        public void OpenPort(string nPort_Num, int nBaudRate)
        {
            try
            {
                // An empty name returns without opening. A null name passes this test, makes the
                // PortName setter throw, and is logged in the catch below.
                if (nPort_Num == string.Empty)
                    return;
                portControl.PortName = nPort_Num;
                portControl.BaudRate = nBaudRate;
                portControl.Parity = Parity.None;
                portControl.StopBits = StopBits.One;
                portControl.DataBits = 8;
                portControl.Handshake = Handshake.None;

                // event handler 추가
                portControl.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
                // Removing the handler first keeps a repeated OpenPort from attaching it twice,
                // which would deliver each burst twice.
                portControl.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);

                // Open
                portControl.Open();
            }
            catch (Exception e)
            {
                // Open failures are only logged. Callers must check IsOpened to learn whether the
                // port opened.
                Generic.LogWriter.WriteLogEntry(e, Generic.LogType.File);
            }
        }

        /// <summary>
        /// Event handler for the 'Data to Read'  event of serial port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int nBytes = 0;
                // Reads only what is buffered at this moment, so one packet can arrive split over
                // several events and subscribers must put it back together.
                nBytes = portControl.BytesToRead;

                byte[] tBuff = new byte[nBytes];
                portControl.Read(tBuff, 0, nBytes);
                // Copying the event to a local keeps an unsubscription between the null check and
                // the call from causing a null invocation.
                HandleEvent handler = this.Rx_Data_Receive;
                if (nBytes > 0 && handler != null)
                { handler(nBytes, tBuff); }
            }
            catch (Exception ex)
            {
                // Errors while the port is open are logged; those after it has closed are dropped
                // without logging.
                if (portControl.IsOpen == true)
                    Generic.LogWriter.WriteLogEntry(ex, Generic.LogType.File);
                else
                    return;
            }
        }

        /// <summary>
        /// Close serial port.
        /// </summary>
        public void ClosePort()
        {
            try
            {
                // Only an open port is detached and closed; the next OpenPort removes the handler
                // before adding it again anyway.
                if (portControl.IsOpen == true)
                {
                    portControl.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
                    portControl.Close();
                }
            }
            catch (Exception e)
            {
                Generic.LogWriter.WriteLogEntry(e, Generic.LogType.File);
            }
        }

        /// <summary>
        /// Send Data
        /// </summary>
        /// <param name="TxData"></param>
        public void Send_Data(Byte[] TxData)
        {
            try
            {
                // SerialPort.Write throws InvalidOperationException when the port is not open, and
                // that case gets its own log message.
                this.portControl.Write(TxData, 0, TxData.Length);   //send
            }
            catch (InvalidOperationException)
            {
                Generic.LogWriter.WriteLogEntry("Serial port is exist closed", Generic.LogType.File); 
            }
            catch (Exception e)
            {
                Generic.LogWriter.WriteLogEntry(e, Generic.LogType.File);
            }
        }

        /// <summary>
        /// Writes a fixed byte sequence; the Length - 1 count sends indexes 0 to 6 only. Unlike
        /// Send_Data it catches nothing, so a closed port throws to the caller.
        /// </summary>
        public void SendTestData()
        {
            byte[] data = new byte[1 + 5 + 1 + 1];
            data[0] = 0x02;
            data[1] = 0xf5;
            data[2] = 0xf1;
            data[3] = 0xfe;
            data[4] = 0x00;
            data[5] = 0x00;
            data[6] = 0x03;
            this.portControl.Write(data, 0, (data.Length - 1));

        }

        /// <summary>
        /// Check if comport is open or now.
        /// </summary>
        public bool IsOpened
        {
            get
            {
                // portControl is assigned at construction, so in practice this returns the
                // SerialPort IsOpen state.
                if (portControl == null)
                    return false;
                return portControl.IsOpen;
            }
        }
    }//Class

    /// <summary>
    /// Serial port device adapter
    /// </summary>
    public class SerialPortAdapter : IDeviceAdapter
    {
        /// <summary>
        /// Replaced by a new SerialPort on each Start, and null until the first Start.
        /// </summary>
        private SerialPort serialPort;
        private SerialPortSetting portSetting;
        private Thread receiveThread;

        /// <summary>
        /// Construction
        /// </summary>
        public SerialPortAdapter()
        { }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="setting">serial port setting</param>
        public SerialPortAdapter(object setting)
        {
            // The cast throws InvalidCastException for any object that is not a SerialPortSetting.
            // Null is accepted here but makes Start fail when it reads the settings.
            portSetting = (SerialPortSetting)setting;
        }

        #region Events
        public event EventHandler<DataReceivedEventArgs> DataReceived;

        /// <summary>
        /// Raised on the receive thread, not on the thread that called Start.
        /// </summary>
        protected void OnDataReceived(DataReceivedEventArgs e)
        {
            if (DataReceived == null)
                return;

            DataReceived(this, e);
        }

        public event EventHandler AdapterStarted;

        protected void OnAdapterStarted()
        {
            if (AdapterStarted == null)
                return;

            AdapterStarted(this, EventArgs.Empty);
        }

        public event EventHandler AdapterStopped;

        protected void OnAdapterStopped()
        {
            if (AdapterStopped == null)
                return;

            AdapterStopped(this, EventArgs.Empty);
        }
        #endregion

        #region Properties
        public object Setting
        {
            get { return portSetting; }
            // Changes are ignored while the port is open, so Stop must come first for new settings
            // to take effect.
            set
            {
                if (IsStarted)
                    return;

                portSetting = (SerialPortSetting)value;
            }
        }

        public bool IsStarted
        {
            get { return serialPort != null && serialPort.IsOpen; }
        }
        #endregion

        /// <summary>
        /// 포트가 열려 있는 동안 한 바이트씩 읽어서 DataReceived 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="state"></param>
        private void ReceiveThreadRoutine(object state)
        {
            // One buffer is reused for every byte, so each event's Datas array is overwritten by
            // the next read. Handlers must take the byte before returning, as GSPProtocol does by
            // adding it to its list.
            byte[] buffer = new byte[1];
            int readSize = 0;

            try
            {
                // Read blocks until a byte arrives. When Stop closes the port, either this IsOpen
                // check or an exception from Read ends the loop, and any exception is logged.
                while (serialPort.IsOpen)
                {
                    readSize = serialPort.Read(buffer, 0, 1);
                    if (readSize > 0)
                        OnDataReceived(new DataReceivedEventArgs(buffer, readSize));
                }
            }
            catch (Exception e)
            {
                Generic.LogWriter.WriteLogEntry(e);
            }
        }

        public void Start()
        {
            if (IsStarted)
                return;

            // Builds a new SerialPort from the current settings each time. Open throws for a
            // missing or busy port and Start does not catch it, so in that case no thread is
            // started.
            serialPort = new SerialPort(portSetting.PortName, portSetting.BaudRates, portSetting.Parity, portSetting.DataBits, portSetting.StopBits);
            serialPort.Open();
            // AdapterStarted is raised before the receive thread exists.
            OnAdapterStarted();

            receiveThread = new Thread(new ParameterizedThreadStart(ReceiveThreadRoutine));
            // A background thread does not keep the process alive on exit.
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        /// <summary>
        /// If the adapter is already started, both the Setting setter and Start return at once, so
        /// the new setting is ignored.
        /// </summary>
        public void Start(object setting)
        {
            Setting = setting;
            Start();
        }

        public void Stop()
        {
            // Closing first lets the blocked receive thread leave its loop, so the Join below can
            // succeed; the thread gets 5000 ms before Abort.
            if (serialPort != null && serialPort.IsOpen)
                serialPort.Close();

            if (receiveThread != null)
            {
                if (!receiveThread.Join(5000))
                    receiveThread.Abort();

                receiveThread = null;
            }

            // Raised on every call, even when nothing was started; GSPProtocol uses it to discard
            // a partial packet.
            OnAdapterStopped();
        }

        public void SendData(byte[] data, int dataSize)
        {
            // Does nothing while the port is closed and only logs write failures, so the caller is
            // not told whether the data went out.
            if (!IsStarted)
                return;

            try
            {
                serialPort.Write(data, 0, dataSize);
            }
            catch (Exception e)
            {
                Generic.LogWriter.WriteLogEntry(e);
            }
        }
    }
}
