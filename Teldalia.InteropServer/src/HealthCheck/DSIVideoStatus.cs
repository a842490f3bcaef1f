/*
 * Holds the video part of the report: two error counts and the per-channel video list that the
 * health checker merges channel by channel.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Teldalia.InteropServer.HealthCheck
{
    [Serializable]
    [XmlRoot("VideoStatus")]
    public class DSIVideoStatus
    {
        int _videoErrorCount;
        int _recordErrorCount;
        DSIVideos _videos = new DSIVideos();

        public DSIVideoStatus()
        {
        }

        public int VideoErrorCount
        {
            get { return _videoErrorCount; }
            set { _videoErrorCount = value; }
        }

        public int RecordErrorCount
        {
            get { return _recordErrorCount; }
            set { _recordErrorCount = value; }
        }

        [XmlArray("Videos")]
        [XmlArrayItem("Video")]
        public DSIVideos Videos
        {
            get { return _videos; }
            set { _videos = value; }
        }
        /// <summary>
        /// Indexes the videos by their reported ChannelNo, not by the one-based number the checker
        /// uses. When two entries share a channel, the later one wins; for example, two entries for
        /// channel 3 leave only the second.
        /// </summary>
        public Dictionary<int, DSIVideo> GetChannelVideos()
        {
            Dictionary<int, DSIVideo> result = new Dictionary<int, DSIVideo>();
            foreach (DSIVideo video in _videos)
            {
                result[video.ChannelNo] = video;
            }
            return result;
        }
    }
}
