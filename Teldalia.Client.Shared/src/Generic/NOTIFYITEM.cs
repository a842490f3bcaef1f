/*
 * Interop record for a notification-area item. Both strings marshal as wide-char string pointers,
 * icon and hwnd are raw handles, and preference holds a NOTIFYITEM_PREFERENCE value.
 */
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Generic
{
    public struct NOTIFYITEM
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string exe_name;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string tip;

        public IntPtr icon;
        public IntPtr hwnd;
        public NOTIFYITEM_PREFERENCE preference;
        public UInt32 id;
        public Guid guid;
    }
}
