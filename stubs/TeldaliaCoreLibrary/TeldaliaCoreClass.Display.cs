// Stands in for the renderer of TeldaliaCoreLibrary.TeldaliaCoreClass (the COM video engine): its
// display service. A display is opened under an ID and given a window; a channel of it shows the
// frames one session raises for one device. Each frame is drawn into the display's window (on the
// window's own thread) unless the channel is paused, and the last frame a session raised for a
// device can be written to a picture file (CaptureToFile of the streaming service), its size,
// time, codec family and recording told (GetStreamInformation). A display keeps the analytics overlay it is told to draw
// (on/off and the overlay parts) and tells it back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TeldaliaCoreLibrary
{
    public partial class TeldaliaCoreClass
    {
        // display command IDs as CoreServiceDisplay sends them
        const int OpenDisplay = 101, CloseDisplay = 102, CloseAllDisplay = 103, SetWindow = 104,
                  AssignChannel = 201, UnassignChannel = 202, DeleteChannel = 203, ClearChannels = 205,
                  PauseVideo = 421, RestartVideo = 422, GetChannelInfo = 451,
                  EnableMetaRender = 321, GetMetaRenderOptions = 322;
        const int JpegPicture = 1;
        // the codec family and record save modes of a stream as the adapters read them
        const int OtherCodecFamily = 0xff, NoRecording = 0, EventSaveMode = 2, NormalSaveMode = 5, ManualSaveMode = 6;

        class Channel
        {
            public int SessionID, DeviceID;
            public bool Paused;
            public Size ImageSize;
        }

        class DisplayWindow
        {
            public int Window;
            public bool MetaEnabled;
            public int MetaFlags;
            public readonly Dictionary<int, Channel> Channels = new Dictionary<int, Channel>();
        }

        class Frame
        {
            public int Width, Height;
            public DateTime Time;
            public byte[] Data;
        }

        readonly Dictionary<int, DisplayWindow> _displays = new Dictionary<int, DisplayWindow>();
        // the last frame raised for each session and device
        readonly Dictionary<long, Frame> _lastFrames = new Dictionary<long, Frame>();

        static long FrameKey(int session, int device)
        {
            return ((long)session << 32) | (uint)device;
        }

        int DisplayCommand(int command, TeldaliaParameters input, TeldaliaParameters output)
        {
            int id = input.IsContainValue("DisplayID") ? input.GetAsInteger("DisplayID") : 0;
            int channelNo = input.IsContainValue("ChannelNo") ? input.GetAsInteger("ChannelNo") : 0;
            if (command == OpenDisplay)
            {
                if (!_displays.ContainsKey(id)) _displays[id] = new DisplayWindow();
                return 0;
            }
            if (command == CloseAllDisplay)
            {
                _displays.Clear();
                return 0;
            }
            DisplayWindow display;
            if (!_displays.TryGetValue(id, out display))
                return command == CloseDisplay || command == AssignChannel || command == SetWindow
                    || command == UnassignChannel || command == PauseVideo || command == RestartVideo
                    || command == GetChannelInfo || command == ClearChannels || command == DeleteChannel
                    || command == GetMetaRenderOptions ? -1 : 0;
            Channel channel;
            display.Channels.TryGetValue(channelNo, out channel);
            switch (command)
            {
                case CloseDisplay:
                    _displays.Remove(id);
                    return 0;
                case SetWindow:
                    display.Window = input.GetAsInteger("WindowHandle");
                    return 0;
                case AssignChannel:
                    display.Channels[channelNo] = new Channel { SessionID = input.GetAsInteger("SessionID"), DeviceID = input.GetAsInteger("DeviceID") };
                    return 0;
                case UnassignChannel:
                case DeleteChannel:
                    return display.Channels.Remove(channelNo) ? 0 : -1;
                case ClearChannels:
                    display.Channels.Clear();
                    return 0;
                case EnableMetaRender:
                    display.MetaEnabled = input.GetAsBoolean("Enable");
                    display.MetaFlags = input.GetAsInteger("RenderMask");
                    return 0;
                case GetMetaRenderOptions:
                    output.SetValue("Enabled", display.MetaEnabled);
                    output.SetValue("AvaliableRenderFlags", 0x7fffffff);
                    output.SetValue("EnabledRenderFlags", display.MetaFlags);
                    return 0;
                case PauseVideo:
                case RestartVideo:
                    if (channel == null) return -1;
                    channel.Paused = command == PauseVideo;
                    return 0;
                case GetChannelInfo:
                    if (channel == null) return -1;
                    Control window = WindowOf(display);
                    Size size = window != null ? window.ClientSize : Size.Empty;
                    output.SetValue("TileIndex", channelNo);
                    output.SetValue("PageIndex", 0);
                    output.SetValue("ImageSize.Width", channel.ImageSize.Width);
                    output.SetValue("ImageSize.Height", channel.ImageSize.Height);
                    output.SetValue("DisplaySize.Width", size.Width);
                    output.SetValue("DisplaySize.Height", size.Height);
                    output.SetValue("RenderSize.Width", size.Width);
                    output.SetValue("RenderSize.Height", size.Height);
                    output.SetValue("IsZoom", false);
                    output.SetValue("ZoomRate", 100);
                    output.SetValue("IsActualSize", false);
                    output.SetValue("DeviceID", channel.DeviceID);
                    output.SetValue("IsPaused", channel.Paused);
                    return 0;
            }
            return 0;
        }

        static Control WindowOf(DisplayWindow display)
        {
            return display.Window != 0 ? Control.FromHandle(new IntPtr(display.Window)) : null;
        }

        /// <summary>
        /// Keeps the frame as the last of its session and device and draws it, stretched, into
        /// the window of every display channel that shows them and is not paused.
        /// </summary>
        void ShowFrame(int session, int device, int width, int height, DateTime time, byte[] data)
        {
            List<Control> windows = new List<Control>();
            lock (_sync)
            {
                _lastFrames[FrameKey(session, device)] = new Frame { Width = width, Height = height, Time = time, Data = (byte[])data.Clone() };
                foreach (DisplayWindow display in _displays.Values)
                    foreach (Channel channel in display.Channels.Values)
                    {
                        if (channel.SessionID != session || channel.DeviceID != device) continue;
                        channel.ImageSize = new Size(width, height);
                        Control window = channel.Paused ? null : WindowOf(display);
                        if (window != null && !windows.Contains(window)) windows.Add(window);
                    }
            }
            if (windows.Count == 0) return;
            Bitmap picture = ToBitmap(width, height, data);
            foreach (Control window in windows)
            {
                try
                {
                    if (!window.IsHandleCreated || window.IsDisposed) continue;
                    window.BeginInvoke((MethodInvoker)delegate
                    {
                        if (window.IsDisposed || !window.Visible) return;
                        using (Graphics g = window.CreateGraphics())
                            g.DrawImage(picture, window.ClientRectangle);
                    });
                }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// Writes the last frame of the session's device to the file (a bitmap or a JPEG
        /// picture); false when the device raised none.
        /// </summary>
        bool CaptureFrame(int session, int device, string filename, int pictureType)
        {
            Frame frame;
            if (!_lastFrames.TryGetValue(FrameKey(session, device), out frame)) return false;
            using (Bitmap picture = ToBitmap(frame.Width, frame.Height, frame.Data))
                picture.Save(filename, pictureType == JpegPicture ? ImageFormat.Jpeg : ImageFormat.Bmp);
            return true;
        }

        /// <summary>
        /// Size and time of the last frame of the session's device, its codec family (a plain RGB
        /// picture is of none of the listed families) and how the device is recorded now (none,
        /// normal, manual or event, with the event's type and device); false when it raised none.
        /// </summary>
        bool StreamInformation(int session, int device, TeldaliaParameters output)
        {
            Frame frame;
            if (!_lastFrames.TryGetValue(FrameKey(session, device), out frame)) return false;
            Recording rec;
            _recordings.TryGetValue(device, out rec);
            output.SetValue("Width", frame.Width);
            output.SetValue("Height", frame.Height);
            output.SetValue("StreamTime", TimeText(frame.Time));
            output.SetValue("DeviceTime", TimeText(frame.Time));
            output.SetValue("CODECFamily", OtherCodecFamily);
            output.SetValue("RecordSaveMode", rec == null ? NoRecording : rec.Manual ? ManualSaveMode : rec.Event ? EventSaveMode : NormalSaveMode);
            output.SetValue("RecordEventTypeID", rec != null && rec.Event ? rec.EventType : 0);
            output.SetValue("RecordEventDeviceID", rec != null && rec.Event ? rec.EventDeviceID : 0);
            return true;
        }

        static Bitmap ToBitmap(int width, int height, byte[] data)
        {
            Bitmap picture = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData bits = picture.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(data, y * width * 3, new IntPtr(bits.Scan0.ToInt64() + (long)y * bits.Stride), width * 3);
            }
            finally
            {
                picture.UnlockBits(bits);
            }
            return picture;
        }
    }
}
