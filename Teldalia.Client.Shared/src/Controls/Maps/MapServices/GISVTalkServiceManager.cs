using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.Maps.MapServices
{
    /// <summary>
    /// TCP link of the map's popup to a VTalk (emergency call) server: it connects, sends the
    /// popup's call messages and raises ReceiveEvent with each reply it reads, the received bytes
    /// as the sender.
    /// </summary>
    public class GISVTalkServiceManager
    {
        public enum VTalkServiceType
        {
            Client,
            Server
        }

        /// <summary>
        /// The VTalk models of GISClientConfiguration.VTalkModelType.
        /// </summary>
        public enum VTalkDeviceType
        {
            IDM,
            NewSOL,
            NewKorea
        }

        /// <summary>
        /// NewSOL frame: start byte, two length bytes, the call command (0xE6), two reserved
        /// bytes, the state (0x10 call on, 0x14 call off), the camera code, end byte. The server
        /// answers with the same command and state at the same places.
        /// </summary>
        private const byte FrameStart = 0x02;
        private const byte FrameEnd = 0x03;
        private const byte NewSolCallCommand = 0xE6;
        private const byte NewSolCallOn = 0x10;
        private const byte NewSolCallOff = 0x14;

        private readonly VTalkServiceType serviceType;
        private readonly VTalkDeviceType deviceType;
        private TcpClient client;
        private NetworkStream stream;

        public event EventHandler ReceiveEvent;

        public GISVTalkServiceManager(VTalkServiceType serviceType, VTalkDeviceType deviceType)
        {
            this.serviceType = serviceType;
            this.deviceType = deviceType;
        }

        public VTalkDeviceType DeviceType
        {
            get { return deviceType; }
        }

        public bool Connected
        {
            get { return client != null && client.Connected; }
        }

        /// <summary>
        /// The model named by the configuration (case ignored); IDM when it names none.
        /// </summary>
        public static VTalkDeviceType GetDeviceType(string modelType)
        {
            VTalkDeviceType type;
            if (!string.IsNullOrEmpty(modelType) && Enum.TryParse(modelType.Trim(), true, out type))
            {
                return type;
            }
            return VTalkDeviceType.IDM;
        }

        /// <summary>
        /// Connects anew (an open link is closed first); Connected tells whether it succeeded.
        /// </summary>
        public void ConnectToServer(string address, int port)
        {
            Disconnect();
            try
            {
                TcpClient newClient = new TcpClient();
                newClient.Connect(address, port);
                client = newClient;
                stream = newClient.GetStream();
                Thread reader = new Thread(Receive);
                reader.IsBackground = true;
                reader.Start(newClient);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                Disconnect();
            }
        }

        public void Send(byte[] data)
        {
            if (!Connected)
            {
                return;
            }
            try
            {
                stream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                Disconnect();
            }
        }

        /// <summary>
        /// Turns the NewSOL call of the device's camera on or off.
        /// </summary>
        public void SendDataNewSol(bool callOn, Device device)
        {
            byte[] code = Encoding.ASCII.GetBytes(device.Camera.CameraCode ?? string.Empty);
            byte[] frame = new byte[8 + code.Length];
            frame[0] = FrameStart;
            frame[1] = (byte)(frame.Length >> 8);
            frame[2] = (byte)frame.Length;
            frame[3] = NewSolCallCommand;
            frame[6] = callOn ? NewSolCallOn : NewSolCallOff;
            Buffer.BlockCopy(code, 0, frame, 7, code.Length);
            frame[frame.Length - 1] = FrameEnd;
            Send(frame);
        }

        public void Disconnect()
        {
            TcpClient old = client;
            client = null;
            stream = null;
            if (old != null)
            {
                old.Close();
            }
        }

        private void Receive(object state)
        {
            TcpClient owner = (TcpClient)state;
            byte[] buffer = new byte[4096];
            try
            {
                NetworkStream input = owner.GetStream();
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] data = new byte[read];
                    Buffer.BlockCopy(buffer, 0, data, 0, read);
                    if (ReceiveEvent != null)
                    {
                        ReceiveEvent(data, EventArgs.Empty);
                    }
                }
            }
            catch (Exception)
            {
                // The link was closed.
            }
        }
    }
}
