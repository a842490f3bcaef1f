// Part of the stand-in for the AviFile wrapper (see Avi.cs): the work that avifil32 does for it,
// done in managed code. Writes an uncompressed RIFF AVI (hdrl with one strl per stream, movi, idx1)
// and reads the format of a RIFF WAVE file; handles stand for the library's PAVIFILE/PAVISTREAM.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Teldalia.Client.Shared.Export.AVI
{
    internal static class AviHandles
    {
        private static readonly Dictionary<long, object> objects = new Dictionary<long, object>();
        private static long next = 0x1000;

        public static IntPtr Add(object item)
        {
            lock (objects)
            {
                long id = next++;
                objects.Add(id, item);
                return new IntPtr(id);
            }
        }

        public static object Get(IntPtr handle)
        {
            lock (objects)
            {
                object item;
                objects.TryGetValue(handle.ToInt64(), out item);
                return item;
            }
        }

        public static bool Remove(IntPtr handle)
        {
            lock (objects)
            {
                return objects.Remove(handle.ToInt64());
            }
        }
    }

    internal class AviWriter
    {
        /// <summary>
        /// Room kept before the movi list for the header list written after each chunk.
        /// </summary>
        private const int HeaderRoom = 8192;

        private struct IndexEntry
        {
            public int ChunkId;
            public int Flags;
            public int Offset;
            public int Size;
        }

        internal class Stream
        {
            private readonly AviWriter file;
            private readonly int number;
            public Avi.AVISTREAMINFO Info;
            public byte[] Format = new byte[0];
            public int Length;
            public int MaxChunkSize;

            public Stream(AviWriter file, int number, Avi.AVISTREAMINFO info)
            {
                this.file = file;
                this.number = number;
                this.Info = info;
            }

            public int Number { get { return number; } }

            public bool IsVideo { get { return Info.fccType == Avi.streamtypeVIDEO; } }

            /// <summary>
            /// Video chunks are "nndb" (uncompressed frames), audio chunks "nnwb".
            /// </summary>
            public int ChunkId
            {
                get
                {
                    string id = number.ToString("00") + (IsVideo ? "db" : "wb");
                    return Avi.mmioFOURCC(id[0], id[1], id[2], id[3]);
                }
            }

            public void Write(byte[] data, int samples, bool keyFrame)
            {
                Length += IsVideo ? 1 : samples;
                MaxChunkSize = Math.Max(MaxChunkSize, data.Length);
                file.WriteChunk(this, data, keyFrame);
            }
        }

        private readonly FileStream output;
        private readonly BinaryWriter writer;
        private readonly List<Stream> streams = new List<Stream>();
        private readonly List<IndexEntry> index = new List<IndexEntry>();
        private readonly long moviStart;
        private long moviEnd;
        private bool closed;

        public AviWriter(string path)
        {
            output = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            writer = new BinaryWriter(output, Encoding.ASCII);
            writer.Write(new byte[12 + HeaderRoom]);
            moviStart = output.Position;
            WriteFourCC("LIST");
            writer.Write(0);
            WriteFourCC("movi");
            moviEnd = output.Position;
        }

        public List<Stream> Streams { get { return streams; } }

        public Stream AddStream(Avi.AVISTREAMINFO info)
        {
            Stream stream = new Stream(this, streams.Count, info);
            streams.Add(stream);
            return stream;
        }

        private void WriteFourCC(string fourcc)
        {
            writer.Write(Encoding.ASCII.GetBytes(fourcc));
        }

        private void WriteChunk(Stream stream, byte[] data, bool keyFrame)
        {
            lock (this)
            {
                output.Position = moviEnd;
                index.Add(new IndexEntry
                {
                    ChunkId = stream.ChunkId,
                    Flags = keyFrame ? Avi.AVIIF_KEYFRAME : 0,
                    // idx1 offsets count from the "movi" four character code.
                    Offset = (int)(output.Position - (moviStart + 8)),
                    Size = data.Length
                });
                writer.Write(stream.ChunkId);
                writer.Write(data.Length);
                writer.Write(data);
                if ((data.Length & 1) != 0) writer.Write((byte)0);
                moviEnd = output.Position;
                Finish();
            }
        }

        /// <summary>
        /// Closes the file, whole since its last chunk.
        /// </summary>
        public void Close()
        {
            if (closed) return;
            closed = true;
            lock (this) Finish();
            output.Close();
        }

        /// <summary>
        /// Writes idx1, the header list and the sizes after the last chunk, so that the file is a
        /// whole AVI after every chunk.
        /// </summary>
        private void Finish()
        {
            output.Position = moviEnd;
            WriteFourCC("idx1");
            writer.Write(index.Count * 16);
            foreach (IndexEntry entry in index)
            {
                writer.Write(entry.ChunkId);
                writer.Write(entry.Flags);
                writer.Write(entry.Offset);
                writer.Write(entry.Size);
            }
            long fileEnd = output.Position;

            output.Position = moviStart + 4;
            writer.Write((int)(moviEnd - moviStart - 8));

            byte[] header = BuildHeaderList();
            if (header.Length + 8 > HeaderRoom)
                throw new InvalidOperationException("AVI header does not fit");

            output.Position = 0;
            WriteFourCC("RIFF");
            writer.Write((int)(fileEnd - 8));
            WriteFourCC("AVI ");
            writer.Write(header);
            WriteFourCC("JUNK");
            writer.Write((int)(moviStart - output.Position - 4));

            writer.Flush();
        }

        private byte[] BuildHeaderList()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);

            Stream video = streams.Find(s => s.IsVideo);
            int frames = video != null ? video.Length : 0;
            int microSecPerFrame = (video != null && video.Info.dwRate > 0) ? (int)(1000000L * video.Info.dwScale / video.Info.dwRate) : 0;
            int maxChunk = 0;
            foreach (Stream s in streams) maxChunk = Math.Max(maxChunk, s.MaxChunkSize);

            w.Write(Encoding.ASCII.GetBytes("LIST"));
            w.Write(0);
            w.Write(Encoding.ASCII.GetBytes("hdrl"));

            // MainAVIHeader
            w.Write(Encoding.ASCII.GetBytes("avih"));
            w.Write(56);
            w.Write(microSecPerFrame);
            w.Write(0);                 // dwMaxBytesPerSec
            w.Write(0);                 // dwPaddingGranularity
            w.Write(0x10);              // AVIF_HASINDEX
            w.Write(frames);
            w.Write(0);                 // dwInitialFrames
            w.Write(streams.Count);
            w.Write(maxChunk);
            w.Write(video != null ? (int)video.Info.rcFrame.right : 0);
            w.Write(video != null ? (int)video.Info.rcFrame.bottom : 0);
            w.Write(new byte[16]);

            foreach (Stream s in streams)
            {
                long strlStart = ms.Position;
                w.Write(Encoding.ASCII.GetBytes("LIST"));
                w.Write(0);
                w.Write(Encoding.ASCII.GetBytes("strl"));

                w.Write(Encoding.ASCII.GetBytes("strh"));
                w.Write(56);
                w.Write(s.Info.fccType);
                w.Write(s.Info.fccHandler);
                w.Write(s.Info.dwFlags);
                w.Write(s.Info.wPriority);
                w.Write(s.Info.wLanguage);
                w.Write(s.Info.dwInitialFrames);
                w.Write(s.Info.dwScale);
                w.Write(s.Info.dwRate);
                w.Write(s.Info.dwStart);
                w.Write(s.Length);
                w.Write(Math.Max(s.Info.dwSuggestedBufferSize, s.MaxChunkSize));
                w.Write(s.Info.dwQuality);
                w.Write(s.Info.dwSampleSize);
                w.Write((short)s.Info.rcFrame.left);
                w.Write((short)s.Info.rcFrame.top);
                w.Write((short)s.Info.rcFrame.right);
                w.Write((short)s.Info.rcFrame.bottom);

                w.Write(Encoding.ASCII.GetBytes("strf"));
                w.Write(s.Format.Length);
                w.Write(s.Format);
                if ((s.Format.Length & 1) != 0) w.Write((byte)0);

                long strlEnd = ms.Position;
                ms.Position = strlStart + 4;
                w.Write((int)(strlEnd - strlStart - 8));
                ms.Position = strlEnd;
            }

            ms.Position = 4;
            w.Write((int)(ms.Length - 8));
            return ms.ToArray();
        }

        /// <summary>
        /// Stream information of a RIFF WAVE file, as the library gives for its one audio stream.
        /// </summary>
        public static Avi.AVISTREAMINFO ReadWaveInfo(string path)
        {
            using (BinaryReader reader = new BinaryReader(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
                    throw new InvalidDataException("Not a RIFF file: " + path);
                reader.ReadInt32();
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
                    throw new InvalidDataException("Not a WAVE file: " + path);

                Avi.AVISTREAMINFO info = new Avi.AVISTREAMINFO();
                info.fccType = Avi.streamtypeAUDIO;
                info.szName = new UInt16[64];
                short blockAlign = 0;
                int dataSize = 0;

                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    int size = reader.ReadInt32();
                    long next = reader.BaseStream.Position + size + (size & 1);
                    if (id == "fmt ")
                    {
                        reader.ReadInt16();                     // wFormatTag
                        reader.ReadInt16();                     // nChannels
                        reader.ReadInt32();                     // nSamplesPerSec
                        int avgBytesPerSec = reader.ReadInt32();
                        blockAlign = reader.ReadInt16();
                        info.dwScale = blockAlign;
                        info.dwRate = avgBytesPerSec;
                        info.dwSampleSize = blockAlign;
                    }
                    else if (id == "data")
                    {
                        dataSize = size;
                        break;
                    }
                    reader.BaseStream.Position = next;
                }

                if (blockAlign > 0) info.dwLength = dataSize / blockAlign;
                info.dwSuggestedBufferSize = info.dwRate;
                info.dwQuality = -1;
                return info;
            }
        }
    }
}
