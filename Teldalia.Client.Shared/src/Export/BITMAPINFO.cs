using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// The Win32 BITMAPINFOHEADER: 40 bytes describing a device-independent bitmap; a negative
    /// height means the rows run top-down.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;
    }

    /// <summary>
    /// The Win32 BITMAPINFO: the header and its first colour table entry, as GetDIBits takes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BITMAPINFO
    {
        public BITMAPINFOHEADER bmiHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public RGBQUAD[] bmiColors;
    }

    /// <summary>
    /// Compression of a DIB (biCompression).
    /// </summary>
    public enum BitmapCompression : uint
    {
        BI_RGB = 0
    }

    /// <summary>
    /// What the colour table of a DIB holds (the uUsage of GetDIBits).
    /// </summary>
    public enum DIB_Color_Mode : uint
    {
        DIB_RGB_COLORS = 0
    }
}
