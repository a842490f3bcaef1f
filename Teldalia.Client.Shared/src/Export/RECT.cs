/*
 * A rectangle of four int edges in sequential layout, in Left, Top, Right, Bottom order, for
 * native interop.
 */
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
