using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;
using Teldalia.Common.Security;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.VideoSystem.Types;
using CODECFamily = Teldalia.Common.VideoSystem.Types.BasicTypes.CODECFamily;

namespace Teldalia.Common.Entities {
    /// <summary>
    /// Camera entity for the "Cameras" table. Stored columns are change-tracked and serialized by
    /// name. The [CustomEntityProperty] members carry live runtime state and travel through
    /// GetCustomObjectData and RestoreCustomObjectData rather than the table.
    /// </summary>
    [global::System.Serializable()]
    [global::Teldalia.Common.Data.TableName("Cameras")]
    public class Camera : TeldaliaBase, INotifyPropertyChanged, global::System.Runtime.Serialization.ISerializable {

        /// <summary>
        /// Starting value of _PTZSpeed. It lies inside the 1..7 range that the PTZSpeed setter
        /// enforces.
        /// </summary>
        public const int DefaultSpeed = 4;

        /// <summary>
        /// String form of the entity kind. The EntityType property returns the enum form,
        /// EntityType.Camera, so keep the two in step if either one is ever renamed.
        /// </summary>
        public const string TypeName = "Camera";

        /// <summary>
        /// Matches FieldLength=15 on the MulticastIP column, which is enough for a dotted IPv4
        /// address.
        /// </summary>
        public const int MaxLengthMulticastIP = 15;

        /// <summary>
        /// Matches FieldLength=64 on the CameraCode column.
        /// </summary>
        public const int MaxLengthCameraCode = 64;

        /// <summary>
        /// Backing fields for the runtime custom properties. They are not table columns:
        /// GetCustomObjectData writes them only when they differ from their defaults,
        /// RestoreCustomObjectData reads them back, and ResetAllCustomFields or the narrower reset
        /// methods return them to defaults. A default added or changed here must also change in the
        /// skip test of GetCustomObjectData, or the restored value will be wrong.
        /// </summary>
        private bool _HasVideoSignal;
        private bool _HasLocalVideoSignal;
        private bool _IsInstantRecordOn;
        /// <summary>
        /// Holds the user who started instant recording. A value of 0 means no user;
        /// ResetInstantRecordCustomFields writes 0, and GetCustomObjectData leaves out 0.
        /// </summary>
        private int _InstantRecordUserID;
        /// <summary>
        /// Holds the user who holds the PTZ. Any positive value counts as a lock in PtzIsLocked and
        /// selects one of the LOCK texts in PtzStatusText; 0 means nobody holds it.
        /// </summary>
        private int _PtzUserID;
        private bool _PtzIsManualLock;
        private bool _PtzIsStartObjectTracking;
        /// <summary>
        /// Only the PtzUseRecognitionMoudle setter and RestoreCustomObjectData set this flag to
        /// true. The PtzActiveTourNumber and PtzIsStartObjectTracking setters clear it by writing
        /// the field directly, so that clearing is never change-tracked.
        /// </summary>
        private bool _PtzUseRecognitionMoudle;
        private bool _IsWiperOn;
        private bool _IsLightOn;
        private bool _IsIrisOpen;
        /// <summary>
        /// Holds the ID that ActiveRecordingSchedule resolves through the DataStore on every read.
        /// Values of 0 or less mean no active schedule.
        /// </summary>
        private int _ActiveRecordingScheduleID;
        /// <summary>
        /// Codec family reported for the stream. It is serialized only when it is not 0, and
        /// ResetAllCustomFields sets CODECFamily.Unknown without tracking the change.
        /// </summary>
        private CODECFamily _CODECFamily;
        /// <summary>
        /// Reported stream size, kept apart from LocalVideoWidth and LocalVideoHeight, which are
        /// local-only and never serialized. A value of 0 is treated as unset when serializing.
        /// </summary>
        private int _VideoWidth;
        private int _VideoHeight;
        private bool _IsLPRStarted;
        private bool _IsNVRALicensed;

        /// <summary>
        /// The calibration zoom rows are re-read from PTZCalibrationSetting by GetInterpolatedData,
        /// so they are not serialized. After deserialization this is null, and that forces a
        /// reload.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<PTZCalibrationZoomSetting> _PTZCalibrationZoomSettings;
        /// <summary>
        /// True once _PTZInterpolatedData has been built from the current calibration rows. It is
        /// cleared whenever those rows are reloaded.
        /// </summary>
        private bool _IsInterpolated;
        /// <summary>
        /// Arms one-click absolute moves. PtzStatusText reads it to add the "(ABS)" suffix. It is
        /// not part of the custom serialized data, so a deserialized camera starts with it false.
        /// </summary>
        private bool _IsReadyToMoveOneClick;
        /// <summary>
        /// Lookup table of interpolated zoom pairs, sorted by key. Keys come from the calibration
        /// ZoomRatio and values from ZoomValue.
        /// </summary>
        private SortedList<int, double> _PTZInterpolatedData;

        /// <summary>
        /// Initialized to the time the object is constructed. Because a current time is never a
        /// fixed default, GetCustomObjectData writes this field every time.
        /// </summary>
        private DateTime _LastUpdatedHasVideoSignal = DateTime.UtcNow;
        /// <summary>
        /// An empty string means no instant-record session. A session ID that equals string.Empty
        /// is left out of the serialized data.
        /// </summary>
        private string _InstantRecordActiveSessionID = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks that no instant recording has started. It is both the reset
        /// value and the value skipped on serialization.
        /// </summary>
        private DateTime _InstantRecordStartTime = DateTime.MinValue;
        /// <summary>
        /// Runtime-only timestamp. It is not serialized, so a deserialized camera starts with
        /// MinValue.
        /// </summary>
        private DateTime _PtzLastActiveTime = DateTime.MinValue;
        /// <summary>
        /// An empty string means no PTZ session. ResetPtzCustomFields writes the empty string back
        /// through the setter, so the release is tracked.
        /// </summary>
        private string _PtzActiveSessionID = string.Empty;
        /// <summary>
        /// TourType.None is the no-tour default, and it is both the reset value and the value
        /// skipped when serializing.
        /// </summary>
        private TourType _PtzActiveTourType = TourType.None;
        /// <summary>
        /// Uses -1 as the no-tour marker, not 0. Any other number, 0 included, makes PtzStatusText
        /// report TOUR.
        /// </summary>
        private int _PtzActiveTourNumber = -1;
        /// <summary>
        /// Auxiliary numbers, each followed by a comma. IsAuxOn and GetActiveAuxiliaryList depend
        /// on this exact format, and ResetPtzCustomFields leaves the list as it is.
        /// </summary>
        private string _PtzActiveAuxiliary = string.Empty;

        /// <summary>
        /// A null here means no override is set, so SupportsPTZ falls back to the device model. A
        /// value means an explicit override.
        /// </summary>
        [NonSerialized]
        private bool? _SupportsPTZ = null;

        /// <summary>
        /// Recording drive reported for the camera. An empty string is the default; it is not
        /// serialized and is not touched by ResetAllCustomFields.
        /// </summary>
        private string _CurrentRecordDrive = string.Empty;

        /// <summary>
        /// Cached result of MemberProximityCameras, filtered on RelatedCameraID. Its refresh time,
        /// _MemberProximityCamerasUpdatedTime, decides when the list is rebuilt.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<ProximityCamera> _MemberProximityCameras = new SortedBindingList<ProximityCamera>();

        /// <summary>
        /// Passed by reference to CheckEntityChangedTime through a local copy.
        /// ResetCustomRelatedRefreshTimes sets it back to MinValue so that the next read reloads
        /// the list.
        /// </summary>
        private DateTime _MemberProximityCamerasUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Runtime PTZ speed. The PTZSpeed setter keeps it within 1..7. It is separate from the
        /// DefaultPTZSpeed column and is not written by either serialization method.
        /// </summary>
        private int _PTZSpeed = DefaultSpeed;

        /// <summary>
        /// DateTime.MinValue means no traffic counting window has started yet.
        /// UpdateTrafficFlowCount sets it to the local time when a window opens and again each time
        /// a window is graded.
        /// </summary>
        private DateTime _lastTrafficCheckTime = DateTime.MinValue;
        /// <summary>
        /// Refresh time for the calibration rows used by GetInterpolatedData. Setting it to
        /// MinValue, as ResetCustomRelatedRefreshTimes does, makes the next interpolation check
        /// reload the rows.
        /// </summary>
        private DateTime _PTZInterpolatedUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Last absolute PTZ position known to this object. InstantMove and InstantZoom start from
        /// it and store their result back, so it must hold the camera's real position before either
        /// is called.
        /// </summary>
        private sAbsCurrentPositionInfo _AbsolutionPosition = new sAbsCurrentPositionInfo();

        #region custom data properties

        /// <summary>
        /// Video signal reported for the camera. CameraStatus combines it with HasLocalVideoSignal,
        /// and LastUpdatedCameraStatus uses the timestamp that the setter keeps beside it.
        /// </summary>
        [CustomEntityProperty]
        public bool HasVideoSignal {
            get {
                return this._HasVideoSignal;
            }
            set {
                // The timestamp is updated only on a real change. Repeated reports of the same
                // signal state leave LastUpdatedHasVideoSignal, and so LastUpdatedCameraStatus,
                // unchanged.
                if(value != this._HasVideoSignal) {
                    // The old value is handed to the change tracker before the field is
                    // overwritten, which is why tracking comes first here and in every other
                    // setter of this class.
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("HasVideoSignal", this._HasVideoSignal, value); }
                    this._HasVideoSignal = value;
                    // The stamp is taken in UTC. LastUpdatedCameraStatus compares it directly with
                    // the device's LastUpdatedIsConnectedTime, so both must use the same clock.
                    this.LastUpdatedHasVideoSignal = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// Local-only signal flag. It is not change-tracked and not serialized, and CameraStatus
        /// ORs it with HasVideoSignal.
        /// </summary>
        public bool HasLocalVideoSignal {
            get {
                return this._HasLocalVideoSignal;
            }
            set {
                // An equal value returns early. This property raises no PropertyChanged and
                // records no field change in either case.
                if(value == this._HasLocalVideoSignal) { return; }
                this._HasLocalVideoSignal = value;
            }
        }

        /// <summary>
        /// Normally written by the HasVideoSignal setter. A direct assignment is also
        /// change-tracked, and the deserialization path writes the field without tracking.
        /// </summary>
        [CustomEntityProperty]
        public DateTime LastUpdatedHasVideoSignal {
            get {
                return this._LastUpdatedHasVideoSignal;
            }
            set {
                if(value != this._LastUpdatedHasVideoSignal) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("LastUpdatedHasVideoSignal", this._LastUpdatedHasVideoSignal, value); }
                    this._LastUpdatedHasVideoSignal = value;
                }
            }
        }

        /// <summary>
        /// Identifies the running instant-record session, or is empty when none runs. The
        /// inequality test compares string values, so assigning an equal string changes nothing and
        /// records nothing.
        /// </summary>
        [CustomEntityProperty]
        public string InstantRecordActiveSessionID {
            get {
                return this._InstantRecordActiveSessionID;
            }
            set {
                if(value != this._InstantRecordActiveSessionID) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("InstantRecordActiveSessionID", this._InstantRecordActiveSessionID, value); }
                    this._InstantRecordActiveSessionID = value;
                }
            }
        }

        /// <summary>
        /// Instant-record on/off state. ResetInstantRecordCustomFields turns it off through this
        /// setter, so the change is tracked when tracking is enabled.
        /// </summary>
        [CustomEntityProperty]
        public bool IsInstantRecordOn {
            get {
                return this._IsInstantRecordOn;
            }
            set {
                if(value != this._IsInstantRecordOn) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsInstantRecordOn", this._IsInstantRecordOn, value); }
                    this._IsInstantRecordOn = value;
                }
            }
        }

        /// <summary>
        /// A value of 0 means no user owns the instant recording; 0 is also the value that
        /// GetCustomObjectData skips.
        /// </summary>
        [CustomEntityProperty]
        public int InstantRecordUserID {
            get {
                return this._InstantRecordUserID;
            }
            set {
                if(value != this._InstantRecordUserID) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("InstantRecordUserID", this._InstantRecordUserID, value); }
                    this._InstantRecordUserID = value;
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue means not recording, and serialization skips it. The value is stored
        /// as given, with no UTC conversion.
        /// </summary>
        [CustomEntityProperty]
        public DateTime InstantRecordStartTime {
            get {
                return this._InstantRecordStartTime;
            }
            set {
                if(value != this._InstantRecordStartTime) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("InstantRecordStartTime", this._InstantRecordStartTime, value); }
                    this._InstantRecordStartTime = value;
                }
            }
        }

        /// <summary>
        /// ResetPtzCustomFields writes 0 here through the setter, so releasing the PTZ is recorded
        /// as a field change when tracking is on.
        /// </summary>
        [CustomEntityProperty]
        public int PtzUserID {
            get {
                return this._PtzUserID;
            }
            set {
                if(value != this._PtzUserID) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PtzUserID", this._PtzUserID, value); }
                    this._PtzUserID = value;
                }
            }
        }

        /// <summary>
        /// A lock that has no user ID behind it. PtzIsLocked reports true while it is set, but
        /// PtzStatusText does not read it, so a manual lock alone still shows PTZ or PTZ(ABS).
        /// </summary>
        [CustomEntityProperty]
        public bool PtzIsManualLock {
            get {
                return this._PtzIsManualLock;
            }
            set {
                if(value != this._PtzIsManualLock) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PtzIsManualLock", this._PtzIsManualLock, value); }
                    this._PtzIsManualLock = value;
                }
            }
        }

        /// <summary>
        /// The PTZ is locked either by the manual flag or by any user ID greater than 0. A user ID
        /// of 0 means no user holds it.
        /// </summary>
        public bool PtzIsLocked {
            get {
                // Example: manual lock off and user 12 gives true; manual lock off and user 0
                // gives false; manual lock on and user 0 gives true.
                if(this.PtzIsManualLock || this.PtzUserID > 0) {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Not a custom entity property, so it is not change-tracked and not serialized.
        /// </summary>
        public DateTime PtzLastActiveTime {
            get {
                return this._PtzLastActiveTime;
            }
            set {
                // Only an unequal value is stored. No change is tracked and no notification is
                // raised, matching the fact that this time is not serialized.
                if(value != this._PtzLastActiveTime) {
                    this._PtzLastActiveTime = value;
                }
            }
        }

        /// <summary>
        /// Identifies the client session that controls the PTZ. An empty string means none, and it
        /// is skipped on serialization.
        /// </summary>
        [CustomEntityProperty]
        public string PtzActiveSessionID {
            get {
                return this._PtzActiveSessionID;
            }
            set {
                if(value != this._PtzActiveSessionID) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PtzActiveSessionID", this._PtzActiveSessionID, value); }
                    this._PtzActiveSessionID = value;
                }
            }
        }

        /// <summary>
        /// Kind of tour that is running. TourType.None is both the reset value and the
        /// serialization default; PtzStatusText uses the tour number, not this type, to decide on
        /// TOUR.
        /// </summary>
        [CustomEntityProperty]
        public TourType PtzActiveTourType {
            get {
                return this._PtzActiveTourType;
            }
            set {
                if(value != this._PtzActiveTourType) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PtzActiveTourType", this._PtzActiveTourType, value); }
                    this._PtzActiveTourType = value;
                }
            }
        }

        /// <summary>
        /// Tour number that is running, with -1 meaning none. Starting a tour with a positive
        /// number has a side effect on recognition mode, shown inside the setter.
        /// </summary>
        [CustomEntityProperty]
        public int PtzActiveTourNumber {
            get {
                return this._PtzActiveTourNumber;
            }
            set {
                if(value != this._PtzActiveTourNumber) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PtzActiveTourNumber", this._PtzActiveTourNumber, value); }
                    // The new number is stored before the recognition flag is cleared, so a
                    // listener on the change tracker sees the tour change first.
                    this._PtzActiveTourNumber = value;

                    // Starting a positive-numbered tour turns recognition mode off. The direct
                    // field write skips change tracking for that flag.
                    if(value > 0) {
                        this._PtzUseRecognitionMoudle = false;
                    }
                }
            }
        }

        /// <summary>
        /// Comma-terminated list of active auxiliary outputs. The setter stores the string exactly
        /// as given, so callers must keep the "n," format that IsAuxOn and GetActiveAuxiliaryList
        /// parse.
        /// </summary>
        [CustomEntityProperty]
        public string PtzActiveAuxiliary {
            get {
                return this._PtzActiveAuxiliary;
            }
            set {
                if(value != this._PtzActiveAuxiliary) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PtzActiveAuxiliary", this._PtzActiveAuxiliary, value); }
                    this._PtzActiveAuxiliary = value;
                }
            }
        }

        /// <summary>
        /// Auto-tracking state. PtzStatusText shows AUTO for it only when neither recognition mode
        /// nor a tour is active.
        /// </summary>
        [CustomEntityProperty]
        public bool PtzIsStartObjectTracking {
            get {
                return this._PtzIsStartObjectTracking;
            }
            set {
                if(value!= this._PtzIsStartObjectTracking) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PtzIsStartObjectTracking", this._PtzIsStartObjectTracking, value); }
                    this._PtzIsStartObjectTracking = value;

                    // Turning object tracking on also turns recognition mode off, again without
                    // tracking that field change.
                    if(value) {
                        this._PtzUseRecognitionMoudle = false;
                    }
                }
            }
        }

        /// <summary>
        /// Recognition mode flag, the top priority in PtzStatusText. Turning it on does not stop a
        /// tour or auto tracking; only those two setters turn it off.
        /// </summary>
        [CustomEntityProperty]
        public bool PtzUseRecognitionMoudle {
            get {
                return this._PtzUseRecognitionMoudle;
            }
            set {
                if(value != this._PtzUseRecognitionMoudle)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PtzUseRecognitionMoudle", this._PtzUseRecognitionMoudle, value); }
                    this._PtzUseRecognitionMoudle = value;
                }
            }
        }

        /// <summary>
        /// The order here is a priority: recognition, then tour, then auto tracking, then user
        /// lock, then free PTZ. "(ABS)" is added when one-click absolute moves are armed. Any tour
        /// number other than -1 counts as a tour, including 0.
        /// </summary>
        public string PtzStatusText {
            get {
                // Example: tour 3 running while user 7 holds the lock shows TOUR, because the tour
                // test comes before the user lock test.
                if(this.PtzUseRecognitionMoudle)
                    return "LPR";
                if(this.PtzActiveTourNumber != -1)
                {
                    return "TOUR";
                }
                if(this.PtzIsStartObjectTracking)
                {
                    return "AUTO";
                }
                // The lock text depends only on a positive user ID. PtzIsManualLock is not
                // consulted here.
                if(this.PtzUserID > 0) {
                    if(this._IsReadyToMoveOneClick)
                        return "LOCK(ABS)";
                    else
                        return "LOCK";
                }
                if(this._IsReadyToMoveOneClick)
                    return "PTZ(ABS)";
                return "PTZ";
            }
        }

        /// <summary>
        /// Overall PTZ capability: an explicit override when one is set, otherwise the device
        /// model's flag. The Supports* sub-feature properties read the override field directly
        /// rather than this property.
        /// </summary>
        public bool SupportsPTZ {
            get {
                // With no override set, the answer comes from the device model. With no device
                // model it is false.
                if(!this._SupportsPTZ.HasValue) {
                    if(this.NetworkDeviceModel == null) { return false; }

                    return this.NetworkDeviceModel.SupportsPTZ;
                }
                else {
                    return this._SupportsPTZ.Value;
                }
            }
            set {
                // The setter is skipped only when an override already exists with the same value.
                // The first assignment always records an override, even if it matches the device
                // model.
                if(this._SupportsPTZ.HasValue && this._SupportsPTZ.Value == value) { return; }

                // The old value given to the tracker is the nullable override, so the first
                // assignment reports null as the previous value.
                if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("SupportsPTZ", this._SupportsPTZ, value); }
                this._SupportsPTZ = value;
            }
        }

        /// <summary>
        /// Clears the runtime fields that say who controls the PTZ and what it is running. Most
        /// writes go through setters and are tracked; PtzLastActiveTime is untracked and the
        /// override is dropped directly. PtzActiveAuxiliary and PtzUseRecognitionMoudle are left
        /// unchanged, and writing -1 or false here does not clear recognition mode, because only a
        /// positive tour or tracking turned on does that.
        /// </summary>
        public void ResetPtzCustomFields() {
            this.PtzActiveSessionID = string.Empty;
            this.PtzIsManualLock = false;
            this.PtzLastActiveTime = DateTime.MinValue;
            this.PtzUserID = 0;
            // -1, not 0, is the no-tour value. Resetting to 0 would still read as TOUR in
            // PtzStatusText and would be written out on serialization.
            this.PtzActiveTourNumber = -1;
            this.PtzActiveTourType = TourType.None;

            this.PtzIsStartObjectTracking = false;
            // Writing the field directly drops the override without change tracking, so
            // SupportsPTZ falls back to the device model again.
            this._SupportsPTZ = null;
        }

        /// <summary>
        /// Returns the four instant-record fields to their defaults through their setters, so each
        /// change is tracked. These defaults are the same ones GetCustomObjectData leaves out.
        /// </summary>
        public void ResetInstantRecordCustomFields() {
            this.InstantRecordActiveSessionID = string.Empty;
            this.InstantRecordStartTime = DateTime.MinValue;
            this.InstantRecordUserID = 0;
            this.IsInstantRecordOn = false;
        }

        /// <summary>
        /// _PtzActiveAuxiliary holds numbers, each followed by a comma, such as "2,5,". This method
        /// looks for the whole entry ",n," in the list with a comma put before it.
        /// </summary>
        public bool IsAuxOn(int auxNumber) {
            // Example: for the list "2,15," and aux 5, the searched text ",2,15," has no ",5,", so
            // the result is false; aux 15 finds ",15," and gives true. Aux 1 does not match inside
            // 15, because the pattern needs commas on both sides.
            return ("," + this._PtzActiveAuxiliary).IndexOf("," + auxNumber.ToString() + ",", StringComparison.Ordinal) != -1;
        }

        /// <summary>
        /// Parses the comma-separated auxiliary list and skips empty pieces, such as the one after
        /// the trailing comma. A piece that is not numeric makes Convert.ToInt32 throw.
        /// </summary>
        public List<int> GetActiveAuxiliaryList() {
            // Example: "2,5," splits into "2", "5" and a trailing empty piece, which gives [2, 5].
            // An empty list string gives one empty piece and so an empty result.
            string[] items = this._PtzActiveAuxiliary.Split(new char[] { ',' });
            List<int> nItems = new List<int>();
            foreach(string item in items) {
                if(string.IsNullOrEmpty(item)) { continue; }
                nItems.Add(Convert.ToInt32(item));
            }
            return nItems;
        }

        /// <summary>
        /// Runtime wiper state. SupportsWiper says whether the model has a wiper.
        /// ResetAllCustomFields clears this field directly without tracking.
        /// </summary>
        [CustomEntityProperty]
        public bool IsWiperOn {
            get {
                return this._IsWiperOn;
            }
            set {
                if(value != this._IsWiperOn) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsWiperOn", this._IsWiperOn, value); }
                    this._IsWiperOn = value;
                }
            }
        }

        /// <summary>
        /// Runtime light state. SupportsLight gates the feature, and the reset in
        /// ResetAllCustomFields bypasses this setter.
        /// </summary>
        [CustomEntityProperty]
        public bool IsLightOn {
            get {
                return this._IsLightOn;
            }
            set {
                if(value != this._IsLightOn) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsLightOn", this._IsLightOn, value); }
                    this._IsLightOn = value;
                }
            }
        }

        /// <summary>
        /// Runtime iris state. It is serialized only when true and is cleared directly by
        /// ResetAllCustomFields.
        /// </summary>
        [CustomEntityProperty]
        public bool IsIrisOpen {
            get {
                return this._IsIrisOpen;
            }
            set {
                if(value != this._IsIrisOpen) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsIrisOpen", this._IsIrisOpen, value); }
                    this._IsIrisOpen = value;
                }
            }
        }

        /// <summary>
        /// ID of the recording schedule in force now. The schedule object is not cached;
        /// ActiveRecordingSchedule looks it up on every read.
        /// </summary>
        [CustomEntityProperty]
        public int ActiveRecordingScheduleID {
            get {
                return this._ActiveRecordingScheduleID;
            }
            set {
                if(value != this._ActiveRecordingScheduleID) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("ActiveRecordingScheduleID", this._ActiveRecordingScheduleID, value); }
                    this._ActiveRecordingScheduleID = value;
                }
            }
        }

        /// <summary>
        /// The schedule is looked up on every call, and only for IDs greater than 0. With no
        /// DataStore the result is null.
        /// </summary>
        public RecordingSchedule ActiveRecordingSchedule {
            get {
                // Example: ID 7 with a DataStore returns FindEntityByID<RecordingSchedule>(7); ID
                // 0 returns null without a lookup. IsMotionDetectionActive and IsPreAlarmActive
                // each perform this lookup more than once per call.
                if(this.DataStore != null && this.ActiveRecordingScheduleID > 0) {
                    return this.DataStore.FindEntityByID<RecordingSchedule>(this.ActiveRecordingScheduleID);
                }

                return null;
            }
        }

        /// <summary>
        /// Recording drive reported for this camera. It is serialized only when not empty and is
        /// kept by ResetAllCustomFields.
        /// </summary>
        [CustomEntityProperty]
        public string CurrentRecordDrive {
            get {
                return this._CurrentRecordDrive;
            }
            set {
                if(value != this._CurrentRecordDrive) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("CurrentRecordDrive", this._CurrentRecordDrive, value); }
                    this._CurrentRecordDrive = value;
                }
            }
        }

        /// <summary>
        /// Reported codec family, change-tracked like the other custom properties. The local codec
        /// in LocalCodecType is kept separately and never tracked.
        /// </summary>
        [CustomEntityProperty]
        public CODECFamily CODECFamily {
            get {
                return this._CODECFamily;
            }
            set {
                if(value != this._CODECFamily) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("CODECFamily", this._CODECFamily, value); }
                    this._CODECFamily = value;
                }
            }
        }

        /// <summary>
        /// Local-only codec, video width and video height. They are excluded from both binary and
        /// XML serialization.
        /// </summary>
        [NonSerialized]
        private RecordingCodecType _LocalCodecType;
        [XmlIgnore]
        public RecordingCodecType LocalCodecType {
            get {
                return _LocalCodecType;
            }
            set {
                _LocalCodecType = value;
            }
        }

        /// <summary>
        /// Reported video width. 0 is the unset value; it is skipped when serializing and written
        /// back by ResetAllCustomFields.
        /// </summary>
        [CustomEntityProperty]
        public int VideoWidth {
            get {
                return this._VideoWidth;
            }
            set {
                if(value != this._VideoWidth) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("VideoWidth", this._VideoWidth, value); }
                    this._VideoWidth = value;
                }
            }
        }

        [NonSerialized]
        private int _LocalVideoWidth;
        [XmlIgnore]
        public int LocalVideoWidth {
            get {
                return _LocalVideoWidth;
            }
            set {
                _LocalVideoWidth = value;
            }
        }

        [NonSerialized]
        private int _LocalVideoHeight;
        [XmlIgnore]
        public int LocalVideoHeight {
            get {
                return _LocalVideoHeight;
            }
            set {
                _LocalVideoHeight = value;
            }
        }

        /// <summary>
        /// Reported video height, handled in the same way as VideoWidth.
        /// </summary>
        [CustomEntityProperty]
        public int VideoHeight {
            get {
                return this._VideoHeight;
            }
            set {
                if(value != this._VideoHeight) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("VideoHeight", this._VideoHeight, value); }
                    this._VideoHeight = value;
                }
            }
        }

        /// <summary>
        /// Runtime flag for recognition that has started. It is separate from IsEnableLPR, which
        /// checks whether an LPR detection event is configured.
        /// </summary>
        [CustomEntityProperty]
        public bool IsLPRStarted {
            get {
                return this._IsLPRStarted;
            }
            set {
                if(value != this._IsLPRStarted) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsLPRStarted", this._IsLPRStarted, value); }
                    this._IsLPRStarted = value;
                }
            }
        }

        /// <summary>
        /// Runtime licence flag. It is serialized only when true and cleared directly by
        /// ResetAllCustomFields.
        /// </summary>
        [CustomEntityProperty]
        public bool IsNVRALicensed {
            get {
                return this._IsNVRALicensed;
            }
            set {
                if(value != this._IsNVRALicensed) {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsNVRALicensed", this._IsNVRALicensed, value); }
                    this._IsNVRALicensed = value;
                }
            }
        }

        /// <summary>
        /// HasVideoSignal goes through its setter, so the reset is change-tracked and stamps
        /// LastUpdatedHasVideoSignal. The fields set below are written directly without tracking.
        /// </summary>
        public override void ResetAllCustomFields() {
            // ResetAllCustomFields does not touch HasLocalVideoSignal, CurrentRecordDrive, the
            // local codec and size fields, PtzActiveAuxiliary or PtzUseRecognitionMoudle. Clear
            // those separately if a full reset is needed.
            this.HasVideoSignal = false;

            // This call also drops the SupportsPTZ override, so after a full reset the capability
            // comes from the device model again.
            this.ResetPtzCustomFields();
            this.ResetInstantRecordCustomFields();
            this._IsWiperOn = false;
            this._IsLightOn = false;
            this._IsIrisOpen = false;

            this._ActiveRecordingScheduleID = 0;
            this._CODECFamily = CODECFamily.Unknown;
            this._VideoWidth = 0;
            this._VideoHeight = 0;
            this._IsLPRStarted = false;
            this._IsNVRALicensed = false;
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Restores only the keys that are present. GetCustomObjectData leaves out default values,
        /// so a missing key keeps the field initializer value, for example -1 for
        /// PtzActiveTourNumber. Values go through Convert.ChangeType, and a key whose value cannot
        /// be converted throws here.
        /// </summary>
        protected override void RestoreCustomObjectData(Dictionary<string, object> dicInfo) {
            
            // Values go straight into the fields, so restoring tracks no changes and skips the
            // setter side effects, such as the HasVideoSignal timestamp or clearing recognition
            // mode.
            if(dicInfo.ContainsKey("HasVideoSignal")) {
                this._HasVideoSignal = (bool)Convert.ChangeType(dicInfo["HasVideoSignal"], typeof(bool));
            }
            if(dicInfo.ContainsKey("LastUpdatedHasVideoSignal")) {
                this._LastUpdatedHasVideoSignal = (DateTime)Convert.ChangeType(dicInfo["LastUpdatedHasVideoSignal"], typeof(DateTime));
            }
            if(dicInfo.ContainsKey("InstantRecordActiveSessionID")) {
                this._InstantRecordActiveSessionID = (string)Convert.ChangeType(dicInfo["InstantRecordActiveSessionID"], typeof(string));
            }
            if(dicInfo.ContainsKey("IsInstantRecordOn")) {
                this._IsInstantRecordOn = (bool)Convert.ChangeType(dicInfo["IsInstantRecordOn"], typeof(bool));
            }
            if(dicInfo.ContainsKey("InstantRecordUserID")) {
                this._InstantRecordUserID = (int)Convert.ChangeType(dicInfo["InstantRecordUserID"], typeof(int));
            }
            if(dicInfo.ContainsKey("InstantRecordStartTime")) {
                this._InstantRecordStartTime = (DateTime)Convert.ChangeType(dicInfo["InstantRecordStartTime"], typeof(DateTime));
            }
            if(dicInfo.ContainsKey("PtzUserID")) {
                this._PtzUserID = (int)Convert.ChangeType(dicInfo["PtzUserID"], typeof(int));
            }
            if(dicInfo.ContainsKey("PtzIsManualLock")) {
                this._PtzIsManualLock = (bool)Convert.ChangeType(dicInfo["PtzIsManualLock"], typeof(bool));
            }
            if(dicInfo.ContainsKey("PtzActiveSessionID")) {
                this._PtzActiveSessionID = (string)Convert.ChangeType(dicInfo["PtzActiveSessionID"], typeof(string));
            }
            if (dicInfo.ContainsKey("PtzActiveTourType")) {
                // Convert.ChangeType returns the value unchanged when it already has the target
                // type, which is the case for the enum values that GetCustomObjectData writes.
                this._PtzActiveTourType = (TourType)Convert.ChangeType(dicInfo["PtzActiveTourType"], typeof(TourType));
            }
            if (dicInfo.ContainsKey("PtzActiveTourNumber")) {
                this._PtzActiveTourNumber = (int)Convert.ChangeType(dicInfo["PtzActiveTourNumber"], typeof(int));
            }
            if (dicInfo.ContainsKey("PtzActiveAuxiliary")) {
                this._PtzActiveAuxiliary = (string)Convert.ChangeType(dicInfo["PtzActiveAuxiliary"], typeof(string));
            }
            if(dicInfo.ContainsKey("PtzIsStartObjectTracking")) {
                this._PtzIsStartObjectTracking = (bool)Convert.ChangeType(dicInfo["PtzIsStartObjectTracking"], typeof(bool));
            }
            if (dicInfo.ContainsKey("PtzUseRecognitionMoudle")) {
                this._PtzUseRecognitionMoudle = (bool)Convert.ChangeType(dicInfo["PtzUseRecognitionMoudle"], typeof(bool));
            }
            if (dicInfo.ContainsKey("IsWiperOn")) {
                this._IsWiperOn = (bool)Convert.ChangeType(dicInfo["IsWiperOn"], typeof(bool));
            }
            if (dicInfo.ContainsKey("IsLightOn")) {
                this._IsLightOn = (bool)Convert.ChangeType(dicInfo["IsLightOn"], typeof(bool));
            }
            if(dicInfo.ContainsKey("IsIrisOpen")) {
                this._IsIrisOpen = (bool)Convert.ChangeType(dicInfo["IsIrisOpen"], typeof(bool));
            }
            if(dicInfo.ContainsKey("ActiveRecordingScheduleID")) {
                this._ActiveRecordingScheduleID = (int)Convert.ChangeType(dicInfo["ActiveRecordingScheduleID"], typeof(int));
            }
            if (dicInfo.ContainsKey("CurrentRecordDrive")) {
                this._CurrentRecordDrive = (string)Convert.ChangeType(dicInfo["CurrentRecordDrive"], typeof(string));
            }
            if(dicInfo.ContainsKey("CODECFamily")) {
                this._CODECFamily = (CODECFamily)Convert.ChangeType(dicInfo["CODECFamily"], typeof(CODECFamily));
            }

            if(dicInfo.ContainsKey("VideoWidth")) {
                this._VideoWidth = (int)Convert.ChangeType(dicInfo["VideoWidth"], typeof(int));
            }
            if(dicInfo.ContainsKey("VideoHeight")) {
                this._VideoHeight = (int)Convert.ChangeType(dicInfo["VideoHeight"], typeof(int));
            }
            if(dicInfo.ContainsKey("IsLPRStarted")) {
                this._IsLPRStarted = (bool)Convert.ChangeType(dicInfo["IsLPRStarted"], typeof(bool));
            }
            if(dicInfo.ContainsKey("IsNVRALicensed")) {
                this._IsNVRALicensed = (bool)Convert.ChangeType(dicInfo["IsNVRALicensed"], typeof(bool));
            }
        }

        /// <summary>
        /// Writes each runtime field only when it differs from its default, to keep the payload
        /// small. The defaults used here must match the field initializers, or values will be lost
        /// on restore.
        /// </summary>
        protected override void GetCustomObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            // The key names written here must match, character for character, the names read in
            // RestoreCustomObjectData.
            if (this._HasVideoSignal == true) {
                info.AddValue("HasVideoSignal", this._HasVideoSignal);
            }
            // Always written, because its initializer is the current time rather than a fixed
            // default.
            info.AddValue("LastUpdatedHasVideoSignal", this._LastUpdatedHasVideoSignal);
            // A null session ID does not equal string.Empty, so it is written with a null value
            // rather than skipped.
            if (this._InstantRecordActiveSessionID != string.Empty) {
                info.AddValue("InstantRecordActiveSessionID", this._InstantRecordActiveSessionID);
            }
            if (this._IsInstantRecordOn == true) {
                info.AddValue("IsInstantRecordOn", this._IsInstantRecordOn);
            }
            if (this._InstantRecordUserID != 0) {
                info.AddValue("InstantRecordUserID", this._InstantRecordUserID);
            }
            if (this._InstantRecordStartTime != DateTime.MinValue) {
                info.AddValue("InstantRecordStartTime", this._InstantRecordStartTime);
            }
            // 0 is the default for every integer user and schedule ID here, matching both the
            // field defaults and the reset methods.
            if (this._PtzUserID != 0) {
                info.AddValue("PtzUserID", this._PtzUserID);
            }
            if (this._PtzIsManualLock == true) {
                info.AddValue("PtzIsManualLock", this._PtzIsManualLock);
            }
            if (this._PtzActiveSessionID != string.Empty) {
                info.AddValue("PtzActiveSessionID", this._PtzActiveSessionID);
            }
            if (this._PtzActiveTourType != TourType.None) {
                info.AddValue("PtzActiveTourType", this._PtzActiveTourType);
            }
            // The "no tour" value is -1, not 0, so 0 is written like any other value.
            if (this._PtzActiveTourNumber != -1) {
                info.AddValue("PtzActiveTourNumber", this._PtzActiveTourNumber);
            }
            // An empty auxiliary list is skipped; a list such as "2," is written as it stands.
            if (this._PtzActiveAuxiliary != string.Empty) {
                info.AddValue("PtzActiveAuxiliary", this._PtzActiveAuxiliary);
            }
            if (this._PtzIsStartObjectTracking == true) {
                info.AddValue("PtzIsStartObjectTracking", this._PtzIsStartObjectTracking);
            }
            if (this._PtzUseRecognitionMoudle == true) {
                info.AddValue("PtzUseRecognitionMoudle", this._PtzUseRecognitionMoudle);
            }
            if (this._IsWiperOn == true) {
                info.AddValue("IsWiperOn", this._IsWiperOn);
            }
            if (this._IsLightOn == true) {
                info.AddValue("IsLightOn", this._IsLightOn);
            }
            if (this._IsIrisOpen == true) {
                info.AddValue("IsIrisOpen", this._IsIrisOpen);
            }
            if (this._ActiveRecordingScheduleID != 0) {
                info.AddValue("ActiveRecordingScheduleID", this._ActiveRecordingScheduleID);
            }
            if (this._CurrentRecordDrive != string.Empty) {
                info.AddValue("CurrentRecordDrive", this._CurrentRecordDrive);
            }
            // 0 is taken as the default family. ResetAllCustomFields resets to
            // CODECFamily.Unknown.
            if (this._CODECFamily != 0) {
                info.AddValue("CODECFamily", this._CODECFamily);
            }
            if (this._VideoWidth != 0) {
                info.AddValue("VideoWidth", this._VideoWidth);
            }
            if (this._VideoHeight != 0) {
                info.AddValue("VideoHeight", this._VideoHeight);
            }
            if (this._IsLPRStarted == true) {
                info.AddValue("IsLPRStarted", this._IsLPRStarted);
            }
            if (this._IsNVRALicensed == true) {
                info.AddValue("IsNVRALicensed", this._IsNVRALicensed);
            }
        }

        /// <summary>
        /// Returns -1 when there is no DataStore, no device, or the device has no positive SiteID.
        /// </summary>
        private int PtzLockAccessLevel(IPrivilegeOwner privOwner) {
            // Reads Device three times, and each read may reload it from the DataStore. The level
            // is asked for the given owner on the device's site, for the site-level PTZ lock
            // permission.
            if(this.DataStore != null && this.Device != null && this.Device.SiteID > 0) {
                return this.DataStore.PermissionManager.GetPrivilegeLevel(privOwner, PermissionsEnum.Site_PTZLockAccessLevel, this.Device.SiteID); ;
            }

            return -1;
        }

        /// <summary>
        /// Setting these times to MinValue makes the next read of MemberProximityCameras and of the
        /// interpolation table reload from the DataStore.
        /// </summary>
        protected override void ResetCustomRelatedRefreshTimes() {
            this._MemberProximityCamerasUpdatedTime = DateTime.MinValue;
            this._PTZInterpolatedUpdatedTime = DateTime.MinValue;

            // Runs the base implementation after clearing this class's own refresh times.
            base.ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Lists the ProximityCamera rows whose RelatedCameraID is this camera. ProximityCameras
        /// filters on CameraID instead. The list is reloaded only when CheckEntityChangedTime
        /// reports newer ProximityCamera data.
        /// </summary>
        [ForeignKey("RelatedCameraID", typeof(ProximityCamera))]
        public SortedBindingList<ProximityCamera> MemberProximityCameras {
            get {
                // Works on a local copy of the stored time. CheckEntityChangedTime updates the
                // copy by reference, and the field takes the new time only after the list has been
                // reloaded.
                DateTime updatedTime = this._MemberProximityCamerasUpdatedTime;
                // With no DataStore, or with an unsaved camera whose ID is 0 or less, the cached
                // list is returned as it stands, which may be empty.
                if(DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<ProximityCamera>(ref updatedTime)) {
                    this._MemberProximityCameras = DataStore.GetEntityList<ProximityCamera>()
                                                     .Filter(EntityField.ProximityCamera_RelatedCameraID, this._CameraID);
                    this._MemberProximityCamerasUpdatedTime = updatedTime;
                }

                return this._MemberProximityCameras;
            }
            set {
                // A list assigned here stays in place until changed ProximityCamera data triggers
                // the next reload.
                this._MemberProximityCameras = value;
            }
        }

        /// <summary>
        /// With no device the status is Disconnected. With a connected device, status is OK when
        /// either signal flag is set, otherwise Problem. With a disconnected device, the local live
        /// connection decides: OK when there is a signal, otherwise Connecting or Problem depending
        /// on that connection's state.
        /// </summary>
        public ConnectionStatus CameraStatus {
            get {
                if(this.Device == null) {
                    return ConnectionStatus.Disconnected;
                }

                // Example: device connected, HasVideoSignal false and local signal true gives OK;
                // both signals false gives Problem.
                if(this.Device.IsConnected) {
                    if(this.HasVideoSignal || this.HasLocalVideoSignal) {
                        return ConnectionStatus.OK;
                    }

                    return ConnectionStatus.Problem;
                } else {
                    // Example: device not connected, local live connection Connecting and no
                    // signal. The first test passes, the second finds Connecting, and the result
                    // is Connecting.
                    if(this.Device.GetLocalConnectionStatus(Teldalia.Common.Client.ConnectionType.Live) != ConnectionStatus.Disconnected) {
                        if(this.HasVideoSignal || this.HasLocalVideoSignal) {
                            return ConnectionStatus.OK;
                        } else {
                            if(this.Device.GetLocalConnectionStatus(Teldalia.Common.Client.ConnectionType.Live) != ConnectionStatus.Connecting) {
                                return ConnectionStatus.Problem;
                            } else {
                                return ConnectionStatus.Connecting;
                            }
                        }
                    }
                    return ConnectionStatus.Disconnected;
                }
            }
        }

        //Device Status Updated
        //HasVideoSignal
        public DateTime LastUpdatedCameraStatus {
            // Example: if the device's connection time is later than the signal time, the device
            // time is returned. On a tie, or when there is no device, the signal time is returned.
            get {
                // Reports whichever is newer: the device connection change or the video signal
                // change.
                if((this.Device != null) && (this.Device.LastUpdatedIsConnectedTime > this.LastUpdatedHasVideoSignal))
                    return this.Device.LastUpdatedIsConnectedTime;
                return this.LastUpdatedHasVideoSignal;
            }
        }

        /// <summary>
        /// Collects relays from the device's children and from its parent device's children. Device
        /// must not be null here.
        /// </summary>
        private SortedBindingList<Relay> Relays {
            // The list is rebuilt on each read and not cached. Relays are added in the order
            // found, with no duplicate check.
            get {
                SortedBindingList<Relay> relays = new SortedBindingList<Relay>();
                foreach(var d in this.Device.Children) {
                    if(d.Relay != null) {
                        relays.Add(d.Relay);
                    }
                }

                // The parent's children are scanned as well, so relays of sibling devices under
                // the same parent are included.
                if(this.Device.ParentDevice != null) {
                    foreach(var d in this.Device.ParentDevice.Children) {
                        if(d.Relay != null) {
                            relays.Add(d.Relay);
                        }
                    }
                }

                return relays;
            }
        }
        #endregion Custom Data

        /// <summary>
        /// Returns an empty string, not null, when there is no device, so callers can show it
        /// directly.
        /// </summary>
        public string Name {
            get {
                if(this.Device == null)
                    return string.Empty;
                return this.Device.DeviceName;
            }
        }

        /// <summary>
        /// true if the source is located on the remote server being viewed.
        /// </summary>
        public bool IsRemote {
            // Always false. The setter discards the value, so assigning true has no effect.
            get {
                return false;
            }
            set {
            }
        }

        /// <summary>
        /// True only for VADetectType.Disable. IsEnabledMotionDetection uses it as one of its two
        /// exclusions.
        /// </summary>
        public bool IsDisabledMotionDetection {
            get {
                return this.VADetectType == VADetectType.Disable;
            }
        }

        /// <summary>
        /// Plain motion detection counts as enabled for any mode other than Disable and
        /// UDPVCAPCOpen.
        /// </summary>
        public bool IsEnabledMotionDetection {
            get {
                // Example: Hardware gives true, SoftwareMotion gives true, UDPVCAPCOpen gives
                // false and Disable gives false.
                return !(this.IsDisabledMotionDetection || this.IsEnabledVideoAnalysisDetection);
            }
        }

        /// <summary>
        /// Hardware mode. GetActivedVAEventTypes turns it into either the full analysis list or
        /// MotionDetected, depending on the model.
        /// </summary>
        public bool IsEnabledHardwareMotionDetection {
            get {
                return this.VADetectType == VADetectType.Hardware;
            }
        }

        public bool IsEnabledSoftwareMotionDetection {
            get {
                return this.VADetectType == VADetectType.SoftwareMotion;
            }
        }

        /// <summary>
        /// UDPVCAPCOpen mode. In this mode GetActivedVAEventTypes depends on CheckSupportIVCP and
        /// on the VideoAnalysisSetting.
        /// </summary>
        public bool IsEnabledVideoAnalysisDetection {
            get {
                return this.VADetectType == VADetectType.UDPVCAPCOpen;
            }
        }

        /// <summary>
        /// The configured mode counts only while the active schedule has a motion input. The
        /// exception is a Streamax analysis setting in UDPVCAPCOpen mode, which counts even with no
        /// schedule.
        /// </summary>
        public bool IsMotionDetectionActive {
            get {
                // mode starts at Disable, so the result is false unless one of the two conditions
                // below copies the configured type into it.
                VADetectType mode = VADetectType.Disable;

                if(this.ActiveRecordingSchedule != null && this.ActiveRecordingSchedule.HasMotionInput) {
                    mode = this.VADetectType;
                }

                // VideoAnalysisSetting is read through its cached getter, which may first reload
                // it from the DataStore.
                if(this.VideoAnalysisSetting != null && this.VideoAnalysisSetting.AnalysisSettingType == (int)AnalysisSettingTypeEnum.Streamax && this.VADetectType == VADetectType.UDPVCAPCOpen) {
                    mode = this.VADetectType;
                }

                // Only these three modes count as active; Disable gives false even when it was
                // copied in.
                return mode == VADetectType.SoftwareMotion
                    || mode == VADetectType.Hardware
                    || mode == VADetectType.UDPVCAPCOpen;
            }
        }

        /// <summary>
        /// True when the active schedule has any event input. ActiveRecordingSchedule is looked up
        /// twice, once for each reference.
        /// </summary>
        public bool IsPreAlarmActive {
            get {
                return this.ActiveRecordingSchedule != null &&
                    this.ActiveRecordingSchedule.HasAnyEventInputs;
            }
        }

        /*
         * Dual Streaming support function is implemented as a solution.
         * This streaming support method is determined on the device(This can different with other device).
         */
        public bool IsSupportDualStreaming {
            // Example: a model with MaxStreamCount 2 gives true; a model with 1 gives false.
            get {
                // Dereferences Device and its model without null checks.
                if (this.Device.NetworkDeviceModel.MaxStreamCount > 1) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /*
         * return whether an LPR detection event is set up for the camera's device
         */
        public bool IsEnableLPR {
            // Scans every Event in the DataStore on each call, looking for an LPR detection on
            // this device.
            get {
                // Requires a DataStore. The whole Event list is read on each call, and the scan
                // stops at the first match.
                SortedBindingList<Entities.Event> events = this.DataStore.GetEntityList<Entities.Event>();
                foreach(var evt in events) {
                    // Matches on the camera's DeviceID, so LPR events are tied to the device
                    // rather than to this camera's ID.
                    if(evt.EventTypeEnum == EventTypeEnum.LPRDetection && evt.DeviceID == this.DeviceID) {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// EnableTourTypes is a bit set of TourType flags. For example, if it holds 0b0110 and type
        /// is 0b0100, the result is true.
        /// </summary>
        public bool IsEnabledTour(TourType type) {
            // Any shared bit counts. For a type that has several bits set, one matching bit is
            // enough to return true.
            return Convert.ToBoolean((this.EnableTourTypes & (int)type));
        }

        public void EnableTour(TourType type, bool enable) {
            // Both branches assign EnableTourTypes through its setter, so the change is tracked
            // and marked, and it throws if the entity is not editable.
            if (enable) {
                // Example: EnableTourTypes 0b0010 with type 0b0100 becomes 0b0110.
                this.EnableTourTypes |= (int)type;
            } else {
                // Clears only the bits of the given type, and keeps the others.
                this.EnableTourTypes &= ~((int)type);
            }
        }

        /// <summary>
        /// Protected helper that returns null instead of throwing when there is no device. The
        /// Supports* properties and PTZSpeed use it to guard against a missing device or model.
        /// </summary>
        protected NetworkDeviceModel NetworkDeviceModel {
            get {
                if (this.Device == null) {
                    return null;
                }

                return this.Device.NetworkDeviceModel;
            }
        }

        public bool SupportsMenu {
            get {
                // An explicit false override of SupportsPTZ hides every PTZ sub-feature, whatever
                // the device model reports. This applies to all the Supports* properties below.
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null) {
                    return false;
                }

                return this.NetworkDeviceModel.SupportsMenu;
            }
        }

        public bool SupportsPreset {
            get {
                // An override of true does not force support on; only an explicit false hides the
                // feature, and otherwise the model counts decide.
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null)
                {
                    return false;
                }

                // Example: a model with MaxPresetCount 0 gives false even when the camera supports
                // PTZ.
                return (this.NetworkDeviceModel.MaxPresetCount > 0);
            }
        }

        public bool SupportsPresetTour {
            get {
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null)
                {
                    return false;
                }

                // Preset tours need a positive MaxPresetTourCount on the model, under the same
                // override rule as above.
                return (this.NetworkDeviceModel.MaxPresetTourCount > 0);
            }
        }

        public bool SupportsPatternTour {
            get {
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null)
                {
                    return false;
                }

                // Pattern tours follow the same rule and use MaxPatternTourCount.
                return (this.NetworkDeviceModel.MaxPatternTourCount > 0);
            }
        }

        public bool SupportsSwing {
            get {
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null)
                {
                    return false;
                }

                // Swing support needs a positive MaxSwingCount on the model.
                return (this.NetworkDeviceModel.MaxSwingCount > 0);
            }
        }

        public bool SupportsOtherTour {
            get {
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null)
                {
                    return false;
                }

                // Other tour kinds need a positive MaxOtherTourCount on the model.
                return (this.NetworkDeviceModel.MaxOtherTourCount > 0);
            }
        }

        public bool SupportsAux {
            get {
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null)
                {
                    return false;
                }

                // Auxiliary outputs need a positive MaxAuxiliaryCount. The live state of those
                // outputs is kept in PtzActiveAuxiliary.
                return (this.NetworkDeviceModel.MaxAuxiliaryCount > 0);
            }
        }

        public bool SupportsLight {
            get {
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null)
                {
                    return false;
                }

                // The model's flag is passed through as it is, subject to the override check
                // above.
                return (this.NetworkDeviceModel.SupportsLight);
            }
        }

        public bool SupportsWiper {
            get {
                if (this._SupportsPTZ.HasValue && !this._SupportsPTZ.Value) {
                    return false;
                }

                if(this.NetworkDeviceModel == null)
                {
                    return false;
                }

                // Same pattern as SupportsLight, using the model's wiper flag.
                return (this.NetworkDeviceModel.SupportsWiper);
            }
        }

        /// <summary>
        /// Dereferences Device and its model without null checks.
        /// </summary>
        public int MaxPresetCount {
            get {
                return this.Device.NetworkDeviceModel.MaxPresetCount;
            }
        }

        /// <summary>
        /// Sets PTZEnabled from the device model, or false when there is none. The property setters
        /// throw if the entity is not editable.
        /// </summary>
        public void LoadDefaultDatas() {
            // LiveFrameRate and MotionIgnoreSeconds are assigned through their setters, so both
            // are tracked and flagged as changed.
            this.LiveFrameRate = 30;
            if(this.NetworkDeviceModel == null) {
                this.PTZEnabled = false;
            } else { 
                this.PTZEnabled = this.NetworkDeviceModel.SupportsPTZ;
            }
            // Sets MotionIgnoreSeconds to 10 here, while the field initializer and the
            // serialization default are 5, so a camera set up this way always writes the value
            // out.
            MotionIgnoreSeconds = 10;
        }
       
        /// <summary>
        /// Mirrors the device's Enabled flag. A camera without a device counts as disabled.
        /// </summary>
        public bool Enabled {
            get {
                if (this.Device == null) {
                    return false;
                }

                return this.Device.Enabled;
            }
        }

        public bool HasProximityCameras {
            get {
                // Counts rows filtered on CameraID. Rows that list this camera under
                // RelatedCameraID, in MemberProximityCameras, are not counted.
                return this.ProximityCameras != null && this.ProximityCameras.Count > 0;
            }
        }

        /// <summary>
        /// Dereferences the device and its model directly. PTZSpeed calls it only after checking
        /// that NetworkDeviceModel is not null.
        /// </summary>
        public bool SupportPTZSpeed {
            get {
                return this.Device.NetworkDeviceModel.SupportPTZSpeed;
            }
        }

        /// <summary>
        /// Reports 0 when a device model exists and does not support PTZ speed. With no model, the
        /// stored speed is returned.
        /// </summary>
        public int PTZSpeed {
            get {
                // Example: a model present with SupportPTZSpeed false gives 0 even when the stored
                // speed is 4.
                if (this.NetworkDeviceModel != null && !this.SupportPTZSpeed) {
                    return 0;
                }

                return this._PTZSpeed;
            }
            set {
                // Clamps to 1..7. For example, 0 or less becomes 1 and 9 becomes 7.
                int val = value;
                if (val <= 0) {
                    val = 1;
                } else if (val > 7) {
                    val = 7;
                }

                // The test is made after clamping, so setting 9 when the speed is already 7
                // changes nothing.
                if (this._PTZSpeed == val) {
                    return;
                }

                this._PTZSpeed = val;
                // The property has no DataColumn attribute and sets no change flag. Only
                // PropertyChanged announces the new speed.
                this.OnPropertyChanged("PTZSpeed");
            }
        }

        /// <summary>
        /// Only the first calibration row is used. Null when the camera has none.
        /// </summary>
        public PTZCalibrationSetting PTZCalibrationSetting {
            get {
                // Each read goes through the PTZCalibrationSettings getter, which may reload the
                // list from the DataStore before the first row is taken.
                if(this.PTZCalibrationSettings.Count > 0) {
                    return this.PTZCalibrationSettings[0];
                } 

                return null;
            }
        }

        #region VCA Features
        /// <summary>
        /// ORs the feature flags of every VCA5 license on the storage server that has at least one
        /// engine. Licenses with zero engines add nothing. Result is NONE when there is no device
        /// or no storage server.
        /// </summary>
        public Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E VCAFeatures {
            get {
                Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E features = Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.NONE;
                int totalNumOfEngine = 0;

                if (this.Device != null && this.Device.StorageServer != null) {
                    // Example: a license with ENTER and 2 engines and another with EXIT and 0
                    // engines give ENTER only.
                    foreach (Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisRegisteredLicense license in this.Device.StorageServer.VCA5License.Licenses) {
                        if (license.NumOfEngine > 0) {
                            totalNumOfEngine += license.NumOfEngine;
                            features |= license.Features;
                        }
                    }
                }

                return features;
            }
        }

        /// <summary>
        /// Adds the event type only when every bit of the feature is licensed and the EventType row
        /// exists in the DataStore.
        /// </summary>
        private void CheckVCAFeature(List<EventType> licensedEventTypes, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E feature, EventTypeEnum eventTypeEnum) {
            // Example: features PRESENCE|ENTER with feature ENTER match; a feature value with
            // several bits matches only when all of them are present.
            if ((features & feature) == feature) {
                // The EventType row ID is taken to be the enum's integer value.
                EventType eventType = this.DataStore.FindEntityByID<EventType>((int)eventTypeEnum);
                if (eventType != null) {
                    licensedEventTypes.Add(eventType);
                }
            }
        }

        /// <summary>
        /// The mapping from licensed features to event types is fixed. ABOBJ licenses both
        /// Abandoned and Removed, and PEOPLETRACKING maps to VAColor.
        /// </summary>
        public List<EventType> GetVCALicencedEventTypes() {
            // The returned list follows the order of the calls below, not the order of the enum
            // values.
            List<EventType> licensedEventTypes = new List<EventType>();

            Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E features = this.VCAFeatures;

            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.PRESENCE, EventTypeEnum.VAObjectPresense);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ENTER, EventTypeEnum.VAObjectEntered);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.EXIT, EventTypeEnum.VAObjectExited);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.APPEAR, EventTypeEnum.VAObjectAppear);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DISAPPEAR, EventTypeEnum.VAObjectDisappear);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.STOPPED, EventTypeEnum.VAObjectStopped);

            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DWELL, EventTypeEnum.VADwell);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DIRECTION, EventTypeEnum.VADirectionViolation);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.SPEED, EventTypeEnum.VASpeedViolation);
            // The same licence bit is checked twice so that one licence adds two event types.
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ABOBJ, EventTypeEnum.VAAbandoned);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ABOBJ, EventTypeEnum.VARemoved);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.TAILGATING, EventTypeEnum.VATailgating);

            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.SMOKE, EventTypeEnum.VASmoke);
            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.FIRE, EventTypeEnum.VAFire);

            this.CheckVCAFeature(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.PEOPLETRACKING, EventTypeEnum.VAColor);

            return licensedEventTypes;
        }

        /// <summary>
        /// Uses the same bit test as CheckVCAFeature but skips the DataStore lookup, so an ID is
        /// listed even when no EventType row exists for it.
        /// </summary>
        private void CheckVCAEventTypeID(List<EventTypeEnum> licensedEventTypes, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E feature, EventTypeEnum eventTypeEnum) {
            if ((features & feature) == feature) {
                licensedEventTypes.Add(eventTypeEnum);
            }
        }

        /// <summary>
        /// The same mapping as GetVCALicencedEventTypes, but it returns enum IDs and needs no
        /// DataStore lookup.
        /// </summary>
        public List<EventTypeEnum> GetVCALicencedEventTypeIDs() {
            List<EventTypeEnum> licensedEventTypes = new List<EventTypeEnum>();

            // VCAFeatures is recomputed from the licenses on each call, and reading it needs a
            // device and a storage server to return anything but NONE.
            Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E features = this.VCAFeatures;

            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.PRESENCE, EventTypeEnum.VAObjectPresense);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ENTER, EventTypeEnum.VAObjectEntered);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.EXIT, EventTypeEnum.VAObjectExited);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.APPEAR, EventTypeEnum.VAObjectAppear);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DISAPPEAR, EventTypeEnum.VAObjectDisappear);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.STOPPED, EventTypeEnum.VAObjectStopped);

            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DWELL, EventTypeEnum.VADwell);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.DIRECTION, EventTypeEnum.VADirectionViolation);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.SPEED, EventTypeEnum.VASpeedViolation);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ABOBJ, EventTypeEnum.VAAbandoned);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.ABOBJ, EventTypeEnum.VARemoved);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.TAILGATING, EventTypeEnum.VATailgating);

            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.SMOKE, EventTypeEnum.VASmoke);
            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.FIRE, EventTypeEnum.VAFire);

            this.CheckVCAEventTypeID(licensedEventTypes, features, Teldalia.Common.VideoAnalysis.UDP.UDPAnalysisModule.VCA5_FEATURE_TYPE_E.PEOPLETRACKING, EventTypeEnum.VAColor);

            return licensedEventTypes;
        }
        #endregion

        /// <summary>
        /// Software motion gives only MotionDetected. Hardware mode gives the full VA set when the
        /// model supports analysis, otherwise MotionDetected. UDPVCAPCOpen gives the full set when
        /// IVCP is configured, otherwise the setting's own active rules. Any other mode gives an
        /// empty list.
        /// </summary>
        public List<EventTypeEnum> GetActivedVAEventTypes() {
            List<EventTypeEnum> eventTypes = new List<EventTypeEnum>();
            // VADetectType values not named below fall through to the empty list.
            switch (this.VADetectType) {
                case VADetectType.SoftwareMotion:
                    eventTypes.Add(EventTypeEnum.MotionDetected);
                    break;
                case VADetectType.Hardware:
                    // Hardware mode dereferences the device and its model without null checks.
                    if (this.Device.NetworkDeviceModel.SupportVideoAnalysis) {
                        eventTypes.Add(EventTypeEnum.VAObjectAppear);
                        eventTypes.Add(EventTypeEnum.VAObjectPresense);
                        eventTypes.Add(EventTypeEnum.VAObjectEntered);
                        eventTypes.Add(EventTypeEnum.VAObjectExited);

                        eventTypes.Add(EventTypeEnum.VAObjectDisappear); 
                        eventTypes.Add(EventTypeEnum.VAObjectStopped); 

                        eventTypes.Add(EventTypeEnum.VADwell);
                        eventTypes.Add(EventTypeEnum.VADirectionViolation);
                        eventTypes.Add(EventTypeEnum.VASpeedViolation);
                        eventTypes.Add(EventTypeEnum.VATailgating);
                        // VACameraTamper, VACrashing, VAFalling, VAFighting and VACrowding are
                        // listed here but have no licence mapping in GetVCALicencedEventTypes.
                        eventTypes.Add(EventTypeEnum.VACameraTamper);
                        eventTypes.Add(EventTypeEnum.VASmoke);
                        eventTypes.Add(EventTypeEnum.VAFire);
                        eventTypes.Add(EventTypeEnum.VACrashing);
                        eventTypes.Add(EventTypeEnum.VAFalling);
                        eventTypes.Add(EventTypeEnum.VAFighting);
                        eventTypes.Add(EventTypeEnum.VACrowding);

                        eventTypes.Add(EventTypeEnum.VAAbandoned);
                        eventTypes.Add(EventTypeEnum.VARemoved);
                        eventTypes.Add(EventTypeEnum.VAColor);
                    }
                    else
                    {
                        eventTypes.Add(EventTypeEnum.MotionDetected);
                    }
                    break;
                case VADetectType.UDPVCAPCOpen:
                    if (this.CheckSupportIVCP()) {
                        // Same list as the hardware case, except that VAColor is not included
                        // here.
                        eventTypes.Add(EventTypeEnum.VAObjectAppear);
                        eventTypes.Add(EventTypeEnum.VAObjectPresense);
                        eventTypes.Add(EventTypeEnum.VAObjectEntered);
                        eventTypes.Add(EventTypeEnum.VAObjectExited);

                        eventTypes.Add(EventTypeEnum.VAObjectDisappear);
                        eventTypes.Add(EventTypeEnum.VAObjectStopped);

                        eventTypes.Add(EventTypeEnum.VADwell);
                        eventTypes.Add(EventTypeEnum.VADirectionViolation);
                        eventTypes.Add(EventTypeEnum.VASpeedViolation);
                        eventTypes.Add(EventTypeEnum.VATailgating);
                        eventTypes.Add(EventTypeEnum.VACameraTamper);
                        eventTypes.Add(EventTypeEnum.VASmoke);
                        eventTypes.Add(EventTypeEnum.VAFire);
                        eventTypes.Add(EventTypeEnum.VACrashing);
                        eventTypes.Add(EventTypeEnum.VAFalling);
                        eventTypes.Add(EventTypeEnum.VAFighting);
                        eventTypes.Add(EventTypeEnum.VACrowding);

                        eventTypes.Add(EventTypeEnum.VAAbandoned);
                        eventTypes.Add(EventTypeEnum.VARemoved);
                    } else if (this.VideoAnalysisSetting != null) {
                        // Returns the setting's own list instead of the local one, so the caller
                        // receives whatever that method builds.
                        return this.VideoAnalysisSetting.GetActivedVCARules();
                    }
                    // When IVCP is not configured and there is no setting, the result is an empty
                    // list.
                    break;
            }
            return eventTypes;
        }

        /// <summary>
        /// IVCP counts as configured only when IP, port, ID, password and unique code are all
        /// present among the device settings. At least five settings are required before any are
        /// inspected.
        /// </summary>
        public bool CheckSupportIVCP() {
            if (this.Device == null) {
                return false;
            }

            Device device = this.Device;
            // Example: four settings give false even if all of them are IVCP entries.
            if(device.DeviceSettings.Count >= 5) {
                string strIP = null;
                int? nPort = null;
                string strID = null;
                string strPassword = null;
                int? nUniqueCode = null;

                foreach(var setting in device.DeviceSettings) {
                    // Matching is ordinal and case-sensitive, and settings without this prefix are
                    // ignored.
                    string strAttribute = setting.Attribute;
                    if(strAttribute != null && strAttribute.StartsWith("IVCPSettingData.", StringComparison.Ordinal)) {
                        // 16 is the length of the "IVCPSettingData." prefix. The remainder is the
                        // setting name.
                        string str = strAttribute.Substring(16);
                        if(str == "IVCPIP") {
                            strIP = setting.Value;
                        } else if(str == "IVCPPort") {
                            try {
                                // Convert.ToInt32 parses the string. If parsing fails, nPort keeps
                                // the value it had, which is null unless an earlier IVCPPort entry
                                // set it.
                                nPort = Convert.ToInt32(setting.Value);
                            } catch { }
                            // A port of 0 counts as missing. A value that cannot be parsed also
                            // leaves the port null.
                            if(nPort == 0 && nPort.HasValue) {
                                nPort = null;
                            }
                        } else if(str == "IVCPID") {
                            strID = setting.Value;
                        } else if(str == "IVCPPassword") {
                            strPassword = setting.Value;
                        } else if(str == "IVCPUniqueCode") {
                            try {
                                // A unique code of 0 counts as present, unlike a port of 0.
                                nUniqueCode = Convert.ToInt32(setting.Value);
                            } catch { }
                        }
                    }
                }
                // Empty strings count as present for IP, ID and password; only null means missing.
                return strIP != null && nPort != null && strID != null && strPassword != null && nUniqueCode != null;
            }

            return false;
        }
        /*****************  traffic flow start ****************************/
        private TracfficFlow _currentTraffic ;
        /// <summary>
        /// Number of detections counted since the last window was graded. It goes back to 0 each
        /// time a window is graded.
        /// </summary>
        private int _trafficCount;

        /// <summary>
        /// Reports true for every camera; this class has no per-camera switch for it.
        /// </summary>
        public bool IsTrafficFlowAnalysis {
            get { return true; }
        }

        /// <summary>
        /// Local-time start of the current counting window, or MinValue before the first call.
        /// </summary>
        public DateTime LastTrafficCheckTime { get { return this._lastTrafficCheckTime; } }

        /// <summary>
        /// Call once per detection (updateCount true) or as a bare poll (false). The first call
        /// only starts the clock. After more than 60 s, the count from that window is graded: more
        /// than 20 is Congest, 16-20 Delays, 11-15 Slow, otherwise Smooth. A disconnected device
        /// gives NoneInformation. The count then resets, and the method returns true only when the
        /// grade changed.
        /// </summary>
        public bool UpdateTrafficFlowCount(bool updateCount) {
            bool status = false;
                // Uses local time (DateTime.Now), unlike the UTC stamp of
                // LastUpdatedHasVideoSignal. Polls before 60 s have passed do nothing but count.
                if(_lastTrafficCheckTime==DateTime.MinValue)
                    _lastTrafficCheckTime=DateTime.Now;
                else if((DateTime.Now-_lastTrafficCheckTime).TotalMilliseconds > 60000) 
                {
                    TracfficFlow traffic = TracfficFlow.NoneInformation;
                    // Needs a device once a window closes. The grade depends only on the count,
                    // with no scaling by the real window length.
                    if(this.Device.IsConnected) {
                        if(this._trafficCount>20)
                           traffic=TracfficFlow.Congest;
                        else if(this._trafficCount>15)
                           traffic=TracfficFlow.Delays;
                        else if(this._trafficCount>10)
                           traffic=TracfficFlow.Slow;
                        else 
                           traffic=TracfficFlow.Smooth;
                    }
                    this._lastTrafficCheckTime=DateTime.Now;
                    this._trafficCount=0;

                    // The grade is compared before it is stored, so an unchanged grade returns
                    // false while the window still restarts.
                    status=this._currentTraffic != traffic;
                    this._currentTraffic = traffic;
                }

            // Counted after grading, so the detection that closes a window counts toward the next
            // one.
            if(updateCount) {
                this._trafficCount++;
            }
            return status;
        }

        /// <summary>
        /// Last grade set by UpdateTrafficFlowCount. It does not change between window closings.
        /// </summary>
        public TracfficFlow CurrentTrafficFlow {
            get { return this._currentTraffic; }
        }
        /*****************  traffic flow end ******************************/


        /************ TRK Objects Process Start ********************/
        public List<TrackingObjectData> TrkObjectsList;
        /// <summary>
        /// Matches on the VCA object Id. The list is read without the lock that TRKObjectAdd takes.
        /// </summary>
        public bool isTRKObject(int ObjectID)
        {
            bool bRet = false;
            if (TrkObjectsList == null)
                return bRet;
            for (var i = 0; i < TrkObjectsList.Count; i++)
            {
                // Example: with entries for objects 4 and 9, ObjectID 9 returns true at the second
                // entry.
                if (TrkObjectsList[i].VCAEvent.Object.Id == ObjectID)
                    return true;
            }

            return bRet;

        }
        /// <summary>
        /// Updates the entry with the same object Id or appends a new one. A repeat with an
        /// unchanged box, speed and height increases NoChangeCount. Any change resets it to 0.
        /// OccurTime uses Environment.TickCount milliseconds, and FirstOccurTime is set only on
        /// insert.
        /// </summary>
        public void TRKObjectAdd(int ObjID, TrackingObjectData TOD)
        {
            TrackingObjectData TrackingObject = null;
            // CompareExchange creates the list only if it is still null, so two threads that
            // arrive together lock the same instance.
            if (TrkObjectsList == null)
                System.Threading.Interlocked.CompareExchange(ref TrkObjectsList, new List<TrackingObjectData>(), null);
            lock (TrkObjectsList) {
                for (int i = 0; i < TrkObjectsList.Count; i++) {
                    if (TrkObjectsList[i].VCAEvent.Object.Id == TOD.VCAEvent.Object.Id) {
                        TrackingObject = TrkObjectsList[i];

                        if (TrackingObject.VCAEvent.Object.Box_X == TOD.VCAEvent.Object.Box_X &&
                            TrackingObject.VCAEvent.Object.Box_Y == TOD.VCAEvent.Object.Box_Y &&
                            TrackingObject.VCAEvent.Object.Box_W == TOD.VCAEvent.Object.Box_W &&
                            TrackingObject.VCAEvent.Object.Box_Y == TOD.VCAEvent.Object.Box_Y &&
                            TrackingObject.VCAEvent.Object.Speed == TOD.VCAEvent.Object.Speed &&
                            TrackingObject.VCAEvent.Object.Height == TOD.VCAEvent.Object.Height) {
                            TrackingObject.NoChangeCount++;
                        } else {
                            TrackingObject.NoChangeCount = 0;
                        }

                        TrackingObject.OccurTime = Environment.TickCount;

                        // The entry keeps its own NoChangeCount and FirstOccurTime; only its
                        // VCAEvent is replaced by the new report.
                        TrackingObject.VCAEvent = TOD.VCAEvent;

                        // An object reported unchanged more than 15 times in a row is dropped from the
                        // list.
                        if ((TrackingObject != null) && (TrackingObject.NoChangeCount > 15))
                            TrkObjectsList.Remove(TrackingObject);
                        // The loop ends after the first match, so removing an entry inside the
                        // loop does not disturb the iteration.
                        break;
                    }
                }
                // A new entry is the TOD object itself, so the caller's object is stored in the
                // list and later updates change it.
                if (TrackingObject == null) {
                    TOD.FirstOccurTime = System.DateTime.Now;
                    TOD.OccurTime = Environment.TickCount;
                    TrkObjectsList.Add(TOD);
                }
            }
        }
        /************ TRK Objects Process End ********************/

        #region PTZInterpolaty

        public sAbsCurrentPositionInfo AbsolutionPosition {
            // Read and written by InstantMove and InstantZoom. Callers should set it from the
            // camera's reported position before either is used.
            get {
                return this._AbsolutionPosition;
            }
            set {
                this._AbsolutionPosition = value;
            }
        }

        /// <summary>
        /// Set by callers; inside this class it only changes the text from PtzStatusText. Neither
        /// custom serialization method carries it.
        /// </summary>
        public bool IsReadyToMoveOneClick
        {
            get
            {
                return this._IsReadyToMoveOneClick;
            }
            set
            {
                this._IsReadyToMoveOneClick = value;
            }
        }

        /// <summary>
        /// Returns null when no calibration is available or the interpolation failed. Reading this
        /// property may rebuild the whole table.
        /// </summary>
        public SortedList<int, double> ptzInterpolatedData {
            get {
                // Assigning through the setter replaces the table but leaves _IsInterpolated as it
                // is, so the next read returns the assigned table unless the calibration data
                // changed.
                if(GetInterpolatedData()) {
                    return this._PTZInterpolatedData;
                }
                return null;
            }
            set {
                this._PTZInterpolatedData = value;
            }
        }

        /// <summary>
        /// Builds a zoom lookup table from the calibration rows by piecewise cubic Hermite
        /// interpolation. It rebuilds when the calibration data changed or was never loaded, and
        /// returns the cached table otherwise. Returns false when there are no rows, fewer than 2
        /// points, or an exception occurs in the loop.
        /// </summary>
        private bool GetInterpolatedData() {
            // The rebuild test reads (DataStore present and ID positive and calibration data
            // changed) or no rows cached yet. Because || binds last, an empty row cache forces the
            // reload even without a DataStore.
            DateTime updatedTime = this._PTZInterpolatedUpdatedTime;
            if(DataStore != null && this._CameraID > 0
                && this.CheckEntityChangedTime<PTZCalibrationSetting>(ref updatedTime)
                || this._PTZCalibrationZoomSettings==null) {
                this._IsInterpolated = false;
                // Returns false with _IsInterpolated cleared, so the next call tries the reload
                // again.
                if(this.PTZCalibrationSetting == null) {
                    return false;
                }
                // Keeps the reload timestamp with the rows, so the next call rebuilds only after
                // another change.
                this._PTZCalibrationZoomSettings = this.PTZCalibrationSetting.PTZCalibrationZoomSettings;
                this._PTZInterpolatedUpdatedTime = updatedTime;
            }
            // A table already built for the current rows is returned without recomputing, which
            // keeps repeated zoom lookups cheap.
            if(this._IsInterpolated)
                return true;
            if(_PTZCalibrationZoomSettings == null) {
                this._IsInterpolated = false;
                return false;
            }
            // The table is started afresh on each rebuild. ContainsKey checks below keep the
            // first value found for each key.
            this._PTZInterpolatedData = new SortedList<int, double>();

            // The SortedList keeps the points in ascending ratio order, and the segment loop below
            // relies on x rising from one point to the next.
            SortedList<int, double> refData = new SortedList<int, double>();
            int i;
            for(i=0; i<this._PTZCalibrationZoomSettings.Count; i++)
            {
                // Each calibration row becomes one point with x = ZoomRatio and y = ZoomValue.
                // Duplicate ratios make SortedList.Add throw.
                refData.Add(this._PTZCalibrationZoomSettings[i].ZoomRatio, this._PTZCalibrationZoomSettings[i].ZoomValue);
            }

            // With no calibration rows there is nothing to interpolate, and _IsInterpolated stays
            // false.
            if(refData.Count == 0) {
                return false;
            }

            // Extends the curve to y = 65535 along the line through the origin and the last point.
            // For example, a last point (200, 32767) adds (400, 65535).
            if (refData.Values[refData.Count - 1] != 65565) {
                int nPanTarget = Convert.ToInt32(refData.Keys[refData.Count - 1] * 65535 / refData.Values[refData.Count - 1]);
                // If the computed ratio is already a key, no point is added, and the curve ends at
                // the last calibration point.
                if (!refData.ContainsKey(nPanTarget)) {
                    refData.Add(nPanTarget, 65535);
                }
            }

            // The using block disposes the checker when the block exits, including on the early
            // returns inside it.
            using(new PerformanceChecker("Interpolation")) {
                // Anchors ratio 10 at value 1 when it is missing, so the table starts at 1x.
                if(!refData.ContainsKey(10))
                {
                    refData.Add(10, 1);
                }
                // Example: calibration rows at ratios 10 and 200, plus the extension point, give m
                // = 3.
                int m = refData.Count;
                if (m < 2) {
                    return false;
                }
                double[] x = new double[m];
                double[] y = new double[m];
                double[] tangents = new double[m];

                for (i = 0; i < m; i++) {
                    // These zeros are overwritten by EstimateTangents; the loop only guarantees a
                    // defined start.
                    tangents[i] = 0.0f;
                }
                for(i = 0; i < m; i++) {
                    x[i] = refData.Keys[i];
                    y[i] = refData.Values[i];
                }
                // Fills tangents with the slopes at each point. These must be ready before the Hermite
                // evaluation below.
                EstimateTangents(ref x, ref y, ref tangents, m);
                // The number of steps per segment is the whole x span, not the segment's own
                // width. This is dense enough that each integer x in a segment is hit at least
                // once.
                int MaxX = refData.Keys[refData.Count-1]- refData.Keys[0];
                int j;
                try {
                    // Example: keys 10 to 400 give MaxX 390, so each of the m - 1 segments is
                    // sampled 390 times.
                    for(i = 0; i < m - 1; i++)
                    {
                        // deltax is the segment's own width. It scales the tangents and places
                        // each sample inside the segment.
                        double deltax = x[i+1] - x[i];
                        for(j = 1; j<=MaxX; j++)
                        {
                            // deltat runs from 1/MaxX to 1 inside segment i. The h00, h10, h01 and
                            // h11 are the standard cubic Hermite basis functions of that
                            // parameter.
                            double deltat = (double)j / (double)MaxX;
                            double t2 = deltat * deltat;
                            double t3 = t2 * deltat;
                            double h00 = (2f * t3 - 3f * t2 + 1f);
                            double h10 = (t3 - 2f * t2 + deltat);
                            double h01 = (-2 * t3 + 3 * t2);
                            double h11 = (t3 - t2);

                            // This is the Hermite form p(t) = h00*y0 + h10*dx*m0 + h01*y1 +
                            // h11*dx*m1. At t = 1 it gives y[i + 1] exactly.
                            double fx = h00 * y[i] + h10 * deltax * tangents[i] + h01 * y[i + 1] + h11 * deltax * tangents[i + 1];
                            // Keys are the x value rounded half up. Later hits on the same rounded
                            // x are ignored. Values are rounded to whole numbers.
                            if (!this._PTZInterpolatedData.ContainsKey(Convert.ToInt32(x[i] + (deltat * deltax) + 0.5)))
                                this._PTZInterpolatedData.Add(Convert.ToInt32(x[i] + (deltat * deltax) + 0.5), Convert.ToInt32(fx + 0.5));
                        }
                    }
                } catch(Exception) {
                    // On any exception, the partial table stays in _PTZInterpolatedData but
                    // _IsInterpolated remains false, so ptzInterpolatedData returns null and the
                    // next call rebuilds.
                    return false;
                }
            }
            // Adds the original calibration points except the last, in case the rounding missed
            // them.
            for(int ii = 0; ii < refData.Count - 1;ii++ )
            {
                // Keys are kept as they are, so an entry already produced by sampling is not
                // replaced by the exact calibration value.
                if(!this._PTZInterpolatedData.ContainsKey(refData.Keys[ii]))
                    this._PTZInterpolatedData.Add(refData.Keys[ii], refData.Values[ii]);
            }
            // Marks the table as matching the cached rows until GetInterpolatedData reloads them.
            this._IsInterpolated = true;
            return true;
        }

        /// <summary>
        /// Estimates slopes for monotone cubic interpolation. The secant slopes are averaged at
        /// inner points. Flat segments get slope 0, and when alpha squared plus beta squared is
        /// more than 9, both tangents are scaled back to radius 3 so the curve does not overshoot.
        /// At least two points are needed, or distances[n - 2] is out of range.
        /// </summary>
        private void EstimateTangents(ref double[] x, ref double[] y, ref double[] m, int nSize) {
            int n = nSize;
            double[] distances = new double[n];
            for (int i = 0; i < n - 1; i++) {
                // Example: points (10,1), (20,3) and (40,7) give secants 0.2 and 0.2, so every
                // tangent is 0.2, and alpha = beta = 1 keeps f = 2 below 9.
                distances[i] = (y[i + 1] - y[i]) / (x[i + 1] - x[i]);
            }
            m[0] = distances[0];
            // The end points take their one neighbouring secant instead of an average.
            m[n - 1] = distances[n - 2];
            for (int i = 1; i < n - 1; i++) {
                m[i] = (distances[i - 1] + distances[i]) / 2.0f;
            }

            for (int i = 0; i < n - 1; i++) {
                if (distances[i] == 0.0f) {
                    // Example: y values 5 and 5 give a secant of 0, so both end tangents become 0
                    // and the segment stays flat.
                    m[i] = m[i + 1] = 0.0f;
                } else {
                    double alpha = m[i] / distances[i];
                    double beta = m[i + 1] / distances[i];
                    double f = alpha * alpha + beta * beta;
                    if (f > 9.0f) {
                        // tao rescales both tangents so that the new alpha squared plus beta
                        // squared equals exactly 9. The adjusted m[i + 1] then starts the next
                        // segment's check.
                        double tao = 3.0f * distances[i] / Math.Sqrt(1.0 * f);
                        m[i] = Convert.ToDouble(tao * alpha);
                        m[i + 1] = Convert.ToDouble(tao * beta);
                    }
                }
            }
        }

        /// <summary>
        /// Reverse lookup: returns the key of the first entry whose value is at least fZoom, or the
        /// last key when fZoom is beyond the table. Returns -1 when there is no table.
        /// </summary>
        private int GetZoomLevel(double fZoom) {
            // Each reference to ptzInterpolatedData goes through GetInterpolatedData, which
            // returns the cached table unless the calibration data changed.
            if(this.ptzInterpolatedData == null || this.ptzInterpolatedData.Count == 0)
                return -1;
            for(int i=0;i< this.ptzInterpolatedData.Count;i++)
            {
                // Example: values 1, 2 and 4 at keys 10, 11 and 12, with fZoom 3, return key 12.
                if(ptzInterpolatedData.Values[i] >= fZoom)
                {
                    return ptzInterpolatedData.Keys[i];
                }
            }
            return ptzInterpolatedData.Keys[ptzInterpolatedData.Count-1];
        }

        /// <summary>
        /// Forward lookup: returns the value of the first key that is at least nZoomLevel,
        /// otherwise the last value. The anchor and top-point additions below change the shared
        /// cached table.
        /// </summary>
        private double GetZoomValue(int nZoomLevel) {
            // Needs a built table; callers reach this only after GetZoomLevel has returned
            // something other than -1.
            if(this.ptzInterpolatedData.Count == 0)
                return -1;

            if(!this.ptzInterpolatedData.ContainsKey(10))
            {
                this.ptzInterpolatedData.Add(10, 1);
            }

            if (this.ptzInterpolatedData.Values[this.ptzInterpolatedData.Count - 1] != 65565) {
                int nPanTarget = Convert.ToInt32(this.ptzInterpolatedData.Keys[this.ptzInterpolatedData.Count - 1] * 65535 / this.ptzInterpolatedData.Values[this.ptzInterpolatedData.Count - 1]);
                if (!this.ptzInterpolatedData.ContainsKey(nPanTarget)) {
                    this.ptzInterpolatedData.Add(nPanTarget, 65535);
                }
            }

            // The loop stops before the last entry, which is the fallback below. Example: keys 10,
            // 11 and 12 with values 1, 2 and 4, and level 11, return 2.
            for(int i = 0; i < this.ptzInterpolatedData.Count-1;i++)
            {
                if(ptzInterpolatedData.Keys[i] >= nZoomLevel)
                {
                    return ptzInterpolatedData.Values[i];
                }
            }

            return ptzInterpolatedData.Values[this.ptzInterpolatedData.Count - 1];
        }

        /// <summary>
        /// Turns a drag box on the video into an absolute pan, tilt and zoom. The offset of the box
        /// centre from the display centre is scaled by the calibrated maximum and the tolerance,
        /// both divided by zoom/10. Pan wraps within 0..65535 and tilt is clamped to 1..65535.
        /// Requires a PTZCalibrationSetting. The result is also stored in AbsolutionPosition.
        /// </summary>
        public sAbsCurrentPositionInfo InstantMove(Size displaySize, Point firstPoint, Point lastPoint, Size renderSize, bool zoomIn) {
            // Starts from the stored position, so the pan, tilt and zoom it returns are offsets
            // from whatever AbsolutionPosition held.
            sAbsCurrentPositionInfo retVal = this.AbsolutionPosition;
            // newZoom is the table key for the current raw zoom value, found by the reverse
            // lookup.
            double newZoom = this.GetZoomLevel(retVal.nZoom);
            // Without an interpolation table the current position is returned unchanged.
            if(newZoom==-1)
                return retVal;

            // Box centre in display pixels, with integer division; the sign of its offset from the
            // display centre sets the direction of the move.
            int panCenter = (lastPoint.X+firstPoint.X)/2;
            int tiltCenter = (lastPoint.Y+firstPoint.Y)/2;

            int width = displaySize.Width;
            int height = displaySize.Height;

            // PTZCalibrationSetting is read four times here, and each read may reload the
            // calibration list.
            int maxPan = this.PTZCalibrationSetting.MaxPanValue;
            int maxTilt = this.PTZCalibrationSetting.MaxTiltValue;

            int lTolPan = this.PTZCalibrationSetting.TolerancePan;
            int lTolTilt = this.PTZCalibrationSetting.ToleranceTilt;

            // For example, with width 640, box centre x 480, maxPan 1000 and zoom 20: 1000 / 2 *
            // ((320 - 480) / 320) = -250, so nPan increases by 250. The width and height halves
            // use integer division.
            double lPanTarget = (double)maxPan / (newZoom / 10) * ((double)(width / 2 - panCenter) / (double)(width / 2));
            double lTiltTarget = (double)maxTilt / (newZoom / 10) * ((double)(height / 2 - tiltCenter) / (double)(height / 2));

            double lPanTarget1 = (double)lTolPan / (newZoom / 10) * ((double)(width / 2 - panCenter) / (double)(width / 2));
            lPanTarget += lPanTarget1;

            // Left-to-right evaluation keeps this term in double arithmetic, the same as the pan
            // tolerance term.
            double lTiltTarget1 = (double)lTolTilt / (newZoom / 10) * (height / 2 - tiltCenter) / (height / 2);
            lTiltTarget += lTiltTarget1;

            // Rescales the tilt when the rendered height differs from the display height. A render
            // height of 0 is skipped.
            if(renderSize.Height != displaySize.Height && renderSize.Height != 0)
                lTiltTarget = lTiltTarget * displaySize.Height / renderSize.Height;

            // Worked like the pan example: for tilt, a box below the centre (larger y) gives a
            // negative target and so raises nTilt.
            retVal.nPan -=(int) lPanTarget;
            retVal.nTilt -= (int)lTiltTarget;

            // The zoom factor is the display width over the box width. For example, 640 / 160
            // means 4x in or out. A zero-width box divides by zero, which gives infinity in double
            // arithmetic.
            double ratio = (double)width / (double)(Math.Abs(lastPoint.X>firstPoint.X?lastPoint.X-firstPoint.X: firstPoint.X-lastPoint.X));
            // Example: newZoom 20 with ratio 4 gives 80 when zooming in and 5 when zooming out.
            if(zoomIn)
                newZoom *= ratio;
            else
                newZoom /= ratio;

            // Boxes 10 px wide or less only re-centre the view and keep the current zoom.
            if(Math.Abs(lastPoint.X > firstPoint.X ? lastPoint.X - firstPoint.X : firstPoint.X - lastPoint.X) > 10)
                retVal.nZoom = (int)GetZoomValue(Convert.ToInt32(newZoom));

            // Pan wraps by 65535. Example: 65600 becomes 65, and -100 becomes 65435.
            if(retVal.nPan > 65535)
                retVal.nPan -= 65535;

            if(retVal.nPan < 0)
                retVal.nPan += 65535;

            // Tilt is clamped, not wrapped, and 0 is raised to 1.
            if(retVal.nTilt <= 0)
                retVal.nTilt = 1;
            if(retVal.nTilt > 65535)
                retVal.nTilt = 65535;

            // The adjusted copy is stored so that the next move or zoom starts from it.
            this.AbsolutionPosition = retVal;
            return this.AbsolutionPosition;
        }
        
        /// <summary>
        /// Steps the zoom along the interpolated table. One standard wheel notch is 120. Direction
        /// adds or subtracts 1, and ratio adds the notch count on top, so one notch up moves 2
        /// levels. The result is clamped to 0 .. the highest zoom level (key) of the table; without a
        /// table the position is returned unchanged. Only a changed zoom updates AbsolutionPosition.
        /// </summary>
        public sAbsCurrentPositionInfo InstantZoom(int wheelDeltaValue) {
            sAbsCurrentPositionInfo retVal = this.AbsolutionPosition;
            double newZoom;
            // Integer division: a delta smaller than 120 in size gives ratio 0, and -240 gives -2.
            int ratio = wheelDeltaValue / 120;
            if(ratio<0) {
                // Example: current level 50 with one notch down (-120) gives 50 - 1 - 1 = 48.
                newZoom = this.GetZoomLevel(retVal.nZoom) - 1;
                if(newZoom<0)
                    newZoom=0;
            } else
                newZoom = this.GetZoomLevel(retVal.nZoom) + 1;

            newZoom += ratio;
            if (newZoom < 0)
                newZoom = 0;
            SortedList<int, double> zoomTable = this.ptzInterpolatedData;
            if (zoomTable == null || zoomTable.Count == 0)
                return retVal;
            // Levels above the top key of the table are pulled back to that key.
            if (newZoom > zoomTable.Keys[zoomTable.Count-1])
                newZoom = zoomTable.Keys[zoomTable.Count-1];

            // Convert.ToInt32 rounds the double level to the nearest integer, sending halves to
            // the even number.
            int newZoomValue = (int)GetZoomValue(Convert.ToInt32(newZoom));
            // An unchanged zoom returns the position without storing it again.
            if(retVal.nZoom!=newZoomValue)
                retVal.nZoom = newZoomValue;
            else 
                return retVal;

            this.AbsolutionPosition = retVal;

            return this.AbsolutionPosition;
        }

        #endregion

        /// <summary>
        /// Enum form of the entity kind, paired with the TypeName string.
        /// </summary>
        public override EntityType EntityType {
            get { return EntityType.Camera; }
        }

        #region Constructors

        /// <summary>
        /// Constructor for a new Camera
        /// </summary>
        public Camera() {
            // Every constructor shown here calls CustomConstructor except the deserialization one.
            CustomConstructor();
        }

        /// <summary>
        /// Full Constructor for Camera
        /// </summary>
        public Camera(int __DeviceID, int? __VideoAnalysisSettingID, int? __ConnectionType, int? __BrightnessAdjust, int? __ContrastAdjust, int? __HueAdjust, int? __SaturationAdjust, int? __PreEventRecording, int? __PostEventRecording, int? __ManualRecordingLength, bool? __PTZEnabled, string __MulticastIP, int? __MulticastPort, int? __MotionIgnoreSeconds, VADetectType? __VADetectType, int? __LowFrameRate, int? __LowResolutionID, int? __NormalFrameRate, int? __NormalResolutionID, int? __LiveFrameRate, int? __LiveResolutionID, int? __HardwareFrameRate, int? __HardwareResolutionID, int __EnableTourTypes, bool __IsRecordDayOverride, int __MaximumRecordDays, bool __UseRecompress, int? __RecognitionSettingID, int? __LiveStreamNo, int? __RecordStreamNo, int? __VAStreamNo, int? __TrackingPTZCameraID, int? __HomePresetNo, int? __MaxZoomLevel, int? __DefaultPTZSpeed, int? __TrackingHoldTime, bool? __IsFailoverRecording, int? __FailoverRecordStreamNo, bool? __IsFailoverRecordLowFrameRate, string __CameraCode, int? __Rotation, bool? __IsHardwareAreaZoom) {
            CustomConstructor();

            // Fields are written directly, so the constructor does no change tracking, no
            // editability check and no notification.
            this._DeviceID = __DeviceID;
            // Each nullable argument falls back to 0 or false when null; for example, a null
            // LiveFrameRate gives 0.
            this._VideoAnalysisSettingID = __VideoAnalysisSettingID ?? 0;
            this._ConnectionType = __ConnectionType ?? 0;
            this._BrightnessAdjust = __BrightnessAdjust ?? 0;
            this._ContrastAdjust = __ContrastAdjust ?? 0;
            this._HueAdjust = __HueAdjust ?? 0;
            this._SaturationAdjust = __SaturationAdjust ?? 0;
            this._PreEventRecording = __PreEventRecording ?? 0;
            this._PostEventRecording = __PostEventRecording ?? 0;
            this._ManualRecordingLength = __ManualRecordingLength ?? 0;
            this._PTZEnabled = __PTZEnabled ?? false;
            // MulticastIP and CameraCode are taken as given, so a null argument stores null
            // instead of the empty default.
            this._MulticastIP = __MulticastIP;
            this._MulticastPort = __MulticastPort ?? 0;
            this._MotionIgnoreSeconds = __MotionIgnoreSeconds ?? 0;
            // A null VADetectType becomes the enum value 0.
            this._VADetectType = __VADetectType ?? 0;
            this._LowFrameRate = __LowFrameRate ?? 0;
            this._LowResolutionID = __LowResolutionID ?? 0;
            this._NormalFrameRate = __NormalFrameRate ?? 0;
            this._NormalResolutionID = __NormalResolutionID ?? 0;
            this._LiveFrameRate = __LiveFrameRate ?? 0;
            this._LiveResolutionID = __LiveResolutionID ?? 0;
            this._HardwareFrameRate = __HardwareFrameRate ?? 0;
            this._HardwareResolutionID = __HardwareResolutionID ?? 0;
            // EnableTourTypes, IsRecordDayOverride, MaximumRecordDays and UseRecompress are not
            // nullable here, matching their non-null columns.
            this._EnableTourTypes = __EnableTourTypes;
            this._IsRecordDayOverride = __IsRecordDayOverride;
            this._MaximumRecordDays = __MaximumRecordDays;
            this._UseRecompress = __UseRecompress;
            this._RecognitionSettingID = __RecognitionSettingID ?? 0;
            this._LiveStreamNo = __LiveStreamNo ?? 0;
            this._RecordStreamNo = __RecordStreamNo ?? 0;
            this._VAStreamNo = __VAStreamNo ?? 0;
            this._TrackingPTZCameraID = __TrackingPTZCameraID ?? 0;
            this._HomePresetNo = __HomePresetNo ?? 0;
            this._MaxZoomLevel = __MaxZoomLevel ?? 0;
            this._DefaultPTZSpeed = __DefaultPTZSpeed ?? 0;
            this._TrackingHoldTime = __TrackingHoldTime ?? 0;
            this._IsFailoverRecording = __IsFailoverRecording ?? false;
            this._FailoverRecordStreamNo = __FailoverRecordStreamNo ?? 0;
            this._IsFailoverRecordLowFrameRate = __IsFailoverRecordLowFrameRate ?? false;
            this._CameraCode = __CameraCode;
            this._Rotation = __Rotation ?? 0;
            this._IsHardwareAreaZoom = __IsHardwareAreaZoom ?? false;
        }

        /// <summary>
        /// Deserialization Constructor for Camera
        /// </summary>
        public Camera(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            // Copies the entries into a dictionary so that fields missing from the payload can be
            // skipped. The payload leaves out default values.
            Dictionary<string, object> dicInfo = new Dictionary<string, object>();
            // An entry with a name already seen overwrites the earlier value.
            foreach(global::System.Runtime.Serialization.SerializationEntry entry in info) {
                dicInfo[entry.Name] = entry.Value;
            }

            // Restore Fields
            try {
                // Each field is restored in its own try block, so a value that cannot be converted
                // leaves only that field at its default.
                if(dicInfo.ContainsKey("CameraID")) {
                    this._CameraID = (int)Convert.ChangeType(dicInfo["CameraID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("DeviceID")) {
                    this._DeviceID = (int)Convert.ChangeType(dicInfo["DeviceID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("VideoAnalysisSettingID")) {
                    this._VideoAnalysisSettingID = (int)Convert.ChangeType(dicInfo["VideoAnalysisSettingID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("ConnectionType")) {
                    this._ConnectionType = (int)Convert.ChangeType(dicInfo["ConnectionType"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("BrightnessAdjust")) {
                    this._BrightnessAdjust = (int)Convert.ChangeType(dicInfo["BrightnessAdjust"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("ContrastAdjust")) {
                    this._ContrastAdjust = (int)Convert.ChangeType(dicInfo["ContrastAdjust"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("HueAdjust")) {
                    this._HueAdjust = (int)Convert.ChangeType(dicInfo["HueAdjust"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("SaturationAdjust")) {
                    this._SaturationAdjust = (int)Convert.ChangeType(dicInfo["SaturationAdjust"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("PreEventRecording")) {
                    this._PreEventRecording = (int)Convert.ChangeType(dicInfo["PreEventRecording"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("PostEventRecording")) {
                    this._PostEventRecording = (int)Convert.ChangeType(dicInfo["PostEventRecording"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("ManualRecordingLength")) {
                    this._ManualRecordingLength = (int)Convert.ChangeType(dicInfo["ManualRecordingLength"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("PTZEnabled")) {
                    this._PTZEnabled = (bool)Convert.ChangeType(dicInfo["PTZEnabled"], typeof(bool));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("MulticastIP")) {
                    // A null value in the payload converts to null for a string, so a null
                    // MulticastIP survives the round trip.
                    this._MulticastIP = (string)Convert.ChangeType(dicInfo["MulticastIP"], typeof(string));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("MulticastPort")) {
                    this._MulticastPort = (int)Convert.ChangeType(dicInfo["MulticastPort"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("MotionIgnoreSeconds")) {
                    this._MotionIgnoreSeconds = (int)Convert.ChangeType(dicInfo["MotionIgnoreSeconds"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("VADetectType")) {
                    this._VADetectType = (VADetectType)Convert.ChangeType(dicInfo["VADetectType"], typeof(VADetectType));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("LowFrameRate")) {
                    this._LowFrameRate = (int)Convert.ChangeType(dicInfo["LowFrameRate"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("LowResolutionID")) {
                    this._LowResolutionID = (int)Convert.ChangeType(dicInfo["LowResolutionID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("NormalFrameRate")) {
                    this._NormalFrameRate = (int)Convert.ChangeType(dicInfo["NormalFrameRate"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("NormalResolutionID")) {
                    this._NormalResolutionID = (int)Convert.ChangeType(dicInfo["NormalResolutionID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("LiveFrameRate")) {
                    this._LiveFrameRate = (int)Convert.ChangeType(dicInfo["LiveFrameRate"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("LiveResolutionID")) {
                    this._LiveResolutionID = (int)Convert.ChangeType(dicInfo["LiveResolutionID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("HardwareFrameRate")) {
                    this._HardwareFrameRate = (int)Convert.ChangeType(dicInfo["HardwareFrameRate"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("HardwareResolutionID")) {
                    this._HardwareResolutionID = (int)Convert.ChangeType(dicInfo["HardwareResolutionID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("EnableTourTypes")) {
                    this._EnableTourTypes = (int)Convert.ChangeType(dicInfo["EnableTourTypes"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("IsRecordDayOverride")) {
                    this._IsRecordDayOverride = (bool)Convert.ChangeType(dicInfo["IsRecordDayOverride"], typeof(bool));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("MaximumRecordDays")) {
                    this._MaximumRecordDays = (int)Convert.ChangeType(dicInfo["MaximumRecordDays"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("UseRecompress")) {
                    this._UseRecompress = (bool)Convert.ChangeType(dicInfo["UseRecompress"], typeof(bool));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("RecognitionSettingID")) {
                    this._RecognitionSettingID = (int)Convert.ChangeType(dicInfo["RecognitionSettingID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("LiveStreamNo")) {
                    this._LiveStreamNo = (int)Convert.ChangeType(dicInfo["LiveStreamNo"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("RecordStreamNo")) {
                    this._RecordStreamNo = (int)Convert.ChangeType(dicInfo["RecordStreamNo"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("VAStreamNo")) {
                    this._VAStreamNo = (int)Convert.ChangeType(dicInfo["VAStreamNo"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("TrackingPTZCameraID")) {
                    this._TrackingPTZCameraID = (int)Convert.ChangeType(dicInfo["TrackingPTZCameraID"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("HomePresetNo")) {
                    this._HomePresetNo = (int)Convert.ChangeType(dicInfo["HomePresetNo"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("MaxZoomLevel")) {
                    this._MaxZoomLevel = (int)Convert.ChangeType(dicInfo["MaxZoomLevel"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("DefaultPTZSpeed")) {
                    this._DefaultPTZSpeed = (int)Convert.ChangeType(dicInfo["DefaultPTZSpeed"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("TrackingHoldTime")) {
                    this._TrackingHoldTime = (int)Convert.ChangeType(dicInfo["TrackingHoldTime"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("IsFailoverRecording")) {
                    this._IsFailoverRecording = (bool)Convert.ChangeType(dicInfo["IsFailoverRecording"], typeof(bool));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("FailoverRecordStreamNo")) {
                    this._FailoverRecordStreamNo = (int)Convert.ChangeType(dicInfo["FailoverRecordStreamNo"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("IsFailoverRecordLowFrameRate")) {
                    this._IsFailoverRecordLowFrameRate = (bool)Convert.ChangeType(dicInfo["IsFailoverRecordLowFrameRate"], typeof(bool));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("CameraCode")) {
                    this._CameraCode = (string)Convert.ChangeType(dicInfo["CameraCode"], typeof(string));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("Rotation")) {
                    this._Rotation = (int)Convert.ChangeType(dicInfo["Rotation"], typeof(int));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("IsHardwareAreaZoom")) {
                    this._IsHardwareAreaZoom = (bool)Convert.ChangeType(dicInfo["IsHardwareAreaZoom"], typeof(bool));
                }
            } catch { }
            try {
                if(dicInfo.ContainsKey("IsDeleted")) {
                    // IsDeleted is restored like the columns, and is written only when true.
                    this._IsDeleted = (bool)Convert.ChangeType(dicInfo["IsDeleted"], typeof(bool));
                }
            } catch { }
        
            // Runtime fields are restored after the stored columns and before the change flags are
            // cleared.
            this.RestoreCustomObjectData(dicInfo);

            // Change flags are cleared after restoring, so a deserialized entity starts out
            // unmodified. EntityChanged is cleared too, and restored below.
            this.ResetChangeFlags();
            // Restore Changed field flag
            this.EntityChanged = (bool)Convert.ChangeType(dicInfo["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Writes only non-default values. The defaults (0, false, empty, plus the exceptions
        /// below) must match the field initializers and the constructor, because a missing key on
        /// read keeps the initializer value.
        /// </summary>
        public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
        
            // CameraID 0 marks an unsaved camera, and it is left out like any other default.
            if(this._CameraID != 0) {
                info.AddValue("CameraID", this._CameraID);
            }
            
            if(this._DeviceID != 0) {
                info.AddValue("DeviceID", this._DeviceID);
            }
            
            if(this._VideoAnalysisSettingID != 0) {
                info.AddValue("VideoAnalysisSettingID", this._VideoAnalysisSettingID);
            }
            
            if(this._ConnectionType != 0) {
                info.AddValue("ConnectionType", this._ConnectionType);
            }
            
            if(this._BrightnessAdjust != 0) {
                info.AddValue("BrightnessAdjust", this._BrightnessAdjust);
            }
            
            if(this._ContrastAdjust != 0) {
                info.AddValue("ContrastAdjust", this._ContrastAdjust);
            }
            
            if(this._HueAdjust != 0) {
                info.AddValue("HueAdjust", this._HueAdjust);
            }
            
            if(this._SaturationAdjust != 0) {
                info.AddValue("SaturationAdjust", this._SaturationAdjust);
            }
            
            if(this._PreEventRecording != 0) {
                info.AddValue("PreEventRecording", this._PreEventRecording);
            }
            
            if(this._PostEventRecording != 0) {
                info.AddValue("PostEventRecording", this._PostEventRecording);
            }
            
            if(this._ManualRecordingLength != 0) {
                info.AddValue("ManualRecordingLength", this._ManualRecordingLength);
            }
            
            // Booleans with a false default are written only when true.
            if(this._PTZEnabled == true) {
                info.AddValue("PTZEnabled", this._PTZEnabled);
            }
            
            // A null MulticastIP is not equal to string.Empty, so null is still written here.
            if(this._MulticastIP != string.Empty) {
                info.AddValue("MulticastIP", this._MulticastIP);
            }
            
            if(this._MulticastPort != 0) {
                info.AddValue("MulticastPort", this._MulticastPort);
            }
            
            // The default here is 5, to match the _MotionIgnoreSeconds initializer.
            if(this._MotionIgnoreSeconds != 5) {
                info.AddValue("MotionIgnoreSeconds", this._MotionIgnoreSeconds);
            }
            
            // Always written, even when it has the default value.
            info.AddValue("VADetectType", this._VADetectType);
            
            // From here on, integer columns use 0 as their skipped default, matching the full
            // constructor's fallbacks.
            if(this._LowFrameRate != 0) {
                info.AddValue("LowFrameRate", this._LowFrameRate);
            }
            
            if(this._LowResolutionID != 0) {
                info.AddValue("LowResolutionID", this._LowResolutionID);
            }
            
            if(this._NormalFrameRate != 0) {
                info.AddValue("NormalFrameRate", this._NormalFrameRate);
            }
            
            if(this._NormalResolutionID != 0) {
                info.AddValue("NormalResolutionID", this._NormalResolutionID);
            }
            
            if(this._LiveFrameRate != 0) {
                info.AddValue("LiveFrameRate", this._LiveFrameRate);
            }
            
            if(this._LiveResolutionID != 0) {
                info.AddValue("LiveResolutionID", this._LiveResolutionID);
            }
            
            if(this._HardwareFrameRate != 0) {
                info.AddValue("HardwareFrameRate", this._HardwareFrameRate);
            }
            
            if(this._HardwareResolutionID != 0) {
                info.AddValue("HardwareResolutionID", this._HardwareResolutionID);
            }
            
            // 0 means no tour types enabled, so an empty bit set is not written.
            if(this._EnableTourTypes != 0) {
                info.AddValue("EnableTourTypes", this._EnableTourTypes);
            }
            
            if(this._IsRecordDayOverride == true) {
                info.AddValue("IsRecordDayOverride", this._IsRecordDayOverride);
            }
            
            if(this._MaximumRecordDays != 0) {
                info.AddValue("MaximumRecordDays", this._MaximumRecordDays);
            }
            
            // The default is true, to match the _UseRecompress initializer, so only false is
            // written.
            if(this._UseRecompress != true) {
                info.AddValue("UseRecompress", this._UseRecompress);
            }
            
            if(this._RecognitionSettingID != 0) {
                info.AddValue("RecognitionSettingID", this._RecognitionSettingID);
            }
            
            if(this._LiveStreamNo != 0) {
                info.AddValue("LiveStreamNo", this._LiveStreamNo);
            }
            
            if(this._RecordStreamNo != 0) {
                info.AddValue("RecordStreamNo", this._RecordStreamNo);
            }
            
            if(this._VAStreamNo != 0) {
                info.AddValue("VAStreamNo", this._VAStreamNo);
            }
            
            if(this._TrackingPTZCameraID != 0) {
                info.AddValue("TrackingPTZCameraID", this._TrackingPTZCameraID);
            }
            
            if(this._HomePresetNo != 0) {
                info.AddValue("HomePresetNo", this._HomePresetNo);
            }
            
            if(this._MaxZoomLevel != 0) {
                info.AddValue("MaxZoomLevel", this._MaxZoomLevel);
            }
            
            if(this._DefaultPTZSpeed != 0) {
                info.AddValue("DefaultPTZSpeed", this._DefaultPTZSpeed);
            }
            
            if(this._TrackingHoldTime != 0) {
                info.AddValue("TrackingHoldTime", this._TrackingHoldTime);
            }
            
            if(this._IsFailoverRecording == true) {
                info.AddValue("IsFailoverRecording", this._IsFailoverRecording);
            }
            
            if(this._FailoverRecordStreamNo != 0) {
                info.AddValue("FailoverRecordStreamNo", this._FailoverRecordStreamNo);
            }
            
            if(this._IsFailoverRecordLowFrameRate == true) {
                info.AddValue("IsFailoverRecordLowFrameRate", this._IsFailoverRecordLowFrameRate);
            }
            
            // A null CameraCode is not equal to string.Empty, so null is written rather than
            // skipped.
            if(this._CameraCode != string.Empty) {
                info.AddValue("CameraCode", this._CameraCode);
            }
            
            if(this._Rotation != 0) {
                info.AddValue("Rotation", this._Rotation);
            }
            
            if(this._IsHardwareAreaZoom == true) {
                info.AddValue("IsHardwareAreaZoom", this._IsHardwareAreaZoom);
            }
            
            // A deleted camera carries IsDeleted = true; every other camera leaves the key out.
            if(this._IsDeleted == true) {
                info.AddValue("IsDeleted", this._IsDeleted);
            }
            
            // Serialize Changed Field Flag
            info.AddValue("EntityChanged", this.EntityChanged);

            // Get Custom Data
            this.GetCustomObjectData(info, context);
        }
        #endregion

        #region loading

        /// <summary>
        /// Each column is read in its own try block, so a column that is missing or has the wrong
        /// type leaves that field unchanged. DBNull maps to 0, false, empty or Disable.
        /// </summary>
        public override void LoadFromDataReader(global::System.Data.IDataReader dr) {
            try {
                // CameraID and DeviceID are cast without a DBNull check, matching their non-null
                // columns. A cast failure is swallowed and leaves the previous value.
                this._CameraID = (int)dr["CameraID"] ;
            } catch { }
            try {
                this._DeviceID = (int)dr["DeviceID"] ;
            } catch { }
            try {
                // Nullable integer columns map DBNull to 0, the same fallback the full constructor
                // uses.
                this._VideoAnalysisSettingID = (dr["VideoAnalysisSettingID"] == System.DBNull.Value ? 0 : (int)dr["VideoAnalysisSettingID"]);
            } catch { }
            try {
                this._ConnectionType = (dr["ConnectionType"] == System.DBNull.Value ? 0 : (int)dr["ConnectionType"]);
            } catch { }
            try {
                this._BrightnessAdjust = (dr["BrightnessAdjust"] == System.DBNull.Value ? 0 : (int)dr["BrightnessAdjust"]);
            } catch { }
            try {
                this._ContrastAdjust = (dr["ContrastAdjust"] == System.DBNull.Value ? 0 : (int)dr["ContrastAdjust"]);
            } catch { }
            try {
                this._HueAdjust = (dr["HueAdjust"] == System.DBNull.Value ? 0 : (int)dr["HueAdjust"]);
            } catch { }
            try {
                this._SaturationAdjust = (dr["SaturationAdjust"] == System.DBNull.Value ? 0 : (int)dr["SaturationAdjust"]);
            } catch { }
            try {
                this._PreEventRecording = (dr["PreEventRecording"] == System.DBNull.Value ? 0 : (int)dr["PreEventRecording"]);
            } catch { }
            try {
                this._PostEventRecording = (dr["PostEventRecording"] == System.DBNull.Value ? 0 : (int)dr["PostEventRecording"]);
            } catch { }
            try {
                this._ManualRecordingLength = (dr["ManualRecordingLength"] == System.DBNull.Value ? 0 : (int)dr["ManualRecordingLength"]);
            } catch { }
            try {
                // Boolean columns: DBNull gives false, and any other value goes through
                // Convert.ToBoolean.
                this._PTZEnabled = dr["PTZEnabled"] != System.DBNull.Value && Convert.ToBoolean(dr["PTZEnabled"]);
            } catch { }
            try {
                // DBNull becomes the empty string, matching the field initializer and the
                // serialization default.
                this._MulticastIP = (dr["MulticastIP"] == System.DBNull.Value ? string.Empty : (string)dr["MulticastIP"]);
            } catch { }
            try {
                this._MulticastPort = (dr["MulticastPort"] == System.DBNull.Value ? 0 : (int)dr["MulticastPort"]);
            } catch { }
            try {
                // DBNull gives 0 here, not the initializer's 5.
                this._MotionIgnoreSeconds = (dr["MotionIgnoreSeconds"] == System.DBNull.Value ? 0 : (int)dr["MotionIgnoreSeconds"]);
            } catch { }
            try {
                // This is a direct cast from the boxed reader value to the enum, so it works only
                // when the boxed type is the enum's underlying type.
                this._VADetectType = (dr["VADetectType"] == System.DBNull.Value ? VADetectType.Disable : (VADetectType)dr["VADetectType"]);
            } catch { }
            try {
                this._LowFrameRate = (dr["LowFrameRate"] == System.DBNull.Value ? 0 : (int)dr["LowFrameRate"]);
            } catch { }
            try {
                this._LowResolutionID = (dr["LowResolutionID"] == System.DBNull.Value ? 0 : (int)dr["LowResolutionID"]);
            } catch { }
            try {
                this._NormalFrameRate = (dr["NormalFrameRate"] == System.DBNull.Value ? 0 : (int)dr["NormalFrameRate"]);
            } catch { }
            try {
                this._NormalResolutionID = (dr["NormalResolutionID"] == System.DBNull.Value ? 0 : (int)dr["NormalResolutionID"]);
            } catch { }
            try {
                this._LiveFrameRate = (dr["LiveFrameRate"] == System.DBNull.Value ? 0 : (int)dr["LiveFrameRate"]);
            } catch { }
            try {
                this._LiveResolutionID = (dr["LiveResolutionID"] == System.DBNull.Value ? 0 : (int)dr["LiveResolutionID"]);
            } catch { }
            try {
                this._HardwareFrameRate = (dr["HardwareFrameRate"] == System.DBNull.Value ? 0 : (int)dr["HardwareFrameRate"]);
            } catch { }
            try {
                this._HardwareResolutionID = (dr["HardwareResolutionID"] == System.DBNull.Value ? 0 : (int)dr["HardwareResolutionID"]);
            } catch { }
            try {
                // EnableTourTypes and MaximumRecordDays have no DBNull branch. A DBNull throws, is
                // swallowed, and the field keeps its prior value.
                this._EnableTourTypes = (int)dr["EnableTourTypes"] ;
            } catch { }
            try {
                this._IsRecordDayOverride = dr["IsRecordDayOverride"] != System.DBNull.Value && Convert.ToBoolean(dr["IsRecordDayOverride"]);
            } catch { }
            try {
                this._MaximumRecordDays = (int)dr["MaximumRecordDays"] ;
            } catch { }
            try {
                // DBNull gives false here, although the initializer and the serialization default
                // are true.
                this._UseRecompress = dr["UseRecompress"] != System.DBNull.Value && Convert.ToBoolean(dr["UseRecompress"]);
            } catch { }
            try {
                this._RecognitionSettingID = (dr["RecognitionSettingID"] == System.DBNull.Value ? 0 : (int)dr["RecognitionSettingID"]);
            } catch { }
            try {
                this._LiveStreamNo = (dr["LiveStreamNo"] == System.DBNull.Value ? 0 : (int)dr["LiveStreamNo"]);
            } catch { }
            try {
                this._RecordStreamNo = (dr["RecordStreamNo"] == System.DBNull.Value ? 0 : (int)dr["RecordStreamNo"]);
            } catch { }
            try {
                this._VAStreamNo = (dr["VAStreamNo"] == System.DBNull.Value ? 0 : (int)dr["VAStreamNo"]);
            } catch { }
            try {
                this._TrackingPTZCameraID = (dr["TrackingPTZCameraID"] == System.DBNull.Value ? 0 : (int)dr["TrackingPTZCameraID"]);
            } catch { }
            try {
                this._HomePresetNo = (dr["HomePresetNo"] == System.DBNull.Value ? 0 : (int)dr["HomePresetNo"]);
            } catch { }
            try {
                this._MaxZoomLevel = (dr["MaxZoomLevel"] == System.DBNull.Value ? 0 : (int)dr["MaxZoomLevel"]);
            } catch { }
            try {
                this._DefaultPTZSpeed = (dr["DefaultPTZSpeed"] == System.DBNull.Value ? 0 : (int)dr["DefaultPTZSpeed"]);
            } catch { }
            try {
                this._TrackingHoldTime = (dr["TrackingHoldTime"] == System.DBNull.Value ? 0 : (int)dr["TrackingHoldTime"]);
            } catch { }
            try {
                this._IsFailoverRecording = dr["IsFailoverRecording"] != System.DBNull.Value && Convert.ToBoolean(dr["IsFailoverRecording"]);
            } catch { }
            try {
                this._FailoverRecordStreamNo = (dr["FailoverRecordStreamNo"] == System.DBNull.Value ? 0 : (int)dr["FailoverRecordStreamNo"]);
            } catch { }
            try {
                this._IsFailoverRecordLowFrameRate = dr["IsFailoverRecordLowFrameRate"] != System.DBNull.Value && Convert.ToBoolean(dr["IsFailoverRecordLowFrameRate"]);
            } catch { }
            try {
                // DBNull becomes the empty string, so CameraCode compares equal to a freshly
                // constructed camera.
                this._CameraCode = (dr["CameraCode"] == System.DBNull.Value ? string.Empty : (string)dr["CameraCode"]);
            } catch { }
            try {
                this._Rotation = (dr["Rotation"] == System.DBNull.Value ? 0 : (int)dr["Rotation"]);
            } catch { }
            try {
                this._IsHardwareAreaZoom = dr["IsHardwareAreaZoom"] != System.DBNull.Value && Convert.ToBoolean(dr["IsHardwareAreaZoom"]);
            } catch { }
            try {
                this._IsDeleted = dr["IsDeleted"] != System.DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]);
            } catch { }

            // LoadCustom Data
            this.CustomLoadFromReader();
        }

        
        /// <summary>
        /// Sets every navigation property refresh time to MinValue, so the next read reloads from
        /// the DataStore.
        /// </summary>
        public override void ResetRelatedRefreshTimes() {
            this._DeviceUpdatedTime = DateTime.MinValue;
            this._VideoAnalysisSettingUpdatedTime = DateTime.MinValue;
            this._LowResolutionUpdatedTime = DateTime.MinValue;
            this._NormalResolutionUpdatedTime = DateTime.MinValue;
            this._LiveResolutionUpdatedTime = DateTime.MinValue;
            this._HardwareResolutionUpdatedTime = DateTime.MinValue;
            this._RecognitionSettingUpdatedTime = DateTime.MinValue;
            this._TrackingPTZCameraUpdatedTime = DateTime.MinValue;

            // The child-list refresh times, such as _AlarmsUpdatedTime, are not reset here; only
            // the navigation objects and the custom times are.
            this.ResetCustomRelatedRefreshTimes();
        }
        #endregion

        #region Identity
        
        override public int ID {
            get {
                return this._CameraID;
            }
            set {
                // The ID can be assigned only while it is unset (0 or less). A later change
                // throws.
                if(this._CameraID <= 0) {
                    this._CameraID = value;
                    // OnIdChanged runs only on a successful assignment. The CameraID setter is
                    // bypassed, so no change flag is set.
                    this.OnIdChanged(value);
                } else { throw new InvalidRequestException(SeverityLevel.Critical , LoggingLevel.Production , "Camera", "attempt to change ID value"); }
            }
        }
        #endregion

        #region Clonable

        /// <summary>
        /// Casts the base clone, so base.Clone must produce a Camera for the cast to succeed.
        /// </summary>
        public Camera Clone() {
            return (Camera)base.Clone();
        }
        #endregion

        #region Change Flags

        public override void ResetChangeFlags() {
            // Clears the column change flags first, then the custom ones. The deserialization
            // constructor relies on this to start clean.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags() {
            // EntityChanged is cleared together with every per-column flag.
            this.EntityChanged = false;
            this._CameraIDChanged = false;
            this._DeviceIDChanged = false;
            this._VideoAnalysisSettingIDChanged = false;
            this._ConnectionTypeChanged = false;
            this._BrightnessAdjustChanged = false;
            this._ContrastAdjustChanged = false;
            this._HueAdjustChanged = false;
            this._SaturationAdjustChanged = false;
            this._PreEventRecordingChanged = false;
            this._PostEventRecordingChanged = false;
            this._ManualRecordingLengthChanged = false;
            this._PTZEnabledChanged = false;
            this._MulticastIPChanged = false;
            this._MulticastPortChanged = false;
            this._MotionIgnoreSecondsChanged = false;
            this._VADetectTypeChanged = false;
            this._LowFrameRateChanged = false;
            this._LowResolutionIDChanged = false;
            this._NormalFrameRateChanged = false;
            this._NormalResolutionIDChanged = false;
            this._LiveFrameRateChanged = false;
            this._LiveResolutionIDChanged = false;
            this._HardwareFrameRateChanged = false;
            this._HardwareResolutionIDChanged = false;
            this._EnableTourTypesChanged = false;
            this._IsRecordDayOverrideChanged = false;
            this._MaximumRecordDaysChanged = false;
            this._UseRecompressChanged = false;
            this._RecognitionSettingIDChanged = false;
            this._LiveStreamNoChanged = false;
            this._RecordStreamNoChanged = false;
            this._VAStreamNoChanged = false;
            this._TrackingPTZCameraIDChanged = false;
            this._HomePresetNoChanged = false;
            this._MaxZoomLevelChanged = false;
            this._DefaultPTZSpeedChanged = false;
            this._TrackingHoldTimeChanged = false;
            this._IsFailoverRecordingChanged = false;
            this._FailoverRecordStreamNoChanged = false;
            this._IsFailoverRecordLowFrameRateChanged = false;
            this._CameraCodeChanged = false;
            this._RotationChanged = false;
            this._IsHardwareAreaZoomChanged = false;
            this._IsDeletedChanged = false;
        }
        #endregion

        #region Properties

        
        /// <summary>
        /// Identity primary key. Unlike ID, this setter allows any change while the entity is
        /// editable, tracks it and sets the change flags.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=0 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
        public int CameraID {
            get {
                return this._CameraID;
            }
            set {
                // The editability check comes before the equality check, so assigning the same
                // value also throws on a read-only entity. Every column setter below follows this
                // order.
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._CameraID != value)
                {
                    // Tracking happens before the field is written, so the old value is captured.
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("CameraID", this._CameraID, value); }
                    this.EntityChanged = true;
                
                    this._CameraID = value;
                    this._CameraIDChanged = true;
                


                    // PropertyChanged is raised last, after the field and flags are set, so
                    // handlers see the new value.
                    this.OnPropertyChanged("CameraID");

                }
            }
        }

        /// <summary>
        /// True after any change through the setter since the last ResetChangeFlags.
        /// </summary>
        public bool CameraIDChanged() {
            return this._CameraIDChanged;
        }
        
        /// <summary>
        /// Deleting the device cascades to this camera, per the OnDelete attribute. The column is
        /// not nullable, so a camera always names a device once saved.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=1 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=false, ForeignType=typeof(Device), OnUpdate=global::Teldalia.Common.Entities.RelationActions.NoAction, OnDelete=global::Teldalia.Common.Entities.RelationActions.Cascade)]
        public int DeviceID {
            get {
                return this._DeviceID;
            }
            // Changing the foreign key resets the refresh time so Device reloads on its next read.
            // An ID of 0 also drops the cached object. The other foreign-key setters follow the
            // same pattern.
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._DeviceID != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("DeviceID", this._DeviceID, value); }
                    this.EntityChanged = true;
                
                    this._DeviceID = value;
                    this._DeviceIDChanged = true;
                
                    this._DeviceUpdatedTime = DateTime.MinValue;
                    if(value==0)
                    {
                        this._Device = null;
                    }


                    this.OnPropertyChanged("DeviceID");

                }
            }
        }

        public bool DeviceIDChanged() {
            return this._DeviceIDChanged;
        }
        
        [global::Teldalia.Common.Data.ForeignKey("DeviceID", typeof(Device))]
        public Device Device {
            
            // The cached device is reloaded only when there is a DataStore, the ID is positive,
            // and the Device data changed after the stored time.
            get {
                DateTime updatedTime = this._DeviceUpdatedTime;
                
                // Should we refresh?
                if(this.DataStore != null && this._DeviceID > 0
                    && this.CheckEntityChangedTime<Device>(ref updatedTime)) {
                    // When there is no DataStore, or the ID is 0 or less, the cached object is
                    // returned; DeviceID's setter already cleared it when the ID became 0.
                    this._Device = this.DataStore.FindEntityByID<Device>(this._DeviceID);
                    this._DeviceUpdatedTime = updatedTime;
                }
                
                return this._Device;
            }
            // Setting the object also sets DeviceID through its setter, so the change is tracked
            // and can throw when the entity is not editable.
            set {

                // The object is stored first, and then DeviceID's setter resets the refresh time,
                // so the next read may replace this object from the DataStore.
                this._Device = value;
                this.DeviceID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// The OnDelete rule is SetNull, and LoadFromDataReader turns that DBNull into 0, which
        /// reads as no setting.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=2 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(VideoAnalysisSetting), OnUpdate=global::Teldalia.Common.Entities.RelationActions.NoAction, OnDelete=global::Teldalia.Common.Entities.RelationActions.SetNull)]
        public int VideoAnalysisSettingID {
            get {
                return this._VideoAnalysisSettingID;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._VideoAnalysisSettingID != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("VideoAnalysisSettingID", this._VideoAnalysisSettingID, value); }
                    this.EntityChanged = true;
                
                    this._VideoAnalysisSettingID = value;
                    this._VideoAnalysisSettingIDChanged = true;
                
                    this._VideoAnalysisSettingUpdatedTime = DateTime.MinValue;
                    if(value==0)
                    {
                        this._VideoAnalysisSetting = null;
                    }


                    this.OnPropertyChanged("VideoAnalysisSettingID");

                }
            }
        }

        public bool VideoAnalysisSettingIDChanged() {
            return this._VideoAnalysisSettingIDChanged;
        }
        
        [global::Teldalia.Common.Data.ForeignKey("VideoAnalysisSettingID", typeof(VideoAnalysisSetting))]
        public VideoAnalysisSetting VideoAnalysisSetting {
            
            get {
                DateTime updatedTime = this._VideoAnalysisSettingUpdatedTime;
                
                // Should we refresh?
                if(this.DataStore != null && this._VideoAnalysisSettingID > 0
                    && this.CheckEntityChangedTime<VideoAnalysisSetting>(ref updatedTime)) {
                    // Looked up by ID and cached with the refresh time, in the same pattern as
                    // Device.
                    this._VideoAnalysisSetting = this.DataStore.FindEntityByID<VideoAnalysisSetting>(this._VideoAnalysisSettingID);
                    this._VideoAnalysisSettingUpdatedTime = updatedTime;
                }
                
                return this._VideoAnalysisSetting;
            }
            set {

                this._VideoAnalysisSetting = value;
                this.VideoAnalysisSettingID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Nullable integer column. DBNull loads as 0, and the full constructor also maps null to
        /// 0.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=3 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int ConnectionType {
            get {
                return this._ConnectionType;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._ConnectionType != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("ConnectionType", this._ConnectionType, value); }
                    this.EntityChanged = true;
                
                    this._ConnectionType = value;
                    this._ConnectionTypeChanged = true;
                


                    this.OnPropertyChanged("ConnectionType");

                }
            }
        }

        public bool ConnectionTypeChanged() {
            return this._ConnectionTypeChanged;
        }

        /// <summary>
        /// Image adjustment columns such as this one are plain nullable integers with 0 as the
        /// default everywhere.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=4 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int BrightnessAdjust {
            get {
                return this._BrightnessAdjust;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._BrightnessAdjust != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("BrightnessAdjust", this._BrightnessAdjust, value); }
                    this.EntityChanged = true;
                
                    this._BrightnessAdjust = value;
                    this._BrightnessAdjustChanged = true;
                


                    this.OnPropertyChanged("BrightnessAdjust");

                }
            }
        }

        public bool BrightnessAdjustChanged() {
            return this._BrightnessAdjustChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=5 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int ContrastAdjust {
            get {
                return this._ContrastAdjust;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._ContrastAdjust != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("ContrastAdjust", this._ContrastAdjust, value); }
                    this.EntityChanged = true;
                
                    this._ContrastAdjust = value;
                    this._ContrastAdjustChanged = true;
                


                    this.OnPropertyChanged("ContrastAdjust");

                }
            }
        }

        public bool ContrastAdjustChanged() {
            return this._ContrastAdjustChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=6 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int HueAdjust {
            get {
                return this._HueAdjust;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._HueAdjust != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("HueAdjust", this._HueAdjust, value); }
                    this.EntityChanged = true;
                
                    this._HueAdjust = value;
                    this._HueAdjustChanged = true;
                


                    this.OnPropertyChanged("HueAdjust");

                }
            }
        }

        public bool HueAdjustChanged() {
            return this._HueAdjustChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=7 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int SaturationAdjust {
            get {
                return this._SaturationAdjust;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._SaturationAdjust != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("SaturationAdjust", this._SaturationAdjust, value); }
                    this.EntityChanged = true;
                
                    this._SaturationAdjust = value;
                    this._SaturationAdjustChanged = true;
                


                    this.OnPropertyChanged("SaturationAdjust");

                }
            }
        }

        public bool SaturationAdjustChanged() {
            return this._SaturationAdjustChanged;
        }

        /// <summary>
        /// Nullable integer column. It is serialized only when non-zero, and DBNull loads as 0.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=8 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int PreEventRecording {
            get {
                return this._PreEventRecording;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._PreEventRecording != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PreEventRecording", this._PreEventRecording, value); }
                    this.EntityChanged = true;
                
                    this._PreEventRecording = value;
                    this._PreEventRecordingChanged = true;
                


                    this.OnPropertyChanged("PreEventRecording");

                }
            }
        }

        public bool PreEventRecordingChanged() {
            return this._PreEventRecordingChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=9 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int PostEventRecording {
            get {
                return this._PostEventRecording;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._PostEventRecording != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PostEventRecording", this._PostEventRecording, value); }
                    this.EntityChanged = true;
                
                    this._PostEventRecording = value;
                    this._PostEventRecordingChanged = true;
                


                    this.OnPropertyChanged("PostEventRecording");

                }
            }
        }

        public bool PostEventRecordingChanged() {
            return this._PostEventRecordingChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=10 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int ManualRecordingLength {
            get {
                return this._ManualRecordingLength;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._ManualRecordingLength != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("ManualRecordingLength", this._ManualRecordingLength, value); }
                    this.EntityChanged = true;
                
                    this._ManualRecordingLength = value;
                    this._ManualRecordingLengthChanged = true;
                


                    this.OnPropertyChanged("ManualRecordingLength");

                }
            }
        }

        public bool ManualRecordingLengthChanged() {
            return this._ManualRecordingLengthChanged;
        }

        /// <summary>
        /// Stored PTZ switch, separate from SupportsPTZ, which reflects the model or an override.
        /// LoadDefaultDatas seeds it from the model.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=11 , SqlDataType=global::System.Data.SqlDbType.Bit, AllowNull=true)]
        public bool PTZEnabled {
            get {
                return this._PTZEnabled;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._PTZEnabled != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("PTZEnabled", this._PTZEnabled, value); }
                    this.EntityChanged = true;
                
                    this._PTZEnabled = value;
                    this._PTZEnabledChanged = true;
                


                    this.OnPropertyChanged("PTZEnabled");

                }
            }
        }

        public bool PTZEnabledChanged() {
            return this._PTZEnabledChanged;
        }

        /// <summary>
        /// FieldLength 15 matches MaxLengthMulticastIP. The setter itself does not check the
        /// length.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=12 , SqlDataType=global::System.Data.SqlDbType.NVarChar, AllowNull=true, FieldLength=15)]
        public string MulticastIP {
            get {
                return this._MulticastIP;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._MulticastIP != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("MulticastIP", this._MulticastIP, value); }
                    this.EntityChanged = true;
                
                    this._MulticastIP = value;
                    this._MulticastIPChanged = true;
                


                    this.OnPropertyChanged("MulticastIP");

                }
            }
        }

        public bool MulticastIPChanged() {
            return this._MulticastIPChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=13 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int MulticastPort {
            get {
                return this._MulticastPort;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._MulticastPort != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("MulticastPort", this._MulticastPort, value); }
                    this.EntityChanged = true;
                
                    this._MulticastPort = value;
                    this._MulticastPortChanged = true;
                


                    this.OnPropertyChanged("MulticastPort");

                }
            }
        }

        public bool MulticastPortChanged() {
            return this._MulticastPortChanged;
        }

        /// <summary>
        /// The default of 5 matches the field initializer and the serialization default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(typeof(int), "5")]
        [global::Teldalia.Common.Data.DataColumn(ColIndex=14 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int MotionIgnoreSeconds {
            get {
                return this._MotionIgnoreSeconds;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._MotionIgnoreSeconds != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("MotionIgnoreSeconds", this._MotionIgnoreSeconds, value); }
                    this.EntityChanged = true;
                
                    this._MotionIgnoreSeconds = value;
                    this._MotionIgnoreSecondsChanged = true;
                


                    this.OnPropertyChanged("MotionIgnoreSeconds");

                }
            }
        }

        public bool MotionIgnoreSecondsChanged() {
            return this._MotionIgnoreSecondsChanged;
        }

        /// <summary>
        /// Drives the motion-detection properties and GetActivedVAEventTypes. GetObjectData always
        /// writes it.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=15 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public VADetectType VADetectType {
            get {
                return this._VADetectType;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._VADetectType != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("VADetectType", this._VADetectType, value); }
                    this.EntityChanged = true;
                
                    this._VADetectType = value;
                    this._VADetectTypeChanged = true;
                


                    this.OnPropertyChanged("VADetectType");

                }
            }
        }

        public bool VADetectTypeChanged() {
            return this._VADetectTypeChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=16 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int LowFrameRate {
            get {
                return this._LowFrameRate;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._LowFrameRate != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("LowFrameRate", this._LowFrameRate, value); }
                    this.EntityChanged = true;
                
                    this._LowFrameRate = value;
                    this._LowFrameRateChanged = true;
                


                    this.OnPropertyChanged("LowFrameRate");

                }
            }
        }

        public bool LowFrameRateChanged() {
            return this._LowFrameRateChanged;
        }

        /// <summary>
        /// The OnDelete rule is SetNull, so deleting the resolution turns this key into DBNull,
        /// which loads as 0.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=17 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(Resolution), OnUpdate=global::Teldalia.Common.Entities.RelationActions.NoAction, OnDelete=global::Teldalia.Common.Entities.RelationActions.SetNull)]
        public int LowResolutionID {
            get {
                return this._LowResolutionID;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._LowResolutionID != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("LowResolutionID", this._LowResolutionID, value); }
                    this.EntityChanged = true;
                
                    this._LowResolutionID = value;
                    this._LowResolutionIDChanged = true;
                
                    this._LowResolutionUpdatedTime = DateTime.MinValue;
                    if(value==0)
                    {
                        this._LowResolution = null;
                    }


                    this.OnPropertyChanged("LowResolutionID");

                }
            }
        }

        public bool LowResolutionIDChanged() {
            return this._LowResolutionIDChanged;
        }
        
        [global::Teldalia.Common.Data.ForeignKey("LowResolutionID", typeof(Resolution))]
        public Resolution LowResolution {
            
            get {
                DateTime updatedTime = this._LowResolutionUpdatedTime;
                
                // Should we refresh?
                if(this.DataStore != null && this._LowResolutionID > 0
                    && this.CheckEntityChangedTime<Resolution>(ref updatedTime)) {
                    this._LowResolution = this.DataStore.FindEntityByID<Resolution>(this._LowResolutionID);
                    this._LowResolutionUpdatedTime = updatedTime;
                }
                
                return this._LowResolution;
            }
            set {

                this._LowResolution = value;
                this.LowResolutionID = (value == null) ? 0 : value.ID;
            }
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=18 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int NormalFrameRate {
            get {
                return this._NormalFrameRate;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._NormalFrameRate != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("NormalFrameRate", this._NormalFrameRate, value); }
                    this.EntityChanged = true;
                
                    this._NormalFrameRate = value;
                    this._NormalFrameRateChanged = true;
                


                    this.OnPropertyChanged("NormalFrameRate");

                }
            }
        }

        public bool NormalFrameRateChanged() {
            return this._NormalFrameRateChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=19 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(Resolution), OnUpdate=global::Teldalia.Common.Entities.RelationActions.NoAction, OnDelete=global::Teldalia.Common.Entities.RelationActions.SetNull)]
        public int NormalResolutionID {
            get {
                return this._NormalResolutionID;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._NormalResolutionID != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("NormalResolutionID", this._NormalResolutionID, value); }
                    this.EntityChanged = true;
                
                    this._NormalResolutionID = value;
                    this._NormalResolutionIDChanged = true;
                
                    this._NormalResolutionUpdatedTime = DateTime.MinValue;
                    if(value==0)
                    {
                        this._NormalResolution = null;
                    }


                    this.OnPropertyChanged("NormalResolutionID");

                }
            }
        }

        public bool NormalResolutionIDChanged() {
            return this._NormalResolutionIDChanged;
        }
        
        [global::Teldalia.Common.Data.ForeignKey("NormalResolutionID", typeof(Resolution))]
        public Resolution NormalResolution {
            
            get {
                DateTime updatedTime = this._NormalResolutionUpdatedTime;
                
                // Should we refresh?
                if(this.DataStore != null && this._NormalResolutionID > 0
                    && this.CheckEntityChangedTime<Resolution>(ref updatedTime)) {
                    this._NormalResolution = this.DataStore.FindEntityByID<Resolution>(this._NormalResolutionID);
                    this._NormalResolutionUpdatedTime = updatedTime;
                }
                
                return this._NormalResolution;
            }
            set {

                this._NormalResolution = value;
                this.NormalResolutionID = (value == null) ? 0 : value.ID;
            }
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=20 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int LiveFrameRate {
            get {
                return this._LiveFrameRate;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._LiveFrameRate != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("LiveFrameRate", this._LiveFrameRate, value); }
                    this.EntityChanged = true;
                
                    this._LiveFrameRate = value;
                    this._LiveFrameRateChanged = true;
                


                    this.OnPropertyChanged("LiveFrameRate");

                }
            }
        }

        public bool LiveFrameRateChanged() {
            return this._LiveFrameRateChanged;
        }

        /// <summary>
        /// Unlike the other resolution keys, the OnDelete rule here is NoAction.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=21 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(Resolution), OnUpdate=global::Teldalia.Common.Entities.RelationActions.NoAction, OnDelete=global::Teldalia.Common.Entities.RelationActions.NoAction)]
        public int LiveResolutionID {
            get {
                return this._LiveResolutionID;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._LiveResolutionID != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("LiveResolutionID", this._LiveResolutionID, value); }
                    this.EntityChanged = true;
                
                    this._LiveResolutionID = value;
                    this._LiveResolutionIDChanged = true;
                
                    this._LiveResolutionUpdatedTime = DateTime.MinValue;
                    if(value==0)
                    {
                        this._LiveResolution = null;
                    }


                    this.OnPropertyChanged("LiveResolutionID");

                }
            }
        }

        public bool LiveResolutionIDChanged() {
            return this._LiveResolutionIDChanged;
        }
        
        [global::Teldalia.Common.Data.ForeignKey("LiveResolutionID", typeof(Resolution))]
        public Resolution LiveResolution {
            
            get {
                DateTime updatedTime = this._LiveResolutionUpdatedTime;
                
                // Should we refresh?
                if(this.DataStore != null && this._LiveResolutionID > 0
                    && this.CheckEntityChangedTime<Resolution>(ref updatedTime)) {
                    this._LiveResolution = this.DataStore.FindEntityByID<Resolution>(this._LiveResolutionID);
                    this._LiveResolutionUpdatedTime = updatedTime;
                }
                
                return this._LiveResolution;
            }
            set {

                this._LiveResolution = value;
                this.LiveResolutionID = (value == null) ? 0 : value.ID;
            }
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=22 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int HardwareFrameRate {
            get {
                return this._HardwareFrameRate;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._HardwareFrameRate != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("HardwareFrameRate", this._HardwareFrameRate, value); }
                    this.EntityChanged = true;
                
                    this._HardwareFrameRate = value;
                    this._HardwareFrameRateChanged = true;
                


                    this.OnPropertyChanged("HardwareFrameRate");

                }
            }
        }

        public bool HardwareFrameRateChanged() {
            return this._HardwareFrameRateChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=23 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(Resolution), OnUpdate=global::Teldalia.Common.Entities.RelationActions.NoAction, OnDelete=global::Teldalia.Common.Entities.RelationActions.SetNull)]
        public int HardwareResolutionID {
            get {
                return this._HardwareResolutionID;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._HardwareResolutionID != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("HardwareResolutionID", this._HardwareResolutionID, value); }
                    this.EntityChanged = true;
                
                    this._HardwareResolutionID = value;
                    this._HardwareResolutionIDChanged = true;
                
                    this._HardwareResolutionUpdatedTime = DateTime.MinValue;
                    if(value==0)
                    {
                        this._HardwareResolution = null;
                    }


                    this.OnPropertyChanged("HardwareResolutionID");

                }
            }
        }

        public bool HardwareResolutionIDChanged() {
            return this._HardwareResolutionIDChanged;
        }
        
        [global::Teldalia.Common.Data.ForeignKey("HardwareResolutionID", typeof(Resolution))]
        public Resolution HardwareResolution {
            
            get {
                DateTime updatedTime = this._HardwareResolutionUpdatedTime;
                
                // Should we refresh?
                if(this.DataStore != null && this._HardwareResolutionID > 0
                    && this.CheckEntityChangedTime<Resolution>(ref updatedTime)) {
                    this._HardwareResolution = this.DataStore.FindEntityByID<Resolution>(this._HardwareResolutionID);
                    this._HardwareResolutionUpdatedTime = updatedTime;
                }
                
                return this._HardwareResolution;
            }
            set {

                this._HardwareResolution = value;
                this.HardwareResolutionID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Bit set of TourType flags that IsEnabledTour reads and EnableTour changes. It is a
        /// non-null column with default 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(typeof(int), "0")]
        [global::Teldalia.Common.Data.DataColumn(ColIndex=24 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=false)]
        public int EnableTourTypes {
            get {
                return this._EnableTourTypes;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._EnableTourTypes != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("EnableTourTypes", this._EnableTourTypes, value); }
                    this.EntityChanged = true;
                
                    this._EnableTourTypes = value;
                    this._EnableTourTypesChanged = true;
                


                    this.OnPropertyChanged("EnableTourTypes");

                }
            }
        }

        public bool EnableTourTypesChanged() {
            return this._EnableTourTypesChanged;
        }

        /// <summary>
        /// Non-null boolean column. It is serialized only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [global::Teldalia.Common.Data.DataColumn(ColIndex=25 , SqlDataType=global::System.Data.SqlDbType.Bit, AllowNull=false)]
        public bool IsRecordDayOverride {
            get {
                return this._IsRecordDayOverride;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._IsRecordDayOverride != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsRecordDayOverride", this._IsRecordDayOverride, value); }
                    this.EntityChanged = true;
                
                    this._IsRecordDayOverride = value;
                    this._IsRecordDayOverrideChanged = true;
                


                    this.OnPropertyChanged("IsRecordDayOverride");

                }
            }
        }

        public bool IsRecordDayOverrideChanged() {
            return this._IsRecordDayOverrideChanged;
        }

        /// <summary>
        /// Non-null integer column read without a DBNull fallback in LoadFromDataReader.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(typeof(int), "0")]
        [global::Teldalia.Common.Data.DataColumn(ColIndex=26 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=false)]
        public int MaximumRecordDays {
            get {
                return this._MaximumRecordDays;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._MaximumRecordDays != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("MaximumRecordDays", this._MaximumRecordDays, value); }
                    this.EntityChanged = true;
                
                    this._MaximumRecordDays = value;
                    this._MaximumRecordDaysChanged = true;
                


                    this.OnPropertyChanged("MaximumRecordDays");

                }
            }
        }

        public bool MaximumRecordDaysChanged() {
            return this._MaximumRecordDaysChanged;
        }

        /// <summary>
        /// The default of true matches the field initializer and the serialization default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [global::Teldalia.Common.Data.DataColumn(ColIndex=27 , SqlDataType=global::System.Data.SqlDbType.Bit, AllowNull=false)]
        public bool UseRecompress {
            // The default is true, so LoadFromDataReader turning DBNull into false makes such a
            // row differ from a new camera.
            get {
                return this._UseRecompress;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._UseRecompress != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("UseRecompress", this._UseRecompress, value); }
                    this.EntityChanged = true;
                
                    this._UseRecompress = value;
                    this._UseRecompressChanged = true;
                


                    this.OnPropertyChanged("UseRecompress");

                }
            }
        }

        public bool UseRecompressChanged() {
            return this._UseRecompressChanged;
        }

        /// <summary>
        /// Foreign key with NoAction on delete. RecognitionSetting resolves it through the
        /// DataStore.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=28 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(RecognitionSetting), OnUpdate=global::Teldalia.Common.Entities.RelationActions.NoAction, OnDelete=global::Teldalia.Common.Entities.RelationActions.NoAction)]
        public int RecognitionSettingID {
            get {
                return this._RecognitionSettingID;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._RecognitionSettingID != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("RecognitionSettingID", this._RecognitionSettingID, value); }
                    this.EntityChanged = true;
                
                    this._RecognitionSettingID = value;
                    this._RecognitionSettingIDChanged = true;
                
                    this._RecognitionSettingUpdatedTime = DateTime.MinValue;
                    if(value==0)
                    {
                        this._RecognitionSetting = null;
                    }


                    this.OnPropertyChanged("RecognitionSettingID");

                }
            }
        }

        public bool RecognitionSettingIDChanged() {
            return this._RecognitionSettingIDChanged;
        }
        
        [global::Teldalia.Common.Data.ForeignKey("RecognitionSettingID", typeof(RecognitionSetting))]
        public RecognitionSetting RecognitionSetting {
            
            get {
                DateTime updatedTime = this._RecognitionSettingUpdatedTime;
                
                // Should we refresh?
                if(this.DataStore != null && this._RecognitionSettingID > 0
                    && this.CheckEntityChangedTime<RecognitionSetting>(ref updatedTime)) {
                    this._RecognitionSetting = this.DataStore.FindEntityByID<RecognitionSetting>(this._RecognitionSettingID);
                    this._RecognitionSettingUpdatedTime = updatedTime;
                }
                
                return this._RecognitionSetting;
            }
            set {

                this._RecognitionSetting = value;
                this.RecognitionSettingID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Stream number columns like this one are nullable integers with 0 as the default.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=29 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int LiveStreamNo {
            get {
                return this._LiveStreamNo;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._LiveStreamNo != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("LiveStreamNo", this._LiveStreamNo, value); }
                    this.EntityChanged = true;
                
                    this._LiveStreamNo = value;
                    this._LiveStreamNoChanged = true;
                


                    this.OnPropertyChanged("LiveStreamNo");

                }
            }
        }

        public bool LiveStreamNoChanged() {
            return this._LiveStreamNoChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=30 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int RecordStreamNo {
            get {
                return this._RecordStreamNo;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._RecordStreamNo != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("RecordStreamNo", this._RecordStreamNo, value); }
                    this.EntityChanged = true;
                
                    this._RecordStreamNo = value;
                    this._RecordStreamNoChanged = true;
                


                    this.OnPropertyChanged("RecordStreamNo");

                }
            }
        }

        public bool RecordStreamNoChanged() {
            return this._RecordStreamNoChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=31 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int VAStreamNo {
            get {
                return this._VAStreamNo;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._VAStreamNo != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("VAStreamNo", this._VAStreamNo, value); }
                    this.EntityChanged = true;
                
                    this._VAStreamNo = value;
                    this._VAStreamNoChanged = true;
                


                    this.OnPropertyChanged("VAStreamNo");

                }
            }
        }

        public bool VAStreamNoChanged() {
            return this._VAStreamNoChanged;
        }

        /// <summary>
        /// Foreign key to another row of the same Cameras table. TrackingPTZCamera resolves it into
        /// a Camera object.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=32 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(Camera), OnUpdate=global::Teldalia.Common.Entities.RelationActions.NoAction, OnDelete=global::Teldalia.Common.Entities.RelationActions.NoAction)]
        public int TrackingPTZCameraID {
            get {
                return this._TrackingPTZCameraID;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._TrackingPTZCameraID != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("TrackingPTZCameraID", this._TrackingPTZCameraID, value); }
                    this.EntityChanged = true;
                
                    this._TrackingPTZCameraID = value;
                    this._TrackingPTZCameraIDChanged = true;
                
                    this._TrackingPTZCameraUpdatedTime = DateTime.MinValue;
                    if(value==0)
                    {
                        this._TrackingPTZCamera = null;
                    }


                    this.OnPropertyChanged("TrackingPTZCameraID");

                }
            }
        }

        public bool TrackingPTZCameraIDChanged() {
            return this._TrackingPTZCameraIDChanged;
        }
        
        [global::Teldalia.Common.Data.ForeignKey("TrackingPTZCameraID", typeof(Camera))]
        public Camera TrackingPTZCamera {
            
            get {
                DateTime updatedTime = this._TrackingPTZCameraUpdatedTime;
                
                // Should we refresh?
                if(this.DataStore != null && this._TrackingPTZCameraID > 0
                    && this.CheckEntityChangedTime<Camera>(ref updatedTime)) {
                    this._TrackingPTZCamera = this.DataStore.FindEntityByID<Camera>(this._TrackingPTZCameraID);
                    this._TrackingPTZCameraUpdatedTime = updatedTime;
                }
                
                return this._TrackingPTZCamera;
            }
            set {

                this._TrackingPTZCamera = value;
                this.TrackingPTZCameraID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Nullable integer column; 0 is its default in every load and save path.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=33 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int HomePresetNo {
            get {
                return this._HomePresetNo;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._HomePresetNo != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("HomePresetNo", this._HomePresetNo, value); }
                    this.EntityChanged = true;
                
                    this._HomePresetNo = value;
                    this._HomePresetNoChanged = true;
                


                    this.OnPropertyChanged("HomePresetNo");

                }
            }
        }

        public bool HomePresetNoChanged() {
            return this._HomePresetNoChanged;
        }

        /// <summary>
        /// Stored column. The wheel zoom in InstantZoom takes its limit from the top key of the
        /// interpolation table instead.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=34 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int MaxZoomLevel {
            get {
                return this._MaxZoomLevel;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._MaxZoomLevel != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("MaxZoomLevel", this._MaxZoomLevel, value); }
                    this.EntityChanged = true;
                
                    this._MaxZoomLevel = value;
                    this._MaxZoomLevelChanged = true;
                


                    this.OnPropertyChanged("MaxZoomLevel");

                }
            }
        }

        public bool MaxZoomLevelChanged() {
            return this._MaxZoomLevelChanged;
        }

        /// <summary>
        /// Stored column, distinct from the runtime PTZSpeed, which clamps to 1..7 and is not
        /// saved.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=35 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int DefaultPTZSpeed {
            get {
                return this._DefaultPTZSpeed;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._DefaultPTZSpeed != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("DefaultPTZSpeed", this._DefaultPTZSpeed, value); }
                    this.EntityChanged = true;
                
                    this._DefaultPTZSpeed = value;
                    this._DefaultPTZSpeedChanged = true;
                


                    this.OnPropertyChanged("DefaultPTZSpeed");

                }
            }
        }

        public bool DefaultPTZSpeedChanged() {
            return this._DefaultPTZSpeedChanged;
        }

        /// <summary>
        /// Nullable integer column with 0 as its default.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=36 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int TrackingHoldTime {
            get {
                return this._TrackingHoldTime;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._TrackingHoldTime != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("TrackingHoldTime", this._TrackingHoldTime, value); }
                    this.EntityChanged = true;
                
                    this._TrackingHoldTime = value;
                    this._TrackingHoldTimeChanged = true;
                


                    this.OnPropertyChanged("TrackingHoldTime");

                }
            }
        }

        public bool TrackingHoldTimeChanged() {
            return this._TrackingHoldTimeChanged;
        }

        /// <summary>
        /// Nullable boolean column. DBNull loads as false.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=37 , SqlDataType=global::System.Data.SqlDbType.Bit, AllowNull=true)]
        public bool IsFailoverRecording {
            get {
                return this._IsFailoverRecording;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._IsFailoverRecording != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsFailoverRecording", this._IsFailoverRecording, value); }
                    this.EntityChanged = true;
                
                    this._IsFailoverRecording = value;
                    this._IsFailoverRecordingChanged = true;
                


                    this.OnPropertyChanged("IsFailoverRecording");

                }
            }
        }

        public bool IsFailoverRecordingChanged() {
            return this._IsFailoverRecordingChanged;
        }

        /// <summary>
        /// Nullable integer column paired with IsFailoverRecording.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=38 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int FailoverRecordStreamNo {
            get {
                return this._FailoverRecordStreamNo;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._FailoverRecordStreamNo != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("FailoverRecordStreamNo", this._FailoverRecordStreamNo, value); }
                    this.EntityChanged = true;
                
                    this._FailoverRecordStreamNo = value;
                    this._FailoverRecordStreamNoChanged = true;
                


                    this.OnPropertyChanged("FailoverRecordStreamNo");

                }
            }
        }

        public bool FailoverRecordStreamNoChanged() {
            return this._FailoverRecordStreamNoChanged;
        }

        [global::Teldalia.Common.Data.DataColumn(ColIndex=39 , SqlDataType=global::System.Data.SqlDbType.Bit, AllowNull=true)]
        public bool IsFailoverRecordLowFrameRate {
            get {
                return this._IsFailoverRecordLowFrameRate;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._IsFailoverRecordLowFrameRate != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsFailoverRecordLowFrameRate", this._IsFailoverRecordLowFrameRate, value); }
                    this.EntityChanged = true;
                
                    this._IsFailoverRecordLowFrameRate = value;
                    this._IsFailoverRecordLowFrameRateChanged = true;
                


                    this.OnPropertyChanged("IsFailoverRecordLowFrameRate");

                }
            }
        }

        public bool IsFailoverRecordLowFrameRateChanged() {
            return this._IsFailoverRecordLowFrameRateChanged;
        }

        /// <summary>
        /// FieldLength 64 matches MaxLengthCameraCode. The setter does not check the length.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=40 , SqlDataType=global::System.Data.SqlDbType.NVarChar, AllowNull=true, FieldLength=64)]
        public string CameraCode {
            get {
                return this._CameraCode;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._CameraCode != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("CameraCode", this._CameraCode, value); }
                    this.EntityChanged = true;
                
                    this._CameraCode = value;
                    this._CameraCodeChanged = true;
                


                    this.OnPropertyChanged("CameraCode");

                }
            }
        }

        public bool CameraCodeChanged() {
            return this._CameraCodeChanged;
        }

        /// <summary>
        /// Nullable integer column with 0 as its default.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=41 , SqlDataType=global::System.Data.SqlDbType.Int, AllowNull=true)]
        public int Rotation {
            get {
                return this._Rotation;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._Rotation != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("Rotation", this._Rotation, value); }
                    this.EntityChanged = true;
                
                    this._Rotation = value;
                    this._RotationChanged = true;
                


                    this.OnPropertyChanged("Rotation");

                }
            }
        }

        public bool RotationChanged() {
            return this._RotationChanged;
        }

        /// <summary>
        /// Nullable boolean column, serialized only when true.
        /// </summary>
        [global::Teldalia.Common.Data.DataColumn(ColIndex=42 , SqlDataType=global::System.Data.SqlDbType.Bit, AllowNull=true)]
        public bool IsHardwareAreaZoom {
            get {
                return this._IsHardwareAreaZoom;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._IsHardwareAreaZoom != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsHardwareAreaZoom", this._IsHardwareAreaZoom, value); }
                    this.EntityChanged = true;
                
                    this._IsHardwareAreaZoom = value;
                    this._IsHardwareAreaZoomChanged = true;
                


                    this.OnPropertyChanged("IsHardwareAreaZoom");

                }
            }
        }

        public bool IsHardwareAreaZoomChanged() {
            return this._IsHardwareAreaZoomChanged;
        }

        /// <summary>
        /// Soft-delete flag column. GetObjectData writes it only when true.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [global::Teldalia.Common.Data.DataColumn(ColIndex=43 , SqlDataType=global::System.Data.SqlDbType.Bit, AllowNull=false)]
        public bool IsDeleted {
            get {
                return this._IsDeleted;
            }
            set {
                if(!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
                if(this._IsDeleted != value)
                {
                    if(this.IsTrackingFieldChanges) { this.TrackFieldValueChange("IsDeleted", this._IsDeleted, value); }
                    this.EntityChanged = true;
                
                    this._IsDeleted = value;
                    this._IsDeletedChanged = true;
                


                    this.OnPropertyChanged("IsDeleted");

                }
            }
        }

        public bool IsDeletedChanged() {
            return this._IsDeletedChanged;
        }

        #endregion


        /// <summary>
        /// Child lists are filtered from the DataStore on CameraID. Each one is reloaded only when
        /// its entity type changed after the stored time, and otherwise stays cached.
        /// </summary>
        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(Alarm))]
        public SortedBindingList<Alarm> Alarms {
            // Filtered from the full Alarm list whenever Alarm data changes. A list set directly
            // stays until the next reload.
            get {
                DateTime updatedTime = this._AlarmsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<Alarm>(ref updatedTime)) {
                    this._Alarms = this.DataStore.GetEntityList<Alarm>().Filter(EntityField.Alarm_CameraID, this._CameraID);
                    this._AlarmsUpdatedTime = updatedTime;
                }

                return this._Alarms;
            }
            set {
                this._Alarms = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(Bookmark))]
        public SortedBindingList<Bookmark> Bookmarks {
            get {
                DateTime updatedTime = this._BookmarksUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<Bookmark>(ref updatedTime)) {
                    this._Bookmarks = this.DataStore.GetEntityList<Bookmark>().Filter(EntityField.Bookmark_CameraID, this._CameraID);
                    this._BookmarksUpdatedTime = updatedTime;
                }

                return this._Bookmarks;
            }
            set {
                this._Bookmarks = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(CameraAudioConnection))]
        public SortedBindingList<CameraAudioConnection> CameraAudioConnections {
            get {
                DateTime updatedTime = this._CameraAudioConnectionsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<CameraAudioConnection>(ref updatedTime)) {
                    this._CameraAudioConnections = this.DataStore.GetEntityList<CameraAudioConnection>().Filter(EntityField.CameraAudioConnection_CameraID, this._CameraID);
                    this._CameraAudioConnectionsUpdatedTime = updatedTime;
                }

                return this._CameraAudioConnections;
            }
            set {
                this._CameraAudioConnections = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(CameraItem))]
        public SortedBindingList<CameraItem> CameraItems {
            get {
                DateTime updatedTime = this._CameraItemsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<CameraItem>(ref updatedTime)) {
                    this._CameraItems = this.DataStore.GetEntityList<CameraItem>().Filter(EntityField.CameraItem_CameraID, this._CameraID);
                    this._CameraItemsUpdatedTime = updatedTime;
                }

                return this._CameraItems;
            }
            set {
                this._CameraItems = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(CameraListItem))]
        public SortedBindingList<CameraListItem> CameraListItems {
            get {
                DateTime updatedTime = this._CameraListItemsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<CameraListItem>(ref updatedTime)) {
                    this._CameraListItems = this.DataStore.GetEntityList<CameraListItem>().Filter(EntityField.CameraListItem_CameraID, this._CameraID);
                    this._CameraListItemsUpdatedTime = updatedTime;
                }

                return this._CameraListItems;
            }
            set {
                this._CameraListItems = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(EventInputDevice))]
        public SortedBindingList<EventInputDevice> EventInputDevices {
            get {
                DateTime updatedTime = this._EventInputDevicesUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<EventInputDevice>(ref updatedTime)) {
                    this._EventInputDevices = this.DataStore.GetEntityList<EventInputDevice>().Filter(EntityField.EventInputDevice_CameraID, this._CameraID);
                    this._EventInputDevicesUpdatedTime = updatedTime;
                }

                return this._EventInputDevices;
            }
            set {
                this._EventInputDevices = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(MetadataGroupMember))]
        public SortedBindingList<MetadataGroupMember> MetadataGroupMembers {
            get {
                DateTime updatedTime = this._MetadataGroupMembersUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<MetadataGroupMember>(ref updatedTime)) {
                    this._MetadataGroupMembers = this.DataStore.GetEntityList<MetadataGroupMember>().Filter(EntityField.MetadataGroupMember_CameraID, this._CameraID);
                    this._MetadataGroupMembersUpdatedTime = updatedTime;
                }

                return this._MetadataGroupMembers;
            }
            set {
                this._MetadataGroupMembers = value;
            }
        }

        /// <summary>
        /// GetInterpolatedData also checks the PTZCalibrationSetting change time, so a calibration
        /// edit reloads both this list and the interpolation table.
        /// </summary>
        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(PTZCalibrationSetting))]
        public SortedBindingList<PTZCalibrationSetting> PTZCalibrationSettings {
            get {
                DateTime updatedTime = this._PTZCalibrationSettingsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<PTZCalibrationSetting>(ref updatedTime)) {
                    this._PTZCalibrationSettings = this.DataStore.GetEntityList<PTZCalibrationSetting>().Filter(EntityField.PTZCalibrationSetting_CameraID, this._CameraID);
                    this._PTZCalibrationSettingsUpdatedTime = updatedTime;
                }

                return this._PTZCalibrationSettings;
            }
            set {
                this._PTZCalibrationSettings = value;
            }
        }

        /// <summary>
        /// Filters on CameraID. MemberProximityCameras filters the same entity on RelatedCameraID.
        /// </summary>
        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(ProximityCamera))]
        public SortedBindingList<ProximityCamera> ProximityCameras {
            get {
                DateTime updatedTime = this._ProximityCamerasUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<ProximityCamera>(ref updatedTime)) {
                    this._ProximityCameras = this.DataStore.GetEntityList<ProximityCamera>().Filter(EntityField.ProximityCamera_CameraID, this._CameraID);
                    this._ProximityCamerasUpdatedTime = updatedTime;
                }

                return this._ProximityCameras;
            }
            set {
                this._ProximityCameras = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(RecognitionAreaSetting))]
        public SortedBindingList<RecognitionAreaSetting> RecognitionAreaSettings {
            get {
                DateTime updatedTime = this._RecognitionAreaSettingsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<RecognitionAreaSetting>(ref updatedTime)) {
                    this._RecognitionAreaSettings = this.DataStore.GetEntityList<RecognitionAreaSetting>().Filter(EntityField.RecognitionAreaSetting_CameraID, this._CameraID);
                    this._RecognitionAreaSettingsUpdatedTime = updatedTime;
                }

                return this._RecognitionAreaSettings;
            }
            set {
                this._RecognitionAreaSettings = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(RecognitionSchedule))]
        public SortedBindingList<RecognitionSchedule> RecognitionSchedules {
            get {
                DateTime updatedTime = this._RecognitionSchedulesUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<RecognitionSchedule>(ref updatedTime)) {
                    this._RecognitionSchedules = this.DataStore.GetEntityList<RecognitionSchedule>().Filter(EntityField.RecognitionSchedule_CameraID, this._CameraID);
                    this._RecognitionSchedulesUpdatedTime = updatedTime;
                }

                return this._RecognitionSchedules;
            }
            set {
                this._RecognitionSchedules = value;
            }
        }

        /// <summary>
        /// ActiveRecordingSchedule looks up its schedule by ID instead of searching this list.
        /// </summary>
        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(RecordingSchedule))]
        public SortedBindingList<RecordingSchedule> RecordingSchedules {
            get {
                DateTime updatedTime = this._RecordingSchedulesUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<RecordingSchedule>(ref updatedTime)) {
                    this._RecordingSchedules = this.DataStore.GetEntityList<RecordingSchedule>().Filter(EntityField.RecordingSchedule_CameraID, this._CameraID);
                    this._RecordingSchedulesUpdatedTime = updatedTime;
                }

                return this._RecordingSchedules;
            }
            set {
                this._RecordingSchedules = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(SearchVideoAnalysisSetting))]
        public SortedBindingList<SearchVideoAnalysisSetting> SearchVideoAnalysisSettings {
            get {
                DateTime updatedTime = this._SearchVideoAnalysisSettingsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<SearchVideoAnalysisSetting>(ref updatedTime)) {
                    this._SearchVideoAnalysisSettings = this.DataStore.GetEntityList<SearchVideoAnalysisSetting>().Filter(EntityField.SearchVideoAnalysisSetting_CameraID, this._CameraID);
                    this._SearchVideoAnalysisSettingsUpdatedTime = updatedTime;
                }

                return this._SearchVideoAnalysisSettings;
            }
            set {
                this._SearchVideoAnalysisSettings = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(Sequence_x_View))]
        public SortedBindingList<Sequence_x_View> Sequence_x_Views {
            get {
                DateTime updatedTime = this._Sequence_x_ViewsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<Sequence_x_View>(ref updatedTime)) {
                    this._Sequence_x_Views = this.DataStore.GetEntityList<Sequence_x_View>().Filter(EntityField.Sequence_x_View_CameraID, this._CameraID);
                    this._Sequence_x_ViewsUpdatedTime = updatedTime;
                }

                return this._Sequence_x_Views;
            }
            set {
                this._Sequence_x_Views = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(SmartPolice))]
        public SortedBindingList<SmartPolice> SmartPolices {
            get {
                DateTime updatedTime = this._SmartPolicesUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<SmartPolice>(ref updatedTime)) {
                    this._SmartPolices = this.DataStore.GetEntityList<SmartPolice>().Filter(EntityField.SmartPolice_CameraID, this._CameraID);
                    this._SmartPolicesUpdatedTime = updatedTime;
                }

                return this._SmartPolices;
            }
            set {
                this._SmartPolices = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(TileAssignment))]
        public SortedBindingList<TileAssignment> TileAssignments {
            get {
                DateTime updatedTime = this._TileAssignmentsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<TileAssignment>(ref updatedTime)) {
                    this._TileAssignments = this.DataStore.GetEntityList<TileAssignment>().Filter(EntityField.TileAssignment_CameraID, this._CameraID);
                    this._TileAssignmentsUpdatedTime = updatedTime;
                }

                return this._TileAssignments;
            }
            set {
                this._TileAssignments = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(Tour))]
        public SortedBindingList<Tour> Tours {
            get {
                DateTime updatedTime = this._ToursUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<Tour>(ref updatedTime)) {
                    this._Tours = this.DataStore.GetEntityList<Tour>().Filter(EntityField.Tour_CameraID, this._CameraID);
                    this._ToursUpdatedTime = updatedTime;
                }

                return this._Tours;
            }
            set {
                this._Tours = value;
            }
        }

        [global::Teldalia.Common.Data.ForeignKey("CameraID", typeof(TrackingCoordinatesSetting))]
        public SortedBindingList<TrackingCoordinatesSetting> TrackingCoordinatesSettings {
            get {
                DateTime updatedTime = this._TrackingCoordinatesSettingsUpdatedTime;
                // Should we refresh?
                if(this.DataStore != null && this._CameraID > 0
                    && this.CheckEntityChangedTime<TrackingCoordinatesSetting>(ref updatedTime)) {
                    this._TrackingCoordinatesSettings = this.DataStore.GetEntityList<TrackingCoordinatesSetting>().Filter(EntityField.TrackingCoordinatesSetting_CameraID, this._CameraID);
                    this._TrackingCoordinatesSettingsUpdatedTime = updatedTime;
                }

                return this._TrackingCoordinatesSettings;
            }
            set {
                this._TrackingCoordinatesSettings = value;
            }
        }


        /// <summary>
        /// Child lists are not serialized. After deserialization they are null until a getter
        /// reloads them.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<Alarm> _Alarms = new SortedBindingList<Alarm>();
        /// <summary>
        /// Each child list is paired with a refresh time. MinValue means never loaded, so the first
        /// read with a DataStore and a positive ID reloads the list.
        /// </summary>
        private DateTime _AlarmsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Bookmark> _Bookmarks = new SortedBindingList<Bookmark>();
        private DateTime _BookmarksUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<CameraAudioConnection> _CameraAudioConnections = new SortedBindingList<CameraAudioConnection>();
        private DateTime _CameraAudioConnectionsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<CameraItem> _CameraItems = new SortedBindingList<CameraItem>();
        private DateTime _CameraItemsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<CameraListItem> _CameraListItems = new SortedBindingList<CameraListItem>();
        private DateTime _CameraListItemsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<EventInputDevice> _EventInputDevices = new SortedBindingList<EventInputDevice>();
        private DateTime _EventInputDevicesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<MetadataGroupMember> _MetadataGroupMembers = new SortedBindingList<MetadataGroupMember>();
        private DateTime _MetadataGroupMembersUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<PTZCalibrationSetting> _PTZCalibrationSettings = new SortedBindingList<PTZCalibrationSetting>();
        private DateTime _PTZCalibrationSettingsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<ProximityCamera> _ProximityCameras = new SortedBindingList<ProximityCamera>();
        private DateTime _ProximityCamerasUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<RecognitionAreaSetting> _RecognitionAreaSettings = new SortedBindingList<RecognitionAreaSetting>();
        private DateTime _RecognitionAreaSettingsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<RecognitionSchedule> _RecognitionSchedules = new SortedBindingList<RecognitionSchedule>();
        private DateTime _RecognitionSchedulesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<RecordingSchedule> _RecordingSchedules = new SortedBindingList<RecordingSchedule>();
        private DateTime _RecordingSchedulesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<SearchVideoAnalysisSetting> _SearchVideoAnalysisSettings = new SortedBindingList<SearchVideoAnalysisSetting>();
        private DateTime _SearchVideoAnalysisSettingsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Sequence_x_View> _Sequence_x_Views = new SortedBindingList<Sequence_x_View>();
        private DateTime _Sequence_x_ViewsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<SmartPolice> _SmartPolices = new SortedBindingList<SmartPolice>();
        private DateTime _SmartPolicesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<TileAssignment> _TileAssignments = new SortedBindingList<TileAssignment>();
        private DateTime _TileAssignmentsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Tour> _Tours = new SortedBindingList<Tour>();
        private DateTime _ToursUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<TrackingCoordinatesSetting> _TrackingCoordinatesSettings = new SortedBindingList<TrackingCoordinatesSetting>();
        private DateTime _TrackingCoordinatesSettingsUpdatedTime = DateTime.MinValue;


        #region Fields

        /// <summary>
        /// Backing fields for the stored columns. Each has a Changed flag that its setter raises
        /// and _ResetChangeFlags clears.
        /// </summary>
        private int _CameraID;
        private bool _CameraIDChanged;
        private int _DeviceID;
        private bool _DeviceIDChanged;
        /// <summary>
        /// Each cached navigation object is paired with a refresh time declared under Custom
        /// Fields.
        /// </summary>
        [NonSerialized]
        private Device _Device;
        private int _VideoAnalysisSettingID;
        private bool _VideoAnalysisSettingIDChanged;
        [NonSerialized]
        private VideoAnalysisSetting _VideoAnalysisSetting;
        private int _ConnectionType;
        private bool _ConnectionTypeChanged;
        private int _BrightnessAdjust;
        private bool _BrightnessAdjustChanged;
        private int _ContrastAdjust;
        private bool _ContrastAdjustChanged;
        private int _HueAdjust;
        private bool _HueAdjustChanged;
        private int _SaturationAdjust;
        private bool _SaturationAdjustChanged;
        private int _PreEventRecording;
        private bool _PreEventRecordingChanged;
        private int _PostEventRecording;
        private bool _PostEventRecordingChanged;
        private int _ManualRecordingLength;
        private bool _ManualRecordingLengthChanged;
        private bool _PTZEnabled;
        private bool _PTZEnabledChanged;
        /// <summary>
        /// _MulticastIP itself is declared under Custom Fields with an empty-string initializer.
        /// </summary>
        private bool _MulticastIPChanged;
        private int _MulticastPort;
        private bool _MulticastPortChanged;
        /// <summary>
        /// _MotionIgnoreSeconds is declared under Custom Fields with its initializer of 5.
        /// </summary>
        private bool _MotionIgnoreSecondsChanged;
        private VADetectType _VADetectType;
        private bool _VADetectTypeChanged;
        private int _LowFrameRate;
        private bool _LowFrameRateChanged;
        private int _LowResolutionID;
        private bool _LowResolutionIDChanged;
        [NonSerialized]
        private Resolution _LowResolution;
        private int _NormalFrameRate;
        private bool _NormalFrameRateChanged;
        private int _NormalResolutionID;
        private bool _NormalResolutionIDChanged;
        [NonSerialized]
        private Resolution _NormalResolution;
        private int _LiveFrameRate;
        private bool _LiveFrameRateChanged;
        private int _LiveResolutionID;
        private bool _LiveResolutionIDChanged;
        [NonSerialized]
        private Resolution _LiveResolution;
        private int _HardwareFrameRate;
        private bool _HardwareFrameRateChanged;
        private int _HardwareResolutionID;
        private bool _HardwareResolutionIDChanged;
        [NonSerialized]
        private Resolution _HardwareResolution;
        private int _EnableTourTypes;
        private bool _EnableTourTypesChanged;
        private bool _IsRecordDayOverride;
        private bool _IsRecordDayOverrideChanged;
        private int _MaximumRecordDays;
        private bool _MaximumRecordDaysChanged;
        /// <summary>
        /// _UseRecompress is declared under Custom Fields with its initializer of true.
        /// </summary>
        private bool _UseRecompressChanged;
        private int _RecognitionSettingID;
        private bool _RecognitionSettingIDChanged;
        [NonSerialized]
        private RecognitionSetting _RecognitionSetting;
        private int _LiveStreamNo;
        private bool _LiveStreamNoChanged;
        private int _RecordStreamNo;
        private bool _RecordStreamNoChanged;
        private int _VAStreamNo;
        private bool _VAStreamNoChanged;
        private int _TrackingPTZCameraID;
        private bool _TrackingPTZCameraIDChanged;
        [NonSerialized]
        private Camera _TrackingPTZCamera;
        private int _HomePresetNo;
        private bool _HomePresetNoChanged;
        private int _MaxZoomLevel;
        private bool _MaxZoomLevelChanged;
        private int _DefaultPTZSpeed;
        private bool _DefaultPTZSpeedChanged;
        private int _TrackingHoldTime;
        private bool _TrackingHoldTimeChanged;
        private bool _IsFailoverRecording;
        private bool _IsFailoverRecordingChanged;
        private int _FailoverRecordStreamNo;
        private bool _FailoverRecordStreamNoChanged;
        private bool _IsFailoverRecordLowFrameRate;
        private bool _IsFailoverRecordLowFrameRateChanged;
        /// <summary>
        /// _CameraCode is declared under Custom Fields with an empty-string initializer.
        /// </summary>
        private bool _CameraCodeChanged;
        private int _Rotation;
        private bool _RotationChanged;
        private bool _IsHardwareAreaZoom;
        private bool _IsHardwareAreaZoomChanged;
        private bool _IsDeleted;
        private bool _IsDeletedChanged;
        #endregion

        #region Custom Fields

        /// <summary>
        /// These initializers set the defaults that serialization relies on: MulticastIP and
        /// CameraCode empty, MotionIgnoreSeconds 5 and UseRecompress true.
        /// </summary>
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        private DateTime _VideoAnalysisSettingUpdatedTime = DateTime.MinValue;
        private string _MulticastIP = string.Empty;
        /// <summary>
        /// This value must stay equal to the skip value in GetObjectData, or a restored camera
        /// could get a different value.
        /// </summary>
        private int _MotionIgnoreSeconds = 5;
        private DateTime _LowResolutionUpdatedTime = DateTime.MinValue;
        private DateTime _NormalResolutionUpdatedTime = DateTime.MinValue;
        private DateTime _LiveResolutionUpdatedTime = DateTime.MinValue;
        private DateTime _HardwareResolutionUpdatedTime = DateTime.MinValue;
        private bool _UseRecompress = true;
        private DateTime _RecognitionSettingUpdatedTime = DateTime.MinValue;
        private DateTime _TrackingPTZCameraUpdatedTime = DateTime.MinValue;
        private string _CameraCode = string.Empty;
        #endregion
        
        /// <summary>
        /// Compares every stored column. Custom runtime fields are compared only when
        /// includeCustomFields is true. A non-Camera argument gives false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields) {
            
            // A null or non-Camera argument makes the cast give null, and the method returns
            // false.
            Camera other = obj as Camera;
            if(other != null) {
                // String columns are compared by value. null and the empty string count as
                // different.
                if(this.CameraID == other.CameraID
                    && this.DeviceID == other.DeviceID
                    && this.VideoAnalysisSettingID == other.VideoAnalysisSettingID
                    && this.ConnectionType == other.ConnectionType
                    && this.BrightnessAdjust == other.BrightnessAdjust
                    && this.ContrastAdjust == other.ContrastAdjust
                    && this.HueAdjust == other.HueAdjust
                    && this.SaturationAdjust == other.SaturationAdjust
                    && this.PreEventRecording == other.PreEventRecording
                    && this.PostEventRecording == other.PostEventRecording
                    && this.ManualRecordingLength == other.ManualRecordingLength
                    && this.PTZEnabled == other.PTZEnabled
                    && this.MulticastIP == other.MulticastIP
                    && this.MulticastPort == other.MulticastPort
                    && this.MotionIgnoreSeconds == other.MotionIgnoreSeconds
                    && this.VADetectType == other.VADetectType
                    && this.LowFrameRate == other.LowFrameRate
                    && this.LowResolutionID == other.LowResolutionID
                    && this.NormalFrameRate == other.NormalFrameRate
                    && this.NormalResolutionID == other.NormalResolutionID
                    && this.LiveFrameRate == other.LiveFrameRate
                    && this.LiveResolutionID == other.LiveResolutionID
                    && this.HardwareFrameRate == other.HardwareFrameRate
                    && this.HardwareResolutionID == other.HardwareResolutionID
                    && this.EnableTourTypes == other.EnableTourTypes
                    && this.IsRecordDayOverride == other.IsRecordDayOverride
                    && this.MaximumRecordDays == other.MaximumRecordDays
                    && this.UseRecompress == other.UseRecompress
                    && this.RecognitionSettingID == other.RecognitionSettingID
                    && this.LiveStreamNo == other.LiveStreamNo
                    && this.RecordStreamNo == other.RecordStreamNo
                    && this.VAStreamNo == other.VAStreamNo
                    && this.TrackingPTZCameraID == other.TrackingPTZCameraID
                    && this.HomePresetNo == other.HomePresetNo
                    && this.MaxZoomLevel == other.MaxZoomLevel
                    && this.DefaultPTZSpeed == other.DefaultPTZSpeed
                    && this.TrackingHoldTime == other.TrackingHoldTime
                    && this.IsFailoverRecording == other.IsFailoverRecording
                    && this.FailoverRecordStreamNo == other.FailoverRecordStreamNo
                    && this.IsFailoverRecordLowFrameRate == other.IsFailoverRecordLowFrameRate
                    && this.CameraCode == other.CameraCode 
                    && this.Rotation == other.Rotation
                    && this.IsHardwareAreaZoom == other.IsHardwareAreaZoom 
                    && this.IsDeleted == other.IsDeleted ) {
                    if (!includeCustomFields) {
                        return true;
                    } else {
                        // AreCustomFieldsEqual receives the original object, not the cast one.
                        return this.AreCustomFieldsEqual(obj);
                    }
                }
                return false;
            } else {return false;}
        }
    }
}
