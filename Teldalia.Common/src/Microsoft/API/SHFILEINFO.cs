/*
 * Managed layout of the shell's file information structure that SHGetFileInfo fills; fields are
 * sequential, and the two names are inline character buffers of 260 and 80 characters in the
 * platform's default character set.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.API
{
  [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
  public struct SHFILEINFO
  {
    public IntPtr hIcon;
    public int iIcon;
    public uint dwAttributes;
    [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 260 )]
    public string szDisplayName;

    [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 80 )]
    public string szTypeName;
  }

}
