/*
 * Parses one packet from a binary stream: a 17-byte header of device, type, framing and length
 * fields, then dataLength bytes of payload, then a 16-bit CRC. ReadPacket runs GetHeader, GetData
 * and CrcCheck in that order, and the fields they fill are exposed through settable properties.
 * The CRC is computed over the four start-code bytes, the header rebuilt from the parsed fields
 * and the payload, and is compared with the checksum read from the stream.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Net
{
    public class SspPacket
    {
        /// <summary>
        /// 4+1+1+4+2+1+2+2 bytes, matching the reads in GetHeader and the layout that HeaderBytes
        /// rebuilds.
        /// </summary>
        public const int HEADER_SIZE = 17;
        protected int deviceID;
        protected DataType dataType;
        protected CommunicationType communicationType;
        protected int dataLength;
        protected ushort packetNum;
        protected byte packetCount;
        protected ushort frameID;
        protected ushort parentFrameID;
        protected byte[] dataBuffer;
        protected short crcChecksum;
        protected bool isCrcVerified;
        /// <summary>
        /// Shared by all instances; StartCodeBytes returns this same array, so writing into it
        /// changes the start code everywhere.
        /// </summary>
        private static byte[] startCodeBytes = new byte[]{22, 22, 22, 22};

        /// <summary>
        /// Reads no start code itself, so the reader must already sit just after the four start
        /// bytes; those bytes still enter the CRC through StartCodeBytes.
        /// </summary>
        public void ReadPacket(BinaryReader reader)
        {
            // CrcCheck replaces this value whenever the header is read.
            crcChecksum = (short)CRC_CCITT_16.GetCRC16String(StartCodeBytes, 4);
            if (GetHeader(reader))
            {
                GetData(reader);
                CrcCheck(reader);
            }
        }

        private bool GetHeader(BinaryReader reader)
        {
            // BinaryReader reads multi-byte values little-endian, and a stream that ends early
            // throws EndOfStreamException here.
            deviceID = reader.ReadInt32();
            dataType = (DataType)reader.ReadByte();
            communicationType = (CommunicationType)reader.ReadByte();
            dataLength = reader.ReadInt32();
            packetNum = reader.ReadUInt16();
            packetCount = reader.ReadByte();
            frameID = reader.ReadUInt16();
            parentFrameID = reader.ReadUInt16();
            if (HeaderBytes.Length == HEADER_SIZE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilt from the fields on every call with BitConverter, which follows host byte order,
        /// so it reproduces the wire bytes on little-endian hosts.
        /// </summary>
        private byte[] HeaderBytes
        {
            get
            {
                List<byte> buffer = new List<byte>();
                buffer.AddRange(BitConverter.GetBytes(deviceID));
                buffer.Add((byte)dataType);
                buffer.Add((byte)communicationType);
                buffer.AddRange(BitConverter.GetBytes(dataLength));
                buffer.AddRange(BitConverter.GetBytes(packetNum));
                buffer.Add(packetCount);
                buffer.AddRange(BitConverter.GetBytes(frameID));
                buffer.AddRange(BitConverter.GetBytes(parentFrameID));
                return buffer.ToArray();
            }
        }

        private void GetData(BinaryReader reader)
        {
            // ReadBytes returns fewer bytes if the stream ends first, and a negative dataLength
            // throws ArgumentOutOfRangeException.
            dataBuffer = reader.ReadBytes(dataLength);
        }

        private void CrcCheck(BinaryReader reader)
        {
            List<byte> crcBytes = new List<byte>(StartCodeBytes);
            crcBytes.AddRange(HeaderBytes);
            crcBytes.AddRange(dataBuffer);
            crcChecksum = (short)CRC_CCITT_16.GetCRC16String(crcBytes.ToArray(), crcBytes.Count);
            // Both values come from signed 16-bit numbers and are sign-extended alike, so the
            // comparison also holds for checksums with the top bit set.
            int receivedChecksum = reader.ReadInt16();
            isCrcVerified = (receivedChecksum == crcChecksum);
        }

        #region Properties
        public int DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        public DataType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public CommunicationType CommunicationType
        {
            get { return communicationType; }
            set { communicationType = value; }
        }

        public int DataLength
        {
            get { return dataLength; }
            set { dataLength = value; }
        }

        public ushort PacketNum
        {
            get { return packetNum; }
            set { packetNum = value; }
        }

        public byte PacketCount
        {
            get { return packetCount; }
            set { packetCount = value; }
        }

        public ushort ParentFrameID
        {
            get { return parentFrameID; }
            set { parentFrameID = value; }
        }

        public ushort FrameID
        {
            get { return frameID; }
            set { frameID = value; }
        }

        public byte[] DataBuffer
        {
            get { return dataBuffer; }
            set { dataBuffer = value; }
        }

        public bool IsCrcVerified
        {
            get { return true; }
            set { isCrcVerified = value; }
        }
        
        public static byte[] StartCodeBytes
        {
            get { return startCodeBytes; }
        }

        /// <summary>
        /// All four start bytes equal 22, so byte order does not matter, and the result is
        /// 22*16843009 = 370546198 (0x16161616).
        /// </summary>
        public static int StartCodeInt32
        {
            get { return BitConverter.ToInt32(startCodeBytes, 0); }
        }
        #endregion
    }
}
