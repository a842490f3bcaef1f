/*
 * Declares the Windows shell folder COM interface so managed code can call it through an
 * IUnknown-based vtable. Method order fixes the vtable slots. With PreserveSig, each method
 * returns the raw HRESULT as an int instead of throwing, so callers must check it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// IShellFolder COM Interface Definition
    /// </summary>
    [ComImport()] 
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)] 
    [Guid("000214E6-0000-0000-C000-000000000046")] 
    public interface IShellFolder 
    {
        /// <summary>
        /// COM binds by slot position, not name, so reordering or removing any method here
        /// misroutes every later call.
        /// </summary>
        [PreserveSig]
        int ParseDisplayName(IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, ref uint pchEaten, out IntPtr ppidl, ref API.SFGAO pdwAttributes);

        [PreserveSig]
        int EnumObjects(IntPtr hwnd, API.SHCONTF grfFlags, out IntPtr enumIDList);

        [PreserveSig]
        int BindToObject(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv);

        [PreserveSig]
        int BindToStorage(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv);

        [PreserveSig]
        int CompareIDs(IntPtr lParam, IntPtr pidl1, IntPtr pidl2);

        /// <summary>
        /// Here riid is passed as a pointer to the Guid, like the ref Guid in the other methods.
        /// </summary>
        [PreserveSig]
        int CreateViewObject(IntPtr hwndOwner, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv);

        /// <summary>
        /// cidl is the count of item IDs in apidl, and rgfInOut carries the requested attributes in
        /// and the results out.
        /// </summary>
        [PreserveSig]
        int GetAttributesOf(uint cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, ref API.SFGAO rgfInOut);

        [PreserveSig]
        int GetUIObjectOf(IntPtr hwndOwner, uint cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, ref Guid riid, IntPtr rgfReserved, out IntPtr ppv);

        /// <summary>
        /// lpName is a raw pointer to a caller-owned buffer that receives the name.
        /// </summary>
        [PreserveSig]
        int GetDisplayNameOf(IntPtr pidl, API.SHGNO uFlags, IntPtr lpName);

        [PreserveSig]
        int SetNameOf(IntPtr hwnd, IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] string pszName, API.SHGNO uFlags, out IntPtr ppidlOut);
    }
}
