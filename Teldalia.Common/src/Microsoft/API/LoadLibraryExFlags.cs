/*
 * Flag bits for LoadLibraryEx, combined with bitwise OR.
 */
using System;

namespace Microsoft.API
{
  [Flags]
  public enum LoadLibraryExFlags
  {
    DONT_RESOLVE_DLL_REFERENCES = 0x00000001,
    LOAD_LIBRARY_AS_DATAFILE = 0x00000002,
    LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
  }
}
