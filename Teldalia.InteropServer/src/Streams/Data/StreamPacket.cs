/*
 * Builds a media frame packet. A packed NCleboFrameInfo header tagged "NCSI" is followed by two
 * 0x30 bytes and then a raw buffer. The header's dataInfo union holds either video width/height or
 * audio format at the same offset. The constructor sizes the raw buffer from dataSize plus the
 * header size. Unlike the other packet types, PacketType and IsIFrame store and return what
 * callers set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Teldalia.InteropServer.Streams.Data
{
    public class StreamPacket : DisposableBase, Interfaces.IServerStreamPacketBase
    {

        #region Utiltiy Functions
        #region 엔디안 변환
        /// <summary>
        /// 리틀 <-> 빅 엔디언 변환
        /// </summary>
        public static UInt16 ReverseUnsignedShort(UInt16 source)
        {
            // Swaps the two bytes, e.g. 0x0102 becomes 0x0201.
            return (UInt16)(((source & 0xFF) << 8) | ((source >> 8) & 0xFF));
        }
        /// <summary>
        /// 리틀 <-> 빅 엔디언 변환
        /// </summary>
        public static UInt32 ReverseUnsignedInt(UInt32 source)
        {
            // Reverses the four bytes, e.g. 0xAABBCCDD becomes 0xDDCCBBAA.
            return ((source & 0x000000FF) << 24)
                | ((source & 0x0000FF00) << 8)
                | ((source & 0x00FF0000) >> 8)
                | ((source & 0xFF000000) >> 24);
        }
        #endregion 엔디안 변환

        /// <summary>
        /// Returns Marshal.SizeOf bytes; for NCleboFrameInfo that is the fixed 30-byte header.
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
        /// Throws when the buffer is shorter than the marshaled struct, e.g. under 30 bytes for
        /// NCleboFrameInfo; extra bytes are ignored.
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
        /// Packed to channel 2 + wBitPerSample 2 + samplePerSec 4 = 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AudioData
        {
            public Int16 channel;
            public Int16 wBitPerSample;
            public UInt32 samplePerSec;
        }

        /// <summary>
        /// Explicit layout puts oVideo and oAudio at offset 0, so they share memory and the union
        /// is 8 bytes, the size of AudioData. Writing oVideo overwrites audio channel and
        /// wBitPerSample, so set only the member that matches frameType.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct Data
        {
            [FieldOffset(00)]
            public VideoData oVideo;
            [FieldOffset(00)]
            public AudioData oAudio;
        }

        /// 프레임타입
        public enum FrameType : byte
        {
            /// <summary>
            /// I 프레임 타입( Intra framve)
            /// </summary>
            FrameType_I					= 0,	/* 인트라프레임(전체적인 전송이미지) */
            /// <summary>
            /// P 프레임 타입(Predicted frame)
            /// </summary>
            FrameType_P					= 1,	/* 이전프레임(전체이미지에서 차분화된 이미지만 전송) */
            /// <summary>
            /// B 프레임 타입(BI-Predicted frame)
            /// </summary>
            FrameType_B					= 2,	/* 양방향(이전프레임,순방향데이타만 전송) */
            /// <summary>
            /// 음성프레임
            /// </summary>
            FrameType_Audio				= 3,	/* 음성프레임 */
        } 
        /// <summary>
        /// Packed header size: code 4 + channel 1 + streamNo 1 + codecID 1 + frameType 1 +
        /// frameSize 4 + time 4 + mstime 2 + dataInfo 8 + currentRecordingMode 4 = 30 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NCleboFrameInfo 
        { 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] 
            public byte[] code;

            public byte channel;
            public byte streamNo;
            public byte codecID;
            public FrameType frameType;
            public UInt32 frameSize;
            public UInt32 time;
            public UInt16 mstime;

            public Data dataInfo;
            public UInt32 currentRecordingMode;
        }
        

        /// <summary>
        /// Packed to width 2 + height 2 = 4 bytes, half of the union.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VideoData
        {
            public Int16 width;
            public Int16 height;
        }

        /// <summary>
        /// A public struct field that callers fill directly; ToBytes marshals whatever it holds at
        /// call time.
        /// </summary>
        public NCleboFrameInfo FrameInfo;

        /// <summary>
        /// DeviceID and StreamNo live outside the header. StreamNo is separate from
        /// FrameInfo.streamNo, and neither field is marshaled.
        /// </summary>
        private int _deviceID;
        private int _streamNo;
        private Interfaces.PacketType _packetType;
        private bool _isIFrame;
        private byte[] _rawData;

        /// <summary>
        /// The four code bytes are allocated here because marshaling writes code inline. The union
        /// members are reset before the code is stamped.
        /// </summary>
        public StreamPacket(int dataSize)
        {
            FrameInfo = new NCleboFrameInfo();

            FrameInfo.code = new byte[4];
            FrameInfo.dataInfo = new Data();
            FrameInfo.dataInfo.oAudio = new AudioData();
            FrameInfo.dataInfo.oVideo = new VideoData();
            FrameInfo.code[0] = (byte)'N';
            FrameInfo.code[1] = (byte)'C';
            FrameInfo.code[2] = (byte)'S';
            FrameInfo.code[3] = (byte)'I';

            // Marshal.SizeOf of the header is always 30, so dataSize 1000 gives a 1030-byte
            // buffer. ToBytes then returns 30 + 2 + 1030 = 1062 bytes.
            _rawData = new byte[dataSize + Marshal.SizeOf(FrameInfo)];
        }

        /// <summary>
        /// Replacing the buffer changes what ToBytes sends; the whole array is appended regardless
        /// of frameSize.
        /// </summary>
        public byte[] RawData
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

        public int StreamNo
        {
            get
            {
                return _streamNo;
            }
            set
            {
                _streamNo = value;
            }
        }

        /// <summary>
        /// Defaults to Video, the enum's zero value, until set.
        /// </summary>
        public Interfaces.PacketType PacketType
        {
            get
            {
                return _packetType;
            }
            set
            {
                _packetType = value;
            }
        }

        /// <summary>
        /// Defaults to false. Callers set it, as FrameInfo.frameType is not consulted.
        /// </summary>
        public bool IsIFrame
        {
            get
            {
                return _isIFrame;
            }
            set
            {
                _isIFrame = value;
            }
        }

        /// <summary>
        /// The order is the 30-byte marshaled header, two 0x30 bytes, then every byte of _rawData.
        /// </summary>
        public byte[] ToBytes()
        {
            List<byte> returnData = new List<byte>();

            byte[] conentData = StructToByte(FrameInfo);

            returnData.AddRange(conentData);
            returnData.Add(0x30);
            returnData.Add(0x30);
            returnData.AddRange(_rawData);
         
            return returnData.ToArray();

        }
    }
}
