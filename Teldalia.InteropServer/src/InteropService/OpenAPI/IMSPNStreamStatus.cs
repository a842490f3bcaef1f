/*
 * Carries a playback session's command, stream status, stop reason and timestamp as an XML
 * "NStreamStatus" element. Each enum is written through a string property holding its name, and
 * its typed property is XML-ignored so it appears only once. The timestamp is stored as raw epoch
 * seconds and exposed as a local DateTime.
 */
using System;
using System.Xml.Serialization;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.InteropServer.InteropService.OpenAPI
{
    /// <summary>
    /// Represents a stream status.
    /// </summary>
    [Serializable()]
    [XmlRootAttribute("NStreamStatus")]
    public class IMSPNStreamStatus
    {
        #region Private fields
        private int _sessionID;
        private PlayCommand _playCommand;
        private StreamStatus _streamStatus;
        /// <summary>
        /// Seconds since 1970-01-01 (UTC), kept unsigned; zero means no timestamp was set.
        /// </summary>
        private uint _time = 0;
        private PlayStopReason _stopReason;
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public IMSPNStreamStatus()
        {
        }

        #region Public properties
        /// <summary>
        /// Session id.
        /// </summary>
        public int SessionID { get { return _sessionID; } set { _sessionID = value; } }
        #endregion
        
        #region Timestamp
        /// <summary>
        /// Computed and read-only, so it is left out of the XML; only TimeUint carries the raw
        /// value.
        /// </summary>
        [XmlIgnoreAttribute]
        public DateTime Time
        {
            get
            {
                if (_time > 0)
                {
                    // Scales seconds to 100-ns ticks in long arithmetic, so even uint.MaxValue
                    // does not overflow; 86400 gives one day past the epoch.
                    TimeSpan t = TimeSpan.FromTicks(_time * 10000000L);

                    // The epoch value has unspecified Kind, which ToLocalTime treats as UTC before
                    // shifting it to the server's time zone.
                    return new DateTime(1970, 1, 1).Add(t).ToLocalTime();
                }
                else
                    return DateTime.MinValue;
            }
        }

        [XmlElementAttribute("Time")]
        public uint TimeUint
        {
            get { return _time; }
            set { _time = value; }
        }
        #endregion

        #region Command
        [XmlElementAttribute("Command")]
        public string CommandString
        {
            // Writes the enum member name, or its number if the value is not a defined member.
            get { return _playCommand.ToString(); }
            set
            {
                string s = value;
                // Enum.Parse is case-sensitive and throws on null or an unknown name, so a bad
                // element value fails deserialization.
                _playCommand = (PlayCommand)Enum.Parse(typeof(PlayCommand), s);
            }
        }

        [XmlIgnore]
        public PlayCommand PlayCommand
        {
            get { return _playCommand; }
            set { _playCommand = value; }
        }
        #endregion

        #region Status
        [XmlElementAttribute("Status")]
        public string StatusString
        {
            get { return _streamStatus.ToString(); }
            set
            {
                string s = value;
                // Same rules as CommandString: the name must exactly match a StreamStatus member
                // or parsing throws.
                _streamStatus = (StreamStatus)Enum.Parse(typeof(StreamStatus), s);
            }
        }

        [XmlIgnore]
        public StreamStatus StreamStatus
        {
            get { return _streamStatus; }
            set { _streamStatus = value; }
        }
        #endregion

        #region Stop reason
        [XmlElementAttribute("StopReason")]
        public string StopReasonString
        {
            get { return _stopReason.ToString(); }
            set
            {
                string s = value;
                // Same parsing rules for PlayStopReason; an undefined numeric reason is written
                // back as its number.
                _stopReason = (PlayStopReason)Enum.Parse(typeof(PlayStopReason), s);
            }
        }

        [XmlIgnore]
        public PlayStopReason StopReason
        {
            get { return _stopReason; }
            set { _stopReason = value; }
        }
        #endregion
    }
}
