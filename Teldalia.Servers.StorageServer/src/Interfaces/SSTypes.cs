using System;
using System.Drawing;

namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Types shared by the Storage Server's sub systems.
    /// </summary>
    public class SSTypes
    {
        /// <summary>
        /// What a configured device is to the hardware sub system.
        /// </summary>
        public enum DeviceKind
        {
            Unknown,
            Camera,
            Audio,
            Speaker,
            Sensor,
            Relay
        }

        public enum RecordingStatus
        {
            NoRecording
        }

        /// <summary>
        /// A camera's preview thumbnail and the time it was captured; disposing it releases the
        /// bitmap.
        /// </summary>
        public class PreviewData : IDisposable
        {
            public readonly DateTime CapturedTime;
            public Bitmap Bitmap;

            public PreviewData(DateTime capturedTime, Bitmap bitmap)
            {
                CapturedTime = capturedTime;
                Bitmap = bitmap;
            }

            public void Dispose()
            {
                if (Bitmap != null)
                {
                    Bitmap.Dispose();
                    Bitmap = null;
                }
            }
        }
    }
}
