/*
 * Flag bits choosing what SHGetFileInfo returns; LargeIcon is 0, so OR-ing it in changes nothing
 * and large icons apply whenever SmallIcon is not set.
 */
using System;

namespace Microsoft.API
{
  [Flags]
  public enum SHGetFileInfoFlags
  {
    Icon = 0x100,
    DisplayName = 0x200,
    TypeName = 0x400,
    Attributes = 0x800,
    IconLocation = 0x1000,
    ExeType = 0x2000,
    SysIconIndex = 0x4000,
    LinkOverlay = 0x8000,
    Selected = 0x10000,
    AttrSpecified = 0x20000,
    LargeIcon = 0x0,
    SmallIcon = 0x000000001,
    OpenIcon = 0x000000002,
    ShellIconSize = 0x000000004,
    PIDL = 0x000000008,
    UseFileAttributes = 0x000000010,
  }
}
