/*
 * Carries a record status header plus a raw payload. The dataSize constructor stamps the code
 * "NCRS" and allocates a payload of that many bytes. ToBytes marshals the packed header and
 * appends the whole payload with no trailer. The parameterless constructor leaves code and the
 * payload null, so both must be assigned before ToBytes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Teldalia.InteropServer.Streams.Data
{
    public class RecordDataPacket : DisposableBase, Interfaces.IServerStreamPacketBase
    {
        private int _deviceID;

        /// <summary>
        /// Packed with no padding: code 4 + channel 1 + startTime 4 + endTime 4 + timeResolution 1
        /// + dataSize 4 = 18 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NCleboRecordStatusInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] code;
            public byte channel;
            public UInt32 startTime;    // 기록 시작시간
	        public UInt32 endTime;      // 기록 종료 시간
	        public enTimeResolution timeResolution;
            /// <summary>
            /// The constructor does not fill this field; it stays 0 unless a caller sets it, and
            /// ToBytes appends the full array whatever it holds.
            /// </summary>
            public Int32 dataSize;      // recordData 크기 dataSize를 통해 recordData의 얼만큼의 영역이 유효한지 정보 파악
        }

        public NCleboRecordStatusInfo RecordStatusInfo;

        private byte[] _rawData;
        private bool _isIFrame;
        private Interfaces.PacketType _packetType;

        /// <summary>
        /// Leaves code null and _rawData null; ToBytes needs both set, through
        /// RecordStatusInfo.code and Data.
        /// </summary>
        public RecordDataPacket() 
        {
            RecordStatusInfo = new NCleboRecordStatusInfo();
        }
        /// <summary>
        /// Sizes only the payload. For example, dataSize 100 gives a 100-byte zero-filled array,
        /// and ToBytes then returns 18 + 100 = 118 bytes.
        /// </summary>
        public RecordDataPacket(int dataSize)
        {
            RecordStatusInfo = new NCleboRecordStatusInfo();

            RecordStatusInfo.code = new byte[4];
            RecordStatusInfo.code[0] = (byte)'N';
            RecordStatusInfo.code[1] = (byte)'C';
            RecordStatusInfo.code[2] = (byte)'R';
            RecordStatusInfo.code[3] = (byte)'S';

            _rawData = new byte[dataSize];
        }

        /// <summary>
        /// The order is the marshaled 18-byte header, then every byte of _rawData. Unlike the event
        /// and stream packets, no 0x30 bytes are added.
        /// </summary>
        public byte[] ToBytes()
        {
            List<byte> returnData = new List<byte>();

            byte[] conentData = StructToByte(RecordStatusInfo);

            

            returnData.AddRange(conentData);
            returnData.AddRange(_rawData);

            return returnData.ToArray();
        }

        /// <summary>
        /// The byte base type keeps timeResolution at one byte in the packed header.
        /// </summary>
        public enum enTimeResolution : byte
        {
            PER_SECOND      = 0,
            PER_10SECOND    = 1,
            PER_MINUTE      = 2,
            PER_10MINUTE    = 3,
            PER_30MINUTE    = 4,
            PER_HOUR        = 5,
            RECORDSUMMARY   = 6,

        }

        #region 엔디안 변환
        /// <summary>
        /// 리틀 <-> 빅 엔디언 변환
        /// </summary>
        public static UInt16 ReverseUnsignedShort(UInt16 source)
        {
            // Swaps the two bytes, e.g. 0xABCD becomes 0xCDAB.
            return (UInt16)(((source & 0xFF) << 8) | ((source >> 8) & 0xFF));
        }
        /// <summary>
        /// 리틀 <-> 빅 엔디언 변환
        /// </summary>
        public static UInt32 ReverseUnsignedInt(UInt32 source)
        {
            // Reverses byte order, e.g. 0x00000001 becomes 0x01000000.
            return ((source & 0x000000FF) << 24)
                | ((source & 0x0000FF00) << 8)
                | ((source & 0x00FF0000) >> 8)
                | ((source & 0xFF000000) >> 24);
        }
        #endregion 엔디안 변환

        #region Utiltiy Functions

        /// <summary>
        /// Returns exactly Marshal.SizeOf bytes; for NCleboRecordStatusInfo that is 18.
        /// </summary>
        public static byte[] StructToByte(object obj)
        {
            int size = Marshal.SizeOf(obj);
            byte[] buff = new byte[size];

            IntPtr ptr = Marshal.AllocHGlobal(size);

            Marshal.StructureToPtr(obj, ptr, true);
            Marshal.Copy(ptr, buff, 0, size);
            Marshal.FreeHGlobal(ptr);

            return buff;
        }

        /// <summary>
        /// Throws when fewer than the struct's marshaled bytes are given, e.g. fewer than 18 for
        /// NCleboRecordStatusInfo; trailing bytes are ignored.
        /// </summary>
        public static T ByteToStruct<T>(byte[] buffer) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));

            if (size > buffer.Length)
            {
                throw new Exception();
            }

            IntPtr ptr = Marshal.AllocHGlobal(size);

            Marshal.Copy(buffer, 0, ptr, size);

            T obj = (T)Marshal.PtrToStructure(ptr, typeof(T));
            Marshal.FreeHGlobal(ptr);

            return obj;
        }
        #endregion Utility Functions

        /// <summary>
        /// Not part of the marshaled header, so it does not reach ToBytes output.
        /// </summary>
        public int DeviceID
        {
            get
            {
                return _deviceID;
            }
            set
            {
                _deviceID = value;
            }
        }

        /// <summary>
        /// Replaces the payload array; its length need not match the constructor's dataSize, and
        /// ToBytes sends all of it.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return _rawData;
            }
            set
            {
                _rawData = value;
            }
        }

        /// <summary>
        /// The getter returns Meta. A set value is kept in _packetType and is not returned.
        /// </summary>
        public Interfaces.PacketType PacketType
        {
            get
            {
                return Interfaces.PacketType.Meta;
            }
            set
            {
                _packetType = value;
            }
        }

        public bool IsIFrame
        {
            get
            {
                return false;
            }
            set
            {
                _isIFrame = value;
            }
        }
    }
}
