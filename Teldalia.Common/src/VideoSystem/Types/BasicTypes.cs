/*
 * Collects the shared vocabulary of the video system in one static holder: enumerations, plain
 * data records, structs laid out for native interop, and a few helpers. The helpers translate
 * between two tour-type enumerations and read and write a compact timestamp text made of digits
 * plus a time-zone suffix. The OSD settings classes keep one property object per display kind,
 * filled in through bitmask setters, and each property records which of its values were ever
 * assigned. The stream description types read their values from an IVideoParameters bag by string
 * keys, with the stream index embedded in each key, and those parsed times come from the timestamp
 * helper.
 */
namespace Teldalia.Common.VideoSystem.Types
{
    using Teldalia.Common.Entities;
    using Teldalia.Common.VideoSystem.Interfaces;
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Nested types are reached as BasicTypes.X. The static members need no instance and share no
    /// mutable state.
    /// </summary>
    public class BasicTypes
    {
        /// <summary>
        /// Seventeen digits run from year to milliseconds. The K specifier then appends "Z" for a
        /// UTC value, a "+hh:mm" or "-hh:mm" offset for a Local value, and nothing for an
        /// Unspecified value. StringToDateTime reads exactly these three suffix shapes back.
        /// </summary>
        public static readonly string XmlDateFormat = "yyyyMMddHHmmssfff%K";

        /// <summary>
        /// Maps the PTZ tour kind onto TourType. PresetTour becomes Hardware and SoftwarePresetTour
        /// becomes Software. Any value outside the five cases, such as an out-of-range cast
        /// integer, falls through to TourType.None.
        /// </summary>
        public static TourType ConvertTourType(PTZTourType tourType)
        {
            switch (tourType)
            {
                case PTZTourType.PatternTour:
                    return TourType.Pattern;

                case PTZTourType.PresetTour:
                    return TourType.Hardware;

                case PTZTourType.SwingTour:
                    return TourType.Swing;

                case PTZTourType.GeneralTour:
                    return TourType.Other;

                case PTZTourType.SoftwarePresetTour:
                    return TourType.Software;
            }
            return TourType.None;
        }

        /// <summary>
        /// Reverse mapping, which starts from SoftwarePresetTour. TourType.Software, TourType.None
        /// and any unlisted value all end up as SoftwarePresetTour. So None does not survive a
        /// round trip: None becomes SoftwarePresetTour, which maps back to Software.
        /// </summary>
        public static PTZTourType ConvertTourType(TourType tourType)
        {
            PTZTourType type = PTZTourType.SoftwarePresetTour;
            switch (tourType)
            {
                case TourType.Hardware:
                    type = PTZTourType.PresetTour;
                    break;

                case TourType.Pattern:
                    type = PTZTourType.PatternTour;
                    break;

                case TourType.Swing:
                    type = PTZTourType.SwingTour;
                    break;

                case TourType.Other:
                    type = PTZTourType.GeneralTour;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Reads one numeric time field at a fixed position and returns 0 when startIndex is past
        /// the end. This lets a string stop after the date or after any later field. For example, a
        /// body of exactly eight characters yields hour, minute, second and millisecond all 0. A
        /// non-digit character makes Convert.ToInt32 throw, which the caller's catch absorbs.
        /// </summary>
        private static int GetDigit(string value, int startIndex, int length)
        {
            if (startIndex < value.Length)
            {
                // Clips the read to the end of the string. With a 16-character body, the
                // millisecond read at index 14 with length 3 takes only two characters, so "50"
                // gives 50, not 500.
                value = value.Substring(startIndex, Math.Min(length, value.Length - startIndex));
                // Strips leading zeros one character at a time: "07" becomes "7" and gives 7. An
                // all-zero field such as "00" becomes empty and is caught by the empty check
                // below, which returns 0.
                while ((value.Length > 0) && (value.Substring(0, 1) == "0"))
                {
                    value = value.Substring(1, value.Length - 1);
                }
                if (value != "")
                {
                    return Convert.ToInt32(value);
                }
            }
            return 0;
        }

        /// <summary>
        /// The DateTime's Kind decides the suffix. Only UTC and Local values carry zone information
        /// that StringToDateTime can turn back into a UTC result.
        /// </summary>
        public static string DateTimeToString(DateTime dateTime)
        {
            return dateTime.ToString(XmlDateFormat);
        }

        /// <summary>
        /// Strips and interprets the suffix first, then reads the date and time fields by fixed
        /// position. A "Z" or offset suffix yields a UTC DateTime; no suffix yields an Unspecified
        /// one. unspecifiedTime receives the wall-clock digits before any offset is applied.
        /// datetimeKind reports Utc for "Z" and Local for an offset. timezoneOffset holds the
        /// minutes that must be added to the wall time to reach UTC.
        /// </summary>
        public static DateTime StringToDateTime(string datetimeValue, out DateTime unspecifiedTime, out DateTimeKind datetimeKind, out int timezoneOffset)
        {
            unspecifiedTime = DateTime.MinValue;
            datetimeKind = DateTimeKind.Unspecified;
            timezoneOffset = 0;
            // A null or empty input returns DateTime.MinValue with an Unspecified kind and zero
            // offset, without throwing.
            if (string.IsNullOrEmpty(datetimeValue))
            {
                return unspecifiedTime;
            }
            try
            {
                // The out values are reset again inside the try. A failure part-way through suffix
                // parsing can still leave datetimeKind set to Local before the catch.
                datetimeKind = DateTimeKind.Unspecified;
                timezoneOffset = 0;
                // A trailing "Z" marks UTC with no offset. It is removed so that only digits
                // remain for the positional reads.
                if (datetimeValue.Substring(datetimeValue.Length - 1, 1) == "Z")
                {
                    datetimeKind = DateTimeKind.Utc;
                    datetimeValue = datetimeValue.Substring(0, datetimeValue.Length - 1);
                }
                else
                {
                    // Otherwise, the sixth character from the end is tested for a sign, matching
                    // the "+hh:mm" shape. An input shorter than six characters without "Z" makes
                    // Substring throw, so the method returns MinValue.
                    string sign = datetimeValue.Substring(datetimeValue.Length - 6, 1);
                    if ((sign == "+") || (sign == "-"))
                    {
                        datetimeKind = DateTimeKind.Local;
                        // Hours are read just after the sign and minutes from the last two
                        // characters. The separator between them is skipped without being checked.
                        int offsetHours = int.Parse(datetimeValue.Substring(datetimeValue.Length - 5, 2));
                        int offsetMinutes = int.Parse(datetimeValue.Substring(datetimeValue.Length - 2, 2));
                        datetimeValue = datetimeValue.Substring(0, datetimeValue.Length - 6);
                        // Traced for "+09:00": 9 * 60 + 0 = 540, then negated to -540, because a
                        // zone ahead of UTC must be subtracted. A "-05:30" suffix stays positive
                        // at 330.
                        timezoneOffset = (offsetHours * 60) + offsetMinutes;
                        if (sign == "+")
                        {
                            timezoneOffset = -timezoneOffset;
                        }
                    }
                }
                // Year, month and day occupy the first eight characters and are mandatory. A
                // shorter body throws on Substring and the method returns MinValue. The time
                // fields after them are optional through GetDigit.
                int year = Convert.ToInt32(datetimeValue.Substring(0, 4));
                int month = Convert.ToInt32(datetimeValue.Substring(4, 2));
                int day = Convert.ToInt32(datetimeValue.Substring(6, 2));
                int hour = GetDigit(datetimeValue, 8, 2);
                int minute = GetDigit(datetimeValue, 10, 2);
                int second = GetDigit(datetimeValue, 12, 2);
                int millisecond = GetDigit(datetimeValue, 14, 3);
                // The constructor throws for out-of-range parts such as month 13 or hour 24. In
                // that case unspecifiedTime is still MinValue, and that is what the method
                // returns.
                unspecifiedTime = new DateTime(year, month, day, hour, minute, second, millisecond, DateTimeKind.Unspecified);
                // With no suffix, the kind stays Unspecified and neither case matches. Control
                // leaves the switch and the method returns the wall time unchanged.
                switch (datetimeKind)
                {
                    case DateTimeKind.Local:
                    {
                        // Applies the offset. With timezoneOffset -540, a wall time of 18:00
                        // becomes 09:00 UTC, and a wall time of 03:00 moves back to 18:00 on the
                        // previous day through TimeSpan arithmetic. Both branches amount to adding
                        // timezoneOffset minutes.
                        DateTime time = (timezoneOffset < 0) ? (unspecifiedTime - TimeSpan.FromMinutes(-timezoneOffset)) : (unspecifiedTime + TimeSpan.FromMinutes(timezoneOffset));
                        // Rebuilds the shifted value field by field so that its Kind is Utc. The
                        // caller then sees a UTC value even though datetimeKind reports Local.
                        return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, time.Millisecond, DateTimeKind.Utc);
                    }
                    case DateTimeKind.Utc:
                        // A "Z" input needs no shift; the parsed fields are simply stamped as UTC.
                        return new DateTime(year, month, day, hour, minute, second, millisecond, DateTimeKind.Utc);
                }
            }
            catch
            {
            }
            // Reached for Unspecified input and after any exception. If the failure happens after
            // the wall time was built, for example when the offset shift goes below
            // DateTime.MinValue, the parsed wall time comes back with an Unspecified kind instead
            // of MinValue.
            return unspecifiedTime;
        }

        /// <summary>
        /// Discards the out values. A failed parse and an empty input therefore both return
        /// DateTime.MinValue, and the caller cannot see which suffix was present.
        /// </summary>
        public static DateTime StringToDateTime(string datetimeValue)
        {
            DateTime unspecifiedTime;
            DateTimeKind kind;
            int timezoneOffset;
            return StringToDateTime(datetimeValue, out unspecifiedTime, out kind, out timezoneOffset);
        }

        /// <summary>
        /// Unspecific sits at 0xff, apart from the sequential Off and On values.
        /// </summary>
        public enum AlarmState
        {
            Off,
            On,
            Unspecific = 0xff
        }

        public enum CallbackType
        {
            FireEvent,
            AsyncResult
        }

        /// <summary>
        /// Byte-backed. StreamInformation.LoadFrom narrows the integer it reads through a byte
        /// cast, so only the low eight bits reach this enum.
        /// </summary>
        public enum CODECFamily : byte
        {
            Unknown,
            JPEG,
            MPEG2,
            MPEG4,
            MPEG4_I,
            H263,
            H264,
            Ohters = 0xff
        }

        /// <summary>
        /// No base type is given, so this enum is int-sized. That makes FrameType take four bytes
        /// inside the packed TRawVideoHeader.
        /// </summary>
        public enum CODECFrameType
        {
            Normal,
            KeyFrame,
            DummyKeyFrame,
            DummyNormal,
            None = 0xff
        }

        /// <summary>
        /// A value type: assigning or passing it copies every field, so changes to a copy leave the
        /// original untouched.
        /// </summary>
        public struct ChannelInfo
        {
            public int TileIndex;
            public int PageIndex;
            public Size ImageSize;
            public Size DisplaySize;
            public Size RenderSize;
            public bool IsZoom;
            public int ZoomRate;
            public bool IsActualSize;
            public bool IsPaused;
            public int DeviceID;
            /// <summary>
            /// Returns the export size. When the width is more than twice the height, the height is
            /// doubled: 704x240 becomes 704x480. Exactly 2:1, as in 1280x640, is left as is because
            /// the test is strict. A zero width or height is returned unchanged before the ratio
            /// test.
            /// </summary>
            public Size GetExportImageSize()
            {
                if ((this.ImageSize.Width == 0) || (this.ImageSize.Height == 0))
                {
                    return this.ImageSize;
                }
                if (this.ImageSize.Width > (this.ImageSize.Height * 2))
                {
                    return new Size(this.ImageSize.Width, this.ImageSize.Height * 2);
                }
                return this.ImageSize;
            }
        }

        /// <summary>
        /// Extends the property with a message text that tracks assignment the same way Visible and
        /// Color do.
        /// </summary>
        public class CustomOSDProperty : BasicTypes.OSDProperty
        {
            private string _message = string.Empty;
            private bool _isMessageChanged;

            public bool MessageChanged
            {
                get
                {
                    return this._isMessageChanged;
                }
            }

            public string Message
            {
                get
                {
                    return this._message;
                }
                set
                {
                    // The flag is raised on every assignment, even of the same text or null, and
                    // nothing in this class lowers it. It records that Message was ever set, not
                    // that its value differs.
                    this._isMessageChanged = true;
                    this._message = value;
                }
            }
        }

        /// <summary>
        /// Same keyed layout and setters as OSDSettings, but the entries are CustomOSDProperty, so
        /// a message text can also be set per kind.
        /// </summary>
        public class CustomOSDSettings
        {
            /// <summary>
            /// Public and writable. The setters below only ever add keys that are single OSDKind
            /// bits, but callers can insert other keys directly.
            /// </summary>
            public System.Collections.Generic.Dictionary<BasicTypes.OSDKind, BasicTypes.CustomOSDProperty> OSDProperties = new System.Collections.Generic.Dictionary<BasicTypes.OSDKind, BasicTypes.CustomOSDProperty>();
            public BasicTypes.OSDTimeDisplayMode TimeDisplayMode;

            public bool HasValue(BasicTypes.OSDKind osdKind)
            {
                return this.OSDProperties.ContainsKey(osdKind);
            }

            /// <summary>
            /// Three-state result. None means no entry exists, which lets a caller tell "never
            /// configured" apart from "configured hidden". A combined mask such as Date|Time finds
            /// nothing unless that exact key was inserted directly.
            /// </summary>
            public BasicTypes.OSDState GetOSDVisible(BasicTypes.OSDKind osdKind)
            {
                if (this.HasValue(osdKind))
                {
                    if (!this.OSDProperties[osdKind].Visible)
                    {
                        return BasicTypes.OSDState.False;
                    }
                    return BasicTypes.OSDState.True;
                }
                return BasicTypes.OSDState.None;
            }

            /// <summary>
            /// Returns the stored instance itself, or null when absent. Changes made through the
            /// returned object alter these settings.
            /// </summary>
            public BasicTypes.CustomOSDProperty GetOSDProperty(BasicTypes.OSDKind osdKind)
            {
                if (this.HasValue(osdKind))
                {
                    return this.OSDProperties[osdKind];
                }
                return null;
            }

            /// <summary>
            /// Acts only when osdKind's bit is present in the osdKinds mask. A new entry gets only
            /// Visible assigned, so its Color stays Color.Empty with ColorChanged false, and
            /// consumers can apply just the visibility.
            /// </summary>
            private void _SetOSDVisible(BasicTypes.OSDKind osdKinds, BasicTypes.OSDKind osdKind, bool visible)
            {
                if ((osdKinds & osdKind) != 0)
                {
                    if (!this.OSDProperties.ContainsKey(osdKind))
                    {
                        BasicTypes.CustomOSDProperty property = new BasicTypes.CustomOSDProperty {
                            Visible = visible
                        };
                        this.OSDProperties.Add(osdKind, property);
                    }
                    else
                    {
                        this.OSDProperties[osdKind].Visible = visible;
                    }
                }
            }

            /// <summary>
            /// Expands the mask over the eight display kinds, giving each selected kind its own
            /// entry. For example, DeviceName|Time touches two entries. FirstShow and AnalogFormat
            /// bits are ignored, and None changes nothing.
            /// </summary>
            public void SetOSDVisible(BasicTypes.OSDKind osdKind, bool visible)
            {
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.DeviceName, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.Date, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.Time, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.FrameRate, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.BitRate, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.RecordingMode, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.Resolution, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.PTZState, visible);
            }

            /// <summary>
            /// A new entry gets only Color assigned, leaving Visible false with VisibleChanged
            /// false.
            /// </summary>
            private void _SetOSDColor(BasicTypes.OSDKind osdKinds, BasicTypes.OSDKind osdKind, Color color)
            {
                if ((osdKinds & osdKind) != 0)
                {
                    if (!this.OSDProperties.ContainsKey(osdKind))
                    {
                        BasicTypes.CustomOSDProperty property = new BasicTypes.CustomOSDProperty {
                            Color = color
                        };
                        this.OSDProperties.Add(osdKind, property);
                    }
                    else
                    {
                        this.OSDProperties[osdKind].Color = color;
                    }
                }
            }

            /// <summary>
            /// Same expansion as SetOSDVisible, writing one color to every selected kind.
            /// </summary>
            public void SetOSDColor(BasicTypes.OSDKind osdKind, Color color)
            {
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.DeviceName, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.Date, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.Time, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.FrameRate, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.BitRate, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.RecordingMode, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.Resolution, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.PTZState, color);
            }

            /// <summary>
            /// A new entry gets only Message assigned. Its Visible and Color keep their defaults,
            /// with both changed flags false.
            /// </summary>
            private void _SetOSDMessage(BasicTypes.OSDKind osdKinds, BasicTypes.OSDKind osdKind, string message)
            {
                if ((osdKinds & osdKind) != 0)
                {
                    if (!this.OSDProperties.ContainsKey(osdKind))
                    {
                        BasicTypes.CustomOSDProperty property = new BasicTypes.CustomOSDProperty {
                            Message = message
                        };
                        this.OSDProperties.Add(osdKind, property);
                    }
                    else
                    {
                        this.OSDProperties[osdKind].Message = message;
                    }
                }
            }

            /// <summary>
            /// Writes the same text to every selected kind. Passing None writes nothing.
            /// </summary>
            public void SetOSDMessage(BasicTypes.OSDKind osdKind, string message)
            {
                this._SetOSDMessage(osdKind, BasicTypes.OSDKind.DeviceName, message);
                this._SetOSDMessage(osdKind, BasicTypes.OSDKind.Date, message);
                this._SetOSDMessage(osdKind, BasicTypes.OSDKind.Time, message);
                this._SetOSDMessage(osdKind, BasicTypes.OSDKind.FrameRate, message);
                this._SetOSDMessage(osdKind, BasicTypes.OSDKind.BitRate, message);
                this._SetOSDMessage(osdKind, BasicTypes.OSDKind.RecordingMode, message);
                this._SetOSDMessage(osdKind, BasicTypes.OSDKind.Resolution, message);
                this._SetOSDMessage(osdKind, BasicTypes.OSDKind.PTZState, message);
            }

            /// <summary>
            /// Sets both values, so both changed flags become true whether the entry is new or
            /// existing.
            /// </summary>
            private void _SetOSDProperty(BasicTypes.OSDKind osdKinds, BasicTypes.OSDKind osdKind, bool visible, Color color)
            {
                if ((osdKinds & osdKind) != 0)
                {
                    if (!this.OSDProperties.ContainsKey(osdKind))
                    {
                        BasicTypes.CustomOSDProperty property = new BasicTypes.CustomOSDProperty {
                            Visible = visible,
                            Color = color
                        };
                        this.OSDProperties.Add(osdKind, property);
                    }
                    else
                    {
                        this.OSDProperties[osdKind].Visible = visible;
                        this.OSDProperties[osdKind].Color = color;
                    }
                }
            }

            /// <summary>
            /// Combined visibility and color update across the eight display kinds, following the
            /// same mask rules as the single-value setters.
            /// </summary>
            public void SetOSDProperties(BasicTypes.OSDKind osdKind, bool visible, Color color)
            {
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.DeviceName, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.Date, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.Time, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.FrameRate, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.BitRate, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.RecordingMode, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.Resolution, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.PTZState, visible, color);
            }
        }

        public enum DecompressType
        {
            PlanBuffer,
            YUVBuffer,
            RGB24Buffer,
            Bitmap24
        }

        /// <summary>
        /// Reads one stream's description from flat parameter keys of the form "Streams[n].Field".
        /// For n = 2, the width comes from "Streams[2].Width".
        /// </summary>
        public class DeviceVideoStream
        {
            /// <summary>
            /// The only field that is not readonly; the rest are fixed at construction.
            /// </summary>
            public int StreamNo;
            public readonly BasicTypes.DeviceStreamType StreamType;
            public readonly bool IsSelected;
            public readonly int Width;
            public readonly int Height;
            public readonly BasicTypes.DeviceCodec Codec;
            public readonly int FPS;
            public readonly BasicTypes.DeviceStreamLevel Level;

            public DeviceVideoStream(IVideoParameters parameters, int streamNo)
            {
                string prefix = $"Streams[{streamNo}].";
                this.StreamNo = streamNo;
                this.StreamType = (BasicTypes.DeviceStreamType) parameters.GetAsInteger(prefix + "StreamType");
                this.IsSelected = parameters.GetAsBoolean(prefix + "IsSelected");
                this.Width = parameters.GetAsInteger(prefix + "Width");
                this.Height = parameters.GetAsInteger(prefix + "Height");
                this.Codec = (BasicTypes.DeviceCodec) parameters.GetAsInteger(prefix + "Codec");
                this.FPS = parameters.GetAsInteger(prefix + "FPS");
                // The integer is narrowed through a byte cast before becoming a flag value. Bits
                // above the low eight are dropped, and undefined low bits pass through unchanged.
                this.Level = (BasicTypes.DeviceStreamLevel) ((byte) parameters.GetAsInteger(prefix + "Level"));
            }
        }

        public enum DeviceCodec
        {
            Unknown,
            JPEG,
            MPEG4,
            H264
        }

        public enum DeviceConnectFailError
        {
            None,
            ConnectFail,
            ConnectAbort,
            ReadWriteFail,
            RemoteClosed,
            InvalidUser,
            InvalidPass,
            StreamError,
            DriverNotFound,
            NoPermissionCompany,
            LdapNotSupport,
            LdapConnectFail,
            UnSupportedModel,
            NetworkFail,
            DllLoadFail,
            AthenticationFail,
            SetupApplyFail,
            RequiredFirmUpgrade,
            MaxConnection,
            Unknown,
            PingFail,
            PingTimeout,
            PingUnreachable,
            PingTTLExceeded
        }

        /// <summary>
        /// Holds the device's streams in index order, as discovered by LoadDeviceStreams.
        /// </summary>
        public class DeviceVideoStreams
        {
            /// <summary>
            /// The field is readonly, but the list is not, so callers can still add or remove
            /// streams.
            /// </summary>
            public readonly System.Collections.Generic.List<BasicTypes.DeviceVideoStream> Streams = new System.Collections.Generic.List<BasicTypes.DeviceVideoStream>();

            /// <summary>
            /// Probes indices from 0 upward while "Streams[n].StreamType" exists and stops at the
            /// first missing index. Streams after a gap are never loaded, and a missing index 0
            /// loads nothing. The list is not cleared first, so a second call appends duplicates.
            /// </summary>
            public void LoadDeviceStreams(IVideoParameters parameters)
            {
                int streamNo = 0;
                while (true)
                {
                    if (!parameters.IsContainValue(string.Format("Streams[{0}].StreamType", streamNo)))
                    {
                        return;
                    }
                    BasicTypes.DeviceVideoStream item = new BasicTypes.DeviceVideoStream(parameters, streamNo);
                    this.Streams.Add(item);
                    streamNo++;
                }
            }

            /// <summary>
            /// Returns the first stream, in list order, whose Level shares any bit with the
            /// requested mask. Asking for High|Middle returns the first stream that is either.
            /// Asking for Unknown (0) can never match, so it returns null, and a stream whose Level
            /// is 0 is never returned.
            /// </summary>
            public BasicTypes.DeviceVideoStream GetStreamByLevel(BasicTypes.DeviceStreamLevel level)
            {
                foreach (BasicTypes.DeviceVideoStream stream in this.Streams)
                {
                    if ((stream.Level & level) != BasicTypes.DeviceStreamLevel.Unknown)
                    {
                        return stream;
                    }
                }
                return null;
            }
        }

        public enum DeviceStateEnum
        {
            NotAvaliable,
            Connecting,
            Connected,
            NotConnected,
            Signal,
            NoSignal,
            ServerConnecting,
            ServerConnected,
            ServerNotConnected,
            Searching,
            SearchFail
        }

        /// <summary>
        /// Single-bit values, so levels combine into masks for GetStreamByLevel. Middle is listed
        /// last but sits numerically between High and Low.
        /// </summary>
        [Flags]
        public enum DeviceStreamLevel : byte
        {
            Unknown = 0,
            High = 1,
            Low = 4,
            Middle = 2
        }

        public enum DeviceStreamType
        {
            Transcoding,
            StreamProfile
        }

        public enum DeviceTypeIDs
        {
            Camera,
            Audio,
            Sensor,
            Relay,
            Speaker
        }

        public enum DisplayBackgroundImageType
        {
            Closed,
            NoSignal,
            Hidden,
            Loading
        }

        public enum EnableState
        {
            Unknown,
            False,
            True
        }

        public enum ExecudeMode
        {
            Sync,
            Async
        }

        public enum FileSystemFormat
        {
            TeldaliaFS,
            ArchivedFile
        }

        public enum FileSystemOpenMode
        {
            ReadOnly,
            Recording,
            Backup
        }

        public enum FileSystemScanMode
        {
            Folders,
            Files,
            FullScan,
            CheckIndex
        }

        public enum H264Encoder
        {
            Default,
            X264,
            FFH264
        }

        public enum HealthCheckMode
        {
            Normal,
            Open,
            Close,
            Run
        }

        /// <summary>
        /// Single-bit flags combined into one settings word. No named flag uses the range from
        /// 0x100 to 0x800.
        /// </summary>
        [Flags]
        public enum IVCPSettingFlag
        {
            EnableAutoPTZ = 1,
            EnableAutoFocus = 2,
            EnablePresetTouring = 4,
            EnableVideoAnalytics = 8,
            PauseVideoAnalytics = 0x10,
            PauseVideoAnalyticsSchedule = 0x20,
            EnableVideoDeFog = 0x40,
            EnableVideoStabilization = 0x80,
            EnableWiper = 0x1000,
            EnableHeader = 0x2000,
            EnableBWMode = 0x4000,
            EnableOneShotAutoFocus = 0x8000,
            EnableThermal = 0x10000,
            EnableFAN = 0x20000,
            EnablePTZLock = 0x40000,
            EnableIRLight = 0x80000,
            EnablePlateInsant = 0x100000,
            EnablePlateLockedObj = 0x200000,
            EnableFaceInstant = 0x400000,
            EnableFaceLockedObj = 0x800000
        }

        public enum LangaugeID
        {
            OSLanguage,
            FromFile,
            FromText,
            English,
            Korean
        }

        /// <summary>
        /// Byte-backed. TRawVideoStream carries one of these values alongside a metadata pointer
        /// and size.
        /// </summary>
        public enum MetaDataType : byte
        {
            None = 0,
            MotionClear = 240,
            UDPVCAConfig = 0xf1,
            UDPVCADetect = 0xf2,
            UDPVCANoLicense = 0xf3
        }

        /// <summary>
        /// All sets every bit except the sign bit, which covers each flag defined here.
        /// </summary>
        [Flags]
        public enum MetaRenderFlags
        {
            NoneAlarmedObject = 1,
            TargetID = 2,
            ObjectMasking = 4,
            ObjectHeight = 8,
            ObjectArea = 0x10,
            ObjectSpeed = 0x20,
            ObjectClassification = 0x40,
            Zone = 0x80,
            Counter = 0x100,
            ColSig = 0x200,
            MultipleColors = 0x400,
            All = 0x7fffffff
        }

        /// <summary>
        /// Pairs an on/off switch with two MetaRenderFlags masks, one of available render items and
        /// one of enabled ones.
        /// </summary>
        public struct MetaRenderOptions
        {
            public bool Enabled;
            public BasicTypes.MetaRenderFlags AvaliableRenderFlags;
            public BasicTypes.MetaRenderFlags EnabledRenderFlags;
        }

        public enum MotionDetectAlgorithem
        {
            None,
            NormalDetector,
            AdvancedDetector,
            UDPVCAPCOpen
        }

        public enum MotionDetectMode
        {
            Disable,
            Hardware,
            Software,
            UDPVAEngine,
            Win4netVAEngine
        }

        public enum OSDDisplayKind
        {
            Live,
            Search,
            None
        }

        /// <summary>
        /// Flags in a 16-bit base type. The OSD setters handle only the eight display kinds from
        /// 0x1 to 0x80. FirstShow and AnalogFormat lie above that range and are never turned into
        /// entries.
        /// </summary>
        [Flags]
        public enum OSDKind : short
        {
            None = 0,
            BitRate = 0x10,
            Date = 2,
            DeviceName = 1,
            FrameRate = 8,
            PTZState = 0x80,
            RecordingMode = 0x20,
            Resolution = 0x40,
            Time = 4,
            FirstShow = 0x100,
            AnalogFormat = 0x200
        }

        /// <summary>
        /// Each setter records that its value was assigned, so a consumer can apply only the fields
        /// a caller actually set. Untouched fields default to hidden and Color.Empty.
        /// </summary>
        public class OSDProperty
        {
            private bool _visible;
            private bool _isVisibleChanged;
            private Color _color = Color.Empty;
            private bool _isColorChanged;

            public bool ColorChanged
            {
                get
                {
                    return this._isColorChanged;
                }
            }

            public bool VisibleChanged
            {
                get
                {
                    return this._isVisibleChanged;
                }
            }

            public bool Visible
            {
                get
                {
                    return this._visible;
                }
                set
                {
                    // Raised on every assignment regardless of value, and nothing in this class
                    // lowers it.
                    this._isVisibleChanged = true;
                    this._visible = value;
                }
            }

            public Color Color
            {
                get
                {
                    return this._color;
                }
                set
                {
                    // Like the Visible setter, this marks the color as assigned even if the value
                    // equals the current one.
                    this._isColorChanged = true;
                    this._color = value;
                }
            }
        }

        /// <summary>
        /// Per-kind OSD configuration holding plain OSDProperty entries. Its key and mask rules are
        /// the same as in CustomOSDSettings.
        /// </summary>
        public class OSDSettings
        {
            public System.Collections.Generic.Dictionary<BasicTypes.OSDKind, BasicTypes.OSDProperty> OSDProperties = new System.Collections.Generic.Dictionary<BasicTypes.OSDKind, BasicTypes.OSDProperty>();
            public BasicTypes.OSDTimeDisplayMode TimeDisplayMode;

            public bool HasValue(BasicTypes.OSDKind osdKind)
            {
                return this.OSDProperties.ContainsKey(osdKind);
            }

            /// <summary>
            /// Reports None when no entry exists, False when the entry is hidden, and True when it
            /// is shown.
            /// </summary>
            public BasicTypes.OSDState GetOSDVisible(BasicTypes.OSDKind osdKind)
            {
                if (this.HasValue(osdKind))
                {
                    if (!this.OSDProperties[osdKind].Visible)
                    {
                        return BasicTypes.OSDState.False;
                    }
                    return BasicTypes.OSDState.True;
                }
                return BasicTypes.OSDState.None;
            }

            /// <summary>
            /// Gives back the live entry, or null when the kind has none.
            /// </summary>
            public BasicTypes.OSDProperty GetOSDProperty(BasicTypes.OSDKind osdKind)
            {
                if (this.HasValue(osdKind))
                {
                    return this.OSDProperties[osdKind];
                }
                return null;
            }

            /// <summary>
            /// A new entry sets only visibility, leaving Color unassigned and ColorChanged false.
            /// </summary>
            private void _SetOSDVisible(BasicTypes.OSDKind osdKinds, BasicTypes.OSDKind osdKind, bool visible)
            {
                if ((osdKinds & osdKind) != 0)
                {
                    if (!this.OSDProperties.ContainsKey(osdKind))
                    {
                        BasicTypes.OSDProperty property = new BasicTypes.OSDProperty {
                            Visible = visible
                        };
                        this.OSDProperties.Add(osdKind, property);
                    }
                    else
                    {
                        this.OSDProperties[osdKind].Visible = visible;
                    }
                }
            }

            /// <summary>
            /// Ignores FirstShow and AnalogFormat bits in the mask and changes nothing for None.
            /// </summary>
            public void SetOSDVisible(BasicTypes.OSDKind osdKind, bool visible)
            {
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.DeviceName, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.Date, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.Time, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.FrameRate, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.BitRate, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.RecordingMode, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.Resolution, visible);
                this._SetOSDVisible(osdKind, BasicTypes.OSDKind.PTZState, visible);
            }

            /// <summary>
            /// A new entry sets only color, leaving Visible unassigned and VisibleChanged false.
            /// </summary>
            private void _SetOSDColor(BasicTypes.OSDKind osdKinds, BasicTypes.OSDKind osdKind, Color color)
            {
                if ((osdKinds & osdKind) != 0)
                {
                    if (!this.OSDProperties.ContainsKey(osdKind))
                    {
                        BasicTypes.OSDProperty property = new BasicTypes.OSDProperty {
                            Color = color
                        };
                        this.OSDProperties.Add(osdKind, property);
                    }
                    else
                    {
                        this.OSDProperties[osdKind].Color = color;
                    }
                }
            }

            public void SetOSDColor(BasicTypes.OSDKind osdKind, Color color)
            {
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.DeviceName, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.Date, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.Time, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.FrameRate, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.BitRate, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.RecordingMode, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.Resolution, color);
                this._SetOSDColor(osdKind, BasicTypes.OSDKind.PTZState, color);
            }

            /// <summary>
            /// Assigns both values, so both changed flags become true.
            /// </summary>
            private void _SetOSDProperty(BasicTypes.OSDKind osdKinds, BasicTypes.OSDKind osdKind, bool visible, Color color)
            {
                if ((osdKinds & osdKind) != 0)
                {
                    if (!this.OSDProperties.ContainsKey(osdKind))
                    {
                        BasicTypes.OSDProperty property = new BasicTypes.OSDProperty {
                            Visible = visible,
                            Color = color
                        };
                        this.OSDProperties.Add(osdKind, property);
                    }
                    else
                    {
                        this.OSDProperties[osdKind].Visible = visible;
                        this.OSDProperties[osdKind].Color = color;
                    }
                }
            }

            /// <summary>
            /// Applies visibility and color together to each display kind selected in the mask.
            /// </summary>
            public void SetOSDProperty(BasicTypes.OSDKind osdKind, bool visible, Color color)
            {
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.DeviceName, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.Date, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.Time, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.FrameRate, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.BitRate, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.RecordingMode, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.Resolution, visible, color);
                this._SetOSDProperty(osdKind, BasicTypes.OSDKind.PTZState, visible, color);
            }
        }

        /// <summary>
        /// None uses 0xff so it stays distinct from the False/True pair that GetOSDVisible reports
        /// for existing entries.
        /// </summary>
        public enum OSDState
        {
            False,
            True,
            None = 0xff
        }

        public enum OSDTimeDisplayMode
        {
            ServerTimeZone,
            LocalTimeZone,
            DeviceTimeZone
        }

        public enum ParameterTypeIDs
        {
            Unknown,
            Int32,
            String,
            Bool
        }

        public enum PictureType
        {
            Bitmap,
            JPEG
        }

        /// <summary>
        /// Byte-backed with explicit values, so it takes a single byte inside the packed
        /// TRawVideoStream.
        /// </summary>
        public enum PlayCommand : byte
        {
            Live = 0,
            PlayFWD = 1,
            PlayBWD = 2,
            SeekTime = 3,
            SeekEvent = 4,
            SkipFWD = 5,
            SkipBWD = 6,
            Stop = 7
        }

        public enum PlayStopReason
        {
            PlayStopReason_Unknown,
            PlayStopReadon_ManualStopped,
            PlayStopReason_ExceedRange,
            PlayStopReason_NoMoreData,
            PlayStopReason_Disconnected,
            PlayStopReadon_Error,
            NotSearchable
        }

        public enum PTZAbsoluteMoveType
        {
            Hardware,
            Software
        }

        public enum PTZCommand
        {
            Lock,
            Unlock,
            Move,
            Stop,
            GotoPreset,
            SetPreset,
            ClearPreset,
            ZoomIn,
            ZoomOut,
            FocusIn,
            FocusOut,
            IrisOpen,
            IrisClose,
            WiperOn,
            WiperOff,
            LightOn,
            LightOff,
            AuxOn,
            AuxOff,
            AutoFocus,
            Menu,
            StartTour,
            StopTour,
            AbsoluteMove,
            SetPosXY,
            SetAbsZoom,
            GetPosXY,
            StartObjectTracking,
            StopObjectTracking,
            InstantMove,
            InstantZoom,
            SetAreaZoomMove
        }

        public enum PTZFocusMode
        {
            On = 0,
            Off = 1,
            OneShot = 2
        }

        public enum PTZMenuControlType
        {
            Open,
            Close,
            Select
        }

        /// <summary>
        /// SoftwarePresetTour is the zero value and also the fallback of the
        /// TourType-to-PTZTourType conversion.
        /// </summary>
        public enum PTZTourType
        {
            SoftwarePresetTour,
            GeneralTour,
            PresetTour,
            PatternTour,
            SwingTour
        }

        public enum QuataDeviceOption
        {
            IncludeDevices,
            ExecuteDevices,
            AllDevices
        }

        public enum RecordBufferingMode
        {
            Auto,
            MaxTime,
            GOP
        }

        public enum RecordDetailMergeType
        {
            None,
            Hour
        }

        public enum RecordDetailSortOrder
        {
            None,
            Device,
            Hour
        }

        public enum RecordFileType
        {
            Video,
            Image
        }

        /// <summary>
        /// Single-bit save reasons held in a 16-bit mask. NoRecording is 0, meaning no bits are
        /// set, and the members are listed out of numeric order.
        /// </summary>
        [Flags]
        public enum RecordSaveMaks : ushort
        {
            Alarm = 0x20,
            FAILOVER = 0x4000,
            Continuous = 1,
            EOF = 0x2000,
            Event = 4,
            Instant = 0x40,
            Motion = 2,
            NoRecording = 0,
            PostEvent = 0x10,
            PreEvent = 8,
            Sensor = 0x80,
            SOF = 0x1000,
            Unknown = 0x8000,
            sm_Comm = 0x100,
            sm_BackgroundEvent = 0x200
        }

        /// <summary>
        /// Distinct codes, not flags: Error and Unknown occupy the top two byte values, apart from
        /// the 0 to 6 range. LoadFrom narrows the integer it reads through a byte cast.
        /// </summary>
        public enum RecordSaveMode : byte
        {
            Error = 0xff,
            EventFirst = 1,
            EventNext = 2,
            Manual = 6,
            NoRecording = 0,
            Normal = 5,
            PostEvent = 4,
            PreEvent = 3,
            Unknown = 0xfe
        }

        public enum RecordingError
        {
            OK,
            GeneralError,
            FileNotFound,
            FileNotOpened,
            NoDevice,
            NoStorage,
            NoDiskSpace,
            CreateFileFail,
            CreateFolderFail,
            WriteFail,
            ReadFail,
            SignalLoss,
            FileSizeExceed
        }

        /// <summary>
        /// Sizes are in megabytes and times in minutes or milliseconds, as the field names state.
        /// BufferingMode selects the buffering limit.
        /// </summary>
        public struct RecoderOption
        {
            public int MinFileSizeMBytes;
            public int MaxFileSizeMBytes;
            public int MaxRecordTimeMinutes;
            public BasicTypes.RecordBufferingMode BufferingMode;
            public int MaxGOPBufferCount;
            public int MaxBufferingTimeMiliseconds;
            public int MaxBufferingSizeMBytes;
        }

        /// <summary>
        /// Single-bit values, one per scaling algorithm.
        /// </summary>
        public enum ScaleFunction
        {
            SWS_FAST_BILINEAR = 1,
            SWS_BILINEAR = 2,
            SWS_BICUBIC = 4,
            SWS_X = 8,
            SWS_POINT = 0x10,
            SWS_AREA = 0x20,
            SWS_BICUBLIN = 0x40,
            SWS_GAUSS = 0x80,
            SWS_SINC = 0x100,
            SWS_LANCZOS = 0x200,
            SWS_SPLINE = 0x400
        }

        public enum SeekEventPosition
        {
            EventRecordedFrame,
            BeginOfPreRecorded,
            EndofPostRecorded
        }

        public enum SeekOption
        {
            MatchedTime,
            ForwardNearstTime,
            BackwordNearstTime,
            StartPlaying
        }

        public enum SessionType
        {
            Live,
            Playback,
            Task,
            Talk,
            Dummy = 0x2710
        }

        public enum SkipMode
        {
            Frame,
            Seconds,
            KeyFrame
        }

        public class SourceInfo
        {
            public string ServerIP;
            public int ServerPort;
            public int DeviceType;
            public int DeviceModel;
            public string UserID;
            public int CameraCount;
            public int AudioCount;
            public int SensorCount;
            public int RelayCount;
            public int StreamCount;
        }

        public enum StreamConnectionType
        {
            Default,
            TCPUnicast,
            UDPUnicast,
            UDPMulticast
        }

        /// <summary>
        /// A value type: calling LoadFrom on a copy, such as one read from a list or property,
        /// leaves the original unchanged.
        /// </summary>
        public struct StreamInformation
        {
            public DateTime StreamTime;
            public DateTime DeviceTime;
            public string StreamTimeStr;
            public string DeviceTimeStr;
            public int Width;
            public int Height;
            public BasicTypes.CODECFamily CODECFamily;
            public BasicTypes.RecordSaveMode RecordSaveMode;
            public EventTypeEnum RecordEventType;
            public int RecordEventDeviceID;
            /// <summary>
            /// Keeps the raw time strings alongside the parsed values, because a failed parse
            /// yields DateTime.MinValue and would otherwise lose the text. Times carrying a "Z" or
            /// offset suffix are stored as UTC, while times without a suffix keep an Unspecified
            /// kind.
            /// </summary>
            public void LoadFrom(IVideoParameters videoParam)
            {
                this.StreamTimeStr = videoParam.GetAsString("StreamTime");
                this.DeviceTimeStr = videoParam.GetAsString("DeviceTime");
                this.StreamTime = BasicTypes.StringToDateTime(this.StreamTimeStr);
                this.DeviceTime = BasicTypes.StringToDateTime(this.DeviceTimeStr);
                this.Width = videoParam.GetAsInteger("Width");
                this.Height = videoParam.GetAsInteger("Height");
                // Both byte-backed enums are narrowed from the integer through a byte cast, so
                // only the low eight bits are kept.
                this.CODECFamily = (BasicTypes.CODECFamily) ((byte) videoParam.GetAsInteger("CODECFamily"));
                this.RecordSaveMode = (BasicTypes.RecordSaveMode) ((byte) videoParam.GetAsInteger("RecordSaveMode"));
                this.RecordEventType = (EventTypeEnum) videoParam.GetAsInteger("RecordEventTypeID");
                this.RecordEventDeviceID = videoParam.GetAsInteger("RecordEventDeviceID");
            }
        }

        public enum StreamPacketType
        {
            None,
            TranscodeVideo
        }

        public enum StreamStatus
        {
            Undefined,
            Started,
            Stopped,
            ChangedTime,
            RaisedPlayError
        }

        /// <summary>
        /// Values 0 to 5 are sequential codec identifiers, Decompressed is -1, and from 0x20 upward
        /// each value is a single bit.
        /// </summary>
        public enum StreamType
        {
            Decompressed = -1,
            RGB24,
            YUV422,
            JPEG,
            H264,
            MPEG4,
            ARGB,
            Custom = 0x20,
            RAW = 0x40,
            MetaData = 0x80,
            RAWEx = 0x100,
            Audio = 0x200,
            StandardJPEG = 0x400,
            AllStream = 0x800,
            ExportStream = 0x1000
        }

        public enum SummaryType
        {
            ByDay,
            ByHour
        }

        /// <summary>
        /// Pack=1 removes padding, so the fields sit back to back. The total is 4 + 2 + 1 + 2 + 4 +
        /// 4 (int-backed FrameType) + 1 + 1 = 19 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct TRawVideoHeader
        {
            public uint StreamTime;
            public ushort StreamTimeMS;
            public byte CODECId;
            public ushort CODECSize;
            public uint FrameSize;
            public BasicTypes.CODECFrameType FrameType;
            public byte ChannelCount;
            public BasicTypes.RecordSaveMode SaveMode;
        }

        /// <summary>
        /// Packed with no padding. The two IntPtr fields are pointer-sized, so the total size
        /// differs between 32-bit and 64-bit processes. By default, the bool field marshals as a
        /// four-byte Win32 BOOL.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct TRawVideoStream
        {
            public BasicTypes.CODECFamily VideoCodec;
            public IntPtr VideoData;
            public int StreamNo;
            public BasicTypes.PlayCommand PlayCommand;
            public ushort StatusMask;
            public byte MotionLevel;
            public int EventTypeID;
            public int EventDeviceID;
            public BasicTypes.RecordSaveMode RecordSaveMode;
            public BasicTypes.RecordSaveMaks RecordSaveMask;
            public BasicTypes.RecordingError RecordingError;
            public bool IsAlarm;
            public BasicTypes.MetaDataType MetaDataType;
            public uint MetaDataSize;
            public IntPtr MetaData;
            public ushort EventDescriptionSize;
            /// <summary>
            /// Marshals as a pointer to a null-terminated UTF-16 string, not as inline characters.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string EventDescription;
            /// <summary>
            /// A fixed inline block of 64 bytes at the end of the structure.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x40)]
            public byte[] Reservied1;
        }

        /// <summary>
        /// Explicit offsets place cbSize at 0, the int-backed PacketType at 4 and the embedded
        /// video header at 8, with no gaps between them.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct TTranscodingHeader
        {
            [FieldOffset(0)]
            public int cbSize;
            [FieldOffset(4)]
            public BasicTypes.StreamPacketType PacketType;
            [FieldOffset(8)]
            public BasicTypes.TranscodingVideoHeder Video;
        }

        public enum TaskCommandID
        {
            QuerySnapshot,
            QueryRecordSummary,
            QueryRecordDetail,
            QueryRecordFileLists,
            QueryRecordFile,
            PlayWebRtsp
        }

        public enum TaskPriority
        {
            Critical,
            Highest,
            High,
            Middle,
            Low,
            Lowest
        }

        public enum TaskResultFormatter
        {
            Xml,
            Binary
        }

        public class SupportDeviceModelInfo
        {
            public int DeviceVendor;
            public int DeviceType;
            public int DeviceModel;
            public string DeviceVendorName;
            public string DeviceTypeName;
            public string DeviceModelName;
            public string SetupURL;
            public int DefaultPort;
            public string DefaultAdminName;
            public string DefaultUserName;
            public int DeviceCategory;
            public bool SupportSetupDLG;
            public bool SupportSetupWEB;
            public int MaximumCameraCapacity;
            public int MaximumAudioCapacity;
            public int MaximumRelayCapacity;
            public int MaximumSensorCapacity;
            public string Filename;
        }

        /// <summary>
        /// Counts of seconds: 0x708 is 1800 (30 minutes), 0xe10 is 3600 (one hour) and 0x5460 is
        /// 21600 (six hours).
        /// </summary>
        public enum TimeResolution
        {
            PerSecond = 1,
            Per10Second = 10,
            PerMinute = 60,
            Per10Minute = 600,
            Per30Minute = 0x708,
            PerHour = 0xe10,
            Per6Hour = 0x5460,
            RecordSummary = 0xff00
        }

        /// <summary>
        /// No StructLayout attribute, so the C# default sequential layout applies. It is embedded
        /// at offset 8 of TTranscodingHeader.
        /// </summary>
        public struct TranscodingVideoHeder
        {
            public int StreamNo;
            public int ProfileID;
            public BasicTypes.StreamType Codec;
            public int Width;
            public int Height;
            public bool IsKeyFrame;
            public int PictureType;
            public int PictureSeq;
            public int FrameSize;
            public IntPtr FrameBuffer;
        }

        /// <summary>
        /// Quality levels run from 7 to 11. VBR and CBR are separate single bits above that range.
        /// </summary>
        public enum VideoQuality
        {
            None,
            Low = 7,
            Normal = 8,
            Fine = 9,
            SuperFine = 10,
            UltraFine = 11,
            VBR = 0x40,
            CBR = 0x80
        }

        public enum VideoResolution
        {
            None,
            QCIF,
            CIF,
            HalfD1,
            D1,
            HD,
            FullHD,
            Custom = 0x80
        }

        public enum VideoScaler
        {
            Default,
            SWSSCALE,
            IPP
        }

        /// <summary>
        /// Combines resolution, codec, quality and rate targets with the scaler, encoder and scale
        /// function used to produce a stream.
        /// </summary>
        public struct VideoStreamProfile
        {
            public BasicTypes.VideoResolution Resolution;
            public BasicTypes.StreamType Codec;
            public BasicTypes.VideoQuality Quality;
            public int FrameRate;
            public int Bitrate;
            public int GOP;
            public int Width;
            public int Height;
            public BasicTypes.VideoScaler DefaultScaler;
            public BasicTypes.H264Encoder DefaultEncoder;
            public BasicTypes.ScaleFunction ScaleFunction;
        }

    }
}
