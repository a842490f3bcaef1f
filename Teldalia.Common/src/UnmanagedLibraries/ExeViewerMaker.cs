using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Teldalia.Common.Generic;

namespace Teldalia.Common.UnmanagedLibraries
{
    /// <summary>
    /// Writes a backup package: the appended files (the viewer loader and its packed viewer) in
    /// the order given, one data item holding the frames of every channel, the channel table
    /// (ChannelTable.dat) and, at the end, the map that ExeBackupFileMap reads back.
    /// </summary>
    public class ExeViewerMaker : IDisposable
    {
        /// <summary>
        /// Named after the stream data types of the decoded frames, which callers map by name.
        /// </summary>
        public enum EVMCodecType : uint
        {
            YUV422,
            RGB24,
            RGB,
            UYUY
        }

        public enum EVMFrameType : uint
        {
            EVM_FT_NORMAL = 0,
            EVM_FT_KEYFRAME = 1,
            EVM_FT_DUMMY_KEYFRAME = 2,
            EVM_FT_DUMMY_NORMAL = 3,
            EVM_FT_UNTYPED = 0xFF
        }

        public enum EVMDateTimeKind : uint
        {
            EVM_DTK_LOCAL = 1
        }

        public enum EVMSaveMode : uint
        {
            EVM_SM_ETC = 0,
            EVM_SM_SCHEDULE,
            EVM_SM_MANUAL,
            EVM_SM_EVENT,
            EVM_SM_SCHEDULE_EVENT_OTHER
        }

        public enum EVMEventType : uint
        {
            EVM_ET_NONE = 0,
            EVM_ET_EXTERNAL_INPUT,
            EVM_ET_SENSOR_INPUT
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct EVMTIMESTAMP
        {
            public uint dwCTime;
            public ushort wYear;
            public ushort wMonth;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilisecond;
            public ushort wDummy;
            [MarshalAs(UnmanagedType.Bool)]
            public bool blsDst;
        }

        public const string ChannelTableFileName = "ChannelTable.dat";

        private FileStream stream;
        private BinaryWriter writer;
        private string password = string.Empty;
        private PasswordRuleKind passwordRule;
        private readonly List<KeyValuePair<int, string>> channels = new List<KeyValuePair<int, string>>();
        private readonly List<ExeBackupFileMap.FileItem> files = new List<ExeBackupFileMap.FileItem>();
        private long dataPosition = -1;
        private DateTime dataStartTime = DateTime.MaxValue;
        private DateTime dataEndTime = DateTime.MinValue;

        public void Create(string fileName)
        {
            Close();
            stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            writer = new BinaryWriter(stream);
        }

        /// <summary>
        /// Stored as given: callers hand in the password already encrypted.
        /// </summary>
        public void SetPassword(string password)
        {
            this.password = password ?? string.Empty;
        }

        public void SetPasswordRule(PasswordRuleKind passwordRule)
        {
            this.passwordRule = passwordRule;
        }

        /// <summary>
        /// Copies a file into the package under its file name; a missing file is left out.
        /// </summary>
        public bool AppendFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                LogWriter.ErrorWrite(GetType(), "Can't find '{0}' to append.", filePath);
                return false;
            }
            AppendFile(Path.GetFileName(filePath), File.ReadAllBytes(filePath));
            return true;
        }

        private void AppendFile(string name, byte[] data)
        {
            ExeBackupFileMap.FileItem item = new ExeBackupFileMap.FileItem();
            item.szName = name;
            item.llPosition = stream.Position;
            item.dwSize = (uint)data.Length;
            writer.Write(data);
            files.Add(item);
        }

        public void AddVideoChannel(int channel, string name)
        {
            channels.Add(new KeyValuePair<int, string>(channel, name));
        }

        /// <summary>
        /// Appends one frame to the data item, which begins with the first frame.
        /// </summary>
        public void AddVideo(int channel, EVMCodecType codec, IntPtr data, int size, int width, int height,
            EVMFrameType frameType, uint sequence, EVMTIMESTAMP timeStamp, EVMDateTimeKind dateTimeKind,
            EVMSaveMode saveMode, EVMEventType eventType, bool hasKeyEvent)
        {
            if (dataPosition < 0)
            {
                dataPosition = stream.Position;
                writer.Write(ExeBackupFileMap.DataSignature);
                writer.Write(0L);
            }

            DateTime time = new DateTime(timeStamp.wYear, timeStamp.wMonth, timeStamp.wDay, timeStamp.wHour,
                timeStamp.wMinute, timeStamp.wSecond, timeStamp.wMilisecond, DateTimeKind.Local);
            if (time < dataStartTime) dataStartTime = time;
            if (time > dataEndTime) dataEndTime = time;

            byte[] buffer = new byte[size];
            Marshal.Copy(data, buffer, 0, size);

            writer.Write(channel);
            writer.Write((uint)codec);
            writer.Write(width);
            writer.Write(height);
            writer.Write((uint)frameType);
            writer.Write(sequence);
            writer.Write(time.Ticks);
            writer.Write((uint)dateTimeKind);
            writer.Write((uint)saveMode);
            writer.Write((uint)eventType);
            writer.Write(hasKeyEvent);
            writer.Write(size);
            writer.Write(buffer);
        }

        /// <summary>
        /// Closes the data item, adds the channel table and writes the map at the end.
        /// </summary>
        public void Finalize()
        {
            List<ExeBackupFileMap.DataItem> dataItems = new List<ExeBackupFileMap.DataItem>();
            if (dataPosition >= 0)
            {
                ExeBackupFileMap.DataItem item = new ExeBackupFileMap.DataItem();
                item.llPosition = dataPosition;
                item.llSize = stream.Position - dataPosition;
                item.StartTime = dataStartTime;
                item.EndTime = dataEndTime;

                long end = stream.Position;
                stream.Position = dataPosition + ExeBackupFileMap.DataSignature.Length;
                writer.Write(item.llSize);
                writer.Flush();
                item.Hash = ExeBackupFileMap.ComputeHash(stream, item);
                stream.Position = end;
                dataItems.Add(item);
            }

            AppendFile(ChannelTableFileName, Encoding.Default.GetBytes(GetChannelTable()));

            long mapPosition = stream.Position;
            writer.Write(password);
            writer.Write((int)passwordRule);
            writer.Write(dataItems.Count);
            foreach (ExeBackupFileMap.DataItem item in dataItems)
            {
                writer.Write(item.llPosition);
                writer.Write(item.llSize);
                writer.Write(item.StartTime.Ticks);
                writer.Write(item.EndTime.Ticks);
                writer.Write(item.Hash);
            }
            writer.Write(files.Count);
            foreach (ExeBackupFileMap.FileItem item in files)
            {
                writer.Write(item.szName);
                writer.Write(item.llPosition);
                writer.Write(item.dwSize);
            }
            writer.Write(stream.Position - mapPosition);
            writer.Write(ExeBackupFileMap.MapSignature);
            writer.Flush();
        }

        /// <summary>
        /// The channel table as the viewer's ChannelMapTable reads it.
        /// </summary>
        private string GetChannelTable()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(sb, new XmlWriterSettings() { OmitXmlDeclaration = true }))
            {
                xml.WriteStartElement("ChannelMapTable");
                xml.WriteStartElement("ChannelItems");
                foreach (KeyValuePair<int, string> channel in channels)
                {
                    xml.WriteStartElement("ChannelItem");
                    xml.WriteElementString("Channel", channel.Key.ToString());
                    xml.WriteElementString("Name", channel.Value);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            return sb.ToString();
        }

        public void Close()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
                stream = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
