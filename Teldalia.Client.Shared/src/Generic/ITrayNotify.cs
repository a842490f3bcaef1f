/*
 * A COM interface, found by its GUID and based on IUnknown. RegisterCallback hands back a 64-bit
 * handle, and that handle is passed by reference to UnregisterCallback. The other methods take a
 * NOTIFYITEM preference or bool flags. Declaration order sets the COM vtable slots, so the members
 * must not be reordered.
 */
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Generic
{
    [ComImport]
    [Guid("D133CE13-3537-48BA-93A7-AFCD5D2053B4")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    interface ITrayNotify
    {
        void RegisterCallback([MarshalAs(UnmanagedType.Interface)] INotificationCb callback, out UInt64 handle);
        void UnregisterCallback([In]ref UInt64 handle);
        void SetPreference([In]ref NOTIFYITEM notifyItem);
        void EnableAutoTray([In] bool enabled);
        void DoAction([In]bool enabled);
    }
}
