/*
 * A few Win32 error codes as returned by GetLastError.
 */
namespace Microsoft.API
{
  public enum GetLastErrorResult
  {
    ERROR_SUCCESS = 0,
    ERROR_FILE_NOT_FOUND = 2,
    ERROR_BAD_EXE_FORMAT = 193,
    ERROR_RESOURCE_TYPE_NOT_FOUND = 1813,
  }
}
