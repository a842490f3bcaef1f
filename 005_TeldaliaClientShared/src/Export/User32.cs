using System;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Field order and layout match the Win32 RECT: left, top, right and bottom as 32-bit integers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct RECT
    {
        public int Left;             
        public int Top;             
        public int Right;            
        public int Bottom;           
    }

    class User32
    {
        [ DllImport( "user32.dll" ) ] 		
		public static extern IntPtr GetDesktopWindow(); 					
		[ DllImport( "user32.dll" ) ]			
		public static extern IntPtr GetWindowDC( IntPtr ptr ); 				
		[ DllImport( "user32.dll" ) ] 			
		public static extern bool ReleaseDC( IntPtr hWnd, IntPtr hDc ); 

        [ DllImport( "user32.dll") ]
        public static extern bool DrawIcon(IntPtr hDC, int X, int Y, IntPtr hIcon);

        /// <summary>
        /// Fills lpRect with the window's outer bounds in screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect );

    }
}
