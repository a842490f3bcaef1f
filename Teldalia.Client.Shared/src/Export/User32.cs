/*
 * Declares the user32.dll entry points the screen recorder calls to find the desktop window,
 * borrow and release its device context, draw the pointer icon and read a target window's screen
 * bounds.
 */
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Export
{
    class User32
    {
        [ DllImport( "user32.dll" ) ] 		
		public static extern IntPtr GetDesktopWindow(); 					
		[ DllImport( "user32.dll" ) ]			
		public static extern IntPtr GetWindowDC( IntPtr ptr ); 				
		/// <summary>
		/// A DC obtained from GetWindowDC must be handed back here with the same window handle.
		/// </summary>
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
