/*
 * Builds an event alarm packet. The constructor stamps the four-byte code "NCEA" into
 * EventAlarmInfo. ToBytes marshals that packed struct to bytes and appends two 0x30 bytes. Callers
 * fill channel, eventType, time and onoff in the public struct before calling ToBytes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Teldalia.InteropServer.Streams.Data
{
    public class EventDataPacket : DisposableBase, Interfaces.IServerStreamPacketBase
    {
        /// <summary>
        /// With sequential layout and Pack = 1 there is no padding. The marshaled size is code 4 +
        /// channel 1 + eventType 1 + time 4 + onoff 4 = 14 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NCleboEventAlarmInfo
        {
            /// <summary>
            /// ByValArray with SizeConst 4 writes code inline as exactly four bytes, so the array
            /// must be allocated, as the constructor does.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] code;
            public byte channel;
            public enEventType eventType;
            public UInt32 time;
            /// <summary>
            /// UnmanagedType.Bool marshals onoff as a four-byte value, not one byte, which is why
            /// it counts 4 in the 14.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool onoff;
           
        }        

        /// <summary>
        /// The byte base type keeps eventType at one byte in the packed layout.
        /// </summary>
        public enum enEventType : byte
        {
            EVENT_TYPE_VIDEO_LOSS        = 0,    // video loss alarm
            EVENT_TYPE_MOTION            = 1,    // motion detection alarm
	        EVENT_TYPE_SENSOR            = 2,    // sensor alarm
	        EVENT_TYPE_RELAY             = 3,    // relay on/off
        };
        

        public NCleboEventAlarmInfo   EventAlarmInfo;

        /// <summary>
        /// DeviceID is a class field outside the struct, so it never appears in ToBytes output.
        /// </summary>
        private int _deviceID;
        private Interfaces.PacketType _packetType;
        private bool _isIFrame;

        public EventDataPacket()
        {
            EventAlarmInfo = new NCleboEventAlarmInfo();

            EventAlarmInfo.code = new byte[4];
            EventAlarmInfo.code[0] = (byte)'N';
            EventAlarmInfo.code[1] = (byte)'C';
            EventAlarmInfo.code[2] = (byte)'E';
            EventAlarmInfo.code[3] = (byte)'A';

        }

        /// <summary>
        /// Header bytes come first, then the trailer. With the 14-byte struct the result is 16
        /// bytes: 14 struct bytes, then 0x30, 0x30.
        /// </summary>
        public byte[] ToBytes()
        {
            List<byte> returnData = new List<byte>();

            byte[] conentData = StructToByte(EventAlarmInfo);

            returnData.AddRange(conentData);
            returnData.Add(0x30);
            returnData.Add(0x30);
       
            return returnData.ToArray();
        }
        #region 엔디안 변환
        /// <summary>
        /// 리틀 <-> 빅 엔디언 변환
        /// </summary>
        public static UInt16 ReverseUnsignedShort(UInt16 source)
        {
            // Swaps the two bytes, e.g. 0x1234 becomes 0x3412.
            return (UInt16)(((source & 0xFF) << 8) | ((source >> 8) & 0xFF));
        }
        /// <summary>
        /// 리틀 <-> 빅 엔디언 변환
        /// </summary>
        public static UInt32 ReverseUnsignedInt(UInt32 source)
        {
            // Moves each byte to the mirrored position, e.g. 0x11223344 becomes 0x44332211.
            return ((source & 0x000000FF) << 24)
                | ((source & 0x0000FF00) << 8)
                | ((source & 0x00FF0000) >> 8)
                | ((source & 0xFF000000) >> 24);
        }
        #endregion 엔디안 변환
               
        #region Utiltiy Functions

        /// <summary>
        /// Copies the struct into unmanaged memory of its marshaled size, copies that back into a
        /// managed array, then frees the memory. The array length is always Marshal.SizeOf of the
        /// value.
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
        /// Throws if the buffer is shorter than the marshaled size. Only the first size bytes are
        /// read; extra bytes are ignored.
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
        /// The getter returns Video. A set value goes to _packetType and is not returned.
        /// </summary>
        public Interfaces.PacketType PacketType
        {
            get
            {
                return Interfaces.PacketType.Video;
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
                _isIFrame = false;
            }
        }


    }
}
