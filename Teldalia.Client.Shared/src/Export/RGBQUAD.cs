/*
 * A four-byte colour entry in sequential layout: blue, then green, then red, then a reserved byte,
 * in the Win32 RGBQUAD order.
 */
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RGBQUAD
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }
}
