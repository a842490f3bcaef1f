using System;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// What the engine tells of a stream being shown.
    /// </summary>
    public class VideoInformation
    {
        public VideoInformation(DateTime streamTime)
        {
            StreamTime = streamTime;
        }

        /// <summary>
        /// The time of the frame last received.
        /// </summary>
        public DateTime StreamTime { get; private set; }
    }
}
