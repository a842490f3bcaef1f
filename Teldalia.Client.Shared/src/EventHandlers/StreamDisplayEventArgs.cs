using System;
using System.Drawing;
using Teldalia.Common.VideoSystem.Events;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void StreamDisplayEventHandler(object sender, StreamDisplayEventArgs e);
    public delegate void BeforeStreamDisplayEventHandler(object sender, BeforeStreamDisplayEventArgs e);
    public delegate void StreamVideoDataEventHandler(object sender, StreamVideoDataEventArgs e);
    public delegate void DisplayZoomRateEventHandler(object sender, DisplayZoomRateEventArgs e);

    /// <summary>
    /// A frame about to be shown on a display: handlers draw overlays on its device context
    /// (DCHandle). DateTime is the time of the frame.
    /// </summary>
    public class StreamDisplayEventArgs : EventArgs
    {
        readonly EventOfDisplay.RenderDisplay data;

        public StreamDisplayEventArgs(EventOfDisplay.RenderDisplay data, DateTime dateTime)
        {
            this.data = data;
            DateTime = dateTime;
        }

        public int DisplayID { get { return data.DisplayID; } }
        public int ChannelNo { get { return data.ChannelNo; } }
        public IntPtr DCHandle { get { return new IntPtr(data.DC); } }
        public Size ImageSize { get { return data.ImageSize; } }
        public Size RenderSize { get { return data.RenderSize; } }
        public DateTime DateTime { get; private set; }
    }

    /// <summary>
    /// Asked before a display renders: a handler sets Redraw to have the renderer redraw the
    /// overlay of the whole display.
    /// </summary>
    public class BeforeStreamDisplayEventArgs : EventArgs
    {
        readonly EventOfDisplay.BeforeRenderDisplay data;

        public BeforeStreamDisplayEventArgs(EventOfDisplay.BeforeRenderDisplay data)
        {
            this.data = data;
            Redraw = data.ReadrawAll;
        }

        public int DisplayID { get { return data.DisplayID; } }
        public int ChannelNo { get { return data.ChannelNo; } }
        public bool Redraw { get; set; }
    }

    /// <summary>
    /// A decoded frame of a stream session: StreamData points at StreamDataSize bytes of a
    /// Width x Height picture in the StreamDataType format, taken at StreamTime.
    /// </summary>
    public class StreamVideoDataEventArgs : EventArgs
    {
        /// <summary>
        /// YUV422 and RGB24 take the values of the engine's stream types (BasicTypes.StreamType),
        /// which the frame's streamDataType carries.
        /// </summary>
        public enum StreamDataTypeEnum { YUV422 = 1, RGB24 = 0, RGB = 2, UYUY = 3 }

        public StreamVideoDataEventArgs(object videoManager, int sessionID, int deviceID, int width, int height,
            DateTime streamTime, int streamDataType, int streamDataSize, IntPtr streamData, Teldalia.Common.VideoSystem.Types.BasicTypes.PlayCommand command)
        {
            VideoManager = videoManager;
            SessionID = sessionID;
            DeviceID = deviceID;
            Width = width;
            Height = height;
            StreamTime = streamTime;
            StreamDataType = (StreamDataTypeEnum)streamDataType;
            StreamDataSize = streamDataSize;
            StreamData = streamData;
            Command = command;
        }

        public object VideoManager { get; private set; }
        public int SessionID { get; private set; }
        public int DeviceID { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public DateTime StreamTime { get; private set; }
        public StreamDataTypeEnum StreamDataType { get; private set; }
        public int StreamDataSize { get; private set; }
        public IntPtr StreamData { get; private set; }
        public Teldalia.Common.VideoSystem.Types.BasicTypes.PlayCommand Command { get; private set; }
        public Teldalia.Common.VideoSystem.Types.BasicTypes.RecordSaveMaks SaveMask { get; private set; }
        public Teldalia.Common.VideoSystem.Types.BasicTypes.CODECFrameType FrameType { get; private set; }

        /// <summary>
        /// A new bitmap of the frame (the RGB24 picture that the sessions deliver), for drawing on
        /// or saving; the caller disposes it.
        /// </summary>
        public System.Drawing.Bitmap CreateBitmapForDisplay()
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, Width, Height),
                System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[Width * 3];
                for (int y = 0; y < Height; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(new IntPtr(StreamData.ToInt64() + (long)y * row.Length), row, 0, row.Length);
                    System.Runtime.InteropServices.Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }
    }
}
