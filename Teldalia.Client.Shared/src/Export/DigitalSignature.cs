using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Marks an exported AVI with the user's signature key: the copy gets one more RIFF chunk
    /// ("dsig") holding the HMAC-SHA256 of the original file under that key.
    /// </summary>
    public static class DigitalSignature
    {
        private const string MarkChunkId = "dsig";

        /// <summary>
        /// Writes the marked copy of srcPath to dstPath; 0 on success, -1 on failure.
        /// </summary>
        public static int AddMarkToAvi(string key, string srcPath, string dstPath)
        {
            try
            {
                byte[] mark;
                using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? string.Empty)))
                using (FileStream src = File.OpenRead(srcPath))
                {
                    mark = hmac.ComputeHash(src);
                }

                File.Copy(srcPath, dstPath, true);
                using (FileStream dst = File.Open(dstPath, FileMode.Open, FileAccess.ReadWrite))
                using (BinaryWriter writer = new BinaryWriter(dst))
                using (BinaryReader reader = new BinaryReader(dst))
                {
                    dst.Position = 4;
                    int riffSize = reader.ReadInt32();

                    dst.Seek(0, SeekOrigin.End);
                    writer.Write(Encoding.ASCII.GetBytes(MarkChunkId));
                    writer.Write(mark.Length);
                    writer.Write(mark);

                    dst.Position = 4;
                    writer.Write(riffSize + 8 + mark.Length);
                }

                return 0;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return -1;
            }
        }

        /// <summary>
        /// True when the file's last chunk is a mark made with this key over the file as it was
        /// before marking (its RIFF size less the mark chunk).
        /// </summary>
        public static bool VerifyMarkOfAvi(string key, string path)
        {
            byte[] data = File.ReadAllBytes(path);
            int markOffset = data.Length - 8 - 32;
            if (markOffset < 8 || Encoding.ASCII.GetString(data, markOffset, 4) != MarkChunkId)
                return false;

            Array.Copy(BitConverter.GetBytes(BitConverter.ToInt32(data, 4) - 8 - 32), 0, data, 4, 4);
            byte[] mark;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? string.Empty)))
            {
                mark = hmac.ComputeHash(data, 0, markOffset);
            }
            for (int i = 0; i < mark.Length; i++)
                if (mark[i] != data[markOffset + 8 + i]) return false;
            return true;
        }
    }
}
