/*
 * Declares the GDI entry points the screen recorder uses to copy screen pixels into an off-screen
 * bitmap and read them back as raw 32-bit rows; the caller owns every handle these calls create
 * and must release it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export
{
    class GDI32
    {
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height, IntPtr hdcSource, int xSrc, int ySrc, CopyPixelOperation rop);

        [DllImport("gdi32.dll")] 			
		public static extern IntPtr DeleteDC( IntPtr hDc ); 					
		/// <summary>
		/// ScreenRecorder passes bitmap handles here, not device contexts.
		/// </summary>
		[DllImport("gdi32.dll")] 			
		public static extern IntPtr DeleteObject( IntPtr hDc );

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        /// <summary>
        /// Returns the object previously selected into the DC; callers keep it and select it back
        /// before the DC is reused or released.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);

        [DllImport("gdi32")]
        public static extern bool StretchBlt(IntPtr hdc, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int nSrcWidth, int nSrcHeight, CopyPixelOperation rop);

        [DllImport("gdi32.dll")]
        public static extern int StretchDIBits( IntPtr hdc,
                                                    int x,
                                                    int y,
                                                    int nDestWidth,
                                                    int nDestHeight,
                                                    int srcX,
                                                    int srcY,
                                                    int nSrcWidth,
                                                    int nSrcHeight,
                                                    IntPtr lpbits,
                                                    IntPtr BITMAPINFO,
                                                    uint iUsage,
                                                    CopyPixelOperation rop);

        /// <summary>
        /// Returns the number of scan lines copied, or zero on failure, which ScreenRecorder treats
        /// as a lost frame.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int GetDIBits([In] IntPtr hdc, [In] IntPtr hbmp,
            uint uStartScan, uint cScanLines,
            [Out] byte[] lpvBits, ref BITMAPINFO lpbi,
            DIB_Color_Mode uUsage);
    }
}
