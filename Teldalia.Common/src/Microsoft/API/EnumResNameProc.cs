/*
 * Unmanaged callback type for enumerating named resources of a module, using the Winapi calling
 * convention so native code can call it.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.API
{
  [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Auto)]
  public delegate bool EnumResNameProc( IntPtr hModule, ResourceTypes lpszType,
                                        IntPtr lpszName, IntPtr lParam );
}
