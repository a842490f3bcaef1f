/*
 * Win32 resource type IDs for single icons and icon groups.
 */
namespace Microsoft.API
{
  public enum ResourceTypes : int
  {
    RT_ICON = 3,
    RT_GROUP_ICON = 14,
  }
}
