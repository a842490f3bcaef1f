using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Teldalia.Common.Generic;

namespace Teldalia.Common.UnmanagedLibraries
{
    /// <summary>
    /// The map at the end of a backup package written by ExeViewerMaker: its data items (where the
    /// frames lie, their time span and digest), the password and its rule, and the files packed
    /// into it. Export information appended after the map ([EXINFO]) is stepped over.
    /// </summary>
    public class ExeBackupFileMap
    {
        public struct DataItem
        {
            public long llPosition;
            public long llSize;
            public DateTime StartTime;
            public DateTime EndTime;
            public byte[] Hash;
        }

        public struct FileItem
        {
            public string szName;
            public long llPosition;
            public uint dwSize;
        }

        internal static readonly byte[] MapSignature = Encoding.ASCII.GetBytes("EVMMAP01");
        internal static readonly byte[] DataSignature = Encoding.ASCII.GetBytes("EVMDATA1");
        private static readonly byte[] ExportInfoSignature = Encoding.ASCII.GetBytes("[EXINFO]");

        private readonly List<DataItem> dataItems = new List<DataItem>();
        private readonly List<FileItem> fileItems = new List<FileItem>();
        private string password = string.Empty;
        private PasswordRuleKind passwordRuleKind;

        /// <summary>
        /// Reads the map that ends at the stream's position.
        /// </summary>
        public bool Read(Stream stream)
        {
            dataItems.Clear();
            fileItems.Clear();
            password = string.Empty;

            BinaryReader reader = new BinaryReader(stream);
            long end = stream.Position;
            if (end >= 12 && EndsWith(stream, end, ExportInfoSignature))
            {
                stream.Position = end - 12;
                end -= 12 + reader.ReadInt32();
            }

            if (end < 16 || !EndsWith(stream, end, MapSignature))
                return false;

            stream.Position = end - 16;
            stream.Position = end - 16 - reader.ReadInt64();

            password = reader.ReadString();
            passwordRuleKind = (PasswordRuleKind)reader.ReadInt32();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                DataItem item = new DataItem();
                item.llPosition = reader.ReadInt64();
                item.llSize = reader.ReadInt64();
                item.StartTime = new DateTime(reader.ReadInt64(), DateTimeKind.Local);
                item.EndTime = new DateTime(reader.ReadInt64(), DateTimeKind.Local);
                item.Hash = reader.ReadBytes(32);
                dataItems.Add(item);
            }
            count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                FileItem item = new FileItem();
                item.szName = reader.ReadString();
                item.llPosition = reader.ReadInt64();
                item.dwSize = reader.ReadUInt32();
                fileItems.Add(item);
            }
            return true;
        }

        private static bool EndsWith(Stream stream, long end, byte[] signature)
        {
            byte[] buffer = new byte[signature.Length];
            stream.Position = end - signature.Length;
            if (stream.Read(buffer, 0, buffer.Length) != buffer.Length)
                return false;
            for (int i = 0; i < buffer.Length; i++)
                if (buffer[i] != signature[i]) return false;
            return true;
        }

        public int DataCount
        {
            get { return dataItems.Count; }
        }

        public DataItem GetDataItem(int index)
        {
            return dataItems[index];
        }

        public string Password
        {
            get { return password; }
        }

        public PasswordRuleKind PasswordRuleKind
        {
            get { return passwordRuleKind; }
        }

        /// <summary>
        /// The time of the first frame of the first data item.
        /// </summary>
        public DateTime GetDataStartTime()
        {
            return dataItems[0].StartTime;
        }

        /// <summary>
        /// The packed file of that name; an empty item when there is none.
        /// </summary>
        public FileItem GetFileItem(string name)
        {
            foreach (FileItem item in fileItems)
            {
                if (string.Equals(item.szName, name, StringComparison.OrdinalIgnoreCase))
                    return item;
            }
            return new FileItem();
        }

        /// <summary>
        /// True when the data item's bytes in the stream still have the digest written with them.
        /// </summary>
        public bool VerifyData(Stream stream, DataItem dataItem)
        {
            if (dataItem.Hash == null || dataItem.llPosition + dataItem.llSize > stream.Length)
                return false;

            byte[] hash = ComputeHash(stream, dataItem);
            for (int i = 0; i < hash.Length; i++)
                if (hash[i] != dataItem.Hash[i]) return false;
            return true;
        }

        internal static byte[] ComputeHash(Stream stream, DataItem dataItem)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] buffer = new byte[64 * 1024];
                long left = dataItem.llSize;
                stream.Position = dataItem.llPosition;
                while (left > 0)
                {
                    int read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                    if (read <= 0) break;
                    sha.TransformBlock(buffer, 0, read, null, 0);
                    left -= read;
                }
                sha.TransformFinalBlock(buffer, 0, 0);
                return sha.Hash;
            }
        }
    }
}
