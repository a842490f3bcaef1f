using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// The digital signature of an exported AVI: a 'DSIG' chunk after the file's RIFF data that
    /// holds an HMAC-SHA256 of the file made with the signature key.
    /// </summary>
    public static class DigitalSignature
    {
        private static readonly byte[] ChunkID = Encoding.ASCII.GetBytes("DSIG");
        private const int MarkSize = 32;

        /// <summary>
        /// Writes dstFile as srcFile with its mark. Nonzero when the marked file is written.
        /// </summary>
        public static int AddMarkToAvi(string key, string srcFile, string dstFile)
        {
            try
            {
                byte[] mark;
                using (FileStream src = File.OpenRead(srcFile))
                {
                    mark = ComputeMark(key, src, src.Length);
                }
                File.Copy(srcFile, dstFile, true);
                using (FileStream dst = new FileStream(dstFile, FileMode.Append, FileAccess.Write))
                {
                    dst.Write(ChunkID, 0, ChunkID.Length);
                    dst.Write(BitConverter.GetBytes(MarkSize), 0, 4);
                    dst.Write(mark, 0, mark.Length);
                }
                return 1;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return 0;
            }
        }

        /// <summary>
        /// True when the file carries a mark made with this key over its present content.
        /// </summary>
        public static bool VerifyMarkOfAvi(string key, string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                long dataLength = stream.Length - ChunkID.Length - 4 - MarkSize;
                if (dataLength < 0)
                    return false;

                byte[] chunk = new byte[ChunkID.Length + 4 + MarkSize];
                stream.Position = dataLength;
                stream.Read(chunk, 0, chunk.Length);
                for (int i = 0; i < ChunkID.Length; i++)
                    if (chunk[i] != ChunkID[i]) return false;

                byte[] mark = ComputeMark(key, stream, dataLength);
                for (int i = 0; i < MarkSize; i++)
                    if (mark[i] != chunk[ChunkID.Length + 4 + i]) return false;
                return true;
            }
        }

        private static byte[] ComputeMark(string key, Stream stream, long length)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                byte[] buffer = new byte[64 * 1024];
                stream.Position = 0;
                while (length > 0)
                {
                    int read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
                    if (read <= 0) break;
                    hmac.TransformBlock(buffer, 0, read, null, 0);
                    length -= read;
                }
                hmac.TransformFinalBlock(buffer, 0, 0);
                return hmac.Hash;
            }
        }
    }
}
