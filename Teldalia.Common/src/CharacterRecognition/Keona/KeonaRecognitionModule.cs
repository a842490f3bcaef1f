using System;
using System.Runtime.InteropServices;
using Teldalia.Common.Generic;

namespace Teldalia.Common.CharacterRecognition.Keona
{
    /// <summary>
    /// P/Invoke surface for the Keona engine plus helpers that turn Bitmap pixels into gray bytes
    /// for it.
    /// </summary>
    public class KeonaRecognitionModule
    {
        /// <summary>
        /// The layout must match the native struct: float, then 15 and 20 ANSI chars inline.
        /// Changing SizeConst shifts every later field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        [Serializable]
        public struct KeonaRecognitionModuleOut
        {
            public float Base;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public char[] Name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public char[] message;
        }

        /// <summary>
        /// 번호판 인식 모듈 초기화
        /// </summary>
        /// <returns>핸들 호출 인자</returns>
        [DllImport("KeonaRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern uint InitRecognition();

        /// <summary>
        /// 핸들 해제
        /// </summary>
        /// <param name="dwHandle">InitRecognition에서 리턴 받은 번호판 인식 모듈 핸들 호출 인자</param>
        [DllImport("KeonaRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void FreeRecognition(uint dwHandle);

        /// <summary>
        /// 이미지 번호판 인식 
        /// </summary>
        /// <param name="dwHandle">InitRecognition에서 리턴받은 번호판 인식 모듈 핸들 호출 인자</param>
        /// <param name="RecImage">분석 이미지 데이터</param>
        /// <param name="Img_Width">분석 이미지 데이터의 가로 크기(분석 이미지 번호판 크기:200*50 이상)</param>
        /// <param name="Img_Height">분석 이미지 데이터의 세로 크기</param>
        /// <param name="Rec_Result">결과 값 문자열 배열(최소 20byte)</param>
        /// <param name="platesize">번호판 영역 사이즈 (종류 [0] ~ [2] = TYPE_A1_SIZE, TYPE_A2_SIZE, TYPE_B1_SIZE)</param>
        /// <param name="PlateAxis">번호판 영역 값=> 종류 (1)[TYPE_A1_SIZE = {41, 18}=X, Y, {224, 52}=Width, Height, (2)[TYPE_A2_SIZE = {34, 5}, {230, 62}], (3)[TYPE_B1_SIZE = {27, 12}, {194, 54} ])</param>
        /// <param name="out">[Base] 번호판 영역 인식율, [Name] 영역 이미지 로드 타입(AVI_IMAGE), [message] 번호판에 리턴되는 값(인식률) Out 결과 값</param>
        /// <returns>인식 여부 값(1:O, 3:X(이미지 데이터 없을 경우), -1:핸들값 없음, -5:잘못된 인자 -> 예외 사항 처리)</returns>
        [DllImport("KeonaRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Recognition(uint dwHandle, byte[] RecImage, int Img_Width, int Img_Height, byte[] Rec_Result, int platesize, int[] PlateAxis, ref KeonaRecognitionModuleOut @out);

        /// <summary>
        /// The IntPtr overload lets callers pass pinned or unmanaged buffers, including a null
        /// result struct.
        /// </summary>
        [DllImport("KeonaRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Recognition(uint dwHandle, IntPtr RecImage, int Img_Width, int Img_Height, IntPtr Rec_Result, int platesize, IntPtr PlateAxis, IntPtr stResult);

        /// <summary>
        /// 파일 이미지 (BMP) 번호판 인식 (주의: 속도 저하 및 메모리릭 유발 => 파일을 통한 데이터 공유 시 사용 권장)
        /// </summary>
        /// <param name="dwHandle">InitRecognition에서 리턴받은 번호판 인식 모듈 핸들 호출 인자</param>
        /// <param name="FileName">파일 경로</param>
        /// <param name="Img_Width">분석 이미지 데이터의 가로 크기(분석 이미지 번호판 크기:200*50 이상)</param>
        /// <param name="Img_Height">분석 이미지 데이터의 세로 크기</param>
        /// <param name="Rec_Result">결과 값 문자열 배열(최소 20byte)</param>
        /// <param name="platesize">번호판 영역 사이즈 (종류 [0] ~ [2] = TYPE_A1_SIZE, TYPE_A2_SIZE, TYPE_B1_SIZE)</param>
        /// <param name="PlateAxis">번호판 영역 값=> 종류 (1)[TYPE_A1_SIZE = {41, 18}=X, Y, {224, 52}=Width, Height, (2)[TYPE_A2_SIZE = {34, 5}, {230, 62}], (3)[TYPE_B1_SIZE = {27, 12}, {194, 54} ])</param>
        /// <param name="out">[Base] 번호판 영역 인식율, [Name] 영역 이미지 로드 타입(AVI_IMAGE), [message] 번호판에 리턴되는 값(인식률) Out 결과 값</param>
        /// <returns>인식 여부 값(1:O, 3:X(이미지 데이터 없을 경우), -1:핸들값 없음, -5:잘못된 인자 -> 예외 사항 처리)</returns>
        [DllImport("KeonaRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int FileRecognition(uint dwHandle, string FileName, int Img_Width, int Img_Height, byte[] Rec_Result, int platesize, int[] PlateAxis, ref KeonaRecognitionModuleOut @out);

        [DllImport("KeonaRecognitionModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int FileRecognition(uint dwHandle, string FileName, int Img_Width, int Img_Height, IntPtr Rec_Result, int platesize, IntPtr PlateAxis, IntPtr stResult);

        /// <summary>
        /// Indices run from 1 to height and 1 to width inclusive, so both arrays need dimensions of
        /// at least height+1 by width+1. Index 0 is left unused.
        /// </summary>
        public static void rgb2ycbcr(int width, int height, ref byte[,,] arrayrgb, ref byte[,,] array_y)
        {
            try
            {
                for (int i = 1; i < height + 1; i++)             //height
                {
                    for (int j = 1; j < width + 1; j++)      //width
                    {
                        uint r = arrayrgb[i, j, 0];
                        uint g = arrayrgb[i, j, 1];
                        uint b = arrayrgb[i, j, 2];
                        // BT.601 studio-range luma. White 255,255,255 gives 219.0 + 16 = 235, and
                        // black gives 16.
                        byte y = (byte)(0.257 * r + 0.504 * g + 0.098 * b + 16);
                        array_y[i, j, 0] = y;
                    }
                }
            }
            catch (Exception ex)
            {
                // An out-of-range index is logged and stops the loop, so array_y may be only
                // partly filled.
                LogWriter.WriteLogEntry(ex);
            }
        }


        /// <summary>
        /// 24비트 데이터 흑백 데이터로 변환
        /// </summary>
        /// <param name="rgbData">RGB 데이터</param>
        /// <param name="width">이미지 가로길이</param>
        /// <param name="height">이미지 세로길이</param>
        /// <param name="bytesPerPixel"></param>
        public static byte[] GetGrayScaleImage(ref byte[] rgbData, int width, int height, int bytesPerPixel, int pitch)
        {
            // Returns null for 0 or 2 bytes per pixel. Any other depth yields a width*height
            // buffer, even if conversion stops early.
            if (bytesPerPixel == 0) return null;
            if (bytesPerPixel == 2) return null;  // 16비트 적용 불가능

            byte[] grayData = new byte[width * height];

            try
            {
                if (pitch > -1)
                {
                    int r;
                    double val;
                    int j = 0;
                    // The size is width*height*bytesPerPixel and ignores row stride padding. For
                    // 100x50 at 3 bytes, this gives 15000 bytes.
                    int dataSize = KeonaRecognitionModule.GetDataSize(width, height, bytesPerPixel * 8);

                    if (bytesPerPixel != 1)
                    {
                        // Rows are rgbData.Length / height bytes apart, so the padding GetRGBData
                        // copies at the end of each row is skipped.
                        int stride = rgbData.Length / height;
                        for (int p = 0; p < width * height; p++)
                        {
                            int i = p / width * stride + p % width * bytesPerPixel;
                            //칼라
                            r = rgbData[i + 2];
                            int g = rgbData[i + 1];
                            int b = rgbData[i];

                            val = 0.2989 * r + 0.587 * g + 0.114 * b;
                            grayData[j] = Convert.ToByte(Convert.ToInt32(Math.Round(val)));

                            j++;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < dataSize; i += bytesPerPixel)
                        {
                            //흑백
                            grayData[j] = rgbData[i];

                            j++;
                        }
                    }
                }
                else
                {
                    // A negative pitch means bottom-up rows. Rows are read from the last one
                    // backwards, and pixels within each row left to right.
                    int r, g, b;
                    double val;
                    int j = 0;
                    int dataSize = KeonaRecognitionModule.GetDataSize(width, height, bytesPerPixel * 8);

                    if (bytesPerPixel != 1)
                    {
                        for (int p = 0; p < width * height; p++)
                        {
                            int i = ((height - 1 - p / width) * width + p % width + 1) * bytesPerPixel;
                            r = rgbData[i - 1];
                            g = rgbData[i - 2];
                            b = rgbData[i - 3];

                            // Byte order is taken as B,G,R per pixel, so i-1 is red. The weights
                            // sum to 1.0, so the result stays within 0..255.
                            val = 0.2989 * r + 0.587 * g + 0.114 * b;
                            grayData[j] = Convert.ToByte(Math.Round(val));

                            j++;
                        }
                    }
                    else
                    {
                        for (int p = 0; p < width * height; p++)
                        {
                            int i = ((height - 1 - p / width) * width + p % width + 1) * bytesPerPixel;
                            grayData[j] = rgbData[i - 1];
                            j++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return grayData;
        }

        /// <summary>
        /// bitdepth/8 uses integer division, so depths below 8 give 0 unless bitdepth is exactly 1.
        /// </summary>
        public static int GetDataSize(int w, int h, int bitdepth)
        {
            int dataSize = w * h * (bitdepth / 8);

            try
            {
                if (bitdepth == 1)
                {
                    dataSize = KeonaRecognitionModule.OneBitRowStride(w) * h;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            
            return dataSize;
        }

        public static int OneBitRowStride(int w)
        {
            // Bytes needed for one row of 1-bit pixels, rounded up. For example, width 10 gives
            // (10+7)/8 = 2.
            return (w + 7) / 8;
        }

        /// <summary>
        /// Image 클래스에서 RGB 데이터만 추출
        /// </summary>
        /// <param name="filePath">이미지주소</param>
        /// <returns>RGB 배열</returns>
        public static byte[] GetRGBData(string filePath)
        {
            // Returns null if the file cannot be opened or locked. The exception is logged, not
            // thrown.
            byte[] data = null;
            try
            {
                // Image.FromFile keeps the file open until disposal, and the using block releases
                // it.
                using (var bmp = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(filePath))
                {
                    var area = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
                    var bitmapData = bmp.LockBits(area, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
                    // The copy includes row padding and uses the bitmap's own pixel format. For
                    // example, width 10 at 24 bpp has stride 32, not 30.
                    int bytes = System.Math.Abs(bitmapData.Stride) * bmp.Height;
                    data = new byte[bytes];
                    System.Runtime.InteropServices.Marshal.Copy(bitmapData.Scan0, data, 0, bytes);
                    bmp.UnlockBits(bitmapData);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return data;
        }

        /// <summary>
        /// Bitmap 클래스에서 RGB 데이터만 추출
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static byte[] GetRGBData(System.Drawing.Bitmap bmp)
        {
            // The caller keeps ownership of bmp. It is locked and unlocked here but never
            // disposed.
            try
            {
                var area = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
                var bitmapData = bmp.LockBits(area, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
                IntPtr ptr = bitmapData.Scan0;
                int bytes = System.Math.Abs(bitmapData.Stride) * bmp.Height;
                byte[] data = new byte[bytes];
                System.Runtime.InteropServices.Marshal.Copy(ptr, data, 0, bytes);
                bmp.UnlockBits(bitmapData);

                return data;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return null;
        }

    }
}
