// Stand-in for the static Avi class of the AviFile wrapper, whose members are P/Invoke
// declarations of the Windows avifil32 library (Windows only). Only the structures, constants and
// functions that the clients call; the functions work on the managed RIFF writer of AviWriter.cs
// through the handles that AviManager and AVIFileCreateStream hand out.
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export.AVI
{
    public class Avi
    {
        public static readonly int streamtypeVIDEO = mmioFOURCC('v', 'i', 'd', 's');
        public static readonly int streamtypeAUDIO = mmioFOURCC('a', 'u', 'd', 's');

        public const int AVICOMPRESSF_KEYFRAMES = 0x00000004;
        public const int AVICOMPRESSF_VALID = 0x00000008;
        public const int AVIIF_KEYFRAME = 0x00000010;

        public static int mmioFOURCC(char ch0, char ch1, char ch2, char ch3)
        {
            return ((int)(byte)ch0) | ((byte)ch1 << 8) | ((byte)ch2 << 16) | ((byte)ch3 << 24);
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RECT
        {
            public UInt32 left;
            public UInt32 top;
            public UInt32 right;
            public UInt32 bottom;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AVISTREAMINFO
        {
            public Int32 fccType;
            public Int32 fccHandler;
            public Int32 dwFlags;
            public Int32 dwCaps;
            public Int16 wPriority;
            public Int16 wLanguage;
            public Int32 dwScale;
            public Int32 dwRate;
            public Int32 dwStart;
            public Int32 dwLength;
            public Int32 dwInitialFrames;
            public Int32 dwSuggestedBufferSize;
            public Int32 dwQuality;
            public Int32 dwSampleSize;
            public RECT rcFrame;
            public Int32 dwEditCount;
            public Int32 dwFormatChangeCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public UInt16[] szName;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AVICOMPRESSOPTIONS
        {
            public UInt32 fccType;
            public UInt32 fccHandler;
            public UInt32 dwKeyFrameEvery;
            public UInt32 dwQuality;
            public UInt32 dwBytesPerSecond;
            public UInt32 dwFlags;
            public IntPtr lpFormat;
            public UInt32 cbFormat;
            public IntPtr lpParms;
            public UInt32 cbParms;
            public UInt32 dwInterleaveEvery;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PCMWAVEFORMAT
        {
            public short wFormatTag;
            public short nChannels;
            public int nSamplesPerSec;
            public int nAvgBytesPerSec;
            public short nBlockAlign;
            public short wBitsPerSample;
            public short cbSize;
        }

        /// <summary>
        /// Adds a stream described by psi to the file; 0 on success.
        /// </summary>
        public static int AVIFileCreateStream(IntPtr pfile, out IntPtr ppavi, ref AVISTREAMINFO ptr_streaminfo)
        {
            ppavi = IntPtr.Zero;
            AviWriter file = AviHandles.Get(pfile) as AviWriter;
            if (file == null) return -1;

            AviWriter.Stream stream = file.AddStream(ptr_streaminfo);
            ppavi = AviHandles.Add(stream);
            return 0;
        }

        /// <summary>
        /// Sets the audio format of the stream (its strf chunk); 0 on success.
        /// </summary>
        public static int AVIStreamSetFormat(IntPtr aviStream, Int32 lPos, ref PCMWAVEFORMAT lpFormat, Int32 cbFormat)
        {
            AviWriter.Stream stream = AviHandles.Get(aviStream) as AviWriter.Stream;
            if (stream == null) return -1;

            byte[] format = new byte[Math.Max(cbFormat, 16)];
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(lpFormat));
            try
            {
                Marshal.StructureToPtr(lpFormat, ptr, false);
                Marshal.Copy(ptr, format, 0, Math.Min(format.Length, Marshal.SizeOf(lpFormat)));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            stream.Format = format;
            return 0;
        }

        /// <summary>
        /// Writes cbBuffer bytes (lSamples samples) as one chunk of the stream; 0 on success.
        /// </summary>
        public static int AVIStreamWrite(IntPtr aviStream, Int32 lStart, Int32 lSamples, IntPtr lpBuffer, Int32 cbBuffer, Int32 dwFlags, Int32 dummy1, Int32 dummy2)
        {
            AviWriter.Stream stream = AviHandles.Get(aviStream) as AviWriter.Stream;
            if (stream == null) return -1;

            byte[] data = new byte[cbBuffer];
            if (cbBuffer > 0) Marshal.Copy(lpBuffer, data, 0, cbBuffer);
            stream.Write(data, lSamples, (dwFlags & AVIIF_KEYFRAME) != 0);
            return 0;
        }

        /// <summary>
        /// Gives the handle back; the stream stays in its file.
        /// </summary>
        public static int AVIStreamRelease(IntPtr aviStream)
        {
            return AviHandles.Remove(aviStream) ? 0 : -1;
        }
    }
}
