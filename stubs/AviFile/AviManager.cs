// Stand-in for AviManager of the AviFile wrapper over the Windows avifil32 library. Only the
// members the clients call: a new file gets uncompressed video streams (frames at their size) and
// audio streams written through Avi.AVIFileCreateStream; an existing WAVE file gives its audio
// stream information.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export.AVI
{
    public class AviManager
    {
        private readonly string fileName;
        private readonly AviWriter writer;
        private IntPtr aviFile;
        private readonly List<IntPtr> streamHandles = new List<IntPtr>();

        /// <summary>
        /// open = false creates (or replaces) the file for writing; open = true opens an existing
        /// file for reading.
        /// </summary>
        public AviManager(string fileName, bool open)
        {
            this.fileName = fileName;
            if (!open)
            {
                writer = new AviWriter(fileName);
                aviFile = AviHandles.Add(writer);
            }
            else
            {
                if (!System.IO.File.Exists(fileName))
                    throw new System.IO.FileNotFoundException("Exception in AVIFileOpen", fileName);
                aviFile = AviHandles.Add(fileName);
            }
        }

        /// <summary>
        /// The library's file handle, taken by Avi.AVIFileCreateStream.
        /// </summary>
        public IntPtr AviFileHandle
        {
            get { return aviFile; }
        }

        /// <summary>
        /// Codecs a video stream can be written with: this stand-in writes uncompressed frames
        /// only.
        /// </summary>
        public static Dictionary<string, uint> GetCompressCodecList()
        {
            return new Dictionary<string, uint>() { { "No Compression", 0 } };
        }

        /// <summary>
        /// Adds a video stream of frames of width x height; the frames are written uncompressed
        /// whatever codec the options name.
        /// </summary>
        public VideoStream AddVideoStream(Avi.AVICOMPRESSOPTIONS compressOptions, double frameRate, int frameSize, int width, int height, PixelFormat format, int priority)
        {
            if (writer == null) throw new InvalidOperationException("The file is not open for writing");

            short bitCount = (format == PixelFormat.Format32bppArgb || format == PixelFormat.Format32bppRgb || format == PixelFormat.Format32bppPArgb) ? (short)32 : (short)24;
            int stride = ((width * bitCount / 8) + 3) & ~3;

            Avi.AVISTREAMINFO info = new Avi.AVISTREAMINFO();
            info.fccType = Avi.streamtypeVIDEO;
            info.fccHandler = 0;
            info.wPriority = (short)priority;
            info.dwScale = 1000;
            info.dwRate = (int)Math.Round(frameRate * 1000);
            info.dwSuggestedBufferSize = stride * height;
            info.dwQuality = (int)compressOptions.dwQuality;
            info.rcFrame.right = (uint)width;
            info.rcFrame.bottom = (uint)height;
            info.szName = new UInt16[64];

            IntPtr stream;
            Avi.AVIFileCreateStream(aviFile, out stream, ref info);
            streamHandles.Add(stream);

            // BITMAPINFOHEADER of uncompressed (BI_RGB) frames
            byte[] bih = new byte[40];
            BitConverter.GetBytes(40).CopyTo(bih, 0);
            BitConverter.GetBytes(width).CopyTo(bih, 4);
            BitConverter.GetBytes(height).CopyTo(bih, 8);
            BitConverter.GetBytes((short)1).CopyTo(bih, 12);
            BitConverter.GetBytes(bitCount).CopyTo(bih, 14);
            BitConverter.GetBytes(0).CopyTo(bih, 16);
            BitConverter.GetBytes(stride * height).CopyTo(bih, 20);
            ((AviWriter.Stream)AviHandles.Get(stream)).Format = bih;

            return new VideoStream(stream, width, height, bitCount);
        }

        /// <summary>
        /// The audio stream of an opened WAVE file.
        /// </summary>
        public AudioStream GetWaveStream()
        {
            return new AudioStream(AviWriter.ReadWaveInfo(fileName));
        }

        /// <summary>
        /// An unmanaged buffer of sampleCount silent samples of the stream; the caller frees it
        /// with Marshal.FreeHGlobal.
        /// </summary>
        public IntPtr CreateSilence(int sampleCount, ref Avi.AVISTREAMINFO streamInfo)
        {
            int size = Math.Max(0, sampleCount * streamInfo.dwSampleSize);
            IntPtr buffer = Marshal.AllocHGlobal(Math.Max(size, 1));
            Marshal.Copy(new byte[size], 0, buffer, size);
            return buffer;
        }

        /// <summary>
        /// Finishes the file (header and index) and frees its handles.
        /// </summary>
        public void Close()
        {
            foreach (IntPtr stream in streamHandles)
                Avi.AVIStreamRelease(stream);
            streamHandles.Clear();

            if (writer != null) writer.Close();
            if (aviFile != IntPtr.Zero)
            {
                AviHandles.Remove(aviFile);
                aviFile = IntPtr.Zero;
            }
        }
    }
}
