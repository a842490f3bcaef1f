/*
 * Wraps a native file-storage library that is loaded at run time, and exposes its initialize and
 * finalize pair plus a recorder path for writing video frames into files. The constructor names
 * the DLL and loads it. Each protected property then looks up one export by name and turns its
 * address into a typed delegate, and each public method calls one of those delegates and returns
 * the native FSResult. WriterCreateFile hands out the handle that WriterFrame, WriteFrameEX and
 * WriterClose take. The nested structs and enums mirror the native binary layout and codes, so
 * field order, packing and enum values have to match the library exactly.
 */
using System;
using System.Runtime.InteropServices;

using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Common.VideoSystem.Library
{
    /// <summary>
    /// Derives from DynamicLibraryLoader and relies on its debugFileName, releaseFileName, Load,
    /// GetProcAddress and Dispose members.
    /// </summary>
    public class TeldaliaFSUtils
        : DynamicLibraryLoader
    {
        #region Constants

        /// <summary>
        /// Debug and release builds use the same name, so both file name fields receive this value.
        /// </summary>
        const string DLLName = "TeldaliaFSUtils.dll";

        #endregion

        #region Fields

        /// <summary>
        /// Only Initialize and Finalize change this flag, and only when the native call returns OK;
        /// a failed call leaves the previous value in place.
        /// </summary>
        private bool isInitialize = false;

        #endregion

        #region Initializer

        public TeldaliaFSUtils()
            : base()
        {
            // Both names are assigned before Load is called, so they are already set when it runs.
            debugFileName = DLLName;
            releaseFileName = DLLName;
            Load();
        }

        #endregion

        #region IsInitialize

        /// <summary>
        /// Reports the flag only; the writer methods do not consult it before calling into the
        /// library.
        /// </summary>
        public bool IsInitialize
        {
            get
            {
                return isInitialize;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Only forwards to the base class; it neither calls Finalize nor changes isInitialize.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region Library Methods

        #region One must execute the  initialize method

        public FSResult Initialize()
        {
            // IntPtr.Zero is passed as the single native parameter. Any result other than OK, for
            // example NOTINITIALIZED (2), leaves isInitialize unchanged.
            FSResult RES = _FS_Initialize(IntPtr.Zero);
            if (RES == FSResult.OK)
                isInitialize = true;

            return RES;
        }

        public FSResult Finalize()
        {
            // Mirrors Initialize: the flag is cleared only on OK, so after a failed finalize
            // IsInitialize still reports true.
            FSResult RES = _FS_Finalize();
            if (RES == FSResult.OK)
                isInitialize = false;
            return RES;
        }

        #endregion

        #region Recorder

        /// <summary>
        /// The delegate marshals the file name as UTF-16 (LPWStr), while the string fields inside
        /// AOpenParam go out as ANSI. AOpenParam is passed by reference exactly as given, cbSize
        /// included, and AHandle receives the handle the other writer calls use.
        /// </summary>
        public FSResult WriterCreateFile(string AFilename, ref FSVideoOpenParam AOpenParam, out uint AHandle)
        {
            return _FS_WriterCreateFile(AFilename, ref AOpenParam, out AHandle);
        }

        /// <summary>
        /// Forwards every argument unchanged. AFrameTime is copied into the call by value, and
        /// AFrameBuffer is a raw pointer, so the caller owns that memory and keeps it valid for the
        /// call.
        /// </summary>
        public FSResult WriterFrame(uint AHandle, int AChannel, FSCodecType ACodecType, IntPtr AFrameBuffer, int AFrameBufferSize, int AWidth, int AHeight, FSFrameType AFrameType, uint ASeqNumber, FSTimeStamp AFrameTime, TFSDataTimeKind AFSDataTimeKind)
        {
            return _FS_WriterFrame(AHandle, AChannel, ACodecType, AFrameBuffer, AFrameBufferSize, AWidth, AHeight, AFrameType, ASeqNumber, AFrameTime, AFSDataTimeKind);
        }

        /// <summary>
        /// The parameter block is copied in by value; only AWriteResult is passed by reference, so
        /// the native side can write results into it.
        /// </summary>
        public FSResult WriteFrameEX(uint AHandle, FSVideoWriteParam AWriteParam, ref FSVideoWriteResult AWriteResult)
        {
            return _FS_WriterFrameEx(AHandle, AWriteParam, ref AWriteResult);
        }

        /// <summary>
        /// Takes a handle obtained from WriterCreateFile and returns the native code without
        /// touching any managed state.
        /// </summary>
        public FSResult WriterClose(uint AHandle)
        {
            return _FS_WriterClose(AHandle);
        }

        #endregion

        #endregion

        #region Functions

        /// <summary>
        /// Each getter resolves the export by name and builds a new delegate on every read, so
        /// every wrapper call repeats the lookup. If the resolved address is IntPtr.Zero,
        /// GetDelegateForFunctionPointer throws.
        /// </summary>
        protected FS_Initialize _FS_Initialize
        {
            get { return (FS_Initialize)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_Initialize"), typeof(FS_Initialize)); }
        }

        protected FS_Finalize _FS_Finalize
        {
            get { return (FS_Finalize)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_Finalize"), typeof(FS_Finalize)); }
        }

        /// <summary>
        /// Reader exports are bound the same way and can be reached from derived classes as
        /// protected members.
        /// </summary>
        protected FS_ReaderVideoOpen _FS_ReaderVideoOpen
        {
            get { return (FS_ReaderVideoOpen)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoOpen"), typeof(FS_ReaderVideoOpen)); }
        }

        protected FS_ReaderVideoClose _FS_ReaderVideoClose
        {
            get { return (FS_ReaderVideoClose)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoClose"), typeof(FS_ReaderVideoClose)); }
        }

        protected FS_ReaderVideoGetFileInfo _FS_ReaderVideoGetFileInfo
        {
            get { return (FS_ReaderVideoGetFileInfo)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoGetFileInfo"), typeof(FS_ReaderVideoGetFileInfo)); }
        }

        protected FS_ReaderVideoMoveFirstFile _FS_ReaderVideoMoveFirstFile
        {
            get { return (FS_ReaderVideoMoveFirstFile)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoMoveFirstFile"), typeof(FS_ReaderVideoMoveFirstFile)); }
        }

        protected FS_ReaderVideoMoveFirst _FS_ReaderVideoMoveFirst
        {
            get { return (FS_ReaderVideoMoveFirst)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoMoveFirst"), typeof(FS_ReaderVideoMoveFirst)); }
        }

        protected FS_ReaderVideoMoveNext _FS_ReaderVideoMoveNext
        {
            get { return (FS_ReaderVideoMoveNext)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoMoveNext"), typeof(FS_ReaderVideoMoveNext)); }
        }

        protected FS_ReaderVideoMovePrior _FS_ReaderVideoMovePrior
        {
            get { return (FS_ReaderVideoMovePrior)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoMovePrior"), typeof(FS_ReaderVideoMovePrior)); }
        }

        protected FS_ReaderVideoMoveCurrentKey _FS_ReaderVideoMoveCurrentKey
        {
            get { return (FS_ReaderVideoMoveCurrentKey)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoMoveCurrentKey"), typeof(FS_ReaderVideoMoveCurrentKey)); }
        }

        protected FS_ReaderVideoMoveNextKey _FS_ReaderVideoMoveNextKey
        {
            get { return (FS_ReaderVideoMoveNextKey)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoMoveNextKey"), typeof(FS_ReaderVideoMoveNextKey)); }
        }

        protected FS_ReaderVideoMovePriorKey _FS_ReaderVideoMovePriorKey
        {
            get { return (FS_ReaderVideoMovePriorKey)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoMovePriorKey"), typeof(FS_ReaderVideoMovePriorKey)); }
        }

        protected FS_ReaderVideoReadFrameHeader _FS_ReaderVideoReadFrameHeader
        {
            get { return (FS_ReaderVideoReadFrameHeader)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoReadFrameHeader"), typeof(FS_ReaderVideoReadFrameHeader)); }
        }

        protected FS_ReaderVideoReadFrameData _FS_ReaderVideoReadFrameData
        {
            get { return (FS_ReaderVideoReadFrameData)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_ReaderVideoReadFrameData"), typeof(FS_ReaderVideoReadFrameData)); }
        }

        protected FS_WriterCreateFile _FS_WriterCreateFile
        {
            get { return (FS_WriterCreateFile)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_WriterCreateFile"), typeof(FS_WriterCreateFile)); }
        }

        protected FS_WriterFrame _FS_WriterFrame
        {
            get { return (FS_WriterFrame)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_WriterFrame"), typeof(FS_WriterFrame)); }
        }

        protected FS_WriterFrameEx _FS_WriterFrameEx
        {
            get { return (FS_WriterFrameEx)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_WriterFrameEx"), typeof(FS_WriterFrameEx)); }
        }

        protected FS_WriterClose _FS_WriterClose
        {
            get { return (FS_WriterClose)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FS_WriterClose"), typeof(FS_WriterClose)); }
        }

        #endregion

        #region Structures

        /// <summary>
        /// Pack = 1 removes padding: the four-byte dwCTime, eight UInt16 fields of two bytes each
        /// and a four-byte BOOL add up to 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct FSTimeStamp
        {
            public uint dwCTime;    // c-based time_t
            public UInt16 wYear;
            public UInt16 wMonth;
            public UInt16 wDay;
            public UInt16 wHour;
            public UInt16 wMinute;
            public UInt16 wSecond;
            public UInt16 wMilisecond;
            public UInt16 wDummy;
            /// <summary>
            /// UnmanagedType.Bool marshals as a four-byte Win32 BOOL, not a single byte.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)] public bool bIsDST;

            /// <summary>
            /// Each int goes through Convert.ToUInt16, which throws OverflowException outside 0 to
            /// 65535, for example a year of -1. dwCTime and wDummy start at zero.
            /// </summary>
            public FSTimeStamp(int year, int month, int day, int hour, int minute, int second, int milisecond, bool _bIsDST)
            {
                dwCTime = 0;
                wYear = Convert.ToUInt16(year);
                wMonth = Convert.ToUInt16(month);
                wDay = Convert.ToUInt16(day);
                wHour = Convert.ToUInt16(hour);
                wMinute = Convert.ToUInt16(minute);
                wSecond = Convert.ToUInt16(second);
                wMilisecond = Convert.ToUInt16(milisecond);
                wDummy = 0;
                bIsDST = _bIsDST;
            }

            public DateTime ToDateTime()
            {
                // Builds the value from the broken-down fields only and ignores dwCTime and
                // bIsDST; the result has Unspecified kind. Fields outside DateTime's ranges, such
                // as a zero month or a millisecond of 1000, throw ArgumentOutOfRangeException.
                return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilisecond);
            }
        }

        /// <summary>
        /// The 3600 map entries of five bytes each are held inline, so the struct is 24 + 24 + 4 +
        /// 4 + 18000 = 18056 bytes, and the native side must use the same entry count.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct FSVideoFileInfo
        {
            public FSTimeStamp StartOfTime;      //Archive first frame(unix time)
            public FSTimeStamp EndOfTime;        //Archive last frame(unix time)
            public uint dwTotalFrameCount;  //The sum of total frames
            public uint dwTotalEventCount;  //The sum of total events

            /// <summary>
            /// 60 * 60 fixes the array at 3600 elements, and the marshaler copies exactly that many
            /// in each direction.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60 * 60)] //For Maping Frames By the Second
            public FSVideoFrameMap[] FrameMap;   //for Remarking a Frames
        }

        /// <summary>
        /// Contains IntPtr fields, so the layout differs between 32-bit and 64-bit processes, with
        /// each pointer taking four or eight bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FSVideoFrameData
        {
            public IntPtr lpRawFramePtr;    //pointer to a Frame (it should allocated by caller)
            public uint dwRawFrameSize;     //Allocated size to Frame's Data
            public IntPtr lpRawCodecPtr;    //Raw Frame Codecdata (will be zero input when Codec Data is included raw frame)
            public uint dwRawCodecSize;     //Raw Codec Data Szie (set zero)
            public IntPtr lpDecFramePtr;    //Decoded Destination Framebuffer(To allocate caller)
            public uint dwDecFrameSize;     //Allocated Frame buffer size
            public FSCodecType dwDecCodecID;    //Decoding Codec type
            public FSCODECResult dwDecResult;   //Decoding Result
            public uint dwGOPSeqNo;         //To Decided that it has sequence of frames (under 4000)

            public UInt16 wWidth;           //Frame width to decoding Result
            public UInt16 wHeight;          //Frame height to Decoding Result
        }

        /// <summary>
        /// With Pack = 1, the one-byte DeviceCODECId is followed directly by the two-byte
        /// wAccessLevel with no padding, and each FSTimeStamp is embedded inline at 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FSVideoFrameHeader
        {
            public uint dwFramePos;     //Frame Position
            public uint dwKeyFramePos;  //Keyframe position (if this frame same with previous key frame than this)
            public uint dwFrameLength;  //Length of Frame
            public FSTimeStamp FrameTime;   //Recorded time
            public FSTimeStamp DeviceTime;  //Captured time
            public FSFrameType FrameType;   //Frame Type
            public FSSaveMode SaveMode;
            /// <summary>
            /// Takes two bytes because FSRecordTypeMask is backed by ushort.
            /// </summary>
            public FSRecordTypeMask wActiveSaveMasks;
            public uint dwAssosiateDeviceNo;
            public FSCodecType CODECType;
            public byte DeviceCODECId;
            public UInt16 wAccessLevel;
            public UInt16 btMetadataType;
            public uint dwMetadataSize;
            public FSEventType EventType;
        }

        /// <summary>
        /// Each entry is five bytes: three single bytes plus the two-byte FSRecordTypeMask.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FSVideoFrameMap
        {
            public byte btFrameCount;
            public byte btAvgMotionLevel;
            public byte btMaxMotionLevel;
            public FSRecordTypeMask wSaveTypeMask;
        }

        //For Reading (DO)
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FSVideoOpenParam
        {
            /// <summary>
            /// Nothing in this class fills cbSize, so it carries whatever value the caller set.
            /// </summary>
            public uint cbSize;     //Size of Structure
            public uint dwDeviceID;
            public uint dwMaxFileSize;
            /// <summary>
            /// LPStr marshals each string as a null-terminated ANSI copy, unlike the LPWStr file
            /// name used by the open and create calls.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string szDeviceName;

            //옵션 가변 디지탈 시그니처
            [MarshalAs(UnmanagedType.LPStr)]
            public string DigitalSignature;
        }

        /// <summary>
        /// Passed by value to the FrameEx export, so the whole block is copied into the call and
        /// nothing written to it comes back.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FSVideoWriteParam
        {
            public uint cbSize;
            public int nChannelNo;
            public FSCodecType CODECId;
            public IntPtr lpFrameBuffer;
            public int nFrameSize;
            public int nWidth;
            public int nHeight;
            public FSFrameType FrameType;
            public uint nSeqNumber;
            public FSTimeStamp FrameTime;
            public TFSDataTimeKind DataTimeKind;

            public FSSaveMode SaveMode;
            public FSEventType EventType;
            public int nEvnetDeviceID;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bISAlarm;
            public UInt16 wMetaDataType;
            public uint dwMetadataSize;
        }

        /// <summary>
        /// Comes back through the ref parameter of WriteFrameEX; cbSize is left for the caller to
        /// set.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FSVideoWriteResult
        {
            public uint cbSize;
            public uint dwCurrentFileSize;
            public uint dwLastWritePosition;
            public uint dwTotalFrameCount;
        }

        #endregion

        #region Enums

        /// <summary>
        /// The explicit values match the native codes; 0 is the invalid kind, so a
        /// default-initialized field reads as FSDataTimeKind_Invalid.
        /// </summary>
        public enum TFSDataTimeKind : uint
        {
            FSDataTimeKind_Invalid = 0,
            FSDataTimeKind_Utc = 1,
            FSDataTimeKind_Local = 2,
            FSDataTimeKind_LocalWithoutDST = 3,
        }

        /// <summary>
        /// Values after OK are implicit and follow declaration order, so UNSUPPORTED is 21.
        /// Inserting or reordering a member shifts every later code away from its native
        /// counterpart.
        /// </summary>
        public enum FSCODECResult : uint
        {
            OK = 0,
            INVALID_HANDLE,
            INVALID_PARAM,
            DECODING_PROGRESS,
            INVALID_CODECID,
            INVALID_CODECDATA,
            INVALID_FRAMEDATA,
            DECODEING_FAIL,
            KEYFRAME_NEEDED,
            MEMORY_ERROR,
            INITIALIZE_FAIL,
            GNERNAL_ERROR,
            SEQUENCE_ERROR,
            ENCODEING_FAIL,
            DECODING_GREEN,
            ALREADY_OPEN,
            DLL_NOT_FOUND,
            INVALID_DLL,
            UNKNOWN,
            NOMOREFRAME,
            EXCEPTION,
            UNSUPPORTED,
        }

        /// <summary>
        /// The values are explicit and not contiguous, so they cannot be derived from declaration
        /// order.
        /// </summary>
        public enum FSCodecType : uint
        {
            UNKNOWN = 0,
            JPEG = 1,
            MPEG1 = 81,
            MPEG2 = 82,
            MPEG4 = 8,
            H263 = 83,
            H264 = 89,
            YUV422 = 6,
            RGB24 = 3,

            DEVICESPECIFIC = 255,
        }

        /// <summary>
        /// Members combine as bits; for example, VERTICALFLIP | DECODEDUMMYFRAME is 3.
        /// </summary>
        [Flags]
        public enum FSDecodeFlag : uint
        {
            NONE = 0,
            VERTICALFLIP = 1,
            DECODEDUMMYFRAME = 2,
        }

        /// <summary>
        /// The implicit values continue from ORGINAL = 1, giving YUV422 2, RGB24 3 and BITMAP 4.
        /// </summary>
        public enum FSDecodingMode : uint
        {
            NONE = 0,
            ORGINAL = 1,
            YUV422,
            RGB24,
            BITMAP,
        }

        public enum FSEventType : uint
        {
            None = 0,
            MotionDetected = 101,
            VAObjectPresense = 120,
            VAObjectEntered = 121,
            VAObjectExited = 122,
            VAObjectAppear = 123,
            VAObjectDisappear = 124,
            VAObjectStopped = 125,
            VAObjectDwell = 126,
            VADirectionViolation = 127,
            VASpeedViolation = 128,
            VATailgating = 129,
            VACameraTemper = 130,
            VASmoke = 131,
            VAFire = 132,
            VACrashing = 133,
            VAFalling = 134,
            VAFighting = 135,
            VACrowding = 136,
            VAAbandoned = 137,
            VARemoved = 138,
            AColorSig = 139,
            VALineCounterDitectionA = 171,
            VALineCounterDitectionB = 172,
            SensorAck = 501,

        }

        /// <summary>
        /// None is 255, outside the 0 to 3 range of the other members.
        /// </summary>
        public enum FSFrameType : uint
        {
            Normal = 0,
            KeyFrame = 1,
            DummyKeyFrame = 2,
            DummyNormal = 3,
            None = 0xFF,
        }

        /// <summary>
        /// Backed by ushort to fit the two-byte mask fields. Bits combine, for example CONTINUOUS |
        /// SOF is 0x1001, and no member has the value zero.
        /// </summary>
        [Flags]
        public enum FSRecordTypeMask : ushort
        {
            CONTINUOUS = 0X1,
            MOTION = 0X2,
            EVENTFIRST = 0X4,
            EVENTPRE = 0X8,
            EVENTPOST = 0X10,
            ALARM = 0X20,
            INSTANT = 0X40,
            SENSOR = 0X80,
            SOF = 0X1000,
            EOF = 0X2000,
            FAILOVER = 0X4000,
        }

        /// <summary>
        /// Initialize and Finalize test only for OK (0); every other value, from ERROR (1) to EOF
        /// (10), is passed back to the caller unchanged.
        /// </summary>
        public enum FSResult : uint
        {
            OK = 0,
            ERROR,
            NOTINITIALIZED,
            INVALIDHANDLE,
            INVALIDARG,
            NOTOPENED,
            OPEARATIONFAIL,
            FILENOTFOUND,
            SIGNATUREFAIL,
            EXIPRED,
            EOF,
        }

        /// <summary>
        /// ERROR is fixed at 255, while the other members run from 0 to 6.
        /// </summary>
        public enum FSSaveMode : uint
        {
            NORECORDING = 0,
            EVENTFIRST,
            EVENTNEXT,
            PREEVENT,
            POSTEVENT,
            NORMAL,
            MANUAL,
            ERROR = 255
        }

        public enum FSSeekTimeOption : uint
        {
            Match = 0,
            Forward = 1,
            Backward = 2,
        }

        #endregion

        #region Delegates

        /// <summary>
        /// No UnmanagedFunctionPointer attribute is given, so these delegates use the platform
        /// default Winapi calling convention when bound to native addresses. Plain bool parameters
        /// such as AMoveBeginOfFile marshal as four-byte BOOL values.
        /// </summary>
        protected delegate FSResult FS_Initialize(IntPtr AParam);
        protected delegate FSResult FS_Finalize();
        protected delegate FSResult FS_ReaderVideoOpen([MarshalAs(UnmanagedType.LPWStr)] string AFilename, ref FSVideoOpenParam AOpenParam, out uint AHandle);
        protected delegate FSResult FS_ReaderVideoClose(uint AHandle);
        protected delegate FSResult FS_ReaderVideoGetFileInfo(uint AHandle, ref FSVideoFileInfo AFileInfo);
        protected delegate FSResult FS_ReaderVideoMoveFirstFile(uint AHandle);
        protected delegate FSResult FS_ReaderVideoMoveFirst(uint AHandle);
        protected delegate FSResult FS_ReaderVideoMoveNext(uint AHandle);
        protected delegate FSResult FS_ReaderVideoMovePrior(uint AHandle, bool AMoveBeginOfFile);
        protected delegate FSResult FS_ReaderVideoMoveCurrentKey(uint AHandle);
        protected delegate FSResult FS_ReaderVideoMoveNextKey(uint AHandle);
        protected delegate FSResult FS_ReaderVideoMovePriorKey(uint AHandle, bool AMoveBeginOfFile);
        protected delegate FSResult FS_ReaderVideoReadFrameHeader(uint AHandle, ref FSVideoFrameHeader AFrameHeader);
        protected delegate FSResult FS_ReaderVideoReadFrameData(uint AHandle, IntPtr AFrameBuffer, FSDecodingMode ADecodingMode, FSDecodeFlag ADecodingFlag, ref FSVideoFrameData AFrameData);
        protected delegate FSResult FS_WriterCreateFile([MarshalAs(UnmanagedType.LPWStr)] string AFilename, ref FSVideoOpenParam AOpenParam, out uint AHandle);
        /// <summary>
        /// FSTimeStamp is passed by value here, so the full 24-byte struct is copied into the call.
        /// </summary>
        protected delegate FSResult FS_WriterFrame(uint AHandle, int AChannel, FSCodecType ACodecType, IntPtr AFrameBuffer, int AFrameBufferSize, int AWidth, int AHeight, FSFrameType AFrameType, uint ASeqNumber, FSTimeStamp AFrameTime, TFSDataTimeKind AFSDataTimeKind);
        protected delegate FSResult FS_WriterFrameEx(uint AHandle, FSVideoWriteParam AWriteParam, ref FSVideoWriteResult AWriteResult);
        protected delegate FSResult FS_WriterClose(uint AHandle);

        #endregion
    }

}
