/*
 * A shorter COM tray interface with its own GUID. RegisterCallback returns no handle, and there is
 * no unregister or DoAction. Its vtable slots also follow declaration order, so the members must
 * keep their order.
 */
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Generic
{
    [ComImport]
    [Guid("FB852B2C-6BAD-4605-9551-F15F87830935")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    interface ITrayNotifyWin7
    {
        void RegisterCallback([MarshalAs(UnmanagedType.Interface)] INotificationCb callback);
        void SetPreference([In]ref NOTIFYITEM notifyItem);
        void EnableAutoTray([In] bool enabled);
    }
}
