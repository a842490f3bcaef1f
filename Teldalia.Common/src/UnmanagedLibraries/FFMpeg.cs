/*
 * Wraps a native encoder library loaded through the DynamicLibraryLoader base class. The
 * constructors point the loader at the library file and load it, and Create obtains a native
 * handle. Open, Encording, Resize and FreeMemory then pass that handle to the matching X264
 * exports. The handle is the shared state: zero means no encoder exists, and each handle-using
 * call checks it first and throws. Close and Dispose release it through the native delete export,
 * and each entry point is looked up by export name when its property is read.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace Teldalia.Common.UnmanagedLibraries
{
    public class FFMpeg : DynamicLibraryLoader
    {
        /// <summary>
        /// Native encoder handle, where zero means none; IsCreate, Create, Close and
        /// CheckConditions all rely on that.
        /// </summary>
        uint dHandle;
        public bool IsCreate { get { return dHandle != 0; } }
        string dllPath = string.Empty;
        protected delegate uint X264EncoderCreate([MarshalAs(UnmanagedType.LPStr)]string szDlldir, int nCodecID);
        protected delegate void X264EncoderDelete(uint dwHandle);
        protected delegate uint X264EncoderOpen(uint dwHandle, int nWidth, int nHeight, int bitrate, bool restflag);
        protected delegate uint X264EncoderEncode(uint dwHandle, ref IntPtr pOutBuffer, ref IntPtr pOutBufferSize, IntPtr pYUV, IntPtr indexHeader);
        protected delegate Int32 X264EncoderResize(uint dwHandle, ref IntPtr pOutBuffer, ref IntPtr pOutBufferSize, byte[] rgbData, IntPtr indexHeader);
        protected delegate Int32 X264EncoderFreeMemory(uint dwHandle, ref IntPtr pEnc);
        protected delegate uint MSDKEncoderCreate(string szDlldir, int nCodecID);
        protected delegate void MSDKEncoderDelete(uint dwHandle);
        protected delegate uint MSDKEncoderOpen(uint dwHandle, int nWidth, int nHeight, int bitrate, bool restflag);
        protected delegate uint MSDKEncoderEncode(uint dwHandle, ref IntPtr pEnc, ref IntPtr nEncSize, IntPtr pDecCODECID, [MarshalAs(UnmanagedType.LPArray)] byte[] pYUV, int nYUVSize, IntPtr indexHeader);

        protected delegate uint FFMPEGEncoderCreate(string szDlldir, int nCodecID);
        protected delegate void FFMPEGEncorderDelete(uint dwHandle);
        protected delegate uint FFMPEGEncorderOpen(uint dwHandle, int nWidth, int nHeight, int bitrate, bool restflag);
        protected delegate uint FFMPEGEncorderEncode(uint dwHandle, ref IntPtr pEnc, ref IntPtr nEncSize, IntPtr pDecCODECID, [MarshalAs(UnmanagedType.LPArray)] byte[] pYUV, int nYUVSize, IntPtr indexHeader);
        public enum MpegFrameType
        {
            /// <summary>
            /// Values are set explicitly, so the number for each frame type stays fixed even if
            /// members are reordered.
            /// </summary>
            NO_FRAME = 0,
            I_FRAME = 1,
            P_FRAME = 2,
            B_FRAME = 3,
            D_FRAME = 4,
        }

        #region Constructor
        public FFMpeg()
        {
            // By default the library file is expected in the directory of the executing assembly.
            dllPath = Path.Combine(
                   Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                   "X264EncodingLive.dll");
            Initialize(dllPath);
        }

        public FFMpeg(string libpath)
        {
            dllPath = libpath;
            Initialize(dllPath);
        }

        protected void Initialize(string libPath)
        {
            // The base loader is given a directory and a file name, with the same name used for
            // both the debug and release names, and then Load is called.
            directoryPath = Path.GetDirectoryName(libPath);
            debugFileName = Path.GetFileName(libPath);
            releaseFileName = debugFileName;
            Load();
        }

        protected void CheckConditions()
        {
            // Guards every call that hands the handle to native code, so a zero handle never
            // reaches the library through these methods.
            if(!IsCreate)
            {
                throw new Exception("Did not created.");
            }
        }
        #endregion

        #region Method

        public bool Create(int nCodecID)
        {
            // Reports a library that failed to load by returning false rather than throwing,
            // unlike the methods that use CheckConditions.
            if (false == IsLoaded)
                return false;

            // Any existing encoder is deleted first, so calling Create twice does not leave the
            // earlier native handle alive.
            Close();

            // The native side receives the executing assembly's directory, not the loaded
            // library's path. A returned handle of zero signals failure.
            dHandle = _X264Create( Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), nCodecID);
            if (0 == dHandle) return false;

            return true;
        }

        public void Close()
        {
            // Calling this repeatedly is harmless: once the handle is zero, nothing is sent to the
            // native delete.
            if(0==dHandle)
            {
                return;
            }

            _X264Delete(dHandle);
            // Zeroing the handle makes IsCreate false, so later encoder calls throw instead of
            // reusing a deleted handle.
            dHandle = 0;
        }

        public override void Dispose()
        {
            // The native handle is released before the base class's disposal runs.
            Close();

            base.Dispose();
        }

        public void Open(int nWidth, int nHeight, int bitrate, bool restflag)
        {
            CheckConditions();

            // Requires a handle from Create; the width, height, bitrate and restflag values pass
            // straight through to the native open.
            _X264Open(dHandle, nWidth, nHeight, bitrate, restflag);
        }

        public bool Encording(ref IntPtr pEnc, ref IntPtr nEncSize, IntPtr pYUV, IntPtr indexHeader)
        {
            CheckConditions();

            // pEnc and nEncSize are passed by reference so the native side can set the output
            // pointer and size. A native result of zero means success, and any other value is
            // reported as false.
            uint bRtn = _X264Encode(dHandle, ref pEnc, ref nEncSize, pYUV, indexHeader );
            if (0 != bRtn)
                return false;

            return true;
        }

        public void Resize(ref IntPtr pOutBuffer, ref IntPtr pOutBufferSize, byte[] rgbData, IntPtr indexHeader)
        {
            CheckConditions();

            // Same reference-passing pattern as Encording, taking managed RGB bytes as input.
            _X264Resize(dHandle, ref pOutBuffer, ref pOutBufferSize, rgbData, indexHeader);
        }

        public void FreeMemory(ref IntPtr pBuffer)
        {
            CheckConditions();
            // The pointer is passed by reference together with the current handle, so the native
            // side may also change the caller's variable.
            _X264FreeMemory(dHandle, ref pBuffer);
        }
        /// <summary>
        /// Each read of these properties looks the export up by name and builds a fresh delegate,
        /// so nothing is cached between calls.
        /// </summary>
        protected X264EncoderCreate _X264Create
        {
            get { return (X264EncoderCreate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("X264_ENCODER_CREATE"), typeof(X264EncoderCreate)); }
        }
        protected X264EncoderDelete _X264Delete
        {
            get { return (X264EncoderDelete)Marshal.GetDelegateForFunctionPointer(GetProcAddress("X264_ENCODER_DELETE"), typeof(X264EncoderDelete)); }
        }
        protected X264EncoderOpen _X264Open
        {
            get { return (X264EncoderOpen)Marshal.GetDelegateForFunctionPointer(GetProcAddress("X264_ENCODER_OPEN"), typeof(X264EncoderOpen)); }
        }
        protected X264EncoderEncode _X264Encode
        {
            get { return (X264EncoderEncode)Marshal.GetDelegateForFunctionPointer(GetProcAddress("X264_ENCODER_ENCODE"), typeof(X264EncoderEncode)); }
        }

        protected X264EncoderResize _X264Resize
        {
            get { return (X264EncoderResize)Marshal.GetDelegateForFunctionPointer(GetProcAddress("X264_ENCODER_RESIZE"), typeof(X264EncoderResize)); }
        }

        protected X264EncoderFreeMemory _X264FreeMemory
        {
            get { return (X264EncoderFreeMemory)Marshal.GetDelegateForFunctionPointer(GetProcAddress("X264_ENCODER_FREEMEMORY"), typeof(X264EncoderFreeMemory)); }
        }

        /// <summary>
        /// The MSDK and FFMPEG4 accessors follow the same lookup pattern under their own export
        /// names.
        /// </summary>
        protected MSDKEncoderCreate _MSDKCreate
        {
            get { return (MSDKEncoderCreate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("MSDK_TRANSCODINGLIVE_H264_CREATE"), typeof(MSDKEncoderCreate)); }
        }
        protected MSDKEncoderDelete _MSDKDelete
        {
            get { return (MSDKEncoderDelete)Marshal.GetDelegateForFunctionPointer(GetProcAddress("MSDK_TRANSCODINGLIVE_H264_DELETE"), typeof(MSDKEncoderDelete)); }
        }
        protected MSDKEncoderOpen _MSDKOpen
        {
            get { return (MSDKEncoderOpen)Marshal.GetDelegateForFunctionPointer(GetProcAddress("MSDK_TRANSCODINGLIVE_H264_OPEN"), typeof(MSDKEncoderOpen)); }
        }
        protected MSDKEncoderEncode _MSDKEncode
        {
            get { return (MSDKEncoderEncode)Marshal.GetDelegateForFunctionPointer(GetProcAddress("MSDK_TRANSCODINGLIVE_H264_ENCODE"), typeof(MSDKEncoderEncode)); }
        }

        protected FFMPEGEncoderCreate _FFMPEGCreate
        {
            get { return (FFMPEGEncoderCreate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FFMPEG4_ENCODER_CREATE"), typeof(FFMPEGEncoderCreate)); }
        }
        protected FFMPEGEncorderDelete _FFMPEGDelte
        {
            get { return (FFMPEGEncorderDelete)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FFMPEG4_ENCODER_DELETE"), typeof(FFMPEGEncorderDelete)); }
        }
        protected FFMPEGEncorderOpen _FFMPEGOpen
        {
            get { return (FFMPEGEncorderOpen)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FFMPEG4_ENCODER_OPEN"), typeof(FFMPEGEncorderOpen)); }
        }
        protected FFMPEGEncorderEncode _FFMPEGEncode
        {
            get { return (FFMPEGEncorderEncode)Marshal.GetDelegateForFunctionPointer(GetProcAddress("FFMPEG4_ENCODER_ENCODE"), typeof(FFMPEGEncorderEncode)); }
        }
        #endregion


        #region Struct
        /// <summary>
        /// Field declaration order, not constructor parameter order, fixes the struct's sequential
        /// layout. The constructor takes bitrate and restflag before the output size, while the
        /// fields list the output size first.
        /// </summary>
        public struct CODECHEADER
        {
            public CODECHEADER(uint _dwCodecID,uint _uiFrmLength,MpegFrameType _FrameType,int _nWidth,int _nHeight,int _nBitrate,int _nRestFlag,int _nOutWidth,int _nOutHeight)
            {
                dwCodecID = _dwCodecID;
                uiFrmLength = _uiFrmLength;
                FrameType = _FrameType;
                nWidth = _nWidth;
                nHeight = _nHeight;
                nBitrate = _nBitrate;
                bRestFlag = _nRestFlag;
                nOutWidth = _nOutWidth;
                nOutHeight = _nOutHeight;
            }

            public uint dwCodecID;
            public uint uiFrmLength;

            public MpegFrameType FrameType;
            public int nWidth;

            public int nHeight;
            public int nOutWidth;
            public int nOutHeight;
            public int nBitrate;                 
            /// <summary>
            /// Holds the restflag as an int, filled from the constructor's _nRestFlag.
            /// </summary>
            public int bRestFlag;                 
        };
        #endregion
    }
}
