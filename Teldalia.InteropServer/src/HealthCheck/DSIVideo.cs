/*
 * Describes each video channel in the report: its channel number as the device sends it, whether a
 * signal is present, how the channel records, and separate video and recording error lists. The
 * health checker adds one to ChannelNo before matching stored channels, and it treats any entry in
 * either list as a failure of that kind.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Teldalia.InteropServer.HealthCheck
{
    [Serializable]
    [XmlRoot("Videos")]
    public class DSIVideos : List<DSIVideo>
    {
        public DSIVideos() 
        {
        }
    }

    [Serializable]
    [XmlRoot("Video")]
    public class DSIVideo
    {
        int _channelNo;
        bool _signal;
        DSIRecordMethod _recordMethod = new DSIRecordMethod();
        /// <summary>
        /// Both error lists start empty, so HasVideoErrors and HasRecordErrors are false when the
        /// report omits them.
        /// </summary>
        DSIErrors _videoErrors = new DSIErrors();
        DSIErrors _recordErrors = new DSIErrors();

        public DSIVideo()
        {
        }

        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }

        public bool Signal
        {
            get { return _signal; }
            set { _signal = value; }
        }

        public DSIRecordMethod RecordMethod
        {
            get { return _recordMethod; }
            set { _recordMethod = value; }
        }

        [XmlArray("VideoErrors")]
        [XmlArrayItem("Error")]
        public DSIErrors VideoErrors
        {
            get { return _videoErrors; }
            set { _videoErrors = value; }
        }

        public bool HasVideoErrors
        {
            get { return _videoErrors.Count > 0; }
        }

        [XmlArray("RecordErrors")]
        [XmlArrayItem("Error")]
        public DSIErrors RecordErrors
        {
            get { return _recordErrors; }
            set { _recordErrors = value; }
        }

        public bool HasRecordErrors
        {
            get { return _recordErrors.Count > 0; }
        }
    }
}
