/*
 * Image type values for loading a bitmap, icon or cursor.
 */
namespace Microsoft.API
{
  public enum LoadImageTypes
  {
    IMAGE_BITMAP = 0,
    IMAGE_ICON = 1,
    IMAGE_CURSOR = 2,
  }
}
