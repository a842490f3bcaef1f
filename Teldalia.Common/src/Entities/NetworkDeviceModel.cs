/*
 * Holds one row of the NetworkDeviceModels table: default connection values and capability limits
 * for a network device model tied to a DeviceModel row. Values come in through the constructors,
 * through LoadFromDataReader from a database reader, or through the deserialization constructor.
 * All three write the backing fields directly, without calling the setters. Later edits go through
 * the property setters, which check IsEditable, record old and new values when tracking is on, set
 * EntityChanged and a per-field flag, and call OnPropertyChanged; ResetChangeFlags clears those
 * flags again. The related DeviceModel is fetched lazily from the data store and cached with a
 * timestamp, and the class also serves as a tree node whose text comes from that model's name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// This table has no special attributes defined for it.
    /// </summary>
    [Serializable]
    [TableName("NetworkDeviceModels")]
    public class NetworkDeviceModel : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable, ITeldaliaTreeNode
    {
        #region Constants
        /// <summary>
        /// The class name as a compile-time string constant.
        /// </summary>
        public const string TypeName = "NetworkDeviceModel";
        /// <summary>
        /// Equals the FieldLength of 20 declared on the DefaultLoginName column attribute. The
        /// DefaultLoginName setter stores any string it is given and never compares it with this
        /// constant, so any length limit has to be applied before assigning.
        /// </summary>
        public const int MaxLengthDefaultLoginName = 20;
        /// <summary>
        /// Equals the FieldLength of 64 on the DefaultPassword column, which is declared VarChar
        /// rather than NVarChar. As with the login name, the setter does not check length.
        /// </summary>
        public const int MaxLengthDefaultPassword = 64;
        /// <summary>
        /// Equals the FieldLength of 80 on the DefaultConfigURL column; the setter stores longer
        /// strings unchanged.
        /// </summary>
        public const int MaxLengthDefaultConfigURL = 80;
        public const int OnVifDSIType = 4116;
        public const int OnVifDSIModel = 4097;
        public const int RtspDSIType = 65535;
        public const int RtspDSIModel = 25;
        public const int MaxCount = 10000;
        public const int DefaultOnvifPort = 80;
        #endregion

        #region Property Definitions
        /// <summary>
        /// Primary key backing field, shared by the ID and NetworkDeviceModelID properties. A value
        /// of 0 or below means the row has no key yet, which is the only state in which the ID
        /// setter accepts a new value.
        /// </summary>
        private int _NetworkDeviceModelID;
        /// <summary>
        /// Every column field has a Changed flag paired with it like this one. Only the public
        /// setter raises the flag, and _ResetChangeFlags lowers it. The constructors,
        /// LoadFromDataReader and the deserialization constructor assign fields directly and leave
        /// these flags as they are.
        /// </summary>
        private bool _NetworkDeviceModelIDChanged = false;
        /// <summary>
        /// Foreign key to the owning DeviceModel row. A value of 0 counts as no relation: the
        /// DeviceModel getter never looks it up, and the DeviceModelID setter drops the cached
        /// object when the key becomes 0.
        /// </summary>
        private int _DeviceModelID;
        private bool _DeviceModelIDChanged = false;
        /// <summary>
        /// Cached related object. It is NonSerialized and GetObjectData never writes it, so after
        /// deserialization it is null until the DeviceModel getter loads it again from a data
        /// store.
        /// </summary>
        [NonSerialized]
        private DeviceModel _DeviceModel = null;
        /// <summary>
        /// Timestamp passed by reference to CheckEntityChangedTime when DeviceModel is read.
        /// MinValue marks the cache as never loaded; ResetRelatedRefreshTimes and the DeviceModelID
        /// setter both put it back to MinValue.
        /// </summary>
        private DateTime _DeviceModelUpdatedTime = System.DateTime.MinValue;
        /// <summary>
        /// Nullable integer column held in a plain int. A database NULL and a null constructor
        /// argument both become 0, so once loaded, 0 and NULL cannot be told apart.
        /// </summary>
        private int _DSIDeviceTypeID = 0;
        private bool _DSIDeviceTypeIDChanged = false;
        private int _DSIDeviceModelID = 0;
        private bool _DSIDeviceModelIDChanged = false;
        /// <summary>
        /// Nullable text columns start as string.Empty, and LoadFromDataReader maps a database NULL
        /// to string.Empty. The full constructor stores its string arguments as given, though, so
        /// null can still reach these fields through it.
        /// </summary>
        private String _DefaultLoginName = string.Empty;
        private bool _DefaultLoginNameChanged = false;
        private String _DefaultPassword = string.Empty;
        private bool _DefaultPasswordChanged = false;
        /// <summary>
        /// Nullable port columns where 0 stands for no value. GetObjectData leaves out a 0 port, so
        /// on deserialization the port comes back as this initializer.
        /// </summary>
        private int _DefaultPort = 0;
        private bool _DefaultPortChanged = false;
        private int _DefaultSearchPort = 0;
        private bool _DefaultSearchPortChanged = false;
        private String _DefaultConfigURL = string.Empty;
        private bool _DefaultConfigURLChanged = false;
        /// <summary>
        /// The capability counts from here on are NOT NULL int columns. GetMaxChildDeviceCount
        /// reads five of them (camera, audio in, audio out, sensor and relay) to give the per-type
        /// child limit.
        /// </summary>
        private int _MaxCameraCount = 0;
        private bool _MaxCameraCountChanged = false;
        private int _MaxAudioInCount = 0;
        private bool _MaxAudioInCountChanged = false;
        private int _MaxAudioOutCount = 0;
        private bool _MaxAudioOutCountChanged = false;
        private int _MaxSensorCount = 0;
        private bool _MaxSensorCountChanged = false;
        private int _MaxRelayCount = 0;
        private bool _MaxRelayCountChanged = false;
        /// <summary>
        /// The capability switches are bit columns. LoadFromDataReader passes them through
        /// Convert.ToBoolean, so a column that arrives as a number still loads, with any non-zero
        /// value giving true.
        /// </summary>
        private bool _SupportsAbsolutePosition = false;
        private bool _SupportsAbsolutePositionChanged = false;
        private bool _SupportsMotionDetection = false;
        private bool _SupportsMotionDetectionChanged = false;
        private bool _SupportsControlFrameRate = false;
        private bool _SupportsControlFrameRateChanged = false;
        private bool _SupportsControlResolution = false;
        private bool _SupportsControlResolutionChanged = false;
        private int _MaxPresetCount = 0;
        private bool _MaxPresetCountChanged = false;
        private bool _SupportsMenu = false;
        private bool _SupportsMenuChanged = false;
        private bool _SupportsPTZ = false;
        private bool _SupportsPTZChanged = false;
        private int _MaxAuxiliaryCount = 0;
        private bool _MaxAuxiliaryCountChanged = false;
        private bool _SupportsLight = false;
        private bool _SupportsLightChanged = false;
        private bool _SupportsWiper = false;
        private bool _SupportsWiperChanged = false;
        private int _MaxPresetTourCount = 0;
        private bool _MaxPresetTourCountChanged = false;
        private int _MaxPatternTourCount = 0;
        private bool _MaxPatternTourCountChanged = false;
        private int _MaxSwingCount = 0;
        private bool _MaxSwingCountChanged = false;
        private int _MaxOtherTourCount = 0;
        private bool _MaxOtherTourCountChanged = false;
        private int _MaxStreamCount = 0;
        private bool _MaxStreamCountChanged = false;
        private bool _SupportDualLiveStream = false;
        private bool _SupportDualLiveStreamChanged = false;
        /// <summary>
        /// SingleLiveStreamNo and DivisionLiveStreamNo are NOT NULL ints whose setters do no range
        /// check and do not compare them with MaxStreamCount.
        /// </summary>
        private int _SingleLiveStreamNo = 0;
        private bool _SingleLiveStreamNoChanged = false;
        private int _DivisionLiveStreamNo = 0;
        private bool _DivisionLiveStreamNoChanged = false;
        private bool _SupportVideoAnalysis = false;
        private bool _SupportVideoAnalysisChanged = false;
        private bool _SupportPTZSpeed = false;
        private bool _SupportPTZSpeedChanged = false;
        private bool _IsVariableUnitCount = false;
        private bool _IsVariableUnitCountChanged = false;
        private bool _SupportSearchPort = false;
        private bool _SupportSearchPortChanged = false;
        /// <summary>
        /// DefaultSetupPort and every field after it are nullable in the schema and take nullable
        /// arguments in the full constructor; GetValueOrDefault turns a null argument into 0 or
        /// false.
        /// </summary>
        private int _DefaultSetupPort = 0;
        private bool _DefaultSetupPortChanged = false;
        private bool _SupportSetupPort = false;
        private bool _SupportSetupPortChanged = false;
        private bool _SupportStreamURL = false;
        private bool _SupportStreamURLChanged = false;
        private bool _SupportHardwareAreaZoom = false;
        private bool _SupportHardwareAreaZoomChanged = false;
        private bool _SupportClipBackup = false;
        private bool _SupportClipBackupChanged = false;
        private int _ClipBackupPort = 0;
        private bool _ClipBackupPortChanged = false;
        private bool _SupportHealthCheck = false;
        private bool _SupportHealthCheckChanged = false;
        private int _HealthCheckPort = 0;
        private bool _HealthCheckPortChanged = false;
        /// <summary>
        /// Child list behind the tree-node ChildNodes property. It has no initializer,
        /// GetObjectData does not write it, and no loader in this class fills it, so it stays null
        /// until ChildNodes is assigned.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;

        #endregion

        /// <summary>
        /// Get the entity type.
        /// </summary>
        public override EntityType EntityType
        {
            // Fixed value naming this entity kind to the base class code; it does not depend on
            // the row's contents.
            get { return EntityType.NetworkDeviceModel; }
        }

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public NetworkDeviceModel() : base()
        {
            // Runs the per-class custom setup hook and nothing else. Every column therefore keeps
            // its field initializer: 0 for ints, false for bools and string.Empty for strings,
            // including an ID of 0 that marks the object as not yet stored.
            this.CustomConstructor();
        }

        /// <summary>
        /// Full constructor.
        /// </summary>
        public NetworkDeviceModel(
            Int32 __NetworkDeviceModelID 
            , Int32 __DeviceModelID 
            , Int32? __DSIDeviceTypeID 
            , Int32? __DSIDeviceModelID 
            , String __DefaultLoginName 
            , String __DefaultPassword 
            , Int32? __DefaultPort 
            , Int32? __DefaultSearchPort 
            , String __DefaultConfigURL 
            , Int32 __MaxCameraCount 
            , Int32 __MaxAudioInCount 
            , Int32 __MaxAudioOutCount 
            , Int32 __MaxSensorCount 
            , Int32 __MaxRelayCount 
            , Boolean __SupportsAbsolutePosition 
            , Boolean __SupportsMotionDetection 
            , Boolean __SupportsControlFrameRate 
            , Boolean __SupportsControlResolution 
            , Int32 __MaxPresetCount 
            , Boolean __SupportsMenu 
            , Boolean __SupportsPTZ 
            , Int32 __MaxAuxiliaryCount 
            , Boolean __SupportsLight 
            , Boolean __SupportsWiper 
            , Int32 __MaxPresetTourCount 
            , Int32 __MaxPatternTourCount 
            , Int32 __MaxSwingCount 
            , Int32 __MaxOtherTourCount 
            , Int32 __MaxStreamCount 
            , Boolean __SupportDualLiveStream 
            , Int32 __SingleLiveStreamNo 
            , Int32 __DivisionLiveStreamNo 
            , Boolean __SupportVideoAnalysis 
            , Boolean __SupportPTZSpeed 
            , Boolean __IsVariableUnitCount 
            , Boolean __SupportSearchPort 
            , Int32? __DefaultSetupPort 
            , Boolean? __SupportSetupPort 
            , Boolean? __SupportStreamURL 
            , Boolean? __SupportHardwareAreaZoom 
            , Boolean? __SupportClipBackup 
            , Int32? __ClipBackupPort 
            , Boolean? __SupportHealthCheck 
            , Int32? __HealthCheckPort 
            )
        {
            // The hook runs first, so the argument values assigned below overwrite anything it
            // sets on the same fields.
            this.CustomConstructor();
            // Fields are written directly instead of through the setters. That skips the
            // IsEditable check, change tracking, EntityChanged, the Changed flags and
            // OnPropertyChanged, so a freshly built object reports no edits from these
            // assignments.
            this._NetworkDeviceModelID = __NetworkDeviceModelID;
            this._DeviceModelID = __DeviceModelID;
            // GetValueOrDefault turns a null argument into 0. Example: passing null for
            // DSIDeviceTypeID stores 0, which GetObjectData later leaves out of the stream and
            // SupportTrafficEvent reads as false.
            this._DSIDeviceTypeID = __DSIDeviceTypeID.GetValueOrDefault();
            this._DSIDeviceModelID = __DSIDeviceModelID.GetValueOrDefault();
            // Strings are stored exactly as passed, including null. The setters and AreFieldsEqual
            // compare strings by value, so null and string.Empty count as different values.
            this._DefaultLoginName = __DefaultLoginName;
            this._DefaultPassword = __DefaultPassword;
            // A null port becomes 0, the same value LoadFromDataReader produces for a NULL port
            // column.
            this._DefaultPort = __DefaultPort.GetValueOrDefault();
            this._DefaultSearchPort = __DefaultSearchPort.GetValueOrDefault();
            this._DefaultConfigURL = __DefaultConfigURL;
            // The NOT NULL columns take non-nullable arguments and are copied unchanged, with no
            // range check on counts.
            this._MaxCameraCount = __MaxCameraCount;
            this._MaxAudioInCount = __MaxAudioInCount;
            this._MaxAudioOutCount = __MaxAudioOutCount;
            this._MaxSensorCount = __MaxSensorCount;
            this._MaxRelayCount = __MaxRelayCount;
            this._SupportsAbsolutePosition = __SupportsAbsolutePosition;
            this._SupportsMotionDetection = __SupportsMotionDetection;
            this._SupportsControlFrameRate = __SupportsControlFrameRate;
            this._SupportsControlResolution = __SupportsControlResolution;
            this._MaxPresetCount = __MaxPresetCount;
            this._SupportsMenu = __SupportsMenu;
            this._SupportsPTZ = __SupportsPTZ;
            this._MaxAuxiliaryCount = __MaxAuxiliaryCount;
            this._SupportsLight = __SupportsLight;
            this._SupportsWiper = __SupportsWiper;
            this._MaxPresetTourCount = __MaxPresetTourCount;
            this._MaxPatternTourCount = __MaxPatternTourCount;
            this._MaxSwingCount = __MaxSwingCount;
            this._MaxOtherTourCount = __MaxOtherTourCount;
            this._MaxStreamCount = __MaxStreamCount;
            this._SupportDualLiveStream = __SupportDualLiveStream;
            this._SingleLiveStreamNo = __SingleLiveStreamNo;
            this._DivisionLiveStreamNo = __DivisionLiveStreamNo;
            this._SupportVideoAnalysis = __SupportVideoAnalysis;
            this._SupportPTZSpeed = __SupportPTZSpeed;
            this._IsVariableUnitCount = __IsVariableUnitCount;
            this._SupportSearchPort = __SupportSearchPort;
            // The trailing arguments are nullable even where the field is a plain bool, matching
            // the nullable bit columns; a null here gives false or 0.
            this._DefaultSetupPort = __DefaultSetupPort.GetValueOrDefault();
            this._SupportSetupPort = __SupportSetupPort.GetValueOrDefault();
            this._SupportStreamURL = __SupportStreamURL.GetValueOrDefault();
            this._SupportHardwareAreaZoom = __SupportHardwareAreaZoom.GetValueOrDefault();
            this._SupportClipBackup = __SupportClipBackup.GetValueOrDefault();
            this._ClipBackupPort = __ClipBackupPort.GetValueOrDefault();
            this._SupportHealthCheck = __SupportHealthCheck.GetValueOrDefault();
            this._HealthCheckPort = __HealthCheckPort.GetValueOrDefault();
            
        }

        /// <summary>
        /// Load from serialized file.
        /// </summary>
        public NetworkDeviceModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Copies every entry of the SerializationInfo into a dictionary so each field can be
            // looked up by name and skipped when it is absent, instead of calling GetValue, which
            // throws for a missing name.
            System.Collections.Generic.Dictionary<string, object> list = new System.Collections.Generic.Dictionary<string, object>();
            // The indexer assignment is used rather than Add, so if the same name ever appeared
            // twice the later value would win instead of throwing.
            foreach (System.Runtime.Serialization.SerializationEntry entry in info)
            {
                list[entry.Name] = entry.Value;
            }

            // Each field is restored in its own try block. A missing key leaves the field
            // initializer in place, and a value that Convert.ChangeType cannot convert is
            // swallowed, so one bad entry does not stop the other fields from loading.
            try
            {
                if (list.ContainsKey("NetworkDeviceModelID"))
                {
                    // Convert.ChangeType widens or narrows through IConvertible. Example: an entry
                    // holding the long 42 becomes the Int32 42, while a long larger than
                    // Int32.MaxValue raises OverflowException; that exception is caught here and
                    // the field stays 0.
                    _NetworkDeviceModelID = (Int32)Convert.ChangeType(list["NetworkDeviceModelID"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DeviceModelID"))
                {
                    // The key is restored as a bare number. The cached DeviceModel object is not
                    // part of the stream and is loaded again only when the DeviceModel getter runs
                    // with a data store available.
                    _DeviceModelID = (Int32)Convert.ChangeType(list["DeviceModelID"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DSIDeviceTypeID"))
                {
                    // GetObjectData does not write zero values, so a missing entry and a stored 0
                    // both end up as 0 here.
                    _DSIDeviceTypeID = (Int32)Convert.ChangeType(list["DSIDeviceTypeID"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DSIDeviceModelID"))
                {
                    _DSIDeviceModelID = (Int32)Convert.ChangeType(list["DSIDeviceModelID"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DefaultLoginName"))
                {
                    // Convert.ChangeType returns null when the value is null and the target is a
                    // reference type. A null login name written by GetObjectData therefore reads
                    // back as null, not string.Empty.
                    _DefaultLoginName = (String)Convert.ChangeType(list["DefaultLoginName"], typeof(String));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DefaultPassword"))
                {
                    // The password string is restored as it appears in the stream; this
                    // constructor does not transform it.
                    _DefaultPassword = (String)Convert.ChangeType(list["DefaultPassword"], typeof(String));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DefaultPort"))
                {
                    _DefaultPort = (Int32)Convert.ChangeType(list["DefaultPort"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DefaultSearchPort"))
                {
                    _DefaultSearchPort = (Int32)Convert.ChangeType(list["DefaultSearchPort"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DefaultConfigURL"))
                {
                    _DefaultConfigURL = (String)Convert.ChangeType(list["DefaultConfigURL"], typeof(String));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxCameraCount"))
                {
                    // Example: a stream written from an object with MaxCameraCount 4 holds the
                    // entry 4 and restores 4. An object with 0 wrote no entry, so this block is
                    // skipped and the initializer 0 remains.
                    _MaxCameraCount = (Int32)Convert.ChangeType(list["MaxCameraCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxAudioInCount"))
                {
                    _MaxAudioInCount = (Int32)Convert.ChangeType(list["MaxAudioInCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxAudioOutCount"))
                {
                    _MaxAudioOutCount = (Int32)Convert.ChangeType(list["MaxAudioOutCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxSensorCount"))
                {
                    _MaxSensorCount = (Int32)Convert.ChangeType(list["MaxSensorCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxRelayCount"))
                {
                    _MaxRelayCount = (Int32)Convert.ChangeType(list["MaxRelayCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportsAbsolutePosition"))
                {
                    // Boolean entries come through IConvertible. GetObjectData writes only true
                    // values, so a false value is never present in the stream and always comes
                    // from the initializer.
                    _SupportsAbsolutePosition = (Boolean)Convert.ChangeType(list["SupportsAbsolutePosition"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportsMotionDetection"))
                {
                    _SupportsMotionDetection = (Boolean)Convert.ChangeType(list["SupportsMotionDetection"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportsControlFrameRate"))
                {
                    _SupportsControlFrameRate = (Boolean)Convert.ChangeType(list["SupportsControlFrameRate"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportsControlResolution"))
                {
                    _SupportsControlResolution = (Boolean)Convert.ChangeType(list["SupportsControlResolution"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxPresetCount"))
                {
                    _MaxPresetCount = (Int32)Convert.ChangeType(list["MaxPresetCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportsMenu"))
                {
                    _SupportsMenu = (Boolean)Convert.ChangeType(list["SupportsMenu"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportsPTZ"))
                {
                    _SupportsPTZ = (Boolean)Convert.ChangeType(list["SupportsPTZ"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxAuxiliaryCount"))
                {
                    _MaxAuxiliaryCount = (Int32)Convert.ChangeType(list["MaxAuxiliaryCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportsLight"))
                {
                    _SupportsLight = (Boolean)Convert.ChangeType(list["SupportsLight"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportsWiper"))
                {
                    _SupportsWiper = (Boolean)Convert.ChangeType(list["SupportsWiper"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxPresetTourCount"))
                {
                    _MaxPresetTourCount = (Int32)Convert.ChangeType(list["MaxPresetTourCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxPatternTourCount"))
                {
                    _MaxPatternTourCount = (Int32)Convert.ChangeType(list["MaxPatternTourCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxSwingCount"))
                {
                    _MaxSwingCount = (Int32)Convert.ChangeType(list["MaxSwingCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxOtherTourCount"))
                {
                    _MaxOtherTourCount = (Int32)Convert.ChangeType(list["MaxOtherTourCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("MaxStreamCount"))
                {
                    // Like the other counts, MaxStreamCount is written only when it is not 0, so a
                    // zero count needs no entry.
                    _MaxStreamCount = (Int32)Convert.ChangeType(list["MaxStreamCount"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportDualLiveStream"))
                {
                    _SupportDualLiveStream = (Boolean)Convert.ChangeType(list["SupportDualLiveStream"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SingleLiveStreamNo"))
                {
                    _SingleLiveStreamNo = (Int32)Convert.ChangeType(list["SingleLiveStreamNo"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DivisionLiveStreamNo"))
                {
                    _DivisionLiveStreamNo = (Int32)Convert.ChangeType(list["DivisionLiveStreamNo"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportVideoAnalysis"))
                {
                    _SupportVideoAnalysis = (Boolean)Convert.ChangeType(list["SupportVideoAnalysis"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportPTZSpeed"))
                {
                    _SupportPTZSpeed = (Boolean)Convert.ChangeType(list["SupportPTZSpeed"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("IsVariableUnitCount"))
                {
                    _IsVariableUnitCount = (Boolean)Convert.ChangeType(list["IsVariableUnitCount"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportSearchPort"))
                {
                    _SupportSearchPort = (Boolean)Convert.ChangeType(list["SupportSearchPort"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("DefaultSetupPort"))
                {
                    // The later nullable columns are restored the same way; their nullability
                    // exists only in the schema, because the fields are plain int and bool.
                    _DefaultSetupPort = (Int32)Convert.ChangeType(list["DefaultSetupPort"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportSetupPort"))
                {
                    _SupportSetupPort = (Boolean)Convert.ChangeType(list["SupportSetupPort"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportStreamURL"))
                {
                    _SupportStreamURL = (Boolean)Convert.ChangeType(list["SupportStreamURL"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportHardwareAreaZoom"))
                {
                    _SupportHardwareAreaZoom = (Boolean)Convert.ChangeType(list["SupportHardwareAreaZoom"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportClipBackup"))
                {
                    _SupportClipBackup = (Boolean)Convert.ChangeType(list["SupportClipBackup"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("ClipBackupPort"))
                {
                    _ClipBackupPort = (Int32)Convert.ChangeType(list["ClipBackupPort"], typeof(Int32));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("SupportHealthCheck"))
                {
                    _SupportHealthCheck = (Boolean)Convert.ChangeType(list["SupportHealthCheck"], typeof(Boolean));
                }
            }
            catch { }

            try
            {
                if (list.ContainsKey("HealthCheckPort"))
                {
                    // After the last column field, every value from the stream has been applied or
                    // skipped, and the fields that were skipped hold their initializers.
                    _HealthCheckPort = (Int32)Convert.ChangeType(list["HealthCheckPort"], typeof(Int32));
                }
            }
            catch { }

            // Hands the whole name-to-value dictionary to the custom hook so that values added by
            // GetCustomObjectData can be read back. It runs after all column fields have been set.
            RestoreCustomObjectData(list);
            // Clears every Changed flag and EntityChanged. This call must come before the next
            // line, because _ResetChangeFlags sets EntityChanged to false and would wipe the
            // restored value.
            ResetChangeFlags();
            // Restores the saved EntityChanged value last so the reset above does not overwrite
            // it. Unlike the fields, this line has no try block and no ContainsKey check: a stream
            // without an EntityChanged entry makes the constructor throw KeyNotFoundException.
            // GetObjectData always writes that entry.
            EntityChanged = (Boolean)Convert.ChangeType(list["EntityChanged"], typeof(Boolean));
        }

        /// <summary>
        /// Save fields to serialized file.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Only values that differ from the field initializers are written. Because the
            // deserialization constructor leaves absent fields at those initializers, the round
            // trip restores the same values with a smaller stream. Example: an ID of 0 is skipped
            // and comes back as 0, while an ID of 57 is written and read back as 57.
            if (_NetworkDeviceModelID != 0) info.AddValue("NetworkDeviceModelID", _NetworkDeviceModelID);
            if (_DeviceModelID != 0) info.AddValue("DeviceModelID", _DeviceModelID);
            if (_DSIDeviceTypeID != 0) info.AddValue("DSIDeviceTypeID", _DSIDeviceTypeID);
            if (_DSIDeviceModelID != 0) info.AddValue("DSIDeviceModelID", _DSIDeviceModelID);
            // The comparison with string.Empty is by value, so an empty string is skipped while
            // null is written as a null entry and later restored as null.
            if (_DefaultLoginName != string.Empty) info.AddValue("DefaultLoginName", _DefaultLoginName);
            if (_DefaultPassword != string.Empty) info.AddValue("DefaultPassword", _DefaultPassword);
            if (_DefaultPort != 0) info.AddValue("DefaultPort", _DefaultPort);
            if (_DefaultSearchPort != 0) info.AddValue("DefaultSearchPort", _DefaultSearchPort);
            if (_DefaultConfigURL != string.Empty) info.AddValue("DefaultConfigURL", _DefaultConfigURL);
            if (_MaxCameraCount != 0) info.AddValue("MaxCameraCount", _MaxCameraCount);
            if (_MaxAudioInCount != 0) info.AddValue("MaxAudioInCount", _MaxAudioInCount);
            if (_MaxAudioOutCount != 0) info.AddValue("MaxAudioOutCount", _MaxAudioOutCount);
            if (_MaxSensorCount != 0) info.AddValue("MaxSensorCount", _MaxSensorCount);
            if (_MaxRelayCount != 0) info.AddValue("MaxRelayCount", _MaxRelayCount);
            // For bools only true is written; false is always restored from the initializer.
            if (_SupportsAbsolutePosition != false) info.AddValue("SupportsAbsolutePosition", _SupportsAbsolutePosition);
            if (_SupportsMotionDetection != false) info.AddValue("SupportsMotionDetection", _SupportsMotionDetection);
            if (_SupportsControlFrameRate != false) info.AddValue("SupportsControlFrameRate", _SupportsControlFrameRate);
            if (_SupportsControlResolution != false) info.AddValue("SupportsControlResolution", _SupportsControlResolution);
            if (_MaxPresetCount != 0) info.AddValue("MaxPresetCount", _MaxPresetCount);
            if (_SupportsMenu != false) info.AddValue("SupportsMenu", _SupportsMenu);
            if (_SupportsPTZ != false) info.AddValue("SupportsPTZ", _SupportsPTZ);
            if (_MaxAuxiliaryCount != 0) info.AddValue("MaxAuxiliaryCount", _MaxAuxiliaryCount);
            if (_SupportsLight != false) info.AddValue("SupportsLight", _SupportsLight);
            if (_SupportsWiper != false) info.AddValue("SupportsWiper", _SupportsWiper);
            if (_MaxPresetTourCount != 0) info.AddValue("MaxPresetTourCount", _MaxPresetTourCount);
            if (_MaxPatternTourCount != 0) info.AddValue("MaxPatternTourCount", _MaxPatternTourCount);
            if (_MaxSwingCount != 0) info.AddValue("MaxSwingCount", _MaxSwingCount);
            if (_MaxOtherTourCount != 0) info.AddValue("MaxOtherTourCount", _MaxOtherTourCount);
            if (_MaxStreamCount != 0) info.AddValue("MaxStreamCount", _MaxStreamCount);
            // The bool and int checks continue in the same column order as the fields, but the
            // order does not matter on reading, because the constructor looks every value up by
            // name.
            if (_SupportDualLiveStream != false) info.AddValue("SupportDualLiveStream", _SupportDualLiveStream);
            if (_SingleLiveStreamNo != 0) info.AddValue("SingleLiveStreamNo", _SingleLiveStreamNo);
            if (_DivisionLiveStreamNo != 0) info.AddValue("DivisionLiveStreamNo", _DivisionLiveStreamNo);
            if (_SupportVideoAnalysis != false) info.AddValue("SupportVideoAnalysis", _SupportVideoAnalysis);
            if (_SupportPTZSpeed != false) info.AddValue("SupportPTZSpeed", _SupportPTZSpeed);
            if (_IsVariableUnitCount != false) info.AddValue("IsVariableUnitCount", _IsVariableUnitCount);
            if (_SupportSearchPort != false) info.AddValue("SupportSearchPort", _SupportSearchPort);
            if (_DefaultSetupPort != 0) info.AddValue("DefaultSetupPort", _DefaultSetupPort);
            if (_SupportSetupPort != false) info.AddValue("SupportSetupPort", _SupportSetupPort);
            if (_SupportStreamURL != false) info.AddValue("SupportStreamURL", _SupportStreamURL);
            if (_SupportHardwareAreaZoom != false) info.AddValue("SupportHardwareAreaZoom", _SupportHardwareAreaZoom);
            if (_SupportClipBackup != false) info.AddValue("SupportClipBackup", _SupportClipBackup);
            if (_ClipBackupPort != 0) info.AddValue("ClipBackupPort", _ClipBackupPort);
            if (_SupportHealthCheck != false) info.AddValue("SupportHealthCheck", _SupportHealthCheck);
            if (_HealthCheckPort != 0) info.AddValue("HealthCheckPort", _HealthCheckPort);

            // Always written, with no default check, because the deserialization constructor reads
            // this entry without a guard.
            info.AddValue("EntityChanged", EntityChanged);
            // Custom values are added after the column values. Their names must not repeat a
            // column name, since SerializationInfo.AddValue throws on a duplicate name.
            GetCustomObjectData(info, context);
        }
        #endregion

        /// <summary>
        /// Load fields from IDataReader
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // Each column is read in its own try block with an empty catch. A column missing from
            // the result set or holding an unexpected type leaves the current field value
            // untouched, and the remaining columns still load. Columns are read by name, not by
            // the ColIndex values in the DataColumn attributes.
            try { _NetworkDeviceModelID = (Int32)dr["NetworkDeviceModelID"]; } catch { };
            // NOT NULL int columns are unboxed directly. A DBNull, or a boxed type other than
            // Int32 (such as Int16 from a smallint column), throws InvalidCastException; the
            // exception is swallowed and the old value stays.
            try { _DeviceModelID = (Int32)dr["DeviceModelID"]; } catch { };
            // Nullable int columns check for DBNull first and map it to 0, so a NULL column never
            // throws.
            try { _DSIDeviceTypeID = ((dr["DSIDeviceTypeID"])==DBNull.Value) ? 0 : (Int32)dr["DSIDeviceTypeID"]; } catch { };
            try { _DSIDeviceModelID = ((dr["DSIDeviceModelID"])==DBNull.Value) ? 0 : (Int32)dr["DSIDeviceModelID"]; } catch { };
            // Nullable text columns map DBNull to string.Empty, so a row loaded here never leaves
            // null in these fields.
            try { _DefaultLoginName = ((dr["DefaultLoginName"])==DBNull.Value) ? string.Empty : (String)dr["DefaultLoginName"]; } catch { };
            try { _DefaultPassword = ((dr["DefaultPassword"])==DBNull.Value) ? string.Empty : (String)dr["DefaultPassword"]; } catch { };
            try { _DefaultPort = ((dr["DefaultPort"])==DBNull.Value) ? 0 : (Int32)dr["DefaultPort"]; } catch { };
            try { _DefaultSearchPort = ((dr["DefaultSearchPort"])==DBNull.Value) ? 0 : (Int32)dr["DefaultSearchPort"]; } catch { };
            try { _DefaultConfigURL = ((dr["DefaultConfigURL"])==DBNull.Value) ? string.Empty : (String)dr["DefaultConfigURL"]; } catch { };
            // Count columns such as this one are NOT NULL, so they are unboxed without a DBNull
            // check, following the pattern of the key columns above.
            try { _MaxCameraCount = (Int32)dr["MaxCameraCount"]; } catch { };
            try { _MaxAudioInCount = (Int32)dr["MaxAudioInCount"]; } catch { };
            try { _MaxAudioOutCount = (Int32)dr["MaxAudioOutCount"]; } catch { };
            try { _MaxSensorCount = (Int32)dr["MaxSensorCount"]; } catch { };
            try { _MaxRelayCount = (Int32)dr["MaxRelayCount"]; } catch { };
            // Bit columns map DBNull to false and otherwise go through Convert.ToBoolean. That
            // accepts a bool and also numeric types, where any non-zero number gives true.
            try { _SupportsAbsolutePosition = (dr["SupportsAbsolutePosition"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportsAbsolutePosition"]); } catch { };
            try { _SupportsMotionDetection = (dr["SupportsMotionDetection"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportsMotionDetection"]); } catch { };
            try { _SupportsControlFrameRate = (dr["SupportsControlFrameRate"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportsControlFrameRate"]); } catch { };
            try { _SupportsControlResolution = (dr["SupportsControlResolution"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportsControlResolution"]); } catch { };
            try { _MaxPresetCount = (Int32)dr["MaxPresetCount"]; } catch { };
            try { _SupportsMenu = (dr["SupportsMenu"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportsMenu"]); } catch { };
            try { _SupportsPTZ = (dr["SupportsPTZ"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportsPTZ"]); } catch { };
            try { _MaxAuxiliaryCount = (Int32)dr["MaxAuxiliaryCount"]; } catch { };
            try { _SupportsLight = (dr["SupportsLight"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportsLight"]); } catch { };
            try { _SupportsWiper = (dr["SupportsWiper"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportsWiper"]); } catch { };
            try { _MaxPresetTourCount = (Int32)dr["MaxPresetTourCount"]; } catch { };
            try { _MaxPatternTourCount = (Int32)dr["MaxPatternTourCount"]; } catch { };
            try { _MaxSwingCount = (Int32)dr["MaxSwingCount"]; } catch { };
            try { _MaxOtherTourCount = (Int32)dr["MaxOtherTourCount"]; } catch { };
            try { _MaxStreamCount = (Int32)dr["MaxStreamCount"]; } catch { };
            try { _SupportDualLiveStream = (dr["SupportDualLiveStream"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportDualLiveStream"]); } catch { };
            try { _SingleLiveStreamNo = (Int32)dr["SingleLiveStreamNo"]; } catch { };
            try { _DivisionLiveStreamNo = (Int32)dr["DivisionLiveStreamNo"]; } catch { };
            try { _SupportVideoAnalysis = (dr["SupportVideoAnalysis"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportVideoAnalysis"]); } catch { };
            try { _SupportPTZSpeed = (dr["SupportPTZSpeed"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportPTZSpeed"]); } catch { };
            try { _IsVariableUnitCount = (dr["IsVariableUnitCount"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsVariableUnitCount"]); } catch { };
            try { _SupportSearchPort = (dr["SupportSearchPort"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportSearchPort"]); } catch { };
            // DefaultSetupPort, ClipBackupPort and HealthCheckPort follow the nullable pattern, so
            // DBNull becomes 0.
            try { _DefaultSetupPort = ((dr["DefaultSetupPort"])==DBNull.Value) ? 0 : (Int32)dr["DefaultSetupPort"]; } catch { };
            try { _SupportSetupPort = (dr["SupportSetupPort"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportSetupPort"]); } catch { };
            try { _SupportStreamURL = (dr["SupportStreamURL"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportStreamURL"]); } catch { };
            try { _SupportHardwareAreaZoom = (dr["SupportHardwareAreaZoom"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportHardwareAreaZoom"]); } catch { };
            try { _SupportClipBackup = (dr["SupportClipBackup"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportClipBackup"]); } catch { };
            try { _ClipBackupPort = ((dr["ClipBackupPort"])==DBNull.Value) ? 0 : (Int32)dr["ClipBackupPort"]; } catch { };
            try { _SupportHealthCheck = (dr["SupportHealthCheck"] == DBNull.Value) ? false : Convert.ToBoolean(dr["SupportHealthCheck"]); } catch { };
            try { _HealthCheckPort = ((dr["HealthCheckPort"])==DBNull.Value) ? 0 : (Int32)dr["HealthCheckPort"]; } catch { };
            
            // Runs after all columns so the custom hook sees the loaded values. This method does
            // not reset the Changed flags or EntityChanged, so an object that was edited before
            // being reloaded keeps its earlier flags.
            CustomLoadFromReader();
        }

		/// <summary>
		/// This function can be used to set the time value used to track when foreign 
		/// key related fields should be refreshed.
		/// </summary>
        public override void ResetRelatedRefreshTimes() 
        {
            // MinValue makes the cached DeviceModel look as old as possible, so the next
            // DeviceModel read asks CheckEntityChangedTime from the earliest time. The cached
            // object itself stays until that check triggers a reload.
            this._DeviceModelUpdatedTime = System.DateTime.MinValue;
            
            // Lets the custom part reset the timestamps of any related objects it caches.
            ResetCustomRelatedRefreshTimes();
        }

		/// <summary>
		/// Get/Set the primary key field for the table. Setting ID once it has
		/// already been set to a positive value throws an exception. 
		/// </summary>
        override public int ID
        {
			// Reads the same backing field as NetworkDeviceModelID, so both names always return
			// the same value.
			get { return _NetworkDeviceModelID; }
			set 
			{ 
  				// Only an unset key (0 or negative) may be assigned. Example: a new object with ID
  				// 0 accepts ID = 57. A second assignment, whether of 57 or another value, throws,
  				// because the stored 57 is positive.
  				if(_NetworkDeviceModelID <= 0) 
                {
					// Writes the field directly. Unlike the NetworkDeviceModelID setter, this path
					// skips IsEditable, change tracking, EntityChanged, the Changed flag and
					// OnPropertyChanged.
					_NetworkDeviceModelID = value; 	
                    // Calls OnIdChanged with the new key after the field already holds it.
                    OnIdChanged(value);
                }
                else
                {
                    // Thrown even when the new value equals the current positive ID, because only
                    // the stored value is checked.
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "NetworkDeviceModel", "attempt to change ID value");
                }
			}
        }

        /// <summary>
        /// Create a clone of an NetworkDeviceModel object.
        /// </summary>
        public NetworkDeviceModel Clone()
        {
            // Delegates copying to the base class and casts the result back to this type; the cast
            // succeeds only if the base returns an instance of this class.
            return (NetworkDeviceModel)base.Clone();
        }

        /// <summary>
        /// This method resets the change flag on all editable properties
        /// </summary>

        public override void ResetChangeFlags()
        {
            // Clears this class's flags first, then lets the custom part clear its own flags.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
			// EntityChanged is cleared here along with the per-field flags. That is why the
			// deserialization constructor restores EntityChanged only after calling
			// ResetChangeFlags.
			EntityChanged = false;
            _NetworkDeviceModelIDChanged = false;
            _DeviceModelIDChanged = false;
            _DSIDeviceTypeIDChanged = false;
            _DSIDeviceModelIDChanged = false;
            _DefaultLoginNameChanged = false;
            _DefaultPasswordChanged = false;
            _DefaultPortChanged = false;
            _DefaultSearchPortChanged = false;
            _DefaultConfigURLChanged = false;
            _MaxCameraCountChanged = false;
            _MaxAudioInCountChanged = false;
            _MaxAudioOutCountChanged = false;
            _MaxSensorCountChanged = false;
            _MaxRelayCountChanged = false;
            _SupportsAbsolutePositionChanged = false;
            _SupportsMotionDetectionChanged = false;
            _SupportsControlFrameRateChanged = false;
            _SupportsControlResolutionChanged = false;
            _MaxPresetCountChanged = false;
            _SupportsMenuChanged = false;
            _SupportsPTZChanged = false;
            _MaxAuxiliaryCountChanged = false;
            _SupportsLightChanged = false;
            _SupportsWiperChanged = false;
            _MaxPresetTourCountChanged = false;
            _MaxPatternTourCountChanged = false;
            _MaxSwingCountChanged = false;
            _MaxOtherTourCountChanged = false;
            _MaxStreamCountChanged = false;
            _SupportDualLiveStreamChanged = false;
            _SingleLiveStreamNoChanged = false;
            _DivisionLiveStreamNoChanged = false;
            _SupportVideoAnalysisChanged = false;
            _SupportPTZSpeedChanged = false;
            _IsVariableUnitCountChanged = false;
            _SupportSearchPortChanged = false;
            _DefaultSetupPortChanged = false;
            _SupportSetupPortChanged = false;
            _SupportStreamURLChanged = false;
            _SupportHardwareAreaZoomChanged = false;
            _SupportClipBackupChanged = false;
            _ClipBackupPortChanged = false;
            _SupportHealthCheckChanged = false;
            _HealthCheckPortChanged = false;
        }

		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
        [SoftwareIdentity(100000)]
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull=false, IsPrimaryKey=true)]
        public Int32 NetworkDeviceModelID
        {
            get { return _NetworkDeviceModelID;}
        	// Unlike ID, this setter accepts any value while the object is editable, including a
        	// change to a key that is already positive.
        	set 
            {
                // Every column setter begins with this check, so when editing is off it throws
                // InvalidOperationException before any state changes.
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Assigning the current value does nothing: nothing is tracked, no flag is set and
                // OnPropertyChanged is not called.
                if(_NetworkDeviceModelID != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        // The old and new values are recorded before the field changes, so the
                        // tracker receives the value being replaced.
                        TrackFieldValueChange("NetworkDeviceModelID", _NetworkDeviceModelID,  value);  
                    }
                    // EntityChanged is set before the field is written and before
                    // OnPropertyChanged, so whatever that call triggers already sees EntityChanged
                    // as true and, after the next line, the new value.
                    EntityChanged = true;

                    _NetworkDeviceModelID = value;
                    _NetworkDeviceModelIDChanged = true;
                    // The name passed must match the property name, or a binding listening for
                    // this property will not refresh.
                    OnPropertyChanged("NetworkDeviceModelID");
                }
           } 
        }
        /// <summary>
        /// Returns true after any setter call that changed this value since the last
        /// ResetChangeFlags, even if a later call restored the original. Example: setting 5, then
        /// 6, then back to 5 leaves the flag true although the value matches the start.
        /// </summary>
        public Boolean NetworkDeviceModelIDChanged()
        {
            return _NetworkDeviceModelIDChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull=false, ForeignType=typeof(DeviceModel), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
        public Int32 DeviceModelID
        {
            get { return _DeviceModelID;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // The DeviceModelID setter does the same guard, tracking and flag steps as the
                // other columns, and also invalidates the related-object cache.
                if(_DeviceModelID != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DeviceModelID", _DeviceModelID,  value);  
                    }
                    EntityChanged = true;

                    _DeviceModelID = value;
                    _DeviceModelIDChanged = true;
                    // Setting the timestamp to MinValue makes the next DeviceModel read ask
                    // CheckEntityChangedTime from the earliest time, so the object for the new key
                    // can be fetched.
                    _DeviceModelUpdatedTime = System.DateTime.MinValue;  


                    // Only a zero key drops the cached object at once. For a non-zero key the
                    // cache is replaced only when the getter reloads, which requires a data store
                    // and a positive time check.
                    if (value == 0) 
                    {
                        _DeviceModel = null;
                    }  

                    OnPropertyChanged("DeviceModelID");
                }
           }             
        }
        public Boolean DeviceModelIDChanged()
        {
                return _DeviceModelIDChanged;
        }
		/// <summary>
		/// Navigation property for DeviceModelID; the getter loads the object lazily, and the
		/// setter keeps the key and the cache in step.
		/// </summary>
		[ForeignKey("DeviceModelID", typeof(DeviceModel))]
		public DeviceModel DeviceModel
		{
			get
			{
				// The getter works on a copy of the timestamp, so the field advances only when a
				// reload actually happens.
				DateTime tempDateTime = _DeviceModelUpdatedTime;
				// A reload needs three things: a data store, a positive key, and
				// CheckEntityChangedTime reporting a change since tempDateTime, which it may
				// update through ref. Because && short-circuits, the time check is not called at
				// all without a store or a key.
				if(this.DataStore != null && _DeviceModelID > 0 && this.CheckEntityChangedTime<DeviceModel>(ref tempDateTime))
				{
					// Whatever FindEntityByID returns for the key replaces the cached object.
					_DeviceModel = this.DataStore.FindEntityByID<DeviceModel>(_DeviceModelID);
					// Stores the time produced by the check, so later reads skip the lookup until
					// the check reports a newer change.
					_DeviceModelUpdatedTime = tempDateTime;
				}
				// Without a reload the cached object is returned; it is null for a new object and
				// after the key has been set to 0.
				return _DeviceModel;
            }
            set
            {
                // The object is cached before the key is set, so a later read returns it without a
                // lookup as long as the time check does not trigger.
                _DeviceModel = value;
				// Goes through the DeviceModelID setter, so the same IsEditable check, tracking
				// and events apply. Assigning null sets the key to 0, which also clears the cache
				// just set, and the same key as before makes the setter do nothing.
				DeviceModelID = (value == null) ? 0 : value.ID;
           }
		}
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull=true)]
        public Int32 DSIDeviceTypeID
        {
            get { return _DSIDeviceTypeID;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // SupportTrafficEvent is computed from this value, so changing it changes that
                // property's result too, though OnPropertyChanged is called only with the name
                // DSIDeviceTypeID.
                if(_DSIDeviceTypeID != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DSIDeviceTypeID", _DSIDeviceTypeID,  value);  
                    }
                    EntityChanged = true;

                    _DSIDeviceTypeID = value;
                    _DSIDeviceTypeIDChanged = true;
                    OnPropertyChanged("DSIDeviceTypeID");
                }
           }             
        }
        public Boolean DSIDeviceTypeIDChanged()
        {
                return _DSIDeviceTypeIDChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull=true)]
        public Int32 DSIDeviceModelID
        {
            get { return _DSIDeviceModelID;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // DSIDeviceModelID is independent of DSIDeviceTypeID: nothing here checks that the
                // two values form a consistent pair.
                if(_DSIDeviceModelID != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DSIDeviceModelID", _DSIDeviceModelID,  value);  
                    }
                    EntityChanged = true;

                    _DSIDeviceModelID = value;
                    _DSIDeviceModelIDChanged = true;
                    OnPropertyChanged("DSIDeviceModelID");
                }
           }             
        }
        public Boolean DSIDeviceModelIDChanged()
        {
                return _DSIDeviceModelIDChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.NVarChar, AllowNull=true, FieldLength=20)]
        public String DefaultLoginName
        {
            get { return _DefaultLoginName;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Strings are compared with !=, which is ordinal, so a change of letter case alone
                // counts as a change. No check is made against MaxLengthDefaultLoginName.
                if(_DefaultLoginName != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DefaultLoginName", _DefaultLoginName,  value);  
                    }
                    EntityChanged = true;

                    _DefaultLoginName = value;
                    _DefaultLoginNameChanged = true;
                    OnPropertyChanged("DefaultLoginName");
                }
           }             
        }
        public Boolean DefaultLoginNameChanged()
        {
                return _DefaultLoginNameChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.VarChar, AllowNull=true, FieldLength=64)]
        public String DefaultPassword
        {
            get { return _DefaultPassword;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Replacing string.Empty with null counts as a change, because != treats the two
                // as different values.
                if(_DefaultPassword != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DefaultPassword", _DefaultPassword,  value);  
                    }
                    EntityChanged = true;

                    _DefaultPassword = value;
                    _DefaultPasswordChanged = true;
                    OnPropertyChanged("DefaultPassword");
                }
           }             
        }
        public Boolean DefaultPasswordChanged()
        {
                return _DefaultPasswordChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull=true)]
        public Int32 DefaultPort
        {
            get { return _DefaultPort;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // No range check: any int is accepted, including 0, negative values and values
                // above 65535. A value of 0 is what LoadFromDataReader gives for a NULL column.
                if(_DefaultPort != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DefaultPort", _DefaultPort,  value);  
                    }
                    EntityChanged = true;

                    _DefaultPort = value;
                    _DefaultPortChanged = true;
                    OnPropertyChanged("DefaultPort");
                }
           }             
        }
        public Boolean DefaultPortChanged()
        {
                return _DefaultPortChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull=true)]
        public Int32 DefaultSearchPort
        {
            get { return _DefaultSearchPort;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Stored independently of SupportSearchPort; this setter does not consult that
                // flag.
                if(_DefaultSearchPort != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DefaultSearchPort", _DefaultSearchPort,  value);  
                    }
                    EntityChanged = true;

                    _DefaultSearchPort = value;
                    _DefaultSearchPortChanged = true;
                    OnPropertyChanged("DefaultSearchPort");
                }
           }             
        }
        public Boolean DefaultSearchPortChanged()
        {
                return _DefaultSearchPortChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 8, SqlDataType = SqlDbType.NVarChar, AllowNull=true, FieldLength=80)]
        public String DefaultConfigURL
        {
            get { return _DefaultConfigURL;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // No format or length check is made. The length of 80 appears only in the column
                // attribute and in MaxLengthDefaultConfigURL.
                if(_DefaultConfigURL != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DefaultConfigURL", _DefaultConfigURL,  value);  
                    }
                    EntityChanged = true;

                    _DefaultConfigURL = value;
                    _DefaultConfigURLChanged = true;
                    OnPropertyChanged("DefaultConfigURL");
                }
           }             
        }
        public Boolean DefaultConfigURLChanged()
        {
                return _DefaultConfigURLChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 9, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxCameraCount
        {
            // The DefaultValue attribute above only tells designers and property grids what the
            // reset value is; the field itself gets 0 from its initializer.
            get { return _MaxCameraCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // GetMaxChildDeviceCount returns this value for analog camera nodes; CreateDefault
                // sets it to 1.
                if(_MaxCameraCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxCameraCount", _MaxCameraCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxCameraCount = value;
                    _MaxCameraCountChanged = true;
                    OnPropertyChanged("MaxCameraCount");
                }
           }             
        }
        public Boolean MaxCameraCountChanged()
        {
                return _MaxCameraCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 10, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxAudioInCount
        {
            get { return _MaxAudioInCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // GetMaxChildDeviceCount returns this value for AudioIn nodes; CreateDefault sets
                // it to 4.
                if(_MaxAudioInCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxAudioInCount", _MaxAudioInCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxAudioInCount = value;
                    _MaxAudioInCountChanged = true;
                    OnPropertyChanged("MaxAudioInCount");
                }
           }             
        }
        public Boolean MaxAudioInCountChanged()
        {
                return _MaxAudioInCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 11, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxAudioOutCount
        {
            get { return _MaxAudioOutCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // GetMaxChildDeviceCount returns this value for AudioOut nodes; CreateDefault sets
                // it to 1.
                if(_MaxAudioOutCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxAudioOutCount", _MaxAudioOutCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxAudioOutCount = value;
                    _MaxAudioOutCountChanged = true;
                    OnPropertyChanged("MaxAudioOutCount");
                }
           }             
        }
        public Boolean MaxAudioOutCountChanged()
        {
                return _MaxAudioOutCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 12, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxSensorCount
        {
            get { return _MaxSensorCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // GetMaxChildDeviceCount returns this value for Sensor nodes; CreateDefault sets
                // it to 10.
                if(_MaxSensorCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxSensorCount", _MaxSensorCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxSensorCount = value;
                    _MaxSensorCountChanged = true;
                    OnPropertyChanged("MaxSensorCount");
                }
           }             
        }
        public Boolean MaxSensorCountChanged()
        {
                return _MaxSensorCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 13, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxRelayCount
        {
            get { return _MaxRelayCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // GetMaxChildDeviceCount returns this value for Relay nodes; CreateDefault sets it
                // to 10. Negative values are stored as given, and GetMaxChildDeviceCount would
                // pass them through.
                if(_MaxRelayCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxRelayCount", _MaxRelayCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxRelayCount = value;
                    _MaxRelayCountChanged = true;
                    OnPropertyChanged("MaxRelayCount");
                }
           }             
        }
        public Boolean MaxRelayCountChanged()
        {
                return _MaxRelayCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 14, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportsAbsolutePosition
        {
            get { return _SupportsAbsolutePosition;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Bool setters act only on an actual flip. CreateDefault assigns false to a field
                // that already holds false, so that assignment neither flags a change nor calls
                // OnPropertyChanged.
                if(_SupportsAbsolutePosition != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportsAbsolutePosition", _SupportsAbsolutePosition,  value);  
                    }
                    EntityChanged = true;

                    _SupportsAbsolutePosition = value;
                    _SupportsAbsolutePositionChanged = true;
                    OnPropertyChanged("SupportsAbsolutePosition");
                }
           }             
        }
        public Boolean SupportsAbsolutePositionChanged()
        {
                return _SupportsAbsolutePositionChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 15, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportsMotionDetection
        {
            get { return _SupportsMotionDetection;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Bit column with AllowNull false, loaded with a DBNull guard that gives false.
                if(_SupportsMotionDetection != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportsMotionDetection", _SupportsMotionDetection,  value);  
                    }
                    EntityChanged = true;

                    _SupportsMotionDetection = value;
                    _SupportsMotionDetectionChanged = true;
                    OnPropertyChanged("SupportsMotionDetection");
                }
           }             
        }
        public Boolean SupportsMotionDetectionChanged()
        {
                return _SupportsMotionDetectionChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 16, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportsControlFrameRate
        {
            get { return _SupportsControlFrameRate;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // The same guard-track-flag-notify sequence as the other bit columns, with no link
                // to SupportsControlResolution.
                if(_SupportsControlFrameRate != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportsControlFrameRate", _SupportsControlFrameRate,  value);  
                    }
                    EntityChanged = true;

                    _SupportsControlFrameRate = value;
                    _SupportsControlFrameRateChanged = true;
                    OnPropertyChanged("SupportsControlFrameRate");
                }
           }             
        }
        public Boolean SupportsControlFrameRateChanged()
        {
                return _SupportsControlFrameRateChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 17, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportsControlResolution
        {
            get { return _SupportsControlResolution;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if(_SupportsControlResolution != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportsControlResolution", _SupportsControlResolution,  value);  
                    }
                    EntityChanged = true;

                    _SupportsControlResolution = value;
                    _SupportsControlResolutionChanged = true;
                    OnPropertyChanged("SupportsControlResolution");
                }
           }             
        }
        public Boolean SupportsControlResolutionChanged()
        {
                return _SupportsControlResolutionChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 18, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxPresetCount
        {
            get { return _MaxPresetCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // No upper bound is checked against any other count; CreateDefault sets 100.
                if(_MaxPresetCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxPresetCount", _MaxPresetCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxPresetCount = value;
                    _MaxPresetCountChanged = true;
                    OnPropertyChanged("MaxPresetCount");
                }
           }             
        }
        public Boolean MaxPresetCountChanged()
        {
                return _MaxPresetCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 19, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportsMenu
        {
            get { return _SupportsMenu;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // CreateDefault assigns false here, which matches the initializer, so the flag
                // stays clear.
                if(_SupportsMenu != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportsMenu", _SupportsMenu,  value);  
                    }
                    EntityChanged = true;

                    _SupportsMenu = value;
                    _SupportsMenuChanged = true;
                    OnPropertyChanged("SupportsMenu");
                }
           }             
        }
        public Boolean SupportsMenuChanged()
        {
                return _SupportsMenuChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 20, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportsPTZ
        {
            get { return _SupportsPTZ;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // CreateDefault sets this to true, which differs from the initializer, so a
                // default object starts with SupportsPTZChanged true and EntityChanged true.
                if(_SupportsPTZ != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportsPTZ", _SupportsPTZ,  value);  
                    }
                    EntityChanged = true;

                    _SupportsPTZ = value;
                    _SupportsPTZChanged = true;
                    OnPropertyChanged("SupportsPTZ");
                }
           }             
        }
        public Boolean SupportsPTZChanged()
        {
                return _SupportsPTZChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 21, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxAuxiliaryCount
        {
            get { return _MaxAuxiliaryCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // CreateDefault assigns 0, the initializer, so no change is recorded.
                if(_MaxAuxiliaryCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxAuxiliaryCount", _MaxAuxiliaryCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxAuxiliaryCount = value;
                    _MaxAuxiliaryCountChanged = true;
                    OnPropertyChanged("MaxAuxiliaryCount");
                }
           }             
        }
        public Boolean MaxAuxiliaryCountChanged()
        {
                return _MaxAuxiliaryCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 22, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportsLight
        {
            get { return _SupportsLight;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Independent of SupportsPTZ; the setter does not require PTZ support to be on.
                if(_SupportsLight != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportsLight", _SupportsLight,  value);  
                    }
                    EntityChanged = true;

                    _SupportsLight = value;
                    _SupportsLightChanged = true;
                    OnPropertyChanged("SupportsLight");
                }
           }             
        }
        public Boolean SupportsLightChanged()
        {
                return _SupportsLightChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 23, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportsWiper
        {
            get { return _SupportsWiper;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Bit column with AllowNull false; CreateDefault leaves it false.
                if(_SupportsWiper != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportsWiper", _SupportsWiper,  value);  
                    }
                    EntityChanged = true;

                    _SupportsWiper = value;
                    _SupportsWiperChanged = true;
                    OnPropertyChanged("SupportsWiper");
                }
           }             
        }
        public Boolean SupportsWiperChanged()
        {
                return _SupportsWiperChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 24, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxPresetTourCount
        {
            get { return _MaxPresetTourCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // CreateDefault sets 100, the same as MaxPresetCount, but no rule links the two
                // counts.
                if(_MaxPresetTourCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxPresetTourCount", _MaxPresetTourCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxPresetTourCount = value;
                    _MaxPresetTourCountChanged = true;
                    OnPropertyChanged("MaxPresetTourCount");
                }
           }             
        }
        public Boolean MaxPresetTourCountChanged()
        {
                return _MaxPresetTourCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 25, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxPatternTourCount
        {
            get { return _MaxPatternTourCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // CreateDefault assigns 0, so this count is neither flagged nor written by
                // GetObjectData for a default object.
                if(_MaxPatternTourCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxPatternTourCount", _MaxPatternTourCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxPatternTourCount = value;
                    _MaxPatternTourCountChanged = true;
                    OnPropertyChanged("MaxPatternTourCount");
                }
           }             
        }
        public Boolean MaxPatternTourCountChanged()
        {
                return _MaxPatternTourCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 26, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxSwingCount
        {
            get { return _MaxSwingCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Plain NOT NULL count; GetObjectData writes it only when it is non-zero.
                if(_MaxSwingCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxSwingCount", _MaxSwingCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxSwingCount = value;
                    _MaxSwingCountChanged = true;
                    OnPropertyChanged("MaxSwingCount");
                }
           }             
        }
        public Boolean MaxSwingCountChanged()
        {
                return _MaxSwingCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(Int32), "0")]
		[DataColumn(ColIndex = 27, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxOtherTourCount
        {
            get { return _MaxOtherTourCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Plain NOT NULL count with no range check.
                if(_MaxOtherTourCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxOtherTourCount", _MaxOtherTourCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxOtherTourCount = value;
                    _MaxOtherTourCountChanged = true;
                    OnPropertyChanged("MaxOtherTourCount");
                }
           }             
        }
        public Boolean MaxOtherTourCountChanged()
        {
                return _MaxOtherTourCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 28, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 MaxStreamCount
        {
            // Unlike the earlier counts, this property has no DefaultValue attribute;
            // CreateDefault sets it to 7.
            get { return _MaxStreamCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if(_MaxStreamCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MaxStreamCount", _MaxStreamCount,  value);  
                    }
                    EntityChanged = true;

                    _MaxStreamCount = value;
                    _MaxStreamCountChanged = true;
                    OnPropertyChanged("MaxStreamCount");
                }
           }             
        }
        public Boolean MaxStreamCountChanged()
        {
                return _MaxStreamCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 29, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportDualLiveStream
        {
            get { return _SupportDualLiveStream;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Also without a DefaultValue attribute; CreateDefault leaves it false.
                if(_SupportDualLiveStream != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportDualLiveStream", _SupportDualLiveStream,  value);  
                    }
                    EntityChanged = true;

                    _SupportDualLiveStream = value;
                    _SupportDualLiveStreamChanged = true;
                    OnPropertyChanged("SupportDualLiveStream");
                }
           }             
        }
        public Boolean SupportDualLiveStreamChanged()
        {
                return _SupportDualLiveStreamChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 30, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 SingleLiveStreamNo
        {
            get { return _SingleLiveStreamNo;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Accepts any int, including numbers that are 0 or larger than MaxStreamCount.
                if(_SingleLiveStreamNo != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SingleLiveStreamNo", _SingleLiveStreamNo,  value);  
                    }
                    EntityChanged = true;

                    _SingleLiveStreamNo = value;
                    _SingleLiveStreamNoChanged = true;
                    OnPropertyChanged("SingleLiveStreamNo");
                }
           }             
        }
        public Boolean SingleLiveStreamNoChanged()
        {
                return _SingleLiveStreamNoChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 31, SqlDataType = SqlDbType.Int, AllowNull=false)]
        public Int32 DivisionLiveStreamNo
        {
            get { return _DivisionLiveStreamNo;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Independent of SingleLiveStreamNo; equal values are allowed.
                if(_DivisionLiveStreamNo != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DivisionLiveStreamNo", _DivisionLiveStreamNo,  value);  
                    }
                    EntityChanged = true;

                    _DivisionLiveStreamNo = value;
                    _DivisionLiveStreamNoChanged = true;
                    OnPropertyChanged("DivisionLiveStreamNo");
                }
           }             
        }
        public Boolean DivisionLiveStreamNoChanged()
        {
                return _DivisionLiveStreamNoChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 32, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportVideoAnalysis
        {
            get { return _SupportVideoAnalysis;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Bit column loaded through Convert.ToBoolean with DBNull mapped to false.
                if(_SupportVideoAnalysis != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportVideoAnalysis", _SupportVideoAnalysis,  value);  
                    }
                    EntityChanged = true;

                    _SupportVideoAnalysis = value;
                    _SupportVideoAnalysisChanged = true;
                    OnPropertyChanged("SupportVideoAnalysis");
                }
           }             
        }
        public Boolean SupportVideoAnalysisChanged()
        {
                return _SupportVideoAnalysisChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 33, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportPTZSpeed
        {
            get { return _SupportPTZSpeed;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // CreateDefault sets this to true, so on a default object it starts flagged as
                // changed, alongside SupportsPTZ.
                if(_SupportPTZSpeed != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportPTZSpeed", _SupportPTZSpeed,  value);  
                    }
                    EntityChanged = true;

                    _SupportPTZSpeed = value;
                    _SupportPTZSpeedChanged = true;
                    OnPropertyChanged("SupportPTZSpeed");
                }
           }             
        }
        public Boolean SupportPTZSpeedChanged()
        {
                return _SupportPTZSpeedChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 34, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean IsVariableUnitCount
        {
            get { return _IsVariableUnitCount;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Bit column; CreateDefault assigns false, which records no change.
                if(_IsVariableUnitCount != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsVariableUnitCount", _IsVariableUnitCount,  value);  
                    }
                    EntityChanged = true;

                    _IsVariableUnitCount = value;
                    _IsVariableUnitCountChanged = true;
                    OnPropertyChanged("IsVariableUnitCount");
                }
           }             
        }
        public Boolean IsVariableUnitCountChanged()
        {
                return _IsVariableUnitCountChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 35, SqlDataType = SqlDbType.Bit, AllowNull=false)]
        public Boolean SupportSearchPort
        {
            get { return _SupportSearchPort;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Has a DefaultValue attribute of false, unlike the bit columns just before it.
                if(_SupportSearchPort != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportSearchPort", _SupportSearchPort,  value);  
                    }
                    EntityChanged = true;

                    _SupportSearchPort = value;
                    _SupportSearchPortChanged = true;
                    OnPropertyChanged("SupportSearchPort");
                }
           }             
        }
        public Boolean SupportSearchPortChanged()
        {
                return _SupportSearchPortChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 36, SqlDataType = SqlDbType.Int, AllowNull=true)]
        public Int32 DefaultSetupPort
        {
            get { return _DefaultSetupPort;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Nullable in the schema but held as an int, so 0 stands for NULL both when
                // loading and when serializing.
                if(_DefaultSetupPort != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DefaultSetupPort", _DefaultSetupPort,  value);  
                    }
                    EntityChanged = true;

                    _DefaultSetupPort = value;
                    _DefaultSetupPortChanged = true;
                    OnPropertyChanged("DefaultSetupPort");
                }
           }             
        }
        public Boolean DefaultSetupPortChanged()
        {
                return _DefaultSetupPortChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 37, SqlDataType = SqlDbType.Bit, AllowNull=true)]
        public Boolean SupportSetupPort
        {
            get { return _SupportSetupPort;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Nullable bit column held in a plain bool: a NULL from the database and an
                // explicit false are indistinguishable here.
                if(_SupportSetupPort != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportSetupPort", _SupportSetupPort,  value);  
                    }
                    EntityChanged = true;

                    _SupportSetupPort = value;
                    _SupportSetupPortChanged = true;
                    OnPropertyChanged("SupportSetupPort");
                }
           }             
        }
        public Boolean SupportSetupPortChanged()
        {
                return _SupportSetupPortChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 38, SqlDataType = SqlDbType.Bit, AllowNull=true)]
        public Boolean SupportStreamURL
        {
            get { return _SupportStreamURL;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Nullable bit column; NULL and false both read as false.
                if(_SupportStreamURL != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportStreamURL", _SupportStreamURL,  value);  
                    }
                    EntityChanged = true;

                    _SupportStreamURL = value;
                    _SupportStreamURLChanged = true;
                    OnPropertyChanged("SupportStreamURL");
                }
           }             
        }
        public Boolean SupportStreamURLChanged()
        {
                return _SupportStreamURLChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 39, SqlDataType = SqlDbType.Bit, AllowNull=true)]
        public Boolean SupportHardwareAreaZoom
        {
            get { return _SupportHardwareAreaZoom;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Nullable bit column; the full constructor turns a null argument into false.
                if(_SupportHardwareAreaZoom != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportHardwareAreaZoom", _SupportHardwareAreaZoom,  value);  
                    }
                    EntityChanged = true;

                    _SupportHardwareAreaZoom = value;
                    _SupportHardwareAreaZoomChanged = true;
                    OnPropertyChanged("SupportHardwareAreaZoom");
                }
           }             
        }
        public Boolean SupportHardwareAreaZoomChanged()
        {
                return _SupportHardwareAreaZoomChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 40, SqlDataType = SqlDbType.Bit, AllowNull=true)]
        public Boolean SupportClipBackup
        {
            get { return _SupportClipBackup;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Independent of ClipBackupPort; the setter does not require a port to be set.
                if(_SupportClipBackup != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportClipBackup", _SupportClipBackup,  value);  
                    }
                    EntityChanged = true;

                    _SupportClipBackup = value;
                    _SupportClipBackupChanged = true;
                    OnPropertyChanged("SupportClipBackup");
                }
           }             
        }
        public Boolean SupportClipBackupChanged()
        {
                return _SupportClipBackupChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 41, SqlDataType = SqlDbType.Int, AllowNull=true)]
        public Int32 ClipBackupPort
        {
            get { return _ClipBackupPort;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Nullable int column; 0 is stored for NULL and is left out of GetObjectData.
                if(_ClipBackupPort != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ClipBackupPort", _ClipBackupPort,  value);  
                    }
                    EntityChanged = true;

                    _ClipBackupPort = value;
                    _ClipBackupPortChanged = true;
                    OnPropertyChanged("ClipBackupPort");
                }
           }             
        }
        public Boolean ClipBackupPortChanged()
        {
                return _ClipBackupPortChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 42, SqlDataType = SqlDbType.Bit, AllowNull=true)]
        public Boolean SupportHealthCheck
        {
            get { return _SupportHealthCheck;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Independent of HealthCheckPort; the two values are stored and compared
                // separately.
                if(_SupportHealthCheck != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SupportHealthCheck", _SupportHealthCheck,  value);  
                    }
                    EntityChanged = true;

                    _SupportHealthCheck = value;
                    _SupportHealthCheckChanged = true;
                    OnPropertyChanged("SupportHealthCheck");
                }
           }             
        }
        public Boolean SupportHealthCheckChanged()
        {
                return _SupportHealthCheckChanged;
        }
		/// <summary>
		/// This property controls access to the underlying column.
		/// </summary>
		[DataColumn(ColIndex = 43, SqlDataType = SqlDbType.Int, AllowNull=true)]
        public Int32 HealthCheckPort
        {
            get { return _HealthCheckPort;}
        	set 
            {
                if(!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Last column, at ColIndex 43. Like the other ports it accepts any int and uses 0
                // for NULL.
                if(_HealthCheckPort != value)
                {
                    if(IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("HealthCheckPort", _HealthCheckPort,  value);  
                    }
                    EntityChanged = true;

                    _HealthCheckPort = value;
                    _HealthCheckPortChanged = true;
                    OnPropertyChanged("HealthCheckPort");
                }
           }             
        }
        public Boolean HealthCheckPortChanged()
        {
                return _HealthCheckPortChanged;
        }
        /// <summary>
        /// This function returns true if the fields of this are equal to the corresponding
        /// fields of obj.
        /// </summary>
        public override Boolean AreFieldsEqual(Object obj, Boolean includeCustomFields)
        {
            // If obj is null or of another type, the cast gives null and the method returns false.
            NetworkDeviceModel other = obj as NetworkDeviceModel;
			if(other != null)
			{
                // Compares every column, including the primary key, so two rows with identical
                // settings but different IDs are not equal. Strings compare ordinally, and null
                // differs from string.Empty. The cached DeviceModel object, the tree links and the
                // change flags are not compared.
                if(
                NetworkDeviceModelID != other.NetworkDeviceModelID
                || DeviceModelID != other.DeviceModelID
                || DSIDeviceTypeID != other.DSIDeviceTypeID
                || DSIDeviceModelID != other.DSIDeviceModelID
                || DefaultLoginName != other.DefaultLoginName
                || DefaultPassword != other.DefaultPassword
                || DefaultPort != other.DefaultPort
                || DefaultSearchPort != other.DefaultSearchPort
                || DefaultConfigURL != other.DefaultConfigURL
                || MaxCameraCount != other.MaxCameraCount
                || MaxAudioInCount != other.MaxAudioInCount
                || MaxAudioOutCount != other.MaxAudioOutCount
                || MaxSensorCount != other.MaxSensorCount
                || MaxRelayCount != other.MaxRelayCount
                || SupportsAbsolutePosition != other.SupportsAbsolutePosition
                || SupportsMotionDetection != other.SupportsMotionDetection
                || SupportsControlFrameRate != other.SupportsControlFrameRate
                || SupportsControlResolution != other.SupportsControlResolution
                || MaxPresetCount != other.MaxPresetCount
                || SupportsMenu != other.SupportsMenu
                || SupportsPTZ != other.SupportsPTZ
                || MaxAuxiliaryCount != other.MaxAuxiliaryCount
                || SupportsLight != other.SupportsLight
                || SupportsWiper != other.SupportsWiper
                || MaxPresetTourCount != other.MaxPresetTourCount
                || MaxPatternTourCount != other.MaxPatternTourCount
                || MaxSwingCount != other.MaxSwingCount
                || MaxOtherTourCount != other.MaxOtherTourCount
                || MaxStreamCount != other.MaxStreamCount
                || SupportDualLiveStream != other.SupportDualLiveStream
                || SingleLiveStreamNo != other.SingleLiveStreamNo
                || DivisionLiveStreamNo != other.DivisionLiveStreamNo
                || SupportVideoAnalysis != other.SupportVideoAnalysis
                || SupportPTZSpeed != other.SupportPTZSpeed
                || IsVariableUnitCount != other.IsVariableUnitCount
                || SupportSearchPort != other.SupportSearchPort
                || DefaultSetupPort != other.DefaultSetupPort
                || SupportSetupPort != other.SupportSetupPort
                || SupportStreamURL != other.SupportStreamURL
                || SupportHardwareAreaZoom != other.SupportHardwareAreaZoom
                || SupportClipBackup != other.SupportClipBackup
                || ClipBackupPort != other.ClipBackupPort
                || SupportHealthCheck != other.SupportHealthCheck
                || HealthCheckPort != other.HealthCheckPort
                )
                {
					return false;
                }
                // When custom fields are excluded, equality of the columns alone decides the
                // result.
                if (!includeCustomFields)
                {
                    return true;
                }
                // Otherwise the custom part decides the result, receiving the original obj rather
                // than the cast reference.
                return AreCustomFieldsEqual(obj);
            }
            return false;
        }

        /// <summary>
		/// Convenience Constructor.
        /// </summary>
        public NetworkDeviceModel(Int32 __DeviceModelID , Int32? __DSIDeviceTypeID , Int32? __DSIDeviceModelID , String __DefaultLoginName , String __DefaultPassword , Int32? __DefaultPort , Int32? __DefaultSearchPort , String __DefaultConfigURL , Int32 __MaxCameraCount , Int32 __MaxAudioInCount , Int32 __MaxAudioOutCount , Int32 __MaxSensorCount , Int32 __MaxRelayCount , Boolean __SupportsAbsolutePosition , Boolean __SupportsMotionDetection , Boolean __SupportsControlFrameRate , Boolean __SupportsControlResolution , Int32 __MaxPresetCount , Boolean __SupportsMenu , Boolean __SupportsPTZ , Int32 __MaxAuxiliaryCount , Boolean __SupportsLight , Boolean __SupportsWiper , Int32 __MaxPresetTourCount , Int32 __MaxPatternTourCount , Int32 __MaxSwingCount , Int32 __MaxOtherTourCount , Int32 __MaxStreamCount , Boolean __SupportDualLiveStream , Int32 __SingleLiveStreamNo , Int32 __DivisionLiveStreamNo , Boolean __SupportVideoAnalysis , Boolean __SupportPTZSpeed , Boolean __IsVariableUnitCount , Boolean __SupportSearchPort , Int32? __DefaultSetupPort , Boolean? __SupportSetupPort , Boolean? __SupportStreamURL , Boolean? __SupportHardwareAreaZoom , Boolean? __SupportClipBackup , Int32? __ClipBackupPort , Boolean? __SupportHealthCheck , Int32? __HealthCheckPort ) : this (			
            0			
            , __DeviceModelID			
            , __DSIDeviceTypeID			
            , __DSIDeviceModelID			
            , __DefaultLoginName			
            , __DefaultPassword			
            , __DefaultPort			
            , __DefaultSearchPort			
            , __DefaultConfigURL			
            , __MaxCameraCount			
            , __MaxAudioInCount			
            , __MaxAudioOutCount			
            , __MaxSensorCount			
            , __MaxRelayCount			
            , __SupportsAbsolutePosition			
            , __SupportsMotionDetection			
            , __SupportsControlFrameRate			
            , __SupportsControlResolution			
            , __MaxPresetCount			
            , __SupportsMenu			
            , __SupportsPTZ			
            , __MaxAuxiliaryCount			
            , __SupportsLight			
            , __SupportsWiper			
            , __MaxPresetTourCount			
            , __MaxPatternTourCount			
            , __MaxSwingCount			
            , __MaxOtherTourCount			
            , __MaxStreamCount			
            , __SupportDualLiveStream			
            , __SingleLiveStreamNo			
            , __DivisionLiveStreamNo			
            , __SupportVideoAnalysis			
            , __SupportPTZSpeed			
            , __IsVariableUnitCount			
            , __SupportSearchPort			
            , __DefaultSetupPort			
            , __SupportSetupPort			
            , __SupportStreamURL			
            , __SupportHardwareAreaZoom			
            , __SupportClipBackup			
            , __ClipBackupPort			
            , __SupportHealthCheck			
            , __HealthCheckPort			
            )
        {
        }

        /// <summary>
        /// Maps a child node type to the matching capability count. Any type without a case returns
        /// 0. Example: on an object from CreateDefault, Sensor gives 10, AudioIn gives 4 and
        /// AnalogCamera gives 1.
        /// </summary>
        public int GetMaxChildDeviceCount(TeldaliaNodeType nodeType)
        {
            // 0 is returned for every node type that matches no case below.
            int maxChildCount = 0;
            switch (nodeType)
            {
                // Only the analog camera node type reads MaxCameraCount; other camera-like node
                // types fall through to 0.
                case TeldaliaNodeType.AnalogCamera:
                    maxChildCount = this.MaxCameraCount;
                    break;
                case TeldaliaNodeType.Relay:
                    maxChildCount = this.MaxRelayCount;
                    break;
                case TeldaliaNodeType.AudioIn:
                    maxChildCount = this.MaxAudioInCount;
                    break;
                case TeldaliaNodeType.AudioOut:
                    maxChildCount = this.MaxAudioOutCount;
                    break;
                case TeldaliaNodeType.Sensor:
                    maxChildCount = this.MaxSensorCount;
                    break;
            }
            return maxChildCount;
        }

        /// <summary>
        /// Reads through the lazy DeviceModel property, so it may trigger a data-store lookup. If
        /// that property returns null, for example while DeviceModelID is 0, reading this throws
        /// NullReferenceException.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this.DeviceModel.ModelName;
            }
        }

        /// <summary>
        /// This product supports traffic event or not.
        /// Only the DSIDeviceTypeID 4130 supports traffic event.
        /// </summary>
        public bool SupportTrafficEvent
        {
            // Compares the stored DSIDeviceTypeID with the literal 4130. A row whose type ID was
            // NULL in the database reads as 0, so it returns false.
            get { return DSIDeviceTypeID == 4130; }
        }

        /// <summary>
        /// Builds a new unsaved object (ID 0) with a preset capability profile. Values go through
        /// the setters, so every assignment that differs from its initializer sets a Changed flag
        /// and EntityChanged. Example: MaxCameraCount going from 0 to 1 is flagged, while
        /// SupportsMenu going from false to false is not. Ports, login, password and URL keep their
        /// initializers. DeviceModelID stays 0, so DisplayName and DisplayText throw until a
        /// DeviceModel is assigned.
        /// </summary>
        public static NetworkDeviceModel CreateDefault()
        {
            // The default constructor runs only the custom hook, so every field below starts at
            // its initializer before being set.
            NetworkDeviceModel defaultNetworkDeviceModel = new NetworkDeviceModel();
            defaultNetworkDeviceModel.MaxCameraCount = 1;
            defaultNetworkDeviceModel.MaxAudioInCount = 4;
            defaultNetworkDeviceModel.MaxAudioOutCount = 1;
            defaultNetworkDeviceModel.MaxSensorCount = 10;
            defaultNetworkDeviceModel.MaxRelayCount = 10;
            defaultNetworkDeviceModel.SupportsAbsolutePosition = false;
            defaultNetworkDeviceModel.SupportsMotionDetection = false;
            defaultNetworkDeviceModel.SupportsControlFrameRate = false;
            defaultNetworkDeviceModel.SupportsControlResolution = false;
            defaultNetworkDeviceModel.MaxPresetCount = 100;
            defaultNetworkDeviceModel.SupportsMenu = false;
            defaultNetworkDeviceModel.SupportsPTZ = true;
            defaultNetworkDeviceModel.SupportPTZSpeed = true;
            defaultNetworkDeviceModel.MaxAuxiliaryCount = 0;
            defaultNetworkDeviceModel.SupportsLight = false;
            defaultNetworkDeviceModel.SupportsWiper = false;
            defaultNetworkDeviceModel.MaxPresetTourCount = 100;
            defaultNetworkDeviceModel.MaxPatternTourCount = 0;
            defaultNetworkDeviceModel.MaxSwingCount = 0;
            defaultNetworkDeviceModel.MaxOtherTourCount = 0;
            // The live-stream numbers set just below are both 0, which matches the initializer, so
            // only MaxStreamCount is flagged in this group.
            defaultNetworkDeviceModel.MaxStreamCount = 7;
            defaultNetworkDeviceModel.SupportDualLiveStream = false;
            defaultNetworkDeviceModel.SingleLiveStreamNo = 0;
            defaultNetworkDeviceModel.DivisionLiveStreamNo = 0;
            defaultNetworkDeviceModel.SupportVideoAnalysis = false;
            defaultNetworkDeviceModel.IsVariableUnitCount = false;
            defaultNetworkDeviceModel.SupportSearchPort = false;
            return defaultNetworkDeviceModel;
        }

        /// <summary>
        /// Fixed node type for the tree, independent of the row's contents.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.NetworkDeviceModel;
        }

        public TeldaliaNodeType GetImageType()
        {
            // Returns the node type itself, so the image chosen for this node follows its node
            // type.
            return this.GetNodeType();
        }

        /// <summary>
        /// Same source as DisplayName, so the same lazy lookup and the same NullReferenceException
        /// when no DeviceModel resolves.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return this.DeviceModel.ModelName;
            }
        }

        /// <summary>
        /// Plain get and set over the childNodes field, with no copy and no null check.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return childNodes; }
            set { childNodes = value; }
        }

        /// <summary>
        /// Auto-property that GetObjectData does not write, so it is lost on serialization; nothing
        /// in this class sets it.
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }
    }
}
