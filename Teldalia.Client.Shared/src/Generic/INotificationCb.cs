/*
 * A COM callback interface, found by its GUID and based on IUnknown. Its Notify method receives an
 * event code and a NOTIFYITEM passed by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Client.Shared.Generic
{
    [ComImport]
    [Guid("D782CCBA-AFB0-43F1-94DB-FDA3779EACCB")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    interface INotificationCb
    {
        void Notify([In]UInt32 nEvent, [In]ref NOTIFYITEM notifyItem);

    }
}
