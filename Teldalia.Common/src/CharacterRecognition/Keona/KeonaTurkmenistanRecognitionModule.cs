/*
 * Declares P/Invoke bindings to a native recognition library and the fixed-layout struct it fills
 * with a result. Callers get a handle from InitRecognition, pass that handle to
 * SetRecognitionMinMax and Recognition, and release it with FreeRecognition.
 */
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Common.CharacterRecognition.Keona
{
    public class KeonaTurkmenistanRecognitionModule
    {
        /// <summary>
        /// Sequential layout with Pack = 1 leaves no padding between fields, and ByValArray with
        /// SizeConst marshals the two char arrays inline as exactly 15 and 13 elements.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        [System.Serializable]
        public struct KeonaRecognitionModuleOut
        {
            public float Base;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public char[] Name;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public char[] message;
        }

        [DllImport("KeonaTurkmenistanRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe UInt32 InitRecognition();

        [DllImport("KeonaTurkmenistanRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe void FreeRecognition(UInt32 dwHandle);


        [DllImport("KeonaTurkmenistanRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe UInt32 SetRecognitionMinMax(UInt32 dwHandle, int miny, int maxy);


        /// <summary>
        /// Returns an int status, and writes its output into the caller-allocated Rec_Result buffer
        /// and into the struct passed by ref.
        /// </summary>
        [DllImport("KeonaTurkmenistanRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe int Recognition(
            UInt32 dwHandle, //thread handle
            byte[] RecImage, //input image(GRAY8)
            int Img_Width, //with of image(4*n)
            int Img_Height, //hieght of image
            byte[] Rec_Result,     //reained image
            int platesize,
             int[] PlateAxis,
          ref KeonaRecognitionModuleOut @out);   //requirement massage
    }
}
